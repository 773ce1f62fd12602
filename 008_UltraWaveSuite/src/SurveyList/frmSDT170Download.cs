/*
 * Shows the readings held by the connected 170 instrument in a grid and, on Download, stores them
 * against their measurement points before clearing the instrument's readings. The Load handler
 * reads the serial first and reads readings only when a serial was found. Download stays disabled
 * without readings. CurrentStatus tells the opener whether the download completed or failed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.SurveyList.SDT170Log;

namespace UltraWave_Suite.SurveyList
{
    /// <summary>
    /// Download from SDT170 to PC: shows the readings the connected instrument holds and saves
    /// them to their measurement points (a reading already stored is not stored twice), then
    /// empties the instrument's memory.
    /// </summary>
    public class frmSDT170Download : Form
    {
        private readonly UltraLabel lblDevice = new UltraLabel();
        private readonly UltraGrid grdReadings = new UltraGrid();
        private readonly UltraButton cmdDownload = new UltraButton();
        /// <summary>
        /// Starts empty, so the count, the grid and the button state still work when no instrument
        /// answers.
        /// </summary>
        private List<SDT170Device.Reading> _Readings = new List<SDT170Device.Reading>();
        /// <summary>
        /// Null when no instrument answers; otherwise passed to SaveReadings, which stores it as a
        /// number only when it parses as one.
        /// </summary>
        private string _Serial;

        /// <summary>
        /// Stays None when the form is closed without downloading.
        /// </summary>
        public BLShared.UIStatus CurrentStatus { get; private set; } = BLShared.UIStatus.None;

        public frmSDT170Download()
        {
            Text = "Download from SDT170 to PC";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new Size(480, 330);

            lblDevice.SetBounds(10, 10, 460, 20);
            grdReadings.SetBounds(10, 35, 460, 250);
            grdReadings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cmdDownload.Text = "Download";
            cmdDownload.SetBounds(310, 295, 75, 25);
            cmdDownload.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdDownload.Click += cmdDownload_Click;
            UltraButton cmdClose = new UltraButton { Text = "Close", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            cmdClose.SetBounds(395, 295, 75, 25);
            Controls.AddRange(new Control[] { lblDevice, grdReadings, cmdDownload, cmdClose });
            // Escape also clicks Close, whose Cancel result closes the form.
            CancelButton = cmdClose;
            Load += delegate
            {
                _Serial = SDT170Device.ReadSerial();
                if (_Serial != null)
                    _Readings = SDT170Device.ReadReadings();
                lblDevice.Text = _Serial != null ? "SDT170 device no. " + _Serial + ": " + _Readings.Count + " reading(s)" : "No SDT170 device is connected.";
                cmdDownload.Enabled = _Readings.Count > 0;
                grdReadings.DataSource = _Readings;
                // The named columns come from the Reading properties once the list is bound, so
                // the captions are set after DataSource.
                grdReadings.DisplayLayout.Bands[0].Columns["TreeNodeID"].Header.Caption = "Point ID";
                grdReadings.DisplayLayout.Bands[0].Columns["MeasuredDateTime"].Header.Caption = "Measurement date";
                grdReadings.DisplayLayout.Bands[0].Columns["MeasuredDateTime"].Width = 150;
            };
        }

        private void cmdDownload_Click(object sender, EventArgs e)
        {
            int skipped;
            try
            {
                int saved = SDT170Device.SaveReadings(_Readings, _Serial, out skipped);
                // Runs only after SaveReadings returns, so a save that throws leaves the readings
                // file in place for another try; readings of unknown points are cleared as well.
                SDT170Device.ClearReadings();
                CurrentStatus = BLShared.UIStatus.Completted;
                MessageBox.Show("Readings saved: " + saved + (skipped > 0 ? "\nReadings of unknown points: " + skipped : string.Empty), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                // The form stays open after a failure, so the user can press Download again.
                CurrentStatus = BLShared.UIStatus.ErrorOccured;
                Log.Instance.LogMsg("SDT170 download failed: " + ex.Message, Log.Level.Error);
                MessageBox.Show("The download failed: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
