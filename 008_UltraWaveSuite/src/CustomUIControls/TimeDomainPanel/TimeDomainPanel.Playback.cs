/*
 * Builds the ProEssentials time-domain chart for a measurement, plays the measurement's wave file
 * through NAudio, and lets the user blank a zoomed span of samples, recompute the indicator values
 * and save the edited signal. Playback starts in tsbtn_Play_Click, which gets a device from
 * CreateWaveOut and a sample chain from CreateInputStream, hooks CursorReposition into the
 * device's Init call and starts playing. StopPlayback and OnPlaybackStopped undo that hook and
 * reset the shared state. The shared fields are isPlayingSong, waveOut, audioFileReader,
 * setVolumeDelegate and m_streamProcessed. The top-left annotation table cell shows Play or Stop
 * according to isPlayingSong, so CreateChart, OnPlaybackStopped and tsbtn_Play_Click must keep
 * that flag and the label in step.
 */
#region

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gigasoft.ProEssentials.Enums;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite;
using NAudio.Wave.SampleProviders;
using NAudio.Wave;
using Gigasoft.ProEssentials;
using UltraWave_Suite.FFT;

#endregion

namespace UltraWave_Suite.CustomUIControls.TimeDomainPanel
{
    public partial class TimeDomainPanel : UserControl
    {
        
