/*
 * Restores saved frequency-domain cursors (markers, delta, periodic and bearing) onto the chart
 * annotations, and writes them back through DomainGraphBusinessLogic as GraphCursor objects.
 * Periodic and bearing cursors are vertical lines passed to DrawVertLine with consecutive
 * annotation indices. Each of those two groups reserves its first slot (m_periodicOneIndex,
 * m_bearingOneIndex) from the shared m_vertLinesCounter only the first time it is shown. The save
 * methods rebuild cursor rows from the annotation arrays and coordinate lists and choose an ACC or
 * VEL cursor type from m_SpecialFFTFunction. The bearing menu items and the RPM combo box remove
 * and redraw bearing cursors at the selected RPM. The file also holds fftw-based
 * amplitude-spectrum helpers and handlers that re-sort and redraw the highest-peak annotations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Infragistics.Win.UltraWinGrid;
using UltraWave_Suite.Base_Classes;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Resources;
using CheckInstall.Base_Classes.License;
using UltraWave_Suite.DomainGraphs;

namespace UltraWave_Suite.CustomUIControls.FrequencyDomainPanel
{
    public partial class FrequencyDomainPanel : UserControl
    {
        #region Cursors
        /// <summary>
        /// Draws one vertical line per saved periodic row, labelled P1, P2 and so on, on
        /// consecutive annotation slots starting at m_periodicOneIndex. Each (frequency, Y) point
        /// is kept in m_periodicCursorsCoord, which SavePeriodicCursors later reads back.
        /// </summary>
        private void ShowPeriodicCursors()
        {
            // With no saved periodic cursor, or one without rows, nothing is drawn and
            // m_periodicCursorShowed keeps its value.
            if (m_GraphPeriodicCursor != null && m_GraphPeriodicCursor.Count > 0)
            {
                // Clearing first makes a repeated show replace the stored coordinates instead of
                // appending duplicates.
                m_periodicCursorsCoord.Clear();
                int index = -1;
                int i = 1;
                bool isnewLine = false;

                // On the first show a new slot is reserved just past the shared counter. For
                // example, a counter of 4 gives index 5 and m_periodicOneIndex 5. Later shows
                // reuse slot 5, so the lines overwrite their own annotations.
                if (m_periodicOneIndex < 0)
                {
                    index = ++m_vertLinesCounter;
                    m_periodicOneIndex = index;
                    isnewLine = true;
                }
                else
                {
                    index = m_periodicOneIndex;
                }

                foreach (GraphCursorRow row in m_GraphPeriodicCursor.CursorList)
                {
                    // The row's stored value is the X position on this frequency axis, and the Y
                    // coordinate is read from the current curve at that frequency.
                    float frequency = Convert.ToSingle(row.CursorTimeValue);
                    PointF cursorCoord = new PointF(frequency, GetYValue(frequency));

                    // The post-increment gives the k-th row slot m_periodicOneIndex + k - 1.
                    DrawVertLine("P" + i.ToString(), frequency, index++, null);

                    i++;
                    m_periodicCursorsCoord.Add(cursorCoord);
                }

                // After the loop, index is one past the last slot used. Starting at 5 with three
                // rows, index ends at 8, so the counter becomes 7. Reused slots leave the counter
                // alone.
                if (isnewLine)
                {
                    m_vertLinesCounter = index - 1;
                }

                //The gap between P1,P2,P3...
                m_periodicGap = (float)(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1] - pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex]);
                // ShowPeriodicValues runs after the coordinates and the gap between the first two
                // lines have been set.
                ShowPeriodicValues();
                m_addingPeriodicCursor = false;

                // Marks the group as shown, which is the condition SavePeriodicCursors checks
                // before persisting.
                m_periodicCursorShowed = true;
            }
        }

        /// <summary>
        /// Draws saved bearing cursors the same way as the periodic ones, in m_BearingCursorColor.
        /// The first line carries the label for the cursor subtype, and later lines are B2, B3 and
        /// so on. It then updates the values display, the menu checks, the gap and the group box
        /// for that subtype.
        /// </summary>
        private void ShowBearingCursors()
        {
            if (m_GraphBearingCursor != null && m_GraphBearingCursor.Count > 0)
            {
                // The subtype comes from the first row, and the label is built from it before any
                // line is drawn.
                m_bearingCursor = (DomainGraphBusinessLogic.CursorSubTypes)m_GraphBearingCursor.CursorList[0].CursorSubType;
                String label = GetBearingCursorLabel(m_bearingCursor);

                m_bearingCursorsCoord.Clear();
                int index = -1;
                int i = 1;
                bool isnewLine = false;

                if (m_bearingOneIndex < 0)
                {
                    index = ++m_vertLinesCounter;
                    m_bearingOneIndex = index;
                    isnewLine = true;
                }
                else
                {
                    index = m_bearingOneIndex;
                }

                foreach (GraphCursorRow row in m_GraphBearingCursor.CursorList)
                {
                    // A later row's subtype is used only while the first row's subtype is None.
                    if (m_bearingCursor == DomainGraphBusinessLogic.CursorSubTypes.None)
                    {
                        m_bearingCursor = (DomainGraphBusinessLogic.CursorSubTypes)row.CursorSubType;
                    }

                    float frequency = Convert.ToSingle(row.CursorTimeValue);
                    PointF cursorCoord = new PointF(frequency, GetYValue(frequency));
                    // The first line shows the subtype label instead of "B1", so the numbered
                    // labels start at B2.
                    if (i == 1)
                    {
                        DrawVertLine(label, frequency, index++, m_BearingCursorColor);
                    }
                    else
                    {
                        DrawVertLine("B" + i.ToString(), frequency, index++, m_BearingCursorColor);
                    }

                    i++;
                    m_bearingCursorsCoord.Add(cursorCoord);
                }

                // Advances the shared counter only when a new slot range was reserved, by the same
                // arithmetic as in ShowPeriodicCursors.
                if (isnewLine)
                {
                    m_vertLinesCounter = index - 1;
                }

                ShowBearingValues(label);
                CheckTootipMenuItem();
                m_bearingCursorShowed = true;

                //The gap between B1,B2,B3...
                m_bearingGap = (float)(pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + 1] - pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex]);

                // For every subtype except speed modulation, the saved integer parameter of the
                // cursor is passed to PrepareModulationCursors.
                if (m_bearingCursor != DomainGraphBusinessLogic.CursorSubTypes.SpeedModulation_One)
                {
                    PrepareModulationCursors(Convert.ToInt32(m_GraphBearingCursor.ParamInt));
                }
                // Called last, when m_bearingCursor holds its final subtype.
                SetultraExpandableGroupBox_BearingCursors(m_bearingCursor, true);
            }
        }

        /// <summary>
        /// Restores the cursor groups in a fixed order. The periodic group runs before the bearing
        /// group, so on a first show it reserves the lower slot range from m_vertLinesCounter. An
        /// exception is logged and rethrown, and any group after the failing one is not shown.
        /// </summary>
        private void ShowSavedCursors()
        {
            try
            {
                ShowMarkers();
                ShowDeltaCursors();
                ShowPeriodicCursors();
                ShowBearingCursors();
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Builds one GraphCursor holding up to two marker rows and saves it. The marker type is
        /// ACC when no special FFT function is active and VEL otherwise. Each row takes X from the
        /// marker's annotation position and the value text from the annotation text.
        /// </summary>
        private void SaveMarkers()
        {
            DomainGraphBusinessLogic gc = new DomainGraphBusinessLogic();
            GraphCursor gm = null;

            if (m_markerOneShowed)
            {
                if (m_SpecialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.None)
                {
                    gm = new GraphCursor((int)DomainGraphBusinessLogic.DomainGraphs.FreqDomain, (int)DomainGraphBusinessLogic.CursorTypes.Marker_FFT_ACC);
                }
                else
                {
                    gm = new GraphCursor((int)DomainGraphBusinessLogic.DomainGraphs.FreqDomain, (int)DomainGraphBusinessLogic.CursorTypes.Marker_FFT_VEL);
                }
                gm.NodeID = m_dynamicMeasurementNode.CategoryDetail.CategoryID;
                gm.MeasurementID = m_measurementId;

                double x = pesgo1.PeAnnotation.Line.XAxis[m_marker1Index];
                string y = pesgo1.PeAnnotation.Line.XAxisText[m_marker1Index];
                // Keeps only the text after the "M1\n" label prefix. For example, "M1\n 0.53"
                // becomes " 0.53", and Trim then gives "0.53".
                y = y.Substring(y.IndexOf("M1\n") + "M1\n".Length);
                gm.AddGraphCursorRow(DomainGraphBusinessLogic.CursorSubTypes.Marker_One, x, y.Trim());
            }

            // Marker two is saved only when marker one created the GraphCursor, so marker two on
            // its own is not persisted.
            if (m_markerTwoShowed && gm != null)
            {
                double x = pesgo1.PeAnnotation.Line.XAxis[m_marker2Index];
                string y = pesgo1.PeAnnotation.Line.XAxisText[m_marker2Index];
                y = y.Substring(y.IndexOf("M2\n") + "M2\n".Length);
                gm.AddGraphCursorRow(DomainGraphBusinessLogic.CursorSubTypes.Marker_Two, x, y.Trim());
            }

            // When neither marker is shown, nothing is saved.
            if (gm != null)
            {
                gc.SaveGraphCursor(gm, false);
            }

        }
        /// <summary>
        /// Saves the delta cursor pair as one GraphCursor with the X values of the first two
        /// entries in m_deltaCursorsCoord. While the delta cursor is shown, that list needs at
        /// least two points.
        /// </summary>
        private void SaveDeltaCursors()
        {
            if (m_deltaCursorShowed)
            {
                DomainGraphBusinessLogic gc = new DomainGraphBusinessLogic();

                GraphCursor gm = null;

                if (m_SpecialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.None)
                {
                    gm = new GraphCursor((int)DomainGraphBusinessLogic.DomainGraphs.FreqDomain, (int)DomainGraphBusinessLogic.CursorTypes.Delta_FFT_ACC);
                }
                else
                {
                    gm = new GraphCursor((int)DomainGraphBusinessLogic.DomainGraphs.FreqDomain, (int)DomainGraphBusinessLogic.CursorTypes.Delta_FFT_VEL);
                }
                gm.NodeID = m_dynamicMeasurementNode.CategoryDetail.CategoryID;
                gm.MeasurementID = m_measurementId;

                gm.AddDeltaCursors(m_deltaCursorsCoord[0].X, m_deltaCursorsCoord[1].X);

                gc.SaveGraphCursor(gm, false);
            }
        }

        /// <summary>
        /// Saves every periodic line as one GraphCursor. The X values of m_periodicCursorsCoord, in
        /// drawing order, go in under the Periodic_One subtype with the "Periodic FFT#" name
        /// prefix.
        /// </summary>
        private void SavePeriodicCursors()
        {
            if (m_periodicCursorShowed)
            {
                DomainGraphBusinessLogic gc = new DomainGraphBusinessLogic();
                GraphCursor gm = null;

                if (m_SpecialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.None)
                {
                    gm = new GraphCursor((int)DomainGraphBusinessLogic.DomainGraphs.FreqDomain, (int)DomainGraphBusinessLogic.CursorTypes.Periodic_FFT_ACC);
                }
                else
                {
                    gm = new GraphCursor((int)DomainGraphBusinessLogic.DomainGraphs.FreqDomain, (int)DomainGraphBusinessLogic.CursorTypes.Periodic_FFT_VEL);
                }
                gm.NodeID = m_dynamicMeasurementNode.CategoryDetail.CategoryID;
                gm.MeasurementID = m_measurementId;

                // Only the frequencies are stored, and the Y values are recomputed by GetYValue
                // when the cursors are shown again.
                List<double> listXCoords = m_periodicCursorsCoord.Select(p => (double)p.X).ToList();
                gm.AddCursors(DomainGraphBusinessLogic.CursorSubTypes.Periodic_One, listXCoords, "Periodic FFT#");

                gc.SaveGraphCursor(gm, false);
            }
        }

        /// <summary>
        /// Saves the bearing lines under the current subtype together with the selected RPM. It
        /// returns without saving when the bearing database license option is off.
        /// </summary>
        private void SaveBearingCursors()
        {
            if (!LicenseLogic.p_BearingDatabaseOption)
            {
                return;
            }
            if (m_bearingCursorShowed)
            {
                DomainGraphBusinessLogic gc = new DomainGraphBusinessLogic();
                GraphCursor gm = null;

                if (m_SpecialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.None)
                {
                    gm = new GraphCursor((int)DomainGraphBusinessLogic.DomainGraphs.FreqDomain, (int)DomainGraphBusinessLogic.CursorTypes.Bearing_FFT_ACC);
                }
                else
                {
                    gm = new GraphCursor((int)DomainGraphBusinessLogic.DomainGraphs.FreqDomain, (int)DomainGraphBusinessLogic.CursorTypes.Bearing_FFT_VEL);
                }
                gm.NodeID = m_dynamicMeasurementNode.CategoryDetail.CategoryID;
                gm.MeasurementID = m_measurementId;
                // The RPM in use is stored with the cursors so that the bearing lines can be
                // related to it when they are restored.
                gm.ParamDouble = SelectedRPM();

                List<double> listXCoords = m_bearingCursorsCoord.Select(p => (double)p.X).ToList();
                gm.AddCursors(m_bearingCursor, listXCoords, "Bearing #");

                gc.SaveGraphCursor(gm, false);

                //Set the new value of the measurement RPM
                m_RPMComboBox.SetMeasurementBearingSpeed(Convert.ToDouble(gm.ParamDouble));
            }
        }

        /// <summary>
        /// Saves markers, delta, periodic and bearing cursors in that order. The first exception
        /// stops the remaining saves and is shown in an error box and logged, but unlike
        /// ShowSavedCursors it is not rethrown.
        /// </summary>
        private void SaveCursors()
        {
            try
            {
                SaveMarkers();
                SaveDeltaCursors();
                SavePeriodicCursors();
                SaveBearingCursors();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String2", BLShared.CurrentUICulture),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Keeps the five bearing menu items mutually exclusive: the current subtype is checked and
        /// the other four are cleared. None clears all five, and any other subtype leaves the
        /// checks as they were.
        /// </summary>
        private void CheckTootipMenuItem()
        {
            switch (m_bearingCursor)
            {
                case DomainGraphBusinessLogic.CursorSubTypes.SpeedModulation_One:
                    SpeedModulationMnu.Checked = true;
                    CursorBPFIMnu.Checked = false;
                    CursorBPFOMnu.Checked = false;
                    CursorBSFMnu.Checked = false;
                    CursorFTFMnu.Checked = false;
                    break;
                case DomainGraphBusinessLogic.CursorSubTypes.BPFI_One:
                    CursorBPFIMnu.Checked = true;
                    SpeedModulationMnu.Checked = false;
                    CursorBPFOMnu.Checked = false;
                    CursorBSFMnu.Checked = false;
                    CursorFTFMnu.Checked = false;
                    break;
                case DomainGraphBusinessLogic.CursorSubTypes.BPFO_One:
                    CursorBPFOMnu.Checked = true;
                    SpeedModulationMnu.Checked = false;
                    CursorBPFIMnu.Checked = false;
                    CursorBSFMnu.Checked = false;
                    CursorFTFMnu.Checked = false;
                    break;
                case DomainGraphBusinessLogic.CursorSubTypes.BSF_One:
                    CursorBSFMnu.Checked = true;
                    SpeedModulationMnu.Checked = false;
                    CursorBPFIMnu.Checked = false;
                    CursorBPFOMnu.Checked = false;
                    CursorFTFMnu.Checked = false;
                    break;
                case DomainGraphBusinessLogic.CursorSubTypes.FTF_One:
                    CursorFTFMnu.Checked = true;
                    SpeedModulationMnu.Checked = false;
                    CursorBPFIMnu.Checked = false;
                    CursorBPFOMnu.Checked = false;
                    CursorBSFMnu.Checked = false;
                    break;
                case DomainGraphBusinessLogic.CursorSubTypes.None:
                    SpeedModulationMnu.Checked = false;
                    CursorBPFIMnu.Checked = false;
                    CursorBPFOMnu.Checked = false;
                    CursorBSFMnu.Checked = false;
                    CursorFTFMnu.Checked = false;
                    break;
            }
        }

        /// <summary>
        /// Gate for the bearing-cursor menus. When the bearing database license option is off, it
        /// shows an information box built from two resource strings and returns false. Otherwise it
        /// returns true only when a bearing is selected in m_bearing.
        /// </summary>
        private bool CanAddBearingCursor()
        {
            if (!LicenseLogic.p_BearingDatabaseOption)
            {
                // Resource strings hold literal "\n" sequences, which are turned into real line
                // breaks before display.
                String msg = _NodeResManager.GetString("String118", BLShared.CurrentUICulture).Replace("\\n", "\n");
                msg += System.Environment.NewLine;
                msg += _NodeResManager.GetString("String119", BLShared.CurrentUICulture).Replace("\\n", "\n");
                MessageBox.Show(msg, _NodeResManager.GetString("String101", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                return false;
            }
            return (m_bearing != null);
        }

        /// <summary>
        /// Each bearing menu handler follows the same pattern. It needs the gate and a selected
        /// RPM, then removes the old bearing cursors, sets the new subtype, draws it at that RPM
        /// and updates the menu checks. Without an RPM, nothing changes.
        /// </summary>
        private void SpeedModulationMnu_Click(object sender, EventArgs e)
        {
            if (CanAddBearingCursor())
            {
                double? rpm = SelectedRPM();

                if (rpm != null)
                {
                    // Removal comes before the subtype assignment, so the type used for drawing is
                    // the one just chosen, whatever the removal leaves in m_bearingCursor.
                    RemoveBearingCursors(false);
                    m_bearingCursor = DomainGraphBusinessLogic.CursorSubTypes.SpeedModulation_One;
                    AddBearingCursors(m_bearingCursor, Convert.ToDouble(rpm));
                    CheckTootipMenuItem();
                }
            }
        }

        /// <summary>
        /// Same sequence as SpeedModulationMnu_Click, with the BPFI subtype.
        /// </summary>
        private void CursorBPFIMnu_Click(object sender, EventArgs e)
        {
            if (CanAddBearingCursor())
            {
                double? rpm = SelectedRPM();

                if (rpm != null)
                {
                    RemoveBearingCursors(false);
                    m_bearingCursor = DomainGraphBusinessLogic.CursorSubTypes.BPFI_One;
                    AddBearingCursors(m_bearingCursor, Convert.ToDouble(rpm));
                    CheckTootipMenuItem();
                }
            }
        }

        /// <summary>
        /// Same sequence as SpeedModulationMnu_Click, with the BPFO subtype.
        /// </summary>
        private void CursorBPFOMnu_Click(object sender, EventArgs e)
        {
            if (CanAddBearingCursor())
            {
                double? rpm = SelectedRPM();

                if (rpm != null)
                {
                    RemoveBearingCursors(false);
                    m_bearingCursor = DomainGraphBusinessLogic.CursorSubTypes.BPFO_One;
                    AddBearingCursors(m_bearingCursor, Convert.ToDouble(rpm));
                    CheckTootipMenuItem();
                }
            }
        }

        /// <summary>
        /// Same sequence as SpeedModulationMnu_Click, with the BSF subtype.
        /// </summary>
        private void CursorBSFMnu_Click(object sender, EventArgs e)
        {
            if (CanAddBearingCursor())
            {
                double? rpm = SelectedRPM();

                if (rpm != null)
                {
                    RemoveBearingCursors(false);
                    m_bearingCursor = DomainGraphBusinessLogic.CursorSubTypes.BSF_One;
                    AddBearingCursors(m_bearingCursor, Convert.ToDouble(rpm));
                    CheckTootipMenuItem();
                }
            }
        }

        /// <summary>
        /// Same sequence as SpeedModulationMnu_Click, with the FTF subtype.
        /// </summary>
        private void CursorFTFMnu_Click(object sender, EventArgs e)
        {
            if (CanAddBearingCursor())
            {
                double? rpm = SelectedRPM();

                if (rpm != null)
                {
                    RemoveBearingCursors(false);
                    m_bearingCursor = DomainGraphBusinessLogic.CursorSubTypes.FTF_One;
                    AddBearingCursors(m_bearingCursor, Convert.ToDouble(rpm));
                    CheckTootipMenuItem();
                }
            }
        }

        /// <summary>
        /// Only shows the side band information text, and still requires the license and bearing
        /// gate. It draws nothing.
        /// </summary>
        private void ShowModulationMnu_Click(object sender, EventArgs e)
        {
            if (CanAddBearingCursor())
            {
                String msg = _ResManager.GetString("txtSideBandInfo", BLShared.CurrentUICulture).Replace("\\n", "\n");
                String capt = _ResManager.GetString("capSpeedModulation", BLShared.CurrentUICulture);
                MessageBox.Show(msg, capt, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void RPMComboBox_RPMValueChanged(object sender, EventArgs e)
        {
            RPMValueChanged();
        }
        /// <summary>
        /// Normalises typed RPM text to a number rounded to two decimals, with midpoints rounded
        /// away from zero. For example, "1234.565" becomes 1234.57. Converting to decimal before
        /// rounding keeps the midpoint exact.
        /// </summary>
        private void RPMComboBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double value;
            if (double.TryParse(((RPMComboBox)sender).Text, out value))
            {
                ((RPMComboBox)sender).Text = Math.Round((decimal)value, 2, MidpointRounding.AwayFromZero).ToString();
            }
            else
            { //restore first valid value
                // Text that does not parse is replaced by the first list item. For example, "abc"
                // with items 1500 and 1800 becomes "1500", and an empty list clears Value instead.
                if (((List<RPMComboBoxItem>)((RPMComboBox)sender).DataSource).Count == 0)
                {
                    ((RPMComboBox)sender).Value = null;
                    return;
                }

                value = Convert.ToDouble(((List<RPMComboBoxItem>)((RPMComboBox)sender).DataSource)[0].Value);
                ((RPMComboBox)sender).Text = Math.Round((decimal)value, 2, MidpointRounding.AwayFromZero).ToString();
            }
        }

        /// <summary>
        /// Redraws the bearing cursors at the combo box's RPM. It acts only when bearing cursors
        /// are shown and a value is set.
        /// </summary>
        private void RPMValueChanged()
        {
            if (m_bearingCursorShowed)
            {
                if (m_RPMComboBox.Value != null)
                {
                    // The subtype is saved before RemoveBearingCursors and written back after it,
                    // so the redrawn cursors keep the same type whatever the removal does to
                    // m_bearingCursor.
                    DomainGraphBusinessLogic.CursorSubTypes bearingCursorType = m_bearingCursor;
                    RemoveBearingCursors(false);
                    m_bearingCursor = bearingCursorType;
                    AddBearingCursors(m_bearingCursor, Convert.ToDouble(m_RPMComboBox.Value));
                }
            }
        }

        void RPMComboBox_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_RPMComboBoxValue = Convert.ToDouble(m_RPMComboBox.Value);
        }

        void RPMComboBox_AfterCloseUp(object sender, EventArgs e)
        {
            // Closing the list without changing the value skips the remove-and-redraw cycle.
            if (m_RPMComboBoxValue != Convert.ToDouble(m_RPMComboBox.Value))
            {
                RPMValueChanged();
            }
        }

        /// <summary>
        /// Lets the user pick an RPM measurement point for this node. If one is chosen, the combo
        /// box is loaded from it together with this node's bearing speed and the measurement speed.
        /// </summary>
        private void LinkedRPM_Click(object sender, EventArgs e)
        {
            m_LinkedRPM = m_lifeTileViewForm.SelectRPMMeasurementPoint(m_dynamicMeasurementNode.NodeID, m_dynamicMeasurementNode.ParentID);
            if (m_LinkedRPM != null)
            {
                // Moves the measurement time to 23:59:59 on the same day. For example, 14:30
                // becomes 23:59:59, so RPM readings from later that day are included. The date
                // round trip uses the current culture for both the string and the parse.
                DateTime dt = DateTime.Parse(m_measurementDateTime.ToShortDateString()).Add(new TimeSpan(23, 59, 59));
                m_RPMComboBox.SetMeasurement(m_LinkedRPM.NodeID, dt, m_dynamicMeasurementNode.CategoryDetail.BearingRotatingSpeed, m_MeasurementRotatingSpeed);
            }
        }

        /// <summary>
        /// Returns null when the combo box does not exist or has no value, and callers treat null
        /// as "no RPM", so no cursors are drawn.
        /// </summary>
        private double? SelectedRPM()
        {
            if (m_RPMComboBox != null && m_RPMComboBox.Value != null)
            {
                return Convert.ToDouble(m_RPMComboBox.Value);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Opens the manual Y-range dialog filled with the current manual limits. The new limits
        /// are applied and the chart is redrawn only when the dialog reports a change. With no
        /// measurement loaded, it does nothing.
        /// </summary>
        private void tsYAxisValues_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dynamicMeasurementNode == null)
                {
                    return;
                }
                using UltraWave_Suite.FFT.frmYValues f = new UltraWave_Suite.FFT.frmYValues(DynamicMode.FrequencyDomain);
                f.MaxValue = pesgo1.PeGrid.Configure.ManualMaxY;
                f.MinValue = pesgo1.PeGrid.Configure.ManualMinY;
                f.ShowDialog();
                if (f.bChanged == true)
                {
                    pesgo1.PeGrid.Configure.ManualMaxY = f.MaxValue;
                    pesgo1.PeGrid.Configure.ManualMinY = f.MinValue;
                    pesgo1.PeFunction.ReinitializeResetImage();
                    pesgo1.Refresh();
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as an SDTException carrying the message, class name and
                // method name.
                throw new SDTException(ex.Message, @"FrequencyDomainPanel", @"tsYAxisValues_Click(object sender, EventArgs e)");
            }
        }
        #endregion

        #region FFT
        /// <summary>
        /// Stops the chart-building thread. It signals the stop event first and then aborts the
        /// thread. It then waits in 100 ms steps for the stopped handle, pumping UI messages
        /// between waits so the form stays responsive. The loop ends when the handle is set or the
        /// thread is no longer alive.
        /// </summary>
        public void StopChartThread()
        {
            if (m_ChartThread != null)
            {
                //Setting this signal to signaled will cause the periodic operation thread to terminate.
                stopThread_CreateChart.Set();

                // Now kill the thread, and wait just to make sure...
                m_ChartThread.Abort();

                while (m_ChartThread.IsAlive)
                {
                    WaitHandle[] mres = { thread_CreateChart_Stopped };
                    if (WaitHandle.WaitAll(mres, 100, true))
                    {
                        break;
                    }

                    Application.DoEvents();	// let the thread do stuff..
                }
            }
        }

        static double[] Fft(double[] data, bool real)
        {
            double[] testData = new double[] { 
                 0.000000000000000,
                31.415604000000002,
                62.829269000000004,
                94.239059000000001,
                125.64304,
                157.03926,
                188.4258,
                219.80072,
                251.16208,
                282.50794,
                313.83638,
                345.14546,
                376.43325,
                407.69782,
                438.93723999999999,
                470.14958999999997,
                501.33292999999998,
                532.48535000000007,
                563.60492999999996,
                594.68974000000002,
                625.73785999999997,
                656.74738999999999,
                687.71640000000002,
                718.64299000000008,
                749.52526000000007,
                780.36129000000003,
                811.14917999999998,
                841.88704000000008,
                872.57297000000004,
                903.20506999999999,
                933.78146000000006,
                964.30024000000007,
                994.75954999999998,
                1025.1574999999999,
                1055.4922,
                1085.7618000000001,
                1115.9644,
                1146.0982,
                1176.1612999999999,
                1206.1518,
                1236.068,
                1265.9079,
                1295.6697,
                1325.3515999999999,
                1354.9517,
                1384.4682000000001,
                1413.8994,
                1443.2433000000001,
                1472.4982000000001,
                1501.6622999999999,
                1530.7336999999999,
                1559.7108,
                1588.5915999999999,
                1617.3744000000001,
                1646.0574,
                1674.639,
                1703.1172000000001,
                1731.4902999999999,
                1759.7567000000001,
                1787.9145,
                1815.962,
                1843.8974999999999,
                1871.7193,
                1899.4255999999999,
                1927.0146999999999,
                1954.4849999999999,
                1981.8347,
                2009.0620999999999,
                2036.1657,
                2063.1435999999998,
                2089.9943,
                2116.7159999999999,
                2143.3072000000002,
                2169.7661000000001,
                2196.0912999999997,
                2222.2808999999997,
                2248.3335000000001,
                2274.2474000000002,
                2300.0210000000002,
                2325.6527 };

            // ToComplex may change the length, and nn and the scaling both use the converted
            // array.
            if (real) data = ToComplex(data);

            int nn = data.Length;

            // The size is in bytes, so nn * 8 holds nn doubles, and the transform runs in place in
            // this single buffer.
            IntPtr MemPtr = fftw.malloc(nn * 8);
            Marshal.Copy(data, 0, MemPtr, nn);

            // The complex-to-real plan gets nn / 2 as its logical size. For example, 8 doubles
            // after conversion give a plan of size 4.
            IntPtr bw = fftw.dft_c2r_1d(nn / 2, MemPtr, MemPtr, fftw_flags.Estimate);
            fftw.execute(bw);

            var Output = new double[nn];
            Marshal.Copy(MemPtr, Output, 0, nn);

            fftw.destroy_plan(bw);

            // The buffer is freed once the result has been copied out, and cleanup resets fftw's
            // internal planner state.
            fftw.free(MemPtr);
            fftw.cleanup();

            real = false;
            if (real)
            {
                double[] realData = new double[nn / 2];

                int j = 0;
                for (int i = 0; i < Output.Length; i += 2)
                {
                    realData[j] = Math.Abs(Output[i]) / (double)data.Length * 2.0;
                    j++;
                }
                return realData;
            }
            else
            {
                // Each output becomes its absolute value times 2 divided by the input length. For
                // example, with length 8 a value of -3 gives 3 * 2 / 8 = 0.75.
                for (int i = 0; i < Output.Length; i++)
                {
                    Output[i] = Math.Abs(Output[i]) / (double)data.Length * 2.0;
                }
                return Output;
            }
        }

        /// <summary>
        /// Real-to-complex forward transform of nn samples. fftw writes interleaved (re, im) pairs
        /// into a separate 2·nn buffer, and the method returns nn / 2 single-sided amplitudes.
        /// </summary>
        static double[] FftR2C(double[] data, bool real)
        {
            if (real) data = ToComplex(data);

            int nn = data.Length;

            IntPtr MemPtrR = fftw.malloc(nn * 8);
            IntPtr MemPtrC = fftw.malloc(nn * 2 * 8);
            Marshal.Copy(data, 0, MemPtrR, nn);
            IntPtr bw = fftw.dft_r2c_1d(nn, MemPtrR, MemPtrC, fftw_flags.Estimate);
            fftw.execute(bw);

            var Output = new double[nn * 2];
            Marshal.Copy(MemPtrC, Output, 0, nn * 2);

            fftw.destroy_plan(bw);
            fftw.free(MemPtrR);
            fftw.free(MemPtrC);
            fftw.cleanup();

            real = true;
            if (real)
            {
                double[] realData = new double[nn / 2];
                int j = 0;
                // The loop steps over pairs up to Output.Length / 2 = nn, which gives nn / 2 bins.
                // For example, nn = 8 visits i = 0, 2, 4 and 6 and yields 4 values.
                for (int i = 0; i < Output.Length / 2; i += 2)
                {
                    // The amplitude is twice the bin magnitude divided by nn. For example, re = 3
                    // and im = 4 with nn = 8 gives 2 * 5 / 8 = 1.25.
                    realData[j] = 2.0 * Math.Sqrt(Math.Abs(Output[i]) * Math.Abs(Output[i]) + (Math.Abs(Output[i + 1]) * Math.Abs(Output[i + 1]))) / (double)data.Length;
                    j++;
                }
                return realData;
            }
            else
            {
                for (int i = 0; i < Output.Length; i++)
                {
                    Output[i] = Math.Abs(Output[i]) / (double)data.Length * 2.0;
                }
                return Output;
            }
        }

        /// <summary>
        /// Complex forward DFT of size nn through the managed fftw_plan wrappers, on an interleaved
        /// input built by ToComplex when real is set. It returns nn / 2 amplitudes using the same
        /// formula as FftR2C.
        /// </summary>
        static double[] FftR2CTest(double[] data, bool real)
        {
            int nn = data.Length;

            double[] InputD = new double[nn * 2];
            double[] OutPutD = new double[nn * 2];

            GCHandle gchI = GCHandle.Alloc(InputD, GCHandleType.Pinned);
            GCHandle gchO = GCHandle.Alloc(OutPutD, GCHandleType.Pinned);

            //Works for both ACC and VEL
            if (real)
            {
                InputD = ToComplex(data);
            }

            fftw_complexarray iptr = new fftw_complexarray(InputD);
            fftw_complexarray optr = new fftw_complexarray(OutPutD);

            fftw_plan Num = fftw_plan.dft_1d(nn, iptr, optr, fftw_direction.Forward, fftw_flags.Estimate);
            Num.Execute();

            // The result is copied out of the wrapper before the pinned handles are released.
            double[] Output = optr.GetData_Double();

            gchI.Free();
            gchO.Free();

            double[] realData = new double[nn / 2];
            int j = 0;

            // Only the first nn complex values (nn / 2 pairs) are read. For example, nn = 1024
            // gives 512 amplitudes.
            for (int i = 0; i < Output.Length / 2; i += 2)
            {
                realData[j] = 2.0 * Math.Sqrt(Math.Abs(Output[i]) * Math.Abs(Output[i]) + Math.Abs(Output[i + 1]) * Math.Abs(Output[i + 1])) / (double)data.Length;
                j++;
            }
            return realData;
        }
        #endregion
        /// <summary>
        /// When checked, it sorts the peaks by Y, highest first. It then repaints the peak list and
        /// redraws every peak annotation as #1, #2 and so on at slots m_highestPeakIndex + i.
        /// Clearing the other radio button raises that button's handler too, which skips its sort
        /// but repeats the redraw in the order just set.
        /// </summary>
        private void radbtn_orderByEnergy_CheckedChanged(object sender, EventArgs e)
        {
            if (radbtn_orderByEnergy.Checked)
            {
                radbtn_OrderByFrequency.Checked = false;
                m_highestPeaksInAllSamplesArray = m_highestPeaksInAllSamplesArray.OrderByDescending(p => p.Y).ToArray();
            }
            ShowHighestPeakValues();
            for (int i = 0; i < m_highestPeaksInAllSamplesArray.Count(); i++)
            {
                DrawHighPeakAnnotation("#" + (i + 1).ToString(), m_highestPeaksInAllSamplesArray[i].X, m_highestPeaksInAllSamplesArray[i].Y, m_highestPeakIndex + i);
            }
            pesgo1.PeAnnotation.Graph.Show = true;
            pesgo1.PeFunction.ReinitializeResetImage();
            // BeginInvoke queues the refresh to run after the current event handling finishes,
            // instead of painting inside the handler.
            this.BeginInvoke(new MethodInvoker(pesgo1.Refresh));
        }

        /// <summary>
        /// Mirror of the energy handler: when checked, it sorts the peaks by ascending frequency
        /// and then relabels and redraws them in that order.
        /// </summary>
        private void radbtn_OrderByFrequency_CheckedChanged(object sender, EventArgs e)
        {
            if (radbtn_OrderByFrequency.Checked)
            {
                radbtn_orderByEnergy.Checked = false;
                m_highestPeaksInAllSamplesArray = m_highestPeaksInAllSamplesArray.OrderBy(p => p.X).ToArray();
            }
            ShowHighestPeakValues();
            for (int i = 0; i < m_highestPeaksInAllSamplesArray.Count(); i++)
            {
                DrawHighPeakAnnotation("#" + (i + 1).ToString(), m_highestPeaksInAllSamplesArray[i].X, m_highestPeaksInAllSamplesArray[i].Y, m_highestPeakIndex + i);
            }
            pesgo1.PeAnnotation.Graph.Show = true;
            pesgo1.PeFunction.ReinitializeResetImage();
            this.BeginInvoke(new MethodInvoker(pesgo1.Refresh));
        }
    }
}
