/*
 * Fills the time-domain panel's peak readout and draws cursor lines and point annotations on the
 * pesgo1 ProEssentials graph. ShowHighestPeakValues copies ten precomputed peak points, taken from
 * one of two arrays, into label pairs and sets their unit labels, queuing each change through
 * BeginInvoke so it can be called off the UI thread. The cursor and nearest-point methods turn a
 * typed or pixel X into a sample index by dividing by pointsec, read neighbouring cells through
 * PEvgetcellW and snap to the closer one. The annotation methods write into indexed annotation
 * slots that the rest of the class also uses, so callers must agree on which index each slot
 * holds.
 */
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials;
using System;
using System.Drawing;
using System.Drawing.Text;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.Linq;
using System.Text;
using static Gigasoft.ProEssentials.Api;
using System.Windows.Forms;

using GARRALIA.SharedClasses;
using UltraWave_Suite.Base_Classes;
using System.Reflection;
using System.Numerics;
using System.IO.Ports;
using GARRALIA2xxDriverInstallation;
using System.Reflection.Emit;
using Infragistics.Win.UltraWinDock;
using FSM.DotNetSSH;
using static System.Collections.Specialized.BitVector32;
using System.Security.Policy;

namespace UltraWave_Suite.CustomUIControls.TimeDomainPanel
{
    public partial class TimeDomainPanel : UserControl
    {
        /// <summary>
        /// Property id passed to PEvgetcellW; the methods here read its cells as the X positions of
        /// samples, expecting cell n to lie near n × pointsec, since they find a cell by dividing
        /// an X value by pointsec.
        /// </summary>
        private const int SpecialSequenceArrayProperty = 3013;
        /// <summary>
        /// Property id passed to PEvgetcellW for a sample's Y cell; it is read at the same index as
        /// the chosen X cell, so a returned point pairs an X with its own Y.
        /// </summary>
        private const int SpecialYArrayProperty = 2140;

        /// <summary>
        /// Shows the ten highest peaks: true takes m_highestPeaksInAllSamplesArray, false takes
        /// m_highestPeaksInPositiveSamplesArray. Every label change is queued with BeginInvoke, so
        /// the method returns before the labels change and the UI thread applies the updates later,
        /// in the order they were queued. Both arrays need at least ten points, because indexes 0
        /// to 9 are read inside the queued lambdas when they run.
        /// </summary>
        private void ShowHighestPeakValues(bool highestPeaksInAllSamples)
        {
            PointF[] _highestPeaksArray;

            // Makes every child of the group box visible first. A disposed child is skipped, and
            // an exception from BeginInvoke, such as for a control whose window handle is not yet
            // created, is caught so the remaining children still get their call.
            foreach (Control item in ultraExpandableGroupBoxPanel5.Controls)
            {
                try
                {
                    if (!item.IsDisposed)
                    {
                        item.BeginInvoke(new MethodInvoker(() =>
                        {
                            item.Visible = true;
                        }));
                    }
                }
                catch (Exception exp)
                { }
            }

            // The choice is captured in _highestPeaksArray before any lambda is queued. The
            // lambdas read through that local reference when they run, so a later reassignment of
            // either field does not change what they show, while changes made inside the same
            // array do.
            if (highestPeaksInAllSamples)
            {
                _highestPeaksArray = m_highestPeaksInAllSamplesArray;
            }
            else
            {
                _highestPeaksArray = m_highestPeaksInPositiveSamplesArray;
            }

            try
            {
                // Only the panel is checked here, not each label; the whole block is skipped once
                // the panel is disposed.
                if (!IsDisposed)
                {

                    label_highPeak1_valueX.BeginInvoke(new MethodInvoker(() =>
                    {
                        // X is shown with up to three decimals and Y, below, with up to two; for
                        // example 12.34567 becomes 12.346 and 0.5 stays 0.5, because # drops
                        // trailing zeros. The current culture's decimal separator is used.
                        label_highPeak1_valueX.Text = _highestPeaksArray[0].X.ToString("0.###");
                    }));

                    label_highPeak1_valueY.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak1_valueY.Text = _highestPeaksArray[0].Y.ToString("0.##");
                    }));



