/*
 * Holds the entity lists of a UAS4 export: plants, locations, assets, points of measure with their
 * parameters, alarms and readings. It turns them into UAS3 nodes, alarms and measurements. The
 * steps must run in order. ValidateUAS4Tree resolves each entity's parent from its ids, marks
 * orphans invalid and fills ChildNodes. BuildUAS3Database links alarms and readings to their
 * points, then walks the valid tree from a plant's top-level locations, creating nodes.
 * BuildAlarms and SaveMeasurements then reach each point's UAS3Node to save alarms and
 * measurements. Every long loop polls ImportUAS4.CancelPending and reports progress through the
 * shared _CurrentEntity counter and the progress delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UltraWave_Suite.Database;
using System.Data;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTree;
using System.Xml.Serialization;
using UltraWave_Suite.Node;
using UltraWave_Suite.Location;
using UltraWave_Suite.Asset;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Operator;
using UltraWave_Suite.Alarm;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.BackupRestore.UAS4
{
    /// <summary>
    /// An instance carries state from one import step to the next. Validation writes ParentNode,
    /// ChildNodes and isValid onto the entities themselves, and the later steps read those values.
    /// One instance therefore has to go through the steps in order.
    /// </summary>
    public class UAS4Data
    {
        #region Members

        /// <summary>
        /// The receiver gets a running 1-based count. Each phase restarts the count, so the
        /// receiver can compare it with that phase's total: NbEntities for validation, NbAlarms for
        /// BuildAlarms and NbReadings for SaveMeasurements.
        /// </summary>
        public delegate void ProgressDelegate(int current);
        /// <summary>
        /// The validators and SaveMeasurements check this for null, so it is optional for them. The
        /// recursive tree build and BuildAlarms invoke it directly, so it must be set before those
        /// run.
        /// </summary>
        ProgressDelegate _ProgressDelegate;

        /// <summary>
        /// These are the raw entity lists. Entities refer to one another by id (GetId, GetParent,
        /// GetParent2), and the validators turn those ids into ParentNode and ChildNodes links.
        /// </summary>
        List<Plant>             _Plants;
        List<Location> _Locations;
        List<Asset>       _Assets;

        /// <summary>
        /// PointOfMeasure is the level under assets and the parent of both the dynamic and the
        /// static points.
        /// </summary>
        List<PointOfMeasure>        _PointOfMeasures;
        List<PointOfMeasureDynamic> _PointOfMeasuresDynamic;
        List<PointOfMeasureStatic>  _PointOfMeasuresStatic;

        /// <summary>
        /// Dynamic parameter rows are attached to their point by id in
        /// ValidatePointOfMeasuresDynamic.
        /// </summary>
        List<PointOfMeasureDynParam> _PointOfMeasuresDynParam;
        List<PointOfMeasureStaticParam> _PointOfMeasuresStaticParam;

        /// <summary>
        /// Each alarm row names the point it belongs to by id. ConnectUAS4Tree sets the row's Node
        /// from that id, and BuildAlarms filters the rows per point.
        /// </summary>
        List<AlarmDynamicAbsolute> _AlarmsDynamicAbsolute;
        List<AlarmDynamicSafe> _AlarmsDynamicSafe;
        List<AlarmDynamicRelative> _AlarmsDynamicRelative;
        /// <summary>
        /// BuildAlarms fills this from the alarm manager. CreateAbsoluteAlarm indexes entries 0, 1
        /// and 2, so it needs at least three levels before any absolute alarm is built.
        /// </summary>
        List<AlarmLevel> _LevelList;
        List<AlarmStaticAbsolute> _AlarmsStaticAbsolute;
        List<AlarmStaticSafe> _AlarmsStaticSafe;
        List<AlarmStaticRelative> _AlarmsStaticRelative;

        /// <summary>
        /// ConnectUAS4Tree links each reading to its point, and SaveMeasurements saves the
        /// readings. The properties ReadingsDynamic and ReadingsStatic expose these lists.
        /// </summary>
        List<ReadingDynamic> _ReadginsDynamic;
        List<ReadingStatic> _ReadginsStatic;


        /// <summary>
        /// The alarm and sensor managers are reused for every alarm this class builds.
        /// BuildUAS3Database creates its own node manager instead of using this one.
        /// </summary>
        NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
        AlarmBusinessLogic _AlarmManager = new AlarmBusinessLogic(false);
        SensorBusinessLogic _SensorManager = new SensorBusinessLogic();

        /// <summary>
        /// _CurrentEntity is the progress counter that all phases share. ValidateUAS4Tree,
        /// BuildUAS3Database and BuildAlarms reset it to 1, and it keeps running across the
        /// sub-lists of a phase. _NbValidTreeEntities only ever grows, and only the validators add
        /// to it.
        /// </summary>
        int _CurrentEntity = 0;
        int _NbValidTreeEntities = 0;

        #endregion

        #region Properties
        /// <summary>
        /// These are plain read/write list properties with no null checks. Every list must be
        /// assigned before the counting properties or any phase is used, because those read the
        /// lists directly.
        /// </summary>
        public List<Plant> Plants
        {
            get { return _Plants; }
            set { _Plants = value; }
        }

        public List<Location> Locations
        {
            get { return _Locations; }
            set { _Locations = value; }
        }
        public List<Asset> Assets
        {
            get { return _Assets; }
            set { _Assets = value; }
        }
        public List<PointOfMeasure> PointOfMeasures
        {
            get { return _PointOfMeasures; }
            set { _PointOfMeasures = value; }
        }
        public List<PointOfMeasureDynamic> PointOfMeasuresDynamic
        {
            get { return _PointOfMeasuresDynamic; }
            set { _PointOfMeasuresDynamic = value; }
        }
        public List<PointOfMeasureStatic> PointOfMeasuresStatic
        {
            get { return _PointOfMeasuresStatic; }
            set { _PointOfMeasuresStatic = value; }
        }

        public List<PointOfMeasureDynParam> PointOfMeasuresDynParam
        {
            get { return _PointOfMeasuresDynParam; }
            set { _PointOfMeasuresDynParam = value; }
        }
        public List<PointOfMeasureStaticParam> PointOfMeasuresStaticParam
        {
            get { return _PointOfMeasuresStaticParam; }
            set { _PointOfMeasuresStaticParam = value; }
        }

        public List<AlarmDynamicAbsolute> AlarmsDynamicAbsolute
        {
            get { return _AlarmsDynamicAbsolute; }
            set { _AlarmsDynamicAbsolute = value; }
        }
        public List<AlarmDynamicSafe> AlarmsDynamicSafe
        {
            get { return _AlarmsDynamicSafe; }
            set { _AlarmsDynamicSafe = value; }
        }
        public List<AlarmDynamicRelative> AlarmsDynamicRelative
        {
            get { return _AlarmsDynamicRelative; }
            set { _AlarmsDynamicRelative = value; }
        }
        public List<AlarmStaticAbsolute> AlarmsStaticAbsolute
        {
            get { return _AlarmsStaticAbsolute; }
            set { _AlarmsStaticAbsolute = value; }
        }
        public List<AlarmStaticSafe> AlarmsStaticSafe
        {
            get { return _AlarmsStaticSafe; }
            set { _AlarmsStaticSafe = value; }
        }
        public List<AlarmStaticRelative> AlarmsStaticRelative
        {
            get { return _AlarmsStaticRelative; }
            set { _AlarmsStaticRelative = value; }
        }

        public List<ReadingDynamic> ReadingsDynamic
        {
            get { return _ReadginsDynamic; }
            set { _ReadginsDynamic = value; }
        }
        public List<ReadingStatic> ReadingsStatic
        {
            get { return _ReadginsStatic; }
            set { _ReadginsStatic = value; }
        }

        /// <summary>
        /// XmlIgnore here and on the counts below keeps XmlSerializer from writing them. Only the
        /// entity lists remain in the serialized form.
        /// </summary>
        [XmlIgnore]
        public ProgressDelegate p_ProgressDelegate
        {
            get { return _ProgressDelegate; }
            set { _ProgressDelegate = value; }
        }
        [XmlIgnore]
        public int NbReadings
        {
            // This equals the number of progress steps SaveMeasurements reports, because it
            // reports once per reading whether or not that reading is saved.
            get { return ReadingsDynamic.Count + ReadingsStatic.Count; }
        }
        [XmlIgnore]
        public int NbAlarms
        {
            // This counts the non-skipped dynamic and static points, which is exactly the number
            // of progress steps BuildAlarms reports. For example, 5 dynamic points with 1 skipped
            // plus 3 static points gives 7.
            get { return _PointOfMeasuresDynamic.Count(pmd => pmd.Skip == false) + _PointOfMeasuresStatic.Count(pms => pms.Skip == false); }
        }
        [XmlIgnore]
        public int NbEntities
        {
            // This is the sum of the five lists the validators walk, so it matches
            // ValidateUAS4Tree's progress range. Plants are not counted.
            get { return Locations.Count + Assets.Count + PointOfMeasures.Count + PointOfMeasuresDynamic.Count + PointOfMeasuresStatic.Count; }
        }
        [XmlIgnore]
        public int NbTreeEntities
        {
            // The validators raise this count for each entity whose parent resolved. For dynamic
            // and static points it also requires that the list's running validity is still true.
            get { return _NbValidTreeEntities; }
        }


        #endregion

        #region Methods

        /// <summary>
        /// Turns id references into object links. Each alarm row's Node is set to the non-skipped
        /// point whose id it names. Each reading's Node is set to its point, or to null when no
        /// point matches. When cancellation is pending the method returns early and some links stay
        /// unset.
        /// </summary>
        private void ConnectUAS4Tree()
        {
            #region pmd & PMDAlarm & PMDReading
            foreach (PointOfMeasureDynamic pmd in PointOfMeasuresDynamic)
            {
                //app closing (exit) we stop this
                if (ImportUAS4.CancelPending)
                    return;

                // use old way to tag invalid nodes : Skip = true
                if (pmd.Skip)
                    continue;

                // Alarms
                foreach (AlarmDynamicAbsolute ada in AlarmsDynamicAbsolute.FindAll(a => a.GetPointOfMeasureDynamic == pmd.GetId))
                    ada.Node = pmd;
                // The three alarm kinds are matched the same way, and several rows of one kind may
                // point at the same point.
                foreach (AlarmDynamicSafe ada in AlarmsDynamicSafe.FindAll(a => a.GetPointOfMeasureDynamic == pmd.GetId)) 
                    ada.Node = pmd;
                foreach (AlarmDynamicRelative ada in AlarmsDynamicRelative.FindAll(a => a.GetPointOfMeasureDynamic == pmd.GetId))
                    ada.Node = pmd;
            }
            #endregion

            #region pms & PMSAlarm
            foreach (PointOfMeasureStatic pms in PointOfMeasuresStatic)
            {
                //app closing (exit) we stop this
                if (ImportUAS4.CancelPending)
                    return;

                // use old way to tag invalid nodes : Skip = true
                if (pms.Skip)
                    continue;

                // Alarms
                foreach (AlarmStaticAbsolute asa in AlarmsStaticAbsolute.FindAll(a => a.GetPointOfMeasureStatic == pms.GetId))
                    asa.Node = pms;
                foreach (AlarmStaticSafe asa in AlarmsStaticSafe.FindAll(a => a.GetPointOfMeasureStatic == pms.GetId))
                    asa.Node = pms;
                foreach (AlarmStaticRelative asa in AlarmsStaticRelative.FindAll(a => a.GetPointOfMeasureStatic == pms.GetId))
                    asa.Node = pms;
            }
            #endregion

            #region ReadingDynamic
            foreach (ReadingDynamic rd in ReadingsDynamic)
            {
                //app closing (exit) we stop this
                if (ImportUAS4.CancelPending)
                    return;

                // Unlike the alarm loops, this links readings to skipped points too.
                // SaveMeasurements later ignores any reading whose Node is null or skipped.
                rd.Node = PointOfMeasuresDynamic.Find(pmd => pmd.GetId == rd.Getpointofmeasuredynamic);
            }
            #endregion

            #region ReadingStatic
            foreach (ReadingStatic rs in ReadingsStatic)
            {
                //app closing (exit) we stop this
                if (ImportUAS4.CancelPending)
                    return;

                // Find returns the first static point with a matching id, so a duplicate id later
                // in the list is never linked.
                rs.Node = PointOfMeasuresStatic.Find(pms => pms.GetId == rs.Getpointofmeasurestatic);
            }
            #endregion
        }
        /// <summary>
        /// Convert a UAS4 database into a UAS3 one
        /// </summary>
        public DatabaseNode BuildUAS3Database(Plant plant)
        {
            try
            {
                // The links must exist before the tree is built, because SaveMeasurements later
                // reaches points only through the reading Node links set here.
                ConnectUAS4Tree();
                //app closing (exit) we stop this
                if (ImportUAS4.CancelPending)
                    return null;

                // The node manager's cache is cleared before the plant's database node is saved
                // and read back using the plant's name, icon and tag id.
                NodeBusinessLogic _NodeBL = new NodeBusinessLogic();
                _NodeBL.ClearCache();
                DatabaseNode _DatabaseNode = _NodeBL.SaveAndRetrieveDatabase(plant.name, _NodeBL.RetrieveDatabaseIcon(), plant.tagid);

                // Progress restarts at 1 and counts each valid node the recursion visits.
                _CurrentEntity = 1;
                // Only locations whose GetParent2 is this plant's id start a subtree. Deeper
                // locations, assets and points are reached through the ChildNodes built by the
                // validators, so ValidateUAS4Tree must have run first.
                foreach (Location _Location in Locations)
                {
                    //app closing (exit) we stop this
                    if (ImportUAS4.CancelPending)
                        return null;

                    // first level location -> link it directly to plant
                    if (_Location.GetParent2 == plant.GetId)
                        BuildUAS3Database(_Location, _DatabaseNode);
                }
                // On cancellation the method returns null instead, so a caller must treat null as
                // an aborted conversion.
                return _DatabaseNode;
            }
            catch (Exception ex)
            {
                // Any failure, including one from the recursion, is rethrown as SDTException. Only
                // the original message is passed on, with the class and method names, not the
                // exception object itself.
                throw new SDTException(ex.Message, "UAS4Data", "BuildUAS3Database()");
            }
        }
        /// <summary>
        /// Recusive call to build UAS3 tree
        /// </summary>
        /// <param name="uas4Node"></param>
        /// <param name="uas3ParentNode"></param>
        private void BuildUAS3Database(TreeNode uas4Node, NodeBase _uas3ParentNode)
        {
            // invalid nodes are not converted
            if (!uas4Node.isValid)
                return;

            //app closing (exit) we stop this
            if (ImportUAS4.CancelPending)
                return;

            // The delegate is invoked without a null check. The count is taken before the node is
            // created, so a failure in CreateUAS3Node has already been reported as progress.
            _ProgressDelegate(_CurrentEntity);
            _CurrentEntity++;

            // The node builds its own counterpart, which is added to the parent before the
            // children are processed, so the tree is built depth-first. For example, if location L
            // is first and holds asset A, which holds point P, the order is L, A, P with progress
            // 1, 2, 3.
            NodeBase _Node = uas4Node.CreateUAS3Node();
            _uas3ParentNode.ChildNodes.Add(_Node);

            // An invalid child returns at the top of its call, so its whole subtree is dropped
            // from the result.
            foreach (TreeNode _tnode in uas4Node.ChildNodes)
            {
                BuildUAS3Database(_tnode, _Node);
            }
        }
        /// <summary>
        /// Saves each reading linked to a non-skipped point as a measurement under that point's
        /// UAS3 node, static readings first and then dynamic ones. Each linked point's UAS3Node
        /// must be set before this runs.
        /// </summary>
        public void SaveMeasurements(string _WaveBasePath)
        {
            // Every measurement is attributed to the default operator, which is fetched once here
            // even when there are no readings.
            OperatorBusinessLogic obl = new OperatorBusinessLogic();
            Operator.Operator  op= obl.RetrieveDefaultOperator();

            if (ReadingsDynamic.Count + ReadingsStatic.Count > 0)
            {
                #region UAS4 static readings
                // One counter spans both loops, so progress runs from 1 to NbReadings. For
                // example, 4 static and 2 dynamic readings report 1 to 4 and then 5 to 6.
                int _cnt = 1;
                foreach (ReadingStatic _RdgStatic in ReadingsStatic)
                {
                    //app closing (exit) we stop this
                    if (ImportUAS4.CancelPending)
                        return;

                    //Create the measurement if the node is not null and not skipped
                    if (_RdgStatic.Node != null && !_RdgStatic.Node.Skip)
                    {
                        // Static measurements are built from the reading and the operator only.
                        MeasurementBase _MBase = _RdgStatic.CreateUAS3Measurement(op);
                        // A new measurement manager is created for each reading because it is
                        // bound to the node id it saves under.
                        MeasurementBusinessLogic _MeasurementManager = new MeasurementBusinessLogic(Convert.ToInt32(_RdgStatic.Node.UAS3Node.NodeID));
                        _MeasurementManager.SaveMeasurement(_MBase);
                    }

                    // Progress also advances for skipped and unlinked readings, which keeps the
                    // count in line with NbReadings.
                    if (_ProgressDelegate != null)
                        _ProgressDelegate(_cnt);
                    _cnt++;
                }
                #endregion

                #region UAS4 dynamic readings
                foreach (ReadingDynamic _RdgDynamic in ReadingsDynamic)
                {
                    //app closing (exit) we stop this
                    if (ImportUAS4.CancelPending)
                        return;

                    //Create the measurement if the node is not null and not skipped
                    if (_RdgDynamic.Node != null && !_RdgDynamic.Node.Skip)
                    {
                        // Dynamic readings also receive the wave base path passed to this method.
                        MeasurementBase _MBase = _RdgDynamic.CreateUAS3Measurement(op, _WaveBasePath);
                        MeasurementBusinessLogic _MeasurementManager = new MeasurementBusinessLogic(Convert.ToInt32(_RdgDynamic.Node.UAS3Node.NodeID));
                        _MeasurementManager.SaveMeasurement(_MBase);
                    }

                    if (_ProgressDelegate != null)
                        _ProgressDelegate(_cnt);
                    _cnt++;
                }
                #endregion
            }
        }

        /// <summary>
        /// Builds and saves up to three alarms for each non-skipped dynamic point and at most one
        /// for each static point, then attaches every saved alarm to the point's UAS3 node. It
        /// reads each point's hardid and UAS3Node, and for dynamic points also Params, so
        /// validation and the tree build must come first.
        /// </summary>
        public void BuildAlarms()
        {
            #region PointOfMeasuresDynamic & Alarms
            _CurrentEntity = 1;
            // This must be loaded before any point is processed, because CreateAbsoluteAlarm maps
            // the three threshold levels onto its first three entries.
            _LevelList = _AlarmManager.RetrieveAlarmLevels();
            foreach (PointOfMeasureDynamic pmd in PointOfMeasuresDynamic)
            {
                //app closing (exit) we stop this
                if (ImportUAS4.CancelPending)
                    return;

                // use old way to tag invalid nodes : Skip = true
                if (pmd.Skip)
                    continue;

                // Called without a null check. The count keeps running through the static loop and
                // ends at NbAlarms.
                _ProgressDelegate(_CurrentEntity);
                _CurrentEntity++;

                // The alarm rows for this point are filtered once and shared by all three
                // indicator builds.
                List<AlarmDynamicAbsolute> _ListAbs = _AlarmsDynamicAbsolute.FindAll(a => a.GetPointOfMeasureDynamic == pmd.GetId);
                List<AlarmDynamicSafe> _ListSafe = _AlarmsDynamicSafe.FindAll(a => a.GetPointOfMeasureDynamic == pmd.GetId);
                List<AlarmDynamicRelative> _ListRel = _AlarmsDynamicRelative.FindAll(a => a.GetPointOfMeasureDynamic == pmd.GetId);
                // Sensors recognised as US get the US triggers, and all others get the speed and
                // acceleration triggers. BuildDynamicAlarm maps both sets onto the same three
                // indicator names, 'rms', 'max rms' and 'peak'.
                if (SensorsParameters340BusinessLogic.IsSensorUS(pmd.hardid))
                {
                    UltraWave_Suite.Alarm.Alarm _AlarmRMS = BuildDynamicAlarm(pmd, AlarmBusinessLogic.FieldsOnTrigger.USRMS, _ListAbs, _ListSafe, _ListRel);
                    UltraWave_Suite.Alarm.Alarm _AlarmMaxRMS = BuildDynamicAlarm(pmd, AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS, _ListAbs, _ListSafe, _ListRel);
                    UltraWave_Suite.Alarm.Alarm _AlarmPeak = BuildDynamicAlarm(pmd, AlarmBusinessLogic.FieldsOnTrigger.USPeak, _ListAbs, _ListSafe, _ListRel);

                    if (_AlarmRMS != null)
                    {
                        // The alarm is saved in the shared database's current transaction, and it
                        // is attached only when an id comes back.
                        int? id = _AlarmManager.SaveAndRetriveAlarmID(_AlarmRMS, DAShared.GetDatabase().CurrentTransaction);
                        if (id != null)
                            _AlarmManager.AttachAlarm(Convert.ToInt32(pmd.UAS3Node.NodeID), Convert.ToInt32(id));
                    }
                    if (_AlarmMaxRMS != null)
                    {
                        int? id = _AlarmManager.SaveAndRetriveAlarmID(_AlarmMaxRMS, DAShared.GetDatabase().CurrentTransaction);
                        if (id != null)
                            _AlarmManager.AttachAlarm(Convert.ToInt32(pmd.UAS3Node.NodeID), Convert.ToInt32(id));
                    }
                    if (_AlarmPeak != null)
                    {
                        int? id = _AlarmManager.SaveAndRetriveAlarmID(_AlarmPeak, DAShared.GetDatabase().CurrentTransaction);
                        if (id != null)
                            _AlarmManager.AttachAlarm(Convert.ToInt32(pmd.UAS3Node.NodeID), Convert.ToInt32(id));
                    }
                }
                else
                {
                    // In this branch _AlarmMaxRMS carries RMSAcceleration, which BuildDynamicAlarm
                    // matches to the 'max rms' rows.
                    UltraWave_Suite.Alarm.Alarm _AlarmRMS = BuildDynamicAlarm(pmd, AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed, _ListAbs, _ListSafe, _ListRel);
                    UltraWave_Suite.Alarm.Alarm _AlarmMaxRMS = BuildDynamicAlarm(pmd, AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration, _ListAbs, _ListSafe, _ListRel);
                    UltraWave_Suite.Alarm.Alarm _AlarmPeak = BuildDynamicAlarm(pmd, AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration, _ListAbs, _ListSafe, _ListRel);

                    if (_AlarmRMS != null)
                    {
                        int? id = _AlarmManager.SaveAndRetriveAlarmID(_AlarmRMS, DAShared.GetDatabase().CurrentTransaction);
                        if (id != null)
                            _AlarmManager.AttachAlarm(Convert.ToInt32(pmd.UAS3Node.NodeID), Convert.ToInt32(id));
                    }
                    if (_AlarmMaxRMS != null)
                    {
                        int? id = _AlarmManager.SaveAndRetriveAlarmID(_AlarmMaxRMS, DAShared.GetDatabase().CurrentTransaction);
                        if (id != null)
                            _AlarmManager.AttachAlarm(Convert.ToInt32(pmd.UAS3Node.NodeID), Convert.ToInt32(id));
                    }
                    if (_AlarmPeak != null)
                    {
                        int? id = _AlarmManager.SaveAndRetriveAlarmID(_AlarmPeak, DAShared.GetDatabase().CurrentTransaction);
                        if (id != null)
                            _AlarmManager.AttachAlarm(Convert.ToInt32(pmd.UAS3Node.NodeID), Convert.ToInt32(id));
                    }
                }
            }
            #endregion

            #region PointOfMeasuresStatic & Alarms
            foreach (PointOfMeasureStatic pms in PointOfMeasuresStatic)
            {
                //app closing (exit) we stop this
                if (ImportUAS4.CancelPending)
                    return;

                // use old way to tag invalid nodes : Skip = true
                if (pms.Skip)
                    continue;

                _ProgressDelegate(_CurrentEntity);
                _CurrentEntity++;

                List<AlarmStaticAbsolute> _ListAbs = _AlarmsStaticAbsolute.FindAll(a => a.GetPointOfMeasureStatic == pms.GetId);
                List<AlarmStaticSafe> _ListSafe = _AlarmsStaticSafe.FindAll(a => a.GetPointOfMeasureStatic == pms.GetId);
                List<AlarmStaticRelative> _ListRel = _AlarmsStaticRelative.FindAll(a => a.GetPointOfMeasureStatic == pms.GetId);
                // This stays null for sensors that are neither RPM nor temperature. Such points
                // get no alarm but still count in progress.
                UltraWave_Suite.Alarm.Alarm _Alarm = null;
                
                if (SensorsParameters340BusinessLogic.IsSensorRPM(pms.hardid))
                    _Alarm = BuildStaticAlarm(pms, AlarmBusinessLogic.FieldsOnTrigger.RPM, _ListAbs, _ListSafe, _ListRel);
                else if (SensorsParameters340BusinessLogic.IsSensorTEMP(pms.hardid))
                    _Alarm = BuildStaticAlarm(pms, AlarmBusinessLogic.FieldsOnTrigger.Temperature, _ListAbs, _ListSafe, _ListRel);

                if (_Alarm != null)
                {
                    // As in the dynamic loop, the alarm is saved in the current transaction and
                    // attached only when an id is returned.
                    int? id = _AlarmManager.SaveAndRetriveAlarmID(_Alarm, DAShared.GetDatabase().CurrentTransaction);
                    if (id != null)
                        _AlarmManager.AttachAlarm(Convert.ToInt32(pms.UAS3Node.NodeID), Convert.ToInt32(id));
                }
            }
            #endregion
        }
        /// <summary>
        /// Picks the absolute, safe and relative rows for one indicator and combines them into a
        /// single alarm. It returns null when none of the three rows exists or when the trigger has
        /// no case in the switch.
        /// </summary>
        private UltraWave_Suite.Alarm.Alarm BuildDynamicAlarm(PointOfMeasureDynamic pmd, AlarmBusinessLogic.FieldsOnTrigger _Indicator, List<AlarmDynamicAbsolute> _ListAbs, List<AlarmDynamicSafe> _ListSafe, List<AlarmDynamicRelative> _ListRel)
        {
            UltraWave_Suite.Alarm.Alarm _Alarm = null;

            try
            {
                AlarmDynamicAbsolute ada = null;
                AlarmDynamicSafe ads = null;
                AlarmDynamicRelative adr = null;

                switch (_Indicator)
                {
                    // Each pair of triggers maps to one indicator name: the RMS pair to 'rms', the
                    // peak pair to 'peak', and USMaxRMS with RMSAcceleration to 'max rms'. Find
                    // keeps only the first matching row of each kind.
                    case AlarmBusinessLogic.FieldsOnTrigger.USRMS:
                    case AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed:
                        // this must be a case insensitive compare
                        ada = _ListAbs.Find(alarm => alarm.GetIndicatorName().ToLower() == "rms");
                        ads = _ListSafe.Find(alarm => alarm.GetIndicatorName().ToLower() == "rms");
                        adr = _ListRel.Find(alarm => alarm.GetIndicatorName().ToLower() == "rms");
                        break;

                    case AlarmBusinessLogic.FieldsOnTrigger.USPeak:
                    case AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration:
                        ada = _ListAbs.Find(alarm => alarm.GetIndicatorName().ToLower() == "peak");
                        ads = _ListSafe.Find(alarm => alarm.GetIndicatorName().ToLower() == "peak");
                        adr = _ListRel.Find(alarm => alarm.GetIndicatorName().ToLower() == "peak");
                        break;

                    case AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS:
                    case AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration:
                        ada = _ListAbs.Find(alarm => alarm.GetIndicatorName().ToLower() == "max rms");
                        ads = _ListSafe.Find(alarm => alarm.GetIndicatorName().ToLower() == "max rms");
                        adr = _ListRel.Find(alarm => alarm.GetIndicatorName().ToLower() == "max rms");
                        break;
                }

                // The relative row only decides whether an alarm is created. None of its values
                // are copied into the alarm.
                if (ada != null || ads != null || adr != null)
                {
                    _Alarm = new UltraWave_Suite.Alarm.Alarm();
                    _Alarm.TriggerField = _Indicator;
                    // The name joins the point name, the trigger name and the node id with
                    // underscores, for example Pump1_USRMS_42.
                    _Alarm.AlarmName = pmd.name +"_"+ _Indicator.ToString() +"_"+ pmd.UAS3Node.NodeID.ToString();
                    _Alarm.NodeID = pmd.UAS3Node.NodeID;
                    _Alarm.Template = false;
                    // The sensor id depends on the hardware id plus the point's sample rate and
                    // filter, so pmd.Params must be set. Validation marks points without
                    // parameters as invalid but does not set Skip.
                    string softid = SensorsParameters340BusinessLogic.GetSensorSoftId340(pmd.hardid, pmd.Params.GetSampleRate, pmd.Params.GetFilter);
                    _Alarm.AlarmSensor = _SensorManager.RetrieveSensor(softid);
                    if (ada != null)
                    {
                        // The row's warning, alert and danger values are passed in that order and
                        // land on level entries 0, 1 and 2.
                        CreateAbsoluteAlarm(_Alarm, ada.GetWarningval, ada.GetAlertval, ada.GetDangerval);
                    }
                    if (ads != null)
                    {
                        // In safe mode the row's minimum and maximum become the lower and upper
                        // limits.
                        _Alarm.SafeModeAlarm = new SafeModeAlarm();
                        _Alarm.SafeModeAlarm.LowerLimit = ads.GetMinval;
                        _Alarm.SafeModeAlarm.UpperLimit = ads.GetMaxval;
                    }
                }
                return _Alarm;
            }
            catch (Exception ex)
            {
                // Failures are rewrapped with only the message and this method's name, then
                // propagate out of BuildAlarms.
                throw new SDTException(ex.Message, "UAS4Data", "BuildDynamicAlarm()");
            }
        }
        /// <summary>
        /// Works like BuildDynamicAlarm, but only RPM and Temperature have a case. The first row of
        /// each list is taken without matching an indicator name.
        /// </summary>
        private UltraWave_Suite.Alarm.Alarm BuildStaticAlarm(PointOfMeasureStatic pms, AlarmBusinessLogic.FieldsOnTrigger _Indicator, List<AlarmStaticAbsolute> _ListAbs, List<AlarmStaticSafe> _ListSafe, List<AlarmStaticRelative> _ListRel)
        {
            UltraWave_Suite.Alarm.Alarm _Alarm = null;

            try
            {
                AlarmStaticAbsolute asa = null;
                AlarmStaticSafe ass = null;
                AlarmStaticRelative asr = null;

                switch (_Indicator)
                {
                    case AlarmBusinessLogic.FieldsOnTrigger.Temperature:
                    case AlarmBusinessLogic.FieldsOnTrigger.RPM:
                        // only 1 alarm ALLWAYS
                        asa = _ListAbs.ElementAtOrDefault(0);
                        ass = _ListSafe.ElementAtOrDefault(0);
                        asr = _ListRel.ElementAtOrDefault(0);
                        break;
                }

                // As in the dynamic case, the relative row only decides whether an alarm is
                // created.
                if (asa != null || ass != null || asr != null)
                {
                    _Alarm = new UltraWave_Suite.Alarm.Alarm();
                    _Alarm.TriggerField = _Indicator;
                    // For example, a point named Fan on node 17 with the RPM trigger is named
                    // Fan_RPM_17.
                    _Alarm.AlarmName = pms.name +"_"+ _Indicator.ToString() +"_"+ pms.UAS3Node.NodeID;
                    _Alarm.NodeID = pms.UAS3Node.NodeID;
                    _Alarm.Template = false;
                    // The sensor is the default one for the hardware id; no sample rate or filter
                    // is involved.
                    string softid = SensorsParameters340BusinessLogic.GetSensorDefaultId(pms.hardid);
                    _Alarm.AlarmSensor = _SensorManager.RetrieveSensor(softid);
                    if (asa != null)
                    {
                        CreateAbsoluteAlarm(_Alarm, asa.GetWarningval, asa.GetAlertval, asa.GetDangerval);
                    }
                    if (ass != null)
                    {
                        _Alarm.SafeModeAlarm = new SafeModeAlarm();
                        _Alarm.SafeModeAlarm.LowerLimit = ass.GetMinval;
                        _Alarm.SafeModeAlarm.UpperLimit = ass.GetMaxval;
                    }
                }
                return _Alarm;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "UAS4Data", "BuildStaticAlarm()");
            }
        }
        private void CreateAbsoluteAlarm(UltraWave_Suite.Alarm.Alarm _Alarm, double? alert, double? warning, double? danger)
        {
            AbsoluteLevel _alert = new AbsoluteLevel();
            // Indexing throws if fewer than three levels were loaded. The exception reaches the
            // caller's SDTException wrapper.
            _alert.AbsoluteAlarmLevel = _AlarmManager.RetrieveAlarmLevel(Convert.ToInt32(_LevelList[0].LevelID));
            _alert.ThresholdValue = Convert.ToDouble(alert);

            AbsoluteLevel _warning = new AbsoluteLevel();
            _warning.AbsoluteAlarmLevel = _AlarmManager.RetrieveAlarmLevel(Convert.ToInt32(_LevelList[1].LevelID));
            _warning.ThresholdValue = Convert.ToDouble(warning);

            AbsoluteLevel _danger = new AbsoluteLevel();
            _danger.AbsoluteAlarmLevel = _AlarmManager.RetrieveAlarmLevel(Convert.ToInt32(_LevelList[2].LevelID));
            _danger.ThresholdValue = Convert.ToDouble(danger);
            
            _Alarm.AbsoluteModeAlarm = new AbsoluteModeAlarm();
            // Levels are stored in argument order, so their position matches the level entry each
            // one was built from.
            _Alarm.AbsoluteModeAlarm.AbsoluteLevels.Add(_alert);
            _Alarm.AbsoluteModeAlarm.AbsoluteLevels.Add(_warning);
            _Alarm.AbsoluteModeAlarm.AbsoluteLevels.Add(_danger);
        }

        /// <summary>
        /// For every entity, resolves parent links, builds ChildNodes and marks orphans invalid,
        /// logging each problem. It returns true only when every check in all five lists passed.
        /// </summary>
        public bool ValidateUAS4Tree()
        {
            // With no plants, no location can reach a root, so validation stops before touching
            // the other lists.
            if (Plants.Count == 0)
            {
                ImportUAS4.ImportLogger.LogMsg("Plant data is missing", Log.Level.Error);
                return false;
            }

            // One counter runs across all five validators, so progress goes from 1 to NbEntities.
            _CurrentEntity = 1;

            // Each result is stored before the results are combined, so every validator runs even
            // after an earlier one fails. Chaining the calls with && would skip the later
            // validators, leaving their ChildNodes unbuilt and their problems unlogged.
            bool a = ValidateLocations();
            bool b = ValidateAssets();
            bool c = ValidatePointOfMeasures();
            bool d = ValidatePointOfMeasuresDynamic();
            bool e = ValidatePointOfMeasuresStatic();
            
            return a && b && c && d && e;
        }
        /// <summary>
        /// A non-zero GetParent means the parent is another location. Otherwise a non-zero
        /// GetParent2 means the parent is a plant. When ids repeat, FindLast picks the last entry.
        /// </summary>
        protected bool ValidateLocations()
        {
            bool GlobalValidity = true;
            foreach (Location location in Locations)
            {
                //app closing (exit) we stop this
                if (ImportUAS4.CancelPending)
                    return false;

                if (_ProgressDelegate != null)
                {
                    _ProgressDelegate(_CurrentEntity);
                }
                _CurrentEntity++;

                //set the parent from location or plant db
                if (location.GetParent != null && location.GetParent != 0)
                    location.ParentNode = Locations.FindLast(l => l.GetId == location.GetParent);
                else if (location.GetParent2 != null && location.GetParent2 != 0)
                    location.ParentNode = Plants.FindLast(p => p.GetId == location.GetParent2);
                 
                //validity
                if (location.ParentNode == null)
                {
                    // An orphan is logged and marked invalid, but the loop continues, so all
                    // orphans are reported in one pass.
                    ImportUAS4.ImportLogger.LogMsg(String.Format("Location {0}({1}) have no parent", location.name, location.tagid), Log.Level.Error);
                    location.isValid = false;
                    GlobalValidity = false;
                }
                else // we will only search childnodes if location has a parent
                {
                    //build childnodes
                    //valid childs for location are: locations assets
                    location.ChildNodes.AddRange(Locations.FindAll(l =>l.GetParent == location.GetId && l.isValid));
                    // Child locations are matched on GetParent, while assets are matched on
                    // GetParent2, their location-level reference. The isValid filter only sees
                    // marks made in earlier iterations, and the recursive build checks isValid
                    // again on every node anyway.
                    location.ChildNodes.AddRange(Assets.FindAll(a => a.GetParent2 == location.GetId && a.isValid));

                    // This counts each location whose parent resolved.
                    _NbValidTreeEntities++;
                }
            }
            return GlobalValidity;
        }
        /// <summary>
        /// Follows the location pattern one level down: GetParent points to a parent asset and
        /// GetParent2 to a location.
        /// </summary>
        protected bool ValidateAssets()
        {
            bool GlobalValidity = true;
            foreach (Asset asset in Assets)
            {
                //app closing (exit) we stop this
                if (ImportUAS4.CancelPending)
                    return false;

                if (_ProgressDelegate != null)
                {
                    _ProgressDelegate(_CurrentEntity);
                }
                _CurrentEntity++;

                //set the parent from asset or location db
                if (asset.GetParent != null && asset.GetParent != 0)
                    asset.ParentNode = Assets.FindLast(l => l.GetId == asset.GetParent);
                else if (asset.GetParent2 != null && asset.GetParent2 != 0)
                    asset.ParentNode = Locations.FindLast(p => p.GetId == asset.GetParent2);

                //validity
                if (asset.ParentNode == null)
                {
                    ImportUAS4.ImportLogger.LogMsg(String.Format("Asset {0}({1}) have no parent", asset.name, asset.tagid), Log.Level.Error);
                    asset.isValid = false;
                    GlobalValidity = false;
                }
                else // we will only search childnodes if asset has a parent
                {
                    //build childnodes
                    //valid childs for asset are: asset and pointofmeasure
                    asset.ChildNodes.AddRange(Assets.FindAll(a => a.GetParent == asset.GetId));
                    // Children are not filtered by isValid here. The tree build skips invalid ones
                    // when it walks them.
                    asset.ChildNodes.AddRange(PointOfMeasures.FindAll(pm => pm.GetParent == asset.GetId));

                    // This counts each asset whose parent resolved.
                    _NbValidTreeEntities++;
                }
            }
            return GlobalValidity;
        }
        /// <summary>
        /// A point of measure can only hang under an asset. A null or zero GetParent leaves
        /// ParentNode unset, and the point is then treated as an orphan.
        /// </summary>
        protected bool ValidatePointOfMeasures()
        {
            bool GlobalValidity = true;
            // Caches the last resolved parent so that consecutive points under the same asset skip
            // the search. For example, three points under asset 7 in a row cost a single FindLast.
            TreeNode lastparent = null;

            foreach (PointOfMeasure pm in PointOfMeasures)
            {
                //app closing (exit) we stop this
                if (ImportUAS4.CancelPending)
                    return false;
                
                if (_ProgressDelegate != null)
                {
                    _ProgressDelegate(_CurrentEntity);
                }
                _CurrentEntity++;

                //set the parent from asset db
                if (pm.GetParent != null && pm.GetParent != 0)
                {
                    if (lastparent != null)
                    {
                        //the next pm we process is mostly the child of the precedently
                        if (lastparent.GetId == pm.GetParent)
                            pm.ParentNode = lastparent;
                        else
                            pm.ParentNode = Assets.FindLast(a => a.GetId == pm.GetParent);
                    }
                    else
                        pm.ParentNode = Assets.FindLast(a => a.GetId == pm.GetParent);
                }
                                
                //validity
                if (pm.ParentNode == null)
                {
                    ImportUAS4.ImportLogger.LogMsg(String.Format("PointOfMeasure {0}({1}) have no parent", pm.name, pm.tagid), Log.Level.Error);
                    pm.isValid = false;
                    GlobalValidity = false;
                    // continue leaves lastparent unchanged, so an orphan does not reset the cache
                    // for the sibling that follows it.
                    continue;
                }
                else // we will only search childnodes if pm has a parent
                {
                    lastparent = pm.ParentNode;
                    //build childnodes
                    //valid childs for pm are: PointOfMeasureStatic & PointOfMeasureDynamic
                    pm.ChildNodes.AddRange(PointOfMeasuresDynamic.FindAll(pmd => pmd.GetParent == pm.GetId));
                    // Dynamic and static points both become children here, matched on their
                    // GetParent. Their own validity is decided later by their own validators.
                    pm.ChildNodes.AddRange(PointOfMeasuresStatic.FindAll(pms => pms.GetParent == pm.GetId)); 

                    _NbValidTreeEntities++;
                }
            }
            return GlobalValidity;
        }
        /// <summary>
        /// Resolves each dynamic point's parent point of measure using the same last-parent cache.
        /// It then attaches the parameter row and checks that the point has a sensor; any failure
        /// marks the point invalid.
        /// </summary>
        protected bool ValidatePointOfMeasuresDynamic()
        {
            bool GlobalValidity = true;
            TreeNode lastparent = null;

            foreach (PointOfMeasureDynamic pmd in PointOfMeasuresDynamic)
            {
                //app closing (exit) we stop this
                if (ImportUAS4.CancelPending)
                    return false;

                if (_ProgressDelegate != null)
                {
                    _ProgressDelegate(_CurrentEntity);
                }
                _CurrentEntity++;

                //set the parent from pointofmeasure db
                if (pmd.parent != null)
                {
                    if (lastparent != null)
                    {
                        //the next pmd we process is mostly the child of the precedently
                        if (lastparent.GetId == pmd.GetParent)
                            pmd.ParentNode = lastparent;
                        else
                            pmd.ParentNode = PointOfMeasures.FindLast(pm => pm.GetId == pmd.GetParent);
                    }
                    else
                        pmd.ParentNode = PointOfMeasures.FindLast(pm => pm.GetId == pmd.GetParent);
                }

                //validity
                if (pmd.ParentNode == null)
                {
                    ImportUAS4.ImportLogger.LogMsg(String.Format("PointOfMeasureDynamic {0}({1}) have no parent", pmd.name, pmd.tagid), Log.Level.Error);
                    pmd.isValid = false;
                    GlobalValidity = false;
                    continue;
                }
                else // we will only search childnodes and parameters if pmd has a parent
                {
                    // lastparent is set before the parameter and sensor checks, so a point that
                    // has a parent but fails those checks still primes the cache for its siblings.
                    lastparent = pmd.ParentNode;

                    //build parameters
                    pmd.Params= PointOfMeasuresDynParam.FindLast(pmdp => pmdp.GetPointOfMeasureDynamic == pmd.GetId);
                    // When several parameter rows exist for a point, FindLast takes the last one.
                    // BuildDynamicAlarm later reads the sample rate and filter from it.
                    if (pmd.Params == null)
                    {
                        ImportUAS4.ImportLogger.LogMsg(String.Format("PointOfMeasureDynamic {0}({1}) have no pararmeters", pmd.name, pmd.tagid), Log.Level.Error);
                        pmd.isValid = false;
                        GlobalValidity = false;
                    }

                    //validate Sensor
                    if (pmd.SensorParam == null)
                    {
                        // The parameter and sensor checks are independent, so a point that lacks
                        // both gets two log lines.
                        ImportUAS4.ImportLogger.LogMsg(String.Format("PointOfMeasureDynamic {0}({1}) have no Sensor", pmd.name, pmd.tagid), Log.Level.Error);
                        pmd.isValid = false;
                        GlobalValidity = false;
                    }

                    if (GlobalValidity)
                        _NbValidTreeEntities++;
                }
            }

            return GlobalValidity;
        }
        /// <summary>
        /// Mirrors the dynamic validator without the parameter lookup: it resolves the parent point
        /// of measure through the last-parent cache, then checks for a sensor.
        /// </summary>
        protected bool ValidatePointOfMeasuresStatic()
        {
            bool GlobalValidity = true;
            TreeNode lastparent = null;

            foreach (PointOfMeasureStatic pms in PointOfMeasuresStatic)
            {
                //app closing (exit) we stop this
                if (ImportUAS4.CancelPending)
                    return false;

                if (_ProgressDelegate != null)
                {
                    _ProgressDelegate(_CurrentEntity);
                }
                _CurrentEntity++;

                //set the parent from pointofmeasure db
                if (pms.parent != null)
                {
                    if (lastparent != null)
                    {
                        //the next pms we process is mostly the child of the precedently
                        if (lastparent.GetId == pms.GetParent)
                            pms.ParentNode = lastparent;
                        else
                            pms.ParentNode = PointOfMeasures.FindLast(pm => pm.GetId == pms.GetParent);
                    }
                    else
                        pms.ParentNode = PointOfMeasures.FindLast(pm => pm.GetId == pms.GetParent);
                }

                //validity
                if (pms.ParentNode == null)
                {
                    ImportUAS4.ImportLogger.LogMsg(string.Format("PointOfMeasureStatic {0}({1}) have no parent", pms.name, pms.tagid), Log.Level.Error);
                    pms.isValid = false;
                    GlobalValidity = false;
                    continue;
                }
                else // we will only validate the sensor if pms has a parent
                {
                    // lastparent is set before the sensor check, so a point without a sensor still
                    // speeds up the parent lookup for the next point.
                    lastparent = pms.ParentNode;

                    //validate Sensor
                    if (pms.SensorParam == null)
                    {
                        // A missing sensor marks the point invalid but leaves its Skip flag alone.
                        // BuildAlarms and SaveMeasurements decide on Skip, not isValid.
                        ImportUAS4.ImportLogger.LogMsg(string.Format("PointOfMeasureStatic {0}({1}) have no Sensor", pms.name, pms.tagid), Log.Level.Error);
                        pms.isValid = false;
                        GlobalValidity = false;
                    }

                    if (GlobalValidity)
                        _NbValidTreeEntities++;
                }
            }
            // Returns false if any static point in the list failed either check.
            return GlobalValidity;
        }
        #endregion
    }
};
