/*
 * A dialog that either backs up measurements to an XML file or restores them from one, depending
 * on the operation mode given to the constructor. On load it sets the title, hides the group box
 * and button of the other mode, and fills the database combo with every database view except the
 * rescue database. Picking a database loads its categories into _CategoryList, and the filter text
 * box and checked list view are built from that list. Backup and Restore pass the work to
 * BacResBusinessLogic, and on success they set the status to Completted and close the form, after
 * which the caller reads GetCurrentStatus and GetStatistics. Caught exceptions are rethrown as
 * GARRALIAException, tagged with the class and method names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Node;
using UltraWave_Suite.Views.Node;

namespace UltraWave_Suite.BackupRestore
{
    /// <summary>
    /// This class represents the form which is used to back up/restore categories and measurements.
    /// </summary>
    public class frmMeasurements : Form
    {
        #region "members"

        /// <summary>
        /// Read by GetFormText, CreateUI and the KeyDown handler; in None mode neither group box is
        /// hidden and Enter starts nothing.
        /// </summary>
        BacResBusinessLogic.OperationModes _CurrentMode = BacResBusinessLogic.OperationModes.None;
        /// <summary>
        /// Returned to the caller through GetCurrentStatus; it becomes Completted only after a
        /// successful backup or restore, UserCanceled after Esc or the Close button, and stays None
        /// if the window is closed any other way.
        /// </summary>
        BLShared.UIStatus _CurrentStatus = BLShared.UIStatus.None;
        /// <summary>
        /// Source of the form caption and message box texts, each looked up with
        /// BLShared.CurrentUICulture.
        /// </summary>
        ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.BackupRestore.BackupRestoreStrings", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Business logic object
        /// </summary>
        BacResBusinessLogic _BRManager = new BacResBusinessLogic();
        /// <summary>
        /// Categories of the database currently selected in cmbDatabase, replaced on every value
        /// change; fillLstOverlay lists them and FindCategory maps checked items back to them.
        /// </summary>
        private List<MeasurementNode> _CategoryList = new List<MeasurementNode>();
        /// <summary>
        /// Used for loading categories and building node full paths; the Load handler creates its
        /// own separate instance to list database views.
        /// </summary>
        private NodeBusinessLogic _NodeManager = new NodeBusinessLogic();

        #endregion

        #region "constructor"

        /// <summary>
        /// Constructor
        /// </summary>
        public frmMeasurements()
        {
            try
            {
                // Only the message of a failure in InitializeComponent reaches the
                // GARRALIAException; the class and method names are added as context.
                _CurrentMode = BacResBusinessLogic.OperationModes.None;
                _CurrentStatus = BLShared.UIStatus.None;
                InitializeComponent();
            }
            catch (Exception excp)
            {
                throw new GARRALIAException(excp.Message, "frmMeasurements", "frmMeasurements()");
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public frmMeasurements(BacResBusinessLogic.OperationModes CurrentMode)
        {
            try
            {
                // The mode must be known before the Load event, because frmMeasurements_Load reads
                // it through GetFormText and CreateUI.
                _CurrentMode = CurrentMode;
                _CurrentStatus = BLShared.UIStatus.None;
                InitializeComponent();
            }
            catch (Exception excp)
            {
                throw new GARRALIAException(excp.Message, "frmMeasurements", "frmMeasurements(BacResBusinessLogic.OperationModes CurrentMode)");
            }
        }
        /// <summary>
        /// Enables or disables the backup and restore buttons depending on the server connection
        /// </summary>
        /// <param name="_this"></param>
        /// <param name="serverIsAlive"></param>
        public static void OnServerConnectionChanged(object _this, bool serverIsAlive)
        {
            (_this as frmMeasurements).cmdBackup.Enabled = serverIsAlive;
            (_this as frmMeasurements).cmdRestore.Enabled = serverIsAlive;
        }


        #endregion

        #region "private methods"

        /// <summary>
        /// Create UI for backup
        /// </summary>
        private void BackupFormUI()
        {
            try
            {
                // Backup mode hides only the restore controls, since gbBackup and cmdBackup keep
                // their designer visibility.
                gbRestore.Visible = false;
                cmdRestore.Visible = false;

                // These fixed heights replace the designer sizes so the form fits the backup group
                // without the restore group.
                this.Height = 430;
                this.gbBackup.Height = 341;
            }
            catch (Exception excp)
            {
                throw new GARRALIAException(excp.Message, "frmMeasurements", "BackupFormUI()");
            }
        }

        /// <summary>
        /// Create UI for restore
        /// </summary>
        private void RestoreFormUI()
        {
            try
            {
                gbBackup.Visible = false;
                cmdBackup.Visible = false;

                // The restore group is moved to the client origin and the form shrunk to 150
                // pixels, so no space is left for the hidden backup group.
                gbRestore.Visible = true;
                gbRestore.Location = new Point(0, 0);

                this.Height = 150;
                gbRestore.Height = 80;
            }
            catch (Exception excp)
            {
                throw new GARRALIAException(excp.Message, "frmMeasurements", "RestoreFormUI()");
            }
        }

        /// <summary>
        /// Create UI based on operation mode
        /// </summary>
        private void CreateUI()
        {
            try
            {
                // Any other mode, such as None, changes nothing, so both groups and both action
                // buttons stay visible.
                if (_CurrentMode == BacResBusinessLogic.OperationModes.Backup)
                {
                    BackupFormUI();
                }
                else if (_CurrentMode == BacResBusinessLogic.OperationModes.Restore)
                {
                    RestoreFormUI();
                }
            }
            catch (Exception excp)
            {
                throw new GARRALIAException(excp.Message, "frmMeasurements", "CreateUI()");
            }
        }

        /// <summary>
        /// Gets form text
        /// </summary>
        /// <returns></returns>
        private string GetFormText()
        {
            try
            {
                string FormText = string.Empty;

                // The default branch covers None and gives the combined backup/restore caption.
                switch (_CurrentMode)
                {
                    case BacResBusinessLogic.OperationModes.Backup:
                        FormText = _ResManager.GetString("z_backupmeasure", BLShared.CurrentUICulture);
                        break;
                    case BacResBusinessLogic.OperationModes.Restore:
                        FormText = _ResManager.GetString("z_restoremeasure", BLShared.CurrentUICulture);
                        break;
                    default:
                        FormText = _ResManager.GetString("z_backuprestoremeasure", BLShared.CurrentUICulture);
                        break;
                }
                return FormText;
            }
            catch (Exception excp)
            {
                throw new GARRALIAException(excp.Message, "frmMeasurements", "GetFormText()");
            }
        }
        #endregion

        /// <summary>
        /// Gets current status
        /// </summary>
        public BLShared.UIStatus GetCurrentStatus
        {
            get { return _CurrentStatus; }
        }

        /// <summary>
        /// Get backup/restore statistics
        /// </summary>
        public string GetStatistics
        {
            get { return _BRManager.Statistics; }
        }

        #region "private event methods"
        /// <summary>
        /// Load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMeasurements_Load(object sender, EventArgs e)
        {
            try
            {
                //set icon
                this.Icon = UltraWave_Suite.Properties.Resources.GARRALIAIcon;

                //set text
                this.Text = GetFormText();

                // create UI
                CreateUI();
                // The busy message stays hidden until Backup or Restore shows it, and both hide it
                // again in their finally blocks.
                this.lblMsg.Visible = false;

                //set date format
                fromDateEditor.FormatProvider = BLShared.PCCulture;
                toDateEditor.FormatProvider = BLShared.PCCulture;
                toDateEditor.DateTime = DateTime.Today;
                // The default range runs from one month back to today; AddMonths clamps the day,
                // so day 31 following a 30-day month becomes day 30.
                fromDateEditor.DateTime = DateTime.Today.AddMonths(-1);

                {
                    // A local logic object is used here, not _NodeManager.
                    NodeBusinessLogic _NodeMgr = new NodeBusinessLogic();
                    var list = _NodeMgr.RetrieveDatabaseViews();
                    DatabaseView retDbView = null;
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Both names are lowered, so the match ignores case; only the first
                        // matching view is removed.
                        if (list[i].DatabaseName.ToLower() == BLShared.RescueDatabaseName.ToLower())
                        {
                            retDbView = list[i];
                            break;
                        }
                    }
                    if (retDbView != null)
                    {
                        list.Remove(retDbView);
                    }

                    // Because ValueMember is DatabaseID and DisplayMember is DatabaseName,
                    // cmbDatabase.Value later holds the database id that Backup and
                    // cmbDatabase_ValueChanged parse with Convert.ToInt32.
                    cmbDatabase.DataSource = list;
                }

            }
            catch (Exception excp)
            {
                throw new GARRALIAException(excp.Message, "frmMeasurements", "frmMeasurements_Load(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Back up browse
        /// </summary>
        private void BackupBrowse()
        {
            try
            {
                // The dialog result is not checked; a cancelled dialog leaves FileName empty, so
                // the previous path in txtFilePath is kept.
                fdBackupFile.DefaultExt = "xml";
                fdBackupFile.Filter = "XML File|*.xml";
                fdBackupFile.ShowDialog();

                if (fdBackupFile.FileName != string.Empty)
                {
                    txtFilePath.Text = fdBackupFile.FileName;
                }
                // Clearing FileName after each use makes the empty test above mean that no file
                // was picked this time, not that an earlier choice is still present.
                fdBackupFile.FileName = string.Empty;
            }
            catch (Exception excp)
            {
                throw new GARRALIAException(excp.Message, "frmMeasurements", "BackupBrowse()");
            }
        }

        /// <summary>
        /// Back up browse
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                BackupBrowse();
            }
            catch (Exception excp)
            {
                throw new GARRALIAException(excp.Message, "frmMeasurements", "cmdBrowse_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Restore browse
        /// </summary>
        private void RestoreBrowse()
        {
            try
            {
                fdOpenBackup.DefaultExt = "xml";
                // Restore also offers All Files, so a backup file without the .xml extension can
                // be picked.
                fdOpenBackup.Filter = "XML File|*.xml|All Files|*.*";
                fdOpenBackup.ShowDialog();

                if (fdOpenBackup.FileName != string.Empty)
                {
                    txtResFilePath.Text = fdOpenBackup.FileName;
                }
                fdOpenBackup.FileName = string.Empty;
            }
            catch (Exception excp)
            {
                throw new GARRALIAException(excp.Message, "frmMeasurements", "RestoreBrowse()");
            }
        }

        /// <summary>
        /// Restore browse
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdResBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                RestoreBrowse();
            }
            catch (Exception excp)
            {
                throw new GARRALIAException(excp.Message, "frmMeasurements", "cmdResBrowse_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// List.Find returns null when no category has this NodeID, and that null would then be
        /// added to the backup list.
        /// </summary>
        private MeasurementNode FindCategory(int CategoryID)
        {
            return _CategoryList.Find(Cat => { return Cat.NodeID == CategoryID; });
        }

        /// <summary>
        /// Back up
        /// </summary>
        private void Backup()
        {
            try
            {
                // The busy cursor and message are set before the early return below, and the
                // finally block resets them on that path as well.
                this.Cursor = Cursors.AppStarting;
                this.lblMsg.Visible = true;
                bool Ret = false;

                // With no database selected the backup quietly does nothing and the form stays
                // open.
                if (cmbDatabase.Value == null) return;

                // When the check box is off, the overload without a category list is called for
                // the whole database.
                if (uchkSelectedCat.Checked)
                {
                    //Check if any item is selected
                    if (this.lstOverlay.CheckedItems.Count == 0)
                    {
                        // An empty selection shows a message box and returns, so the form stays
                        // open for another try.
                        string insufficientMsg = _ResManager.GetString("z_capnomeasurenodeselect", BLShared.CurrentUICulture);
                        MessageBox.Show(_ResManager.GetString("z_msgnomeasurenodeselect", BLShared.CurrentUICulture), insufficientMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    List<MeasurementNode> CategoryList = new List<MeasurementNode>();

                    for (int i = 0; i < this.lstOverlay.CheckedItems.Count; i++)
                    {
                        // Each item's Tag holds the NodeID string written by fillLstOverlay. Only
                        // items still in the list count, so categories hidden by the filter text
                        // are left out even if they were checked earlier.
                        CategoryList.Add(FindCategory(Convert.ToInt32(this.lstOverlay.CheckedItems[i].Tag.ToString())));
                    }
                    
                    // The database id, the trimmed target path and the from/to dates from the
                    // editors go to the business logic, whose boolean result decides whether the
                    // form closes.
                    Ret = _BRManager.CreateXMLDataBackup(Convert.ToInt32(cmbDatabase.Value.ToString()), CategoryList, txtFilePath.Text.Trim(), fromDateEditor.DateTime, toDateEditor.DateTime);
                }
                else
                {
                    Ret = _BRManager.CreateXMLDataBackup(Convert.ToInt32(cmbDatabase.Value.ToString()), txtFilePath.Text.Trim(), fromDateEditor.DateTime, toDateEditor.DateTime);
                }

                // On a false result the form stays open and the status keeps its earlier value.
                if (Ret)
                {
                    _CurrentStatus = BLShared.UIStatus.Completted;
                    this.Close();
                }
            }
            catch (Exception excp)
            {
                throw new GARRALIAException(excp.Message, "frmMeasurements", "Backup()");
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.lblMsg.Visible = false;
            }
        }

        /// <summary>
        /// Back up
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdBackup_Click(object sender, EventArgs e)
        {
            try
            {
                Backup();
            }
            catch (Exception excp)
            {
                throw new GARRALIAException(excp.Message, "frmMeasurements", "cmdBackup_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Restore
        /// </summary>
        private void Restore()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                this.lblMsg.Visible = true;
                // The trimmed path from the read-only text box is passed on as it is; only a true
                // result marks completion and closes the form.
                if (_BRManager.RestoreMeasurementsBackup(txtResFilePath.Text.Trim()))
                {
                    _CurrentStatus = BLShared.UIStatus.Completted;
                    this.Close();
                }
            }
            catch (Exception excp)
            {
                throw new GARRALIAException(excp.Message, "frmMeasurements", "Restore()");
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.lblMsg.Visible = false;
            }
        }

        /// <summary>
        /// Restore
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdRestore_Click(object sender, EventArgs e)
        {
            try
            {
                Restore();
            }
            catch (Exception excp)
            {
                throw new GARRALIAException(excp.Message, "frmMeasurements", "cmdRestore_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// KeyDown event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMeasurements_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is set in the designer, so these keys reach the form whichever
                // control has focus.
                if (e.KeyCode == Keys.Escape)//Esc
                {
                    _CurrentStatus = BLShared.UIStatus.UserCanceled;
                    this.Close();
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    // Enter starts the operation of the current mode, in the same way as the
                    // matching button.
                    if (_CurrentMode == BacResBusinessLogic.OperationModes.Backup)
                    {
                        Backup();
                    }
                    else if (_CurrentMode == BacResBusinessLogic.OperationModes.Restore)
                    {
                        Restore();
                    }
                }
                else if (e.Control && e.KeyCode == System.Windows.Forms.Keys.F)
                {
                    // Ctrl+F moves focus to the category filter box, and only in backup mode,
                    // where that box is shown.
                    if (_CurrentMode == BacResBusinessLogic.OperationModes.Backup)
                    {
                        textBoxFilter.Focus();
                    }
                }
            }

            catch (Exception excp)
            {
                throw new GARRALIAException(excp.Message, "frmMeasurements", "frmMeasurements_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        /// <summary>
        /// Close button event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            // The Close button is reported to the caller as a cancel.
            _CurrentStatus = BLShared.UIStatus.UserCanceled;
            this.Close();
        }

        private void uchkSelectedCat_CheckedChanged(object sender, EventArgs e)
        {
            // The category list can be used only in "selected categories" mode, matching the
            // branch taken in Backup.
            this.panelBackupList.Enabled = uchkSelectedCat.Checked;
        }

        private void cmbDatabase_ValueChanged(object sender, EventArgs e)
        {
            // Changing the database reloads its categories and rebuilds the list with the current
            // filter text; the combo is passed as sender, so it is disabled while the list fills
            // and gets focus back afterwards.
            _CategoryList = _NodeManager.RetrieveAllCategories(Convert.ToInt32(cmbDatabase.Value.ToString()));
           
            fillLstOverlay(this.textBoxFilter.Text, this.cmbDatabase);
        }

        /// <summary>
        /// Rebuilds lstOverlay from _CategoryList. A category is shown only if its full path
        /// contains every keyword, using string.Contains, which is case-sensitive; for keywords
        /// "Pump" and "A", the path "Plant/PumpA" is shown and "Plant/pumpA" is not. Every added
        /// item starts checked, so each rebuild resets earlier check marks.
        /// </summary>
        private void fillLstOverlay(string textFilter, object sender)
        {
            try
            {
                (sender as Control).Enabled = false;
                // The control that started the fill is disabled and the cursor changed while the
                // list is rebuilt.
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;

                this.lstOverlay.Items.Clear();

                // An empty keyword list skips the test below, so every category is shown.
                List<string> keywords = UltraWave_Suite.Base_Classes.BLShared.GetFilterKeywords(textFilter);

                for (int i = 0; i < _CategoryList.Count; i++)
                {
                    bool showCategory = true;
                    if (keywords.Count > 0)
                    {
                        for (int j = 0; j < keywords.Count; j++)
                        {
                            // The full path is fetched again for each keyword and once more for
                            // the item text.
                            if (!_NodeManager.RetrieveNodeFullPath(Convert.ToInt32(_CategoryList[i].NodeID), true).Contains(keywords[j]))
                            {
                                showCategory = false;
                                break;
                            }
                        }
                    }
                    if (showCategory)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = _NodeManager.RetrieveNodeFullPath(Convert.ToInt32(_CategoryList[i].NodeID), true);
                        // Backup parses this string back to an int to find the category.
                        item.Tag = _CategoryList[i].NodeID.ToString();
                        item.Checked = true;
                        this.lstOverlay.Items.Add(item);
                    }
                }
            }
            catch (Exception excp)
            {
                // The finally block still runs, so the sender is enabled again and gets focus back
                // even when a failure is rethrown.
                throw excp;
            }
            finally
            {
                (sender as Control).Enabled = true;
                (sender as Control).Focus();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void textBoxFilter_TextChanged(object sender, EventArgs e)
        {
            // Each change of the filter text rebuilds the whole list and resets its check marks.
            fillLstOverlay(this.textBoxFilter.Text, this.textBoxFilter);
        }

        #endregion

        #region "private win form designer generated code members - do not modify"

        /// <summary>
        /// The controls are created and laid out in InitializeComponent; the two path text boxes
        /// are read-only, so paths come only from the file dialogs.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton cmdClose;
        private Infragistics.Win.Misc.UltraGroupBox gbRestore;
        private Infragistics.Win.Misc.UltraButton cmdResBrowse;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtResFilePath;
        private Infragistics.Win.Misc.UltraButton cmdBackup;
        private Infragistics.Win.Misc.UltraGroupBox gbBackup;
        private Infragistics.Win.Misc.UltraButton cmdBrowse;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFilePath;
        /// <summary>
        /// A drop-down list with a hidden DatabaseID column and a visible DatabaseName column.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbDatabase;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraButton cmdRestore;

        private SaveFileDialog fdBackupFile;
        private OpenFileDialog fdOpenBackup;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager uTooTip;
        private System.ComponentModel.IContainer components;
        private Panel panelBackupList;
        private TextBox textBoxFilter;
        /// <summary>
        /// A checkbox list whose item tags hold category NodeIDs as strings.
        /// </summary>
        private ListView lstOverlay;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkSelectedCat;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor toDateEditor;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor fromDateEditor;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel lblMsg;
        private Panel panelBottom;
        private Panel panelBackupBottom;
        private Panel panelBackupTop;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the tool tip manager, so disposing it releases that
            // manager as well.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //NOTE: the following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMeasurements));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Browse [Ctrl+F]", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DatabaseList", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DatabaseID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DatabaseName");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            this.cmdClose = new Infragistics.Win.Misc.UltraButton();
            this.gbRestore = new Infragistics.Win.Misc.UltraGroupBox();
            this.cmdResBrowse = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtResFilePath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmdBackup = new Infragistics.Win.Misc.UltraButton();
            this.gbBackup = new Infragistics.Win.Misc.UltraGroupBox();
            this.toDateEditor = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fromDateEditor = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uchkSelectedCat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panelBackupList = new System.Windows.Forms.Panel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.textBoxFilter = new System.Windows.Forms.TextBox();
            this.lstOverlay = new System.Windows.Forms.ListView();
            this.cmdBrowse = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtFilePath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbDatabase = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdRestore = new Infragistics.Win.Misc.UltraButton();
            this.fdBackupFile = new System.Windows.Forms.SaveFileDialog();
            this.fdOpenBackup = new System.Windows.Forms.OpenFileDialog();
            this.uTooTip = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.lblMsg = new Infragistics.Win.Misc.UltraLabel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelBackupTop = new System.Windows.Forms.Panel();
            this.panelBackupBottom = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gbRestore)).BeginInit();
            this.gbRestore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtResFilePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbBackup)).BeginInit();
            this.gbBackup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toDateEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDateEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchkSelectedCat)).BeginInit();
            this.panelBackupList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDatabase)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.panelBackupTop.SuspendLayout();
            this.panelBackupBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdClose
            // 
            resources.ApplyResources(this.cmdClose, "cmdClose");
            this.cmdClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // gbRestore
            // 
            this.gbRestore.Controls.Add(this.cmdResBrowse);
            this.gbRestore.Controls.Add(this.ultraLabel2);
            this.gbRestore.Controls.Add(this.txtResFilePath);
            resources.ApplyResources(this.gbRestore, "gbRestore");
            this.gbRestore.Name = "gbRestore";
            // 
            // cmdResBrowse
            // 
            resources.ApplyResources(this.cmdResBrowse, "cmdResBrowse");
            this.cmdResBrowse.Name = "cmdResBrowse";
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
            this.uTooTip.SetUltraToolTip(this.cmdResBrowse, ultraToolTipInfo1);
            this.cmdResBrowse.Click += new System.EventHandler(this.cmdResBrowse_Click);
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // txtResFilePath
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.txtResFilePath.Appearance = appearance5;
            this.txtResFilePath.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtResFilePath, "txtResFilePath");
            this.txtResFilePath.Name = "txtResFilePath";
            this.txtResFilePath.ReadOnly = true;
            // 
            // cmdBackup
            // 
            resources.ApplyResources(this.cmdBackup, "cmdBackup");
            this.cmdBackup.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdBackup.Name = "cmdBackup";
            this.cmdBackup.Click += new System.EventHandler(this.cmdBackup_Click);
            // 
            // gbBackup
            // 
            this.gbBackup.Controls.Add(this.panelBackupList);
            this.gbBackup.Controls.Add(this.panelBackupTop);
            this.gbBackup.Controls.Add(this.panelBackupBottom);
            resources.ApplyResources(this.gbBackup, "gbBackup");
            this.gbBackup.Name = "gbBackup";
            // 
            // toDateEditor
            // 
            resources.ApplyResources(this.toDateEditor, "toDateEditor");
            this.toDateEditor.MaskInput = "{date}";
            this.toDateEditor.Name = "toDateEditor";
            this.toDateEditor.Nullable = false;
            // 
            // fromDateEditor
            // 
            resources.ApplyResources(this.fromDateEditor, "fromDateEditor");
            this.fromDateEditor.MaskInput = "{date}";
            this.fromDateEditor.Name = "fromDateEditor";
            this.fromDateEditor.Nullable = false;
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // uchkSelectedCat
            // 
            resources.ApplyResources(this.uchkSelectedCat, "uchkSelectedCat");
            this.uchkSelectedCat.Name = "uchkSelectedCat";
            this.uchkSelectedCat.CheckedChanged += new System.EventHandler(this.uchkSelectedCat_CheckedChanged);
            // 
            // panelBackupList
            // 
            this.panelBackupList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBackupList.Controls.Add(this.lstOverlay);
            resources.ApplyResources(this.panelBackupList, "panelBackupList");
            this.panelBackupList.Name = "panelBackupList";
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.DefaultImage = global::UltraWave_Suite.Properties.Resources.GARRALIA_Filter_Icon3_32x32x32;
            resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            // 
            // textBoxFilter
            // 
            resources.ApplyResources(this.textBoxFilter, "textBoxFilter");
            this.textBoxFilter.Name = "textBoxFilter";
            this.textBoxFilter.TextChanged += new System.EventHandler(this.textBoxFilter_TextChanged);
            // 
            // lstOverlay
            // 
            this.lstOverlay.CheckBoxes = true;
            resources.ApplyResources(this.lstOverlay, "lstOverlay");
            this.lstOverlay.FullRowSelect = true;
            this.lstOverlay.MultiSelect = false;
            this.lstOverlay.Name = "lstOverlay";
            this.lstOverlay.UseCompatibleStateImageBehavior = false;
            this.lstOverlay.View = System.Windows.Forms.View.List;
            // 
            // cmdBrowse
            // 
            resources.ApplyResources(this.cmdBrowse, "cmdBrowse");
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // txtFilePath
            // 
            resources.ApplyResources(this.txtFilePath, "txtFilePath");
            appearance2.BackColor = System.Drawing.Color.White;
            this.txtFilePath.Appearance = appearance2;
            this.txtFilePath.BackColor = System.Drawing.Color.White;
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            // 
            // cmbDatabase
            // 
            this.cmbDatabase.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbDatabase.DisplayLayout.Appearance = appearance6;
            this.cmbDatabase.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn2.Header.Caption = resources.GetString("resource.Caption");
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 193;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.cmbDatabase.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbDatabase.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbDatabase.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbDatabase.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbDatabase.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.cmbDatabase.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbDatabase.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.cmbDatabase.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbDatabase.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbDatabase.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbDatabase.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.cmbDatabase.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbDatabase.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDatabase.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbDatabase.DisplayLayout.Override.CellAppearance = appearance11;
            this.cmbDatabase.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cmbDatabase.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbDatabase.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            resources.ApplyResources(appearance13, "appearance11");
            this.cmbDatabase.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.cmbDatabase.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbDatabase.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this.cmbDatabase.DisplayLayout.Override.RowAppearance = appearance14;
            this.cmbDatabase.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbDatabase.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.cmbDatabase.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbDatabase.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbDatabase.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbDatabase.DisplayMember = "DatabaseName";
            this.cmbDatabase.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.cmbDatabase, "cmbDatabase");
            this.cmbDatabase.Name = "cmbDatabase";
            this.cmbDatabase.ValueMember = "DatabaseID";
            this.cmbDatabase.ValueChanged += new System.EventHandler(this.cmbDatabase_ValueChanged);
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // cmdRestore
            // 
            resources.ApplyResources(this.cmdRestore, "cmdRestore");
            this.cmdRestore.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdRestore.Name = "cmdRestore";
            this.cmdRestore.Click += new System.EventHandler(this.cmdRestore_Click);
            // 
            // fdBackupFile
            // 
            this.fdBackupFile.DefaultExt = "xml";
            // 
            // fdOpenBackup
            // 
            this.fdOpenBackup.DefaultExt = "xml";
            // 
            // uTooTip
            // 
            appearance16.FontData.Name = resources.GetString("resource.Name");
            this.uTooTip.Appearance = appearance16;
            this.uTooTip.ContainingControl = this;
            appearance18.FontData.Name = resources.GetString("resource.Name1");
            this.uTooTip.ToolTipTitleAppearance = appearance18;
            // 
            // lblMsg
            // 
            resources.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.Name = "lblMsg";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.lblMsg);
            this.panelBottom.Controls.Add(this.cmdClose);
            this.panelBottom.Controls.Add(this.cmdBackup);
            this.panelBottom.Controls.Add(this.cmdRestore);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // panelBackupTop
            // 
            this.panelBackupTop.Controls.Add(this.ultraLabel6);
            this.panelBackupTop.Controls.Add(this.cmbDatabase);
            this.panelBackupTop.Controls.Add(this.uchkSelectedCat);
            resources.ApplyResources(this.panelBackupTop, "panelBackupTop");
            this.panelBackupTop.Name = "panelBackupTop";
            // 
            // panelBackupBottom
            // 
            this.panelBackupBottom.Controls.Add(this.ultraPictureBox1);
            this.panelBackupBottom.Controls.Add(this.textBoxFilter);
            this.panelBackupBottom.Controls.Add(this.ultraLabel3);
            this.panelBackupBottom.Controls.Add(this.txtFilePath);
            this.panelBackupBottom.Controls.Add(this.toDateEditor);
            this.panelBackupBottom.Controls.Add(this.ultraLabel1);
            this.panelBackupBottom.Controls.Add(this.fromDateEditor);
            this.panelBackupBottom.Controls.Add(this.cmdBrowse);
            this.panelBackupBottom.Controls.Add(this.ultraLabel4);
            resources.ApplyResources(this.panelBackupBottom, "panelBackupBottom");
            this.panelBackupBottom.Name = "panelBackupBottom";
            // 
            // frmMeasurements
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbBackup);
            this.Controls.Add(this.gbRestore);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMeasurements";
            this.Load += new System.EventHandler(this.frmMeasurements_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMeasurements_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gbRestore)).EndInit();
            this.gbRestore.ResumeLayout(false);
            this.gbRestore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtResFilePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbBackup)).EndInit();
            this.gbBackup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toDateEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDateEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchkSelectedCat)).EndInit();
            this.panelBackupList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFilePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDatabase)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.panelBackupTop.ResumeLayout(false);
            this.panelBackupTop.PerformLayout();
            this.panelBackupBottom.ResumeLayout(false);
            this.panelBackupBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
