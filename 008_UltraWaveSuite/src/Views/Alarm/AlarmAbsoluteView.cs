using System;
using System.Drawing;

namespace UltraWave_Suite.Views.Alarm
{
    /// <summary>
    /// One absolute level of an alarm in the alarm grid.
    /// </summary>
    public class AlarmAbsoluteView
    {
        public int? AbosuluteID { get; set; }
        public Image LevelIcon { get; set; }
        public string LevelName { get; set; } = string.Empty;
        /// <summary>The threshold in display units, as text in the current culture.</summary>
        public string ThValue { get; set; } = string.Empty;
        public string ValidOn { get; set; } = string.Empty;
        public int? LevelID { get; set; }
        /// <summary>The threshold in display units.</summary>
        public double Value { get; set; }
    }
}
