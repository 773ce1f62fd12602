/*
 * Shows the ten highest spectrum peaks in their labels, snaps the first periodic cursor to the
 * nearest plotted sample, reads chart Y values by X, draws vertical annotation lines, and handles
 * the panel's navigation and edit buttons. Peak display reads m_highestPeaksInAllSamplesArray and
 * the unit fields, and queues every label write onto the owning control's UI thread with
 * BeginInvoke. Cursor snapping reads the chart's X data cells through Api.PEvgetcellW, writes the
 * annotation position, and calls MovePeriodicCursors before filling the cursor labels from
 * m_periodicCursorsCoord. The edit buttons only focus their paired text box and select its
 * contents.
 */
using Gigasoft.ProEssentials;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;
using Npgsql;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using UltraWave_Suite.Base_Classes;
using Wav2Flac;
using Gigasoft.ProEssentials.Enums;

namespace UltraWave_Suite.CustomUIControls.FrequencyDomainPanel
{
    public partial class FrequencyDomainPanel : UserControl
    {
        /// <summary>
        /// Makes the peak group's controls visible, then fills X and Y for the first ten entries of
        /// m_highestPeaksInAllSamplesArray and the matching unit labels. Every write is posted with
        /// BeginInvoke, so it runs later on the UI thread, and each delegate reads the array and
        /// unit fields when it executes, not when it is queued. The array must hold at least ten
        /// entries, because indexes 0 through 9 are read with no length check.
        /// </summary>
        void ShowHighestPeakValues()
        {
            // Each child of ultraExpandableGroupBoxPanel4 is shown, whether or not it belongs to a
            // peak that has a value.
            foreach (Control control in ultraExpandableGroupBoxPanel4.Controls)
            {
                // BeginInvoke throws when a control has no window handle yet. Catching per control
                // means one such failure does not stop the remaining controls from being queued.
                try
                {
                    // Disposed controls are skipped because BeginInvoke on them throws.
                    if (!control.IsDisposed)
                    {
                        control.BeginInvoke(new MethodInvoker(() => { control.Visible = true; }));
                    }
                }
                catch (Exception ex)
                {

                }
            }

            // Once the panel is disposed, no peak values or units are queued at all.
            if (!IsDisposed)
            {
                // Index 0 feeds peak 1, up to index 9 for peak 10. The "0.###" format keeps at
                // most three decimals and drops trailing zeros, e.g. 1234.5 becomes "1234.5" and
                // 0.12349 becomes "0.123".
                this.label_highPeak1_valueX.BeginInvoke(new MethodInvoker(() => { this.label_highPeak1_valueX.Text = m_highestPeaksInAllSamplesArray[0].X.ToString("0.###"); }));
                this.label_highPeak1_valueY.BeginInvoke(new MethodInvoker(() => { this.label_highPeak1_valueY.Text = m_highestPeaksInAllSamplesArray[0].Y.ToString("0.###"); }));
                this.label_highPeak2_valueX.BeginInvoke(new MethodInvoker(() => { this.label_highPeak2_valueX.Text = m_highestPeaksInAllSamplesArray[1].X.ToString("0.###"); }));
                this.label_highPeak2_valueY.BeginInvoke(new MethodInvoker(() => { this.label_highPeak2_valueY.Text = m_highestPeaksInAllSamplesArray[1].Y.ToString("0.###"); }));
                this.label_highPeak3_valueX.BeginInvoke(new MethodInvoker(() => { this.label_highPeak3_valueX.Text = m_highestPeaksInAllSamplesArray[2].X.ToString("0.###"); }));
                this.label_highPeak3_valueY.BeginInvoke(new MethodInvoker(() => { this.label_highPeak3_valueY.Text = m_highestPeaksInAllSamplesArray[2].Y.ToString("0.###"); }));
                this.label_highPeak4_valueX.BeginInvoke(new MethodInvoker(() => { this.label_highPeak4_valueX.Text = m_highestPeaksInAllSamplesArray[3].X.ToString("0.###"); }));
                this.label_highPeak4_valueY.BeginInvoke(new MethodInvoker(() => { this.label_highPeak4_valueY.Text = m_highestPeaksInAllSamplesArray[3].Y.ToString("0.###"); }));
                this.label_highPeak5_valueX.BeginInvoke(new MethodInvoker(() => { this.label_highPeak5_valueX.Text = m_highestPeaksInAllSamplesArray[4].X.ToString("0.###"); }));
                this.label_highPeak5_valueY.BeginInvoke(new MethodInvoker(() => { this.label_highPeak5_valueY.Text = m_highestPeaksInAllSamplesArray[4].Y.ToString("0.###"); }));
                this.label_highPeak6_valueX.BeginInvoke(new MethodInvoker(() => { this.label_highPeak6_valueX.Text = m_highestPeaksInAllSamplesArray[5].X.ToString("0.###"); }));
                this.label_highPeak6_valueY.BeginInvoke(new MethodInvoker(() => { this.label_highPeak6_valueY.Text = m_highestPeaksInAllSamplesArray[5].Y.ToString("0.###"); }));
                this.label_highPeak7_valueX.BeginInvoke(new MethodInvoker(() => { this.label_highPeak7_valueX.Text = m_highestPeaksInAllSamplesArray[6].X.ToString("0.###"); }));
                this.label_highPeak7_valueY.BeginInvoke(new MethodInvoker(() => { this.label_highPeak7_valueY.Text = m_highestPeaksInAllSamplesArray[6].Y.ToString("0.###"); }));
                this.label_highPeak8_valueX.BeginInvoke(new MethodInvoker(() => { this.label_highPeak8_valueX.Text = m_highestPeaksInAllSamplesArray[7].X.ToString("0.###"); }));
                this.label_highPeak8_valueY.BeginInvoke(new MethodInvoker(() => { this.label_highPeak8_valueY.Text = m_highestPeaksInAllSamplesArray[7].Y.ToString("0.###"); }));
                this.label_highPeak9_valueX.BeginInvoke(new MethodInvoker(() => { this.label_highPeak9_valueX.Text = m_highestPeaksInAllSamplesArray[8].X.ToString("0.###"); }));
                this.label_highPeak9_valueY.BeginInvoke(new MethodInvoker(() => { this.label_highPeak9_valueY.Text = m_highestPeaksInAllSamplesArray[8].Y.ToString("0.###"); }));
                this.label_highPeak10_valueX.BeginInvoke(new MethodInvoker(() => { this.label_highPeak10_valueX.Text = m_highestPeaksInAllSamplesArray[9].X.ToString("0.###"); }));
                this.label_highPeak10_valueY.BeginInvoke(new MethodInvoker(() => { this.label_highPeak10_valueY.Text = m_highestPeaksInAllSamplesArray[9].Y.ToString("0.###"); }));

                // All ten X unit labels take m_FrequencyUnitValue as it stands when each queued
                // delegate runs.
                this.ultraLabel_highPeak1_unit_X.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak1_unit_X.Text = m_FrequencyUnitValue; }));
                this.ultraLabel_highPeak2_unit_X.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak2_unit_X.Text = m_FrequencyUnitValue; }));
                this.ultraLabel_highPeak3_unit_X.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak3_unit_X.Text = m_FrequencyUnitValue; }));
                this.ultraLabel_highPeak4_unit_X.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak4_unit_X.Text = m_FrequencyUnitValue; }));
                this.ultraLabel_highPeak5_unit_X.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak5_unit_X.Text = m_FrequencyUnitValue; }));
                this.ultraLabel_highPeak6_unit_X.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak6_unit_X.Text = m_FrequencyUnitValue; }));
                this.ultraLabel_highPeak7_unit_X.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak7_unit_X.Text = m_FrequencyUnitValue; }));
                this.ultraLabel_highPeak8_unit_X.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak8_unit_X.Text = m_FrequencyUnitValue; }));
                this.ultraLabel_highPeak9_unit_X.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak9_unit_X.Text = m_FrequencyUnitValue; }));
                this.ultraLabel_highPeak10_unit_X.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak10_unit_X.Text = m_FrequencyUnitValue; }));

                // For ultrasonic measurements, every Y unit label gets the localized resource
                // "String21" in BLShared.CurrentUICulture. The special FFT function is then never
                // consulted.
                if (m_dynamicMeasurementNode.IsUltraSonic)
                {
                    this.ultraLabel_highPeak1_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak1_unit_Y.Text = _ResManager.GetString("String21", BLShared.CurrentUICulture); }));
                    this.ultraLabel_highPeak2_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak2_unit_Y.Text = _ResManager.GetString("String21", BLShared.CurrentUICulture); }));
                    this.ultraLabel_highPeak3_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak3_unit_Y.Text = _ResManager.GetString("String21", BLShared.CurrentUICulture); }));
                    this.ultraLabel_highPeak4_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak4_unit_Y.Text = _ResManager.GetString("String21", BLShared.CurrentUICulture); }));
                    this.ultraLabel_highPeak5_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak5_unit_Y.Text = _ResManager.GetString("String21", BLShared.CurrentUICulture); }));
                    this.ultraLabel_highPeak6_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak6_unit_Y.Text = _ResManager.GetString("String21", BLShared.CurrentUICulture); }));
                    this.ultraLabel_highPeak7_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak7_unit_Y.Text = _ResManager.GetString("String21", BLShared.CurrentUICulture); }));
                    this.ultraLabel_highPeak8_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak8_unit_Y.Text = _ResManager.GetString("String21", BLShared.CurrentUICulture); }));
                    this.ultraLabel_highPeak9_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak9_unit_Y.Text = _ResManager.GetString("String21", BLShared.CurrentUICulture); }));
                    this.ultraLabel_highPeak10_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak10_unit_Y.Text = _ResManager.GetString("String21", BLShared.CurrentUICulture); }));



                    // Returning here keeps the acceleration or velocity branch below from
                    // overwriting the ultrasonic Y units.
                    return;
                }

                // Without a special FFT function, Y units come from AccelerationMeasureUnit. Any
                // other SpecialFFTFunction value falls to the else branch and uses
                // VelocityMeasureUnit.
                if (m_SpecialFFTFunction == DomainGraphs.DomainGraphBusinessLogic.SpecialFFTFunction.None)
                {
                    this.ultraLabel_highPeak1_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak1_unit_Y.Text = Sensor.SensorBusinessLogic.AccelerationMeasureUnit(); }));
                    this.ultraLabel_highPeak2_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak2_unit_Y.Text = Sensor.SensorBusinessLogic.AccelerationMeasureUnit(); }));
                    this.ultraLabel_highPeak3_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak3_unit_Y.Text = Sensor.SensorBusinessLogic.AccelerationMeasureUnit(); }));
                    this.ultraLabel_highPeak4_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak4_unit_Y.Text = Sensor.SensorBusinessLogic.AccelerationMeasureUnit(); }));
                    this.ultraLabel_highPeak5_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak5_unit_Y.Text = Sensor.SensorBusinessLogic.AccelerationMeasureUnit(); }));
                    this.ultraLabel_highPeak6_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak6_unit_Y.Text = Sensor.SensorBusinessLogic.AccelerationMeasureUnit(); }));
                    this.ultraLabel_highPeak7_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak7_unit_Y.Text = Sensor.SensorBusinessLogic.AccelerationMeasureUnit(); }));
                    this.ultraLabel_highPeak8_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak8_unit_Y.Text = Sensor.SensorBusinessLogic.AccelerationMeasureUnit(); }));
                    this.ultraLabel_highPeak9_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak9_unit_Y.Text = Sensor.SensorBusinessLogic.AccelerationMeasureUnit(); }));
                    this.ultraLabel_highPeak10_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak10_unit_Y.Text = Sensor.SensorBusinessLogic.AccelerationMeasureUnit(); }));
                }
                else
                {
                    // The same velocity unit is written to all ten peaks, so the branch applies to
                    // the whole table and never to single rows.
                    this.ultraLabel_highPeak1_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak1_unit_Y.Text = Sensor.SensorBusinessLogic.VelocityMeasureUnit(); }));
                    this.ultraLabel_highPeak2_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak2_unit_Y.Text = Sensor.SensorBusinessLogic.VelocityMeasureUnit(); }));
                    this.ultraLabel_highPeak3_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak3_unit_Y.Text = Sensor.SensorBusinessLogic.VelocityMeasureUnit(); }));
                    this.ultraLabel_highPeak4_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak4_unit_Y.Text = Sensor.SensorBusinessLogic.VelocityMeasureUnit(); }));
                    this.ultraLabel_highPeak5_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak5_unit_Y.Text = Sensor.SensorBusinessLogic.VelocityMeasureUnit(); }));
                    this.ultraLabel_highPeak6_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak6_unit_Y.Text = Sensor.SensorBusinessLogic.VelocityMeasureUnit(); }));
                    this.ultraLabel_highPeak7_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak7_unit_Y.Text = Sensor.SensorBusinessLogic.VelocityMeasureUnit(); }));
                    this.ultraLabel_highPeak8_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak8_unit_Y.Text = Sensor.SensorBusinessLogic.VelocityMeasureUnit(); }));
                    this.ultraLabel_highPeak9_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak9_unit_Y.Text = Sensor.SensorBusinessLogic.VelocityMeasureUnit(); }));
                    this.ultraLabel_highPeak10_unit_Y.BeginInvoke(new MethodInvoker(() => { this.ultraLabel_highPeak10_unit_Y.Text = Sensor.SensorBusinessLogic.VelocityMeasureUnit(); }));
                }
            }

        }
        /// <summary>
        /// Parses the typed X for a periodic cursor and moves the P1 cursor to whichever of two
        /// neighbouring chart samples is closer. It then moves the periodic cursors, refreshes the
        /// six cursor rows, and returns the snapped X formatted to three decimals. Unparsable text
        /// returns the previous m_cursorTextBoxValue and leaves the chart alone. A name without
        /// "P1" only redraws the chart and echoes the parsed value back.
        /// </summary>
        string SetPeriodicCursor1PositionX(string cursorName, string positionString)
        {
            const int xDataProperty = 2135;
            float X = 0;
            float nextX = 0;
            int index;

            double updatedCursorXCoord;

            // Parsing uses the current culture. The fallback is the last accepted value, so the
            // text box reverts rather than keeping bad input.
            if (!double.TryParse(positionString, out updatedCursorXCoord))
                return m_cursorTextBoxValue.ToString("0.###");


            // Only names containing "P1" move anything. Other names go straight to the redraw and
            // return.
            if (cursorName.Contains("P1"))
            {
                // The sample at index and the one at index + 1 form the pair the cursor snaps
                // between. Both X values are read from the chart's data cells through the property
                // id held in xDataProperty.
                index = LowerPointIndex(updatedCursorXCoord);

                Api.PEvgetcellW(pesgo1.PeSpecial.HObject, xDataProperty, index, ref X);
                Api.PEvgetcellW(pesgo1.PeSpecial.HObject, xDataProperty, index + 1, ref nextX);

                // Distances are compared to pick the nearer sample, and a tie goes to nextX.
                // Example: X = 10 and nextX = 12. Typing 10.9 gives 0.9 < 1.1, so the cursor snaps
                // to 10. Typing 11 gives 1 < 1, which is false, so it snaps to 12.
                if (updatedCursorXCoord - X < nextX - updatedCursorXCoord)
                {
                    // The annotation at m_periodicOneIndex is written before MovePeriodicCursors
                    // runs, and updatedCursorXCoord is overwritten so the returned text shows the
                    // snapped position instead of the typed one.
                    pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] = X;
                    updatedCursorXCoord = X;
                    MovePeriodicCursors();
                }
                else
                {
                    pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] = nextX;
                    updatedCursorXCoord = nextX;
                    MovePeriodicCursors();
                }

                // The six rows are filled from m_periodicCursorsCoord indexes 0 to 5 after
                // MovePeriodicCursors has run, so they show whatever that call leaves in the
                // array. Only cursor 1's X is an editable text box; the others are labels.
                textBox_periodicCursor1_valueX.Text = m_periodicCursorsCoord[0].X.ToString("0.###");
                label_periodicCursor2_valueX.Text = m_periodicCursorsCoord[1].X.ToString("0.###");
                label_periodicCursor3_valueX.Text = m_periodicCursorsCoord[2].X.ToString("0.###");
                label_periodicCursor4_valueX.Text = m_periodicCursorsCoord[3].X.ToString("0.###");
                label_periodicCursor5_valueX.Text = m_periodicCursorsCoord[4].X.ToString("0.###");
                label_periodicCursor6_valueX.Text = m_periodicCursorsCoord[5].X.ToString("0.###");

                label_periodicCursor1_valueY.Text = m_periodicCursorsCoord[0].Y.ToString("0.###");
                label_periodicCursor2_valueY.Text = m_periodicCursorsCoord[1].Y.ToString("0.###");
                label_periodicCursor3_valueY.Text = m_periodicCursorsCoord[2].Y.ToString("0.###");
                label_periodicCursor4_valueY.Text = m_periodicCursorsCoord[3].Y.ToString("0.###");
                label_periodicCursor5_valueY.Text = m_periodicCursorsCoord[4].Y.ToString("0.###");
                label_periodicCursor6_valueY.Text = m_periodicCursorsCoord[5].Y.ToString("0.###");

                // The rounded text just written is parsed back and stored, so it becomes the
                // fallback for the next unparsable entry. Formatting and parsing both use the
                // current culture, so the round trip matches.
                m_cursorTextBoxValue = Convert.ToDouble(textBox_periodicCursor1_valueX.Text);
            }

            // ReinitializeResetImage followed by Refresh makes the chart redraw with the moved
            // annotations. This runs for every parsed input, even when no cursor moved.
            pesgo1.PeFunction.ReinitializeResetImage();
            pesgo1.Refresh();

            return updatedCursorXCoord.ToString("0.###");
        }


        /// <summary>
        /// Maps an X value to a sample index by dividing by pointsec and truncating, caps it at the
        /// last index of MyXData, and reads that Y cell from the chart. Example: pointsec = 0.5 and
        /// XValue = 3.7 give 7.4, which truncates to index 7. An X past the end reads the last
        /// sample.
        /// </summary>
        float GetYValue (double XValue)
        {
            const int yDataProperty = 2140;
            float Y = 0;
            int index = Math.Min((int)(XValue / pointsec), MyXData.Count - 1);

            // The Y cell is read with the property id in yDataProperty, paired with the X cells
            // used in SetPeriodicCursor1PositionX.
            Api.PEvgetcellW(pesgo1.PeSpecial.HObject, yDataProperty, index, ref Y);

            return Y;
        }

        /// <summary>
        /// Draws or replaces one vertical annotation line at posX in slot annotationIndex. Reusing
        /// a slot overwrites its position, style, colour and text. The work runs through the
        /// synchronous Invoke, so the caller waits until the chart has been updated and refreshed.
        /// The label font and annotation display settings set here apply to the whole chart, not
        /// just this line.
        /// </summary>
        void DrawVertLine(string label, float posX, int annotationIndex, Color? lineColor = null)
        {
            pesgo1.Invoke(new MethodInvoker(() =>
            {
                pesgo1.PeFont.Label.Bold = false;
                pesgo1.PeFont.Label.Font = "Calibri";
                pesgo1.PeAnnotation.InFront = true;
                pesgo1.PeAnnotation.Line.TextSize = 110;
                pesgo1.PeAnnotation.Show = true;
                pesgo1.PeAnnotation.Line.TopMargin = " XX";

                pesgo1.PeAnnotation.Line.XAxis[annotationIndex] = posX;
                pesgo1.PeAnnotation.Line.XAxisType[annotationIndex] = LineAnnotationType.ThinSolid;
                
                // A null colour draws the line in RGB(198, 0, 0). Any supplied colour is used as
                // given.
                if (lineColor == null)
                    pesgo1.PeAnnotation.Line.XAxisColor[annotationIndex] = Color.FromArgb(198, 0, 0);
                else
                    pesgo1.PeAnnotation.Line.XAxisColor[annotationIndex] = lineColor.Value;

                pesgo1.PeAnnotation.Graph.Font[annotationIndex] = "Verdana";

                // Spaces in the label become line breaks, so a multi-word label stacks vertically
                // beside the line. The "|H" prefix is added unchanged in front of the text.
                pesgo1.PeAnnotation.Line.XAxisText[annotationIndex] = "|H" + label.Replace(" ", "\n");
                pesgo1.PeAnnotation.Graph.Show = true;
                pesgo1.PeFunction.ReinitializeResetImage();
                pesgo1.Refresh();
            }));
        }

        /// <summary>
        /// Switching to the time domain is handled entirely by m_lifeTileViewForm; this panel keeps
        /// no state of its own for it.
        /// </summary>
        private void btn_TimeDomainFromFreqDomain_Click(object sender, EventArgs e)
        {
            m_lifeTileViewForm.SwitchFromFrequencyDomainToTimeDomain();
        }

        /// <summary>
        /// Returning to the tile view is likewise left to m_lifeTileViewForm.
        /// </summary>
        private void btnBackToLiveTileView_Click(object sender, EventArgs e)
        {
            m_lifeTileViewForm.BackToLiveTileView();
        }

        /// <summary>
        /// Focusing the box and selecting its text lets the next keystrokes replace the old value.
        /// Nothing is parsed or applied in this handler.
        /// </summary>
        private void btn_edit_marker1_Click(object sender, EventArgs e)
        {
            textBox_marker1_valueX.Focus();
            textBox_marker1_valueX.SelectAll();
        }

        /// <summary>
        /// Same pattern as the marker 1 edit button, for marker 2's X box.
        /// </summary>
        private void btn_edit_marker2_Click(object sender, EventArgs e)
        {
            textBox_marker2_valueX.Focus();
            textBox_marker2_valueX.SelectAll();
        }

        /// <summary>
        /// Same pattern, for marker 3's X box.
        /// </summary>
        private void btn_edit_marker3_Click(object sender, EventArgs e)
        {
            textBox_marker3_valueX.Focus();
            textBox_marker3_valueX.SelectAll();
        }

        /// <summary>
        /// Same pattern, for the delta cursor's X box.
        /// </summary>
        private void btn_edit_delta1_Click(object sender, EventArgs e)
        {
            textBox_delta1_valueX.Focus();
            textBox_delta1_valueX.SelectAll();
        }

        /// <summary>
        /// Same pattern, for the delta cursor's frequency-spacing box.
        /// </summary>
        private void btn_edit_deltaCursor_deltaFreq_Click(object sender, EventArgs e)
        {
            textBox_deltaCursor_deltaF_value.Focus();
            textBox_deltaCursor_deltaF_value.SelectAll();
        }

        /// <summary>
        /// Same pattern, for periodic cursor 1's X box, the only periodic cursor field that is a
        /// text box and the one SetPeriodicCursor1PositionX writes back to.
        /// </summary>
        private void btn_edit_periodic1_Click(object sender, EventArgs e)
        {
            textBox_periodicCursor1_valueX.Focus();
            textBox_periodicCursor1_valueX.SelectAll();
        }

        /// <summary>
        /// Same pattern, for the periodic cursor frequency-spacing box.
        /// </summary>
        private void btn_edit_periodicCursor_deltaF_Click(object sender, EventArgs e)
        {
            textBox_periodicCursor_deltaF_value.Focus();
            textBox_periodicCursor_deltaF_value.SelectAll();
        }
    }
}
