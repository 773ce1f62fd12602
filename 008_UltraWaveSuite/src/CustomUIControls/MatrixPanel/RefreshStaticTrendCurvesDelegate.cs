namespace UltraWave_Suite.CustomUIControls.MatrixPanel
{
    /// <summary>
    /// Asks the static trend panels to redraw their curves, for one indicator or (null) all.
    /// </summary>
    public delegate void RefreshStaticTrendCurvesDelegate(Alarm.AlarmBusinessLogic.FieldsOnTrigger? indicator);
}
