using CrystalDecisions.CrystalReports.Engine;

namespace UltraWave_Suite.Reports.AssetCondition
{
    /// <summary>
    /// The asset condition report: the selected nodes, their measurement settings, readings and
    /// graphs (AssetConditionDataSet), with the summary of the assets (AssetSummary) as its first
    /// subreport and the measurement details as its second.
    /// </summary>
    public class AssetConditionParamRep : ReportClass
    {
        public AssetConditionParamRep()
        {
            Subreports.Add(new ReportDocument { Name = "AssetSummary" });
            Subreports.Add(new ReportDocument { Name = "MeasurementDetails" });
        }
    }
}
