namespace UltraWave_Suite.SystemConfig
{
    /// <summary>
    /// The graph settings dialog applies its settings while it is open (graph panels redraw).
    /// </summary>
    public delegate void ApplyGraphSetting(frmGraphSettings frm);

    /// <summary>
    /// The basic trending defaults dialog applies its settings while it is open.
    /// </summary>
    public delegate void ApplyBasicTrendingGraphSetting(frmBasicTrendingDefaults frm);
}