                    // Pairs 2 to 10 follow the same pattern, with label n showing array index n −
                    // 1.
                    label_highPeak2_valueX.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak2_valueX.Text = _highestPeaksArray[1].X.ToString("0.###");
                    }));


                    label_highPeak2_valueY.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak2_valueY.Text = _highestPeaksArray[1].Y.ToString("0.##");
                    }));



                    label_highPeak3_valueX.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak3_valueX.Text = _highestPeaksArray[2].X.ToString("0.###");
                    }));


                   
                    label_highPeak3_valueY.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak3_valueY.Text = _highestPeaksArray[2].Y.ToString("0.##");
                    }));


                    label_highPeak4_valueX.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak4_valueX.Text = _highestPeaksArray[3].X.ToString("0.###");
                    }));


                    label_highPeak4_valueY.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak4_valueY.Text = _highestPeaksArray[3].Y.ToString("0.##");
                    }));




                    label_highPeak5_valueX.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak5_valueX.Text = _highestPeaksArray[4].X.ToString("0.###");
                    }));


                    label_highPeak5_valueY.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak5_valueY.Text = _highestPeaksArray[4].Y.ToString("0.##");
                    }));




                    label_highPeak6_valueX.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak6_valueX.Text = _highestPeaksArray[5].X.ToString("0.###");
                    }));


                    label_highPeak6_valueY.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak6_valueY.Text = _highestPeaksArray[5].Y.ToString("0.##");
                    }));


                    label_highPeak7_valueX.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak7_valueX.Text = _highestPeaksArray[6].X.ToString("0.###");
                    }));


                    label_highPeak7_valueY.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak7_valueY.Text = _highestPeaksArray[6].Y.ToString("0.##");
                    }));




                    label_highPeak8_valueX.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak8_valueX.Text = _highestPeaksArray[7].X.ToString("0.###");
                    }));


                    label_highPeak8_valueY.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak8_valueY.Text = _highestPeaksArray[7].Y.ToString("0.##");
                    }));



                    label_highPeak9_valueX.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak9_valueX.Text = _highestPeaksArray[8].X.ToString("0.###");
                    }));


                    label_highPeak9_valueY.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak9_valueY.Text = _highestPeaksArray[8].Y.ToString("0.##");
                    }));


                    label_highPeak10_valueX.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak10_valueX.Text = _highestPeaksArray[9].X.ToString("0.###");
                    }));


                    label_highPeak10_valueY.BeginInvoke(new MethodInvoker(() =>
                    {
                        label_highPeak10_valueY.Text = _highestPeaksArray[9].Y.ToString("0.##");
                    }));

                    // Set units for X axis 
                    ultraLabel_highPeak1_unit_X.BeginInvoke(new MethodInvoker(() =>
                    {
                        // The X unit text comes from resource String22 in the culture held by
                        // BLShared.CurrentUICulture. The lookup runs inside each lambda, so it
                        // happens on the UI thread when the queued call is processed.
                        ultraLabel_highPeak1_unit_X.Text = _ResManager.GetString("String22", BLShared.CurrentUICulture);
                    }));

                    ultraLabel_highPeak2_unit_X.BeginInvoke(new MethodInvoker(() =>
                    {
                        ultraLabel_highPeak2_unit_X.Text = _ResManager.GetString("String22", BLShared.CurrentUICulture);
                    }));

                    ultraLabel_highPeak3_unit_X.BeginInvoke(new MethodInvoker(() =>
                    {
                        ultraLabel_highPeak3_unit_X.Text = _ResManager.GetString("String22", BLShared.CurrentUICulture);
                    }));

                    ultraLabel_highPeak4_unit_X.BeginInvoke(new MethodInvoker(() =>
                    {
                        ultraLabel_highPeak4_unit_X.Text = _ResManager.GetString("String22", BLShared.CurrentUICulture);
                    }));

                    ultraLabel_highPeak5_unit_X.BeginInvoke(new MethodInvoker(() =>
                    {
                        ultraLabel_highPeak5_unit_X.Text = _ResManager.GetString("String22", BLShared.CurrentUICulture);
                    }));

                    ultraLabel_highPeak6_unit_X.BeginInvoke(new MethodInvoker(() =>
                    {
                        ultraLabel_highPeak6_unit_X.Text = _ResManager.GetString("String22", BLShared.CurrentUICulture);
                    }));

                    ultraLabel_highPeak7_unit_X.BeginInvoke(new MethodInvoker(() =>
                    {
                        ultraLabel_highPeak7_unit_X.Text = _ResManager.GetString("String22", BLShared.CurrentUICulture);
                    }));

                    ultraLabel_highPeak8_unit_X.BeginInvoke(new MethodInvoker(() =>
                    {
                        ultraLabel_highPeak8_unit_X.Text = _ResManager.GetString("String22", BLShared.CurrentUICulture);
                    }));

                    ultraLabel_highPeak9_unit_X.BeginInvoke(new MethodInvoker(() =>
                    {
                        ultraLabel_highPeak9_unit_X.Text = _ResManager.GetString("String22", BLShared.CurrentUICulture);
                    }));

                    ultraLabel_highPeak10_unit_X.BeginInvoke(new MethodInvoker(() =>
                    {
                        ultraLabel_highPeak10_unit_X.Text = _ResManager.GetString("String22", BLShared.CurrentUICulture);
                    }));

                    // The Y unit depends on the measurement node: resource String23 when
                    // IsUltraSonic is true, otherwise the literal g. The node is read once here,
                    // while queuing, not inside the lambdas. If m_dynamicMeasurementNode is null,
                    // the exception lands in the catch below after the X labels were already
                    // queued, so the Y unit labels keep their old text.
                    if (m_dynamicMeasurementNode.IsUltraSonic)
                    {
                        // Set units  - Y axis - Ultrasound
                        ultraLabel_highPeak1_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak1_unit_Y.Text = _ResManager.GetString("String23", BLShared.CurrentUICulture);
                        }));

                        ultraLabel_highPeak2_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak2_unit_Y.Text = _ResManager.GetString("String23", BLShared.CurrentUICulture);
                        }));

                        ultraLabel_highPeak3_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak3_unit_Y.Text = _ResManager.GetString("String23", BLShared.CurrentUICulture);
                        }));

                        ultraLabel_highPeak4_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak4_unit_Y.Text = _ResManager.GetString("String23", BLShared.CurrentUICulture);
                        }));

                        ultraLabel_highPeak5_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak5_unit_Y.Text = _ResManager.GetString("String23", BLShared.CurrentUICulture);
                        }));

                        ultraLabel_highPeak6_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak6_unit_Y.Text = _ResManager.GetString("String23", BLShared.CurrentUICulture);
                        }));

                        ultraLabel_highPeak7_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak7_unit_Y.Text = _ResManager.GetString("String23", BLShared.CurrentUICulture);
                        }));

                        ultraLabel_highPeak8_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak8_unit_Y.Text = _ResManager.GetString("String23", BLShared.CurrentUICulture);
                        }));

                        ultraLabel_highPeak9_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak9_unit_Y.Text = _ResManager.GetString("String23", BLShared.CurrentUICulture);
                        }));

                        ultraLabel_highPeak10_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak10_unit_Y.Text = _ResManager.GetString("String23", BLShared.CurrentUICulture);
                        }));
                    }
                    else
                    {
                        // Set units  - Y axis - Stress Wave
                        ultraLabel_highPeak1_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            // The literal is the same for all ten labels and needs no resource
                            // lookup, unlike the ultrasonic branch.
                            ultraLabel_highPeak1_unit_Y.Text = "g";
                        }));

                        ultraLabel_highPeak2_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak2_unit_Y.Text = "g";
                        }));

                        ultraLabel_highPeak3_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak3_unit_Y.Text = "g";
                        }));

                        ultraLabel_highPeak4_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak4_unit_Y.Text = "g";
                        }));

                        ultraLabel_highPeak5_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak5_unit_Y.Text = "g";
                        }));

                        ultraLabel_highPeak6_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak6_unit_Y.Text = "g";
                        }));

                        ultraLabel_highPeak7_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak7_unit_Y.Text = "g";
                        }));

                        ultraLabel_highPeak8_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak8_unit_Y.Text = "g";
                        }));

                        ultraLabel_highPeak9_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak9_unit_Y.Text = "g";
                        }));

                        ultraLabel_highPeak10_unit_Y.BeginInvoke(new MethodInvoker(() =>
                        {
                            ultraLabel_highPeak10_unit_Y.Text = "g";
                        }));
                    }
                }
            }
            catch (Exception exp)
            {
            }
        }
        private string SetPeriodicCursor1PositionX(string cursorName, string positionString)
        {
            double indexPositionBefore = 0;
            double indexPositionAfter = 0;


            int indexCount;
            double xvalue = Convert.ToDouble(positionString);

            if (cursorName.Contains("P1"))
            {
                // Truncating division picks the sample at or before xvalue; with pointsec 0.5 and
                // xvalue 2.7 this gives 5, so cells 5 and 6 are read as the two neighbours.
                indexCount = (int)(xvalue / pointsec);

                Gigasoft.ProEssentials.Api.PEvgetcellW
                    (pesgo1.PeSpecial.HObject, SpecialSequenceArrayProperty, indexCount, ref indexPositionBefore);

                Gigasoft.ProEssentials.Api.PEvgetcellW
                    (pesgo1.PeSpecial.HObject, SpecialSequenceArrayProperty, indexCount + 1, ref indexPositionAfter);

                // The closer neighbour wins and a tie goes to the later one; for neighbours 2.5
                // and 3.0 and input 2.7, 0.2 is less than 0.3, so the cursor snaps to 2.5.
                if ((xvalue - indexPositionBefore) < (indexPositionAfter - xvalue))
                {
                    pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] = indexPositionBefore;
                    xvalue = indexPositionBefore;
                    // MovePeriodicCursors is called after the annotation X has been written, and
                    // the labels below read m_periodicCursorsCoord only after it returns, so any
                    // update it makes to those coordinates is what gets shown.
                    MovePeriodicCursors();
                }
                else
                {
                    pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] = indexPositionAfter;
                    xvalue = indexPositionAfter;
                    MovePeriodicCursors();
                }

                // Six entries of m_periodicCursorsCoord are read for X and again for Y, so that
                // array needs at least six points.
                textBox_periodicCursor1_valueX.Text = m_periodicCursorsCoord[0].X.ToString("0.###");
                label_periodicCursor2_valueX.Text = m_periodicCursorsCoord[1].X.ToString("0.###");
                label_periodicCursor3_valueX.Text = m_periodicCursorsCoord[2].X.ToString("0.###");
                label_periodicCursor4_valueX.Text = m_periodicCursorsCoord[3].X.ToString("0.###");
                label_periodicCursor5_valueX.Text = m_periodicCursorsCoord[4].X.ToString("0.###");
                label_periodicCursor6_valueX.Text = m_periodicCursorsCoord[5].X.ToString("0.###");

                //** Y values
                label_periodicCursor1_valueY.Text = m_periodicCursorsCoord[0].Y.ToString("0.###");
                label_periodicCursor2_valueY.Text = m_periodicCursorsCoord[1].Y.ToString("0.###");
                label_periodicCursor3_valueY.Text = m_periodicCursorsCoord[2].Y.ToString("0.###");
                label_periodicCursor4_valueY.Text = m_periodicCursorsCoord[3].Y.ToString("0.###");
                label_periodicCursor5_valueY.Text = m_periodicCursorsCoord[4].Y.ToString("0.###");
                label_periodicCursor6_valueY.Text = m_periodicCursorsCoord[5].Y.ToString("0.###");

                // m_cursorTextBoxValue is parsed back from the formatted text, so it holds the
                // rounded value; 1.23456 would be stored as 1.235.
                m_cursorTextBoxValue = Convert.ToDouble(textBox_periodicCursor1_valueX.Text);
            }

            // The redraw happens on every call, including names without P1.
            pesgo1.PeFunction.ReinitializeResetImage();
            pesgo1.Refresh();

            // Returns the snapped X when P1 matched, otherwise the parsed input, both with up to
            // three decimals.
            return xvalue.ToString("0.###");
        }

        /// <summary>
        /// Reads the Y cell for an X using truncating division by pointsec minus one; X 2.0 with
        /// pointsec 0.5 gives 4 − 1, so cell 3 is read. There is no clamping to the axis range and
        /// no neighbour comparison, unlike GetNearestPoint.
        /// </summary>
        private float GetYValue(double XValue)
        {
            float yvalueinverted = 0;
            int indexCount = (int)(XValue / pointsec) - 1;            

            Gigasoft.ProEssentials.Api.PEvgetcellW
                (pesgo1.PeSpecial.HObject, SpecialYArrayProperty, indexCount, ref yvalueinverted);

            return yvalueinverted;
        }
        /// <summary>
        /// Draws or updates a vertical line annotation at posX in slot annotationIndex. The work
        /// goes through Invoke, which blocks the caller until the UI thread has run it, unlike the
        /// BeginInvoke calls in ShowHighestPeakValues. A null lineColor gives the default red.
        /// Spaces in label become line breaks, so Peak 1 shows on two lines. Exceptions, including
        /// those from Invoke on a control without a handle, are caught and dropped.
        /// </summary>
        private void DrawVertLine(string label,
            float posX, int annotationIndex, Color? lineColor = null)
        { 
            try
            {
                if (!pesgo1.IsDisposed)
                {
                    pesgo1.Invoke(new MethodInvoker(() =>
                    {
                        // The label font, text size, margin and show flags are chart-wide
                        // settings, not per slot, so each call resets them for every line
                        // annotation; only position, type, color, font and text below are written
                        // to the given slot.
                        pesgo1.PeFont.Label.Bold = false;
                        pesgo1.PeAnnotation.InFront = true;
                        pesgo1.PeFont.Label.Font = "Calibri";
                        pesgo1.PeAnnotation.Line.TextSize = 110;
                        pesgo1.PeAnnotation.Show = true;
                        pesgo1.PeAnnotation.Line.TopMargin = " XX";
                        pesgo1.PeAnnotation.Line.XAxis[annotationIndex] = posX;
                        pesgo1.PeAnnotation.Line.XAxisType[annotationIndex] = LineAnnotationType.ThinSolid;
                        if (lineColor == null)
                        {
                            pesgo1.PeAnnotation.Line.XAxisColor[annotationIndex] = Color.FromArgb(198, 0, 0);  // red
                        }
                        else
                        {
                            pesgo1.PeAnnotation.Line.XAxisColor[annotationIndex] = (Color)lineColor;
                        }
                        pesgo1.PeAnnotation.Graph.Font[annotationIndex] = "Verdana";
                        pesgo1.PeAnnotation.Line.XAxisText[annotationIndex] = "|H" + label.Replace(" ", "\n");
                        pesgo1.PeAnnotation.Graph.Show = true;
                        // Reinitializing and refreshing here makes the new line appear at once,
                        // while still on the UI thread inside Invoke.
                        pesgo1.PeFunction.ReinitializeResetImage();
                        pesgo1.Refresh();
                    }));
                }
            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// Places a text annotation at a pixel position. ConvPixelToGraph turns posX and posY into
        /// graph units, then each is clamped into the manual axis range so the annotation stays
        /// inside the plotted area; with ManualMinX 0 and ManualMaxX 10, a pixel that maps to −0.4
        /// lands at 0. pesgo1 is used directly, without Invoke, so this method must be called on
        /// the UI thread.
        /// </summary>
        private void DrawAnnotation(string label, int posX, int posY, int annotationIndex)
        {
            int getValIndex = 0, pixelX, pixelY;
            double xval = 0, yval = 0;

            pixelX = posX;
            pixelY = posY;
            getValIndex = 0;

            // getValIndex is passed as 0 and the three flags as false; only xval and yval are used
            // afterwards.
            pesgo1.PeFunction.ConvPixelToGraph(ref getValIndex, ref pixelX, ref pixelY,
                ref xval, ref yval, false, false, false);

            if (xval <= pesgo1.PeGrid.Configure.ManualMinX)
            {
                xval = pesgo1.PeGrid.Configure.ManualMinX;
            }
            else if (xval >= pesgo1.PeGrid.Configure.ManualMaxX)
            {
                xval = pesgo1.PeGrid.Configure.ManualMaxX;
            }

            if (yval <= pesgo1.PeGrid.Configure.ManualMinY)
            {
                yval = pesgo1.PeGrid.Configure.ManualMinY;
            }
            else if (yval >= pesgo1.PeGrid.Configure.ManualMaxY)
            {
                yval = pesgo1.PeGrid.Configure.ManualMaxY;
            }

            // The text size is chart-wide, while position, type, color, text and styling are
            // written only into slot annotationIndex.
            pesgo1.PeFont.GraphAnnotationTextSize = 115;
            pesgo1.PeAnnotation.Graph.X[annotationIndex] = xval;
            pesgo1.PeAnnotation.Graph.Y[annotationIndex] = yval;
            pesgo1.PeAnnotation.Graph.Type[annotationIndex] = 16;
            pesgo1.PeAnnotation.Graph.Color[annotationIndex] = Color.FromArgb(225, 198, 98, 0); //dark dark gold
            pesgo1.PeAnnotation.Graph.Text[annotationIndex] = label;
            pesgo1.PeAnnotation.Graph.GradientStyle[annotationIndex] = 16;
            pesgo1.PeAnnotation.Graph.Shadow[annotationIndex] = true;
            pesgo1.PeAnnotation.Graph.Bold[annotationIndex] = false;
            pesgo1.PeAnnotation.Graph.Show = true;

            // Unlike DrawHighPeakAnnotation, this method redraws the chart itself, so the
            // annotation shows as soon as it returns.
            pesgo1.PeFunction.ReinitializeResetImage();
            pesgo1.Refresh();
        }
        /// <summary>
        /// Shows or hides the high peak markers in slots 1 to Count, one slot for each entry of
        /// m_highestPeaksArray, so ten peaks touch slots 1 to 10 and slot 0 is left alone. Hiding
        /// sets a transparent color and type 0; showing restores red and type 18, the same values
        /// DrawHighPeakAnnotation writes. This method does not call ReinitializeResetImage or
        /// Refresh.
        /// </summary>
        private void ShowHighPeakAnnotation(bool show)
        {
            for (int i = 0; i < m_highestPeaksArray.Count(); i++)
            {               
                if (!show)
                {
                    pesgo1.PeAnnotation.Graph.Color[i + 1] = Color.Transparent;
                    pesgo1.PeAnnotation.Graph.Type[i + 1] = 0;
                }
                else
                {
                    pesgo1.PeAnnotation.Graph.Color[i + 1] = Color.Red;
                    pesgo1.PeAnnotation.Graph.Type[i + 1] = 18;
                }
            }
        }
        /// <summary>
        /// Writes one red marker with its label into slot annotationIndex at graph coordinates posX
        /// and posY, with no pixel conversion or clamping. It also sets chart-wide options on each
        /// call: graph annotations cannot be moved and get a small hot spot. The chart is not
        /// reinitialized or refreshed here.
        /// </summary>
        private void DrawHighPeakAnnotation(string label, double posX, double posY, int annotationIndex)
        {            
            pesgo1.PeAnnotation.Graph.Moveable = false;
            pesgo1.PeUserInterface.HotSpot.GraphAnnotation = Gigasoft.ProEssentials.Enums.AnnotationHotSpot.Small;
            pesgo1.PeFont.GraphAnnotationTextSize = 115;
            pesgo1.PeAnnotation.Graph.X[annotationIndex] = posX;
            pesgo1.PeAnnotation.Graph.Y[annotationIndex] = posY;
            pesgo1.PeAnnotation.Graph.Type[annotationIndex] = 18;
            pesgo1.PeAnnotation.Graph.Color[annotationIndex] = Color.Red;
            pesgo1.PeAnnotation.Graph.Text[annotationIndex] = label;
            pesgo1.PeAnnotation.Graph.Bold[annotationIndex] = false;
            pesgo1.PeAnnotation.Graph.Show = true;

        }
        
        /// <summary>
        /// Maps a pixel position to the closest data sample and returns its X and Y. The pixel is
        /// converted and clamped as in DrawAnnotation, then the two samples around X are compared
        /// and the nearer one chosen, a tie going to the later sample. The Y cell is read at the
        /// chosen index in both branches, so the returned point always pairs a sample's X with that
        /// sample's Y. pesgo1 is used directly, so this must run on the UI thread.
        /// </summary>
        private PointF GetNearestPoint(int posX, int posY)
        {            
            Int32 xIndex, pixelX, pixelY, getValIndex;
            Double xValue = 0;
            Double yValue = 0;
            double xPreceedingValue = 0;
            double xSucceedingValue = 0;
            float yPrecedingValue = 0;
            PointF _tempPointF = new PointF();

            pixelX = posX;
            pixelY = posY;
            getValIndex = 0;

            pesgo1.PeFunction.ConvPixelToGraph(ref getValIndex, ref pixelX, ref pixelY, ref xValue, ref yValue, false, false, false);

            if (xValue <= pesgo1.PeGrid.Configure.ManualMinX)
            {
                xValue = pesgo1.PeGrid.Configure.ManualMinX;
            }
            else if (xValue >= pesgo1.PeGrid.Configure.ManualMaxX)
            {
                xValue = pesgo1.PeGrid.Configure.ManualMaxX;
            }

            if (yValue <= pesgo1.PeGrid.Configure.ManualMinY)
            {
                yValue = pesgo1.PeGrid.Configure.ManualMinY;
            }
            else if (yValue >= pesgo1.PeGrid.Configure.ManualMaxY)
            {
                yValue = pesgo1.PeGrid.Configure.ManualMaxY;
            }

            // Index of the sample at or before the clamped X. For example, pointsec 0.25 and X 1.1
            // give index 4, so cells 4 and 5 are compared. At the right end the last two samples are
            // compared, as there is no sample past the last one.
            xIndex = Math.Min((int)(xValue / pointsec), (int)dataLength - 2);
            Gigasoft.ProEssentials.Api.PEvgetcellW(pesgo1.PeSpecial.HObject,
                    SpecialSequenceArrayProperty, xIndex,
                    ref xPreceedingValue);

            Gigasoft.ProEssentials.Api.PEvgetcellW(pesgo1.PeSpecial.HObject,
                    SpecialSequenceArrayProperty, xIndex + 1,
                    ref xSucceedingValue);

            // For neighbours 3.0 and 3.5 and X 3.3, 0.3 is not less than 0.2, so the later sample
            // at 3.5 is returned.
            if ((xValue - xPreceedingValue) < (xSucceedingValue - xValue))
            {
                // The same float receives the Y value in both branches, read at the index whose X
                // was chosen.
                Gigasoft.ProEssentials.Api.PEvgetcellW(pesgo1.PeSpecial.HObject,
                    SpecialYArrayProperty, xIndex,
                    ref yPrecedingValue);

                // The X cell is a double and is narrowed to float to fit PointF.
                _tempPointF.X = (float)xPreceedingValue;
                _tempPointF.Y = yPrecedingValue;

                return _tempPointF;
            }
            else
            {
                Gigasoft.ProEssentials.Api.PEvgetcellW(pesgo1.PeSpecial.HObject,
                    SpecialYArrayProperty, xIndex + 1,
                    ref yPrecedingValue);

                _tempPointF.X = (float)xSucceedingValue;
                _tempPointF.Y = yPrecedingValue;

                return _tempPointF;
            }
        }

    }//end of class
}//end of namespace
