using System;

namespace UltraWave_Suite.Views.Alarm
{
    /// <summary>
    /// How many thresholds of one alarm the last reading of a category broke, per mode and level
    /// (the points-on-alarm report).
    /// </summary>
    public class AlarmModeCountView
    {
        public UltraWave_Suite.Alarm.Alarm _Alarm = null;
        public int _SafeDangerCnt = 0;
        public int _AbosluteDangerCnt = 0;
        public int _AbosluteWarningCnt = 0;
        public int _AbosluteAlertCnt = 0;
        public int _RelateUpDangerCnt = 0;
        public int _RelateUpWarningCnt = 0;
        public int _RelateDownDangerCnt = 0;
        public int _RelateDownWarningCnt = 0;
    }
}
