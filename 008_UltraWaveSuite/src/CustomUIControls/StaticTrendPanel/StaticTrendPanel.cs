/*
 * Hosts a ProEssentials Pesgo chart that draws static trend curves for one selected measurement
 * node, with one overlapped Y axis per indicator, horizontal limit lines and vertical event
 * markers. Selecting a node builds a StaticTrendBusinessLogic that loads the data, then
 * CreateSimpleGraph copies curves, axes and annotations into the chart, and saved settings are
 * applied last. RefreshGraph reruns this pipeline with the existing business logic. It is reached
 * from two external refresh events, the settings dialog and the Overlay menu. _GraphManager is the
 * shared state: it is null when no node is loaded, and RefreshGraph and the double-click handler
 * return early in that case.
 */
#region Using Directive

using UltraWave_Suite.Alarm;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.CustomUIControls.GraphSettings;
using UltraWave_Suite.CustomUIControls.MatrixPanel;
using UltraWave_Suite.LiveTileView;
using UltraWave_Suite.Node;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using EventArgs = System.EventArgs;

#endregion

namespace UltraWave_Suite.CustomUIControls.StaticTrendPanel
{
  public class StaticTrendPanel : UserControl
  {
    #region Private Attributes
    /// <summary>
    /// Designer container; Dispose releases it only when it was created.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The chart is created with the field rather than by the designer, and the constructor docks
    /// it and adds it to Controls.
    /// </summary>
    private Gigasoft.ProEssentials.Pesgo pesgo1 = new Gigasoft.ProEssentials.Pesgo();
    /// <summary>
    /// Business logic for the current node. It is replaced on every selection and set to null when
    /// the selection is cleared.
    /// </summary>
    private StaticTrendBusinessLogic _GraphManager;
    private string m_wavFileName = string.Empty;
    /// <summary>
    /// One entry per distinct indicator, rebuilt by every CreateSimpleGraph call. It feeds the
    /// per-axis subset counts given to the chart.
    /// </summary>
    private List<MultiAxisSubset> m_MultiAxisSubsetList = new();
    /// <summary>
    /// Curves ordered by indicator, in the same order as the chart subsets. It is also passed to
    /// SaveGraphSettings, and stays null until a graph has been built.
    /// </summary>
    private List<Curve> _sortedCurveList;
    /// <summary>
    /// Supplies the caption of the error box that Overlay shows.
    /// </summary>
    private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.CustomUIControls.StaticTrendPanel.StaticTrendStrings", System.Reflection.Assembly.GetExecutingAssembly());
    #endregion

    #region Constructor
    /// <summary>
    /// The delegate is taken by ref so that the += below changes the caller's delegate variable;
    /// without ref, only a local copy would get the subscription and node selections would never
    /// arrive. The matrix panel and live tile view also keep this control alive through their
    /// refresh events.
    /// </summary>
    public StaticTrendPanel(ref StaticMeasurementSelectedDelegate staticMeasurementSelectedDelegate, LiveTileViewForm liveTileViewForm, MatrixPanel.MatrixPanel matrixPanel)
    {
      InitializeComponent();
      pesgo1.Dock = DockStyle.Fill;
      pesgo1.BackColor = Color.White;
      Controls.Add(pesgo1);
      pesgo1.PeCustomizeDlg += new Gigasoft.ProEssentials.Pesgo.CustomizeDlgEventHandler(pesgo1_PeCustomizeDlg);
      pesgo1.PeCustomMenu += Pesgo1_PeCustomMenu;
      pesgo1.BringToFront();
      staticMeasurementSelectedDelegate += LoadStaticTrend;
      matrixPanel.m_RefreshStaticTrendCurves += RefreshGraph;
      liveTileViewForm.m_RefreshStaticTrendCurves += RefreshGraph;
      pesgo1.MouseDoubleClick += new MouseEventHandler(pesgo1_MouseDoubleClick);
    }
    #endregion

