/*
 * Sends the survey lists the user ticks to the connected instrument, then records each list and
 * each point sent in an upload log keyed by the device serial. The Load handler reads the serial
 * and fills the checklist before any upload can run, and the upload handler uses that serial for
 * every log row. ShowReport does not depend on the dialog's state: it reads that log back for a
 * given serial and shows it in a modeless report viewer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.Misc;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Reports;
using UltraWave_Suite.SurveyList.SDT170Log;

namespace UltraWave_Suite.SurveyList
{
    /// <summary>
    /// Upload from PC to SDT170: sends the chosen SDT170 survey lists to the connected instrument
    /// and logs each point sent. ShowReport shows what was sent to one instrument.
    /// </summary>
    public class frmSDT170Upload : Form
    {
        private readonly UltraLabel lblDevice = new UltraLabel();
        private readonly CheckedListBox lstSurveys = new CheckedListBox();
        private readonly UltraButton cmdUpload = new UltraButton();
        /// <summary>
        /// Serial read once when the form loads. Null means no instrument answered, and the Upload
        /// button then stays disabled.
        /// </summary>
        private string _Serial;

        /// <summary>
        /// Stays None until an upload is tried. It becomes Completted after a successful send and
        /// log, or ErrorOccured when either step throws.
        /// </summary>
        public BLShared.UIStatus CurrentStatus { get; private set; } = BLShared.UIStatus.None;

        public frmSDT170Upload()
        {
            Text = "Upload from PC to SDT170";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(380, 330);

            lblDevice.SetBounds(10, 10, 360, 20);
            lstSurveys.SetBounds(10, 35, 360, 250);
            lstSurveys.CheckOnClick = true;
            cmdUpload.Text = "Upload";
            cmdUpload.SetBounds(210, 295, 75, 25);
            cmdUpload.Click += cmdUpload_Click;
            UltraButton cmdClose = new UltraButton { Text = "Close", DialogResult = DialogResult.Cancel };
            cmdClose.SetBounds(295, 295, 75, 25);
            Controls.AddRange(new Control[] { lblDevice, lstSurveys, cmdUpload, cmdClose });
            CancelButton = cmdClose;
            Load += frmSDT170Upload_Load;
        }

        private void frmSDT170Upload_Load(object sender, EventArgs e)
        {
            _Serial = SDT170Device.ReadSerial();
            lblDevice.Text = _Serial != null ? "SDT170 device no. " + _Serial : "No SDT170 device is connected.";
            cmdUpload.Enabled = _Serial != null;
            // Every list of the 170 type is added unticked. The items are the SurveyList objects
            // themselves, so the upload handler can cast the ticked ones back.
            foreach (SurveyList list in new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170).RetriveEntireSurveyList())
                lstSurveys.Items.Add(list, false);
        }

        private void cmdUpload_Click(object sender, EventArgs e)
        {
            List<SurveyList> lists = lstSurveys.CheckedItems.Cast<SurveyList>().ToList();
            // With nothing ticked the click does nothing and the dialog stays open.
            if (lists.Count == 0)
                return;
            try
            {
                // The device write comes before any logging, so a throw here writes no log row for
                // this attempt.
                SDT170Device.WriteRoutes(lists);
                SDT170UploadLog log = new SDT170UploadLog();
                // Lists without an id are still sent but get no log rows. Each logged list gets
                // one row with a null item id that stands for the list itself, then one row per
                // point that has an id. For example, a list of three points gives four rows.
                foreach (SurveyList list in lists.Where(l => l.SurverListID.HasValue))
                {
                    log.Save(_Serial, list.SurverListID.Value, null);
                    foreach (SurveyListItem item in list.SurveyListItems.Where(i => i.SurveyListItemID.HasValue))
                        log.Save(_Serial, list.SurverListID.Value, item.SurveyListItemID);
                }
                CurrentStatus = BLShared.UIStatus.Completted;
                MessageBox.Show(lists.Count + " survey list(s) sent to the SDT170.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                CurrentStatus = BLShared.UIStatus.ErrorOccured;
                Log.Instance.LogMsg("SDT170 upload failed: " + ex.Message, Log.Level.Error);
                MessageBox.Show("The upload failed: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>Shows the report of the lists and points sent to the instrument with that serial.</summary>
        public void ShowReport(int DeviceSerial)
        {
            ReportDocument report = new ReportDocument();
            // The serial is passed as text because the log is queried by the string form of the
            // serial.
            report.SetDataSource(new SDT170UploadLog().Retrieve(DeviceSerial.ToString()));
            report.SetParameterValue("CompanyName", "GARRALIA");
            report.SetParameterValue("reptitle", "Uploads to SDT170 device no. " + DeviceSerial);
            report.SetParameterValue("UserName", BLShared.CurrentUser != null ? BLShared.CurrentUser.UserName : string.Empty);
            // The print date uses the short date pattern of the PC culture.
            report.SetParameterValue("PrintDate", string.Format(BLShared.PCCulture, "{0:d}", DateTime.Now));
            frmReportViewer viewer = new frmReportViewer();
            viewer.ReportViewer.ReportSource = report;
            // Shown modeless, so the caller carries on while the report is open.
            viewer.Show();
        }
    }
}
