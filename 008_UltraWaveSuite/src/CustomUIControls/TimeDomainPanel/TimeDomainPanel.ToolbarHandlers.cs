/*
 * Handles the time-domain graph panel's toolbar, option, group-box, text-box and context-menu
 * events, working on the shared wave file (m_WaveFile), the sample arrays MyXData/MyYData and the
 * pesgo1 chart. Stop rewinds the wave stream, and the zero-out handler clears every sample inside
 * the zoom window before recomputing the RMS, peak, crest-factor and velocity indicators and
 * reloading the graph. The export handlers copy the whole wave stream, or for high-rate ultrasonic
 * data a heterodyned one, into a user-chosen file. CursorReposition moves the playback line and
 * pages the zoom window as samples are played. Each KeyDown handler records its key in
 * m_keyPressed, which the matching KeyPress filter reads, because WinForms raises KeyDown before
 * KeyPress.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using Infragistics.Win.UltraWinDataSource;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Login;
using NAudio.Wave;
using UltraWave_Suite.DomainGraphs;
using UltraWave_Suite.LiveTileView;

// Feature: Import from mda files
//Feature : Wave file import
using System.IO;
using System.Reflection;

namespace UltraWave_Suite.CustomUIControls.TimeDomainPanel
{
    public partial class TimeDomainPanel : UserControl
    {
        #region UI Event Handlers

        #region Play/Stop playback of the time domain signal
        #region tsbtn_Stop_MouseDown
        /// <summary>
        /// Only the left button shows the pressed image. MouseUp restores the normal image, and
        /// MouseLeave restores it for any button so a press dragged off the button does not stay
        /// drawn as pressed.
        /// </summary>
        private void tsbtn_Stop_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.tsbtn_Stop.Image = global::UltraWave_Suite.Properties.Resources.Stop_click_btn;
            }
        }
        #endregion

        #region tsbtn_Stop
        private void tsbtn_Stop_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.tsbtn_Stop.Image = global::UltraWave_Suite.Properties.Resources.Stop_normal_btn;
            }
        }
        #endregion

        #region tsbtn_Stop
        private void tsbtn_Stop_MouseLeave(object sender, EventArgs e)
        {
            this.tsbtn_Stop.Image = global::UltraWave_Suite.Properties.Resources.Stop_normal_btn;
        }
        #endregion

        #region tsbtn_Play_MouseDown
        /// <summary>
        /// Unlike the Stop handlers, the Play image handlers do not check which mouse button was
        /// used, so any button swaps the image.
        /// </summary>
        private void tsbtn_Play_MouseDown(object sender, MouseEventArgs e)
        {
            this.tsbtn_Play.Image = global::UltraWave_Suite.Properties.Resources.Play_click_btn;
        }
        #endregion

        #region tsbtn_Play_MouseUp
        private void tsbtn_Play_MouseUp(object sender, MouseEventArgs e)
        {
            this.tsbtn_Play.Image = global::UltraWave_Suite.Properties.Resources.Play_normal_btn;
        }
        #endregion

        #region tsbtn_Play_MouseLeave
        /// <summary>
        /// Restores the normal image when the pointer leaves, whether or not a button is still
        /// held.
        /// </summary>
        private void tsbtn_Play_MouseLeave(object sender, EventArgs e)
        {
            this.tsbtn_Play.Image = global::UltraWave_Suite.Properties.Resources.Play_normal_btn;
        }
        #endregion
        #endregion

        #region Stop button
        /// <summary>
        /// Playback is stopped before the stream is rewound, and the rewind to position 0 makes the
        /// next playback start from the first byte again.
        /// </summary>
        private void tsbtn_Stop_Click(object sender, EventArgs e)
        {
            this.StopPlayback();

            // Put the pointer of the stream in the position 0.
            this.m_WaveFile.WaveFileStream.Position = 0;


            // When stoping, display "Play" on the graph
            pesgo1.PeAnnotation.Table.Text[0, 0] = "      Play";
            pesgo1.PeAnnotation.Table.Color[0, 0] = System.Drawing.Color.FromArgb(0xFF,0x00,0x40,0x80);
            // Once playback is stopped the user may zoom again, but only along the X axis.
            pesgo1.PeUserInterface.Allow.Zooming = Gigasoft.ProEssentials.Enums.AllowZooming.Horizontal;

        }
        #endregion

        #region tsbtn_FreqDomainVelocityFromTimeDomain_Click
        private void tsbtn_FreqDomainVelocityFromTimeDomain_Click(object sender, EventArgs e)
        {
            m_lifeTileViewForm.SwitchFromTimeDomainToFrequencyDomainVibVelo();
        }
        #endregion

        #region radbtn_allValues_CheckedChanged
        /// <summary>
        /// The handler runs both when this button becomes checked and when it becomes unchecked.
        /// Only the checked case swaps in the all-sample peak list; either way the annotations are
        /// redrawn from whatever list is current.
        /// </summary>
        private void radbtn_allValues_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radbtn_allValues.Checked)
            {
                this.radbtn_positiveValues.Checked = false;
                m_highestPeaksArray = m_highestPeaksInAllSamplesArray;
            }

            // Passes whether all values are selected, so the peak display follows the chosen mode.
            this.ShowHighestPeakValues(this.radbtn_allValues.Checked);

            //Draw an annotation on the 10 highest peaks
            for (int i = 0; i < m_highestPeaksArray.Count(); i++)
            {
                // Peak numbers start at 1 while annotation slots start at m_highestPeakIndex. For
                // example, with m_highestPeakIndex 5, peak #1 goes in slot 5 and peak #2 in slot
                // 6, so the peaks never overwrite each other or the lower slots.
                this.DrawHighPeakAnnotation("#" + (i + 1).ToString(), m_highestPeaksArray[i].X, m_highestPeaksArray[i].Y, this.m_highestPeakIndex + i);
            }
            this.pesgo1.PeFunction.ReinitializeResetImage();
            // The chart is rebuilt first, and the refresh is queued through BeginInvoke so it runs
            // after this event handler returns.
            this.BeginInvoke(new MethodInvoker(this.pesgo1.Refresh));
        }
        #endregion

        #region radbtn_positiveValues_CheckedChanged
        /// <summary>
        /// Mirrors the all-values handler but selects the peaks found among positive samples only.
        /// </summary>
        private void radbtn_positiveValues_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radbtn_positiveValues.Checked)
            {
                this.radbtn_allValues.Checked = false;
                m_highestPeaksArray = m_highestPeaksInPositiveSamplesArray;
            }

            // This passes the all-values button's state, which is false once this button has been
            // checked and has unchecked the other one.
            this.ShowHighestPeakValues(this.radbtn_allValues.Checked);

            //Draw an annotation on the 10 highest peaks
            for (int i = 0; i < m_highestPeaksArray.Count(); i++)
            {
                this.DrawHighPeakAnnotation("#" + (i + 1).ToString(), m_highestPeaksArray[i].X, m_highestPeaksArray[i].Y, this.m_highestPeakIndex + i);
            }
            this.pesgo1.PeFunction.ReinitializeResetImage();
            this.BeginInvoke(new MethodInvoker(this.pesgo1.Refresh));
        }
        #endregion

        #region ultraExpandableGroupBox_highestPeaks_ExpandedStateChanged
        /// <summary>
        /// Collapsing shrinks the host panel to the group box's collapsed height. Expanding
        /// restores the fixed m_panelHighestPeaksHeight, which this handler never updates.
        /// </summary>
        private void ultraExpandableGroupBox_highestPeaks_ExpandedStateChanged(object sender, EventArgs e)
        {
            if (!this.ultraExpandableGroupBox_highestPeaks.Expanded)
            {
                this.panel_highestPeaks.Height = this.ultraExpandableGroupBox_highestPeaks.Height;
            }
            else
            {
                this.panel_highestPeaks.Height = this.m_panelHighestPeaksHeight;
            }
        }
        #endregion

        #region ultraExpandableGroupBox_indicators_Collapsed
        /// <summary>
        /// Unlike the highest-peaks box, the current panel height is saved just before collapsing,
        /// so expanding returns to whatever size the panel had last.
        /// </summary>
        private void ultraExpandableGroupBox_indicators_ExpandedStateChanged(object sender, EventArgs e)
        {
            if (!this.ultraExpandableGroupBox_indicators.Expanded)
            {
                this.m_panelIndicatorsHeigth = this.panel_indicators.Height;
                this.panel_indicators.Height = this.ultraExpandableGroupBox_indicators.Height;
            }
            else
            {
                this.panel_indicators.Height = this.m_panelIndicatorsHeigth;
            }
        }
        #endregion

        #region tsbtn_raz_Click
        /// <summary>
        /// Zeroes the samples inside the current zoom window and recomputes all indicators over the
        /// whole signal. It does nothing unless a wave file and Y data exist and the chart is
        /// zoomed. MyXData is indexed in step with MyYData, so it must be at least as long.
        /// </summary>
        private void tsbtn_raz_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_WaveFile != null)
                {
                    if (this.MyYData != null)
                    {
                        // These are nullable so the ultrasonic branch can turn a zero result into
                        // null instead of taking the log of zero.
                        double? totalSumOfSquare = 0;
                        double sumOfSquare = 0;
                        int count = 0;
                        double? averageRMS = 0;
                        double? peakAmplitude = 0;
                        double velocity = 0;
                        double integratedValue = 0;

                        // Verify if we are in zoom mode                       
                        if (this.pesgo1.PeGrid.Zoom.Mode)
                        {
                            List<double> peVelocityValuesList = new List<double>();
                            List<double> velocityValuesList = new List<double>();

                            // We don't know the very first position in the wav file so initalizing the first value to 0.
                            // This will have no impact on the overall accuracy of the measurement. Most waves will be periodic with average zero so this will not have much impact.
                            // Instead we would miss a significant amount of wave if we took into account the first data point

                            // Algorithm to find the velocity from the acceleration samples.
                            //  
                            // Ut = Ut-1 + (Mt-1 + Mt) / 2
                            velocityValuesList.Add(0d);

                            Double thirdPartElapsedValue = 0;
                            int i;
                            // A single pass zeroes the zoomed samples and gathers the squares, the
                            // windowed RMS, the peak and the velocity integral. The zeroing
                            // happens before each sample is measured, so the indicators describe
                            // the edited signal.
                            for (i = 0; i < MyYData.Length; i++)
                            {
                                // Reset to zero the samples within the zoomed range
                                if (this.MyXData[i] >= this.pesgo1.PeGrid.Zoom.MinX && this.MyXData[i] <= this.pesgo1.PeGrid.Zoom.MaxX)
                                {
                                    // The zoom bounds are inclusive, and the array is changed in
                                    // place, so the edit persists in MyYData and is what gets
                                    // reloaded below.
                                    this.MyYData[i] = 0;
                                }

                                // Used to compute the overall RMS value
                                totalSumOfSquare += Math.Pow(this.MyYData[i], 2);

                                count++;
                                sumOfSquare += Math.Pow(MyYData[i], 2);
                                // RMS is computed on windows of a quarter of the sample rate to smooth the values

                                if (count == (this.m_WaveFile.SampleRate * 0.25))
                                {
                                    sumOfSquare /= count;

                                    // Calculate de RMS
                                    sumOfSquare = Math.Sqrt(sumOfSquare);

                                    // Register the current RMS value as the peak RMS, only if it is higher than the previous one
                                    if (sumOfSquare > averageRMS)
                                    {
                                        averageRMS = sumOfSquare;
                                    }
                                    // Resetting count starts the next window. sumOfSquare is not
                                    // cleared here, so it still holds the previous window's RMS
                                    // when the next window begins.
                                    count = 0;
                                }

                                // Register the current value as the Peak, only if it is higher than the previous one
                                if (Math.Abs(MyYData[i]) > peakAmplitude)
                                {
                                    // The peak is the largest absolute sample, so negative swings
                                    // count as much as positive ones.
                                    peakAmplitude = (double)Math.Abs(MyYData[i]);
                                }

                                // only calculate the velocity values if the measurement type is not UltraSonic
                                if (!m_dynamicMeasurementNode.IsUltraSonic)
                                {

                                    // Do not execute if it the last item of the array

                                    if (i < (MyYData.Length - 1))
                                    {
                                        // The elapsed time is: ((Mt-1 + Mt) x 0.5) / sample rate
                                        double elapsedSeconds = (( 0.5 * (MyYData[i] + MyYData[i + 1])) ) / this.m_WaveFile.SampleRate.Value;
                                        // Add the elapsed time to the values list
                                        peVelocityValuesList.Add(elapsedSeconds);
                                        integratedValue += elapsedSeconds;
                                        velocityValuesList.Add(integratedValue);
                                        // This sums the running integral values so that their mean
                                        // can be taken below.
                                        thirdPartElapsedValue += integratedValue;
                                    }
                                }
                            }

                            // We don't know the very last actual value in the wav file, so inserting 0 for the same reason we inserted 0 for the first value
                            peVelocityValuesList.Add(0d);



                            // First calculate the average elapsed values used to calculated the average velocity
                            Double average = thirdPartElapsedValue / MyYData.Length;

                            // For every items in the list, subtract its element to the average and calculate the square value.
                            for (int j = 0; j < velocityValuesList.Count; j++)
                            {
                                velocityValuesList[j] = velocityValuesList[j] - average;
                                // Continuing the example, the deviations are -0.5, 0 and 0.5 and
                                // their squares sum to 0.5. Divided by 3 and square-rooted this
                                // gives about 0.408, the RMS of the velocity about its mean.
                                velocity += Math.Pow(velocityValuesList[j], 2);
                            }

                            // Divide by the length of the array

                            totalSumOfSquare /= (double)MyYData.Length;


                            // Generate the RMS
                            totalSumOfSquare = Math.Sqrt(Convert.ToDouble(totalSumOfSquare));

                            velocity /= MyYData.Length;
                            velocity = Math.Sqrt(velocity);

                            // Ultrasonic values are shown in decibels as 20·log10 of the linear
                            // value, so an RMS of 0.1 becomes -20. Zero or null results become
                            // null because the log of zero is undefined.
                            if (m_dynamicMeasurementNode.IsUltraSonic)
                            {
                                // Convert RMS
                                if (totalSumOfSquare != null && totalSumOfSquare != 0)
                                    totalSumOfSquare = 20 * Math.Log10(Convert.ToDouble(totalSumOfSquare));
                                else
                                    totalSumOfSquare = null;

                                if (averageRMS != null && averageRMS != 0)
                                    averageRMS = 20 * Math.Log10(Convert.ToDouble(averageRMS));
                                else
                                    averageRMS = null;

                                if (peakAmplitude != null && peakAmplitude != 0)
                                    peakAmplitude = 20 * Math.Log10(Convert.ToDouble(peakAmplitude));
                                else
                                    peakAmplitude = null;

                                // The ultrasonic call passes overall RMS, the maximum windowed
                                // RMS, peak and crest factor, while the vibration call below
                                // passes RMS, peak, crest factor and velocity. The argument order
                                // therefore differs between the two branches.
                                this.UpdateIndicatorValues(totalSumOfSquare, averageRMS, peakAmplitude, this.CrestFactor(totalSumOfSquare, peakAmplitude));
                            }
                            else
                            {
                                totalSumOfSquare = MeasurementBusinessLogic.ConvertAccelerationValue(Convert.ToDouble(totalSumOfSquare), false); 
                                peakAmplitude = MeasurementBusinessLogic.ConvertAccelerationValue(Convert.ToDouble(peakAmplitude), false);
                                // The velocity RMS is scaled by 9810 before the unit conversion is
                                // applied.
                                velocity = velocity * 9810;
                                velocity = MeasurementBusinessLogic.ConvertVelocityValue(velocity, false);
                                
                                this.UpdateIndicatorValues(totalSumOfSquare, peakAmplitude, this.CrestFactor(totalSumOfSquare, peakAmplitude), velocity);
                            }

                            // Redraws the graph from the edited arrays and marks the signal as
                            // changed but not yet saved.
                            this.LoadTimeDomain(this.MyYData, this.MyXData, this.m_dynamicMeasurementNode);
                            this.m_unsavedModifiedTimeSignal = true;
                        }

                    }
                }
            }
            catch (Exception e1)
            {
                // Any failure during the calculation is shown to the user with a resource-string
                // title and also logged, instead of being rethrown.
                MessageBox.Show(e1.Message, this._ResManager.GetString("String2", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(e1.Message, Log.Level.Error);
            }
        }
        #endregion

        #region tsbtn_FreqDomainUSFromTimeDomain_Click

        private void tsbtn_FreqDomainUSFromTimeDomain_Click(object sender, EventArgs e)
        {
            this.m_lifeTileViewForm.SwitchFromTimeDomainToFrequencyDomainUS();
        }
        #endregion

        #region tsbtn_ExportWav_Click
        /// <summary>
        /// Writes the raw wave stream unchanged to a file chosen by the user. The user must hold
        /// write rights and a stream must be loaded.
        /// </summary>
        private void tsbtn_ExportWav_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                {
                    return;
                }

                if (this.m_WaveFile.WaveFileStream == null)
                {
                    return;
                }
                Stream waveStreamAcc = this.m_WaveFile.WaveFileStream;
                if (waveStreamAcc != null)
                {
                    this.saveFileDialog1.Filter = "Wave Files (*.wav)|*.wav";
                    DialogResult dialogResult = this.saveFileDialog1.ShowDialog();
                    if (dialogResult == DialogResult.OK && this.saveFileDialog1.FileName != string.Empty)
                    {
                        string fileName = this.saveFileDialog1.FileName.ToString();

                        // The stream is rewound so the copy starts at the header. Afterwards its
                        // position is left wherever the read stopped, until something such as Stop
                        // rewinds it again.
                        waveStreamAcc.Position = 0;
                        // The whole stream is read into one array, and Length is cast to int, so
                        // the stream must fit into a single array.
                        byte[] bytes = new byte[waveStreamAcc.Length];
                        waveStreamAcc.Read(bytes, 0, (int)waveStreamAcc.Length);
                        // FileMode.Create overwrites any existing file with the same name.
                        FileStream waveFileStreamAccToSend = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                        waveFileStreamAccToSend.Write(bytes, 0, (int)waveStreamAcc.Length);
                        waveFileStreamAccToSend.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                // Unlike the zero-out handler, errors here are rethrown wrapped with the panel and
                // method name rather than shown.
                throw new GARRALIAException(ex.Message, "TimeDomainPanel", "tstbn_ExportWav_Click(object sender, EventArgs e)");
            }
        }
        #endregion

        #region tsbtn_ExportHeterodynWav_Click
        /// <summary>
        /// Same as the raw export, except that ultrasonic recordings sampled above 32000 Hz are
        /// first passed through DoHeterodyne. Any other recording, including one whose nullable
        /// SampleRate is null, is exported unchanged.
        /// </summary>
        private void tsbtn_ExportHeterodynWav_Click(object sender, EventArgs e)
        {
            try
            {

                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                {
                    return;
                }

                if (this.m_WaveFile.WaveFileStream == null)
                {
                    return;
                }
                Stream waveStreamAcc = null;
                if ((this.m_dynamicMeasurementNode.IsUltraSonic == true) && (this.m_WaveFile.SampleRate > 32000))
                {
                    waveStreamAcc = this.DoHeterodyne(this.m_WaveFile);
                }
                else
                {
                    waveStreamAcc = this.m_WaveFile.WaveFileStream;
                }
                if (waveStreamAcc != null)
                {
                    this.saveFileDialog1.Filter = "Wave Files (*.wav)|*.wav";
                    DialogResult dialogResult = this.saveFileDialog1.ShowDialog();
                    if (dialogResult == DialogResult.OK && this.saveFileDialog1.FileName != string.Empty)
                    {
                        string fileName = this.saveFileDialog1.FileName.ToString();

                        waveStreamAcc.Position = 0;
                        byte[] bytes = new byte[waveStreamAcc.Length];
                        waveStreamAcc.Read(bytes, 0, (int)waveStreamAcc.Length);
                        FileStream waveFileStreamAccToSend = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                        waveFileStreamAccToSend.Write(bytes, 0, (int)waveStreamAcc.Length);
                        waveFileStreamAccToSend.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "TimeDomainPanel", "tsbtn_ExportHeterodynWav_Click(object sender, EventArgs e)");
            }
        }
        #endregion

        #region Event Handlers to update the playing cursor

        #region CursorReposition
        /// <summary>
        /// Moves the playback cursor by samplesRead and is ignored when nothing is playing. The
        /// cursor is line annotation slot 0.
        /// </summary>
        private void CursorReposition(double samplesRead)
        {
            if (!this.isPlayingSong)
            {
                return;
            }

            double conversionFactor = this.realPointsec;

            this.nbSamplesPlayed += samplesRead;
            if (this._SampleRate > 32000)
            {

                // Above 32000 Hz the factor is rescaled by the ratio to 32000. For example, at
                // 64000 Hz with realDatalength 1000 and secs 10, the factor is 10 / (1000 / 2) =
                // 0.02 per played sample.
                conversionFactor = ((this.secs / (this.realDatalength / (this._SampleRate / 32000))));
            }
            // Set the current position
            double xValue = this.nbSamplesPlayed * conversionFactor;
            this.pesgo1.PeAnnotation.Line.XAxis[0] = xValue;
            this.pesgo1.PeAnnotation.Line.XAxisColor[0] = Color.LimeGreen;
            this.pesgo1.PeAnnotation.Line.XAxisType[0] = Gigasoft.ProEssentials.Enums.LineAnnotationType.MediumSolid;

            // While zoomed, the view follows the cursor once it passes MaxX. Control.MouseButtons
            // is checked so the view is only changed when no mouse button is held, which leaves a
            // user's drag undisturbed.
            if (this.pesgo1.PeGrid.Zoom.Mode)
            {
                bool recenter = false;
                if (xValue > this.pesgo1.PeGrid.Zoom.MaxX)
                {
                    recenter = true;
                }
                if (MouseButtons == MouseButtons.None)
                {
                    double delta = this.pesgo1.PeGrid.Zoom.MaxX - this.pesgo1.PeGrid.Zoom.MinX;
                    // A window narrower than 1 X unit slides so the cursor sits at its right edge.
                    // In that case the axis is hidden and slots 1 and 2 label the window's left
                    // and right limits, with each X value divided by _SampleRate and printed to 6
                    // decimals.
                    if (delta < 1)
                    {
                        if (recenter)
                        {
                            this.pesgo1.PeGrid.Zoom.MaxX = xValue;
                            this.pesgo1.PeGrid.Zoom.MinX = xValue - delta;
                        }
                        // Hide the x-axis and show the limits as annotations
                        this.pesgo1.PeGrid.Option.ShowXAxis = Gigasoft.ProEssentials.Enums.ShowAxis.Empty;
                        this.pesgo1.PeAnnotation.Line.XAxisType[0] = Gigasoft.ProEssentials.Enums.LineAnnotationType.NoAnnotation;

                        this.pesgo1.PeAnnotation.Line.XAxis[1] = xValue - delta;
                        this.pesgo1.PeAnnotation.Line.XAxisType[1] = Gigasoft.ProEssentials.Enums.LineAnnotationType.GridTick;
                        this.pesgo1.PeAnnotation.Line.XAxisText[1] = ("|h" + ((xValue - delta) / _SampleRate).ToString("F6")).ToString();

                        this.pesgo1.PeAnnotation.Line.XAxis[2] = xValue;
                        this.pesgo1.PeAnnotation.Line.XAxisType[2] = Gigasoft.ProEssentials.Enums.LineAnnotationType.GridTick;
                        this.pesgo1.PeAnnotation.Line.XAxisText[2] = ("|h" + (xValue / _SampleRate).ToString("F6")).ToString();
                        this.pesgo1.PeAnnotation.Line.BottomMargin = "";
                    }
                    else
                    {
                        // A wider window pages forward so the cursor becomes its left edge. The
                        // axis is shown again and the limit annotations from slot 1 onwards are
                        // cleared.
                        if (recenter)
                        {
                            this.pesgo1.PeGrid.Zoom.MaxX = (xValue + delta);
                            this.pesgo1.PeGrid.Zoom.MinX = xValue;
                        }
                        this.pesgo1.PeGrid.Option.ShowXAxis = Gigasoft.ProEssentials.Enums.ShowAxis.All;
                        this.pesgo1.PeAnnotation.Line.XAxis.Clear(1);
                        this.pesgo1.PeAnnotation.Line.XAxisType.Clear(1);
                        this.pesgo1.PeAnnotation.Line.XAxisText.Clear(1);
                        this.pesgo1.PeAnnotation.Line.XAxisType[0] = Gigasoft.ProEssentials.Enums.LineAnnotationType.MediumThinSolid;
                        this.pesgo1.PeAnnotation.Line.BottomMargin = "";
                    }
                }
            }

            // Invalidate only queues a repaint, so frequent calls during playback do not force an
            // immediate redraw each time.
            this.pesgo1.Invalidate();
        }
        #endregion

        #endregion
        #endregion

        #region TextBox Validations:
        #region Only digits and a single decimal separator are allowed
        #region textBox_periodicCursor_deltaT_value_KeyPress
        /// <summary>
        /// Accepts digits and one decimal separator, either '.' or ',', which covers both culture
        /// styles. Control characters pass only if the key recorded by KeyDown was Backspace, Enter
        /// or Escape.
        /// </summary>
        private void textBox_periodicCursor_deltaT_value_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
            {
                if ((this.m_keyPressed != Keys.Back) && (this.m_keyPressed != Keys.Enter) && (this.m_keyPressed != Keys.Escape))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    // A separator is rejected if the text already holds either kind of separator,
                    // so "1.5" cannot become "1.5,".
                    if ((sender as TextBox).Text.Contains('.') || (sender as TextBox).Text.Contains(','))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if (!Char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        #endregion 
        #endregion

        #region textBox_periodicCursor_deltaT_value_KeyDown
        /// <summary>
        /// All KeyDown handlers write to the same m_keyPressed field. Because KeyDown precedes
        /// KeyPress for the same keystroke, the KeyPress filter always sees the key just pressed.
        /// </summary>
        private void textBox_periodicCursor_deltaT_value_KeyDown(object sender, KeyEventArgs e)
        {
            this.m_keyPressed = e.KeyCode;
        }
        #endregion

        #region textBox_periodicCursor1_valueX_KeyDown
        private void textBox_periodicCursor1_valueX_KeyDown(object sender, KeyEventArgs e)
        {
            this.m_keyPressed = e.KeyCode;
        }
        #endregion

        #region textBox_deltaCursor_deltaT_value_KeyDown
        private void textBox_deltaCursor_deltaT_value_KeyDown(object sender, KeyEventArgs e)
        {
            this.m_keyPressed = e.KeyCode;
        }
        #endregion

        #region textBox_delta1_valueX_KeyDown
        private void textBox_delta1_valueX_KeyDown(object sender, KeyEventArgs e)
        {
            this.m_keyPressed = e.KeyCode;
        }
        #endregion

        #region textBox_marker3_valueX_KeyDown
        private void textBox_marker3_valueX_KeyDown(object sender, KeyEventArgs e)
        {
            this.m_keyPressed = e.KeyCode;
        }
        #endregion

        #region textBox_marker2_valueX_KeyDown
        private void textBox_marker2_valueX_KeyDown(object sender, KeyEventArgs e)
        {
            this.m_keyPressed = e.KeyCode;
        }
        #endregion

        #region textBox_marker1_valueX_KeyDown
        private void textBox_marker1_valueX_KeyDown(object sender, KeyEventArgs e)
        {
            this.m_keyPressed = e.KeyCode;
        }
        #endregion

        #region Only digits and a single decimal separator are allowed

        #region textBox_periodicCursor1_valueX_KeyPress
        /// <summary>
        /// Same digit and separator filter as the deltaT box, but Backspace is the only control key
        /// allowed, so Enter and Escape characters are swallowed here.
        /// </summary>
        private void textBox_periodicCursor1_valueX_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
            {
                if ((this.m_keyPressed != Keys.Back))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    if ((sender as TextBox).Text.Contains('.') || (sender as TextBox).Text.Contains(','))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if (!Char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        #endregion

        #region textBox_deltaCursor_deltaT_value_KeyPress
        /// <summary>
        /// Identical to the periodic deltaT filter: Backspace, Enter and Escape are allowed as
        /// control keys.
        /// </summary>
        private void textBox_deltaCursor_deltaT_value_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
            {
                if ((this.m_keyPressed != Keys.Back) && (this.m_keyPressed != Keys.Enter) && (this.m_keyPressed != Keys.Escape))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    if ((sender as TextBox).Text.Contains('.') || (sender as TextBox).Text.Contains(','))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if (!Char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        #endregion

        #region textBox_delta1_valueX_KeyPress
        /// <summary>
        /// Only Backspace is allowed among control keys, as in the other X-value boxes.
        /// </summary>
        private void textBox_delta1_valueX_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
            {
                if ((this.m_keyPressed != Keys.Back))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    if ((sender as TextBox).Text.Contains('.') || (sender as TextBox).Text.Contains(','))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if (!Char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        #endregion

        #region textBox_marker3_valueX_KeyPress
        private void textBox_marker3_valueX_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
            {
                if ((this.m_keyPressed != Keys.Back))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    if ((sender as TextBox).Text.Contains('.') || (sender as TextBox).Text.Contains(','))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if (!Char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        #endregion

        #region textBox_marker2_valueX_KeyPress
        private void textBox_marker2_valueX_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
            {
                if ((this.m_keyPressed != Keys.Back))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    if ((sender as TextBox).Text.Contains('.') || (sender as TextBox).Text.Contains(','))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if (!Char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        #endregion

        #region textBox_marker1_valueX_KeyPress
        private void textBox_marker1_valueX_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
            {
                if ((this.m_keyPressed != Keys.Back))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    if ((sender as TextBox).Text.Contains('.') || (sender as TextBox).Text.Contains(','))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if (!Char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        #endregion 

        #endregion
        #endregion

        #region ShowLoading
        /// <summary>
        /// Lays the panel out for its current mode, then hides the chart behind the loading
        /// picture.
        /// </summary>
        public void ShowLoading()
        {
            if (this.m_isShowedAsWidget)
                this.ShowAsWidget();
            else
                this.ShowAsFull();
            
            this.pesgo1.Visible = false;
            this.ultraPictureBox1.Enabled = true;
            this.ultraPictureBox1.Visible = true;
            try
            {
                // BeginInvoke fails when the control has no window handle yet. Such errors are
                // silently ignored so that showing the loading state never throws.
                if (!this.IsDisposed)
                    this.BeginInvoke(new MethodInvoker(this.Refresh));
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region HideLoading
        public void HideLoading()
        {
            try
            {
                if (!this.IsDisposed)
                {
                    // The picture box is hidden asynchronously, but the chart is shown through a
                    // blocking Invoke, so the chart is already visible when this method returns.
                    // The full refresh is queued afterwards.
                    this.ultraPictureBox1.BeginInvoke(new MethodInvoker(delegate() { this.ultraPictureBox1.Visible = false; }));
                    this.pesgo1.Invoke(new MethodInvoker(delegate() { this.pesgo1.Visible = true; }));
                    this.BeginInvoke(new MethodInvoker(this.Refresh));
                }

            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.Message + ": Module Name - TimeDomainPanel" + " : FunctionName - HideLoading", Log.Level.Error);
            }
        }
        #endregion

        #region StopLoading
        /// <summary>
        /// Unlike HideLoading, this sets visibility directly without marshalling, so it must be
        /// called on the UI thread.
        /// </summary>
        public void StopLoading()
        {
            this.ultraPictureBox1.Visible = false;
            this.pesgo1.Visible = true;
        }
        #endregion

        #region ShowAsWidget

        #region ShowAsWidget
        public void ShowAsWidget()
        {
            // Zeroing the first row's height and the second column's width hides those cells,
            // leaving the compact widget layout.
            this.tableLayoutPanel1.RowStyles[0].Height = 0;
            this.tableLayoutPanel1.ColumnStyles[1].Width = 0;
            m_isShowedAsWidget = true;
            // The loading picture is repositioned after the layout shrinks, so it is placed using
            // the widget-sized area.
            this.SetLoadingPicturePosition();
            this.tableLayoutPanel1.Visible = true;
        }
        #endregion
        #endregion
        
        /// <summary>
        /// The context-menu removals pass true, so the cursor is also deleted from storage and the
        /// chart is redrawn at once.
        /// </summary>
        private void removeMarker1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.RemoveMarker1(true);
        }

        private void removeMarker2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.RemoveMarker2(true);
        }

        private void removeDeltaCursorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.RemoveDeltaCursors(true);
        }

        private void removePeriodicCursorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.RemovePeriodicCursors(true);
        }

        private void removeBearingCursorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.RemoveBearingCursors(true);
        }

        #region RemoveMarker1
        /// <summary>
        /// Does nothing if marker 1 is not shown. userAction controls whether the stored cursor is
        /// deleted and the chart redrawn here; when it is false, the caller is left to redraw.
        /// </summary>
        private void RemoveMarker1(bool userAction)
        {
            if (this.m_markerOneShowed)
            {
                // The marker's line annotation slot is moved to -999 rather than removed, so
                // m_marker1Index stays valid for later reuse.
                this.pesgo1.PeAnnotation.Line.XAxis[m_marker1Index] = -999;

                if (userAction)
                {
                    DomainGraphBusinessLogic domainGraphBL = new DomainGraphBusinessLogic();
                    // The stored marker is identified by the wave file's category and measurement
                    // IDs plus the time-domain marker type and the marker-one subtype.
                    domainGraphBL.DeleteGraphCursor(Convert.ToInt32(this.m_WaveFile.CategoryID), Convert.ToInt32(this.m_WaveFile.MeasurementID), DomainGraphBusinessLogic.DomainGraphs.TimeDomain, DomainGraphBusinessLogic.CursorTypes.Marker_TWF, DomainGraphBusinessLogic.CursorSubTypes.Marker_One);

                    this.pesgo1.PeFunction.ReinitializeResetImage();
                    this.pesgo1.Refresh();
                }

                this.m_markerOneShowed = false;
                // Marker 1's coordinates are expected to be the first entry of m_markersCoord.
                this.m_markersCoord.RemoveAt(0);
                this.vertLinesIndex.Remove("M1");
                this.m_markerCounter--;
                this.ultraLabel_marker1_label.Visible = false;
                this.textBox_marker1_valueX.Visible = false;
                this.ultraLabel_marker1_unit_X.Visible = false;
                this.label_marker1_valueY.Visible = false;
                this.ultraLabel_marker1_unit_Y.Visible = false;
                this.btn_edit_marker1.Visible = false;
                this.ultraLabel_markerLine1.Visible = false;

                // The markers group box collapses only when marker 2 is also hidden, so it stays
                // open while any marker is still displayed.
                if (!this.m_markerTwoShowed)
                {
                    this.ultraExpandableGroupBox_markers.Expanded = false;
                }
            }
        }
        #endregion

    }
}
