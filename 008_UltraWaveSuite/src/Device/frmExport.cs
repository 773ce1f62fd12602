/*
 * Builds a dialog that sends the open data folder's tree and the checked survey lists to an
 * instrument. A transfer click runs a fixed sequence. First the instrument's database file is
 * pulled into the DeviceBusinessLogic working file, by scp through a modal TransferForm or by
 * copying from the emulator folder. Export then writes into that file, and the file is pushed back
 * the same way. DeviceDatabasePath picks the remote and emulator file names once, so the read and
 * the write reach the same file. CurrentStatus tells the caller how the dialog ended.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CheckInstall.Base_Classes.XML;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Node;
using UltraWave_Suite.SurveyList;

namespace UltraWave_Suite.Device
{
    /// <summary>
    /// Transfer from PC to device: the chosen survey lists and the tree of the current data folder
    /// are written into the instrument's database (fetched from the instrument, filled by
    /// DeviceBusinessLogic.Export, sent back).
    /// </summary>
    public class frmExport : Form
    {
        private readonly UltraLabel lblIP = new UltraLabel();
        private readonly UltraTextEditor txtIP = new UltraTextEditor();
        private readonly CheckedListBox lstSurveys = new CheckedListBox();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly UltraLabel lblProgress = new UltraLabel();
        private readonly UltraButton cmdExport = new UltraButton();
        private readonly UltraButton cmdClose = new UltraButton();

        /// <summary>
        /// Stays None when the dialog closes without a transfer or when a step returns a failure
        /// message. It becomes Completted only after the whole round trip, and ErrorOccured when an
        /// exception escapes it.
        /// </summary>
        public BLShared.UIStatus CurrentStatus { get; private set; } = BLShared.UIStatus.None;

        public frmExport()
        {
            // The title follows the data folder, not the device that is connected.
            Text = BLShared.IsSDT340DataFolder ? "Transfer from PC to SDT340" : "Transfer from PC to SDT270";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(420, 380);

            lblIP.Text = "Device address";
            lblIP.SetBounds(10, 14, 110, 20);
            txtIP.SetBounds(125, 10, 285, 22);
            UltraLabel lblSurveys = new UltraLabel { Text = "Survey lists to transfer" };
            lblSurveys.SetBounds(10, 42, 400, 20);
            lstSurveys.SetBounds(10, 62, 400, 220);
            lstSurveys.CheckOnClick = true;
            progressBar.SetBounds(10, 290, 400, 18);
            lblProgress.SetBounds(10, 312, 400, 20);
            cmdExport.Text = "Transfer";
            cmdExport.SetBounds(250, 345, 75, 25);
            cmdExport.Click += cmdExport_Click;
            cmdClose.Text = "Close";
            cmdClose.DialogResult = DialogResult.Cancel;
            cmdClose.SetBounds(335, 345, 75, 25);
            Controls.AddRange(new Control[] { lblIP, txtIP, lblSurveys, lstSurveys, progressBar, lblProgress, cmdExport, cmdClose });
            CancelButton = cmdClose;

            // In emulator mode the address box shows a label and cannot be edited, because the
            // export then copies files in the emulator folder and never calls Transfer.
            if (BLShared.SDTDeviceEmulator)
            {
                txtIP.Text = BLShared.SDT340Emulator ? "SDT340 Emulator" : "SDT270 Emulator";
                txtIP.Enabled = false;
            }
            else
            {
                XMLDeviceConnection connection = new XMLDeviceConnection();
                // A saved custom address is used only when LoadSDTDeviceIP returns true and the
                // saved connection is not in USB mode; otherwise the default address of the device
                // family that matches the data folder is used.
                txtIP.Text = connection.LoadSDTDeviceIP() && !connection.usbMode ? connection.CustomIP
                    : GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(BLShared.IsSDT340DataFolder ? GARRALIA.SharedClasses.Enums.DeviceFamilyType.GARRALIA340 : GARRALIA.SharedClasses.Enums.DeviceFamilyType.GARRALIA270);
            }
            // Every list of type Survey_SDT270 is offered and checked at start, so a list the user
            // leaves alone is sent.
            foreach (SurveyList.SurveyList list in new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270).RetriveEntireSurveyList())
                lstSurveys.Items.Add(list, true);
        }

        /// <summary>The instrument's database file for the device type of the data folder.</summary>
        private static string DeviceDatabasePath(out string EmulatorFile)
        {
            // The connected type is kept only when it is known and agrees with the data folder on
            // being DeviceType.SDT340; otherwise the data folder decides. Example: SDT270_mk1
            // connected with a non-340 folder stays mk1 and gives the mk1 file, while SDT340
            // connected with a non-340 folder falls back to SDT270_mk2.
            BLShared.DeviceType type = BLShared.DeviceTypeConnected;
            if (type == BLShared.DeviceType.unknown || (type == BLShared.DeviceType.SDT340) != BLShared.IsSDT340DataFolder)
                type = BLShared.IsSDT340DataFolder ? BLShared.DeviceType.SDT340 : BLShared.DeviceType.SDT270_mk2;
            if (type == BLShared.DeviceType.SDT340)
            {
                EmulatorFile = "sdt280.db";
                return "/mnt/media/card/records/sdt280.db";
            }
            if (type == BLShared.DeviceType.SDT270_mk1)
            {
                EmulatorFile = "predmain.db";
                return "/home/predmain.db";
            }
            EmulatorFile = "predmain_sdt270_mk2.db";
            return "/home/predmain_sdt270_mk2.db";
        }

        private void Progress(int Value, string Text)
        {
            // ProgressBar.Value throws outside Minimum..Maximum (0 and 100 by default), so the
            // value is clamped first; for example 120 shows as 100 and -5 as 0. Refresh repaints
            // the label at once, because the work runs inside the click handler on the UI thread.
            progressBar.Value = Math.Max(0, Math.Min(100, Value));
            lblProgress.Text = Text;
            lblProgress.Refresh();
        }

        private void cmdExport_Click(object sender, EventArgs e)
        {
            // The checked items are read before the database check. With no open data folder the
            // click does nothing and shows no message.
            List<SurveyList.SurveyList> surveys = lstSurveys.CheckedItems.Cast<SurveyList.SurveyList>().ToList();
            if (!BLShared.CurrentDatabaseID.HasValue)
                return;
            Cursor = Cursors.WaitCursor;
            try
            {
                // A new manager is made on each click, so the progress handlers added in
                // ExportToDevice do not pile up over repeated clicks.
                DeviceBusinessLogic deviceManager = new DeviceBusinessLogic(DeviceBusinessLogic.Modes.Export, txtIP.Text);
                string failure = ExportToDevice(deviceManager, surveys);
                // A non-null string names the step that failed. It is shown, the dialog stays open
                // for a retry, and CurrentStatus is left as it was.
                if (failure != null)
                {
                    MessageBox.Show(failure, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                CurrentStatus = BLShared.UIStatus.Completted;
                MessageBox.Show("The transfer is complete." + deviceManager.Statistics, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                // Any exception from the transfer steps is logged and shown; the dialog stays
                // open.
                CurrentStatus = BLShared.UIStatus.ErrorOccured;
                Log.Instance.LogMsg("Export to device failed: " + ex.Message, Log.Level.Error);
                MessageBox.Show("The transfer failed: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads the instrument's database, writes the current data folder's tree and the surveys
        /// into it and sends it back. Returns null when done, else what failed.
        /// </summary>
        private string ExportToDevice(DeviceBusinessLogic deviceManager, List<SurveyList.SurveyList> surveys)
        {
            // A value update keeps the current label text and a text update keeps the current bar
            // value, so each delegate changes only its own half of the display.
            deviceManager.p_ProgressValueDelegate += v => Progress(v, lblProgress.Text);
            deviceManager.p_ProgressStringDelegate += t => Progress(progressBar.Value, t);
            string emulatorFile;
            string remotePath = DeviceDatabasePath(out emulatorFile);

            Progress(5, "Reading the device database");
            // The device database is fetched first because Export fills the instrument's own file
            // rather than a new one. If this read fails, nothing is exported or sent.
            if (BLShared.SDTDeviceEmulator)
                File.Copy(Path.Combine(BLShared.GetDeviceEmulatorPath(), emulatorFile), deviceManager.SQLiteFileName, true);
            else if (!Transfer(false, deviceManager.SQLiteFileName, remotePath))
                return "The device database could not be read. Is the device powered on and connected?";

            // The whole node tree of the open data folder is loaded and handed to Export together
            // with the checked lists.
            DatabaseNode database = new NodeBusinessLogic().RetrieveEntireDatabase(BLShared.CurrentDatabaseID.Value);
            if (!deviceManager.Export(database, surveys, null))
                return "The device database could not be written.";

            Progress(90, "Writing the device database");
            // The filled file goes back to the same remote path or emulator file it was read from.
            if (BLShared.SDTDeviceEmulator)
                File.Copy(deviceManager.SQLiteFileName, Path.Combine(BLShared.GetDeviceEmulatorPath(), emulatorFile), true);
            else if (!Transfer(true, deviceManager.SQLiteFileName, remotePath))
                return "The device database could not be sent to the device.";
            Progress(100, "Transfer completed");
            return null;
        }

        /// <summary>
        /// Each call opens a modal TransferForm for a single scp file, downloading into LocalFile
        /// or uploading from it. It returns p_result once the dialog closes, and the using
        /// declaration disposes the form when the method returns.
        /// </summary>
        private bool Transfer(bool Upload, string LocalFile, string RemoteFile)
        {
            using Synchronisation.TransferForm transferForm = new Synchronisation.TransferForm(txtIP.Text, true);
            if (Upload)
                transferForm.AddUploadScpFile(LocalFile, RemoteFile);
            else
                transferForm.AddDownloadScpFile(LocalFile, RemoteFile);
            transferForm.ShowDialog(this);
            transferForm.ClearFiles();
            return transferForm.p_result;
        }
    }
}
