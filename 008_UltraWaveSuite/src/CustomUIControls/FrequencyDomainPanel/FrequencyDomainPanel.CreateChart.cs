/*
 * Builds and drives the panel's frequency-domain chart. CreateChart takes one measurement's wave
 * stream and display settings, clears the previous plot and peak annotations, and applies the base
 * style from CreateSimpleSGraph. It then computes or reuses the FFT in m_fftData, sets pointsec
 * and the unit coefficient, gets the Y maximum from PostFFT, annotates the highest peaks and sets
 * axis limits by sensor type. Finally it hands MyXData and MyYData to the chart and restores saved
 * comments and cursors. GetNearestPoint later turns a mouse position into the closest plotted
 * sample, so it relies on pointsec and the chart data that CreateChart sets. Mean and
 * Autocorrelation are standalone helpers over a double array, and the menu handlers forward
 * removal commands.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.DomainGraphs;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Sensor;
using static Gigasoft.ProEssentials.Api;

namespace UltraWave_Suite.CustomUIControls.FrequencyDomainPanel
{
    public partial class FrequencyDomainPanel : UserControl
    {
        #region members
        /// <summary>
        /// Each context-menu handler here forwards to its matching removal method and passes true.
        /// </summary>
        private void removeMarker1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveMarker1(true);
        }
        private void removeMarker2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveMarker2(true);
        }

        private void removeDeltaCursorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveDeltaCursors(true);
        }
        private void removePeriodicCursorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemovePeriodicCursors(true);
        }

        private void removeBearingCursorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveBearingCursors(true);
        }
        #endregion

        #region Functions
        /// <summary>
        /// Index of the data point at or below frequency x (evenly spaced by pointsec from zero),
        /// at most the one before the last, so that it and the next point can always be compared:
        /// past the end of the data there is no cell to read.
        /// </summary>
        private int LowerPointIndex(double x) => Math.Min((int)(x / pointsec), MyXData.Count - 2);

        /// <summary>
        /// Snaps a mouse position in pixels to the nearest plotted sample and returns that sample's
        /// X and Y as floats. It reads the chart's own data cells rather than MyXData, so it only
        /// gives sensible results after CreateChart has pushed data. The index step needs at least
        /// two points in MyXData, or the index goes negative.
        /// </summary>
        private PointF GetNearestPoint(int posX, int posY)
        {
            int subset = 0;
            int pixelX = 0;
            int pixelY = 0;
            double curveX = 0, curveY = 0;
            float arrayValX = 0, nextValX = 0;
            float arrayValY = 0;
            PointF retVal = new PointF();

            pixelX = posX;
            pixelY = posY;

            // Converts the pixel position into graph units (curveX, curveY) using the chart's
            // current scaling, zoom included.
            pesgo1.PeFunction.ConvPixelToGraph(ref subset, ref pixelX, ref pixelY, ref curveX, ref curveY, false, false, false);

            // Clamps the cursor to the manual X range, so a position beyond the plot maps to the
            // edge. Example: ManualMaxX 1000 and curveX 1040 give 1000.
            if (curveX <= pesgo1.PeGrid.Configure.ManualMinX)
            {
                curveX = pesgo1.PeGrid.Configure.ManualMinX;
            }
            else if (curveX >= pesgo1.PeGrid.Configure.ManualMaxX)
            {
                curveX = pesgo1.PeGrid.Configure.ManualMaxX;
            }


            if (curveY <= pesgo1.PeGrid.Configure.ManualMinY)
            {
                curveY = pesgo1.PeGrid.Configure.ManualMinY;
            }
            else if (curveY >= pesgo1.PeGrid.Configure.ManualMaxY)
            {
                curveY = pesgo1.PeGrid.Configure.ManualMaxY;
            }

            // Assumes X values are evenly spaced by pointsec starting at zero, so curveX /
            // pointsec gives the index of the sample just left of the cursor. Example: pointsec
            // 0.5 and curveX 10.7 give index 21 (X 10.5), compared with index 22 (X 11.0). At the
            // right end the last two points are compared, as there is no point past the last one.
            int order = LowerPointIndex(curveX);

            // Reads the X values of the sample at or below the cursor and of the next sample
            // straight from the chart by its handle.
            PEvgetcellW(pesgo1.PeSpecial.HObject, PEP_faXDATA, order, ref arrayValX);
            PEvgetcellW(pesgo1.PeSpecial.HObject, PEP_faXDATA, order + 1, ref nextValX);

            // Picks the closer of the two samples. A tie goes to the next sample, because the test
            // is strict: with samples at 10.5 and 11.0, curveX 10.75 returns the point at 11.0.
            if (curveX - arrayValX < nextValX - curveX)
            {
                PEvgetcellW(pesgo1.PeSpecial.HObject, PEP_faYDATA, order, ref arrayValY);

                retVal.X = arrayValX;
                retVal.Y = arrayValY;
            }
            else
            {
                PEvgetcellW(pesgo1.PeSpecial.HObject, PEP_faYDATA, order + 1, ref arrayValY);

                retVal.X = nextValX;
                retVal.Y = arrayValY;
            }

            return retVal;
        }

        /// <summary>
        /// Sets the chart's base appearance and interaction. CreateChart calls it before loading
        /// data and later overrides several of these values, for example the plotting method from
        /// Spline to Line, zooming to horizontal only, and the border to a single line. The later
        /// settings win, so change those there rather than here.
        /// </summary>
        private void CreateSimpleSGraph()
        {
            pesgo1.PeUserInterface.Scrollbar.MouseDraggingX = true;
            pesgo1.PeUserInterface.Scrollbar.MouseDraggingY = true;
            pesgo1.PePlot.Option.BarGlassEffect = true;
            pesgo1.PePlot.Option.AreaGradientStyle = Gigasoft.ProEssentials.Enums.PlotGradientStyle.RadialBottomRight;
            pesgo1.PePlot.Option.AreaBevelStyle = Gigasoft.ProEssentials.Enums.BevelStyle.MediumSmooth;
            pesgo1.PePlot.Option.SplineGradientStyle = Gigasoft.ProEssentials.Enums.PlotGradientStyle.RadialBottomRight;
            pesgo1.PePlot.Option.SplineBevelStyle = Gigasoft.ProEssentials.Enums.SplineBevelStyle.MediumSmooth;
            pesgo1.PePlot.Option.AreaBorder = 1;
            pesgo1.PeConfigure.PrepareImages = true;
            pesgo1.PePlot.DataShadows = Gigasoft.ProEssentials.Enums.DataShadows.Shadows;
            pesgo1.PeUserInterface.Allow.FocalRect = false;

            pesgo1.PePlot.Method = Gigasoft.ProEssentials.Enums.SGraphPlottingMethod.Spline;
            pesgo1.PeGrid.LineControl = Gigasoft.ProEssentials.Enums.GridLineControl.Both;
            pesgo1.PeGrid.Style = Gigasoft.ProEssentials.Enums.GridStyle.Dot;
            pesgo1.PeUserInterface.Allow.Zooming = Gigasoft.ProEssentials.Enums.AllowZooming.HorzAndVert;
            pesgo1.PeUserInterface.Allow.ZoomStyle = Gigasoft.ProEssentials.Enums.ZoomStyle.Transparent;

            pesgo1.PeString.MainTitle = "";
            pesgo1.PeString.SubTitle = " ";
            pesgo1.PeString.YAxisLabel = "";
            // The X axis label comes from m_FrequencyUnitValue, so it must be set before this
            // runs.
            pesgo1.PeString.XAxisLabel = m_FrequencyUnitValue;
            pesgo1.PeString.SubsetLabels[0] = "";

            pesgo1.PeLegend.SimplePoint = true;
            pesgo1.PeLegend.SimpleLine = true;
            pesgo1.PeLegend.Style = Gigasoft.ProEssentials.Enums.LegendStyle.OneLine;

            pesgo1.PeGrid.Option.MultiAxisStyle = Gigasoft.ProEssentials.Enums.MultiAxisStyle.SeparateAxes;
            pesgo1.PePlot.Option.GradientBars = 8;
            // Text shadows are switched on here and then turned off again at the end of this
            // method. The last assignment is the one that holds.
            pesgo1.PeConfigure.TextShadows = Gigasoft.ProEssentials.Enums.TextShadows.Shadows;
            pesgo1.PePlot.Option.LineShadows = true;
            pesgo1.PeFont.FontSize = Gigasoft.ProEssentials.Enums.FontSize.Large;
            pesgo1.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
            pesgo1.PeData.Precision = Gigasoft.ProEssentials.Enums.DataPrecision.ThreeDecimals;
            pesgo1.PeFont.Fixed = true;
            pesgo1.PeSpecial.DpiX = 800;
            pesgo1.PeSpecial.DpiY = 600;
            pesgo1.PeConfigure.RenderEngine = Gigasoft.ProEssentials.Enums.RenderEngine.Direct3D;
            pesgo1.PeConfigure.AntiAliasGraphics = true;
            pesgo1.PeConfigure.AntiAliasText = true;
            pesgo1.PeConfigure.BorderTypes = Gigasoft.ProEssentials.Enums.TABorder.NoBorder;
            pesgo1.PeGrid.Option.ShowTickMarkY = Gigasoft.ProEssentials.Enums.ShowTickMarks.TicksOutside;
            pesgo1.PeGrid.Option.ShowTickMarkX = Gigasoft.ProEssentials.Enums.ShowTickMarks.TicksOutside;


            pesgo1.ForeColor = Color.Black;
            pesgo1.PeColor.Text = Color.Black;
            pesgo1.PeConfigure.TextShadows = Gigasoft.ProEssentials.Enums.TextShadows.NoShadows;
        }

        /// <summary>
        /// Rebuilds the whole chart for one measurement. All the parameters arrive as object and
        /// are cast. A wrong type throws, and the catch block logs it, leaving the chart partly
        /// built. The finally block queues the cursor reset even when the method returns early
        /// because pesgo1 is null.
        /// </summary>
        public void CreateChart(System.IO.Stream waveFileStream, object dynamicMeasurementNode, object measurementId,
            object numberOfSamples, object velocityUnitType, object accelerationUnitType, object frequencyUnitType,
            object velocityUnitValue, object accelerationUnitValue, object specialFFTFunction)
        {
            try
            {
                if (pesgo1 == null)
                {
                    return;
                }

                // BeginInvoke only queues the cursor change on the UI thread. It does not wait for
                // it.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    Cursor = Cursors.WaitCursor;
                });

                m_numberOfSamples = (int)numberOfSamples;
                m_measurementId = (int)measurementId;

                var velUnitType = (string)velocityUnitType;
                var accUnitType = (string)accelerationUnitType;
                var freqUnitType = (string)frequencyUnitType;
                var velUnitValue = (string)velocityUnitValue;
                var accUnitValue = (string)accelerationUnitValue;

                // Blanks the peaks and their annotation texts from the previous call. Their slots
                // start at m_highestPeakIndex, which was recorded on that call. Example: index 4
                // with five peaks empties text slots 4 to 8.
                for (int i = 0; i < m_highestPeaksInAllSamplesArray.Count(); i++)
                {
                    m_highestPeaksInAllSamplesArray[i].X = 0;
                    m_highestPeaksInAllSamplesArray[i].Y = 0;
                    pesgo1.PeAnnotation.Graph.Text[m_highestPeakIndex + i] = string.Empty;
                }

                // Empties the local buffers and the chart's data so nothing from the previous
                // measurement stays plotted.
                MyYData.Clear();
                MyXData.Clear();
                pesgo1.PeData.X.Clear();
                pesgo1.PeData.Y.Clear();
                pesgo1.PeConfigure.PrepareImages = true;

                // Order matters here. The base style comes first, so anything LoadGraphSettings
                // sets on the chart replaces it. The lines further down in this method can still
                // replace both.
                CreateSimpleSGraph();
                AddCustomMenu();
                LoadGraphSettings();

                Node.MeasurementNode dynamicMeasurementNode1 = (Node.MeasurementNode)dynamicMeasurementNode;
                var specialFFTFunction1 = (DomainGraphs.DomainGraphBusinessLogic.SpecialFFTFunction)specialFFTFunction;
                m_SpecialFFTFunction = specialFFTFunction1;

                double[] singleSampleData = null;

                // Runs the FFT only when there is no cached result. Otherwise the existing
                // m_fftData is reused and waveFileStream is not read. Both branches copy length,
                // pointsec and samplerate, so later code sees the same fields either way.
                if (m_fftData == null || m_fftData.DataDouble == null)
                {
                    m_fftData = new FFTMeasurement();

                    m_fftData.BuildFFT(waveFileStream, m_dynamicMeasurementNode.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended,
                        Convert.ToDouble(m_amplification), !m_amplification.HasValue);

                    singleSampleData = m_fftData.DataDouble;
                    Make_CPG_and_ENBW_Coef();
                    length = m_fftData.Length;
                    pointsec = m_fftData.Pointsec;
                    // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                    // value, so 2.5 gives 2.
                    samplerate = Convert.ToInt32(m_fftData.SampleRate);

                }
                else
                {
                    singleSampleData = m_fftData.DataDouble;
                    //setup fft variables for use later
                    Make_CPG_and_ENBW_Coef();
                    length = m_fftData.Length;
                    pointsec = m_fftData.Pointsec;
                    samplerate = Convert.ToInt32(m_fftData.SampleRate);

                }

                fs = waveFileStream;

                // Reset on every call, so a factor of 60 left from an earlier CPM chart does not
                // carry over.
                m_FrequencyUnitCoef = 1;

                // This check uses the m_FrequencyUnitType field, while the axis limits below use
                // the frequencyUnitType argument. A non-numeric value throws here and ends in the
                // catch block.
                if (m_FrequencyUnitType != string.Empty)
                {
                    // If FrequencyUnitType is CPM
                    if (Convert.ToInt32(m_FrequencyUnitType) == (int)SensorBusinessLogic.FrequencyUnits.CPM)
                    {
                        // In CPM mode the sample spacing and the unit coefficient are scaled by
                        // 60, so a spacing of 0.5 becomes 30. GetNearestPoint divides by this
                        // scaled spacing.
                        pointsec *= 60;
                        m_FrequencyUnitCoef = 60;
                    }
                }

                // Returns the largest Y value, which is later used to scale the Y axis.
                // velocityUnitValue is passed in the fourth unit-value position, and
                // accelerationUnitValue in the fifth.
                m_maxY = PostFFT(singleSampleData, velocityUnitType, accelerationUnitType, frequencyUnitType, velocityUnitValue, accelerationUnitValue, specialFFTFunction);

                singleSampleData = null;
                // Forces a blocking collection of all generations before the chart is built.
                GC.Collect();

                // When ordering by frequency is selected, the peaks are sorted by X ascending.
                // Otherwise they keep their existing order.
                if (radbtn_OrderByFrequency.Checked)
                {
                    m_highestPeaksInAllSamplesArray = m_highestPeaksInAllSamplesArray.OrderBy(p => p.X).ToArray();
                }

                ShowHighestPeakValues();

                // Records the first annotation slot used for the peaks, so the next call can blank
                // exactly these slots.
                m_highestPeakIndex = m_vertLinesCounter;

                // Labels the peaks #1, #2 and so on, passing consecutive counter values. Example:
                // counter 3 with five peaks uses 3 to 7 and leaves the counter at 8.
                for (int i = 0; i < m_highestPeaksInAllSamplesArray.Count(); i++)
                {
                    DrawHighPeakAnnotation("#" + (i + 1).ToString(), m_highestPeaksInAllSamplesArray[i].X, m_highestPeaksInAllSamplesArray[i].Y, m_vertLinesCounter);
                    m_vertLinesCounter++;
                }

                pesgo1.PeAnnotation.Graph.Show = true;

                // One subset whose point count matches MyYData. It is set before the arrays are
                // pushed below.
                pesgo1.PeData.Subsets = 1;
                pesgo1.PeData.Points = MyYData.Count;

                // Auto-scales Y only when no manual Y scale mode is stored. The range runs from 0
                // to 15% above the maximum, so m_maxY 2.0 gives a top of 2.3.
                if (_ManualScaleControlY == Gigasoft.ProEssentials.Enums.ManualScaleControl.None)
                {
                    pesgo1.PeGrid.Configure.ManualScaleControlY = Gigasoft.ProEssentials.Enums.ManualScaleControl.MinMax;
                    pesgo1.PeGrid.Configure.ManualMaxY = m_maxY * 1.15;
                    pesgo1.PeGrid.Configure.ManualMinY = 0;
                }

                // Only the upper X bound is fixed. Whatever limit was already in ManualMaxX stays
                // when the unit string is empty or no sensor branch matches.
                pesgo1.PeGrid.Configure.ManualScaleControlX = Gigasoft.ProEssentials.Enums.ManualScaleControl.Max;

                if (m_dynamicMeasurementNode.IsUltraSonic)
                {
                    if (freqUnitType != string.Empty)
                    {
                        if (Convert.ToInt32(freqUnitType) == (int)SensorBusinessLogic.FrequencyUnits.CPM)
                        {
                            pesgo1.PeGrid.Configure.ManualMaxX = 138000;
                        }
                        else
                        {
                            pesgo1.PeGrid.Configure.ManualMaxX = 2500;
                        }
                    }
                }
                else if (m_dynamicMeasurementNode.CategoryDetail.CategorySensor.IsAcc1k)
                {
                    if (freqUnitType != string.Empty)
                    {
                        if (Convert.ToInt32(freqUnitType) == (int)SensorBusinessLogic.FrequencyUnits.CPM)
                        {
                            pesgo1.PeGrid.Configure.ManualMaxX = 60000;
                        }
                        else
                        {
                            pesgo1.PeGrid.Configure.ManualMaxX = 1000;
                        }
                    }
                }
                else if (m_dynamicMeasurementNode.CategoryDetail.CategorySensor.IsAcc10k)
                {
                    if (freqUnitType != string.Empty)
                    {
                        if (Convert.ToInt32(freqUnitType) == (int)SensorBusinessLogic.FrequencyUnits.CPM)
                        {
                            pesgo1.PeGrid.Configure.ManualMaxX = 600000;
                        }
                        else
                        {
                            pesgo1.PeGrid.Configure.ManualMaxX = 10000;
                        }
                    }
                }

                // Copies both lists into the chart as arrays in one call each, with their counts.
                // GetNearestPoint reads these cells back later.
                PEvsetW(pesgo1.PeSpecial.HObject, 2135, MyXData.ToArray(), MyXData.Count);
                PEvsetW(pesgo1.PeSpecial.HObject, 2140, MyYData.ToArray(), MyYData.Count);

                // Replaces the empty subset label from the base style with the measurement's date
                // and time.
                pesgo1.PeString.SubsetLabels[0] = m_measurementDateTime.ToString();
                // Interaction settings for the loaded chart. The mouse wheel and zoom work only
                // horizontally, a zoom window with annotations is shown, and the cursor prompt
                // shows X and Y values at the top.
                pesgo1.PeUserInterface.Cursor.Mode = Gigasoft.ProEssentials.Enums.CursorMode.NoCursor;
                pesgo1.PeUserInterface.Cursor.MouseCursorControl = true;
                pesgo1.PeUserInterface.HotSpot.Data = true;
                pesgo1.PeUserInterface.HotSpot.XAxisLineAnnotation = Gigasoft.ProEssentials.Enums.AnnotationHotSpot.Medium;
                pesgo1.PeUserInterface.HotSpot.GraphAnnotation = Gigasoft.ProEssentials.Enums.AnnotationHotSpot.Medium;
                pesgo1.PeUserInterface.Scrollbar.MouseDraggingX = true;
                pesgo1.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
                pesgo1.PeUserInterface.Scrollbar.MouseWheelFunction = Gigasoft.ProEssentials.Enums.MouseWheelFunction.HorizontalZoom;
                pesgo1.PeUserInterface.Allow.Zooming = Gigasoft.ProEssentials.Enums.AllowZooming.Horizontal;
                pesgo1.PeUserInterface.Scrollbar.MouseWheelZoomSmoothness = 5;
                pesgo1.PeUserInterface.Scrollbar.PinchZoomSmoothness = 2;
                pesgo1.PePlot.Option.BarGlassEffect = true;
                pesgo1.PePlot.ZoomWindow.Show = true;
                pesgo1.PeAnnotation.Line.XAxisZoomWindow[0] = Gigasoft.ProEssentials.Enums.AnnotationZoomWindow.TrackHighLow;
                pesgo1.PePlot.ZoomWindow.ShowAnnotations = true;
                // Switches the plot from the base style's spline to straight lines between
                // samples.
                pesgo1.PePlot.Method = Gigasoft.ProEssentials.Enums.SGraphPlottingMethod.Line;
                pesgo1.PeUserInterface.Scrollbar.DisableThumbTracking = false;
                pesgo1.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
                pesgo1.PeUserInterface.Scrollbar.ScrollingScaleControl = true;
                pesgo1.PeUserInterface.Dialog.PlotCustomization = false;
                pesgo1.PeUserInterface.Cursor.PromptTracking = true;
                pesgo1.PeUserInterface.Cursor.PromptStyle = Gigasoft.ProEssentials.Enums.CursorPromptStyle.XYValues;
                pesgo1.PeUserInterface.Cursor.PromptLocation = Gigasoft.ProEssentials.Enums.CursorPromptLocation.Top;
                pesgo1.PeData.SpeedBoost = 10;
                pesgo1.PeGrid.Configure.AutoMinMaxPadding = 1;
                pesgo1.PeUserInterface.Allow.FocalRect = false;
                pesgo1.PeConfigure.PrepareImages = true;
                pesgo1.PeConfigure.CacheBmp = true;
                pesgo1.PeUserInterface.Allow.ZoomStyle = Gigasoft.ProEssentials.Enums.ZoomStyle.Transparent;
                pesgo1.PeData.AutoScaleData = false;
                pesgo1.PePlot.Option.LineShadows = false;
                pesgo1.PeGrid.Option.CustomGridNumbersX = true;
                pesgo1.PeAnnotation.Show = true;
                pesgo1.PeAnnotation.Graph.Show = true;
                pesgo1.PeData.Filter2D = Gigasoft.ProEssentials.Enums.Filter2D.BackToFront;
                pesgo1.PeConfigure.Composite2D3D = Gigasoft.ProEssentials.Enums.Composite2D3D.Foreground;
                pesgo1.PeFunction.Force3dxNewColors = true;
                pesgo1.PeFunction.Force3dxVerticeRebuild = true;
                pesgo1.PeConfigure.BorderTypes = Gigasoft.ProEssentials.Enums.TABorder.SingleLine;

                pesgo1.PeFont.SubTitle.Font = "Calibri";

                // With a bearing, the node path and the bearing name go into two multi-subtitles.
                // Without one, the multi-subtitles are cleared so a previous bearing's lines do
                // not remain, and the path becomes the single subtitle.
                if (m_bearing != null)
                {
                    pesgo1.PeString.MultiSubTitles[0] = "|" + Node.NodeBusinessLogic.RetrieveParentFullPath(Convert.ToInt32(dynamicMeasurementNode1.NodeID), null) + "|";
                    pesgo1.PeString.MultiSubTitles[1] = "|" + _ResManager.GetString("String29", BLShared.CurrentUICulture) + " " + m_bearing.DisplayName + "|";
                    pesgo1.PeFont.SizeMultiSubTitleCntl = 1.12f;
                }
                else
                {
                    pesgo1.PeString.MultiSubTitles.Clear();
                    pesgo1.PeString.SubTitle = Node.NodeBusinessLogic.RetrieveParentFullPath(Convert.ToInt32(dynamicMeasurementNode1.NodeID), null);
                    pesgo1.PeFont.SizeTitleCntl = 1.12f;
                }

                // Hides the chart's built-in menu entries and dialog pages, so only the panel's
                // own menu offers these options.
                pesgo1.PeUserInterface.Menu.ViewingStyle = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.BorderType = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.FontSize = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.DataPrecision = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.DataShadow = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.GridBold = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.GridInFront = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.GridLine = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.GridBands = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.CustomizeDialog = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.ShowLegend = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
                pesgo1.PeUserInterface.Dialog.Page1 = false;
                pesgo1.PeUserInterface.Dialog.Page2 = false;
                pesgo1.PeUserInterface.Dialog.Modal = true;


                // Ultrasonic nodes get a fixed resource label. Otherwise None shows the
                // acceleration unit and VibrationVelocity shows the velocity unit. Any other
                // function keeps the empty label set in CreateSimpleSGraph.
                if (dynamicMeasurementNode1.IsUltraSonic)
                {
                    pesgo1.PeString.YAxisLabel = _ResManager.GetString("String22", BLShared.CurrentUICulture);
                }
                else
                {
                    if (specialFFTFunction1 == DomainGraphBusinessLogic.SpecialFFTFunction.None)
                    {
                        pesgo1.PeString.YAxisLabel = accUnitValue;
                    }
                    else if (specialFFTFunction1 == DomainGraphBusinessLogic.SpecialFFTFunction.VibrationVelocity)
                    {
                        pesgo1.PeString.YAxisLabel = velUnitValue;
                    }
                }

                // Saved point comments and cursors are restored only after the data and axes are
                // in place.
                ShowSavedPointComments(m_dynamicMeasurementNode.CategoryDetail.CategorySensor.SensorGroupType);

                ShowSavedCursors();

                pesgo1.PeFunction.Force3dxNewColors = true;
                pesgo1.PeFunction.Force3dxVerticeRebuild = true;

                pesgo1.PeUserInterface.Allow.Customization = false;

               
                // Invoke blocks until the chart is reinitialised on its UI thread. That way the
                // reinit is complete before StopLoading and Refresh are queued, and those two run
                // in that order.
                if (!pesgo1.IsDisposed)
                {
                    pesgo1.Invoke((MethodInvoker)delegate
                    {
                        pesgo1.PeFunction.ReinitializeResetImage();
                    });
                }
                this.BeginInvoke((MethodInvoker)StopLoading);
                this.BeginInvoke((MethodInvoker)pesgo1.Refresh);
            }
            catch (Exception ex)
            {
                // Only the message is logged and nothing is rethrown, so callers do not learn that
                // the chart failed to build.
                Log.Instance.LogMsg(ex.Message + ": Module Name - FrequencyDomainPanel" + " : FunctionName - CreateChart", Log.Level.Error);
            }
            finally
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    Cursor = Cursors.Default;
                });
            }
        }

        /// <summary>
        /// Arithmetic mean: [1, 2, 3] gives 2. An empty array gives 0/0, which is NaN.
        /// </summary>
        public double Mean(double[] x)
        {
            double sum = 0;
            for (int i = 0; i < x.Length; i++)
            {
                sum += x[i];
            }
            return sum / (double)x.Length;
        }

        /// <summary>
        /// Returns normalised autocorrelation for lags 0 up to, but not including, half the length.
        /// An odd length rounds down, so 5 values give 2 lags. Each lag is normalised by the
        /// squared deviations over the same shortened range, not the whole series. Example:
        /// [1,2,3,4] has mean 2.5 and gives 1 for lag 0 and 1.25/2.75 ≈ 0.4545 for lag 1.
        /// </summary>
        public double[] Autocorrelation(double[] x)
        {
            double mean = Mean(x);
            double[] autocorrelationCoefficients = new double[x.Length / 2];

            for (int lag = 0; lag < autocorrelationCoefficients.Length; lag++)
            {
                double sum = 0;
                double squareSum = 0;
                for (int t = 0; t < x.Length - lag; t++)
                {
                    double dev = x[t] - mean;
                    // Because t + lag stays below x.Length, the modulo never wraps around.
                    sum += dev * (x[(t + lag) % x.Length] - mean);
                    squareSum += dev * dev;
                }
                // If all the values in the range equal the mean, squareSum is 0 and the
                // coefficient is NaN.
                autocorrelationCoefficients[lag] = sum / squareSum;
            }

            return autocorrelationCoefficients;
        }

        /// <summary>
        /// Asks for confirmation only when there are comments to remove, and removes them all only
        /// on Yes.
        /// </summary>
        private void removeAllPointCommentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_commentCounter > 0)
            {
                if (MessageBox.Show(_ResManager.GetString("String16", BLShared.CurrentUICulture), _ResManager.GetString("String17", BLShared.CurrentUICulture), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    RemovePointComments();
                }
            }
        }
        #endregion
    }
}