    #region Load Graph
    /// <summary>
    /// Always resets the chart first, so a null node leaves an empty, hidden chart rather than the
    /// previous trend.
    /// </summary>
    private void LoadStaticTrend(MeasurementNode staticMeasurementNode)
    {
        pesgo1.PeFunction.Reset();
        pesgo1.PeFunction.Reinitialize();
        if (staticMeasurementNode is not null)
        {
          _GraphManager = new StaticTrendBusinessLogic(staticMeasurementNode);
            // Data must be loaded before CreateSimpleGraph, which reads SubSetNb, MaxSize,
            // CurveList, HorizontalLineList and EventList from the business logic. The bool result
            // of LoadGraph is not used here.
            LoadGraph();
            CreateSimpleGraph();
            AddCustomMenu();
            // Runs after CreateSimpleGraph, so stored defaults take precedence over the hard-coded
            // styling for every property they set.
            LoadGraphSetting();
            pesgo1.PeLegend.Show = true;
            pesgo1.PeFunction.ReinitializeResetImage();
            pesgo1.Invalidate();
            pesgo1.Visible = true;
          }
          else
          {
            // Clearing the manager makes RefreshGraph and the double-click handler no-ops until
            // another node is selected.
            _GraphManager = null;
            pesgo1.Visible = false;
          }
    }
    /// <summary>
    /// Gives callers the chart control itself rather than this wrapper panel.
    /// </summary>
    public Control GetImageControl()
    {
      return pesgo1;
    }
    /// <summary>
    /// When VerifyMeasurementNodes succeeds, it loads curve data with no indicator filter and
    /// reports true. Otherwise it falls back to LoadEvent and returns that call's result.
    /// </summary>
    private bool LoadGraph()
    {
      if (_GraphManager.VerifyMeasurementNodes())
      {
        _GraphManager.LoadGraph(false,true, null);
      }
      else
      {
        return _GraphManager.LoadEvent(true);
      }
      return true;
    }
    #endregion

    #region Graph Settigns

    /// <summary>
    /// Load graph settings
    /// </summary>
    private void LoadGraphSetting()
    {
      // Pulls the stored static-trend defaults into the chart, then the export settings.
      GraphSetting.LoadGraphSettings(UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, ref pesgo1);
      UltraWave_Suite.SystemConfig.frmGraphSettings.SetGraphExportSettings(ref pesgo1);
      // Forced off after loading, whatever the stored settings contained.
      pesgo1.PeColor.BitmapGradientMode = false;
    }

    /// <summary>
    /// Save graph settings
    /// </summary>        
    private void pesgo1_PeCustomizeDlg(object sender, EventArgs e)
    {
      // For any style other than LightInset, turns bitmap gradient mode off and then reassigns the
      // same QuickStyle, so the style is applied again with gradients off before saving.
      if (pesgo1.PeColor.QuickStyle != Gigasoft.ProEssentials.Enums.QuickStyle.LightInset)
      {
        Gigasoft.ProEssentials.Enums.QuickStyle test = pesgo1.PeColor.QuickStyle;
        pesgo1.PeColor.BitmapGradientMode = false;
        pesgo1.PeColor.QuickStyle = test;
      }
      // Saves under the same key that LoadGraphSetting reads, so the next load or refresh picks
      // these values up.
      GraphSetting.SaveGraphSettings(UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, pesgo1,_sortedCurveList);
    }

    #endregion

    /// <summary>
    /// Rebuilds the chart from the existing business logic. The optional indicator is passed
    /// through to LoadGraph, and null means no indicator. Unlike LoadStaticTrend, it neither
    /// creates new business logic nor calls Reinitialize.
    /// </summary>
    private void RefreshGraph(AlarmBusinessLogic.FieldsOnTrigger? indicator)
    {
      if (_GraphManager == null)
      {
        return;
      }
      // The multi-axis and data arrays are cleared explicitly because CreateSimpleGraph writes
      // them by index, so entries beyond the new counts from an earlier load would otherwise stay
      // in place.
      this.pesgo1.PeFunction.Reset();
      this.pesgo1.PeGrid.MultiAxesSubsets.Clear();
      pesgo1.PeGrid.OverlapMultiAxes.Clear();
      pesgo1.PeData.Xii.Clear();
      pesgo1.PeData.Y.Clear();
      _GraphManager.Reset();
      // Passes false as the second argument, where LoadGraph on first load passes true.
      _GraphManager.LoadGraph(false,false, indicator);
      CreateSimpleGraph();
      AddCustomMenu();
      LoadGraphSetting();
      pesgo1.PeLegend.Show = true;
      pesgo1.PeFunction.ReinitializeResetImage();
      pesgo1.Invalidate();
      pesgo1.Visible = true;
    }
    /// <summary>
    /// Pesgo1_PeCustomMenu dispatches on these indices, so "Overlay" must stay at index 1 or the
    /// handler constant must change with it.
    /// </summary>
    private void AddCustomMenu()
    {
      pesgo1.PeUserInterface.Menu.CustomMenuText[0] = "|";
      pesgo1.PeUserInterface.Menu.CustomMenuText[1] = "Overlay";
      pesgo1.PeUserInterface.Menu.CustomMenuLocation[0] = Gigasoft.ProEssentials.Enums.CustomMenuLocation.Top;
      pesgo1.PeUserInterface.Menu.CustomMenuLocation[1] = Gigasoft.ProEssentials.Enums.CustomMenuLocation.Bottom;
    }

