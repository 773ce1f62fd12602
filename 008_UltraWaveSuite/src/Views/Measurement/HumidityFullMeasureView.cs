namespace UltraWave_Suite.Views.Measurement
{
    /// <summary>
    /// Row of a humidity/temperature reading: temperature (prime value), dew point and relative
    /// humidity.
    /// </summary>
    public class HumidityFullMeasureView : BasicMeasureView
    {
        public string DewPointValue { get; set; }
        public string MeasuredRelativeHumidityValue { get; set; }
    }
}
