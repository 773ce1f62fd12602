namespace UltraWave_Suite.Views.Measurement
{
    /// <summary>
    /// Row of an extended lubrication reading. IntermediateReadingStep counts the readings of a
    /// greasing run (null outside a run).
    /// </summary>
    public class LubeExtendMeasureView : ExtMeasureView
    {
        public int? IntermediateReadingStep { get; set; }
    }
}
