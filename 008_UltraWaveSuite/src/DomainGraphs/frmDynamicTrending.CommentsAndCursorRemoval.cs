/*
 * Saves, reloads and clears the annotations drawn on a trending graph: peak comments, two markers,
 * a delta cursor pair and a periodic cursor set. It also opens or raises the matching frequency or
 * time domain window for the same wave file. Shared state is _WaveFile, the _MarkerOneShowed,
 * _MarkerTwoShowed, _DeltaShowed and _PeriodicShowed flags, the comment collections that share one
 * index, and myPane.GraphObjList. The Remove methods update the flags, controls and GraphObjList
 * but never redraw, so each caller invalidates zedGraphControl when one of them returns true.
 * SavePointComments and LoadSavedPointComments apply matching X and Y scaling, so stored comments
 * come back where they were drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using ZedGraph;

using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.DomainGraphs
{
	public partial class frmDynamicTrending : Form
	{
		#region Methods

		#region Loading Point Comments
		/// <summary>
		/// Reads the peak comments stored for this wave file and special FFT function, scales them
		/// to the displayed units and hands each one to AddComment. Nothing happens when _WaveFile
		/// is null. Unlike the other methods here, any exception is rethrown as SDTException
		/// carrying the form and method names, so the caller must handle it.
		/// </summary>
		private void LoadSavedPointComments(SensorBusinessLogic.SensorGroups type)
		{
			try
			{
				bool needDraw = false;
				//Load saved time waveform points
				if (_WaveFile != null)
				{
					DomainGraphBusinessLogic aDomainGraphBL = new DomainGraphBusinessLogic();
					// Comments are looked up by wave file ID and the enum's hash code, which for
					// an int-based enum is its numeric value. Comments saved under
					// VibrationVelocity are therefore kept apart from those saved under None.
					List<PeakComment> peakComments = aDomainGraphBL.RetrievePeakComments(Convert.ToInt32(_WaveFile.WaveFileID), _SpecialFFTFunction.GetHashCode());

					// The factor stays 1.0 unless the given sensor group is Accelerometer_Extended
					// and a unit setting selects another. The Count check skips the settings
					// lookup when there is nothing to scale.
					double yMultiplier = 1.0;
					//Correct acceleration unit
					if (peakComments.Count() > 0 && type == Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
					{
						// In velocity mode only a setting of "1" switches to
						// BLShared.InchesPerSec. An empty or other numeric value keeps 1.0, and a
						// non-numeric value makes Convert.ToInt32 throw, which ends in
						// SDTException.
						if (_SpecialFFTFunction == SpecialFFTFunction.VibrationVelocity)
						{
							SystemConfig.SysConfigBusinessLogic aSysConfigBL = new SystemConfig.SysConfigBusinessLogic();
							//Get current default settings
							string defaultSetting = aSysConfigBL.RetrieveDefaultSetting(SystemConfig.SysConfigBusinessLogic.DefaultSettings.VelocityUnit);
							//Check default settings
							if (defaultSetting != string.Empty && Convert.ToInt32(defaultSetting) == 1)
							{
								yMultiplier = BLShared.InchesPerSec;
							}
						}
						else
						{
							SystemConfig.SysConfigBusinessLogic aSysConfigBL = new SystemConfig.SysConfigBusinessLogic();
							//Get current default settings
							string defaultSetting = aSysConfigBL.RetrieveDefaultSetting(SystemConfig.SysConfigBusinessLogic.DefaultSettings.AccelerationUnit);
							//Check default settings
							if (defaultSetting != string.Empty)
							{
								// The stored setting is cast to AccelerationUnits. Any value other
								// than the two units matched below keeps the factor at 1.0.
								SensorBusinessLogic.AccelerationUnits aAccelUnit = (SensorBusinessLogic.AccelerationUnits) Convert.ToInt32(defaultSetting);
								if (aAccelUnit == SensorBusinessLogic.AccelerationUnits.MillimeterPerSecSquared)
								{
									yMultiplier = BLShared.MillimeterPerSecSquared;
								}
								else if (aAccelUnit == SensorBusinessLogic.AccelerationUnits.InchPerSecSquared)
								{
									yMultiplier = BLShared.InchPerSecSquared;
								}
							}							
						}
					}
	
					// SavePointComments divides X by 1000 unless the axis is in kHz; this undoes it.
					double xMultiplier = _IsfftUnitkHz ? 1 : 1000;

					//Create comments
					for (int i = 0; i < peakComments.Count; i++)
					{
						// Stored Y values are in the unscaled unit. The peak Y and the comment Y
						// are multiplied by the same factor, so the arrow between dot and label
						// keeps its shape.
						AddComment(Convert.ToDouble(peakComments[i].PeakXCordinate) * xMultiplier, Convert.ToDouble(peakComments[i].PeakYCordinate) * yMultiplier, Convert.ToDouble(peakComments[i].CommentXCordinate) * xMultiplier, Convert.ToDouble(peakComments[i].CommentYCordinate) * yMultiplier, peakComments[i].CommentText);

						//Set parameter
						if (!needDraw)
						{
							// needDraw only records that the loop ran at least once, meaning the
							// stored list was not empty.
							needDraw = true;
						}
					}

					//Update zedGraph
					if (needDraw)
					{
						// The graph is redrawn once after all comments are added, not once per
						// comment.
						zedGraphControl.Invalidate();
					}
				}
			}
			catch (Exception ex)
			{
				// Only the message text of the original exception goes into the SDTException,
				// together with the form name and method name.
				throw new SDTException(ex.Message, "frmDynamicTrending", "LoadSavedPointComments()");
			}
		}
		#endregion

		#region Save Cursors
		/// <summary>
		/// Save markers.
		/// </summary>
		private void SaveMarkers()
		{
			// Builds at most one Marker_TWF cursor for the time domain. It holds one row per
			// marker that is shown, and is saved in one call. When neither marker is shown,
			// nothing is saved.
			DomainGraphBusinessLogic aDomainGraphBL = new DomainGraphBusinessLogic();
			
			GraphCursor aMarkerCursor = null;
			if (_MarkerOneShowed)
			{
				//Create graph cursor
				aMarkerCursor = new GraphCursor(DomainGraphBusinessLogic.DomainGraphs.TimeDomain.GetHashCode(), DomainGraphBusinessLogic.CursorTypes.Marker_TWF.GetHashCode());
				// The node and measurement IDs come from the wave file. RemoveMarkerOne uses the
				// same CategoryID and MeasurementID to delete this row again.
				aMarkerCursor.NodeID = _WaveFile.CategoryID;
				aMarkerCursor.MeasurementID = _WaveFile.MeasurementID;
				// The stored position is the marker line's X location on the graph axis. Trim is
				// called on the comment, so the field must not be null; RemoveMarkerOne resets it
				// to string.Empty, not null.
				aMarkerCursor.AddGraphCursorRow(DomainGraphBusinessLogic.CursorSubTypes.Marker_One, _MarkerOneLine.Location.X, _MarkerOneComment.Trim());
			}
			// Marker two is attached to the cursor object created for marker one. If only marker
			// two is shown, a cursor object is created for it here.
			if (_MarkerTwoShowed)
			{
				//Create graph cursor
				if (aMarkerCursor == null)
				{
					aMarkerCursor = new GraphCursor(DomainGraphBusinessLogic.DomainGraphs.TimeDomain.GetHashCode(), DomainGraphBusinessLogic.CursorTypes.Marker_TWF.GetHashCode());
					aMarkerCursor.NodeID = _WaveFile.CategoryID;
					aMarkerCursor.MeasurementID = _WaveFile.MeasurementID;
				}
				// When both markers are shown, this row joins the same cursor object as marker
				// one. Both are then written by the single SaveGraphCursor call below.
				aMarkerCursor.AddGraphCursorRow(DomainGraphBusinessLogic.CursorSubTypes.Marker_Two, _MarkerTwoLine.Location.X, _MarkerTwoComment.Trim());
			}

			//Save graph cursor
			if (aMarkerCursor != null)
			{
				// The save happens after both rows are added, so either marker alone or both
				// markers go through this one call.
				aDomainGraphBL.SaveGraphCursor(aMarkerCursor, false);
			}
			
		}

		/// <summary>
		/// Save delta cursors.
		/// </summary>
		private void SaveDeltaCursors()
		{
			// The delta pair is saved only while it is shown. Both line X positions go into one
			// Delta_TWF cursor, matching RemoveDelta, which deletes the Delta_One and Delta_Two
			// subtypes.
			DomainGraphBusinessLogic aDomainGraphBL = new DomainGraphBusinessLogic();

			if (_DeltaShowed)
			{
				//Create graph cursor
				GraphCursor aAccelGraphCursor = new GraphCursor(DomainGraphBusinessLogic.DomainGraphs.TimeDomain.GetHashCode(), DomainGraphBusinessLogic.CursorTypes.Delta_TWF.GetHashCode());
				aAccelGraphCursor.NodeID = _WaveFile.CategoryID;
				aAccelGraphCursor.MeasurementID = _WaveFile.MeasurementID;
				// The first line's X is passed before the second's, which ties each position to
				// its own line.
				aAccelGraphCursor.AddDeltaCursors(_DeltaOneLine.Location.X, _DeltaTwoLine.Location.X);

				//Save graph cursor
				aDomainGraphBL.SaveGraphCursor(aAccelGraphCursor, false);
			}
		}

		/// <summary>
		/// Save all cursors.
		/// </summary>
		private void SaveCursors()
		{
			try
			{
				// Both SaveMarkers and SaveDeltaCursors read _WaveFile without checking it, so
				// this guard must come before them.
				if (_WaveFile == null)
				{
					return;
				}

				DomainGraphBusinessLogic aDomainGraphBL = new DomainGraphBusinessLogic();

				//Save markers
				SaveMarkers();
				//Save delta cursors
				SaveDeltaCursors();
			}
			catch (Exception ex)
			{
				// Errors are shown with the "String8" caption and logged, not rethrown. If
				// SaveMarkers throws, SaveDeltaCursors is not reached.
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}
		}
		#endregion

		#region Routines
        /// <summary>
        /// Opens the frequency domain window for the same category and measurement. An existing
        /// window is reused only when it is a full FFT graph and this pane is not zoomed. A zoomed
        /// pane replaces a full graph, and a window that is not a full graph is always closed and
        /// rebuilt.
        /// </summary>
        private void tsFreqDomainFromTimeDomain_Click(object sender, EventArgs e)
        {
            try
            {
                // The timestamp is taken before the wave file check, so it is updated even when
                // the click does nothing else.
                _startChrono = DateTime.Now;

                if (_WaveFile == null)
                {
                    return;
                }

                frmDynamicTrending aFreqDomainGraph = null;
                //Find frequency graph
                aFreqDomainGraph = DomainGraph.FindFrequencyDomainGraph(Convert.ToInt32(_WaveFile.CategoryID),
                    Convert.ToInt32(_WaveFile.MeasurementID));

                //Check graph type
                if (aFreqDomainGraph != null)
                {
                    // A full FFT graph does not match a zoomed selection, so it is closed and a
                    // window for just the visible range is built below.
                    if (aFreqDomainGraph.IsFullFTTGraph && zedGraphControl.GraphPane.IsZoomed)
                    {
                        aFreqDomainGraph.Close();
                        aFreqDomainGraph = null;
                    }
                    else if (!aFreqDomainGraph.IsFullFTTGraph)
                    {
                        aFreqDomainGraph.Close();
                        aFreqDomainGraph = null;
                    }
                }

                //Check frequency graph
                if (aFreqDomainGraph == null)
                {
                    if (zedGraphControl.GraphPane.IsZoomed)
                    {
                        // Keeps only the points whose X lies inside the visible X scale, with both
                        // ends included. For example, with a view of 0.2 to 0.5, the points at
                        // 0.2, 0.35 and 0.5 are kept and the point at 0.6 is dropped.
                        List<PointPair> zoomedlist = originallist.FindAll(p => p.X >= zedGraphControl.GraphPane.XAxis.Scale.Min && p.X <= zedGraphControl.GraphPane.XAxis.Scale.Max);
                        PointPairList plist = new PointPairList();
                        plist.AddRange(zoomedlist);
                        // AddRange already copied the elements into plist, so clearing the
                        // temporary list does not empty the list passed to the new window.
                        zoomedlist.Clear();
                        zoomedlist = null;
                        aFreqDomainGraph = new frmDynamicTrending(_WaveFile, DisplayMode.Graph, plist, SpecialFFTFunction.None);
                    }
                    else
                    {
                        // When the pane is not zoomed, the window is built from the wave file
                        // alone in FrequencyDomain mode.
                        aFreqDomainGraph = new frmDynamicTrending(DynamicMode.FrequencyDomain, _WaveFile, DisplayMode.Graph, SpecialFFTFunction.None);
                    }
                    // The new window takes this form's Tag and MDI parent. It is then registered
                    // with DomainGraph, so the next FindFrequencyDomainGraph call returns it
                    // instead of opening a second copy.
                    aFreqDomainGraph.Tag = this.Tag;

                    aFreqDomainGraph.MdiParent = this.MdiParent;
                    DomainGraph.AddFrequencyDomainGraph(aFreqDomainGraph);
                    aFreqDomainGraph.Show();
                }
                else
                {
                    // A window that survived the checks above is raised instead of creating
                    // another.
                    aFreqDomainGraph.BringToFront();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }
        #endregion

        #region Remove Markers
        /// <summary>
		/// Remove marker one.
		/// </summary>
		/// <returns>Return True. If marker one was removed. Otherwise return False.</returns>
		private bool RemoveMarkerOne()
		{
			// Returns true only when marker one was shown and everything below finished without an
			// exception. The database row is deleted only in TimeDomain mode; in other modes only
			// the display is cleared. The delete runs first, so if it throws, the flag and
			// controls stay unchanged and the method returns false.
			bool isRemove = false;
			try
			{
				if (_MarkerOneShowed)
				{
					//Delete marker
					if (_CurrentMode == DynamicMode.TimeDomain)
					{
						DomainGraphBusinessLogic aDomainGraphBL = new DomainGraphBusinessLogic();

						//Delete from database
						aDomainGraphBL.DeleteGraphCursor(Convert.ToInt32(_WaveFile.CategoryID),
							Convert.ToInt32(_WaveFile.MeasurementID), DomainGraphBusinessLogic.DomainGraphs.TimeDomain,
							DomainGraphBusinessLogic.CursorTypes.Marker_TWF, DomainGraphBusinessLogic.CursorSubTypes.Marker_One);
					}

					//Remove marker
					_MarkerOneShowed = false;
					// The comment is reset to empty rather than null, because SaveMarkers calls
					// Trim on it.
					_MarkerOneComment = string.Empty;
					//Hide controls
					lblMTimeOne.Visible = false;
					txtMOneTime.Text = string.Empty;
					txtMOneTime.Visible = false;
					txtMOneValue.Text = string.Empty;
					txtMOneValue.Visible = false;
					lblM1YUnit.Visible = false;
					lblM1XUnit.Visible = false;
					// tsTimeDomain is shared by both markers and is hidden only when neither
					// marker remains.
					if (!_MarkerTwoShowed)
					{
						tsTimeDomain.Visible = false;
					}

					//Remove items from GraphObjList
					myPane.GraphObjList.Remove(_MarkerOneText);
					// Taking the text and line out of GraphObjList removes them from the pane. The
					// visible redraw is left to the caller.
					myPane.GraphObjList.Remove(_MarkerOneLine);
					isRemove = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}
			return isRemove;
		}

		/// <summary>
		/// Remove markers two.
		/// </summary>
		/// <returns>Return True. If marker two was removed. Otherwise return False.</returns>
		private bool RemoveMarkerTwo()
		{
			// Mirrors RemoveMarkerOne for the second marker. It deletes the Marker_Two subtype,
			// and only in TimeDomain mode.
			bool isRemove = false;
			try
			{
				if (_MarkerTwoShowed)
				{
					//Delete marker
					if (_CurrentMode == DynamicMode.TimeDomain)
					{
						DomainGraphBusinessLogic aDomainGraphBL = new DomainGraphBusinessLogic();

						//Delete from database
						aDomainGraphBL.DeleteGraphCursor(Convert.ToInt32(_WaveFile.CategoryID),
							Convert.ToInt32(_WaveFile.MeasurementID), DomainGraphBusinessLogic.DomainGraphs.TimeDomain,
							DomainGraphBusinessLogic.CursorTypes.Marker_TWF, DomainGraphBusinessLogic.CursorSubTypes.Marker_Two);
					}

					//Remove marker
					_MarkerTwoShowed = false;
					_MarkerTwoComment = string.Empty;
					//Hide controls
					lblMTimeTwo.Visible = false;
					txtMTwoTime.Text = string.Empty;
					txtMTwoTime.Visible = false;
					txtMTwoValue.Text = string.Empty;
					txtMTwoValue.Visible = false;
					lblM2XUnit.Visible = false;
					lblM2YUnit.Visible = false;
					// tsTimeDomain stays visible while marker one is still shown.
					if (!_MarkerOneShowed)
					{
						tsTimeDomain.Visible = false;
					}
					
					//Remove items from GraphObjList
					myPane.GraphObjList.Remove(_MarkerTwoText);
					myPane.GraphObjList.Remove(_MarkerTwoLine);
					isRemove = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}
			return isRemove;
		}
		#endregion

		#region Remove Delta
		/// <summary>
		/// Remove delta.
		/// </summary>
		/// <returns>Return True. If delta was removed. Otherwise return False.</returns>
		private bool RemoveDelta()
		{
			// Returns true only when the delta pair was shown and was cleared without an
			// exception. In TimeDomain mode both stored subtypes are deleted, one after the other.
			bool isRemove = false;
			try
			{
				if (_DeltaShowed)
				{
					//Delete delta cursor
					if (_CurrentMode == DynamicMode.TimeDomain)
					{
						DomainGraphBusinessLogic aDomainGraphBL = new DomainGraphBusinessLogic();

						//Delete from database
						aDomainGraphBL.DeleteGraphCursor(Convert.ToInt32(_WaveFile.CategoryID),
							Convert.ToInt32(_WaveFile.MeasurementID), DomainGraphBusinessLogic.DomainGraphs.TimeDomain,
							DomainGraphBusinessLogic.CursorTypes.Delta_TWF, DomainGraphBusinessLogic.CursorSubTypes.Delta_One);
						aDomainGraphBL.DeleteGraphCursor(Convert.ToInt32(_WaveFile.CategoryID),
							Convert.ToInt32(_WaveFile.MeasurementID), DomainGraphBusinessLogic.DomainGraphs.TimeDomain,
							DomainGraphBusinessLogic.CursorTypes.Delta_TWF, DomainGraphBusinessLogic.CursorSubTypes.Delta_Two);
					}

					//Remove delta cursor
					_DeltaShowed = false;
					//Hide controls
					lblDeltaTimeOne.Visible = false;
					txtDeltaTimeOne.Text = "";
					txtDeltaTimeOne.Visible = false;
					txtDeltaValueOne.Text = "";
					txtDeltaValueOne.Visible = false;
					lblDeltaTimeTwo.Visible = false;
					txtDeltaTimeTwo.Text = "";
					txtDeltaTimeTwo.Visible = false;
					txtDeltaValueTwo.Text = "";
					txtDeltaValueTwo.Visible = false;
					// Along with both position readouts, the gap field and the second delta field
					// are cleared and hidden.
					lblDeltaGap.Visible = false;
					txtDeltaGap.Text = "";
					txtDeltaGap.Visible = false;
					lbldelta2.Visible = false;
					txtdelta2.Text = "";
					txtdelta2.Visible = false;
					// The whole toolStrip1 is hidden together with the delta readouts.
					toolStrip1.Visible = false;
					//Remove items from GraphObjList
					myPane.GraphObjList.Remove(_DeltaOneLine);
					myPane.GraphObjList.Remove(_DeltaOneText);
					myPane.GraphObjList.Remove(_DeltaTwoLine);
					myPane.GraphObjList.Remove(_DeltaTwoText);
					isRemove = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}
			return isRemove;
		}
		#endregion

		#region Remove Periodic cursor
		/// <summary>
		/// Remove periodic cursors.
		/// </summary>
		/// <returns>Return True. If periodic was removed. Otherwise return False.</returns>
		private bool RemovePeriodic()
		{
			// Clears the six periodic cursor lines and labels and their readouts. Unlike the other
			// Remove methods, it deletes nothing from the database in any mode.
			bool isRemove = false;
			try
			{
				if (_PeriodicShowed)
				{
					//Remove periodic cursor
					_PeriodicShowed = false;
					//Hide controls
					lblPOne.Visible = false;
					txtPOne.Text = "";
					txtPOne.Visible = false;
					txtPOneVal.Text = "";
					txtPOneVal.Visible = false;
					lblPTwo.Visible = false;
					txtPTwo.Text = "";
					txtPTwo.Visible = false;
					txtPTwoVal.Text = "";
					txtPTwoVal.Visible = false;
					lblPThree.Visible = false;
					txtPThree.Text = "";
					txtPThree.Visible = false;
					txtPThreeVal.Text = "";
					txtPThreeVal.Visible = false;
					lblPFour.Visible = false;
					txtPFour.Text = "";
					txtPFour.Visible = false;
					txtPFourVal.Text = "";
					txtPFourVal.Visible = false;
					lblPFive.Visible = false;
					txtPFive.Text = "";
					txtPFive.Visible = false;
					txtPFiveVal.Text = "";
					txtPFiveVal.Visible = false;
					lblPSix.Visible = false;
					txtPSix.Text = "";
					txtPSix.Visible = false;
					txtPSixVal.Text = "";
					txtPSixVal.Visible = false;
					lblPSec.Visible = false;
					lblPDt.Visible = false;
					txtPDt.Text = "";
					txtPDt.Visible = false;
					// toolStrip2 is hidden together with the periodic readouts.
					toolStrip2.Visible = false;
					//Remove items from GraphObjList
					myPane.GraphObjList.Remove(_POneLine);
					myPane.GraphObjList.Remove(_POneText);
					myPane.GraphObjList.Remove(_PTwoLine);
					myPane.GraphObjList.Remove(_PTwoText);
					myPane.GraphObjList.Remove(_PThreeLine);
					myPane.GraphObjList.Remove(_PThreeText);
					myPane.GraphObjList.Remove(_PFourLine);
					myPane.GraphObjList.Remove(_PFourText);
					myPane.GraphObjList.Remove(_PFiveLine);
					myPane.GraphObjList.Remove(_PFiveText);
					myPane.GraphObjList.Remove(_PSixLine);
					myPane.GraphObjList.Remove(_PSixText);
					isRemove = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}
			return isRemove;
		}
		#endregion

		#region Remove markers and deltas
		/// <summary>
		/// The Remove methods catch their own errors and report removal through their result. The
		/// handler redraws only when that result is true.
		/// </summary>
		private void removeMarkerOneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				//Remove marker one
				if (RemoveMarkerOne())
				{
					zedGraphControl.Invalidate();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}
		}

		private void removeMarkerTwoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				//Remove marker two
				if (RemoveMarkerTwo())
				{
					zedGraphControl.Invalidate();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}
		}

		private void removeDeltaCursorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				//Remove delta cursor
				if (RemoveDelta())
				{
					zedGraphControl.Invalidate();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}
		}

		private void removePeriodicCursorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				//Remove periodic cursor
				if (RemovePeriodic())
				{
					zedGraphControl.Invalidate();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}
		}

		/// <summary>
		/// Asks for confirmation only when at least one cursor kind is shown, using "String26" as
		/// text and "String27" as caption. Answering No leaves everything as it is. Point comments
		/// are not touched here, unlike in toolStripSplitButton1_ButtonClick.
		/// </summary>
		private void toolStripMenuItem3_Click(object sender, EventArgs e)
		{
			try
			{
				//Remove markers and deltas
				if (_MarkerOneShowed || _MarkerTwoShowed ||
					_DeltaShowed || _PeriodicShowed)
				{
					DialogResult aResult = MessageBox.Show(_ResManager.GetString("String26", BLShared.CurrentUICulture), 
						_ResManager.GetString("String27", BLShared.CurrentUICulture), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (aResult == DialogResult.Yes)
					{
						if (RemoveAllCursors())
						{
							zedGraphControl.Invalidate();
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}
		}

		#region Auxiliary Methods
		/// <summary>
		/// Calls all four Remove methods in separate if statements, not one chain of ||. A removal
		/// that returns true therefore does not short-circuit the rest, and every kind is cleared.
		/// The result is true if any one of them removed something.
		/// </summary>
		private bool RemoveAllCursors()
		{
			bool isRemove = false;
			//Remove marker one
			if (RemoveMarkerOne())
			{
				isRemove = true;
			}
			//Remove marker two
			if (RemoveMarkerTwo())
			{
				isRemove = true;
			}
			//Remove delta cursor
			if (RemoveDelta())
			{
				isRemove = true;
			}
			//Remove periodic cursor
			if (RemovePeriodic())
			{
				isRemove = true;
			}

			return isRemove;
		}
		#endregion
		#endregion

		#region Show Forms
        /// <summary>
        /// Finds the time domain window for the same category and measurement, or creates one in
        /// TimeDomain mode with this form's Tag and MDI parent. The new window is registered so
        /// that later clicks raise it instead of opening a duplicate.
        /// </summary>
        private void tsShowTimeDomain_Click(object sender, EventArgs e)
		{
			try
			{
                //Manage time domain
                frmDynamicTrending aTimeDomainGraph = null;

                //Find graph
                aTimeDomainGraph = DomainGraph.FindTimeDomainGraph(Convert.ToInt32(_WaveFile.CategoryID),
                   Convert.ToInt32(_WaveFile.MeasurementID));

                //Check graph
                if (aTimeDomainGraph == null)
                {
                    aTimeDomainGraph = new frmDynamicTrending(DynamicMode.TimeDomain, _WaveFile, DisplayMode.Graph, SpecialFFTFunction.None);
                    aTimeDomainGraph.Tag = this.Tag;
                    aTimeDomainGraph.MdiParent = this.MdiParent;
                    DomainGraph.AddTimeDomainGraph(aTimeDomainGraph);
                    aTimeDomainGraph.Show();
                }
                else
                {
                    aTimeDomainGraph.BringToFront();
                }
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}
		}
		#endregion

		#region Save Point comments
		/// <summary>
		/// Replaces the stored comments for this wave file and special function. All stored
		/// comments are deleted first, then each current comment is saved. If the delete returns
		/// false, nothing is saved. Y values are divided by the unit factor, so with a factor of f,
		/// a label drawn at Y is stored as Y/f, which LoadSavedPointComments multiplies back.
		/// </summary>
		private void SavePointComments()
		{
			try
			{
				if (_WaveFile == null)
				{
					return;
				}

				DomainGraphBusinessLogic aDomainGraphBL = new DomainGraphBusinessLogic();
				// The sensor group is read here from the category's measurement, while
				// LoadSavedPointComments receives it as a parameter. Both must resolve to the same
				// group, or reloaded Y values will be scaled differently from how they were saved.
				MeasurementBusinessLogic aMeasurementBL = new MeasurementBusinessLogic(Convert.ToInt32(_WaveFile.CategoryID));

				double yMultiplier = 1.0;
				//Correct acceleration unit
				if (aMeasurementBL.CurrentType == Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
				{
					// This is the same unit selection as in LoadSavedPointComments, except that it
					// runs even when there are no comments to save.
					if (_SpecialFFTFunction == SpecialFFTFunction.VibrationVelocity)
					{
						SystemConfig.SysConfigBusinessLogic aSysConfigBL = new SystemConfig.SysConfigBusinessLogic();
						//Get current default settings
						string defaultSetting = aSysConfigBL.RetrieveDefaultSetting(SystemConfig.SysConfigBusinessLogic.DefaultSettings.VelocityUnit);
						//Check default settings
						if (defaultSetting != string.Empty && Convert.ToInt32(defaultSetting) == 1)
						{
							yMultiplier = BLShared.InchesPerSec;
						}
					}
					else
					{
						SystemConfig.SysConfigBusinessLogic aSysConfigBL = new SystemConfig.SysConfigBusinessLogic();
						//Get current default settings
						string defaultSetting = aSysConfigBL.RetrieveDefaultSetting(SystemConfig.SysConfigBusinessLogic.DefaultSettings.AccelerationUnit);
						//Check default settings
						if (defaultSetting != string.Empty)
						{
							SensorBusinessLogic.AccelerationUnits aAccelUnit = (SensorBusinessLogic.AccelerationUnits) Convert.ToInt32(defaultSetting);
							if (aAccelUnit == SensorBusinessLogic.AccelerationUnits.MillimeterPerSecSquared)
							{
								yMultiplier = BLShared.MillimeterPerSecSquared;
							}
							else if(aAccelUnit == SensorBusinessLogic.AccelerationUnits.InchPerSecSquared)
							{
								yMultiplier = BLShared.InchPerSecSquared;
							}
						}					
					}
				}
					
				//Delete old point comment
				if (aDomainGraphBL.DeletePeakComments(Convert.ToInt32(_WaveFile.WaveFileID), _SpecialFFTFunction.GetHashCode()))
				{
					// Walks the keys of _CommentLines and uses each one to index _CommentDots and
					// _CommentTexts, so the three collections must hold the same keys. Only the
					// dot position, the label position and the trimmed text are stored; the arrow
					// is not.
					foreach(int index in _CommentLines.Keys)
					{
						//Get graph objects
						TextObj aDot = _CommentDots[index] as TextObj;
						TextObj aText = _CommentTexts[index] as TextObj; 

						//Save new values
						if (_IsfftUnitkHz)
						{
							// On a kHz axis, X is stored exactly as drawn, and
							// LoadSavedPointComments multiplies it back by 1.
							aDomainGraphBL.SavePeakComment(Convert.ToInt32(_WaveFile.WaveFileID), aDot.Location.X,
										   aDot.Location.Y / yMultiplier, aText.Location.X, aText.Location.Y / yMultiplier, aText.Text.Trim(), _SpecialFFTFunction.GetHashCode());
						}
						else
						{
							// When the axis is not in kHz, X is divided by 1000 before saving, so
							// a dot drawn at 2500 on the axis is stored as 2.5.
							// LoadSavedPointComments multiplies it back.
							aDomainGraphBL.SavePeakComment(Convert.ToInt32(_WaveFile.WaveFileID), aDot.Location.X / 1000,
							                               aDot.Location.Y / yMultiplier, aText.Location.X / 1000, aText.Location.Y / yMultiplier, aText.Text.Trim(), _SpecialFFTFunction.GetHashCode());
						}
					}					
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}
		}

		/// <summary>
		/// Remove all point comments from frequency graph and database.
		/// </summary>
		private bool RemovePointComments()
		{
			// Returns true only when at least one comment existed and the stored comments were
			// deleted. When _WaveFile is null or the delete returns false, the pane and
			// collections are left unchanged.
			bool result = false;
			try
			{
				DomainGraphBusinessLogic aDomainGraphBL = new DomainGraphBusinessLogic();
				if (_WaveFile != null && aDomainGraphBL.DeletePeakComments(Convert.ToInt32(_WaveFile.WaveFileID), _SpecialFFTFunction.GetHashCode()))
				{
					foreach(int index in _CommentLines.Keys)
					{
						//Get graph objects
						ArrowObj aArrow = _CommentLines[index] as ArrowObj;
						TextObj aDot = _CommentDots[index] as TextObj;
						TextObj aText = _CommentTexts[index] as TextObj; 

						//Remove items from GraphObjList
						myPane.GraphObjList.Remove(aArrow);
						myPane.GraphObjList.Remove(aDot);
						myPane.GraphObjList.Remove(aText);
										
						if (!result)
						{
							result = true;
						}
					}

					//Clear comment lists from frequency graph
					_CommentCnt = 0;
					_CommentLines.Clear();
					_CommentDots.Clear();
					_CommentTexts.Clear();
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}
			return result;
		}
		#endregion

		#region Clear
		/// <summary>
		/// Clears everything after one confirmation, using "String28" as text and "String29" as
		/// caption. Unlike toolStripMenuItem3_Click, it is offered even when only comments exist
		/// (_CommentCnt greater than zero).
		/// </summary>
		private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
		{
			try
			{
				bool needDraw = false;
				if (_MarkerOneShowed || _MarkerTwoShowed ||
					_DeltaShowed || _PeriodicShowed || _CommentCnt > 0)
				{
					DialogResult aResult = MessageBox.Show(_ResManager.GetString("String28", BLShared.CurrentUICulture),
						_ResManager.GetString("String29", BLShared.CurrentUICulture), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (aResult == DialogResult.Yes)
					{
						//Remove all cursors
						if (RemoveAllCursors())
						{
							needDraw = true;
						}
                        //Delete all comment in freq domain
                        if (_CurrentMode == DynamicMode.FrequencyDomain && RemovePointComments())
                        {
                            needDraw = true;
                        }

						// A single redraw covers both the cursor removal and the comment removal.
						if (needDraw)
						{
							zedGraphControl.Invalidate();
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Instance.LogMsg(ex.Message, Log.Level.Error);
			}
		}
		#endregion

		#region Add Comment
		private void tsPointComment_Click(object sender, EventArgs e)
		{
			// The click only sets _IsAddComment and draws nothing itself. Clicking again while the
			// flag is already set has no further effect.
			if (_IsAddComment == false){
				_IsAddComment = true;
			}
		}
		#endregion
		#endregion
	}
}