        //--------------------------------------------------------------------
        // CreateChart
        //--------------------------------------------------------------------
        public void CreateChart(float[] YValues, double[] XValues, MeasurementNode dynamicMeasurementNode)
        {
            // Raw property identifiers handed to Api.PEvsetW together with XValues and YValues;
            // they are used only as given.
            const int xDataProperty = 3013;
            const int yDataProperty = 2140;
            var fMax = 0f;
            var fMin = 0f;

            // With no chart control there is nothing to configure, so the method returns without
            // logging.
            if (pesgo1 == null) return;

            try
            {
                pesgo1.PeConfigure.PrepareImages = true;
                CreateSimpleSGraph();
                pesgo1.PeData.Subsets = 1;
                // The point count comes from YValues.Length, but the two PEvsetW uploads below
                // take their count from the field dataLength, so the two must agree for the arrays
                // to fill the chart.
                pesgo1.PeData.Points = YValues.Length;
                // Max and Min throw on an empty array, and a null YValues already throws on
                // Length; either exception lands in the catch below and is only logged.
                fMax = YValues.Max();
                fMin = YValues.Min();
                pesgo1.PeData.UsingXDataii = true;

                pesgo1.PeGrid.Configure.ManualScaleControlY = ManualScaleControl.MinAndMax;
                // Pads the fixed Y range by a quarter of each extreme's magnitude: fMax 2 and fMin
                // -1 give 2.5 and -1.25, while a positive minimum such as 0.4 moves down to 0.3.
                pesgo1.PeGrid.Configure.ManualMaxY = fMax + Math.Abs(fMax) * 0.25;
                pesgo1.PeGrid.Configure.ManualMinY = fMin - Math.Abs(fMin) * 0.25;

                // The chart treats points equal to this value as missing data.
                pesgo1.PeData.NullDataValue = -999999D;
                Api.PEvsetW(pesgo1.PeSpecial.HObject, xDataProperty, XValues, (int)dataLength);
                Api.PEvsetW(pesgo1.PeSpecial.HObject, yDataProperty, YValues, (int)dataLength);

                // Uses the field m_dynamicMeasurementNode rather than the dynamicMeasurementNode
                // parameter, and needs m_WaveFile with a MeasurementID that Convert.ToInt32
                // accepts.
                var measurementBusinessLogic = new MeasurementBusinessLogic(m_dynamicMeasurementNode.CategoryDetail.CategorySensor.SensorGroupType);
                DateTime measurementDate = measurementBusinessLogic.RetrieveMeasurementDateTime(Convert.ToInt32(m_WaveFile.MeasurementID));
                // The single subset is labelled with the measurement date in the current culture's
                // default format.
                pesgo1.PeString.SubsetLabels[0] = measurementDate.ToString();

                //Changing the Cursor Icon
                pesgo1.PeUserInterface.Cursor.Point = YValues.Length / 2;
                // The data-cross cursor starts on the middle point set just above, so 1000 samples
                // put it on index 500.
                pesgo1.PeUserInterface.Cursor.Mode = CursorMode.DataCross;
                pesgo1.PeUserInterface.Cursor.MouseCursorControl = true;

                //Changing the Hotspot Icon and Hotspot Function
                pesgo1.PeUserInterface.HotSpot.Data = true;
                pesgo1.PeUserInterface.HotSpot.XAxisLineAnnotation = AnnotationHotSpot.ModifyAny;
                pesgo1.PeUserInterface.HotSpot.GraphAnnotation = AnnotationHotSpot.ModifyAny;
                pesgo1.PeUserInterface.Scrollbar.MouseDraggingX = true;

                pesgo1.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
                pesgo1.PeUserInterface.Scrollbar.MouseWheelFunction = MouseWheelFunction.Zooms;
                pesgo1.PeUserInterface.Allow.Zooming = AllowZooming.Horizontal;
                pesgo1.PeUserInterface.Scrollbar.MouseWheelZoomSmoothness = 5;
                pesgo1.PeUserInterface.Scrollbar.PinchZoomSmoothness = 2;
                pesgo1.PePlot.Option.BarGlassEffect = true;
                pesgo1.PePlot.ZoomWindow.Show = true;

                // Lets the first X-axis line annotation move the start, end and visible range of
                // the zoom window.
                pesgo1.PeAnnotation.Line.XAxisZoomWindow[0] = AnnotationZoomWindow.MoveStartEndVisibleZoomWindow;
                pesgo1.PePlot.ZoomWindow.ShowAnnotations = true;
                pesgo1.PePlot.Method = SGraphPlottingMethod.Line;

                pesgo1.PeUserInterface.Scrollbar.DisableThumbTracking = false;
                pesgo1.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;

                pesgo1.PeUserInterface.Scrollbar.ScrollingScaleControl = true;
                pesgo1.PeUserInterface.Dialog.PlotCustomization = false;

                pesgo1.PeUserInterface.Cursor.PromptTracking = true;
                pesgo1.PeUserInterface.Cursor.PromptStyle = CursorPromptStyle.XYValues;
                pesgo1.PeUserInterface.Cursor.PromptLocation = CursorPromptLocation.Text;

                pesgo1.PeData.SpeedBoost = 1;
                pesgo1.PeGrid.Configure.AutoMinMaxPadding = 1;
                pesgo1.PeUserInterface.Allow.FocalRect = false;
                pesgo1.PeConfigure.PrepareImages = true;
                pesgo1.PeConfigure.CacheBmp = true;
                pesgo1.PeUserInterface.Allow.ZoomStyle = ZoomStyle.Solid;

                // Turns off the chart's own data scaling so values are shown as uploaded, within
                // the manual Y range set above.
                pesgo1.PeData.AutoScaleData = false;
                pesgo1.PePlot.Option.LineShadows = false;

                pesgo1.PeGrid.Option.CustomGridNumbersX = true;
                pesgo1.PeAnnotation.Show = true;
                // The table has two rows and one column, but only cell [0,0] is filled; it acts as
                // the Play/Stop hotspot.
                pesgo1.PeAnnotation.Table.Working = 0;
                pesgo1.PeAnnotation.Table.Rows = 2;
                pesgo1.PeAnnotation.Table.Columns = 1;
                pesgo1.PeAnnotation.Table.Type[0, 0] = LegendAnnotationType.Custom;
                // The label follows isPlayingSong, so redrawing the chart during playback keeps
                // showing Stop in red, otherwise Play in green.
                if (isPlayingSong)
                {
                    pesgo1.PeAnnotation.Table.Text[0, 0] = "      Stop";
                    pesgo1.PeAnnotation.Table.Color[0, 0] = Color.FromArgb(255, 255, 0, 0);

                }
                else
                {
                    pesgo1.PeAnnotation.Table.Text[0, 0] = "      Play";
                    pesgo1.PeAnnotation.Table.Color[0, 0] = Color.FromArgb(255, 50, 205, 50);

                }
                pesgo1.PeAnnotation.Table.HotSpot[0, 0] = true;
                pesgo1.PeAnnotation.Table.Show = true;
                pesgo1.PeAnnotation.Table.Location = SGraphTALocation.TopLeft;
                pesgo1.PeAnnotation.Table.AxisLocation = SGraphTAAxisLocation.UseSubsetAxesIf;
                // Offsets the table from its TopLeft anchor; AxisLocation is set twice to the same
                // value.
                pesgo1.PeAnnotation.Table.X = 70;
                pesgo1.PeAnnotation.Table.Y = 5;
                pesgo1.PeAnnotation.Table.AxisLocation = SGraphTAAxisLocation.UseSubsetAxesIf;
                pesgo1.PeAnnotation.Table.BackColor = Color.Empty;
                pesgo1.PeAnnotation.Table.HeaderRows = 0;
                pesgo1.PeAnnotation.Table.HeaderColumn = false;
                pesgo1.PeAnnotation.Table.Border = TABorder.Limited;
                pesgo1.PeAnnotation.Table.TextSize = 105;

                pesgo1.PeAnnotation.Graph.Show = true;

                pesgo1.PeData.Filter2D = Filter2D.Smooth;
                pesgo1.PeConfigure.Composite2D3D = Composite2D3D.Highest;
                pesgo1.PeFunction.Force3dxNewColors = true;
                pesgo1.PeFunction.Force3dxVerticeRebuild = true;
                pesgo1.PeConfigure.BorderTypes = TABorder.Flat;

                pesgo1.PeUserInterface.Menu.ViewingStyle = MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.BorderType = MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.FontSize = MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.DataPrecision = MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.DataShadow = MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.GridBold = MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.GridInFront = MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.GridLine = MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.GridBands = MenuControl.Hide;
                pesgo1.PeUserInterface.Menu.CustomizeDialog = MenuControl.Hide;
                pesgo1.PeUserInterface.Dialog.Page1 = false;
                pesgo1.PeUserInterface.Dialog.Page2 = false;
                pesgo1.PeUserInterface.Allow.Customization = false;

                // Ultrasonic measurements take their Y-axis label from the resource table; all
                // others are labelled in g.
                if (dynamicMeasurementNode.IsUltraSonic)
                {
                    pesgo1.PeString.YAxisLabel = _ResManager.GetString("String23", BLShared.CurrentUICulture);
                }
                else
                {
                    pesgo1.PeString.YAxisLabel = "g";
                }

                pesgo1.PeFunction.Force3dxNewColors = true;
                pesgo1.PeFunction.Force3dxVerticeRebuild = true;

				// Invoke runs each call on the thread that owns the control and waits for it, so
				// the image is rebuilt before the refresh, HideLoading and ShowAsFull run, in that
				// order.
				if (!pesgo1.IsDisposed)
				{
                    pesgo1.Invoke(new MethodInvoker(() => pesgo1.PeFunction.ReinitializeResetImage()));
                }

                if (!IsDisposed)
                {
                    Invoke(new MethodInvoker(pesgo1.Refresh));
                    Invoke(new MethodInvoker(HideLoading));
                    Invoke(new MethodInvoker(ShowAsFull));
                }
            }
            catch (Exception ex)
            {
                // Every exception is logged with module and function names and then swallowed, so
                // the chart can be left partly configured.
                Log.Instance.LogMsg(ex.Message + ": Module Name - TimeDomainPanel" + " : FunctionName - CreateChart", Log.Level.Error);
            }
        }

