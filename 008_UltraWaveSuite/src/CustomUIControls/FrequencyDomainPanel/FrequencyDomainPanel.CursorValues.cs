/*
 * Fills the readout panels of a frequency-domain chart for three cursor sets: the delta pair
 * D1/D2, six periodic cursors P1–P6 and six bearing cursors B1–B6. The cursors are vertical
 * annotation lines in the chart's XAxis array, found at m_deltaOneIndex and m_periodicOneIndex.
 * Their X/Y values are kept in m_deltaCursorsCoord, m_periodicCursorsCoord and
 * m_bearingCursorsCoord, and the Show methods format those lists into labels and text boxes. A
 * typed D1/D2 position is snapped to the nearest data point before the cursors move. Each update
 * goes through the small helpers at the end, which hop to the UI thread when needed and make the
 * control visible.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.CustomUIControls.FrequencyDomainPanel
{
    public partial class FrequencyDomainPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Shows the D1/D2 readout, the frequency gap between the two cursors and the RMS of the
        /// spectrum between them. It reads m_deltaCursorsCoord[0] and [1], so both entries must
        /// exist before the posted delegate runs.
        /// </summary>
        private void ShowDeltaValues()
        {
            // BeginInvoke queues the whole update on the control's thread and returns at once,
            // even when called from that thread. The fields are therefore read when the delegate
            // runs, not when this method is called.
            BeginInvoke(new MethodInvoker(delegate ()
            {
                ultraLabel_delta1_label.Text = "D1";
                ultraLabel_delta1_label.Visible = true;
                ultraLabel_delta2_label.Text = "D2";
                ultraLabel_delta2_label.Visible = true;

                // "0.###" keeps at most three decimals and drops trailing zeros, so 12.34567 shows
                // as 12.346 and 12.5 as 12.5. It formats in the current culture.
                this.textBox_delta1_valueX.Text = m_deltaCursorsCoord[0].X.ToString("0.###");
                this.textBox_delta1_valueX.Visible = true;
                this.btn_edit_delta1.Visible = true;
                this.textBox_delta2_valueX.Text = m_deltaCursorsCoord[1].X.ToString("0.###");
                this.textBox_delta2_valueX.Visible = true;

                this.label_delta1_valueY.Text = m_deltaCursorsCoord[0].Y.ToString("0.###");
                this.label_delta1_valueY.Visible = true;
                this.label_delta2_valueY.Text = m_deltaCursorsCoord[1].Y.ToString("0.###");
                this.label_delta2_valueY.Visible = true;
                ultraLabel_delta1_unit_X.Text = m_FrequencyUnitValue;
                ultraLabel_delta1_unit_X.Visible = true;
                ultraLabel_delta2_unit_X.Text = m_FrequencyUnitValue;
                ultraLabel_delta2_unit_X.Visible = true;

                // The Y unit comes from resource String21 for ultrasonic measurements. Otherwise
                // it is the acceleration unit when no special FFT function is active, and the
                // velocity unit when one is.
                if (m_dynamicMeasurementNode.IsUltraSonic)
                {
                    ultraLabel_delta1_unit_Y.Text = this._ResManager.GetString("String21", BLShared.CurrentUICulture);
                    ultraLabel_delta2_unit_Y.Text = this._ResManager.GetString("String21", BLShared.CurrentUICulture);
                    ultraLabel_deltaCursor_RMSdeltaF_unit.Text = this._ResManager.GetString("String21", BLShared.CurrentUICulture);
                }
                else
                {
                    if (this.m_SpecialFFTFunction == DomainGraphs.DomainGraphBusinessLogic.SpecialFFTFunction.None)
                    {
                        ultraLabel_delta1_unit_Y.Text = Sensor.SensorBusinessLogic.AccelerationMeasureUnit();
                        ultraLabel_delta2_unit_Y.Text = Sensor.SensorBusinessLogic.AccelerationMeasureUnit();
                        ultraLabel_deltaCursor_RMSdeltaF_unit.Text = Sensor.SensorBusinessLogic.AccelerationMeasureUnit();
                    }
                    else
                    {
                        ultraLabel_delta1_unit_Y.Text = Sensor.SensorBusinessLogic.VelocityMeasureUnit();
                        ultraLabel_delta2_unit_Y.Text = Sensor.SensorBusinessLogic.VelocityMeasureUnit();
                        ultraLabel_deltaCursor_RMSdeltaF_unit.Text = Sensor.SensorBusinessLogic.VelocityMeasureUnit();
                    }
                }

                this.ultraLabel_delta1_unit_Y.Visible = true;
                this.ultraLabel_delta2_unit_Y.Visible = true;

                this.ultraLabel_deltaLine1.Visible = true;

                this.ultraLabel_deltaCursor_deltaF.Visible = true;

                // The frequency gap is unsigned, so it reads the same whichever cursor lies to the
                // right. For example, D1 at 120 and D2 at 95 give 25.
                this.textBox_deltaCursor_deltaF_value.Text = Math.Abs(m_deltaCursorsCoord[1].X - m_deltaCursorsCoord[0].X).ToString("0.###");
                this.textBox_deltaCursor_deltaF_value.Visible = true;
                this.btn_edit_deltaCursor_deltaFreq.Visible = true;
                this.ultraLabel_deltaCursor_deltaF_Unit.Visible = true;

                this.ultraLabel_deltaCursor_RMSdeltaF.Visible = true;
                this.ultraLabel_deltaCursor_RMSdeltaF_value.Visible = true;
                // D2's point index is its line position divided by the point spacing, and the cast
                // truncates. With pointsec 0.5 and D2 at 10.2, 20.4 becomes 20.
                m_D2PointNb = (int)(this.pesgo1.PeAnnotation.Line.XAxis[this.m_deltaOneIndex + 1] / this.pointsec);
                // D1's index likewise, from the D1 line (rounded: the line sits on a point); cursors
                // placed with the mouse or restored set none, and the RMS stayed empty.
                m_D1PointNb = (int)Math.Round(this.pesgo1.PeAnnotation.Line.XAxis[this.m_deltaOneIndex] / this.pointsec);
                // The RMS is computed only when spectrum data is loaded and neither index is -1;
                // otherwise the value label is cleared.
                if (MyYData != null && m_D1PointNb != -1 && m_D2PointNb != -1)
                {
                    // The RMS is the square root of the sum of squared amplitudes, divided by
                    // m_enbwCoef. For example, amplitudes 1, 2 and 2 with m_enbwCoef 1.5 give a
                    // sum of 9, then 9 / 1.5 = 6, and the square root 2.449.
                    double result = 0;
                    // The sum runs over both cursor points inclusive. If D2 lies below D1, the
                    // loop does not run and the result is 0. It stops at the last point when D2 sits
                    // past the end of the data (D1 typed or dragged to the end keeps the gap).
                    for (int k = m_D1PointNb; k <= Math.Min(m_D2PointNb, MyYData.Count - 1); k++)
                    {
                        result = result + Math.Pow(MyYData[k], 2);
                    }
                    result = Math.Sqrt(result / m_enbwCoef);
                    ultraLabel_deltaCursor_RMSdeltaF_value.Text = result.ToString("0.###");
                }
                else
                {
                    ultraLabel_deltaCursor_RMSdeltaF_value.Text = string.Empty;
                }
                ultraLabel_deltaCursor_deltaF_Unit.Text = m_FrequencyUnitValue;

                this.ultraLabel_deltaCursor_RMSdeltaF_unit.Visible = true;
            }));
        }

        /// <summary>
        /// Moves D1 or D2 to the X value typed by the user, snapped to the nearer of the two
        /// neighbouring data points. It returns the snapped value as text so the caller can write
        /// it back into the box. Both branches end by copying m_deltaCursorsCoord into the readout,
        /// and the chart is redrawn afterwards.
        /// </summary>
        private string SetDeltaCursorPositionX(string cursorName, string positionString)
        {
            float FFTx = 0.0F;
            float FFTx1 = 0.0F;
            double value;
            // Text that does not parse returns the last accepted value, so the box reverts and
            // nothing moves.
            if (!double.TryParse(positionString, out value))
                return m_cursorTextBoxValue.ToString("0.###");
            // "D1" is tested first, so a name containing both tags is treated as D1. A name
            // containing neither snaps nothing, but the chart is still redrawn and the parsed
            // value is returned.
            if (cursorName.Contains("D1"))
            {
                // The X values at index i and i + 1 are read straight from the chart's X data
                // through the ProEssentials API. They are the two candidates for snapping.
                int i = LowerPointIndex(value);
                Gigasoft.ProEssentials.Api.PEvgetcellW(this.pesgo1.PeSpecial.HObject, PEP_faXDATA, i, ref FFTx);
                Gigasoft.ProEssentials.Api.PEvgetcellW(this.pesgo1.PeSpecial.HObject, PEP_faXDATA, i + 1, ref FFTx1);
                // The strict less-than gives a tie to the upper point. With points at 10 and 10.5,
                // an input of 10.2 snaps to 10, while 10.25 snaps to 10.5.
                if (((value - FFTx) < (FFTx1 - value)))
                {
                    // D1 is set by writing its annotation line directly, and m_D1PointNb records
                    // the chosen data index.
                    this.pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] = FFTx;
                    value = FFTx;
                    m_D1PointNb = i;
                    MoveDeltaCursors();
                }
                else
                {
                    this.pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] = FFTx1;
                    value = FFTx1;
                    m_D1PointNb = i + 1;
                    MoveDeltaCursors();
                }

                textBox_delta1_valueX.Text = m_deltaCursorsCoord[0].X.ToString("0.###");
                textBox_delta2_valueX.Text = m_deltaCursorsCoord[1].X.ToString("0.###");
                label_delta1_valueY.Text = m_deltaCursorsCoord[0].Y.ToString("0.###");
                label_delta2_valueY.Text = m_deltaCursorsCoord[1].Y.ToString("0.###");
                // The value kept for reverting a bad entry is the one shown in D1's box, re-parsed
                // in the same culture it was formatted in. The D2 branch stores the same D1 value.
                m_cursorTextBoxValue = Convert.ToDouble(textBox_delta1_valueX.Text);
            }
            else if (cursorName.Contains("D2"))
            {
                // D2 uses the same two-point snap, but the result is stored as m_deltaGap rather
                // than as a line position.
                int k = LowerPointIndex(value);
                Gigasoft.ProEssentials.Api.PEvgetcellW(this.pesgo1.PeSpecial.HObject, PEP_faXDATA, k, ref FFTx);
                Gigasoft.ProEssentials.Api.PEvgetcellW(this.pesgo1.PeSpecial.HObject, PEP_faXDATA, k + 1, ref FFTx1);
                if (((value - FFTx) < (FFTx1 - value)))
                {
                    // The gap is measured from D1's current line, so D2 keeps its distance when D1
                    // is moved later. For example, D1 at 100 and D2 snapped to 130 give a gap of
                    // 30.
                    m_deltaGap = (float)(FFTx - this.pesgo1.PeAnnotation.Line.XAxis[this.m_deltaOneIndex]);
                    value = FFTx;
                    m_D2PointNb = k;
                    MoveDeltaCursors();
                }

                else
                {
                    m_deltaGap = (float)(FFTx1 - this.pesgo1.PeAnnotation.Line.XAxis[this.m_deltaOneIndex]);
                    value = FFTx1;
                    m_D2PointNb = k + 1;
                    MoveDeltaCursors();
                }
                textBox_delta1_valueX.Text = m_deltaCursorsCoord[0].X.ToString("0.###");
                textBox_delta2_valueX.Text = m_deltaCursorsCoord[1].X.ToString("0.###");
                label_delta1_valueY.Text = m_deltaCursorsCoord[0].Y.ToString("0.###");
                label_delta2_valueY.Text = m_deltaCursorsCoord[1].Y.ToString("0.###");
                m_cursorTextBoxValue = Convert.ToDouble(textBox_delta1_valueX.Text);
            }

            ((Gigasoft.ProEssentials.FunctionItems)this.pesgo1.PeFunction).ReinitializeResetImage();
            ((System.Windows.Forms.Control)this.pesgo1).Refresh();
            // The returned text is the snapped position, not what was typed. For example, "10.2"
            // comes back as "10".
            return value.ToString("0.###");
        }

        /// <summary>
        /// Places the five periodic lines after P1 at whole multiples of m_periodicGap, refreshes
        /// their coordinates, redraws the chart and updates the readout.
        /// </summary>
        private void MovePeriodicCursors()
        {
            try
            {
                // Each line is P1's position plus n times the gap. With P1 at 50 and a gap of 25,
                // P2–P6 land at 75, 100, 125, 150 and 175.
                this.pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1] = (float)pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] + m_periodicGap;
                this.pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 2] = (float)pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] + m_periodicGap * 2;
                this.pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 3] = (float)pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] + m_periodicGap * 3;
                this.pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 4] = (float)pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] + m_periodicGap * 4;
                this.pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 5] = (float)pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] + m_periodicGap * 5;

                // The list is rebuilt from scratch with exactly six entries in P1–P6 order.
                // ShowPeriodicValues indexes entries 0 to 5, so it must run after this rebuild.
                m_periodicCursorsCoord.Clear();
                m_periodicCursorsCoord.Add(new PointF((float)pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex], GetYValue(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex])));
                m_periodicCursorsCoord.Add(new PointF((float)pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1], GetYValue(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1])));
                m_periodicCursorsCoord.Add(new PointF((float)pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 2], GetYValue(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 2])));
                m_periodicCursorsCoord.Add(new PointF((float)pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 3], GetYValue(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 3])));
                m_periodicCursorsCoord.Add(new PointF((float)pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 4], GetYValue(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 4])));
                m_periodicCursorsCoord.Add(new PointF((float)pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 5], GetYValue(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 5])));
                // The chart image is reset and repainted so the moved lines appear before the
                // readout is refreshed.
                pesgo1.PeFunction.ResetImage(0, 0);
                this.pesgo1.Refresh();
                ShowPeriodicValues();
            }
            catch (Exception exp)
            {
                // Any failure is shown in an error box titled from resource String1 and written to
                // the log. It is not rethrown, so the caller carries on.
                MessageBox.Show(exp.Message, _ResManager.GetString("String1", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(exp.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Fills the P1–P6 readout from m_periodicCursorsCoord. Each helper call also makes its
        /// control visible, so this method is what reveals the periodic rows.
        /// </summary>
        private void ShowPeriodicValues()
        {
            SetUltralabelThreadSafe(ultraLabel_periodicCursor1_label, "P1");
            SetUltralabelThreadSafe(ultraLabel_periodicCursor2_label, "P2");
            SetUltralabelThreadSafe(ultraLabel_periodicCursor3_label, "P3");
            SetUltralabelThreadSafe(ultraLabel_periodicCursor4_label, "P4");
            SetUltralabelThreadSafe(ultraLabel_periodicCursor5_label, "P5");
            SetUltralabelThreadSafe(ultraLabel_periodicCursor6_label, "P6");
            ultraLabel_periodicCursor6_label.Visible = true;

            btn_edit_periodic1.BeginInvoke(new MethodInvoker(delegate ()
            {
                this.btn_edit_periodic1.Visible = true;
            }));

            // Only P1's X goes into an editable text box with an edit button; P2–P6 show their X
            // values in plain labels.
            SetTextBoxThreadSafe(textBox_periodicCursor1_valueX, m_periodicCursorsCoord[0].X);
            SetUltralabelThreadSafe(label_periodicCursor1_valueY, m_periodicCursorsCoord[0].Y.ToString("0.###"));
            SetUltralabelThreadSafe(label_periodicCursor2_valueX, m_periodicCursorsCoord[1].X.ToString("0.###"));
            SetUltralabelThreadSafe(label_periodicCursor2_valueY, m_periodicCursorsCoord[1].Y.ToString("0.###"));
            SetUltralabelThreadSafe(label_periodicCursor3_valueX, m_periodicCursorsCoord[2].X.ToString("0.###"));
            SetUltralabelThreadSafe(label_periodicCursor3_valueY, m_periodicCursorsCoord[2].Y.ToString("0.###"));
            SetUltralabelThreadSafe(label_periodicCursor4_valueX, m_periodicCursorsCoord[3].X.ToString("0.###"));
            SetUltralabelThreadSafe(label_periodicCursor4_valueY, m_periodicCursorsCoord[3].Y.ToString("0.###"));
            SetUltralabelThreadSafe(label_periodicCursor5_valueX, m_periodicCursorsCoord[4].X.ToString("0.###"));
            SetUltralabelThreadSafe(label_periodicCursor5_valueY, m_periodicCursorsCoord[4].Y.ToString("0.###"));
            SetUltralabelThreadSafe(label_periodicCursor6_valueX, m_periodicCursorsCoord[5].X.ToString("0.###"));
            SetUltralabelThreadSafe(label_periodicCursor6_valueY, m_periodicCursorsCoord[5].Y.ToString("0.###"));
            SetUltralabelThreadSafe(ultraLabel_periodicCursor1_unit_X, m_FrequencyUnitValue);
            SetUltralabelThreadSafe(ultraLabel_periodicCursor2_unit_X, m_FrequencyUnitValue);
            SetUltralabelThreadSafe(ultraLabel_periodicCursor3_unit_X, m_FrequencyUnitValue);
            SetUltralabelThreadSafe(ultraLabel_periodicCursor4_unit_X, m_FrequencyUnitValue);
            SetUltralabelThreadSafe(ultraLabel_periodicCursor5_unit_X, m_FrequencyUnitValue);
            SetUltralabelThreadSafe(ultraLabel_periodicCursor6_unit_X, m_FrequencyUnitValue);

            // The unit is chosen by the same ultrasonic and FFT-function rule as the delta
            // readout, then applied to all six Y unit labels.
            string unit = null;
            if (m_dynamicMeasurementNode.IsUltraSonic)
            {
                unit = this._ResManager.GetString("String21", BLShared.CurrentUICulture);
            }
            else
            {
                if (this.m_SpecialFFTFunction == DomainGraphs.DomainGraphBusinessLogic.SpecialFFTFunction.None)
                {
                    unit = Sensor.SensorBusinessLogic.AccelerationMeasureUnit();
                }
                else
                {
                    unit = Sensor.SensorBusinessLogic.VelocityMeasureUnit();
                }
            }
            SetUltralabelThreadSafe(ultraLabel_periodicCursor1_unit_Y, unit);
            SetUltralabelThreadSafe(ultraLabel_periodicCursor2_unit_Y, unit);
            SetUltralabelThreadSafe(ultraLabel_periodicCursor3_unit_Y, unit);
            SetUltralabelThreadSafe(ultraLabel_periodicCursor4_unit_Y, unit);
            SetUltralabelThreadSafe(ultraLabel_periodicCursor5_unit_Y, unit);
            SetUltralabelThreadSafe(ultraLabel_periodicCursor6_unit_Y, unit);

            SetUltralabelVisibleThreadSafe(ultraLabel_periodicCursorLine1);
            SetUltralabelVisibleThreadSafe(ultraLabel_periodicCursorLine2);
            SetUltralabelVisibleThreadSafe(ultraLabel_periodicCursorLine3);
            SetUltralabelVisibleThreadSafe(ultraLabel_periodicCursorLine4);
            SetUltralabelVisibleThreadSafe(ultraLabel_periodicCursorLine5);

            SetUltralabelThreadSafe(ultraLabel_periodicCursor_deltaF_unit, m_FrequencyUnitValue);
            // ΔF is the spacing between P1 and P2, which is the absolute value of the periodic
            // gap.
            SetTextBoxThreadSafe(textBox_periodicCursor_deltaF_value, Math.Abs(m_periodicCursorsCoord[1].X - m_periodicCursorsCoord[0].X));
            SetUltralabelVisibleThreadSafe(ultraLabel_periodicCursor_deltaF);
            btn_edit_periodicCursor_deltaF.BeginInvoke(new MethodInvoker(delegate ()
            {
                this.btn_edit_periodicCursor_deltaF.Visible = true;
            }));


            SetUltralabelVisibleThreadSafe(ultraLabel_periodicCursor_deltaT);
            // ΔT is the reciprocal of ΔF, so a spacing of 25 shows 0.04. The division is done in
            // float, so a zero spacing yields infinity rather than an exception.
            SetUltralabelThreadSafe(ultraLabel_periodicCursor_deltaT_value, (1 / Math.Abs(m_periodicCursorsCoord[1].X - m_periodicCursorsCoord[0].X)).ToString("0.###"));
            SetUltralabelVisibleThreadSafe(ultraLabel_periodicCursor_deltaT_unit);
        }

        /// <summary>
        /// Fills the B1–B6 readout from m_bearingCursorsCoord, which must hold six entries, and
        /// then opens the bearing group. The first row's label text is supplied by the caller,
        /// while rows 2–6 are fixed.
        /// </summary>
        private void ShowBearingValues(String cursor_label)
        {
            // X values are formatted with "0.###" by the float overloads, while Y values use
            // "0.##", which keeps at most two decimals.
            SetUltralabelThreadSafe(ultraLabel_bearingCursor1_label, cursor_label);
            SetUltralabelThreadSafe(ultraLabel_bearingCursor2_label, "B2");
            SetUltralabelThreadSafe(ultraLabel_bearingCursor3_label, "B3");
            SetUltralabelThreadSafe(ultraLabel_bearingCursor4_label, "B4");
            SetUltralabelThreadSafe(ultraLabel_bearingCursor5_label, "B5");
            SetUltralabelThreadSafe(ultraLabel_bearingCursor6_label, "B6");

            SetTextBoxThreadSafe(textBox_bearingCursor1_valueX, m_bearingCursorsCoord[0].X);
            SetUltralabelThreadSafe(label_bearingCursor1_valueY, m_bearingCursorsCoord[0].Y.ToString("0.##"));

            // B1's edit button is hidden, unlike P1's and D1's, so the bearing cursors offer no
            // edit control here.
            btn_edit_bearing1.BeginInvoke(new MethodInvoker(delegate ()
            {
                this.btn_edit_bearing1.Visible = false;
            }));

            // The float overload formats each X with "0.###" before setting the text.
            SetUltralabelThreadSafe(textBox_bearingCursor2_valueX, m_bearingCursorsCoord[1].X);
            SetUltralabelThreadSafe(label_bearingCursor2_valueY, m_bearingCursorsCoord[1].Y.ToString("0.##"));

            SetUltralabelThreadSafe(textBox_bearingCursor3_valueX, m_bearingCursorsCoord[2].X);
            SetUltralabelThreadSafe(label_bearingCursor3_valueY, m_bearingCursorsCoord[2].Y.ToString("0.##"));

            SetUltralabelThreadSafe(textBox_bearingCursor4_valueX, m_bearingCursorsCoord[3].X);
            SetUltralabelThreadSafe(label_bearingCursor4_valueY, m_bearingCursorsCoord[3].Y.ToString("0.##"));

            SetUltralabelThreadSafe(textBox_bearingCursor5_valueX, m_bearingCursorsCoord[4].X);
            SetUltralabelThreadSafe(label_bearingCursor5_valueY, m_bearingCursorsCoord[4].Y.ToString("0.##"));

            SetUltralabelThreadSafe(textBox_bearingCursor6_valueX, m_bearingCursorsCoord[5].X);
            SetUltralabelThreadSafe(label_bearingCursor6_valueY, m_bearingCursorsCoord[5].Y.ToString("0.##"));

            string unity = this._ResManager.GetString("String22", BLShared.CurrentUICulture);

            SetUltralabelThreadSafe(ultraLabel_bearingCursor1_unit_X, m_FrequencyUnitValue);
            SetUltralabelThreadSafe(ultraLabel_bearingCursor2_unit_X, m_FrequencyUnitValue);
            SetUltralabelThreadSafe(ultraLabel_bearingCursor3_unit_X, m_FrequencyUnitValue);
            SetUltralabelThreadSafe(ultraLabel_bearingCursor4_unit_X, m_FrequencyUnitValue);
            SetUltralabelThreadSafe(ultraLabel_bearingCursor5_unit_X, m_FrequencyUnitValue);
            SetUltralabelThreadSafe(ultraLabel_bearingCursor6_unit_X, m_FrequencyUnitValue);

            // The Y unit follows the same ultrasonic and FFT-function rule as the other two cursor
            // sets.
            String unit = null;
            if (m_dynamicMeasurementNode.IsUltraSonic)
            {
                unit = this._ResManager.GetString("String21", BLShared.CurrentUICulture);
            }
            else
            {
                if (this.m_SpecialFFTFunction == DomainGraphs.DomainGraphBusinessLogic.SpecialFFTFunction.None)
                {
                    unit = Sensor.SensorBusinessLogic.AccelerationMeasureUnit();
                }
                else
                {
                    unit = Sensor.SensorBusinessLogic.VelocityMeasureUnit();
                }
            }

            SetUltralabelThreadSafe(ultraLabel_bearingCursor1_unit_Y, unit);
            SetUltralabelThreadSafe(ultraLabel_bearingCursor2_unit_Y, unit);
            SetUltralabelThreadSafe(ultraLabel_bearingCursor3_unit_Y, unit);
            SetUltralabelThreadSafe(ultraLabel_bearingCursor4_unit_Y, unit);
            SetUltralabelThreadSafe(ultraLabel_bearingCursor5_unit_Y, unit);
            SetUltralabelThreadSafe(ultraLabel_bearingCursor6_unit_Y, unit);
            SetUltralabelVisibleThreadSafe(ultraLabel_bearingCursorLine1);
            SetUltralabelVisibleThreadSafe(ultraLabel_bearingCursorLine2);
            SetUltralabelVisibleThreadSafe(ultraLabel_bearingCursorLine3);
            SetUltralabelVisibleThreadSafe(ultraLabel_bearingCursorLine4);
            SetUltralabelVisibleThreadSafe(ultraLabel_bearingCursorLine5);
            SetUltralabelVisibleThreadSafe(ultraLabel_bearingCursor_deltaF);

            SetUltralabelThreadSafe(ultraLabel_bearingCursor_deltaF_unit, m_FrequencyUnitValue);
            // ΔF and ΔT are computed from B1 and B2 alone, in the same way as for the periodic
            // cursors.
            SetTextBoxThreadSafe(textBox_bearingCursor_deltaF_value, Math.Abs(m_bearingCursorsCoord[1].X - m_bearingCursorsCoord[0].X));
            SetUltralabelVisibleThreadSafe(ultraLabel_bearingCursor_deltaT);
            SetUltralabelThreadSafe(ultraLabel_bearingCursor_deltaT_value, (1 / Math.Abs(m_bearingCursorsCoord[1].X - m_bearingCursorsCoord[0].X)));
            SetUltralabelVisibleThreadSafe(ultraLabel_bearingCursor_deltaT_unit);

            // The group is expanded and focused last, through the box's own thread, so the filled
            // rows come into view.
            this.ultraExpandableGroupBox_BearingCursors.BeginInvoke(new MethodInvoker(delegate ()
            {
                this.ultraExpandableGroupBox_BearingCursors.Expanded = true;
                this.ultraExpandableGroupBox_BearingCursors.Focus();
            }));
        }

        /// <summary>
        /// Sets a label's text and makes it visible, from any thread.
        /// </summary>
        private void SetUltralabelThreadSafe(Infragistics.Win.Misc.UltraLabel ctrl, String text)
        {
            // InvokeRequired is true when the caller is not on the thread that created the label.
            // The update is then posted with BeginInvoke, which does not wait for it to finish.
            if (ctrl.InvokeRequired)
            {
                ctrl.BeginInvoke(new MethodInvoker(delegate ()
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
        /// Same as the string overload, but formats the number with "0.###" first, so 75.0 shows as
        /// 75.
        /// </summary>
        private void SetUltralabelThreadSafe(Infragistics.Win.Misc.UltraLabel ctrl, float value)
        {
            if (ctrl.InvokeRequired)
            {
                ctrl.BeginInvoke(new MethodInvoker(delegate ()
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
        /// Only reveals the label, leaving its text as it is; used for static captions and
        /// separator lines.
        /// </summary>
        private void SetUltralabelVisibleThreadSafe(Infragistics.Win.Misc.UltraLabel ctrl)
        {
            if (ctrl.InvokeRequired)
            {
                ctrl.BeginInvoke(new MethodInvoker(delegate ()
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
        /// TextBox version of the float setter: it uses the same "0.###" formatting, posts the
        /// update when called off the UI thread, and makes the box visible.
        /// </summary>
        private void SetTextBoxThreadSafe(TextBox ctrl, float value)
        {
            if (ctrl.InvokeRequired)
            {
                ctrl.BeginInvoke(new MethodInvoker(delegate ()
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
