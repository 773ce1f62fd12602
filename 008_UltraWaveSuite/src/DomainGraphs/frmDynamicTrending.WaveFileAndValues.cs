/*
 * Reads the current wave recording and draws it on the ZedGraph pane, either as a reduced
 * time-domain trace or as an FFT spectrum, and handles the pane's mouse and readout behaviour.
 * ReadWaveFile parses the WAV header, scales raw 16-bit samples by the measurement's sensitivity,
 * and fills two point lists: list, which is what the curve shows, and originallist. It also sets
 * the axis titles and the fields _IsfftUnitkHz and _OriginalfftUnit. The marker and delta readouts
 * look up values in list through GetPoint and take their unit text from myPane, so they show what
 * the last successful ReadWaveFile left there. The double-click handler edits or deletes comment
 * annotations that are kept in three collections keyed by the same comment ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.FFT;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.SystemConfig;
using ZedGraph;
using System.Drawing.Imaging;

namespace UltraWave_Suite.DomainGraphs
{
	public partial class frmDynamicTrending : Form
	{
		#region Methods
		/// <summary>
		/// This function reads the wave file and draws the graph accordingly.
		/// </summary>
		/// <returns></returns>
		/// <exception cref="System.Exception">Thrown when function fails to draw graph.</exception>       
		private bool ReadWaveFile()
		{
			// Despite its name, this holds the success result: it becomes true only after the
			// whole graph has been built, and it stays or becomes false in every other path.
			bool blError = false;
			// In this method the value only feeds the frequency-domain X-axis maximum: 3 for
			// heterodyned ultrasound, 1 for Acc1k, 10 for Acc10k, and 0 (use half the maximum
			// frequency) otherwise.
			int iDataIncrement = 0;	// Used to increment reading from wave file during heterodyned readings.
			// This is set when the byte-derived sample count is exactly one more than the count
			// stored with the record; reading then starts two bytes later.
			bool blFilteredNumOfSamples = false;     // If the record is a filtered one, plot with the filter's sample count instead of the original one.
		    try
			{
				// With no valid wave file, the method returns false and leaves the pane and the
				// lists untouched.
				if (_WaveFile != null && _WaveFile.IsValid())
				{
					double dNumberOfSamples;
					int iSampleRate;
					double dDuration;
					double dMultiplyer;
					double dTimeIncrement;
					double dDataItems;
					double dValue;
					// This becomes true for manual measurements and for measurements without a
					// sensitivity; in both cases the raw sample counts are plotted without unit
					// conversion.
					bool blNoSensitivty = false;
					double? dSensitivity = null;
					double dMaxXValue = 0.0;
					// Both extremes start at zero, so the time-domain Y range always includes
					// zero. In frequency mode dMaxValue is later reused as the width of one FFT
					// bin.
					double dMaxValue = 0.0;
					double dMinValue = 0.0;

					Stream waveFileStream = _WaveFile.WaveFileStream;
					if (waveFileStream != null)
					{
						// Get the sensor category and see if this a '1-10 measurement category'.
						var MeasurementBL = new MeasurementBusinessLogic(Convert.ToInt32(_WaveFile.CategoryID));
						// Manual measurements skip the whole title and sensitivity block and get
						// an empty Y title.
						blNoSensitivty = MeasurementBL.IsManualMeasurement(Convert.ToInt32(_WaveFile.MeasurementID));


						// If this a '1-10' measurement, we don't show a 'y' measure unit for that graph.
						if (!blNoSensitivty)
						{
							// Get the Y-axis title.
							if (MeasurementBL.CurrentType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
							{
								_yTitle = "µV";
								var nodeBL = new NodeBusinessLogic();
								MeasurementNode MNode = nodeBL.RetrieveCategory(Convert.ToInt32(_WaveFile.CategoryID));
								// Heterodyned ultrasound sensors set the frequency-domain X-axis
								// maximum to 3.
								if (MNode.CategoryDetail.CategorySensor.IsDynamicHeterodyned)
								{
									iDataIncrement = 3;
								}
							}
							else
							{
								// Get the Y-axis title.
								if (_CurrentMode == DynamicMode.TimeDomain)
								{
									_yTitle = "g";
								}
								else if (_SpecialFFTFunction == SpecialFFTFunction.None)
								{
									_yTitle = SensorBusinessLogic.AccelerationMeasureUnit();
								}
								else if (_SpecialFFTFunction == SpecialFFTFunction.VibrationVelocity)
								{
									_yTitle = SensorBusinessLogic.VelocityMeasureUnit();
								}

								// Determine whether or not this is a Acc1k or Acc10k...these are
								// both Acceleration sensors and are recored in this DT.
								var nodeBL = new NodeBusinessLogic();
								MeasurementNode mNode = nodeBL.RetrieveCategory(Convert.ToInt32(_WaveFile.CategoryID));
								// The acceleration sensor variant decides the frequency-domain
								// X-axis maximum: 1 for Acc1k and 10 for Acc10k.
								if (mNode.CategoryDetail.CategorySensor.IsAcc1k)
								{
									iDataIncrement = 1;
								}
								else if (mNode.CategoryDetail.CategorySensor.IsAcc10k)
								{
									iDataIncrement = 10;
								}
							}

							// Get the sensitivity, if none available..stop 'all' this and disable
							// the Y axis title...if sensitivity is not available that's the price
							// you pay for being 'user friendly'.
							dSensitivity = MeasurementBL.RetrieveSensitivity(Convert.ToInt32(_WaveFile.MeasurementID));
							// A null sensitivity cannot be used in the scaling formulas, so the
							// samples are then treated like a manual measurement.
							if (!dSensitivity.HasValue)
							{
								blNoSensitivty = true;
							}
						}
						else
						{
							_yTitle = string.Empty;
						}

						// The fields are read little-endian at the fixed offsets of the canonical
						// 44-byte WAV header: channel count at 22, sample rate at 24 and bits per
						// sample at 34.
						var br = new BinaryReader(waveFileStream);

						waveFileStream.Position = 22;	// Last 2 bytes to read
						int iChannels = br.ReadInt16();
						waveFileStream.Position = 24;	// Go back to the first 4 bytes
						iSampleRate = br.ReadInt32();
						waveFileStream.Position = 34;	// Go the bytes that have the Sample
						dMultiplyer = br.ReadInt16();	// Read the last 2 bytes


						// This gives the number of sample frames in the data after the header. For
						// example, a file of 2044 bytes with 16 bits per sample and one channel
						// gives 2000 / (16 / 8 * 1) = 1000 samples.
						dNumberOfSamples = ((int)(waveFileStream.Length - 44) / (dMultiplyer / 8 * iChannels));

                        // Need to skip sometimes the first 2 bytes to read correct y/sample values
					    if (dNumberOfSamples == _WaveFile.NumberOfSamples + 1)
					    {
					        // The stored count wins when the file holds one extra frame, and the
					        // data pointer later skips that frame's two bytes.
					        dNumberOfSamples = (Int32) _WaveFile.NumberOfSamples;
					        blFilteredNumOfSamples = true;
					    }

						// Despite its name, this is the byte rate (bytes per second). For example,
						// 8000 Hz with 16-bit mono gives 8000 * 2 = 16000.
						dDuration = iSampleRate * (dMultiplyer / 8 * iChannels);

						// This is the recording length in seconds. For example, 1000 samples * 2
						// bytes / 16000 = 0.125 s.
						dTimeIncrement = dNumberOfSamples * (dMultiplyer / 8 * iChannels) / dDuration;//time increasity

						// Remove any previous graphs.
						if (myPane != null)
						{
							// The curves are cleared on the previous pane object before the
							// control's current pane is taken, so an earlier trace is not drawn
							// twice.
							myPane.CurveList.Clear();
						}

						myPane = this.zedGraphControl.GraphPane;

						// The position must be set after the header reads, because BinaryReader
						// reads from the stream's current position.
						waveFileStream.Position = 44;//skip the 44 bytes
                        if(blFilteredNumOfSamples)
						    waveFileStream.Position = 46;//skip 2 more bytes

						// Both lists are rebuilt from scratch on every read, so earlier data never
						// mixes with the new data.
						this.list.Clear();
						this.originallist.Clear();

                       

						if (_CurrentMode == DynamicMode.TimeDomain)
						{
							// This is seconds per sample, which equals 1 / sample rate. For
							// example, 0.125 s / 1000 = 0.000125 s at 8000 Hz.
							dValue = dTimeIncrement / dNumberOfSamples; // Get the X multiplier to include the "milliseconds" in x-coordinates.
							// This is the bucket size for reducing the trace. For example, 1000
							// samples with _tdpoints = 100 gives (10 + 1) * 2 = 22 samples per
							// bucket, and each bucket adds its max and min to list.
							skipValue = ((int)dNumberOfSamples / _tdpoints + 1) * 2;

                            
                            
                            //
                            // Read the wave samples to prepare the rendering of the time-domain graph.
                            //
							for (var i = 0; i < dNumberOfSamples; i++)
							{

								// These track the extremes within the current bucket and the
								// sample indexes where they occur, so each plotted point keeps its
								// true time.
								var dMaxV = double.MinValue;
								var dMinV = double.MaxValue;
								var maxV = 0;
								var minV = 0;

								var j = i;
								// The inner loop consumes up to skipValue samples and also stops
								// at the last sample, so j ends one past the bucket.
								for (; j < i+skipValue && j< dNumberOfSamples;j++)
								{
									dDataItems = Convert.ToInt32(br.ReadInt16());

									if (!blNoSensitivty)
									{
										// Perform some conversions for different sensors and their
										// supported charcteristics.
										if (MeasurementBL.CurrentType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
										{
											// The raw count is mapped onto a 5-unit range and
											// divided by the decibel sensitivity turned linear,
											// then multiplied by a million for µV. For example, a
											// raw 13107 with sensitivity 20 gives 1.0 / 10 *
											// 1000000 = 100000.
											dDataItems = (((dDataItems / 65535) * 5) / Math.Pow(10, Convert.ToDouble(dSensitivity) / 20)) *
											             1000000;
										}
										else if (MeasurementBL.CurrentType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
										{
											// This uses the same linear conversion as the
											// ultrasound branch, but it divides by 0.1 instead of
											// multiplying by a million.
											dDataItems = (((dDataItems/65535)*5)/Math.Pow(10, Convert.ToDouble(dSensitivity)/20))/.1;
										}
									}

									if (dDataItems > dMaxV)
									{
										dMaxV = dDataItems;
										maxV =j;

									}
									if (dDataItems < dMinV)
									{
										dMinV = dDataItems;
										minV =j;
									}
                                   // Every sample goes into originallist at full resolution, while
                                   // list only receives the per-bucket extremes.
                                   originallist.Add((dValue * j), dDataItems);
									if (dDataItems > dMaxValue)
									{
										dMaxValue = dDataItems;
									}

									if (dDataItems < dMinValue)
									{
										dMinValue = dDataItems;
									}
								}

								// Check to ensure we don't overrun the # of current samples...
								if (j < dNumberOfSamples)
								{
									// The max point is added before the min point whatever their
									// order in time. A bucket that ends at the last sample adds
									// nothing here, though its samples are already in
									// originallist.
									list.Add((dValue * maxV), dMaxV);
									list.Add((dValue * minV), dMinV);
								}

								// This sets i to j - 1 so that the outer loop's i++ resumes at the
								// first unread sample.
								i = j - 1;

								
							}
							GC.Collect();

							dMaxXValue = dTimeIncrement;	// Set the max. width (X-axis).
							_xTitle = "Seconds";			// Print the X-axis title.
							// The X maximum is the full recording length in seconds.
							dMaxValue *= 1.15;				// Add headroom above the Y-axis maximum.

						}
						// Frequency domain graph...performs the necessary calculations.
						else
						{
							double[] xy;

							// When fullfft is set, the whole recording is transformed; otherwise
							// the selected points in fftselected are transformed.
							if (fullfft)
							{
								// The samples are read and scaled exactly as in the time-domain
								// branch, but without bucketing.
								xy = new double[(int)dNumberOfSamples];
								for (var i = 0; i < dNumberOfSamples; i++)
								{
									xy[i] = br.ReadInt16();

									if(!blNoSensitivty)
									{
										// Perform some conversions for different sensors and their
										// supported charcteristics.
										if (MeasurementBL.CurrentType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
										{
											xy[i] = (((xy[i] / 65535) * 5) / Math.Pow(10, Convert.ToDouble(dSensitivity) / 20)) *
												1000000;
										}
										else if (MeasurementBL.CurrentType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
										{
											xy[i] = (((xy[i]/65535)*5)/Math.Pow(10, Convert.ToDouble(dSensitivity)/20))/.1;
										}
									}
								}
								GC.Collect();
							}
							else
							{
								GC.Collect();
								xy = new double[fftselected.Count];
								for (var i = 0; i < fftselected.Count; i++)
								{
									// The selected Y values are truncated to Int16 and are not
									// scaled by sensitivity here.
									xy[i] = (Int16)fftselected[i].Y;
								}
							}

							// The FFT object is built from the real input length, not from the
							// padded power-of-two length.
							var objFFT = new FFT.FFT(xy.Length, iSampleRate);
							
							// Round the sample count up to the next power of two.
							double dLogVal = Math.Log(xy.Length) / 0.693147181;
							// Dividing by ln 2 gives log2 of the length, and the loop then doubles
							// 2 up to 2^ceil(log2). For example, 1000 samples give 9.97, then 10,
							// then 1024; an input of length 1 leaves iNumSamp at 2.
							int iLogVal = (int)Math.Ceiling(dLogVal);
							int iNumSamp = 2;
							for (var i = 1; i < iLogVal; i++)
							{
								iNumSamp += iNumSamp;
							}

								// Entries past xy.Length stay 0.0, which zero-pads the windowed
								// data up to the power-of-two size.
								var xValue = new double[iNumSamp];

								objFFT.Make_Window_Wave(objFFT.p_sWindowType);
								for (var i = 0; i < xy.Length; i++)//dataX.Length
								{
									// The window is applied only to the real samples; the padding
									// stays zero.
									xValue[i] = xy[i] * objFFT.fWindow[i];
								}

								// Perform actual FFT on the x-data...returns results.
								var zData = objFFT.FFTDb(ref xValue, xy.Length);//xy.Length, dataX.Length
						
								// The padded buffer is released before the spectrum is converted,
								// because zData holds the results.
								xValue = null;
								GC.Collect();
						
								// dMaxValue now means the frequency width of one bin. For example,
								// a MaxFrequency of 4000 with an XLength of 2048 gives about 1.95
								// per bin.
								dMaxValue = objFFT.MaxFrequency / objFFT.XLength;
								// MaxValue is reset so that the loop below can record the peak of
								// the converted magnitudes only.
								objFFT.MaxValue = 0.0;

								// This factor scales acceleration-sensor magnitudes into the unit
								// chosen in the system defaults; all other sensors keep 1.0.
								var dConvert = 1.0;
								// Convert units if necessary.
								if (MeasurementBL.CurrentType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
								{
									// If function was a velocity function...
									if (_SpecialFFTFunction == SpecialFFTFunction.VibrationVelocity)
									{
										// An empty velocity-unit setting, or any unit other than
										// inch per second, keeps the factor at 1.
										var SysSettingBL = new SysConfigBusinessLogic();
										string strVelocityUnit = SysSettingBL.RetrieveDefaultSetting(
											SysConfigBusinessLogic.DefaultSettings.VelocityUnit);
										if (strVelocityUnit != string.Empty)
										{
											var enumVelocityUnit = Convert.ToInt32(strVelocityUnit);
											if (enumVelocityUnit == (int)SensorBusinessLogic.VelocityUnits.InchPerSecond)
											{
												dConvert = BLShared.InchesPerSec;
											}
											else
											{
												dConvert = 1;
											}
										}
										else
										{
											dConvert = 1;
										}
									}
										// Otherwise, it was the default acceleration...
									else
									{
										var SysSettingBL = new SysConfigBusinessLogic();
										// The stored acceleration setting is an integer code; an
										// empty setting or an unknown code keeps the factor at
										// 1.0.
										var strAccUnit = SysSettingBL.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.AccelerationUnit);
										if (strAccUnit != string.Empty)
										{
											var enumAccelerationUnit = (SensorBusinessLogic.AccelerationUnits)Convert.ToInt32(strAccUnit);
											if (enumAccelerationUnit == SensorBusinessLogic.AccelerationUnits.MillimeterPerSecSquared)
											{
												dConvert = BLShared.MillimeterPerSecSquared;
											}
											else if (enumAccelerationUnit == SensorBusinessLogic.AccelerationUnits.InchPerSecSquared)
											{
												dConvert = BLShared.InchPerSecSquared;
											}
											else
											{
												dConvert = 1.0;
											}
										}
										else
										{
											dConvert = 1;
										}
									}
								}

								// Iterate through each magnitude value from the FFT, performing any applicable conversions and
								// converting the data into the PointPairList.
								for (var i = 0; i < zData.Length; i++)
								{
									// This stays 1.0 for plain acceleration. Bin 0 is excluded
									// from the velocity formula, because i = 0 would divide by
									// zero.
									var dCalculate = 1.0;
									if ((_SpecialFFTFunction == SpecialFFTFunction.VibrationVelocity) && (i > 0))
									{
										// The constant is divided by 2π times the bin frequency,
										// so the factor falls as 1/f; a bin at twice the frequency
										// gets half the factor. When the unit is kHz it is divided
										// by a further 1000.
										dCalculate = 9806.7 / (2 * Math.PI * dMaxValue * i);
										if (objFFT.IsUnitInkHz)
										{
											dCalculate = dCalculate / 1000;
										}
									}
									// The frequency is brought to Hz only for the cutoff test
									// below; the plotted X keeps the FFT's own unit.
									double dFrequency = dMaxValue * i;
									if (objFFT.IsUnitInkHz)
									{
										dFrequency = dFrequency * 1000;
									}
									// Bins below 10 Hz are left out, which always includes bin 0.
									// For example, with 2 Hz bins, bins 0 through 4 are skipped.
									if (dFrequency >= 10)
									{
										var currentVal = zData[i] * dCalculate * dConvert;
										if (currentVal > objFFT.MaxValue)
										{
											objFFT.MaxValue = currentVal; 
										}
										list.Add(dMaxValue * i, currentVal);
										originallist.Add(dMaxValue * i, currentVal);
									}
								}
								dMaxXValue = objFFT.MaxFrequency;
								// The Y axis spans from 0 to the converted peak plus 15 percent
								// headroom.
								dMaxValue = objFFT.MaxValue * 1.15;
								dMinValue = 0;
								// Set the x-axis to print the correct measurement units.
								if (objFFT.IsUnitInkHz)
								{
									_xTitle = "kHz";
									// ShowDeltaValues reads this flag to turn a kHz gap into Hz
									// before taking its reciprocal.
									_IsfftUnitkHz = true;
								}
								else
								{
									_xTitle = "Hz";
									_IsfftUnitkHz = false;
								}

						    // The X unit of the freshly built spectrum is saved so that it can be
						    // told apart from any later unit changes.
						    _OriginalfftUnit = _xTitle;
						}
						// Change state to signify this is the original FFT.
						_IsOriginalfft = true;

						// The curve is built from list, not originallist, so in time mode only the
						// per-bucket extremes are drawn.
						LineItem myCurveY = myPane.AddCurve("", list, Color.Blue, SymbolType.Square);
						myCurveY.Line.IsOptimizedDraw = true;
						myCurveY.Symbol.Fill.Type = FillType.None;
						myCurveY.Symbol.IsVisible = false;

						myPane.Title.IsVisible = false;


						myPane.Margin.Top = 20;
						myPane.Margin.Right = (float)5;
						myPane.Legend.IsVisible = false;

						myPane.XAxis.Title.Text = _xTitle;
						myPane.YAxis.Title.Text = _yTitle;

						myPane.XAxis.Title.FontSpec.Size = 8;
						myPane.YAxis.Title.FontSpec.Size = 8;
						myPane.XAxis.Scale.FontSpec.Size = 8;
						myPane.YAxis.Scale.FontSpec.Size = 8;

						// In TD, if there was no sensitivity, then avoid printing the Y-axis title.
						if (_CurrentMode == DynamicMode.TimeDomain && blNoSensitivty)
						{
							// Without sensitivity the Y values are raw counts, so the scale and
							// title are hidden in time mode.
							myPane.YAxis.Scale.IsVisible = false;
							myPane.YAxis.Title.IsVisible = false;
						}

						// Time mode shows the whole recording. Frequency mode uses iDataIncrement
						// when it is set, and half the FFT's maximum frequency otherwise.
						if (_CurrentMode == DynamicMode.TimeDomain)
						{
							myPane.XAxis.Scale.Max = dMaxXValue;
						}
						else
						{
							// If this an 'acceleration' sensor, set the X-axis scale max to
							// whatever they decide.
							if (iDataIncrement > 0)
								myPane.XAxis.Scale.Max = iDataIncrement;
							else
								myPane.XAxis.Scale.Max = dMaxXValue / 2;
						}
						
						// The minimum is 0 in frequency mode and the lowest sample (or 0) in time
						// mode.
						myPane.YAxis.Scale.Max = dMaxValue;
						myPane.YAxis.Scale.Min = dMinValue;
                    // The X title is stored under the current zoom-stack depth, so it can be
                    // matched to that zoom level later.
                    _ZoomTitleStack.Add(myPane.ZoomStack.Count, myPane.XAxis.Title.Text);
				
						// AxisChange must run after the scale values are set so that the layout
						// reflects them before the mouse handlers attach.
						zedGraphControl.AxisChange();
						zedGraphControl.MouseClick+=new MouseEventHandler(_Graph_MouseClick);
						zedGraphControl.MouseDownEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(_Graph_MouseDownEvent);
						zedGraphControl.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(_Graph_MouseMoveEvent);
						zedGraphControl.MouseUpEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(_Graph_MouseUpEvent);
						zedGraphControl.MouseDoubleClick +=new MouseEventHandler(_Graph_MouseDoubleClick);
						
						// Success is reported only after the graph and handlers are fully set up.
						blError = true;
					}
				}
				else
				{
					// A null or invalid wave file is reported as a failure, with no message shown.
					blError = false;
				}
				GC.Collect();
			}
			catch (Exception ex)
			{
				// Any exception during reading or drawing shows a localized error box, logs the
				// message and returns false.
				blError = false;

				MessageBox.Show(_ResManager.GetString("String11", BLShared.CurrentUICulture),
				                _ResManager.GetString("String8", BLShared.CurrentUICulture),
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Error);


				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
				// Cleanup, again!
				GC.Collect();
			}
			return blError;
		}

		/// <summary>
		/// On a double-click over a comment label, opens the comment dialog, then either updates
		/// the label text or, after confirmation, removes the comment's dot, line and text and
		/// saves the remaining comments.
		/// </summary>
		private void _Graph_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				var mousePt = new PointF(e.X, e.Y);
				((ZedGraphControl)sender).MasterPane.FindChartRect(mousePt);
				
				// Create a Graphics instance for this Control
				Graphics g = CreateGraphics();

				// Make a reference to a curve and the index of the closest data point
				object nearestObj = null;
				// FindNearestObject fills in this index, but only the returned object is used
				// here.
				int index = -1;

				// Find which peak was picked
				myPane.FindNearestObject(mousePt, g, out nearestObj, out index);

				if (nearestObj != null)
				{
					var selectedText = nearestObj as TextObj;

					if (selectedText is TextObj && selectedText.Tag != null)
					{
						// Only text objects whose tag contains CT or CD count as comment parts;
						// all other objects are ignored.
						if (selectedText.Tag.ToString().Contains("CT") || selectedText.Tag.ToString().Contains("CD"))
						{
							// The ID is the tag text after its first two characters; for example,
							// a tag of CT5 gives 5. The ID is then used to fetch the comment's
							// text object, whichever part was clicked.
							var commentID = Convert.ToInt32(selectedText.Tag.ToString().Substring(2));
							// shows a textbox here
							selectedText = (TextObj) _CommentTexts[commentID];
							var comment = new frmComments();
							comment.Comment = selectedText.Text;
							comment.ShowDialog();
							// An edit is checked first, so deletion is offered only when the text
							// did not change.
							if (comment.HasChanged)
							{
								selectedText.Text = comment.Comment;
								zedGraphControl.Invalidate();
							}
							else if (comment.Deleted)
							{
								if (MessageBox.Show(_ResManager.GetString("String12", BLShared.CurrentUICulture), 
								                    _ResManager.GetString("String13", BLShared.CurrentUICulture), 
								                    MessageBoxButtons.YesNo, 
								                    MessageBoxIcon.Question) == DialogResult.Yes)
								{
									// All three parts of a comment share the same ID key, so they
									// are removed from the collections and from the pane together.
									var textDot = (TextObj) _CommentDots[commentID];
									var lineObj= (ArrowObj) _CommentLines[commentID];
									var textObj = (TextObj) _CommentTexts[commentID];
									_CommentDots.Remove(commentID);
									_CommentLines.Remove(commentID);
									_CommentTexts.Remove(commentID);
									myPane.GraphObjList.Remove(textDot);
									myPane.GraphObjList.Remove(lineObj);
									myPane.GraphObjList.Remove(textObj);
									// The remaining comments are saved before the redraw, so the
									// stored comments match the pane.
									SavePointComments();
									zedGraphControl.Invalidate();
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are shown with the raw exception text, unlike the localized message in
				// ReadWaveFile.
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);


				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}
		}

		/// <summary>
		/// Returning true tells ZedGraph that the mouse-up was handled; this happens only when a
		/// drag was in progress, and ending the drag resets the drag state.
		/// </summary>
		private bool _Graph_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
		{
			bool result = false;

			try
			{
				// And if dragging...
				if (_MouseDrag)
				{
					zedGraphControl.ResumeLayout();
					_MouseDrag = false;
					_dragObject = DragObject.None;
					result = true;
				}
				else
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}

			return result;
		}

		/// <summary>
		/// This method returns a PointPair for the current X-Value
		/// on the graph, else returns null.
		/// </summary>
		/// <param name="xValue"></param>
		/// <returns></returns>
		private PointPair GetPoint(double xValue)
		{
				// This is a linear scan in list order, which returns the first point whose X is at
				// least xValue. It returns null when list is empty or xValue is past every point.
				PointPair returnPointPair = null;

				try
				{
					foreach (var currentPoint in list)
					{
						if (xValue <= currentPoint.X)
						{
							returnPointPair = currentPoint;
							break;
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
					Log.Instance.LogMsg(ex.Message, Log.Level.Error);
				}
				return returnPointPair;
		}


		/// <summary>
		/// Show marker #1s X/Y values.
		/// </summary>
		private void ShowMarkerOneValues()
		{
			try
			{
				if (_MarkerOneLine != null)
				{
					// The lookup runs against list, so in time mode the reading comes from a
					// bucket extreme rather than from every sample.
					PointPair returnPointPair = GetPoint(_MarkerOneLine.Location.X);
					if (returnPointPair != null)
					{
						// Values are rounded to five decimals and formatted with the application's
						// culture.
						txtMOneTime.Text = Math.Round(returnPointPair.X, 5).ToString(BLShared.CurrentCulture);
						txtMOneValue.Text = Math.Round(returnPointPair.Y, 5).ToString(BLShared.CurrentCulture);
					}
					// The Y unit is re-derived from the sensor type on each call, using the same
					// rules as the Y-axis title in ReadWaveFile.
					var measurementBL = new MeasurementBusinessLogic(Convert.ToInt32(_WaveFile.CategoryID));
					if (_CurrentMode == DynamicMode.TimeDomain)
					{
						lblM1XUnit.Text = "sec";
						if (measurementBL.CurrentType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
						{
							lblM1YUnit.Text = "µV";
						}
						else
						{
							lblM1YUnit.Text = "g";
						}
					}
					else
					{
						// In frequency mode the X unit follows the axis title, Hz or kHz. If no
						// special-function case below matches, the Y label keeps its previous
						// text.
						lblM1XUnit.Text = myPane.XAxis.Title.Text;
						if (measurementBL.CurrentType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
						{
							lblM1YUnit.Text = "µV";
						}
						else if (_SpecialFFTFunction == SpecialFFTFunction.None)
						{
							lblM1YUnit.Text = SensorBusinessLogic.AccelerationMeasureUnit();
						}
						else if (_SpecialFFTFunction == SpecialFFTFunction.VibrationVelocity)
						{
							lblM1YUnit.Text = SensorBusinessLogic.VelocityMeasureUnit();
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}


		}

		/// <summary>
		/// Show marker #2s X/Y values.
		/// </summary>
		private void ShowMarkerTwoValues()
		{
			try
			{
				if (_MarkerTwoLine != null)
				{
					// This does the same lookup and labelling as ShowMarkerOneValues, but for the
					// second marker and its controls.
					PointPair returnPointPair = GetPoint(_MarkerTwoLine.Location.X);
					if (returnPointPair != null)
					{
						txtMTwoTime.Text = Math.Round(returnPointPair.X, 5).ToString(BLShared.CurrentCulture);
						txtMTwoValue.Text = Math.Round(returnPointPair.Y, 5).ToString(BLShared.CurrentCulture);
					}
					var measurementBL = new MeasurementBusinessLogic(Convert.ToInt32(_WaveFile.CategoryID));
					if (_CurrentMode == DynamicMode.TimeDomain)
					{
						lblM2XUnit.Text = "sec";
						if (measurementBL.CurrentType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
						{
							lblM2YUnit.Text = "µV";
						}
						else
						{
							lblM2YUnit.Text = "g";
						}
					}
					else
					{
						lblM2XUnit.Text = myPane.XAxis.Title.Text;
						if (measurementBL.CurrentType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
						{
							lblM2YUnit.Text = "µV";
						}
						else if (_SpecialFFTFunction == SpecialFFTFunction.None)
						{
							lblM2YUnit.Text = SensorBusinessLogic.AccelerationMeasureUnit();
						}
						else if (_SpecialFFTFunction == SpecialFFTFunction.VibrationVelocity)
						{
							lblM2YUnit.Text = SensorBusinessLogic.VelocityMeasureUnit();
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}

		}

		/// <summary>
		/// Fills the readouts for the two delta lines and the gap between them, and shows the gap's
		/// reciprocal (a frequency in time mode, a period in frequency mode) when the gap is
		/// nonzero.
		/// </summary>
		private void ShowDeltaValues()
		{
			try
			{
				PointPair returnPointPairOne = null;
				PointPair returnPointPairTwo = null;
				if (_DeltaOneLine != null)
				{
					returnPointPairOne = GetPoint(_DeltaOneLine.Location.X);
				}
				if (_DeltaTwoLine != null)
				{
					returnPointPairTwo = GetPoint(_DeltaTwoLine.Location.X);
				}
				if (returnPointPairOne != null)
				{
					txtDeltaTimeOne.Text = Math.Round(returnPointPairOne.X, 5).ToString(BLShared.CurrentCulture);
					txtDeltaValueOne.Text = Math.Round(returnPointPairOne.Y, 5).ToString(BLShared.CurrentCulture);
				}
				if (returnPointPairTwo != null)
				{
					txtDeltaTimeTwo.Text = Math.Round(returnPointPairTwo.X, 5).ToString(BLShared.CurrentCulture);
					txtDeltaValueTwo.Text = Math.Round(returnPointPairTwo.Y, 5).ToString(BLShared.CurrentCulture);
				}
				// _DeltaGrap is shown as stored; the delta lines' points are looked up
				// independently, and either can be missing.
				txtDeltaGap.Text = Math.Round(_DeltaGrap, 5).ToString(BLShared.CurrentCulture);
				if (_DeltaGrap != 0)
				{
					lbldelta2.Visible = true;
					txtdelta2.Visible = true;
					double delta2;
					if (_IsfftUnitkHz)
					{
						// A kHz gap is turned into Hz first. For example, a 0.02 kHz gap becomes
						// 20 Hz, which gives 0.05.
						delta2 = 1 / Math.Abs(_DeltaGrap * 1000);
					}
					else
					{
						// In time mode a 0.01 s gap gives 100, shown with the Hz unit label.
						delta2 = 1 / Math.Abs(_DeltaGrap);
					}
					txtdelta2.Text = Math.Round(delta2, 5).ToString(BLShared.CurrentCulture);
				}
				else
				{
					// A zero gap has no reciprocal, so the field is cleared and hidden instead.
					lbldelta2.Visible = false;
					txtdelta2.Text = "";
					txtdelta2.Visible = false;
				}
				if (_CurrentMode == DynamicMode.TimeDomain)
				{
					// Time mode uses fixed labels: seconds for the positions, µV for the values
					// and Hz for the reciprocal.
					lblDeltaGap.Text = "∆T";
					lblD1timeUnit.Text = "sec";
					lblD1valueUnit.Text = "µV";
					lblD2timeUnit.Text = "sec";
					lblD2valueUnit.Text = "µV";
					lblDeltaOneUnit.Text = "sec";
					lblFrequencyUnit.Text = "Hz";
					lbldelta2.Text = _ResManager.GetString("lbldelta2_timeDomain", BLShared.CurrentUICulture);
				}
				else
				{
					// Frequency mode takes the position units from the X-axis title and leaves the
					// value and reciprocal units blank.
					lblDeltaGap.Text = "∆F";
					lblD1timeUnit.Text = myPane.XAxis.Title.Text;
					lblD1valueUnit.Text = "";
					lblD2timeUnit.Text = myPane.XAxis.Title.Text;
					lblD2valueUnit.Text = "";
					lblDeltaOneUnit.Text = myPane.XAxis.Title.Text;
					lblFrequencyUnit.Text = "";
					lbldelta2.Text = "∆T";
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
