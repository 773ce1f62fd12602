/*
 * Loads one measurement's frequency-domain spectrum into the panel and handles the chart's marker,
 * delta, periodic and bearing line interaction. LoadFrequencyDomain stores its inputs in fields
 * and sets up the toolbar from the license option, the sensor kind and the special FFT function.
 * It then reads sensitivity, peak comments, saved cursors and unit settings on the calling thread
 * and starts a worker thread that runs CreateChart while a loading picture stands in for the
 * chart. The hot-spot handlers record the touched annotation in nDragIndexA and raise
 * vertLineDragging or annotationDragging; pesgo1_MouseUp later reads both to snap the dragged line
 * to a data point. The add buttons only set flags such as m_addingMarker, m_addingDeltaCursor and
 * m_addingAnnotation when nothing can be drawn at once.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.IO;

using UltraWave_Suite.DomainGraphs;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Measurement;
using Gigasoft.ProEssentials.Enums;
using Infragistics.Win;

using UltraWave_Suite.Node;
using Gigasoft.ProEssentials;
using Infragistics.Shared;

namespace UltraWave_Suite.CustomUIControls.FrequencyDomainPanel
{
    public partial class FrequencyDomainPanel : UserControl
    {
        /// <summary>
        /// Property identifier passed to PEvgetcellW to read one cell of the chart's X data, so a
        /// dragged line can be compared with the data points on either side of it.
        /// </summary>
        private const int PEP_faXDATA = 2135;
        /// <summary>
        /// Same as above for the Y data; it gives the amplitude of the point a marker snaps to.
        /// </summary>
        private const int PEP_faYDATA = 2140;

        /// <summary>
        /// Without a wave file stream nothing is read and no thread starts; the toolbar is still
        /// set up and the table is hidden. With a stream, every lookup runs here before the chart
        /// thread starts, and only the drawing work goes to CreateChart.
        /// </summary>
        private void LoadFrequencyDomain(System.IO.Stream waveFileStream, Measurement.FFTMeasurement fftData, MeasurementNode dynamicMeasurementNode,
                                         int measurementId, int numberOfSamples, DomainGraphBusinessLogic.SpecialFFTFunction specialFFTFunction, int? wavefileId)
        {
            Init();

            m_dynamicMeasurementNode = dynamicMeasurementNode;
            m_waveFileStream = waveFileStream;
            m_fftData = fftData;
            m_measurementId = measurementId;
            m_wavefileId = wavefileId;
            m_numberOfSamples = numberOfSamples;

            // m_bearing is only assigned when the license option is on and the category has a
            // fault frequency ID; otherwise this method leaves it as it was.
            if (CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption)
            {
                if (m_dynamicMeasurementNode.CategoryDetail.BearingFaultFreqID.HasValue)
                {
                    m_bearing = Bearing.BearingBusinessLogic.GetBearing((int)m_dynamicMeasurementNode.CategoryDetail.BearingFaultFreqID);
                }
            }

            // Without the license option the bearing drop-down items are left untouched; with it,
            // they are usable only when a bearing was found.
            if (CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption)
            {
                foreach (var item in tsBearing.DropDownItems)
                {
                    ((ToolStripItem)item).Enabled = (m_bearing != null);
                }
            }

            m_SpecialFFTFunction = specialFFTFunction;
            // Remove is enabled only if the live tile view already holds a report graph of the
            // matching kind: acceleration spectrum for None, velocity spectrum for any other
            // function.
            if(specialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.None)
            {
                tsbtn_Remove.Enabled = m_lifeTileViewForm.HasReportGraph(m_dynamicMeasurementNode.CategoryDetail.CategoryID, m_measurementId, Reports.ReportBusinessLogic.ReportImageTypes.Acc_Spectrum);
            }
            else
            {
                tsbtn_Remove.Enabled = m_lifeTileViewForm.HasReportGraph(m_dynamicMeasurementNode.CategoryDetail.CategoryID, m_measurementId, Reports.ReportBusinessLogic.ReportImageTypes.Velocity_Spectrum);
            }

            // The two toggle buttons offer the view not currently shown. For an acceleration
            // sensor, None shows the velocity button and VibrationVelocity shows the acceleration
            // button. Any other function leaves their visibility as it was. Ultrasonic and
            // non-acceleration sensors get neither button.
            if (m_dynamicMeasurementNode.IsUltraSonic)
            {
                tsbtn_FreqDomainAcceleration.Visible = false;
                tsbtn_FreqDomainVelocity.Visible = false;
            }
            else
            { 
                if(m_dynamicMeasurementNode.CategoryDetail.CategorySensor.IsAcc == false)
                {
                    tsbtn_FreqDomainAcceleration.Visible = false;
                    tsbtn_FreqDomainVelocity.Visible = false;
                }
                else
                {
                    if (specialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.None)
                    {
                        tsbtn_FreqDomainAcceleration.Visible = false;
                        tsbtn_FreqDomainVelocity.Visible = true;
                    }
                    else if (specialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.VibrationVelocity)
                    {
                        tsbtn_FreqDomainVelocity.Visible = false;
                        tsbtn_FreqDomainAcceleration.Visible = true;
                    }
                }
            }
            // Buttons that the hidden one makes room for come back from the overflow, but Mono leaves
            // them at their places in the overflow list ("Remove markers" drawn over "Back to live
            // tile view"); laid out once more, they take their places in the row.
            tsbtn_BackToLiveTileView.GetCurrentParent()?.PerformLayout();

            // Called whether or not a stream was given, so an earlier chart thread is handled
            // before this load either starts a new one or hides the table.
            StopChartThread();

            if (waveFileStream != null)
            {
                ShowLoading();
                ShowIndicatorValues(specialFFTFunction);

                // Both signals are reset before the new thread is created, so state left from an
                // earlier run does not carry over to this one.
                stopThread_CreateChart.Reset();
                thread_CreateChart_Stopped.Reset();

                // These values are read on the calling thread and kept in fields before the chart
                // thread starts.
                var measurementBL = new MeasurementBusinessLogic(dynamicMeasurementNode);
                m_amplification = measurementBL.RetrieveSensitivity(measurementId);
                m_isManual = measurementBL.IsManualMeasurement(measurementId);
                m_measurementDateTime = measurementBL.RetrieveMeasurementDateTime(m_measurementId);

                var domainGraphBL = new DomainGraphBusinessLogic();

                // Peak comments are loaded only for a known wave file; without one, m_CmtList
                // keeps its earlier contents.
                if (m_wavefileId.HasValue)
                {
                    m_CmtList = domainGraphBL.RetrievePeakComments((int)m_wavefileId, m_SpecialFFTFunction.GetHashCode());
                }

                // The same four cursor kinds are loaded in both branches. The ACC cursor types are
                // used for None and the VEL types for any other special function.
                if (m_SpecialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.None)
                {
                    m_GraphCursorMarker = domainGraphBL.GetGraphCursor(DomainGraphBusinessLogic.DomainGraphs.FreqDomain, DomainGraphBusinessLogic.CursorTypes.Marker_FFT_ACC, Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID), Convert.ToInt32(m_measurementId));
                    m_GraphCursorDelta = domainGraphBL.GetGraphCursor(DomainGraphBusinessLogic.DomainGraphs.FreqDomain, DomainGraphBusinessLogic.CursorTypes.Delta_FFT_ACC, Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID), Convert.ToInt32(m_measurementId));
                    m_GraphPeriodicCursor = domainGraphBL.GetGraphCursor(DomainGraphBusinessLogic.DomainGraphs.FreqDomain, DomainGraphBusinessLogic.CursorTypes.Periodic_FFT_ACC, Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID), Convert.ToInt32(m_measurementId));
                    if (CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption)
                    {
                        m_GraphBearingCursor = domainGraphBL.GetGraphCursor(DomainGraphBusinessLogic.DomainGraphs.FreqDomain, DomainGraphBusinessLogic.CursorTypes.Bearing_FFT_ACC, Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID), Convert.ToInt32(m_measurementId));
                    }
                    else if (m_GraphBearingCursor != null)
                    {
                        m_GraphBearingCursor.CursorList.Clear();
                    }
                }
                else
                {
                    m_GraphCursorMarker = domainGraphBL.GetGraphCursor(DomainGraphBusinessLogic.DomainGraphs.FreqDomain, DomainGraphBusinessLogic.CursorTypes.Marker_FFT_VEL, Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID), Convert.ToInt32(m_measurementId));
                    m_GraphCursorDelta = domainGraphBL.GetGraphCursor(DomainGraphBusinessLogic.DomainGraphs.FreqDomain, DomainGraphBusinessLogic.CursorTypes.Delta_FFT_VEL, Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID), Convert.ToInt32(m_measurementId));
                    m_GraphPeriodicCursor = domainGraphBL.GetGraphCursor(DomainGraphBusinessLogic.DomainGraphs.FreqDomain, DomainGraphBusinessLogic.CursorTypes.Periodic_FFT_VEL, Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID), Convert.ToInt32(m_measurementId));
                    if (CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption)
                    {
                        m_GraphBearingCursor = domainGraphBL.GetGraphCursor(DomainGraphBusinessLogic.DomainGraphs.FreqDomain, DomainGraphBusinessLogic.CursorTypes.Bearing_FFT_VEL, Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID), Convert.ToInt32(m_measurementId));
                    }
                    else if (m_GraphBearingCursor != null)
                    {
                        m_GraphBearingCursor.CursorList.Clear();
                    }
                }

                // Runs after all cursors for this measurement have been assigned.
                UpdateToolbar();

                // The unit settings are read here and passed to CreateChart as plain strings. The
                // frequency unit pair is also kept in fields for use outside the chart thread.
                SysConfigBusinessLogic sysConfigBL = new SysConfigBusinessLogic();
                string _VelocityUnitType = sysConfigBL.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.VelocityUnit);
                string _AccelerationUnitType = sysConfigBL.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.AccelerationUnit);
                
                string _VelocityUnitValue = Sensor.SensorBusinessLogic.VelocityMeasureUnit();
                string _AccelerationUnitValue = Sensor.SensorBusinessLogic.AccelerationMeasureUnit();

                m_FrequencyUnitType = sysConfigBL.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.FrequencyUnit);
                m_FrequencyUnitValue = Sensor.SensorBusinessLogic.FrequencyUnit();

                // The lambda captures the parameters and the local unit strings, so CreateChart
                // runs off the UI thread with values fixed at this point.
                m_ChartThread = new Thread(() =>
                {
                    CreateChart(waveFileStream, dynamicMeasurementNode, measurementId, numberOfSamples, _VelocityUnitType, _AccelerationUnitType, m_FrequencyUnitType, _VelocityUnitValue, _AccelerationUnitValue, specialFFTFunction);
                });
                m_ChartThread.Start();
            }
            else
            {
                tableLayoutPanel1.Visible = false;
            }
        }

        /// <summary>
        /// Re-applies the current layout (widget or full) before swapping the chart for the loading
        /// picture. The Refresh is queued with BeginInvoke rather than run directly, and it is
        /// skipped once the control is disposed.
        /// </summary>
        public void ShowLoading() //loading is shown, graph is hid
        {
            if (m_isShowedAsWidget)
            {
                ShowAsWidget();
            }
            else
            {
                ShowAsFull();
            }

            pesgo1.Visible = false;
            ultraPictureBox1.Enabled = true;
            ultraPictureBox1.Visible = true;
            if (!this.IsDisposed)
            {
                base.BeginInvoke(new MethodInvoker(Refresh));
            }
        }

        /// <summary>
        /// Reverses ShowLoading: the picture is hidden and the chart is shown.
        /// </summary>
        public void StopLoading() //loading is hid, graph is loaded
        {
            ultraPictureBox1.Visible = false;
            pesgo1.Visible = true;
        }

        /// <summary>
        /// Collapses the header row and the second column to zero so only the chart area stays. The
        /// row's size type is left as it is, so with ShowAsFull's absolute row the header takes no
        /// space.
        /// </summary>
        public void ShowAsWidget()
        {
            tableLayoutPanel1.RowStyles[0].Height = 0;
            tableLayoutPanel1.ColumnStyles[1].Width = 0;
            tableLayoutPanel1.Visible = true;
            m_isShowedAsWidget = true;
            SetLoadingPicturePosition();
        }

        /// <summary>
        /// Sets the header row to an absolute 54 pixels and the second column to 307. The loading
        /// picture is repositioned after the sizes change and before the table is shown.
        /// </summary>
        public void ShowAsFull()
        {
            tableLayoutPanel1.RowStyles[0].SizeType = SizeType.Absolute;
            tableLayoutPanel1.RowStyles[0].Height = 54;
            tableLayoutPanel1.ColumnStyles[1].Width = 307;
            m_isShowedAsWidget = false;
            SetLoadingPicturePosition();
            tableLayoutPanel1.Visible = true;
            Refresh();
        }

        /// <summary>
        /// Reloads the graph settings and redraws unconditionally; the private overload below does
        /// the same only for certain dialog states.
        /// </summary>
        public void ApplyGraphSetting()
        {
            LoadGraphSettings();
            pesgo1.Refresh();
        }

        private void ApplyGraphSetting(frmGraphSettings frm)
        {
            // Only a completed or in-progress dialog applies settings; any other status leaves the
            // chart unchanged.
            if (frm.GetCurrentStatus == BLShared.UIStatus.Completted || frm.GetCurrentStatus == BLShared.UIStatus.ModifyInProgress)
            {
                LoadGraphSettings();
                pesgo1.Refresh();
            }
        }

        private void pesgo1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void btn_AddMarker_Click(object sender, EventArgs e)
        {
            // Only M1 and M2 are kept (AddMarkers), so a third marker is refused as the toolbar's
            // Add marker refuses it.
            if (m_markerCounter == 2)
            {
                MessageBox.Show(_ResManager.GetString("String14", BLShared.CurrentUICulture), _ResManager.GetString("String15", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // When the cursor is in DataCross mode the line is drawn at once at the X value of the
            // point under the cursor. Otherwise only m_addingMarker is set and the marker is
            // placed later.
            FFT.frmMarkerComments frm = new FFT.frmMarkerComments();
            frm.ShowDialog();
            if (frm.CommentAdded == true)
            {
                // The label uses the next number before the counter is incremented. The key added
                // below, built after the increment, therefore matches the label, for example "M2"
                // for both.
                m_markerTxt = "M" + (m_markerCounter + 1);
                if (frm.Comment != string.Empty)
                {
                    m_markerTxt = m_markerTxt + "\n" + frm.Comment;
                }

                if (pesgo1.PeUserInterface.Cursor.Mode == Gigasoft.ProEssentials.Enums.CursorMode.DataCross)
                {
                    DrawVertLine(m_markerTxt, pesgo1.PeData.X[pesgo1.PeUserInterface.Cursor.Subset, pesgo1.PeUserInterface.Cursor.Point], m_vertLinesCounter);
                    m_markerCounter++;
                    // vertLinesIndex maps the marker key to the index of its vertical line.
                    // m_vertLinesCounter then advances, so the next line gets its own index.
                    vertLinesIndex.Add("M" + m_markerCounter, m_vertLinesCounter);
                    m_vertLinesCounter++;
                }
                else
                {
                    // The counter is not incremented here, so the label built above is still the
                    // next number when the marker is finally placed.
                    m_addingMarker = true;
                }
            }
            // Reached whether or not a comment was added; the early return above happens before
            // any dialog is created.
            frm.Dispose();
        }


        /// <summary>
        /// ReinitializeResetImage comes before Refresh in both branches so that the cursor mode
        /// change shows in the redrawn chart.
        /// </summary>
        private void checkBox_showCursor_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_showCursor.Checked == true)
            {
                pesgo1.PeUserInterface.Cursor.Mode = CursorMode.DataCross;
                pesgo1.PeFunction.ReinitializeResetImage();
                pesgo1.Refresh();
            }
            else
            {
                pesgo1.PeUserInterface.Cursor.Mode = CursorMode.NoCursor;
                pesgo1.PeFunction.ReinitializeResetImage();
                pesgo1.Refresh();
            }
        }

        /// <summary>
        /// Only the first line whose text contains "|HM1" is affected. It is moved to X = -1 rather
        /// than removed, so its slot in the annotation arrays is kept.
        /// </summary>
        private void btn_deleteMarker1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < pesgo1.PeAnnotation.Line.XAxisText.Length(); i++)
            {
                if (pesgo1.PeAnnotation.Line.XAxisText[i].Contains("|HM1"))
                {
                    pesgo1.PeAnnotation.Line.XAxis[i] = -1;
                    pesgo1.PeFunction.ReinitializeResetImage();
                    pesgo1.Refresh();
                    break;
                }
            }
        }

        /// <summary>
        /// The form's double buffering and refresh are queued rather than run inside the mouse
        /// event.
        /// </summary>
        private void pesgo1_MouseUp(object sender, MouseEventArgs e)
        {
            BeginInvoke(new MethodInvoker(m_lifeTileViewForm.TurnOnFormLevelDoubleBuffering));
            BeginInvoke(new MethodInvoker(m_lifeTileViewForm.Refresh));

            // The text of the dragged line picks the handling: "|HP" periodic, "|HM" marker, "|HD"
            // delta. Each kind snaps a line to the nearer of the two data points around it, and a
            // tie goes to the upper one. For points at 10.0 and 12.0, a line at 11.0 gives 1.0 >=
            // 1.0 and goes to 12.0, while a line at 10.9 gives 0.9 >= 1.1, which is false, so it
            // goes to 10.0.
            if (vertLineDragging)
            {
                float f_prevAnnotationAxis = 0f, f_chosenAnnotationAxis = 0f, f_Y = 0f;
                int n_pointNb;
                if (pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Contains("|HP"))
                {
                    // The second periodic line is snapped whichever periodic line was dragged.
                    n_pointNb = LowerPointIndex(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1]);
                    Gigasoft.ProEssentials.Api.PEvgetcellW(pesgo1.PeSpecial.HObject, PEP_faXDATA, n_pointNb, ref f_prevAnnotationAxis);
                    Gigasoft.ProEssentials.Api.PEvgetcellW(pesgo1.PeSpecial.HObject, PEP_faXDATA, (n_pointNb + 1), ref f_chosenAnnotationAxis);

                    if (pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1] - f_prevAnnotationAxis >= f_chosenAnnotationAxis - pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1])
                    {
                        pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1] = f_chosenAnnotationAxis;
                    }
                    else
                    {
                        pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1] = f_prevAnnotationAxis;
                    }

                    // The text after "|HP" is read as the line's coefficient; for example "|HP1"
                    // gives 1.
                    m_periodicGapCoef = Convert.ToInt32(pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Substring(3));
                    // With coefficient 1, both periodic lines are snapped and the gap is their
                    // plain difference. For example, lines at 25.0 and 50.0 give a gap of 25.0.
                    if (m_periodicGapCoef == 1)
                    {
                        n_pointNb = LowerPointIndex(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex]);
                        Gigasoft.ProEssentials.Api.PEvgetcellW(pesgo1.PeSpecial.HObject, PEP_faXDATA, n_pointNb, ref f_prevAnnotationAxis);
                        Gigasoft.ProEssentials.Api.PEvgetcellW(pesgo1.PeSpecial.HObject, PEP_faXDATA, (n_pointNb + 1), ref f_chosenAnnotationAxis);

                        if (pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] - f_prevAnnotationAxis >= f_chosenAnnotationAxis - pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex])
                        {
                            pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] = f_chosenAnnotationAxis;
                        }
                        else
                        {
                            pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] = f_prevAnnotationAxis;
                        }

                        m_periodicGap = (float)(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1] - pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex]);
                        MovePeriodicCursors();
                    }
                    else
                    {
                        // Here the coefficient comes from the second line's text. It is used only
                        // if it is above 1 and the dragged line lies to the right of the first
                        // line. For example, "|HP3" becomes 2, and lines at 10.0 and 30.0 then
                        // give a gap of 10.0.
                        m_periodicGapCoef = Convert.ToInt32(pesgo1.PeAnnotation.Line.XAxisText[m_periodicOneIndex + 1].Substring(3));
                        if (m_periodicGapCoef > 1 && pesgo1.PeAnnotation.Line.XAxis[nDragIndexA] > pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex])
                        {
                            m_periodicGapCoef--;
                            m_periodicGap = (float)((float)
                                (pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1] - pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex]) / m_periodicGapCoef);
                            MovePeriodicCursors();
                        }
                    }
                }
                else if (pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Contains("|HM"))
                {
                    // The snapped point is appended to m_markersCoord on every release, with Y
                    // read from the same data cell as the chosen X.
                    PointF t_MarkerPoint = new PointF();
                    n_pointNb = LowerPointIndex(pesgo1.PeAnnotation.Line.XAxis[nDragIndexA]);
                    Gigasoft.ProEssentials.Api.PEvgetcellW(pesgo1.PeSpecial.HObject, PEP_faXDATA, n_pointNb, ref f_prevAnnotationAxis);
                    Gigasoft.ProEssentials.Api.PEvgetcellW(pesgo1.PeSpecial.HObject, PEP_faXDATA, (n_pointNb + 1), ref f_chosenAnnotationAxis);

                    if (pesgo1.PeAnnotation.Line.XAxis[nDragIndexA] - f_prevAnnotationAxis >= f_chosenAnnotationAxis - pesgo1.PeAnnotation.Line.XAxis[nDragIndexA])
                    {
                        pesgo1.PeAnnotation.Line.XAxis[nDragIndexA] = f_chosenAnnotationAxis;
                        t_MarkerPoint.X = f_chosenAnnotationAxis;
                        Gigasoft.ProEssentials.Api.PEvgetcellW(pesgo1.PeSpecial.HObject, PEP_faYDATA, n_pointNb + 1, ref f_Y);
                        t_MarkerPoint.Y = f_Y;
                    }
                    else
                    {
                        pesgo1.PeAnnotation.Line.XAxis[nDragIndexA] = f_prevAnnotationAxis;
                        t_MarkerPoint.X = f_prevAnnotationAxis;
                        Gigasoft.ProEssentials.Api.PEvgetcellW(pesgo1.PeSpecial.HObject, PEP_faYDATA, n_pointNb, ref f_Y);
                        t_MarkerPoint.Y = f_Y;
                    }
                    m_markersCoord.Add(t_MarkerPoint);

                    // Only the single character after "|HM" is read. It chooses which of the three
                    // marker fields show the new X and Y; any other digit updates none of them.
                    int n_AnnotationNb = Convert.ToInt32(pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Substring(3, 1));
                    if (n_AnnotationNb == 1)
                    {
                        textBox_marker1_valueX.Text = pesgo1.PeAnnotation.Line.XAxis[nDragIndexA].ToString("0.###");
                        label_marker1_valueY.Text = GetYValue(pesgo1.PeAnnotation.Line.XAxis[nDragIndexA]).ToString("0.###");
                    }
                    else if (n_AnnotationNb == 2)
                    {
                        textBox_marker2_valueX.Text = pesgo1.PeAnnotation.Line.XAxis[nDragIndexA].ToString("0.###");
                        label_marker2_valueY.Text = GetYValue(pesgo1.PeAnnotation.Line.XAxis[nDragIndexA]).ToString("0.###");
                    }
                    else if (n_AnnotationNb == 3)
                    {
                        textBox_marker3_valueX.Text = pesgo1.PeAnnotation.Line.XAxis[nDragIndexA].ToString("0.###");
                        label_marker3_valueY.Text = GetYValue(pesgo1.PeAnnotation.Line.XAxis[nDragIndexA]).ToString("0.###");
                    }
                }
                else if (pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Contains("|HD"))
                {
                    // The second delta line is always snapped, and the index of the chosen point
                    // is kept in m_D2PointNb. Past the end of the data the last two points are
                    // compared, as in GetNearestPoint (a cell past the end reads 0 Hz).
                    n_pointNb = LowerPointIndex(pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1]);
                    Gigasoft.ProEssentials.Api.PEvgetcellW(pesgo1.PeSpecial.HObject, PEP_faXDATA, n_pointNb, ref f_prevAnnotationAxis);
                    Gigasoft.ProEssentials.Api.PEvgetcellW(pesgo1.PeSpecial.HObject, PEP_faXDATA, (n_pointNb + 1), ref f_chosenAnnotationAxis);

                    if (pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1] - f_prevAnnotationAxis >= f_chosenAnnotationAxis - pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1])
                    {
                        pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1] = f_chosenAnnotationAxis;
                        m_D2PointNb = n_pointNb + 1;
                    }
                    else
                    {
                        pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1] = f_prevAnnotationAxis;
                        m_D2PointNb = n_pointNb;
                    }

                    // The coefficient is taken from the dragged line's text. Above 1, the first
                    // delta line is not snapped, and the gap is recomputed only when the dragged
                    // line lies to the right of the first one. For example, "|HD3" becomes 2, and
                    // lines at 100 and 160 give a gap of 30.
                    m_deltaGapCoef = Convert.ToInt32(pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Substring(3));
                    if (m_deltaGapCoef > 1)
                    {
                        if (pesgo1.PeAnnotation.Line.XAxis[nDragIndexA] > pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex])
                        {
                            m_deltaGapCoef--;
                            m_deltaGap = ((float)(pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1] - pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex])) / m_deltaGapCoef;
                            MoveDeltaCursors();
                        }
                    }
                    else
                    {
                        // With coefficient 1 or less, the first delta line is snapped too and its
                        // point index is kept in m_D1PointNb. For example, with coefficient 1,
                        // lines at 100 and 150 give a gap of 50.
                        n_pointNb = LowerPointIndex(pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex]);
                        Gigasoft.ProEssentials.Api.PEvgetcellW(pesgo1.PeSpecial.HObject, PEP_faXDATA, n_pointNb, ref f_prevAnnotationAxis);
                        Gigasoft.ProEssentials.Api.PEvgetcellW(pesgo1.PeSpecial.HObject, PEP_faXDATA, (n_pointNb + 1), ref f_chosenAnnotationAxis);

                        if (pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] - f_prevAnnotationAxis >= f_chosenAnnotationAxis - pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex])
                        {
                            pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] = f_chosenAnnotationAxis;
                            m_D1PointNb = n_pointNb + 1;
                        }
                        else
                        {
                            pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] = f_prevAnnotationAxis;
                            m_D1PointNb = n_pointNb;
                        }

                        m_deltaGap = ((float)(pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1] - pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex])) / m_deltaGapCoef;
                        MoveDeltaCursors();
                    }
                }

                // The chart image is rebuilt after any snap, and vertLineDragging is cleared so a
                // later mouse-up without a new hot spot moves nothing.
                pesgo1.PeFunction.ReinitializeResetImage();
                pesgo1.Refresh();

                vertLineDragging = false;
            }

            // A graph annotation drag only clears its flag here; nothing is moved on release.
            if (annotationDragging)
            {
                annotationDragging = false;
            }

        }

        private void pesgo1_PeCursorMoved(object sender, EventArgs e)
        {
            // Writes the cursor's subset, point index and the X and Y data at that point into the
            // control's Text on every cursor move.
            this.Text = "Subset " + Convert.ToString(pesgo1.PeUserInterface.Cursor.Subset)
                        + " Point # " + Convert.ToString(pesgo1.PeUserInterface.Cursor.Point)
                        + " XData = " + Convert.ToString(pesgo1.PeData.X[pesgo1.PeUserInterface.Cursor.Subset, pesgo1.PeUserInterface.Cursor.Point])
                        + " YData = " + Convert.ToString(pesgo1.PeData.Y[pesgo1.PeUserInterface.Cursor.Subset, pesgo1.PeUserInterface.Cursor.Point]);
        }

        /// <summary>
        /// A start index of -1 means there are no bearing lines. Otherwise each bearing cursor
        /// takes three consecutive annotations. For example, start 10 with 2 cursors gives true for
        /// 10 through 15 and false for 16.
        /// </summary>
        private bool IsAnnotationIndexBearingSpeedModulation(int index)
        {
            if(m_bearingSpeedOneIndex == -1)
            {
                return false;
            }
            return index >= m_bearingSpeedOneIndex && index < m_bearingSpeedOneIndex + m_bearingCursorCount*3;
        }

        private void pesgo1_PeVertLineAnnotHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphAnnotHotSpotEventArgs e)
        {
            // The prefix is built from the selected bearing subtype, or is "|HB" when none is
            // selected.
            string annotationPrefix;
            if (m_bearingCursor != DomainGraphBusinessLogic.CursorSubTypes.None)
            {
                annotationPrefix = "|H" + GetBearingCursorLabel(m_bearingCursor);
            }
            else
            {
                annotationPrefix = "|HB";
            }

            // nDragIndexA is recorded even when dragging is not enabled below.
            nDragIndexA = e.AnnotationIndex;
            // A line can be dragged if it carries the selected bearing prefix or is not a bearing
            // line at all, so other bearing lines stay fixed. With no subtype selected the prefix
            // is "|HB", and every line passes one of the two tests.
            if (pesgo1.PeAnnotation.Line.XAxisText[e.AnnotationIndex].Contains(annotationPrefix))
            {
                vertLineDragging = true;
            }
            else if (!pesgo1.PeAnnotation.Line.XAxisText[e.AnnotationIndex].Contains("|HB"))
            {
                vertLineDragging = true;
            }
        }

        private void btn_addDeltaCursor_Click(object sender, EventArgs e)
        {
            // Only one delta cursor is allowed; a click while one is shown does nothing.
            if (m_deltaCursorShowed == false)
            {
                m_addingDeltaCursor = true;
            }
        }


        private void btn_addAnnotation_Click(object sender, EventArgs e)
        {
            UltraWave_Suite.FFT.frmMarkerComments frm = new FFT.frmMarkerComments();
            frm.ShowDialog();
            if (frm.CommentAdded == true)
            {
                // Unlike a marker, the annotation text is the comment alone, with no number and no
                // count limit. It is placed later through m_addingAnnotation, and nothing changes
                // if the dialog closes without a comment.
                m_markerTxt = frm.Comment;
                m_addingAnnotation = true;
            }
        }

        private void pesgo1_PeGraphAnnotHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphAnnotHotSpotEventArgs e)
        {
            // Graph annotations whose text starts with "#" cannot be dragged.
            if (pesgo1.PeAnnotation.Graph.Text[e.AnnotationIndex].StartsWith("#"))
            {
                return;
            }
            annotationDragging = true;
            // nDragIndexA is shared with the vertical line handler, but pesgo1_MouseUp uses it as
            // a line index only while vertLineDragging is set.
            nDragIndexA = e.AnnotationIndex;
        }
    }
}
