/*
 * Hosts a frequency-domain chart inside a user control and manages the toolbar actions around it.
 * On load the chart is docked into the panel and its mouse, annotation and cursor events are
 * wired. The chart and each side panel are tagged with a report sub-image kind, and the stored
 * frequency-domain graph defaults are applied. The Copy and Remove buttons capture or delete a
 * report image keyed by category, measurement and a spectrum type picked from the sensor kind and
 * the active special FFT function. Init clears cursor, marker and annotation state before new data
 * is shown. UpdateToolbar rebuilds the bearing RPM controls on the UI thread, tracking the items
 * it adds in m_AddedToolBarItems so they can be removed on the next rebuild.
 */
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.Grids;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Bearing;
using UltraWave_Suite.CustomUIControls.GraphSettings;
using UltraWave_Suite.DomainGraphs;
using static UltraWave_Suite.DomainGraphs.DomainGraphBusinessLogic;
using UltraWave_Suite.LiveTileView;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.Properties;
using static UltraWave_Suite.Reports.ReportBusinessLogic;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.SystemConfig;

namespace UltraWave_Suite.CustomUIControls.FrequencyDomainPanel
{
    public partial class FrequencyDomainPanel : System.Windows.Forms.UserControl
    {
        #region declrations
        /// <summary>
        /// Assigned to the tool strip's Tag while the bearing RPM controls are present; the Tag is
        /// reset to null on every rebuild.
        /// </summary>
        private const int RES_ICON_ID = 1;
        #endregion declarations

        ~FrequencyDomainPanel()
        {
            // Finalizer: clears and releases the X and Y series collections when they are still
            // set.
            if (MyXData != null)
            {
                MyXData.Clear();
                MyXData = null;
            }
            if (MyYData != null)
            {
                MyYData.Clear();
                MyYData = null;
            }
        }

        public MeasurementNode MeasurementNode_P
        {
            // Read-only access to the measurement node the panel is currently showing.
            get
            {
                return m_dynamicMeasurementNode;
            }
        }

