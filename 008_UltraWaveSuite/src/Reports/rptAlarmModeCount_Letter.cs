using CrystalDecisions.CrystalReports.Engine;

namespace UltraWave_Suite.Reports
{
    /// <summary>
    /// The points-on-alarm report on Letter paper: the same rows and parameters as rptAlarmModeCount.
    /// </summary>
    public class rptAlarmModeCount_Letter : ReportClass
    {
    }
}
