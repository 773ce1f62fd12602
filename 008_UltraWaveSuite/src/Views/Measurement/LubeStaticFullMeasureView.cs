using System.Drawing;

namespace UltraWave_Suite.Views.Measurement
{
    /// <summary>
    /// Row of a static lubrication reading: the basic full row with the lube alarm and grease.
    /// </summary>
    public class LubeStaticFullMeasureView : BasicFullMeasureView
    {
        public Image LubeAlarmIcon { get; set; }
        public string LubeAlarmLevelName { get; set; }
        public string GreaseType { get; set; }
        public string NbGreaseShot { get; set; }
        public string GreaseQty { get; set; }
    }
}
