/*
 * Shows a ProEssentials scientific graph of lube baseline trend curves for one selected
 * measurement node. Each distinct indicator gets its own y axis, and all axes are overlapped in
 * one plot, with horizontal annotation lines and vertical event markers on top. The constructor
 * subscribes LoadStaticTrend to point selection and RefreshGraph to the matrix panel's refresh
 * event. Both paths rebuild the graph through the same sequence: load data into the business
 * logic, push it into the graph in CreateSimpleGraph, then apply the stored settings. A
 * double-click opens the settings form, and closing the graph's own customize dialog saves its
 * state under the same settings key.
 */
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.EventArg;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.CustomUIControls.GraphSettings;
using UltraWave_Suite.CustomUIControls.StaticTrendPanel;
using UltraWave_Suite.Event;
using UltraWave_Suite.Login;
using UltraWave_Suite.Node;
using UltraWave_Suite.Properties;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.CustomUIControls.MatrixPanel;
using static UltraWave_Suite.Alarm.AlarmBusinessLogic;

namespace UltraWave_Suite.CustomUIControls.LubeBaseLineTrendPanel
{
    public class LubeBaseLineTrendPanel : UserControl
    {
        /// <summary>
        /// Pairs an indicator with yAxisNumber, which holds how many curves share that indicator
        /// rather than an axis index; CreateSimpleGraph writes these counts into MultiAxesSubsets
        /// in list order.
        /// </summary>
        private class MultiAxisSubset
        {
            public FieldsOnTrigger indicator;
            public int yAxisNumber;
        }
        
        private System.ComponentModel.IContainer components = null;
        private Pesgo pesgo1;

        private string m_wavFileName = string.Empty;
        /// <summary>
        /// Rebuilt from scratch on every CreateSimpleGraph call, in ascending indicator order.
        /// </summary>
        private List<MultiAxisSubset> m_MultiAxisSubsetList = new List<MultiAxisSubset>();

        /// <summary>
        /// Instantiate a LubeBaseLineTrendBusinessLogic object to apply custom graph settings (PE graph).
        /// </summary>
        private LubeBaseLineTrendBusinessLogic _GraphManager;

        /// <summary>
        /// The selection delegate is taken by ref because delegates are immutable: += builds a new
        /// delegate, and only with ref does the caller's variable receive the LoadStaticTrend
        /// subscription.
        /// </summary>
        public LubeBaseLineTrendPanel(ref LiveTileView.StaticMeasurementSelectedDelegate staticMeasurementSelectedDelegate, MatrixPanel.MatrixPanel matrixPanel)
        {
            InitializeComponent();
            staticMeasurementSelectedDelegate += new LiveTileView.StaticMeasurementSelectedDelegate(LoadStaticTrend);
            matrixPanel.m_RefreshStaticTrendCurves += new RefreshStaticTrendCurvesDelegate(RefreshGraph);
            pesgo1.MouseDoubleClick += new MouseEventHandler(pesgo1_MouseDoubleClick);
            pesgo1.PeCustomizeDlg += new Pesgo.CustomizeDlgEventHandler(Pesgo1_PeCustomizeDlg);
        }

        /// <summary>
        /// Get the PE graph control.
        /// </summary>
        public Control GetImageControl()
        {
            return pesgo1;
        }

        /// <summary>
        /// Called through the static measurement selected delegate.
        /// </summary>
        private void LoadStaticTrend(MeasurementNode staticMeasurementNode)
        {
            // Clear PE graph when we load a new static trend (calling Reset and Reinitialize).
            pesgo1.PeFunction.Reset();
            // Reset followed by Reinitialize empties the previous node's curves before anything
            // new is loaded, including when the new node is null.
            pesgo1.PeFunction.Reinitialize();

            // Load static trend graph (if there is any measurement node for the selected point).
            if (staticMeasurementNode != null)
            {
                // Kept in a field so RefreshGraph can reload the same node later without a new
                // selection.
                _GraphManager = new LubeBaseLineTrendBusinessLogic(staticMeasurementNode);
                LoadGraph();
                CreateSimpleGraph();

                // Runs after CreateSimpleGraph, so the stored settings are applied over the
                // built-in defaults set there.
                LoadGraphSettings();

                AddCustomMenu();

                // Turned off only after the settings are loaded, so the stored values cannot
                // switch customization back on.
                pesgo1.PeUserInterface.Allow.Customization = false;

                // Refresh the image resetting.
                pesgo1.PeFunction.ReinitializeResetImage();
                pesgo1.Invalidate();
                pesgo1.Visible = true;
            }
            else
            {
                // Clearing the manager makes RefreshGraph return at once until another node is
                // selected.
                _GraphManager = null;
                pesgo1.Visible = false;
            }
        }

