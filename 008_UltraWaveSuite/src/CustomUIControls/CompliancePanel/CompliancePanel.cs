/*
 * Shows an interval compliance score for a selected measurement node, either as a two-slice
 * ProEssentials pie chart or as a centred text notice. The wiring constructor subscribes
 * LoadComplianceStatus to a caller's selection delegate. Each call reads the node's interval
 * settings, and when a start date exists it asks the business logic for a geometric mean. It then
 * swaps the chart into panel1 and rebuilds it through CreateSimpleGraph, which also applies
 * SetUserInterface. Without a start date the label replaces the chart and shows activation or
 * reset wording, while StatusLevel maps the score onto thresholds that pick both the message key
 * and the text colour.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.TimeManagement;
using UltraWave_Suite.Node;
using System.Drawing;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;

namespace UltraWave_Suite.CustomUIControls.CompliancePanel
{
    public class CompliancePanel : UserControl
    {
        #region Declaration

        /// <summary>
        /// One chart instance is reused for every node; it joins panel1 only once a score is
        /// available, while GetImageControl returns it whether or not it is shown.
        /// </summary>
        private Gigasoft.ProEssentials.Pepco Pepco1 = new Gigasoft.ProEssentials.Pepco();
        /// <summary>
        /// Each value is the lower bound, in percent, of its level as StatusLevel compares them;
        /// Unacceptable's own value is never used as a cutoff, since everything below 80 falls into
        /// it.
        /// </summary>
        private enum StatusLevelEnum
        {
            Unacceptable=70,
            BarelyAcceptable=80,
            Good=90,
            Excellent=100
        }
        /// <summary>
        /// Set by the wiring constructor and null with the default constructor.
        /// </summary>
        private LiveTileView.LiveTileViewForm m_lifeTileViewForm;
        private System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.LiveTileView.LiveTileViewStrings", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Takes the chart's place in panel1 when the node has no StartDate.
        /// </summary>
        private System.Windows.Forms.Label _StatusLabel = new System.Windows.Forms.Label();
        #endregion

        #region enhancement_s3_97
        /// <summary>
        /// Essentially the default constructor, included so to keep the WindowsForms designed form from losing its mind.
        /// </summary>
        public CompliancePanel()
        {
            // InitializeComponent sets a FixedSingle border, so the assignment below overrides it.
            InitializeComponent();
            // This position matters only until LoadComplianceStatus docks the chart to fill the
            // panel.
            Pepco1.Left = 3;
            Pepco1.Top = 3;
            m_lifeTileViewForm = null;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }
        public CompliancePanel(ref LiveTileView.StaticMeasurementSelectedDelegate staticMeasurementSelectedDelegate, LiveTileView.LiveTileViewForm liveTileViewForm)
            : base()
        {
            InitializeComponent();
            m_lifeTileViewForm = liveTileViewForm;
            // The parameter is passed by ref because += builds a new delegate; only writing it
            // back into the caller's variable makes later invocations reach LoadComplianceStatus.
            staticMeasurementSelectedDelegate += new LiveTileView.StaticMeasurementSelectedDelegate(LoadComplianceStatus);
            this.BorderStyle = BorderStyle.None;
            this.BackColor = Color.White;

        }
        public Control GetImageControl()
        {
            return Pepco1;
        }
        #endregion
        #region Designer Based Code for GraphControls

        /// <summary>
        /// Create Minimal data layout, plotted though on graph to ensure minimal operations
        /// and rapid repainting
        /// </summary>
        private void CreateSimpleGraph(float value, IntervalComplianceNodeSettings _settings)
        {
            //Pepco graphs must be properly initialized, 
            //but items may be treated discretely when convenient.
            Pepco1.PeData.X.Clear();
            // The same chart is reused for each node, so old values are cleared before the counts
            // are set again.
            Pepco1.PeData.Y.Clear();
            Pepco1.PeConfigure.PrepareImages = true;
            Pepco1.PeConfigure.CacheBmp = true;

            Pepco1.PeData.Subsets = 1;
            // One subset with two points: the score and its remainder up to 100.
            Pepco1.PeData.Points = 2;

            Pepco1.PeString.SubsetLabels[0] = "";
            Pepco1.PeColor.Text = Color.Black;
            Pepco1.PeColor.GraphBackground = Color.White;

            Pepco1.PeString.MainTitle = "";
            Pepco1.PeString.SubTitle = "";
            // The resource key comes from the numeric threshold of the level, e.g. a score of 85
            // reads IntervalComplianceStatusMessage_80.
            String tile_text = _ResManager.GetString("IntervalComplianceStatusMessage_" + StatusLevel(value).GetHashCode().ToString(), BLShared.CurrentUICulture);
            // ResetDate is checked first, so a stored reset wins over activation here, the
            // opposite order to the label path in LoadComplianceStatus; the resource text acts as
            // a format string that receives the long date.
            if (_settings.ResetDate != null)
            {
                String subjoin = "\n" + _ResManager.GetString("String1", BLShared.CurrentUICulture);
                tile_text += string.Format(subjoin, Convert.ToDateTime(_settings.ResetDate).ToLongDateString());
            }
            else if(_settings.ActivateDate != null)
            {
                String subjoin = "\n" + _ResManager.GetString("String2", BLShared.CurrentUICulture);
                tile_text += string.Format(subjoin, Convert.ToDateTime(_settings.ActivateDate).ToLongDateString());
            }
            Pepco1.PeString.SubTitle = tile_text;

            Pepco1.PeFonts.SizeLegendCntl = 1.5F;
            Pepco1.PeData.Precision = DataPrecision.OneDecimal;
            Pepco1.PePlot.GroupingPercent = GroupingPercent.Five;
            Pepco1.PePlot.DataShadows = DataShadows.ThreeDimensional;
            Pepco1.PeUserInterface.AutoExplode = AutoExplode.AllSubsets;
            Pepco1.PeFonts.FontSize = FontSize.Medium;
            Pepco1.PeFonts.Fixed = true;

            // gradient mode bitmap
            Pepco1.PeColor.BitmapGradientMode = true;
            Pepco1.PeColor.QuickStyle = Gigasoft.ProEssentials.Enums.QuickStyle.LightInset;
            // white graph backdrop
            Pepco1.PeColor.Shadow = Color.White;

            // For a score of 85 the two points become 85 and 15, so together they always add up to
            // 100.
            Double percentage = (Double)value;
            Pepco1.PeData.X[0, 0] = (float)percentage;
            Pepco1.PeData.X[0, 1] = (float)(100F - percentage);

            Pepco1.PeColor.SubsetColors[0] = Color.Green;//display good data with green
            Pepco1.PeColor.SubsetColors[1] = Color.Red;//display bad data with red
            Pepco1.PeString.PointLabels[0] = string.Empty;
            Pepco1.PeString.PointLabels[1] = string.Empty;
            // Replaces the black text set above with the status colour, e.g. OrangeRed for 85.
            Pepco1.PeColor.Text = GetStatusLevelColor(value);
            Pepco1.PeConfigure.RenderEngine = RenderEngine.Direct2DLegacy;
            Pepco1.PeConfigure.AntiAliasGraphics = true;
            Pepco1.PeConfigure.AntiAliasText = true;
            Pepco1.PeConfigure.BorderTypes = TABorder.DropShadow;
             // Menu settings are applied again on every rebuild because LoadComplianceStatus
             // resets the chart before calling this method.
             SetUserInterface();
        }
        /// <summary>
        /// Called only while a debugger is attached; writes the evaluation list, the deviation in
        /// days and the status into a single-column table annotation, framed by blank rows.
        /// </summary>
        private void SetAnnotation(IntervalComplianceBusinessLogic.ComplianceEvaluation evaluation, List<Double> evaluation_list)
        {
            // ******************* Create a Table Annotation ***********
            Pepco1.PeTableAnnotations.Working = 0;

            // Row 0 is left blank as top padding above the three text rows.
            Pepco1.PeTableAnnotations.Rows  = 4 + 1;							
            Pepco1.PeTableAnnotations.Columns  = 1;
            Pepco1.PeTableAnnotations.Location = TALocation.ULHoriz;
            Pepco1.PeTableAnnotations.X = 20;							
            Pepco1.PeTableAnnotations.Y = 50;							
                            

            Pepco1.PeTableAnnotations.Text[0, 0] = String.Empty;
            // The evaluation values are joined with commas and padded with spaces, e.g. 92.5 and
            // 88 give " 92.5, 88 ".
            Pepco1.PeTableAnnotations.Text[1, 0] = " " + String.Join(", ", evaluation_list.ToArray()) + " ";
            Pepco1.PeTableAnnotations.Text[2, 0] = " deviation " + Convert.ToString(evaluation.deviation) + " days ";
            Pepco1.PeTableAnnotations.Text[3, 0] = " status " + evaluation.status.ToString() + " ";
            Pepco1.PeTableAnnotations.Text[Pepco1.PeTableAnnotations.Rows, 0] = String.Empty;
            Pepco1.PeTableAnnotations.Show = true;
            Pepco1.PeTableAnnotations.Moveable = TAMoveable.MouseDrag_and_Borderless;											// ** Allow User to Move and Borderless

            // An alpha of 159 out of 255 leaves the white backing semi-transparent, so the chart
            // shows through.
            Pepco1.PeTableAnnotations.BackColor = Color.FromArgb(159, 255, 255, 255);
            Pepco1.PeTableAnnotations.ForeColor = Color.DodgerBlue;
            Pepco1.PeTableAnnotations.HeaderRows = 0;
            Pepco1.PeTableAnnotations.HeaderColumn = false;
            Pepco1.PeTableAnnotations.TextSize=95;
            Pepco1.PeTableAnnotations.Border = Gigasoft.ProEssentials.Enums.TABorder.DropShadow;
            Pepco1.PeTableAnnotations.BevelStyle = Gigasoft.ProEssentials.Enums.BevelStyle.Raised;
        }
        /// <summary>
        /// Hides every menu entry set here except ShowTableAnnotations, so the debug annotation can
        /// still be toggled from the menu.
        /// </summary>
        private void SetUserInterface()
        {
            // **** User Interface and Menu Items
            Pepco1.PeUserInterface.Allow.FocalRect = false;                          	// No Selection Rectangle
            Pepco1.PeUserInterface.Allow.Customization = false;                       // **** No User Customization
            Pepco1.PeUserInterface.Menu.ViewingStyle = Gigasoft.ProEssentials.Enums.MenuControl.Hide;              	// ** No Menu
            Pepco1.PeUserInterface.Menu.BitmapGradient = Gigasoft.ProEssentials.Enums.MenuControl.Hide; 	       	// ** No Gradient Menu
            Pepco1.PeUserInterface.Menu.ExportDialog = Gigasoft.ProEssentials.Enums.MenuControl.Hide;              // ** No Export Dialog Menu
            Pepco1.PeUserInterface.Menu.PercentOrValue = MenuControl.Hide;
            Pepco1.PeUserInterface.Menu.GroupPercent = MenuControl.Hide;
            Pepco1.PeUserInterface.Menu.FixedFont = MenuControl.Hide;
            Pepco1.PeUserInterface.Menu.FontSize = MenuControl.Hide;
            Pepco1.PeUserInterface.Menu.Help = MenuControl.Hide;
            Pepco1.PeUserInterface.Menu.GradientStyle = MenuControl.Hide;
            Pepco1.PeUserInterface.Menu.LegendLocation = MenuControl.Hide;
            Pepco1.PeUserInterface.Menu.QuickStyle = MenuControl.Hide;
            Pepco1.PeUserInterface.Menu.ShowLegend = MenuControl.Hide;
            Pepco1.PeUserInterface.Menu.Maximize = MenuControl.Hide;           
            Pepco1.PeUserInterface.Menu.BorderType = MenuControl.Hide;
            Pepco1.PeUserInterface.Menu.DataPrecision = MenuControl.Hide;
            Pepco1.PeUserInterface.Menu.CustomizeDialog = MenuControl.Hide;
            Pepco1.PeUserInterface.Menu.ShowTableAnnotations = MenuControl.Show;
            Api.PEnset(Pepco1.PeSpecial.HObject, PeProperty.MenuAboutCaptionA, 0);	// NO Title Caption
            Pepco1.PeUserInterface.Menu.Separator = false;									    // NO Menu Separator
        }

        #endregion

        #region enhancement_s3_97

        /// <summary>
        /// For first time visitors: Take into account, a new user may have yet to be loaded
        /// with the interval settings 
        /// </summary>
        /// <param name="measurementNode"></param>
        public void LoadComplianceStatus(MeasurementNode measurementNode)
        {
            // A disabled panel ignores selections and keeps whatever it last displayed, as does a
            // null node.
            if (Enabled)
            {
                if (measurementNode != null)
                {
                    // Settings are read fresh on every selection, so changed dates show up the
                    // next time a node is picked.
                    IntervalComplianceNodeSettings _settings = IntervalComplianceBusinessLogic.GetIntervalComplianceNodeSettings(
                        Convert.ToInt32(measurementNode.NodeID));
                    // Without a StartDate no evaluation is attempted and the notice label is shown
                    // instead.
                    if (_settings.StartDate.HasValue)
                    {
                        IntervalComplianceBusinessLogic busLogic = new IntervalComplianceBusinessLogic();
                        List<double> eval_list = new List<double>();
                        IntervalComplianceBusinessLogic.ComplianceEvaluation evaluation;
                        // eval_list and evaluation are read only by SetAnnotation.
                        var geo_ = busLogic.GetComplianceGeoMean(measurementNode, eval_list, out evaluation);
                        // A null mean leaves the previous chart or notice in place unchanged.
                        if (geo_ != null)
                        {
                            Pepco1.Dock = DockStyle.Fill;
                            // Both controls fill the panel, so the notice of an earlier node goes.
                            panel1.Controls.Remove(_StatusLabel);
                            panel1.Controls.Add(Pepco1);
                            // Reset and Reinitialize run before the properties are set so nothing
                            // from the previous node carries over; ReinitializeResetImage
                            // afterwards renders the image with the new settings.
                            Pepco1.PeFunction.Reset();
                            Pepco1.PeFunction.Reinitialize();

                            CreateSimpleGraph((float)geo_, _settings);
                            Pepco1.PeFunction.ReinitializeResetImage();
                             if (Debugger.IsAttached)
                                 SetAnnotation(evaluation, eval_list);
                        }
                    }
                    else
                    {
                        // The label's layout and styling are applied on each call that reaches
                        // this path.
                        _StatusLabel.Dock = DockStyle.Fill;
                        _StatusLabel.Font = new Font(Font.FontFamily.Name, 12);
                        _StatusLabel.ForeColor = Color.DodgerBlue;
                        _StatusLabel.AutoSize = false;
                        _StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        // If both ActivateDate and ResetDate are null the label ends up with empty
                        // text.
                        string expiredMessage = string.Empty;
                        if (_settings.ActivateDate != null)
                        {
                            string added_info = _ResManager.GetString("String2", BLShared.CurrentUICulture);
                            expiredMessage += string.Format(added_info, Convert.ToDateTime(_settings.ActivateDate).ToLongDateString());

                            // The String3 text is appended directly after the formatted activation
                            // sentence.
                            expiredMessage += _ResManager.GetString("String3", BLShared.CurrentUICulture);
                        }
                        else if (_settings.ResetDate != null)
                        {
                            // Reached only when ActivateDate is null and a reset is stored, so this
                            // message shows the ResetDate instead.
                            expiredMessage = string.Format(_ResManager.GetString("String1", BLShared.CurrentUICulture), Convert.ToDateTime(_settings.ResetDate).ToLongDateString()) + Environment.NewLine;
                        }
                        _StatusLabel.Text = expiredMessage;
                        // Removing a control that panel1 does not currently hold has no effect, so
                        // this swap works whichever control was shown before.
                        panel1.Controls.Remove(Pepco1);
                        panel1.Controls.Add(_StatusLabel);
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Maps the level to a colour, e.g. 75 gives Red, 85 OrangeRed, 95 Blue and 100 or above
        /// Green; the default branch also returns Green.
        /// </summary>
        private Color GetStatusLevelColor(float value)
        {
            switch (StatusLevel(value))
            {
                case StatusLevelEnum.Unacceptable:
                    return Color.Red;
                case StatusLevelEnum.BarelyAcceptable:
                    return Color.OrangeRed;
                case StatusLevelEnum.Good:
                    return Color.Blue;
                case StatusLevelEnum.Excellent:
                default:
                    return Color.Green;
            }
        }
        /// <summary>
        /// GetHashCode on an int-backed enum yields its numeric value, so the cutoffs are 80, 90
        /// and 100: 79.9 is Unacceptable, 80 BarelyAcceptable, 99.9 Good and 100 Excellent, while
        /// negative scores fall to Unacceptable.
        /// </summary>
        private StatusLevelEnum StatusLevel(float value)
        {
            if (value < StatusLevelEnum.BarelyAcceptable.GetHashCode())
            {
                return StatusLevelEnum.Unacceptable;              
            }
            else if (value < StatusLevelEnum.Good.GetHashCode())
            {
                return StatusLevelEnum.BarelyAcceptable;
            }
            else if (value < StatusLevelEnum.Excellent.GetHashCode())
            {
                return StatusLevelEnum.Good;
            }
            else
            {
                return StatusLevelEnum.Excellent;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; child controls are released through
            // base.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code Generated by the Designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;




        /// <summary>
        /// Designer-generated layout: panel1 and this control take their size and placement from
        /// the CompliancePanel resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompliancePanel));
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // CompliancePanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Name = "CompliancePanel";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
