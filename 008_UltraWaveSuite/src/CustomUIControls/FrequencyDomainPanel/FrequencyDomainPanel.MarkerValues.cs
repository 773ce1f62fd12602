/*
 * Handles the marker, delta-cursor and periodic-cursor panels of a frequency-domain chart drawn
 * with ProEssentials (pesgo1), plus the indicator and expandable-panel layout around it. Each
 * cursor text box follows one cycle: Enter caches its current number in m_cursorTextBoxValue,
 * Return or Leave commits the typed X position, and Escape or an unparseable entry puts the cached
 * value back. A committed X is moved to whichever of two neighbouring chart X samples is closer
 * and written into pesgo1's annotation line XAxis array, and then the chart is redrawn.
 * ShowMarkerValue and ShowDeltaValuesThreadSafe post their label updates with BeginInvoke, so they
 * can be called from any thread.
 */
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Infragistics.Win.Misc;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.DomainGraphs;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.CustomUIControls.FrequencyDomainPanel
{
    public partial class FrequencyDomainPanel : UserControl
    {
        #region Cursors
        /// <summary>
        /// A collapsed group box shrinks the panel to the box's own height, so only its header
        /// stays visible. Unlike the indicators handler, this one does not capture the expanded
        /// height before collapsing, so m_panelMarkersHeigth must already hold it.
        /// </summary>
        private void ultraExpandableGroupBox_markers_ExpandedStateChanged(object sender, EventArgs e)
        {
            if (!this.ultraExpandableGroupBox_markers.Expanded)
            {
                this.panel_markers.Height = this.ultraExpandableGroupBox_markers.Height;
            }
            else
            {
                this.panel_markers.Height = m_panelMarkersHeigth;
            }
        }

        private void textBox_periodicCursor1_value_Enter(object sender, EventArgs e)
        {
            // Caches the value shown on entry. Escape, and any commit whose text fails to parse,
            // restore this number. An empty box leaves the cache as it was.
            if (this.textBox_periodicCursor1_valueX.Text != String.Empty)
                m_cursorTextBoxValue = Convert.ToDouble(this.textBox_periodicCursor1_valueX.Text);
        }

        private void textBox_periodicCursor1_value_Leave(object sender, EventArgs e)
        {
            // Losing focus commits the typed value, and the box then shows the string that
            // SetPeriodicCursor1PositionX returns.
            if (this.textBox_periodicCursor1_valueX.Text != String.Empty)
                this.textBox_periodicCursor1_valueX.Text = SetPeriodicCursor1PositionX("P1", this.textBox_periodicCursor1_valueX.Text);
        }

        private void textBox_marker1_value_Enter(object sender, EventArgs e)
        {
            // All the cursor text boxes share the single cache m_cursorTextBoxValue, so it only
            // ever holds the value of the box that was entered last.
            if (this.textBox_marker1_valueX.Text != String.Empty)
                m_cursorTextBoxValue = Convert.ToDouble(this.textBox_marker1_valueX.Text);
        }

        private void textBox_marker2_value_Enter(object sender, EventArgs e)
        {
            if (this.textBox_marker2_valueX.Text != String.Empty)
                m_cursorTextBoxValue = Convert.ToDouble(this.textBox_marker2_valueX.Text);
        }

        private void textBox_marker3_value_Enter(object sender, EventArgs e)
        {
            if (this.textBox_marker3_valueX.Text != String.Empty)
                m_cursorTextBoxValue = Convert.ToDouble(this.textBox_marker3_valueX.Text);
        }

        private void textBox_marker1_value_Leave(object sender, EventArgs e)
        {
            // SetMarkerPositionX moves the value to a chart sample, so the box ends up showing the
            // adjusted X and not the raw text.
            if (this.textBox_marker1_valueX.Text != String.Empty)
                this.textBox_marker1_valueX.Text = SetMarkerPositionX("M1", this.textBox_marker1_valueX.Text);
            
        }

        private void textBox_marker2_value_Leave(object sender, EventArgs e)
        {
            if (this.textBox_marker2_valueX.Text != String.Empty)
                this.textBox_marker2_valueX.Text = SetMarkerPositionX("M2", this.textBox_marker2_valueX.Text);
            
        }

        private void textBox_marker3_value_Leave(object sender, EventArgs e)
        {
            if (this.textBox_marker3_valueX.Text != String.Empty)
                this.textBox_marker3_valueX.Text = SetMarkerPositionX("M3", this.textBox_marker3_valueX.Text);
            
        }

        private void textBox_periodicCursor1_value_KeyUp(object sender, KeyEventArgs e)
        {
            // Return commits the same way Leave does. Escape restores the cached value with format
            // "0.###", which keeps at most three decimals (12.34567 becomes "12.346" and 12.5
            // stays "12.5").
            if (e.KeyCode == Keys.Return)
            {
                if (this.textBox_periodicCursor1_valueX.Text != String.Empty)
                    this.textBox_periodicCursor1_valueX.Text = SetPeriodicCursor1PositionX("P1", this.textBox_periodicCursor1_valueX.Text);
            } 
            else if (e.KeyCode == Keys.Escape)
                this.textBox_periodicCursor1_valueX.Text = m_cursorTextBoxValue.ToString("0.###");
        }

        private void textBox_marker1_value_KeyUp(object sender, KeyEventArgs e)
        {
            // Same commit and cancel pattern as the periodic cursor. M1, M2 and M3 differ only in
            // the text box and the name passed to SetMarkerPositionX.
            if (e.KeyCode == Keys.Return)
            {
                if (this.textBox_marker1_valueX.Text != String.Empty)
                    this.textBox_marker1_valueX.Text = SetMarkerPositionX("M1", this.textBox_marker1_valueX.Text);
            }
            else if (e.KeyCode == Keys.Escape)
                this.textBox_marker1_valueX.Text = m_cursorTextBoxValue.ToString("0.###");
        }

        private void textBox_marker2_value_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.textBox_marker2_valueX.Text != String.Empty)
                    this.textBox_marker2_valueX.Text = SetMarkerPositionX("M2", this.textBox_marker2_valueX.Text);
            }
            else if (e.KeyCode == Keys.Escape)
                this.textBox_marker2_valueX.Text = m_cursorTextBoxValue.ToString("0.###");
        }

        private void textBox_marker3_value_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.textBox_marker3_valueX.Text != String.Empty)
                    this.textBox_marker3_valueX.Text = SetMarkerPositionX("M3", this.textBox_marker3_valueX.Text);
            }
            else if (e.KeyCode == Keys.Escape)
                this.textBox_marker3_valueX.Text = m_cursorTextBoxValue.ToString("0.###");
        }

        private void textBox_delta1_value_KeyUp(object sender, KeyEventArgs e)
        {
            // The D1 box moves the first delta cursor. Its partner D2 is moved separately, through
            // the deltaF box.
            if (e.KeyCode == Keys.Return)
            {
                if (this.textBox_delta1_valueX.Text != String.Empty)
                    this.textBox_delta1_valueX.Text = SetDeltaCursorPositionX("D1", this.textBox_delta1_valueX.Text);  
            }
            else if (e.KeyCode == Keys.Escape)
                this.textBox_delta1_valueX.Text = m_cursorTextBoxValue.ToString("0.###");
        }

        private void textBox_delta1_value_Enter(object sender, EventArgs e)
        {
            if (this.textBox_delta1_valueX.Text != String.Empty)
                this.m_cursorTextBoxValue = Convert.ToDouble(this.textBox_delta1_valueX.Text);
        }

        private void textBox_delta1_value_Leave(object sender, EventArgs e)
        {
            if (this.textBox_delta1_valueX.Text != String.Empty)
                this.textBox_delta1_valueX.Text = SetDeltaCursorPositionX("D1", this.textBox_delta1_valueX.Text);
            
        }

        private void textBox_deltaCursor_deltaF_value_Enter(object sender, EventArgs e)
        {
            if (this.textBox_deltaCursor_deltaF_value.Text != String.Empty)
                m_cursorTextBoxValue = Convert.ToDouble(this.textBox_deltaCursor_deltaF_value.Text);
        }

        private void textBox_deltaCursor_deltaF_value_KeyUp(object sender, KeyEventArgs e)
        {
            // The deltaF box holds the spacing from D1, not an absolute position. The new D2
            // position is D1's X plus this value: with D1 at 100 and 25 typed, D2 is requested at
            // 125.
            if (e.KeyCode == Keys.Return)
            {
                if (this.textBox_deltaCursor_deltaF_value.Text != String.Empty)
                {
                    double deltaF;
                    // An unparseable entry restores the cached value and moves nothing.
                    if (!double.TryParse(this.textBox_deltaCursor_deltaF_value.Text, out deltaF))
                    {
                        this.textBox_deltaCursor_deltaF_value.Text = m_cursorTextBoxValue.ToString("0.###");
                        return;
                    }
                    // The cached value is saved and restored around the move. This discards
                    // whatever SetDeltaCursorPositionX leaves in m_cursorTextBoxValue, so a later
                    // Escape still brings back the value captured on Enter. On Return the returned
                    // string is not written back into the box.
                    double cacheCursorTextboxValue = m_cursorTextBoxValue;
                    // m_deltaOneIndex is the slot of D1 in the annotation line arrays.
                    double newXPosition = this.pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] + deltaF;
                    SetDeltaCursorPositionX("D2", newXPosition.ToString());
                    m_cursorTextBoxValue = cacheCursorTextboxValue;
                }
                    

            }
            else if (e.KeyCode == Keys.Escape)
                this.textBox_deltaCursor_deltaF_value.Text = m_cursorTextBoxValue.ToString("0.###");
        }

        private void textBox_deltaCursor_deltaF_value_Leave(object sender, EventArgs e)
        {
            // Leave does the same D1-plus-offset move as Return, but writes
            // SetDeltaCursorPositionX's result into the box and does not preserve the cache.
            if (this.textBox_deltaCursor_deltaF_value.Text != String.Empty)
            {
                double deltaF;
                if (!double.TryParse(this.textBox_deltaCursor_deltaF_value.Text, out deltaF))
                {
                    this.textBox_deltaCursor_deltaF_value.Text = m_cursorTextBoxValue.ToString("0.###");
                    return;
                }
                double newXPosition = this.pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] + deltaF;
                this.textBox_deltaCursor_deltaF_value.Text =SetDeltaCursorPositionX("D2", newXPosition.ToString());
            }

        }

        private void textBox_periodicCursor_deltaF_value_Enter(object sender, EventArgs e)
        {
            if (this.textBox_periodicCursor_deltaF_value.Text != String.Empty)
                m_cursorTextBoxValue = Convert.ToDouble(this.textBox_periodicCursor_deltaF_value.Text);
        }

        private void textBox_periodicCursor_deltaF_value_KeyUp(object sender, KeyEventArgs e)
        {
            // Return computes where the second periodic cursor should land (P1's X plus deltaF),
            // moves that point to the nearer chart sample, and stores the resulting spacing in
            // m_periodicGap. MovePeriodicCursors then uses that spacing.
            if (e.KeyCode == Keys.Return)
            {
                float L1 = 0;
                float L2 = 0;
                if (this.textBox_periodicCursor_deltaF_value.Text != String.Empty)
                {
                    double deltaF;
                    if (!double.TryParse(this.textBox_periodicCursor_deltaF_value.Text, out deltaF))
                    {
                        this.textBox_periodicCursor_deltaF_value.Text = m_cursorTextBoxValue.ToString("0.###");
                        return;
                    }
                    int index = 0;
                    // m_periodicOneIndex is the annotation slot of the first periodic cursor, and
                    // every gap is measured from its X.
                    double P2Pos = this.pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] + deltaF;
                    index = LowerPointIndex(P2Pos);
                    // Reads the X data at the index LowerPointIndex returns and at the next index.
                    // These two values are the candidate positions.
                    Api.PEvgetcellW(this.pesgo1.PeSpecial.HObject, PEP_faXDATA, index, ref L1);
                    Api.PEvgetcellW(this.pesgo1.PeSpecial.HObject, PEP_faXDATA, index + 1, ref L2);
                    // The nearer candidate wins, and an exact tie goes to L2. For example, with P1
                    // at 50 and deltaF 10.3, the target is 60.3. With samples 60 and 61.25, 0.3 <
                    // 0.95 selects 60, so m_periodicGap becomes 10.
                    if (P2Pos - L1 < L2 - P2Pos)
                    {

                        m_periodicGap = (float)(L1 - this.pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex]);
                        P2Pos = L1;
                        MovePeriodicCursors(); 
                     }
                    else
                    {

                        m_periodicGap = (float)(L2 - this.pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex]);
                        P2Pos = L2;
                        MovePeriodicCursors();
                    }

                    // The annotation changes only show after the image is rebuilt and the control
                    // refreshed.
                    this.pesgo1.PeFunction.ReinitializeResetImage();
                    this.pesgo1.Refresh();
                }
            }
            else if (e.KeyCode == Keys.Escape)
                this.textBox_periodicCursor_deltaF_value.Text = m_cursorTextBoxValue.ToString("0.###");
        }

        private void textBox_periodicCursor_deltaF_value_Leave(object sender, EventArgs e)
        {
            // On Leave the typed deltaF becomes m_periodicGap directly. No sample snapping happens
            // here, unlike the Return path.
            if (this.textBox_periodicCursor_deltaF_value.Text != String.Empty)
            {
                double deltaF;
                if (!double.TryParse(this.textBox_periodicCursor_deltaF_value.Text, out deltaF))
                {
                    this.textBox_periodicCursor_deltaF_value.Text = m_cursorTextBoxValue.ToString("0.###");
                    return;
                }
                this.m_periodicGap = (float)deltaF;
                MovePeriodicCursors();
                this.pesgo1.PeFunction.ReinitializeResetImage();
                this.pesgo1.Refresh();
                
                
            }
        }
        
        

        private void ultraExpandableGroupBox_DeltaCursors_ExpandedStateChanged(object sender, EventArgs e)
        {
            // Same collapse and restore logic as the markers panel, using
            // m_panelDeltaCursorsHeigth as the expanded height.
            if (!this.ultraExpandableGroupBox_DeltaCursors.Expanded)
            {
                this.panel_deltaCursors.Height = this.ultraExpandableGroupBox_DeltaCursors.Height;
            }
            else
            {
                this.panel_deltaCursors.Height = m_panelDeltaCursorsHeigth;
            }
        }

        private void ultraExpandableGroupBox_PeriodicCursors_ExpandedStateChanged(object sender, EventArgs e)
        {
            // Same pattern for the periodic cursors panel and m_panelPeriodicCursorsHeigth.
            if (!this.ultraExpandableGroupBox_PeriodicCursors.Expanded)
            {
                this.panel_periodicCursors.Height = this.ultraExpandableGroupBox_PeriodicCursors.Height;
            }
            else
            {
                this.panel_periodicCursors.Height = m_panelPeriodicCursorsHeigth;
            }
        }

        private void ultraExpandableGroupBox_BearingCursors_ExpandedStateChanged(object sender, EventArgs e)
        {
            // Same pattern for the bearing cursors panel and m_panelBearigCursorsHeigth.
            if (!this.ultraExpandableGroupBox_BearingCursors.Expanded)
            {
                this.panel_bearingCursors.Height = this.ultraExpandableGroupBox_BearingCursors.Height;
            }
            else
            {
                this.panel_bearingCursors.Height = m_panelBearigCursorsHeigth;
            }
        }
        #endregion

        #region Delta cursors events
        private void ultraExpandableGroupBox_indicators_ExpandedStateChanged(object sender, EventArgs e)
        {
            // The current height is saved just before collapsing, so expanding again restores
            // whatever height the panel had last.
            if (!this.ultraExpandableGroupBox_indicators.Expanded)
            {
                this.m_panelIndicatorsHeigth = this.panel_indicators.Height;
                this.panel_indicators.Height = this.ultraExpandableGroupBox_indicators.Height;
            }
            else
            {
                this.panel_indicators.Height = m_panelIndicatorsHeigth;
            }
        }

        /// <summary>
        /// Fills the indicator labels and unit labels for the current measurement node. The label
        /// text depends on IsUltraSonic, while the numbers depend on the sensor group, and the two
        /// are checked separately.
        /// </summary>
        private void ShowIndicatorValues(DomainGraphs.DomainGraphBusinessLogic.SpecialFFTFunction specialFFTFunction)
        {
            // Indicator 5 starts hidden on every call. It is only shown again for a vibration
            // measurement with the VibrationVelocity FFT function, so a stale fifth row never
            // stays visible.
            this.ultraLabel_indicator5_label.Visible = false;
            this.ultraLabel_indicator5_value.Visible = false;
            this.ultraLabel_indicator5_unit.Visible = false;

            if (this.m_dynamicMeasurementNode.IsUltraSonic)
            {
                this.ultraLabel_indicator1_label.Text = this._ResManager.GetString("US_indicator1", BLShared.CurrentUICulture);
                this.ultraLabel_indicator2_label.Text = this._ResManager.GetString("US_indicator2", BLShared.CurrentUICulture);
                this.ultraLabel_indicator3_label.Text = this._ResManager.GetString("US_indicator3", BLShared.CurrentUICulture);
                this.ultraLabel_indicator4_label.Text = this._ResManager.GetString("US_indicator4", BLShared.CurrentUICulture);

                // In ultrasonic mode indicators 1 to 3 all share the US_unit resource text, and
                // indicator 4 has no unit.
                this.ultraLabel_indicator3_unit.Visible = true;
                this.ultraLabel_indicator4_unit.Visible = false;

                this.ultraLabel_indicator1_unit.Text = this._ResManager.GetString("US_unit", BLShared.CurrentUICulture);
                this.ultraLabel_indicator2_unit.Text = this._ResManager.GetString("US_unit", BLShared.CurrentUICulture);
                this.ultraLabel_indicator3_unit.Text = this._ResManager.GetString("US_unit", BLShared.CurrentUICulture);
            }
            else
            {
                this.ultraLabel_indicator1_label.Text = this._ResManager.GetString("Vib_indicator1", BLShared.CurrentUICulture);
                this.ultraLabel_indicator2_label.Text = this._ResManager.GetString("Vib_indicator2", BLShared.CurrentUICulture);
                this.ultraLabel_indicator3_label.Text = this._ResManager.GetString("Vib_indicator3", BLShared.CurrentUICulture);
                this.ultraLabel_indicator4_label.Text = this._ResManager.GetString("Vib_indicator4", BLShared.CurrentUICulture);

                // In vibration mode indicators 1 and 2 use the acceleration unit, indicator 4 uses
                // the velocity unit, and indicator 3 has no unit. Indicator 3 holds the crest
                // factor in the accelerometer branch below.
                this.ultraLabel_indicator3_unit.Visible = false;
                this.ultraLabel_indicator4_unit.Visible = true;

                this.ultraLabel_indicator1_unit.Text = SensorBusinessLogic.AccelerationMeasureUnit();
                this.ultraLabel_indicator2_unit.Text = SensorBusinessLogic.AccelerationMeasureUnit();
                this.ultraLabel_indicator4_unit.Text = SensorBusinessLogic.VelocityMeasureUnit();

                if (specialFFTFunction == DomainGraphs.DomainGraphBusinessLogic.SpecialFFTFunction.VibrationVelocity)
                {
                    this.ultraLabel_indicator5_label.Visible = true;
                    this.ultraLabel_indicator5_value.Visible = true;
                    this.ultraLabel_indicator5_unit.Visible = true;

                    // The fifth label reuses the Vib_indicator4 text with " (FFT)" added, so the
                    // FFT-derived velocity can be told apart from indicator 4.
                    this.ultraLabel_indicator5_label.Text = this._ResManager.GetString("Vib_indicator4", BLShared.CurrentUICulture) + " (FFT)";
                    this.ultraLabel_indicator5_unit.Text = SensorBusinessLogic.VelocityMeasureUnit();
                }
            }

            // The measurement is loaded by m_measurementId through business logic created for the
            // node's sensor group. The cast below must match that group.
            MeasurementBusinessLogic measurementBl = new MeasurementBusinessLogic(this.m_dynamicMeasurementNode.CategoryDetail.CategorySensor.SensorGroupType);

            MeasurementBase measurement = measurementBl.RetrieveMeasurement(this.m_measurementId);

            // Extended ultrasound measurements show prime value, peak, real peak and crest factor,
            // each with format "0.##" (up to two decimals). Sensor groups other than the two
            // handled here leave the value labels unchanged.
            if (this.m_dynamicMeasurementNode.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
            {
                this.ultraLabel_indicator1_value.Text = Convert.ToDouble(((ExtendedMeasurement)measurement).MeasuredPrimeValue).ToString("0.##");
                this.ultraLabel_indicator2_value.Text = Convert.ToDouble(((ExtendedMeasurement)measurement).MeasuredPeakValue).ToString("0.##");
                this.ultraLabel_indicator3_value.Text = Convert.ToDouble(((ExtendedMeasurement)measurement).RealPeakValue).ToString("0.##");
                this.ultraLabel_indicator4_value.Text = Convert.ToDouble(((ExtendedMeasurement)measurement).CrestFactor).ToString("0.##");

                this.ultraLabel_indicator1_value.Visible = true;
                this.ultraLabel_indicator2_value.Visible = true;
                this.ultraLabel_indicator3_value.Visible = true;
                this.ultraLabel_indicator4_value.Visible = true;
            }
            else if (this.m_dynamicMeasurementNode.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
            {
                // Accelerometer values go through ConvertAccelerationValue or ConvertVelocityValue
                // with false before display. The crest factor is a ratio, so it is shown
                // unconverted.
                this.ultraLabel_indicator1_value.Text = MeasurementBusinessLogic.ConvertAccelerationValue(Convert.ToDouble(((AcceleroDynamicMeasurement)measurement).MeasuredPrimeValue), false).ToString("0.##");
                this.ultraLabel_indicator2_value.Text = MeasurementBusinessLogic.ConvertAccelerationValue(Convert.ToDouble(((AcceleroDynamicMeasurement)measurement).RealPeakValue), false).ToString("0.##");
                this.ultraLabel_indicator3_value.Text = Convert.ToDouble(((AcceleroDynamicMeasurement)measurement).CrestFactor).ToString("0.##");
                this.ultraLabel_indicator4_value.Text = MeasurementBusinessLogic.ConvertVelocityValue(Convert.ToDouble(((AcceleroDynamicMeasurement)measurement).Speed), false).ToString("0.##");

                this.ultraLabel_indicator1_value.Visible = true;
                this.ultraLabel_indicator2_value.Visible = true;
                this.ultraLabel_indicator3_value.Visible = true;
                this.ultraLabel_indicator4_value.Visible = true;
            }
        }


        #endregion

        #region Markers

        /// <summary>
        /// Shows X, Y and units for marker 1, 2 or 3 from m_markersCoord[markerIndex - 1]. Any
        /// other index does nothing. BeginInvoke queues the work on the UI thread and returns at
        /// once, so the labels show m_markersCoord as it is when the delegate runs.
        /// </summary>
        private void ShowMarkerValue(int markerIndex)
        {
            this.BeginInvoke((MethodInvoker)(() =>
            {
                if (markerIndex == 1)
                {
                    this.ultraLabel_marker1_label.Text = "M1";
                    this.ultraLabel_marker1_label.Visible = true;
                    this.textBox_marker1_valueX.Text = this.m_markersCoord[(markerIndex - 1)].X.ToString("0.###");
                    this.textBox_marker1_valueX.Visible = true;
                    this.btn_edit_marker1.Visible = true;
                    this.ultraLabel_marker1_unit_X.Text = this.m_FrequencyUnitValue;
                    this.ultraLabel_marker1_unit_X.Visible = true;
                    this.label_marker1_valueY.Text = this.m_markersCoord[(markerIndex - 1)].Y.ToString("0.###");
                    this.label_marker1_valueY.Visible = true;
                    // Y units: ultrasonic uses the String21 resource. Otherwise the acceleration
                    // unit is used when no special FFT function is active, and the velocity unit
                    // for any other function.
                    if (this.m_dynamicMeasurementNode.IsUltraSonic)
                        this.ultraLabel_marker1_unit_Y.Text = this._ResManager.GetString("String21", BLShared.CurrentUICulture);
                    else
                    {
                        if (this.m_SpecialFFTFunction == DomainGraphs.DomainGraphBusinessLogic.SpecialFFTFunction.None)
                            this.ultraLabel_marker1_unit_Y.Text = SensorBusinessLogic.AccelerationMeasureUnit();
                        else
                            this.ultraLabel_marker1_unit_Y.Text = SensorBusinessLogic.VelocityMeasureUnit();
                    }
                    this.ultraLabel_marker1_unit_Y.Visible = true;
                }
                else if (markerIndex == 2)
                {
                    // Markers 2 and 3 also reveal the separator line above their row.
                    this.ultraLabel_markerLine1.Visible = true;
                    this.ultraLabel_marker2_label.Text = "M2";
                    this.ultraLabel_marker2_label.Visible = true;
                    this.textBox_marker2_valueX.Text = this.m_markersCoord[(markerIndex - 1)].X.ToString("0.###");
                    this.textBox_marker2_valueX.Visible = true;
                    this.btn_edit_marker2.Visible = true;
                    this.ultraLabel_marker2_unit_X.Text = this.m_FrequencyUnitValue;
                    this.ultraLabel_marker2_unit_X.Visible = true;
                    this.label_marker2_valueY.Text = this.m_markersCoord[(markerIndex - 1)].Y.ToString("0.###");
                    this.label_marker2_valueY.Visible = true;
                    if (this.m_dynamicMeasurementNode.IsUltraSonic)
                        this.ultraLabel_marker2_unit_Y.Text = this._ResManager.GetString("String21", BLShared.CurrentUICulture);
                    else
                    {
                        if (this.m_SpecialFFTFunction == DomainGraphs.DomainGraphBusinessLogic.SpecialFFTFunction.None)
                            this.ultraLabel_marker2_unit_Y.Text = SensorBusinessLogic.AccelerationMeasureUnit();
                        else
                            this.ultraLabel_marker2_unit_Y.Text = SensorBusinessLogic.VelocityMeasureUnit();
                    }
                    this.ultraLabel_marker2_unit_Y.Visible = true;
                }
                else if (markerIndex == 3)
                {
                    this.ultraLabel_markerLine2.Visible = true;
                    this.ultraLabel_marker3_label.Text = "M3";
                    this.ultraLabel_marker3_label.Visible = true;
                    this.textBox_marker3_valueX.Text = this.m_markersCoord[(markerIndex - 1)].X.ToString("0.###");
                    this.textBox_marker3_valueX.Visible = true;
                    this.btn_edit_marker3.Visible = true;
                    this.ultraLabel_marker3_unit_X.Text = this.m_FrequencyUnitValue;
                    this.ultraLabel_marker3_unit_X.Visible = true;
                    this.label_marker3_valueY.Text = this.m_markersCoord[(markerIndex - 1)].Y.ToString("0.###");
                    this.label_marker3_valueY.Visible = true;
                    if (this.m_dynamicMeasurementNode.IsUltraSonic)
                        this.ultraLabel_marker3_unit_Y.Text = this._ResManager.GetString("String21", BLShared.CurrentUICulture);
                    else
                    {
                        if (this.m_SpecialFFTFunction == DomainGraphs.DomainGraphBusinessLogic.SpecialFFTFunction.None)
                            this.ultraLabel_marker3_unit_Y.Text = SensorBusinessLogic.AccelerationMeasureUnit();
                        else
                            this.ultraLabel_marker3_unit_Y.Text = SensorBusinessLogic.VelocityMeasureUnit();
                    }
                    this.ultraLabel_marker3_unit_Y.Visible = true;
                }
            }));
        }

        /// <summary>
        /// Parses the requested X, moves the named marker's annotation line to the nearer chart
        /// sample, and returns that X as "0.###" text. If parsing fails, it returns the cached text
        /// and changes nothing.
        /// </summary>
        private string SetMarkerPositionX(string cursorName, string positionString)
        {
            float L1 = 0;
            float L2 = 0;
            int index = 0;
            double newPos;
            if (!double.TryParse(positionString, out newPos))
                return m_cursorTextBoxValue.ToString("0.###");
            // The two candidates are the X data values at the index LowerPointIndex returns and at
            // the next index. For example, with 120.4 typed and samples 120 and 121, 0.4 < 0.6
            // picks 120.
            index = LowerPointIndex(newPos);
            Api.PEvgetcellW(this.pesgo1.PeSpecial.HObject, PEP_faXDATA, index, ref L1);
            Api.PEvgetcellW(this.pesgo1.PeSpecial.HObject, PEP_faXDATA, index + 1, ref L2);

            // vertLinesIndex maps the cursor name, such as "M2", to its slot in the annotation
            // line arrays.
            int cursorIndex = (int)this.vertLinesIndex[cursorName];
            // Ties pick L2, the same rule the periodic cursor uses.
            if (newPos - L1 < L2 - newPos)
            {
                this.pesgo1.PeAnnotation.Line.XAxis[cursorIndex] = L1;
                newPos = L1;
            }
            else
            {
                this.pesgo1.PeAnnotation.Line.XAxis[cursorIndex] = L2;
                newPos = L2;
            }

            // For lines whose text contains "|HM", the single character at offset 3 is parsed as
            // the 1-based slot in m_markersCoord. For example, a '2' there updates
            // m_markersCoord[1]. Other lines are only moved on the chart, and their stored
            // coordinates stay as they were.
            if (this.pesgo1.PeAnnotation.Line.XAxisText[cursorIndex].Contains("|HM"))
            {
                int harmonicLabelPosition = Convert.ToInt32(this.pesgo1.PeAnnotation.Line.XAxisText[cursorIndex].Substring(3, 1));
                this.m_markersCoord[(harmonicLabelPosition - 1)] = new PointF((float)this.pesgo1.PeAnnotation.Line.XAxis[cursorIndex], GetYValue(this.pesgo1.PeAnnotation.Line.XAxis[cursorIndex]));
                // Refreshes the X text box and Y label of whichever marker the name refers to,
                // with Y read from GetYValue at the new X.
                if (cursorName.Contains("M1"))
                {
                    this.textBox_marker1_valueX.Text = this.pesgo1.PeAnnotation.Line.XAxis[cursorIndex].ToString("0.###");
                    this.label_marker1_valueY.Text = GetYValue(this.pesgo1.PeAnnotation.Line.XAxis[cursorIndex]).ToString("0.###");
                }
                else if (cursorName.Contains("M2"))
                {
                    this.textBox_marker2_valueX.Text = this.pesgo1.PeAnnotation.Line.XAxis[cursorIndex].ToString("0.###");
                    this.label_marker2_valueY.Text = GetYValue(this.pesgo1.PeAnnotation.Line.XAxis[cursorIndex]).ToString("0.###");
                }
                else if (cursorName.Contains("M3"))
                {
                    this.textBox_marker3_valueX.Text = this.pesgo1.PeAnnotation.Line.XAxis[cursorIndex].ToString("0.###");
                    this.label_marker3_valueY.Text = GetYValue(this.pesgo1.PeAnnotation.Line.XAxis[cursorIndex]).ToString("0.###");
                }
                // Updating the cache to the committed X means a later Escape returns to this
                // position, not to the one before the move.
                this.m_cursorTextBoxValue = this.pesgo1.PeAnnotation.Line.XAxis[cursorIndex];
            }

            // Redraws so the moved line appears. This runs whether or not the line was a harmonic
            // marker.
            this.pesgo1.PeFunction.ReinitializeResetImage();
            this.pesgo1.Refresh();
            return newPos.ToString("0.###");
        }
        #endregion

        /// <summary>
        /// Keeps D2 at a fixed distance m_deltaGap to the right of D1. D2 must occupy the
        /// annotation slot right after D1 (m_deltaOneIndex + 1). The sum is computed in float, so
        /// the stored position carries only float precision.
        /// </summary>
        private void MoveDeltaCursors()
        {
            try
            {
                this.pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1] = (double)((float)this.pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] + m_deltaGap);
                // m_deltaCursorsCoord is rebuilt with exactly two points, D1 first and then D2,
                // and each Y comes from GetYValue at the cursor's X. ShowDeltaValues reads the
                // values after the redraw.
                this.m_deltaCursorsCoord.Clear();
                this.m_deltaCursorsCoord.Add(new PointF((float)this.pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex], GetYValue(this.pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex])));
                this.m_deltaCursorsCoord.Add(new PointF((float)this.pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1], GetYValue(this.pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1])));

                this.pesgo1.PeFunction.ResetImage(0, 0);

                this.pesgo1.Refresh();

                ShowDeltaValues();
            }
            catch (Exception e)
            {
                // Any failure is shown in a message box and logged, not rethrown, so the caller
                // continues normally.
                MessageBox.Show(e.Message, _ResManager.GetString("String1", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(e.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Sets one label's text and visibility on the label's UI thread. The update is queued with
        /// BeginInvoke and applied later, not before this method returns.
        /// </summary>
        private void ShowDeltaValuesThreadSafe(UltraLabel label, string text, bool visible)
        {
            label.BeginInvoke((MethodInvoker) (() =>
            {
                label.Text = text;
                label.Visible = visible;
            }));
        }
    }
}