        /// <summary>
        /// Changes only the flag, the cursor handler and the device state; the label reset, reader
        /// rewind and stream close are done in OnPlaybackStopped, not here.
        /// </summary>
        public void StopPlayback()
        {
            isPlayingSong = false;
            // Removing a freshly built delegate works because delegates compare equal by target
            // and method; if it was never added, the removal does nothing.
            m_CursorRepositionDelegate -= new CursorRepositionDelegate(CursorReposition);
            if (waveOut != null)
            {
                waveOut.Stop();
            }
        }

        /// <summary>
        /// Chains the reader into a SampleChannel forced to stereo and then into a metering
        /// provider. The reader is kept in a field so CloseWaveOut can dispose it and
        /// OnPlaybackStopped can rewind it.
        /// </summary>
        private ISampleProvider CreateInputStream(Stream fileStream, string fileName)
        {
            this.audioFileReader = new AudioFileReader(fileStream, fileName);
            var sampleChannel = new SampleChannel(audioFileReader, true);
            // The volume delegate captures this particular channel, so it is valid only until
            // CloseWaveOut clears it.
            this.setVolumeDelegate = vol => sampleChannel.Volume = vol;
            return new MeteringSampleProvider(sampleChannel);
        }
        /// <summary>
        /// Always closes any previous device and reader first. That is why tsbtn_Play_Click calls
        /// this before CreateInputStream: calling it afterwards would dispose the newly built
        /// reader.
        /// </summary>
        void CreateWaveOut()
        {
            CloseWaveOut();
            int latency = 200;
            // Asks the selected output plugin for a device with 200 ms latency using function
            // callbacks.
            this.waveOut = SelectedOutputDevicePlugin.CreateDevice(latency, WaveCallbackStrategy.FunctionCallback, 0);

            // The handler is attached only to the new device; the old one was disposed in
            // CloseWaveOut.
            this.waveOut.PlaybackStopped += OnPlaybackStopped;
        }

