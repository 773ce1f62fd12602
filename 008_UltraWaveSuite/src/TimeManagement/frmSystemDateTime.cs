/*
 * Dialog that chooses between the real clock and a debug date for SystemDateTime, then saves the
 * start configuration. The check box switches the debug flag at once, and Ok applies the picked
 * date only while the box is unchecked.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using Gigasoft;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Node;
using UltraWave_Suite.Narration;
using UltraWave_Suite.Views;
using UltraWave_Suite.Views.TreeView;
using Npgsql;

namespace UltraWave_Suite.TimeManagement {
    public partial class frmSystemDateTime : Form {
        public frmSystemDateTime() {
            InitializeComponent();
            // Mono's drop-down calendar draws no day whose text is taller than its cell: a size that fits
            picker.CalendarFont = new System.Drawing.Font(picker.Font.FontFamily, 8f);
            this.TopMost = true;

            // Setting Checked raises CheckedChanged only when the value actually changes, so the
            // handler is called directly to sync the flag and picker in every case.
            this.UseSystemDateBtn.Checked = !SystemDateTime.UseDebugSystemDateTime;
            UseSystemDateBtn_CheckedChanged(this.UseSystemDateBtn, EventArgs.Empty);
        }

        /// <summary>
        /// Errors are shown in a message box, and the form closes whether or not saving worked.
        /// </summary>
        private void ApplyBtn_Click(object sender, EventArgs e) {
            try {
                if (!this.UseSystemDateBtn.Checked)
                    SystemDateTime.SetSystemDateTime(this.picker.Value);

                BLShared.SaveStartConfiguration();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            } finally {
                this.Close();
            }
        }

        private void UseSystemDateBtn_CheckedChanged(object sender, EventArgs e) {

            // Takes effect immediately, before Ok, and stays in effect if the form is closed some
            // other way.
            SystemDateTime.UseDebugSystemDateTime = !this.UseSystemDateBtn.Checked;

            // When checked, the picker shows the real current time and is disabled. When
            // unchecked, it shows SystemDateTime.Now and can be edited.
            if (this.UseSystemDateBtn.Checked) {
                this.picker.Value = DateTime.Now;
                picker.Enabled = false;
            } else {
                this.picker.Value = SystemDateTime.Now;
                picker.Enabled = true;
            }
        }
    }
}
