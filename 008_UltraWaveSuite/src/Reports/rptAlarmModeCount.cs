using CrystalDecisions.CrystalReports.Engine;

namespace UltraWave_Suite.Reports
{
    /// <summary>
    /// The points-on-alarm report (A4): one row per broken threshold of each category (Listings.AlarmModeCountList), with the parameters the points-on-alarm form sets.
    /// </summary>
    public class rptAlarmModeCount : ReportClass
    {
    }
}
