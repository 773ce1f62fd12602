/*
 * Handles the time-domain panel's cursor and marker text boxes, the collapsible cursor groups, and
 * the measurement indicators. Typed values are parsed as doubles and added to the x position of
 * the first delta or periodic cursor line in pesgo1.PeAnnotation.Line.XAxis. Where the code snaps
 * a value, it reads the x of the two neighbouring samples through Api.PEvgetcellW and moves the
 * line to the nearer one. The chart is then rebuilt and repainted. The shared field
 * m_cursorTextBoxValue holds the last accepted value of whichever box has focus: it is filled on
 * Enter, and written back on Escape or when the text does not parse.
 */
using Gigasoft.ProEssentials;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.LiveTileView;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.CustomUIControls.TimeDomainPanel
{
    public partial class TimeDomainPanel : UserControl
    {
        /// <summary>
        /// By leaving panel DeltaCursors repair second delta cursor position if to much modified
        /// </summary>
        private void textBox_delta1_value_Leave(object sender, EventArgs e)
        {
            // An empty box is left as it is. Otherwise the string returned by
            // SetDeltaCursorPositionX for "D1" replaces the typed text, so the box shows the
            // position the call settled on rather than the raw input.
            if (textBox_delta1_valueX.Text != string.Empty)
            {
               textBox_delta1_valueX.Text = SetDeltaCursorPositionX("D1", textBox_delta1_valueX.Text);
            }
        }

        /// <summary>
        /// private variable m_cursorTextBoxValue keeps textbox's old value before entering it with escape key
        /// </summary>
        private void textBox_deltaCursor_deltaT_value_Enter(object sender, EventArgs e)
        {
            if (textBox_deltaCursor_deltaT_value.Text != string.Empty)
            {
                m_cursorTextBoxValue = Convert.ToDouble(textBox_deltaCursor_deltaT_value.Text);
            }

        }
        /// <summary>
        /// Return sets new deltaCursor deltaT value; Escape restore old value
        /// </summary>
        private void textBox_deltaCursor_deltaT_value_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (textBox_deltaCursor_deltaT_value.Text != string.Empty)
                {
                    // The pre-edit value is put back after the call below. A later Escape
                    // therefore still restores the value the box had on focus, whatever happens to
                    // m_cursorTextBoxValue in between.
                    double keepCursorValue = m_cursorTextBoxValue;
                    double typedGap;
                    // When the text does not parse, the box reverts to the stored value with up to
                    // three decimals. No cursor is moved.
                    if (!double.TryParse(textBox_deltaCursor_deltaT_value.Text, out typedGap))
                    {
                        textBox_deltaCursor_deltaT_value.Text = m_cursorTextBoxValue.ToString("0.###");
                        return;
                    }
                    // The target for D2 is D1's x plus the typed gap. For example, D1 at 2.5 with
                    // 1.2 typed gives 3.7, which is passed on as a string. The returned string is
                    // ignored here, so the box keeps the typed gap until Leave recomputes it.
                    double newXPosition = pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] + typedGap;
                    SetDeltaCursorPositionX("D2", newXPosition.ToString());
                    m_cursorTextBoxValue = keepCursorValue;
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                textBox_deltaCursor_deltaT_value.Text = m_cursorTextBoxValue.ToString("0.###");
            }
        }

        /// <summary>
        /// Recalculate second deltaCursor by leaving textbox
        /// </summary>
        private void textBox_deltaCursor_deltaT_value_Leave(object sender, EventArgs e)
        {
            // Leave repeats the Return path but also writes the gap actually reached back into the
            // box.
            if (textBox_deltaCursor_deltaT_value.Text != string.Empty)
            {
                double typedGap;
                if (!double.TryParse(textBox_deltaCursor_deltaT_value.Text, out typedGap))
                {
                    textBox_deltaCursor_deltaT_value.Text = m_cursorTextBoxValue.ToString("0.###");
                    return;
                }
                //Calculate approximatelly new D2 positon
                double newPosition = pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] + typedGap;
                // The string returned for D2 is parsed back into the x position that D2 ended at.
                double cursorPos = Convert.ToDouble(SetDeltaCursorPositionX("D2", newPosition.ToString()));

                //calculate new/final deltaCursorTdiffernce value
                textBox_deltaCursor_deltaT_value.Text = (cursorPos - pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex]).ToString("0.###");
                // The displayed, rounded gap becomes the new baseline for Escape and failed
                // parses.
                m_cursorTextBoxValue = Convert.ToDouble(textBox_deltaCursor_deltaT_value.Text);
            }
        }

        /// <summary>
        /// private variable m_cursorTextBoxValue keeps textbox's old value before entering it with escape key
        /// </summary>
        private void textBox_periodicCursor_deltaT_value_Enter(object sender, EventArgs e)
        {
            if (textBox_periodicCursor_deltaT_value.Text != string.Empty)
            {
                // This is the same focus snapshot as for the delta box, stored in the same shared
                // field.
                m_cursorTextBoxValue = Convert.ToDouble(textBox_periodicCursor_deltaT_value.Text);
            }
        }

        /// <summary>
        /// Return sets new periodicCursor deltaT value; Escape restore old value
        /// </summary>
        private void textBox_periodicCursor_deltaT_value_KeyUp(object sender, KeyEventArgs e)
        {
            // vx1 and vx2 receive the x values of the two samples around the requested position.
            // They stay 0 until the native reads fill them.
            double vx1 = 0;
            double vx2 = 0;
            if (e.KeyCode == Keys.Return)
            {
                if (textBox_periodicCursor_deltaT_value.Text != string.Empty)
                {
                    int posIndex;
                    double typedGap;
                    if (!double.TryParse(textBox_periodicCursor_deltaT_value.Text, out typedGap))
                    {
                        textBox_periodicCursor_deltaT_value.Text = m_cursorTextBoxValue.ToString("0.###");
                        return;
                    }
                    //Calculate approximatelly new point value
                    double newXPosition = (pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] + typedGap);
                    // Dividing by pointsec and truncating toward zero picks the lower sample
                    // index. For example, x = 3.7 with pointsec = 0.5 gives index 7, and samples 7
                    // and 8 are read as the bracketing pair.
                    posIndex = (Int32)(newXPosition / pointsec);
                    Api.PEvgetcellW(pesgo1.PeSpecial.HObject, SpecialSequenceArrayProperty, posIndex, ref vx1);
                    Api.PEvgetcellW(pesgo1.PeSpecial.HObject, SpecialSequenceArrayProperty, posIndex + 1, ref vx2);

                    // The nearer neighbour wins. On an exact tie the strict less-than sends the
                    // choice to vx2. The stored gap is measured from the first periodic line to
                    // the chosen sample, cast to float.
                    if (newXPosition - vx1 < vx2 - newXPosition)
                    {
                        m_periodicGap = (float)(vx1 - pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex]);
                        newXPosition = vx1;
                    }
                    else
                    {
                        m_periodicGap = (float)(vx2 - pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex]);
                        newXPosition = vx2;
                    }
                    // This is called only after m_periodicGap holds the snapped gap. The box text
                    // itself is not rewritten here.
                    MovePeriodicCursors();
                    // The chart image is rebuilt and then the control is repainted, so the moved
                    // lines appear at once.
                    pesgo1.PeFunction.ReinitializeResetImage();
                    pesgo1.Refresh();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape discards the typed text and shows the stored value with up to three
                // decimals.
                textBox_periodicCursor_deltaT_value.Text = m_cursorTextBoxValue.ToString("0.###");
            }
        }

        /// <summary>
        /// Save new value of textbox on m_periodicGap after value is entered
        /// </summary>
        private void textBox_periodicCursor_deltaT_value_Leave(object sender, EventArgs e)
        {
            if (textBox_periodicCursor_deltaT_value.Text != string.Empty)
            {
                double typedGap;
                if (!double.TryParse(textBox_periodicCursor_deltaT_value.Text, out typedGap))
                {
                    textBox_periodicCursor_deltaT_value.Text = m_cursorTextBoxValue.ToString("0.###");
                    return;
                }
                // Unlike Return, Leave stores the typed gap as it stands, without snapping to a
                // sample, and m_cursorTextBoxValue is not updated.
                m_periodicGap = (float)typedGap;
                
                MovePeriodicCursors();
                pesgo1.PeFunction.ReinitializeResetImage();
                pesgo1.Refresh();
            }
        }

        /// <summary>
        /// Change panel size regrading to a group 
        /// </summary>
        private void ultraExpandableGroupBox_DeltaCursors_ExpandedStateChanged(object sender, EventArgs e)
        {
            // When collapsed, the host panel shrinks to the group box's own current height.
            if(!ultraExpandableGroupBox_DeltaCursors.Expanded)
            {
                // The panel's stored expanded height is kept in a separate field, so collapsing
                // here does not lose it.
                panel_deltaCursors.Height = ultraExpandableGroupBox_DeltaCursors.Height;
            }
            else
            {
                // Re-expanding restores the height saved in m_panelDeltaCursorsHeigth.
                panel_deltaCursors.Height = m_panelDeltaCursorsHeigth;
            }
        }
        /// <summary>
        /// Change size of a panel regarding to group's state
        /// </summary>
        private void ultraExpandableGroupBox_PeriodicCursors_ExpandedStateChanged(object sender, EventArgs e)
        {
            // This follows the same collapse and restore rule as the delta group, using
            // m_panelPeriodicCursorsHeigth.
            if (!ultraExpandableGroupBox_PeriodicCursors.Expanded)
            {
                panel_periodicCursors.Height = ultraExpandableGroupBox_PeriodicCursors.Height;
            }
            else
            {
                panel_periodicCursors.Height = m_panelPeriodicCursorsHeigth;
            }
        }

        /// <summary>
        /// Change size of a panel regarding to group's state
        /// </summary>
        private void ultraExpandableGroupBox_BearingCursors_ExpandedStateChanged(object sender, EventArgs e)
        {
            // This follows the same collapse and restore rule, using m_panelBearingCursorsHeigth.
            if (!ultraExpandableGroupBox_BearingCursors.Expanded)
            {
                panel_bearingCursors.Height = ultraExpandableGroupBox_BearingCursors.Height;
            }
            else
            {
                panel_bearingCursors.Height = m_panelBearingCursorsHeigth;
            }
        }

        private void TimeDomainPanel_Resize(object sender, EventArgs e)
        {
            ToolStrip toolStrip = tsbtn_Play.GetCurrentParent();

            // The toolbar is rebuilt only when m_bearing is set, the play button sits in a
            // ToolStrip, and that strip's Tag is still null. Any Tag value therefore suppresses
            // the update on resize.
            if (m_bearing != null && toolStrip != null && toolStrip.Tag == null)
            {
                UpdateToolbar();
            }
        }

        #region private protected


        /// <summary>
        /// ClickEvent for a button in Frequency Domain view! (button that should switch to frequency view)
        /// </summary>
        private void FreqDomainFromTimeDomain_Click(object sender, EventArgs e)
        {
            // The switch itself is done by the live tile view form that hosts this panel.
            m_lifeTileViewForm.SwitchFromTimeDomainToFrequencyDomainUS();
        }


        /// <summary>
        /// Show measurement values in indicators
        /// </summary>
        private void ShowIndicatorValues()
        {
            //calibrate indicator labels & units by opened measurement
            if (m_dynamicMeasurementNode.IsUltraSonic)
            {
                // Ultrasonic measurements take all four captions from the resource manager in the
                // current UI culture.
                ultraLabel_indicator1_label.Text = _ResManager.GetString("US_indicator1", BLShared.CurrentUICulture);
                ultraLabel_indicator2_label.Text = _ResManager.GetString("US_indicator2", BLShared.CurrentUICulture);
                ultraLabel_indicator3_label.Text = _ResManager.GetString("US_indicator3", BLShared.CurrentUICulture);
                ultraLabel_indicator4_label.Text = _ResManager.GetString("US_indicator4", BLShared.CurrentUICulture);

                // In ultrasonic mode only the first three indicators show a unit, and all three
                // share the "US_unit" resource text.
                ultraLabel_indicator3_unit.Visible = true;
                ultraLabel_indicator4_unit.Visible = false;

                ultraLabel_indicator1_unit.Text = _ResManager.GetString("US_unit", BLShared.CurrentUICulture);
                ultraLabel_indicator2_unit.Text = _ResManager.GetString("US_unit", BLShared.CurrentUICulture);
                ultraLabel_indicator3_unit.Text = _ResManager.GetString("US_unit", BLShared.CurrentUICulture);
            }
            else
            {
                // Other measurements use the vibration captions. The fourth indicator shows a
                // velocity unit and the third shows none.
                ultraLabel_indicator1_label.Text = _ResManager.GetString("Vib_indicator1", BLShared.CurrentUICulture);
                ultraLabel_indicator2_label.Text = _ResManager.GetString("Vib_indicator2", BLShared.CurrentUICulture);
                ultraLabel_indicator3_label.Text = _ResManager.GetString("Vib_indicator3", BLShared.CurrentUICulture);
                ultraLabel_indicator4_label.Text = _ResManager.GetString("Vib_indicator4", BLShared.CurrentUICulture);

                ultraLabel_indicator3_unit.Visible = false;
                ultraLabel_indicator4_unit.Visible = true;

                ultraLabel_indicator1_unit.Text = Sensor.SensorBusinessLogic.AccelerationMeasureUnit();
                ultraLabel_indicator2_unit.Text = Sensor.SensorBusinessLogic.AccelerationMeasureUnit();
                ultraLabel_indicator4_unit.Text = Sensor.SensorBusinessLogic.VelocityMeasureUnit();
            }

            //retrieve measurement object from database
            MeasurementBusinessLogic measurementBLogic = new MeasurementBusinessLogic(m_dynamicMeasurementNode.CategoryDetail.CategorySensor.SensorGroupType);
            // The measurement is reloaded using the wave file's MeasurementID converted to int.
            // The business logic is built for this node's sensor group type.
            MeasurementBase currentMeasurement = measurementBLogic.RetrieveMeasurement(Convert.ToInt32(m_WaveFile.MeasurementID));

            //set indicator values
            if (m_dynamicMeasurementNode.CategoryDetail.CategorySensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
            {
                // For extended ultrasound sensors the measurement is cast to ExtendedMeasurement,
                // and its values are shown with at most two decimals.
                ultraLabel_indicator1_value.Text = Convert.ToDouble(((ExtendedMeasurement)currentMeasurement).MeasuredPrimeValue).ToString("0.##");
                ultraLabel_indicator2_value.Text = Convert.ToDouble(((ExtendedMeasurement)currentMeasurement).MeasuredPeakValue).ToString("0.##");
                ultraLabel_indicator3_value.Text = Convert.ToDouble(((ExtendedMeasurement)currentMeasurement).RealPeakValue).ToString("0.##");
                ultraLabel_indicator4_value.Text = Convert.ToDouble(((ExtendedMeasurement)currentMeasurement).CrestFactor).ToString("0.##");

                ultraLabel_indicator1_value.Visible = true;
                ultraLabel_indicator2_value.Visible = true;
                ultraLabel_indicator3_value.Visible = true;
                ultraLabel_indicator4_value.Visible = true;
            }
            else if (m_dynamicMeasurementNode.CategoryDetail.CategorySensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
            {
                // For extended accelerometers, the acceleration and velocity values are passed
                // through the business-logic converters before formatting. Crest factor is shown
                // unconverted. For any other sensor group, the value labels are left unchanged.
                ultraLabel_indicator1_value.Text = MeasurementBusinessLogic.ConvertAccelerationValue(Convert.ToDouble(((AcceleroDynamicMeasurement)currentMeasurement).MeasuredPrimeValue), false).ToString("0.##");
                ultraLabel_indicator2_value.Text = MeasurementBusinessLogic.ConvertAccelerationValue(Convert.ToDouble(((AcceleroDynamicMeasurement)currentMeasurement).RealPeakValue), false).ToString("0.##");
                ultraLabel_indicator3_value.Text = Convert.ToDouble(((AcceleroDynamicMeasurement)currentMeasurement).CrestFactor).ToString("0.##");
                ultraLabel_indicator4_value.Text = MeasurementBusinessLogic.ConvertVelocityValue(Convert.ToDouble(((AcceleroDynamicMeasurement)currentMeasurement).Speed), false).ToString("0.##");

                ultraLabel_indicator1_value.Visible = true;
                ultraLabel_indicator2_value.Visible = true;
                ultraLabel_indicator3_value.Visible = true;
                ultraLabel_indicator4_value.Visible = true;
            }
        }

        /// <summary>
        /// Update values in indicators according to position of a cursors in TDP
        /// </summary>
        private void UpdateIndicatorValues(System.Nullable<double> indicator1Value, System.Nullable<double> indicator2Value, System.Nullable<double> indicator3Value, System.Nullable<double> indicator4Value)
        {
            // Each indicator value is kept in its field and shown with two decimals. A null clears
            // the label.
            m_indicator1Value = indicator1Value;
            if (indicator1Value == null)
            {
                ultraLabel_indicator1_value.Text = "";
            }
            else
            {
                ultraLabel_indicator1_value.Text = Convert.ToDouble(indicator1Value).ToString("0.##");
            }

            m_indicator2Value = indicator2Value;
            if (indicator2Value == null)
            {
                ultraLabel_indicator2_value.Text = "";
            }
            else
            {
                ultraLabel_indicator2_value.Text = Convert.ToDouble(indicator2Value).ToString("0.##");
            }

            m_indicator3Value = indicator3Value;
            if (indicator3Value == null)
            {
                ultraLabel_indicator3_value.Text = "";
            }
            else
            {
                ultraLabel_indicator3_value.Text = Convert.ToDouble(indicator3Value).ToString("0.##");
            }            
            
            // Indicator 4 differs: on null only the label is cleared, and m_indicator4Value keeps
            // its previous value.
            if (indicator4Value == null)
            {
                ultraLabel_indicator4_value.Text = "";
            }
            else
            {
                m_indicator4Value = Convert.ToDouble(indicator4Value);
                ultraLabel_indicator4_value.Text = Convert.ToDouble(indicator4Value).ToString("0.##");
            }
        }

        #region Markers visible & textboxes
        private void ShowMarkerValue(int markerIndex)
        {
            // Only indices 1 and 2 are handled. Any other value changes nothing.
            if (markerIndex == 1)
            {
                //Show markerCursor value
                if (!this.IsDisposed)
                {
                    // Every update is posted with BeginInvoke, so the method can be called off the
                    // UI thread. The posted actions run later in posting order and read
                    // m_markersCoord when they execute, not when they are queued.
                    ultraLabel_marker1_label.BeginInvoke(new MethodInvoker(() => ultraLabel_marker1_label.Text = "M1"));
                    ultraLabel_marker1_label.BeginInvoke(new MethodInvoker(() => ultraLabel_marker1_label.Visible = true));

                    textBox_marker1_valueX.BeginInvoke(new MethodInvoker(() => textBox_marker1_valueX.Text = m_markersCoord[0].X.ToString("0.###")));
                    textBox_marker1_valueX.BeginInvoke(new MethodInvoker(() => textBox_marker1_valueX.Visible = true));

                    ultraLabel_marker1_unit_X.BeginInvoke(new MethodInvoker(() => ultraLabel_marker1_unit_X.Text = _ResManager.GetString("String22", BLShared.CurrentUICulture)));
                    ultraLabel_marker1_unit_X.BeginInvoke(new MethodInvoker(() => ultraLabel_marker1_unit_X.Visible = true));

                    label_marker1_valueY.BeginInvoke(new MethodInvoker(() => label_marker1_valueY.Text = m_markersCoord[0].Y.ToString("0.##")));
                    label_marker1_valueY.BeginInvoke(new MethodInvoker(() => label_marker1_valueY.Visible = true));

                    if (m_dynamicMeasurementNode.IsUltraSonic)
                    {
                        ultraLabel_marker1_unit_Y.BeginInvoke(new MethodInvoker(() => ultraLabel_marker1_unit_Y.Text = _ResManager.GetString("String23", BLShared.CurrentUICulture)));
                    }
                    else
                    {
                        // For non-ultrasonic data the Y unit is the fixed text "g" rather than a
                        // resource string.
                        ultraLabel_marker1_unit_Y.BeginInvoke(new MethodInvoker(() => ultraLabel_marker1_unit_Y.Text = "g"));
                    }
                    ultraLabel_marker1_unit_Y.BeginInvoke(new MethodInvoker(() => ultraLabel_marker1_unit_Y.Visible = true));

                    btn_edit_marker1.BeginInvoke(new MethodInvoker(() => btn_edit_marker1.Visible = true));
                }
            }
            else if (markerIndex == 2)
            {
                //Show markerCursor value
                if (!this.IsDisposed)
                {
                    // Showing marker 2 also reveals ultraLabel_markerLine1, which marker 1 alone
                    // leaves untouched.
                    ultraLabel_markerLine1.BeginInvoke(new MethodInvoker(() => ultraLabel_markerLine1.Visible = true));
                    ultraLabel_marker2_label.BeginInvoke(new MethodInvoker(() => ultraLabel_marker2_label.Text = "M2"));
                    ultraLabel_marker2_label.BeginInvoke(new MethodInvoker(() => ultraLabel_marker2_label.Visible = true));

                    textBox_marker2_valueX.BeginInvoke(new MethodInvoker(() => textBox_marker2_valueX.Text = m_markersCoord[1].X.ToString("0.###")));
                    textBox_marker2_valueX.BeginInvoke(new MethodInvoker(() => textBox_marker2_valueX.Visible = true));

                    ultraLabel_marker2_unit_X.BeginInvoke(new MethodInvoker(() => ultraLabel_marker2_unit_X.Text = _ResManager.GetString("String22", BLShared.CurrentUICulture)));
                    ultraLabel_marker2_unit_X.BeginInvoke(new MethodInvoker(() => ultraLabel_marker2_unit_X.Visible = true));

                    label_marker2_valueY.BeginInvoke(new MethodInvoker(() => label_marker2_valueY.Text = m_markersCoord[1].Y.ToString("0.##")));
                    label_marker2_valueY.BeginInvoke(new MethodInvoker(() => label_marker2_valueY.Visible = true));

                    if (m_dynamicMeasurementNode.IsUltraSonic)
                    {
                        ultraLabel_marker2_unit_Y.BeginInvoke(new MethodInvoker(() => ultraLabel_marker2_unit_Y.Text = _ResManager.GetString("String23", BLShared.CurrentUICulture)));
                    }
                    else
                    {
                        ultraLabel_marker2_unit_Y.BeginInvoke(new MethodInvoker(() => ultraLabel_marker2_unit_Y.Text = "g"));
                    }
                    ultraLabel_marker2_unit_Y.BeginInvoke(new MethodInvoker(() => ultraLabel_marker2_unit_Y.Visible = true));

                    btn_edit_marker2.BeginInvoke(new MethodInvoker(() => btn_edit_marker2.Visible = true));
                }
            }
        }
        #endregion

        #region Set cursors position by textbox 
        /// <summary>
        /// Move the named cursor to the data point nearest to the given position and show the new marker values in its textboxes
        /// </summary>
        /// <param name="positionString">New position of the cursor as decimal number</param>
        private string SetMarkerPositionX(string cursorName, string positionString)
        {
            double vx1 = 0;
            double vx2 = 0;
            int posIndex;


            // The position string is parsed with the current culture, so it must use that
            // culture's decimal separator.
            double newXPosition = Convert.ToDouble(positionString);
            // The truncated quotient is the lower of the two bracketing sample indices read below.
            posIndex = (Int32)(newXPosition / pointsec);
            // Reads the x value (time) of sample posIndex from the chart's data via the native
            // call; the same property id is used for both neighbours so the two values are
            // comparable.
            Api.PEvgetcellW(pesgo1.PeSpecial.HObject, SpecialSequenceArrayProperty, posIndex, ref vx1);
            Api.PEvgetcellW(pesgo1.PeSpecial.HObject, SpecialSequenceArrayProperty, posIndex + 1, ref vx2);

            //Set the right cursor line
            int j = (int)vertLinesIndex[cursorName];
            // The line is moved to whichever neighbour is nearer, with ties going to vx2.
            // newXPosition is updated as well, so the returned text matches the line's new place.
            if (newXPosition - vx1 < vx2 - newXPosition)
            {
                pesgo1.PeAnnotation.Line.XAxis[j] = vx1;
                newXPosition = vx1;
            }
            else
            {
                pesgo1.PeAnnotation.Line.XAxis[j] = vx2;
                newXPosition = vx2;
            }

            // Only lines whose annotation text contains "|HM" are treated as markers. The
            // character at offset 3 is read as the marker number, so a text starting "|HM2"
            // updates m_markersCoord[1].
            if (pesgo1.PeAnnotation.Line.XAxisText[j].Contains("|HM"))
            {
                int i = Convert.ToInt32(pesgo1.PeAnnotation.Line.XAxisText[j].Substring(3, 1));
                m_markersCoord[i - 1] = new PointF((float)pesgo1.PeAnnotation.Line.XAxis[j], GetYValue(pesgo1.PeAnnotation.Line.XAxis[j]));
                
                // The cursor name picks which pair of boxes is refreshed. X is shown with three
                // decimals, and Y is looked up at the snapped x with two decimals.
                if (cursorName.Contains("M1"))
                {
                    textBox_marker1_valueX.Text = pesgo1.PeAnnotation.Line.XAxis[j].ToString("0.###");
                    label_marker1_valueY.Text = GetYValue(pesgo1.PeAnnotation.Line.XAxis[j]).ToString("0.##");
                }
                else if (cursorName.Contains("M2"))
                {
                    textBox_marker2_valueX.Text = pesgo1.PeAnnotation.Line.XAxis[j].ToString("0.###");
                    label_marker2_valueY.Text = GetYValue(pesgo1.PeAnnotation.Line.XAxis[j]).ToString("0.##");
                }
                else if (cursorName.Contains("M3"))
                {
                    textBox_marker3_valueX.Text = pesgo1.PeAnnotation.Line.XAxis[j].ToString("0.###");
                    label_marker3_valueY.Text = GetYValue(pesgo1.PeAnnotation.Line.XAxis[j]).ToString("0.##");
                }

                // The snapped x becomes the value Escape falls back to.
                m_cursorTextBoxValue = pesgo1.PeAnnotation.Line.XAxis[j];
            }

            pesgo1.PeFunction.ReinitializeResetImage();
            pesgo1.Refresh();
            // The snapped position is returned with up to three decimals, whether or not the line
            // was a marker.
            return newXPosition.ToString("0.###");
        }
        #endregion

        #region Delta & Periodic & Bearing cursors
        /// <summary>
        /// Move DeltaCursors
        /// </summary>
        private void MoveDeltaCursors()
        {
            try
            {
                // The second delta line sits at the index right after the first and is placed at
                // the first line's x plus m_deltaGap. For example, 2.5 + 1.2 gives 3.7. No
                // snapping to a sample is done here.
                pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1] = (float)pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] + m_deltaGap;
                // The list is rebuilt to hold exactly two points, the first line and then the
                // second, each with its Y value at that x.
                m_deltaCursorsCoord.Clear();
                m_deltaCursorsCoord.Add(new PointF((float)pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex], GetYValue(pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex])));
                m_deltaCursorsCoord.Add(new PointF((float)pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1], GetYValue(pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1])));

                // The image is reset and repainted before the delta readouts are refreshed from
                // the new coordinates.
                pesgo1.PeFunction.ResetImage(0, 0);
                pesgo1.Refresh();

                ShowDeltaValues();
            }
            catch (Exception ex)
            {
                // Any failure is shown in an error box with a resource title and is logged. It is
                // not rethrown, so the caller continues.
                MessageBox.Show(ex.Message, _ResManager.GetString("String1", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }
        #endregion
        #endregion
    }
}
