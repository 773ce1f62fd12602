namespace UltraWave_Suite.Views.Measurement
{
    /// <summary>
    /// Row of a RPM reading.
    /// </summary>
    public class RPMFullMeasureView : BasicMeasureView
    {
    }
}
