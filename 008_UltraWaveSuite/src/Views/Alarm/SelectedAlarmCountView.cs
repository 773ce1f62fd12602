using System;
using System.Drawing;

namespace UltraWave_Suite.Views.Alarm
{
    /// <summary>
    /// How many of the selected categories stand at alert, warning and danger, with the icons of
    /// those levels.
    /// </summary>
    public class SelectedAlarmCountView
    {
        public int AlertCount { get; set; }
        public int WarningCount { get; set; }
        public int DangerCount { get; set; }
        public Image AlertIcon { get; set; }
        public Image WarningIcon { get; set; }
        public Image DangerIcon { get; set; }
    }
}
