/*
 * Builds an audible version of a recorded waveform and handles the time-domain chart, its worker
 * threads and the bearing-cursor and RPM controls. DoHeterodyne reads 16-bit samples from the wave
 * stream, multiplies each by a sine at the measurement's resonant frequency, passes the result
 * through the four-section biquad cascade in IIRFilterBiquadForm1, keeps every Nth sample and
 * wraps the result in a new WAV header. The Load_coeff methods fill the coefficient arrays and
 * clear the filter registers that the cascade then updates in place, so a set must be loaded
 * before each stream is filtered. The cursor menu handlers go through CanAddBearingCursor and then
 * arm a pending bearing cursor. The RPM combo box events redraw the shown cursors whenever a new
 * speed is chosen.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using System.IO;
using System.Data;
using System.Resources;
using System.Drawing;

using UltraWave_Suite.Base_Classes;
using CheckInstall.Base_Classes.License;
using UltraWave_Suite.Measurement;
using System.ComponentModel;
using CursorSubTypes = UltraWave_Suite.DomainGraphs.DomainGraphBusinessLogic.CursorSubTypes;

namespace UltraWave_Suite.CustomUIControls.TimeDomainPanel
{
	/// <summary>
	/// this form is used to view waveforms
	/// </summary>
	public partial class TimeDomainPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Configures pesgo1 for line plots with dotted grid lines, zooming on both axes,
		/// mouse-drag scrolling, a one-line legend, Direct3D rendering with anti-aliasing, and
		/// black text.
		/// </summary>
		private void CreateSimpleSGraph()
		{
			this.pesgo1.PeUserInterface.Scrollbar.MouseDraggingX = true;
			this.pesgo1.PeUserInterface.Scrollbar.MouseDraggingY = true;

			this.pesgo1.PePlot.Option.BarGlassEffect = true;
			this.pesgo1.PePlot.Option.AreaGradientStyle = PlotGradientStyle.SilverSpiral;
			this.pesgo1.PePlot.Option.AreaBevelStyle = BevelStyle.FrameLo;
			this.pesgo1.PePlot.Option.SplineGradientStyle = PlotGradientStyle.SilverSpiral;
			this.pesgo1.PePlot.Option.SplineBevelStyle = SplineBevelStyle.FrameLo;
			this.pesgo1.PePlot.Option.AreaBorder = 1;
			this.pesgo1.PeConfigure.PrepareImages = true;
			this.pesgo1.PePlot.DataShadows = DataShadows.Shadows;
			this.pesgo1.PeUserInterface.Allow.FocalRect = false;

			this.pesgo1.PePlot.Method = SGraphPlottingMethod.Line;
			this.pesgo1.PeGrid.LineControl = GridLineControl.Both;
			this.pesgo1.PeGrid.Style = GridStyle.Dot;
			this.pesgo1.PeUserInterface.Allow.Zooming = AllowZooming.HorzAndVert;
			this.pesgo1.PeUserInterface.Allow.ZoomStyle = ZoomStyle.Transparent;
			this.pesgo1.PeString.MainTitle = "";
			this.pesgo1.PeString.SubTitle = " ";
			this.pesgo1.PeString.YAxisLabel = "";
			// The X-axis title is the localized resource "String1", looked up in the current UI
			// culture.
			this.pesgo1.PeString.XAxisLabel = this._ResManager.GetString("String1", BLShared.CurrentUICulture);
			this.pesgo1.PeString.SubsetLabels[0] = "";

			this.pesgo1.PeLegend.SimplePoint = true;
			this.pesgo1.PeLegend.SimpleLine = true; //ok set simple line style in legend
			this.pesgo1.PeLegend.Style = LegendStyle.OneLine;

            this.pesgo1.PeGrid.Option.MultiAxisStyle = default(MultiAxisStyle);
            this.pesgo1.PePlot.Option.GradientBars = 8;

			this.pesgo1.PeConfigure.TextShadows = TextShadows.Shadows;
			this.pesgo1.PePlot.Option.LineShadows = true;

			this.pesgo1.PeFont.FontSize = FontSize.Large;
			this.pesgo1.PeUserInterface.Scrollbar.ScrollingHorzZoom  = true;
			this.pesgo1.PeData.Precision = DataPrecision.OneDecimal;

			this.pesgo1.PeFont.Fixed = true;

			this.pesgo1.PeSpecial.DpiX = 600;
			this.pesgo1.PeSpecial.DpiY = 600;

			this.pesgo1.PeConfigure.RenderEngine = RenderEngine.Direct3D;
			this.pesgo1.PeConfigure.AntiAliasGraphics = true;
			this.pesgo1.PeConfigure.AntiAliasText = true;
			this.pesgo1.PeConfigure.BorderTypes = TABorder.BevelIn;
			this.pesgo1.PeGrid.Option.ShowTickMarkY = ShowTickMarks.Outside;
			this.pesgo1.PeGrid.Option.ShowTickMarkX = ShowTickMarks.Outside;
			this.pesgo1.ForeColor = Color.Black;
			this.pesgo1.PeColor.Text = Color.Black;
			// TextShadows was set to Shadows further up; this later assignment is the one that
			// takes effect, so text is drawn without shadows.
			this.pesgo1.PeConfigure.TextShadows = TextShadows.None;
		}


		/// <summary>
		/// Stops the chart-building worker if it is running and blocks the caller until the worker
		/// has finished. It does nothing when no thread was created or the thread has already
		/// ended.
		/// </summary>
		public void StopThread_CreateChart()
		{			
			
			if (m_CreateChartThread != null)
			{
                if (m_CreateChartThread.IsAlive)
                {

                    // The stop event is set before Abort so the worker can also end on its own at
                    // its next check.
                    stopThread_CreateChart.Set(); // e,s. to threadprocess to abort itself

                    m_CreateChartThread.Abort();

                    //ULTRAJIRA-12863
                    //avoid main app exception "Objet en cours d'utilisation ailleurs."
                    while (m_CreateChartThread.IsAlive)
                    {

                        // Waits up to 100 ms per pass for the worker's stopped event. The loop
                        // also ends once the thread is no longer alive, even if the event was
                        // never set.
                        ManualResetEvent[] tempstopPersistenceEvents = new ManualResetEvent[] { thread_CreateChart_Stopped }; // manual event e,s. to be set at end of thread run	
                        if (WaitHandle.WaitAll(tempstopPersistenceEvents, 100, true))   // dowait the event to be set i.e. end of run, avec timeout of 100ms 
                        {
                            break;
                        }
                        // Keeps the UI thread processing its message queue between waits, so the
                        // window does not freeze while the worker winds down.
                        Application.DoEvents();
                    }
                }
            }			

		}


		/// <summary>
		/// Same stop sequence as StopThread_CreateChart, using the playback thread, its stop event
		/// and its stopped event.
		/// </summary>
		public void StopThread_PlaybackThread()
		{

			if (m_PlaybackThread != null)
			{
				if (m_PlaybackThread.IsAlive)
				{

					stopThread_Playback.Set(); // e,s. to threadprocess to abort itself

					m_PlaybackThread.Abort();

					while (m_PlaybackThread.IsAlive)
					{

						ManualResetEvent[] tempstopPersistenceEvents = new ManualResetEvent[] { thread_Playback_Stopped }; // manual event e,s. to be set at end of thread run	
						if (WaitHandle.WaitAll(tempstopPersistenceEvents, 100, true))   // dowait the event to be set i.e. end of run, avec timeout of 100ms 
						{
							break;
						}
						Application.DoEvents();
					}
				}
			}
		}


        /// <summary>
        /// Returns a new WAV stream positioned at 0 for 64000, 128000 and 256000 sps input. For any
        /// other rate it returns the source stream rewound to 0, and it returns null when the wave
        /// file has no stream. Example: at 128000 sps with a 38800 Hz mixer, a 40000 Hz component
        /// is moved to 1200 Hz (and 78800 Hz). The output keeps every 4th sample, giving 32000 sps.
        /// </summary>
        private Stream DoHeterodyne(WaveFile wavefile)
        {
            Stream fs = wavefile.WaveFileStream;

            if (fs == null)
            {
                return null;
            }

            BinaryReader br = new BinaryReader(fs);

            Stream hfs = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(hfs);

            int sampling_hz = Convert.ToInt32(wavefile.SampleRate);
            // Fallback mixer frequency, used when the measurement's resonant frequency rounds to
            // 0.
            int ch = 38800;

            if (m_Measurement is AcceleroDynamicMeasurement)
            {
                ch = Convert.ToInt32(((AcceleroDynamicMeasurement)m_Measurement).ResonantFrequency);
            }
            else
            {
                ch = Convert.ToInt32(((ExtendedMeasurement)m_Measurement).ResonantFrequency);
            }

            if (ch == 0)
                ch = 38800;


            // Integer decimation factor: 64000 gives 2, 128000 gives 4 and 256000 gives 8. Rates
            // of 32000 or less keep 1.
            int reduced_samplerate = 1;
            if (sampling_hz > 32000)
            {
                reduced_samplerate = sampling_hz / 32000;
            }

            //2nd order butterworth IIR filter reg		
            double[] af1_a0 = new double[4];
            // Each array holds one value per filter section, four sections in all; the reg arrays
            // carry the state of each section from one sample to the next.
            double[] af1_a1 = new double[4];
            double[] af1_a2 = new double[4];
            double[] af1_b0 = new double[4];
            double[] af1_b1 = new double[4];
            double[] af1_b2 = new double[4];
            double[] af1_regX1 = new double[4];
            double[] af1_regX2 = new double[4];
            double[] af1_regY1 = new double[4];
            double[] af1_regY2 = new double[4];


            // Each supported rate loads its own coefficient set, which also zeroes the registers
            // so no state carries over from a previous file.
            switch (sampling_hz)
            {
                case 64000:
                    Load_coeff_iir_600Hz_to_2k6_64000sps(ref af1_a0, ref af1_a1, ref af1_a2, ref af1_b0, ref af1_b1, ref af1_b2, ref af1_regX1, ref af1_regX2, ref af1_regY1, ref af1_regY2);
                    break;

                case 128000:
                    Load_coeff_iir_600Hz_to_2k6_128000sps(ref af1_a0, ref af1_a1, ref af1_a2, ref af1_b0, ref af1_b1, ref af1_b2, ref af1_regX1, ref af1_regX2, ref af1_regY1, ref af1_regY2);
                    break;

                case 256000:
                    Load_coeff_iir_600Hz_to_2k6_256000sps(ref af1_a0, ref af1_a1, ref af1_a2, ref af1_b0, ref af1_b1, ref af1_b2, ref af1_regX1, ref af1_regX2, ref af1_regY1, ref af1_regY2);
                    break;

                // Any rate without a case, 32000 included, gets no heterodyne processing: the
                // caller receives the original stream rewound to its start.
                default:
                case 32000:
                    fs.Position = 0;
                    return fs;
            }

            // Reading starts at byte 44, which assumes a canonical 44-byte header in front of the
            // sample data.
            fs.Position = 44;	// go past wav header

            // mixer channel is ~38.8kHz

            int file_samples = (int)(fs.Length - 44);
            // Sample count is the byte count after the header divided by bytes per sample; e.g.
            // 256000 data bytes at 16 bits gives 128000 samples.
            int nbSample = file_samples / (wavefile.BitsPerSample.Value / 8);
            int i = 0;
            double sin_t;

            int fs_sampling_hz = Convert.ToInt32(wavefile.SampleRate);

            for (i = 0; i < nbSample; i++)
            {
                // Each sample is read as a signed 16-bit integer.
                sin_t = br.ReadInt16();

                double it = i / (double)fs_sampling_hz;

                // Multiplying by a sine shifts the spectrum by ±ch. The factor 2 makes up for the
                // one-half from the sine-product identity. The time it = i / rate keeps the mixer
                // phase tied to the sample index.
                float t = (short)((float)(2.0 * Math.Sin((double)ch * it * (2.0 * Math.PI))) * sin_t);

                // The filter output feeds only the written samples; register state still advances
                // on every input sample, including samples that are then dropped.
                sin_t = IIRFilterBiquadForm1(t, af1_a0, af1_a1, af1_a2, af1_b0, af1_b1, af1_b2, ref af1_regX1, ref af1_regX2, ref af1_regY1, ref af1_regY2);

                // With factor 4, only samples 0, 4, 8, … are written.
                if ((i % reduced_samplerate) == 0)	// apply a crude resampling by rejecting some samples
                {
                    bw.Write((Int16)sin_t);
                }
            }

            // Copies the filtered PCM out of the memory stream so the header can be written in
            // front of it in a second stream.
            byte[] buffer2 = new byte[hfs.Length];
            hfs.Position = 0;
            hfs.Read(buffer2, 0, (int)hfs.Length);


            Stream ifs = new MemoryStream();
            BinaryWriter iwriter = new BinaryWriter(ifs);


            // Write the header file
            iwriter.Write("RIFF".ToCharArray()); // Chunk ID
            iwriter.Write(buffer2.Length + 44);
            iwriter.Write("WAVEfmt ".ToCharArray());
            // The fmt chunk holds its size (16), PCM format code 1 and a channel count of 1.
            iwriter.Write(16);
            iwriter.Write((short)1);
            iwriter.Write((short)1);
            // Sample rate and byte rate are divided by the decimation factor, e.g. 128000/4 =
            // 32000 Hz and 32000 × 2 = 64000 bytes/s for 16-bit samples.
            iwriter.Write(Convert.ToInt32(wavefile.SampleRate / reduced_samplerate));
            iwriter.Write(((wavefile.SampleRate / reduced_samplerate) * (wavefile.BitsPerSample / 8)).Value);
            iwriter.Write((short)(wavefile.BitsPerSample / 8));
            iwriter.Write((short)wavefile.BitsPerSample);
            iwriter.Write("data".ToCharArray());
            iwriter.Write(buffer2.Length);
            ifs.Write(buffer2, 0, buffer2.Length);


            // Rewound so callers can read the header and data from the start.
            ifs.Position = 0;

            return ifs;
        }


        /// <summary>
        /// With the bearing-database license option on, returns whether a bearing is assigned to
        /// this panel, with no message. Without the option it shows an information box and returns
        /// false.
        /// </summary>
        private bool CanAddBearingCursor()
        {
            if (LicenseLogic.p_BearingDatabaseOption)
            {
                return m_bearing != null;
            }
            else
            {
                // Two localized messages are joined by a newline, and any literal "\n" sequences
                // in the resource text are turned into real line breaks.
                MessageBox.Show(_NodeResManager.GetString("String118", BLShared.CurrentUICulture).Replace("\\n", "\n") + System.Environment.NewLine + _NodeResManager.GetString("String119", BLShared.CurrentUICulture).Replace("\\n", "\n"),
                              _NodeResManager.GetString("String101", BLShared.CurrentUICulture),
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Information,
                              MessageBoxDefaultButton.Button1,
                              MessageBoxOptions.ServiceNotification);
            }

            return false;
        }



        #region Cursor Menu


        /// <summary>
        /// Each cursor menu handler follows the same steps: check the license and bearing, remove
        /// existing bearing cursors without removing speed modulation lines, then arm the adding
        /// mode with the first-step subtype of the chosen cursor kind.
        /// </summary>
        private void SpeedModulationMnu_Click(object sender, EventArgs e)
        {
            if (this.CanAddBearingCursor() == true)
            {
                RemoveBearingCursors(false);

                m_addingBearingCursor = true;

                m_bearingCursor = CursorSubTypes.SpeedModulation_One;
            }
        }



        private void CursorBPFIMnu_Click(object sender, EventArgs e)
        {
            if (this.CanAddBearingCursor() == true)
            {
                RemoveBearingCursors(false);

                m_addingBearingCursor = true;

                // Of these handlers, only BPFI also writes a prompt into the first
                // table-annotation cell, in opaque red.
                m_bearingCursor = CursorSubTypes.BPFI_One;

                ((Gigasoft.ProEssentials.TableAnnotationItems)pesgo1.PeAnnotation.Table).Text[0, 0] = "      Select First Cursor";
                ((Gigasoft.ProEssentials.TableAnnotationItems)pesgo1.PeAnnotation.Table).Color[0, 0] = Color.FromArgb(255, 255, 0, 0);
            }
        }



        private void CursorBPFOMnu_Click(object sender, EventArgs e)
        {
            if (this.CanAddBearingCursor() == true)
            {
                RemoveBearingCursors(false);

                m_addingBearingCursor = true;

                m_bearingCursor = CursorSubTypes.BPFO_One;
            }
        }



        private void CursorBSFMnu_Click(object sender, EventArgs e)
        {
            if (this.CanAddBearingCursor() == true)
            {
                RemoveBearingCursors(false);

                m_addingBearingCursor = true;

                m_bearingCursor = CursorSubTypes.BSF_One;
            }
        }



        private void CursorFTFMnu_Click(object sender, EventArgs e)
        {
            if (this.CanAddBearingCursor() == true)
            {
                RemoveBearingCursors(false);

                m_addingBearingCursor = true;

                m_bearingCursor = CursorSubTypes.FTF_One;
            }
        }




        /// <summary>
        /// Parses the typed text with the current culture. Invalid text is replaced by the first
        /// list item's value, or the value is cleared when the list is empty. Valid text is
        /// rewritten rounded to two decimals away from zero, e.g. 1234.5678 becomes 1234.57.
        /// </summary>
        private void _RPMComboBox_Validating(object sender, CancelEventArgs e)
        {
            // ULTRAJIRA-7250
            bool rotatingSpeedOk = double.TryParse(m_RPMComboBox.Text, out double tempRotatingSpeed);
            if (!rotatingSpeedOk)
            {
                // Reset in case the user add some symbols or invalid string
                var dataSource = m_RPMComboBox.DataSource as List<RPMComboBoxItem>;
                // ULTRAJIRA-8151
                if (dataSource.Count == 0)
                {
                    // With no items to fall back on, the selection is cleared and the text is left
                    // as typed.
                    m_RPMComboBox.Value = null;
                    return;
                }
                tempRotatingSpeed = dataSource[0].Value;
                m_RPMComboBox.Text = Decimal.Round((decimal)tempRotatingSpeed, 2, MidpointRounding.AwayFromZero).ToString();
                return;
            }

            // ULTRAJIRA-5378
            // Force display value of the rotating speed param using culture
            m_RPMComboBox.Text = Decimal.Round((decimal)tempRotatingSpeed, 2, MidpointRounding.AwayFromZero).ToString();
        }




        /// <summary>
        /// A change in the RPM value and a close of the drop-down both lead to RPMValueChanged.
        /// </summary>
        private void M_RPMComboBox_RPMValueChanged( object sender, EventArgs e )
        {
            RPMValueChanged();
        }



        /// <summary>
        /// Redraws the bearing cursors at the same first-cursor X position using the newly selected
        /// RPM. It does nothing when no cursors are shown or no value is selected.
        /// </summary>
        private void RPMValueChanged()
        {
            if ( ( m_bearingCursorShowed == true ) && ( m_RPMComboBox.Value != null ) ) 
            {
                // The current subtype is saved before RemoveBearingCursors and restored
                // afterwards, so the same cursor kind is re-added.
                CursorSubTypes bcs = m_bearingCursor;
                RemoveBearingCursors( false ); // Remove cursor without automatically removing speed modulation lines if they are visible -> ULTRAJIRA-5100
                m_bearingCursor = bcs;
                AddBearingCursors( m_FirstBearingCursorPosX, m_bearingCursor, Convert.ToDouble( m_RPMComboBox.Value ) );
            }
        }



        /// <summary>
        /// Records the value held before the list opens into m_RPMComboBoxValue.
        /// </summary>
        private void M_RPMComboBox_BeforeDropDown( object sender, CancelEventArgs e )
        {
            m_RPMComboBoxValue = Convert.ToDouble( m_RPMComboBox.Value );
        }



        private void _RPMComboBox_AfterCloseUp( object sender, EventArgs e )
        {
            RPMValueChanged();
        }



        /// <summary>
        /// Lets the user pick an RPM measurement point near this node. m_LinkedRPM is overwritten
        /// even when the pick returns null, and the combo box is only reloaded when a point was
        /// chosen.
        /// </summary>
        private void LinkedRPM_Click( object sender, EventArgs e )
        {
            m_LinkedRPM = m_lifeTileViewForm.SelectRPMMeasurementPoint( m_dynamicMeasurementNode.NodeID, m_dynamicMeasurementNode.ParentID );
            if ( m_LinkedRPM != null )
            {
                // The short-date round trip drops the time of day; adding 23:59:59 then gives the
                // last second of the measurement's day as the end of the search range.
                DateTime endDate = DateTime.Parse( m_measurementDateTime.ToShortDateString() ).Add( new TimeSpan( 23, 59, 59 ) );
                m_RPMComboBox.SetMeasurement( m_LinkedRPM.NodeID, endDate, m_dynamicMeasurementNode.CategoryDetail.BearingRotatingSpeed, m_MeasurementRotatingSpeed );
            }
        }



        #endregion

        /// <summary>
        /// Returns the selected RPM, or null when the combo box does not exist or has no value.
        /// </summary>
        private double? SelectedRPM()
        {
            if (m_RPMComboBox != null)
            {
                if (m_RPMComboBox.Value != null)
                {
                    return Convert.ToDouble(m_RPMComboBox.Value);
                }
            }

            return null;
        }


        #region filter coeffs 

        /// <summary>
        /// IIR butterworth 600hz to 2.6khz coeffs
        /// built on matlab for iir order 4
        /// </summary>
        private void Load_coeff_iir_600Hz_to_2k6_32000sps(ref double[] a0, ref double[] a1, ref double[] a2,
                                                                 ref double[] b0, ref double[] b1, ref double[] b2,
                                                                 ref double[] regX1, ref double[] regX2,
                                                                 ref double[] regY1, ref double[] regY2)
        {
            // Fills four biquad sections, each with a0 fixed at 1, and then zeroes their
            // registers.
            a0[0] = 1.0;
            a1[0] = -1.8267634651877020;
            a2[0] = 0.8376171643501250;
            b0[0] = 0.3973453377920347;
            b1[0] = -0.7943956117815915;
            b2[0] = 0.3973453377920347;

            a0[1] = 1.0;
            a1[1] = -1.3453576835904708;
            a2[1] = 0.4860636042869252;
            b0[1] = 0.2305768258505642;
            b1[1] = -0.05332172584246412;
            b2[1] = 0.2305768258505642;

            a0[2] = 1.0;
            a1[2] = -1.9450130230118470;
            a2[2] = 0.9526126902431722;
            b0[2] = 0.26487870766292954;
            b1[2] = -0.5297227924237021;
            b2[2] = 0.2648787076629296;


            a0[3] = 1.0;
            a1[3] = -1.5072006552747836;
            a2[3] = 0.7533395192067479;
            b0[3] = 0.20946980900281606;
            b1[3] = 0.26671326396021616;
            b2[3] = 0.2094698090028161;

            // Clearing the registers makes the first output depend only on the first input
            // samples.
            for (int i = 0; i < 4; i++)
            {
                regX1[i] = 0;
                regX2[i] = 0;
                regY1[i] = 0;
                regY2[i] = 0;
            }

        }





        /// <summary>
        /// Coefficient set chosen by DoHeterodyne for 128000 sps input; same layout and register
        /// reset as the other sets.
        /// </summary>
        private void Load_coeff_iir_600Hz_to_2k6_128000sps(ref double[] a0, ref double[] a1, ref double[] a2,
                                                                 ref double[] b0, ref double[] b1, ref double[] b2,
                                                                 ref double[] regX1, ref double[] regX2,
                                                                 ref double[] regY1, ref double[] regY2)
        {

            a0[0] = 1.0;
            a1[0] = -1.9444846871741885;
            a2[0] = 0.9460655208340081;
            b0[0] = 0.2831887752234118;
            b1[0] = -0.5663471911718849;
            b2[0] = 0.2831887752234118;

            a0[1] = 1.0;
            a1[1] = -1.8671872909242389;
            a2[1] = 0.8758881500688012;
            b0[1] = 0.2621823615683843;
            b1[1] = -0.48866507626639355;
            b2[1] = 0.2621823615683843;

            a0[2] = 1.0;
            a1[2] = -1.984743091096238;
            a2[2] = 0.9856904830167151;
            b0[2] = 0.12344932152027242;
            b1[2] = -0.24689626544115134;
            b2[2] = 0.12344932152027242;


            a0[3] = 1.0;
            a1[3] = -1.9278537362816370;
            a2[3] = 0.9431767275821373;
            b0[3] = 0.118124836447011910;
            b1[3] = -0.15876290310741176;
            b2[3] = 0.11812483644701194;

            for (int i = 0; i < 4; i++)
            {
                regX1[i] = 0;
                regX2[i] = 0;
                regY1[i] = 0;
                regY2[i] = 0;
            }

        }



        /// <summary>
        /// Coefficient set chosen by DoHeterodyne for 256000 sps input.
        /// </summary>
        private void Load_coeff_iir_600Hz_to_2k6_256000sps(ref double[] a0, ref double[] a1, ref double[] a2,
                                                                 ref double[] b0, ref double[] b1, ref double[] b2,
                                                                 ref double[] regX1, ref double[] regX2,
                                                                 ref double[] regY1, ref double[] regY2)
        {

            a0[0] = 1.0;
            a1[0] = -1.9733678551146596;
            a2[0] = 0.9737525486513066;
            b0[0] = 0.2804805553064185;
            b1[0] = -0.5609537801069963;
            b2[0] = 0.2804805553064186;

            a0[1] = 1.0;
            a1[1] = -1.9385486654341100;
            a2[1] = 0.9405563712295678;
            b0[1] = 0.2709186986620425;
            b1[1] = -0.5335352961585592;
            b2[1] = 0.27091869866204243;

            a0[2] = 1.0;
            a1[2] = -1.992867569684064;
            a2[2] = 0.9930952291399773;
            b0[2] = 0.11518002169282851;
            b1[2] = -0.2303595012100125;
            b2[2] = 0.11518002169282851;


            a0[3] = 1.0;
            a1[3] = -1.9696600060191825;
            a2[3] = 0.9731422210775679;
            b0[3] = 0.11286585500062143;
            b1[3] = -0.2071752861151084;
            b2[3] = 0.11286585500062143;

            for (int i = 0; i < 4; i++)
            {
                regX1[i] = 0;
                regX2[i] = 0;
                regY1[i] = 0;
                regY2[i] = 0;
            }


        }



        /// <summary>
        /// Coefficient set chosen by DoHeterodyne for 64000 sps input.
        /// </summary>
        private void Load_coeff_iir_600Hz_to_2k6_64000sps(ref double[] a0, ref double[] a1, ref double[] a2,
                                                                 ref double[] b0, ref double[] b1, ref double[] b2,
                                                                 ref double[] regX1, ref double[] regX2,
                                                                 ref double[] regY1, ref double[] regY2)
        {

            a0[0] = 1.0;
            a1[0] = -1.8892506818222012;
            a2[0] = 0.8956895782117891;
            b0[0] = 0.2923147635281811;
            b1[0] = -0.5844953015807766;
            b2[0] = 0.2923147635281811;

            a0[1] = 1.0;
            a1[1] = -1.7480073477161670;
            a2[1] = 0.7790185194510285;
            b0[1] = 0.25423832077183806;
            b1[1] = -0.3912566557822288;
            b2[1] = 0.25423832077183806;

            a0[2] = 1.0;
            a1[2] = -1.967763169867561;
            a2[2] = 0.9716889053873524;
            b0[2] = 0.14768612596132166;
            b1[2] = -0.2953600247171404;
            b2[2] = 0.14768612596132166;


            a0[3] = 1.0;
            a1[3] = -1.8397409900756538;
            a2[3] = 0.89581111470293050;
            b0[3] = 0.13615352855225774;
            b1[3] = -0.04384275330278747;
            b2[3] = 0.13615352855225774;

            for (int i = 0; i < 4; i++)
            {
                regX1[i] = 0;
                regX2[i] = 0;
                regY1[i] = 0;
                regY2[i] = 0;
            }

        }





        private float IIRFilterBiquadForm1(float input,
                                                double[] a0, double[] a1, double[] a2,
                                                double[] b0, double[] b1, double[] b2,
                                                ref double[] regX1, ref double[] regX2,
                                                ref double[] regY1, ref double[] regY2)
        {
            float output;
            float tempA;


            // Section output is b0·x + b1·x[n-1] + b2·x[n-2], scaled by a0, minus a1·y[n-1] +
            // a2·y[n-2]. Each section result is rounded to float.
            tempA = (float)(input * b0[0] + b1[0] * regX1[0] + b2[0] * regX2[0]);
            output = (float)(a0[0] * tempA - a1[0] * regY1[0] - a2[0] * regY2[0]);
            regX2[0] = regX1[0];
            regX1[0] = input;
            regY2[0] = regY1[0];
            regY1[0] = output;


            // The input to section 1 is regY1[0], which holds the section 0 output written just
            // above.
            tempA = (float)(regY1[0] * b0[1] + b1[1] * regX1[1] + b2[1] * regX2[1]);
            output = (float)(a0[1] * tempA - a1[1] * regY1[1] - a2[1] * regY2[1]);
            regX2[1] = regX1[1];
            regX1[1] = regY1[0];
            regY2[1] = regY1[1];
            regY1[1] = output;


            tempA = (float)(regY1[1] * b0[2] + b1[2] * regX1[2] + b2[2] * regX2[2]);
            output = (float)(a0[2] * tempA - a1[2] * regY1[2] - a2[2] * regY2[2]);
            regX2[2] = regX1[2];
            regX1[2] = regY1[1];
            regY2[2] = regY1[2];
            regY1[2] = output;


            tempA = (float)(regY1[2] * b0[3] + b1[3] * regX1[3] + b2[3] * regX2[3]);
            output = (float)(a0[3] * tempA - a1[3] * regY1[3] - a2[3] * regY2[3]);
            regX2[3] = regX1[3];
            regX1[3] = regY1[2];
            regY2[3] = regY1[3];
            regY1[3] = output;

            // The output of the last section is the result of the whole cascade.
            return output;
        }
        #endregion




        /// <summary>
        /// Precomputes the mixer values 2·sin(2π·f·i/rate) for i from 0 to count−1, using the same
        /// formula DoHeterodyne applies inline. For example, at rate 128000 and f 32000, entry 1 is
        /// 2·sin(π/2) = 2.
        /// </summary>
        private List<float> GetMixerSignal(int nbOfSampleMixer, int samplerate, int mixerFreq)
        {
            DateTime startTime = DateTime.Now;
            List<float> mixer = new List<float>();
            for (int i = 0; i < nbOfSampleMixer; i++)
            {
                double it = i / (double)samplerate;
                mixer.Add((float)((2.0 * Math.Sin((double)mixerFreq * it * (2.0 * Math.PI)))));
            }

            return mixer;
        }



        /// <summary>
        /// Clears the chart's data and settings through Reset, then hides and repaints it so no
        /// stale waveform stays on screen.
        /// </summary>
        public void NoWaveFileFound()
        {
            this.pesgo1.PeFunction.Reset();
            this.pesgo1.Visible = false;
            this.pesgo1.Refresh();
        }		



        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // close the wavefile if open
            CloseWaveOut();

            // CloseWaveOut runs before this check, so it is called on every Dispose call, whatever
            // the value of disposing.
            if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
    }
}