    #region Custom Menu
    private void Pesgo1_PeCustomMenu(object sender, Gigasoft.ProEssentials.EventArg.CustomMenuEventArgs e)
    {
      // Matches the index given to "Overlay" in AddCustomMenu. Any other menu index is ignored.
      const int OverlayMenuIndex = 1;
      switch (e.MenuIndex)
      {
        case OverlayMenuIndex:
          this.Overlay();
          break;
      }
    }
    #endregion

    #region SwitchToTable_GraphView


    /// <summary>
    /// Reload graph depending on graph option
    /// </summary>
    public void ApplyGraphSetting()
    {
      // Public entry for callers outside this control: a full refresh with no indicator.
      RefreshGraph(null);
    }

    /// <summary>
    /// Used both as the dialog's m_ApplySettings handler and after the dialog returns OK. It
    /// refreshes only when the dialog reports Completted or ModifyInProgress.
    /// </summary>
    private void ApplyGraphSetting(UltraWave_Suite.SystemConfig.frmGraphSettings frm)
    {
      if (frm.GetCurrentStatus == UltraWave_Suite.Base_Classes.BLShared.UIStatus.Completted ||
          frm.GetCurrentStatus == UltraWave_Suite.Base_Classes.BLShared.UIStatus.ModifyInProgress)
      {
        RefreshGraph(null);
      }
    }
    #endregion

    private void pesgo1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      // Users without Write rights get no settings dialog.
      if (!Login.LoginUserManager.AllowToProceed(Base_Classes.BLShared.CurrentUser, Login.LoginUserManager.UserRights.Write, true))
      {
        return;
      }
      if (_GraphManager == null)
      {
        return;
      }
      Cursor = Cursors.WaitCursor;
      UltraWave_Suite.SystemConfig.frmGraphSettings frmSettings = new SystemConfig.frmGraphSettings(UltraWave_Suite.SystemConfig.frmGraphSettings.GraphSettingsPanelType.StaticTrendPanel, _GraphManager.MainCategory.CategoryDetail);
      // Settings applied while the dialog is open reach the chart through this handler. On OK, the
      // line below refreshes once more after the dialog closes.
      frmSettings.m_ApplySettings += new SystemConfig.ApplyGraphSetting(ApplyGraphSetting);
      DialogResult result = frmSettings.ShowDialog();
      if (result == DialogResult.OK)
      {
        ApplyGraphSetting(frmSettings);
      }
    }

