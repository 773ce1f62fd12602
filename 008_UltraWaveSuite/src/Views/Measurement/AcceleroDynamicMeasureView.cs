/*
 * A measurement-grid row for a dynamic accelerometer reading: the BasicMeasureView row plus its
 * wave file and recording settings. The recording settings are nullable numbers, so a row may
 * leave any of them empty, while peak, crest factor and speed are held as text.
 */
namespace UltraWave_Suite.Views.Measurement
{
    /// <summary>
    /// Row of a dynamic accelerometer reading (with a recorded wave file).
    /// </summary>
    public class AcceleroDynamicMeasureView : BasicMeasureView
    {
        public string WaveFileName { get; set; }
        public int? SampleRate { get; set; }
        public int? NoOfSamples { get; set; }
        public int? BitsPerSample { get; set; }
        public double? Sensitivity { get; set; }
        public int? ResonantFrequency { get; set; }
        public int? MixerFrequency { get; set; }
        public double? LengthInSeconds { get; set; }
        public string MeasuredRealPeak { get; set; }
        public string CrestFactor { get; set; }
        public string Speed { get; set; }
    }
}
