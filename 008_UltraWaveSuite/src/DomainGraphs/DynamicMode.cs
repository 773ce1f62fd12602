namespace UltraWave_Suite.DomainGraphs
{
    /// <summary>
    /// What a dynamic graph shows: the wave itself or its spectrum.
    /// </summary>
    public enum DynamicMode
    {
        TimeDomain = 0,
        FrequencyDomain = 1
    }
}