    /// <summary>
    /// Shows the overlay picker for the current main category and overlay list. If the user
    /// completes it with at least one overlay chosen, it stores the chosen categories and writes
    /// per-sensor-type axis visibility flags into the matching overlay settings, then refreshes.
    /// Any exception is shown in a message box and logged instead of propagating.
    /// </summary>
    private void Overlay()
    {
      NodeBusinessLogic nodeBusinessLogic = new NodeBusinessLogic();
      SystemConfig.SysConfigBusinessLogic sysConfigBusinessLogic = new SystemConfig.SysConfigBusinessLogic();
      try
      {

        UltraWave_Suite.Basic_Trending.GraphOptions popup = new UltraWave_Suite.Basic_Trending.GraphOptions(_GraphManager.MainCategory, _GraphManager.OverlayCategoryList);
        popup.ShowDialog();
        // A completed dialog with no overlay IDs changes nothing, so any existing overlays stay as
        // they were.
        if (popup.GetCurrentStatus == BLShared.UIStatus.Completted && popup.OverlayIDs.Count > 0)
        {
          // Replaces the overlay list entirely with the categories retrieved for the chosen IDs.
          _GraphManager.OverlayCategoryList = nodeBusinessLogic.RetrieveCategories(popup.OverlayIDs.ToArray());
          for (int i = 0; i < _GraphManager.OverlayCategoryList.Count; i++)
          {
            List<SystemConfig.SysConfig> overlaySettings = null;
            // Only the first three overlays have settings lists. For a fourth or later category,
            // overlaySettings stays null and that category is skipped.
            switch (i)
            {
              case 0: overlaySettings = _GraphManager.OverlayOneSettings; break;
              case 1: overlaySettings = _GraphManager.OverlayTwoSettings; break;
              case 2: overlaySettings = _GraphManager.OverlayThreeSettings; break;
            }
            if (overlaySettings is not null)
            {
              // Lubrication is tested first, so a lubrication category gets the lube flags even if
              // its sensor group would also match a later branch.
              if (_GraphManager.OverlayCategoryList[i].CategoryDetail.IsLubrication)
              {
                // Each flag is stored as the text of Convert.ToInt32 of a bool, for example true
                // gives 1 and is saved as "1", false as "0".
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseRMSAxis, Convert.ToInt32(popup.ShowLubeSenseRMSLayer).ToString());
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseMaxRMSAxis, Convert.ToInt32(popup.ShowLubeSenseMaxRMSLayer).ToString());
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseRealPeakAxis, Convert.ToInt32(popup.ShowLubeSensePeakLayer).ToString());
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseCrestFacAxis, Convert.ToInt32(popup.ShowLubeSenseCrestLayer).ToString());
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseGreaseQtyAxis, Convert.ToInt32(popup.ShowLubeSenseGreaseQtyLayer).ToString());
              }
              else if (BLShared.IsUltrasound(_GraphManager.OverlayCategoryList[i].CategoryDetail.CategorySensor.SensorGroupType))
              {
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSRMSAxis, Convert.ToInt32(popup.ShowUSRMSLayer).ToString());
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSMaxRMSAxis, Convert.ToInt32(popup.ShowUSMaxRMSLayer).ToString());
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSRealPeakAxis, Convert.ToInt32(popup.ShowUSPeakLayer).ToString());
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSCrestFacAxis, Convert.ToInt32(popup.ShowUSCrestLayer).ToString());
              }
              else if (BLShared.IsVibration(_GraphManager.OverlayCategoryList[i].CategoryDetail.CategorySensor.SensorGroupType))
              {
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowVibAccRMSAxis, Convert.ToInt32(popup.ShowVibAccRMSLayer).ToString());
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowVibPeakAxis, Convert.ToInt32(popup.ShowVibAccPeakLayer).ToString());
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowVibCrestFacAxis, Convert.ToInt32(popup.ShowVibAccCrestLayer).ToString());
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowVibVeloRMSAxis, Convert.ToInt32(popup.ShowVibVeloRMSLayer).ToString());
              }
              else if (_GraphManager.OverlayCategoryList[i].CategoryDetail.CategorySensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.Humidity_Temperature)
              {
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowHumidityDryTempValueAxis, Convert.ToInt32(popup.ShowHumDryTempLayer).ToString());
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowHumidityRelValueAxis, Convert.ToInt32(popup.ShowHumRelLayer).ToString());
              }
              else if (_GraphManager.OverlayCategoryList[i].CategoryDetail.CategorySensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.Tempreture)
              {
                // Temperature, RPM and mass-flow overlays have no option in the popup, so their
                // single axis is always stored as shown ("1").
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowTempValueAxis, Convert.ToInt32(true).ToString());
              }
              else if (_GraphManager.OverlayCategoryList[i].CategoryDetail.CategorySensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.RPM)
              {
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowRPMValueAxis, Convert.ToInt32(true).ToString());
              }
              else if (_GraphManager.OverlayCategoryList[i].CategoryDetail.CategorySensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.MassFlow)
              {
                sysConfigBusinessLogic.UpdateStaticTrendingOverlayGraphSetting(overlaySettings, SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowMFLValueAxis, Convert.ToInt32(true).ToString());
              }
            }
          }
          // The new settings only affect the display after this rebuild.
          RefreshGraph(null);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, _ResManager.GetString("String15", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
        Log.Instance.LogMsg(ex.Message, Log.Level.Error);
      }
    }

    /// <summary>
    /// crée le graphique du trend avec les données d'un site sélectionné
    /// </summary>
    private void CreateSimpleGraph()
    {
      // Plot styling is set first; the data layout follows.
      this.pesgo1.PePlot.Option.BarGlassEffect = true;
      this.pesgo1.PePlot.Option.AreaBevelStyle = Gigasoft.ProEssentials.Enums.BevelStyle.MediumSmooth;
      this.pesgo1.PePlot.Option.SplineBevelStyle = Gigasoft.ProEssentials.Enums.SplineBevelStyle.MediumSmooth;
      this.pesgo1.PePlot.Option.PointGradientStyle = Gigasoft.ProEssentials.Enums.PlotGradientStyle.RadialCentered;
      this.pesgo1.PePlot.Option.LineSymbolThickness = 3;
      this.pesgo1.PePlot.Option.AreaBorder = 1;
      this.pesgo1.PeUserInterface.Dialog.AllowSvgExport = true;

      //Useful to refresh image
      this.pesgo1.PeConfigure.PrepareImages = true;

      //Set data
      this.pesgo1.PeData.Subsets = _GraphManager.SubSetNb;
      // Every subset is given MaxSize points. The data is stored flat, so subset i occupies
      // indices i*MaxSize to (i+1)*MaxSize-1.
      this.pesgo1.PeData.Points = _GraphManager.MaxSize;
      // X values are date-time numbers, which is why event markers below are positioned with
      // ToOADate.
      this.pesgo1.PeData.DateTimeMode = true;
      this.pesgo1.PeData.UsingXDataii = true;
      this.pesgo1.PeGrid.Option.MonthLabelType = Gigasoft.ProEssentials.Enums.MonthLabelType.Verbose;
      this.pesgo1.PeGrid.Option.YearMonthDayPrompt = Gigasoft.ProEssentials.Enums.YearMonthDayPrompt.MonthYear;
      this.pesgo1.PeGrid.Option.YearMonthDayStyle = Gigasoft.ProEssentials.Enums.YearMonthDayStyle.MartialPrecedence;

      //Activate Zoom/Pan mode X and Y    
      this.pesgo1.PeUserInterface.Scrollbar.MouseDraggingX = true;
      // Horizontal-only zooming set here is replaced by HorzAndVert further down, and that later
      // value is the one kept.
      this.pesgo1.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
      this.pesgo1.PeUserInterface.Scrollbar.MouseWheelFunction = Gigasoft.ProEssentials.Enums.MouseWheelFunction.HorizontalVerticalZoom;
      this.pesgo1.PeUserInterface.Allow.Zooming = Gigasoft.ProEssentials.Enums.AllowZooming.Horizontal;
      this.pesgo1.PeUserInterface.Scrollbar.MouseWheelZoomSmoothness = 5;
      this.pesgo1.PeUserInterface.Scrollbar.PinchZoomSmoothness = 2;

      this.pesgo1.PePlot.Option.BarGlassEffect = true;
      //Zoom Window 
      this.pesgo1.PePlot.ZoomWindow.Show = true;

      // Marks the first vertical line annotation for display inside the zoom window.
      this.pesgo1.PeAnnotation.Line.XAxisZoomWindow[0] = Gigasoft.ProEssentials.Enums.AnnotationZoomWindow.InZoomWindow;

      // The X null value keeps the type of StaticTrendNullValue, while the Y null value is cast to
      // float. Points equal to these values are drawn as gaps because NullDataGaps is on.
      var xNullValue = StaticTrendBusinessLogic.StaticTrendNullValue;
      float yNullValue = (float)StaticTrendBusinessLogic.StaticTrendNullValue;

      //Représentation Gap
      this.pesgo1.PePlot.Option.NullDataGaps = true;
      this.pesgo1.PeData.NullDataValueX = xNullValue;
      this.pesgo1.PeData.NullDataValue = yNullValue;
      int startIndex = 0;
      int axisIndex = 0;
      AlarmBusinessLogic.FieldsOnTrigger? lastIndicator;

      // Cleared so that counts from a previous build are not added onto.
      m_MultiAxisSubsetList.Clear();

      // Sorting groups curves that share an indicator next to each other, which the axis loop
      // depends on. A new axis starts only when the indicator changes. OrderBy is stable, so
      // curves keep their original order within an indicator.
      _sortedCurveList = _GraphManager.CurveList.OrderBy(curve => curve.Indicator).ToList();
      // Counts curves per indicator in sorted order. For example, indicators A, A, B give [{A, 2},
      // {B, 1}].
      for (int i = 0; i < _sortedCurveList.Count; i++)
      {
        bool isNewIndicator = false;
        for (int j = 0; j < m_MultiAxisSubsetList.Count; j++)
        {
          if (m_MultiAxisSubsetList[j].indicator == _sortedCurveList[i].Indicator)
          {
            m_MultiAxisSubsetList[j].yAxisNumber = m_MultiAxisSubsetList[j].yAxisNumber + 1;
            // Despite its name, the flag is set when the indicator already has an entry, which
            // suppresses adding a new one.
            isNewIndicator = true;
            break;
          }
        }

        if (!isNewIndicator)
        {
          MultiAxisSubset newMultiAxisSubset = new MultiAxisSubset();
          newMultiAxisSubset.indicator = _sortedCurveList[i].Indicator;
          newMultiAxisSubset.yAxisNumber = 1;
          m_MultiAxisSubsetList.Add(newMultiAxisSubset);
        }
      }

      // The null start guarantees that the first curve differs from lastIndicator and so opens
      // axis 0.
      lastIndicator = null;
      axisIndex = 0;
      for (int i = 0; i < _sortedCurveList.Count; i++)
      {
        //Set X and Y coordinates
        Gigasoft.ProEssentials.Api.PEvsetEx(this.pesgo1.PeSpecial.HObject,
                         3013,
                         startIndex,
                         _GraphManager.MaxSize,
                         _sortedCurveList[i].XData.ToArray(), ref xNullValue);

        // Both calls write MaxSize values starting at startIndex: the first uses the curve's
        // XData, this one its YData.
        Gigasoft.ProEssentials.Api.PEvsetEx(this.pesgo1.PeSpecial.HObject,
                                            2140,
                                            startIndex,
                                            _GraphManager.MaxSize,
                                            _sortedCurveList[i].YData.ToArray(), ref yNullValue);

        // Moves to the next subset's block. With MaxSize 100, the third curve starts at index 200.
        startIndex += _GraphManager.MaxSize;

        this.pesgo1.PeGrid.WorkingAxis = axisIndex;

        // Axis label, colour and scale are set once per indicator group. For A, A, B: curve 0
        // configures axis 0, curve 1 skips this block, and curve 2 configures axis 1.
        if (_sortedCurveList[i].Indicator != lastIndicator)
        {
          lastIndicator = _sortedCurveList[i].Indicator;
          this.pesgo1.PeGrid.WorkingAxis = axisIndex;
          this.pesgo1.PeGrid.Option.ShowTickMarkY = Gigasoft.ProEssentials.Enums.ShowTickMarks.InsideAxis;
          this.pesgo1.PeGrid.Option.ShowTickMarkX = Gigasoft.ProEssentials.Enums.ShowTickMarks.InsideAxis;
          this.pesgo1.PeString.YAxisLabel = _sortedCurveList[i].YAxisTitle;
          this.pesgo1.PeColor.YAxis = _sortedCurveList[i].LineColor;

          // A curve with MaxY fixes that axis range from -15 to MaxY, so MaxY 100 gives -15 to
          // 100. Without MaxY the axis auto-scales.
          if (_sortedCurveList[i].MaxY is not null)
          {
            this.pesgo1.PeGrid.Configure.ManualMinY = -15;
            this.pesgo1.PeGrid.Configure.ManualMaxY = Convert.ToDouble(_sortedCurveList[i].MaxY);
            this.pesgo1.PeGrid.Configure.ManualScaleControlY = Gigasoft.ProEssentials.Enums.ManualScaleControl.MinMax;
          }
          else
          {
            this.pesgo1.PeGrid.Configure.ManualScaleControlY = Gigasoft.ProEssentials.Enums.ManualScaleControl.None;
          }
          axisIndex++;
        }

        //Set settings
        this.pesgo1.PeColor.SubsetColors[i] = _sortedCurveList[i].LineColor;
        this.pesgo1.PePlot.SubsetColors[i] = _sortedCurveList[i].LineColor;

        // Line and point types are set only when the curve defines them. Otherwise the chart keeps
        // whatever the subset already has.
        if (_sortedCurveList[i].p_LineType is not null)
        {
          this.pesgo1.PePlot.SubsetLineTypes[i] = _sortedCurveList[i].p_LineType.Value;
        }
        if (_sortedCurveList[i].p_PointType is not null)
        {
          this.pesgo1.PePlot.SubsetPointTypes[i] = _sortedCurveList[i].p_PointType.Value;
        }

        this.pesgo1.PePlot.Method = Gigasoft.ProEssentials.Enums.SGraphPlottingMethod.PointsPlusLine;

        //Data Legend
        this.pesgo1.PeString.SubsetLabels[i] = _sortedCurveList[i].ToString();
      }

      // Tells the chart how many consecutive subsets belong to each axis. Its order matches the
      // axis creation order because both follow the sorted list. For example, [2, 1] puts the
      // first two subsets on axis 0 and the third on axis 1.
      for (int i = 0; i < m_MultiAxisSubsetList.Count; i++)
      {
        this.pesgo1.PeGrid.MultiAxesSubsets[i] = m_MultiAxisSubsetList[i].yAxisNumber;
      }

      // Puts all axes in one overlapped group, so they share one plot area instead of being
      // stacked.
      this.pesgo1.PeGrid.OverlapMultiAxes[0] = m_MultiAxisSubsetList.Count;

      this.pesgo1.PeAnnotation.Show = true;
      // Each horizontal line is tied to the axis number supplied by the business logic, so its Y
      // value is read on that axis's scale.
      for (int i = 0; i < _GraphManager.HorizontalLineList.Count; i++)
      {
        int axisNumber = _GraphManager.HorizontalLineList[i].YAxisNumber;
        this.pesgo1.PeAnnotation.Line.YAxis[i] = _GraphManager.HorizontalLineList[i].YValue;
        this.pesgo1.PeAnnotation.Line.YAxisType[i] = Gigasoft.ProEssentials.Enums.LineAnnotationType.ThinSolid;
        this.pesgo1.PeAnnotation.Line.YAxisColor[i] = _GraphManager.HorizontalLineList[i].LineColor;
        this.pesgo1.PeAnnotation.Line.YAxisAxis[i] = axisNumber;
      }

      SystemConfig.SysConfigBusinessLogic sysConfigBusinessLogic = new SystemConfig.SysConfigBusinessLogic();
      var rawGraphSetting = _GraphManager.GeneralSettings;
      // The event line colour comes from the stored defaults as a colour name.
      var EventColor = Color.FromName(sysConfigBusinessLogic.RetrieveStaticTrendingDefaultSetting(rawGraphSetting, SystemConfig.SysConfigBusinessLogic.StaticTrendingDefaults.EventColor));

      for (int i = 0; i < _GraphManager.EventList.Count; i++)
      {
        Event.Event temporaryEvent = _GraphManager.EventList[i];
        // The round trip through the "dd/MMM/yyyy HH:mm:ss" format cuts the event time to whole
        // seconds before it becomes an X position.
        DateTime eventTime = Convert.ToDateTime((Convert.ToDateTime(temporaryEvent.EventDateTime.ToString())).ToString("dd/MMM/yyyy HH:mm:ss"));
        // An OLE Automation date, the same scale as the date-time X data.
        this.pesgo1.PeAnnotation.Line.XAxis[i] = eventTime.ToOADate();
        this.pesgo1.PeAnnotation.Line.XAxisType[i] = Gigasoft.ProEssentials.Enums.LineAnnotationType.ThinSolid;
        this.pesgo1.PeAnnotation.Line.XAxisColor[i] = EventColor;
        this.pesgo1.PeAnnotation.Line.XAxisText[i] = "|t" + temporaryEvent.EventDescriptionToDisplay;
      }

      this.pesgo1.PePlot.DataShadows = Gigasoft.ProEssentials.Enums.DataShadows.Shadows;
      this.pesgo1.PeUserInterface.Allow.FocalRect = false;
      this.pesgo1.PeGrid.LineControl = Gigasoft.ProEssentials.Enums.GridLineControl.Both;
      this.pesgo1.PeGrid.Style = Gigasoft.ProEssentials.Enums.GridStyle.Dot;
      this.pesgo1.PePlot.Allow.Ribbon = true;
      // Replaces the horizontal-only zoom set earlier and allows vertical zoom too.
      this.pesgo1.PeUserInterface.Allow.Zooming = Gigasoft.ProEssentials.Enums.AllowZooming.HorzAndVert;
      this.pesgo1.PeUserInterface.Allow.ZoomStyle = Gigasoft.ProEssentials.Enums.ZoomStyle.Transparent;
      this.pesgo1.PeUserInterface.Scrollbar.MouseDraggingX = true;
      this.pesgo1.PeUserInterface.Scrollbar.MouseDraggingY = true;
      this.pesgo1.PeFont.MainTitle.Font = "Verdana";
      this.pesgo1.PeFont.MainTitle.Bold = false;
      this.pesgo1.PeFont.SizeGlobalCntl = 1.0f;
      this.pesgo1.PeString.MainTitle = "";
      this.pesgo1.PeString.SubTitle = "";
      this.pesgo1.PeString.XAxisLabel = "";
      this.pesgo1.PeLegend.SimplePoint = true;
      this.pesgo1.PeLegend.SimpleLine = true;
      this.pesgo1.PeLegend.Style = Gigasoft.ProEssentials.Enums.LegendStyle.OneLine;
      this.pesgo1.PeFont.Fixed = true;
      this.pesgo1.PeColor.BitmapGradientMode = false;
      this.pesgo1.PePlot.Option.GradientBars = 8;
      this.pesgo1.PePlot.Option.LineShadows = true;
      this.pesgo1.ForeColor = Color.Black;
      this.pesgo1.PeFont.Label.Bold = true;
      this.pesgo1.PeFont.Label.Font = "Arial";

      this.pesgo1.PeConfigure.TextShadows = Gigasoft.ProEssentials.Enums.TextShadows.NoShadows;
      this.pesgo1.PeColor.Text = Color.Black;
      this.pesgo1.PeData.Precision = Gigasoft.ProEssentials.Enums.DataPrecision.OneDecimal;
      this.pesgo1.PeLegend.Show = true;

      this.pesgo1.PePlot.MarkDataPoints = false;
      this.pesgo1.PeConfigure.ImageAdjustLeft = 20;
      this.pesgo1.PeConfigure.ImageAdjustRight = 20;
      this.pesgo1.PeConfigure.ImageAdjustTop = 10;
      this.pesgo1.PeSpecial.DpiX = 600;
      this.pesgo1.PeSpecial.DpiY = 600;
      this.pesgo1.PeConfigure.RenderEngine = Gigasoft.ProEssentials.Enums.RenderEngine.Direct3D;
      this.pesgo1.PeConfigure.AntiAliasGraphics = true;
      this.pesgo1.PeConfigure.AntiAliasText = true;
      this.pesgo1.PeConfigure.BorderTypes = Gigasoft.ProEssentials.Enums.TABorder.SingleLine;

      // Hides most built-in menu entries. Of the entries in this block, only the plot-method
      // choice stays visible.
      this.pesgo1.PeUserInterface.Menu.ViewingStyle = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
      this.pesgo1.PeUserInterface.Menu.BorderType = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
      this.pesgo1.PeUserInterface.Menu.FontSize = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
      this.pesgo1.PeUserInterface.Menu.DataPrecision = Gigasoft.ProEssentials.Enums.MenuControl.Hide;

      this.pesgo1.PeUserInterface.Menu.DataShadow = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
      this.pesgo1.PeUserInterface.Menu.GridBold = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
      this.pesgo1.PeUserInterface.Menu.GridInFront = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
      this.pesgo1.PeUserInterface.Menu.GridLine = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
      this.pesgo1.PeUserInterface.Menu.GridBands = Gigasoft.ProEssentials.Enums.MenuControl.Hide;

      this.pesgo1.PeUserInterface.Menu.CustomizeDialog = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
      this.pesgo1.PeUserInterface.Menu.MarkDataPoints = Gigasoft.ProEssentials.Enums.MenuControl.Hide;
      this.pesgo1.PeUserInterface.Menu.PlotMethod = Gigasoft.ProEssentials.Enums.MenuControl.Show;

      this.pesgo1.PePlot.Allow.PointsPlusSpline = true;
      this.pesgo1.PePlot.Allow.PointsPlusLine = true;
      this.pesgo1.PeSpecial.AutoImageReset = true;
      // Turns off chart customization and hides the subset and plot-customization dialog pages,
      // leaving the axis dialog enabled.
      this.pesgo1.PeUserInterface.Allow.Customization = false;
      this.pesgo1.PeUserInterface.Dialog.Axis = true;
      this.pesgo1.PeUserInterface.Dialog.Page2 = false;
      this.pesgo1.PeUserInterface.Dialog.PlotCustomization = false;
      this.pesgo1.PeUserInterface.Dialog.Subsets = false;
    }

    #region Component Designer generated code

    /// <summary>
    /// The chart is in Controls, so base.Dispose releases it along with the other child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Applies resource-driven layout and turns on double buffering for the panel. The chart itself
    /// is added in the constructor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaticTrendPanel));
      this.SuspendLayout();
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.White;
      this.DoubleBuffered = true;
      this.Name = "StaticTrendPanel";
      this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Groups an indicator with yAxisNumber, which holds the number of sorted curves sharing that
    /// indicator rather than an axis index.
    /// </summary>
    private class MultiAxisSubset
    {
      public AlarmBusinessLogic.FieldsOnTrigger indicator;
      public int yAxisNumber;
    }
  }
}
