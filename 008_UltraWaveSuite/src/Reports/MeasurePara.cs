/*
 * Lists the measurement readings of the open data folder in the listing grid, newest first, and
 * can limit them to a range of days. RetrieveRows collects the node id of each category of the
 * folder that has one and fetches the readings of those nodes sorted by mes_datetime. When the
 * From box is ticked, it keeps only the readings whose date falls within the two pickers. The Show
 * button asks the base listing to reload, so a changed range takes effect only after Show is
 * pressed.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.Reports
{
    /// <summary>
    /// Measurement details report: every reading of the data folder's measurement points
    /// (MeasureDetailsBusinessLogic), newest first, optionally limited to a date range.
    /// </summary>
    public class MeasurePara : Listings.ListingForm
    {
        /// <summary>
        /// When ticked, RetrieveRows filters by the two date pickers; left unticked, the pickers
        /// have no effect.
        /// </summary>
        private readonly UltraCheckEditor chkDateRange = new UltraCheckEditor();
        private readonly UltraDateTimeEditor dtpFrom = new UltraDateTimeEditor();
        private readonly UltraDateTimeEditor dtpTo = new UltraDateTimeEditor();

        public MeasurePara() : base("Measurement details")
        {
            chkDateRange.Text = "From";
            chkDateRange.SetBounds(10, 12, 60, 20);
            dtpFrom.SetBounds(75, 10, 120, 22);
            // The default range starts one month before today.
            dtpFrom.Value = DateTime.Today.AddMonths(-1);
            UltraLabel lblTo = new UltraLabel { Text = "to" };
            lblTo.SetBounds(205, 14, 20, 20);
            dtpTo.SetBounds(230, 10, 120, 22);
            dtpTo.Value = DateTime.Today;
            UltraButton cmdShow = new UltraButton { Text = "Show" };
            cmdShow.SetBounds(360, 9, 75, 25);
            cmdShow.Click += delegate { ReloadRows(); };
            // The grid is moved down and shortened to leave room for the row of filter controls
            // above it.
            grdList.Top = 42;
            grdList.Height -= 32;
            Controls.AddRange(new Control[] { chkDateRange, dtpFrom, lblTo, dtpTo, cmdShow });
        }

        protected override IList RetrieveRows()
        {
            // Without an open data folder there is nothing to list, so an empty list is returned
            // rather than null.
            if (!BLShared.CurrentDatabaseID.HasValue)
                return new ArrayList();
            // Categories without a node id are skipped, and the ids are turned into strings, the
            // form GetMeasurementList takes.
            var categoryIDs = new NodeBusinessLogic().RetrieveAllCategories(BLShared.CurrentDatabaseID.Value)
                .Where(c => c.NodeID.HasValue).Select(c => c.NodeID.Value.ToString()).ToList();
            // The order clause is passed as text for the query, so rows come back newest first and
            // the date filter below keeps that order.
            var rows = MeasureDetailsBusinessLogic.GetMeasurementList(categoryIDs, " order by mes_datetime desc");
            if (chkDateRange.Checked)
            {
                // The upper bound is midnight after the To day, compared with <, so all of that
                // day is included: From and To on the same day give a 24-hour window.
                DateTime from = dtpFrom.DateTime.Date, to = dtpTo.DateTime.Date.AddDays(1);
                // MeasureDate is text, parsed with the PC culture on each comparison; a value that
                // does not parse throws.
                rows = rows.Where(r => DateTime.Parse(r.MeasureDate, BLShared.PCCulture) >= from && DateTime.Parse(r.MeasureDate, BLShared.PCCulture) < to).ToList();
            }
            return rows;
        }
    }
}
