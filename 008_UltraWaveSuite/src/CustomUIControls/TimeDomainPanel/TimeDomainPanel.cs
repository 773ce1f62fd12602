/*
 * Shows one measurement's time waveform in a ProEssentials scatter graph (pesgo1), with markers,
 * delta, periodic and bearing cursors, a list of the highest peaks, playback and report capture. A
 * load starts in LoadTimeDomain: it resets cursor state with Init, reads the measurement's details
 * and saved cursors, stops any running chart thread and playback, and then starts a new thread
 * that runs CreateChart. The chart and playback threads are coordinated through paired
 * ManualResetEvent objects that the constructor creates and that are reset before each new thread
 * starts. UpdateToolbar runs on the UI thread to rebuild the extra toolbar items, and it tracks
 * them in m_AddedToolBarItems so the next call can remove them first. OptimizedViewCheckedChanged
 * re-reads the wave data and redraws the graph in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using static Gigasoft.ProEssentials.Api;
using Gigasoft.ProEssentials.Enums;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.CustomUIControls.GraphSettings;
using UltraWave_Suite.DomainGraphs;
using UltraWave_Suite.LiveTileView;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.TimeManagement;
using static Gigasoft.ProEssentials.Pesgo;
using static UltraWave_Suite.CustomUIControls.GraphSettings.GraphSetting;
using static UltraWave_Suite.DomainGraphs.DomainGraphBusinessLogic;
using static UltraWave_Suite.Reports.ReportBusinessLogic;
using static UltraWave_Suite.SystemConfig.SysConfigBusinessLogic;
using UltraWave_Suite.Bearing;
using FSM.DotNetSSH;
using System.Text;

namespace UltraWave_Suite.CustomUIControls.TimeDomainPanel
{
    public partial class TimeDomainPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Takes the hosting tile view form, which receives report captures and removals. The
        /// constructor builds the graph and the thread signals before any load can start a thread.
        /// </summary>
        public TimeDomainPanel(LiveTileViewForm liveTileViewForm)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it adds pesgo1 to ultraPanel1's client area,
            // which must already exist.
            InitializePesgoComponent();

            // Each thread gets a stop-request event and a stopped event. Both start unsignaled and
            // are reset again before every thread start.
            stopThread_CreateChart = new ManualResetEvent(false);
            thread_CreateChart_Stopped = new ManualResetEvent(false);

            stopThread_Playback = new ManualResetEvent(false);
            thread_Playback_Stopped = new ManualResetEvent(false);

            m_lifeTileViewForm = liveTileViewForm;
            // Creates every output device plugin found by reflection. SelectedOutputDevicePlugin
            // later picks the one named "WaveOut" from this collection.
            m_OutputDevicePluginCollection = ReflectionHelper.CreateAllInstancesOf<IOutputDevicePlugin>();
            m_isShowedAsWidget = true;
            SetLoadingPicturePosition();
            SetToolTips();
            // The peak list starts out on the all-samples peak set.
            m_highestPeaksArray = m_highestPeaksInAllSamplesArray;
        }

        // Event(s)
        private void TimeDomainPanel_Load(object sender, System.EventArgs e)
        {
            // These handlers are attached on Load, so the toolbar copy and remove buttons do
            // nothing until the control has loaded once.
            tsbtn_Copy.Click += Tsbtn_Copy_Click;
            tsbtn_Remove.Click += Tsbtn_Remove_Click;

            // Each control that can be captured for a report gets the hash code of its
            // ReportSubImageTypes value as its Tag. The graph, indicators and peaks are always
            // captured, while the cursor panels are captured only when their group is expanded.
            pesgo1.Tag = ReportSubImageTypes.Graph.GetHashCode();
            panel_indicators.Tag = ReportSubImageTypes.Indicator.GetHashCode();
            panel_highestPeaks.Tag = ReportSubImageTypes.Peak.GetHashCode();

            panel_markers.Tag = ReportSubImageTypes.Marker.GetHashCode();
            panel_deltaCursors.Tag = ReportSubImageTypes.Delta.GetHashCode();
            panel_periodicCursors.Tag = ReportSubImageTypes.Periodic.GetHashCode();
            panel_bearingCursors.Tag = ReportSubImageTypes.Bearing.GetHashCode();

            // The constructor's SetToolTips has already put the localized caption on this menu
            // item, so the omega symbol is appended to that caption.
            SpeedModulationMnu.Text += " (ω)";
            LoadGraphSettings();
        }
        /// <summary>
        /// Hosts the graph inside ultraPanel1, fills the panel, and routes the graph's mouse,
        /// customize, menu, hot-spot, cursor and table events to this control's handlers.
        /// </summary>
        private void InitializePesgoComponent()
        {
            //
            // p r o   e s s e n t i a l s
            //
            this.ultraPanel1.ClientArea.Controls.Add(this.pesgo1);

            pesgo1.BackColor = System.Drawing.Color.White;
            pesgo1.Dock = System.Windows.Forms.DockStyle.Fill;
            pesgo1.PeCustomizeDlg += pesgo1_PeCustomizeDlg;
            pesgo1.PeCustomMenu += Pesgo1_PeCustomMenu;
            pesgo1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pesgo1_MouseDoubleClick);
            pesgo1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pesgo1_MouseUp);
            pesgo1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pesgo1_MouseDown);
            pesgo1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pesgo1_MouseClick);
            pesgo1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pesgo1_MouseMove);
            pesgo1.PeGraphAnnotHotSpot += new Gigasoft.ProEssentials.Pesgo.GraphAnnotHotSpotEventHandler(this.pesgo1_PeGraphAnnotHotSpot);
            pesgo1.PeVertLineAnnotHotSpot += new Gigasoft.ProEssentials.Pesgo.VertLineAnnotHotSpotEventHandler(this.pesgo1_PeVertLineAnnotHotSpot);
            pesgo1.PeCursorMoved += new Gigasoft.ProEssentials.Pesgo.CursorMovedEventHandler(this.pesgo1_PeCursorMoved);
            pesgo1.PeTableAnnotation += new Gigasoft.ProEssentials.Pesgo.TableAnnotationEventHandler(this.pesgo1_PeTableAnnotation);
        }
        /// <summary>
        /// Removes this measurement's time-waveform image from the report. The button stays enabled
        /// only if the tile view still holds such a graph afterwards.
        /// </summary>
        private void Tsbtn_Remove_Click(object sender, EventArgs e)
        {
            m_lifeTileViewForm.RemoveImage(m_Measurement.CategoryID, m_Measurement.MeasurementID, ReportImageTypes.TWF);
            tsbtn_Remove.Enabled = m_lifeTileViewForm.HasReportGraph(m_Measurement.CategoryID, m_Measurement.MeasurementID, ReportImageTypes.TWF);
        }
        /// <summary>
        /// The capture always includes the graph, the indicator panel and the highest-peaks panel.
        /// Each cursor or marker panel is added only while its expandable group is open, so
        /// collapsed groups are left out of the report image.
        /// </summary>
        private void Tsbtn_Copy_Click(object sender, EventArgs e)
        {
            List<Control> controls = new List<Control>
            {
                pesgo1,
                panel_indicators,
                panel_highestPeaks
            };
            if (this.ultraExpandableGroupBox_PeriodicCursors.Expanded)
            {
                controls.Add(this.panel_periodicCursors);
            }
            if (this.ultraExpandableGroupBox_BearingCursors.Expanded)
            {
                controls.Add(this.panel_bearingCursors);
            }
            if (this.ultraExpandableGroupBox_DeltaCursors.Expanded)
            {
                controls.Add(this.panel_deltaCursors);
            }
            if (this.ultraExpandableGroupBox_markers.Expanded)
            {
                controls.Add(this.panel_markers);
            }
            // Stores the capture under the measurement's category, ID and date as a time-waveform
            // image, then re-checks the report to set the remove button.
            m_lifeTileViewForm.CaptureScreen(controls, m_Measurement.CategoryID, m_Measurement.MeasurementID, m_measurementDateTime, ReportImageTypes.TWF);
            tsbtn_Remove.Enabled = m_lifeTileViewForm.HasReportGraph(m_Measurement.CategoryID, m_Measurement.MeasurementID, ReportImageTypes.TWF);
        }
        /// <summary>
        /// Stops the chart thread if it is still running when the control is finalized.
        /// </summary>
        ~TimeDomainPanel()
        {
            if (m_CreateChartThread != null && m_CreateChartThread.IsAlive)
            {
                StopThread_CreateChart();
            }
        }

        // Property
        public UltraWave_Suite.Node.MeasurementNode MeasurementNode_P
        { get { return m_dynamicMeasurementNode; } }

        /// <summary>
        /// After the user changes the graph in the customize dialog, a set quick style is reapplied
        /// once BitmapGradientMode is turned off. The result is then saved as the default settings
        /// for every time-domain graph.
        /// </summary>
        private void pesgo1_PeCustomizeDlg(object sender, EventArgs e)
        {
            if (pesgo1.PeColor.QuickStyle != QuickStyle.NoQuickStyles)
            { // Save it
                QuickStyle QS = pesgo1.PeColor.QuickStyle;      // Save QuickStyle
                pesgo1.PeColor.BitmapGradientMode = false;      // Modify Something
                pesgo1.PeColor.QuickStyle = QS;                 // Restore it 
            }
            GraphSetting.SaveGraphSettings(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, pesgo1, null);
        }
        /// <summary>
        /// Reads every toolbar tooltip and bearing menu caption from the resource manager in the
        /// current UI culture.
        /// </summary>
        private void SetToolTips()
        {
            tsbtn_Play.ToolTipText = _ResManager.GetString("String3", BLShared.CurrentUICulture);
            tsbtn_Stop.ToolTipText = _ResManager.GetString("String4", BLShared.CurrentUICulture);
            tsbtn_ExportWav.ToolTipText = _ResManager.GetString("String5", BLShared.CurrentUICulture);
            tsbtn_FreqDomainAccelerationFromTimeDomain.ToolTipText = _ResManager.GetString("String6", BLShared.CurrentUICulture);
            tsbtn_FreqDomainVelocityFromTimeDomain.ToolTipText = _ResManager.GetString("String7", BLShared.CurrentUICulture);
            tsbtn_AddMarker.ToolTipText = _ResManager.GetString("String8", BLShared.CurrentUICulture);
            tsbtn_AddDeltaCursor.ToolTipText = _ResManager.GetString("String9", BLShared.CurrentUICulture);
            tsbtn_AddPeriodicCursor.ToolTipText = _ResManager.GetString("String10", BLShared.CurrentUICulture);
            tsbtn_FreqDomainUSFromTimeDomain.ToolTipText = _ResManager.GetString("String11", BLShared.CurrentUICulture);
            tsbtn_raz.ToolTipText = _ResManager.GetString("String15", BLShared.CurrentUICulture);
            tsbtn_BackToLiveTileView.ToolTipText = _ResManager.GetString("String12", BLShared.CurrentUICulture);
            tsbtn_ExportHeterodynWav.ToolTipText = _ResManager.GetString("String25", BLShared.CurrentUICulture);
            tsBearing.ToolTipText = _ResManager.GetString("ttBearing", BLShared.CurrentUICulture);
            SpeedModulationMnu.Text = _ResManager.GetString("capSpeedModulation", BLShared.CurrentUICulture);
            SpeedModulationMnu.ToolTipText = _ResManager.GetString("ttSpeedModulation", BLShared.CurrentUICulture);
            CursorBPFOMnu.Text = _ResManager.GetString("capBPFO", BLShared.CurrentUICulture);
            CursorBPFOMnu.ToolTipText = _ResManager.GetString("ttBPFO", BLShared.CurrentUICulture);
            CursorBPFIMnu.Text = _ResManager.GetString("capBPFI", BLShared.CurrentUICulture);
            CursorBPFIMnu.ToolTipText = _ResManager.GetString("ttBPFI", BLShared.CurrentUICulture);
            CursorBSFMnu.Text = _ResManager.GetString("capBSF", BLShared.CurrentUICulture);
            CursorBSFMnu.ToolTipText = _ResManager.GetString("ttBSF", BLShared.CurrentUICulture);
            CursorFTFMnu.Text = _ResManager.GetString("capFTF", BLShared.CurrentUICulture);
            CursorFTFMnu.ToolTipText = _ResManager.GetString("ttFTF", BLShared.CurrentUICulture);
        }
        /// <summary>
        /// Applies the saved time-domain defaults first and then the export settings, both to the
        /// same pesgo1 passed by reference.
        /// </summary>
        private void LoadGraphSettings()
        {
            GraphSetting.LoadGraphSettings(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, ref pesgo1);
            frmGraphSettings.SetGraphExportSettings(ref pesgo1);
        }

        /// <summary>
        /// Centers the loading picture in the panel using integer halves. For example, a 400 by 300
        /// panel and a 100 by 50 picture give the location (150, 125).
        /// </summary>
        private void SetLoadingPicturePosition()
        {
            int x = this.ultraPanel1.Width / 2 - ultraPictureBox1.Width / 2;
            int y = this.ultraPanel1.Height / 2 - ultraPictureBox1.Height / 2;
            ultraPictureBox1.Location = new Point(x, y);
        }

        /// <summary>
        /// Clears every cursor and marker from the graph and resets their bookkeeping before a new
        /// waveform loads. An index of -1 means that cursor type has no first cursor placed.
        /// </summary>
        private void Init()
        {
            RemoveAllCursors(false);

            // Vertical line numbering restarts at 1, and the marker count restarts at 0.
            m_vertLinesCounter = 1;
            m_markerOneShowed = false;
            m_markerTwoShowed = false;
            m_marker1Index = -1;
            m_marker2Index = -1;
            m_markerCounter = 0;
            m_deltaCursorShowed = false;
            m_periodicCursorShowed = false;
            m_bearingCursorShowed = false;

            m_periodicOneIndex = -1;
            m_deltaOneIndex = -1;
            m_bearingOneIndex = -1;

            m_highestPeakIndex = 0;
            m_markersCoord.Clear();
            m_deltaCursorsCoord.Clear();
            m_periodicCursorsCoord.Clear();
            m_bearingCursorsCoord.Clear();
            vertLinesIndex.Clear();

            // The bearing is cleared so that LoadTimeDomain loads it again only when the license
            // option and the category allow it.
            m_bearing = null;
        }
        /// <summary>
        /// Returns the rotating speed to use for bearing cursors. A positive speed saved with the
        /// bearing cursors takes precedence and is also stored in m_MeasurementRotatingSpeed;
        /// otherwise that field stays null and the category's reference BearingRotatingSpeed is
        /// returned. m_GraphBearingCursor is read without a null check, so it must be loaded first.
        /// </summary>
        private double? GetSavedCursorRPMOrReferenceSpeed()
        {
            m_MeasurementRotatingSpeed = null;
            if (m_GraphBearingCursor.CursorList.Count > 0)
            {
                // An integer-only saved value is promoted to ParamDouble. For example, ParamDouble
                // null with ParamInt 1500 makes ParamDouble 1500 and returns 1500.0.
                if (m_GraphBearingCursor.ParamDouble == null)
                { m_GraphBearingCursor.ParamDouble = m_GraphBearingCursor.ParamInt; }
                if (m_GraphBearingCursor.ParamDouble != null)
                {
                    double savedSpeed = Convert.ToDouble(m_GraphBearingCursor.ParamDouble);
                    // A saved speed of zero or less is ignored and the category reference is used
                    // instead.
                    if (savedSpeed > 0D)
                    {
                        m_MeasurementRotatingSpeed = savedSpeed;
                        return savedSpeed;
                    }
                }
            }


            return m_dynamicMeasurementNode.CategoryDetail.BearingRotatingSpeed;
        }

        /// <summary>
        /// Rebuilds the items this control adds to the toolbar. The work is posted with
        /// BeginInvoke, so it can be called from the chart thread and always runs on the UI thread.
        /// </summary>
        private void UpdateToolbar()
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                ToolStrip currentToolStrip = tsbtn_Play.GetCurrentParent();
                // Nothing is changed when the play button is not on a tool strip yet or when the
                // strip's item collection is read-only.
                if (currentToolStrip == null)
                { return; }
                if (currentToolStrip.Items.IsReadOnly)
                { return; }
                // Items added by the previous call are removed first, so repeated calls do not
                // stack duplicate RPM or checkbox items.
                if (m_AddedToolBarItems.Count > 0)
                {
                    foreach (ToolStripItem item in m_AddedToolBarItems)
                    {
                        currentToolStrip.Items.Remove(item);
                    }

                    m_AddedToolBarItems.Clear();
                }
                // The strip's Tag is set to 1 only while bearing RPM items are shown and is
                // cleared otherwise.
                currentToolStrip.Tag = null;
                int seperatorIndex = -1;
                if (m_bearing != null)
                {
                    currentToolStrip.Tag = 1;
                    Label bearignRPMLbl = new Label
                    {
                        Text = _ResManager.GetString("String27", BLShared.CurrentUICulture),
                        TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                    };

                    ToolStripControlHost rpmLblControl = new ToolStripControlHost(bearignRPMLbl);
                    rpmLblControl.Margin = new Padding(10, 0, 0, 0);

                    currentToolStrip.Items.Add(rpmLblControl);
                    m_AddedToolBarItems.Add(rpmLblControl);

                    double? measurementSpeed = GetSavedCursorRPMOrReferenceSpeed();
                    // Sets the cutoff to the end of the measurement's day. For example, a
                    // measurement taken at 14:05 gives 23:59:59 on the same date, so RPM readings
                    // from that whole day are included.
                    DateTime dateTo = DateTime.Parse(m_measurementDateTime.ToShortDateString()).Add(new TimeSpan(23, 59, 59));
                    List<UltraWave_Suite.Measurement.MeasurementBase> measurements = NodeBusinessLogic.GetCategoryRPMMeasurementAroundDate(Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID), dateTo);

                    // The combo box gets four localized strings, the last one being its empty
                    // text. SetMeasurement then gives it the RPM history, the reference speed and
                    // any saved speed.
                    m_RPMComboBox = new RPMComboBox(_ResManager.GetString("String29", BLShared.CurrentUICulture),
                        _ResManager.GetString("String35", BLShared.CurrentUICulture),
                        _ResManager.GetString("String36", BLShared.CurrentUICulture),
                        _ResManager.GetString("capRPMNullText", BLShared.CurrentUICulture));
                    m_RPMComboBox.SetMeasurement(measurements, m_dynamicMeasurementNode.CategoryDetail.BearingRotatingSpeed, m_MeasurementRotatingSpeed);
                    m_RPMComboBox.Validating += _RPMComboBox_Validating;
                    m_RPMComboBox.BeforeDropDown += M_RPMComboBox_BeforeDropDown;
                    m_RPMComboBox.AfterCloseUp += _RPMComboBox_AfterCloseUp;
                    m_RPMComboBox.RPMValueChanged += M_RPMComboBox_RPMValueChanged;

                    // The initial value is assigned only after SetMeasurement has run and all four
                    // handlers are attached.
                    m_RPMComboBox.Value = measurementSpeed;

                    ToolStripControlHost rpmCBControl = new ToolStripControlHost(m_RPMComboBox);
                    rpmCBControl.AutoSize = false;
                    rpmCBControl.ToolTipText = _ResManager.GetString("String32", BLShared.CurrentUICulture);
                    currentToolStrip.Items.Add(rpmCBControl);
                    m_AddedToolBarItems.Add(rpmCBControl);

                    ToolStripButton linkRPMButton = new ToolStripButton
                    {
                        Width = 32,
                        Height = 32,
                        AutoSize = false,
                        ToolTipText = _ResManager.GetString("String34", BLShared.CurrentUICulture)
                    };
                    linkRPMButton.Click += LinkedRPM_Click;
                    // The link button's icon is decoded from the embedded attachment_32 resource
                    // bytes.
                    System.IO.MemoryStream stream = new System.IO.MemoryStream(Properties.Resources.attachment_32);
                    linkRPMButton.Image = Image.FromStream(stream);

                    // Keeps the link button's index so the label below can be inserted in front of
                    // the button.
                    seperatorIndex = currentToolStrip.Items.Add(linkRPMButton);
                    m_AddedToolBarItems.Add(linkRPMButton);

                    Label sepLabel = new Label
                    {
                        Text = _ResManager.GetString("String30", BLShared.CurrentUICulture),
                        TextAlign = System.Drawing.ContentAlignment.MiddleLeft,

                    };
                    ToolStripControlHost seperatorControl = new ToolStripControlHost(sepLabel);

                    if (seperatorIndex > -1)
                    {
                        // Inserting at the button's index shifts the button one place right, so
                        // the label sits between the RPM combo box and the link button.
                        currentToolStrip.Items.Insert(seperatorIndex, seperatorControl);
                    }
                    else
                    {
                        currentToolStrip.Items.Add(seperatorControl);
                    }

                    m_AddedToolBarItems.Add(seperatorControl);
                }
                //Down-sample UI
                if (BLShared.IsSDT340DataFolder && !currentToolStrip.Items.IsReadOnly)
                {
                    // The optimized-view checkbox appears only for SDT340 data folders, and its
                    // checked state comes from the stored time-domain preview setting.
                    _CBDownSampleView.Text = _ResManager.GetString("OptimizedView", BLShared.CurrentUICulture);
                    SysConfigBusinessLogic sysConfigBusinessLogic = new SysConfigBusinessLogic();
                    // The handler is detached while the stored value is applied, so that applying
                    // the stored preference does not re-read and redraw the waveform.
                    _CBDownSampleView.CheckedChanged -= OptimizedViewCheckedChanged;
                    _CBDownSampleView.Checked = sysConfigBusinessLogic.GetTimeDomainPreview();
                    _CBDownSampleView.CheckedChanged += OptimizedViewCheckedChanged;
                    ToolStripControlHost CheckBoxDownSample = new ToolStripControlHost(_CBDownSampleView);
                    CheckBoxDownSample.Margin = new Padding(25, 0, 0, 0);
                    currentToolStrip.Items.Add(CheckBoxDownSample);
                    m_AddedToolBarItems.Add(CheckBoxDownSample);
                }
                else
                {
                    // Outside SDT340 data folders the optimized view is turned off.
                    _CBDownSampleView.Checked = false;
                }
            }));
        }
        /// <summary>
        /// Loads a stored wave file for a measurement node. Cursor state is reset and the node is
        /// stored before the bearing and the toolbar visibility are decided, and chart creation is
        /// then handed to a background thread.
        /// </summary>
        private void LoadTimeDomain(WaveFile waveFile, MeasurementNode dynamicMeasurementNode)
        {
            // reset
            Init();
            m_unsavedModifiedTimeSignal = false;
            m_dynamicMeasurementNode = dynamicMeasurementNode;

            // A bearing is looked up only when the bearing database license option is on and the
            // category names a bearing fault frequency.
            if (CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption)
            {
                if (m_dynamicMeasurementNode.CategoryDetail.BearingFaultFreqID != null)
                {
                    m_bearing = BearingBusinessLogic.GetBearing(Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.BearingFaultFreqID));
                }
            }
            // With the license option, the bearing cursor menu items are enabled only when a
            // bearing was found.
            if (CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption)
            {
                foreach (var item in tsBearing.DropDownItems)
                {
                    ((ToolStripItem)item).Enabled = m_bearing != null;
                }
            }
            // The velocity FFT controls are hidden for sensors other than Acc1k. This method never
            // makes them visible again.
            if (!dynamicMeasurementNode.CategoryDetail.CategorySensor.IsAcc1k)
            {
                btn_VelocityFFT.Visible = false;
                tsbtn_FreqDomainVelocityFromTimeDomain.Visible = false;

            }
            // Ultrasonic measurements hide acceleration FFT, while all other measurements hide the
            // ultrasonic FFT and heterodyne export buttons.
            if (dynamicMeasurementNode.IsUltraSonic)
            {
                tsbtn_FreqDomainAccelerationFromTimeDomain.Visible = false;
            }
            else
            {
                tsbtn_ExportHeterodynWav.Visible = false;
                tsbtn_FreqDomainUSFromTimeDomain.Visible = false;
            }
            // plot measurement data
            if (m_CreateChartThread != null && m_CreateChartThread.IsAlive)
            {
                StopThread_CreateChart();
            }

            // Stop playback when load new time domain.
            StopPlayback();

            if (waveFile != null)
            {
                pesgo1.Visible = true;
                m_WaveFile = waveFile;
                ShowLoading();
                ShowIndicatorValues();
                var measurementBL = new MeasurementBusinessLogic(dynamicMeasurementNode);
                // The sensitivity, manual flag, date and measurement record are all fetched by the
                // wave file's measurement ID.
                this.m_amplification = measurementBL.RetrieveSensitivity(Convert.ToInt32(waveFile.MeasurementID));
                this.m_isManual = measurementBL.IsManualMeasurement(Convert.ToInt32(waveFile.MeasurementID));
                this.m_measurementDateTime = measurementBL.RetrieveMeasurementDateTime(Convert.ToInt32(waveFile.MeasurementID));
                this.m_Measurement = measurementBL.RetrieveMeasurement(Convert.ToInt32(waveFile.MeasurementID));

                var domainGraph = new UltraWave_Suite.DomainGraphs.DomainGraphBusinessLogic();
                // The saved marker, delta and periodic cursors for this category and measurement
                // are loaded before chart creation so they can be redrawn on the new waveform.
                m_GraphCursorMarker = domainGraph.GetGraphCursor(DomainGraphBusinessLogic.DomainGraphs.TimeDomain, CursorTypes.Marker_TWF, Convert.ToInt32(m_WaveFile.CategoryID), Convert.ToInt32(m_WaveFile.MeasurementID));
                m_GraphCursorDelta = domainGraph.GetGraphCursor(DomainGraphBusinessLogic.DomainGraphs.TimeDomain, CursorTypes.Delta_TWF, Convert.ToInt32(m_WaveFile.CategoryID), Convert.ToInt32(m_WaveFile.MeasurementID));
                m_GraphPeriodicCursor = domainGraph.GetGraphCursor(DomainGraphBusinessLogic.DomainGraphs.TimeDomain, CursorTypes.Periodic_TWF, Convert.ToInt32(m_WaveFile.CategoryID), Convert.ToInt32(m_WaveFile.MeasurementID));

                if (CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption)
                {
                    m_GraphBearingCursor = domainGraph.GetGraphCursor(DomainGraphBusinessLogic.DomainGraphs.TimeDomain, CursorTypes.Bearing_TWF, Convert.ToInt32(m_WaveFile.CategoryID), Convert.ToInt32(m_WaveFile.MeasurementID));
                }
                else
                {
                    // Without the license option, any bearing cursors left from a previous load
                    // are cleared, which makes GetSavedCursorRPMOrReferenceSpeed fall back to the
                    // reference speed.
                    if (m_GraphBearingCursor != null)
                    {
                        m_GraphBearingCursor.CursorList.Clear();
                    }

                }

                // Heterodyne export is offered only for ultrasonic data sampled above 32000 Hz.
                // For example, 44100 shows the button and 32000 hides it.
                tsbtn_ExportHeterodynWav.Visible = dynamicMeasurementNode.IsUltraSonic && waveFile.SampleRate > 32000;

                // The lambda captures the method's own parameters, so the thread draws this wave
                // file even if the fields change later.
                m_CreateChartThread = new Thread(() => CreateChart(waveFile, dynamicMeasurementNode, true));
                // The stop request and stopped signals are cleared before Start, so the new thread
                // does not see an earlier stop request.
                stopThread_CreateChart.Reset();
                thread_CreateChart_Stopped.Reset();
                m_CreateChartThread.Start();
            }
            else
            {
                // Without a wave file the graph and heterodyne export are hidden, and the saved
                // cursors and measurement fields keep their previous values.
                pesgo1.Visible = false;
                tsbtn_ExportHeterodynWav.Visible = false;
            }

            // m_Measurement is set only when a wave file exists; without one, the button is
            // disabled.
            tsbtn_Remove.Enabled = waveFile != null && m_Measurement != null && m_lifeTileViewForm.HasReportGraph(m_Measurement.CategoryID, m_Measurement.MeasurementID, ReportImageTypes.TWF);
        }

        /// <summary>
        /// Draws raw sample arrays for a node on the chart thread. Unlike the wave-file overload,
        /// it neither calls Init nor stores the node, so the current cursor state and measurement
        /// fields stay as they are.
        /// </summary>
        private void LoadTimeDomain(float[] YValues, double[] XValues, MeasurementNode dynamicMeasurementNode)
        {
            if (m_CreateChartThread != null && m_CreateChartThread.IsAlive)
            {
                StopThread_CreateChart();
            }

            // Stop playback when load new time domain.
            StopPlayback();

            ShowLoading();

            m_CreateChartThread = new Thread(() => CreateChart(YValues, XValues, dynamicMeasurementNode));
            stopThread_CreateChart.Reset();
            thread_CreateChart_Stopped.Reset();
            m_CreateChartThread.Start();
        }
        /// <summary>
        /// Picks the plugin whose Name is "WaveOut". First throws if the collection has no such
        /// plugin.
        /// </summary>
        private IOutputDevicePlugin SelectedOutputDevicePlugin { get { return m_OutputDevicePluginCollection.Where(x => x.Name == "WaveOut").First(); } }

        public WaveFile CurrentWaveFile { get { return m_WaveFile; } }
        /// <summary>
        /// Reapplies the saved time-domain defaults and export settings and repaints the graph.
        /// </summary>
        public void ApplyGraphSetting()
        {
            LoadGraphSettings();
            pesgo1.Refresh();
        }
        /// <summary>
        /// Reapplies the settings only when the settings form finished or is still modifying. Any
        /// other status leaves the graph as it is.
        /// </summary>
        private void ApplyGraphSetting(frmGraphSettings frm)
        {
            if (frm.GetCurrentStatus == BLShared.UIStatus.Completted ||
                     frm.GetCurrentStatus == BLShared.UIStatus.ModifyInProgress)
            {
                LoadGraphSettings();
                pesgo1.Refresh();
            }
        }

        private void pesgo1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Re-reads the current wave file when the optimized-view checkbox changes. The graph data,
        /// Y range, cursor and peak annotations are then rebuilt without starting a chart thread.
        /// </summary>
        private void OptimizedViewCheckedChanged(object sender, EventArgs e)
        {
            float min = 0, max = 0;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The old X and Y data are cleared before ReadWaveData fills MyXData and MyYData
                // and returns min and max by reference.
                pesgo1.PeData.Xii.Clear();
                pesgo1.PeData.Y.Clear();
                ReadWaveData(m_WaveFile, m_dynamicMeasurementNode, ref min, ref max);
                pesgo1.PeData.Subsets = 1;
                pesgo1.PeData.Points = (int)dataLength;

                // The Y axis range is 25% wider than the data range. For example, min -2 and max 4
                // give an axis from -2.5 to 5.
                pesgo1.PeGrid.Configure.ManualMaxY = max * 1.25;
                pesgo1.PeGrid.Configure.ManualMinY = min * 1.25;

                // Both whole arrays are handed to the graph's native object in one call each, with
                // dataLength points.
                PEvsetW(pesgo1.PeSpecial.HObject, 3013, MyXData, (int)(dataLength));
                PEvsetW(pesgo1.PeSpecial.HObject, 2140, MyYData, (int)(dataLength));
                // The graph cursor is placed on the middle point. For example, 1001 points give
                // point 500.
                pesgo1.PeUserInterface.Cursor.Point = ((int)dataLength) / 2;

                // The highest peaks are recomputed for the option chosen by the all-values radio
                // button, then each one is drawn labeled #1, #2 and so on, with annotation indices
                // starting at m_highestPeakIndex.
                ShowHighestPeakValues(radbtn_allValues.Checked);

                for (int i = 0; i < m_highestPeaksArray.Count(); i++)
                {
                    //show new highest peaks
                    DrawHighPeakAnnotation("#" + (i + 1).ToString(), m_highestPeaksArray[i].X, m_highestPeaksArray[i].Y, m_highestPeakIndex + i);
                }
                // The graph image is rebuilt now, and the repaint is posted to the UI message
                // queue.
                pesgo1.PeFunction.ReinitializeResetImage();
                this.BeginInvoke(new MethodInvoker(pesgo1.Refresh));


            }
            catch (Exception)
            {
                // Any error is passed on to the caller, and the finally block still restores the
                // default cursor.
                throw;

            }
            finally
            {
                this.Cursor = Cursors.Default;
            }


        }
    }
}
