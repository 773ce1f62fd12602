using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Node;
using UltraWave_Suite.Reports;

namespace UltraWave_Suite.Listings
{
    /// <summary>
    /// Base of the listing reports (node list, alarms, missed measurements): the rows in a grid,
    /// Report opens them in the report viewer with the data folder, user and date.
    /// </summary>
    public abstract class ListingForm : Form
    {
        protected readonly UltraGrid grdList = new UltraGrid();
        private readonly UltraButton cmdReport = new UltraButton();
        private readonly UltraButton cmdClose = new UltraButton();
        private IList _Rows;
        private readonly ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Reports.ReportStrings", Assembly.GetExecutingAssembly());

        protected ListingForm(string Title)
        {
            Text = Title;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new Size(640, 420);
            Icon = Properties.Resources.GARRALIAIcon;
            grdList.SetBounds(10, 10, 620, 365);
            grdList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cmdReport.Text = "Report";
            cmdReport.SetBounds(470, 385, 75, 25);
            cmdReport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdReport.Click += cmdReport_Click;
            cmdClose.Text = "Close";
            cmdClose.DialogResult = DialogResult.Cancel;
            cmdClose.SetBounds(555, 385, 75, 25);
            cmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.AddRange(new Control[] { grdList, cmdReport, cmdClose });
            CancelButton = cmdClose;
            Load += delegate { ReloadRows(); };
        }

        /// <summary>Reads the rows again and shows them.</summary>
        protected void ReloadRows()
        {
            _Rows = RetrieveRows();
            grdList.DataSource = _Rows;
            // Each field is headed by its caption in ReportStrings; a field without one (internal
            // ids, fields the listings leave empty) stays hidden.
            foreach (UltraGridBand band in grdList.DisplayLayout.Bands)
                foreach (UltraGridColumn column in band.Columns)
                {
                    string caption = _ResManager.GetString("grdList_ColHdr_" + column.Key, BLShared.CurrentUICulture);
                    column.Header.Caption = caption;
                    column.Hidden = caption == null;
                }
        }

        /// <summary>The rows of the listing.</summary>
        protected abstract IList RetrieveRows();

        private void cmdReport_Click(object sender, EventArgs e)
        {
            DatabaseNode database = BLShared.CurrentDatabaseID.HasValue ? new NodeBusinessLogic().RetrieveDatabase(BLShared.CurrentDatabaseID.Value) : null;
            ReportClass report = new ReportClass();
            report.SetDataSource(_Rows);
            report.SetParameterValue("CompanyName", "GARRALIA");
            report.SetParameterValue("reptitle", Text);
            report.SetParameterValue("dbname", database != null ? database.NodeName : string.Empty);
            frmReportViewer.ShowReport(report);
        }
    }
}