        /// <summary>
        /// Detaches the cursor handler and reports any device error. When audioFileReader is null,
        /// none of the UI reset below runs, so the label and isPlayingSong keep their previous
        /// values.
        /// </summary>
        private void OnPlaybackStopped(object sender, StoppedEventArgs e)
        {
            m_CursorRepositionDelegate -= new CursorRepositionDelegate(CursorReposition);
            if (e.Exception != null)
            {
                MessageBox.Show(e.Exception.Message, "Playback Device Error");
            }

            if (this.audioFileReader != null)
            {
                // Rewinds the reader so the next resume starts from the beginning.
                this.audioFileReader.Position = 0;
                  pesgo1.PeAnnotation.Table.Text[0, 0] = "      Play";
                      // Restores the Play label in a dark blue, not the green that CreateChart
                      // uses.
                      pesgo1.PeAnnotation.Table.Color[0, 0] = Color.FromArgb(255, 0, 64, 128);
                      // Marks the first X-axis line annotation as unused so it is no longer drawn,
                      // and gives back the horizontal zoom that Play disabled.
                      pesgo1.PeAnnotation.Line.XAxisType[0] = LineAnnotationType.Unused;
                      pesgo1.PeUserInterface.Allow.Zooming = AllowZooming.Horizontal;
                isPlayingSong = false;
                if (m_streamProcessed != null)
                {
                    // Closes the processed or heterodyned stream built for this run; on the raw
                    // Ctrl path m_streamProcessed still refers to an earlier run's stream.
                    m_streamProcessed.Close();
                }
                // The refresh is queued to the UI thread, while the partial reinitialise, image
                // reset and invalidate run right away on the calling thread.
                this.BeginInvoke(new MethodInvoker(pesgo1.Refresh));
                pesgo1.PeFunction.PartialReinitialize();
                pesgo1.PeFunction.ResetImage(0, 0);
                pesgo1.Invalidate();
            }
        }

        /// <summary>
        /// Stops the device before disposing the reader so it is not pulling samples from a closed
        /// file, and disposes the device last. A second call finds both fields null and does
        /// nothing.
        /// </summary>
        void CloseWaveOut()
        {
            if (waveOut != null)
            {
                waveOut.Stop();
            }
            if (audioFileReader != null)
            {
                // this one really closes the file and ACM conversion
                audioFileReader.Dispose();
                // Cleared because it refers to the disposed channel; setVolumeDelegate is only
                // valid again after CreateInputStream.
                setVolumeDelegate = null;
                audioFileReader = null;
            }
            if (waveOut != null)
            {
                waveOut.Dispose();
                waveOut = null;
            }
        }

