/*
 * A modal dialog that edits one comment text. The caller sets Comment before showing it, Load
 * copies it into the text box, and OK writes the edited text back and sets HasChanged by comparing
 * old and new text. Delete sets Deleted and also closes with OK, so a caller must check Deleted
 * before it uses Comment. Cancel closes with DialogResult.Cancel and leaves Comment as it was.
 */
using System.Windows.Forms;

namespace UltraWave_Suite.DomainGraphs
{
    /// <summary>
    /// Edits or deletes a comment of a graph. HasChanged when the text was changed and confirmed,
    /// Deleted when the user asked to delete it.
    /// </summary>
    public class frmComments : Form
    {
        private readonly TextBox txtComment = new TextBox();

        public frmComments()
        {
            Text = "Comment";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(320, 130);
            Label lblComment = new Label { Text = "Comment:" };
            lblComment.SetBounds(10, 10, 300, 17);
            txtComment.Multiline = true;
            txtComment.SetBounds(10, 30, 300, 55);
            Button btnOk = new Button { Text = "OK" };
            btnOk.SetBounds(73, 95, 75, 25);
            Button btnDelete = new Button { Text = "Delete" };
            btnDelete.SetBounds(154, 95, 75, 25);
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(235, 95, 75, 25);
            btnOk.Click += delegate
            {
                // The comparison must run before Comment is overwritten; with the two lines
                // swapped HasChanged would always be false.
                HasChanged = txtComment.Text != Comment;
                Comment = txtComment.Text;
                DialogResult = DialogResult.OK;
            };
            btnDelete.Click += delegate { Deleted = true; DialogResult = DialogResult.OK; };
            Controls.AddRange(new Control[] { lblComment, txtComment, btnOk, btnDelete, btnCancel });
            CancelButton = btnCancel;
            // Filled on Load, not in the constructor, because the caller sets Comment after
            // constructing the dialog.
            Load += delegate { txtComment.Text = Comment; };
        }

        public string Comment { get; set; } = string.Empty;
        public bool HasChanged { get; private set; }
        public bool Deleted { get; private set; }
    }
}
