/*
 * Builds the two curves of a lubrication baseline trend graph, one for initial readings and one
 * for final readings, from ultrasound measurements of the main category node, and gathers the
 * events to show with them. LoadGraph drives the work: RetrieveGraphLayerData picks a measurement
 * limit from the general settings, fetches the rows through the data-access object and widens the
 * stored min/max dates. The two layer builders then fill the curves, MakeCurvePointsListSameSize
 * pads them to one length, and LoadEvent reads events. LoadEvent reuses the event filter left on
 * the data-access object by the last fetch, so it must run after it. The date range only grows
 * across calls until ResetDates is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using UltraWave_Suite.Database;
using UltraWave_Suite.Node;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.MeasurementParameter;
using System.Reflection;
using UltraWave_Suite.Base_Classes;
using System.Resources;
using UltraWave_Suite.CustomUIControls.StaticTrendPanel;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.Event;
using UltraWave_Suite.Narration;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.CustomUIControls.LubeBaseLineTrendPanel
{
    public class LubeBaseLineTrendBusinessLogic
    {
        #region Instance Members And  Properties

        public bool IsXAxisSynchronized { get => m_IsXAxisSynchronized; set => m_IsXAxisSynchronized = value; }
        /// <summary>
        /// Formatting and reparsing drops any fraction of a second from _MaxDate; the parse uses
        /// the current culture. Before any data is loaded this still holds DateTime.MinValue.
        /// </summary>
        public DateTime MaximumDateTime { get => Convert.ToDateTime(_MaxDate.ToString("dd/MM/yyyy HH:mm:ss")); }
        /// <summary>
        /// Stays DateTime.MaxValue until a fetch returns at least one row.
        /// </summary>
        public DateTime MinimumDateTime { get => _MinDate; }        
        public List<Curve> CurveList { get => _CurveList; }
        public List<HorizontalLine> HorizontalLineList { get => _HorizontalLineList; }
        public List<UltraWave_Suite.Event.Event> EventList { get => _EventList; }
        /// <summary>
        /// Zero before the first lubrication load, then two, since LoadGraph clears the list and
        /// adds exactly two curves.
        /// </summary>
        public int SubSetNb { get => _CurveList.Count; }
        /// <summary>
        /// Length of the longest X or Y list, written by MakeCurvePointsListSameSize; every curve
        /// has this many points after padding.
        /// </summary>
        public int MaxSize { get => m_maxSize; }
        public MeasurementNode MainCategory { get => _MainCategory; set => _MainCategory = value; }
        public List<SysConfig> GeneralSettings { get => _GeneralSettings; set => _GeneralSettings = value; }
        public List<SysConfig> GraphSettings { get => _GraphSettings; set => _GraphSettings = value; }
        public string GraphTag { get => _Tag; set => _Tag = value; }

        private List<SysConfig> _GeneralSettings = null;
        private List<SysConfig> _GraphSettings = null;
        private MeasurementNode _MainCategory = null;
        /// <summary>
        /// Curve titles and axis titles come from this shared static-trend string table, keyed
        /// String1, String2, String16 and String17.
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.CustomUIControls.StaticTrendPanel.StaticTrendStrings", Assembly.GetExecutingAssembly());
        private LubeBaseLineTrendDataAccess _DataAccess = new LubeBaseLineTrendDataAccess();
        private NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
        private SysConfigBusinessLogic _ConfigManager = new SysConfigBusinessLogic();
        private bool m_IsXAxisSynchronized = false;
        private List<Curve> _CurveList = new List<Curve>();
        private List<HorizontalLine> _HorizontalLineList = new List<HorizontalLine>();
        private List<UltraWave_Suite.Event.Event> _EventList = new List<UltraWave_Suite.Event.Event>();
        /// <summary>
        /// Start at the opposite extremes so that the first fetched range replaces both values in
        /// RetrieveGraphLayerData.
        /// </summary>
        private DateTime _MaxDate = DateTime.MinValue;
        private DateTime _MinDate = DateTime.MaxValue;
        private string _Tag = String.Empty;
        private int m_maxSize = 0;
       
        #endregion
        #region Constructors

        /// <summary>
        /// Both settings groups are read only here. Later changes must go through the
        /// GeneralSettings and GraphSettings setters, which RetrieveGraphLayerData and LoadGraph
        /// read.
        /// </summary>
        public LubeBaseLineTrendBusinessLogic(MeasurementNode MainCategory)
        {
            _GeneralSettings = _ConfigManager.RetrieveSettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults);
            _GraphSettings = _ConfigManager.RetrieveSettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph);
            _MainCategory = MainCategory;
        }

        #endregion    
        #region Public

        /// <summary>
        /// Member names double as DataTable column names through ToString(), so the data-access
        /// class and the layer builders must use the same enum to agree on columns.
        /// </summary>
        public enum LayerDataColumns : int
        {
            MeasureDate,
            InitialReading,            
            FinalReading
        }
        /// <summary>
        /// Needed before loading a narrower range, because RetrieveGraphLayerData only ever widens
        /// the stored min/max.
        /// </summary>
        public void ResetDates()
        {
            _MaxDate = DateTime.MinValue;
            _MinDate = DateTime.MaxValue;
        }      
        /// <summary>
        /// Runs three checks in order and stops at the first failure: the node id is set, the node
        /// exists in the database, and it has measurements. Each failure is logged and returns
        /// false. Any exception is rethrown as SDTException carrying only the message.
        /// </summary>
        public bool VerifyMeasurementNodes()
        {
            try
            {
                bool Result = true;
                NodeBusinessLogic NodeManager = new NodeBusinessLogic();

                if (!_MainCategory.NodeID.HasValue)
                {    
                  Log.Instance.LogMsg("No measurement node id to show the graph. id is null.", Log.Level.Error);
                  Result = false;
                }
                else if (NodeManager.RetrieveNode(Convert.ToInt32(_MainCategory.NodeID)) == null)
                {
                    Log.Instance.LogMsg("No measurement node found in the database to show the graph.", Log.Level.Error);
                    Result = false;
                }
                else
                {   //Verify that under MainCategoryNode has at least one subset node but does not limited                
                    MeasurementBusinessLogic CategoryManager = new MeasurementBusinessLogic(Convert.ToInt32(_MainCategory.NodeID));
                    if (!CategoryManager.IsMeasurementAvailable())
                    {   Log.Instance.LogMsg("No measurements under main measurement node to show the graph.", Log.Level.Error);
                        Result = false;
                    }
                }
                return Result;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "LubeBaseLineTrendBusinessLogic", "VerifyMeasurementNodes()"); 
            }
        }
        /// <summary>
        /// On the first load both curves are shown, and that is stored in the visibility fields. On
        /// a later load a given indicator flips the matching flag. For example, if the
        /// initial-reading curve is visible and the call is LoadGraph(x, false,
        /// LubeInitialReading), the curve is rebuilt hidden. Any other indicator value leaves both
        /// flags unchanged.
        /// </summary>
        public void LoadGraph(bool IsXAxisSynchronized,bool initialLoad,UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger? indicator)
        {
            string StrDataTypeProperty = String.Empty;
            m_IsXAxisSynchronized = IsXAxisSynchronized;
            // The toggle is skipped on the initial load, where both curves are forced visible
            // below.
            if (!initialLoad && indicator.HasValue)
            {
                switch(indicator.Value)
                {
                    case Alarm.AlarmBusinessLogic.FieldsOnTrigger.LubeInitialReading:
                        m_InitialReading_Curve_Visible = !m_InitialReading_Curve_Visible;
                        break;
                    case Alarm.AlarmBusinessLogic.FieldsOnTrigger.LubeFinalReading:
                        m_FinalReading_Curve_Visible = !m_FinalReading_Curve_Visible;
                        break;
                }                            
            }
            List<SysConfig> StaticTrendPanelGeneralSettings = GeneralSettings;
            List<SysConfig> MainTrendGrapSettings = GraphSettings;
            string PaneKey = _MainCategory.NodeID.ToString();
            string LayerAxisKey = String.Empty;
            List<SysConfig> GraphSetting = _GraphSettings;
            DataTable LayerData = RetrieveGraphLayerData();
            // If no data came back, or the category is not a lubrication one, nothing is rebuilt,
            // and _CurveList and _EventList keep what the previous call left.
            if (LayerData != null && MainCategory.CategoryDetail.IsLubrication)
            {             
                // Both curves are built with the same field value, so the curve object does not
                // say which reading it shows. The mapping lives in the indicator switch above and
                // in the order of the layer calls below.
                Curve curveLubeInitialReading = new Curve(Alarm.AlarmBusinessLogic.FieldsOnTrigger.USRMS,false);
                curveLubeInitialReading.Title = _ResManager.GetString("String16", BLShared.CurrentUICulture);
                try
                {
                    if (!initialLoad)
                    {
                        curveLubeInitialReading.Visible = m_InitialReading_Curve_Visible;
                    }
                    else
                    {
                        curveLubeInitialReading.Visible = true;
                        m_InitialReading_Curve_Visible = curveLubeInitialReading.Visible;
                    }
                }
                catch (Exception)
                {
                    curveLubeInitialReading.Visible = true;
                }
               
                Curve curveLubeFinalReading = new Curve(Alarm.AlarmBusinessLogic.FieldsOnTrigger.USRMS,false);
                curveLubeFinalReading.Title = _ResManager.GetString("String17", BLShared.CurrentUICulture);
                try
                {
                    if (!initialLoad)
                    {
                        curveLubeFinalReading.Visible = m_FinalReading_Curve_Visible;
                    }
                    else
                    {
                        curveLubeFinalReading.Visible = true;
                        m_FinalReading_Curve_Visible = curveLubeFinalReading.Visible;
                    }
                }
                catch (Exception)
                {
                    curveLubeFinalReading.Visible = true;
                }
                // Clearing first keeps repeated loads from stacking curves. The call order puts
                // initial readings at index 0 and final readings at index 1.
                _CurveList.Clear();
                AddLubeSenseInitialReadingLayer(curveLubeInitialReading, PaneKey, LayerData, GraphSetting);               
                AddLubeSenseFinalReadingLayer(curveLubeFinalReading, PaneKey, LayerData, GraphSetting);                             

                //Make all the Curve points X and Y list have the same max size needed. This is done to avoid index out of range when accessing
                //cursors points from previous user pan-zoom.
                MakeCurvePointsListSameSize();

                //Retrieve Events
                LoadEvent();
            }
        }
        /// <summary>
        /// Adds a point for each row whose InitialReading cell is non-empty. DBNull gives an empty
        /// string and is skipped. Rows stored with StaticTrendNullValue by the data access are not
        /// empty, so they become points carrying that marker value. X is the OLE Automation date: 1
        /// Jan 1900 at noon becomes 2.5.
        /// </summary>
        private void AddLubeSenseInitialReadingLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)
        {
            try
            {
                NodeBusinessLogic NodeManager = new NodeBusinessLogic();
                SensorBusinessLogic SensorManager = new SensorBusinessLogic();
                string AttributeUnit = string.Empty;
                AttributeUnit = SensorManager.RetrieveSensorGroup(Convert.ToInt32(_MainCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit;
                string YDataTypeName;               
               
                if (LayerData.Columns.Contains(LayerDataColumns.InitialReading.ToString()))
                {
                    for (int i = 0; i < LayerData.Rows.Count; i++)
                    {
                        double Primary = StaticTrendBusinessLogic.StaticTrendNullValue;
                        if (LayerData.Rows[i][LayerDataColumns.InitialReading.ToString()].ToString() != String.Empty)
                        {
                            Primary = Convert.ToDouble(LayerData.Rows[i][LayerDataColumns.InitialReading.ToString()]);
                            // Round-trips the date through a dd/MMM/yyyy string, which drops
                            // fractions of a second; the parse uses the current culture.
                            DateTime MeasuredDateTime = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[i][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                            double XValue = MeasuredDateTime.ToOADate();
                            string Tag = Convert.ToString(NodeManager.RetrieveNodeFullPath(Convert.ToInt32(MainCategory.ParentID.ToString())) + "\n" + _ResManager.GetString("String1", BLShared.CurrentUICulture) + "\n" + Primary.ToString() + " " + AttributeUnit + "\n" + MeasuredDateTime.ToString("dd/MMM/yyyy HH:mm:ss"));
                            //Curve                          
                            curve.XData.Add(XValue);
                            curve.YData.Add((float)Primary);                          
                        }
                    }                    
                }
                // The unit and node id make up the axis key: unit "dB" on node 42 gives "dB-42".
                // The final-reading curve builds the same key, so both curves share one Y axis.
                YDataTypeName = AttributeUnit + "-" + PaneKey;
                curve.YAxisTitle = _ResManager.GetString("String1", BLShared.CurrentUICulture) + " (" + AttributeUnit + ")";
                curve.YAxisKey = YDataTypeName;
                // The colour setting is a colour name passed to Color.FromName. The initial curve
                // takes the Line1 style settings and the final curve the Line2 ones.
                curve.LineColor = System.Drawing.Color.FromName(_ConfigManager.RetrieveInitialBaseLineDefaultSetting(UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.GraphDomainDefaults.Line1Color));
                curve.i_LineType = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.GraphDomainDefaults.Line1Style);
                curve.i_PointType = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyle);               
                _CurveList.Add(curve);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "LubeBaseLineTrendBusinessLogic", "AddLubeSenseInitialReadingLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)");
            }
        }
        /// <summary>
        /// Mirrors the initial-reading builder on the FinalReading column with the Line2 style
        /// settings. It uses the same String1 axis title and the same axis key, so the two curves
        /// stay on one axis.
        /// </summary>
        private void AddLubeSenseFinalReadingLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)
        {
            try
            {
                NodeBusinessLogic NodeManager = new NodeBusinessLogic();
                SensorBusinessLogic SensorManager = new SensorBusinessLogic();
                string AttributeUnit = string.Empty;
                AttributeUnit = SensorManager.RetrieveSensorGroup(Convert.ToInt32(_MainCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit;
                string YDataTypeName;              
               
                if (LayerData.Columns.Contains(LayerDataColumns.FinalReading.ToString()))
                {
                    for (int i = 0; i < LayerData.Rows.Count; i++)
                    {
                        double Primary = StaticTrendBusinessLogic.StaticTrendNullValue;
                        if (LayerData.Rows[i][LayerDataColumns.FinalReading.ToString()].ToString() != String.Empty)
                        {
                            Primary = Convert.ToDouble(LayerData.Rows[i][LayerDataColumns.FinalReading.ToString()]);
                            DateTime MeasuredDateTime = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[i][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                            double XValue = MeasuredDateTime.ToOADate();
                            string Tag = Convert.ToString(NodeManager.RetrieveNodeFullPath(Convert.ToInt32(MainCategory.ParentID.ToString())) + "\n" + _ResManager.GetString("String2", BLShared.CurrentUICulture) + "\n" +  Primary.ToString() + " " + AttributeUnit + "\n" + MeasuredDateTime.ToString("dd/MMM/yyyy HH:mm:ss"));

                            curve.XData.Add(XValue);
                            curve.YData.Add((float)Primary);                            
                        }
                    }                   
                }            
                YDataTypeName = AttributeUnit + "-" + PaneKey;
                curve.YAxisKey = YDataTypeName;
                curve.YAxisTitle = _ResManager.GetString("String1", BLShared.CurrentUICulture) + " (" + AttributeUnit + ")";
                curve.LineColor = System.Drawing.Color.FromName(_ConfigManager.RetrieveInitialBaseLineDefaultSetting(UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.GraphDomainDefaults.Line2Color));
                curve.i_LineType = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.GraphDomainDefaults.Line2Style);
                curve.i_PointType = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.GraphDomainDefaults.Line2PointStyle);               
                _CurveList.Add(curve);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "LubeBaseLineTrendBusinessLogic", "AddLubeSenseFinalReadingLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)");
            }
        }
        /// <summary>
        /// The first pass finds the longest X or Y list. The second pass pads shorter lists with
        /// StaticTrendNullValue. Example: 5 initial points and 3 final points give m_maxSize 5, and
        /// the final curve gets 2 marker X values and 2 marker Y values.
        /// </summary>
        private void MakeCurvePointsListSameSize()
        {
            m_maxSize = 0;
           
            for (int i = 0; i < _CurveList.Count; i++)
            {
                if (_CurveList[i].XData.Count > m_maxSize)
                {
                    m_maxSize = _CurveList[i].XData.Count;
                }
                if (_CurveList[i].YData.Count > m_maxSize)
                {
                    m_maxSize = _CurveList[i].YData.Count;
                }
            }
            
            //Inserting NULL datapoints for time offset. This is needed because not all Curves got the same size, but graph library required so.s
            for (int i = 0; i < _CurveList.Count; i++)
            {
                if (_CurveList[i].XData.Count < m_maxSize)
                {
                    for (int j = _CurveList[i].XData.Count; j < m_maxSize; j++)
                    {
                        _CurveList[i].XData.Add(StaticTrendBusinessLogic.StaticTrendNullValue);
                    }
                }
                if (_CurveList[i].YData.Count < m_maxSize)
                {
                    for (int j = _CurveList[i].YData.Count; j < m_maxSize; j++)
                    {
                        _CurveList[i].YData.Add((float)StaticTrendBusinessLogic.StaticTrendNullValue);
                    }
                }
            }
        }
        /// <summary>
        /// Events are read for the parent node of the category, using the filter the last
        /// GetGraphLayerData call left. Only events whose narrative id equals the default
        /// data-not-collected message are kept. If no fetch has happened yet, the filter is an
        /// empty string.
        /// </summary>
        public void LoadEvent()
        {
            EventBusinessLogic EventManager = new EventBusinessLogic();
            int narraId = Convert.ToInt32(NarrativeBusinessLogic.GetDefaultMessageId(NarrativeBusinessLogic.NarraEnumId.DataNotCollected));
            _EventList = EventManager.RetrieveEvents(Convert.ToInt32(_MainCategory.ParentID), _DataAccess.EventFilterCondition).Where(e => e.NarrativeId == narraId).ToList();
        }
        /// <summary>
        /// Settings are checked in a fixed priority: All, then Most recent, then Date range, then
        /// From event. The first non-empty one is used and its value is passed through. With no
        /// category, or none of these set, the result is null.
        /// </summary>
        private DataTable RetrieveGraphLayerData()
        {
            DataTable LayerData = null;
            if (_MainCategory != null )
            {
                string StrDataTypeProperty = string.Empty;

                if (_ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_All) != string.Empty)
                {
                    LayerData = _DataAccess.GetGraphLayerData(_MainCategory.CategoryDetail.CategorySensor.SensorGroupType, Convert.ToInt32(_MainCategory.NodeID), MesParaBusinessLogic.MeasurementLimits.All, "");
                }
                else if (_ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_Recent) != string.Empty)
                {
                    LayerData = _DataAccess.GetGraphLayerData(_MainCategory.CategoryDetail.CategorySensor.SensorGroupType, Convert.ToInt32(_MainCategory.NodeID), MesParaBusinessLogic.MeasurementLimits.Most_Recent, _ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_Recent));
                }
                else if (_ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_DateRange) != string.Empty)
                {
                    LayerData = _DataAccess.GetGraphLayerData(_MainCategory.CategoryDetail.CategorySensor.SensorGroupType, Convert.ToInt32(_MainCategory.NodeID), MesParaBusinessLogic.MeasurementLimits.Date_Range, _ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_DateRange));
                }
                else if (_ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_FromEvent) != string.Empty)
                {
                    LayerData = _DataAccess.GetGraphLayerData(_MainCategory.CategoryDetail.CategorySensor.SensorGroupType, Convert.ToInt32(_MainCategory.NodeID), MesParaBusinessLogic.MeasurementLimits.From_Event, _ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_FromEvent));
                }
            }
            // Only non-empty tables move the date range. Compute reads the MeasureDate column over
            // every row, including rows that have no reading.
            if (LayerData != null && LayerData.Rows.Count > 0)
            {
                DateTime LayerMaxDate = Convert.ToDateTime(LayerData.Compute("Max(MeasureDate)", ""));
                DateTime LayerMinDate = Convert.ToDateTime(LayerData.Compute("Min(MeasureDate)", ""));
                if (LayerMaxDate > _MaxDate) _MaxDate = LayerMaxDate;
                if (LayerMinDate < _MinDate) _MinDate = LayerMinDate;
            }
            return LayerData;
        }


        #endregion

        #region Private
        /// <summary>
        /// These flags persist between LoadGraph calls and are what the indicator toggles read from
        /// and write back to.
        /// </summary>
        private bool m_InitialReading_Curve_Visible = false;
        private bool m_FinalReading_Curve_Visible = false;       
       
        #endregion
    }
}
