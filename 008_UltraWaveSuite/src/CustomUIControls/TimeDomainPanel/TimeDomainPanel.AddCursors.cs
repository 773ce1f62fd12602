/*
 * Handles the user-facing tools of a time-domain graph: markers, delta, periodic and bearing
 * cursors, free text annotations, and the toggles for the cursor and data-point marks. A button
 * usually sets a pending flag, and the next click on the graph (pesgo1_MouseClick) uses the last
 * mouse position to place the item through one of the Add methods, which draw vertical line
 * annotations at slots counted by m_vertLinesCounter. Hot-spot events record which annotation was
 * grabbed in nDragIndexA and set a dragging flag. pesgo1_MouseMove then converts the mouse pixel
 * to graph units, clamps it to the manual axis range and moves that line or group. Lines are told
 * apart by their label text, which the code searches for as "|H" followed by the label (for
 * example "|HM1", "|HP3", "|HD2").
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using Infragistics.Win.Misc;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.DomainGraphs;
using UltraWave_Suite.FFT;
using UltraWave_Suite.LiveTileView;
using CursorSubTypes = UltraWave_Suite.DomainGraphs.DomainGraphBusinessLogic.CursorSubTypes;

namespace UltraWave_Suite.CustomUIControls.TimeDomainPanel
{
    public partial class TimeDomainPanel : UserControl
    {
        /// <summary>
        /// The following methods have to do with markers.
        /// A marker is identified by the letter "M" following
        /// by a number which indicates the order which it was
        /// added e.g M1.
        /// </summary>
        private void btn_AddMarker_Click(object sender, EventArgs e)
        {
            // Only M1 and M2 are kept (AddMarkers, ShowMarkerValue), so a third marker is refused as
            // the toolbar's Add marker refuses it.
            if (m_markerCounter == 2)
            {
                // The title and message are read from the resource manager in the current UI
                // culture.
                MessageBox.Show(_ResManager.GetString("String16", BLShared.CurrentUICulture),
                    _ResManager.GetString("String17", BLShared.CurrentUICulture), MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            // The modal dialog collects the marker comment; nothing is added unless the user
            // confirms one (CommentAdded).
            FFT.frmMarkerComments frmMarkerComments = new FFT.frmMarkerComments();
            frmMarkerComments.ShowDialog();

            if (frmMarkerComments.CommentAdded == true)
            {
                // The label is "M" plus the next marker number, a newline, then the comment; with
                // m_markerCounter at 0 it starts "M1\n".
                m_markerTxt = "M" + (m_markerCounter + 1).ToString() + "\n";
                m_markerTxt += frmMarkerComments.Comment;

                // In DataCross mode the marker goes straight onto the data point under the cursor.
                // In any other mode only the pending flag is set, and the next graph click places
                // it through AddMarkers.
                if (pesgo1.PeUserInterface.Cursor.Mode == Gigasoft.ProEssentials.Enums.CursorMode.DataCross)
                {
                    // The slot passed is one past the current counter, so the counters below are
                    // advanced only after the line is drawn into that slot.
                    DrawVertLine(m_markerTxt, pesgo1.PeData.X[pesgo1.PeUserInterface.Cursor.Subset, pesgo1.PeUserInterface.Cursor.Point], m_vertLinesCounter + 1);

                    m_markerCounter++;
                    // The marker name is mapped to its line slot so later code can find the
                    // annotation by name.
                    vertLinesIndex.Add("M" + m_markerCounter.ToString(), m_vertLinesCounter + 1);
                    m_vertLinesCounter++;
                    // The X and Y stored are taken from the same subset and point that the cursor
                    // sits on.
                    m_markersCoord.Add(new PointF(pesgo1.PeData.X[pesgo1.PeUserInterface.Cursor.Subset, pesgo1.PeUserInterface.Cursor.Point],
                        pesgo1.PeData.Y[pesgo1.PeUserInterface.Cursor.Subset, pesgo1.PeUserInterface.Cursor.Point]));


                    ShowMarkerValue(m_markerCounter);
                }
                else
                {
                    m_addingMarker = true;
                }
            }
            // The dialog is disposed only after its result and comment have been read.
            frmMarkerComments.Dispose();
        }

        /// <summary>
        /// Starting at DataCross means that checking the box before it was ever unchecked restores
        /// the DataCross cursor.
        /// </summary>
        private Gigasoft.ProEssentials.Enums.CursorMode m_savedCursorMode = Gigasoft.ProEssentials.Enums.CursorMode.DataCross;

        private void checkBox_showCursor_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_showCursor.Checked == true)
            {
                // The cursor mode saved when the box was unchecked is put back.
                pesgo1.PeUserInterface.Cursor.Mode = m_savedCursorMode;
                // ReinitializeResetImage followed by Refresh rebuilds and repaints the chart so
                // the mode change shows.
                pesgo1.PeFunction.ReinitializeResetImage();
                pesgo1.Refresh();
            }
            else
            {
                // The current cursor mode is kept so checking the box again restores it.
                m_savedCursorMode = pesgo1.PeUserInterface.Cursor.Mode;
                // NoCursor hides the cursor until the box is checked again.
                pesgo1.PeUserInterface.Cursor.Mode = Gigasoft.ProEssentials.Enums.CursorMode.NoCursor;
                pesgo1.PeFunction.ReinitializeResetImage();
                pesgo1.Refresh();
            }
        }

        /// <summary>
        /// Delete the marker one using text as the identifier.
        /// </summary>
        private void btn_deleteMarker1_Click(object sender, EventArgs e)
        {
            // Scans the vertical line labels for the first one holding "|HM1".
            for (int i = 0; i < pesgo1.PeAnnotation.Line.XAxisText.Length(); i++)
            {
                if (pesgo1.PeAnnotation.Line.XAxisText[i].Contains("|HM1") == true)
                {
                    // The line is moved to X = -999 instead of being removed, so the slots stored
                    // for the other lines keep their positions; break stops after the first match.
                    pesgo1.PeAnnotation.Line.XAxis[i] = -999;
                    pesgo1.PeFunction.ReinitializeResetImage();
                    pesgo1.Refresh();
                    break;
                }
            }
        }
        /// <summary>
        /// 
        /// If the cursor moves and the cursor is available, the tittle bar displays the
        /// current position and value for the cursor.
        /// 
        /// </summary>
        private void pesgo1_PeCursorMoved(object sender, EventArgs e)
        {
            // Writes the cursor's subset, point index and that point's X and Y data into the
            // control's Text each time the cursor moves.
            this.Text = "Subset " + Convert.ToString(pesgo1.PeUserInterface.Cursor.Subset) + " Point # " +
                Convert.ToString(pesgo1.PeUserInterface.Cursor.Point) + " XData = " +
                Convert.ToString(pesgo1.PeData.X[pesgo1.PeUserInterface.Cursor.Subset, pesgo1.PeUserInterface.Cursor.Point]) + " YData = " +
                Convert.ToString(pesgo1.PeData.Y[pesgo1.PeUserInterface.Cursor.Subset, pesgo1.PeUserInterface.Cursor.Point]);
        }

        /// <summary>
        /// Decides whether the grabbed vertical line may be dragged. nDragIndexA is set for any
        /// index, but pesgo1_MouseMove ignores index 0, so the first slot is never dragged.
        /// </summary>
        private void pesgo1_PeVertLineAnnotHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphAnnotHotSpotEventArgs e)
        {
            // Only annotation indices above 0 can turn on vertLineDragging.
            if (e.AnnotationIndex > 0)
            {
                string labelContainment;
                // With a bearing type active, only a line carrying that type's label starts a
                // bearing drag. With none active, "|HB" is used instead.
                if (m_bearingCursor != CursorSubTypes.None)
                    labelContainment = "|H" + GetBearingCursorLabel(m_bearingCursor);
                else
                    labelContainment = "|HB";

                // A line matching the bearing label may be dragged, and so may any line without
                // "|HB". With a bearing type active, the "B2", "B3" followers contain "|HB" but
                // not the type label, so they cannot be grabbed.
                if (pesgo1.PeAnnotation.Line.XAxisText[e.AnnotationIndex].Contains(labelContainment) == true)
                {
                    vertLineDragging = true;
                }
                else if (pesgo1.PeAnnotation.Line.XAxisText[e.AnnotationIndex].Contains("|HB") == false)
                {
                    vertLineDragging = true;
                }
            }
            // Set even when dragging was refused, so the index still reaches the mouse-move
            // handler.
            nDragIndexA = e.AnnotationIndex;

        }

        /// <summary>
        /// 
        /// The following methods have to do with Delta cursors.
        /// The label of this vertical line is identified with a 
        /// "D" which is added directly to the titles.
        /// 
        /// </summary>
        private void btn_addDeltaCursor_Click(object sender, EventArgs e)
        {
            // The flag is set only while no delta pair is shown, so a second pair cannot be added;
            // the next graph click places the pair.
            if (m_deltaCursorShowed == false)
                m_addingDeltaCursor = true;
        }
        /// <summary>
        /// 
        /// The following method have to do with annotations.
        /// 
        /// </summary>
        private void btn_addAnnotation_Click(object sender, EventArgs e)
        {
            // Annotation text comes from the same comment dialog as markers, but without an "M"
            // prefix.
            FFT.frmMarkerComments frmMarkerComments = new FFT.frmMarkerComments();
            frmMarkerComments.ShowDialog();

            if (frmMarkerComments.CommentAdded == true)
            {
                // The text waits in m_markerTxt until the next graph click draws it through
                // DrawAnnotation.
                m_markerTxt = frmMarkerComments.Comment;
                m_addingAnnotation = true;
            }
        }
        private void pesgo1_PeGraphAnnotHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphAnnotHotSpotEventArgs e)
        {
            // Graph annotations whose text starts with "#" cannot be grabbed or dragged.
            if (pesgo1.PeAnnotation.Graph.Text[e.AnnotationIndex].StartsWith("#"))
                return;
            // Both nDragIndexA and annotationDragging must be set for pesgo1_MouseMove to move the
            // annotation.
            annotationDragging = true;
            nDragIndexA = e.AnnotationIndex;
        }

        private void pesgo1_MouseMove(object sender, MouseEventArgs e)
        {
            // Runs only while an annotation index is held. Index 0 is therefore never moved.
            if (nDragIndexA != 0)
            {
                int axis, windowXPos, windowYPos, pixelMouseX, pixelMouseY;
                double graphX = 0.0, graphY = 0.0;

                // The position comes from the chart's last recorded mouse move, not from the event
                // arguments.
                Point pt = pesgo1.PeUserInterface.Cursor.LastMouseMove;
                pixelMouseX = pt.X;
                pixelMouseY = pt.Y;

                // Axis 0 is passed in, and ConvPixelToGraph rewrites graphX and graphY through the
                // ref parameters.
                axis = 0;
                windowXPos = pixelMouseX;
                windowYPos = pixelMouseY;
                // SHOWS HOW TO CONVERT FROM MOUSE LOCATION IN PIXELS TO GRAPH X AND Y VALUE
                pesgo1.PeFunction.ConvPixelToGraph(ref axis, ref windowXPos, ref windowYPos,
                    ref graphX, ref graphY, false, false, false);

                // Clamps the converted value to the manual axis range. For example, graphX 12.5
                // with ManualMaxX 10 becomes 10, so a line cannot be dragged outside the plotted
                // window.
                if (graphX <= pesgo1.PeGrid.Configure.ManualMinX)
                {
                    graphX = pesgo1.PeGrid.Configure.ManualMinX;
                }
                else if (graphX >= pesgo1.PeGrid.Configure.ManualMaxX)
                {
                    graphX = pesgo1.PeGrid.Configure.ManualMaxX;
                }

                // The same clamp is applied to Y, which only annotation drags use.
                if (graphY <= pesgo1.PeGrid.Configure.ManualMinY)
                {
                    graphY = pesgo1.PeGrid.Configure.ManualMinY;
                }
                else if (graphY >= pesgo1.PeGrid.Configure.ManualMaxY)
                {
                    graphY = pesgo1.PeGrid.Configure.ManualMaxY;
                }

                // Periodic labels are checked before bearing and delta labels, so a "|HP" line is
                // always handled as periodic.
                if (vertLineDragging )
                {
                    string bearingCursorContainment = "|H" + GetBearingCursorLabel(m_bearingCursor);
                    if (m_bearingCursor != CursorSubTypes.None)
                        bearingCursorContainment = "|H" + GetBearingCursorLabel(m_bearingCursor);
                    else
                        bearingCursorContainment = "|HB";
                    // For a periodic line, Substring(3) reads the number after "|HP"; for example,
                    // "|HP3" gives 3.
                    if (pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Contains("|HP") == true)
                    {
                        m_periodicGapCoef = (Convert.ToInt32(pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Substring(3)));
                        // Dragging line n (n > 1) to the right of P1 sets the spacing to (graphX −
                        // P1)/(n − 1). For example, P1 at 2.0 with P3 dragged to 6.0 gives a gap
                        // of 2.0. A position left of or on P1 is ignored.
                        if (m_periodicGapCoef > 1)
                        {
                            if (graphX > pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex])
                            {
                                m_periodicGapCoef--;
                                m_periodicGap = (float)(graphX - pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex]) / m_periodicGapCoef;
                                MovePeriodicCursors();
                            }
                        }
                        else if (m_periodicGapCoef == 1)
                        {
                            // Dragging P1 itself moves P1, and MovePeriodicCursors shifts the rest
                            // with the current gap.
                            pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] = graphX;
                            MovePeriodicCursors();
                        }
                    }
                    else if (pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Contains(bearingCursorContainment) == true)
                    {
                        // A bearing drag always moves the first bearing line and records its X in
                        // m_FirstBearingCursorPosX; MoveBearingCursors then repositions the
                        // others.
                        m_bearingGapCoef = 1;
                        if (m_bearingGapCoef <= 1 && m_bearingGapCoef == 1)
                        {
                            pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex] = graphX;
                            m_FirstBearingCursorPosX = (float)graphX;
                            MoveBearingCursors();
                        }
                    }
                    else if (pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Contains("|HD") == true)
                    {
                        // Same scheme as the periodic lines, using the delta slots. For example,
                        // "|HD2" gives 2, and dragging D2 right of D1 sets m_deltaGap to graphX −
                        // D1.
                        m_deltaGapCoef = (Convert.ToInt32(pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Substring(3)));
                        
                        if (m_deltaGapCoef > 1)
                        {
                            if (graphX > pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex])
                            {
                                m_deltaGapCoef--;
                                m_deltaGap = (float)(graphX - pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex]) / m_deltaGapCoef;
                                MoveDeltaCursors();
                            }
                        }
                        else if (m_deltaGapCoef == 1)
                        {
                            pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] = graphX;
                            MoveDeltaCursors();
                        }
                    }
                    else
                    {
                        // Any other line, such as a marker, is simply moved to the clamped X.
                        pesgo1.PeAnnotation.Line.XAxis[nDragIndexA] = (float)graphX;

                        // An empty label is skipped so the substring parse below does not run on
                        // it.
                        if (pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA] != string.Empty)
                        {
                            // The single character after "|HM" is the marker number; for example,
                            // "|HM2\n…" gives 2. That marker's X box and Y label are updated from
                            // the new position.
                            int marker = Convert.ToInt32(pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Substring(3, 1));

                            if (marker == 1)
                            {
                                textBox_marker1_valueX.Text = graphX.ToString("0.###");
                                label_marker1_valueY.Text = GetYValue(graphX).ToString("0.##");
                            }
                            else if (marker == 2)
                            {
                                textBox_marker2_valueX.Text = graphX.ToString("0.###");
                                label_marker2_valueY.Text = GetYValue(graphX).ToString("0.##");
                            }
                            else if (marker == 3)
                            {
                                textBox_marker3_valueX.Text = graphX.ToString("0.###");
                                label_marker3_valueY.Text = GetYValue(graphX).ToString("0.##");
                            }
                        }
                    }
                    // ResetImage plus Refresh repaints after each move during the drag.
                    pesgo1.PeFunction.ResetImage(0, 0);
                    pesgo1.Refresh();
                }

                // The text annotation takes both clamped coordinates, so it moves freely in two
                // dimensions.
                if (annotationDragging )
                {
                    pesgo1.PeAnnotation.Graph.X[nDragIndexA] = (float)graphX;
                    pesgo1.PeAnnotation.Graph.Y[nDragIndexA] = (float)graphY;

                    pesgo1.PeFunction.ResetImage(0, 0);
                    pesgo1.Refresh();
                }
            }
        }
        private void checkBox_showDataPoints_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_showDataPoints.Checked == true)
            {
                // MarkDataPoints turns the marks drawn on each sample on or off, followed by a
                // full reinitialize and repaint.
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
        /// Places the pending marker on the data point nearest the clicked pixel. Its number comes
        /// from the "M1" or "M2" in m_markerTxt.
        /// </summary>
        private void AddMarkers(Point pt)
        {
            PointF nearestPoint;
            nearestPoint = GetNearestPoint(pt.X, pt.Y);
            int Order = 0;
            int vertLineIndex = -1;

            if ((m_markerTxt.Contains("M1")))
            {
                Order = 1;
                // A negative slot means M1 has never been drawn, so a new slot is taken by
                // pre-incrementing m_vertLinesCounter. Otherwise the earlier slot is reused, and
                // the old line is redrawn at the new place.
                if (m_marker1Index < 0)
                {
                    vertLineIndex = ++m_vertLinesCounter;
                    m_marker1Index = vertLineIndex;
                }
                else
                {
                    vertLineIndex = m_marker1Index;
                }
                vertLinesIndex.Add("M1", vertLineIndex);
                m_markerOneShowed = true;
                // If M2 already exists, M1's point is inserted at the front so m_markersCoord
                // stays ordered M1, M2. The marker-line label is shown only once both markers
                // exist.
                if (m_markerTwoShowed == true)
                {
                    m_markersCoord.Insert(0, nearestPoint);
                    ultraLabel_markerLine1.Visible = true; // show the marker rate
                }
                else
                    m_markersCoord.Add(nearestPoint);
            }
            else if ((m_markerTxt.Contains("M2")))
            {
                Order = 2;
                if (m_marker2Index < 0)
                {
                    vertLineIndex = ++m_vertLinesCounter;
                    m_marker2Index = vertLineIndex;
                }
                else
                {
                    vertLineIndex = m_marker2Index;
                }
                vertLinesIndex.Add("M2", vertLineIndex);
                m_markerTwoShowed = true;
                if (m_markerOneShowed == true)
                {
                    ultraLabel_markerLine1.Visible = true; // show the marker rate
                }
                // M2 is always appended after any M1 entry.
                m_markersCoord.Add(nearestPoint);
            }
            DrawVertLine(m_markerTxt, nearestPoint.X, vertLineIndex);
            m_addingMarker = false;
            // The counter counts markers for the "M" numbering and the two-marker limit in
            // btn_AddMarker_Click, and ShowMarkerValue gets the marker number found above.
            m_markerCounter++;
            ShowMarkerValue(Order);
            ultraExpandableGroupBox_markers.Expanded = true;
        }

        /// <summary>
        /// Draws the D1/D2 pair. D1 snaps to the data point nearest the click, and D2 to the one
        /// nearest a pixel 150 to the right.
        /// </summary>
        private void AddDeltaCursors(Point pt)
        {
            PointF nearestPoint1;
            PointF nearestPoint2;
            int vertLineIndex = -1;
            bool increment = false;

            nearestPoint1 = GetNearestPoint(pt.X, pt.Y);
            nearestPoint2 = GetNearestPoint(pt.X + 150, pt.Y);

            // D1 uses m_deltaOneIndex and D2 always uses the next slot, so the pair needs two
            // consecutive slots.
            if (m_deltaOneIndex < 0)
            {
                vertLineIndex = ++m_vertLinesCounter;
                m_deltaOneIndex = vertLineIndex;
                increment = true;
            }
            else
            {
                vertLineIndex = m_deltaOneIndex;
            }
            DrawVertLine("D1", nearestPoint1.X, vertLineIndex);
            DrawVertLine("D2", nearestPoint2.X, vertLineIndex + 1);

            m_deltaGap = (float)nearestPoint2.X - (float)nearestPoint1.X;
            // For a new pair the counter was already advanced for D1 and is advanced once more for
            // D2. For example, a counter of 4 gives D1 slot 5, D2 slot 6 and leaves the counter at
            // 6.
            if (increment == true)
                m_vertLinesCounter++;

            m_addingDeltaCursor = false;
            m_deltaCursorShowed = true;
            // The coordinate list is rebuilt, so it always holds exactly D1 then D2.
            m_deltaCursorsCoord.Clear();
            m_deltaCursorsCoord.Add(nearestPoint1);
            m_deltaCursorsCoord.Add(nearestPoint2);
            ShowDeltaValues();
            ultraExpandableGroupBox_DeltaCursors.Expanded = true;
        }
        /// <summary>
        /// Lays out m_periodicCursorCount evenly spaced lines from the clicked point. The spacing
        /// is the X distance to the data point nearest 150 pixels to the right.
        /// </summary>
        private void AddPeriodicCursors(Point pt)
        {
            PointF nearestPoint1;
            PointF nearestPoint2;
            int vertLineIndex = -1;
            bool increment = false;

            nearestPoint1 = GetNearestPoint(pt.X, pt.Y);
            nearestPoint2 = GetNearestPoint(pt.X + 150, pt.Y);
            m_periodicGap = (float)nearestPoint2.X - (float)nearestPoint1.X;

            if (m_periodicOneIndex < 0)
            {
                vertLineIndex = ++m_vertLinesCounter;
                m_periodicOneIndex = vertLineIndex;
                increment = true;
            }
            else
            {
                vertLineIndex = m_periodicOneIndex;
            }

            DrawVertLine("P1", nearestPoint1.X, vertLineIndex);
            // Line i+1 is placed at P1 + gap × i in slot P1 + i. For example, P1 at 1.0, gap 0.5
            // and count 4 give 1.0, 1.5, 2.0 and 2.5.
            for (int i = 1; i < m_periodicCursorCount; i++)
            {
                DrawVertLine(("P" + (i + 1)).ToString(), (nearestPoint1.X + (m_periodicGap * i)), vertLineIndex + i);
                
                // For a new set, the counter grows once per extra line, after the increment for
                // P1.
                if (increment == true)
                    m_vertLinesCounter++;
            }
            m_addingPeriodicCursor = false;
            m_periodicCursorShowed = true;
            m_periodicCursorsCoord.Clear();
            // Coordinates are read back from the drawn lines, with Y interpolated by GetYValue, so
            // they match what is on the chart.
            for (int i = 0; i < m_periodicCursorCount; i++)
            {
                m_periodicCursorsCoord.Add(new PointF((float)pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + i],
                    GetYValue(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + i])));
            }
            ShowPeriodicValues();
            ultraExpandableGroupBox_PeriodicCursors.Expanded = true;
        }

        /// <summary>
        /// Checks only the menu item that matches m_bearingCursor and clears the others. None
        /// clears all five, and any other value leaves the items as they were.
        /// </summary>
        private void CheckTootipMenuItem()
        {
            switch (m_bearingCursor)
            {
                case CursorSubTypes.None:
                    SpeedModulationMnu.Checked = false;
                    CursorBPFIMnu.Checked = false;
                    CursorBPFOMnu.Checked = false;
                    CursorBSFMnu.Checked = false;
                    CursorFTFMnu.Checked = false;
                    break;
                case CursorSubTypes.SpeedModulation_One:
                    SpeedModulationMnu.Checked = true;
                    CursorBPFIMnu.Checked = false;
                    CursorBPFOMnu.Checked = false;
                    CursorBSFMnu.Checked = false;
                    CursorFTFMnu.Checked = false;
                    break;
                case CursorSubTypes.BPFI_One:
                    CursorBPFIMnu.Checked = true;
                    SpeedModulationMnu.Checked = false;
                    CursorBPFOMnu.Checked = false;
                    CursorBSFMnu.Checked = false;
                    CursorFTFMnu.Checked = false;
                    break;
                case CursorSubTypes.BPFO_One:
                    CursorBPFOMnu.Checked = true;
                    SpeedModulationMnu.Checked = false;
                    CursorBPFIMnu.Checked = false;
                    CursorBSFMnu.Checked = false;
                    CursorFTFMnu.Checked = false;
                    break;
                case CursorSubTypes.BSF_One:
                    CursorBSFMnu.Checked = true;
                    SpeedModulationMnu.Checked = false;
                    CursorBPFIMnu.Checked = false;
                    CursorBPFOMnu.Checked = false;
                    CursorFTFMnu.Checked = false;
                    break;
                case CursorSubTypes.FTF_One:
                    CursorFTFMnu.Checked = true;
                    SpeedModulationMnu.Checked = false;
                    CursorBPFIMnu.Checked = false;
                    CursorBPFOMnu.Checked = false;
                    CursorBSFMnu.Checked = false;
                    break;
            }
        }

        private void SetultraExpandableGroupBox_BearingCursors(CursorSubTypes cursorType, bool setFontData)
        {
            // BeginInvoke posts the work to the control's message queue, so it runs after the
            // current handler finishes.
            ultraExpandableGroupBox_BearingCursors.BeginInvoke(new MethodInvoker(delegate
            {
                // The group box is expanded and focused only when the caller passes true, which
                // AddBearingCursors does only when cursor positions were produced.
                if (setFontData == true)
                {
                    ultraExpandableGroupBox_BearingCursors.Expanded = true;
                    ultraExpandableGroupBox_BearingCursors.Focus();
                }
            }));
        }

        /// <summary>
        /// Gives the first-line label for a bearing cursor type. Speed modulation uses the literal
        /// "ω", the others use localized captions, and any other value gives an empty string.
        /// </summary>
        private string GetBearingCursorLabel(CursorSubTypes cursorType)
        {
            if (cursorType == CursorSubTypes.SpeedModulation_One)
            {
                return "ω";
            }
            else if (cursorType == CursorSubTypes.BPFI_One)
            {
                return _ResManager.GetString("capBPFI", BLShared.CurrentUICulture);
            }
            else if (cursorType == CursorSubTypes.BPFO_One)
            {
                return _ResManager.GetString("capBPFO", BLShared.CurrentUICulture);
            }
            else if (cursorType == CursorSubTypes.BSF_One)
            {
                return _ResManager.GetString("capBSF", BLShared.CurrentUICulture);
            }
            else if (cursorType == CursorSubTypes.FTF_One)
            {
                return _ResManager.GetString("capFTF", BLShared.CurrentUICulture);
            }
            else
                return "";
        }

        private void AddBearingCursors(Point pt, CursorSubTypes cursorType)
        {
            // If no RPM is selected, nothing is drawn and m_addingBearingCursor stays set, so the
            // next graph click tries again.
            double? RPM = SelectedRPM();
            if (RPM != null)
            {
                // The first cursor snaps to the nearest data point, and its X is kept for later
                // drags.
                PointF nearestPoint1 = GetNearestPoint(pt.X, pt.Y);
                m_FirstBearingCursorPosX = nearestPoint1.X;
                AddBearingCursors(m_FirstBearingCursorPosX , cursorType, Convert.ToDouble(RPM));
            }

        }
        private void AddBearingCursors(float X, CursorSubTypes cursorType, double rpm)
        {
            // The position list comes from m_bearing for the chosen type, using the start X, the
            // RPM and m_bearingCursorCount. A type not listed leaves the list null.
            string cursorlabel = GetBearingCursorLabel(cursorType);

            List<double> bearingCursor = null;
            if (cursorType == CursorSubTypes.SpeedModulation_One)
            {
                // returns cursor display positions
                bearingCursor = m_bearing.GetSpeedModulationCursors(X, rpm, m_bearingCursorCount, false, "");
            }
            else if (cursorType == CursorSubTypes.BPFI_One)
            {
                // returns cursor display positions
                bearingCursor = m_bearing.GetBPFICursors(X, rpm, m_bearingCursorCount, false, "");
            }
            else if (cursorType == CursorSubTypes.BPFO_One)
            {
                // returns cursor display positions
                bearingCursor = m_bearing.GetBPFOCursors(X, rpm, m_bearingCursorCount, false, "");
            }
            else if (cursorType == CursorSubTypes.BSF_One)
            {
                // returns cursor display positions
                bearingCursor = m_bearing.GetBSFCursors(X, rpm, m_bearingCursorCount, false, "");
            }
            else if (cursorType == CursorSubTypes.FTF_One)
            {
                // returns cursor display positions
                bearingCursor = m_bearing.GetFTFCursors(X, rpm, m_bearingCursorCount, false, "");
            }

            if (bearingCursor != null)
            {
                int vertLineIndex = -1;
                bool increment = false;
                // As with the other groups, a negative m_bearingOneIndex means no slot yet;
                // otherwise the earlier consecutive slots are overwritten.
                if (m_bearingOneIndex < 0)
                {
                    vertLineIndex = ++m_vertLinesCounter;
                    m_bearingOneIndex = vertLineIndex;
                    increment = true;
                }
                else
                {
                    vertLineIndex = m_bearingOneIndex;  
                }

                for (int i = 0; i < bearingCursor.Count; i++)
                {
                    string BPFX ;

                    // The first line carries the type label that hot-spot and drag matching look
                    // for; the rest are named "B2", "B3" and so on.
                    if (i == 0)
                        BPFX = cursorlabel;
                    else
                        BPFX = ("B" + (i + 1)).ToString();

                    // Bearing lines are drawn in a fixed RGB colour, which sets them apart from
                    // the other lines.
                    DrawVertLine(BPFX, Convert.ToSingle(bearingCursor[i]), vertLineIndex + i,
                        System.Drawing.Color.FromArgb(110, 50, 160));

                    if (increment == true)
                        m_vertLinesCounter++;
                }

                // The coordinates are rebuilt from the drawn lines, with Y taken from GetYValue.
                m_bearingCursorsCoord.Clear();
                for (int i = 0; i < bearingCursor.Count; i++)
                {
                    m_bearingCursorsCoord.Add(new PointF((float)pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + i],
                        GetYValue(pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + i])));
                }
                // m_bearingGap is the spacing between the first two bearing lines.
                m_bearingGap = (float)(pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex + 1]
                    - pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex]);
                m_bearingCursorShowed = true;
            }
            // Menu checks, clearing the pending flag and the value display run even when no
            // positions were produced.
            CheckTootipMenuItem();
            m_addingBearingCursor = false;
            ShowBearingValues(cursorlabel);
            SetultraExpandableGroupBox_BearingCursors(cursorType, (bearingCursor != null));
        }

        /// <summary>
        /// Uses each pending flag set by the toolbar buttons. Each Add method clears its own flag,
        /// and the annotation branch clears its flag here.
        /// </summary>
        private void pesgo1_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_addingMarker == true)
            {
                Point pt = pesgo1.PeUserInterface.Cursor.LastMouseMove;
                AddMarkers(pt);
            }

            if (m_addingAnnotation == true)
            {
                Point pt = pesgo1.PeUserInterface.Cursor.LastMouseMove;
                PointF point;
                point = GetNearestPoint(pt.X, pt.Y);

                // The annotation is drawn at the raw mouse pixel position in slot
                // m_vertLinesCounter, and the counter is then advanced.
                DrawAnnotation(m_markerTxt, pt.X, pt.Y, m_vertLinesCounter);
                m_addingAnnotation = false;
                m_vertLinesCounter++;
            }

            if (m_addingDeltaCursor == true)
            {
                Point pt = pesgo1.PeUserInterface.Cursor.LastMouseMove;
                AddDeltaCursors(pt);
            }

            if (m_addingPeriodicCursor == true)
            {
                Point pt = pesgo1.PeUserInterface.Cursor.LastMouseMove;
                AddPeriodicCursors(pt);
            }

            if (m_addingBearingCursor == true)
            {
                Point pt = pesgo1.PeUserInterface.Cursor.LastMouseMove;
                AddBearingCursors(pt,m_bearingCursor);
            }
            // Every click is also hit-tested, and a click on a custom grid number toggles playback
            // through PlayOrStop.
            Point ptlastMouse = pesgo1.PeUserInterface.Cursor.LastMouseMove;
            int x = ptlastMouse.X;
            int y = ptlastMouse.Y;
            pesgo1.PeFunction.GetHotSpot(x, y);
            var hs =pesgo1.PeFunction.GetHotSpotData();
            if (hs.Type == Gigasoft.ProEssentials.Enums.HotSpotType.CustomGridNumber)
            {
                PlayOrStop();
            }
        }

        private void pesgo1_MouseDown(object sender, MouseEventArgs e)
        {
            
            // Both calls are posted to the message queue, so the live tile view form turns off its
            // form-level double buffering and then refreshes after this handler returns.
            this.BeginInvoke(new MethodInvoker(m_lifeTileViewForm.TurnOffFormLevelDoubleBuffering));
            this.BeginInvoke(new MethodInvoker(m_lifeTileViewForm.Refresh));
        }

        private void pesgo1_PeCustomGridNumber(object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e)
        {
        }
    }
}
