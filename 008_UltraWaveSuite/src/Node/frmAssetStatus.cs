/*
 * A fixed modal dialog with two radio buttons and OK/Cancel asks where an asset sent back from the
 * workshop goes. The caller passes the original parent's path and id. OK stores the choice in Tag
 * as the int of a SendInOperationMode value and closes with DialogResult.OK. Cancel closes without
 * touching Tag.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace UltraWave_Suite
{
    /// <summary>
    /// Sending an asset back from the workshop: to its original place (the path it came from) or
    /// to another place. The choice is returned in Tag as a SendInOperationMode value.
    /// </summary>
    public class frmAssetStatus : Form
    {
        public enum SendInOperationMode
        {
            Original = 0,
            Other = 1
        }

        private readonly RadioButton radOriginal = new RadioButton();
        private readonly RadioButton radOther = new RadioButton { Text = "To another place (cut, then paste where it goes)" };

        public frmAssetStatus(string OriginalParentPath, int? OriginalParentNodeID)
        {
            Text = "Send in operation";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(420, 130);

            radOriginal.Text = "Back to its original place: " + OriginalParentPath;
            radOriginal.SetBounds(15, 15, 390, 22);
            // Without an original parent id the first choice cannot be taken, so it is disabled
            // and the next line checks the second one instead; with an id the original place is
            // checked by default.
            radOriginal.Enabled = OriginalParentNodeID.HasValue;
            radOther.SetBounds(15, 45, 390, 22);
            (OriginalParentNodeID.HasValue ? radOriginal : radOther).Checked = true;
            UltraButton cmdOK = new UltraButton { Text = "OK" };
            cmdOK.SetBounds(245, 92, 75, 25);
            cmdOK.Click += delegate
            {
                // Tag receives a boxed int rather than the enum value: 0 for Original, 1 for
                // Other.
                Tag = (int)(radOriginal.Checked ? SendInOperationMode.Original : SendInOperationMode.Other);
                DialogResult = DialogResult.OK;
            };
            UltraButton cmdCancel = new UltraButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cmdCancel.SetBounds(330, 92, 75, 25);
            Controls.AddRange(new Control[] { radOriginal, radOther, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }
    }
}
