namespace UltraWave_Suite.Sensor
{
    /// <summary>
    /// One row of the SDT340 sensor settings table (SensorsParameters340BusinessLogic). A null
    /// numeric field means the sensor has no such setting. Rows that don't say otherwise are active.
    /// </summary>
    public class SensorsParameters340
    {
        public string SensorHardId { get; set; }
        public string SoftId { get; set; }
        public int SoftIdType { get; set; }
        public int? SampleRate { get; set; }
        public int? Filter { get; set; }
        public int? Mixer { get; set; }
        public int? RawFilter { get; set; }
        public int? MaxRecordTime { get; set; }
        public int? FilterDisplay { get; set; }
        public string ConfigName { get; set; }
        public bool Active { get; set; } = true;
    }
}
