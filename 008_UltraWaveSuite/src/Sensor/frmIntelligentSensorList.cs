/*
 * Dialog that lists the intelligent sensor views in a grid and lets the user add or delete one.
 * The constructor lays out the controls, fills the group drop-down with the sensor groups from the
 * business logic and loads the grid. Add asks for a free soft id in the chosen group and saves a
 * new sensor under it. Delete asks for confirmation, then removes the selected sensor through
 * SensorBusinessLogic. After each successful change the grid is reloaded, and IsRefreshNeeded is
 * set only by a successful delete.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using UltraWave_Suite.Views.Sensor;

namespace UltraWave_Suite.Sensor
{
    /// <summary>
    /// Intelligent (user-made) sensors, development licence only: lists them, adds one to a sensor
    /// group (a free soft id of that group) and deletes one with the measurement points that use
    /// it. IsRefreshNeeded tells the caller to rebuild the tree.
    /// </summary>
    public class frmIntelligentSensorList : Form
    {
        private readonly SensorBusinessLogic _SensorManager = new SensorBusinessLogic();
        private readonly UltraGrid grdSensors = new UltraGrid();
        private readonly UltraComboEditor cboGroup = new UltraComboEditor();
        private readonly UltraTextEditor txtName = new UltraTextEditor();
        private readonly UltraTextEditor txtHardID = new UltraTextEditor();
        private readonly UltraButton cmdAdd = new UltraButton();
        private readonly UltraButton cmdDelete = new UltraButton();
        private readonly UltraButton cmdClose = new UltraButton();

        /// <summary>True when a sensor (and so points of the tree) was deleted.</summary>
        public bool IsRefreshNeeded { get; private set; }

        public frmIntelligentSensorList()
        {
            Text = "Intelligent sensors";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new Size(600, 400);

            grdSensors.SetBounds(10, 10, 580, 280);
            // Only the grid stretches with the form; the editing row and buttons stay anchored to
            // the bottom left.
            grdSensors.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            AddLabel("Group", 10, 300);
            cboGroup.SetBounds(90, 298, 200, 22);
            cboGroup.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            AddLabel("Name", 10, 328);
            txtName.SetBounds(90, 326, 200, 22);
            AddLabel("Hard id", 300, 328);
            txtHardID.SetBounds(360, 326, 120, 22);
            cmdAdd.Text = "Add";
            cmdAdd.SetBounds(490, 325, 100, 25);
            cmdAdd.Click += cmdAdd_Click;
            cmdDelete.Text = "Delete";
            cmdDelete.SetBounds(405, 365, 90, 25);
            cmdDelete.Click += cmdDelete_Click;
            cmdClose.Text = "Close";
            // Close only sets the Cancel result, and as CancelButton it also answers Escape.
            cmdClose.DialogResult = DialogResult.Cancel;
            cmdClose.SetBounds(500, 365, 90, 25);
            foreach (Control c in new Control[] { cboGroup, txtName, txtHardID, cmdAdd, cmdDelete, cmdClose })
                c.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Controls.AddRange(new Control[] { grdSensors, cboGroup, txtName, txtHardID, cmdAdd, cmdDelete, cmdClose });
            CancelButton = cmdClose;

            // Groups are added as objects, and cmdAdd reads the chosen group back from the
            // drop-down's Value.
            foreach (SensorGroup group in _SensorManager.RetrieveAllSensorGroups())
                cboGroup.Items.Add(group);
            // With no groups nothing is selected, so Add returns without saving.
            if (cboGroup.Items.Count > 0)
                cboGroup.SelectedIndex = 0;
            FillSensors();
        }

        private void AddLabel(string Text, int X, int Y)
        {
            UltraLabel label = new UltraLabel { Text = Text, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            // Labels sit two pixels below the given position to line up with the text of their
            // editors.
            label.SetBounds(X, Y + 2, 75, 20);
            Controls.Add(label);
        }

        private void FillSensors()
        {
            // The grid is rebound to a fresh list on each call, so added or deleted sensors show.
            grdSensors.DataSource = _SensorManager.RetrieveAllIntelligentSensorViews();
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            SensorGroup group = cboGroup.Value as SensorGroup;
            // A missing group, a group without id or a blank name ends silently; the name is
            // trimmed both here and when saved.
            if (group == null || !group.SensorGroupID.HasValue || txtName.Text.Trim().Length == 0)
                return;
            // An empty soft id means the group has no free id left.
            string softID = _SensorManager.CreateIntellSensorSoftID(group.SensorGroupID.Value);
            if (softID.Length == 0)
            {
                MessageBox.Show("No free sensor id is left in this group.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The new sensor has no id and no parameters; the name box is cleared only after a
            // successful save, and the hard id is kept for the next entry.
            if (_SensorManager.SaveSensor(null, group.SensorGroupID.Value, softID, txtName.Text.Trim(), txtHardID.Text.Trim(), null, null, null, null))
            {
                txtName.Text = string.Empty;
                FillSensors();
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // ListObject is the SensorView bound to the active row; with no active row nothing
            // happens.
            SensorView view = grdSensors.ActiveRow?.ListObject as SensorView;
            if (view == null || !view.SensorID.HasValue)
                return;
            if (MessageBox.Show("Delete the sensor " + view.SensorName + " and every measurement point that uses it?", Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Once set, IsRefreshNeeded stays true even if a later delete fails; the grid reloads
            // in any case.
            if (_SensorManager.DeleteSensor(view.SensorID.Value))
                IsRefreshNeeded = true;
            FillSensors();
        }
    }
}