        #region event handlers
        private void FrequencyDomainPanel_Load(object sender, System.EventArgs e)
        {
            // The chart is hosted and wired before it is tagged and before stored settings are
            // applied to it; LoadGraphSettings runs last in this handler.
            InitPesgo();
            this.tsbtn_Copy.Click += Tsbtn_Copy_Click;
            this.tsbtn_Remove.Click += Tsbtn_Remove_Click; 
            // The chart and each side panel get a distinct ReportSubImageTypes value in Tag, so
            // captured controls carry their sub-image kind.
            this.pesgo1.Tag = ReportSubImageTypes.Graph.GetHashCode();

            this.panel_indicators.Tag = ReportSubImageTypes.Indicator.GetHashCode();
            this.panel_highestPeaks.Tag = ReportSubImageTypes.Peak.GetHashCode();
            this.panel_markers.Tag = ReportSubImageTypes.Marker.GetHashCode();
            this.panel_deltaCursors.Tag = ReportSubImageTypes.Delta.GetHashCode();
            this.panel_periodicCursors.Tag = ReportSubImageTypes.Periodic.GetHashCode();
            this.panel_bearingCursors.Tag = ReportSubImageTypes.Bearing.GetHashCode();

            // The speed modulation caption gets an omega suffix appended to whatever text it holds
            // at load time.
            this.SpeedModulationMnu.Text = SpeedModulationMnu.Text + "(ω)";
            this.ShowModulationMnu.Checked = false;
            this.ShowModulationMnu.Click += new System.EventHandler(this.ShowModulationMnu_Click);
            // With CheckOnClick set, the item toggles its own Checked state on each click,
            // starting from unchecked.
            this.ShowModulationMnu.CheckOnClick = true;
            LoadGraphSettings();
        }
        /// <summary>
        /// Adds the chart to the panel and wires its events.
        /// </summary>
        /// <remarks>
        /// Pesgo
        /// </remarks>
        private void InitPesgo()
        {
            // The chart becomes a child of the panel's client area; Dock Fill makes it follow the
            // panel's size.
            this.ultraPanel1.ClientArea.Controls.Add(this.pesgo1);

            this.pesgo1.BackColor = System.Drawing.Color.White;
            this.pesgo1.Dock = System.Windows.Forms.DockStyle.Fill;
            // Each call to InitPesgo adds another subscription to these chart events, so it is
            // meant to run once per load.
            this.pesgo1.PeCustomizeDlg += pesgo1_PeCustomizeDlg_1;
            this.pesgo1.PeCustomMenu += this.pesgo1_PeCustomMenu;
            this.pesgo1.MouseDoubleClick += this.pesgo1_MouseDoubleClick;
            this.pesgo1.MouseUp += this.pesgo1_MouseUp;
            this.pesgo1.MouseDown += this.pesgo1_MouseDown;
            this.pesgo1.MouseClick += this.pesgo1_MouseClick;
            this.pesgo1.MouseMove += this.pesgo1_MouseMove;
            this.pesgo1.PeGraphAnnotHotSpot += this.pesgo1_PeGraphAnnotHotSpot;
            this.pesgo1.PeVertLineAnnotHotSpot += this.pesgo1_PeVertLineAnnotHotSpot;
            this.pesgo1.PeCursorMoved += this.pesgo1_PeCursorMoved;
        }
        public bool CheckSettingsChange()
        {
            // Returns true when the FFT window type or frequency unit captured for this panel
            // differs from the current system configuration, i.e. the displayed spectrum no longer
            // matches the settings.
            bool retValue = false;
            if (sWindowType != SysConfigBusinessLogic.RetrieveFFTWindowType() || m_FrequencyUnitValue != SensorBusinessLogic.FrequencyUnit())
            {
                retValue = true;
            }
            return retValue;
        }

        private void Tsbtn_Remove_Click(object sender, EventArgs e)
        {
            // The report image type is picked the same way as in Copy: an acceleration sensor with
            // no special FFT function uses Acc_Spectrum, one with any special function uses
            // Velocity_Spectrum, and a non-acceleration sensor uses US_Spectrum.
            if (m_dynamicMeasurementNode.CategoryDetail.CategorySensor.IsAcc)
            {
                if (m_SpecialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.None)
                {
                    m_lifeTileViewForm.RemoveImage(m_dynamicMeasurementNode.CategoryDetail.CategoryID, m_measurementId, ReportImageTypes.Acc_Spectrum);
                    // After removal, Remove stays enabled only if a graph of that type still
                    // exists for this category and measurement.
                    tsbtn_Remove.Enabled = m_lifeTileViewForm.HasReportGraph(m_dynamicMeasurementNode.CategoryDetail.CategoryID, m_measurementId, ReportImageTypes.Acc_Spectrum);
                }
                else
                {
                    m_lifeTileViewForm.RemoveImage(m_dynamicMeasurementNode.CategoryDetail.CategoryID, m_measurementId, ReportImageTypes.Velocity_Spectrum);
                    tsbtn_Remove.Enabled = m_lifeTileViewForm.HasReportGraph(m_dynamicMeasurementNode.CategoryDetail.CategoryID, m_measurementId, ReportImageTypes.Velocity_Spectrum);
                }
            }
            else
            {
                m_lifeTileViewForm.RemoveImage(m_dynamicMeasurementNode.CategoryDetail.CategoryID, m_measurementId, ReportImageTypes.US_Spectrum);
                tsbtn_Remove.Enabled = m_lifeTileViewForm.HasReportGraph(m_dynamicMeasurementNode.CategoryDetail.CategoryID, m_measurementId, ReportImageTypes.US_Spectrum);
            }
        }

