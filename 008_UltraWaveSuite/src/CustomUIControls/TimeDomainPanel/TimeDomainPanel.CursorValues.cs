/*
 * Displays and moves the chart's measurement cursors on the time-domain panel: a D1/D2 delta pair
 * plus periodic and bearing cursor sets, whose panels show six cursors each. The Move methods
 * place the later cursors of a set at a fixed gap after the first one on the ProEssentials chart's
 * annotation lines. They then rebuild the matching coordinate list from each X and its Y from
 * GetYValue, redraw the chart and call the matching Show method. The Show methods write captions,
 * X and Y values, units, the gap and its reciprocal into the side panels, sending control updates
 * to the UI thread. SetDeltaCursorPositionX snaps a typed X position to the nearer of two
 * neighbouring chart points before moving the delta cursors.
 */
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Infragistics.Win.Misc;
using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.CustomUIControls.TimeDomainPanel
{
    public partial class TimeDomainPanel : UserControl
    {
        /// <summary>
        /// Queues every update for the delta-cursor panel onto each control's owning thread through
        /// BeginInvoke, so it can be called from a worker thread; the calls return at once and run
        /// later in queued order. The lambdas read m_deltaCursorsCoord when they run, not when they
        /// are queued, so they show whatever coordinates the list holds at that moment. The
        /// disposed check skips all of this once the control is torn down.
        /// </summary>
        private void ShowDeltaValues()
        {
            if (!this.IsDisposed)
            {
                ultraLabel_delta1_label.BeginInvoke(new MethodInvoker(() => ultraLabel_delta1_label.Text = "D1"), null);
                ultraLabel_delta1_label.BeginInvoke(new MethodInvoker(() => ultraLabel_delta1_label.Visible = true), null);

                ultraLabel_delta2_label.BeginInvoke(new MethodInvoker(() => ultraLabel_delta2_label.Text = "D2"), null);
                ultraLabel_delta2_label.BeginInvoke(new MethodInvoker(() => ultraLabel_delta2_label.Visible = true), null);

                // X values use "0.###", which gives up to three decimals and drops trailing zeros,
                // so 1.5 shows as "1.5". Y values use "0.##".
                textBox_delta1_valueX.BeginInvoke(new MethodInvoker(() => textBox_delta1_valueX.Text = m_deltaCursorsCoord[0].X.ToString("0.###")), null);
                textBox_delta1_valueX.BeginInvoke(new MethodInvoker(() => textBox_delta1_valueX.Visible = true), null);

                btn_edit_delta1.BeginInvoke(new MethodInvoker(() => btn_edit_delta1.Visible = true), null);

                textBox_delta2_valueX.BeginInvoke(new MethodInvoker(() => textBox_delta2_valueX.Text = m_deltaCursorsCoord[1].X.ToString("0.###")), null);
                textBox_delta2_valueX.BeginInvoke(new MethodInvoker(() => textBox_delta2_valueX.Visible = true), null);

                label_delta1_valueY.BeginInvoke(new MethodInvoker(() => label_delta1_valueY.Text = m_deltaCursorsCoord[0].Y.ToString("0.##")), null);
                label_delta1_valueY.BeginInvoke(new MethodInvoker(() => label_delta1_valueY.Visible = true), null);

                label_delta2_valueY.BeginInvoke(new MethodInvoker(() => label_delta2_valueY.Text = m_deltaCursorsCoord[1].Y.ToString("0.##")), null);
                label_delta2_valueY.BeginInvoke(new MethodInvoker(() => label_delta2_valueY.Visible = true), null);

                // The X unit is resource String22 in the current UI culture, and both delta rows
                // share it.
                ultraLabel_delta1_unit_X.BeginInvoke(new MethodInvoker(() => ultraLabel_delta1_unit_X.Text = this._ResManager.GetString("String22", BLShared.CurrentUICulture)), null);
                ultraLabel_delta1_unit_X.BeginInvoke(new MethodInvoker(() => ultraLabel_delta1_unit_X.Visible = true), null);

                ultraLabel_delta2_unit_X.BeginInvoke(new MethodInvoker(() => ultraLabel_delta2_unit_X.Text = this._ResManager.GetString("String22", BLShared.CurrentUICulture)), null);
                ultraLabel_delta2_unit_X.BeginInvoke(new MethodInvoker(() => ultraLabel_delta2_unit_X.Visible = true), null);

                // The Y unit depends on the measurement node: resource String23 for ultrasonic
                // nodes, otherwise the literal "g".
                if (m_dynamicMeasurementNode.IsUltraSonic)
                {
                    ultraLabel_delta1_unit_Y.BeginInvoke(new MethodInvoker(() => ultraLabel_delta1_unit_Y.Text = this._ResManager.GetString("String23", BLShared.CurrentUICulture)), null);
                    ultraLabel_delta2_unit_Y.BeginInvoke(new MethodInvoker(() => ultraLabel_delta2_unit_Y.Text = this._ResManager.GetString("String23", BLShared.CurrentUICulture)), null);
                }
                else
                {
                    ultraLabel_delta1_unit_Y.BeginInvoke(new MethodInvoker(() => ultraLabel_delta1_unit_Y.Text = "g"), null);
                    ultraLabel_delta2_unit_Y.BeginInvoke(new MethodInvoker(() => ultraLabel_delta2_unit_Y.Text = "g"), null);
                }

                ultraLabel_delta1_unit_Y.BeginInvoke(new MethodInvoker(() => ultraLabel_delta1_unit_Y.Visible = true), null);
                ultraLabel_delta2_unit_Y.BeginInvoke(new MethodInvoker(() => ultraLabel_delta2_unit_Y.Visible = true), null);

                ultraLabel_deltaLine1.BeginInvoke(new MethodInvoker(() => ultraLabel_deltaLine1.Visible = true), null);

                ultraLabel_deltaCursor_deltaT.BeginInvoke(new MethodInvoker(() => ultraLabel_deltaCursor_deltaT.Visible = true), null);
                // The time gap is the absolute X difference, so it does not matter which cursor
                // lies further left; D1 at 0.75 and D2 at 0.5 give 0.25.
                textBox_deltaCursor_deltaT_value.BeginInvoke(new MethodInvoker(() => textBox_deltaCursor_deltaT_value.Text = Math.Abs(m_deltaCursorsCoord[1].X - m_deltaCursorsCoord[0].X).ToString("0.###")), null);
                textBox_deltaCursor_deltaT_value.BeginInvoke(new MethodInvoker(() => textBox_deltaCursor_deltaT_value.Visible = true), null);

                btn_edit_deltaCursor_deltaFreq.BeginInvoke(new MethodInvoker(() => btn_edit_deltaCursor_deltaFreq.Visible = true), null);

                ultraLabel_deltaCursor_deltaT_Unit.BeginInvoke(new MethodInvoker(() => ultraLabel_deltaCursor_deltaT_Unit.Visible = true), null);
                ultraLabel_deltaCursor_deltaF.BeginInvoke(new MethodInvoker(() => ultraLabel_deltaCursor_deltaF.Visible = true), null);
                ultraLabel_deltaCursor_deltaF_value.BeginInvoke(new MethodInvoker(() => ultraLabel_deltaCursor_deltaF_value.Visible = true), null);
                // The frequency shown is the reciprocal of that same gap, so a gap of 0.25 shows
                // "4".
                ultraLabel_deltaCursor_deltaF_value.BeginInvoke(new MethodInvoker(() => ultraLabel_deltaCursor_deltaF_value.Text = (1 / Math.Abs(m_deltaCursorsCoord[1].X - m_deltaCursorsCoord[0].X)).ToString("0.###")), null);
                ultraLabel_deltaCursor_deltaF_unit.BeginInvoke(new MethodInvoker(() => ultraLabel_deltaCursor_deltaF_unit.Visible = true), null);
            }
        }

        private string SetDeltaCursorPositionX(string cursorName, string positionString)
        {
            double vx1 = 0d, vx2 = 0d;
            int posIndex;
            double ret_value = Convert.ToDouble(positionString);

            if (cursorName.Contains("D1"))
            {
                // Dividing by pointsec and truncating gives an index; the cells at that index and
                // the next one are the two candidates. With pointsec 0.5 and input 1.3 the index
                // is 2. If those cells hold 1.0 and 1.5, then 0.3 is not less than 0.2, so the
                // cursor snaps to 1.5.
                posIndex = (int)(ret_value / pointsec);
                Api.PEvgetcellW(pesgo1.PeSpecial.HObject, SpecialSequenceArrayProperty, posIndex, ref vx1);
                Api.PEvgetcellW(pesgo1.PeSpecial.HObject, SpecialSequenceArrayProperty, posIndex + 1, ref vx2);
                // Because the test is strictly less-than, a position exactly halfway goes to the
                // upper point vx2.
                if (ret_value - vx1 < vx2 - ret_value)
                {
                    // D1 is moved by writing its annotation X directly before MoveDeltaCursors
                    // runs.
                    pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] = vx1;
                    ret_value = vx1;
                    MoveDeltaCursors();
                }
                else
                {
                    pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] = vx2;
                    ret_value = vx2;
                    MoveDeltaCursors();
                }

                // The displayed values come from m_deltaCursorsCoord after MoveDeltaCursors, not
                // from ret_value.
                this.textBox_delta1_valueX.Text = m_deltaCursorsCoord[0].X.ToString("0.###");
                this.textBox_delta2_valueX.Text = m_deltaCursorsCoord[1].X.ToString("0.###");
                this.label_delta1_valueY.Text = m_deltaCursorsCoord[0].Y.ToString("0.##");
                this.label_delta2_valueY.Text = m_deltaCursorsCoord[1].Y.ToString("0.##");

                // Formatting and parsing back rounds D1's X to three decimals before it is stored,
                // so 1.23456 is stored as 1.235.
                this.m_cursorTextBoxValue = Convert.ToDouble(this.textBox_delta1_valueX.Text);
            }
            else if (cursorName.Contains("D2"))
            {
                posIndex = (int)(ret_value / pointsec);
                Api.PEvgetcellW(pesgo1.PeSpecial.HObject, SpecialSequenceArrayProperty, posIndex, ref vx1);
                Api.PEvgetcellW(pesgo1.PeSpecial.HObject, SpecialSequenceArrayProperty, posIndex + 1, ref vx2);
                if (ret_value - vx1 < vx2 - ret_value)
                {
                    // D2's annotation X is not written here. Instead its offset from D1's current
                    // annotation X is stored in m_deltaGap before MoveDeltaCursors; a snapped 2.0
                    // with D1 at 1.5 stores 0.5.
                    this.m_deltaGap = (float)(vx1 - pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex]);
                    ret_value = vx1;
                    MoveDeltaCursors();
                }
                else
                {
                    this.m_deltaGap = (float)(vx2 - pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex]);
                    ret_value = vx2;
                    MoveDeltaCursors();
                }

                this.textBox_delta1_valueX.Text = m_deltaCursorsCoord[0].X.ToString("0.###");
                this.textBox_delta2_valueX.Text = m_deltaCursorsCoord[1].X.ToString("0.###");
                this.label_delta1_valueY.Text = m_deltaCursorsCoord[0].Y.ToString("0.##");
                this.label_delta2_valueY.Text = m_deltaCursorsCoord[1].Y.ToString("0.##");

                // As in the D1 branch, the value stored is D1's displayed X, even though D2 was
                // the cursor moved.
                this.m_cursorTextBoxValue = Convert.ToDouble(this.textBox_delta1_valueX.Text);
            }

            ((FunctionItems)pesgo1.PeFunction).ReinitializeResetImage();
            ((Control)pesgo1).Refresh();

            // The returned text is the snapped point, so it can differ from positionString.
            return ret_value.ToString("0.###");
        }

        /// <summary>
        /// Places the periodic cursors at equal spacing after the first one, rebuilds
        /// m_periodicCursorsCoord, redraws the chart and fills the panel. Any exception, including
        /// one thrown by ShowPeriodicValues, is shown in a message box titled with resource String1
        /// and logged at error level instead of being passed on.
        /// </summary>
        private void MovePeriodicCursors()
        {
            try
            {
                // Cursor i is placed at first + m_periodicGap * i, computed in float. With the
                // first cursor at 0.1, a gap of 0.05 and a count of 6, cursors 1 to 5 go to 0.15,
                // 0.2, 0.25, 0.3 and 0.35. The first cursor itself is never moved here.
                for (int i = 1; i < m_periodicCursorCount; i++)
                {
                    pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + i] = (float)pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] + (m_periodicGap * i);
                }

                // The list is cleared and refilled in cursor order, so index 0 is the first
                // cursor; each Y comes from GetYValue at that cursor's X.
                this.m_periodicCursorsCoord.Clear();
                for (int i = 0; i < m_periodicCursorCount; ++i)
                {
                    this.m_periodicCursorsCoord.Add(new PointF((float)pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + i], GetYValue(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + i])));
                }

                ((FunctionItems)pesgo1.PeFunction).ResetImage(0, 0);
                ((Control)pesgo1).Refresh();

                // ShowPeriodicValues reads six entries, so with fewer than six cursors it throws
                // an index error, which the catch below handles.
                ShowPeriodicValues();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String1", BLShared.CurrentUICulture),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Fills the periodic panel for P1 to P6 from m_periodicCursorsCoord and makes each control
        /// visible. The helpers switch to the UI thread only when InvokeRequired is true, but the
        /// edit buttons always go through BeginInvoke. The helpers capture the values passed in at
        /// call time.
        /// </summary>
        private void ShowPeriodicValues()
        {
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor1_label, "P1");
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor2_label, "P2");
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor3_label, "P3");
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor4_label, "P4");
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor5_label, "P5");
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor6_label, "P6");

            // Only the first cursor's X goes to a text box with an edit button; cursors 2 to 6
            // show their X in labels.
            SetTextBoxThreadSafe(this.textBox_periodicCursor1_valueX, m_periodicCursorsCoord[0].X);
            SetUltralabelThreadSafe(this.label_periodicCursor1_valueY, m_periodicCursorsCoord[0].Y.ToString("0.##"));
            this.btn_edit_periodic1.BeginInvoke(new MethodInvoker(() => this.btn_edit_periodic1.Visible = true), null);

            SetUltralabelThreadSafe(this.label_periodicCursor2_valueX, m_periodicCursorsCoord[1].X);
            SetUltralabelThreadSafe(this.label_periodicCursor2_valueY, m_periodicCursorsCoord[1].Y.ToString("0.##"));

            SetUltralabelThreadSafe(this.label_periodicCursor3_valueX, m_periodicCursorsCoord[2].X);
            SetUltralabelThreadSafe(this.label_periodicCursor3_valueY, m_periodicCursorsCoord[2].Y.ToString("0.##"));

            SetUltralabelThreadSafe(this.label_periodicCursor4_valueX, m_periodicCursorsCoord[3].X);
            SetUltralabelThreadSafe(this.label_periodicCursor4_valueY, m_periodicCursorsCoord[3].Y.ToString("0.##"));

            SetUltralabelThreadSafe(this.label_periodicCursor5_valueX, m_periodicCursorsCoord[4].X);
            SetUltralabelThreadSafe(this.label_periodicCursor5_valueY, m_periodicCursorsCoord[4].Y.ToString("0.##"));

            SetUltralabelThreadSafe(this.label_periodicCursor6_valueX, m_periodicCursorsCoord[5].X);
            SetUltralabelThreadSafe(this.label_periodicCursor6_valueY, m_periodicCursorsCoord[5].Y.ToString("0.##"));

            string strUnit = this._ResManager.GetString("String22", BLShared.CurrentUICulture);
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor1_unit_X, strUnit);
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor2_unit_X, strUnit);
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor3_unit_X, strUnit);
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor4_unit_X, strUnit);
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor5_unit_X, strUnit);
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor6_unit_X, strUnit);

            string strUnitY;
            if (m_dynamicMeasurementNode.IsUltraSonic)
                strUnitY = this._ResManager.GetString("String23", BLShared.CurrentUICulture);
            else
                strUnitY = "g";
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor1_unit_Y, strUnitY);
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor2_unit_Y, strUnitY);
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor3_unit_Y, strUnitY);
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor4_unit_Y, strUnitY);
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor5_unit_Y, strUnitY);
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor6_unit_Y, strUnitY);

            // Five separator lines are shown between the six rows.
            SetUltralabelVisibleThreadSafe(this.ultraLabel_periodicCursorLine1);
            SetUltralabelVisibleThreadSafe(this.ultraLabel_periodicCursorLine2);
            SetUltralabelVisibleThreadSafe(this.ultraLabel_periodicCursorLine3);
            SetUltralabelVisibleThreadSafe(this.ultraLabel_periodicCursorLine4);
            SetUltralabelVisibleThreadSafe(this.ultraLabel_periodicCursorLine5);

            SetUltralabelVisibleThreadSafe(this.ultraLabel_periodicCursor_deltaF);
            // The period is the X gap between the first two cursors only, and its reciprocal goes
            // to the frequency label; a gap of 0.02 gives 50.
            SetTextBoxThreadSafe(this.textBox_periodicCursor_deltaT_value, Math.Abs(m_periodicCursorsCoord[1].X - m_periodicCursorsCoord[0].X));
            this.btn_edit_periodicCursor_deltaT.BeginInvoke(new MethodInvoker(() => this.btn_edit_periodicCursor_deltaT.Visible = true), null);
            SetUltralabelVisibleThreadSafe(this.ultraLabel_periodicCursor_deltaF_unit);
            SetUltralabelVisibleThreadSafe(this.ultraLabel_periodicCursor_deltaT);
            SetUltralabelThreadSafe(this.ultraLabel_periodicCursor_deltaF_value, 1 / Math.Abs(m_periodicCursorsCoord[1].X - m_periodicCursorsCoord[0].X));
            SetUltralabelVisibleThreadSafe(this.ultraLabel_periodicCursor_deltaT_unit);
        }

        /// <summary>
        /// Does for the bearing cursors what MovePeriodicCursors does for the periodic ones, using
        /// m_bearingOneIndex, m_bearingGap and m_bearingCursorCount, with the same error handling.
        /// </summary>
        private void MoveBearingCursors()
        {
            try
            {
                for (int i = 1; i < m_bearingCursorCount; i++)
                {
                    pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + i] = (float)pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex] + (m_bearingGap * i);
                }

                this.m_bearingCursorsCoord.Clear();
                for (int i = 0; i < m_bearingCursorCount; ++i)
                {
                    this.m_bearingCursorsCoord.Add(new PointF((float)pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + i], GetYValue(pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + i])));
                }

                ((FunctionItems)pesgo1.PeFunction).ResetImage(0, 0);
                ((Control)pesgo1).Refresh();

                // The first row's caption comes from GetBearingCursorLabel for m_bearingCursor.
                // ShowBearingValues also reads six entries, so fewer cursors end in the catch
                // below.
                ShowBearingValues(GetBearingCursorLabel(m_bearingCursor));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String1", BLShared.CurrentUICulture),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Fills the bearing panel much like ShowPeriodicValues, with two differences: the first
        /// cursor's edit button is hidden, and the frequency goes to a text box while the time gap
        /// goes to a label. The X fields for cursors 2 to 6 go through the UltraLabel overload, so
        /// those controls are UltraLabels.
        /// </summary>
        private void ShowBearingValues(string cursor_label)
        {
            // Only the first caption comes from the caller; B2 to B6 are fixed.
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor1_label, cursor_label);
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor2_label, "B2");
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor3_label, "B3");
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor4_label, "B4");
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor5_label, "B5");
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor6_label, "B6");

            SetTextBoxThreadSafe(this.textBox_bearingCursor1_valueX, m_bearingCursorsCoord[0].X);
            SetUltralabelThreadSafe(this.label_bearingCursor1_valueY, m_bearingCursorsCoord[0].Y.ToString("0.##"));
            this.btn_edit_bearing1.BeginInvoke(new MethodInvoker(() => this.btn_edit_bearing1.Visible = false), null);

            SetUltralabelThreadSafe(this.textBox_bearingCursor2_valueX, m_bearingCursorsCoord[1].X);
            SetUltralabelThreadSafe(this.label_bearingCursor2_valueY, m_bearingCursorsCoord[1].Y.ToString("0.##"));

            SetUltralabelThreadSafe(this.textBox_bearingCursor3_valueX, m_bearingCursorsCoord[2].X);
            SetUltralabelThreadSafe(this.label_bearingCursor3_valueY, m_bearingCursorsCoord[2].Y.ToString("0.##"));

            SetUltralabelThreadSafe(this.textBox_bearingCursor4_valueX, m_bearingCursorsCoord[3].X);
            SetUltralabelThreadSafe(this.label_bearingCursor4_valueY, m_bearingCursorsCoord[3].Y.ToString("0.##"));

            SetUltralabelThreadSafe(this.textBox_bearingCursor5_valueX, m_bearingCursorsCoord[4].X);
            SetUltralabelThreadSafe(this.label_bearingCursor5_valueY, m_bearingCursorsCoord[4].Y.ToString("0.##"));

            SetUltralabelThreadSafe(this.textBox_bearingCursor6_valueX, m_bearingCursorsCoord[5].X);
            SetUltralabelThreadSafe(this.label_bearingCursor6_valueY, m_bearingCursorsCoord[5].Y.ToString("0.##"));

            string strUnit = _ResManager.GetString("String22", BLShared.CurrentUICulture);
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor1_unit_X, strUnit);
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor2_unit_X, strUnit);
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor3_unit_X, strUnit);
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor4_unit_X, strUnit);
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor5_unit_X, strUnit);
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor6_unit_X, strUnit);

            string strUnitY;
            if (m_dynamicMeasurementNode.IsUltraSonic)
                strUnitY = _ResManager.GetString("String23", BLShared.CurrentUICulture);
            else
                strUnitY = "g";
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor1_unit_Y, strUnitY);
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor2_unit_Y, strUnitY);
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor3_unit_Y, strUnitY);
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor4_unit_Y, strUnitY);
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor5_unit_Y, strUnitY);
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor6_unit_Y, strUnitY);

            SetUltralabelVisibleThreadSafe(this.ultraLabel_bearingCursorLine1);
            SetUltralabelVisibleThreadSafe(this.ultraLabel_bearingCursorLine2);
            SetUltralabelVisibleThreadSafe(this.ultraLabel_bearingCursorLine3);
            SetUltralabelVisibleThreadSafe(this.ultraLabel_bearingCursorLine4);
            SetUltralabelVisibleThreadSafe(this.ultraLabel_bearingCursorLine5);

            SetUltralabelVisibleThreadSafe(this.ultraLabel_bearingCursor_deltaF);
            // The frequency is 1 over the absolute X gap between the first two bearing cursors, so
            // a gap of 0.004 gives 250.
            SetTextBoxThreadSafe(this.textBox_bearingCursor_deltaF_value, 1 / Math.Abs(m_bearingCursorsCoord[1].X - m_bearingCursorsCoord[0].X));
            SetUltralabelVisibleThreadSafe(this.ultraLabel_bearingCursor_deltaF_unit);
            SetUltralabelVisibleThreadSafe(this.ultraLabel_bearingCursor_deltaT);
            SetUltralabelThreadSafe(this.ultraLabel_bearingCursor_deltaT_value, Math.Abs(m_bearingCursorsCoord[1].X - m_bearingCursorsCoord[0].X));
            SetUltralabelVisibleThreadSafe(this.ultraLabel_bearingCursor_deltaT_unit);

            // This is queued after every update above, so the group box expands and takes focus
            // once the fields are filled. BeginInvoke is used here even when the call is already
            // on the UI thread.
            this.ultraExpandableGroupBox_BearingCursors.BeginInvoke(new MethodInvoker(() =>
            {
                this.ultraExpandableGroupBox_BearingCursors.Expanded = true;
                this.ultraExpandableGroupBox_BearingCursors.Focus();
            }));
        }

        /// <summary>
        /// Sets the text and shows the label. It does this directly when already on the owning
        /// thread; otherwise it uses BeginInvoke, which returns before the change is made. The
        /// lambda captures the parameters, so it shows the values passed in, unlike the field reads
        /// in ShowDeltaValues.
        /// </summary>
        private void SetUltralabelThreadSafe(UltraLabel ctrl, string text)
        {
            if (ctrl.InvokeRequired)
            {
                ctrl.BeginInvoke(new MethodInvoker(() =>
                {
                    ctrl.Text = text;
                    ctrl.Visible = true;
                }));
            }
            else
            {
                ctrl.Text = text;
                ctrl.Visible = true;
            }
        }

        /// <summary>
        /// Formats with "0.###" in the current culture before showing the label, so 12.34567f shows
        /// "12.346" and 3f shows "3".
        /// </summary>
        private void SetUltralabelThreadSafe(UltraLabel ctrl, float value)
        {
            if (ctrl.InvokeRequired)
            {
                ctrl.BeginInvoke(new MethodInvoker(() =>
                {
                    ctrl.Text = value.ToString("0.###");
                    ctrl.Visible = true;
                }));
            }
            else
            {
                ctrl.Text = value.ToString("0.###");
                ctrl.Visible = true;
            }
        }

        /// <summary>
        /// Only makes the label visible; the text stays as set elsewhere.
        /// </summary>
        private void SetUltralabelVisibleThreadSafe(UltraLabel ctrl)
        {
            if (ctrl.InvokeRequired)
            {
                ctrl.BeginInvoke(new MethodInvoker(() =>
                {
                    ctrl.Visible = true;
                }));
            }
            else
            {
                ctrl.Visible = true;
            }
        }

        /// <summary>
        /// The TextBox counterpart of the float UltraLabel overload, with the same "0.###"
        /// formatting, thread check and visibility change.
        /// </summary>
        private void SetTextBoxThreadSafe(TextBox ctrl, float value)
        {
            if (ctrl.InvokeRequired)
            {
                ctrl.BeginInvoke(new MethodInvoker(() =>
                {
                    ctrl.Text = value.ToString("0.###");
                    ctrl.Visible = true;
                }));
            }
            else
            {
                ctrl.Text = value.ToString("0.###");
                ctrl.Visible = true;
            }
        }
    }
}
