// Stand-in for the chart library's series data appearance base and its chart component
// interface, as part 002 (XYZSeriesDataAppearance) derives from them.
namespace Infragistics.UltraChart.Shared
{
    /// <summary>The chart that owns a series' data appearance.</summary>
    public interface IChartComponent
    {
    }
}

namespace Infragistics.UltraChart.Data.Series
{
    using Infragistics.UltraChart.Shared;

    /// <summary>Base of a series' data description: keeps the chart it belongs to (null when none).</summary>
    public abstract class SeriesDataAppearance
    {
        protected SeriesDataAppearance(IChartComponent chartComponent)
        {
            ChartComponent = chartComponent;
        }

        public IChartComponent ChartComponent { get; }
    }
}