        private void Tsbtn_Copy_Click(object sender, EventArgs e)
        {
            // The chart, indicators and highest peaks panels are always captured; each cursor
            // panel is added only when its group box is expanded. With only the markers box
            // expanded, four controls are captured.
            List<System.Windows.Forms.Control> addControls = new List<System.Windows.Forms.Control>();
            addControls.Add(pesgo1);
            addControls.Add(panel_indicators);
            addControls.Add(panel_highestPeaks);
            if (ultraExpandableGroupBox_PeriodicCursors.Expanded)
            {
                addControls.Add(panel_periodicCursors);
            }

            if (ultraExpandableGroupBox_BearingCursors.Expanded)
            {
                addControls.Add(panel_bearingCursors);
            }

            if (ultraExpandableGroupBox_DeltaCursors.Expanded)
            {
                addControls.Add(panel_deltaCursors);
            }

            if (ultraExpandableGroupBox_markers.Expanded)
            {
                addControls.Add(panel_markers);
            }
            // The capture is stored under the same type selection that Remove uses, so one button
            // removes what the other added.
            if (m_dynamicMeasurementNode.CategoryDetail.CategorySensor.IsAcc)
            {
                if (m_SpecialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.None)
                {
                    m_lifeTileViewForm.CaptureScreen(addControls, m_dynamicMeasurementNode.CategoryDetail.CategoryID, m_measurementId, m_measurementDateTime, ReportImageTypes.Acc_Spectrum);
                    tsbtn_Remove.Enabled = m_lifeTileViewForm.HasReportGraph(m_dynamicMeasurementNode.CategoryDetail.CategoryID, m_measurementId, ReportImageTypes.Acc_Spectrum);
                }
                else
                {
                    m_lifeTileViewForm.CaptureScreen(addControls, m_dynamicMeasurementNode.CategoryDetail.CategoryID, m_measurementId, m_measurementDateTime, ReportImageTypes.Velocity_Spectrum);
                    tsbtn_Remove.Enabled = m_lifeTileViewForm.HasReportGraph(m_dynamicMeasurementNode.CategoryDetail.CategoryID, m_measurementId, ReportImageTypes.Velocity_Spectrum);
                }
            }
            else
            {
                m_lifeTileViewForm.CaptureScreen(addControls, m_dynamicMeasurementNode.CategoryDetail.CategoryID, m_measurementId, m_measurementDateTime, ReportImageTypes.US_Spectrum);
                // Remove becomes enabled once a report graph of the chosen type exists.
                tsbtn_Remove.Enabled = m_lifeTileViewForm.HasReportGraph(m_dynamicMeasurementNode.CategoryDetail.CategoryID, m_measurementId, ReportImageTypes.US_Spectrum);
            }
        }

        private void pesgo1_PeCustomizeDlg_1(object sender, EventArgs e)
        {
            // When a quick style is active, bitmap gradient mode is switched off and the same
            // quick style is assigned again.
            if (pesgo1.PeColor.QuickStyle != QuickStyle.QuickNoStyle)
            {
                QuickStyle tmpQS = pesgo1.PeColor.QuickStyle; //keep the current quikstyle
                pesgo1.PeColor.BitmapGradientMode = false;
                pesgo1.PeColor.QuickStyle = tmpQS; //then reset it , so it retains current cursors
            }

            // Whatever the dialog left on the chart is saved as the frequency-domain defaults, the
            // same key LoadGraphSettings reads, so customizations carry over to later loads.
            GraphSetting.SaveGraphSettings(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, pesgo1, null);
        }
        private void LoadGraphSettings()
        {
            // Passed by ref, so the callee may assign pesgo1; the export settings are applied
            // after the stored defaults.
            GraphSetting.LoadGraphSettings(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, ref pesgo1);
            frmGraphSettings.SetGraphExportSettings(ref pesgo1);
        }

        #endregion event handlers

        #region methods

