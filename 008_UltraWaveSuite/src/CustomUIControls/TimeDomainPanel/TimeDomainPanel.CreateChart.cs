using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gigasoft.ProEssentials.Enums;
using Infragistics.Win.UltraWinExplorerBar;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Bearing;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.Database;
using UltraWave_Suite.Properties;
using Infragistics.Win.UltraWinEditors;
using System.Resources;
using Gigasoft.ProEssentials;
using System.Data;
using Npgsql;

namespace UltraWave_Suite.CustomUIControls.TimeDomainPanel
{
    public partial class TimeDomainPanel : UserControl
    {
        /// <summary>
        /// Create a chart in the provided panel and automatically resize it to fit the panel.
        /// </summary>
        public void CreateChart(WaveFile waveFile, MeasurementNode dynamicMeasurementNode,bool withRawValues)
        {
            try
            {
                float yMin = 0;
                float yMax = 0;
                if (pesgo1 == null) return;
                var start = DateTime.Now;
                pesgo1.PeConfigure.PrepareImages = true;

                UpdateToolbar();

                // We will create the graph using the UserControl code.
                CreateSimpleSGraph();

                // Add a right click menu
                AddCustomMenu();

                // Load the default settings
                LoadGraphSettings();

                // Fills MyXData and MyYData and pushes yMin/yMax out by ref; the Y scale set below
                // depends on those two values, so this must run before the manual scale is
                // applied.
                ReadWaveData(waveFile,dynamicMeasurementNode,ref yMin,ref yMax);

                // We have a single subset
                pesgo1.PeData.Subsets = 1;

                // Point count comes from dataLength after ReadWaveData; the same count sizes both
                // vector copies below, so all three must agree or the chart reads past the arrays.
                pesgo1.PeData.Points = (int)dataLength;

                // Find and annotate the highest peak                                 
                ShowHighestPeakValues(radbtn_allValues.Checked);

                //start drawing high peaks annotation from here since VLs are reserved for bands
                m_highestPeakIndex = m_vertLinesCounter;
                // Peak annotations are numbered from #1 and take vertical-line slots after
                // m_vertLinesCounter, so earlier slots (bands) are never overwritten;
                // m_highestPeakIndex records where the peak lines begin.
                for (int i = 0; i < m_highestPeaksArray.Count(); i++)
                {
                    DrawHighPeakAnnotation("#" + (i + 1).ToString(), m_highestPeaksArray[i].X, m_highestPeaksArray[i].Y, m_vertLinesCounter);
                    m_vertLinesCounter++;
                }


                //Using XData control to insert array of data
                pesgo1.PeData.UsingXDataii = true;


                pesgo1.PeGrid.Configure.ManualScaleControlY = ManualScaleControl.MinAndMax;
                // Both limits are pushed outward by a quarter of their magnitude to leave headroom.
                // For yMin = -2 and yMax = 4 the axis runs from -2.5 to 5. The lower limit always
                // moves down and the upper limit always moves up, whatever their signs.
                pesgo1.PeGrid.Configure.ManualMaxY = yMax + Math.Abs(yMax) * 0.25;
                pesgo1.PeGrid.Configure.ManualMinY = yMin - Math.Abs(yMin) * 0.25;

                //attach our data arrays to the control's data matrix
                Api.PEvsetW(pesgo1.PeSpecial.HObject, 3013, MyXData, (int)dataLength);
                // dataLength is cast to int for both copies, so a length beyond int range cannot
                // be represented here.
                Api.PEvsetW(pesgo1.PeSpecial.HObject, 2140, MyYData, (int)dataLength);

                // The single subset is labelled with the measurement's date and time.
                pesgo1.PeString.SubsetLabels[0] = m_measurementDateTime.ToString();


                // Set the graph to not run the auto point number picker
                pesgo1.PeUserInterface.Cursor.Point = (int)dataLength / 2;
                // Cursor starts at the middle sample; with a dataLength of 1000 it sits on point
                // 500.
                pesgo1.PeUserInterface.Cursor.Mode = CursorMode.Crosshair;

                pesgo1.PeUserInterface.Cursor.MouseCursorControl = true;
                pesgo1.PeUserInterface.HotSpot.Data = true;
                pesgo1.PeUserInterface.HotSpot.XAxisLineAnnotation = AnnotationHotSpot.EditAndDelete;
                pesgo1.PeUserInterface.HotSpot.GraphAnnotation = AnnotationHotSpot.EditAndDelete;
                pesgo1.PeUserInterface.Scrollbar.MouseDraggingX = true;
                pesgo1.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
                pesgo1.PeUserInterface.Scrollbar.MouseWheelFunction = MouseWheelFunction.ZoomHorzAndScroll;
                pesgo1.PeUserInterface.Allow.Zooming = AllowZooming.Horizontal;
                // How smooth the mouse wheel scroll works. Higher = much faster moving from min to max.
                pesgo1.PeUserInterface.Scrollbar.MouseWheelZoomSmoothness = 5;
                pesgo1.PeUserInterface.Scrollbar.PinchZoomSmoothness = 2;
                pesgo1.PePlot.Option.BarGlassEffect = true;
                pesgo1.PePlot.ZoomWindow.Show = true;
                // Zoom-window annotation index 0 is kept static so it stays fixed while the main
                // view zooms.
                pesgo1.PeAnnotation.Line.XAxisZoomWindow[0] = AnnotationZoomWindow.StaticWindow;
                pesgo1.PePlot.ZoomWindow.ShowAnnotations = true;
                pesgo1.PePlot.Method = SGraphPlottingMethod.Line;


                pesgo1.PeUserInterface.Scrollbar.DisableThumbTracking = false;
                pesgo1.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
                pesgo1.PeUserInterface.Scrollbar.ScrollingScaleControl = true;
                //Notes: Being able to change Plot Customizations here causes the x really of the entire graph to become incompatible to the Time Domain Data.
                //A Better way to handle this would be to disable the Dialog for Time Domain Panel.
                pesgo1.PeUserInterface.Dialog.PlotCustomization = false;
                pesgo1.PeUserInterface.Cursor.PromptTracking = true;
                pesgo1.PeUserInterface.Cursor.PromptStyle = CursorPromptStyle.XYValues;
                pesgo1.PeUserInterface.Cursor.PromptLocation = CursorPromptLocation.UpperRight;

                //set low graphics kick in value to maximize performance
                pesgo1.PeData.SpeedBoost = 1;


                // Manual Y limits are set above and AutoScaleData is off, so the scale comes from
                // the 1.25 headroom rather than auto-scaling.
                pesgo1.PeGrid.Configure.AutoMinMaxPadding = 1;
                pesgo1.PeUserInterface.Allow.FocalRect = false;
                //Store main 2d image
                pesgo1.PeConfigure.PrepareImages = true;
                pesgo1.PeConfigure.CacheBmp = true;
                // Zoom style is Y-only while allowed zooming is horizontal; both settings take
                // effect together.
                pesgo1.PeUserInterface.Allow.ZoomStyle = ZoomStyle.YOnly;
                pesgo1.PeData.AutoScaleData = false;

                //Removed Line shadows
                pesgo1.PePlot.Option.LineShadows = false;

                pesgo1.PeGrid.Option.CustomGridNumbersX = true;

                pesgo1.PeAnnotation.Show = true;

                // Time Domain Analysis callout settings
                pesgo1.PeAnnotation.Table.Working = 0;
                // Two rows are allocated, but only row 0 is filled; it holds the clickable
                // Play/Stop text whose wording and colour follow isPlayingSong.
                pesgo1.PeAnnotation.Table.Rows = 2;
                pesgo1.PeAnnotation.Table.Columns = 1;
                pesgo1.PeAnnotation.Table.Type[0, 0] = LegendAnnotationType.Text;
                if (isPlayingSong)
                {
                    // The blank text is written first and then replaced at once, so only the
                    // padded label remains.
                    pesgo1.PeAnnotation.Table.Text[0, 0] = " ";
                    pesgo1.PeAnnotation.Table.Text[0, 0] = "      Stop";
                    pesgo1.PeAnnotation.Table.Color[0, 0] = Color.FromArgb(255, 255, 0, 0);
                }
                else
                {
                    pesgo1.PeAnnotation.Table.Text[0, 0] = " ";
                    pesgo1.PeAnnotation.Table.Text[0, 0] = "      Play";
                    pesgo1.PeAnnotation.Table.Color[0, 0] = Color.FromArgb(255, 0, 64, 128);
                }
                // HotSpot lets the table cell be clicked, which is how the play/stop control is
                // reached.
                pesgo1.PeAnnotation.Table.HotSpot[0, 0] = true;
                pesgo1.PeAnnotation.Table.Show = true;


                pesgo1.PeAnnotation.Table.Location = SGraphTALocation.TopCenter;
                pesgo1.PeAnnotation.Table.AxisLocation = SGraphTAAxisLocation.BestFit;
                pesgo1.PeAnnotation.Table.X = 70;
                pesgo1.PeAnnotation.Table.Y = 0;
                // AxisLocation is assigned twice with the same value; the second assignment has no
                // added effect.
                pesgo1.PeAnnotation.Table.AxisLocation = SGraphTAAxisLocation.BestFit;
                pesgo1.PeAnnotation.Table.BackColor = Color.Empty;
                pesgo1.PeAnnotation.Table.HeaderRows = 0;
                pesgo1.PeAnnotation.Table.HeaderColumn = false;
                pesgo1.PeAnnotation.Table.Border = TABorder.DoubleLine;
                pesgo1.PeAnnotation.Table.TextSize = 105;

                // If a value isn't been loaded yet set, as null.
                pesgo1.PeData.NullDataValue = -999999.0;

                // We will show Plot X1. X2, X3 (Saved Values) if they exist.
                ShowSavedCursors();

                
                // If Viewing A chart(Time Domain), you must show a graph's annotation property; otherwise, ZoomWindow Annotations in a Time Domain Chart Graph Go Missing.
                pesgo1.PeAnnotation.Graph.Show = true;
                

                //It's okay to have tiny Help Clip to Remove an long jutting edges along the graphs, when toggling through multiple frequencies.
                pesgo1.PeData.Filter2D = Filter2D.HelpClip;

                pesgo1.PeConfigure.Composite2D3D = Composite2D3D.PlotBoth;
                pesgo1.PeFunction.Force3dxNewColors = true;
                pesgo1.PeFunction.Force3dxVerticeRebuild = true;
                
                pesgo1.PeConfigure.BorderTypes = TABorder.SingleLine;
                pesgo1.PeFont.SubTitle.Font = "Calibri";
                // With a bearing, two multi-subtitles show the location path and the bearing name.
                // Without one, the multi-subtitles are cleared and a single subtitle shows only
                // the path. The NodeID must convert to an int or Convert.ToInt32 throws, and the
                // outer catch logs it.
                if (m_bearing != null)
                {
                    pesgo1.PeString.MultiSubTitles[0] = "|" + NodeBusinessLogic.RetrieveParentFullPath(Convert.ToInt32(dynamicMeasurementNode.NodeID), null) + "|";
                    pesgo1.PeString.MultiSubTitles[1] = "|" + _ResManager.GetString("String31", BLShared.CurrentUICulture) + " " + m_bearing.DisplayName + "|";
                    pesgo1.PeFont.SizeMultiSubTitleCntl = 1.12f;
                }
                else
                {
                    pesgo1.PeString.MultiSubTitles.Clear();
                    pesgo1.PeString.SubTitle = NodeBusinessLogic.RetrieveParentFullPath(Convert.ToInt32(dynamicMeasurementNode.NodeID), null);
                    pesgo1.PeFont.SizeTitleCntl = 1.12f;
                }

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
                pesgo1.PeUserInterface.Menu.ShowLegend = MenuControl.Hide;
               
                pesgo1.PeUserInterface.Dialog.Page1 = false;
                pesgo1.PeUserInterface.Dialog.Page2 = false;
                pesgo1.PeUserInterface.Dialog.Modal = true;

                //Time Domain Panel axis now matches measurement type rather than Plot Data y Axis label.
                if (dynamicMeasurementNode.IsUltraSonic)
                {

                    // Ultrasonic measurements use the localized unit label; every other
                    // measurement is labelled in g.
                    pesgo1.PeString.YAxisLabel = _ResManager.GetString("String23", BLShared.CurrentUICulture);
                }
                else
                {

                    pesgo1.PeString.YAxisLabel = "g";
                }

                // The same two Force3dx flags are set again after the later property changes.
                pesgo1.PeFunction.Force3dxNewColors = true;
                pesgo1.PeFunction.Force3dxVerticeRebuild = true;

                // Disable ability for user to copy, set/remove annotations or even to customize the graph.
                pesgo1.PeUserInterface.Allow.Customization = false;


                try
                {
                    // ReinitializeResetImage is marshalled to the chart's UI thread with Invoke,
                    // so the caller waits for it. Any failure is ignored so that the refresh below
                    // still runs.
                    if (!pesgo1.IsDisposed)
                        pesgo1.Invoke(new MethodInvoker(() =>
                        {
                            pesgo1.PeFunction.ReinitializeResetImage();
                        }));
                }
                catch (Exception)
                {

                }

                try
                {
                    if (!pesgo1.IsDisposed)
                    {
                        // Refresh and HideLoading are queued with BeginInvoke, so they run after
                        // the caller returns, and in this order: the loading indicator hides only
                        // after the redraw is queued. The IsDisposed check does not cover disposal
                        // between the check and the queued call.
                        this.BeginInvoke(new MethodInvoker(pesgo1.Refresh));
                        this.BeginInvoke(new MethodInvoker(HideLoading));
                    }
                }

                catch (Exception ex)
                {
                    Log.Instance.LogMsg(ex.Message + ": Module Name - TimeDomainPanel" + " : FunctionName - CreateChart --> 1", Log.Level.Error);
                }

            }
            catch (Exception ex)
            {
                // Errors anywhere in setup are only logged, so the chart may be left partly
                // configured. The "--> 1" and "--> 2" suffixes tell the inner and outer handlers
                // apart.
                Log.Instance.LogMsg(ex.Message + ": Module Name - TimeDomainPanel" + " : FunctionName - CreateChart --> 2", Log.Level.Error);
            }
        }
    }
}
