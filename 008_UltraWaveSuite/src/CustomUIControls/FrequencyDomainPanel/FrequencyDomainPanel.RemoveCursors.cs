/*
 * Removes, restores and saves the cursors (markers, delta, periodic and bearing) and point
 * comments drawn on the frequency-domain chart `pesgo1`. Each Remove method first checks its own
 * "showed" flag. It then writes -999 into the chart annotation slots the cursor used. Only when
 * `userAction` is true does it delete the stored cursor through `DomainGraphBusinessLogic` and
 * redraw. Last, it drops the cursor's coordinates, its `vertLinesIndex` keys and its panel
 * controls. The Show methods claim annotation slots from the shared `m_vertLinesCounter` and post
 * UI changes with `BeginInvoke`. Saving and loading point comments apply opposite unit
 * conversions, so a comment saved and reloaded lands at the same chart position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.DomainGraphs;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.SystemConfig;

namespace UltraWave_Suite.CustomUIControls.FrequencyDomainPanel
{
    public partial class FrequencyDomainPanel
    {
        #region MARKER1

        /// <summary>
        /// Clears marker one; with `userAction` false only in-memory and on-screen state changes,
        /// so a caller can reset the panel without touching stored cursors.
        /// </summary>
        private void RemoveMarker1(bool userAction)
        {
            if (m_markerOneShowed)
            {
                // `m_marker1Index` itself is kept, so `ShowMarkers` reuses the same annotation
                // slot instead of taking a new one from `m_vertLinesCounter`.
                pesgo1.PeAnnotation.Line.XAxis[m_marker1Index] = -999;

                if (userAction)
                {
                    DomainGraphBusinessLogic domainGraphBusinessLogic = new DomainGraphBusinessLogic();

                    // The stored cursor type depends on the FFT mode: `None` maps to the ACC
                    // marker type, and any other special function maps to the VEL type. Saving
                    // must use the same mapping, or this delete misses the row.
                    if (m_SpecialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.None)
                    {
                        domainGraphBusinessLogic.DeleteGraphCursor(Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID),
                            Convert.ToInt32(m_measurementId), DomainGraphBusinessLogic.DomainGraphs.FreqDomain,
                            DomainGraphBusinessLogic.CursorTypes.Marker_FFT_ACC, DomainGraphBusinessLogic.CursorSubTypes.Marker_One);
                    }
                    else
                    {
                        domainGraphBusinessLogic.DeleteGraphCursor(Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID),
                            Convert.ToInt32(m_measurementId), DomainGraphBusinessLogic.DomainGraphs.FreqDomain,
                            DomainGraphBusinessLogic.CursorTypes.Marker_FFT_VEL, DomainGraphBusinessLogic.CursorSubTypes.Marker_One);
                    }

                    // Resets and repaints the chart so the -999 slot no longer shows; the non-user
                    // path leaves repainting to the caller.
                    pesgo1.PeFunction.ReinitializeResetImage();
                    pesgo1.Refresh();
                }

                m_markerOneShowed = false;
                // Assumes marker one is the first entry. `ShowMarkers` inserts M1 at position 0
                // when marker two is already present, which keeps this true. If the list is empty,
                // `RemoveAt` throws `ArgumentOutOfRangeException`.
                m_markersCoord.RemoveAt(0);
                // `Dictionary.Remove` returns false instead of throwing when the key is absent.
                vertLinesIndex.Remove("M1");
                // `m_markerCounter` is decremented per marker removed and incremented per marker
                // shown, so it tracks how many of the two markers are on screen.
                m_markerCounter--;
                ultraLabel_marker1_label.Visible = false;
                textBox_marker1_valueX.Visible = false;
                ultraLabel_marker1_unit_X.Visible = false;
                label_marker1_valueY.Visible = false;
                ultraLabel_marker1_unit_Y.Visible = false;
                btn_edit_marker1.Visible = false;
                ultraLabel_markerLine1.Visible = false;

                // The markers group collapses only once neither marker is left.
                if (!m_markerTwoShowed)
                {
                    ultraExpandableGroupBox_markers.Expanded = false;
                }
            }
        }
        #endregion

        #region MARKER2

        /// <summary>
        /// Mirrors `RemoveMarker1` for marker two, using `m_marker2Index` and the `Marker_Two`
        /// subtype.
        /// </summary>
        private void RemoveMarker2(bool userAction)
        {
            if (m_markerTwoShowed)
            {
                pesgo1.PeAnnotation.Line.XAxis[m_marker2Index] = -999;

                if (userAction)
                {
                    DomainGraphBusinessLogic domainGraphBusinessLogic = new DomainGraphBusinessLogic();

                    if (m_SpecialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.None)
                    {
                        domainGraphBusinessLogic.DeleteGraphCursor(Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID),
                            Convert.ToInt32(m_measurementId), DomainGraphBusinessLogic.DomainGraphs.FreqDomain,
                            DomainGraphBusinessLogic.CursorTypes.Marker_FFT_ACC, DomainGraphBusinessLogic.CursorSubTypes.Marker_Two);
                    }
                    else
                    {
                        domainGraphBusinessLogic.DeleteGraphCursor(Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID),
                            Convert.ToInt32(m_measurementId), DomainGraphBusinessLogic.DomainGraphs.FreqDomain,
                            DomainGraphBusinessLogic.CursorTypes.Marker_FFT_VEL, DomainGraphBusinessLogic.CursorSubTypes.Marker_Two);
                    }
                }

                m_markerTwoShowed = false;

                // Marker two is the second entry only while marker one is still listed. For
                // example, with M1 and M2 both present, Count is 2 and index 1 goes. With only M2
                // present, Count is 1 and index 0 goes.
                if (m_markersCoord.Count > 1)
                {
                    m_markersCoord.RemoveAt(1);
                }
                else
                {
                    m_markersCoord.RemoveAt(0);
                }

                vertLinesIndex.Remove("M2");
                m_markerCounter--;
                ultraLabel_marker2_label.Visible = false;
                textBox_marker2_valueX.Visible = false;
                ultraLabel_marker2_unit_X.Visible = false;
                label_marker2_valueY.Visible = false;
                ultraLabel_marker2_unit_Y.Visible = false;
                btn_edit_marker2.Visible = false;
                // Marker one's removal hides this same label, so it disappears as soon as either
                // marker goes.
                ultraLabel_markerLine1.Visible = false;

                if (!m_markerOneShowed)
                {
                    ultraExpandableGroupBox_markers.Expanded = false;
                }
            }
        }
        #endregion

        #region DELTA CURSOR

        /// <summary>
        /// Removes both delta lines together; they always occupy the two adjacent slots
        /// `m_deltaOneIndex` and `m_deltaOneIndex + 1` that `ShowDeltaCursors` allocates.
        /// </summary>
        private void RemoveDeltaCursors(bool userAction)
        {
            if (m_deltaCursorShowed)
            {
                pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] = -999;
                pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1] = -999;

                if (userAction)
                {
                    DomainGraphBusinessLogic domainGraphBusinessLogic = new DomainGraphBusinessLogic();

                    if (m_SpecialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.None)
                    {
                        // Two deletes are needed, one per subtype, because each delta line is
                        // stored as its own cursor row.
                        domainGraphBusinessLogic.DeleteGraphCursor(Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID),
                            Convert.ToInt32(m_measurementId), DomainGraphBusinessLogic.DomainGraphs.FreqDomain,
                            DomainGraphBusinessLogic.CursorTypes.Delta_FFT_ACC, DomainGraphBusinessLogic.CursorSubTypes.Delta_One);
                        domainGraphBusinessLogic.DeleteGraphCursor(Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID),
                            Convert.ToInt32(m_measurementId), DomainGraphBusinessLogic.DomainGraphs.FreqDomain,
                            DomainGraphBusinessLogic.CursorTypes.Delta_FFT_ACC, DomainGraphBusinessLogic.CursorSubTypes.Delta_Two);
                    }
                    else
                    {
                        domainGraphBusinessLogic.DeleteGraphCursor(Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID),
                            Convert.ToInt32(m_measurementId), DomainGraphBusinessLogic.DomainGraphs.FreqDomain,
                            DomainGraphBusinessLogic.CursorTypes.Delta_FFT_VEL, DomainGraphBusinessLogic.CursorSubTypes.Delta_One);
                        domainGraphBusinessLogic.DeleteGraphCursor(Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID),
                            Convert.ToInt32(m_measurementId), DomainGraphBusinessLogic.DomainGraphs.FreqDomain,
                            DomainGraphBusinessLogic.CursorTypes.Delta_FFT_VEL, DomainGraphBusinessLogic.CursorSubTypes.Delta_Two);
                    }

                    pesgo1.PeFunction.ReinitializeResetImage();
                    pesgo1.Refresh();
                }

                m_deltaCursorShowed = false;
                // Index 1 is removed before index 0. In the reverse order the list would shrink to
                // one entry first, and `RemoveAt(1)` would throw.
                m_deltaCursorsCoord.RemoveAt(1);
                m_deltaCursorsCoord.RemoveAt(0);
                vertLinesIndex.Remove("D2");
                vertLinesIndex.Remove("D1");

                // Hides every child of the delta panel rather than named controls, so any control
                // added to that panel is hidden here too.
                foreach (Control c in ultraExpandableGroupBoxPanel2.Controls)
                {
                    c.Visible = false;
                }

                ultraExpandableGroupBox_DeltaCursors.Expanded = false;
            }
        }
        #endregion

        #region PERIODIC CURSOR

        /// <summary>
        /// Periodic lines sit in `m_periodicCursorCount` contiguous slots starting at
        /// `m_periodicOneIndex`; each one is set to -999.
        /// </summary>
        private void RemovePeriodicCursors(bool userAction)
        {
            if (m_periodicCursorShowed)
            {
                for (int i = 0; i < m_periodicCursorCount; i++)
                {
                    pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + i] = -999;
                }

                if (userAction)
                {
                    DomainGraphBusinessLogic domainGraphBusinessLogic = new DomainGraphBusinessLogic();

                    if (m_SpecialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.None)
                    {
                        // Unlike the marker and delta deletes, this call passes no subtype, and
                        // one call covers all periodic lines.
                        domainGraphBusinessLogic.DeleteGraphCursor(Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID),
                            Convert.ToInt32(m_measurementId), DomainGraphBusinessLogic.DomainGraphs.FreqDomain,
                            DomainGraphBusinessLogic.CursorTypes.Periodic_FFT_ACC);
                    }
                    else
                    {
                        domainGraphBusinessLogic.DeleteGraphCursor(Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID),
                            Convert.ToInt32(m_measurementId), DomainGraphBusinessLogic.DomainGraphs.FreqDomain,
                            DomainGraphBusinessLogic.CursorTypes.Periodic_FFT_VEL);
                    }

                    pesgo1.PeFunction.ReinitializeResetImage();
                    pesgo1.Refresh();
                }

                m_periodicCursorShowed = false;
                m_periodicCursorsCoord.Clear();

                // Keys run from "P1" to "P<count>". With a count of 3, this removes "P3", "P2" and
                // "P1".
                for (var i = m_periodicCursorCount; i > 0; i--)
                {
                    vertLinesIndex.Remove("P" + i);
                }

                foreach (Control c in ultraExpandableGroupBoxPanel3.Controls)
                {
                    c.Visible = false;

                }

                ultraExpandableGroupBox_PeriodicCursors.Expanded = false;
            }
        }
        #endregion

        #region BEARING CURSORS

        /// <summary>
        /// Bearing lines also occupy contiguous slots from `m_bearingOneIndex`, and their
        /// modulation cursors are removed with them.
        /// </summary>
        private void RemoveBearingCursors(bool userAction)
        {
            if (m_bearingCursorShowed)
            {
                for (int i = 0; i < m_bearingCursorCount; i++)
                {
                    pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + i] = -999;
                }

                // Runs whether or not `userAction` is set, before any stored bearing rows are
                // deleted.
                RemoveModulationCursors();

                if (userAction)
                {
                    DomainGraphBusinessLogic domainGraphBusinessLogic = new DomainGraphBusinessLogic();

                    if (m_SpecialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.None)
                    {
                        domainGraphBusinessLogic.DeleteGraphCursor(Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID),
                            Convert.ToInt32(m_measurementId), DomainGraphBusinessLogic.DomainGraphs.FreqDomain,
                            DomainGraphBusinessLogic.CursorTypes.Bearing_FFT_ACC);
                    }
                    else
                    {
                        domainGraphBusinessLogic.DeleteGraphCursor(Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID),
                            Convert.ToInt32(m_measurementId), DomainGraphBusinessLogic.DomainGraphs.FreqDomain,
                            DomainGraphBusinessLogic.CursorTypes.Bearing_FFT_VEL);
                    }

                    pesgo1.PeFunction.ReinitializeResetImage();
                    pesgo1.Refresh();
                }

                m_bearingCursorShowed = false;
                m_bearingCursorsCoord.Clear();

                // The first bearing line is keyed by the label `GetBearingCursorLabel` derives
                // from `m_bearingCursor`, and the rest are keyed "B2" to "B<count>".
                // `m_bearingCursor` must therefore still hold its subtype here; it is reset a few
                // lines below. With a count of 4, this removes the label key, then "B4", "B3" and
                // "B2".
                var cursor = GetBearingCursorLabel(m_bearingCursor);
                vertLinesIndex.Remove(cursor);

                for (var i = m_bearingCursorCount; i > 1; i--)
                {
                    vertLinesIndex.Remove("B" + i);
                }

                foreach (Control c in ultraExpandableGroupBoxPanel6.Controls)
                {
                    c.Visible = false;
                }

                ultraExpandableGroupBox_BearingCursors.Expanded = false;
                // Cleared after the label lookup above and before `CheckTootipMenuItem`, which
                // then sees no bearing subtype selected.
                m_bearingCursor = DomainGraphBusinessLogic.CursorSubTypes.None;
                CheckTootipMenuItem();

                // The bearing speed on `m_RPMComboBox` is removed only on user action, so an
                // internal reset keeps the RPM that was set.
                if (userAction)
                {
                    //	Remove the RPM handled when the user unloaded the bearings
                    m_RPMComboBox.RemoveMeasurementBearingSpeed();
                }
            }
        }
        #endregion

        #region POINT COMMENTS

        /// <summary>
        /// Deletes all stored peak comments for the current wave file and FFT function, then clears
        /// them from the chart. Local state changes only if the store reports success.
        /// </summary>
        private void RemovePointComments()
        {
            try
            {
                // A null wave file means there is nothing stored to delete, and the method does
                // nothing.
                WaveFile wf = new MeasurementBusinessLogic(m_dynamicMeasurementNode).RetrieveMeasurementWaveFile(m_measurementId, false);
                DomainGraphBusinessLogic domainBL = new DomainGraphBusinessLogic();

                if (wf != null)
                {
                    // The FFT function is passed as its hash code, the same key
                    // `SavePointComments` uses, so both work on the same set of comments.
                    if (domainBL.DeletePeakComments(Convert.ToInt32(wf.WaveFileID), m_SpecialFFTFunction.GetHashCode()))
                    {
                        for (int i = 0; i < m_pointCommentsList.Count; i++)
                        {
                            // `m_pointCommentsList` holds graph-annotation indices
                            // (`PeAnnotation.Graph`), not the vertical-line slots used by the
                            // cursors above.
                            pesgo1.PeAnnotation.Graph.X[m_pointCommentsList[i]] = -999;
                        }

                        pesgo1.PeFunction.ReinitializeResetImage();
                        pesgo1.Refresh();
                        // Resetting `m_commentCounter` to zero stops
                        // `toolStripSplitButton1_ButtonClick` from counting comments that are
                        // already gone.
                        m_commentCounter = 0;
                        m_pointCommentsList.Clear();
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors are reported and logged here, not rethrown, so callers continue after a
                // failed delete.
                MessageBox.Show(exc.Message, _ResManager.GetString("String1", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(exc.Message, Log.Level.Error);
            }
        }
        #endregion

        /// <summary>
        /// Each Remove method checks its own "showed" flag, so calling all of them is harmless when
        /// only some cursors exist. Bearing removal comes last and also clears modulation cursors.
        /// </summary>
        private void RemoveAllCursors(bool userAction)
        {
            RemoveMarker1(userAction);
            RemoveMarker2(userAction);
            RemoveDeltaCursors(userAction);
            RemovePeriodicCursors(userAction);
            RemoveBearingCursors(userAction);

            // For a user action with a measurement node, this runs one more delete keyed only by
            // category and measurement, with no graph or cursor type.
            if (userAction && m_dynamicMeasurementNode != null)
            {
                DomainGraphBusinessLogic domainGraphBusinessLogic = new DomainGraphBusinessLogic();

                // Runs after all five per-type deletes.
                domainGraphBusinessLogic.DeleteGraphCursor(Convert.ToInt32(m_dynamicMeasurementNode.CategoryDetail.CategoryID),
                        Convert.ToInt32(m_measurementId));
            }
        }

        /// <summary>
        /// Prompts only when at least one cursor is showing, and removes cursors but leaves point
        /// comments in place.
        /// </summary>
        private void removeAllCursorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Point comments are not part of this check, so comments alone produce no prompt.
                if (m_markerOneShowed || m_markerTwoShowed || m_deltaCursorShowed || m_periodicCursorShowed || m_bearingCursorShowed)
                {
                    DialogResult dr = MessageBox.Show(_ResManager.GetString("String18", BLShared.CurrentUICulture), _ResManager.GetString("String19", BLShared.CurrentUICulture), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (dr == DialogResult.Yes)
                    {
                        RemoveAllCursors(true);
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, _ResManager.GetString("String2", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(exc.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Like the menu item, but it also counts point comments and, once confirmed, removes them
        /// after the cursors.
        /// </summary>
        private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
        {
            try
            {
                if (m_markerOneShowed || m_markerTwoShowed || m_deltaCursorShowed || m_periodicCursorShowed || m_bearingCursorShowed || m_commentCounter > 0)
                {
                    DialogResult dr = MessageBox.Show(_ResManager.GetString("String18", BLShared.CurrentUICulture), _ResManager.GetString("String19", BLShared.CurrentUICulture), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (dr == DialogResult.Yes)
                    {
                        RemoveAllCursors(true);
                        RemovePointComments();
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, _ResManager.GetString("String2", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(exc.Message, Log.Level.Error);
            }
        }


        #region SAVE COMMENTS AND CURSORS

        /// <summary>
        /// Comments are saved before cursors. `SavePointComments` catches its own errors, so
        /// `SaveCursors` still runs if saving comments fails.
        /// </summary>
        private void tsSaveAll_Click(object sender, EventArgs e)
        {
            try
            {
                SavePointComments();
                SaveCursors();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, _ResManager.GetString("String1", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(exc.Message, Log.Level.Error);
            }
        }
        #endregion 

        #region PEG POINT COMMENTS

        /// <summary>
        /// Replaces the stored peak comments for this wave file with the ones currently on the
        /// chart. Chart values are converted back to stored units: X is divided by 1000 and, for
        /// CPM, by 60; Y is divided by the acceleration or velocity unit factor.
        /// </summary>
        private void SavePointComments()
        {
            try
            {
                MeasurementBusinessLogic measurementBL = new MeasurementBusinessLogic(m_dynamicMeasurementNode);
                WaveFile wf = measurementBL.RetrieveMeasurementWaveFile(m_measurementId, false);

                if (wf == null) return;

                DomainGraphBusinessLogic domainBL = new DomainGraphBusinessLogic();
                MeasurementBusinessLogic categoryBL = new MeasurementBusinessLogic(Convert.ToInt32(wf.CategoryID));
                // Stays 1 unless the category's sensor type is `Accelerometer_Extended` and a
                // matching unit setting is found.
                double axisY = 1;

                if (categoryBL.CurrentType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                {
                    if (m_SpecialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.VibrationVelocity)
                    {
                        SysConfigBusinessLogic sysConfigBL = new SysConfigBusinessLogic();
                        var value = sysConfigBL.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.VelocityUnit);
                        
                        // An empty setting skips the `Convert.ToInt32` call that would otherwise
                        // throw on it; any unit other than inch per second keeps the factor of 1.
                        if (value != string.Empty && Convert.ToInt32(value) == (int)SensorBusinessLogic.VelocityUnits.InchPerSecond)
                        {
                            axisY = BLShared.InchesPerSec;
                        }
                    }
                    else
                    {
                        SysConfigBusinessLogic sysConfigBL = new SysConfigBusinessLogic();
                        var value = sysConfigBL.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.AccelerationUnit);

                        if (value != string.Empty)
                        {
                            // Only the two listed units change the factor; any other stored
                            // acceleration unit leaves it at 1.
                            switch ((SensorBusinessLogic.AccelerationUnits)(Convert.ToInt32(value)))
                            {
                                case SensorBusinessLogic.AccelerationUnits.MillimeterPerSecSquared:
                                    {
                                        axisY = BLShared.MillimeterPerSecSquared;
                                        break;
                                    }

                                case SensorBusinessLogic.AccelerationUnits.InchPerSecSquared:
                                    {
                                        axisY = BLShared.InchPerSecSquared;
                                        break;
                                    }
                            }
                        }
                    }
                }

                int unitMultiplyer = 1;

                // Matches the factor `ShowSavedPointComments` multiplies by, so the X conversion
                // round-trips.
                if (m_FrequencyUnitType != string.Empty && Convert.ToInt32(m_FrequencyUnitType) == (int)SensorBusinessLogic.FrequencyUnits.CPM)
                {
                    unitMultiplyer = 60;
                }

                // Deletes before writing, so saving overwrites rather than appends. If the delete
                // reports failure, nothing is written and the old comments stay.
                if (domainBL.DeletePeakComments(Convert.ToInt32(wf.WaveFileID), m_SpecialFFTFunction.GetHashCode()))
                {
                    for (int i = 0; i < m_pointCommentsList.Count; i++)
                    {
                        double axisX = pesgo1.PeAnnotation.Graph.X[m_pointCommentsList[i]];
                        double yValueY = pesgo1.PeAnnotation.Graph.Y[m_pointCommentsList[i]];
                        string text = pesgo1.PeAnnotation.Graph.Text[m_pointCommentsList[i]];

                        // Worked example: a comment at chart X 180000 in CPM is stored as 180000 /
                        // 60 / 1000 = 3, and in Hz as 180000 / 1000 = 180. The two zero arguments
                        // are written as given and the text is trimmed.
                        domainBL.SavePeakComment(Convert.ToInt32(wf.WaveFileID), (axisX / unitMultiplyer) / 1000, yValueY / axisY, 0, 0, text.Trim(), m_SpecialFFTFunction.GetHashCode());
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, _ResManager.GetString("String1", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(exc.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Draws the comments in `m_CmtList` onto the chart, using the reverse of the conversions
        /// in `SavePointComments`. For example, a stored X of 3 becomes 3 * 1000 * 60 = 180000 when
        /// the frequency unit is CPM.
        /// </summary>
        private void ShowSavedPointComments(SensorBusinessLogic.SensorGroups type)
        {
            try
            {
                if (m_CmtList != null)
                {
                    double axisY = 1;

                    // An empty list skips the settings lookups; the loop below then draws nothing.
                    if (m_CmtList.Count() > 0 && type == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                    {
                        if (m_SpecialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.VibrationVelocity)
                        {
                            SysConfigBusinessLogic sysConfigBL = new SysConfigBusinessLogic();
                            var value = sysConfigBL.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.VelocityUnit);

                            if (value != string.Empty && Convert.ToInt32(value) == (int)SensorBusinessLogic.VelocityUnits.InchPerSecond)
                            {
                                axisY = BLShared.InchesPerSec;
                            }
                        }
                        else
                        {
                            SysConfigBusinessLogic sysConfigBL = new SysConfigBusinessLogic();
                            var value = sysConfigBL.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.AccelerationUnit);

                            if (value != string.Empty)
                            {
                                switch ((SensorBusinessLogic.AccelerationUnits)(Convert.ToInt32(value)))
                                {
                                    case SensorBusinessLogic.AccelerationUnits.MillimeterPerSecSquared:
                                        {
                                            axisY = BLShared.MillimeterPerSecSquared;
                                            break;
                                        }

                                    case SensorBusinessLogic.AccelerationUnits.InchPerSecSquared:
                                        {
                                            axisY = BLShared.InchPerSecSquared;
                                            break;
                                        }
                                }
                            }
                        }
                    }

                    int unitMultiplyer = 1;

                    if (m_FrequencyUnitType != string.Empty && Convert.ToInt32(m_FrequencyUnitType) == (int)SensorBusinessLogic.FrequencyUnits.CPM)
                    {
                        unitMultiplyer = 60;
                    }

                    for (int i = 0; i < m_CmtList.Count; i++)
                    {
                        // Each comment takes the current `m_vertLinesCounter` as its annotation
                        // index. That index is recorded in `m_pointCommentsList` so removal and
                        // saving can find the comment again, and the counter then advances.
                        DrawAnnotation(m_CmtList[i].CommentText, Convert.ToDouble(m_CmtList[i].PeakXCordinate) * 1000 * unitMultiplyer, Convert.ToDouble(m_CmtList[i].PeakYCordinate) * axisY, m_vertLinesCounter);
                        m_addingAnnotation = false;
                        m_commentCounter++;
                        m_pointCommentsList.Add(m_vertLinesCounter);
                        m_vertLinesCounter++;
                    }
                }
            }
            catch (Exception exc)
            {
                // Unlike the other methods here, this one wraps and rethrows the exception,
                // leaving the report to its caller.
                throw new GARRALIAException(exc.Message, "FrequencyDomainPanel", "ShowSavedPointComments()");
            }
        }
        #endregion

        #region PEG MARKERS

        /// <summary>
        /// Restores marker one when `m_GraphCursorMarker` holds at least one cursor, and marker two
        /// when it holds exactly two. Each marker's point pairs its stored X value with `GetYValue`
        /// at that X.
        /// </summary>
        private void ShowMarkers()
        {
            if (m_GraphCursorMarker != null)
            {
                if (m_GraphCursorMarker.Count > 0)
                {
                    PointF p = new PointF((float)System.Convert.ToDouble(m_GraphCursorMarker.CursorTimeValue(1)), GetYValue(System.Convert.ToDouble(m_GraphCursorMarker.CursorTimeValue(1))));
                    m_markerTxt = "M1" + "\n" + m_GraphCursorMarker.CursorComment(DomainGraphBusinessLogic.CursorSubTypes.Marker_One);
                    int unitType = 0;
                    int m1 = -1;

                    // Both markers pass their CPM value member as the unit type to
                    // `ShowMarkerValue`.
                    unitType = (int)MarkerOneValue.M1_cpm;

                    // A negative index means the marker never had a slot, so it takes the next
                    // `m_vertLinesCounter` value (pre-incremented). Otherwise the earlier slot is
                    // reused, since removal keeps the index.
                    if (m_marker1Index < 0)
                    {
                        m1 = ++m_vertLinesCounter;
                        m_marker1Index = m1;
                    }
                    else
                    {
                        m1 = m_marker1Index;
                    }

                    // `Dictionary.Add` throws if "M1" is already a key, so `RemoveMarker1` has to
                    // run before marker one is shown again.
                    vertLinesIndex.Add("M1", m1);
                    m_markerOneShowed = true;

                    // Inserting at position 0 keeps marker one ahead of an existing marker two in
                    // `m_markersCoord`, which the removal methods rely on.
                    if (m_markerTwoShowed)
                    {
                        m_markersCoord.Insert(0, p);

                        if (!this.IsDisposed)
                        {
                            // `BeginInvoke` queues the visibility change on the control's UI
                            // thread and returns at once. The `IsDisposed` check avoids posting to
                            // a control that has been disposed.
                            ultraLabel_markerLine1.BeginInvoke(new MethodInvoker(delegate()
                            {
                                ultraLabel_markerLine1.Visible = true;
                            }));
                        }
                    }
                    else
                    {
                        m_markersCoord.Add(p);
                    }

                    DrawVertLine(m_markerTxt, p.X, m1);
                    m_addingMarker = false;
                    m_markerCounter++;
                    ShowMarkerValue(unitType);

                    if (!this.IsDisposed)
                    { 
                        ultraExpandableGroupBox_markers.BeginInvoke(new MethodInvoker(delegate()
                        {
                            ultraExpandableGroupBox_markers.Expanded = true;
                        }));
                    }
                }

                // Reached in addition to the block above, so with two cursors both markers are
                // drawn in order.
                if (m_GraphCursorMarker.Count == 2)
                {
                    PointF p = new PointF((float)System.Convert.ToDouble(m_GraphCursorMarker.CursorTimeValue(2)), GetYValue(System.Convert.ToDouble(m_GraphCursorMarker.CursorTimeValue(2))));
                    m_markerTxt = "M2" + "\n" + m_GraphCursorMarker.CursorComment(DomainGraphBusinessLogic.CursorSubTypes.Marker_Two);
                    int unitType = 0;
                    int m2 = -1;

                    unitType = (int)MarkerOneValue.M2_cpm;

                    if (m_marker2Index < 0)
                    {
                        m2 = ++m_vertLinesCounter;
                        m_marker2Index = m2;
                    }
                    else
                    {
                        m2 = m_marker2Index;
                    }

                    vertLinesIndex.Add("M2", m2);
                    m_markerTwoShowed = true;

                    // The line label is shown only when marker one is also present.
                    if (!this.IsDisposed && m_markerOneShowed)
                    {
                        ultraLabel_markerLine1.BeginInvoke(new MethodInvoker(delegate()
                        {
                            ultraLabel_markerLine1.Visible = true;
                        }));
                    }

                    // Always appended; when marker one exists it is already at position 0, so
                    // marker two ends up at position 1.
                    m_markersCoord.Add(p);
                    DrawVertLine(m_markerTxt, p.X, m2);
                    m_addingMarker = false;
                    m_markerCounter++;
                    ShowMarkerValue(unitType);

                    if (!this.IsDisposed)
                    {
                        ultraExpandableGroupBox_markers.BeginInvoke(new MethodInvoker(delegate()
                        {
                            ultraExpandableGroupBox_markers.Expanded = true;
                        }));
                    }
                }
            }
        }
        #endregion

 


        #region PEG DELTA CURSORS

        /// <summary>
        /// Restores the delta pair only when exactly two cursors are stored.
        /// </summary>
        private void ShowDeltaCursors()
        {
            if (m_GraphCursorDelta != null)
            {
                if (m_GraphCursorDelta.Count == 2)
                {
                    PointF d1 = new PointF((float)System.Convert.ToDouble(m_GraphCursorDelta.CursorTimeValue(1)), GetYValue(System.Convert.ToDouble(m_GraphCursorDelta.CursorTimeValue(1))));
                    PointF d2 = new PointF((float)System.Convert.ToDouble(m_GraphCursorDelta.CursorTimeValue(2)), GetYValue(System.Convert.ToDouble(m_GraphCursorDelta.CursorTimeValue(2))));

                    int deltaIndex = -1;
                    bool newIndex = false;

                    // A new pair takes two adjacent slots. For example, with `m_vertLinesCounter`
                    // at 5, D1 gets 6, D2 gets 7, and the extra increment below leaves the counter
                    // at 7, so the next allocation starts at 8.
                    if (m_deltaOneIndex < 0)
                    {
                        deltaIndex = ++m_vertLinesCounter;
                        m_deltaOneIndex = deltaIndex;
                        newIndex = true;
                    }
                    else
                    {
                        deltaIndex = m_deltaOneIndex;
                    }

                    DrawVertLine("D1", d1.X, deltaIndex);
                    DrawVertLine("D2", d2.X, deltaIndex + 1);

                    // The gap is signed, so it is negative when the second cursor lies left of the
                    // first.
                    m_deltaGap = d2.X - d1.X;

                    if (newIndex)
                    {
                        m_vertLinesCounter++;
                    }

                    m_addingDeltaCursor = false;
                    m_deltaCursorShowed = true;
                    // Cleared first so that repeated calls leave exactly two entries, the shape
                    // `RemoveDeltaCursors` removes.
                    m_deltaCursorsCoord.Clear();
                    m_deltaCursorsCoord.Add(d1);
                    m_deltaCursorsCoord.Add(d2);
                    ShowDeltaValues();

                    if (!this.IsDisposed)
                    {
                        ultraExpandableGroupBox_DeltaCursors.BeginInvoke(new MethodInvoker(delegate()
                        {
                            ultraExpandableGroupBox_DeltaCursors.Expanded = true;
                        }));
                    }
                }
            }
        }
        #endregion
    }
}
