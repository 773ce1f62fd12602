/*
 * Styles the measurement list grid and expands width-and-count runs into its column scroll
 * regions.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace UltraWave_Suite
{
    public partial class MainForm : Form
    {
        #region Measurement List Grid Layout
        /// <summary>
        /// Each run adds Count regions of its Width in order, 232 regions in total.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // Column scroll region widths for the measurement list, in display order
            var regionRuns = new[]
            {
                new { Width = 333, Count = 153 },
                new { Width = 685, Count = 1 },
                new { Width = 333, Count = 14 },
                new { Width = 0, Count = 1 },
                new { Width = 685, Count = 1 },
                new { Width = 333, Count = 25 },
                new { Width = 317, Count = 9 },
                new { Width = 491, Count = 3 },
                new { Width = 317, Count = 13 },
                new { Width = 337, Count = 3 },
                new { Width = 297, Count = 1 },
                new { Width = 337, Count = 8 }
            };

            ugMeasurementList.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            ugMeasurementList.DisplayLayout.CaptionVisible = DefaultableBoolean.False;

            foreach (var run in regionRuns)
            {
                for (int i = 0; i < run.Count; i++)
                {
                    ugMeasurementList.DisplayLayout.ColScrollRegions.Add(new ColScrollRegion(run.Width));
                }
            }
        }
        #endregion
    }
}
