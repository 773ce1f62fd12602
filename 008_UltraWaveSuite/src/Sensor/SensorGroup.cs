using System.Collections.Generic;

namespace UltraWave_Suite.Sensor
{
    /// <summary>
    /// A sensor group with its sensors, as stored in the sensor tables and in the embedded sensor
    /// lists (XML).
    /// </summary>
    public class SensorGroup
    {
        private List<Sensor> _Sensors = new List<Sensor>();

        public SensorGroup() { }

        public int? SensorGroupID { get; set; }
        public string SensorGroupName { get; set; }
        public SensorBusinessLogic.SensorGroups SensorGroupType { get; set; }
        public string SensorGroupUnit { get; set; }
        public List<Sensor> Sensors { get { return _Sensors; } set { _Sensors = value; } }

        public override string ToString()
        {
            return SensorGroupName;
        }
    }
}
