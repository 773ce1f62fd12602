/*
 * Manages the cursor overlays on the time-domain chart pesgo1: two markers (M1, M2), a pair of
 * delta cursors, a row of periodic cursors and a row of bearing cursors. Each Remove method moves
 * its annotation lines to X = -999, which this code uses to remove them. When the user triggered
 * the removal, it also deletes the stored cursor rows through DomainGraphBusinessLogic and
 * redraws. It then clears the shown flag, the coordinate list, the vertLinesIndex entries and the
 * matching UI group. The Save methods read positions back from the annotations or coordinate lists
 * into GraphCursor objects keyed by the wave file's CategoryID and MeasurementID, and the Show
 * methods rebuild the lines from the loaded m_GraphCursor* objects. The Show methods reserve
 * annotation slots by advancing the shared m_vertLinesCounter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Gigasoft.ProEssentials.Enums;
using UltraWave_Suite.Base_Classes;
using CheckInstall.Base_Classes.License;
using UltraWave_Suite.DomainGraphs;
using UltraWave_Suite.FFT;
using UltraWave_Suite.Properties;
using UltraWave_Suite.Sensor;
using ZedGraph;

namespace  UltraWave_Suite.CustomUIControls.TimeDomainPanel
{
    public partial class TimeDomainPanel : UserControl
    {
        #region Cursors Handling

        /// <summary>
        /// The userAction flag separates a user removal, which also deletes the persisted
        /// Marker_Two row and repaints the chart, from an internal removal, which only resets
        /// in-memory and on-screen state.
        /// </summary>
        private void RemoveMarker2(bool userAction)
        {
            // Returning early when marker 2 is not shown stops the list removal and the
            // m_markerCounter decrement below from running a second time.
            if (m_markerTwoShowed == false) return;

            // Remove marker2
            pesgo1.PeAnnotation.Line.XAxis[m_marker2Index] = -999;

            // Only user-triggered removals touch the database; RemoveAllCursors(false) passes
            // through here without deleting anything.
            if (userAction)
            {
                var graphs = new DomainGraphBusinessLogic();
                graphs.DeleteGraphCursor(Convert.ToInt32(m_WaveFile.CategoryID),
                                         Convert.ToInt32(m_WaveFile.MeasurementID),
                                         DomainGraphBusinessLogic.DomainGraphs.TimeDomain,
                                         DomainGraphBusinessLogic.CursorTypes.Marker_TWF,
                                         DomainGraphBusinessLogic.CursorSubTypes.Marker_Two);

                pesgo1.PeFunction.ReinitializeResetImage();
                pesgo1.Refresh();
            }

            m_markerTwoShowed = false;


            // m_markersCoord holds one point per shown marker in M1, M2 order, because ShowMakers
            // inserts M1 at index 0 when M2 is already present. With both shown, [M1, M2] loses
            // index 1. With only M2 shown, [M2] loses index 0.
            if (m_markersCoord.Count > 1)
            {
                m_markersCoord.RemoveAt(1);
            }
            else
            {
                m_markersCoord.RemoveAt(0);
            }
            // Dropping the "M2" key keeps vertLinesIndex in step with the line that was just moved
            // off the chart.
            vertLinesIndex.Remove("M2");
            m_markerCounter--;

            // Hides every control of the marker 2 row. The separator label ultraLabel_markerLine1
            // only makes sense while both markers exist, so it is hidden as well.
            ultraLabel_marker2_label.Visible = false;
            textBox_marker2_valueX.Visible = false;
            ultraLabel_marker2_unit_X.Visible = false;
            label_marker2_valueY.Visible = false;
            ultraLabel_marker2_unit_Y.Visible = false;
            btn_edit_marker2.Visible = false;

            ultraLabel_markerLine1.Visible = false;

            // The markers group collapses only when marker 1 is also gone.
            if (!m_markerOneShowed)
                ultraExpandableGroupBox_markers.Expanded = false;
        }

        /// <summary>
        /// Delta cursors occupy two adjacent annotation slots, D1 at m_deltaOneIndex and D2 at the
        /// next one, matching the layout ShowDeltaCursors draws.
        /// </summary>
        private void RemoveDeltaCursors(bool userAction)
        {
            if (m_deltaCursorShowed == false) return;

            // Remove Cursors 
            pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] = -999;
            // The second slot is addressed as m_deltaOneIndex + 1 because ShowDeltaCursors never
            // stores a separate index for D2.
            pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1] = -999;

            if (userAction)
            {
                var graphs = new DomainGraphBusinessLogic();
                graphs.DeleteGraphCursor(Convert.ToInt32(m_WaveFile.CategoryID),
                                         Convert.ToInt32(m_WaveFile.MeasurementID),
                                         DomainGraphBusinessLogic.DomainGraphs.TimeDomain,
                                         DomainGraphBusinessLogic.CursorTypes.Delta_TWF);

                pesgo1.PeFunction.ReinitializeResetImage();
                pesgo1.Refresh();
            }

            m_deltaCursorShowed = false;
            // Index 1 is removed before index 0. Removing index 0 first would shift D2 down, and
            // the second RemoveAt(1) would then fall outside a list that had two entries.
            m_deltaCursorsCoord.RemoveAt(1);
            m_deltaCursorsCoord.RemoveAt(0);

            vertLinesIndex.Remove("D2");
            vertLinesIndex.Remove("D1");

            // Every control in the delta panel is hidden by iterating the panel, so controls added
            // to that panel are covered without naming them here.
            foreach (var ctrl in ultraExpandableGroupBoxPanel2.Controls)
                ((Control)ctrl).Visible = false;
          
            ultraExpandableGroupBox_DeltaCursors.Expanded = false;
        }

        /// <summary>
        /// Periodic cursors fill m_periodicCursorCount consecutive slots starting at
        /// m_periodicOneIndex, and each slot is moved off the chart in turn.
        /// </summary>
        private void RemovePeriodicCursors(bool userAction)
        {
            if (m_periodicCursorShowed == false) return;


            // Remove Cursors 
            for (var i = 0; i < m_periodicCursorCount; i++)
                pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + i] = -999;

            if (userAction)
            {
                var graphs = new DomainGraphBusinessLogic();
                graphs.DeleteGraphCursor(Convert.ToInt32(m_WaveFile.CategoryID),
                                         Convert.ToInt32(m_WaveFile.MeasurementID),
                                         DomainGraphBusinessLogic.DomainGraphs.TimeDomain,
                                         DomainGraphBusinessLogic.CursorTypes.Periodic_TWF);

                pesgo1.PeFunction.ReinitializeResetImage();
                pesgo1.Refresh();
            }

            m_periodicCursorShowed = false;

            m_periodicCursorsCoord.Clear();
            // The keys run P1..Pn as drawn by ShowPeriodicCursors, and the loop removes them from
            // the top down. For example, a count of 3 removes P3, P2 and P1.
            for (var i = m_periodicCursorCount; i > 0; i--)
                vertLinesIndex.Remove("P" + i);

            foreach (var ctrl in ultraExpandableGroupBoxPanel3.Controls)
                ((Control)ctrl).Visible = false;

            ultraExpandableGroupBox_PeriodicCursors.Expanded = false;
        }

        /// <summary>
        /// The first bearing line is keyed by the label GetBearingCursorLabel builds from the
        /// current subtype, and the remaining lines are keyed B2..Bn.
        /// </summary>
        private void RemoveBearingCursors(bool userAction)
        {
            if (m_bearingCursorShowed == false) return;


            // Slots are laid out consecutively from m_bearingOneIndex, so the first
            // m_bearingCursorCount slots from there are cleared.
            for (var i = 0; i < m_bearingCursorCount; i++)
                pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + i] = -999;

            if (userAction)
            {
                var graphs = new DomainGraphBusinessLogic();
                graphs.DeleteGraphCursor(Convert.ToInt32(m_WaveFile.CategoryID),
                                         Convert.ToInt32(m_WaveFile.MeasurementID),
                                         DomainGraphBusinessLogic.DomainGraphs.TimeDomain,
                                         DomainGraphBusinessLogic.CursorTypes.Bearing_TWF);

                pesgo1.PeFunction.ReinitializeResetImage();
                pesgo1.Refresh();
            }

            m_bearingCursorShowed = false;
            m_bearingCursorsCoord.Clear();
            // The label must be computed here, before m_bearingCursor is reset to None further
            // down, because the label depends on that subtype.
            string temp = GetBearingCursorLabel(m_bearingCursor);
            vertLinesIndex.Remove(temp);
            // The loop stops at i > 1 because no "B1" key exists; the first line's key was removed
            // just above. A count of 4 removes B4, B3 and B2.
            for (var i = m_bearingCursorCount; i > 1; i--)
                vertLinesIndex.Remove("B" + i);

            foreach (var ctrl in ultraExpandableGroupBoxPanel6.Controls)
                ((Control)ctrl).Visible = false;

            ultraExpandableGroupBox_BearingCursors.Expanded = false;
            // Resetting the subtype to None comes before CheckTootipMenuItem, so that call sees no
            // active bearing cursor.
            m_bearingCursor = DomainGraphBusinessLogic.CursorSubTypes.None;
            CheckTootipMenuItem();

            // The measurement bearing speed is removed only on user removal, undoing the value
            // SaveBearingCursors sets with SetMeasurementBearingSpeed.
            if (userAction)
                m_RPMComboBox.RemoveMeasurementBearingSpeed();
        }

        /// <summary>
        /// The confirmation is asked only when at least one cursor kind is shown; otherwise the
        /// click does nothing.
        /// </summary>
        private void removeAllCursorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_markerOneShowed || m_markerTwoShowed || m_deltaCursorShowed || m_periodicCursorShowed || m_bearingCursorShowed)
                {
                    // Are you sure?
                    if (MessageBox.Show(_ResManager.GetString("String18", BLShared.CurrentUICulture),
                                        _ResManager.GetString("String19", BLShared.CurrentUICulture),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        RemoveAllCursors(true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported to the user and logged here and are not rethrown, so the
                // click handler always returns normally.
                MessageBox.Show(ex.Message, _ResManager.GetString("String2", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Each per-kind remover returns early when its kind is not shown, so calling all five in a
        /// row is harmless. Markers go first, then delta, periodic and bearing.
        /// </summary>
        private void RemoveAllCursors(bool userAction)
        {
            RemoveMarker1(userAction);
            RemoveMarker2(userAction);
            RemoveDeltaCursors(userAction);
            RemovePeriodicCursors(userAction);
            RemoveBearingCursors(userAction);

            // A user removal then calls the DeleteGraphCursor overload that takes only the
            // category and measurement IDs, with no graph or cursor type. That call is skipped
            // when no wave file is loaded.
            if (userAction && m_WaveFile != null)
            {
                var graphs = new DomainGraphBusinessLogic();
                graphs.DeleteGraphCursor(Convert.ToInt32(m_WaveFile.CategoryID), Convert.ToInt32(m_WaveFile.MeasurementID));
            }
        }

        /// <summary>
        /// Same confirm-then-remove flow as the context menu item, bound to the main part of the
        /// split button.
        /// </summary>
        private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
        {
            try
            {
                if (m_markerOneShowed || m_markerTwoShowed || m_deltaCursorShowed || m_periodicCursorShowed || m_bearingCursorShowed)
                {
                    // Are you sure?
                    if (MessageBox.Show(_ResManager.GetString("String18", BLShared.CurrentUICulture),
                                        _ResManager.GetString("String19", BLShared.CurrentUICulture),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        RemoveAllCursors(true);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String2", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }
 
        /// <summary>
        /// SaveCursors already catches and reports its own errors, and this outer handler reports
        /// anything raised outside that block the same way.
        /// </summary>
        private void tsSaveCursors_Click(object sender, EventArgs e)
        {
            try
            {
                SaveCursors();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String2", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Marker positions and comments are read straight from the chart annotations rather than
        /// from m_markersCoord, so they reflect the lines as they are currently drawn.
        /// </summary>
        private void SaveMarkers()
        {
            var graphs = new DomainGraphBusinessLogic();
            GraphCursor markers = null;

            if (m_markerOneShowed)
            {
                // Marker 1's label has the form "M1\n" + comment, as built in ShowMakers. Cutting
                // after the prefix recovers the comment: "M1\nnoise" has the prefix at 0, so the
                // substring starts at 3 and yields "noise".
                double xValue = pesgo1.PeAnnotation.Line.XAxis[m_marker1Index];
                string text = pesgo1.PeAnnotation.Line.XAxisText[m_marker1Index];
                // Remove M1 from text
                text = text.Substring(text.IndexOf("M1\n") + 3);

                // For an enum, GetHashCode gives its underlying integer value, which is passed
                // here as the graph ID and cursor type ID.
                markers = new GraphCursor(DomainGraphBusinessLogic.DomainGraphs.TimeDomain.GetHashCode(), DomainGraphBusinessLogic.CursorTypes.Marker_TWF.GetHashCode());

                markers.NodeID = m_WaveFile.CategoryID;
                markers.MeasurementID = m_WaveFile.MeasurementID;

                markers.AddGraphCursorRow(DomainGraphBusinessLogic.CursorSubTypes.Marker_One, xValue, text.Trim());
            }

            // The markers object is created only in the marker 1 branch, so marker 2 is written
            // only when marker 1 is also shown. A lone M2 produces no save.
            if (m_markerTwoShowed && markers != null)
            {
                double xValue = pesgo1.PeAnnotation.Line.XAxis[m_marker2Index];
                string text = pesgo1.PeAnnotation.Line.XAxisText[m_marker2Index];
                // Remove M2 from text
                text = text.Substring(text.IndexOf("M2\n") + 3);

                markers.AddGraphCursorRow(DomainGraphBusinessLogic.CursorSubTypes.Marker_Two, xValue, text.Trim());
            }

            if (markers != null)
                graphs.SaveGraphCursor(markers, false);
        }

        /// <summary>
        /// Delta positions come from m_deltaCursorsCoord, which ShowDeltaCursors keeps at exactly
        /// two entries, D1 then D2.
        /// </summary>
        private void SaveDeltaCursors()
        {
            var graphs = new DomainGraphBusinessLogic();

            if (m_deltaCursorShowed)
            {
                var deltas = new GraphCursor(DomainGraphBusinessLogic.DomainGraphs.TimeDomain.GetHashCode(), DomainGraphBusinessLogic.CursorTypes.Delta_TWF.GetHashCode());

                deltas.NodeID = m_WaveFile.CategoryID;
                deltas.MeasurementID = m_WaveFile.MeasurementID;

                // AddDeltaCursors receives D1 and D2 in list order.
                deltas.AddDeltaCursors(m_deltaCursorsCoord[0].X, m_deltaCursorsCoord[1].X);

                graphs.SaveGraphCursor(deltas, false);
            }
        }

        private void SavePeriodicCursors()
        {
            var graphs = new DomainGraphBusinessLogic();

            if (m_periodicCursorShowed)
            {
                var periodic = new GraphCursor(DomainGraphBusinessLogic.DomainGraphs.TimeDomain.GetHashCode(), DomainGraphBusinessLogic.CursorTypes.Periodic_TWF.GetHashCode());

                periodic.NodeID = m_WaveFile.CategoryID;
                periodic.MeasurementID = m_WaveFile.MeasurementID;

                // Float X values are widened to double in list order, so stored rows follow the
                // P1..Pn drawing order.
                var cursorVals = m_periodicCursorsCoord.Select(v => (double)v.X).ToList();

                periodic.AddCursors(DomainGraphBusinessLogic.CursorSubTypes.Periodic_One,
                                    cursorVals, "Periodic TWF#");

                graphs.SaveGraphCursor(periodic, false);
            }
        }

        private void SaveBearingCursors()
        {
            // si le module bearing n'est pas licencé on n'enregistre rien dans la base de données
            if (LicenseLogic.p_BearingDatabaseOption == false)
            {
                return;
            }
            // Nothing is written unless the licence check above passed and a bearing cursor is
            // shown.
            if (m_bearingCursorShowed)
            {
                var graphs = new DomainGraphBusinessLogic();

                var bearing = new GraphCursor(DomainGraphBusinessLogic.DomainGraphs.TimeDomain.GetHashCode(), DomainGraphBusinessLogic.CursorTypes.Bearing_TWF.GetHashCode());

                bearing.NodeID = m_WaveFile.CategoryID;
                bearing.MeasurementID = m_WaveFile.MeasurementID;
                // The currently selected RPM is saved with the cursors in ParamDouble.
                bearing.ParamDouble = SelectedRPM();

                var bearingCursorVals = m_bearingCursorsCoord.Select(v => (double)v.X).ToList();
                bearing.AddCursors(m_bearingCursor, bearingCursorVals, "Bearing #");

                graphs.SaveGraphCursor(bearing, false);
                // After saving, the same RPM is pushed to the RPM combo box as the measurement's
                // bearing speed; RemoveBearingCursors undoes this.
                m_RPMComboBox.SetMeasurementBearingSpeed(Convert.ToDouble(bearing.ParamDouble));
            }
        }

        /// <summary>
        /// Persists all shown cursor kinds for the loaded wave file, returning at once when none is
        /// loaded.
        /// </summary>
        private void SaveCursors()
        {
            try
            {
                if (m_WaveFile == null) return;
                // When the signal was modified and not saved, and the downsampled view is off, the
                // user must choose. Yes writes the signal first and then the cursors. No abandons
                // the whole save, cursors included. With the downsampled view on, no question is
                // asked and the cursors are saved while the modification stays unsaved.
                if (!_CBDownSampleView.Checked && m_unsavedModifiedTimeSignal)
                {
                    if (MessageBox.Show(_ResManager.GetString("String20", BLShared.CurrentUICulture),
                                        _ResManager.GetString("String21", BLShared.CurrentUICulture),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SaveModifiedTimesignal();
                    }
                    else
                        return;
                }

                // The kinds are saved in a fixed order. An exception in one stops the later ones
                // and is reported by the handler below.
                SaveMarkers();
                SaveDeltaCursors();
                SavePeriodicCursors();
                SaveBearingCursors();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String2", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Rebuilds marker lines from m_GraphCursorMarker, where CursorTimeValue(1) and (2) are the
        /// stored times of M1 and M2. Y values come from GetYValue at those times.
        /// </summary>
        private void ShowMakers()
        {
            if (m_GraphCursorMarker != null)
            {
                PointF point;
                int markerNumber, lastIndex;

                if (m_GraphCursorMarker.Count > 0)
                {
                    point = new PointF((float)Convert.ToDouble(m_GraphCursorMarker.CursorTimeValue(1)), GetYValue(Convert.ToDouble(m_GraphCursorMarker.CursorTimeValue(1))));
                    m_markerTxt = "M1" + "\n" + m_GraphCursorMarker.CursorComment(DomainGraphBusinessLogic.CursorSubTypes.Marker_One);

                    markerNumber = 0;
                    lastIndex = -1;

                    // Add marker 1
                    markerNumber = 1;

                    // A marker reuses its annotation slot once it has one. Otherwise
                    // m_vertLinesCounter is pre-incremented to claim the next free slot, so a
                    // counter of 4 hands out slot 5.
                    if (m_marker1Index < 0)
                    {
                        lastIndex = ++m_vertLinesCounter;
                        m_marker1Index = lastIndex;
                    }
                    else lastIndex = m_marker1Index;

                    vertLinesIndex.Add("M1", lastIndex);
                    m_markerOneShowed = true;

                    // When M2 is already drawn, M1 goes to the front of m_markersCoord to keep the
                    // [M1, M2] order that RemoveMarker2 relies on. Otherwise it is simply
                    // appended.
                    if (m_markerTwoShowed)
                    {
                        m_markersCoord.Insert(0, point);
                        if (!IsDisposed)
                        {
                            // The UI change is posted with BeginInvoke onto the control's thread
                            // and is skipped once the panel is disposed, since BeginInvoke on a
                            // disposed control throws.
                            ultraLabel_markerLine1.BeginInvoke(new MethodInvoker(() => ultraLabel_markerLine1.Visible = true));
                        }
                    }
                    else
                        m_markersCoord.Add(point);

                    DrawVertLine(m_markerTxt, point.X, lastIndex);

                    m_addingMarker = false;
                    // m_markerCounter is kept in step with RemoveMarker2, which decrements it.
                    m_markerCounter++;
                    ShowMarkerValue(markerNumber);

                    if (!IsDisposed)
                    {
                        ultraExpandableGroupBox_markers.BeginInvoke(new MethodInvoker(() => ultraExpandableGroupBox_markers.Expanded = true));
                    }
                }

                // Marker 2 is restored only when exactly two rows were loaded.
                if (m_GraphCursorMarker.Count == 2)
                {
                    var point2 = new PointF((float)Convert.ToDouble(m_GraphCursorMarker.CursorTimeValue(2)), GetYValue(Convert.ToDouble(m_GraphCursorMarker.CursorTimeValue(2))));
                    m_markerTxt = "M2" + "\n" + m_GraphCursorMarker.CursorComment(DomainGraphBusinessLogic.CursorSubTypes.Marker_Two);

                    var markerNumber2 = 0;
                    var lastIndex2 = -1;

                    // Add marker 2
                    markerNumber2 = 2;

                    // M2 uses the same slot reuse rule as M1, taking the next counter value only
                    // when it has no slot yet.
                    if (m_marker2Index < 0)
                    {
                        lastIndex2 = ++m_vertLinesCounter;
                        m_marker2Index = lastIndex2;
                    }
                    else lastIndex2 = m_marker2Index;

                    vertLinesIndex.Add("M2", lastIndex2);

                    m_markerTwoShowed = true;

                    // The separator label is shown only when M1 is also on the chart.
                    if (!IsDisposed && m_markerOneShowed)
                        ultraLabel_markerLine1.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_markerLine1.Visible = true;
                        }));

                    // M2 is appended after M1, keeping the coordinate order that RemoveMarker2
                    // expects.
                    m_markersCoord.Add(point2);
                    DrawVertLine(m_markerTxt, point2.X, lastIndex2);
                    m_addingMarker = false;
                    m_markerCounter++;

                    ShowMarkerValue(markerNumber2);

                    if (!IsDisposed)
                        ultraExpandableGroupBox_markers.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraExpandableGroupBox_markers.Expanded = true;
                        }));
                }
            }
        }

        /// <summary>
        /// Delta cursors are restored only when exactly two rows exist. D1 uses the base slot and
        /// D2 the slot after it.
        /// </summary>
        private void ShowDeltaCursors()
        {
            if (m_GraphCursorDelta != null)
            {
                if (m_GraphCursorDelta.Count == 2)
                {
                    PointF delta1 = new PointF((float)Convert.ToDouble(m_GraphCursorDelta.CursorTimeValue(1)), GetYValue(Convert.ToDouble(m_GraphCursorDelta.CursorTimeValue(1))));
                    PointF delta2 = new PointF((float)Convert.ToDouble(m_GraphCursorDelta.CursorTimeValue(2)), GetYValue(Convert.ToDouble(m_GraphCursorDelta.CursorTimeValue(2))));

                    var lastIndex = -1;
                    var bNewVertLinesCounter = false;

                    // Add delta cursors
                    if (m_deltaOneIndex < 0)
                    {
                        // When a new base slot is claimed, the counter is advanced once more below
                        // to reserve D2's slot. A counter of 4 gives D1 slot 5 and D2 slot 6,
                        // leaving the counter at 6.
                        lastIndex = ++m_vertLinesCounter;
                        m_deltaOneIndex = lastIndex;
                        bNewVertLinesCounter = true;
                    }
                    else
                        lastIndex = m_deltaOneIndex;

                    DrawVertLine("D1", delta1.X, lastIndex);
                    DrawVertLine("D2", delta2.X, lastIndex + 1);

                    // The gap is D2 minus D1 as stored, so it is negative when D2 was saved left
                    // of D1.
                    m_deltaGap = delta2.X - delta1.X;

                    if (bNewVertLinesCounter)
                        m_vertLinesCounter++;

                    m_addingDeltaCursor = false;
                    m_deltaCursorShowed = true;

                    // Store the Delta Cursors coordinates
                    m_deltaCursorsCoord.Clear();
                    m_deltaCursorsCoord.Add(delta1);
                    m_deltaCursorsCoord.Add(delta2);

                    ShowDeltaValues();

                    if (!IsDisposed)
                        ultraExpandableGroupBox_DeltaCursors.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraExpandableGroupBox_DeltaCursors.Expanded = true;
                        }));
                }
            }
        }

        /// <summary>
        /// Draws one line per stored periodic row in consecutive slots labelled P1, P2 and so on,
        /// and records each point in m_periodicCursorsCoord.
        /// </summary>
        private void ShowPeriodicCursors()
        {
            if (m_GraphPeriodicCursor != null)
            {
                if (m_GraphPeriodicCursor.Count > 0)
                {
                    m_periodicCursorsCoord.Clear();

                    var lastIndex = -1;
                    var cursorNumber = 0;
                    var bNewVerLinesCounter = false;

                    // Add periodic cursors
                    cursorNumber = 1;

                    // A fresh base slot is claimed only the first time. On later calls the
                    // existing block starting at m_periodicOneIndex is overwritten.
                    if (m_periodicOneIndex < 0)
                    {
                        lastIndex = ++m_vertLinesCounter;
                        m_periodicOneIndex = lastIndex;
                        bNewVerLinesCounter = true;
                    }
                    else
                        lastIndex = m_periodicOneIndex;

                    foreach (var cursor in m_GraphPeriodicCursor.CursorList)
                    {
                        var val = Convert.ToSingle(cursor.CursorTimeValue);
                        PointF periodic1 = new PointF(val, GetYValue(val));

                        // lastIndex is post-incremented, so each row takes the next slot. After n
                        // rows, lastIndex is one past the last slot used.
                        DrawVertLine("P" + cursorNumber, val, lastIndex++);
                        cursorNumber++;

                        m_periodicCursorsCoord.Add(periodic1);
                    }

                    // For a new block, the counter is set to the last slot used. For example, a
                    // counter of 6 and three rows use slots 7, 8 and 9, leaving lastIndex at 10
                    // and the counter at 9.
                    if (bNewVerLinesCounter)
                        m_vertLinesCounter = lastIndex - 1;

                    // The spacing is measured from the first two drawn lines in the annotation
                    // array rather than from the stored rows.
                    m_periodicGap = (float)(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1] - pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex]);

                    ShowPeriodicValues();
                    m_addingPeriodicCursor = false;
                    m_periodicCursorShowed = true;
                }
            }
        }

        /// <summary>
        /// The bearing subtype is taken from the first stored row, and its label names the first
        /// line. Later lines are named B2, B3 and so on, the same keys RemoveBearingCursors
        /// removes.
        /// </summary>
        private void ShowBearingCursors()
        {
            if (m_GraphBearingCursor != null)
            {
                if (m_GraphBearingCursor.Count > 0)
                {
                    m_bearingCursor = (DomainGraphBusinessLogic.CursorSubTypes) m_GraphBearingCursor.CursorList[0].CursorSubType;
                    string BearingText = GetBearingCursorLabel(m_bearingCursor);
                    m_bearingCursorsCoord.Clear();

                    int lastIndex = -1;
                    var cursorNumber = 0;
                    var bNewVertLinesCounter = false;

                    // Add bearing cursors
                    if (m_bearingOneIndex < 0)
                    {
                        lastIndex = ++m_vertLinesCounter;
                        m_bearingOneIndex = lastIndex;
                        bNewVertLinesCounter = true;
                    }
                    else
                        lastIndex = m_bearingOneIndex;

                    foreach (var cursor in m_GraphBearingCursor.CursorList)
                    {
                        var val = Convert.ToSingle(cursor.CursorTimeValue);
                        PointF bearing1 = new PointF(val, GetYValue(val));

                        string str;
                        if (cursorNumber == 0)
                        {
                            str = BearingText;
                        }
                        else
                        {
                            // cursorNumber starts at 0 for the labelled first line, so the second
                            // line is "B2" and the third "B3".
                            str = $"B{cursorNumber + 1}";
                        }

                        // Bearing lines are drawn in a fixed RGB colour, unlike the other cursor
                        // kinds, which use DrawVertLine's default.
                        DrawVertLine(str, val, lastIndex++, Color.FromArgb(110, 50, 160));

                        cursorNumber++;

                        m_bearingCursorsCoord.Add(bearing1);
                    }

                    m_bearingCursorShowed = true;
                    // The first line's position and the spacing between the first two lines are
                    // read back from the chart annotations.
                    m_FirstBearingCursorPosX = (float)pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex];
                    m_bearingGap = (float)(pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + 1] - pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex]);
                    // Specifing where the vertical lines counter should continue

                    if (bNewVertLinesCounter)
                        m_vertLinesCounter = lastIndex - 1;

                    ShowBearingValues(BearingText);
                    m_addingBearingCursor = false;
                    // The bearing group box is set up with the restored subtype after the values
                    // are shown.
                    SetultraExpandableGroupBox_BearingCursors(m_bearingCursor, true);
                }
            }
        }

        /// <summary>
        /// Restores all loaded cursor kinds in a fixed order. Any failure is logged and then thrown
        /// again to the caller.
        /// </summary>
        private void ShowSavedCursors()
        {
            try
            {
                // Markers
                ShowMakers();
                // Delta
                ShowDeltaCursors();
                // Periodic
                ShowPeriodicCursors();
                // Bearing
                ShowBearingCursors();
            }
            catch (Exception err)
            {
                Log.Instance.LogMsg(err.Message, Log.Level.Error);
                throw err;
            }
        }

        #endregion Cursors Handling

        private void SaveModifiedTimesignal()
        {
            // Playback is stopped before the wave file stream is rewritten from MyYData.
            StopPlayback();
            m_WaveFile.ModifyWaveFileStream(MyYData, m_dynamicMeasurementNode.IsUltraSonic, m_isManual, m_amplification);
            var measurementBLL = new UltraWave_Suite.Measurement.MeasurementBusinessLogic(m_dynamicMeasurementNode);
            // The measurement is reloaded by ID so the indicator values computed from the modified
            // signal can be written into it.
            UltraWave_Suite.Measurement.MeasurementBase measurement = measurementBLL.RetrieveMeasurement(Convert.ToInt32(m_WaveFile.MeasurementID));
            measurement.MeasuredPrimeValue = m_indicator1Value;
            // Ultrasonic nodes take the extended measurement fields and accelerometer-extended
            // sensors take the accelero fields. For any other sensor kind, UpdateMeasurement is
            // not called in this method.
            if (m_dynamicMeasurementNode.IsUltraSonic)
            {
                // ReSharper disable once PossibleInvalidCastException
                ((UltraWave_Suite.Measurement.ExtendedMeasurement)measurement).MeasuredPeakValue = m_indicator2Value;
                ((UltraWave_Suite.Measurement.ExtendedMeasurement)measurement).RealPeakValue = m_indicator3Value;
                ((UltraWave_Suite.Measurement.ExtendedMeasurement)measurement).AttachedWaveFile = m_WaveFile;
                measurementBLL.UpdateMeasurement(measurement);
            }
            else if (m_dynamicMeasurementNode.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
            {
                // ReSharper disable once PossibleInvalidCastException
                ((UltraWave_Suite.Measurement.AcceleroDynamicMeasurement)measurement).RealPeakValue = m_indicator2Value;
                ((UltraWave_Suite.Measurement.AcceleroDynamicMeasurement)measurement).Speed = m_indicator4Value;
                ((UltraWave_Suite.Measurement.AcceleroDynamicMeasurement)measurement).AttachedWaveFile = m_WaveFile;
                measurementBLL.UpdateMeasurement(measurement);
            }

            // Clearing the flag means SaveCursors will not ask about saving the signal again until
            // it is modified once more.
            m_unsavedModifiedTimeSignal = false;
        }

        /// <summary>
        /// Opens the Y-range dialog preloaded with the chart's manual Y limits. The new limits are
        /// applied and the chart redrawn only when the dialog reports a change.
        /// </summary>
        private void tsYAxisValues_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_WaveFile == null) return;

                using var yValues = new frmYValues(DynamicMode.TimeDomain);
                yValues.MaxValue = pesgo1.PeGrid.Configure.ManualMaxY;
                yValues.MinValue = pesgo1.PeGrid.Configure.ManualMinY;

                yValues.ShowDialog();

                if (yValues.bChanged)
                {
                    pesgo1.PeGrid.Configure.ManualMaxY = yValues.MaxValue;
                    pesgo1.PeGrid.Configure.ManualMinY = yValues.MinValue;
                    pesgo1.PeFunction.ReinitializeResetImage();
                    pesgo1.Refresh();
                }
            }
            catch (Exception err)
            {
                // Any error is wrapped in a GARRALIAException that carries the class name and
                // method signature.
                throw new GARRALIAException(err.Message, nameof(TimeDomainPanel), nameof(tsYAxisValues_Click) + "(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Switches the panel out of widget mode. It gives the top row a fixed 54-pixel height and
        /// column 1 a width of 304, repositions the loading picture and shows the layout.
        /// </summary>
        public void ShowAsFull()
        {
            tableLayoutPanel1.RowStyles[0].SizeType = SizeType.Absolute;
            tableLayoutPanel1.RowStyles[0].Height = (float)54;
            tableLayoutPanel1.ColumnStyles[1].Width = (float)304;
            m_isShowedAsWidget = false;
            SetLoadingPicturePosition();
            tableLayoutPanel1.Visible = true;
            Refresh();
        }
    }
}
