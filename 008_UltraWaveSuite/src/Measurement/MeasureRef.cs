namespace UltraWave_Suite.Measurement
{
    /// <summary>
    /// A reference reading of a measurement point (the base of its relative alarms).
    /// </summary>
    public class MeasureRef
    {
        public int ReferenceId { get; set; }
        public int RefId { get { return ReferenceId; } }
        public int? MeasureNodeId { get; set; }
        public int? MeasureId { get; set; }
        public double? ReferenceValue { get; set; }
        /// <summary>Soft id of the sensor the reference reading was taken with.</summary>
        public string SoftId { get; set; }
    }
}
