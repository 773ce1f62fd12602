/*
 * Builds the curves for a lubrication status chart of one measurement node. The constructor reads
 * the static trending defaults and the main graph settings once. LoadGraph then asks
 * RetrieveGraphLayerData for a table of per-status percentages, chosen by the first measurement
 * limit set in those defaults. AddLubeSenseStatusLayer turns each graphed status into a colored
 * curve and appends it to CurveList. VerifyMeasurementNodes is a separate check a caller can run
 * first, to learn whether the node exists and has measurements or events to show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UltraWave_Suite.Node;
using System.Data;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.MeasurementParameter;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Database;
using UltraWave_Suite.Event;
using UltraWave_Suite.CustomUIControls.StaticTrendPanel;
using UltraWave_Suite.Lube;

namespace UltraWave_Suite.CustomUIControls.LubeStatusTrendPanel
{
    /// <summary>
    /// Class responsible for LubeSense Static Trend Business Logic
    /// </summary>
    public class LubeStatusTrendBusinessLogic
    {
        /// <summary>
        /// Static trending defaults. RetrieveGraphLayerData reads the measurement limit choice from
        /// these through the GeneralSettings property, so replacing that property before LoadGraph
        /// changes which data is loaded.
        /// </summary>
        private List<SysConfig> _GeneralSettings;
        private List<SysConfig> _GraphSettings;
        private System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.CustomUIControls.StaticTrendPanel.StaticTrendStrings",
            System.Reflection.Assembly.GetExecutingAssembly());
        private SysConfigBusinessLogic _ConfigManager = new SysConfigBusinessLogic();
        private LubeStatusTrendDataAccess _DataAccess = new LubeStatusTrendDataAccess();
        private MeasurementNode _MainCategory;
        /// <summary>
        /// Curves built by AddLubeSenseStatusLayer are appended here. Nothing in this class clears
        /// the list, so each LoadGraph call adds another set.
        /// </summary>
        private List<Curve> _CurveList = new List<Curve>();
        private List<HorizontalLine> _HorizontalLineList = new List<HorizontalLine>();



        /// <summary>
        /// LubeSense Static Trend Business Logic Constructor
        /// </summary>
        /// <param name="MainCategory"></param>
        public LubeStatusTrendBusinessLogic(MeasurementNode MainCategory)
        {
            // Settings are read once here, so later changes to the stored configuration are not
            // picked up by this instance.
            _GeneralSettings = _ConfigManager.RetrieveSettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults);
            _GraphSettings = _ConfigManager.RetrieveSettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph);

            _MainCategory = MainCategory;
        }

        /// <summary>
        /// Adds series to Lube Sense Status graph
        /// </summary>
        /// <param name="IsXAxisSynchronized"></param>
        /// <param name="initialLoad"></param>
        /// <param name="indicator"></param>
        public void LoadGraph(bool IsXAxisSynchronized, bool initialLoad, AlarmBusinessLogic.FieldsOnTrigger? indicator)
        {
            // get graph layer data
            DataTable LayerData = RetrieveGraphLayerData();

            // A null table means no measurement limit setting was found, or there was no main
            // category, and no curves are added. Curves are also built only when the sensor test
            // below holds. Because && binds tighter than ||, it groups as
            // (IsGARRALIA270XxDataFolder and IsLubeSenseStatic) or IsCommonSenseStatic or
            // (IsGARRALIA340DataFolder and IsLubrication).
            if (LayerData != null)
            {
                // create series for each detected status
                if ((BLShared.IsGARRALIA270XxDataFolder && MainCategory.CategoryDetail.CategorySensor.IsLubeSenseStatic)
                    || MainCategory.CategoryDetail.CategorySensor.IsCommonSenseStatic
                    || BLShared.IsGARRALIA340DataFolder && MainCategory.CategoryDetail.IsLubrication)
                {
                    // Every status of the enum is visited in declaration order, and
                    // IsLubeAlarmLevelsForGraph decides which become curves. Each status it
                    // accepts must have a matching column in the layer table.
                    foreach (LubeAlarmBusinessLogic.LubeAlarmStatus levelStatus in (LubeAlarmBusinessLogic.LubeAlarmStatus[])Enum.GetValues(typeof(LubeAlarmBusinessLogic.LubeAlarmStatus)))
                    {
                        if (LubeAlarmBusinessLogic.IsLubeAlarmLevelsForGraph(levelStatus))
                        {
                            // Each curve takes its title from the status name and is made visible.
                            // Its points and color are filled in by AddLubeSenseStatusLayer.
                            Curve curve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.Value,false);
                            curve.Title = LubeAlarmBusinessLogic.GetLubeAlarmLevelName(levelStatus);
                            curve.Visible = true;
                            AddLubeSenseStatusLayer(curve, levelStatus, LayerData, _GraphSettings);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Drawes a line series on graph with the data based on type of category
        /// </summary>
        /// <param name="curve"></param>
        /// <param name="status"></param>
        /// <param name="LayerData"></param>
        /// <param name="Settings"></param>
        private void AddLubeSenseStatusLayer(Curve curve, LubeAlarmBusinessLogic.LubeAlarmStatus status, DataTable LayerData,
            List<SysConfig> Settings)
        {
            try
            {
                SysConfigBusinessLogic settingManager = new SysConfigBusinessLogic();
                NodeBusinessLogic Node = new NodeBusinessLogic();
                SensorBusinessLogic sensorManager = new SensorBusinessLogic();
                string curveTitle = string.Empty;
                // The sensor group ID must convert to an integer and resolve to a group. Any
                // failure here ends in the catch below, and no curve is added for this status.
                string CurveUnit = sensorManager.RetrieveSensorGroup(
                    Convert.ToInt32(MainCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit;
               

                // The layer table holds one row per status, and each row sets only its own status
                // column. The other cells are DBNull, which converts to an empty string and is
                // skipped. So each curve gets a single point whose X is its row index plus one;
                // for example, shortenInterval sits in the second row and is drawn at X = 2.
                for (int i = 0; i < LayerData.Rows.Count; i++)
                {
                    double Value = StaticTrendBusinessLogic.StaticTrendNullValue;

                    if (LayerData.Rows[i][status.ToString()].ToString() != string.Empty)
                    {
                        Value = Convert.ToDouble(LayerData.Rows[i][status.ToString()]);

                        curve.XData.Add(i + 1);
                        curve.YData.Add((float)Value);
                    }
                }

                // The color comes from the status, so curves are told apart by color as well as by
                // X position.
                curve.LineColor = LubeAlarmBusinessLogic.GetLubeAlarmColor(status);
                _CurveList.Add(curve);

            }
            catch (Exception ex)
            {
                // Any failure, including a missing status column or an unknown sensor group, is
                // rethrown as a GARRALIAException that carries only the original message.
                throw new GARRALIAException(ex.Message, "LubeStatusTrendBusinessLogic", "AddLubeSenseStatusLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)");
            }
        }

        /// <summary>
		/// Retrieves layer data for the graph to be drawn.
		/// </summary>
		/// <returns></returns>
		private DataTable RetrieveGraphLayerData()
        {

            MeasurementNode CurrentNode = _MainCategory;
            DataTable LayerData = null;
            string SettingValue = string.Empty;

            // Without a main category the method returns null.
            if (CurrentNode != null)
            {
                // The limit options are checked in a fixed priority: All, then Most Recent, then
                // Date Range, then From Event. The first one with a non-empty setting wins, and
                // its setting text is passed on as the limit value. If none is set, null is
                // returned.
                if (_ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_All) != string.Empty)
                {
                    LayerData = _DataAccess.GetGraphLayerData(
                        CurrentNode.CategoryDetail.CategorySensor.SensorGroupType,
                        System.Convert.ToInt32(CurrentNode.NodeID),
                        MesParaBusinessLogic.MeasurementLimits.All,
                        "");
                }
                else if (_ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_Recent) != string.Empty)
                {
                    LayerData = _DataAccess.GetGraphLayerData(
                        CurrentNode.CategoryDetail.CategorySensor.SensorGroupType,
                        System.Convert.ToInt32(CurrentNode.NodeID),
                        MesParaBusinessLogic.MeasurementLimits.Most_Recent,
                        _ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_Recent));
                }
                else if (_ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_DateRange) != string.Empty)
                {
                    LayerData = _DataAccess.GetGraphLayerData(
                       CurrentNode.CategoryDetail.CategorySensor.SensorGroupType,
                       System.Convert.ToInt32(CurrentNode.NodeID),
                       MesParaBusinessLogic.MeasurementLimits.Date_Range,
                       _ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_DateRange));
                }
                else if (_ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_FromEvent) != string.Empty)
                {
                    LayerData = _DataAccess.GetGraphLayerData(
                       CurrentNode.CategoryDetail.CategorySensor.SensorGroupType,
                       System.Convert.ToInt32(CurrentNode.NodeID),
                       MesParaBusinessLogic.MeasurementLimits.From_Event,
                       _ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_FromEvent));
                }
            }

            return LayerData;
        }


        /// <summary>
		/// Verifies that a Measurement Node and its corresponding measurements were restablished into the database correctly.
		/// </summary>
		/// <returns></returns>
		public bool VerifyMeasurementNodes()
        {
            try
            {
                bool DoProceed = true;
                NodeBusinessLogic Node = new NodeBusinessLogic();

                // Verification fails, with an error logged, in three cases: the node has no id,
                // the id finds no node, or the node has neither measurements nor any Safety Risk
                // or Defective fitting/line events.
                if (MainCategory.NodeID == null)
                {
                    Log.Instance.LogMsg("No measurement node id to show the graph. id is null.", Log.Level.Error);
                    DoProceed = false;
                }
                else if (Node.RetrieveNode(Convert.ToInt32(MainCategory.NodeID)) == null)
                {
                    Log.Instance.LogMsg("No measurement node found in the database to show the graph.", Log.Level.Error);
                    DoProceed = false;
                }
                else
                {
                    // added for alarm setting to work even graph has no measurements
                    MeasurementBusinessLogic measurementManager = new MeasurementBusinessLogic(Convert.ToInt32(MainCategory.NodeID));
                    // A node with no measurements is still accepted if it has at least one of the
                    // two event types, because those event counts form part of the chart.
                    if (!measurementManager.IsMeasurementAvailable())
                    {
                        EventBusinessLogic eventManager = new EventBusinessLogic();

                        // we need to check if there are events since the graph also shows them
                        if (eventManager.GetEventCount(Convert.ToInt32(MainCategory.NodeID), "Safety Risk") == 0
                            && eventManager.GetEventCount(Convert.ToInt32(MainCategory.NodeID), "Defective fitting/line") == 0)
                        {
                            Log.Instance.LogMsg("No measurements under main measurement node to show the graph.", Log.Level.Error);
                            DoProceed = false;
                        }
                    }
                }

                return DoProceed;
            }
            catch (Exception ex)
            {
                // Any exception raised during verification, including a failed id conversion, is
                // rethrown as a GARRALIAException.
                throw new GARRALIAException(ex.Message, "LubeBaseLineTrendBusinessLogic", "VerifyMeasurementNodes()");
            }
        }

        /// <summary>
        /// Gets or sets the main category
        /// </summary>
        public MeasurementNode MainCategory
        {
            get { return _MainCategory; }
            set { _MainCategory = value; }
        }

        /// <summary>
        /// Gets or sets the general settings
        /// </summary>
        public List<SysConfig> GeneralSettings
        {
            get { return _GeneralSettings; }
            set { _GeneralSettings = value; }
        }

        /// <summary>
        /// Retreives the lists of curves.
        /// </summary>
        public List<Curve> CurveList
        {
            // The live list is returned, so callers see curves added by later LoadGraph calls.
            get { return _CurveList; }
        }

        /// <summary>
        /// Retreives the lists of HorizontalLines.
        /// </summary>
        public List<HorizontalLine> HorizontalLineList
        {
            get { return _HorizontalLineList; }
        }

        /// <summary>
        /// Curve List Count
        /// </summary>
        public int SubSetNb
        {
            // Both SubSetNb and MaxSize report the number of curves built so far, so they stay at
            // zero until LoadGraph has added curves.
            get { return _CurveList.Count; }
        }

        
        /// <summary>
        /// Curve List Count
        /// </summary>
        public int MaxSize
        {
            get { return _CurveList.Count; }
        }
    }
}