        private void SetlToolTips()
        {
            // Tooltips and captions come from the resource manager in the current UI culture;
            // ResourceManager.GetString returns null for a key it cannot find.
            this.tsbtn_BackToLiveTileView.ToolTipText = _ResManager.GetString("String2", BLShared.CurrentUICulture);
            this.tsbtn_ExportWav.ToolTipText = _ResManager.GetString("String3", BLShared.CurrentUICulture);
            this.tsbtn_FreqDomainAcceleration.ToolTipText = this._ResManager.GetString("String4", BLShared.CurrentUICulture);
            this.tsbtn_FreqDomainVelocity.ToolTipText = this._ResManager.GetString("String5", BLShared.CurrentUICulture);
            this.tsbtn_TimeDomainFromFreqDomain.ToolTipText = this._ResManager.GetString("String6", BLShared.CurrentUICulture);
            this.tsbtn_AddMarker.ToolTipText = this._ResManager.GetString("String7", BLShared.CurrentUICulture);
            this.tsbtn_AddDeltaCursor.ToolTipText = this._ResManager.GetString("String8", BLShared.CurrentUICulture);
            this.tsbtn_AddPeriodicCursor.ToolTipText = this._ResManager.GetString("String9", BLShared.CurrentUICulture);
            this.tsbtn_AddPointComment.ToolTipText = this._ResManager.GetString("String10", BLShared.CurrentUICulture);
            this.tsBearing.ToolTipText = this._ResManager.GetString("ttBearing", BLShared.CurrentUICulture);
            this.SpeedModulationMnu.Text = this._ResManager.GetString("capSpeedModulation", BLShared.CurrentUICulture);
            this.SpeedModulationMnu.ToolTipText = this._ResManager.GetString("ttSpeedModulation", BLShared.CurrentUICulture);
            this.CursorBPFOMnu.Text = this._ResManager.GetString("capBPFO", BLShared.CurrentUICulture);
            this.CursorBPFOMnu.ToolTipText = this._ResManager.GetString("ttBPFO", BLShared.CurrentUICulture);
            this.CursorBPFIMnu.Text = this._ResManager.GetString("capBPFI", BLShared.CurrentUICulture);
            this.CursorBPFIMnu.ToolTipText = this._ResManager.GetString("ttBPFI", BLShared.CurrentUICulture);
            this.CursorBSFMnu.Text = this._ResManager.GetString("capBSF", BLShared.CurrentUICulture);
            this.CursorBSFMnu.ToolTipText = this._ResManager.GetString("ttBSF", BLShared.CurrentUICulture);
            this.CursorFTFMnu.Text = this._ResManager.GetString("capFTF", BLShared.CurrentUICulture);
            this.CursorFTFMnu.ToolTipText = this._ResManager.GetString("ttFTF", BLShared.CurrentUICulture);
            this.ShowModulationMnu.Text = this._ResManager.GetString("capShowModulation", BLShared.CurrentUICulture);
            this.ShowModulationMnu.ToolTipText = this._ResManager.GetString("ttSideBand", BLShared.CurrentUICulture);
        }       

        private void SetLoadingPicturePosition()
        {
            // Centers the loading picture with integer division: a 400×300 panel and a 64×64
            // picture give the location (168, 118).
            int iLeft = this.ultraPanel1.Width / 2 - this.ultraPictureBox1.Width / 2;
            int iTop = this.ultraPanel1.Height / 2 - this.ultraPictureBox1.Height / 2;
            this.ultraPictureBox1.Location = new Point(iLeft, iTop);
        }

