/*
 * A small dialog for entering or renaming a data folder name tied to a serial number. The
 * constructor splits an optional "(...)" suffix off the incoming text, shows it in a label and
 * keeps the rest as both the editable name and FolderText. Typing is limited to lowercase letters,
 * digits and backspace. Save rejects a name that already exists as serialNumber_name. If the name
 * is accepted, FolderText holds it for the caller when the dialog closes with OK. Closing without
 * saving asks for confirmation when the name was edited.
 */
using Infragistics.Win;
using System;
using System.Drawing;
using System.Windows.Forms;
using UltraWave_Suite.Properties;
using UltraWave_Suite.SystemConfig;

namespace UltraWave_Suite.Node
{
    public partial class frmSchema : Form
    {
        private System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.Node.NodeStrings", System.Reflection.Assembly.GetExecutingAssembly());

        string serialNumber = string.Empty;
        public string FolderText = string.Empty;
        private bool _selectSame;

        /// <summary>
        /// select_same lets Save run the existence check and return OK even when the name is
        /// unchanged.
        /// </summary>
        public frmSchema(string serialnumber, string foldertext, bool select_same = false)
        {
            this.InitializeComponent();
            lblSrNumber.Text = "";
            _selectSame = select_same;
            // For "abc(123)" the label gets "(123)" and the box and FolderText get "abc"; text
            // without "(" is used whole.
            if (foldertext.IndexOf("(") >= 0)
            {
                lblSrNumber.Text = foldertext.Substring(foldertext.IndexOf("("));
                foldertext = foldertext.Substring(0, foldertext.IndexOf("("));
            }
            txtFolderName.Text = foldertext;
            FolderText = foldertext;
            serialNumber = serialnumber;
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            if (txtFolderName.Text.Trim() != string.Empty)
            {
                // An unchanged name without _selectSame just closes, without setting DialogResult
                // to OK.
                if ((txtFolderName.Text.Trim() != FolderText) || _selectSame)
                {
                    SysConfigBusinessLogic SysConfigBL = new SysConfigBusinessLogic();
                    // The lookup key joins the serial and the trimmed name with an underscore, so
                    // serial "S1" and name "abc" check "S1_abc".
                    if (SysConfigBL.IsSchemaNameExists(serialNumber + "_" + txtFolderName.Text.Trim()))
                    {
                        String Message = _ResManager.GetString("String73").Replace("\\n", "\n");
                        String title = _ResManager.GetString("String74");

                        MessageBox.Show(Message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        // FolderText is set before OK so the caller reads the accepted, trimmed
                        // name.
                        FolderText = txtFolderName.Text.Trim();
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                else
                    this.Close();
            }
            else
            {
                txtFolderName.Focus();
                return;
            }
        }

        private void txtFolderName_KeyPress(object sender, KeyPressEventArgs e)
        {
            int iKeyChar = Convert.ToInt32(e.KeyChar);

            // Codes 65–90 are 'A'–'Z'; adding 32 turns them into 'a'–'z', so 'B' (66) is entered
            // as 'b' (98).
            if (iKeyChar >= 65 && iKeyChar <= 90)
            {
                iKeyChar += 32;
                e.KeyChar = Convert.ToChar(iKeyChar);
            }
            // Only 'a'–'z', '0'–'9' and backspace (8) get through; every other key is swallowed.
            if ((iKeyChar >= 97 && iKeyChar <= 122) || (iKeyChar >= 48 && iKeyChar <= 57) || iKeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;

        }

        private void frmSchema_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when the dialog is closing as Cancel with an edited name;
            // answering No keeps it open.
            if ((DialogResult == DialogResult.Cancel) && (txtFolderName.Text.Trim() != FolderText))
            {
                String Message = _ResManager.GetString("String75").Replace("\\n", "\n");
                String title = _ResManager.GetString("String76");

                if (MessageBox.Show(Message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    e.Cancel = true;
            }
        }

        private void frmSchema_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void frmSchema_Load(object sender, EventArgs e)
        {
            this.Icon = Resources.SDTIcon;
        }
    }
}
