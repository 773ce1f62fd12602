using CrystalDecisions.CrystalReports.Engine;

namespace UltraWave_Suite.Reports.Lube.ThingsYouNeed
{
    /// <summary>The things-you-need report (A4): the tools (NeededTools) and lubricants (NeededLubricants) of a route.</summary>
    public class NeededToolsReport : ReportClass
    {
    }

    /// <summary>The things-you-need report on Letter paper.</summary>
    public class ThingsNeededCrystalRep : ReportClass
    {
    }
}
