/*
 * Holds the thresholds of the absolute alarm mode and renders them as text. AbsoluteLevels is a
 * free list of entries, and the three level properties each look up the entry whose level id
 * matches Alert, Warning or Danger. DisplayName then formats those three entries.
 */
using System;
using System.Collections.Generic;

namespace UltraWave_Suite.Alarm
{
    /// <summary>
    /// One absolute threshold: a reading above ThresholdValue reaches AbsoluteAlarmLevel.
    /// </summary>
    public class AbsoluteLevel
    {
        private int? _AbsoluteLevelID = null;
        private AlarmLevel _AbsoluteAlarmLevel = null;
        private double? _ThresholdValue = null;
        /// <summary>
        /// An entry built without setting ValidOn keeps One.
        /// </summary>
        private AlarmBusinessLogic.ValidOn _ValidOn = AlarmBusinessLogic.ValidOn.One;

        public int? AbsoluteLevelID
        {
            get { return _AbsoluteLevelID; }
            set { _AbsoluteLevelID = value; }
        }

        public AlarmLevel AbsoluteAlarmLevel
        {
            get { return _AbsoluteAlarmLevel; }
            set { _AbsoluteAlarmLevel = value; }
        }

        public double? ThresholdValue
        {
            get { return _ThresholdValue; }
            set { _ThresholdValue = value; }
        }

        public AlarmBusinessLogic.ValidOn ValidOn
        {
            get { return _ValidOn; }
            set { _ValidOn = value; }
        }
    }

    /// <summary>
    /// Absolute alarm: one threshold per level (alert, warning, danger).
    /// </summary>
    public class AbsoluteModeAlarm
    {
        /// <summary>
        /// Nothing limits the list to three entries or to one entry per level; the lookups below
        /// decide which entries count.
        /// </summary>
        private List<AbsoluteLevel> _AbsoluteLevels = new List<AbsoluteLevel>();

        public List<AbsoluteLevel> AbsoluteLevels
        {
            get { return _AbsoluteLevels; }
            set { _AbsoluteLevels = value; }
        }

        public AbsoluteLevel AbsoluteAlertLevel
        {
            // Null when no entry carries the Alert level id.
            get { return FindLevel(AlarmBusinessLogic.AlarmLevels.Alert); }
        }

        public AbsoluteLevel AbsoluteWarningLevel
        {
            get { return FindLevel(AlarmBusinessLogic.AlarmLevels.Warning); }
        }

        public AbsoluteLevel AbsoluteDangerLevel
        {
            get { return FindLevel(AlarmBusinessLogic.AlarmLevels.Danger); }
        }

        /// <summary>
        /// Format "ABS/alert/warning/danger", ".." for a level that is not set; values rounded to
        /// whole numbers like the other modes' names.
        /// </summary>
        public string DisplayName
        {
            get
            {
                // Example: alert 10.4, no warning entry and danger 30 give "ABS/10/../30".
                return String.Format("ABS/{0}/{1}/{2}", LevelText(AbsoluteAlertLevel), LevelText(AbsoluteWarningLevel), LevelText(AbsoluteDangerLevel));
            }
        }

        private AbsoluteLevel FindLevel(AlarmBusinessLogic.AlarmLevels Level)
        {
            // List.Find returns the first match, so when two entries share a level the later one
            // is ignored; entries whose level is null never match.
            return _AbsoluteLevels.Find(delegate (AbsoluteLevel Abs)
            {
                return Abs.AbsoluteAlarmLevel != null && Abs.AbsoluteAlarmLevel.LevelID == (int)Level;
            });
        }

        private static string LevelText(AbsoluteLevel Level)
        {
            // An entry that exists but has no threshold shows as "..", the same as a missing
            // entry.
            if (Level == null || Level.ThresholdValue == null)
                return "..";
            // Convert.ToInt32 rounds half to even, so 12.5 shows as 12 and 13.5 as 14.
            return Convert.ToInt32(Level.ThresholdValue.Value).ToString();
        }
    }
}
