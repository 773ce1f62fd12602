/*
 * Shows a lube status chart for a measurement node chosen elsewhere. The constructor hooks
 * LoadStaticTrend onto the caller's selection delegate and RefreshGraph onto the matrix panel's
 * refresh event. Selecting a node builds a LubeStatusTrendBusinessLogic that loads curves, and
 * CreateSimpleGraph then writes one chart point per curve into the ProEssentials control.
 * RefreshGraph reuses that business logic, so it has an effect only after a node has been
 * selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static UltraWave_Suite.Alarm.AlarmBusinessLogic;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.CustomUIControls.MatrixPanel;
using UltraWave_Suite.CustomUIControls.StaticTrendPanel;
using UltraWave_Suite.LiveTileView;
using UltraWave_Suite.Node;
using UltraWave_Suite.SystemConfig;

namespace UltraWave_Suite.CustomUIControls.LubeStatusTrendPanel
{
    public class LubeStatusTrendPanel : UserControl
    {
        /// <summary>
        /// Null until a node is selected, and set back to null when the selection is cleared;
        /// RefreshGraph checks this to skip its work.
        /// </summary>
        private LubeStatusTrendBusinessLogic _GraphManager;

        private IContainer components;

        /// <summary>
        /// Created here rather than in InitializeComponent; the constructor adds it to Controls and
        /// docks it to fill the panel.
        /// </summary>
        private Gigasoft.ProEssentials.Pepco Pepco1 = new Gigasoft.ProEssentials.Pepco();

        public LubeStatusTrendPanel(ref StaticMeasurementSelectedDelegate staticMeasurementSelectedDelegate, MatrixPanel.MatrixPanel matrixPanel)
        {
            InitializeComponent();

            base.BorderStyle = BorderStyle.None;

            this.Pepco1.Left = 3;
            this.Pepco1.Top = 3;

            this.Controls.Add(this.Pepco1);
            this.Pepco1.Dock = DockStyle.Fill;
       
            // The delegate arrives by ref because += builds a new delegate instance; without ref
            // only the local copy would gain the handler and selections would never reach this
            // panel.
            staticMeasurementSelectedDelegate += LoadStaticTrend;
            matrixPanel.m_RefreshStaticTrendCurves += RefreshGraph;
            this.Pepco1.MouseDoubleClick += Pepco1_MouseDoubleClick;
        }

       
        /// <summary>
        /// Returns the inner chart control rather than this panel.
        /// </summary>
        public Control GetImageControl()
        {
            return this.Pepco1;
        }

        public void ApplyGraphSetting()
        {
            // Applies the shared export settings unconditionally, unlike the private overload,
            // which first checks the dialog status.
            SystemConfig.frmGraphSettings.SetGraphExportSettings(ref Pepco1);
        }
        /// <summary>
        /// Used both as the dialog's m_ApplySettings handler and after OK; settings are applied
        /// only when the dialog reports Completted or ModifyInProgress, and any other state leaves
        /// the chart unchanged.
        /// </summary>
        private void ApplyGraphSetting(frmBasicTrendingDefaults frm)
        {
            if (frm.GetCurrentStatus == BLShared.UIStatus.Completted || 
             frm.GetCurrentStatus == BLShared.UIStatus.ModifyInProgress)           
            {
                SystemConfig.frmGraphSettings.SetGraphExportSettings(ref Pepco1); 
            }
        }

        /// <summary>
        /// Opens the basic trending defaults from the chart, as the other trend panels open their graph settings.
        /// </summary>
        private void Pepco1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Without write rights the double-click does nothing.
            if (!Login.LoginUserManager.AllowToProceed(BLShared.CurrentUser, Login.LoginUserManager.UserRights.Write, true)) return;

            frmBasicTrendingDefaults frm = new frmBasicTrendingDefaults();
            frm.m_ApplySettings += ApplyGraphSetting;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ApplyGraphSetting(frm);
            }
        }

        private void LoadStaticTrend(MeasurementNode staticMeasurementNode)
        {
            // The chart is reset before the null check, so clearing the selection also wipes the
            // previous graph before hiding it.
            this.Pepco1.PeFunction.Reset();
            this.Pepco1.PeFunction.Reinitialize();

            if (staticMeasurementNode != null )
            {
                _GraphManager = new LubeStatusTrendBusinessLogic(staticMeasurementNode);

                // The verification result is not consulted here; CreateSimpleGraph runs afterwards
                // either way and builds from whatever CurveList holds.
                this.LoadGraph();

                CreateSimpleGraph();
                Pepco1.PeFunction.ReinitializeResetImage();

                Pepco1.Invalidate();

                Pepco1.Visible = true;
            }
            else
            {
                _GraphManager = null;
                this.Pepco1.Visible = false;
            }
          }


        /// <summary>
        /// Returns false without loading when VerifyMeasurementNodes fails; otherwise it loads with
        /// true as the second flag, where RefreshGraph passes false plus an indicator.
        /// </summary>
        private bool LoadGraph()
        {
            if (!_GraphManager.VerifyMeasurementNodes())
            {
                return false;
            }
            
            _GraphManager.LoadGraph(false, true, null);
       
            return true;
        }

        /// <summary>
        /// This keeps the node chosen in LoadStaticTrend; with no lube point selected it does
        /// nothing.
        /// </summary>
        private void RefreshGraph(FieldsOnTrigger? indicator)
        {
            if (_GraphManager == null) return;
            this.Pepco1.PeFunction.Reset();
            // Emptying both lists first means the chart is rebuilt only from what this reload puts
            // into them.
            _GraphManager.CurveList.Clear();
            _GraphManager.HorizontalLineList.Clear();

            _GraphManager.LoadGraph(false, false, indicator);

            CreateSimpleGraph();
            Pepco1.PeFunction.ReinitializeResetImage();

            Pepco1.Invalidate();

            Pepco1.Visible = true;
        }

        private void CreateSimpleGraph()
        {
            Pepco1.PeData.Y.Clear();
            Pepco1.PeData.X.Clear();
            Pepco1.PeUserInterface.Dialog.AllowSvgExport = true;
            Pepco1.PeConfigure.PrepareImages = true;
            
            // One subset with SubSetNb points, so each curve becomes one point rather than its own
            // subset.
            Pepco1.PeData.Subsets = 1;
            Pepco1.PeData.Points = _GraphManager.SubSetNb;
            // Sorting by Indicator fixes the point order: curves with indicators 2, 0, 1 become
            // points 0, 1, 2 in indicator order, and colors and labels stay in step with their
            // values.
            List<Curve> curveList = _GraphManager.CurveList.OrderBy(curve => curve.Indicator).ToList();

            Pepco1.PePlot.DataLabelType = Gigasoft.ProEssentials.Enums.DataLabelType.YAxisValue;
            Pepco1.PeConfigure.Decimal = 46;
            Pepco1.PeString.SubsetLabels[0] = "";
            for (int i = 0; i < curveList.Count; i++)
            {
                // Only the first YData value of each curve is charted; point i also takes that
                // curve's color, and its ToString text as the label.
                Pepco1.PeData.X[0, i] = curveList[i].YData[0];
                Pepco1.PeColor.SubsetColors[i] = curveList[i].LineColor;
                Pepco1.PeString.PointLabels[i] = curveList[i].ToString();
            }
            Pepco1.PeString.MainTitle = "";
            Pepco1.PeString.SubTitle = "";
       
            Pepco1.PeFonts.SizeLegendCntl = 1.5f;
            Pepco1.PeUserInterface.Allow.FocalRect = false;
           
            Pepco1.PeData.Precision = Gigasoft.ProEssentials.Enums.DataPrecision.OneDecimal;
            Pepco1.PePlot.GroupingPercent = Gigasoft.ProEssentials.Enums.GroupingPercent.ShowFivePercent;

            Pepco1.PePlot.DataShadows = Gigasoft.ProEssentials.Enums.DataShadows.ThreeDimensional;

            Pepco1.PeUserInterface.AutoExplode = Gigasoft.ProEssentials.Enums.AutoExplode.AllSubsets;

           
            Pepco1.PeConfigure.PrepareImages = true;
            Pepco1.PeConfigure.CacheBmp = true;

            Pepco1.PeFonts.FontSize = Gigasoft.ProEssentials.Enums.FontSize.Large;

            Pepco1.PeFonts.Fixed = true;

            Pepco1.PeColor.BitmapGradientMode = true;
            Pepco1.PeColor.QuickStyle = Gigasoft.ProEssentials.Enums.QuickStyle.LightInset;

            Pepco1.PeColor.Shadow = Color.White;

            Pepco1.PeConfigure.TextShadows = Gigasoft.ProEssentials.Enums.TextShadows.BoldText;
            Pepco1.PeFonts.MainTitle.Bold = true;
            Pepco1.PeFonts.SubTitle.Bold = true;
            Pepco1.PeFonts.Label.Bold = true;
         

            // Export dialog defaults: JPEG to the clipboard at 1280 by 768 and 300 dpi.
            Pepco1.PeUserInterface.Dialog.ExportSizeDef = Gigasoft.ProEssentials.Enums.ExportSizeDef.NoSizeOrPixel;
            Pepco1.PeUserInterface.Dialog.ExportTypeDef = Gigasoft.ProEssentials.Enums.ExportTypeDef.Jpeg;
            Pepco1.PeUserInterface.Dialog.ExportDestDef = Gigasoft.ProEssentials.Enums.ExportDestDef.Clipboard;

            Pepco1.PeUserInterface.Dialog.ExportUnitXDef = "1280";
            Pepco1.PeUserInterface.Dialog.ExportUnitYDef = "768";
            Pepco1.PeUserInterface.Dialog.ExportImageDpi = 300;
            Pepco1.PeConfigure.RenderEngine = Gigasoft.ProEssentials.Enums.RenderEngine.Direct3D;

            Pepco1.PeConfigure.AntiAliasGraphics = true;
            Pepco1.PeConfigure.AntiAliasText = true;
            Pepco1.PeConfigure.BorderTypes = Gigasoft.ProEssentials.Enums.TABorder.DropShadow;
           
            Pepco1.PeSpecial.AutoImageReset = true;
        }

        /// <summary>
        /// Disposes the designer components; the chart sits in Controls and is disposed with the
        /// base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the panel's own look from resources; the chart is added afterwards in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LubeStatusTrendPanel));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.Name = "LubeStatusTrendPanel";
            this.ResumeLayout(false);
        }
    }
}
