/*
 * Modal dialog that asks for one line of comment text for a graph marker. Only OK stores the
 * trimmed text and sets CommentAdded. Cancel leaves CommentAdded false and Comment empty.
 */
using System;
using System.Windows.Forms;

namespace UltraWave_Suite.FFT
{
    /// <summary>
    /// Asks for the comment of a graph marker. CommentAdded is true when the user confirmed.
    /// </summary>
    public class frmMarkerComments : Form
    {
        private readonly TextBox txtComment = new TextBox();

        public frmMarkerComments()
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
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            btnOk.SetBounds(154, 95, 75, 25);
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(235, 95, 75, 25);
            // The trim happens here, so a comment of spaces alone is stored as an empty string
            // with CommentAdded still true.
            btnOk.Click += delegate { Comment = txtComment.Text.Trim(); CommentAdded = true; Close(); };
            Controls.AddRange(new Control[] { lblComment, txtComment, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public bool CommentAdded { get; private set; }

        public string Comment { get; private set; } = string.Empty;
    }
}
