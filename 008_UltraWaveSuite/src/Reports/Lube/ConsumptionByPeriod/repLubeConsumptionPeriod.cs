using CrystalDecisions.CrystalReports.Engine;

namespace UltraWave_Suite.Reports.Lube.ConsumptionByPeriod
{
    /// <summary>
    /// The lube consumption by period report (A4): one row per grease type with the quantity
    /// consumed (LubeConsumption), with the parameters FrmLubeConsumptionPeriod sets.
    /// </summary>
    public class repLubeConsumptionPeriod : ReportClass
    {
    }

    /// <summary>The lube consumption by period report on Letter paper.</summary>
    public class repLubeConsumptionPeriod_Letter : ReportClass
    {
    }
}
