/*
 * Shows the tree waiting to be pasted, lets the user replace it from a JSON file, and on Next
 * opens frmConvertTreestructure. Both forms share the tree through the static
 * frmConvertTreestructure.m_TreeStructure field, so whatever this form loads there is what the
 * conversion form works on. This form closes with OK only when the conversion reports Completted,
 * taking over its statistics. Otherwise it stays open for another try or Cancel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.BackupRestore
{
    /// <summary>
    /// Paste tree structure: picks the tree to paste as a new data folder, the one copied from the
    /// data folder list or one saved as a JSON file, and hands it to frmConvertTreestructure, which
    /// converts and saves it. Status and statistics are those of that form.
    /// </summary>
    public class frmSelectLubexpertTree : Form
    {
        private readonly UltraLabel lblTree = new UltraLabel();
        private readonly UltraButton cmdNext = new UltraButton();
        /// <summary>
        /// Stays empty unless a conversion completed.
        /// </summary>
        private string _Statistics = string.Empty;

        /// <summary>
        /// None until Next is pressed. After that it holds the conversion form's last status, even
        /// when that status is not Completted.
        /// </summary>
        public BLShared.UIStatus GetCurrentStatus { get; private set; } = BLShared.UIStatus.None;

        public string GetStatistics
        {
            get { return _Statistics; }
        }

        public frmSelectLubexpertTree()
        {
            Text = "Paste tree structure";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(420, 130);

            lblTree.SetBounds(15, 15, 390, 45);
            UltraButton cmdFile = new UltraButton { Text = "From file..." };
            cmdFile.SetBounds(15, 90, 100, 25);
            cmdFile.Click += cmdFile_Click;
            cmdNext.Text = "Next";
            cmdNext.SetBounds(245, 90, 75, 25);
            cmdNext.Click += cmdNext_Click;
            UltraButton cmdCancel = new UltraButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cmdCancel.SetBounds(330, 90, 75, 25);
            Controls.AddRange(new Control[] { lblTree, cmdFile, cmdNext, cmdCancel });
            CancelButton = cmdCancel;
            // Called here so the label and the Next button reflect a tree that was copied before
            // the form opened.
            ShowTree();
        }

        private void ShowTree()
        {
            TreeStructure tree = frmConvertTreestructure.m_TreeStructure;
            // Next is enabled only when there is a tree with a database node, and the label text
            // below relies on that check before reading the node's name. For example, a tree named
            // Plant with 12 nodes and 40 points shows "Tree to paste: Plant (12 nodes, 40
            // measurement points)".
            cmdNext.Enabled = tree != null && tree.DatabaseNode != null;
            lblTree.Text = cmdNext.Enabled
                ? "Tree to paste: " + tree.DatabaseNode.NodeName + " (" + tree.TreeNodeList.Count + " nodes, " + tree.CategoryList.Count + " measurement points)"
                : "No tree structure is copied. Copy one from the data folder list, or open a tree structure file.";
        }

        private void cmdFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "JSON File|*.json" })
            {
                // Cancelling the file dialog keeps the tree already shown.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // The file's tree replaces any copied one in the shared field.
                using (FileStream stream = File.OpenRead(dialog.FileName))
                    frmConvertTreestructure.m_TreeStructure = (TreeStructure)new DataContractJsonSerializer(typeof(TreeStructure)).ReadObject(stream);
            }
            ShowTree();
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            using (frmConvertTreestructure convert = new frmConvertTreestructure())
            {
                convert.ShowDialog(this);
                GetCurrentStatus = convert.GetCurrentStatus;
                // On any other status this form stays open, so the user can load another file or
                // cancel.
                if (GetCurrentStatus == BLShared.UIStatus.Completted)
                {
                    _Statistics = convert.GetStatistics;
                    DialogResult = DialogResult.OK;
                }
            }
        }
    }
}
