using System;

namespace UltraWave_Suite.Views.Alarm
{
    /// <summary>
    /// One reading marked as reference, offered when a relative alarm is set to compare with a
    /// reference value.
    /// </summary>
    public class AlarmReferenceView
    {
        public int? ReferenceID { get; set; }
        public string NodePath { get; set; } = string.Empty;
        public string MeasuredDate { get; set; } = string.Empty;
        /// <summary>The reading's value on the trigger field, as text in the current culture.</summary>
        public string ReferenceValue { get; set; } = string.Empty;
    }
}
