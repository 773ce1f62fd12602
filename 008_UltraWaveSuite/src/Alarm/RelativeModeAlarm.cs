/*
 * Relative alarms judge a new value by how far it moves from a base value instead of against fixed
 * limits. RelativeModeAlarm takes that base from a stored reference or from earlier measurements,
 * depending on Mode. It then walks its RelativeLevel list, where each level gives warning and
 * danger distances above (GrowingUp) or below (GrowingDown) the base. GetAlarmLevel returns the
 * result for the first level that is crossed, and DisplayName builds a short text summary of the
 * same levels.
 */
using System;
using System.Collections.Generic;

namespace UltraWave_Suite.Alarm
{
    /// <summary>
    /// One direction of a relative alarm, whose two differences GetAlarmLevel treats either as
    /// plain distances or as percentages of the base, depending on the sensor group.
    /// </summary>
    public class RelativeLevel
    {
        private Int32? _RelativeLevelID = null;

        private AlarmBusinessLogic.RelativeLevelTypes _LevelType = AlarmBusinessLogic.RelativeLevelTypes.GrowingUp;

        private Double? _WarningDifference = null;
        private Double? _DangerDifference = null;

        public RelativeLevel()
        {
        }

        public RelativeLevel(AlarmBusinessLogic.RelativeLevelTypes CurrentType)
        {
            _LevelType = CurrentType;
        }

        public AlarmBusinessLogic.RelativeLevelTypes LevelType
        {
            get { return _LevelType; }
            set { _LevelType = value; }
        }

        public Int32? RelativeLevelID
        {
            get { return _RelativeLevelID; }
            set { _RelativeLevelID = value; }
        }

        public Double? WarningDifference
        {
            get { return _WarningDifference; }
            set { _WarningDifference = value; }
        }

        public Double? DangerDifference
        {
            get { return _DangerDifference; }
            set { _DangerDifference = value; }
        }
    }

    public class RelativeModeAlarm
    {
        private Int32? _RelativeModeID = null;

        /// <summary>
        /// Levels are checked in list order, so a crossed earlier level hides any later one.
        /// </summary>
        List<RelativeLevel> _RelativeLevels = new List<RelativeLevel>();

        private AlarmReference _Reference = null;

        private AlarmBusinessLogic.RelativeModes _Mode = AlarmBusinessLogic.RelativeModes.LastMeasurement;

        public Int32? RelativeModeID
        {
            get { return _RelativeModeID; }
            set { _RelativeModeID = value; }
        }

        public List<RelativeLevel> RelativeLevels
        {
            get { return _RelativeLevels; }
            set { _RelativeLevels = value; }
        }

        public AlarmBusinessLogic.RelativeModes Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        public AlarmReference Reference
        {
            get { return _Reference; }
            set { _Reference = value; }
        }

        /// <summary>
        /// Builds "REL/up/down", e.g. a GrowingUp level 5/10 and a GrowingDown level 3/8 give
        /// "REL/5/10/-3/-8". A direction with no level stays "../..", and a later level of the same
        /// type overwrites an earlier one.
        /// </summary>
        public String DisplayName
        {
            get
            {
                String GrowingUp = "../..";
                String GrowingDown = "../..";

                for (Int32 i = 0; i < _RelativeLevels.Count; i++)
                {
                    if (_RelativeLevels[i].LevelType == AlarmBusinessLogic.RelativeLevelTypes.GrowingUp)
                    {
                        // Convert.ToInt32 turns a null difference into 0 and rounds halves to
                        // even, so 2.5 shows as 2.
                        GrowingUp = String.Format("{0}/{1}", Convert.ToInt32(_RelativeLevels[i].WarningDifference), Convert.ToInt32(_RelativeLevels[i].DangerDifference));
                    }

                    if (_RelativeLevels[i].LevelType == AlarmBusinessLogic.RelativeLevelTypes.GrowingDown)
                    {
                        GrowingDown = String.Format("-{0}/-{1}", Convert.ToInt32(_RelativeLevels[i].WarningDifference), Convert.ToInt32(_RelativeLevels[i].DangerDifference));
                    }
                }

                return "REL/" + GrowingUp + "/" + GrowingDown;
            }
        }

