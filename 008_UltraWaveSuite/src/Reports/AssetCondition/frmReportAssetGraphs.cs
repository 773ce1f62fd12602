/*
 * Shows a modal window of report graphs for one node. ShowGraph fetches the node's report images
 * and tags each with its image type, and AddTileImage wraps each image in a PictureBox on its own
 * captioned tile before the form is shown with the given owner.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace UltraWave_Suite.Reports.AssetCondition
{
    public partial class frmReportAssetGraphs : Form
    {
        public frmReportAssetGraphs()
        {
            InitializeComponent();
        }

        public void ShowGraph(Control parent, int _NodeID)
        {
            ReportBusinessLogic reportLogic = new ReportBusinessLogic();
            List<ReportImage> reportImages = reportLogic.GetReportGraph(_NodeID);
            foreach (ReportImage reportImage in reportImages)
            {
                // AddTileImage reads the caption type back from Tag, so the tag must be set before
                // the call.
                reportImage.img_data.Tag = reportImage.img_type;
                AddTileImage(reportImage.img_data);
            }

            this.ShowDialog(parent);
        }

        /// <summary>
        /// Tag is unboxed straight to ReportImageTypes, so it must hold that enum value or its
        /// underlying type; types without a case get an empty caption. Tiles are only added and
        /// never cleared, so calling ShowGraph twice on one form shows both sets.
        /// </summary>
        private void AddTileImage(Image image)
        {
            Infragistics.Win.Misc.UltraTile _Tile = new Infragistics.Win.Misc.UltraTile();
            switch ((ReportBusinessLogic.ReportImageTypes)image.Tag)
            {
                case ReportBusinessLogic.ReportImageTypes.StaticTrend:
                    _Tile.Caption = "Static Trend";
                    break;
                case ReportBusinessLogic.ReportImageTypes.US_Spectrum:
                    _Tile.Caption = "FFT";
                    break;
                case ReportBusinessLogic.ReportImageTypes.TWF:
                    _Tile.Caption = "Time Domain";
                    break;
                case ReportBusinessLogic.ReportImageTypes.BaseLine:
                    _Tile.Caption = "Initial/Base Line";
                    break;
                case ReportBusinessLogic.ReportImageTypes.ProcessStatistic:
                    _Tile.Caption = "Process Statistic";
                    break;
                default:
                    _Tile.Caption = string.Empty;
                    break;
            }

            PictureBox _PictureBox = new PictureBox();
            _PictureBox.Image = image;

            _Tile.Control = _PictureBox;
            ultraTilePanel.Tiles.Add(_Tile);
        }
    }
}