        private void Init()
        {
            // Cursors are removed first, then all counters, flags and coordinate lists are reset.
            // An index of -1 paired with a false "showed" flag means no marker or cursor is
            // placed; the highest peak index restarts at 0.
            RemoveAllCursors(false);
            #region intial all controls state
            m_vertLinesCounter = 0;
            m_commentCounter = 0;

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
            m_bearingSpeedOneIndex = -1;
            m_highestPeakIndex = 0;

            m_markersCoord.Clear();
            m_deltaCursorsCoord.Clear();
            m_periodicCursorsCoord.Clear();
            m_bearingCursorsCoord.Clear();
            m_pointCommentsList.Clear();
            vertLinesIndex.Clear();

            // The fifth indicator row is hidden until something shows it again, and the bearing is
            // cleared.
            ultraLabel_indicator5_label.Visible = false;
            ultraLabel_indicator5_value.Visible = false;
            ultraLabel_indicator5_unit.Visible = false;
            m_bearing = null;
            #endregion

            #region Delete old indicator lines and labels
            // The length of the x-axis text array bounds the loop; each slot gets x position -1
            // and empty text, blanking the old indicator lines and labels.
            for (int i = 0; i < pesgo1.PeAnnotation.Line.XAxisText.Length(); i++)
            {
                pesgo1.PeAnnotation.Line.XAxis[i] = -1;
                pesgo1.PeAnnotation.Graph.Text[i] = String.Empty;
            }
            #endregion Delete old indicator lines and labels
        }

        private double? GetSavedCursorRPMOrReferenceSpeed()
        {
            // Reset first, so it stays null unless a saved positive cursor RPM is found.
            m_MeasurementRotatingSpeed = null;

            if (m_GraphBearingCursor != null && m_GraphBearingCursor.CursorList.Count > 0)
            {
                // An integer RPM saved on the cursor is promoted into ParamDouble on the cursor
                // object itself. ParamInt 1480 with ParamDouble null becomes 1480.0 and is
                // returned.
                if (m_GraphBearingCursor.ParamDouble == null)
                {
                    m_GraphBearingCursor.ParamDouble = m_GraphBearingCursor.ParamInt == null ? (double?)null : m_GraphBearingCursor.ParamInt.GetValueOrDefault();
                }

                if (m_GraphBearingCursor.ParamDouble != null)
                {
                    double cursorRPM = Convert.ToDouble(m_GraphBearingCursor.ParamDouble);
                    // Zero or negative cursor RPM is ignored, so the category's reference speed is
                    // returned instead.
                    if (cursorRPM > 0)
                    {
                        m_MeasurementRotatingSpeed = cursorRPM;
                        return cursorRPM;
                    }
                }
            }

            // Fallback when there is no bearing cursor with entries or no positive saved RPM;
            // m_MeasurementRotatingSpeed stays null in this case.
            return m_dynamicMeasurementNode.CategoryDetail.BearingRotatingSpeed;
        }

