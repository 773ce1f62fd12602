using CrystalDecisions.CrystalReports.Engine;

namespace UltraWave_Suite.Reports
{
    /// <summary>
    /// The points-on-alarm report when no point is on alarm: no rows, only the node path and the header parameters.
    /// </summary>
    public class rptAlarmModeCountNone : ReportClass
    {
    }
}