        /// <summary>
        /// Fills an unmanaged buffer of size bytes from m_AudioStream and loops the stream. When a
        /// read returns fewer bytes than asked, the stream is rewound and reading continues: with
        /// 4096 requested and 1000 left, 1000 come from the end and 3096 from the start.
        /// </summary>
        private void Filler(IntPtr data, int size)
        {
            // We need to read data from the file
            Byte[] bytes = new Byte[size];
            if (m_AudioStream != null)
            {
                int res = 0;
                while (res < size)
                {
                    int remains = size - res;
                    int datum = m_AudioStream.Read(bytes, res, remains);
                    if (datum < remains)
                        m_AudioStream.Position = 0;
                    res = res + datum;
                }

            }
            //initialize with 0
            else //if the stream isn't initialized
                for (int i = 0; i < bytes.Length; i++)
                    bytes[i] = 0;

            System.Runtime.InteropServices.Marshal.Copy(bytes, 0, data, size);
        }

        /// <summary>
        /// Shows a fixed, untranslated message for any media error.
        /// </summary>
        private void Player_MediaError(object pMediaObject)
        {
            MessageBox.Show("Cannot play media file.");
        }

        /// <summary>
        /// Works only while the chart is zoomed. It sets every sample whose X lies inside the zoom
        /// range, ends included, to zero in MyYData itself, then recomputes the statistics from the
        /// edited signal and redraws it. The edit is saved only through btn_saveRAZ_Click.
        /// </summary>
        private void btn_raz_Click(object sender, EventArgs e)
        {
            try
            {
                double Sum = 0;
                double TestSum = 0;
                int num = 0;
                double m_RMSMax = 0;
                double m_PeakMax = 0;
                double V_TestSum = 0;
                double trapezoidalSum = 0;
                double a_rms = 0;
                double a_peak = 0;
                double v_rms = 0;
                if (m_WaveFile == null)
                {
                    return;
                }
                if (MyYData == null)
                {
                    return;
                }
                // When the chart is not zoomed the handler does nothing and the save button stays
                // as it was.
                if (pesgo1.PeGrid.Zoom.Mode)
                {
                    for (int i = 0; i < MyYData.Length; i++)
                    {
                        if (MyXData[i] >= pesgo1.PeGrid.Zoom.MinX && MyXData[i] <= pesgo1.PeGrid.Zoom.MaxX)
                        {
                            // Zeroing happens before the sample is accumulated, so the blanked
                            // span adds nothing to the sums or the peak.
                            MyYData[i] = 0;
                        }
                        Sum += Math.Pow(MyYData[i], 2); // Sum Of Squares of All Signal Values
                        num++;
                        TestSum += Math.Pow(MyYData[i], 2);
                        // The block length is a quarter second of samples, for example 12000 at
                        // 48000 Hz. m_RMSMax is the largest RMS of a full block, and samples after
                        // the last full block don't count toward it.
                        if (num == (m_WaveFile.SampleRate * .25)) //250ms worth of data
                        {
                            TestSum /= num;
                            TestSum = Math.Sqrt(TestSum);
                            if (TestSum > m_RMSMax)
                            {
                                m_RMSMax = TestSum;
                            }
                            num = 0;
                            TestSum = 0;
                        }

                        // The peak is the largest absolute sample in the whole edited signal.
                        if (Math.Abs(MyYData[i]) > m_PeakMax)
                        {
                            m_PeakMax = Math.Abs(MyYData[i]);
                        }


                        if (!m_dynamicMeasurementNode.IsUltraSonic)
                        {
                            // Trapezoids between neighbouring samples, divided by the sample rate,
                            // build up a running integral of the acceleration. Samples 0.2 and 0.4
                            // at 1000 Hz add 0.0003, and each running value is squared into
                            // V_TestSum.
                            if (i < MyYData.Length - 1)//To check if it is the last data
                            {
                                double trapezoidal = (MyYData[i] + (MyYData[i + 1])) / 2.0;
                                trapezoidalSum += trapezoidal / m_WaveFile.SampleRate.Value;

                                //Integrating the Trapezoidal rule
                                V_TestSum += Math.Pow(trapezoidalSum, 2);
                            }
                        }
                    }

                    Sum /= MyYData.Length;
                    Sum = Math.Sqrt(Sum);
                    // V_TestSum holds Length-1 squared terms but is divided by the full length.
                    V_TestSum /= MyYData.Length; //Calculating the RMS of the Velocity
                    V_TestSum = Math.Sqrt(V_TestSum); //Calculating the RMS of the Velocity

                    // Converts to dB with 20·log10, so an RMS of 0.5 gives about -6.02 dB and an
                    // all-zero signal gives negative infinity. The two branches pass the four
                    // indicator arguments in different orders.
                    if (m_dynamicMeasurementNode.IsUltraSonic)
                    {
                        //calculate in dB
                        a_rms = 20 * Math.Log10(Sum);
                        m_RMSMax = 20 * Math.Log10(m_RMSMax);
                        a_peak = 20 * Math.Log10(m_PeakMax);
                        UpdateIndicatorValues(a_rms, m_RMSMax, a_peak, CrestFactor(a_rms, a_peak));
                    }
                    else
                    {
                        //Calculate in g
                        a_rms = MeasurementBusinessLogic.ConvertAccelerationValue(Sum, false);
                        a_peak = MeasurementBusinessLogic.ConvertAccelerationValue(m_PeakMax, false);
                        // Multiplying by 9.81 turns the integral from g·s into m/s, and by 1000
                        // into mm/s: 0.001 g·s becomes 9.81 mm/s.
                        v_rms = V_TestSum*9.81*1000;//mulitply by gravity and to convert in mm/s
                        v_rms = MeasurementBusinessLogic.ConvertVelocityValue(v_rms, false);
                        UpdateIndicatorValues(a_rms, a_peak, CrestFactor(a_rms, a_peak), v_rms);
                    }
                    LoadTimeDomain(MyYData, MyXData, m_dynamicMeasurementNode);
                    // The save button appears only after a blanking has run.
                    btn_saveRAZ.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown with a localised title and logged; MyYData may already be
                // partly zeroed.
                System.Windows.Forms.MessageBox.Show(ex.Message, _ResManager.GetString("String2", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Returns null when either input is null or the RMS is zero. Otherwise it returns peak
        /// over RMS rounded to two decimals.
        /// </summary>
        private double? CrestFactor(double? rms, double? peak)
        {
            if (peak != null && rms != null)
            {
                if (m_dynamicMeasurementNode.IsUltraSonic)
                {
                    // Ultrasonic inputs are in dB, so both are first turned back to linear and
                    // rounded to two decimals. An RMS of -50 dB gives 0.0032, which rounds to
                    // 0.00, so the result is null.
                    var rmsSrms = Convert.ToDouble(Math.Round(Convert.ToDecimal(Math.Pow(10, (double) rms/20)), 2));

                    if (rmsSrms == 0)
                        return null;

                    // RMS 20 dB gives 10 and peak 26 dB gives 19.95, so the ratio 1.995 rounds to
                    // even and returns 2.00.
                    return
                        Convert.ToDouble(Math.Round(Convert.ToDecimal(Convert.ToDouble(Math.Round(Convert.ToDecimal(Math.Pow(10, (double) peak/20)), 2))/rmsSrms), 2));
                }

                // Linear values are divided directly, so a peak of 1.5 over an RMS of 0.5 gives
                // 3.00.
                return rms == 0 ? (double?)null : Convert.ToDouble(Math.Round(Convert.ToDecimal(peak/rms), 2));
            }

            return null;
        }

        private void btn_saveRAZ_Click(object sender, EventArgs e)
        {
            // Stops playback before the wave file's stream is rewritten with the edited samples.
            StopPlayback();
            m_WaveFile.ModifyWaveFileStream(MyYData, m_dynamicMeasurementNode.IsUltraSonic, m_isManual, m_amplification);

            var measurementBusinessLogic = new MeasurementBusinessLogic(m_dynamicMeasurementNode);
            var measurement = measurementBusinessLogic.RetrieveMeasurement(Convert.ToInt32(m_WaveFile.MeasurementID));
            ((ExtendedMeasurement) measurement).AttachedWaveFile = m_WaveFile;

            measurementBusinessLogic.UpdateMeasurement(measurement);
        }
        private void btnBackToLiveTileView_Click(object sender, EventArgs e)
        {
             m_lifeTileViewForm.BackToLiveTileView();
        }

        private void btn_VelocityFFT_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Each edit button focuses and selects its text box so that typing replaces the whole
        /// value.
        /// </summary>
        private void btn_edit_marker1_Click(object sender, EventArgs e)
        {
            textBox_marker1_valueX.Focus();
            textBox_marker1_valueX.SelectAll();
        }

        private void btn_edit_marker2_Click(object sender, EventArgs e)
        {
            textBox_marker2_valueX.Focus();
            textBox_marker2_valueX.SelectAll();
        }

        private void btn_edit_marker3_Click(object sender, EventArgs e)
        {
            textBox_marker3_valueX.Focus();
            textBox_marker3_valueX.SelectAll();
        }

        private void btn_edit_delta1_Click(object sender, EventArgs e)
        {
            textBox_delta1_valueX.Focus();
            textBox_delta1_valueX.SelectAll();
        }

        private void btn_edit_deltaFreq_Click(object sender, EventArgs e)
        {
            textBox_deltaCursor_deltaT_value.Focus();
            textBox_deltaCursor_deltaT_value.SelectAll();
        }

        private void btn_edit_periodic1_Click(object sender, EventArgs e)
        {
            textBox_periodicCursor1_valueX.Focus();
            textBox_periodicCursor1_valueX.SelectAll();
        }

        private void btn_edit_periodicCursor_deltaT_Click(object sender, EventArgs e)
        {
            textBox_periodicCursor_deltaT_value.Focus();
            textBox_periodicCursor_deltaT_value.SelectAll();
        }
        private void tsbtn_BackToLiveTileView_Click(object sender, EventArgs e)
        {
            m_lifeTileViewForm.BackToLiveTileView();
        }

        private void tsbtn_AddMarker_Click(object sender, EventArgs e)
        {
            // A counter of 2 means no more markers are accepted, and the pending add is cancelled.
            if (m_markerCounter == 2)
            {
                MessageBox.Show(_ResManager.GetString("String16", BLShared.CurrentUICulture),
                    _ResManager.GetString("String17", BLShared.CurrentUICulture), MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                m_addingMarker = false;
            }
            else
            {
                // The dialog is disposed by hand because a form shown with ShowDialog is not
                // disposed when it closes.
                var cmntForm=new frmMarkerComments();
                cmntForm.ShowDialog();
                if (cmntForm.CommentAdded)
                {
                    // The label is M1 until the first marker is shown and M2 after that; a
                    // non-empty comment goes on a second line.
                    if (!m_markerOneShowed)
                        m_markerTxt = "M1";
                    else m_markerTxt = "M2";
                    if(cmntForm.Comment!=String.Empty)
                    {
                        m_markerTxt = m_markerTxt + "\n" + cmntForm.Comment;
                    }
                    // Only m_markerTxt and m_addingMarker are set here; nothing is drawn in this
                    // handler.
                    m_addingMarker = true;
                }
                cmntForm.Dispose();
            }
        }

        private void tsbtn_AddDeltaCursor_Click(object sender, EventArgs e)
        {
            // Only one delta cursor can be pending or shown at a time; the periodic cursor follows
            // the same rule below.
            if (!m_deltaCursorShowed)
                m_addingDeltaCursor = true;
        }

        private void tsbtn_AddPeriodicCursor_Click(object sender, EventArgs e)
        {
            if (!m_periodicCursorShowed)
                m_addingPeriodicCursor = true;
        }

        private void tsbtn_FreqDomainAccelerationFromTimeDomain_Click(object sender, EventArgs e)
        {
            m_lifeTileViewForm.SwitchFromTimeDomainToFrequencyDomainVibAcc();
        }
        
        /// <summary>
        /// Acts only when nothing is playing and a wave file is loaded; while playing, a click only
        /// redraws the chart. A paused device resumes and a playing one is left alone. Otherwise a
        /// new device and sample chain are built and playback starts.
        /// </summary>
        private void tsbtn_Play_Click(object sender, EventArgs e)
        {
            if (!isPlayingSong && m_WaveFile != null)
            {
                nbSamplesPlayed = 0;
                pesgo1.PeAnnotation.Table.Text[0, 0] = "      Stop";
                pesgo1.PeAnnotation.Table.Color[0, 0] = Color.FromArgb(255, 255, 0, 0);
                // Zoom is turned off for playback, and OnPlaybackStopped turns it back on.
                pesgo1.PeUserInterface.Allow.Zooming = AllowZooming.None;

                if (!SelectedOutputDevicePlugin.IsAvailable)
                {
                    System.Windows.Forms.MessageBox.Show("The selected output driver is not available on this system");
                    return;
                }

                if (this.waveOut != null)
                {
                    if (this.waveOut.PlaybackState == PlaybackState.Playing)
                    {
                        return;
                    }
                    else if (this.waveOut.PlaybackState == PlaybackState.Paused)
                    {
                        this.waveOut.Play();
                        return;
                    }
                }
                // we are in a stopped state

                ISampleProvider sampleProvider;
                try
                {
                    this.CreateWaveOut();
                }
                catch (Exception createException)
                {
                    System.Windows.Forms.MessageBox.Show(String.Format("{0}", createException.Message));
                    return;
                }
                try
                {
                    // Rewinds the source so each path below reads from the start.
                    m_WaveFile.WaveFileStream.Position = 0;
                    if (System.Windows.Forms.Control.ModifierKeys == Keys.Control)
                    {
                        // Holding Ctrl skips ProcessWaveFile: ultrasonic files above 32000 Hz are
                        // heterodyned, and everything else, including a null SampleRate, plays
                        // raw.
                        if (m_dynamicMeasurementNode.IsUltraSonic && m_WaveFile.SampleRate > 32000)
                        {
                            m_streamProcessed = DoHeterodyne(m_WaveFile);
                            sampleProvider = this.CreateInputStream(m_streamProcessed, m_WaveFile.WaveFileName);
                        }
                        else
                        {
                            sampleProvider = this.CreateInputStream(m_WaveFile.WaveFileStream, m_WaveFile.WaveFileName);
                        }
                    }
                    else
                    {
                        m_streamProcessed = ProcessWaveFile(m_WaveFile);
                        sampleProvider = this.CreateInputStream(m_streamProcessed, m_WaveFile.WaveFileName);
                    }
                }
                catch (Exception createException)
                {
                    System.Windows.Forms.MessageBox.Show(String.Format("{0}", createException.Message), "Error Loading File");
                    return;
                }
                try{
                   
                    // The handler must be added before Init, because Init receives the delegate
                    // value as it stands at that moment and delegates are immutable. StopPlayback
                    // and OnPlaybackStopped remove it again.
                    m_CursorRepositionDelegate += new CursorRepositionDelegate(CursorReposition);
                    this.waveOut.Init(sampleProvider, m_CursorRepositionDelegate, false);
                }
                catch (Exception createException)
                {
                    System.Windows.Forms.MessageBox.Show(String.Format("{0}", createException.Message), "Error Initializing Output");
                    return;
                }
                // setVolumeDelegate was just assigned by CreateInputStream; 1.0 is full volume.
                setVolumeDelegate(1.0f);
                isPlayingSong = true;
                waveOut.Play();


            }
            // Runs after every click, including the playing case, except when an earlier return
            // skips it.
            this.BeginInvoke(new MethodInvoker(pesgo1.Refresh));

            pesgo1.PeFunction.PartialReinitialize();
            pesgo1.PeFunction.ResetImage(0, 0);
            pesgo1.Invalidate();
        }
    }
}
