/*
 * A resizable form lists operators as OperatorView rows, with Add, Edit and Delete buttons.
 * LoadOperators refills the grid on Load and after each successful save or delete. Add, Edit and a
 * double-click all open one editing dialog built in code. That dialog loads every database plus
 * the operator's attached ones and hands the name, active flag and checked database ids to
 * OperatorBusinessLogic. The dialog closes only when the save reports success.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UltraWave_Suite.Node;
using UltraWave_Suite.Views.Operator;

namespace UltraWave_Suite.Operator
{
    /// <summary>
    /// The operators: who they are, whether they are active, and the databases they measure in.
    /// Adds, edits and deletes them through OperatorBusinessLogic.
    /// </summary>
    public class frmOperatorList : Form
    {
        private readonly OperatorBusinessLogic _OperatorManager = new OperatorBusinessLogic();
        private readonly DataGridView dgvOperators = new DataGridView();
        private readonly Button cmdAdd = new Button();
        private readonly Button cmdEdit = new Button();
        private readonly Button cmdDelete = new Button();
        private readonly Button cmdClose = new Button();

        public frmOperatorList()
        {
            Text = "Operators";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(560, 360);

            dgvOperators.SetBounds(12, 12, 536, 298);
            dgvOperators.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The grid cannot be edited, so changes go through the dialog only.
            dgvOperators.ReadOnly = true;
            dgvOperators.AllowUserToAddRows = false;
            dgvOperators.AllowUserToDeleteRows = false;
            dgvOperators.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvOperators.MultiSelect = false;
            dgvOperators.RowHeadersVisible = false;
            dgvOperators.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            cmdAdd.Text = "Add...";
            cmdEdit.Text = "Edit...";
            cmdDelete.Text = "Delete";
            cmdClose.Text = "Close";
            cmdAdd.SetBounds(12, 322, 80, 26);
            cmdEdit.SetBounds(98, 322, 80, 26);
            cmdDelete.SetBounds(184, 322, 80, 26);
            cmdClose.SetBounds(468, 322, 80, 26);
            foreach (Button b in new[] { cmdAdd, cmdEdit, cmdDelete })
                b.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // Close returns OK, and Escape closes the form through CancelButton.
            cmdClose.DialogResult = DialogResult.OK;
            CancelButton = cmdClose;
            Controls.AddRange(new Control[] { dgvOperators, cmdAdd, cmdEdit, cmdDelete, cmdClose });

            cmdAdd.Click += (s, e) => EditOperator(null);
            // Edit and double-click do nothing when there is no current row.
            cmdEdit.Click += (s, e) => { if (SelectedOperator() != null) EditOperator(SelectedOperator()); };
            dgvOperators.CellDoubleClick += (s, e) => { if (SelectedOperator() != null) EditOperator(SelectedOperator()); };
            cmdDelete.Click += cmdDelete_Click;
            Load += (s, e) => LoadOperators();
        }

        private void LoadOperators()
        {
            // Rebinding replaces the whole list, so after each change the grid shows the stored
            // state.
            dgvOperators.DataSource = _OperatorManager.RetrieveOperatorViews();
            // Columns are generated from OperatorView's properties, so the names used here must
            // match them; renaming is skipped when no OperatorID column exists.
            if (dgvOperators.Columns.Contains("OperatorID"))
            {
                dgvOperators.Columns["OperatorID"].Visible = false;
                // the captions of the operator dialog below
                dgvOperators.Columns["OperatorName"].HeaderText = "Name";
                dgvOperators.Columns["OperatorActive"].HeaderText = "Active";
                dgvOperators.Columns["AttachedDatabases"].HeaderText = "Databases";
            }
        }

        private OperatorView SelectedOperator()
        {
            // CurrentRow is null when the grid is empty, and the cast gives null for anything that
            // is not an OperatorView.
            return dgvOperators.CurrentRow?.DataBoundItem as OperatorView;
        }

        private void EditOperator(OperatorView view)
        {
            // These databases fill the checked list in this order, and the checked indices in the
            // OK handler refer back to that order.
            List<DatabaseNode> databases = new NodeBusinessLogic().RetrieveDatabases();
            List<string> attached = new List<string>();
            // A null view means a new operator. For an edit, the operator is reread with its
            // databases, and their ids are compared as strings with each database's NodeID.
            if (view != null && view.OperatorID.HasValue)
            {
                Operator op = _OperatorManager.RetrieveOperator(view.OperatorID.Value, true);
                if (op?.AttachedDatabases != null)
                    attached = op.AttachedDatabases.Select(d => d.NodeID.ToString()).ToList();
            }

            // using disposes the dialog and its controls once ShowDialog returns.
            using (Form dialog = new Form())
            {
                dialog.Text = view == null ? "New operator" : "Edit operator";
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.MinimizeBox = dialog.MaximizeBox = false;
                dialog.ShowInTaskbar = false;
                dialog.ClientSize = new Size(360, 300);
                // MaxLength 100 matches op_name's varchar(100).
                TextBox txtName = new TextBox() { Text = view?.OperatorName ?? string.Empty, MaxLength = 100 };
                txtName.SetBounds(90, 12, 258, 22);
                CheckBox chkActive = new CheckBox() { Text = "Active", Checked = view?.OperatorActive ?? true, AutoSize = true, Location = new Point(90, 40) };
                CheckedListBox clbDatabases = new CheckedListBox() { CheckOnClick = true };
                clbDatabases.SetBounds(90, 66, 258, 184);
                foreach (DatabaseNode db in databases)
                    clbDatabases.Items.Add(db.NodeName, attached.Contains(db.NodeID.ToString()));
                Button ok = new Button() { Text = "OK" };
                ok.SetBounds(182, 262, 80, 26);
                Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
                cancel.SetBounds(268, 262, 80, 26);
                dialog.Controls.Add(new Label() { Text = "Name:", Location = new Point(12, 15), AutoSize = true });
                dialog.Controls.Add(new Label() { Text = "Databases:", Location = new Point(12, 66), AutoSize = true });
                dialog.Controls.AddRange(new Control[] { txtName, chkActive, clbDatabases, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                ok.Click += (s, e) =>
                {
                    // CheckedIndices map back into databases because the items were added in the
                    // same order. For example, checking the first and third items sends the
                    // NodeIDs of databases[0] and databases[2].
                    List<string> ids = clbDatabases.CheckedIndices.Cast<int>().Select(i => databases[i].NodeID.ToString()).ToList();
                    // The name is trimmed before saving. When the business layer returns false,
                    // the dialog stays open with the entered values.
                    bool saved = view == null
                        ? _OperatorManager.SaveOperator(txtName.Text.Trim(), chkActive.Checked, ids)
                        : _OperatorManager.UpdateOperator(view.OperatorID.Value, txtName.Text.Trim(), chkActive.Checked, ids);
                    if (saved)
                        dialog.DialogResult = DialogResult.OK;
                };
                // Only a successful save reloads the grid; Cancel leaves it unchanged.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    LoadOperators();
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            OperatorView view = SelectedOperator();
            if (view == null || !view.OperatorID.HasValue)
                return;
            // When the delete reports false, the grid is not reloaded.
            if (_OperatorManager.DeleteOperator(view.OperatorID.Value))
                LoadOperators();
        }
    }
}
