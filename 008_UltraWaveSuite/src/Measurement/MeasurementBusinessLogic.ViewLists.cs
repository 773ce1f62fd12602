/*
 * Loads measurements for the categories under a node, narrows them by the stored measurement
 * parameters and turns them into per-category MeasurementView objects. RetrieveAllMeasurements
 * refreshes the alarm, grease and grease-gun caches. It then queries each sensor group in turn,
 * setting the shared _CategoryIDs, _CategoryIDsString and _CurrentType fields before each
 * RetrieveMeasurements call. FilterMeasurements applies the sensor and reading-limit settings to
 * that combined list. GetAllMeasurementViews builds a fresh view for every category, while
 * UpdateMeasurementViewReadings reloads and refilters, then rewrites the reading list of one view
 * already held in _MeasurementViews; GetMeasurementViews only picks cached views out of that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Npgsql;
using UltraWave_Suite.Node;
using UltraWave_Suite.Views.TreeView;
using UltraWave_Suite.Views.Measurement;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.MeasurementParameter;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Grease;
using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.Base_Classes;


namespace UltraWave_Suite.Measurement
{
    public partial class MeasurementBusinessLogic
    {
        /// <summary>
        /// Gathers the measurements of every category under NodeID one sensor group at a time and
        /// returns them as one list. The groups come in a fixed order: accelerometer basic and
        /// extended, ultrasound basic and extended, acoustic basic and extended, humidity,
        /// temperature, RPM and mass flow. Categories whose sensor group is none of these ten add
        /// nothing to the result.
        /// </summary>
        private List<MeasurementBase> RetrieveAllMeasurements(int NodeID)
        {
            try
            {
                // MeasureStart is the reference point for both the alarm debug line and the final
                // total time.
                DateTime MeasureStart = DateTime.Now;
                List<MeasurementBase> _MeasureList = new List<MeasurementBase>();
                List<CategoryView> _CategoryList = NodeBusinessLogic.RetrieveCategories(NodeID);
                DateTime EndTime;
                DateTime AlarmStart = DateTime.Now;
                /* Retrieve all the Alarms of the categories and store it in a global list */
                AlarmBusinessLogic.RefreshAlarmListCache();
                // The alarm time is measured from MeasureStart, so it also includes the category
                // retrieval done above.
                System.Diagnostics.Debug.WriteLine("Alarm Retreival : " + DateTime.Now.Subtract(MeasureStart).TotalSeconds.ToString());
                /* Retrieve all the Grease of the categories and store it in a global list */
                GreaseBusinessLogic.RefreshGreaseListCache();
                /* Retrieve all the Grease Gun of the categories and store it in a global list */
                GreaseGunBusinessLogic.RefreshGreaseGunListCache();
                // LubeStart marks the start of each group's timing and is reset before each of the
                // first four groups; the acoustic groups onward are only covered by the final
                // total.
                DateTime LubeStart = DateTime.Now;
                /// Acceleromer Basic
                _CategoryIDs = new List<string>();
                // Only categories whose sensor group is Accelerometer_Basic are kept. Categories
                // with no NodeID are skipped in the loop below, so the ID list can be shorter than
                // list1 and may be empty.
                List<CategoryView> list1 = _CategoryList.FindAll(n => n.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic);
                for (int j = 0; j < list1.Count; j++)
                {
                    if (list1[j].NodeID.HasValue)
                        _CategoryIDs.Add(list1[j].NodeID.Value.ToString());
                }
                // _CategoryIDsString and _CurrentType are instance fields shared by every group.
                // They are overwritten right before RetrieveMeasurements, which is passed only
                // four flags, so this assignment order is what ties each call to its own group.
                _CategoryIDsString = _CategoryIDs.ToArray();
                _CurrentType = SensorBusinessLogic.SensorGroups.Accelerometer_Basic;
                // Every group uses the same flag combination (true, true, true, false); results
                // are appended to _MeasureList, never replaced.
                _MeasureList.AddRange(RetrieveMeasurements(true, true, true , false));

                EndTime = DateTime.Now;
                System.Diagnostics.Debug.WriteLine("_Accelerometer_Basic time taken : " + EndTime.Subtract(LubeStart).TotalSeconds.ToString());
                LubeStart = DateTime.Now;
                /// Acceleromer Extended
                _CategoryIDs = new List<string>();
                // Same steps for extended accelerometer categories; _CategoryIDs was replaced with
                // a new list just before, so no IDs of the previous group carry over.
                list1 = _CategoryList.FindAll(n => n.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended);
                for (int j = 0; j < list1.Count; j++)
                {
                    if (list1[j].NodeID.HasValue)
                        _CategoryIDs.Add(list1[j].NodeID.Value.ToString());
                }
                _CategoryIDsString = _CategoryIDs.ToArray();
                _CurrentType = SensorBusinessLogic.SensorGroups.Accelerometer_Extended;
                _MeasureList.AddRange(RetrieveMeasurements(true, true, true , false));

                EndTime = DateTime.Now;
                System.Diagnostics.Debug.WriteLine("_Accelerometer_Extended time taken : " + EndTime.Subtract(LubeStart).TotalSeconds.ToString());

                LubeStart = DateTime.Now;
                /// Ultrasonic Basic
                _CategoryIDs = new List<string>();
                // The ultrasound basic group is timed in finer steps: filtering, ID collection,
                // array conversion and the query each get their own debug line, plus a combined
                // total from LubeStart.
                DateTime UltraStart = DateTime.Now;
                list1 = _CategoryList.FindAll(n => n.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Basic);
                EndTime = DateTime.Now;
                System.Diagnostics.Debug.WriteLine("Ultra_Basic time taken : " + EndTime.Subtract(UltraStart).TotalSeconds.ToString());
                UltraStart = DateTime.Now;
                for (int j = 0; j < list1.Count; j++)
                {
                    if (list1[j].NodeID.HasValue)
                        _CategoryIDs.Add(list1[j].NodeID.Value.ToString());
                }
                EndTime = DateTime.Now;
                System.Diagnostics.Debug.WriteLine("Ultra_Basic2 time taken : " + EndTime.Subtract(UltraStart).TotalSeconds.ToString());
                UltraStart = DateTime.Now;
                _CategoryIDsString = _CategoryIDs.ToArray();
                EndTime = DateTime.Now;
                System.Diagnostics.Debug.WriteLine("Ultra_Basic3 time taken : " + EndTime.Subtract(UltraStart).TotalSeconds.ToString());
                _CurrentType = SensorBusinessLogic.SensorGroups.Ultrasound_Basic;
                UltraStart = DateTime.Now;
                _MeasureList.AddRange(RetrieveMeasurements(true, true, true , false));
                EndTime = DateTime.Now;
                System.Diagnostics.Debug.WriteLine("_Ultrasound_Basic Measure time taken : " + EndTime.Subtract(UltraStart).TotalSeconds.ToString());
                EndTime = DateTime.Now;
                System.Diagnostics.Debug.WriteLine("_Ultrasound_Basic Combined time taken : " + EndTime.Subtract(LubeStart).TotalSeconds.ToString());
                LubeStart = DateTime.Now;
                /// Ultrasonic Extended
                _CategoryIDs = new List<string>();
                // Same steps for extended ultrasound categories, timed as one block from
                // LubeStart.
                list1 = _CategoryList.FindAll(n => n.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended);
                for (int j = 0; j < list1.Count; j++)
                {
                    if (list1[j].NodeID.HasValue)
                        _CategoryIDs.Add(list1[j].NodeID.Value.ToString());
                }
                _CategoryIDsString = _CategoryIDs.ToArray();
                _CurrentType = SensorBusinessLogic.SensorGroups.Ultrasound_Extended;
                _MeasureList.AddRange(RetrieveMeasurements(true, true, true , false));
                EndTime = DateTime.Now;
                System.Diagnostics.Debug.WriteLine("_Ultrasound_Extended time taken : " + EndTime.Subtract(LubeStart).TotalSeconds.ToString());
                /// Acoustic Basic
                _CategoryIDs = new List<string>();
                // Acoustic basic categories; from here on the groups are not timed individually.
                list1 = _CategoryList.FindAll(n => n.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Acoustic_Basic);
                for (int j = 0; j < list1.Count; j++)
                {
                    if (list1[j].NodeID.HasValue)
                        _CategoryIDs.Add(list1[j].NodeID.Value.ToString());
                }
                _CategoryIDsString = _CategoryIDs.ToArray();
                _CurrentType = SensorBusinessLogic.SensorGroups.Acoustic_Basic;
                _MeasureList.AddRange(RetrieveMeasurements(true, true, true , false));
                /// Acoustic Extended
                _CategoryIDs = new List<string>();
                // Acoustic extended categories, handled like the groups above.
                list1 = _CategoryList.FindAll(n => n.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Acoustic_Extended);
                for (int j = 0; j < list1.Count; j++)
                {
                    if (list1[j].NodeID.HasValue)
                        _CategoryIDs.Add(list1[j].NodeID.Value.ToString());
                }
                _CategoryIDsString = _CategoryIDs.ToArray();
                _CurrentType = SensorBusinessLogic.SensorGroups.Acoustic_Extended;
                _MeasureList.AddRange(RetrieveMeasurements(true, true, true , false));
                /// Humidity
                _CategoryIDs = new List<string>();
                // Humidity categories are matched through the Humidity_Temperature sensor group.
                list1 = _CategoryList.FindAll(n => n.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature);
                for (int j = 0; j < list1.Count; j++)
                {
                    if (list1[j].NodeID.HasValue)
                        _CategoryIDs.Add(list1[j].NodeID.Value.ToString());
                }
                _CategoryIDsString = _CategoryIDs.ToArray();
                _CurrentType = SensorBusinessLogic.SensorGroups.Humidity_Temperature;
                _MeasureList.AddRange(RetrieveMeasurements(true, true, true , false));
                /// Temperature
                _CategoryIDs = new List<string>();
                // Temperature categories, matched by the Tempreture group as the enum names it.
                list1 = _CategoryList.FindAll(n => n.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture);
                for (int j = 0; j < list1.Count; j++)
                {
                    if (list1[j].NodeID.HasValue)
                        _CategoryIDs.Add(list1[j].NodeID.Value.ToString());
                }
                _CategoryIDsString = _CategoryIDs.ToArray();
                _CurrentType = SensorBusinessLogic.SensorGroups.Tempreture;
                _MeasureList.AddRange(RetrieveMeasurements(true, true, true , false));
                /// RPM
                _CategoryIDs = new List<string>();
                // RPM categories, handled like the groups above.
                list1 = _CategoryList.FindAll(n => n.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.RPM);
                for (int j = 0; j < list1.Count; j++)
                {
                    if (list1[j].NodeID.HasValue)
                        _CategoryIDs.Add(list1[j].NodeID.Value.ToString());
                }
                _CategoryIDsString = _CategoryIDs.ToArray();
                _CurrentType = SensorBusinessLogic.SensorGroups.RPM;
                _MeasureList.AddRange(RetrieveMeasurements(true, true, true , false));
                /// MFL
                _CategoryIDs = new List<string>();
                // Mass flow categories, the last group queried before the total time is written.
                list1 = _CategoryList.FindAll(n => n.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.MassFlow);
                for (int j = 0; j < list1.Count; j++)
                {
                    if (list1[j].NodeID.HasValue)
                        _CategoryIDs.Add(list1[j].NodeID.Value.ToString());
                }
                _CategoryIDsString = _CategoryIDs.ToArray();
                _CurrentType = SensorBusinessLogic.SensorGroups.MassFlow;
                _MeasureList.AddRange(RetrieveMeasurements(true, true, true , false));
                // Total time from MeasureStart, covering cache refresh and all ten group queries.
                System.Diagnostics.Debug.WriteLine("Measurement time taken : " + DateTime.Now.Subtract(MeasureStart).TotalSeconds.ToString());

                // The list still contains every loaded reading; the measurement parameters are
                // applied later by FilterMeasurements.
                return _MeasureList;
            }
            catch (Exception ex)
            {
                // Any failure, whether from category lookup, cache refresh or a query, is rethrown
                // as SDTException carrying the original message text and the source labels given
                // here.
                throw new SDTException(ex.Message, "NodeBusinessLogic", "RetrieveMeasurements(int DatabaseID)");
            }
        }
        /// <summary>
        /// Returns a filtered list of Measurements based on the NodeID and Measurement Parameters
        /// </summary>
        /// <param name="NodeID">Category ID</param>
        /// <returns>Filtered List of Measurements</returns>
        private static List<MeasurementBase> FilterMeasurements(List<MeasurementBase> MeasureList, int NodeID)
        {
            try
            {
                // ToBeRemoved holds the measurements that pass the filter and is the list this
                // method returns.
                List<MeasurementBase> ToBeRemoved = new List<MeasurementBase>();

                /* Retreive Measurement Parameters */
                MeasurementParameter.MeasurementParameter _Parameter;
                MesParaBusinessLogic _MeasurementParameterBL = new MesParaBusinessLogic();
                // SensorLimitType, SensorLimit, MeasureLimitType, MeasureLimit, FromDate and
                // ToDate of this parameter object drive every step below.
                _Parameter = _MeasurementParameterBL.RetrieveMeasurementParameter();

                // Without a Selected sensor limit, every measurement passes this first step.
                var _Measurements = MeasureList.Select(measurement => measurement);
                // With Selected, only measurements that have a sensor whose SoftID is in
                // SensorLimit stay; measurements with no sensor are dropped.
                if (_Parameter.SensorLimitType == MesParaBusinessLogic.SensorLimits.Selected)
                    _Measurements = MeasureList.Where(measurement => (measurement.Sensor != null && _Parameter.SensorLimit.Contains(measurement.Sensor.SoftID)));

                /* Get All Measurements related to the category specified */
                List<MeasurementBase> _List = new List<MeasurementBase>();
                // Enumerates the deferred query once into _List so the limit step below works on a
                // fixed list.
                foreach (MeasurementBase meas in _Measurements)
                {
                    _List.Add(meas);
                }
                /* By default reads all readings */
                if (_Parameter.MeasureLimitType == MesParaBusinessLogic.MeasurementLimits.All)
                {
                    // All keeps every measurement that passed the sensor step.
                    ToBeRemoved.AddRange(_List);
                }
                /* If user specifies the amount of readings to be read, it reads the latest to oldest */
                else if (_Parameter.MeasureLimitType == MesParaBusinessLogic.MeasurementLimits.Most_Recent)
                {
                    // Here MeasureLimit is read as the number of readings to keep per category.
                    int _Limit = Convert.ToInt32(_Parameter.MeasureLimit);
                    // Sorting newest first before GroupBy matters: GroupBy keeps source order
                    // inside each group, so Take returns the newest readings of each category.
                    // Example: with limit 2 and category 5 holding readings at 09:00, 10:00 and
                    // 11:00, the 11:00 and 10:00 readings are kept; a category with only one
                    // reading keeps that one.
                    foreach (var _Groups in _List.OrderByDescending(m => m.MeasuredDateTime).GroupBy(m => m.CategoryID).Select(filter => { return filter.Take(_Limit); }))
                    {
                        foreach (MeasurementBase meas in _Groups)
                        {
                            ToBeRemoved.Add(meas);
                        }
                    }
                }
                /* If user specifies the date range, it returns the measurement list for the specified range */
                else if (_Parameter.MeasureLimitType == MesParaBusinessLogic.MeasurementLimits.Date_Range)
                {
                    DateTime FromDate = _Parameter.FromDate;
                    DateTime ToDate = _Parameter.ToDate;

                    // Both ends are inclusive: a reading stamped exactly at FromDate or ToDate is
                    // kept.
                    var Range = _List.Where(m => ((m.MeasuredDateTime >= FromDate) && (m.MeasuredDateTime <= ToDate)));

                    foreach (MeasurementBase meas in Range)
                    {
                        ToBeRemoved.Add(meas);
                    }
                }
                /* If user wants to view the latest event, it returns the measurement after the latest event timestamp */
                else if (_Parameter.MeasureLimitType == MesParaBusinessLogic.MeasurementLimits.From_Event)
                {
                    // NodeID is used only in this branch, to find the tree node whose events are
                    // searched.
                    TreeNodeView _View = NodeDataAccess.TreeNodes[NodeID] as TreeNodeView;
                    if (_View != null)
                    {
                        // In this mode MeasureLimit holds an event identifier rather than a count.
                        EventView _Event = _View.FindEvent(Convert.ToInt32(_Parameter.MeasureLimit));

                        // If the node view or the event is not found, nothing is added and the
                        // method returns an empty list.
                        if (_Event != null)
                        {
                            // Readings at or after the event time are kept, across all categories
                            // present in the list.
                            var _Range = _List.Where(m => (m.MeasuredDateTime >= _Event.EventDateTime));

                            foreach (MeasurementBase meas in _Range)
                            {
                                ToBeRemoved.Add(meas);
                            }
                        }
                    }
                }

                // Any MeasureLimitType other than the four handled above leaves this list empty.
                return ToBeRemoved;
            }
            catch (Exception ex)
            {
                // Failures are rethrown as SDTException carrying only the original message text.
                throw new SDTException(ex.Message, "NodeBusinessLogic", "List<MeasurementBase> FilterMeasurements(int NodeID)");
            }
        }
        /// <summary>
        /// Returns, for each category under NodeID, the first cached view in _MeasurementViews with
        /// that CategoryID, in category order. Categories without a cached view are skipped, so the
        /// result may be shorter than the category list; nothing is rebuilt or reloaded.
        /// </summary>
        private static List<MeasurementView> GetMeasurementViews(int NodeID)
        {
            List<CategoryView> Category_List = NodeBusinessLogic.RetrieveCategories(NodeID);
            List<String> CategoryIDList = new List<String>();
            List<MeasurementView> ToBeRemoved = new List<MeasurementView>();
            for (int i = 0; i < Category_List.Count; i++)
            {
                CategoryIDList.Add(Category_List[i].NodeID.ToString());
                // The break stops at the first match, so at most one view per category is returned
                // even if the cache holds several.
                for (int j = 0; j < _MeasurementViews.Count; j++)
                {
                    if (_MeasurementViews[j].CategoryID == Category_List[i].NodeID)
                    {
                        ToBeRemoved.Add(_MeasurementViews[j]);
                        break;
                    }
                }
            }
            return ToBeRemoved;
        }
        /// <summary>
        /// Builds a new MeasurementView for every category under NodeID from the given measurements
        /// after applying FilterMeasurements. A view is added even when the category has no
        /// readings or its sensor group has no case below; such a view carries only its ID and
        /// full-path name.
        /// </summary>
        private List<MeasurementView> GetAllMeasurementViews(List<MeasurementBase> List, int NodeID)
        {
            /// Retreive the Filtered Measuremnt Items
            List<MeasurementBase> _FilteredList = FilterMeasurements(List, NodeID);

            List<MeasurementView> _MeasurementList = new List<MeasurementView>();
            List<CategoryView> _CategoryList = NodeBusinessLogic.RetrieveCategories(NodeID);

            int iCount = 0;

            while (iCount < _CategoryList.Count)
            {
                MeasurementView _MeasurementView = new MeasurementView();
                _MeasurementView.CategoryID= _CategoryList[iCount].NodeID;
                _MeasurementView.CategoryName = NodeBusinessLogic.RetrieveFullPath(Convert.ToInt32(_CategoryList[iCount].NodeID), true);

                // The query is deferred, and its lambda captures iCount. It is enumerated by a
                // foreach inside the switch during this same pass, before iCount is incremented,
                // so it reads the current category. Readings are ordered newest first.
                var _MeasurementGroupList = _FilteredList.Where(m => m.CategoryID == _CategoryList[iCount].NodeID).OrderByDescending(m => m.MeasuredDateTime);

                // The sensor group chooses which typed list is built and which list property of
                // the view is set; at most one list property is filled per view.
                switch (_CategoryList[iCount].CategorySensor.SensorGroupType)
                {
                    case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                    case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                    {
                        List<BasicMeasurement> _MeasureList = new List<BasicMeasurement>(); 
                        foreach (MeasurementBase _Base in _MeasurementGroupList)
                        {
                            // Readings are narrowed with as, which yields null for any object that
                            // is not a BasicMeasurement.
                            _MeasureList.Add(_Base as BasicMeasurement);
                        }
                        // Lubrication static views are used for lubrication categories when
                        // BLShared.IsSDT270XxDataFolder is set, or for extended categories when
                        // BLShared.IsSDT340DataFolder is set; otherwise the basic view list is
                        // filled.
                        if (( BLShared.IsSDT270XxDataFolder && _CategoryList[iCount].IsLubrication ) || ( BLShared.IsSDT340DataFolder && _CategoryList[iCount].IsExtended))
                            _MeasurementView.LubeStaticFullMeasureViewList = GetLubeStaticFullMeasureViews(_MeasureList);
                        else
                            _MeasurementView.BasicFullMeasureViewList = GetBasicFullMeasureViews(_MeasureList);
                    }
                    break;
                    case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                    {
                        List<AcceleroStaticMeasurement> _MeasureList = new List<AcceleroStaticMeasurement>();
                        foreach (MeasurementBase _Base in _MeasurementGroupList)
                        {
                            _MeasureList.Add(_Base as AcceleroStaticMeasurement);
                        }
                        // Basic accelerometer readings fill only BasicFullAcceleroViewList.
                        _MeasurementView.BasicFullAcceleroViewList = GetAcceleroStaticFullMeasureViews(_MeasureList);
                    }
                    break;
                    case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                    {
                        List<HumidityMeasurement> _MeasureList = new List<HumidityMeasurement>();
                        foreach (MeasurementBase _Base in _MeasurementGroupList)
                        {
                            _MeasureList.Add(_Base as HumidityMeasurement);
                        }
                        // Humidity readings fill only BasicFullHumidityViewList.
                        _MeasurementView.BasicFullHumidityViewList = GetHumidityFullMeasureViews(_MeasureList); 
                    }
                    break;
                    case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                    case SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                    {
                        List<ExtendedMeasurement> _MeasureList = new List<ExtendedMeasurement>();
                        foreach (MeasurementBase _Base in _MeasurementGroupList)
                        {
                            _MeasureList.Add(_Base as ExtendedMeasurement);
                        }
                        // Extended ultrasound and acoustic categories choose between lubrication
                        // and plain extended views on IsLubrication alone.
                        if (_CategoryList[iCount].IsLubrication)
                            _MeasurementView.LubeExtendMeasureViewList = GetLubeExtendMeasureViews(_MeasureList);
                        else
                            _MeasurementView.ExtMeasureViewList = GetExtendedMeasureViews(_MeasureList); 
                    }
                    break;
                    case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                    {
                        List<AcceleroDynamicMeasurement> _MeasureList = new List<AcceleroDynamicMeasurement>();
                        foreach (MeasurementBase _Base in _MeasurementGroupList)
                        {
                            _MeasureList.Add(_Base as AcceleroDynamicMeasurement);
                        }
                        // Dynamic accelerometer readings fill only AcceleroDynamicMeasureViewList.
                        _MeasurementView.AcceleroDynamicMeasureViewList = GetAcceleroDynamicMeasureViews(_MeasureList);
                    }
                    break;
                    case SensorBusinessLogic.SensorGroups.RPM:
                    {
                        List<RPMMeasurement> _MeasureList = new List<RPMMeasurement>();
                        foreach (MeasurementBase _Base in _MeasurementGroupList)
                        {
                            _MeasureList.Add(_Base as RPMMeasurement);
                        }
                        _MeasurementView.RPMFullViewList = GetRPMFullMeasureViews(_MeasureList);
                    }
                    break;
                    case SensorBusinessLogic.SensorGroups.Tempreture:
                    {
                        List<TemperatureMeasurement> _MeasureList = new List<TemperatureMeasurement>();
                        foreach (MeasurementBase _Base in _MeasurementGroupList)
                        {
                            _MeasureList.Add(_Base as TemperatureMeasurement);
                        }
                        _MeasurementView.TemperatureFullViewList = GetTemperatureFullMeasureViews(_MeasureList);
                    }
                    break;
                    case SensorBusinessLogic.SensorGroups.MassFlow:
                    {
                        List<MFLMeasurement> _MeasureList = new List<MFLMeasurement>();
                        foreach (MeasurementBase _Base in _MeasurementGroupList)
                        {
                            _MeasureList.Add(_Base as MFLMeasurement);
                        }
                        _MeasurementView.MFLFullViewList = GetMFLFullMeasureViews(_MeasureList);
                    }
                    break;
                }

                // The view is added whether or not any case above filled a list.
                _MeasurementList.Add(_MeasurementView);
                iCount += 1;
            }

            return _MeasurementList;
        }
        /// <summary>
        /// Updates the Measurement View of the specified category
        /// </summary>
        /// <param name="NodeID"></param>
        public static void UpdateMeasurementViewReadings(int NodeID)
        {
            // RetrieveAllMeasurements is an instance method that works through instance fields, so
            // a new instance is created for this static call.
            MeasurementBusinessLogic _MeasurementBL = new MeasurementBusinessLogic();

            /// Retreive all the measurements available in the database irrespective of the category
            List<MeasurementBase> _List = _MeasurementBL.RetrieveAllMeasurements(NodeID);

            /// Retreive the Filtered Measuremnt Items
            List<MeasurementBase> _FilteredList = FilterMeasurements(_List, NodeID);

            // The view is taken from the cached _MeasurementViews. Only the one list property
            // matching the category's sensor group is replaced below; its other list properties
            // keep whatever they held.
            MeasurementView _MeasurementView = _MeasurementViews.Find(view => view.CategoryID == NodeID );
            
            NodeBusinessLogic _NodeBusinessLogic = new NodeBusinessLogic();
            // The category's sensor group and lubrication flag are read from this node's
            // CategoryDetail.
            MeasurementNode _Node = _NodeBusinessLogic.RetrieveCategory(NodeID);
            
            // Only readings of NodeID itself are used, newest first, even though all categories
            // under NodeID were loaded and filtered.
            var _MeasurementGroupList = _FilteredList.Where(m => m.CategoryID == NodeID).OrderByDescending(m => m.MeasuredDateTime);

            // Each case mirrors the matching case in GetAllMeasurementViews, writing into the
            // cached view instead of a new one.
            switch (_Node.CategoryDetail.CategorySensor.SensorGroupType)
            {
                case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                    {
                        List<BasicMeasurement> _MeasureList = new List<BasicMeasurement>();
                        foreach (MeasurementBase _Base in _MeasurementGroupList)
                        {
                            _MeasureList.Add(_Base as BasicMeasurement);
                        }
                        // Unlike GetAllMeasurementViews, this basic branch chooses the lubrication
                        // static view on IsLubrication alone, without the data-folder checks.
                        if (_Node.CategoryDetail.IsLubrication)
                            _MeasurementView.LubeStaticFullMeasureViewList = GetLubeStaticFullMeasureViews(_MeasureList);
                        else
                            _MeasurementView.BasicFullMeasureViewList = GetBasicFullMeasureViews(_MeasureList); 
                    }
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                    {
                        List<AcceleroStaticMeasurement> _MeasureList = new List<AcceleroStaticMeasurement>();
                        foreach (MeasurementBase _Base in _MeasurementGroupList)
                        {
                            _MeasureList.Add(_Base as AcceleroStaticMeasurement);
                        }
                        _MeasurementView.BasicFullAcceleroViewList = GetAcceleroStaticFullMeasureViews(_MeasureList); 
                    }
                    break;
                case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                    {
                        List<HumidityMeasurement> _MeasureList = new List<HumidityMeasurement>();
                        foreach (MeasurementBase _Base in _MeasurementGroupList)
                        {
                            _MeasureList.Add(_Base as HumidityMeasurement);
                        }
                        _MeasurementView.BasicFullHumidityViewList = GetHumidityFullMeasureViews(_MeasureList); 
                    }
                    break;
                case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                case SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                    {
                        List<ExtendedMeasurement> _MeasureList = new List<ExtendedMeasurement>();
                        foreach (MeasurementBase _Base in _MeasurementGroupList)
                        {
                            _MeasureList.Add(_Base as ExtendedMeasurement);
                        }
                        // Extended categories choose between lubrication and plain extended views
                        // the same way as in GetAllMeasurementViews.
                        if (_Node.CategoryDetail.IsLubrication)
                            _MeasurementView.LubeExtendMeasureViewList = GetLubeExtendMeasureViews(_MeasureList);
                        else
                            _MeasurementView.ExtMeasureViewList = GetExtendedMeasureViews(_MeasureList); 
                    }
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                    {
                        List<AcceleroDynamicMeasurement> _MeasureList = new List<AcceleroDynamicMeasurement>();
                        foreach (MeasurementBase _Base in _MeasurementGroupList)
                        {
                            _MeasureList.Add(_Base as AcceleroDynamicMeasurement);
                        }
                        _MeasurementView.AcceleroDynamicMeasureViewList = GetAcceleroDynamicMeasureViews(_MeasureList);
                    }
                    break;
                case SensorBusinessLogic.SensorGroups.RPM:
                    {
                        List<RPMMeasurement> _MeasureList = new List<RPMMeasurement>();
                        foreach (MeasurementBase _Base in _MeasurementGroupList)
                        {
                            _MeasureList.Add(_Base as RPMMeasurement);
                        }
                        _MeasurementView.RPMFullViewList = GetRPMFullMeasureViews(_MeasureList);
                    }
                    break;
                case SensorBusinessLogic.SensorGroups.Tempreture:
                    {
                        List<TemperatureMeasurement> _MeasureList = new List<TemperatureMeasurement>();
                        foreach (MeasurementBase _Base in _MeasurementGroupList)
                        {
                            _MeasureList.Add(_Base as TemperatureMeasurement);
                        }
                        _MeasurementView.TemperatureFullViewList = GetTemperatureFullMeasureViews(_MeasureList);
                    }
                    break;
                case SensorBusinessLogic.SensorGroups.MassFlow:
                    {
                        List<MFLMeasurement> _MeasureList = new List<MFLMeasurement>();
                        foreach (MeasurementBase _Base in _MeasurementGroupList)
                        {
                            _MeasureList.Add(_Base as MFLMeasurement);
                        }
                        // Mass flow readings replace only MFLFullViewList; a sensor group with no
                        // case here leaves the view unchanged.
                        _MeasurementView.MFLFullViewList = GetMFLFullMeasureViews(_MeasureList);
                    }
                    break;
            }
        }
    }
}
