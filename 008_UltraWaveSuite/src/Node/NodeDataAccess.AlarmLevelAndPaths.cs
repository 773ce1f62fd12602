/*
 * Works out alarm levels for measurement categories from their attached alarms and readings, works
 * out lubrication alarm levels, and answers node-tree questions and category updates against the
 * database. Both GetAlarmLevel overloads run the same evaluation. They first apply early exits
 * based on the measurement state, then run safe, absolute and relative checks for each alarm,
 * stopping at the first Danger and otherwise keeping the highest level id found. One overload
 * reads values through MeasurementBusinessLogic directly, while the other reads them from rows and
 * a column index table supplied by the caller. Path and branch lookups climb the tree one GetNode
 * call at a time through ParentID until they reach a database node. The SQL methods build their
 * text in the class-level _sSQL member, so each call overwrites it, and each category id string is
 * parsed to an integer before it is joined into an IN list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Database;
using UltraWave_Suite.Event;
using UltraWave_Suite.Lube;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Narration;
using UltraWave_Suite.Persistency.DAL;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Views.Node;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Node
{
    public partial class NodeDataAccess : DataAccess
    {
        #region Private Methods -> Alarm Level Calculation

        /// <summary>
        /// Returns null when no measurement is available, and returns Danger at once when the
        /// measurement is not collected or is back to operation. Otherwise it checks each attached
        /// alarm in list order in three stages (safe band, absolute levels, relative levels), and
        /// the first Danger found ends the scan of all remaining alarms. When no Danger is found,
        /// the highest level id collected decides the result, and Normal is used if nothing was
        /// exceeded.
        /// </summary>
        private AlarmLevel GetAlarmLevel(MeasurementNode CurrentCategory)
        {
            AlarmBusinessLogic _AlarmBusinessLogic = new AlarmBusinessLogic(true);
            // The helper is built from this category's node id and its sensor's group type, and
            // every value read below goes through it.
            MeasurementBusinessLogic _MeasurementBusinessLogic = new MeasurementBusinessLogic(Convert.ToInt32(CurrentCategory.NodeID), CurrentCategory.CategoryDetail.CategorySensor.SensorGroupType);
            AlarmLevel AlarmLevelForCategory = null;
            AlarmBusinessLogic.FieldsOnTrigger LastTriggerField;
            double? _trigger_value;
            _trigger_value = null;

            // IsLevelDanger short-circuits the scan, while LevelIDsFound gathers every non-Danger
            // level hit along the way, duplicates included, for the final maximum.
            bool IsLevelDanger = false;
            List<int> LevelIDsFound = new List<int>();
            // Reassigned for each absolute level just before its read; it stays null for
            // ValidOn.All and for any ValidOn value the switch doesn't list.
            int? TriggerCount = null;


            // With no readings the result is null rather than Normal, so callers must cope with a
            // null level.
            if (!_MeasurementBusinessLogic.IsMeasurementAvailable())
            {
                return AlarmLevelForCategory;
            }

            // A not-collected measurement is Danger no matter how the thresholds are set.
            if (_MeasurementBusinessLogic.IsMeasurementNotCollected())
            {
                return _AlarmBusinessLogic.RetrieveAlarmLevel(AlarmBusinessLogic.AlarmLevels.Danger);
            }

            // Back-to-operation is treated the same way, and both checks come before any alarm is
            // examined.
            if (_MeasurementBusinessLogic.IsMeasurementBackToOperation())
            {
                return _AlarmBusinessLogic.RetrieveAlarmLevel(AlarmBusinessLogic.AlarmLevels.Danger);
            }

            List<Alarm.Alarm> alarmAttached = CurrentCategory.AttachedAlarms;

            for (int i = 0; i < alarmAttached.Count; i++)
            {
                // All three stages of this alarm read the same trigger field.
                LastTriggerField = alarmAttached[i].TriggerField;

                if (alarmAttached[i].SafeModeAlarm != null)
                {
                    // The safe band compares a single value, the maximum requested with a count of
                    // 1. When no value comes back, the band checks are skipped for this alarm.
                    _trigger_value = _MeasurementBusinessLogic.RetrieveMaximumMeasurementValue(LastTriggerField, 1);
                    if (_trigger_value != null)
                    {
                        // The Include flags decide whether a value equal to a limit still lies
                        // inside the band. Example: with LowerLimit 10 and a value of 10, the
                        // value is fine when IncludeLowerLimit is set (10 > 10 is false) but is
                        // Danger when it isn't (10 >= 10 is true).
                        if (alarmAttached[i].SafeModeAlarm.IncludeLowerLimit)
                        {
                            if (alarmAttached[i].SafeModeAlarm.LowerLimit > _trigger_value)
                            {
                                IsLevelDanger = true;
                                // This break sits directly in the alarm loop, so it leaves the
                                // whole scan, not just the safe checks.
                                break;
                            }
                        }
                        else
                        {
                            if (alarmAttached[i].SafeModeAlarm.LowerLimit >= _trigger_value)
                            {
                                IsLevelDanger = true;
                                break;
                            }
                        }
                        // The upper limit mirrors the lower one. Example: with UpperLimit 80 and a
                        // value of 80, the value is inside when the limit is included and Danger
                        // when it isn't.
                        if (alarmAttached[i].SafeModeAlarm.IncludeUpperLimit)
                        {
                            if (alarmAttached[i].SafeModeAlarm.UpperLimit < _trigger_value)
                            {
                                IsLevelDanger = true;
                                break;
                            }
                        }
                        else
                        {
                            if (alarmAttached[i].SafeModeAlarm.UpperLimit <= _trigger_value)
                            {
                                IsLevelDanger = true;
                                break;
                            }
                        }

                    }
                }

                if (IsLevelDanger)
                {
                    break;
                }
                if (alarmAttached[i].AbsoluteModeAlarm != null)
                {
                    // Each absolute level has its own window and threshold. Levels are checked in
                    // list order, and a Danger level stops this inner loop.
                    for (int j = 0; j < alarmAttached[i].AbsoluteModeAlarm.AbsoluteLevels.Count; j++)
                    {
                        // ValidOn selects how many readings the maximum is taken over: One gives
                        // 1, Five gives 5 and Ten gives 10.
                        switch (alarmAttached[i].AbsoluteModeAlarm.AbsoluteLevels[j].ValidOn)
                        {
                            case AlarmBusinessLogic.ValidOn.One:
                                TriggerCount = 1;
                                break;
                            case AlarmBusinessLogic.ValidOn.Five:
                                TriggerCount = 5;
                                break;
                            case AlarmBusinessLogic.ValidOn.Ten:
                                TriggerCount = 10;
                                break;
                            case AlarmBusinessLogic.ValidOn.All:
                            default:
                                TriggerCount = null;
                                break;

                        }
                       
                        // A null result makes the comparison below false under C#'s lifted
                        // comparison, so this level counts as not exceeded.
                        _trigger_value = _MeasurementBusinessLogic.RetrieveMaximumMeasurementValue(LastTriggerField, TriggerCount);

                        // The comparison is strict, so a value equal to ThresholdValue doesn't
                        // trigger. Example: with a threshold of 4.0, a maximum of 4.2 triggers and
                        // 4.0 doesn't.
                        if (_trigger_value > alarmAttached[i].AbsoluteModeAlarm.AbsoluteLevels[j].ThresholdValue)
                        {
                            // Level ids are compared with the enum's integer value taken through
                            // GetHashCode. An exceeded Danger level ends the loop, and any other
                            // exceeded level is kept for the final maximum.
                            if (alarmAttached[i].AbsoluteModeAlarm.AbsoluteLevels[j].AbsoluteAlarmLevel.LevelID == AlarmBusinessLogic.AlarmLevels.Danger.GetHashCode())
                            {
                                IsLevelDanger = true;
                                break;
                            }
                            else
                            {
                                LevelIDsFound.Add(Convert.ToInt32(alarmAttached[i].AbsoluteModeAlarm.AbsoluteLevels[j].AbsoluteAlarmLevel.LevelID));
                            }
                        }

                    }

                }

                // The break inside the absolute loop only leaves that inner loop, so Danger is
                // checked again here to stop scanning further alarms.
                if (IsLevelDanger)
                {
                    break;
                }
                // Relative mode compares the current value, the maximum requested with a count of
                // 1, against a reference chosen by Mode.
                if (alarmAttached[i].RelativeModeAlarm != null)
                {
                    double? _relative_danger_diff_value = null;
                    double? _relative_warning_diff_value = null;
                    double? _reference_value = null;

                    _trigger_value = _MeasurementBusinessLogic.RetrieveMaximumMeasurementValue(LastTriggerField, 1);

                    // ReferenceValue uses the configured figure, LastMeasurement asks
                    // RetrieveOneBeforeLastMeasurementValue for the trigger field, and
                    // StartingValue asks for the maximum with a count of 0. Any other Mode leaves
                    // the reference null.
                    if (alarmAttached[i].RelativeModeAlarm.Mode == AlarmBusinessLogic.RelativeModes.ReferenceValue)
                    {
                        _reference_value = alarmAttached[i].RelativeModeAlarm.Reference.ReferenceValue;
                    }
                    else if (alarmAttached[i].RelativeModeAlarm.Mode == AlarmBusinessLogic.RelativeModes.LastMeasurement)
                    {
                        _reference_value = _MeasurementBusinessLogic.RetrieveOneBeforeLastMeasurementValue(alarmAttached[i].TriggerField);
                    }
                    else if (alarmAttached[i].RelativeModeAlarm.Mode == AlarmBusinessLogic.RelativeModes.StartingValue)
                    {
                        _reference_value = _MeasurementBusinessLogic.RetrieveMaximumMeasurementValue(LastTriggerField, 0);
                    }

                    // Without a reference no relative level can be judged, so this alarm then adds
                    // nothing.
                    if (_reference_value != null)
                    {
                        for (int j = 0; j < alarmAttached[i].RelativeModeAlarm.RelativeLevels.Count; j++)
                        {
                            // The group test uses the alarm's own sensor, not the category's. For
                            // mass flow, RPM and temperature, the differences are percentages of
                            // the reference; for other groups they are absolute amounts. Example:
                            // a reference of 50 and a DangerDifference of 20 give 10 here, but 20
                            // for other groups.
                            if (alarmAttached[i].AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.MassFlow
                                || alarmAttached[i].AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.RPM
                                || alarmAttached[i].AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                            {
                                _relative_danger_diff_value = ((_reference_value * alarmAttached[i].RelativeModeAlarm.RelativeLevels[j].DangerDifference) / 100);
                                _relative_warning_diff_value = ((_reference_value * alarmAttached[i].RelativeModeAlarm.RelativeLevels[j].WarningDifference) / 100);
                            }
                            else
                            {
                                _relative_danger_diff_value = alarmAttached[i].RelativeModeAlarm.RelativeLevels[j].DangerDifference;
                                _relative_warning_diff_value = alarmAttached[i].RelativeModeAlarm.RelativeLevels[j].WarningDifference;
                            }

                            // GrowingUp flags values above the reference plus the difference, and
                            // Math.Abs makes the sign of the configured difference irrelevant.
                            // Example: with reference 50, a danger difference of 10 and a warning
                            // difference of 5, a value of 61 is Danger, 57 is Warning, and 55 is
                            // neither, because the comparison is strict.
                            if (alarmAttached[i].RelativeModeAlarm.RelativeLevels[j].LevelType == AlarmBusinessLogic.RelativeLevelTypes.GrowingUp)
                            {
                                if ((Math.Abs((double)_relative_danger_diff_value) + _reference_value) < _trigger_value)
                                {
                                    IsLevelDanger = true;
                                    break;
                                }
                                if ((Math.Abs((double)_relative_warning_diff_value) + _reference_value) < _trigger_value)
                                {
                                    // Relative levels can only add Warning; they carry no level id
                                    // of their own.
                                    LevelIDsFound.Add(AlarmBusinessLogic.AlarmLevels.Warning.GetHashCode());
                                }
                            }
                            else if (alarmAttached[i].RelativeModeAlarm.RelativeLevels[j].LevelType == AlarmBusinessLogic.RelativeLevelTypes.GrowingDown)
                            {
                                // GrowingDown mirrors this below the reference. Example: with
                                // reference 50 and a danger difference of 10, any value under 40
                                // is Danger. A level whose type is neither GrowingUp nor
                                // GrowingDown is not checked.
                                if (((double)_reference_value - Math.Abs((double)_relative_danger_diff_value)) > _trigger_value)
                                {
                                    IsLevelDanger = true;
                                    break;
                                }
                                if (((double)_reference_value - Math.Abs((double)_relative_warning_diff_value)) > _trigger_value)
                                {
                                    LevelIDsFound.Add(AlarmBusinessLogic.AlarmLevels.Warning.GetHashCode());
                                }
                            }

                        }
                    }
                }
                // Stops the alarm loop after a Danger found among the relative levels, since the
                // break above only left the inner loop.
                if (IsLevelDanger)
                {
                    break;
                }

            }

            // With no attached alarms the loop never runs, and the method returns null even though
            // readings exist.
            if (alarmAttached.Count > 0)
            {
                int DecidedAlarmLevelID = 0;
                if (IsLevelDanger)
                {
                    DecidedAlarmLevelID = AlarmBusinessLogic.AlarmLevels.Danger.GetHashCode();
                }
                else
                {
                    if (LevelIDsFound.Count == 0)
                    {
                        DecidedAlarmLevelID = AlarmBusinessLogic.AlarmLevels.Normal.GetHashCode();
                    }
                    else
                    {
                        // Without Danger, the largest level id collected wins. Example: the ids 2,
                        // 3, 2 give 3.
                        for (int i = 0; i < LevelIDsFound.Count; i++)
                        {
                            if (LevelIDsFound[i] > DecidedAlarmLevelID)
                            {
                                DecidedAlarmLevelID = LevelIDsFound[i];
                            }
                        }
                    }
                }

                // Turns the chosen id into an AlarmLevel object.
                AlarmLevelForCategory = _AlarmBusinessLogic.RetrieveAlarmLevel(DecidedAlarmLevelID);

            }

            return AlarmLevelForCategory;
        }

        /// <summary>
        /// Returns null for categories that aren't marked as lubrication. Otherwise
        /// LubeAlarmBusinessLogic.GetLubeAlarmLevel decides the level from two inputs: the last
        /// lube status (or LubeAlarmStatus.none when no measurement is available), and the two
        /// IsLastEvent answers for the SafetyRisk and DefectiveFittingLline narrative ids of this
        /// node.
        /// </summary>
        private LubeAlarmLevel GetLubeAlarmLevel(MeasurementNode CurrentCategory)
        {
            LubeAlarmLevel _LubeAlarmLevel = null;
            if (CurrentCategory.CategoryDetail.IsLubrication)
            {
                EventBusinessLogic _EventBusinessLogic = new EventBusinessLogic();
                MeasurementBusinessLogic _MeasurementBusinessLogic = new MeasurementBusinessLogic(Convert.ToInt32(CurrentCategory.NodeID), CurrentCategory.CategoryDetail.CategorySensor.SensorGroupType);
                // Both event flags are looked up before the availability check, so the same flags
                // feed either branch.
                bool _is_tsi_event_exists = _EventBusinessLogic.IsLastEvent(Convert.ToInt32(CurrentCategory.NodeID), NarrativeBusinessLogic.NarraEnumId.SafetyRisk.GetHashCode());
                bool _is_dfl_event_exists = _EventBusinessLogic.IsLastEvent(Convert.ToInt32(CurrentCategory.NodeID), NarrativeBusinessLogic.NarraEnumId.DefectiveFittingLline.GetHashCode());

                if (_MeasurementBusinessLogic.IsMeasurementAvailable())
                {
                    _LubeAlarmLevel = LubeAlarmBusinessLogic.GetLubeAlarmLevel(_MeasurementBusinessLogic.RetrieveLastLubeStatus(), _is_tsi_event_exists, _is_dfl_event_exists);
                }
                else
                {
                    // Even without readings a level is still computed: status none is passed along
                    // with the event flags.
                    _LubeAlarmLevel = LubeAlarmBusinessLogic.GetLubeAlarmLevel(LubeAlarmBusinessLogic.LubeAlarmStatus.none, _is_tsi_event_exists, _is_dfl_event_exists);
                }

            }

            return _LubeAlarmLevel;
        }

        /// <summary>
        /// Runs the same evaluation as the single-argument overload, but every value is read from
        /// the caller's rows, with ColumnIndexes passed to each read. Its early exits differ:
        /// availability is judged on the supplied rows, IsMeasurementNotCollected is asked without
        /// them, and there is no back-to-operation check.
        /// </summary>
        private AlarmLevel GetAlarmLevel(MeasurementNode CurrentCategory, List<DataRow> ReadingsNeededForAlarmLevel, Hashtable ColumnIndexes)
        {
            AlarmBusinessLogic _AlarmBusinessLogic = new AlarmBusinessLogic(true);
            MeasurementBusinessLogic _MeasurementBusinessLogic = new MeasurementBusinessLogic(Convert.ToInt32(CurrentCategory.NodeID), CurrentCategory.CategoryDetail.CategorySensor.SensorGroupType);
            AlarmLevel AlarmLevelForCategory = null;
            AlarmBusinessLogic.FieldsOnTrigger LastTriggerField;
            double? _trigger_value;
            _trigger_value = null;

            bool IsLevelDanger = false;
            List<int> LevelIDsFound = new List<int>();
            int? TriggerCount = null;

            // When the supplied rows don't count as an available measurement, the result is null.
            if (!_MeasurementBusinessLogic.IsMeasurementAvailable(ReadingsNeededForAlarmLevel))
            {
                return AlarmLevelForCategory;
            }

            if (_MeasurementBusinessLogic.IsMeasurementNotCollected())
            {
                return _AlarmBusinessLogic.RetrieveAlarmLevel(AlarmBusinessLogic.AlarmLevels.Danger);
            }

            List<Alarm.Alarm> alarmAttached = CurrentCategory.AttachedAlarms;

            for (int i = 0; i < alarmAttached.Count; i++)
            {
                LastTriggerField = alarmAttached[i].TriggerField;

                // The safe band works as in the other overload: a value equal to a limit is inside
                // only when the matching Include flag is set, and a breach leaves the alarm loop
                // at once.
                if (alarmAttached[i].SafeModeAlarm != null)
                {
                    _trigger_value = _MeasurementBusinessLogic.RetrieveMaximumMeasurementValue(ReadingsNeededForAlarmLevel, ColumnIndexes, LastTriggerField, 1);
                    if (_trigger_value != null)
                    {
                        if (alarmAttached[i].SafeModeAlarm.IncludeLowerLimit)
                        {
                            if (alarmAttached[i].SafeModeAlarm.LowerLimit > _trigger_value)
                            {
                                IsLevelDanger = true;
                                break;
                            }
                        }
                        else
                        {
                            if (alarmAttached[i].SafeModeAlarm.LowerLimit >= _trigger_value)
                            {
                                IsLevelDanger = true;
                                break;
                            }
                        }
                        if (alarmAttached[i].SafeModeAlarm.IncludeUpperLimit)
                        {
                            if (alarmAttached[i].SafeModeAlarm.UpperLimit < _trigger_value)
                            {
                                IsLevelDanger = true;
                                break;
                            }
                        }
                        else
                        {
                            if (alarmAttached[i].SafeModeAlarm.UpperLimit <= _trigger_value)
                            {
                                IsLevelDanger = true;
                                break;
                            }
                        }

                    }
                }

                if (IsLevelDanger)
                {
                    break;
                }

                if (alarmAttached[i].AbsoluteModeAlarm != null)
                {
                    // The absolute levels use the same ValidOn mapping, but each maximum is taken
                    // from the supplied rows.
                    for (int j = 0; j < alarmAttached[i].AbsoluteModeAlarm.AbsoluteLevels.Count; j++)
                    {
                        switch (alarmAttached[i].AbsoluteModeAlarm.AbsoluteLevels[j].ValidOn)
                        {
                            case AlarmBusinessLogic.ValidOn.One:
                                TriggerCount = 1;
                                break;
                            case AlarmBusinessLogic.ValidOn.Five:
                                TriggerCount = 5;
                                break;
                            case AlarmBusinessLogic.ValidOn.Ten:
                                TriggerCount = 10;
                                break;
                            case AlarmBusinessLogic.ValidOn.All:
                            default:
                                TriggerCount = null;
                                break;

                        }

                        _trigger_value = _MeasurementBusinessLogic.RetrieveMaximumMeasurementValue(ReadingsNeededForAlarmLevel, ColumnIndexes, LastTriggerField, TriggerCount);

                        // Strict comparison again, and a null maximum never counts as exceeded.
                        if (_trigger_value > alarmAttached[i].AbsoluteModeAlarm.AbsoluteLevels[j].ThresholdValue)
                        {
                            if (alarmAttached[i].AbsoluteModeAlarm.AbsoluteLevels[j].AbsoluteAlarmLevel.LevelID == AlarmBusinessLogic.AlarmLevels.Danger.GetHashCode())
                            {
                                IsLevelDanger = true;
                                break;
                            }
                            else
                            {
                                LevelIDsFound.Add(Convert.ToInt32(alarmAttached[i].AbsoluteModeAlarm.AbsoluteLevels[j].AbsoluteAlarmLevel.LevelID));
                            }
                        }

                    }

                }

                if (IsLevelDanger)
                {
                    break;
                }
                // The current value and, for LastMeasurement and StartingValue, the reference are
                // both read from the supplied rows.
                if (alarmAttached[i].RelativeModeAlarm != null)
                {
                    double? _relative_danger_diff_value = null;
                    double? _relative_warning_diff_value = null;
                    double? _reference_value = null;

                    _trigger_value = _MeasurementBusinessLogic.RetrieveMaximumMeasurementValue(ReadingsNeededForAlarmLevel, ColumnIndexes, LastTriggerField, 1);

                    if (alarmAttached[i].RelativeModeAlarm.Mode == AlarmBusinessLogic.RelativeModes.ReferenceValue)
                    {
                        _reference_value = alarmAttached[i].RelativeModeAlarm.Reference.ReferenceValue;
                    }
                    else if (alarmAttached[i].RelativeModeAlarm.Mode == AlarmBusinessLogic.RelativeModes.LastMeasurement)
                    {
                        _reference_value = _MeasurementBusinessLogic.RetrieveOneBeforeLastMeasurementValue(ReadingsNeededForAlarmLevel, ColumnIndexes, alarmAttached[i].TriggerField);
                    }
                    else if (alarmAttached[i].RelativeModeAlarm.Mode == AlarmBusinessLogic.RelativeModes.StartingValue)
                    {
                        _reference_value = _MeasurementBusinessLogic.RetrieveMaximumMeasurementValue(ReadingsNeededForAlarmLevel, ColumnIndexes, LastTriggerField, 0);
                    }

                    if (_reference_value != null)
                    {
                        for (int j = 0; j < alarmAttached[i].RelativeModeAlarm.RelativeLevels.Count; j++)
                        {
                            // Percentage handling is the same as in the other overload: for mass
                            // flow, RPM and temperature sensors, a difference of 20 on a reference
                            // of 50 becomes 10.
                            if (alarmAttached[i].AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.MassFlow
                                || alarmAttached[i].AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.RPM
                                || alarmAttached[i].AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                            {
                                _relative_danger_diff_value = ((_reference_value * alarmAttached[i].RelativeModeAlarm.RelativeLevels[j].DangerDifference) / 100);
                                _relative_warning_diff_value = ((_reference_value * alarmAttached[i].RelativeModeAlarm.RelativeLevels[j].WarningDifference) / 100);
                            }
                            else
                            {
                                _relative_danger_diff_value = alarmAttached[i].RelativeModeAlarm.RelativeLevels[j].DangerDifference;
                                _relative_warning_diff_value = alarmAttached[i].RelativeModeAlarm.RelativeLevels[j].WarningDifference;
                            }

                            if (alarmAttached[i].RelativeModeAlarm.RelativeLevels[j].LevelType == AlarmBusinessLogic.RelativeLevelTypes.GrowingUp)
                            {

                                if ((Math.Abs((double)_relative_danger_diff_value) + _reference_value) < _trigger_value)
                                {
                                    IsLevelDanger = true;
                                    break;
                                }
                                if ((Math.Abs((double)_relative_warning_diff_value) + _reference_value) < _trigger_value)
                                {
                                    LevelIDsFound.Add(AlarmBusinessLogic.AlarmLevels.Warning.GetHashCode());
                                }
                            }
                            else if (alarmAttached[i].RelativeModeAlarm.RelativeLevels[j].LevelType == AlarmBusinessLogic.RelativeLevelTypes.GrowingDown)
                            {
                                if (((double)_reference_value - Math.Abs((double)_relative_danger_diff_value)) > _trigger_value)
                                {
                                    IsLevelDanger = true;
                                    break;
                                }
                                if (((double)_reference_value - Math.Abs((double)_relative_warning_diff_value)) > _trigger_value)
                                {
                                    LevelIDsFound.Add(AlarmBusinessLogic.AlarmLevels.Warning.GetHashCode());
                                }
                            }

                        }
                    }
                }
                // Needed because the relative-level break only leaves the inner loop.
                if (IsLevelDanger)
                {
                    break;
                }

            }

            // No attached alarms again means a null result.
            if (alarmAttached.Count > 0)
            {
                int DecidedAlarmLevelID = 0;
                if (IsLevelDanger)
                {
                    DecidedAlarmLevelID = AlarmBusinessLogic.AlarmLevels.Danger.GetHashCode();
                }
                else
                {
                    if (LevelIDsFound.Count == 0)
                    {
                        DecidedAlarmLevelID = AlarmBusinessLogic.AlarmLevels.Normal.GetHashCode();
                    }
                    else
                    {
                        // The highest collected id wins when no Danger was found.
                        for (int i = 0; i < LevelIDsFound.Count; i++)
                        {
                            if (LevelIDsFound[i] > DecidedAlarmLevelID)
                            {
                                DecidedAlarmLevelID = LevelIDsFound[i];
                            }
                        }
                    }
                }

                AlarmLevelForCategory = _AlarmBusinessLogic.RetrieveAlarmLevel(DecidedAlarmLevelID);

            }

            return AlarmLevelForCategory;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This methods checks the sensors of the given categories and decides whether they are all attached to the same sensor.
        /// </summary>
        /// <param name="CategoryIDs">An array of IDs of target categories</param>
        /// <returns>True if all categories are attached to the same sensor
        ///        , False if, otherwise.
        /// </returns>
        public bool CheckCategoriesAttachWithSameSensor(string[] CategoryIDs)
        {
            IDataReader rs = null;
            bool IsCategoriesAttachedWithSameSensor = true;
            // The inner query groups the category detail rows by soft_id, so the outer count is
            // the number of distinct soft_id values across the given nodes. Each id is parsed with
            // Convert.ToInt32 first, so a non-numeric id throws FormatException before any SQL
            // runs.
            _sSQL = "select count(a.soft_id) as sensor_count from" +
                    " (select soft_id from tbl_mast_categorydetail where node_id in (" + String.Join(",", Array.ConvertAll(CategoryIDs, id => Convert.ToInt32(id).ToString())) + ") group by soft_id) a;";

            try
            {
                rs = ExecuteReader(_sSQL);
                // Only a count above 1 gives false. A count of 0, meaning no matching rows, leaves
                // the result true.
                if ((rs.Read()))
                {
                    if (Convert.ToInt32(rs["sensor_count"].ToString()) > 1)
                    {
                        IsCategoriesAttachedWithSameSensor = false;
                    }
                }
                rs.Close();

                return IsCategoriesAttachedWithSameSensor;
            }
            catch (Exception Ex)
            {
                throw Ex;

            }
            finally
            {
                // The finally block also closes the reader on the exception path; the exception
                // itself is rethrown to the caller.
                if (rs != null)
                {
                    rs.Close();
                }
            }


        }

        /// <summary>
        /// Sets the Intervels for the given categoris at Intevel Type level
        /// </summary>
        /// <param name="CategoryIDs">An Array of Category IDs for which Intervels have to be set</param>
        /// <param name="Intervel">The Intervel (Day, Shift, Week, Month)</param>
        /// <param name="IntervelType">The Intervel Type represent the Type of the Intervel (in hours or shift)</param>
        /// <returns>True or False which represents Success or Failure to set Intervels</returns>
        public bool SetCategoryIntervels(int Intervel, NodeBusinessLogic.CategoryIntervels IntervelType, string[] CategoryIDs)
        {
            // Both columns get the same values for every listed node.
            _sSQL = "update tbl_mast_categorydetail set cat_intervel={0},intervel_type={1} where node_id in ({2});";
            // IntervelType is written as the enum's integer value, and each id is parsed to an
            // integer before it is joined into the IN list.
            _sSQL = string.Format(_sSQL, Intervel, IntervelType.GetHashCode(), String.Join(",", Array.ConvertAll(CategoryIDs, id => Convert.ToInt32(id).ToString())));

            try
            {
                ExecuteSQL(_sSQL);
                // Returns true whenever ExecuteSQL returns; a failure reaches the caller as an
                // exception, not as false.
                return true;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }

        }

        /// <summary>
        /// Sets the Acquisition time for the given categories
        /// </summary>
        /// <param name="CategoryIDs">An Array of Category IDs for which Acquisition Time have to be set</param>
        /// <param name="record_time">The time period to capture continuous readings in seconds</param>
        /// <returns>True or False which represents Success or Failure to set Acquisition Time</returns>
        public bool SetCategoryAcquisitionTime(int record_time, string[] CategoryIDs)
        {
            _sSQL = "update tbl_mast_categorydetail set recordtime={0} where node_id in ({1});";
            // Same pattern as the interval update: the ids are parsed to integers and joined, so a
            // non-numeric id throws before the update runs.
            _sSQL = string.Format(_sSQL, record_time, String.Join(",", Array.ConvertAll(CategoryIDs, id => Convert.ToInt32(id).ToString())));

            try
            {
                ExecuteSQL(_sSQL);
                return true;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }

        }

        /// <summary>
        /// Gives the full path including the category name. Any error is rethrown as SDTException
        /// carrying the original message and this method's signature.
        /// </summary>
        public string GetNodeFullPath(int NodeID)
        {
            try
            {
                return GetNodeFullPath(NodeID, true);
            }
            catch (Exception Ex)
            {
                throw new SDTException(Ex.Message, "NodeDataAccess", "GetNodeFullPath(int NodeID)");
            }
        }

        /// <summary>
        /// Builds the path from the leaf upward. Each node's name is prepended with a backslash and
        /// the walk moves on to its ParentID until a database node is reached, whose name is
        /// prepended last. Example: database Plant, tree node Area1 and category Pump give
        /// Plant\Area1\Pump, or Plant\Area1 when IncludeCategoryName is false.
        /// </summary>
        public string GetNodeFullPath(int NodeID, bool IncludeCategoryName)
        {
            int TempNodeID = NodeID;
            string FullPath = string.Empty;
            try
            {
                NodeBase _Node;
                while (true)
                {
                    _Node = GetNode(TempNodeID, false, false, false, false);

                    if (_Node != null)
                    {
                        if (_Node.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                        {
                            MeasurementNode _CategoryNode = _Node as MeasurementNode;
                            // When the category name isn't wanted it is left out, but the walk
                            // still climbs past the category to its parent.
                            if (IncludeCategoryName)
                            {
                                if (FullPath == string.Empty)
                                {
                                    FullPath = _CategoryNode.NodeName;
                                }
                                else
                                {
                                    FullPath = (_CategoryNode.NodeName + "\\" + FullPath);
                                }
                            }
                            TempNodeID = Convert.ToInt32(_CategoryNode.ParentID);
                        }
                        else if (_Node.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                        {
                            TreeNode _TreeNode = _Node as TreeNode;

                            if (FullPath == string.Empty)
                            {
                                FullPath = _TreeNode.NodeName;
                            }
                            else
                            {
                                FullPath = (_TreeNode.NodeName + "\\" + FullPath);
                            }
                            TempNodeID = Convert.ToInt32(_TreeNode.ParentID);
                        }
                        else if (_Node.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Database)
                        {
                            // Leaves the loop with _Node still holding the database node, whose
                            // name is added below.
                            break;
                        }
                    }
                    else
                    {
                        // A node that can't be found ends the walk early, and the partial path is
                        // returned without a database name.
                        return FullPath;
                    }
                }

                // When nothing was collected, for example when the starting id is itself a
                // database node, the path is just the database name.
                if (FullPath == string.Empty)
                {
                    FullPath = _Node.NodeName;
                }
                else
                {
                    FullPath = (_Node.NodeName + "\\" + FullPath);
                }

                return FullPath;

            }
            catch (Exception Ex)
            {
                throw new SDTException(Ex.Message, "NodeDataAccess", "GetNodeFullPath(int NodeID, bool IncludeCategoryName)");
            }
        }

        /// <summary>
        /// Wraps each database node from RetrieveDatabases in a DatabaseView holding only its id
        /// and name, keeping the order in which they were retrieved.
        /// </summary>
        public List<DatabaseView> GetDatabaseViews()
        {
            NodeBusinessLogic _NodeBusinessLogic = new NodeBusinessLogic();
            List<DatabaseNode> Databases = _NodeBusinessLogic.RetrieveDatabases();
            List<DatabaseView> _DatabaseViews = new List<DatabaseView>();

            for (int i = 0; i < Databases.Count; i++)
            {
                DatabaseView _DatabaseView = new DatabaseView();
                _DatabaseView.DatabaseID = Databases[i].NodeID;
                _DatabaseView.DatabaseName = Databases[i].NodeName;
                _DatabaseViews.Add(_DatabaseView);
            }

            return _DatabaseViews;
        }

        /// <summary>
        /// Gets the highest branch matching the given conditions
        /// </summary>
        /// <param name="CurrentNodeID">The node id of current node which the parent is found</param>
        /// <param name="ParentNodeID">The parent node id of current node</param>
        /// <returns>The highest branch matching the given conditions</returns>
        public NodeBase GetTreeBranchParent(int CurrentNodeID, int ParentNodeID)
        {
            // Climbs from ParentNodeID until a database node is fetched, with TempNodeID one step
            // behind, so the node returned is the topmost one directly under the database.
            // Example: database 1 > tree 5 > tree 9 > category 12, called with (12, 9), visits 9
            // and 5, stops at 1 and returns node 5. If ParentNodeID is already the database, node
            // CurrentNodeID is returned.
            int? TempNodeID = CurrentNodeID;
            int? ParentID = ParentNodeID;
            NodeBase TempNode;

            while (true)
            {
                TempNode = GetNode(Convert.ToInt32(ParentID));

                if (TempNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Database)
                {
                    break;
                }
                else if (TempNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                {
                    TreeNode _TreeNode = TempNode as TreeNode;
                    // Remember this node as the current candidate before moving up to its parent.
                    TempNodeID = _TreeNode.NodeID;
                    ParentID = _TreeNode.ParentID;
                }
                else if (TempNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                {
                    MeasurementNode _MeasurementNode = TempNode as MeasurementNode;
                    TempNodeID = _MeasurementNode.NodeID;
                    ParentID = _MeasurementNode.ParentID;
                }
            }

            return GetNode(Convert.ToInt32(TempNodeID));
        }


        /// <summary>
        /// Verfieis whether node given by the Node_ID and Parent_ID already exists.
        /// </summary>
        /// <param name="Node_ID">The id of the node</param>
        /// <param name="Parent_ID">The ID of the parent of the node.</param>
        /// <returns>True if the node already exists with the same parent ID else false</returns>
        private bool IsNodeExists(int Node_ID, int Parent_ID)
        {
            bool _is_exists = false;
            // SQLite databases are queried directly with SQL; every other DbType goes through
            // PersistenceFacade.
            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                IDataReader rs = null;
                // Matches on both node_id and node_parentid, so a node with the right id under a
                // different parent counts as absent.
                _sSQL = "select node_id from tbl_mast_nodes where node_id=" + Node_ID + " and node_parentid=" + Parent_ID + ";";

                try
                {
                    rs = ExecuteReader(_sSQL, true);
                    if (rs.Read())
                    {
                        _is_exists = true;
                    }
                    rs.Close();

                    // Both branches log the outcome at Verbose level before returning it.
                    Log.Instance.LogMsg("reading from DB " + _Database.DbType.ToString() + " node id = " + Node_ID + " with parent id = " + Parent_ID + " exists = " + _is_exists.ToString(), Log.Level.Verbose);
                    return _is_exists;
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }
                finally
                {
                    if (rs != null)
                    {
                        rs.Close();
                    }
                }

            }
            else
            {
                try
                {
                    // The three filter objects carry the same id and parent. The database, tree
                    // and category node stores are searched in that order, and the first store
                    // with a match stops the search.
                    DatabaseNode _database_node_filter = new DatabaseNode();
                    _database_node_filter.NodeID = Node_ID;
                    _database_node_filter.ParentID = Parent_ID;


                    TreeNode _tree_node_filter = new TreeNode();
                    _tree_node_filter.NodeID = Node_ID;
                    _tree_node_filter.ParentID = Parent_ID;

                    MeasurementNode _category_node_filter = new MeasurementNode();
                    _category_node_filter.NodeID = Node_ID;
                    _category_node_filter.ParentID = Parent_ID;

                    if (PersistenceFacade.GetInstance.Get(_database_node_filter, DatabaseNode.className).Count > 0)
                    {
                        _is_exists = true;
                    }
                    else if (PersistenceFacade.GetInstance.Get(_tree_node_filter, TreeNode.className).Count > 0)
                    {
                        _is_exists = true;
                    }
                    else if (PersistenceFacade.GetInstance.Get(_category_node_filter, MeasurementNode.className).Count > 0)
                    {
                        _is_exists = true;
                    }

                    Log.Instance.LogMsg("reading from DB " + _Database.DbType.ToString() + " node id = " + Node_ID + " with parent id = " + Parent_ID + " exists = " + _is_exists.ToString(), Log.Level.Verbose);
                    return _is_exists;
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }

            }
        }
        #endregion

    }
}
