/*
 * A read-only dialog that shows a data folder's display name, estimated size and, under a
 * debugger, its schema version. The constructor starts ShowData without waiting. ShowData first
 * awaits the size estimate, then fills both text boxes from the folder string, then sets the
 * version label. Folder strings of the form serial_name are shown as name(serial), with a special
 * display for the default folder.
 */
using Infragistics.Win;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using CheckInstall.Base_Classes.License;
using UltraWave_Suite.Properties;
using UltraWave_Suite.SystemConfig;
using static UltraWave_Suite.SystemConfig.SysConfigBusinessLogic;

namespace UltraWave_Suite.Node
{
    public partial class frmSchemaInfo : Form
    {
        System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.Node.NodeStrings", System.Reflection.Assembly.GetExecutingAssembly());

        public frmSchemaInfo(string folder, int? schemaVersion)
        {
            this.InitializeComponent();
            ShowData(folder, schemaVersion);
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Because this is async void and called from the constructor, the text boxes stay empty
        /// until the size estimate finishes, and any exception is not returned to the constructor.
        /// </summary>
        private async void ShowData(string folder, int? version)
        {
            EstimatedDataSizeLbl.Text = await SysConfigBusinessLogic.SchemaEstimatedSize(folder);
            int pos;
            var serialno = string.Empty;
            var usrFolder = string.Empty;
            // The split is at the first underscore, so "S1_abc" gives serial "S1" and folder
            // "abc", shown as "abc(S1)".
            if ((pos = folder.IndexOf("_")) >= 0)
            {
                serialno = folder.Substring(0, pos);
                usrFolder = folder.Substring(pos + 1);
                // The comparison ignores case; for the licensed serial the first box shows
                // "mydatafolder", otherwise both show "datafolder(serial)".
                if (usrFolder.ToLower() == "default")
                {
                    if (serialno == LicenseLogic.p_SerialNumber)
                    {
                        this.txtFolderName.Text = "mydatafolder";
                        this.txtOtherUas.Text = "datafolder" + "(" + serialno + ")";


                    }
                    else
                    {
                        this.txtFolderName.Text = "datafolder" + "(" + serialno + ")";
                        this.txtOtherUas.Text = "datafolder" + "(" + serialno + ")";
                    }
                }
                else
                {
                    this.txtFolderName.Text = usrFolder + "(" + serialno + ")";
                    this.txtOtherUas.Text = usrFolder + "(" + serialno + ")";
                }

            }
            else
            {
                // Without an underscore the folder string is shown unchanged in both boxes.
                this.txtFolderName.Text = folder;
                this.txtOtherUas.Text = folder;
            }

            // Display schema version for debugging
            if (Debugger.IsAttached)
            {
                var bl = new SysConfigBusinessLogic();
                // When no version was passed, the stored database version setting is used if it
                // parses as an integer.
                if (!version.HasValue && int.TryParse(bl.RetrieveDefaultSetting(DefaultSettings.DatabaseVersion), out var dbv))
                    version = dbv;
                if (version.HasValue)
                    this.label1.Text = string.Format(_ResManager.GetString("z_DataFolderVersion", BLShared.CurrentUICulture), version);
                else
                    this.label1.Visible = false;
            }
            else
                this.label1.Visible = false;
        }

        private void frmSchemaInfo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                    this.Close();
            }
            catch (Exception x)
            {
                // Exceptions are rethrown wrapped with the form name and handler signature.
                throw new SDTException(x.Message, this.Name, "frmSchemaInfo_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        private void frmSchemaInfo_Load(object sender, EventArgs e)
        {
            this.Icon = Resources.SDTIcon;
        }
    }
}
