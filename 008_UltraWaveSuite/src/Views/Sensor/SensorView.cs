namespace UltraWave_Suite.Views.Sensor
{
    /// <summary>
    /// One row of the sensor lists: a sensor with the name and type of its group.
    /// </summary>
    public class SensorView
    {
        public SensorView() { }

        public int? SensorID { get; set; }
        public string SoftID { get; set; }
        public string HardID { get; set; }
        public string SensorName { get; set; }
        public int? SensorGroupID { get; set; }
        public string SensorGroupName { get; set; }
        public UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups SensorGroupType { get; set; }
        public string SensorGroupUnit { get; set; }
    }
}
