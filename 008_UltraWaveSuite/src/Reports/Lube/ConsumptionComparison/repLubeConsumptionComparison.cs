using CrystalDecisions.CrystalReports.Engine;

namespace UltraWave_Suite.Reports.Lube.ConsumptionComparison
{
    /// <summary>
    /// The lube consumption comparison report (A4): quantity consumed against quantity planned per
    /// measurement point (LubeConsumptionComparisonView).
    /// </summary>
    public class repLubeConsumptionComparison : ReportClass
    {
    }

    /// <summary>The lube consumption comparison report on Letter paper.</summary>
    public class repLubeConsumptionComparison_Letter : ReportClass
    {
    }
}