        /// <summary>
        /// Filter data by creating curves for the PE graph.
        /// </summary>
        private bool LoadGraph()
        {
            // Check if there are measurement nodes to display.
            if (!_GraphManager.VerifyMeasurementNodes())
            {
                // No measurement nodes found, do not display any event lines.
                return false;
            }

            // Load all of the measurement data into PE graph variables.
            _GraphManager.LoadGraph(false, true, null);

            // On success the manager's CurveList, HorizontalLineList and EventList are what
            // CreateSimpleGraph reads next.
            return true;
        }

        /// <summary>
        /// re-display the trend graph with current data changes
        /// </summary>
        private void RefreshGraph(FieldsOnTrigger? indicator)
        {
            // The multi-axis arrays are written by index only up to the new axis count. Clearing
            // them stops entries from a previous, larger set from lingering. Does nothing while
            // no lube point is selected.
            if (_GraphManager == null) return;
            // Only Reset is called here, without Reinitialize as in LoadStaticTrend; the final
            // ReinitializeResetImage rebuilds the image.
            pesgo1.PeFunction.Reset();
            pesgo1.PeGrid.MultiAxesSubsets.Clear();
            pesgo1.PeGrid.OverlapMultiAxes.Clear();
            // Both lists are emptied before reloading, so CreateSimpleGraph sees only the curves
            // and lines from this load, filtered by the given indicator.
            _GraphManager.CurveList.Clear();
            _GraphManager.HorizontalLineList.Clear();

            // Unlike LoadGraph, this skips the VerifyMeasurementNodes check.
            _GraphManager.LoadGraph(false, false, indicator);

            CreateSimpleGraph();
            LoadGraphSettings();
            AddCustomMenu();
            pesgo1.PeUserInterface.Allow.Customization = false;

            // Display the legend.
            pesgo1.PeLegend.Show = true;
            // Refresh the image resetting.
            pesgo1.PeFunction.ReinitializeResetImage();
            pesgo1.Invalidate();
            pesgo1.Visible = true;
        }

        /// <summary>
        /// Initiate the graph based on the settings from the database.
        /// </summary>
        private void LoadGraphSettings()
        {
            // Uses the same key that Pesgo1_PeCustomizeDlg saves under, so changes made in the
            // customize dialog are read back on the next load.
            GraphSetting.LoadGraphSettings(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, ref this.pesgo1);

            // Apply the current graph export settings.
            frmGraphSettings.SetGraphExportSettings(ref this.pesgo1);
        }

        /// <summary>
        /// When the customization dialog's OK button is pressed.
        /// </summary>
        private void Pesgo1_PeCustomizeDlg(object sender, EventArgs e)
        {
            // Changes colors to support the customized property.
            if (this.pesgo1.PeColor.QuickStyle != Gigasoft.ProEssentials.Enums.QuickStyle.LightInset)
            {
                // QuickStyle is read, bitmap gradients are turned off, and the same style is
                // assigned again so it is reapplied without gradients. LightInset, the style
                // CreateSimpleGraph sets together with BitmapGradientMode, is left as it is.
                var oldQuickStyleValue = this.pesgo1.PeColor.QuickStyle;
                this.pesgo1.PeColor.BitmapGradientMode = false;
                this.pesgo1.PeColor.QuickStyle = oldQuickStyleValue;
            }

            // Saves the graph's current state under the lube baseline key read by
            // LoadGraphSettings.
            GraphSetting.SaveGraphSettings(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, this.pesgo1, null);
        }

        /// <summary>
        /// Public function that allows graph settings to be applied.
        /// </summary>
        public void ApplyGraphSetting()
        {
            // Apply the graph settings to this graph and refresh it
            LoadGraphSettings();
            // Applies the settings without any status check, unlike the private overload.
            this.pesgo1.Refresh();
        }