        /// <summary>
        /// Returns Danger, Warning or Normal for _CheckValue taken on CurrentMeasurement's sensor.
        /// A Mode other than the three handled below, or a base that comes back null, yields
        /// Normal.
        /// </summary>
        public AlarmBusinessLogic.AlarmLevels GetAlarmLevel(UltraWave_Suite.Measurement.MeasurementBase CurrentMeasurement, AlarmBusinessLogic.FieldsOnTrigger _TriggerField, Double _CheckValue)
        {          
            Nullable<Double> ModeValue = null;

            Nullable<Double> DangerLevelValue = null;
            Nullable<Double> WarningLevelValue = null;

            UltraWave_Suite.Measurement.MeasurementBusinessLogic _MeasurementBusinessLogic = new UltraWave_Suite.Measurement.MeasurementBusinessLogic(Convert.ToInt32(CurrentMeasurement.CategoryID));

            if (Mode == AlarmBusinessLogic.RelativeModes.ReferenceValue)
            {
                // Reference must be set in this mode, since it is read without a null check.
                ModeValue = Reference.ReferenceValue;
            }
            else if (Mode == AlarmBusinessLogic.RelativeModes.LastMeasurement)
            {
                ModeValue = _MeasurementBusinessLogic.RetrieveOneBeforeLastMeasurementValue(CurrentMeasurement.MeasuredDateTime, _TriggerField);
            }
            else if (Mode == AlarmBusinessLogic.RelativeModes.StartingValue)
            {
                ModeValue = _MeasurementBusinessLogic.RetrieveMaximumMeasurementValue(_TriggerField, 0);
            }

            if (ModeValue != null)
            {      
                for (Int32 i = 0; i < RelativeLevels.Count; i++)
                {
                    // For mass flow, RPM and Tempreture sensors the differences are percentages of
                    // the base, so a base of 200 with a danger difference of 15 gives a danger
                    // distance of 30.
                    if (CurrentMeasurement.Sensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.MassFlow
                        || CurrentMeasurement.Sensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.RPM
                        || CurrentMeasurement.Sensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.Tempreture)
                    {
                        Nullable<Double> LevelValue = (ModeValue * RelativeLevels[i].DangerDifference) / 100;
                        DangerLevelValue = LevelValue;

                        LevelValue = (ModeValue * RelativeLevels[i].WarningDifference) / 100;
                        WarningLevelValue = LevelValue;
                    }
                    else
                    {
                        // All other sensor groups use the stored differences directly as distances
                        // from the base.
                        DangerLevelValue = RelativeLevels[i].DangerDifference;
                        WarningLevelValue = RelativeLevels[i].WarningDifference;
                    }

                    if (RelativeLevels[i].LevelType == AlarmBusinessLogic.RelativeLevelTypes.GrowingUp)
                    {
                        // Math.Abs keeps a negative difference pointing in the level's own
                        // direction. The .Value read expects both differences to be set once a
                        // base exists.
                        Double DangerDifference = Math.Abs(DangerLevelValue.Value);

                        // The test is strictly greater than base plus distance, so base 100 and
                        // danger 20 alarm at 120.1 but not at 120. Danger is tested before warning
                        // so that the worse level wins.
                        if (ModeValue + DangerDifference < _CheckValue)
                        {
                            return AlarmBusinessLogic.AlarmLevels.Danger;
                        }

                        Double WarningDifference = Math.Abs(WarningLevelValue.Value);

                        if (ModeValue + WarningDifference < _CheckValue)
                        {
                            return AlarmBusinessLogic.AlarmLevels.Warning;
                        }
                    }
                    else if (RelativeLevels[i].LevelType == AlarmBusinessLogic.RelativeLevelTypes.GrowingDown)
                    {
                        Double DangerDifference = Math.Abs(DangerLevelValue.Value);

                        // Mirrors the rising case, so base 100 and danger 20 alarm only below 80.
                        if (ModeValue - DangerDifference > _CheckValue)
                        {
                            return AlarmBusinessLogic.AlarmLevels.Danger;
                        }

                        Double WarningDifference = Math.Abs(WarningLevelValue.Value);

                        if (ModeValue - WarningDifference > _CheckValue)
                        {
                            return AlarmBusinessLogic.AlarmLevels.Warning;
                        }
                    }
                }

            }

            return AlarmBusinessLogic.AlarmLevels.Normal;
        }
    }
}
