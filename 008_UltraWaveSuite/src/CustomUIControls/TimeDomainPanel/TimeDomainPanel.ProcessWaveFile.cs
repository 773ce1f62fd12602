/*
 * Handles the time-domain chart's mouse-up, play/stop and cursor text-box events, and builds the
 * in-memory WAV stream used for playback. When a vertical cursor drag ends, pesgo1_MouseUp snaps
 * the dragged periodic, bearing, marker or delta annotation to the nearest sample and recomputes
 * the shared gap fields before calling MovePeriodicCursors, MoveBearingCursors or
 * MoveDeltaCursors. The play/stop table cell calls PlayOrStop, which toggles NAudio playback and
 * picks the source stream: heterodyned, raw, or the gain-adjusted copy from ProcessWaveFile. The
 * marker and cursor text boxes save their value on focus, apply typed values on leave or the Enter
 * key, and restore the saved value on Escape.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.EventArg;
using static Gigasoft.ProEssentials.Api;
using System.Runtime.ConstrainedExecution;
using CrystalDecisions.Shared;
using WebserviceInterface;
using Npgsql;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.DomainGraphs;

using NAudio;
using NAudio.Wave;
using UltraWave_Suite.Measurement;
using System.ComponentModel.Design;


#region Sample player / Series Extraction


#endregion


namespace UltraWave_Suite.CustomUIControls.TimeDomainPanel
{
	#region Time Domain Graph Class

	public partial class TimeDomainPanel : UserControl
	{
		#region Event Derivations - PE operation

		/// <summary> Handling -- MouseUp on Graph and snap the dragged cursor to the nearest sample. </summary>
		/// <param name="sender">MouseEventArgs sender data</param>
		/// <param name="e">MouseEventArgs event data</param>
		private void pesgo1_MouseUp(object sender, MouseEventArgs e)
		{
			// Property ids passed to PEvgetcellW to read one cell of the chart's x data and y data
			// respectively.
			const int xDataProperty = 3013;
			const int yDataProperty = 2140;

			// Both calls are queued with BeginInvoke, so they run on the UI thread after this
			// handler returns rather than at this point.
			this.BeginInvoke(new MethodInvoker(m_lifeTileViewForm.TurnOnFormLevelDoubleBuffering));
			this.BeginInvoke(new MethodInvoker(m_lifeTileViewForm.Refresh));
			// Snapping happens only when a vertical cursor line was being dragged; the annotation
			// text of the dragged line (nDragIndexA) decides which cursor family it belongs to.
			if (vertLineDragging == true)
			{
				double oldXValue = 0;
				double newXValue = 0;
				float fVal = 0;
				int lastIndex;

				// When a bearing cursor type is active the label comes from GetBearingCursorLabel;
				// otherwise the plain bearing prefix is matched.
				string markerName = "|H" + GetBearingCursorLabel(m_bearingCursor);
				if(m_bearingCursor != DomainGraphBusinessLogic.CursorSubTypes.None)
				{
					markerName = "|H" + GetBearingCursorLabel(m_bearingCursor);
				}
				else
				{
					markerName = "|HB";
				}


				// Periodic cursors: the line at m_periodicOneIndex + 1 is the one snapped,
				// whichever periodic line was dragged.
				if (pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Contains("|HP"))
				{
					// Dividing the position by pointsec gives the sample index at or below it, and
					// cells lastIndex and lastIndex + 1 bracket the cursor. Example: pointsec
					// 0.001 and cursor 0.0127 give index 12 with neighbours 0.012 and 0.013; the
					// distances are 0.0007 and 0.0003, so it snaps to 0.013.
					lastIndex = (int)(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1] / pointsec);

					Api.PEvgetcellW(pesgo1.PeSpecial.HObject, xDataProperty, lastIndex, ref oldXValue);
					Api.PEvgetcellW(pesgo1.PeSpecial.HObject, xDataProperty, lastIndex + 1, ref newXValue);

					// The comparison is strict, so when both neighbours are equally distant the
					// later sample wins.
					if (pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1] - oldXValue < newXValue - pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1])
					{
						pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1] = oldXValue;
					}
					else
					{
						pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1] = newXValue;
					}


					// The characters after the three-character prefix are parsed as the line's
					// coefficient, so a label of |HP followed by 3 gives 3; anything that isn't an
					// integer there makes Convert.ToInt32 throw.
					m_periodicGapCoef = Convert.ToInt32(pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Substring(3));

					// Coefficient 1 means the first periodic line was dragged: its position is
					// snapped too, and the gap is taken straight from the two snapped positions.
					if (m_periodicGapCoef == 1)
					{

						lastIndex = (int)(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] / pointsec);

						Api.PEvgetcellW(pesgo1.PeSpecial.HObject, xDataProperty, lastIndex, ref oldXValue);
						Api.PEvgetcellW(pesgo1.PeSpecial.HObject, xDataProperty, lastIndex + 1, ref newXValue);

						if (pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] - oldXValue < newXValue - pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex])
						{
							pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] = oldXValue;
						}
						else
						{
							pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex] = newXValue;
						}


						m_periodicGap = (float)(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1] - pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex]);
						MovePeriodicCursors();
					}
					else
					{
						m_periodicGapCoef = Convert.ToInt32(pesgo1.PeAnnotation.Line.XAxisText[m_periodicOneIndex + 1].Substring(3));
						if (m_periodicGapCoef > 1 && pesgo1.PeAnnotation.Line.XAxis[nDragIndexA] > pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex])
						{
							m_periodicGapCoef -= 1;
							m_periodicGap = (float)(pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex + 1] - pesgo1.PeAnnotation.Line.XAxis[m_periodicOneIndex]) / m_periodicGapCoef;
							MovePeriodicCursors();
						}
					}



				}
				else if (pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Contains(markerName))
				{
					// Bearing cursors: only the line at m_bearingOneIndex is snapped, using the
					// same nearest-sample rule, before MoveBearingCursors is called.
					m_bearingGapCoef = 1;

					if (m_bearingGapCoef == 1)
					{
						lastIndex = (int)(pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex] / pointsec);

						Api.PEvgetcellW(pesgo1.PeSpecial.HObject, xDataProperty, lastIndex, ref oldXValue);
						Api.PEvgetcellW(pesgo1.PeSpecial.HObject, xDataProperty, lastIndex + 1, ref newXValue);

						if (pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex] - oldXValue < newXValue - pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex])
						{
							pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex] = oldXValue;
						}
						else
						{
							pesgo1.PeAnnotation.Line.XAxis[m_bearingOneIndex] = newXValue;
						}


						MoveBearingCursors();
					}

				}
				else if (pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Contains("|HM"))
				{
					PointF point = new PointF();

					lastIndex = (int)(pesgo1.PeAnnotation.Line.XAxis[nDragIndexA] / pointsec);

					Api.PEvgetcellW(pesgo1.PeSpecial.HObject, xDataProperty, lastIndex, ref oldXValue);
					Api.PEvgetcellW(pesgo1.PeSpecial.HObject, xDataProperty, lastIndex + 1, ref newXValue);

					if (pesgo1.PeAnnotation.Line.XAxis[nDragIndexA] - oldXValue < newXValue - pesgo1.PeAnnotation.Line.XAxis[nDragIndexA])
					{
						pesgo1.PeAnnotation.Line.XAxis[nDragIndexA] = oldXValue;
						point.X = (float)oldXValue;
						// The y cell is read at the same index as the chosen x neighbour, so the
						// stored point matches the snapped sample.
						Api.PEvgetcellW(pesgo1.PeSpecial.HObject, yDataProperty, lastIndex, ref fVal);
						point.Y = fVal;
					}
					else
					{
						pesgo1.PeAnnotation.Line.XAxis[nDragIndexA] = newXValue;
						point.X = (float)newXValue;
						Api.PEvgetcellW(pesgo1.PeSpecial.HObject, yDataProperty, lastIndex + 1, ref fVal);
						point.Y = fVal;
					}

					// A point is appended on every marker drag release; the list is not cleared
					// here.
					m_markersCoord.Add(point);

					// Only the single character after the prefix is read, so marker numbers are
					// one digit; numbers other than 1 to 3 update no text box.
					int num = Convert.ToInt32(pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Substring(3, 1));
					if (num == 1)
					{
						// X is shown to three decimals, and Y comes from GetYValue at the snapped
						// position, shown to two decimals.
						textBox_marker1_valueX.Text = pesgo1.PeAnnotation.Line.XAxis[nDragIndexA].ToString("0.###");
						label_marker1_valueY.Text = GetYValue(pesgo1.PeAnnotation.Line.XAxis[nDragIndexA]).ToString("0.##");
					}
					else if (num == 2)
					{
						textBox_marker2_valueX.Text = pesgo1.PeAnnotation.Line.XAxis[nDragIndexA].ToString("0.###");
						label_marker2_valueY.Text = GetYValue(pesgo1.PeAnnotation.Line.XAxis[nDragIndexA]).ToString("0.##");
					}
					else if (num == 3)
					{
						textBox_marker3_valueX.Text = pesgo1.PeAnnotation.Line.XAxis[nDragIndexA].ToString("0.###");
						label_marker3_valueY.Text = GetYValue(pesgo1.PeAnnotation.Line.XAxis[nDragIndexA]).ToString("0.##");
					}
				}
				else if (pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Contains("|HD"))
				{
					lastIndex = (int)(pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1] / pointsec);

					Api.PEvgetcellW(pesgo1.PeSpecial.HObject, xDataProperty, lastIndex, ref oldXValue);
					Api.PEvgetcellW(pesgo1.PeSpecial.HObject, xDataProperty, lastIndex + 1, ref newXValue);

					if (pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1] - oldXValue < newXValue - pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1])
					{
						pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1] = oldXValue;
					}
					else
					{
						pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1] = newXValue;
					}


					m_deltaGapCoef = Convert.ToInt32(pesgo1.PeAnnotation.Line.XAxisText[nDragIndexA].Substring(3));

					// Above 1, the span is divided by coefficient - 1, and only when the dragged
					// line lies right of the first delta line. Example: first 0.020, second 0.050
					// and coefficient 2, which becomes 1, give a gap of 0.030.
					if (m_deltaGapCoef > 1)
					{
						if (pesgo1.PeAnnotation.Line.XAxis[nDragIndexA] > pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex])
						{
							m_deltaGapCoef -= 1;
							m_deltaGap = (float)(pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1] - pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex]) / m_deltaGapCoef;
							MoveDeltaCursors();
						}
					}
					else
					{
						// Otherwise the first delta line is snapped as well, and the gap is
						// recomputed from the two snapped lines.
						lastIndex = (int)(pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] / pointsec);

						Api.PEvgetcellW(pesgo1.PeSpecial.HObject, xDataProperty, lastIndex, ref oldXValue);
						Api.PEvgetcellW(pesgo1.PeSpecial.HObject, xDataProperty, lastIndex + 1, ref newXValue);

						if (pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] - oldXValue < newXValue - pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex])
						{
							pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] = oldXValue;
						}
						else
						{
							pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex] = newXValue;
						}


						m_deltaGap = (float)(pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex + 1] - pesgo1.PeAnnotation.Line.XAxis[m_deltaOneIndex]) / m_deltaGapCoef;
						MoveDeltaCursors();
					}

				}
				// The chart image is rebuilt after the annotation arrays change, and clearing the
				// flag keeps later mouse-ups from snapping again.
				pesgo1.PeFunction.ReinitializeResetImage();
				pesgo1.Refresh();
				vertLineDragging = false;
			}

			// Annotation drags need no snapping, so the flag is only cleared.
			if (annotationDragging == true)
			{
				annotationDragging = false;
			}
		}

		private void pesgo1_PeTableAnnotation(object sender, TableAnnotationEventArgs e)
		{
			// Table 0 holds the Play/Stop cell, so a click there toggles playback.
			if (e.WorkingTable == 0)
				PlayOrStop();
		}


		/// <summary>
		/// Toggles playback. Starting needs a loaded m_WaveFile; stopping rewinds the file stream
		/// and restores the Play label and horizontal zooming. The chart redraw at the end runs
		/// unless one of the early returns is taken.
		/// </summary>
		private void PlayOrStop()
		{
			if (isPlayingSong == false)
			{
				if (m_WaveFile != null)
				{
					// The counter is reset, the label and colour switch to Stop, and zooming is
					// disabled; these changes stay in place if an early return below is taken.
					nbSamplesPlayed = 0;
					pesgo1.PeAnnotation.Table.Text[0, 0] = "      Stop";
					pesgo1.PeAnnotation.Table.Color[0, 0] = Color.FromArgb(255, 255, 0, 0);
					pesgo1.PeUserInterface.Allow.Zooming = AllowZooming.None;

					if (SelectedOutputDevicePlugin.IsAvailable == false)
					{
						MessageBox.Show("The selected output driver is not available on this system");
						return;
					}

					// An existing output that is playing is left alone, and a paused one is
					// resumed without rebuilding the stream.
					if (waveOut != null)
					{
						if (waveOut.PlaybackState == PlaybackState.Playing)
						{
							// already playing, so leave it playing 
							return;
						}
						else if (waveOut.PlaybackState == PlaybackState.Paused)
						{
							waveOut.Play();
							return;
						}
					}

					// we're not playing or paused, so we assume we're stopped

					ISampleProvider sampleProvider;
					try
					{
						// The output device is created before the source stream is built, and a
						// failure here ends the start with a message box.
						CreateWaveOut();
					}
					catch (Exception driverCreateException)
					{
						MessageBox.Show(String.Format("{0}", driverCreateException.Message));
						return;
					}
					try
					{
						// The stream is rewound because each path below reads the source from its
						// beginning.
						m_WaveFile.WaveFileStream.Position = 0;

						// Holding Control at click time selects heterodyne playback for ultrasonic
						// measurements above 32000 samples per second, or raw playback otherwise;
						// without Control the gain-adjusted stream from ProcessWaveFile is played.
						if (Control.ModifierKeys == Keys.Control)
						{
							if (m_dynamicMeasurementNode.IsUltraSonic && m_WaveFile.SampleRate > 32000)
							{
								m_streamProcessed = DoHeterodyne(m_WaveFile);
								sampleProvider = CreateInputStream(m_streamProcessed, m_WaveFile.WaveFileName);
							}
							else
							{
								sampleProvider = CreateInputStream(m_WaveFile.WaveFileStream, m_WaveFile.WaveFileName);
							}
						}
						else
						{
							m_streamProcessed = ProcessWaveFile(m_WaveFile);
							sampleProvider = CreateInputStream(m_streamProcessed, m_WaveFile.WaveFileName);
						}
					}
					catch (Exception createException)
					{
						MessageBox.Show(String.Format("{0}", createException.Message), "Error Loading File");
						return;
					}
					try
					{
						// CursorReposition is added to m_CursorRepositionDelegate, which is passed
						// to waveOut.Init together with the sample provider.
						m_CursorRepositionDelegate += CursorReposition;

						waveOut.Init(sampleProvider, m_CursorRepositionDelegate, false);
					}
					catch (Exception initException)
					{
						MessageBox.Show(String.Format("{0}", initException.Message), "Error Initializing Output");
						return;
					}
					// Volume is set to full and isPlayingSong is raised only after every setup
					// step has succeeded, so a failed start leaves the state as not playing.
					setVolumeDelegate(1f);
					isPlayingSong = true;
					waveOut.Play();
				}
			}
			else
			{
				// On stop, the wave file stream is rewound so the next start reads from the
				// beginning.
				StopPlayback();
				m_WaveFile.WaveFileStream.Position = 0;

				pesgo1.PeAnnotation.Table.Text[0, 0] = "      Play";
				pesgo1.PeAnnotation.Table.Color[0, 0] = Color.FromArgb(255, 0, 64, 128);
				pesgo1.PeUserInterface.Allow.Zooming = AllowZooming.Horizontal;
			}


			// The Refresh is queued with BeginInvoke, so it runs after the reinitialize, reset and
			// invalidate calls below.
			if (this.IsDisposed == false)
			{
				this.BeginInvoke(new MethodInvoker(pesgo1.Refresh));
				pesgo1.PeFunction.PartialReinitialize();
				pesgo1.PeFunction.ResetImage(0, 0);
				pesgo1.Invalidate();
			}


		}



		#endregion

		/// <summary>
		/// BLShared.IsGARRALIA340DataFolder chooses between the two processing variants. Both
		/// return a complete in-memory WAV positioned at 0, or null when the file has no stream.
		/// </summary>
		private Stream ProcessWaveFile(WaveFile wavefile)
		{
			if (BLShared.IsGARRALIA340DataFolder == true)
			{
				return ProcessWaveFile340(wavefile);
			}
			else
			{
				return ProcessWaveFile270(wavefile);
			}
		}

		/// <summary>
		/// Builds a single-channel PCM WAV in memory at the input sample rate: each input sample is
		/// multiplied by a gain and clamped to the short range, then a new 44-byte header is
		/// written in front.
		/// </summary>
		private Stream ProcessWaveFile270(WaveFile wavefile)
		{
            Stream wavFile = wavefile.WaveFileStream;
			if (wavFile == null)
			{
				return null;
			}
                // Samples are read from the caller's stream starting at position 44, and that
                // stream's position is left at its end afterwards.
                BinaryReader bReader = new BinaryReader(wavFile);
                Stream memoryStream = new MemoryStream();
                BinaryWriter binWriter = new BinaryWriter(memoryStream);

                //skip 44 bytes header
                wavFile.Position = 44;

                // The sample count is the byte count after the 44-byte header divided by bytes per
                // sample. Example: a 16-bit file of 200044 bytes gives 100000 samples.
                // BitsPerSample is nullable, and .Value throws when it has no value.
                int nbSample16 = (int)(wavFile.Length - 44) / (wavefile.BitsPerSample.Value / 8);
                int s = 0;
                double gainDb = 1;
                double valDb = Convert.ToDouble(ultraLabel_indicator1_value.Text);

                if (valDb > 100)
                {
                    valDb = 100;
                }

                // For ultrasonic measurements the gain is a linear function of the natural log of
                // 10^(valDb/20). Example: valDb 40 gives sensitivity 100 and ln 100 = 4.605, so
                // the gain is 0.7893 * 4.605 + 0.9254 = 4.56. Other measurements use a fixed gain
                // of 6.
                double sensorSensitivity = Math.Pow(10, valDb / 20);
                gainDb = (int)valDb;

                if (m_dynamicMeasurementNode.IsUltraSonic)
                    gainDb = 0.7893 * Math.Log(sensorSensitivity) + 0.9254;
                else
                    gainDb = 6;

                double ratioAmplitudeGain = Math.Pow(10, Convert.ToDouble(m_amplification) / 20);
                double maxSample = 0;
                double sensorMaxValue = 0;

                // Each sample is read with ReadInt16, two bytes at a time.
                while (s < nbSample16)
                {
                    double sample = (double)bReader.ReadInt16();
                    if (sample > sensorMaxValue)
                    {
                        sensorMaxValue = sample;
                    }

                    double sampleToWrite = sample * gainDb;

                    if (sampleToWrite > maxSample)
                    {
                        maxSample = sampleToWrite;
                    }

                    // Clamping keeps the scaled value inside the short range before the cast; with
                    // gain 4.56, an input of 10000 becomes 45600 and is written as 32767.
                    binWriter.Write((short)Math.Max(short.MinValue, Math.Min(short.MaxValue, sampleToWrite)));
                    s++;
                }

                // The scaled samples are copied out of the scratch stream so a fresh stream can
                // start with the header.
                var memByteArr = new byte[memoryStream.Length];
                memoryStream.Position = 0;
                memoryStream.Read(memByteArr, 0, (int)memoryStream.Length);


                Stream toSaveWavStream = new MemoryStream();

                BinaryWriter binaryWriter = new BinaryWriter(toSaveWavStream);
                // RIFF header
                binaryWriter.Write(new char[4] { 'R', 'I', 'F', 'F' });
                // The header fields follow in order: the data length plus 44, the WAVE and fmt
                // tags, fmt size 16, format 1 (PCM), 1 channel, sample rate, byte rate (rate times
                // bytes per sample), block align, bits per sample, the data tag and the data byte
                // count.
                binaryWriter.Write((Int32)(memByteArr.Length + 44));
                binaryWriter.Write(new char[8] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
                binaryWriter.Write((Int32)(16));
                binaryWriter.Write((Int16)(1));
                binaryWriter.Write((Int16)(1));
                binaryWriter.Write(Convert.ToInt32(wavefile.SampleRate));
                binaryWriter.Write((Int32)((int)wavefile.SampleRate * (int)(wavefile.BitsPerSample / 8)));
                binaryWriter.Write((Int16)(wavefile.BitsPerSample / 8));
                binaryWriter.Write((Int16)(wavefile.BitsPerSample));
                binaryWriter.Write(new char[4] { 'd', 'a', 't', 'a' });
                binaryWriter.Write((Int32)(memByteArr.Length));

                toSaveWavStream.Write(memByteArr, 0, memByteArr.Length);

                // The stream is rewound so the caller reads the WAV from its header.
                toSaveWavStream.Position = 0;

                return toSaveWavStream;
		}

		
		/// <summary>
		/// Above 32000 samples per second, mixes each sample with a signal from GetMixerSignal,
		/// runs it through an IIR biquad filter and keeps every decimation-th result, so the output
		/// rate is the input rate divided by decimation. At 32000 or below it applies only the
		/// gain.
		/// </summary>
		private Stream ProcessWaveFile340(WaveFile wavefile)
		{
			Stream wavFile = wavefile.WaveFileStream;
			if (wavFile == null)
			{
				return null;
			}
			BinaryReader bReader = new BinaryReader(wavFile);
			Stream memoryStream = new MemoryStream();
			BinaryWriter binWriter = new BinaryWriter(memoryStream);

			int sampleRate = Convert.ToInt32(wavefile.SampleRate);
			// The resonant frequency comes from the measurement: an AcceleroDynamicMeasurement, or
			// otherwise a cast to ExtendedMeasurement. 38800 is used when the value is zero.
			int resonantFrequency = 38800;

			if (m_Measurement is AcceleroDynamicMeasurement)
				resonantFrequency = Convert.ToInt32(((AcceleroDynamicMeasurement)m_Measurement).ResonantFrequency);
			else
				resonantFrequency = Convert.ToInt32(((ExtendedMeasurement)m_Measurement).ResonantFrequency);

			if (resonantFrequency == 0)
				resonantFrequency = 38800;

			int decimation = 1;

			// Integer division: 64000 gives 2, 128000 gives 4 and 256000 gives 8, each bringing
			// the output to 32000 samples per second.
			if (sampleRate > 32000)
				decimation = sampleRate / 32000;


			// These hold the filter state (the h_ and y_ arrays) and coefficients, four entries
			// each, filled by the loader that matches the sample rate.
			double[] h_h2 = new double[4];
			double[] y_h2 = new double[4];
			double[] h_h3 = new double[4];
			double[] y_h3 = new double[4];

			double[] b3_coeff0 = new double[4];
			double[] b3_coeff1 = new double[4];
			double[] b3_coeff2 = new double[4];


			double[] a3_coeff1 = new double[4];
			double[] a3_coeff2 = new double[4];
			double[] a3_coeff3 = new double[4];


			// Coefficients are loaded only for 64000, 128000 and 256000; any other rate leaves all
			// arrays at their default values.
			switch (sampleRate)
			{
				case 64000:

					Load_coeff_iir_600Hz_to_2k6_64000sps(ref b3_coeff0, ref b3_coeff1, ref b3_coeff2, ref a3_coeff1, ref a3_coeff2, ref a3_coeff3, ref h_h2, ref y_h2, ref h_h3, ref y_h3);
					break;
				case 128000:

					Load_coeff_iir_600Hz_to_2k6_128000sps(ref b3_coeff0, ref b3_coeff1, ref b3_coeff2, ref a3_coeff1, ref a3_coeff2, ref a3_coeff3, ref h_h2, ref y_h2, ref h_h3, ref y_h3);
					break;
				case 256000:

					Load_coeff_iir_600Hz_to_2k6_256000sps(ref b3_coeff0, ref b3_coeff1, ref b3_coeff2, ref a3_coeff1, ref a3_coeff2, ref a3_coeff3, ref h_h2, ref y_h2, ref h_h3, ref y_h3);
					break;
				default:

					break;
			}

			//skip 44 bytes header
			wavFile.Position = 44;

			int nbSample16 = (int)(wavFile.Length - 44) / (wavefile.BitsPerSample.Value / 8);
			int s = 0;
			double gainDb = 1;
			double valDb = Convert.ToDouble(ultraLabel_indicator1_value.Text);

			if (valDb > 100)
			{
				valDb = 100;
			}

			double sensorSensitivity = Math.Pow(10, valDb / 20);
			gainDb = (int)valDb;

			if (m_dynamicMeasurementNode.IsUltraSonic)
				gainDb = 0.7893 * Math.Log(sensorSensitivity) + 0.9254;
			else
				gainDb = 6;

			double ratioAmplitudeGain = Math.Pow(10, Convert.ToDouble(m_amplification) / 20);
			double maxSample = 0;
			double sensorMaxValue = 0;

			List<float> mixerSignal = null;

			// The mixer signal has one value per input sample and is indexed by s below.
			if (sampleRate > 32000)
			{
				mixerSignal = GetMixerSignal(nbSample16, Convert.ToInt32(wavefile.SampleRate), resonantFrequency);
			}

			while (s < nbSample16)
			{
				double sample = (double)bReader.ReadInt16();
				if (sampleRate > 32000)
				{
					// The mixed product is truncated to short before filtering.
					short sampleOut2 = (short)(mixerSignal[s] * sample);

					// The filter runs on every input sample, and its state arrays are passed by
					// ref, so the state carries from one sample to the next even for samples that
					// the decimation drops.
					sample = IIRFilterBiquadForm1(sampleOut2, b3_coeff0, b3_coeff1, b3_coeff2, a3_coeff1, a3_coeff2, a3_coeff3, ref h_h2, ref y_h2, ref h_h3, ref y_h3);

					// Only samples 0, decimation, 2 * decimation and so on are written. Example:
					// at 256000 samples per second, 1,000,000 input samples give 125,000 output
					// samples.
					if (s % decimation == 0)
					{
						if (sample > sensorMaxValue)
						{
							sensorMaxValue = sample;
						}

						double sampleToWrite = sample * gainDb;

						if (sampleToWrite > maxSample)
						{
							maxSample = sampleToWrite;
						}

						binWriter.Write((short)sampleToWrite);

					}
				}
				else
				{
					if (sample > sensorMaxValue)
					{
						sensorMaxValue = sample;
					}

					double sampleToWrite = sample * gainDb;

					if (sampleToWrite > maxSample)
					{
						maxSample = sampleToWrite;
					}

					binWriter.Write((short)sampleToWrite);
				}
				s++;

			}

			var memByteArr = new byte[memoryStream.Length];
			memoryStream.Position = 0;
			memoryStream.Read(memByteArr, 0, (int)memoryStream.Length);


			Stream toSaveWavStream = new MemoryStream();

			BinaryWriter binaryWriter = new BinaryWriter(toSaveWavStream);
			// RIFF header
			binaryWriter.Write(new char[4] { 'R', 'I', 'F', 'F' });
			binaryWriter.Write((Int32)(memByteArr.Length + 44));
			binaryWriter.Write(new char[8] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
			binaryWriter.Write((Int32)(16));
			binaryWriter.Write((Int16)(1));
			binaryWriter.Write((Int16)(1));
			// The sample rate and byte rate in the header use the decimated rate, while bits per
			// sample and block align are copied from the input.
			binaryWriter.Write(Convert.ToInt32((int)wavefile.SampleRate / decimation));
			binaryWriter.Write((Int32)(((int)wavefile.SampleRate / decimation) * (int)(wavefile.BitsPerSample / 8)));
			binaryWriter.Write((Int16)(wavefile.BitsPerSample / 8));
			binaryWriter.Write((Int16)(wavefile.BitsPerSample));
			binaryWriter.Write(new char[4] { 'd', 'a', 't', 'a' });
			binaryWriter.Write((Int32)(memByteArr.Length));

			toSaveWavStream.Write(memByteArr, 0, memByteArr.Length);

			// The stream is rewound so the caller reads from the header.
			toSaveWavStream.Position = 0;

			return toSaveWavStream;
		}


		#region Marker Events

		/// <summary>
		/// This only sets m_addingPeriodicCursor, and only while no periodic cursor is shown; the
		/// click places no cursor itself.
		/// </summary>
		private void btn_addPeriodicCursor_Click(object sender, EventArgs e)
		{
			if (m_periodicCursorShowed == false)
			{
				m_addingPeriodicCursor = true;
			}
		}

		private void FrequencyDomainPanel_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Expanding restores the stored full height, and collapsing shrinks the panel to the group
		/// box's own height.
		/// </summary>
		private void ultraExpandableGroupBox_markers_ExpandedStateChanged(object sender, EventArgs e)
		{
			if (ultraExpandableGroupBox_markers.Expanded)
			{
				panel_markers.Height = m_panelMarkersHeigth;
			}
			else
			{
				panel_markers.Height = ultraExpandableGroupBox_markers.Height;
			}
		}

		/// <summary>
		/// The Enter handlers store the box's current number in m_cursorTextBoxValue, which every
		/// cursor and marker box shares, so Escape can restore it.
		/// </summary>
		private void textBox_periodicCursor1_value_Enter(object sender, EventArgs e)
		{
			if (textBox_periodicCursor1_valueX.Text != string.Empty)
			{
				m_cursorTextBoxValue = Convert.ToDouble(textBox_periodicCursor1_valueX.Text);
			}
		}


		/// <summary>
		/// Leaving the box applies the typed value, and the text is replaced by what
		/// SetPeriodicCursor1PositionX returns.
		/// </summary>
		private void textBox_periodicCursor1_value_Leave(object sender, EventArgs e)
		{
			if (textBox_periodicCursor1_valueX.Text != string.Empty)
			{
				textBox_periodicCursor1_valueX.Text = SetPeriodicCursor1PositionX("P1", textBox_periodicCursor1_valueX.Text);
			}
		}

		private void textBox_marker1_value_Enter(object sender, EventArgs e)
		{
			if (textBox_marker1_valueX.Text != string.Empty)
			{
				m_cursorTextBoxValue = Convert.ToDouble(textBox_marker1_valueX.Text);
			}
		}

		private void textBox_marker2_value_Enter(object sender, EventArgs e)
		{
			if (textBox_marker2_valueX.Text != string.Empty)
			{
				m_cursorTextBoxValue = Convert.ToDouble(textBox_marker2_valueX.Text);
			}
		}

		private void textBox_marker3_value_Enter(object sender, EventArgs e)
		{
			if (textBox_marker3_valueX.Text != string.Empty)
			{
				m_cursorTextBoxValue = Convert.ToDouble(textBox_marker3_valueX.Text);
			}
		}


		/// <summary>
		/// Marker boxes pass M1, M2 or M3 as the identifier to SetMarkerPositionX and show the text
		/// it returns.
		/// </summary>
		private void textBox_marker1_value_Leave(object sender, EventArgs e)
		{
			if (textBox_marker1_valueX.Text != string.Empty)
			{
				textBox_marker1_valueX.Text = SetMarkerPositionX("M1", textBox_marker1_valueX.Text);
			}
		}

		private void textBox_marker2_value_Leave(object sender, EventArgs e)
		{
			if (textBox_marker2_valueX.Text != string.Empty)
			{
				textBox_marker2_valueX.Text = SetMarkerPositionX("M2", textBox_marker2_valueX.Text);
			}
		}

		private void textBox_marker3_value_Leave(object sender, EventArgs e)
		{
			if (textBox_marker3_valueX.Text != string.Empty)
			{
				textBox_marker3_valueX.Text = SetMarkerPositionX("M3", textBox_marker3_valueX.Text);
			}
		}



		/// <summary>
		/// The Enter key applies the value as leaving the box does, and Escape puts back the saved
		/// value, formatted to three decimals.
		/// </summary>
		private void textBox_periodicCursor1_value_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{

				if (textBox_periodicCursor1_valueX.Text != string.Empty)
				{
					textBox_periodicCursor1_valueX.Text = SetPeriodicCursor1PositionX("P1", textBox_periodicCursor1_valueX.Text);
				}
			}
			else if (e.KeyCode == Keys.Escape)
			{
				textBox_periodicCursor1_valueX.Text = m_cursorTextBoxValue.ToString("0.###");
			}
		}

		private void textBox_marker1_value_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{

				if (textBox_marker1_valueX.Text != string.Empty)
				{
					textBox_marker1_valueX.Text = SetMarkerPositionX("M1", textBox_marker1_valueX.Text);
				}
			}
			else if (e.KeyCode == Keys.Escape)
			{
				textBox_marker1_valueX.Text = m_cursorTextBoxValue.ToString("0.###");
			}
		}

		private void textBox_marker2_value_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{

				if (textBox_marker2_valueX.Text != string.Empty)
				{
					textBox_marker2_valueX.Text = SetMarkerPositionX("M2", textBox_marker2_valueX.Text);
				}
			}
			else if (e.KeyCode == Keys.Escape)
			{
				textBox_marker2_valueX.Text = m_cursorTextBoxValue.ToString("0.###");
			}
		}

		private void textBox_marker3_value_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{

				if (textBox_marker3_valueX.Text != string.Empty)
				{
					textBox_marker3_valueX.Text = SetMarkerPositionX("M3", textBox_marker3_valueX.Text);
				}
			}
			else if (e.KeyCode == Keys.Escape)
			{
				textBox_marker3_valueX.Text = m_cursorTextBoxValue.ToString("0.###");
			}
		}

		/// <summary>
		/// The delta box follows the same Enter/Escape pattern, applying through
		/// SetDeltaCursorPositionX with identifier D1.
		/// </summary>
		private void textBox_delta1_value_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{

				if (textBox_delta1_valueX.Text != string.Empty)
				{
					textBox_delta1_valueX.Text = SetDeltaCursorPositionX("D1", textBox_delta1_valueX.Text);
				}
			}
			else if (e.KeyCode == Keys.Escape)
			{
				textBox_delta1_valueX.Text = m_cursorTextBoxValue.ToString("0.###");
			}
		}

		/// <summary>
		/// Saves the delta value for Escape, like the other Enter handlers.
		/// </summary>
		private void textBox_delta1_value_Enter(object sender, EventArgs e)
		{
			if (textBox_delta1_valueX.Text != string.Empty)
			{
				m_cursorTextBoxValue = Convert.ToDouble(textBox_delta1_valueX.Text);
			}
		}


        #endregion

    }
    #endregion

}
