/*
 * Business layer for alarm definitions. It validates and converts alarms, hands them to
 * AlarmDataAccess, and keeps static caches of alarms and alarm levels in step with the database
 * and with the category views in the node tree. Most methods wrap one data-access call and rethrow
 * any exception as the application's exception type, labelled with a class and method name. Save
 * and update paths set the instance's new/edit flags, then call ValidateAlarmData (which reads
 * those flags), then ConvertValue, then the data-access write; updates then refresh the cached
 * list and the attached views. CheckAlarm evaluates every alarm attached to a measurement against
 * a readings-matrix line and writes a level for each indicator.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Alarm
{
    /// <summary>
    /// Instance members hold the per-call validation flags and a data-access object. Static members
    /// (level list, alarm list, attach-updated flag, cached data access) are shared by every
    /// instance, so an UpdateAlarm on any instance changes what all callers see through AlarmList.
    /// </summary>
    public class AlarmBusinessLogic
    {
        /// <summary>
        /// Every lookup passes BLShared.CurrentUICulture explicitly, so captions and messages
        /// follow that setting. Some message strings hold literal backslash-n sequences that
        /// callers replace with real line breaks.
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Alarm.AlarmStrings", typeof(AlarmBusinessLogic).Assembly);
        /// <summary>
        /// Per-instance data access used by all non-static methods. Static methods cannot reach it,
        /// so they create their own or use _CachedDataAccess.
        /// </summary>
        private AlarmDataAccess _DataAccess = new AlarmDataAccess();
        /// <summary>
        /// Read only by ValidateAlarmData. The duplicate-name check runs when this or _IsEditAlarm
        /// is true, and every method here that validates sets at least one of them true first. The
        /// flags stay on the instance between calls.
        /// </summary>
        private bool _IsNewAlarm = true;
        /// <summary>
        /// Set true by UpdateAlarm and by RestoreAlarm when the alarm already exists. Set false by
        /// RestoreAlarm for new alarms and by SaveAndRetriveAlarmID. The SaveAlarm overloads leave
        /// it as it was.
        /// </summary>
        private bool _IsEditAlarm = false;
        /// <summary>
        /// When false, ValidateAlarmData still rejects bad data and sets IsValid, but shows no
        /// message box. Message boxes outside validation (delete confirmation, already-attached, no
        /// template alarms) are not affected by it.
        /// </summary>
        private bool _ShowValidationAlarmDataMessage = true;
        /// <summary>
        /// Used by the static RetrieveAlarms, which has no instance and therefore cannot use
        /// _DataAccess.
        /// </summary>
        private static AlarmDataAccess _CachedDataAccess = new AlarmDataAccess();
        /// <summary>
        /// Filled only through AddAlarmLevel and never read from the database here. FindAlarmLevel
        /// and RestoreAlarm search it, so both see only the levels that were added earlier.
        /// </summary>
        private static List<AlarmLevel> _AlarmLevels = new List<AlarmLevel>();
        /// <summary>
        /// Process-wide alarm cache. RefreshAlarmListCache replaces it as a whole, AddAlarms
        /// appends to it, and UpdateAlarmList replaces entries by ID. None of these methods takes a
        /// lock.
        /// </summary>
        private static List<Alarm> _AlarmList = new List<Alarm>();
        /// <summary>
        /// Cleared at the start of UpdateAlarmAttachNodes and DeleteAlarmFromAttachNodes. Set true
        /// as soon as one category view in the tree has been changed.
        /// </summary>
        private static bool _AttachAlarmUpdated = false; //to notify alarm list

        /// <summary>
        /// Static, so the value reflects the last attach-node update or removal made by any
        /// instance, until something assigns it.
        /// </summary>
        public static bool AttachAlarmUpdated
        {
            get { return _AttachAlarmUpdated; }
            set { _AttachAlarmUpdated = value; }
        }

        /// <summary>
        /// Values are the level IDs passed to RetrieveAlarmLevel, either through GetHashCode, which
        /// returns the underlying int for an int-based enum, or through a cast. CheckAlarm keeps
        /// the highest ID seen, so the numeric order Normal 2 &lt; Alert 3 &lt; Warning 4 &lt;
        /// Danger 5 ranks severity.
        /// </summary>
        public enum AlarmLevels
        {
            None = 1,
            Normal = 2,
            Alert = 3,
            Warning = 4,
            Danger = 5,
            OutOfOperation = 6
        }
        public enum AlarmUIModes
        {
            NewAlarm = 0,
            EditAlarm = 1,
            AttachAlarm = 2,
            AttachWithNew = 3,
            AttachToNode = 4,
            NewAlarmFromClipboard = 5
        }
        public enum AlarmModes
        {
            Absolute = 0,
            Safe = 1,
            Relative = 2
        }
        /// <summary>
        /// The first five names all share value 0, so PreviousValue, LastMeasurement,
        /// OneBeforeLast, PreviousMeasurement and MaximumValue compare equal and cannot be told
        /// apart by a switch or a comparison. CheckAlarm handles them all through the Mode == 0
        /// branch.
        /// </summary>
        public enum RelativeModes
        {
            PreviousValue = 0, LastMeasurement = PreviousValue, OneBeforeLast = PreviousValue, PreviousMeasurement = PreviousValue, MaximumValue = PreviousValue,
            ReferenceValue = 1,
            StartingValue = 2
        }
        /// <summary>
        /// RaiseAlarmLevel is the same value as GrowingUp. In CheckAlarm, GrowingUp raises a level
        /// when the value is above reference plus difference, and GrowingDown when it is below
        /// reference minus difference.
        /// </summary>
        public enum RelativeLevelTypes
        {
            GrowingUp = 0, RaiseAlarmLevel = GrowingUp,
            GrowingDown = 1
        }
        public enum ValidOn
        {
            One = 0,
            Five = 1,
            Ten = 2,
            All = 3
        }
        /// <summary>
        /// FieldsOnTrigger values are stored as trigger_on in the alarm header table, and
        /// FixVibAlarmSDT340 writes them into its SQL as numbers (RMSSpeed 10, RMSAcceleration 7,
        /// PeakAcceleration 8). Renumbering them would break matching against stored rows.
        /// </summary>
        public enum FieldsOnTrigger
        {
            USRMS = 0,
            USMaxRMS = 1,
            USCrestFactor = 2,
            Value = 3,
            USPeak = 4,
            Dry = 5,
            RelativeHumidity = 6,
            RMSAcceleration = 7,
            PeakAcceleration = 8,
            CrestFactorAcceleration = 9,
            RMSSpeed = 10,
            Temperature = 11,
            RPM = 12,
            MFL = 13,
            GreaseQty = 14,
            LubeInitialReading = 15,
            LubeFinalReading = 16
        }

        /// <summary>
        /// Passing false gives a quiet validator. Save and update methods then return false on
        /// invalid data without any dialog from the validation step.
        /// </summary>
        public AlarmBusinessLogic(bool validationAlarmDataMessage = true)
        {
            _ShowValidationAlarmDataMessage = validationAlarmDataMessage;
        }



        // ////////////////////////////////////////////////////////////
        // Function name:GetAlarmLevelName
        // Description :Get the alarm level name for the alarmLevel id
        // Parameters : alarmLevel
        // ///////////////////////////////////////////////////////////
        public string GetAlarmLevelName(int? alarmLevel)
        {
            // Only IDs 2 to 5 (Normal, Alert, Warning, Danger) map to a localized name. Null, None
            // (1), OutOfOperation (6) and any other number fall through to string.Empty. For
            // example, 4 returns the resource string "Warning" in the current UI culture.
            if (alarmLevel != null)
            {
                if (alarmLevel == (int)AlarmLevels.Normal)
                {
                    return _ResManager.GetString("Normal", Base_Classes.BLShared.CurrentUICulture);
                }

                if (alarmLevel == (int)AlarmLevels.Alert)
                {
                    return _ResManager.GetString("Alert", Base_Classes.BLShared.CurrentUICulture);
                }

                if (alarmLevel == (int)AlarmLevels.Warning)
                {
                    return _ResManager.GetString("Warning", Base_Classes.BLShared.CurrentUICulture);
                }

                if (alarmLevel == (int)AlarmLevels.Danger)
                {
                    return _ResManager.GetString("Danger", Base_Classes.BLShared.CurrentUICulture);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the live list object, not a copy. Changes made by UpdateAlarmList or AddAlarms
        /// show up in it, but after RefreshAlarmListCache a reference obtained earlier still points
        /// to the old list.
        /// </summary>
        public static List<Alarm> AlarmList
        {
            get { return _AlarmList; }
        }

        // ////////////////////////////////////////////////////////////
        // Function name:RefreshAlarmListCache
        // Description :refresh the alarm list in global list
        // Parameters : none
        // ///////////////////////////////////////////////////////////
        public static void RefreshAlarmListCache()
        {
            // Replaces the cache rather than merging into it, so entries added through AddAlarms
            // or UpdateAlarmList since the last load are dropped. If RetrieveAlarms cannot obtain
            // its mutex, it returns an empty list and the cache becomes empty.
            _AlarmList = RetrieveAlarms();
        }

        /// <summary>
        /// Static, so it builds its own data-access object for the single call.
        /// </summary>
        public static void CleanBrokenAlarms()
        {
            try
            {
                AlarmDataAccess _DataAccess = new AlarmDataAccess();
                _DataAccess.CleanBrokenAlarms();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "public static bool CleanUnusedNodeAlarm()");
            }
        }

        /// <summary>
        /// Appends without checking for an existing level with the same ID. FindAlarmLevel returns
        /// the first match, so a later duplicate is never found. Returns true or throws; it never
        /// returns false.
        /// </summary>
        public static bool AddAlarmLevel(AlarmLevel CurrentLevel)
        {
            try
            {
                _AlarmLevels.Add(CurrentLevel);
                return true;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "AddAlarmLevel(Alarm.AlarmLevel CurrentLevel)");
            }
        }

        /// <summary>
        /// Linear search of the static level list. Returns null when no level with that ID has been
        /// added through AddAlarmLevel.
        /// </summary>
        public static AlarmLevel FindAlarmLevel(int LevelID)
        {
            try
            {
                return _AlarmLevels.Find(delegate (AlarmLevel Level)
                {
                    return Level.LevelID == LevelID;
                });
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "FindAlarmLevel(int LevelID)");
            }
        }

        /// <summary>
        /// Appends every alarm as given, with no duplicate check. A null list makes AddRange throw,
        /// and that exception is rethrown wrapped.
        /// </summary>
        public static bool AddAlarms(List<Alarm> Alarms)
        {
            try
            {
                _AlarmList.AddRange(Alarms);
                return true;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "AddAlarm(Alarm CurrentAlarm)");
            }
        }

        /// <summary>
        /// Walks the cache by index and replaces, in the same slot, each alarm whose sensor group
        /// is Tempreture with a fresh copy read from the database by its ID. Other alarms keep
        /// their cached objects.
        /// </summary>
        public void ReloadTemperatureBasedAlarms()
        {
            try
            {
                for (int i = 0; i < _AlarmList.Count; i++)
                {
                    if (_AlarmList[i].AlarmSensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.Tempreture)
                        _AlarmList[i] = RetrieveAlarm(Convert.ToInt32(_AlarmList[i].AlarmID));
                }

            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "ReloadAlarmReferences()");
            }
        }

        /// <summary>
        /// Returns the first cached alarm whose AlarmID equals the argument, or null. An alarm with
        /// a null AlarmID never matches.
        /// </summary>
        public static Alarm FindAlarm(int AlarmID)
        {
            try
            {
                return _AlarmList.Find(delegate (Alarm CurAlarm)
                {
                    return CurAlarm.AlarmID == AlarmID;
                });
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "FindAlarm(int AlarmID)");
            }
        }

        /// <summary>
        /// Upsert by ID. The first cached alarm with the same ID is removed and the new object is
        /// appended at the end, so the alarm's position in the list changes. If the list held
        /// duplicates, only the first is removed.
        /// </summary>
        public static void UpdateAlarmList(Alarm CurrentAlarm)
        {
            try
            {
                // Convert.ToInt32 turns a null AlarmID into 0, so an unsaved alarm is looked up as
                // ID 0 and then appended.
                Alarm tempAlarm = FindAlarm(Convert.ToInt32(CurrentAlarm.AlarmID));
                if (tempAlarm != null)
                    _AlarmList.Remove(tempAlarm);
                _AlarmList.Add(CurrentAlarm);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "FindAlarm(int AlarmID)");
            }
        }

        /// <summary>
        /// Detaches cached relative-mode alarms from references whose IDs are in RefIDs. Each
        /// matching alarm falls back to mode 0 (PreviousValue) with no reference, and the changed
        /// alarm object is then pushed into every category view it is attached to.
        /// </summary>
        public static void RemoveReferences(List<string> RefIDs)
        {
            for (int i = 0; i < _AlarmList.Count; i++)
            {
                // Both the relative part and its Reference must be present. ReferenceID must then
                // have a value, or .Value throws InvalidOperationException.
                if (_AlarmList[i].RelativeModeAlarm != null
                    && _AlarmList[i].RelativeModeAlarm.Reference != null)
                {
                    // Matching compares strings, so IDs must be formatted like int.ToString(): "7"
                    // matches reference 7, but "07" does not.
                    if (RefIDs.IndexOf(_AlarmList[i].RelativeModeAlarm.Reference.ReferenceID.Value.ToString()) >= 0)
                    {
                        // Mode is changed before Reference is cleared so that the alarm never
                        // holds ReferenceValue mode without a reference. CheckAlarm dereferences
                        // Reference in that mode.
                        _AlarmList[i].RelativeModeAlarm.Mode = RelativeModes.PreviousValue;
                        _AlarmList[i].RelativeModeAlarm.Reference = null;
                        // The method is static, so an instance is created just to reach
                        // UpdateAlarmAttachNodes. That call resets and may set the shared
                        // AttachAlarmUpdated flag for each matching alarm.
                        AlarmBusinessLogic _AlarmBusinessLogic = new AlarmBusinessLogic();
                        _AlarmBusinessLogic.UpdateAlarmAttachNodes(_AlarmList[i]);

                    }
                }
            }
        }

        /// <summary>
        /// Returns true when CreateDatabaseObjects completes, otherwise throws. It never returns
        /// false.
        /// </summary>
        public bool InitializeAlarm()
        {
            try
            {
                _DataAccess.CreateDatabaseObjects();
                return true;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "InitializeAlarm()");
            }
        }
        public static List<Database.TableConstraint> GetAllMandatoryConstraints()
        {
            try
            {
                // Static, so a local data-access object is used instead of the instance field.
                AlarmDataAccess _DataAccess = new AlarmDataAccess();
                return _DataAccess.GetAllMandatoryConstraints();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "public static GetAllMandatoryConstraints()");
            }
        }

        /// <summary>
        /// To Update version changes in Alarm Tables
        /// </summary>
        public static bool VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)
        {
            try
            {
                // Returns whatever the data layer reports for applying the version changes to the
                // alarm tables.
                AlarmDataAccess _DataAccess = new AlarmDataAccess();
                return _DataAccess.VersionUpdate(CurrentVersion);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "public static bool VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)");
            }
        }
        /// <summary>
        /// Checks whether alarm name is exists
        /// </summary>
        /// <param name="alarm">alarm instance that contains the alarm name to check</param>
        /// <returns>Returns true if alarm name is conflicted</returns>
        public bool IsAlarmNameExists(Alarm alarm)
        {
            return _DataAccess.AlarmNameExsits(alarm);
        }

        /// <summary>
        /// Checks run in a fixed order: name present, name not taken, at least one mode, then
        /// absolute, safe and relative thresholds. The mode-specific checks run only while
        /// everything before them passed, so at most two messages appear: one for the name and one
        /// for missing thresholds, or one for a single threshold problem. The result is also
        /// written to CurrentAlarm.IsValid.
        /// </summary>
        private bool ValidateAlarmData(Alarm CurrentAlarm)
        {
            bool Valid = true;
            try
            {
                String errorCaption;
                String errorMessage;

                // Only the exact empty string counts as a missing name. A null or whitespace-only
                // name goes on to the duplicate check.
                if (CurrentAlarm.AlarmName == string.Empty)
                {
                    errorCaption = _ResManager.GetString("z_capnamemissing", Base_Classes.BLShared.CurrentUICulture);
                    errorMessage = _ResManager.GetString("z_msgnamemissing", Base_Classes.BLShared.CurrentUICulture);
                    if (_ShowValidationAlarmDataMessage)
                    {
                        MessageBox.Show(errorMessage, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    Valid = false;
                }
                else if (_IsNewAlarm || (_IsEditAlarm))
                {
                    // The rules for a name clash live in AlarmNameExsits, which receives the whole
                    // alarm rather than only its name.
                    if (_DataAccess.AlarmNameExsits(CurrentAlarm))
                    {
                        errorCaption = _ResManager.GetString("z_capnameexists", Base_Classes.BLShared.CurrentUICulture);
                        errorMessage = _ResManager.GetString("z_msgnameexists", Base_Classes.BLShared.CurrentUICulture);
                        if (_ShowValidationAlarmDataMessage)
                        {
                            MessageBox.Show(errorMessage, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        Valid = false;
                    }
                }

                // An alarm needs at least one of the absolute, safe or relative parts. With none,
                // every later check is skipped because Valid is already false.
                if ((CurrentAlarm.AbsoluteModeAlarm == null) && (CurrentAlarm.SafeModeAlarm == null) && (CurrentAlarm.RelativeModeAlarm == null))
                {
                    // Replace turns the two-character sequence backslash-n from the resource text
                    // into a real line break.
                    errorMessage = _ResManager.GetString("z_msgthresholdmissing", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n");
                    errorCaption = _ResManager.GetString("z_capthresholdmissing", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n");
                    if (_ShowValidationAlarmDataMessage)
                    {
                        MessageBox.Show(errorMessage, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    Valid = false;
                }

                // Absolute thresholds are checked pairwise through the warning level: Alert ≤
                // Warning < Danger. For example 2/2/5 passes, while 2/5/5 and 6/5/8 fail. A
                // missing level leaves its value null and its comparison is skipped, so with no
                // warning level any alert/danger pair passes.
                if ((CurrentAlarm.AbsoluteModeAlarm != null) && (Valid))
                {
                    bool _Valid = true;
                    double? _Value1 = null;
                    double? _Value2 = null;
                    double? _Value3 = null;
                    if (CurrentAlarm.AbsoluteModeAlarm.AbsoluteAlertLevel != null)
                    {
                        _Value1 = CurrentAlarm.AbsoluteModeAlarm.AbsoluteAlertLevel.ThresholdValue;
                    }
                    if (CurrentAlarm.AbsoluteModeAlarm.AbsoluteWarningLevel != null)
                    {
                        _Value2 = CurrentAlarm.AbsoluteModeAlarm.AbsoluteWarningLevel.ThresholdValue;
                    }

                    if (CurrentAlarm.AbsoluteModeAlarm.AbsoluteDangerLevel != null)
                    {
                        _Value3 = CurrentAlarm.AbsoluteModeAlarm.AbsoluteDangerLevel.ThresholdValue;
                    }

                    // Alert may equal Warning; it only fails when strictly greater.
                    if ((_Value2.HasValue) && (_Value1.HasValue))
                    {
                        if (_Value1.Value > _Value2.Value)
                        {
                            _Valid = false;
                        }
                    }

                    // Warning must be strictly below Danger; equal values fail.
                    if ((_Value2.HasValue) && (_Value3.HasValue))
                    {
                        if (_Value2.Value >= _Value3.Value)
                        {
                            _Valid = false;
                        }
                    }

                    if (!_Valid)
                    {
                        errorCaption = _ResManager.GetString("z_capabosulutethinvalid", Base_Classes.BLShared.CurrentUICulture);
                        errorMessage = _ResManager.GetString("z_masabosulutethinvalid", Base_Classes.BLShared.CurrentUICulture);
                        if (_ShowValidationAlarmDataMessage)
                        {
                            MessageBox.Show(errorMessage.Replace("\\n", "\n"), errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        Valid = false;
                    }
                }

                // Runs only if the alarm is still valid after the absolute checks.
                if ((CurrentAlarm.SafeModeAlarm != null) && (Valid))
                {
                    // Equal limits are rejected, so lower must be strictly below upper. The check
                    // reads RealLowerLimt and RealUpperLimit, not the LowerLimit and UpperLimit
                    // fields that ConvertValue rewrites and CheckAlarm compares.
                    if (CurrentAlarm.SafeModeAlarm.RealLowerLimt >= CurrentAlarm.SafeModeAlarm.RealUpperLimit)
                    {
                        errorCaption = _ResManager.GetString("z_capsafethinvalid", Base_Classes.BLShared.CurrentUICulture);
                        errorMessage = _ResManager.GetString("z_massafethinvalid", Base_Classes.BLShared.CurrentUICulture);
                        if (_ShowValidationAlarmDataMessage)
                        {
                            MessageBox.Show(errorMessage.Replace("\\n", "\n"), errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        Valid = false;
                    }
                }

                if ((CurrentAlarm.RelativeModeAlarm != null) && (Valid))
                {
                    // Each relative level needs DangerDifference strictly above WarningDifference.
                    // For example, warning 10 and danger 10 fail. The first failing level shows
                    // one message and stops the loop. If either difference is null the lifted <=
                    // yields false, so that level passes here.
                    for (int i = 0; i < CurrentAlarm.RelativeModeAlarm.RelativeLevels.Count; i++)
                    {
                        if (CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].DangerDifference <= CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].WarningDifference)
                        {
                            errorCaption = _ResManager.GetString("z_capsafethinvalid", Base_Classes.BLShared.CurrentUICulture);
                            errorMessage = _ResManager.GetString("z_msgrelativethinvalid", Base_Classes.BLShared.CurrentUICulture);
                            if (_ShowValidationAlarmDataMessage)
                            {
                                MessageBox.Show(errorMessage, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            Valid = false;
                            break;
                        }
                    }
                }
                // Written on both outcomes, so a previously valid alarm is marked invalid when it
                // fails now.
                CurrentAlarm.IsValid = Valid;
                return Valid;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "ValidateAlarmData(Alarm CurrentAlarm)");
            }
        }

        public List<AlarmBase> RetrieveAlarmNameList()
        {
            try
            {
                return _DataAccess.GetAlarmNameList();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "RetrieveAlarmNameList()");
            }
        }

        public AlarmLevel RetrieveAlarmLevel(AlarmLevels Level)
        {
            try
            {
                // GetHashCode on an int-based enum returns its underlying value, so Danger is
                // looked up as ID 5.
                return RetrieveAlarmLevel(Level.GetHashCode());
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "RetrieveAlarmLevel(AlarmLevels AlarmLevel)");
            }
        }

        public AlarmLevel RetrieveAlarmLevel(int LevelID)
        {
            try
            {
                // Reads through the data layer on every call rather than from the static
                // _AlarmLevels list. CheckAlarm calls this one or more times for each attached
                // alarm.
                return _DataAccess.GetAlarmLevel(LevelID);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "RetrieveAlarmLevel(int LevelID)");
            }
        }

        /// <summary>
        /// The colour comes straight from the data layer for the given level ID.
        /// </summary>
        public Color GetAlarmColor(int LevelID)
        {
            try
            {
                return _DataAccess.GetAlarmColor(LevelID);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "GetAlarmColor(int LevelID)");
            }
        }

        public List<AlarmLevel> RetrieveAlarmLevels()
        {
            try
            {
                return _DataAccess.GetAlarmLevels();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "RetrieveAlarmLevels()");
            }
        }

        public Alarm RetrieveAlarm(int AlarmID)
        {
            try
            {
                return _DataAccess.GetAlarm(AlarmID);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "RetrieveAlarm(int AlarmID)");
            }
        }

        /// <summary>
        /// Looks up the alarm on a node for one trigger field.
        /// </summary>
        public Alarm RetrieveAlarmNode(int NodeID, FieldsOnTrigger _TriggerField)
        {
            try
            {
                return _DataAccess.GetAlarmNode(NodeID, _TriggerField);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "RetrieveAlarm(int AlarmID)");
            }
        }

        /// <summary>
        /// Serialised through a named mutex owned by MainForm. If WaitMutex returns false, no query
        /// runs and an empty list is returned. The finally block releases the mutex in every case,
        /// including a failed wait or a throwing query.
        /// </summary>
        public static List<Alarm> RetrieveAlarms()
        {
            List<Alarm> RetList = new List<Alarm>();
            try
            {
                if (MainForm.WaitMutex("AlarmBusinessLogic.RetrieveAlarms"))
                {
                    RetList = _CachedDataAccess.GetAlarms();
                }
                return RetList;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "RetrieveAlarms()");
            }
            finally
            {
                MainForm.ReleaseMutex("AlarmBusinessLogic.RetrieveAlarms");
            }
        }

        /// <summary>
        /// IDs are passed as strings to the data layer unchanged.
        /// </summary>
        public List<Alarm> RetrieveAlarms(string[] AlarmIDs)
        {
            try
            {
                return _DataAccess.GetAlarms(AlarmIDs);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "RetrieveAlarms(string[] AlarmIDs)");
            }
        }

        /// <summary>
        /// WithAlarmLevel is forwarded as is; how levels are attached to the results is decided in
        /// the data layer.
        /// </summary>
        public List<Alarm> RetrieveAlarms(string[] AlarmIDs, bool WithAlarmLevel)
        {
            try
            {
                return _DataAccess.GetAlarms(AlarmIDs, WithAlarmLevel);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "RetrieveAlarms(string[] AlarmIDs,bool WithAlarmLevel)");
            }
        }

        /// <summary>
        /// Template alarms for the category come from the data layer.
        /// </summary>
        public List<Alarm> RetrieveAlarmsTemplateByCategoryID(int CategoryID)
        {
            try
            {
                List<Alarm> alaarms = _DataAccess.GetAlarmsTemplateByCategoryID(CategoryID);
                // An empty result shows a warning box whatever _ShowValidationAlarmDataMessage
                // says, and the empty list is still returned.
                if (alaarms.Count == 0)
                {
                    string _Title = _ResManager.GetString("z_capnoalarmforsensor", Base_Classes.BLShared.CurrentUICulture);
                    MessageBox.Show(_ResManager.GetString("z_msgnoalarmforsensor", Base_Classes.BLShared.CurrentUICulture), _Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return alaarms;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "RetrieveAlarmsByCategoryID(int CategoryID)");
            }
        }

        /// <summary>
        /// The reference is looked up per trigger field and reference ID.
        /// </summary>
        public AlarmReference RetrieveAlarmReference(FieldsOnTrigger TriggerField, int ReferenceID)
        {
            try
            {
                return _DataAccess.GetAlarmReference(TriggerField, ReferenceID);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "RetrieveAlarmReference(FieldsOnTrigger TriggerField, int ReferenceID)");
            }
        }

        /// <summary>
        /// Reference views are filtered by trigger field and the SoftID string.
        /// </summary>
        public List<UltraWave_Suite.Views.Alarm.AlarmReferenceView> RetrieveAlarmReferenceViews(FieldsOnTrigger TriggerField, string SoftID)
        {
            try
            {
                return _DataAccess.GetAlarmReferenceViews(TriggerField, SoftID);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "RetrieveAlarmReferenceViews(FieldsOnTrigger TriggerField, string SoftID)");
            }
        }

        /// <summary>
        /// Validate, convert, then save. ConvertValue changes the caller's object in place, so
        /// after this call its thresholds are in stored units even if the save fails. Saving the
        /// same object again converts them a second time.
        /// </summary>
        public bool SaveAlarm(Alarm CurrentAlarm)
        {
            try
            {
                // Marks a new alarm so the validator checks the name against existing alarms.
                _IsNewAlarm = true;
                if (ValidateAlarmData(CurrentAlarm))
                {
                    // Conversion comes after validation, so the threshold ordering checks see the
                    // values as entered.
                    ConvertValue(CurrentAlarm, true);
                    return _DataAccess.SaveAlarm(CurrentAlarm);
                }
                return false;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "SaveAlarm(Alarm CurrentAlarm)");
            }
        }

        /// <summary>
        /// Special request to insert alarm
        /// </summary>
        public int? RestoreAlarm(Alarm CurrentAlarm, IDbTransaction Trans, Base_Classes.Statistics Counter)
        {
            int? CurrentAlarmID;
            try
            {
                // An alarm counts as existing when the data layer finds one with the same name,
                // trigger field and sensor soft and hard IDs. Existing alarms are updated inside
                // Trans; others are inserted. Unlike SaveAlarm and UpdateAlarm, this path never
                // calls ConvertValue, so values are written as supplied.
                CurrentAlarmID = _DataAccess.GetAlarmID(CurrentAlarm.AlarmName, CurrentAlarm.TriggerField, CurrentAlarm.AlarmSensor.SoftID, CurrentAlarm.AlarmSensor.HardID);
                // The edit flags are set before validation because ValidateAlarmData reads them
                // for its name check.
                if ((CurrentAlarmID != null))
                {
                    _IsNewAlarm = false;
                    _IsEditAlarm = true;
                    CurrentAlarm.AlarmID = CurrentAlarmID;
                    // Validation and the update both get the existing ID assigned just above, so
                    // the update targets that row.
                    if (ValidateAlarmData(CurrentAlarm))
                    {
                        if (_DataAccess.UpdateAlarm(CurrentAlarm, Trans))
                        {
                            if (CurrentAlarm.AbsoluteModeAlarm != null)
                            {
                                for (int i = 0; i < CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels.Count; i++)
                                {
                                    // Each absolute level must carry a LevelID, or .Value throws
                                    // and the whole restore is rethrown wrapped.
                                    var _LevelID = CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels[i].AbsoluteAlarmLevel.LevelID.Value;
                                    var foundLevel = _AlarmLevels.Find(delegate (AlarmLevel level)
                                    {
                                        return level.LevelID == _LevelID;
                                    });
                                    // Swaps in the shared level object from the static list when
                                    // one exists; levels not in that list keep the object that
                                    // came with the input alarm.
                                    if (foundLevel != null)
                                        CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels[i].AbsoluteAlarmLevel = foundLevel;
                                }
                            }
                            // The cache is updated only when the database update returned true.
                            // Attached category views are not refreshed on this path.
                            UpdateAlarmList(CurrentAlarm);
                        }
                    }

                }
                else
                {
                    // New alarms must pass validation before they are inserted. If validation
                    // fails, the method returns null.
                    _IsNewAlarm = true;
                    _IsEditAlarm = false;
                    if (ValidateAlarmData(CurrentAlarm))
                    {
                        CurrentAlarmID = _DataAccess.SaveAndGetAlarmID(CurrentAlarm, Trans);
                        // Counter must be non-null on this path. It is incremented after
                        // SaveAndGetAlarmID returns, whatever ID that returns.
                        Counter.NewAlarms++;
                    }
                }
                // For an existing alarm this is its ID even when validation or the update failed.
                return CurrentAlarmID;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "RestoreAlarm(Alarm CurrentAlarm, IDbTransaction Trans)");
            }
        }

        /// <summary>
        /// Unlike the single-argument overload, values are saved without ConvertValue, and
        /// PreserveID is interpreted by the data layer.
        /// </summary>
        public bool SaveAlarm(Alarm CurrentAlarm, bool PreserveID)
        {
            try
            {
                _IsNewAlarm = true;
                if (ValidateAlarmData(CurrentAlarm))
                {
                    // Only reached after validation passed with the new-alarm name check.
                    return _DataAccess.SaveAlarm(CurrentAlarm, PreserveID);
                }
                return false;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "SaveAlarm(Alarm CurrentAlarm, bool PreserveID)");
            }
        }

        /// <summary>
        /// This method has no try/catch, so data-access exceptions reach the caller unwrapped.
        /// Values are saved without conversion, and null is returned when validation fails.
        /// </summary>
        public int? SaveAndRetriveAlarmID(Alarm CurrentAlarm, IDbTransaction Trans)
        {
            int? AlarmID = null;
            _IsNewAlarm = true;
            _IsEditAlarm = false;

            // Both flags are set explicitly first, so validation applies the duplicate-name check
            // for a new alarm.
            if (ValidateAlarmData(CurrentAlarm))
            {
                AlarmID = _DataAccess.SaveAndGetAlarmID(CurrentAlarm, Trans);
            }

            return AlarmID;
        }

        /// <summary>
        /// Validates, converts in place, then saves and returns the alarm as the data layer gives
        /// it back.
        /// </summary>
        public Alarm SaveAndRetrieveAlarm(Alarm CurrentAlarm)
        {
            try
            {
                Alarm FettchedAlarm = null;
                _IsNewAlarm = true;
                if (ValidateAlarmData(CurrentAlarm))
                {
                    ConvertValue(CurrentAlarm, true);
                    FettchedAlarm = _DataAccess.SaveAndGetAlarm(CurrentAlarm);
                }
                // Null when validation failed; otherwise whatever SaveAndGetAlarm returned.
                return FettchedAlarm;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "SaveAndRetrieveAlarm(Alarm CurrentAlarm)");
            }
        }

        /// <summary>
        /// After a successful write inside Trans, the cache and the attached views change at once,
        /// before the caller commits or rolls back the transaction.
        /// </summary>
        public bool UpdateAlarm(Alarm CurrentAlarm, IDbTransaction Trans)
        {
            try
            {
                bool Success = false;
                _IsNewAlarm = false;
                _IsEditAlarm = true;
                // With the edit flag set, the name check still runs.
                if (ValidateAlarmData(CurrentAlarm))
                {
                    ConvertValue(CurrentAlarm, true);
                    // Values reach the database in stored units because ConvertValue has already
                    // rewritten them in the caller's object.
                    if (_DataAccess.UpdateAlarm(CurrentAlarm, Trans))
                    {
                        // The cache is updated first, then every attached category view gets the
                        // same object.
                        UpdateAlarmList(CurrentAlarm);
                        UpdateAlarmAttachNodes(CurrentAlarm);
                        Success = true;
                    }
                }
                return Success;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "UpdateAlarm(Alarm CurrentAlarm, IDbTransaction Trans)");
            }
        }

        /// <summary>
        /// Same steps as the transactional overload, but the data layer runs the update on its own.
        /// </summary>
        public bool UpdateAlarm(Alarm CurrentAlarm)
        {
            try
            {
                bool Success = false;
                _IsNewAlarm = false;
                _IsEditAlarm = true;
                if (ValidateAlarmData(CurrentAlarm))
                {
                    ConvertValue(CurrentAlarm, true);
                    if (_DataAccess.UpdateAlarm(CurrentAlarm))
                    {
                        UpdateAlarmList(CurrentAlarm);
                        UpdateAlarmAttachNodes(CurrentAlarm);
                        Success = true;
                    }
                }
                return Success;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "UpdateAlarm(Alarm CurrentAlarm)");
            }
        }

        /// <summary>
        /// No validation, conversion or cache update; the alarm goes straight to the data layer.
        /// </summary>
        public bool UpdateAlarmInNode(Alarm CurrentAlarm)
        {
            try
            {
                return _DataAccess.UpdateAlarmInNode(CurrentAlarm);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "UpdateAlarmInNode(Alarm CurrentAlarm)");
            }
        }

        /// <summary>
        /// The database decides which nodes hold this alarm; each node is then looked up in the
        /// in-memory tree. Only nodes whose tree view is a CategoryView are touched. Each gets the
        /// given alarm object in place of its old copy, then its measurement alarm level and node
        /// alarm are refreshed.
        /// </summary>
        public void UpdateAlarmAttachNodes(Alarm CurrentAlarm)
        {
            try
            {
                // Reset first so the flag reports only this run: true afterwards means at least
                // one view was changed.
                _AttachAlarmUpdated = false;
                // Convert.ToInt32 maps a null AlarmID to 0.
                List<Node.NodeBase> NodeList = RetrieveAttachedNodes(Convert.ToInt32(CurrentAlarm.AlarmID));
                for (int i = 0; i < NodeList.Count; i++)
                {
                    // The "as" cast yields null for tree nodes of other view types, which are
                    // skipped.
                    Views.TreeView.CategoryView _CategoryView = Node.NodeBusinessLogic.TreeNodes[NodeList[i].NodeID] as Views.TreeView.CategoryView;
                    if (_CategoryView != null)
                    {
                        // Removes only the first copy with a matching ID before appending, so the
                        // alarm moves to the end of AttachedAlarms.
                        Alarm ExistingAlarm = _CategoryView.AttachedAlarms.Find(delegate (Alarm Al) { return Al.AlarmID == CurrentAlarm.AlarmID; });
                        if (ExistingAlarm != null)
                            _CategoryView.AttachedAlarms.Remove(ExistingAlarm);
                        // The view now holds the same instance as the caller and the cache, so
                        // later edits to that object show up in all three.
                        _CategoryView.AttachedAlarms.Add(CurrentAlarm);
                        // The refreshes run after the view's list has been updated. NodeID goes
                        // through ToString and Convert.ToInt32, so its string form must be an
                        // integer.
                        Measurement.MeasurementBusinessLogic.RefreshAlarmLevel(Convert.ToInt32(NodeList[i].NodeID.ToString()));
                        Node.NodeBusinessLogic.RefreshAlarm(Convert.ToInt32(NodeList[i].NodeID.ToString()));
                        // Set inside the loop, so it stays false when no attached node has a
                        // CategoryView.
                        _AttachAlarmUpdated = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "UpdateAlarmAttachNodes(Alarm CurrentAlarm)");
            }
        }

        /// <summary>
        /// True when the data layer reports any attachment for the alarm.
        /// </summary>
        public bool IsAttached(int CurrentAlarmID)
        {
            try
            {
                return _DataAccess.IsAlarmAttached(CurrentAlarmID);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "IsAttached(int CurrentAlarmID)");
            }
        }

        /// <summary>
        /// Checks template-alarm attachment for one category and trigger field.
        /// </summary>
        public bool IsTemplateAlarmAttachedToNode(int CategoryID, FieldsOnTrigger _TriggerField)
        {
            try
            {
                return _DataAccess.IsTemplateAlarmAttachedToNode(CategoryID, _TriggerField);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "IsTemplateAlarmAttachedToNode(int CategoryID)");
            }
        }

        /// <summary>
        /// Checks alarm attachment for one category and trigger field.
        /// </summary>
        public bool IsAlarmAttachedToNode(int CategoryID, FieldsOnTrigger _TriggerField)
        {
            try
            {
                return _DataAccess.IsAlarmAttachedToNode(CategoryID, _TriggerField);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "IsTemplateAlarmAttachedToNode(int CategoryID)");
            }
        }

        /// <summary>
        /// Returns false and shows a dialog if the alarm is already attached to the category;
        /// otherwise returns the data layer's result.
        /// </summary>
        public bool AttachAlarm(int CategoryID, int AlarmID)
        {
            try
            {
                // The dialog appears regardless of _ShowValidationAlarmDataMessage.
                if (_DataAccess.IsAlarmAttached(AlarmID, CategoryID))
                {
                    string _Title = _ResManager.GetString("z_capalreadyatthtocat", Base_Classes.BLShared.CurrentUICulture);
                    MessageBox.Show(_ResManager.GetString("z_magalreadyatthtocat", Base_Classes.BLShared.CurrentUICulture), _Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                return _DataAccess.AttachAlarm(CategoryID, AlarmID);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "AttachAlarm(int CategoryID, int AlarmID)");
            }
        }

        /// <summary>
        /// If the data layer reports an existing attachment for this alarm among the given
        /// categories, nothing is attached and false is returned.
        /// </summary>
        public bool AttachAlarm(string[] CategoryIDs, int AlarmID)
        {
            try
            {
                // The duplicate test covers the whole array at once, so no category gets the alarm
                // when the test reports a clash.
                if (_DataAccess.IsAlarmAttached(AlarmID, CategoryIDs))
                {
                    string _Title = _ResManager.GetString("z_capalreadyatthtocats", Base_Classes.BLShared.CurrentUICulture);
                    MessageBox.Show(_ResManager.GetString("z_msgalreadyatthtocats", Base_Classes.BLShared.CurrentUICulture), _Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                return _DataAccess.AttachAlarm(CategoryIDs, AlarmID);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "AttachAlarm(string[] CategoryIDs, int AlarmID)");
            }
        }

        public bool DetachAlarm(int CategoryID, int AlarmID)
        {
            try
            {
                bool IsTemplateAlarm = _DataAccess.IsAlarmAttachedToNode(CategoryID);

                // The result is the data layer's detach result. Neither the cache nor the category
                // views are changed here.
                if (_DataAccess.DetachAlarm(CategoryID, AlarmID))
                    return true;
                else
                    return false;

            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "DetachAlarm(int CategoryID, int AlarmID)");
            }
        }

        public bool DetachAllAlarms(int CategoryID)
        {
            try
            {
                bool IsTemplateAlarm = _DataAccess.IsAlarmAttachedToNode(CategoryID);

                // The result is the data layer's result for removing every alarm from the
                // category, with no cache or view change.
                if (_DataAccess.DetachAllAlarms(CategoryID))
                    return true;
                else
                    return false;

            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "DetachAllAlarms(int CategoryID)");
            }
        }


        /// <summary>
        /// Asks for confirmation, with different wording when the alarm is attached. A No answer
        /// returns false without changes. A Yes answer deletes the alarm and removes it from every
        /// attached category view. The static alarm cache is left as is.
        /// </summary>
        public bool DeleteAlarm(int CurrentAlarmID)
        {
            try
            {
                bool Delete = false;
                // The confirmation dialog is always shown, so this method needs an interactive
                // session.
                if (_DataAccess.IsAlarmAttached(CurrentAlarmID))
                {
                    string _Title = _ResManager.GetString("z_capconfrmdeleteattached", Base_Classes.BLShared.CurrentUICulture);
                    if (MessageBox.Show(_ResManager.GetString("z_msgconfrmdeleteattached", Base_Classes.BLShared.CurrentUICulture), _Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        Delete = true;
                }
                else
                {
                    string _Title = _ResManager.GetString("z_capconfrmdelete", Base_Classes.BLShared.CurrentUICulture);
                    if (MessageBox.Show(_ResManager.GetString("z_msgconfrmdelete", Base_Classes.BLShared.CurrentUICulture), _Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        Delete = true;
                }
                if (Delete)
                {
                    // Attached nodes are read before the delete so the list still reflects the
                    // attachments the alarm had.
                    List<Node.NodeBase> NodeList = RetrieveAttachedNodes(CurrentAlarmID);
                    // The data layer's return value is ignored. Once the user confirms and nothing
                    // throws, the method returns true.
                    _DataAccess.DeleteAlarm(CurrentAlarmID);
                    ////Delete Alarms of Nodes
                    DeleteAlarmFromAttachNodes(NodeList, CurrentAlarmID);
                    return true;
                }
                return false;

            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "DeleteAlarm(int CurrentAlarmID)");
            }
        }

        /// <summary>
        /// Counterpart of UpdateAlarmAttachNodes: for each node that has a CategoryView, removes
        /// the first alarm with the given ID, then refreshes the node's measurement alarm level and
        /// node alarm.
        /// </summary>
        public void DeleteAlarmFromAttachNodes(List<Node.NodeBase> NodeList, int CurrentAlarmID)
        {
            try
            {
                // Reset so the flag reports only whether this run changed a view.
                _AttachAlarmUpdated = false;
                for (int i = 0; i < NodeList.Count; i++)
                {
                    Views.TreeView.CategoryView _CategoryView = Node.NodeBusinessLogic.TreeNodes[NodeList[i].NodeID] as Views.TreeView.CategoryView;
                    if (_CategoryView != null)
                    {
                        // A view without the alarm is still refreshed, and it still sets the flag.
                        Alarm ExistingAlarm = _CategoryView.AttachedAlarms.Find(delegate (Alarm Al) { return Al.AlarmID == CurrentAlarmID; });
                        if (ExistingAlarm != null)
                            _CategoryView.AttachedAlarms.Remove(ExistingAlarm);
                        Measurement.MeasurementBusinessLogic.RefreshAlarmLevel(Convert.ToInt32(NodeList[i].NodeID.ToString()));
                        Node.NodeBusinessLogic.RefreshAlarm(Convert.ToInt32(NodeList[i].NodeID.ToString()));
                        _AttachAlarmUpdated = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "UpdateAlarmAttachNodes(Alarm CurrentAlarm)");
            }
        }

        /// <summary>
        /// Attachments come from the database, not from the tree views.
        /// </summary>
        public List<Node.NodeBase> RetrieveAttachedNodes(int AlarmID)
        {
            try
            {
                return _DataAccess.GetAttachedNodes(AlarmID);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "RetrieveAttachedNodes(int AlarmID)");
            }
        }

        /// <summary>
        /// Returns relative values for the given alarms limited to the given node IDs.
        /// </summary>
        public List<RelativeValues> RetrieveRelativeValues(List<Alarm> Alarms, List<string> NodeIds)
        {
            try
            {
                return _DataAccess.GetRelativeValues(Alarms, NodeIds);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "RetrieveRelativeValues(List<Alarm> Alarms)");
            }
        }

        /// <summary>
        /// The data layer decides how the relative values are stored and what success means.
        /// </summary>
        public Boolean SaveRelatieveValues(List<RelativeValues> RelativeVales)
        {
            try
            {
                return _DataAccess.SaveRelatieveValues(RelativeVales);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "SaveRelatieveValues(Hashtable RelativeVales)");
            }
        }

        // ////////////////////////////////////////////////////////////
        // Function name :ConvertValue
        // Description :Convert the value before saving to database
        // Parameters :Alarm Alarm <Alarm> : Alarm to be updated
        // ///////////////////////////////////////////////////////////

        private void ConvertValue(Alarm CurrentAlarm, bool InsertToDB)
        {
            // Rewrites thresholds in place for four cases: temperature sensors (any trigger),
            // humidity-temperature sensors on the Dry trigger, and vibration sensors on
            // acceleration or on RMS speed. Absolute thresholds and safe limits use the value
            // converters, and relative differences use the percentage converters. Every other
            // alarm is left unchanged. All callers here pass true.
            try
            {
                // Computed once and used only by the last two branches.
                bool IsVibration = Base_Classes.BLShared.IsVibration(CurrentAlarm.AlarmSensor.SensorGroupType);
                // Branches are exclusive and tested in order, so a sensor in the Tempreture group
                // is converted as temperature whatever its trigger field.
                if ((CurrentAlarm.AlarmSensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.Tempreture))
                {
                    if (CurrentAlarm.AbsoluteModeAlarm != null)
                    {
                        for (int i = 0; i < CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels.Count; i++)
                        {
                            CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels[i].ThresholdValue = Measurement.MeasurementBusinessLogic.ConvertTemperatureValue(Convert.ToDouble(CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels[i].ThresholdValue), InsertToDB);
                        }
                    }
                    if (CurrentAlarm.SafeModeAlarm != null)
                    {
                        CurrentAlarm.SafeModeAlarm.LowerLimit = Measurement.MeasurementBusinessLogic.ConvertTemperatureValue(Convert.ToDouble(CurrentAlarm.SafeModeAlarm.LowerLimit), InsertToDB);
                        CurrentAlarm.SafeModeAlarm.UpperLimit = Measurement.MeasurementBusinessLogic.ConvertTemperatureValue(Convert.ToDouble(CurrentAlarm.SafeModeAlarm.UpperLimit), InsertToDB);
                    }
                    if (CurrentAlarm.RelativeModeAlarm != null)
                    {
                        for (int i = 0; i < CurrentAlarm.RelativeModeAlarm.RelativeLevels.Count; i++)
                        {
                            // Both differences must have values, or .Value throws and the save or
                            // update aborts with the wrapped exception. Validation does not catch
                            // null differences.
                            CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].WarningDifference = Measurement.MeasurementBusinessLogic.ConvertTemperaturePercentage(CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].WarningDifference.Value, InsertToDB);
                            CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].DangerDifference = Measurement.MeasurementBusinessLogic.ConvertTemperaturePercentage(CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].DangerDifference.Value, InsertToDB);
                        }

                    }
                }
                else if ((CurrentAlarm.AlarmSensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.Humidity_Temperature)
                    && (CurrentAlarm.TriggerField == FieldsOnTrigger.Dry))
                {
                    // Only the Dry trigger of a humidity-temperature sensor is treated as
                    // temperature; its other trigger fields are stored unconverted.
                    if (CurrentAlarm.AbsoluteModeAlarm != null)
                    {
                        for (int i = 0; i < CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels.Count; i++)
                        {
                            CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels[i].ThresholdValue = Measurement.MeasurementBusinessLogic.ConvertTemperatureValue(Convert.ToDouble(CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels[i].ThresholdValue), InsertToDB);
                        }

                    }
                    if (CurrentAlarm.SafeModeAlarm != null)
                    {
                        CurrentAlarm.SafeModeAlarm.LowerLimit = Measurement.MeasurementBusinessLogic.ConvertTemperatureValue(Convert.ToDouble(CurrentAlarm.SafeModeAlarm.LowerLimit), InsertToDB);
                        CurrentAlarm.SafeModeAlarm.UpperLimit = Measurement.MeasurementBusinessLogic.ConvertTemperatureValue(Convert.ToDouble(CurrentAlarm.SafeModeAlarm.UpperLimit), InsertToDB);
                    }
                    if (CurrentAlarm.RelativeModeAlarm != null)
                    {
                        for (int i = 0; i < CurrentAlarm.RelativeModeAlarm.RelativeLevels.Count; i++)
                        {
                            CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].WarningDifference = Measurement.MeasurementBusinessLogic.ConvertTemperaturePercentage(CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].WarningDifference.Value, InsertToDB);
                            CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].DangerDifference = Measurement.MeasurementBusinessLogic.ConvertTemperaturePercentage(CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].DangerDifference.Value, InsertToDB);
                        }

                    }
                }
                else if ((IsVibration) && (CurrentAlarm.TriggerField == FieldsOnTrigger.RMSAcceleration || CurrentAlarm.TriggerField == FieldsOnTrigger.PeakAcceleration))
                {
                    // Both RMS and peak acceleration thresholds go through the acceleration
                    // converters.
                    if (CurrentAlarm.AbsoluteModeAlarm != null)
                    {
                        for (int i = 0; i < CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels.Count; i++)
                        {
                            CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels[i].ThresholdValue = Measurement.MeasurementBusinessLogic.ConvertAccelerationValue(Convert.ToDouble(CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels[i].ThresholdValue), InsertToDB);
                        }
                    }
                    if (CurrentAlarm.SafeModeAlarm != null)
                    {
                        CurrentAlarm.SafeModeAlarm.LowerLimit = Measurement.MeasurementBusinessLogic.ConvertAccelerationValue(Convert.ToDouble(CurrentAlarm.SafeModeAlarm.LowerLimit), InsertToDB);
                        CurrentAlarm.SafeModeAlarm.UpperLimit = Measurement.MeasurementBusinessLogic.ConvertAccelerationValue(Convert.ToDouble(CurrentAlarm.SafeModeAlarm.UpperLimit), InsertToDB);
                    }
                    if (CurrentAlarm.RelativeModeAlarm != null)
                    {
                        for (int i = 0; i < CurrentAlarm.RelativeModeAlarm.RelativeLevels.Count; i++)
                        {
                            CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].WarningDifference = Measurement.MeasurementBusinessLogic.ConvertAccelerationPercentage(CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].WarningDifference.Value, InsertToDB);
                            CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].DangerDifference = Measurement.MeasurementBusinessLogic.ConvertAccelerationPercentage(CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].DangerDifference.Value, InsertToDB);
                        }

                    }
                }
                else if ((IsVibration) && (CurrentAlarm.TriggerField == FieldsOnTrigger.RMSSpeed))
                {
                    // RMS speed thresholds go through the velocity converters.
                    if (CurrentAlarm.AbsoluteModeAlarm != null)
                    {
                        for (int i = 0; i < CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels.Count; i++)
                        {
                            CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels[i].ThresholdValue = Measurement.MeasurementBusinessLogic.ConvertVelocityValue(Convert.ToDouble(CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels[i].ThresholdValue), InsertToDB);
                        }
                    }
                    if (CurrentAlarm.SafeModeAlarm != null)
                    {
                        CurrentAlarm.SafeModeAlarm.LowerLimit = Measurement.MeasurementBusinessLogic.ConvertVelocityValue(Convert.ToDouble(CurrentAlarm.SafeModeAlarm.LowerLimit), InsertToDB);
                        CurrentAlarm.SafeModeAlarm.UpperLimit = Measurement.MeasurementBusinessLogic.ConvertVelocityValue(Convert.ToDouble(CurrentAlarm.SafeModeAlarm.UpperLimit), InsertToDB);
                    }
                    if (CurrentAlarm.RelativeModeAlarm != null)
                    {
                        for (int i = 0; i < CurrentAlarm.RelativeModeAlarm.RelativeLevels.Count; i++)
                        {
                            CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].WarningDifference = Measurement.MeasurementBusinessLogic.ConvertVelocityPercentage(CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].WarningDifference.Value, InsertToDB);
                            CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].DangerDifference = Measurement.MeasurementBusinessLogic.ConvertVelocityPercentage(CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].DangerDifference.Value, InsertToDB);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "ConvertTemperatureValue(Alarm CurrentAlarm, bool InsertToDB)");
            }
        }

        /// <summary>
        /// Bypasses validation and ConvertValue and returns the ID from the data layer.
        /// </summary>
        public int? SaveAlarmSDT340(Alarm CurrentAlarm)
        {
            try
            {
                return _DataAccess.SaveAlarmSDT340(CurrentAlarm);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "AlarmBusinessLogic", "Alarm CurrentAlarm");
            }

        }

        /// <summary>
        /// Each attached alarm is evaluated in safe, then absolute, then relative mode against the
        /// line's value for the alarm's trigger field, and the resulting level is written to that
        /// indicator. Levels are written per indicator, so when two attached alarms share a trigger
        /// field, the later one in AttachedAlarms decides what that indicator shows.
        /// </summary>
        public void CheckAlarm(ReadingsMatrix.Model.MatrixLine _MatrixLine)
        {
            // Without a measurement there are no attached alarms to evaluate, so nothing on the
            // line changes.
            if (_MatrixLine.Measurement == null)
                return;

            AlarmLevel alarmLevel = null;
            // Highest level ID seen across all attached alarms in this call.
            int LastAlarmLevelID = 0;
            bool AlarmTriggered = false;
            FieldsOnTrigger indicator;
            double? _Value;
            _Value = null;
            // Collects the IDs of non-Danger levels that were exceeded.
            List<Int32> SafeLevels = new List<int>();
            List<Alarm> AttachedAlarms = _MatrixLine.Measurement.AttachedAlarms;

            for (int i = 0; i < AttachedAlarms.Count; i++)
            {

                AlarmTriggered = false;
                AlarmLevels _AlarmLevels = AlarmLevels.Normal;
                // Every alarm starts at the Normal level, fetched from the database for each
                // alarm.
                alarmLevel = RetrieveAlarmLevel(_AlarmLevels.GetHashCode());
                indicator = AttachedAlarms[i].TriggerField;

                // Safe mode treats anything outside [LowerLimit, UpperLimit] as Danger. The
                // Include flags decide whether a value equal to a limit is inside. With limits 10
                // and 20, a value of 10 is Normal when IncludeLowerLimit is set and Danger when it
                // is not.
                if (AttachedAlarms[i].SafeModeAlarm != null)
                {
                    // A null value skips all four limit tests and falls through to the Normal
                    // assignment.
                    _Value = _MatrixLine.GetValueOfIndicator(indicator);
                    if (_Value.HasValue)
                    {
                        // The continue statements in this block belong to the outer loop, so a
                        // Danger result skips the absolute and relative checks for this alarm.
                        if(AttachedAlarms[i].SafeModeAlarm.IncludeLowerLimit)
                        {
                            if (AttachedAlarms[i].SafeModeAlarm.LowerLimit > _Value.Value)
                            {
                                AlarmTriggered = true;
                                _AlarmLevels = AlarmLevels.Danger;
                                alarmLevel = RetrieveAlarmLevel(_AlarmLevels.GetHashCode());
                                _MatrixLine.SetAlarmLevelOfIndicator(indicator, alarmLevel);
                                if (alarmLevel.LevelID.Value > LastAlarmLevelID)
                                {
                                    LastAlarmLevelID = alarmLevel.LevelID.Value;
                                }
                                continue;
                            }
                        }
                        else
                        {
                            // Exclusive lower limit: a value equal to LowerLimit is already
                            // Danger.
                            if (AttachedAlarms[i].SafeModeAlarm.LowerLimit >= _Value.Value)
                            {
                                AlarmTriggered = true;
                                _AlarmLevels = AlarmLevels.Danger;
                                alarmLevel = RetrieveAlarmLevel(_AlarmLevels.GetHashCode());
                                _MatrixLine.SetAlarmLevelOfIndicator(indicator, alarmLevel);
                                if (alarmLevel.LevelID.Value > LastAlarmLevelID)
                                {
                                    LastAlarmLevelID = alarmLevel.LevelID.Value;
                                }
                                continue;
                            }
                        }

                        // Only reached when the lower limit was not crossed.
                        if(AttachedAlarms[i].SafeModeAlarm.IncludeUpperLimit)
                        {
                            if (AttachedAlarms[i].SafeModeAlarm.UpperLimit < _Value.Value)
                            {
                                AlarmTriggered = true;
                                _AlarmLevels = AlarmLevels.Danger;
                                alarmLevel = RetrieveAlarmLevel(_AlarmLevels.GetHashCode());
                                _MatrixLine.SetAlarmLevelOfIndicator(indicator, alarmLevel);
                                if (alarmLevel.LevelID.Value > LastAlarmLevelID)
                                {
                                    LastAlarmLevelID = alarmLevel.LevelID.Value;
                                }
                                continue;
                            }
                        }
                        else
                        {
                            // Exclusive upper limit: a value equal to UpperLimit is Danger.
                            if (AttachedAlarms[i].SafeModeAlarm.UpperLimit <= _Value.Value)
                            {
                                 AlarmTriggered = true;
                                _AlarmLevels = AlarmLevels.Danger;
                                alarmLevel = RetrieveAlarmLevel(_AlarmLevels.GetHashCode());
                                _MatrixLine.SetAlarmLevelOfIndicator(indicator, alarmLevel);
                                if (alarmLevel.LevelID.Value > LastAlarmLevelID)
                                {
                                    LastAlarmLevelID = alarmLevel.LevelID.Value;
                                }
                                continue;
                            }
                        }
                       

                    }
                    // Reached only when no limit was crossed or the value was null. alarmLevel
                    // still holds the Normal level fetched at the top, so Normal is written for
                    // the indicator.
                    if (alarmLevel.LevelID == (int)AlarmLevels.Normal)
                    {
                        _AlarmLevels = AlarmLevels.Normal;
                        alarmLevel = RetrieveAlarmLevel(_AlarmLevels.GetHashCode());
                        _MatrixLine.SetAlarmLevelOfIndicator(indicator, alarmLevel);
                        if (alarmLevel.LevelID.Value > LastAlarmLevelID)
                        {
                            LastAlarmLevelID = alarmLevel.LevelID.Value;
                        }
                    }

                }

                // Always true here, because every safe-mode Danger path moves on to the next
                // alarm. Absolute mode therefore runs in addition to a passed safe-mode check.
                if (!AlarmTriggered)
                {
                    if (AttachedAlarms[i].AbsoluteModeAlarm != null)
                    {
                        // Every level is tested, and each exceeded threshold writes its level to
                        // the indicator. The indicator ends with the last exceeded level in list
                        // order, while LastAlarmLevelID keeps the highest. For levels Alert 5,
                        // Warning 8, Danger 10 and a value of 9, the indicator ends as Warning.
                        for (Int32 j = 0; j < AttachedAlarms[i].AbsoluteModeAlarm.AbsoluteLevels.Count; j++)
                        {
                            switch (AttachedAlarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].ValidOn)
                            {
                                case ValidOn.One:
                                    break;
                                case ValidOn.Five:
                                    break;
                                case ValidOn.Ten:
                                    break;
                            }
                            _Value = _MatrixLine.GetValueOfIndicator(indicator);
                            // The lifted comparison is false when the value or the threshold is
                            // null, so such levels never fire.
                            if (_Value > AttachedAlarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].ThresholdValue)
                            {
                                // Only the Danger level marks the alarm as triggered, which stops
                                // the relative checks; lower levels just record the level.
                                if (AttachedAlarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].AbsoluteAlarmLevel.LevelID == (int)AlarmLevels.Danger)
                                {
                                    AlarmTriggered = true;
                                    _AlarmLevels = AlarmLevels.Danger;
                                    alarmLevel = RetrieveAlarmLevel(_AlarmLevels.GetHashCode());
                                    _MatrixLine.SetAlarmLevelOfIndicator(indicator, alarmLevel);
                                    if (alarmLevel.LevelID.Value > LastAlarmLevelID)
                                    {
                                        LastAlarmLevelID = alarmLevel.LevelID.Value;
                                    }
                                }
                                else
                                {
                                    SafeLevels.Add(Convert.ToInt32(AttachedAlarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].AbsoluteAlarmLevel.LevelID));
                                    alarmLevel = RetrieveAlarmLevel(Convert.ToInt32(AttachedAlarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].AbsoluteAlarmLevel.LevelID));
                                    _MatrixLine.SetAlarmLevelOfIndicator(indicator, alarmLevel);
                                    if (alarmLevel.LevelID.Value > LastAlarmLevelID)
                                    {
                                        LastAlarmLevelID = alarmLevel.LevelID.Value;
                                    }
                                }


                            }
                        }
                        // alarmLevel is still Normal only when no threshold was exceeded;
                        // otherwise the exceeded level stays on the indicator.
                        if (alarmLevel.LevelID == (int)AlarmLevels.Normal)
                        {
                            _AlarmLevels = AlarmLevels.Normal;
                            alarmLevel = RetrieveAlarmLevel(_AlarmLevels.GetHashCode());
                            _MatrixLine.SetAlarmLevelOfIndicator(indicator, alarmLevel);
                            if (alarmLevel.LevelID.Value > LastAlarmLevelID)
                            {
                                LastAlarmLevelID = alarmLevel.LevelID.Value;
                            }
                        }
                    }

                    // Runs unless a safe or absolute Danger was raised. After an absolute Alert or
                    // Warning it still runs and can overwrite that level.
                    if ((!AlarmTriggered) && (AttachedAlarms[i].RelativeModeAlarm != null))
                    {
                        // The reference value depends on the relative mode. ReferenceValue uses
                        // the stored reference. Mode 0 (PreviousValue) uses the measurement one
                        // before the last. StartingValue uses the value from
                        // MaximumMeasurementValue. Both are read through the point's
                        // MeasurementBusinessLogic, which reads the point's own readings while the
                        // tree is built (the reading cache is built only from the finished tree).
                        double? _ReferenceValue = null;
                        double? _DangerValue = null;
                        double? _WarningValue = null;

                        // The value is read again for the same indicator, so it is the same value
                        // the earlier modes compared.
                        _Value = _MatrixLine.GetValueOfIndicator(indicator);
                        if (AttachedAlarms[i].RelativeModeAlarm.Mode == AlarmBusinessLogic.RelativeModes.ReferenceValue)
                            _ReferenceValue = AttachedAlarms[i].RelativeModeAlarm.Reference.ReferenceValue;
                        else if (AttachedAlarms[i].RelativeModeAlarm.Mode == 0)
                            _ReferenceValue = new Measurement.MeasurementBusinessLogic(_MatrixLine.Measurement).RetrieveOneBeforeLastMeasurementValue(AttachedAlarms[i].TriggerField);
                        else if (AttachedAlarms[i].RelativeModeAlarm.Mode == AlarmBusinessLogic.RelativeModes.StartingValue)
                            _ReferenceValue = new Measurement.MeasurementBusinessLogic(_MatrixLine.Measurement).RetrieveMaximumMeasurementValue(indicator, 0);

                        // Without a reference value, no relative level is tested and only the
                        // Normal check below applies.
                        if (_ReferenceValue.HasValue)
                        {
                            for (int j = 0; j < AttachedAlarms[i].RelativeModeAlarm.RelativeLevels.Count; j++)
                            {
                                
                                
                                // For these three sensor groups the differences are percentages of
                                // the reference; for all other groups they are absolute offsets.
                                if (AttachedAlarms[i].AlarmSensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.MassFlow
                                    || AttachedAlarms[i].AlarmSensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.RPM
                                    || AttachedAlarms[i].AlarmSensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.Tempreture)
                                {
                                    // With reference 50, DangerDifference 20 and WarningDifference
                                    // 10, the danger offset is 10 and the warning offset is 5.
                                    _DangerValue = ((_ReferenceValue * AttachedAlarms[i].RelativeModeAlarm.RelativeLevels[j].DangerDifference) / 100);
                                    _WarningValue = ((_ReferenceValue * AttachedAlarms[i].RelativeModeAlarm.RelativeLevels[j].WarningDifference) / 100);
                                }
                                else
                                {
                                    // Non-percentage groups use the differences as offsets:
                                    // reference 50 and DangerDifference 20 put the danger bound at
                                    // 70 when growing up.
                                    _DangerValue = AttachedAlarms[i].RelativeModeAlarm.RelativeLevels[j].DangerDifference;
                                    _WarningValue = AttachedAlarms[i].RelativeModeAlarm.RelativeLevels[j].WarningDifference;
                                }

                                // Math.Abs ignores the sign of the difference; the direction comes
                                // only from LevelType.
                                if (AttachedAlarms[i].RelativeModeAlarm.RelativeLevels[j].LevelType == RelativeLevelTypes.GrowingUp)
                                {
                                    // Strict comparison: with reference 50, danger offset 10 and
                                    // warning offset 5, a value of 61 is Danger, 56 is Warning and
                                    // 55 stays Normal.
                                    if ((_ReferenceValue + Math.Abs(_DangerValue.Value)) < _Value)
                                    {
                                        AlarmTriggered = true;
                                        _AlarmLevels = AlarmLevels.Danger;
                                        alarmLevel = RetrieveAlarmLevel(_AlarmLevels.GetHashCode());
                                        _MatrixLine.SetAlarmLevelOfIndicator(indicator, alarmLevel);
                                        if (alarmLevel.LevelID.Value > LastAlarmLevelID)
                                        {
                                            LastAlarmLevelID = alarmLevel.LevelID.Value;
                                        }
                                        continue;
                                    }
                                    else if ((_ReferenceValue + Math.Abs(_WarningValue.Value)) < _Value)
                                    {
                                        // Warning is raised only when the danger bound was not
                                        // crossed, so each level yields at most one of the two.
                                        SafeLevels.Add(AlarmLevels.Warning.GetHashCode());
                                        _AlarmLevels = AlarmLevels.Warning;
                                        alarmLevel = RetrieveAlarmLevel(_AlarmLevels.GetHashCode());
                                        _MatrixLine.SetAlarmLevelOfIndicator(indicator, alarmLevel);
                                        if (alarmLevel.LevelID.Value > LastAlarmLevelID)
                                        {
                                            LastAlarmLevelID = alarmLevel.LevelID.Value;
                                        }
                                        continue;
                                    }
                                }
                                else if (AttachedAlarms[i].RelativeModeAlarm.RelativeLevels[j].LevelType == RelativeLevelTypes.GrowingDown)
                                {
                                    // Mirror of the growing-up case: with reference 50 and danger
                                    // offset 10, a value of 39 is Danger.
                                    if ((_ReferenceValue - Math.Abs(_DangerValue.Value)) > _Value)
                                    {
                                        AlarmTriggered = true;
                                        _AlarmLevels = AlarmLevels.Danger;
                                        alarmLevel = RetrieveAlarmLevel(_AlarmLevels.GetHashCode());
                                        _MatrixLine.SetAlarmLevelOfIndicator(indicator, alarmLevel);
                                        if (alarmLevel.LevelID.Value > LastAlarmLevelID)
                                        {
                                            LastAlarmLevelID = alarmLevel.LevelID.Value;
                                        }
                                        continue;
                                    }
                                    else if ((_ReferenceValue - Math.Abs(_WarningValue.Value)) > _Value)
                                    {
                                        SafeLevels.Add(AlarmLevels.Warning.GetHashCode());
                                        _AlarmLevels = AlarmLevels.Warning;
                                        alarmLevel = RetrieveAlarmLevel(_AlarmLevels.GetHashCode());
                                        _MatrixLine.SetAlarmLevelOfIndicator(indicator, alarmLevel);
                                        if (alarmLevel.LevelID.Value > LastAlarmLevelID)
                                        {
                                            LastAlarmLevelID = alarmLevel.LevelID.Value;
                                        }
                                        continue;
                                    }
                                }
                            }
                        }
                        // Normal is written only if no earlier mode or relative level changed
                        // alarmLevel.
                        if (alarmLevel.LevelID == (int)AlarmLevels.Normal)
                        {
                            _AlarmLevels = AlarmLevels.Normal;
                            alarmLevel = RetrieveAlarmLevel(_AlarmLevels.GetHashCode());
                            _MatrixLine.SetAlarmLevelOfIndicator(indicator, alarmLevel);
                            if (alarmLevel.LevelID.Value > LastAlarmLevelID)
                            {
                                LastAlarmLevelID = alarmLevel.LevelID.Value;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// For the device type and database versions below 72, divides stored vibration alarm
        /// values by the configured unit factor. RMS speed alarms are divided when velocity is in
        /// inches per second. RMS and peak acceleration alarms are divided when acceleration is in
        /// inches or millimetres per second squared. Absolute thresholds, safe limits and relative
        /// differences are all divided.
        /// </summary>
        public static void FixVibAlarmSDT340(string schema)
        {
            // The catch below discards any exception, so callers get no signal when a check or the
            // SQL fails.
            try
            {
                string SQL = String.Empty;
                // Doubling embedded double quotes keeps the schema a single double-quoted
                // PostgreSQL identifier inside the formatted SQL.
                schema = (schema ?? String.Empty).Replace("\"", "\"\"");
                SystemConfig.SysConfigBusinessLogic SysConfBL = new SystemConfig.SysConfigBusinessLogic();
                // Both the device type and the stored database version must match; otherwise no
                // SQL is built.
                if (SysConfBL.GetDatabaseDeviceType() == Base_Classes.BLShared.DeviceType.SDT340 && Convert.ToInt32(SysConfBL.RetrieveDefaultSetting(SystemConfig.SysConfigBusinessLogic.DefaultSettings.DatabaseVersion)) < 72)
                {
                    // Unit settings come back as ints, so each is compared with the enum's
                    // underlying value.
                    if (Sensor.SensorBusinessLogic.VelocityMeasureUnitEnum() == Sensor.SensorBusinessLogic.VelocityUnits.InchPerSecond.GetHashCode())
                    {
                        // Sub-selects pick rows by the trigger_on number, so only alarms on the
                        // RMSSpeed trigger (value 10) are divided.
                        SQL = String.Format("UPDATE \"{0}\".tbl_mast_absolutealarm SET th_value=th_value/{1} WHERE ah_id in (SELECT ah_id FROM \"{0}\".tbl_mast_alarmheader WHERE trigger_on={2});", schema, Base_Classes.BLShared.InchesPerSec, FieldsOnTrigger.RMSSpeed.GetHashCode()) + Environment.NewLine;
                        SQL += String.Format("UPDATE \"{0}\".tbl_mast_safealarm SET lower_limit=lower_limit/{1}, upper_limit=upper_limit/{1} WHERE ah_id in (SELECT ah_id FROM \"{0}\".tbl_mast_alarmheader WHERE trigger_on={2});", schema, Base_Classes.BLShared.InchesPerSec, FieldsOnTrigger.RMSSpeed.GetHashCode()) + Environment.NewLine;
                        SQL += String.Format("UPDATE \"{0}\".tbl_mast_relativelevels SET warning_value=warning_value/{1}, danger_value=danger_value/{1} WHERE det_id in (SELECT det_id FROM \"{0}\".tbl_mast_relativealarm WHERE ah_id in (SELECT ah_id FROM \"{0}\".tbl_mast_alarmheader WHERE trigger_on={2}));", schema, Base_Classes.BLShared.InchesPerSec, FieldsOnTrigger.RMSSpeed.GetHashCode());
                    }
                    // The acceleration units are exclusive, so at most one of the two acceleration
                    // blocks adds statements; both use trigger_on in (7, 8).
                    if (Sensor.SensorBusinessLogic.AccelerationMeasureUnitEnum() == Sensor.SensorBusinessLogic.AccelerationUnits.InchPerSecSquared.GetHashCode())
                    {
                        SQL += String.Format("UPDATE \"{0}\".tbl_mast_absolutealarm SET th_value=th_value/{1} WHERE ah_id in (SELECT ah_id FROM \"{0}\".tbl_mast_alarmheader WHERE trigger_on in({2},{3}));", schema, Base_Classes.BLShared.InchPerSecSquared, FieldsOnTrigger.RMSAcceleration.GetHashCode(), FieldsOnTrigger.PeakAcceleration.GetHashCode()) + Environment.NewLine;
                        SQL += String.Format("UPDATE \"{0}\".tbl_mast_safealarm SET lower_limit=lower_limit/{1}, upper_limit=upper_limit/{1} WHERE ah_id in (SELECT ah_id FROM \"{0}\".tbl_mast_alarmheader WHERE trigger_on in({2},{3}));", schema, Base_Classes.BLShared.InchPerSecSquared, FieldsOnTrigger.RMSAcceleration.GetHashCode(), FieldsOnTrigger.PeakAcceleration.GetHashCode()) + Environment.NewLine;
                        SQL += String.Format("UPDATE \"{0}\".tbl_mast_relativelevels SET warning_value=warning_value/{1}, danger_value=danger_value/{1} WHERE det_id in (SELECT det_id FROM \"{0}\".tbl_mast_relativealarm WHERE ah_id in (SELECT ah_id FROM \"{0}\".tbl_mast_alarmheader WHERE trigger_on in({2},{3})));", schema, Base_Classes.BLShared.InchPerSecSquared, FieldsOnTrigger.RMSAcceleration.GetHashCode(), FieldsOnTrigger.PeakAcceleration.GetHashCode());
                    }
                    else if (Sensor.SensorBusinessLogic.AccelerationMeasureUnitEnum() == Sensor.SensorBusinessLogic.AccelerationUnits.MillimeterPerSecSquared.GetHashCode())
                    {
                        SQL += String.Format("UPDATE \"{0}\".tbl_mast_absolutealarm SET th_value=th_value/{1} WHERE ah_id in (SELECT ah_id FROM \"{0}\".tbl_mast_alarmheader WHERE trigger_on in({2},{3}));", schema, Base_Classes.BLShared.MillimeterPerSecSquared, FieldsOnTrigger.RMSAcceleration.GetHashCode(), FieldsOnTrigger.PeakAcceleration.GetHashCode()) + Environment.NewLine;
                        SQL += String.Format("UPDATE \"{0}\".tbl_mast_safealarm SET lower_limit=lower_limit/{1}, upper_limit=upper_limit/{1} WHERE ah_id in (SELECT ah_id FROM \"{0}\".tbl_mast_alarmheader WHERE trigger_on in({2},{3}));", schema, Base_Classes.BLShared.MillimeterPerSecSquared, FieldsOnTrigger.RMSAcceleration.GetHashCode(), FieldsOnTrigger.PeakAcceleration.GetHashCode()) + Environment.NewLine;
                        SQL += String.Format("UPDATE \"{0}\".tbl_mast_relativelevels SET warning_value=warning_value/{1}, danger_value=danger_value/{1} WHERE det_id in (SELECT det_id FROM \"{0}\".tbl_mast_relativealarm WHERE ah_id in (SELECT ah_id FROM \"{0}\".tbl_mast_alarmheader WHERE trigger_on in({2},{3})));", schema, Base_Classes.BLShared.MillimeterPerSecSquared, FieldsOnTrigger.RMSAcceleration.GetHashCode(), FieldsOnTrigger.PeakAcceleration.GetHashCode());
                    }
                    // An empty string means no unit matched, and the database is not touched.
                    if (SQL != String.Empty)
                    {
                        AlarmDataAccess rs = new AlarmDataAccess();
                        // All statements are sent together as one batch separated by semicolons.
                        rs.ExecuteNonQuery(SQL, false);
                    }
                }
            }
            catch { }
        }
    }
}
