using System;
using System.Drawing;

namespace UltraWave_Suite.Reports
{
    /// <summary>A graph captured for the report: the picture, its kind and the date of its reading.</summary>
    public class ReportImage
    {
        public Image img_data { get; set; }
        public ReportBusinessLogic.ReportImageTypes img_type { get; set; }
        public DateTime img_date { get; set; }
    }
}