        /// <summary>
        /// Applies the graph selections from the settings form.
        /// </summary>
        private void ApplyGraphSetting(frmGraphSettings frm)
        {
            // Settings are applied only while the form reports Completted or ModifyInProgress; any
            // other status leaves the graph unchanged.
            if (frm.GetCurrentStatus == BLShared.UIStatus.Completted ||
                frm.GetCurrentStatus == BLShared.UIStatus.ModifyInProgress)
            {
                // Apply the graph settings to this graph and refresh it
                LoadGraphSettings();
                this.pesgo1.Refresh();
            }
        }

        /// <summary>
        /// Event to open the custom dialog form for graph properties from the PE graph.
        /// </summary>
        private void pesgo1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Users without Write rights get no settings form; the check runs before the cursor is
            // changed.
            if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true)) return;

            this.Cursor = Cursors.WaitCursor;

            frmGraphSettings frm = new frmGraphSettings(frmGraphSettings.GraphSettingsPanelType.InitialBaseLinePanel, null);
            // The form can call back through m_ApplySettings while it is open, and the same method
            // runs again after an OK result.
            frm.m_ApplySettings += new ApplyGraphSetting(this.ApplyGraphSetting);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.ApplyGraphSetting(frm);
            }
        }

        private void AddCustomMenu()
        {
        }

        private void Pesgo1_PeCustomMenu(object sender, CustomMenuEventArgs e)
        {
        }
        
        /// <summary>
        /// Sets PE graph properties.
        /// </summary>
        private void CreateSimpleGraph()
        {
            pesgo1.PePlot.Option.BarGlassEffect = true;
            pesgo1.PePlot.Option.AreaBevelStyle = BevelStyle.MediumSmooth;
            pesgo1.PePlot.Option.SplineBevelStyle = SplineBevelStyle.MediumSmooth;
            pesgo1.PePlot.Option.PointGradientStyle = PlotGradientStyle.Horizontal;
            pesgo1.PeColor.PointBorderColor = Color.FromArgb(100, 0, 0, 0);
            pesgo1.PePlot.Option.LineSymbolThickness = 3;
            pesgo1.PePlot.Option.AreaBorder = 1;
            //
            // For Export\Print Settings
            //
            pesgo1.PeUserInterface.Dialog.AllowSvgExport = true;
            pesgo1.PeConfigure.PrepareImages = true;
            //
            // For Mouse Scrolling (manipulating)
            //
            pesgo1.PeUserInterface.Scrollbar.MouseDraggingX = true;
            pesgo1.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
            pesgo1.PeUserInterface.Scrollbar.MouseWheelFunction = MouseWheelFunction.Zoom;
            pesgo1.PeUserInterface.Allow.Zooming = AllowZooming.Horizontal;
            pesgo1.PeUserInterface.Scrollbar.MouseWheelZoomSmoothness = 5;
            pesgo1.PeUserInterface.Scrollbar.PinchZoomSmoothness = 2;
            //
            // General PE Graph settings.
            //
            pesgo1.PePlot.Option.BarGlassEffect = true;
            pesgo1.PePlot.ZoomWindow.Show = true;
            pesgo1.PeAnnotation.Line.XAxisZoomWindow[0] = AnnotationZoomWindow.Magnetic;
            // Every subset is sized to MaxSize points, so each curve occupies an equal block in
            // the flat X and Y buffers filled below.
            pesgo1.PeData.Subsets = _GraphManager.SubSetNb;
            pesgo1.PeData.Points = _GraphManager.MaxSize;
            pesgo1.PeData.DateTimeMode = true;
            pesgo1.PeData.UsingXDataii = true;
            pesgo1.PeGrid.Option.MonthLabelType = MonthLabelType.Numeric;
            pesgo1.PeGrid.Option.YearMonthDayPrompt = YearMonthDayPrompt.ShowOnHierarchyChange;
            pesgo1.PeGrid.Option.YearMonthDayStyle = YearMonthDayStyle.Low;
            // The X buffer takes doubles and the Y buffer floats, so the null marker is kept in
            // both types; with NullDataGaps, points holding it break the line instead of being
            // drawn.
            double fltNull = StaticTrendBusinessLogic.StaticTrendNullValue;
            float fltNullY = (float)StaticTrendBusinessLogic.StaticTrendNullValue;
            pesgo1.PePlot.Option.NullDataGaps = true;
            pesgo1.PeData.NullDataValueX = fltNull;
            pesgo1.PeData.NullDataValue = fltNullY;
            //
            // Plots a curve for every all graph defined in _GraphManager.CurveList.
            //
            int counter = 0; // Counter for y axis data
            m_MultiAxisSubsetList.Clear();
            // Sorting by indicator keeps curves that share an indicator next to each other, which
            // the per-axis subset counts rely on.
            List<Curve> CurveListOrdered = _GraphManager.CurveList.OrderBy(curve => curve.Indicator).ToList();
            // Counts curves per indicator; for sorted indicators A, A, B the list becomes (A, 2)
            // and (B, 1).
            for (int i = 0; i < CurveListOrdered.Count; i++)
            {
                var Fieldfound = false;
                for (int j = 0; j < m_MultiAxisSubsetList.Count; j++)
                {
                    if (m_MultiAxisSubsetList[j].indicator == CurveListOrdered[i].Indicator)
                    {
                        // An existing entry for this indicator gains one more curve.
                        m_MultiAxisSubsetList[j].yAxisNumber += 1;
                        Fieldfound = true;
                        break;
                    }
                }
                if (Fieldfound == false)
                {
                    MultiAxisSubset Curveobj = new MultiAxisSubset();
                    Curveobj.indicator = CurveListOrdered[i].Indicator;
                    Curveobj.yAxisNumber = 1;
                    m_MultiAxisSubsetList.Add(Curveobj);
                }
            }
            // indicator starts as null, so the first curve always opens axis 0.
            FieldsOnTrigger? indicator = null;
            var workingAxis = -1;
            for (int i = 0; i < CurveListOrdered.Count; i++)
            {
                // Copies MaxSize X values for this curve into the buffer starting at offset
                // counter; the Y copy below uses the same offset.
                Api.PEvsetEx(pesgo1.PeSpecial.HObject,
                        3013,
                        counter, _GraphManager.MaxSize,
                        CurveListOrdered[i].XData.ToArray(),
                        ref fltNull);
                Api.PEvsetEx(pesgo1.PeSpecial.HObject,
                        2140,
                        counter, _GraphManager.MaxSize,
                        CurveListOrdered[i].YData.ToArray(),
                        ref fltNullY);

                // Curve i therefore starts at i × MaxSize; with MaxSize 500 the third curve fills
                // offsets 1000 to 1499.
                counter += _GraphManager.MaxSize;

                // Keeps the axis of the previous curve selected when this curve continues the same
                // indicator.
                pesgo1.PeGrid.WorkingAxis = workingAxis;
                // A change of indicator opens the next axis; for A, A, B the curves land on axes
                // 0, 0 and 1, and each axis takes its title and color from its first curve.
                if (CurveListOrdered[i].Indicator != indicator)
                {
                    workingAxis++;
                    indicator = CurveListOrdered[i].Indicator;
                    pesgo1.PeGrid.WorkingAxis = workingAxis;
                    pesgo1.PeGrid.Option.ShowTickMarkY = ShowTickMarks.On;
                    pesgo1.PeGrid.Option.ShowTickMarkX = ShowTickMarks.On;
                    pesgo1.PeString.YAxisLabel = CurveListOrdered[i].YAxisTitle;
                    pesgo1.PeColor.YAxis = CurveListOrdered[i].LineColor;
                }

                // Color, label, line type and point type are set per subset index i, which follows
                // the sorted order, not CurveList order.
                pesgo1.PeColor.SubsetColors[i] = CurveListOrdered[i].LineColor;
                pesgo1.PePlot.Method = SGraphPlottingMethod.Spline;

                pesgo1.PeString.SubsetLabels[i] = CurveListOrdered[i].ToString();
                if (CurveListOrdered[i].p_LineType != null)
                    pesgo1.PePlot.SubsetLineTypes[i] = (LineType)CurveListOrdered[i].p_LineType;

                if (CurveListOrdered[i].p_PointType != null)
                    pesgo1.PePlot.SubsetPointTypes[i] = (PointType)CurveListOrdered[i].p_PointType;
            }
            //
            // Multi Axis Settings
            //
            for (int i = 0; i < m_MultiAxisSubsetList.Count; i++)
            {
                // For the A, A, B example this writes 2 and 1, giving two subsets to axis 0 and
                // one to axis 1.
                pesgo1.PeGrid.MultiAxesSubsets[i] = m_MultiAxisSubsetList[i].yAxisNumber;
            }
            // Setting the overlap count to the number of axes stacks all of them over a single
            // plotting area instead of separate ones.
            pesgo1.PeGrid.OverlapMultiAxes[0] = m_MultiAxisSubsetList.Count;
            //
            // Right axis annotation lines, plots lines for each graph defined in _GraphManager.HorizontalLineList.
            //
            pesgo1.PeAnnotation.Show = true;
            for (int i = 0; i < _GraphManager.HorizontalLineList.Count; i++)
            {
                var yAxis = _GraphManager.HorizontalLineList[i].YAxisNumber;
                // Each line's YAxisNumber selects which axis scale its value is measured against.
                pesgo1.PeAnnotation.Line.YAxis[i] = _GraphManager.HorizontalLineList[i].YValue;
                pesgo1.PeAnnotation.Line.YAxisType[i] = LineAnnotationType.ThinSolid;
                pesgo1.PeAnnotation.Line.YAxisColor[i] = _GraphManager.HorizontalLineList[i].LineColor;
                pesgo1.PeAnnotation.Line.YAxisAxis[i] = yAxis;
            }
            //
            // Top axis annotation lines, plots lines for every event that occured.
            //
            SysConfigBusinessLogic sysConfigBL = new SysConfigBusinessLogic();
            var generalSettings = _GraphManager.GeneralSettings;
            // One color, read from the general settings, is shared by all event lines.
            Color lineColor = Color.FromName(sysConfigBL.RetrieveStaticTrendingDefaultSetting(generalSettings, SysConfigBusinessLogic.StaticTrendingDefaults.EventColor));
            for (int i = 0; i < _GraphManager.EventList.Count; i++)
            {
                Event.Event eventItem = _GraphManager.EventList[i];
                DateTime eventTime;
                DateTime dt = eventItem.EventDateTime;
                // The time is turned into a string and parsed twice using the current culture; the
                // final format has whole seconds, so any fraction of a second is dropped.
                dt = Convert.ToDateTime(dt.ToString());
                eventTime = Convert.ToDateTime(dt.ToString("dd/MMM/yyyy HH:mm:ss"));

                // Converted to an OLE Automation date to place the line on the date-time X axis.
                pesgo1.PeAnnotation.Line.XAxis[i] = eventTime.ToOADate();
                pesgo1.PeAnnotation.Line.XAxisType[i] = LineAnnotationType.ThinSolid;
                pesgo1.PeAnnotation.Line.XAxisColor[i] = lineColor;
                pesgo1.PeAnnotation.Line.XAxisText[i] = "|t" + eventItem.EventDescriptionToDisplay;
            }
            //
            // Other style changes for the PE graph.
            // 
            pesgo1.PePlot.DataShadows = DataShadows.Shadows;
            pesgo1.PeUserInterface.Allow.FocalRect = false;
            pesgo1.PeGrid.LineControl = GridLineControl.Both;
            pesgo1.PeGrid.Style = GridStyle.Dot;
            pesgo1.PePlot.Allow.Ribbon = true;
            // Replaces the Horizontal zooming set earlier, so zooming on both axes is what takes
            // effect.
            pesgo1.PeUserInterface.Allow.Zooming = AllowZooming.HorzAndVert;
            pesgo1.PeUserInterface.Allow.ZoomStyle = ZoomStyle.FilledRect;
            pesgo1.PeUserInterface.Scrollbar.MouseDraggingX = true;
            pesgo1.PeUserInterface.Scrollbar.MouseDraggingY = true;            
            pesgo1.PeFont.MainTitle.Font = "Verdana";
            pesgo1.PeFont.MainTitle.Bold = false;
            pesgo1.PeFont.SizeGlobalCntl = 1F;
            pesgo1.PeString.MainTitle = "";
            pesgo1.PeString.SubTitle = "";
            pesgo1.PeString.XAxisLabel = "";
            pesgo1.PeLegend.SimplePoint = true;
            pesgo1.PeLegend.SimpleLine = true;
            pesgo1.PeLegend.Style = LegendStyle.OneLine;
            pesgo1.PeFont.Fixed = true;
            // LightInset with bitmap gradients is the pairing that Pesgo1_PeCustomizeDlg leaves as
            // it is.
            pesgo1.PeColor.BitmapGradientMode = true;
            pesgo1.PeColor.QuickStyle = QuickStyle.LightInset;
            pesgo1.PePlot.Option.GradientBars = 8;
            pesgo1.PePlot.Option.LineShadows = true;
            pesgo1.ForeColor = Color.Black;
            pesgo1.PeFont.Label.Bold = true;
            pesgo1.PeFont.Label.Font ="Arial";
            pesgo1.PeConfigure.TextShadows = TextShadows.NoShadows;
            pesgo1.PeColor.Text = Color.Black;
            pesgo1.PeData.Precision = DataPrecision.OneDecimal;
            pesgo1.PeLegend.Show = true;
            pesgo1.PeConfigure.ImageAdjustLeft = 20;
            pesgo1.PeConfigure.ImageAdjustRight = 20;
            pesgo1.PeConfigure.ImageAdjustTop = 10;
            pesgo1.PeConfigure.RenderEngine = RenderEngine.GdiPlusHQ;
            pesgo1.PeConfigure.AntiAliasGraphics = true;
            pesgo1.PeConfigure.AntiAliasText = true;
            pesgo1.PeConfigure.BorderTypes = TABorder.SingleLine;
            pesgo1.PeUserInterface.Menu.ViewingStyle = MenuControl.Show;
            pesgo1.PeUserInterface.Menu.BorderType = MenuControl.Show;
            pesgo1.PeUserInterface.Menu.FontSize = MenuControl.Show;
            pesgo1.PeUserInterface.Menu.DataPrecision = MenuControl.Show;
            pesgo1.PeUserInterface.Menu.DataShadow = MenuControl.Show;
            pesgo1.PeUserInterface.Menu.GridBold = MenuControl.Show;
            pesgo1.PeUserInterface.Menu.GridInFront = MenuControl.Show;
            pesgo1.PeUserInterface.Menu.GridLine = MenuControl.Show;
            pesgo1.PeUserInterface.Menu.GridBands = MenuControl.Show;
            pesgo1.PeUserInterface.Menu.CustomizeDialog = MenuControl.Show;
            pesgo1.PeUserInterface.Menu.MarkDataPoints = MenuControl.Show;
            pesgo1.PeUserInterface.Menu.PlotMethod = MenuControl.Show;
            pesgo1.PePlot.Allow.PointsPlusSpline = true;
            pesgo1.PePlot.Allow.PointsPlusLine = true;
            pesgo1.PeUserInterface.Dialog.Modal = true;
            pesgo1.PeSpecial.AutoImageReset = true;
            // Axis, page 2, plot and subset pages are hidden from the customize dialog, so users
            // reach only the remaining pages.
            pesgo1.PeUserInterface.Dialog.Axis = false;
            pesgo1.PeUserInterface.Dialog.Page2 = false;
            pesgo1.PeUserInterface.Dialog.PlotCustomization = false;
            pesgo1.PeUserInterface.Dialog.Subsets = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the graph is released through the
            // Controls collection by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup; PeCustomMenu is wired here, while the other graph handlers are
        /// attached in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LubeBaseLineTrendPanel));
            this.pesgo1 = new Pesgo();
            this.SuspendLayout();
            // 
            // pesgo1
            // 
            resources.ApplyResources(this.pesgo1, "pesgo1");
            this.pesgo1.Name = "pesgo1";
            this.pesgo1.PeCustomMenu += new Pesgo.CustomMenuEventHandler(this.Pesgo1_PeCustomMenu);
            // 
            // LubeBaseLineTrendPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pesgo1);
            this.DoubleBuffered = true;
            this.Name = "StaticTrendPanel";
            this.ResumeLayout(false);
        }
    }
}
