/*
 * Builds a user administration window entirely in code: a details list of the login users with
 * Add, Edit, Delete and Close buttons. LoadUsers fills the list from
 * _UserManager.RetrieveAllLoginUsers(false), storing each LoginUser in its item's Tag, and
 * SelectedUser reads it back from there. Add, Edit and activating an item open EditUser's modal
 * dialog, which saves through the same manager and reloads the list on OK. A successful delete
 * reloads the list as well.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace UltraWave_Suite.Login
{
    /// <summary>
    /// The login users (the built-in system user is not listed): adds, edits and deletes them
    /// with their rights through LoginUserManager.
    /// </summary>
    public class frmUsersList : Form
    {
        private readonly LoginUserManager _UserManager = new LoginUserManager();
        private readonly ListView lvUsers = new ListView();
        private readonly Button cmdAdd = new Button();
        private readonly Button cmdEdit = new Button();
        private readonly Button cmdDelete = new Button();
        private readonly Button cmdClose = new Button();

        public frmUsersList()
        {
            Text = "Login users";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(560, 360);

            // With all four sides anchored, the list grows and shrinks with the window, while the
            // buttons stay pinned to the bottom corners.
            lvUsers.SetBounds(12, 12, 536, 298);
            lvUsers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvUsers.View = View.Details;
            lvUsers.FullRowSelect = true;
            lvUsers.MultiSelect = false;
            lvUsers.HideSelection = false;
            // The width depends on caption length: more than 8 characters gives 130 pixels,
            // otherwise 70. So "Display name", "User name" and "Remote team" get 130, and
            // "Active", "Admin" and "Write" get 70. The caption order must match the sub-item
            // order LoadUsers builds.
            foreach (string column in new[] { "Display name", "User name", "Active", "Admin", "Write", "Remote team" })
                lvUsers.Columns.Add(column, column.Length > 8 ? 130 : 70);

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
            // Close returns OK and is also the CancelButton, so Esc closes the window through the
            // same button.
            cmdClose.DialogResult = DialogResult.OK;
            CancelButton = cmdClose;
            Controls.AddRange(new Control[] { lvUsers, cmdAdd, cmdEdit, cmdDelete, cmdClose });

            // Passing null tells EditUser to create a new user instead of editing one.
            cmdAdd.Click += (s, e) => EditUser(null);
            // Edit and item activation do nothing without a selection; both open the same dialog
            // for the selected user.
            cmdEdit.Click += (s, e) => { if (SelectedUser() != null) EditUser(SelectedUser()); };
            lvUsers.ItemActivate += (s, e) => { if (SelectedUser() != null) EditUser(SelectedUser()); };
            // Delete needs a selected user that has an id. The list is reloaded only when
            // DeleteUser reports success, and this handler asks for no confirmation.
            cmdDelete.Click += (s, e) =>
            {
                LoginUser user = SelectedUser();
                if (user != null && user.UserID.HasValue && _UserManager.DeleteUser(user.UserID.Value))
                    LoadUsers();
            };
            // The list is first filled on Load rather than in the constructor, once the form is
            // about to show.
            Load += (s, e) => LoadUsers();
        }

        private static string YesNo(bool value)
        {
            return value ? "Yes" : "No";
        }

        /// <summary>
        /// Rebuilds the whole list from the database on each call, without the system user. The
        /// sub-items follow the column order, and Tag keeps the LoginUser, so selection needs no
        /// second lookup.
        /// </summary>
        private void LoadUsers()
        {
            lvUsers.Items.Clear();
            foreach (LoginUser user in _UserManager.RetrieveAllLoginUsers(false))
            {
                ListViewItem item = new ListViewItem(new[] { user.UserDisplayName, user.UserName, YesNo(user.IsActive), YesNo(user.IsAdmin), YesNo(user.HasWriteRights), YesNo(user.IsRemoteTeam) });
                item.Tag = user;
                lvUsers.Items.Add(item);
            }
        }

        /// <summary>
        /// Returns the first selected item's LoginUser, or null with no selection; MultiSelect is
        /// off, so at most one item can be selected.
        /// </summary>
        private LoginUser SelectedUser()
        {
            return lvUsers.SelectedItems.Count > 0 ? lvUsers.SelectedItems[0].Tag as LoginUser : null;
        }

        /// <summary>
        /// A null user means a new one, starting with Active and Write on and Admin and Remote team
        /// off; otherwise every field starts from the user's values. Both password boxes start with
        /// the stored password, so leaving them alone keeps it.
        /// </summary>
        private void EditUser(LoginUser user)
        {
            using (Form dialog = new Form())
            {
                dialog.Text = user == null ? "New login user" : "Edit login user";
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.MinimizeBox = dialog.MaximizeBox = false;
                dialog.ShowInTaskbar = false;
                dialog.ClientSize = new Size(360, 260);

                TextBox txtDisplay = new TextBox() { Text = user?.UserDisplayName ?? string.Empty };
                TextBox txtUser = new TextBox() { Text = user?.UserName ?? string.Empty };
                TextBox txtPassword = new TextBox() { Text = user?.Password ?? string.Empty, UseSystemPasswordChar = true };
                TextBox txtConfirm = new TextBox() { Text = user?.Password ?? string.Empty, UseSystemPasswordChar = true };
                TextBox[] boxes = { txtDisplay, txtUser, txtPassword, txtConfirm };
                string[] captions = { "Display name:", "User name:", "Password:", "Confirm:" };
                // Each row is 30 pixels below the previous one: caption at y = 15 + 30i, box at 12
                // + 30i. The fourth row (i = 3) lands at 105 and 102, above the check boxes at
                // 134.
                for (int i = 0; i < boxes.Length; i++)
                {
                    dialog.Controls.Add(new Label() { Text = captions[i], Location = new Point(12, 15 + i * 30), AutoSize = true });
                    boxes[i].SetBounds(110, 12 + i * 30, 238, 22);
                    dialog.Controls.Add(boxes[i]);
                }
                CheckBox chkActive = new CheckBox() { Text = "Active", Checked = user?.IsActive ?? true, AutoSize = true, Location = new Point(110, 134) };
                CheckBox chkAdmin = new CheckBox() { Text = "Admin", Checked = user?.IsAdmin ?? false, AutoSize = true, Location = new Point(200, 134) };
                CheckBox chkWrite = new CheckBox() { Text = "Write", Checked = user?.HasWriteRights ?? true, AutoSize = true, Location = new Point(110, 162) };
                CheckBox chkRemote = new CheckBox() { Text = "Remote team", Checked = user?.IsRemoteTeam ?? false, AutoSize = true, Location = new Point(200, 162) };
                Button ok = new Button() { Text = "OK" };
                ok.SetBounds(182, 222, 80, 26);
                // Cancel closes the dialog through its own DialogResult. OK has none, so only its
                // Click handler can close the dialog.
                Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
                cancel.SetBounds(268, 222, 80, 26);
                dialog.Controls.AddRange(new Control[] { chkActive, chkAdmin, chkWrite, chkRemote, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                // The dialog stays open when the passwords don't match or the save fails; only a
                // successful save sets OK, which closes it. Names are trimmed, while passwords are
                // passed exactly as typed.
                ok.Click += (s, e) =>
                {
                    if (!_UserManager.VerifyConfirmedPassword(txtPassword.Text, txtConfirm.Text))
                        return;
                    bool saved = user == null
                        ? _UserManager.SaveLoginUser(txtDisplay.Text.Trim(), txtUser.Text.Trim(), txtPassword.Text, chkActive.Checked, chkAdmin.Checked, chkWrite.Checked, chkRemote.Checked)
                        : _UserManager.UpdateLoginUser(user.UserID, txtDisplay.Text.Trim(), txtUser.Text.Trim(), txtPassword.Text, chkActive.Checked, chkAdmin.Checked, chkWrite.Checked, chkRemote.Checked);
                    if (saved)
                        dialog.DialogResult = DialogResult.OK;
                };
                // The list is reloaded only after OK, so Cancel or closing the dialog leaves the
                // list as it was.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    LoadUsers();
            }
        }
    }
}
