/*
 * Handles mouse work on the pesgo1 frequency chart: placing markers, delta, periodic and bearing
 * cursors as vertical line annotations, dragging them, and stepping sideband annotations around
 * bearing cursors. m_vertLinesCounter hands out annotation slots. Each cursor family keeps the
 * slot of its first line (negative until first allocated), and its other lines sit in the slots
 * right after it. A button or other code sets an m_adding* flag, the next MouseClick consumes it
 * and calls the matching Add* method, and MouseMove, while a drag flag is set, converts the mouse
 * to graph units, moves the line and the lines tied to it, and redraws. Bearing cursors take their
 * frequencies and RPM from m_bearing, and their sideband annotations must be laid out by
 * PrepareModulationCursors before a Ctrl+click can step them.
 */
using Gigasoft.ProEssentials.Enums;
using Infragistics.Win.UltraWinExplorerBar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using DomainGraphBusinessLogic = UltraWave_Suite.DomainGraphs.DomainGraphBusinessLogic;

namespace UltraWave_Suite.CustomUIControls.FrequencyDomainPanel
{
    partial class FrequencyDomainPanel
    {
        /// <summary>
        /// Runs on every mouse move but only changes the chart while vertLineDragging or
        /// annotationDragging is set; nDragIndexA picks the line or graph annotation being dragged.
        /// </summary>
        private void pesgo1_MouseMove(object sender, MouseEventArgs e)
        {
            int pixelx, pixely, pixelz;
            double fx = 0, fy = 0;
            //Calculate form the mouse point the position in the graph
            Point p = pesgo1.PeUserInterface.Cursor.LastMouseMove;
            pixelx = p.X;
            int mouseY = p.Y;
            // The three ints are reused so that ConvPixelToGraph receives 0, then the mouse X,
            // then the mouse Y; fx and fy come back in graph units.
            pixelz = 0; pixely = pixelx; pixelx = mouseY;
            pesgo1.PeFunction.ConvPixelToGraph(ref pixelz, ref pixely, ref pixelx, ref fx, ref fy, false, false, false);

            #region Calculate Y for cursor only draging
            //even when the cursor is out of the graphview
            if (fx <= pesgo1.PeGrid.Configure.ManualMinX)
                fx = pesgo1.PeGrid.Configure.ManualMinX;
            else if (fx >= pesgo1.PeGrid.Configure.ManualMaxX)
                fx = pesgo1.PeGrid.Configure.ManualMaxX;

            // Clamping both axes to the manual axis range keeps a dragged line or annotation at
            // the chart edge instead of letting it leave the plot when the mouse goes past the
            // grid.
            if (fy <= pesgo1.PeGrid.Configure.ManualMinY)
                fy = pesgo1.PeGrid.Configure.ManualMinY;
            else if (fy >= pesgo1.PeGrid.Configure.ManualMaxY)
                fy = pesgo1.PeGrid.Configure.ManualMaxY;
            #endregion Calculate Y for cursor only draging

            #region Vertical Lines Dragging
            // The line's text label tells which cursor family it belongs to, and each family moves
            // its dependent lines differently.
            if (vertLineDragging)
            {
                // Built from the active bearing type so a dragged bearing line can be recognised
                // by its label; with no bearing type the plain "|HB" prefix is used.
                string bearingCursorLabel = "|H";
                if (m_bearingCursor != DomainGraphBusinessLogic.CursorSubTypes.None)
                    bearingCursorLabel = "|H" + GetBearingCursorLabel(m_bearingCursor);
                else
                    bearingCursorLabel = "|HB";
                // Periodic labels carry the line's position after "|HP", so Substring(3) yields 1
                // for the first line, 2 for the second, and so on.
                if (pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Contains("|HP")) //Periodic Cursor
                {
                    m_periodicGapCoef = Convert.ToInt32(pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Substring(3));
                    // Dragging a later line stretches the spacing of the whole set: the gap
                    // becomes (fx minus the first line's X) divided by (position minus 1).
                    // Example: first line at 100, third line dragged to 160 gives (160-100)/2 =
                    // 30. Moves to the left of the first line are ignored.
                    if (m_periodicGapCoef > 1)
                    {
                        if (fx > pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex])
                        {
                            m_periodicGapCoef -= 1;
                            m_periodicGap = (float)(fx - pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex]) / m_periodicGapCoef;
                            MovePeriodicCursors();
                        }
                    }
                    else if (m_periodicGapCoef == 1)
                    {
                        // Dragging the first line moves its X and keeps the current gap, so the
                        // whole set shifts together.
                        pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] = fx;
                        MovePeriodicCursors();
                    }
                }
                else if (pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Contains(bearingCursorLabel) || pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Contains("|HB"))
                { //Bearing Cursor   
                    // For bearing cursors only the first line follows the mouse;
                    // MoveBearingCursors then works out the RPM from fx and places the other lines
                    // from it.
                    m_bearingGapCoef = 1;
                    if (m_bearingGapCoef <= 1)
                    {
                        if (m_bearingGapCoef == 1)
                        {
                            pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex] = fx;
                            MoveBearingCursors(fx);
                        }
                    }
                }
                else if (pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Contains("|HD")) //Delta Cursor
                {
                    // Same scheme as the periodic branch, using the number after "|HD" and the
                    // delta fields.
                    m_deltaGapCoef = Convert.ToInt32(pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Substring(3));
                    if (m_deltaGapCoef > 1)
                    {
                        if (fx > pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex])
                        {
                            m_deltaGapCoef -= 1;
                            m_deltaGap = (float)(fx - pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex]) / m_deltaGapCoef;
                            MoveDeltaCursors();
                        }
                    }
                    else if (m_deltaGapCoef == 1)
                    {
                        pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] = fx;
                        MoveDeltaCursors();
                    }
                }
                else
                {
                    // Any other vertical line is moved on its own; if its label holds a marker
                    // number, the matching marker fields in the panel are updated too.
                    pesgo1.PeAnnotation.Line.XAxis[nDragIndexA] = (float)fx;
                    if (pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA] != string.Empty)
                    {
                        //get marker number
                        int markerNumber = Convert.ToInt32(pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Substring(3, 1));
                        // Only markers 1 to 3 have panel fields; any other number moves the line
                        // without updating text.
                        if (markerNumber == 1)
                        {
                            // X is shown as the mouse frequency and Y is read from the curve at
                            // that X, both to at most three decimals.
                            textBox_marker1_valueX.Text = fx.ToString("0.###");
                            label_marker1_valueY.Text = GetYValue(fx).ToString("0.###");
                        }
                        else if (markerNumber == 2)
                        {
                            textBox_marker2_valueX.Text = fx.ToString("0.###");
                            label_marker2_valueY.Text = GetYValue(fx).ToString("0.###");
                        }
                        else if (markerNumber == 3)
                        {
                            textBox_marker3_valueX.Text = fx.ToString("0.###");
                            label_marker3_valueY.Text = GetYValue(fx).ToString("0.###");
                        }
                    }
                }
                //Redraw
                pesgo1.PeFunction.ResetImage(0, 0);
                // ResetImage rebuilds the chart image so the moved annotation appears on this
                // refresh.
                pesgo1.Refresh();
            }
            #endregion Vertical Lines Dragging

            #region Annotation Dragging
            // A dragged graph annotation follows the clamped position on both axes, unlike
            // vertical lines, which use X only.
            if (annotationDragging == true)
            {
                pesgo1.PeAnnotation.Graph.X[nDragIndexA] = (float)fx;
                pesgo1.PeAnnotation.Graph.Y[nDragIndexA] = (float)fy;
                //Redraw
                pesgo1.PeFunction.ResetImage(0, 0);
                pesgo1.Refresh();
            }
            #endregion Annotation Dragging
        }

        /// <summary>
        /// Both branches rebuild the image with ReinitializeResetImage after changing
        /// MarkDataPoints, so the point markers appear or vanish at once.
        /// </summary>
        private void checkBox_showDataPoints_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_showDataPoints.Checked)
            {
                pesgo1.PePlot.MarkDataPoints = true;
                pesgo1.PeFunction.ReinitializeResetImage();
                pesgo1.Refresh();
            }
            else
            {
                pesgo1.PePlot.MarkDataPoints = false;
                pesgo1.PeFunction.ReinitializeResetImage();
                pesgo1.Refresh();
            }
        }

        /// <summary>
        /// Places marker M1 or M2, chosen by m_markerTxt, at the curve point nearest the click. A
        /// marker keeps the annotation slot it got the first time, so removing and re-adding it
        /// reuses that slot rather than taking a new one.
        /// </summary>
        private void AddMarkers(Point pt)
        {
            // Snapping to the nearest data point makes the marker sit on the curve instead of at
            // the raw click position.
            PointF p = GetNearestPoint(pt.X, pt.Y);
            int value = 0, index = -1;

            if (m_markerTxt.Contains("M1"))
            {
                value = 1;
                // A negative index means this marker has never had a slot; pre-incrementing the
                // shared counter takes the next free one.
                if (m_marker1Index < 0)
                {
                    index = ++m_vertLinesCounter;
                    m_marker1Index = index;
                }
                else
                    index = m_marker1Index;

                vertLinesIndex.Add("M1", index);
                m_markerOneShowed = true;
                // m_markersCoord is kept in the order M1, M2: if M2 is already shown, M1 goes to
                // the front. ultraLabel_markerLine1 is shown only once both markers exist.
                if (m_markerTwoShowed)
                {
                    m_markersCoord.Insert(0, p); //Front
                    ultraLabel_markerLine1.Visible = true;
                }
                else
                {
                    m_markersCoord.Add(p);
                }
            }
            else if (m_markerTxt.Contains("M2"))
            {
                value = 2;
                if (m_marker2Index < 0)
                {
                    index = ++m_vertLinesCounter;
                    m_marker2Index = index;
                }
                else
                    index = m_marker2Index;

                vertLinesIndex.Add("M2", index);
                m_markerTwoShowed = true;
                // M2 is always appended, since M1, if present, is already first.
                if (m_markerOneShowed)
                    ultraLabel_markerLine1.Visible = true;

                m_markersCoord.Add(p);
            }

            DrawVertLine(m_markerTxt, p.X, index);
            m_addingMarker = false;
            // m_addingMarker is cleared so the next click does not place another marker.
            m_markerCounter++;
            ShowMarkerValue(value);
            ultraExpandableGroupBox_markers.Expanded = true;
        }

        /// <summary>
        /// Places a pair of delta lines: D1 at the curve point nearest the click and D2 at the
        /// point nearest 150 pixels to its right. The pair takes two consecutive slots starting at
        /// m_deltaOneIndex.
        /// </summary>
        private void AddDeltaCursors(Point pt)
        {
            PointF p = GetNearestPoint(pt.X, pt.Y);
            PointF p2 = GetNearestPoint(pt.X + 150, pt.Y);

            // On first use the counter advances twice, once for D1 and once more below for D2.
            // Example: counter 4 puts D1 in slot 5 and D2 in slot 6 and leaves the counter at 6.
            int index = -1; bool added = false;
            if (m_deltaOneIndex < 0)
            {
                index = ++m_vertLinesCounter;
                m_deltaOneIndex = index;
                added = true;
            }
            else
                index = m_deltaOneIndex;

            DrawVertLine("D1", p.X, index);
            DrawVertLine("D2", p2.X, index + 1);
            // The gap is in graph units, so 150 pixels gives a different frequency span at each
            // zoom level.
            m_deltaGap = p2.X - p.X;
            if (added)
                m_vertLinesCounter++;

            m_addingDeltaCursor = false;
            m_deltaCursorShowed = true;
            // The stored coordinates are replaced, not added to, so they always describe the
            // current pair only.
            m_deltaCursorsCoord.Clear();
            m_deltaCursorsCoord.Add(p);
            m_deltaCursorsCoord.Add(p2);
            ShowDeltaValues();
            ultraExpandableGroupBox_DeltaCursors.Expanded = true;  
        }

        /// <summary>
        /// Places m_periodicCursorCount lines spaced evenly by the graph distance between the click
        /// point and the point 150 pixels to its right, labelled P1, P2, and so on, in consecutive
        /// slots.
        /// </summary>
        private void AddPeriodicCursors(Point pt)
        {
            PointF p = GetNearestPoint(pt.X, pt.Y);
            PointF p2 = GetNearestPoint(pt.X + 150, pt.Y);
            m_periodicGap = p2.X - p.X;

            int index = -1; bool added = false;
            if (m_periodicOneIndex < 0)
            {
                index = ++m_vertLinesCounter;
                m_periodicOneIndex = index;
                added = true;
            }
            else
                index = m_periodicOneIndex;

            DrawVertLine("P1", p.X, index);
            // Line i sits at P1 plus i gaps. Example: P1 at 50 with a gap of 20 and three cursors
            // gives 50, 70, 90. The counter grows only on first allocation, so later calls reuse
            // the same slots.
            for (int i = 1; i < m_periodicCursorCount; i++)
            {
                DrawVertLine("P" + (i + 1), p.X + m_periodicGap * i, index + i);
                if (added) m_vertLinesCounter++;
            }
            m_addingPeriodicCursor = false;
            m_periodicCursorShowed = true;
            m_periodicCursorsCoord.Clear();
            // Coordinates are read back from the chart's line annotations and paired with the
            // curve Y at each X.
            for (int i = 0; i < m_periodicCursorCount; i++)
                m_periodicCursorsCoord.Add(
                    new PointF((float)pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + i],
                    GetYValue(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + i])));

            ShowPeriodicValues();
            ultraExpandableGroupBox_PeriodicCursors.Expanded = true;
        }

        /// <summary>
        /// BeginInvoke queues the work on the group box's UI thread, so it runs after the current
        /// handler returns. The box is expanded and focused only when setFontData is true.
        /// </summary>
        private void SetultraExpandableGroupBox_BearingCursors(DomainGraphBusinessLogic.CursorSubTypes cursorType, bool setFontData)
        {
            this.ultraExpandableGroupBox_BearingCursors.BeginInvoke((MethodInvoker)delegate()
            {
                if (setFontData)
                {
                    ultraExpandableGroupBox_BearingCursors.Expanded = true;
                    ultraExpandableGroupBox_BearingCursors.Focus();
                }
            });

        }

        /// <summary>
        /// Treats fx as the first bearing frequency. The gap is set to fx itself, so line i sits at
        /// fx·(i+1); for example fx 12.5 gives 12.5, 25, 37.5. The RPM that matches fx for the
        /// active bearing type goes to the RPM box, and the sidebands follow it.
        /// </summary>
        private void MoveBearingCursors(double fx)
        {
            try
            {
                double? rpmDlty = null;
                m_bearingGap = Convert.ToSingle(fx);
                if (m_bearingCursor == DomainGraphBusinessLogic.CursorSubTypes.SpeedModulation_One)
                    rpmDlty = m_bearing.GetSpeedModulatioRPM(fx, m_FrequencyUnitType);
                else if (m_bearingCursor == DomainGraphBusinessLogic.CursorSubTypes.BPFI_One)
                    rpmDlty = m_bearing.GetBPFIRPM(fx, m_FrequencyUnitType);
                else if (m_bearingCursor == DomainGraphBusinessLogic.CursorSubTypes.BPFO_One)
                    rpmDlty = m_bearing.GetBPFORPM(fx, m_FrequencyUnitType);
                else if (m_bearingCursor == DomainGraphBusinessLogic.CursorSubTypes.BSF_One)
                    rpmDlty = m_bearing.GetBSFRPM(fx, m_FrequencyUnitType);
                else if (m_bearingCursor == DomainGraphBusinessLogic.CursorSubTypes.FTF_One)
                    rpmDlty = m_bearing.GetFTFRPM(fx, m_FrequencyUnitType);

                // When no bearing type matches, rpmDlty stays null and nothing beyond the first
                // line, which the caller already moved, is changed.
                if (rpmDlty != null)
                {
                    // The RPM box shows the value rounded to two decimals with halves rounded away
                    // from zero.
                    this.m_RPMComboBox.Text = decimal.Round((decimal)rpmDlty, 2, MidpointRounding.AwayFromZero).ToString();

                    for (int i = 1; i < m_bearingCursorCount; i++)
                        pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + i] = (float)pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex] + m_bearingGap * i;

                    // The sidebands depend on both the moved lines and the new RPM, so this call
                    // has to come after the lines are placed.
                    MoveModulationCursors(Convert.ToDouble(rpmDlty));

                    m_bearingCursorsCoord.Clear();
                    for (int i = 0; i < m_bearingCursorCount; i++)
                        m_bearingCursorsCoord.Add(
                            new PointF((float)pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + i],
                            GetYValue(pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + i])));

                    pesgo1.PeFunction.ResetImage(0, 0);
                    pesgo1.Refresh();
                    ShowBearingValues(GetBearingCursorLabel(m_bearingCursor));
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and logged instead of leaving the mouse-move
                // handler.
                DialogResult dr = MessageBox.Show(ex.Message, _ResManager.GetString("String1", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Gives the text used both as the first bearing line's label and, after "|H", to recognise
        /// bearing lines while dragging. Speed modulation uses "ω", the others use localized
        /// captions, and an unmatched type gives an empty string.
        /// </summary>
        private string GetBearingCursorLabel(DomainGraphBusinessLogic.CursorSubTypes cursorType)
        {
            if (cursorType == DomainGraphBusinessLogic.CursorSubTypes.SpeedModulation_One)
                return "ω";
            else if (cursorType == DomainGraphBusinessLogic.CursorSubTypes.BPFI_One)
                return _ResManager.GetString("capBPFI", BLShared.CurrentUICulture);
            else if (cursorType == DomainGraphBusinessLogic.CursorSubTypes.BPFO_One)
                return _ResManager.GetString("capBPFO", BLShared.CurrentUICulture);
            else if (cursorType == DomainGraphBusinessLogic.CursorSubTypes.BSF_One)
                return _ResManager.GetString("capBSF", BLShared.CurrentUICulture);
            else if (cursorType == DomainGraphBusinessLogic.CursorSubTypes.FTF_One)
                return _ResManager.GetString("capFTF", BLShared.CurrentUICulture);
            else
                return "";
        }


        /// <summary>
        /// Draws m_bearingCursorCount bearing lines from the frequencies m_bearing returns for the
        /// type and rpm, in consecutive slots from m_bearingOneIndex, then lays out their sideband
        /// annotations.
        /// </summary>
        private void AddBearingCursors(DomainGraphBusinessLogic.CursorSubTypes cursorType, double rpm)
        {
            string label = GetBearingCursorLabel(cursorType);
           
            List<double> cursorList = null;
            switch (cursorType)
            {
                case DomainGraphBusinessLogic.CursorSubTypes.SpeedModulation_One:
                    // Every getter is called with the same arguments: 0, the rpm, the cursor
                    // count, true and the frequency unit. Only the formula behind each differs.
                    cursorList = m_bearing.GetSpeedModulationCursors(0, rpm, m_bearingCursorCount, true, m_FrequencyUnitType);
                    break;
                case DomainGraphBusinessLogic.CursorSubTypes.BPFI_One:
                    cursorList = m_bearing.GetBPFICursors(0, rpm, m_bearingCursorCount, true, m_FrequencyUnitType);
                    break;
                case DomainGraphBusinessLogic.CursorSubTypes.BPFO_One:
                    cursorList = m_bearing.GetBPFOCursors(0, rpm, m_bearingCursorCount, true, m_FrequencyUnitType);
                    break;
                case DomainGraphBusinessLogic.CursorSubTypes.BSF_One:
                    cursorList = m_bearing.GetBSFCursors(0, rpm, m_bearingCursorCount, true, m_FrequencyUnitType);
                    break;
                case DomainGraphBusinessLogic.CursorSubTypes.FTF_One:
                    cursorList = m_bearing.GetFTFCursors(0, rpm, m_bearingCursorCount, true, m_FrequencyUnitType);
                    break;
            }

            // With an unmatched type cursorList stays null and no lines are drawn, but the flag,
            // gap and value display below still run.
            if (cursorList != null)
            {
                int index = -1; bool added = false;
                if (m_bearingOneIndex < 0)
                {
                    index = ++m_vertLinesCounter;
                    m_bearingOneIndex = index;
                    added = true;
                }
                else
                    index = m_bearingOneIndex;


                int o = 0;
                for (int i = 0; i < cursorList.Count; i++)
                {
                    string cursorLabel;
                    // Only the first line carries the type label; the others are labelled B2, B3
                    // and so on.
                    if (o == 0)
                        cursorLabel = label;
                    else
                        cursorLabel = "B" + (o + 1);

                    DrawVertLine(cursorLabel, Convert.ToSingle(cursorList[i]), index + i, m_BearingCursorColor);
                    if (added)
                        m_vertLinesCounter++;

                    o++;
                }

                m_bearingCursorsCoord.Clear();
                // Positions are read back from the chart so the stored coordinates match what was
                // drawn.
                for (int i = 0; i < cursorList.Count; i++)
                    m_bearingCursorsCoord.Add(new PointF((float)pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + i], GetYValue(pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + i])));

                // Convert.ToInt32 rounds the RPM to the nearest whole number, sending halves to
                // the even number, before the sidebands are built.
                PrepareModulationCursors(Convert.ToInt32(rpm));
            }

            m_bearingCursorShowed = true;
            // The gap is the distance between the first two bearing lines, which
            // MoveBearingCursors later sets directly from the dragged frequency.
            m_bearingGap = (float)(pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + 1] - pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex]);
            ShowBearingValues(label);
            SetultraExpandableGroupBox_BearingCursors(cursorType, cursorList != null);    
        }
        /// <summary>
        /// Every position gets the same color; cursor_pos does not change the result.
        /// </summary>
        private Color GetSpeedModulationCursorColor(int cursor_pos)
        {
            return Color.MediumPurple;
        }
        /// <summary>
        /// Builds three graph annotations per bearing line, in slots m_bearingSpeedOneIndex + 3·i:
        /// a text point at the top, a tall vertical at the right sideband and an up arrow at the
        /// left sideband. On first use it reserves one slot, then three more per line. All start in
        /// the JustBeforeSurfaces layer, which the toggle code uses as their off state.
        /// </summary>
        private void PrepareModulationCursors(int rpm)
        {
            bool added = false;
            if (m_bearingSpeedOneIndex < 0)
            {
                m_bearingSpeedOneIndex = ++m_vertLinesCounter;
                added = true;
            }

            List<double> list = m_bearing.GetSpeedModulationCursors(0, rpm, m_bearingCursorCount, true, m_FrequencyUnitType);
            // m_sideband is the first speed-modulation frequency for this RPM and sets the
            // sideband spacing.
            m_sideband = list[0];
            for (int i = 0, cntr = 0; i < list.Count; i++, cntr += 3)
            {
                // Each line's step count is reset to 0, so the first Ctrl+click afterwards shows
                // the first sideband pair.
                m_sidebandCntList[i] = 0;
                int annIndex = m_bearingSpeedOneIndex + cntr;

                // Sideband edges are the bearing line's X minus and plus one sideband. Example: a
                // line at 100 with a sideband of 25 gives 75 and 125.
                float posx1 = Convert.ToSingle(pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + i] - m_sideband);
                float posx2 = Convert.ToSingle(pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + i] + m_sideband);
                // Invoke runs the delegate on the chart's UI thread and waits for it. annIndex,
                // posx1 and posx2 are declared inside the loop, so each delegate sees its own
                // values.
                this.pesgo1.Invoke((MethodInvoker)delegate ()
                {
                    double _fGap = 0;
                    pesgo1.PeAnnotation.Graph.Y[annIndex] = pesgo1.PeGrid.Configure.ManualMaxY - _fGap;
                    pesgo1.PeAnnotation.Graph.X[annIndex] = posx1;
                    pesgo1.PeAnnotation.Graph.Type[annIndex] = (int)GraphAnnotationType.TextPoint;
                    pesgo1.PeAnnotation.Graph.InFront[annIndex] = AnnotationInFront.JustBeforeSurfaces;

                    pesgo1.PeAnnotation.Graph.Y[annIndex + 1] = pesgo1.PeGrid.Zoom.MinY + _fGap;
                    pesgo1.PeAnnotation.Graph.X[annIndex + 1] = posx2;
                    pesgo1.PeAnnotation.Graph.Type[annIndex + 1] = (int)GraphAnnotationType.VerticalTall;
                    pesgo1.PeAnnotation.Graph.InFront[annIndex + 1] = AnnotationInFront.JustBeforeSurfaces;

                    pesgo1.PeAnnotation.Graph.Y[annIndex + 2] = pesgo1.PeGrid.Configure.ManualMaxY;
                    pesgo1.PeAnnotation.Graph.X[annIndex + 2] = posx1;
                    pesgo1.PeAnnotation.Graph.TextLocation[annIndex + 2] = 0;
                    pesgo1.PeAnnotation.Graph.InFront[annIndex + 2] = AnnotationInFront.JustBeforeSurfaces;
                    pesgo1.PeAnnotation.Graph.Type[annIndex + 2] = (int)GraphAnnotationType.XarrowUp;
                    pesgo1.PeAnnotation.Graph.Color[annIndex + 2] = GetSpeedModulationCursorColor(i + 1);
                    pesgo1.PeAnnotation.Graph.Text[annIndex + 2] = "";
                    pesgo1.PeAnnotation.Graph.Shadow[annIndex + 2] = true;
                    pesgo1.PeAnnotation.Graph.InFront[annIndex + 2] = AnnotationInFront.JustBeforeSurfaces;
                    pesgo1.PeAnnotation.Graph.Show = true;

                });

                if (added)
                    m_vertLinesCounter += 3;
            }

        }

        /// <summary>
        /// Each Ctrl+click on a bearing line steps its count 1, 2, 3 and back to 0. Counts 1 to 3
        /// put the sideband pair at ± count·m_sideband, labelled "Nx", on the grid background, and
        /// the step after 3 clears the label and returns the annotations to the off layer. It does
        /// nothing for speed-modulation or no bearing type.
        /// </summary>
        private void ToogleModulationCursors(int bearing_cursor_index)
        {
            if (m_bearingCursor != DomainGraphBusinessLogic.CursorSubTypes.SpeedModulation_One && m_bearingCursor != DomainGraphBusinessLogic.CursorSubTypes.None)
            {
                int index = bearing_cursor_index - m_bearingOneIndex;
                m_sidebandCntList[index]++;

                // The annotation block for a line starts three slots per line after
                // m_bearingSpeedOneIndex, as laid out by PrepareModulationCursors.
                var annIndex = m_bearingSpeedOneIndex + ((bearing_cursor_index - m_bearingOneIndex) * 3);
                if (m_sidebandCntList[index] > 3)
                {
                    m_sidebandCntList[index] = 0;
                    pesgo1.PeAnnotation.Graph.InFront[annIndex] = AnnotationInFront.JustBeforeSurfaces;
                    pesgo1.PeAnnotation.Graph.InFront[(annIndex) + 1] = AnnotationInFront.JustBeforeSurfaces;
                    pesgo1.PeAnnotation.Graph.InFront[(annIndex) + 2] = AnnotationInFront.JustBeforeSurfaces;
                    pesgo1.PeAnnotation.Graph.Text[(annIndex) + 2] = "";
                }
                else
                {
                    // Example: a line at 100, sideband 25 and count 2 give edges at 50 and 150 and
                    // the label "2x ".
                    float posx1 = Convert.ToSingle(pesgo1.PeAnnotation.Line.XAxis[bearing_cursor_index] - (m_sideband * m_sidebandCntList[index]));
                    float posx2 = Convert.ToSingle(pesgo1.PeAnnotation.Line.XAxis[bearing_cursor_index] + (m_sideband * m_sidebandCntList[index]));
                    pesgo1.PeAnnotation.Graph.X[annIndex] = posx1;
                    pesgo1.PeAnnotation.Graph.X[(annIndex) + 1] = posx2;
                    pesgo1.PeAnnotation.Graph.X[(annIndex) + 2] = posx1;
                    pesgo1.PeAnnotation.Graph.InFront[annIndex] = AnnotationInFront.OnXYGridBackground;
                    pesgo1.PeAnnotation.Graph.InFront[(annIndex) + 1] = AnnotationInFront.OnXYGridBackground;
                    pesgo1.PeAnnotation.Graph.InFront[(annIndex) + 2] = AnnotationInFront.OnXYGridBackground;
                    pesgo1.PeAnnotation.Graph.Text[(annIndex) + 2] = string.Format("{0}x ", m_sidebandCntList[index]);

                }
                pesgo1.PeFunction.ReinitializeResetImage();
                pesgo1.Refresh();
            }
        }

        /// <summary>
        /// After an RPM change the sideband width is recomputed and only sidebands with a non-zero
        /// count are moved. Their count stays the same. Example: a count of 2 with the new sideband
        /// 30 on a line at 90 gives 30 and 150.
        /// </summary>
        private void MoveModulationCursors(double rpm)
        {
            List<double> list = m_bearing.GetSpeedModulationCursors(0, rpm, m_bearingCursorCount, true, m_FrequencyUnitType);
            m_sideband = list[0];
            for (int i = 0; i < m_bearingCursorCount; i++)
            {
                int idx = i;
                if (m_sidebandCntList[idx] > 0)
                {
                    int bearingCursorIndex = m_bearingOneIndex + i;
                    int annIndex = m_bearingSpeedOneIndex + ((bearingCursorIndex - m_bearingOneIndex) * 3);

                    float posx1 = Convert.ToSingle(pesgo1.PeAnnotation.Line.XAxis[bearingCursorIndex] - m_sideband * m_sidebandCntList[idx]);
                    float posx2 = Convert.ToSingle(pesgo1.PeAnnotation.Line.XAxis[bearingCursorIndex] + m_sideband * m_sidebandCntList[idx]);
                    pesgo1.PeAnnotation.Graph.X[annIndex] = posx1;
                    pesgo1.PeAnnotation.Graph.X[(annIndex) + 1] = posx2;
                    pesgo1.PeAnnotation.Graph.X[(annIndex) + 2] = posx1;
                }
            } 
        }

        /// <summary>
        /// Moves every sideband annotation to the off layer but keeps the step counts, so
        /// MoveModulationCursors still moves those with a count.
        /// </summary>
        private void RemoveModulationCursors()
        {
            for (int i = 0, cntr = 0; i < m_bearingCursorCount; i++, cntr += 3)
            {
                pesgo1.PeAnnotation.Graph.InFront[m_bearingSpeedOneIndex + cntr] = AnnotationInFront.JustBeforeSurfaces;
                pesgo1.PeAnnotation.Graph.InFront[m_bearingSpeedOneIndex + cntr + 1] = AnnotationInFront.JustBeforeSurfaces;
                pesgo1.PeAnnotation.Graph.InFront[m_bearingSpeedOneIndex + cntr + 2] = AnnotationInFront.JustBeforeSurfaces;
            }
            pesgo1.Refresh();
        }

        /// <summary>
        /// Puts every line's sideband annotations on the grid background, whatever its count, for
        /// all bearing types except speed modulation and none.
        /// </summary>
        private void ShowModulationCursors()
        {
            if (m_bearingCursor != DomainGraphBusinessLogic.CursorSubTypes.SpeedModulation_One  && m_bearingCursor != DomainGraphBusinessLogic.CursorSubTypes.None)
            {
                for (int i = 0, cntr = 0; i < m_bearingCursorCount; i++, cntr += 3)
                {
                    pesgo1.PeAnnotation.Graph.InFront[m_bearingSpeedOneIndex + cntr] = AnnotationInFront.OnXYGridBackground;
                    pesgo1.PeAnnotation.Graph.InFront[m_bearingSpeedOneIndex + cntr + 1] = AnnotationInFront.OnXYGridBackground;
                    pesgo1.PeAnnotation.Graph.InFront[m_bearingSpeedOneIndex + cntr + 2] = AnnotationInFront.OnXYGridBackground;
                }
                pesgo1.Refresh();
            }
        }
        /// <summary>
        /// Each pending add flag is acted on once, and the Add* method or this block clears it, so
        /// one click places one item. More than one flag set means several are placed by the same
        /// click.
        /// </summary>
        private void pesgo1_MouseClick(object sender, MouseEventArgs e)
        {
            #region Adding Marker
            if (m_addingMarker)
            {
                Point pt = this.pesgo1.PeUserInterface.Cursor.LastMouseMove;
                AddMarkers(pt);
            }
            #endregion

            #region Adding Annotation
            if (m_addingAnnotation)
            {
                Point pt = this.pesgo1.PeUserInterface.Cursor.LastMouseMove;
                PointF p = GetNearestPoint(pt.X, pt.Y);

                // The annotation takes the current counter value as its slot, and its slot is kept
                // in m_pointCommentsList; the counter then moves past it.
                DrawAnnotation(m_markerTxt, pt.X, pt.Y, m_vertLinesCounter);

                m_addingAnnotation = false;
                m_commentCounter++;
                m_pointCommentsList.Add(m_vertLinesCounter);
                m_vertLinesCounter++;
            }
            #endregion Adding Annotation

            #region Adding Delta Cursor
            if (m_addingDeltaCursor)
            {
                Point pt = this.pesgo1.PeUserInterface.Cursor.LastMouseMove;
                AddDeltaCursors(pt);
            }
            #endregion

            #region Adding Periodic Cursor
            if (m_addingPeriodicCursor)
            {
                Point pt = this.pesgo1.PeUserInterface.Cursor.LastMouseMove;
                AddPeriodicCursors(pt);
            }
            #endregion

            #region Modulation Cursors
            // Ctrl+click only steps sidebands when bearing cursors are shown and the click hits a
            // line annotation whose index lies within the bearing block.
            if( (Control.ModifierKeys & Keys.Control) == Keys.Control && m_bearingCursorShowed == true)
            {
                Point pt = this.pesgo1.PeUserInterface.Cursor.LastMouseMove;
                int hotSpot = this.pesgo1.PeFunction.GetHotSpot(e.Location.X, e.Location.Y);
                if (hotSpot != 0)
                {
                    var hot = this.pesgo1.PeFunction.GetHotSpotData();

                    if (hot.Type == Gigasoft.ProEssentials.Enums.HotSpotType.LineAnnotation &&
                        hot.Data1 >= m_bearingOneIndex && hot.Data1 <= m_bearingOneIndex + m_bearingCursorCount)
                    {
                        ToogleModulationCursors(hot.Data1);
                    }
                }
            }
            #endregion
        }
    
        /// <summary>
        /// BeginInvoke queues both calls on this control's thread, so double buffering on the tile
        /// form is turned off and the form refreshed after the mouse-down handler finishes.
        /// </summary>
        private void pesgo1_MouseDown(object sender, MouseEventArgs e)
        {
            this.BeginInvoke((MethodInvoker)m_lifeTileViewForm.TurnOffFormLevelDoubleBuffering);
            this.BeginInvoke((MethodInvoker)m_lifeTileViewForm.Refresh);
        }

        /// <summary>
        /// Only arms placement when no periodic set is shown; the next chart click then places it.
        /// </summary>
        private void btn_addPeriodicCursor_Click(object sender, EventArgs e)
        {
            if (!m_periodicCursorShowed)
                m_addingPeriodicCursor = true;
        }
  
        /// <summary>
        /// The toolbar is rebuilt only when a bearing is set, the back button sits in a strip and
        /// that strip's Tag is null.
        /// </summary>
        private void FrequencyDomainPanel_Resize(object sender, EventArgs e)
        {
            ToolStrip strip = tsbtn_BackToLiveTileView.GetCurrentParent();
            if (m_bearing != null && strip != null && strip.Tag==null)
            {                
                UpdateToolbar();
            }
        }

    }
}
