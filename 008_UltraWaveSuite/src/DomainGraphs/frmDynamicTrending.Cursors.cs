/*
 * Builds the interactive graph of one wave file and lets the user place and drag cursors and point
 * comments on it. CreateGraph clears every cursor and comment, then draws the wave through
 * ReadWaveFile and adds the saved comments. A tool bar button arms one add flag, and the next left
 * click places that cursor group at the data point GetPoint finds, then clears the flag. Mouse
 * down picks the object to drag from its Tag, and mouse move repositions it and refreshes the tool
 * bar value boxes. The tags set by AddCursorLine, AddCursorText and AddComment must therefore
 * match the ones _Graph_MouseDownEvent tests.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Measurement;
using ZedGraph;

namespace UltraWave_Suite.DomainGraphs
{
    /// <summary>
    /// Building the graph, placing and dragging the cursors (markers, delta, periodic) and
    /// comments with the mouse, and the tool bar buttons (play, stop, export, Y axis).
    /// </summary>
    public partial class frmDynamicTrending
    {
        /// <summary>
        /// Errors while building the graph are shown and logged, not thrown, so the window still
        /// opens, with an empty or partial graph.
        /// </summary>
        private void frmDynamicTrending_Load(object sender, EventArgs e)
        {
            try
            {
                CreateGraph();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        private void frmDynamicTrending_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops any playback started by tbTDPlayWave_Click, so the sound does not go on after
            // the window is gone.
            sp.Stop();
            // a closed graph leaves the lists (RemoveAll... closes listed graphs until none is left)
            DomainGraph.RemoveTimeDomainGraph(this);
            DomainGraph.RemoveFrequencyDomainGraph(this);
            DomainGraph.RemoveVibrationVelocityGraph(this);
            // Cleared only when it refers to this form, so a different quick-view window stays
            // registered.
            if (DomainGraph.QuickView == this)
                DomainGraph.QuickView = null;
        }

        /// <summary>
        /// Draws the wave (or its spectrum) anew, with the saved comments; cursors start hidden.
        /// </summary>
        private void CreateGraph()
        {
            myPane = zedGraphControl.GraphPane;
            // Curves, graph objects and the three comment dictionaries are cleared together so the
            // dictionaries stay in step with GraphObjList. _CommentCnt restarts at 0, so after a
            // refresh the ids, and the tags CD0, CL0 and CT0, start over.
            myPane.CurveList.Clear();
            myPane.GraphObjList.Clear();
            _CommentLines.Clear();
            _CommentDots.Clear();
            _CommentTexts.Clear();
            _CommentCnt = 0;
            _ZoomTitleStack.Clear();
            // With every Showed flag false, the next add creates new cursor objects instead of
            // reusing the ones from the previous graph.
            _MarkerOneShowed = _MarkerTwoShowed = _DeltaShowed = _PeriodicShowed = false;
            // Clears any armed add mode, so a click after a refresh does not place a cursor armed
            // before it.
            _IsAddMarker = _IsAddDelta = _IsAddPeriodic = _IsAddComment = false;
            // The strips stay hidden until a cursor is placed; _Graph_MouseClick shows them.
            tsTimeDomain.Visible = false;
            toolStrip1.Visible = false;
            toolStrip2.Visible = false;
            // The mouse handlers are attached by ReadWaveFile; detach them first so a refresh does
            // not attach them twice.
            zedGraphControl.MouseClick -= _Graph_MouseClick;
            zedGraphControl.MouseDownEvent -= _Graph_MouseDownEvent;
            zedGraphControl.MouseMoveEvent -= _Graph_MouseMoveEvent;
            zedGraphControl.MouseUpEvent -= _Graph_MouseUpEvent;
            zedGraphControl.MouseDoubleClick -= _Graph_MouseDoubleClick;
            // Saved comments are loaded only when ReadWaveFile returns true. They are read for the
            // CurrentType of the measurement built from the wave's category id.
            if (ReadWaveFile())
            {
                MeasurementBusinessLogic measurementBL = new MeasurementBusinessLogic(Convert.ToInt32(_WaveFile.CategoryID));
                LoadSavedPointComments(measurementBL.CurrentType);
            }
            // Runs even when reading failed, so the cleared pane is rescaled and redrawn.
            zedGraphControl.AxisChange();
            zedGraphControl.Invalidate();
        }

        #region Cursor objects
        private ArrowObj AddCursorLine(double x, Color color, string tag)
        {
            // A vertical line at x, running from the Y scale maximum down to its minimum as they
            // are at this moment, in axis-scale coordinates. It is clipped to the chart, so it
            // disappears when x is outside the visible range.
            ArrowObj line = new ArrowObj(color, 1, x, myPane.YAxis.Scale.Max, x, myPane.YAxis.Scale.Min);
            line.IsArrowHead = false;
            line.Location.CoordinateFrame = CoordType.AxisXYScale;
            line.IsClippedToChartRect = true;
            line.Tag = tag;
            myPane.GraphObjList.Add(line);
            return line;
        }

        private TextObj AddCursorText(double x, string text, Color color, string tag)
        {
            // Anchored at the top of the Y scale and bottom-aligned, so the label sits just above
            // the chart. It is not clipped, so it stays visible there. It shares the line's tag,
            // so pressing on either one drags the cursor.
            TextObj label = new TextObj(text, x, myPane.YAxis.Scale.Max, CoordType.AxisXYScale, AlignH.Center, AlignV.Bottom);
            label.FontSpec.FontColor = color;
            label.FontSpec.Size = 8;
            label.FontSpec.Border.IsVisible = false;
            label.FontSpec.Fill.IsVisible = false;
            label.IsClippedToChartRect = false;
            label.Tag = tag;
            myPane.GraphObjList.Add(label);
            return label;
        }

        /// <summary>
        /// Only X changes; each end keeps the Y it was given when the cursor was created.
        /// </summary>
        private static void MoveCursor(TextObj text, ArrowObj line, double x)
        {
            text.Location.X = x;
            line.Location.X = x;
        }

        /// <summary>
        /// Adds a comment: a dot at the point, an arrow from the text to it and the text.
        /// </summary>
        private void AddComment(double pointX, double pointY, double textX, double textY, string comment)
        {
            // Post-increment: the first comment gets id 0 and the tags CD0, CL0 and CT0. The same
            // id keys all three dictionaries, and _Graph_MouseMoveEvent looks the text and arrow
            // up by it.
            int id = _CommentCnt++;
            TextObj dot = new TextObj("•", pointX, pointY, CoordType.AxisXYScale, AlignH.Center, AlignV.Center);
            dot.FontSpec.Border.IsVisible = false;
            dot.FontSpec.Fill.IsVisible = false;
            dot.Tag = "CD" + id;
            // The arrow runs from the text position to the point, so its head is at Location.X2
            // and Y2; _Graph_MouseMoveEvent relies on this to keep the head fixed.
            ArrowObj line = new ArrowObj(Color.Black, 1, textX, textY, pointX, pointY);
            line.Location.CoordinateFrame = CoordType.AxisXYScale;
            line.IsClippedToChartRect = true;
            line.Tag = "CL" + id;
            TextObj text = new TextObj(comment, textX, textY, CoordType.AxisXYScale, AlignH.Center, AlignV.Bottom);
            text.FontSpec.Size = 8;
            text.Tag = "CT" + id;
            _CommentDots.Add(id, dot);
            _CommentLines.Add(id, line);
            _CommentTexts.Add(id, text);
            myPane.GraphObjList.Add(dot);
            myPane.GraphObjList.Add(line);
            myPane.GraphObjList.Add(text);
        }

        /// <summary>
        /// The arrays are built anew on each access; index k from 0 to 5 matches P1 to P6, and the
        /// entries are null until periodic cursors are placed.
        /// </summary>
        private TextObj[] PeriodicTexts { get { return new[] { _POneText, _PTwoText, _PThreeText, _PFourText, _PFiveText, _PSixText }; } }
        private ArrowObj[] PeriodicLines { get { return new[] { _POneLine, _PTwoLine, _PThreeLine, _PFourLine, _PFiveLine, _PSixLine }; } }

        /// <summary>Puts the six periodic cursors at the first position plus k periods.</summary>
        private void MovePeriodicCursors()
        {
            TextObj[] texts = PeriodicTexts;
            ArrowObj[] lines = PeriodicLines;
            // Cursor k goes to _PeriodOneLeft + k * _PeriodGap: with the first at 2.0 and a gap of
            // 0.5 they land at 2.0, 2.5, 3.0, 3.5, 4.0 and 4.5. Null lines are skipped.
            for (int k = 0; k < lines.Length; k++)
            {
                if (lines[k] != null)
                    MoveCursor(texts[k], lines[k], _PeriodOneLeft + k * _PeriodGap);
            }
            ShowPeriodicValues();
        }

        /// <summary>Shows the position and value of each periodic cursor and the period.</summary>
        private void ShowPeriodicValues()
        {
            // Returns early until the periodic cursors are placed.
            if (!_PeriodicShowed)
                return;
            ToolStripTextBox[] positions = { txtPOne, txtPTwo, txtPThree, txtPFour, txtPFive, txtPSix };
            ToolStripTextBox[] values = { txtPOneVal, txtPTwoVal, txtPThreeVal, txtPFourVal, txtPFiveVal, txtPSixVal };
            for (int k = 0; k < positions.Length; k++)
            {
                // The value comes from GetPoint at the computed position. When no point is found,
                // the value box is blanked while the position is still shown, rounded to 5
                // decimals in the current culture.
                PointPair pt = GetPoint(_PeriodOneLeft + k * _PeriodGap);
                positions[k].Text = Math.Round(_PeriodOneLeft + k * _PeriodGap, 5).ToString(BLShared.CurrentCulture);
                values[k].Text = pt == null ? string.Empty : Math.Round(pt.Y, 5).ToString(BLShared.CurrentCulture);
            }
            txtPDt.Text = Math.Round(_PeriodGap, 5).ToString(BLShared.CurrentCulture);
            // The unit label reads "sec" in time domain and takes the X axis title otherwise.
            lblPSec.Text = _CurrentMode == DynamicMode.TimeDomain ? "sec" : myPane.XAxis.Title.Text;
        }
        #endregion

        #region Mouse
        private void _Graph_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The click does nothing unless it is a left click and an add mode is armed. The
                // else-if chain below runs at most one branch, checked in the order marker, delta,
                // periodic, comment.
                if (e.Button != MouseButtons.Left || myPane == null || !(_IsAddMarker || _IsAddDelta || _IsAddPeriodic || _IsAddComment))
                    return;
                double x, y;
                // The pixel is converted to scale values, and GetPoint picks a data point from x.
                // When it finds none, the click is ignored and the mode stays armed.
                myPane.ReverseTransform(new PointF(e.X, e.Y), out x, out y);
                PointPair pt = GetPoint(x);
                if (pt == null)
                    return;
                // Width of the visible X scale. The delta and periodic gaps start at a tenth of
                // it: a view from 0 to 0.2 gives a gap of 0.02.
                double range = myPane.XAxis.Scale.Max - myPane.XAxis.Scale.Min;
                if (_IsAddMarker)
                {
                    // The flag is cleared first, so one button press places at most one marker.
                    _IsAddMarker = false;
                    string comment = AskMarkerComment();
                    // The first free slot is filled, M1 before M2. tsAddMarker_Click does not arm
                    // the mode once both are shown.
                    if (!_MarkerOneShowed)
                    {
                        _MarkerOneComment = comment;
                        _MarkerOneLine = AddCursorLine(pt.X, Color.Red, "M1");
                        // The label is "M1 " plus the comment, trimmed, so an empty comment leaves
                        // just "M1".
                        _MarkerOneText = AddCursorText(pt.X, ("M1 " + comment).Trim(), Color.Red, "M1");
                        _MarkerOneShowed = true;
                        foreach (ToolStripItem item in new ToolStripItem[] { lblMTimeOne, txtMOneTime, lblM1XUnit, txtMOneValue, lblM1YUnit })
                            item.Visible = true;
                        ShowMarkerOneValues();
                    }
                    else if (!_MarkerTwoShowed)
                    {
                        _MarkerTwoComment = comment;
                        _MarkerTwoLine = AddCursorLine(pt.X, Color.Blue, "M2");
                        _MarkerTwoText = AddCursorText(pt.X, ("M2 " + comment).Trim(), Color.Blue, "M2");
                        _MarkerTwoShowed = true;
                        foreach (ToolStripItem item in new ToolStripItem[] { lblMTimeTwo, txtMTwoTime, lblM2XUnit, txtMTwoValue, lblM2YUnit })
                            item.Visible = true;
                        ShowMarkerTwoValues();
                    }
                    tsTimeDomain.Visible = true;
                }
                else if (_IsAddDelta)
                {
                    _IsAddDelta = false;
                    // D2 starts one gap to the right of D1 and, unlike D1, is not snapped to a
                    // data point.
                    _DeltaGrap = range / 10;
                    _DeltaOneLine = AddCursorLine(pt.X, Color.DarkGreen, "D1");
                    _DeltaOneText = AddCursorText(pt.X, "D1", Color.DarkGreen, "D1");
                    _DeltaTwoLine = AddCursorLine(pt.X + _DeltaGrap, Color.DarkGreen, "D2");
                    _DeltaTwoText = AddCursorText(pt.X + _DeltaGrap, "D2", Color.DarkGreen, "D2");
                    _DeltaShowed = true;
                    foreach (ToolStripItem item in toolStrip1.Items)
                        item.Visible = true;
                    toolStrip1.Visible = true;
                    ShowDeltaValues();
                }
                else if (_IsAddPeriodic)
                {
                    _IsAddPeriodic = false;
                    // All six are created at the click position; MovePeriodicCursors at the end
                    // spreads them out by the gap.
                    _PeriodOneLeft = pt.X;
                    _PeriodGap = range / 10;
                    _POneLine = AddCursorLine(pt.X, Color.DarkOrange, "P1"); _POneText = AddCursorText(pt.X, "P1", Color.DarkOrange, "P1");
                    _PTwoLine = AddCursorLine(pt.X, Color.DarkOrange, "P2"); _PTwoText = AddCursorText(pt.X, "P2", Color.DarkOrange, "P2");
                    _PThreeLine = AddCursorLine(pt.X, Color.DarkOrange, "P3"); _PThreeText = AddCursorText(pt.X, "P3", Color.DarkOrange, "P3");
                    _PFourLine = AddCursorLine(pt.X, Color.DarkOrange, "P4"); _PFourText = AddCursorText(pt.X, "P4", Color.DarkOrange, "P4");
                    _PFiveLine = AddCursorLine(pt.X, Color.DarkOrange, "P5"); _PFiveText = AddCursorText(pt.X, "P5", Color.DarkOrange, "P5");
                    _PSixLine = AddCursorLine(pt.X, Color.DarkOrange, "P6"); _PSixText = AddCursorText(pt.X, "P6", Color.DarkOrange, "P6");
                    _PeriodicShowed = true;
                    foreach (ToolStripItem item in toolStrip2.Items)
                        item.Visible = true;
                    toolStrip2.Visible = true;
                    MovePeriodicCursors();
                }
                else if (_IsAddComment)
                {
                    _IsAddComment = false;
                    frmComments dialog = new frmComments();
                    // A new dialog has an empty Comment. Pressing Delete also returns OK but
                    // leaves Comment empty, so nothing is added in that case, nor when the text is
                    // blank.
                    if (dialog.ShowDialog(this) == DialogResult.OK && dialog.Comment.Trim() != string.Empty)
                    {
                        double yRange = myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min;
                        // The text goes a tenth of the visible Y range above the point: a Y scale
                        // from -1 to 1 puts it 0.2 higher. The comment is saved at once.
                        AddComment(pt.X, pt.Y, pt.X, pt.Y + yRange / 10, dialog.Comment.Trim());
                        SavePointComments();
                    }
                }
                zedGraphControl.Invalidate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        private string AskMarkerComment()
        {
            // Returns an empty string when the dialog closes without adding a comment.
            FFT.frmMarkerComments dialog = new FFT.frmMarkerComments();
            dialog.ShowDialog(this);
            return dialog.CommentAdded ? dialog.Comment : string.Empty;
        }

        /// <summary>Starts dragging the cursor or comment text under the mouse.</summary>
        private bool _Graph_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || myPane == null)
                return false;
            object nearest;
            int index;
            // FindNearestObject needs a Graphics to measure objects; this one comes from the form
            // and is disposed right after.
            using (Graphics g = CreateGraphics())
                myPane.FindNearestObject(new PointF(e.X, e.Y), g, out nearest, out index);
            GraphObj obj = nearest as GraphObj;
            string tag = obj == null || obj.Tag == null ? string.Empty : obj.Tag.ToString();
            // The choice is reset on every press. P1 is tested before the general P-and-digit
            // case, so P1 moves the whole set while P2 to P6 change the gap. Dots (CD) and arrows
            // (CL) are not draggable.
            _dragObject = DragObject.None;
            if (tag == "M1") _dragObject = DragObject.MarkerOne;
            else if (tag == "M2") _dragObject = DragObject.MarkerTwo;
            else if (tag == "D1") _dragObject = DragObject.DeltaOne;
            else if (tag == "D2") _dragObject = DragObject.DeltaTwo;
            else if (tag == "P1") _dragObject = DragObject.PeriodicOne;
            else if (tag.Length == 2 && tag[0] == 'P' && char.IsDigit(tag[1]))
            {
                _dragObject = DragObject.PeriodicOther;
                // The digit becomes the index: "P4" gives 4.
                _PMovingIndex = tag[1] - '0';
            }
            else if (tag.StartsWith("CT"))
            {
                _dragObject = DragObject.CommentText;
                // The number after "CT" is the comment id that AddComment used as the key.
                _CMovingIndex = Convert.ToInt32(tag.Substring(2));
            }
            if (_dragObject == DragObject.None)
                return false;
            // Returning true tells ZedGraph the press is handled, so its own mouse action does not
            // start.
            _MouseDrag = true;
            zedGraphControl.SuspendLayout();
            return true;
        }

        /// <summary>Moves the dragged cursor or comment text with the mouse.</summary>
        private bool _Graph_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // Moves only after _Graph_MouseDownEvent has started a drag; otherwise it returns
            // false and ZedGraph handles the movement.
            if (!_MouseDrag || myPane == null)
                return false;
            double x, y;
            myPane.ReverseTransform(new PointF(e.X, e.Y), out x, out y);
            PointPair pt = GetPoint(x);
            // Snaps to the X of the data point GetPoint finds, or keeps the raw x when it finds
            // none.
            double snapped = pt == null ? x : pt.X;
            switch (_dragObject)
            {
                case DragObject.MarkerOne:
                    MoveCursor(_MarkerOneText, _MarkerOneLine, snapped);
                    ShowMarkerOneValues();
                    break;
                case DragObject.MarkerTwo:
                    MoveCursor(_MarkerTwoText, _MarkerTwoLine, snapped);
                    ShowMarkerTwoValues();
                    break;
                case DragObject.DeltaOne:
                    MoveCursor(_DeltaOneText, _DeltaOneLine, snapped);
                    // Dragging D1 carries D2 along, keeping the gap.
                    MoveCursor(_DeltaTwoText, _DeltaTwoLine, snapped + _DeltaGrap);
                    ShowDeltaValues();
                    break;
                case DragObject.DeltaTwo:
                    // D2 cannot pass left of D1, and the gap is recomputed: with D1 at 1.0,
                    // dragging D2 to 1.3 gives 0.3, and dragging it to 0.8 leaves D2 at 1.0 with a
                    // gap of 0.
                    MoveCursor(_DeltaTwoText, _DeltaTwoLine, Math.Max(snapped, _DeltaOneLine.Location.X));
                    _DeltaGrap = _DeltaTwoLine.Location.X - _DeltaOneLine.Location.X;
                    ShowDeltaValues();
                    break;
                case DragObject.PeriodicOne:
                    _PeriodOneLeft = snapped;
                    MovePeriodicCursors();
                    break;
                case DragObject.PeriodicOther:
                    // The gap is set so the dragged cursor k lands at the raw x: with P1 at 2.0
                    // and P3 dragged to 2.6, the gap is 0.6 / 2 = 0.3. Moves left of P1 are
                    // ignored, and the index check keeps the divisor above zero.
                    if (x > _PeriodOneLeft && _PMovingIndex > 1)
                    {
                        _PeriodGap = (x - _PeriodOneLeft) / (_PMovingIndex - 1);
                        MovePeriodicCursors();
                    }
                    break;
                case DragObject.CommentText:
                    TextObj text = (TextObj)_CommentTexts[_CMovingIndex];
                    ArrowObj line = (ArrowObj)_CommentLines[_CMovingIndex];
                    // The comment text follows the mouse without snapping.
                    text.Location.X = x;
                    text.Location.Y = y;
                    // The arrow keeps its head on the commented point.
                    double headX = line.Location.X2, headY = line.Location.Y2;
                    line.Location.X = x;
                    line.Location.Y = y;
                    // Width and height are recomputed from the saved head: with the head at (5, 2)
                    // and the text moved to (4, 3), the width is 1 and the height is -1.
                    line.Location.Width = headX - x;
                    line.Location.Height = headY - y;
                    break;
            }
            zedGraphControl.Invalidate();
            return true;
        }
        #endregion

        #region Tool bar
        private void tsAddMarker_Click(object sender, EventArgs e)
        {
            // Armed only while a marker slot is free.
            _IsAddMarker = !(_MarkerOneShowed && _MarkerTwoShowed);
        }

        private void tsDeltaCursor_Click(object sender, EventArgs e)
        {
            // Only one delta pair can exist; the button does nothing once it is shown.
            _IsAddDelta = !_DeltaShowed;
        }

        private void tsPeriodicCursor_Click(object sender, EventArgs e)
        {
            _IsAddPeriodic = !_PeriodicShowed;
        }

        private void tsYAxisValues_Click(object sender, EventArgs e)
        {
            if (myPane == null)
                return;
            using FFT.frmYValues dialog = new FFT.frmYValues(_CurrentMode);
            dialog.MaxValue = myPane.YAxis.Scale.Max;
            dialog.MinValue = myPane.YAxis.Scale.Min;
            dialog.ShowDialog(this);
            if (dialog.bChanged)
            {
                myPane.YAxis.Scale.Max = dialog.MaxValue;
                myPane.YAxis.Scale.Min = dialog.MinValue;
                // Setting Max and Min turns off ZedGraph's auto-scaling for them, so AxisChange
                // keeps the chosen values.
                zedGraphControl.AxisChange();
                zedGraphControl.Invalidate();
            }
        }

        /// <summary>Plays the recorded wave.</summary>
        private void tbTDPlayWave_Click(object sender, EventArgs e)
        {
            try
            {
                if (_WaveFile == null || _WaveFile.WaveFileStream == null)
                    return;
                // Playback gets its own copy of the wave, read from position 0. Any sound already
                // playing is stopped before the new stream is set.
                MemoryStream copy = new MemoryStream();
                _WaveFile.WaveFileStream.Position = 0;
                _WaveFile.WaveFileStream.CopyTo(copy);
                copy.Position = 0;
                sp.Stop();
                sp.Stream = copy;
                sp.Play();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        private void tpWaveStop_Click(object sender, EventArgs e)
        {
            sp.Stop();
        }

        /// <summary>Saves the recorded wave as a .wav file.</summary>
        private void tbTDExportWave_Click(object sender, EventArgs e)
        {
            try
            {
                if (_WaveFile == null || _WaveFile.WaveFileStream == null)
                    return;
                saveFileDialog1.Filter = "Wave (*.wav)|*.wav";
                // The default name is the wave's file name with a .wav extension, or "wave" when
                // it has no name.
                saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(_WaveFile.WaveFileName ?? "wave") + ".wav";
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK && saveFileDialog1.FileName != string.Empty)
                {
                    using (FileStream file = File.Create(saveFileDialog1.FileName))
                    {
                        // Rewound, because an earlier play or export leaves the stream at its end.
                        _WaveFile.WaveFileStream.Position = 0;
                        _WaveFile.WaveFileStream.CopyTo(file);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }
        #endregion
    }
}
