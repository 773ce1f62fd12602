/*
 * Asks for a folder name in a one-line text dialog. It also provides BuildTextDialog, which lays
 * out the label, text box and OK/Cancel pair, and which frmMessage uses with a multi-line box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UltraWave_Suite.Narration.Forms
{
    /// <summary>
    /// Asks for the name of a new message folder, or a new name of an existing one.
    /// </summary>
    public class frmFolder : Form
    {
        private readonly TextBox txtName = new TextBox();

        /// <summary>
        /// An empty name starts the dialog blank, for a new folder.
        /// </summary>
        public frmFolder() : this(string.Empty) { }

        public frmFolder(string FolderName)
        {
            Text = "Folder";
            BuildTextDialog(this, txtName, "Folder name:", FolderName, 100, false);
        }

        /// <summary>The name typed, without surrounding blanks; empty when none.</summary>
        public string GetFolderName()
        {
            // E.g. "  Pumps " gives "Pumps"; blanks alone give an empty string.
            return txtName.Text.Trim();
        }

        /// <summary>Lays out a label, a text box and OK/Cancel on a fixed dialog.</summary>
        internal static void BuildTextDialog(Form form, TextBox box, string caption, string value, int maxLength, bool multiline)
        {
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.ShowInTaskbar = false;
            // The multi-line layout is 60 pixels taller, to make room for its 80-pixel box.
            form.ClientSize = new Size(380, multiline ? 170 : 110);

            Label label = new Label() { Text = caption, Location = new Point(12, 12), AutoSize = true };
            box.Location = new Point(12, 34);
            box.Width = 356;
            // Callers pass 100 for a folder name and 256 for a message, the lengths of folder_name
            // and nar_message in NarrativeDataAccess's tables.
            box.MaxLength = maxLength;
            box.Multiline = multiline;
            if (multiline)
            {
                box.Height = 80;
                box.ScrollBars = ScrollBars.Vertical;
            }
            box.Text = value ?? string.Empty;

            Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Size = new Size(80, 26) };
            Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Size = new Size(80, 26) };
            // The buttons are placed relative to the client size: for 380x110, OK is at (204, 72)
            // and Cancel at (288, 72).
            ok.Location = new Point(form.ClientSize.Width - 176, form.ClientSize.Height - 38);
            cancel.Location = new Point(form.ClientSize.Width - 92, form.ClientSize.Height - 38);

            form.Controls.AddRange(new Control[] { label, box, ok, cancel });
            // With no accept button, Enter in a multi-line box starts a new line instead of
            // closing the dialog.
            form.AcceptButton = multiline ? null : ok;
            form.CancelButton = cancel;
        }
    }
}
