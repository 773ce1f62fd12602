using System;

namespace UltraWave_Suite.Alarm
{
    /// <summary>
    /// One row of the alarm level table: the level ID is the AlarmBusinessLogic.AlarmLevels value,
    /// the name its English name (Normal, Alert, Warning, Danger), the colour with its icon.
    /// </summary>
    public class AlarmLevel
    {
        private int? _LevelID = null;
        private string _LevelName = string.Empty;
        private AlarmColor _LevelColor = null;

        public int? LevelID
        {
            get { return _LevelID; }
            set { _LevelID = value; }
        }

        public string LevelName
        {
            get { return _LevelName; }
            set { _LevelName = value; }
        }

        public AlarmColor LevelColor
        {
            get { return _LevelColor; }
            set { _LevelColor = value; }
        }
    }
}
