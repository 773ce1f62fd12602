/*
 * Handles user input and zoom events for a ZedGraph chart that shows a wave in either the time
 * domain or the frequency domain. Cursor text boxes are told apart by their Tag (M1, M2, D1, D2,
 * D3, P1, P2) and react to Enter. Most of them snap the typed X to a data point through GetPoint,
 * then move the marker, delta or periodic cursor objects, refresh their readouts and repaint. Zoom
 * events branch by mode: the time domain refills the shared list from originallist with peak
 * thinning, while the frequency domain switches the X unit between Hz and kHz, and ReDrawObjects
 * then scales overlay objects, comment lines and cursor gaps by the same factor as the points.
 * Other handlers clear or save comments and cursors, and open a vibration velocity window for the
 * current view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using UltraWave_Suite.Base_Classes;
using System.Resources;
using System.Data;
using ZedGraph;
using System.Drawing;
using UltraWave_Suite.Properties;
using UltraWave_Suite.Measurement;
using System.Collections;
using UltraWave_Suite.DomainGraphs;

namespace UltraWave_Suite.DomainGraphs
{
    public partial class frmDynamicTrending : Form
    {
        #region Field Members
        #region Zedgraph Related Members
        /// <summary>
        /// _IsfftUnitkHz
        /// </summary>
        private bool _IsfftUnitkHz = false;
        /// <summary>
        /// _IsOriginalfft
        /// </summary>
        private bool _IsOriginalfft = true;
        #endregion

        #endregion
        #region Evemt Handlers

        /// <summary>
        /// Clears the point comments after a confirmation prompt. The prompt appears only when
        /// _CommentCnt is above zero, because &amp;&amp; stops before MessageBox.Show otherwise, so
        /// with no comments the click does nothing. The chart is repainted only when
        /// RemovePointComments returns true. Any exception is shown in a message box and logged,
        /// the same pattern the other handlers here use.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            try
            {
                if (_CommentCnt > 0 && MessageBox.Show(_ResManager.GetString(
                        "String30", BLShared.CurrentUICulture), _ResManager.GetString("String31", 
                        BLShared.CurrentUICulture), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (RemovePointComments())
                    {
                        zedGraphControl.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String8",
                    BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Saves according to mode: in the time domain the cursor positions go through SaveCursors;
        /// in any other mode, including the frequency domain, the point comments are saved instead.
        /// </summary>
        private void tsSaveCursors_Click(object sender, EventArgs e)
        {
            try
            {
                if (_CurrentMode == DynamicMode.TimeDomain)
                {
                    SaveCursors();
                }
                else
                {
                    SavePointComments();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String8",
                    BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Marker_KeyDown
        /// </summary>
        private void Marker_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in a marker box moves marker M1 or M2, chosen by the box's Tag, to the point
            // GetPoint returns for the typed value. Other keys, and text that does not parse as a
            // double, are ignored. The sender must be a ToolStripTextBox with a Tag set; otherwise
            // the resulting exception is caught and reported below.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    double frq;
                    ToolStripTextBox current = sender as ToolStripTextBox;
                    if (double.TryParse(current.Text, out frq))
                    {
                        // The typed value is not used as the X position directly: the marker goes
                        // to pt.X, so it sits on the point GetPoint found rather than between
                        // points.
                        PointPair pt = GetPoint(frq);
                        if (pt != null)
                        {
                            if (current.Tag.ToString() == "M1")
                            {
                                // The text label and the line are moved to the same X, so the
                                // caption stays over its line.
                                _MarkerOneText.Location.X = pt.X;
                                _MarkerOneLine.Location.X = pt.X;
                                ShowMarkerOneValues();
                            }
                            if (current.Tag.ToString() == "M2")
                            {
                                _MarkerTwoText.Location.X = pt.X;
                                _MarkerTwoLine.Location.X = pt.X;
                                ShowMarkerTwoValues();
                            }
                            zedGraphControl.Invalidate();
                        }
                        else
                        {
                            // With no matching point the marker is not moved, but its readout is
                            // still refreshed from its current position and the chart is
                            // repainted.
                            if (current.Tag.ToString() == "M1")
                            {
                                ShowMarkerOneValues();
                            }
                            if (current.Tag.ToString() == "M2")
                            {
                                ShowMarkerTwoValues();
                            }
                            zedGraphControl.Invalidate();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String8",
                    BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Delta_KeyDown
        /// </summary>
        private void Delta_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in a delta box adjusts the pair of delta cursors, selected by Tag: D3 sets the
            // gap, D1 moves the first cursor and D2 moves the second. The readout refresh and
            // repaint at the end run for any parsed number, even when GetPoint finds no point and
            // nothing moved.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    double frq;
                    ToolStripTextBox current = sender as ToolStripTextBox;
                    if (double.TryParse(current.Text, out frq))
                    {
                        // D3 takes the typed value as the gap itself, without snapping, and places
                        // the second cursor at the first cursor's X plus the gap. For example,
                        // with the first cursor at 100, an input of 25 puts the second cursor at
                        // 125 and sets _DeltaGrap to 25.
                        if (current.Tag.ToString() == "D3")
                        {
                            _DeltaGrap = frq;
                            _DeltaTwoText.Location.X = frq + _DeltaOneLine.Location.X;
                            _DeltaTwoLine.Location.X = frq + _DeltaOneLine.Location.X;
                        }
                        else
                        {
                            PointPair pt = GetPoint(frq);
                            if (pt != null)
                            {                                
                                if (current.Tag.ToString() == "D1")
                                {
                                    _DeltaOneText.Location.X = pt.X;
                                    _DeltaOneLine.Location.X = pt.X;
                                    _DeltaTwoText.Location.X = pt.X + Convert.ToDouble(txtDeltaGap.Text);
                                    _DeltaTwoLine.Location.X = pt.X + Convert.ToDouble(txtDeltaGap.Text);
                                }
                                if (current.Tag.ToString() == "D2")
                                {
                                    // The second cursor may not lie left of the first: a snapped X
                                    // below it is clamped to the first cursor's X, giving a gap of
                                    // zero. With the first cursor at 100, a point at 80 yields a
                                    // gap of 0 and a point at 140 yields a gap of 40.
                                    if (pt.X < _DeltaOneLine.Location.X)
                                    {
                                        _DeltaTwoText.Location.X = _DeltaOneLine.Location.X;
                                        _DeltaTwoLine.Location.X = _DeltaOneLine.Location.X;
                                    }
                                    else
                                    {
                                        _DeltaTwoText.Location.X = pt.X;
                                        _DeltaTwoLine.Location.X = pt.X;
                                    }
                                    // _DeltaGrap is recomputed from the final positions, so after
                                    // a D2 entry it matches the drawn spacing.
                                    _DeltaGrap = _DeltaTwoText.Location.X - _DeltaOneLine.Location.X;
                                }
                            }
                        }
                        ShowDeltaValues();
                        zedGraphControl.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String8",
                    BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Periodic_KeyDown
        /// </summary>
        private void Periodic_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in a periodic box: P1 sets _PeriodOneLeft to the snapped point, and P2 sets
            // _PeriodGap to the typed value without snapping. In both cases MovePeriodicCursors
            // then repositions the cursors. If GetPoint finds no point for P1 nothing moves, but
            // the chart is still repainted.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    double frq;
                    ToolStripTextBox current = sender as ToolStripTextBox;
                    if (double.TryParse(current.Text, out frq))
                    {
                        if (current.Tag.ToString() == "P1")
                        {
                            PointPair pt = GetPoint(frq);
                            if (pt != null)
                            {
                                _PeriodOneLeft = pt.X;                                
                                MovePeriodicCursors();
                            }
                        }
                        if (current.Tag.ToString() == "P2")
                        {
                            _PeriodGap = frq;
                            MovePeriodicCursors();
                        }
                        zedGraphControl.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String8",
                    BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }


        #region tsButton Hover Effect
        private void tbTDPlayWave_MouseEnter(object sender, EventArgs e)
        {
        }

        private void tbTDPlayWave_MouseLeave(object sender, EventArgs e)
        {
        }

        private void tbTDPlayWave_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void tbTDPlayWave_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void tpWaveStop_MouseEnter(object sender, EventArgs e)
        {
        }

        private void tpWaveStop_MouseLeave(object sender, EventArgs e)
        {
        }

        private void tpWaveStop_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void tpWaveStop_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void tbTDExportWave_MouseEnter(object sender, EventArgs e)
        {
        }

        private void tbTDExportWave_MouseLeave(object sender, EventArgs e)
        {
        }

        private void tbTDExportWave_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void tbTDExportWave_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void tsFreqDomainFromTimeDomain_MouseEnter(object sender, EventArgs e)
        {
        }

        private void tsFreqDomainFromTimeDomain_MouseLeave(object sender, EventArgs e)
        {
        }

        private void tsFreqDomainFromTimeDomain_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void tsFreqDomainFromTimeDomain_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void tsAddMarker_MouseEnter(object sender, EventArgs e)
        {
        }

        private void tsAddMarker_MouseLeave(object sender, EventArgs e)
        {
        }

        private void tsAddMarker_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void tsAddMarker_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void tsDeltaCursor_MouseEnter(object sender, EventArgs e)
        {
        }

        private void tsDeltaCursor_MouseLeave(object sender, EventArgs e)
        {
        }

        private void tsDeltaCursor_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void tsDeltaCursor_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void tsPeriodicCursor_MouseEnter(object sender, EventArgs e)
        {
        }

        private void tsPeriodicCursor_MouseLeave(object sender, EventArgs e)
        {
        }

        private void tsPeriodicCursor_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void tsPeriodicCursor_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void tsYAxisValues_MouseEnter(object sender, EventArgs e)
        {
        }

        private void tsYAxisValues_MouseLeave(object sender, EventArgs e)
        {
        }

        private void tsYAxisValues_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void tsYAxisValues_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void tsSaveCursors_MouseEnter(object sender, EventArgs e)
        {
        }

        private void tsSaveCursors_MouseLeave(object sender, EventArgs e)
        {
        }

        private void tsSaveCursors_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void tsSaveCursors_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void toolStripSplitButton1_MouseEnter(object sender, EventArgs e)
        {
        }

        private void toolStripSplitButton1_MouseLeave(object sender, EventArgs e)
        {
        }

        private void toolStripSplitButton1_DropDownOpened(object sender, EventArgs e)
        {
        }

        private void toolStripSplitButton1_DropDownClosed(object sender, EventArgs e)
        {
        }
        #endregion
        #endregion

        #region ZedGraph Methods

        /// <summary>
        /// zedGraphControl_ZoomEvent
        /// </summary>
        /// <param name="sender">sender as </param>
        /// <param name="oldState"></param>
        /// <param name="newState"></param>
        private void zedGraphControl_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            // Zoom handling depends on mode. The time domain reloads the plotted points for the
            // pane's new X scale range, the frequency domain may switch the X unit, and any other
            // mode does nothing here.
            if (_CurrentMode == DynamicMode.TimeDomain)
            {
                ReDrawForZoom(sender.GraphPane.XAxis.Scale.Min, sender.GraphPane.XAxis.Scale.Max);
            }
            else if (_CurrentMode == DynamicMode.FrequencyDomain)
            {
                FFTReDrawForZoom();

                // The X axis title, which FFTReDrawForZoom may have just changed to Hz or kHz, is
                // stored under the current zoom stack depth, so each zoom level keeps the unit
                // title that applied at that level.
                _ZoomTitleStack.Add(myPane.ZoomStack.Count, myPane.XAxis.Title.Text);
            }
        }

        /// <summary>
        /// FFTReDrawForZoom
        /// </summary>
        private void FFTReDrawForZoom()
        {
            // Switches the frequency axis between Hz and kHz as the visible span shrinks or grows.
            // In kHz it switches down only when the span is at most 1; in Hz it switches up only
            // when the span is at least 1000. For example, a kHz view of 2.0 to 2.8 becomes 2000
            // to 2800 Hz, and a Hz view of 0 to 1500 becomes 0 to 1.5 kHz. Errors are only logged,
            // not shown.
            try
            {
                if (_IsfftUnitkHz)
                {
                    if ((myPane.XAxis.Scale.Max - myPane.XAxis.Scale.Min) <= 1)
                    {
                        // The plotted list points are rescaled here, before ReDrawObjects, which
                        // rescales only the overlays, comment lines and gaps. Both must change by
                        // the same factor, or the markers would sit 1000 times away from their
                        // data.
                        for (int cnt = 0; cnt < list.Count; cnt++)
                        {
                            list[cnt].X *= 1000;
                        }
                        myPane.XAxis.Scale.Max = myPane.XAxis.Scale.Max * 1000;
                        myPane.XAxis.Scale.Min = myPane.XAxis.Scale.Min * 1000;
                        myPane.XAxis.Title.Text = "Hz";
                        _xTitle = "Hz";
                        _IsfftUnitkHz = false;
                        // Passing true makes ReDrawObjects multiply by 1000, which matches this
                        // move to Hz; the call with false below divides by 1000 instead.
                        ReDrawObjects(true);
                        _IsOriginalfft = false;
                        // AxisChange recomputes the axis layout for the new scale values.
                        zedGraphControl.AxisChange();
                    }
                }
                else
                {
                    if ((myPane.XAxis.Scale.Max - myPane.XAxis.Scale.Min) >= 1000)
                    {
                        for (int cnt = 0; cnt < list.Count; cnt++)
                        {
                            list[cnt].X /= 1000;
                        }
                        myPane.XAxis.Scale.Max = myPane.XAxis.Scale.Max / 1000;
                        myPane.XAxis.Scale.Min = myPane.XAxis.Scale.Min / 1000;
                        myPane.XAxis.Title.Text = "kHz";
                        _xTitle = "kHz";
                        _IsfftUnitkHz = true;
                        ReDrawObjects(false);
                        _IsOriginalfft = false;
                        zedGraphControl.AxisChange();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error occured while executing FFTReDrawForZoom.\n" + ex.ToString(), Log.Level.Error);
            }
        }

        /// <summary>
        /// ReDrawObjects
        /// </summary>
        /// <param name="IsUnitInkHz">IsUnitInkHz</param>
        private void ReDrawObjects(bool IsUnitInkHz)
        {
            // Rescales the overlays by the same factor already applied to the curve, so markers,
            // delta and periodic cursors and comment lines keep their place on the data after a
            // unit switch. true multiplies X by 1000 (kHz to Hz) and false divides by 1000 (Hz to
            // kHz); Y values are never changed. After either branch all four cursor readouts are
            // refreshed from the moved objects. Errors are logged, not shown.
            try
            {
                if (IsUnitInkHz)
                {
                    //Marker and Delta Lable Objects are to Draw
                    for (int cnt = 0; cnt < myPane.GraphObjList.Count; cnt++)
                    {
                        // Objects that are not ArrowObj get an empty tag and are always scaled. An
                        // ArrowObj whose tag contains "CL" is skipped here. Only Location.X, the
                        // object's starting X, is scaled.
                        string tag = string.Empty;
                        ArrowObj label = myPane.GraphObjList[cnt] as ArrowObj;
                        if (label != null)
                        {
                            tag = label.Tag.ToString();
                        }
                        if (tag.IndexOf("CL") < 0)
                            myPane.GraphObjList[cnt].Location.X =
                                    myPane.GraphObjList[cnt].Location.X * 1000;
                    }
            
                    //List Points are already Changed In Calling FFTReDrawForZoom()
            
                    //Comment Labels also need to be Changed
                    Hashtable _CommentLinesNew = new Hashtable();
                    // Each entry of _CommentLines is removed from the pane and replaced by a new
                    // black arrow of width 1. Both X ends are scaled, the Y ends are unchanged,
                    // and the key and Tag are kept. Rebuilding scales the end as well as the
                    // start, which moving Location.X alone would not. The new arrows go into a
                    // fresh table that is swapped in afterwards, so _CommentLines is not modified
                    // while its keys are enumerated.
                    foreach (int key in _CommentLines.Keys)
                    {
                        ArrowObj arrow = (_CommentLines[key] as ArrowObj);
                        myPane.GraphObjList.Remove(arrow);
                        ArrowObj line = new ArrowObj(Color.Black, 1,
                            arrow.Location.X1 * 1000, arrow.Location.Y1,
                            arrow.Location.X2 * 1000, arrow.Location.Y2);

                        // AxisXYScale places the arrow in data units, so its ends follow the axis
                        // scale; clipping keeps it inside the chart rectangle when the view is
                        // zoomed.
                        line.Location.CoordinateFrame = CoordType.AxisXYScale;
                        line.IsClippedToChartRect = true;
                        line.Tag = arrow.Tag;
                        _CommentLinesNew.Add(key, line);
                        myPane.GraphObjList.Add(line);
                    }
                    _CommentLines = _CommentLinesNew;

                    //Delta and Periodic Cursor gaps are changed by just Multiplying 1000
                    _DeltaGrap = _DeltaGrap * 1000;
                    // Gaps are lengths in X units, so they scale like positions: a delta gap of
                    // 0.25 kHz becomes 250 Hz.
                    _PeriodGap = _PeriodGap * 1000;
                }
                else
                {
                    //Marker and Delta Lable Objects are to Draw
                    for (int cnt = 0; cnt < myPane.GraphObjList.Count; cnt++)
                    {
                        string tag = string.Empty;
                        ArrowObj label = myPane.GraphObjList[cnt] as ArrowObj;
                        if (label != null)
                        {
                            tag = label.Tag.ToString();
                        }
                        if (tag.IndexOf("CL") < 0)
                            myPane.GraphObjList[cnt].Location.X =
                                    myPane.GraphObjList[cnt].Location.X / 1000;
                    }
            
                    //List Points are already Changed In Calling FFTReDrawForZoom()
            
                    //Comment Labels also need to be Changed

                    Hashtable _CommentLinesNew = new Hashtable();
                    // The same rebuild as in the branch above, but dividing both X ends by 1000.
                    foreach (int key in _CommentLines.Keys)
                    {
                        ArrowObj arrow = (_CommentLines[key] as ArrowObj);
                        myPane.GraphObjList.Remove(arrow);
                        ArrowObj line = new ArrowObj(Color.Black, 1,
                            arrow.Location.X1 / 1000, arrow.Location.Y1,
                            arrow.Location.X2 / 1000, arrow.Location.Y2);

                        line.Location.CoordinateFrame = CoordType.AxisXYScale;
                        line.IsClippedToChartRect = true;
                        line.Tag = arrow.Tag;
                        _CommentLinesNew.Add(key, line);
                        myPane.GraphObjList.Add(line);
                    }
                    _CommentLines = _CommentLinesNew;

                    //Delta and Periodic Cursor gaps are changed by just Dividing by 1000
                    _DeltaGrap = _DeltaGrap / 1000;
                    // A periodic gap of 500 Hz becomes 0.5 kHz here.
                    _PeriodGap = _PeriodGap / 1000;
                }
                ShowMarkerOneValues();
                ShowMarkerTwoValues();
                ShowDeltaValues();
                ShowPeriodicValues();
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error occured while executing ReDrawObjects with fft.\n" + ex.ToString(), Log.Level.Error);
            }
        }

        /// <summary>
        /// ReDrawForZoom
        /// </summary>
        /// <param name="minX"></param>
        /// <param name="maxX"></param>
        private void ReDrawForZoom(double minX, double maxX)
        {
            // The window of points kept for a time-domain zoom is widened by one visible span on
            // each side, so a small pan still has data. For a view of 10 to 20 the window is 0 to
            // 30.
            double newMinX = minX - (maxX - minX);
            double newMaxX = maxX + (maxX - minX);

            // When minX is negative nothing is rebuilt, and list keeps its previous points.
            if (minX >= 0)
            {
                PointPairList currentVisibleList = new PointPairList();
                // FindAll scans all of originallist on every zoom, so the cost grows with the full
                // record length rather than with the size of the view.
                List<PointPair> visible = 
                    originallist.FindAll(
                        delegate(PointPair p) { return p.X >= newMinX && p.X <= newMaxX; });

                currentVisibleList.AddRange(visible);
                visible.Clear();
                visible = null;

                list.Clear();
                double yMax, yMin;
                // Windows of more than 10000 points are thinned by peak detection, with skipValue
                // as the group size. For 25000 points it is (2 + 1) * 2 = 6. Each group yields its
                // largest and smallest Y with their X values, so 25000 points shrink to about 8300
                // while spikes stay visible. The maximum is always added before the minimum,
                // whichever comes first in X.
                if (currentVisibleList.Count > 10000)
                {
                    skipValue = ((int)(currentVisibleList.Count / 10000) + 1) * 2;
                    for (int cnt = 0; cnt < currentVisibleList.Count; cnt++)
                    {
                        // yMax and yMin start at the extreme doubles so the first point of each
                        // group sets both.
                        yMax = double.MinValue;
                        yMin = double.MaxValue;
                        double xMax = 0, xMin = 0;
                        int i = cnt;
                        double value = 0;
                        while ((i < cnt + skipValue) && (i < currentVisibleList.Count))
                        {
                            value = currentVisibleList[i].Y;
                            if (value > yMax)
                            {
                                yMax = value;
                                xMax = currentVisibleList[i].X;
                            }
                            if (value < yMin)
                            {
                                yMin = value;
                                xMin = currentVisibleList[i].X;
                            }
                            i++;
                        }
                        if (i < currentVisibleList.Count)
                        {
                            list.Add(xMax, yMax);
                            list.Add(xMin, yMin);
                        }
                        // cnt jumps to the group's last index, and the loop's increment then moves
                        // it to the start of the next group.
                        cnt = i - 1;
                    }
                }
                else
                {
                    // At 10000 points or fewer the whole window is plotted without thinning.
                    list.AddRange(currentVisibleList);
                }

                currentVisibleList.Clear();
                currentVisibleList = null;
            }
        }
        #endregion


        private void tsVibrationVelocityFromTimeDomain_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens, reuses or replaces the vibration velocity window for this wave file's
                // category and measurement. With no wave file loaded the click does nothing.
                if (_WaveFile == null)
                {
                    return;
                }
                frmDynamicTrending dGraph = DomainGraph.FindVibrationVelocityGraph(
                    Convert.ToInt32(_WaveFile.CategoryID), Convert.ToInt32(_WaveFile.MeasurementID));

                // An existing window is kept only when it covers the full FFT and this graph is
                // not zoomed. A full window is replaced while this graph is zoomed, and a window
                // built from a partial range is always replaced.
                if (dGraph != null)
                {
                    if (dGraph.IsFullFTTGraph && zedGraphControl.GraphPane.IsZoomed)
                    {
                        dGraph.Close();
                        dGraph = null;
                    }
                    else if (!dGraph.IsFullFTTGraph)
                    {
                        dGraph.Close();
                        dGraph = null;
                    }
                }
                if (dGraph == null)
                {
                    // When zoomed, only the originallist points inside the current visible X range
                    // are passed to the new window, without the widening ReDrawForZoom adds.
                    if (zedGraphControl.GraphPane.IsZoomed)
                    {

                        List<PointPair> visibleList = 
                            originallist.FindAll(
                            delegate(PointPair p) {
                                return p.X >= zedGraphControl.GraphPane.XAxis.Scale.Min
                                && p.X <= zedGraphControl.GraphPane.XAxis.Scale.Max;
                            });
                        PointPairList BasePList = new PointPairList();
                        BasePList.AddRange(visibleList);

                        visibleList.Clear();
                        visibleList = null;

                        dGraph = new frmDynamicTrending(_WaveFile, DisplayMode.Graph, BasePList,
                    SpecialFFTFunction.VibrationVelocity);
                    }
                    else
                    {
                        // When not zoomed, the window is built in frequency-domain mode over the
                        // whole wave file.
                        dGraph = new frmDynamicTrending(DynamicMode.FrequencyDomain, _WaveFile,
                            frmDynamicTrending.DisplayMode.Graph, SpecialFFTFunction.VibrationVelocity);
                    }
                    // The new window takes this form's Tag and MDI parent and is registered with
                    // DomainGraph, so the lookup above finds it on the next click.
                    dGraph.Tag = this.Tag;
                    dGraph.MdiParent = this.MdiParent;
                    DomainGraph.AddVibrationVelocityGraph(dGraph);
                    dGraph.Show();
                }
                else
                {
                    // A kept full-range window is brought to the front instead of being rebuilt.
                    dGraph.BringToFront();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String8",
                    BLShared.CurrentUICulture),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Releases the components container only when disposing is true, that is, when called
        /// through Dispose rather than a finalizer, then passes on to Form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