        private void UpdateToolbar()
        {
            // Posted with BeginInvoke, so the rebuild runs later on the UI thread and the caller
            // does not wait. BeginInvoke throws if the control's handle is not yet created.
            this.BeginInvoke((MethodInvoker)delegate ()
            {
                ToolStrip toolStrip = tsbtn_BackToLiveTileView.GetCurrentParent();
                if (null == toolStrip)
                {
                    return;
                }
                if (toolStrip.Items.IsReadOnly)
                {
                    return;
                }

                // Items added by an earlier call are removed first, so repeated calls do not stack
                // duplicate RPM controls.
                if (m_AddedToolBarItems.Count > 0)
                {
                    foreach (ToolStripItem menustripmember in m_AddedToolBarItems)
                    {
                        toolStrip.Items.Remove(menustripmember);
                    }
                    m_AddedToolBarItems.Clear();
                }
                toolStrip.Tag = null;
                int rpmSettingsInsertPtr = -1;
                // The RPM controls are built only when a bearing is set; otherwise the strip is
                // left without them and its Tag stays null.
                if (m_bearing != null)
                {
                    toolStrip.Tag = RES_ICON_ID;
                    ToolStripControlHost lblRPM = new(new Label() { Text = _ResManager.GetString("String25", BLShared.CurrentUICulture), TextAlign = ContentAlignment.MiddleLeft }) { Margin = new Padding(10, 0, 0, 0) };
                    toolStrip.Items.Add(lblRPM);
                    m_AddedToolBarItems.Add(lblRPM);

                    // Uses the last second of the measurement's day as the cut-off, e.g. a
                    // measurement at 08:15 gives 23:59:59 on that same date.
                    DateTime collectionEndDateTime = DateTime.Parse(m_measurementDateTime.ToShortDateString()).Add(new TimeSpan(23, 59, 59));
                    List<MeasurementBase> measurementList = NodeBusinessLogic.GetCategoryRPMMeasurementAroundDate(
                        Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID), collectionEndDateTime);

                    // Must run before SetMeasurement below, because it sets
                    // m_MeasurementRotatingSpeed, which is passed into the combo box.
                    double? savedCursorRatingSpeedRPM = GetSavedCursorRPMOrReferenceSpeed();
                    m_RPMComboBox = new RPMComboBox(this._ResManager.GetString("String27", BLShared.CurrentUICulture),
                                                    _ResManager.GetString("String33", BLShared.CurrentUICulture),
                                                    _ResManager.GetString("String34", BLShared.CurrentUICulture),
                                                    _ResManager.GetString("capRPMNullText", BLShared.CurrentUICulture));
                    m_RPMComboBox.SetMeasurement(measurementList, m_dynamicMeasurementNode.CategoryDetail.BearingRotatingSpeed,
                                                m_MeasurementRotatingSpeed);
                    m_RPMComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.RPMComboBox_Validating);
                    m_RPMComboBox.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.RPMComboBox_BeforeDropDown);
                    m_RPMComboBox.AfterCloseUp += new System.EventHandler(this.RPMComboBox_AfterCloseUp);
                    m_RPMComboBox.RPMValueChanged += new System.EventHandler(this.RPMComboBox_RPMValueChanged);

                    // The combo box starts with the saved cursor RPM when it is positive,
                    // otherwise with the category reference speed.
                    m_RPMComboBox.Value = (double?)savedCursorRatingSpeedRPM;

                    ToolStripControlHost tmStripRPM = new ToolStripControlHost(m_RPMComboBox) { AutoSize = false, ToolTipText = _ResManager.GetString("String30", BLShared.CurrentUICulture) };

                    toolStrip.Items.Add(tmStripRPM);
                    m_AddedToolBarItems.Add(tmStripRPM);

                    ToolStripButton linkedRPM = new()
                    {
                        Width = 32,
                        Height = 32,
                        AutoSize = false,
                        ToolTipText = _ResManager.GetString("String32", BLShared.CurrentUICulture)
                    };
                    linkedRPM.Click += new EventHandler(LinkedRPM_Click);
                    // The stream is left open because Image.FromStream needs it to stay open for
                    // the image's lifetime.
                    MemoryStream ms = new(Resources.attachment_32);
                    linkedRPM.Image = Image.FromStream(ms);
                    // Add returns the new button's index. Inserting the second label at that index
                    // puts it just before the linked RPM button, giving the order RPM label, combo
                    // box, second label, button.
                    rpmSettingsInsertPtr = toolStrip.Items.Add(linkedRPM);
                    m_AddedToolBarItems.Add(linkedRPM);

                    ToolStripControlHost lblSoS = new(new Label() { Text = _ResManager.GetString("String28", BLShared.CurrentUICulture), TextAlign = ContentAlignment.MiddleLeft });
                    if (rpmSettingsInsertPtr > -1)
                    {
                        toolStrip.Items.Insert(rpmSettingsInsertPtr, lblSoS);
                    }
                    else
                    {
                        toolStrip.Items.Add(lblSoS);
                    }
                    // The inserted label is tracked too, so the next rebuild removes it along with
                    // the other items.
                    m_AddedToolBarItems.Add(lblSoS);
                }
            });
        }

        #endregion methods
    }

}
