namespace UltraWave_Suite.Views.Measurement
{
    /// <summary>
    /// Row of a temperature reading, with the emissivity used.
    /// </summary>
    public class TemperatureFullMeasureView : BasicMeasureView
    {
        public string Emissivity { get; set; }
    }
}
