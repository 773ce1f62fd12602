using System;

namespace UltraWave_Suite.Views.Alarm
{
    /// <summary>
    /// The safe band of an alarm in the alarm grid.
    /// </summary>
    public class AlarmSafeView
    {
        public int? SafeID { get; set; }
        /// <summary>"lower - upper" in display units.</summary>
        public string SafeRange { get; set; } = string.Empty;
        public bool InluedLowerBound { get; set; }
        public bool InluedUpperBound { get; set; }
        public double? Lower { get; set; }
        public double? Upper { get; set; }
    }
}
