/*
 * Lets the user pick a saved instrument database file and import its readings into the open data
 * folder. The import click copies the chosen file over the working file of a DeviceBusinessLogic
 * in Import mode and runs Import, with progress wired to the bar and label. On success it sets
 * IsChanged, hands the imported list to interval compliance and closes. A false result from
 * Import, or an exception, leaves the dialog open with a message.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Device;

namespace UltraWave_Suite
{
    /// <summary>
    /// Tools / Import DataManager data: imports the readings of an instrument database saved by
    /// DataManager (SDT270 database file; the menu is one of the 2xx data folders) into the current
    /// data folder, the same way a download from the device does (DeviceBusinessLogic.Import). IsChanged tells the caller to reload.
    /// </summary>
    public class frmImportDMData : Form
    {
        private readonly UltraTextEditor txtFile = new UltraTextEditor();
        private readonly UltraButton cmdBrowse = new UltraButton();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly UltraLabel lblProgress = new UltraLabel();
        private readonly UltraButton cmdImport = new UltraButton();
        private readonly UltraButton cmdClose = new UltraButton();

        /// <summary>True once readings were imported.</summary>
        public bool IsChanged { get; private set; }

        public frmImportDMData()
        {
            Text = "Import DataManager data";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(440, 150);

            UltraLabel lblFile = new UltraLabel { Text = "Database file" };
            lblFile.SetBounds(10, 14, 90, 20);
            txtFile.SetBounds(100, 10, 250, 22);
            cmdBrowse.Text = "...";
            cmdBrowse.SetBounds(355, 9, 75, 24);
            cmdBrowse.Click += cmdBrowse_Click;
            progressBar.SetBounds(10, 45, 420, 18);
            lblProgress.SetBounds(10, 68, 420, 20);
            cmdImport.Text = "Import";
            cmdImport.SetBounds(270, 112, 75, 25);
            cmdImport.Click += cmdImport_Click;
            cmdClose.Text = "Close";
            cmdClose.DialogResult = DialogResult.Cancel;
            cmdClose.SetBounds(355, 112, 75, 25);
            Controls.AddRange(new Control[] { lblFile, txtFile, cmdBrowse, progressBar, lblProgress, cmdImport, cmdClose });
            // Escape goes through cmdClose, whose Cancel result ends the dialog without importing.
            CancelButton = cmdClose;
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            // The .db filter is listed first and so is the default; cancelling the file dialog
            // leaves the path box unchanged.
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Database files (*.db)|*.db|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtFile.Text = dialog.FileName;
            }
        }

        private void cmdImport_Click(object sender, EventArgs e)
        {
            // File.Exists is also false for an empty or malformed path, so an empty box gets this
            // same warning.
            if (!File.Exists(txtFile.Text))
            {
                MessageBox.Show("Choose the database file to import.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                DeviceBusinessLogic deviceManager = new DeviceBusinessLogic(DeviceBusinessLogic.Modes.Import, txtFile.Text);
                // The value is clamped to 0..100, the bar's default range, so an out-of-range
                // progress value cannot throw from the setter.
                deviceManager.p_ProgressValueDelegate += v => progressBar.Value = Math.Max(0, Math.Min(100, v));
                deviceManager.p_ProgressStringDelegate += t => { lblProgress.Text = t; lblProgress.Refresh(); };
                // Overwrite is on, so a working file left from an earlier import is replaced. The
                // same copy-into-SQLiteFileName step comes before the manager's work in the export
                // dialog too.
                File.Copy(txtFile.Text, deviceManager.SQLiteFileName, true);
                // Only a true result counts as an import; false is reported with a message asking
                // the user to open a data folder first.
                if (deviceManager.Import(string.Empty, string.Empty))
                {
                    // Set before the following calls, so it is already true if one of them throws.
                    IsChanged = true;
                    TimeManagement.IntervalComplianceBusinessLogic.OnRestoreMeasurements(deviceManager.ImportList);
                    MessageBox.Show("The import is complete." + deviceManager.Statistics, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }
                else
                {
                    MessageBox.Show("Nothing was imported: open a data folder first.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and shown, and the dialog stays open so the user can pick
                // another file.
                Log.Instance.LogMsg("DataManager import failed: " + ex.Message, Log.Level.Error);
                MessageBox.Show("The import failed: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
