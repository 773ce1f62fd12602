/*
 * Carries one row of alarm mode-count data as public fields. All of them are strings except
 * NodeID, and each starts empty or zero, so a new row never holds null text.
 */
using System;

namespace UltraWave_Suite.Listings
{
    class AlarmModeCountList
    {
        public int NodeID = 0;
        public string NodeAlarmLevel = string.Empty;
        public string NodePath = string.Empty;
        public string PrimeValue = string.Empty;
        public string DateTime = string.Empty;
        public string Unit = string.Empty;
        public string AlarmName = string.Empty;
        public string LevelName = string.Empty;
        public string AlarmMode = string.Empty;
        public string ModeCount = string.Empty;
        public string Narrative = string.Empty;
    }
}
