namespace UltraWave_Suite.Views.Measurement
{
    /// <summary>
    /// Row of a basic (static) reading with peak values and the recording settings.
    /// </summary>
    public class BasicFullMeasureView : BasicMeasureView
    {
        public string MeasuredPeak { get; set; }
        public string MeasuredRealPeak { get; set; }
        public string CrestFactor { get; set; }
        public string Sensitivity { get; set; }
        public string ResonantFrequency { get; set; }
        public string MixerFrequency { get; set; }
        public string Recordtime { get; set; }
        public string Samplerate { get; set; }
    }
}
