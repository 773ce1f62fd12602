/*
 * A measurement-grid row for an extended reading. It adds the wave file, recording settings, peaks
 * and crest factor to BasicMeasureView as display text, keeping only the length as a nullable
 * number. The lube alarm and grease fields share this row, and LubeExtendMeasureView builds on it.
 */
using System.Drawing;

namespace UltraWave_Suite.Views.Measurement
{
    /// <summary>
    /// Row of an extended reading (with a recorded wave file).
    /// </summary>
    public class ExtMeasureView : BasicMeasureView
    {
        public string WaveFileName { get; set; }
        public string SampleRate { get; set; }
        public string NoOfSamples { get; set; }
        public string BitsPerSample { get; set; }
        public string Sensitivity { get; set; }
        public string ResonantFrequency { get; set; }
        public string MixerFrequency { get; set; }
        public double? LengthInSeconds { get; set; }
        public string MeasuredPeak { get; set; }
        public string MeasuredRealPeak { get; set; }
        public string CrestFactor { get; set; }
        public Image LubeAlarmIcon { get; set; }
        public string LubeAlarmLevelName { get; set; }
        public string GreaseType { get; set; }
        public string NbGreaseShot { get; set; }
        public string GreaseQty { get; set; }
    }
}
