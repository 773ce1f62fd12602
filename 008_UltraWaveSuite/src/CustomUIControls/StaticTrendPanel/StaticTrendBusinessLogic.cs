/*
 * Holds the state behind a static trend graph: one main measurement category, overlay categories,
 * one settings list per graph layer plus a general settings list, and the curves, alarm lines and
 * events to draw. A caller builds an instance, may add overlays with AddOverlayGraph, refreshes or
 * checks the nodes with ReloadMeasurementNodes and VerifyMeasurementNodes, and then calls
 * RetrieveGraphLayerData once per layer. Each layer call reads the measurement limit from the
 * general settings, loads rows from the data access object, and widens a shared date range kept in
 * _MinDate and _MaxDate. Reset and ResetDates clear that shared state so the instance can be
 * reused. MostPriorAlarmCurve turns the trigger field of the main category's most prior alarm into
 * a short curve key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Reflection;

using UltraWave_Suite.MeasurementParameter;
using UltraWave_Suite.Node;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Event;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite.CustomUIControls.StaticTrendPanel
{
    public partial class StaticTrendBusinessLogic
    {
        #region Constructors & Destructors

        /// <summary>
        /// Leaves all five settings lists and the main category null. The collections and managers
        /// that have field initializers are still created, so the overlay list starts empty.
        /// </summary>
        public StaticTrendBusinessLogic() { }

        /// <summary>
        /// Field initializers run before this body, so _ConfigManager and _NodeManager already
        /// exist here. The five settings groups are read from configuration, and then the main
        /// category is loaded by its ID.
        /// </summary>
        public StaticTrendBusinessLogic(int MainCategoryID)
        {
            _GeneralSettings = _ConfigManager.RetrieveSettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults);
            _GraphSettings = _ConfigManager.RetrieveSettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph);
            _OverlayOneSettings = _ConfigManager.RetrieveSettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayOne);
            _OverlayTwoSettings = _ConfigManager.RetrieveSettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayTwo);
            _OverlayThreeSettings = _ConfigManager.RetrieveSettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayThree);

            _MainCategory = _NodeManager.RetrieveCategory(MainCategoryID);
        }

        /// <summary>
        /// Loads the same five settings groups as the ID-based constructor but uses the given node
        /// as is, without reloading it. The overlay list starts empty.
        /// </summary>
        public StaticTrendBusinessLogic(MeasurementNode MainCategory)
        {
            _GeneralSettings = _ConfigManager.RetrieveSettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults);
            _GraphSettings = _ConfigManager.RetrieveSettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph);
            _OverlayOneSettings = _ConfigManager.RetrieveSettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayOne);
            _OverlayTwoSettings = _ConfigManager.RetrieveSettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayTwo);
            _OverlayThreeSettings = _ConfigManager.RetrieveSettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayThree);

            _MainCategory = MainCategory;
        }

        /// <summary>
        /// Stores the given lists directly instead of reading configuration. Passing null for
        /// OverlayCategoryList replaces the initialized empty list, and the overlay methods then
        /// throw when they touch it.
        /// </summary>
        public StaticTrendBusinessLogic(MeasurementNode MainCategory, List<MeasurementNode> OverlayCategoryList, 
                                        List<SysConfig> GeneralSettings, List<SysConfig> GraphSettings, 
                                        List<SysConfig> FirstOverlaySettings, List<SysConfig> SecondOverlaySettings, 
                                        List<SysConfig> ThirdOverlaySettings)
        {
            _GeneralSettings = GeneralSettings;
            _GraphSettings = GraphSettings;
            _OverlayOneSettings = FirstOverlaySettings;
            _OverlayTwoSettings = SecondOverlaySettings;
            _OverlayThreeSettings = ThirdOverlaySettings;

            _MainCategory = MainCategory;
            _OverlayCategoryList = OverlayCategoryList;
        }

        /// <summary>
        /// General settings hold the measurement-limit choices that RetrieveGraphLayerData reads to
        /// decide how many rows to load.
        /// </summary>
        private List<SysConfig> _GeneralSettings;

        /// <summary>
        /// One settings list per layer. RetrieveGraphSettings picks among these four by LayerTypes.
        /// </summary>
        private List<SysConfig> _GraphSettings;
        private List<SysConfig> _OverlayOneSettings;
        private List<SysConfig> _OverlayTwoSettings;
        private List<SysConfig> _OverlayThreeSettings;
        #endregion

        #region Process Methods

        /// <summary>
        /// Looks up strings in the StaticTrendStrings resource embedded in the running assembly.
        /// </summary>
        ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.CustomUIControls.StaticTrendPanel.StaticTrendStrings",
                                                              Assembly.GetExecutingAssembly());

        /// <summary>
        /// Sets the range inside out, with max at the smallest and min at the largest possible
        /// value, so the first layer with rows replaces both ends in RetrieveGraphLayerData.
        /// </summary>
        public void ResetDates()
        {
            _MaxDate = DateTime.MinValue;
            _MinDate = DateTime.MaxValue;
        }

        private MeasurementNode _MainCategory;
        /// <summary>
        /// The 3 is only the initial capacity. AddOverlayGraph is what refuses a fourth overlay.
        /// </summary>
        private List<MeasurementNode> _OverlayCategoryList = new List<MeasurementNode>(3); //# Limit: 3 Overlay categories

        private StaticTrendDataAccess _DataAccess = new StaticTrendDataAccess();
        private NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
        private SysConfigBusinessLogic _ConfigManager = new SysConfigBusinessLogic();

        /// <summary>
        /// Resets business logic. Used when earlier instances are reused.
        /// </summary>
        public void Reset()
        {
            // Config defaults are reloaded before the main graph settings are read again, so edits
            // to the configuration show up. Only _GraphSettings is reassigned; the general and
            // overlay lists keep their current references.
            _ConfigManager.ReloadStaticTrendingDefaultSettings();
            _GraphSettings = _ConfigManager.RetrieveSettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph);

            // The overlay category list is not cleared, so overlays survive a Reset.
            _CurveList.Clear();
            _HorizontalLineList.Clear();
            _EventList.Clear();

            ResetDates();
        }

        private List<Curve> _CurveList = new List<Curve>();
        /// <summary>
        /// Curves to plot in the main graph
        /// </summary>
        public List<Curve> CurveList
        {
            get { return _CurveList; }
        }

        private List<HorizontalLine> _HorizontalLineList = new List<HorizontalLine>();
        /// <summary>
        /// Used to display alarm - lines for the main graph. Generated only conditionally.
        /// </summary>
        public List<HorizontalLine> HorizontalLineList
        {
            get { return _HorizontalLineList; }
        }

        private List<Event.Event> _EventList = new List<Event.Event>();
        /// <summary>
        /// Used to display events - lines for the main graph. Generated only conditionally.
        /// </summary>
        public List<Event.Event> EventList
        {
            get { return _EventList; }
        }
        /// <summary>
        /// One subset per curve, so the count follows _CurveList.
        /// </summary>
        public int SubSetNb
        {
            get
            {
                return _CurveList.Count;
            }
        }

        /// <summary>
        /// Returns m_maxSize, which is 0 until it is set, because it is a field.
        /// </summary>
        public int MaxSize
        {
            get
            {
                return m_maxSize;
            }
        }

        /// <summary>
        /// Should be called each time before showing the trend graph, so that any changes made to the
        /// measurement node tree are preserved
        /// </summary>
        public void ReloadMeasurementNodes()
        {
            // Loads the main category again by its own ID so that renames or edits in the node
            // tree reach the graph.
            _MainCategory = _NodeManager.RetrieveCategory(Convert.ToInt32(_MainCategory.NodeID));

            // The refreshed overlays are collected first and then copied into the same list object
            // with Clear and AddRange. Code holding a reference to that list, such as a list
            // passed to the full constructor, therefore sees the refreshed nodes.
            List<MeasurementNode> updatedOverlayCategoryList = new List<MeasurementNode>();
            for (int i = 0; i < _OverlayCategoryList.Count; i++)
            {
                updatedOverlayCategoryList.Add(_NodeManager.RetrieveCategory(Convert.ToInt32(_OverlayCategoryList[i].NodeID)));
            }
            _OverlayCategoryList.Clear();
            _OverlayCategoryList.AddRange(updatedOverlayCategoryList);
        }

        public bool AddOverlayGraph(int CategoryID)
        {
            // With three overlays already present, the call returns false and loads nothing.
            if (_OverlayCategoryList.Count == 3)
                return false;

            // The order of adds sets the layer. The first overlay added becomes First_Overlay, the
            // second Second_Overlay, and so on.
            _OverlayCategoryList.Add(_NodeManager.RetrieveCategory(CategoryID));

            return true;
        }

        /// <summary>
        /// Any LayerTypes value outside the four cases below returns null.
        /// </summary>
        public List<SysConfig> RetrieveGraphSettings(LayerTypes LayerType)
        {
            List<SysConfig> GraphSetting = null;

            switch (LayerType)
            {
                case LayerTypes.MainGraph: GraphSetting = _GraphSettings; break;
                case LayerTypes.First_Overlay: GraphSetting = _OverlayOneSettings; break;
                case LayerTypes.Second_Overlay: GraphSetting = _OverlayTwoSettings; break;
                case LayerTypes.Third_Overlay: GraphSetting = _OverlayThreeSettings; break;
            }

            return GraphSetting;
        }

        /// <summary>
        /// Used to retrieve graph layer data.
        /// </summary>
        public DataTable RetrieveGraphLayerData(LayerTypes CurrentLayer)
        {
            // For an overlay slot with no category, Category stays null, so the method returns
            // null and leaves the date range unchanged.
            MeasurementNode Category = null;

            switch (CurrentLayer)
            {
                case LayerTypes.MainGraph: Category = _MainCategory; break;
                case LayerTypes.First_Overlay: if (_OverlayCategoryList.Count > 0) { Category = _OverlayCategoryList[0]; } break;
                case LayerTypes.Second_Overlay: if (_OverlayCategoryList.Count > 1) { Category = _OverlayCategoryList[1]; } break;
                case LayerTypes.Third_Overlay: if (_OverlayCategoryList.Count > 2) { Category = _OverlayCategoryList[2]; } break;
            }

            DataTable LayerData = null;

            if (Category != null)
            {
                // The limits are checked in a fixed order: All, Most_Recent, Date_Range,
                // From_Event. The first non-empty setting wins, and its text is passed on as the
                // filter argument (All passes ""). For example, if MeasureLimit_All is empty and
                // MeasureLimit_Recent holds a count, the Most_Recent query runs with that count
                // string. If all four are empty, LayerData stays null.
                if (_ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_All) != string.Empty)
                {
                    LayerData = _DataAccess.GetGraphLayerData(Category.CategoryDetail.CategorySensor.SensorGroupType,
                                                                Convert.ToInt32(Category.NodeID), MeasurementParameter.MesParaBusinessLogic.MeasurementLimits.All, "");
                }
                else if (_ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_Recent) != string.Empty)
                {
                    LayerData = _DataAccess.GetGraphLayerData(Category.CategoryDetail.CategorySensor.SensorGroupType,
                                                                Convert.ToInt32(Category.NodeID), MeasurementParameter.MesParaBusinessLogic.MeasurementLimits.Most_Recent,
                                                                _ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_Recent));
                }
                else if (_ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_DateRange) != string.Empty)
                {
                    LayerData = _DataAccess.GetGraphLayerData(Category.CategoryDetail.CategorySensor.SensorGroupType,
                                                                Convert.ToInt32(Category.NodeID), MeasurementParameter.MesParaBusinessLogic.MeasurementLimits.Date_Range,
                                                                _ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_DateRange));
                }
                else if (_ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_FromEvent) != string.Empty)
                {
                    LayerData = _DataAccess.GetGraphLayerData(Category.CategoryDetail.CategorySensor.SensorGroupType,
                                                                Convert.ToInt32(Category.NodeID), MeasurementParameter.MesParaBusinessLogic.MeasurementLimits.From_Event,
                                                                _ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_FromEvent));
                }
            }

            // A null table, from a missing category or no limit set, skips every date update.
            if (LayerData != null)
            {
                if (LayerData.Rows.Count > 0)
                {
                    // Each call that returns rows widens the date range, so after several layers
                    // are loaded the range covers all layers with data. Compute needs a
                    // MeasureDate column in the returned table.
                    DateTime layerMax = Convert.ToDateTime(LayerData.Compute("Max(MeasureDate)", ""));
                    DateTime layerMin = Convert.ToDateTime(LayerData.Compute("Min(MeasureDate)", ""));
                    // For example, suppose the main layer set the range from day 10 to day 20 and
                    // an overlay spans day 5 to day 15. The range becomes day 5 to day 20.
                    _MaxDate = layerMax > _MaxDate ? layerMax : _MaxDate;
                    _MinDate = layerMin < _MinDate ? layerMin : _MinDate;
                }
                else // Read minimum Date from Event Recorder
                {
                    // When a table comes back empty, the From_Event setting is read even if
                    // another limit was chosen above. The range is only touched if that setting
                    // holds an event ID.
                    string EventID = _ConfigManager.RetrieveStaticTrendingDefaultSetting(GeneralSettings, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_FromEvent);

                    if (EventID.Length > 0)
                    {
                        EventBusinessLogic eventBL = new EventBusinessLogic();
                        Event.Event evtObj;
                        // The setting text must parse as an integer, or Convert.ToInt32 throws.
                        evtObj = eventBL.RetrieveEvent(Convert.ToInt32(EventID));
                        if (evtObj != null)
                        {
                            // Both ends are assigned outright, not widened, so any range built
                            // from earlier layers is replaced. DateTime.Today is midnight of the
                            // current day.
                            _MinDate = evtObj.EventDateTime;
                            _MaxDate = DateTime.Today;
                        }

                    }
                }
            }

            return LayerData;
        }


        /// <summary>
        /// Used to verify if the measurement nodes still exist in database.
        /// </summary>
        public bool VerifyMeasurementNodes()
        {
            // Any exception, including the logged failures' lookups, is rethrown as a
            // GARRALIAException that carries only the message plus the class and method names.
            try
            {
                bool ret = true;

                NodeBusinessLogic nodeBL = new NodeBusinessLogic();
                // The checks run in order: a null ID, then a missing node, then no measurements.
                // The first failure logs an error and returns false without checking the overlays.
                if (MainCategory.NodeID == null)
                {
                    Log.Instance.LogMsg("No measurement node id to show the graph. id is null.", Log.Level.Error);
                    ret = false;
                }
                else if (nodeBL.RetrieveNode(Convert.ToInt32(MainCategory.NodeID)) == null)
                {
                    Log.Instance.LogMsg("No measurement node found in the database to show the graph.", Log.Level.Error);
                    ret = false;
                }
                else
                {
                    // The check for available measurements applies only to the main node. Overlays
                    // are checked only for existence in the database.
                    MeasurementBusinessLogic measBL = new MeasurementBusinessLogic(Convert.ToInt32(MainCategory.NodeID));
                    if (!measBL.IsMeasurementAvailable())
                    {
                        Log.Instance.LogMsg("No measurements under main measurement node to show the graph.", Log.Level.Error);
                        ret = false;
                    }
                    else
                    {
                        // list of measurements to be removed from the collection.
                        //  -> The measurement cannot be removed as in the foreach loop
                        //  -> Then an error occurs 'the collection has been modified'
                        List<MeasurementNode> _removelst = new List<MeasurementNode>();

                        // verify all overlay nodes.
                        foreach (MeasurementNode mnode in OverlayCategoryList)
                        {
                            // Missing overlay nodes are only collected here, because removing from
                            // OverlayCategoryList inside the foreach would invalidate the
                            // enumerator.
                            if (nodeBL.RetrieveNode(Convert.ToInt32(mnode.NodeID)) == null)
                            {
                                Log.Instance.LogMsg("overlay measurement node not found in the database." +
                                                    mnode.NodeID.ToString() + " - " + mnode.NodeName, Log.Level.Error);
                               _removelst.Add(mnode);
                            }
                        }

                        // Dropping overlays does not change ret. If the main node is valid, the
                        // method returns true even when some overlays were removed.
                        OverlayCategoryList.RemoveAll(delegate(MeasurementNode mnode)
                                        {
                                        return _removelst.Contains(mnode);
                                        });
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                throw (new GARRALIAException(ex.Message, "StaticTrendBusinessLogic", "VerifyMeasurementNodes()"));
            }
        }

        /// <summary>
        /// Returns the curve key for the field that triggered the main category's most prior alarm,
        /// or an empty string when there is none.
        /// </summary>
        private string MostPriorAlarmCurve()
        {
            try
            {
                string MidLayerAlarm = string.Empty;
                // As a side effect, the alarm is stored in _MostPriorAlarm. The cast throws if the
                // node view is not a CategoryView, and that exception is wrapped below.
                _MostPriorAlarm = NodeBusinessLogic.GetMostPriorAlarm((CategoryView)NodeBusinessLogic.GetNodeView(MainCategory));

                // At least one of the safe, absolute or relative mode alarms must be set.
                // Otherwise the result stays empty whatever TriggerField holds.
                if ((_MostPriorAlarm.SafeModeAlarm != null) || (_MostPriorAlarm.AbsoluteModeAlarm != null) ||
                    (_MostPriorAlarm.RelativeModeAlarm != null))
                {
                    // Each key matches a curve name used in the visibility fields below. For
                    // example, RMSSpeed gives "VibVeloRMS", and Value gives "RMS". Trigger fields
                    // not listed fall to the default and give an empty string.
                    switch (_MostPriorAlarm.TriggerField)
                    {
                        case AlarmBusinessLogic.FieldsOnTrigger.Value: MidLayerAlarm = "RMS"; break;
                        case AlarmBusinessLogic.FieldsOnTrigger.Temperature: MidLayerAlarm = "Temp"; break;
                        case AlarmBusinessLogic.FieldsOnTrigger.RPM: MidLayerAlarm = "RPM"; break;
                        case AlarmBusinessLogic.FieldsOnTrigger.MFL: MidLayerAlarm = "MFL"; break;
                        case AlarmBusinessLogic.FieldsOnTrigger.Dry: MidLayerAlarm = "HumDryTemp"; break;
                        case AlarmBusinessLogic.FieldsOnTrigger.RelativeHumidity: MidLayerAlarm = "HumRel"; break;
                        case AlarmBusinessLogic.FieldsOnTrigger.USRMS: MidLayerAlarm = "USRMS"; break;
                        case AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS: MidLayerAlarm = "USMaxRMS"; break;
                        case AlarmBusinessLogic.FieldsOnTrigger.USPeak: MidLayerAlarm = "USPeak"; break;
                        case AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor: MidLayerAlarm = "USCrest"; break;
                        case AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration: MidLayerAlarm = "VibAccRMS"; break;
                        case AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration: MidLayerAlarm = "VibAccPeak"; break;
                        case AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration: MidLayerAlarm = "VibAccCrest"; break;
                        case AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed: MidLayerAlarm = "VibVeloRMS"; break;
                        default: MidLayerAlarm = string.Empty; break;
                    }
                }

                return MidLayerAlarm;
            }
            catch (Exception ex)
            {
                throw (new GARRALIAException(ex.Message, "StaticTrendBusinessLogic", "MostPriorAlarmCurve()"));
            }
        }

        #endregion

        /// <summary>
        /// Defaults to an empty string rather than null.
        /// </summary>
        private string _Tag = string.Empty;
        private int m_maxSize;

        /// <summary>
        /// Empty until a prior-alarm curve key is stored in it.
        /// </summary>
        private string _PriorAlarmCurve = string.Empty;

        /// <summary>
        /// These display switches all start false.
        /// </summary>
        private bool _IsXAxisSynchronized;
        private bool _ShowPriorAlarm;
        private bool _ShowMainLayerAlarms;
        private bool _ShowMainLayerEvents;
        private bool _ShowOverlayAlarms;
        private bool _ShowOverlayEvents;

        /// <summary>
        /// Set only as a side effect of MostPriorAlarmCurve.
        /// </summary>
        private Alarm.Alarm _MostPriorAlarm;

        /// <summary>
        /// Same inside-out start values that ResetDates restores, so a fresh instance and a reset
        /// one widen the range the same way.
        /// </summary>
        DateTime _MaxDate = DateTime.MinValue;
        DateTime _MinDate = DateTime.MaxValue;

        /// <summary>
        /// Main-layer curve visibility flags start false, so these curves are hidden until turned
        /// on.
        /// </summary>
        private bool m_USRMS_Curve_Visible;
        private bool m_USMaxRMS_Curve_Visible;
        private bool m_USPeak_Curve_Visible;
        private bool m_USCrest_Curve_Visible;
        private bool m_LubeSenseGreaseQty_Curve_Visible;
        private bool m_VibAccRMS_Curve_Visible;
        private bool m_VibAccPeak_Curve_Visible;
        private bool m_VibAccCrest_Curve_Visible;
        private bool m_VibVeloRMS_Curve_Visible;
        private bool m_HumDryTemp_Curve_Visible;
        private bool m_HumRel_Curve_Visible;
        private bool m_Temperature_Curve_Visible;
        private bool m_RPM_Curve_Visible;
        private bool m_MFL_Curve_Visible;

        /// <summary>
        /// Overlay curve visibility flags start true, so overlay curves are shown by default.
        /// </summary>
        private bool m_OverlayUSRMS_Curve_Visible = true;
        private bool m_OverlayUSMaxRMS_Curve_Visible = true;
        private bool m_OverlayUSPeak_Curve_Visible = true;
        private bool m_OverlayUSCrest_Curve_Visible = true;

        /// <summary>
        /// These LubeSense flags start true, unlike the main-layer flags above, which start false.
        /// </summary>
        private bool m_LubeSenseRMS_Curve_Visible = true;
        private bool m_LubeSenseMaxRMS_Curve_Visible = true;
        private bool m_LubeSensePeak_Curve_Visible = true;
        private bool m_LubeSenseCrest_Curve_Visible = true;

        private bool m_OverlayLubeSenseRMS_Curve_Visible = true;
        private bool m_OverlayLubeSenseMaxRMS_Curve_Visible = true;
        private bool m_OverlayLubeSensePeak_Curve_Visible = true;
        private bool m_OverlayLubeSenseCrest_Curve_Visible = true;
        private bool m_OverlayLubeSenseGreaseQty_Curve_Visible = true;

        private bool m_OverlayVibAccRMS_Curve_Visbile = true;
        private bool m_OverlayVibAccPeak_Curve_Visbile = true;
        private bool m_OverlayVibAccCrest_Curve_Visbile = true;
        private bool m_OverlayVibVeloRMS_Curve_Visbile = true;

        private bool m_OverlayHumDryTemp_Curve_Visible = true;
        private bool m_OverlayHumRel_Curve_Visible = true;
        private bool m_OverlayTemperature_Curve_Visible = true;
        private bool m_OverlayRPM_Curve_Visible = true;
        private bool m_OverlayMFL_Curve_Visible = true;
    }
}
