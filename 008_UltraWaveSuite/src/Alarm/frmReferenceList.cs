/*
 * Shows the reference readings in a read-only grid and returns the one the user picks. OK, Enter
 * or a double-click on a data row all go through Choose, which copies the row's ID and displayed
 * value into the public properties, sets the status to Completted and closes the dialog with OK.
 * Cancel or Escape sets UserCanceled. Closing with the window's close box leaves the status at
 * None.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Views.Alarm;

namespace UltraWave_Suite.Alarm
{
    /// <summary>
    /// Picks one of the readings marked as reference for a relative alarm. After OK (a row
    /// chosen) the status is Completted and ReferenceID / ReferenceValue hold the choice.
    /// </summary>
    public class frmReferenceList : Form
    {
        private readonly DataGridView grdReferences = new DataGridView();
        private BLShared.UIStatus _CurrentStatus = BLShared.UIStatus.None;

        public frmReferenceList(List<AlarmReferenceView> References)
        {
            Text = "Reference values";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(480, 300);
            grdReferences.SetBounds(10, 10, 460, 245);
            grdReferences.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdReferences.ReadOnly = true;
            grdReferences.AllowUserToAddRows = false;
            grdReferences.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdReferences.MultiSelect = false;
            grdReferences.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grdReferences.DataSource = References;
            // The grid makes its columns from the list's properties only when binding completes,
            // so the ID column can be hidden only then; the Contains check avoids a missing-column
            // error.
            grdReferences.DataBindingComplete += delegate
            {
                if (grdReferences.Columns.Contains("ReferenceID"))
                    grdReferences.Columns["ReferenceID"].Visible = false;
            };

            // OK has no DialogResult of its own, so the dialog closes only when Choose sets one;
            // with no row selected it stays open.
            Button btnOk = new Button { Text = "OK", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnOk.SetBounds(314, 265, 75, 25);
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnCancel.SetBounds(395, 265, 75, 25);

            btnOk.Click += delegate { Choose(); };
            // A double-click on the column header gives RowIndex -1, so only data rows choose.
            grdReferences.CellDoubleClick += delegate (object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) Choose(); };
            btnCancel.Click += delegate { _CurrentStatus = BLShared.UIStatus.UserCanceled; };

            Controls.AddRange(new Control[] { grdReferences, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>Takes the selected reading; nothing happens while no row is selected.</summary>
        private void Choose()
        {
            // CurrentRow is null when the list is empty.
            if (grdReferences.CurrentRow == null)
                return;
            AlarmReferenceView view = grdReferences.CurrentRow.DataBoundItem as AlarmReferenceView;
            if (view == null)
                return;
            ReferenceID = view.ReferenceID;
            ReferenceValue = view.ReferenceValue;
            _CurrentStatus = BLShared.UIStatus.Completted;
            DialogResult = DialogResult.OK;
        }

        public BLShared.UIStatus GetCurrentStatus
        {
            get { return _CurrentStatus; }
        }

        /// <summary>
        /// Stays null unless Choose ran, so callers should check the status first.
        /// </summary>
        public int? ReferenceID { get; private set; }

        /// <summary>The value as shown (current culture, display units).</summary>
        public string ReferenceValue { get; private set; } = string.Empty;
    }
}
