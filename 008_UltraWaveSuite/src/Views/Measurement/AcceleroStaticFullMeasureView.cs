namespace UltraWave_Suite.Views.Measurement
{
    /// <summary>
    /// Row of a static accelerometer reading (values already converted to the display unit).
    /// </summary>
    public class AcceleroStaticFullMeasureView : BasicMeasureView
    {
        public string MeasuredRealPeak { get; set; }
        public string CrestFactor { get; set; }
        public string Speed { get; set; }
        public double? Sensitivity { get; set; }
        public int? ResonantFrequency { get; set; }
        public int? MixerFrequency { get; set; }
        public int? Recordtime { get; set; }
        public int? Samplerate { get; set; }
    }
}
