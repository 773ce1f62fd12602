using System;

namespace UltraWave_Suite.Views.Alarm
{
    /// <summary>
    /// The relative part of an alarm in the alarm grid: what it compares with, and the rising and
    /// falling differences.
    /// </summary>
    public class AlarmRelativeHeaderView
    {
        public int? RelativeHeaderID { get; set; }
        public string CompareWith { get; set; } = string.Empty;
        public double? GrowUpWarningValue { get; set; }
        public double? GrowUpDangerValue { get; set; }
        public double? GrowDownWarningValue { get; set; }
        public double? GrowDownDangerValue { get; set; }
        public string GrowUpWarningValueStr { get; set; } = string.Empty;
        public string GrowUpDangerValueStr { get; set; } = string.Empty;
        public string GrowDownWarningValueStr { get; set; } = string.Empty;
        public string GrowDownDangerValueStr { get; set; } = string.Empty;
        public UltraWave_Suite.Alarm.AlarmBusinessLogic.RelativeModes Mode { get; set; }
        /// <summary>The baseline in display units (null when there is none yet).</summary>
        public double? RefVal { get; set; }
    }
}
