namespace UltraWave_Suite.Views.Measurement
{
    /// <summary>
    /// Row of a MFL reading.
    /// </summary>
    public class MFLFullMeasureView : BasicMeasureView
    {
    }
}
