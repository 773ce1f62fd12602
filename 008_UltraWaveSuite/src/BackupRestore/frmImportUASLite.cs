/*
 * Imports a fresh copy of the uaslite_default database schema under a new schema name chosen in
 * the combo. Clicking Import builds the schema code and starts a chain: backgroundWorker1 runs
 * Backup, which dumps uaslite_default to a temp file through a Process; that process's Exited
 * handler starts backgroundWorker2, which runs Restore on a rewritten copy of the dump; the
 * restore process's Exited handler starts backgroundWorker3 to run the conversion steps. Each step
 * reads _SchemaName, _CurrentStatus and the message fields left by the previous one, so they must
 * run in this order. Any failure shows an error and closes the form, and CurrentStatus reports the
 * outcome to the caller.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;
using System.Reflection;
using System.Collections.Generic;
using System.Data;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Node;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.Database;
using UltraWave_Suite.SystemReference;
using CheckInstall.Base_Classes.License;


namespace UltraWave_Suite.BackupRestore
{
    public partial class frmImportUASLite : Form
    {
        #region variables
        /// <summary>
        /// Supplies the localized texts for labels and message boxes, looked up with
        /// BLShared.CurrentUICulture.
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.BackupRestore.BackupRestoreStrings", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Outcome of the import, read through CurrentStatus; Completted is set only by a
        /// successful restore exit and is what lets backgroundWorker3 convert the schema.
        /// </summary>
        private BLShared.UIStatus _CurrentStatus = BLShared.UIStatus.None;

        private BacResBusinessLogic _BRManager = new BacResBusinessLogic();

        private BacResBusinessLogic.OperationModes _CurrentMode = BacResBusinessLogic.OperationModes.None;

        /// <summary>
        /// Schemas that already exist, used by ucSchema_TextChanged to refuse a code that is
        /// already taken.
        /// </summary>
        private List<Schema> _SchemaList;

        /// <summary>
        /// Message, caption and icon are filled by the process exit handlers and shown later,
        /// possibly by backgroundWorker3_RunWorkerCompleted.
        /// </summary>
        String _Msg = String.Empty;
        String _Cap = String.Empty;
        MessageBoxIcon _MsgIcon = MessageBoxIcon.None;

        /// <summary>
        /// Raw dump of uaslite_default; ReplaceFile reads it and writes the renamed copy to
        /// _DumpFile, which is what gets restored.
        /// </summary>
        private String _DumpFileOrg;
        private String _DumpFile;
        /// <summary>
        /// Set once per Import click and read by every later step of the chain.
        /// </summary>
        private String _SchemaName;
        /// <summary>
        /// Volatile because FormClosed sets it on the UI thread while process exit handlers and
        /// worker completions read it on other threads.
        /// </summary>
        private volatile bool _Closed;

        private SysRefBusinessLogic _refManager = new SysRefBusinessLogic();
        #endregion

        #region frmImportUASLite
        public frmImportUASLite()
        {
            InitializeComponent();

            _DumpFileOrg = Path.Combine(Path.GetTempPath(), "uaslite_org.sql");
            _DumpFile = Path.Combine(Path.GetTempPath(), "uaslite.sql");
            
            this.StartPosition = FormStartPosition.CenterScreen;
            cmdImport.Enabled = false;
            // Lets late process exits and worker errors see that the form is gone and skip their
            // UI work.
            this.FormClosed += (s, e) => { _Closed = true; };
            // The first two workers share one completion handler that only reports exceptions;
            // backgroundWorker3 gets its own completion handler in the designer.
            backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(ChainWorker_RunWorkerCompleted);
            backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(ChainWorker_RunWorkerCompleted);
        }
        #endregion

        #region frmUASLiteImport
        private void frmImportUASLite_Load(object sender, EventArgs e)
        {
            this.Icon = UltraWave_Suite.Properties.Resources.GARRALIAIcon;
            
            lblMsg.Text = String.Empty;
            lblMsg.Visible = true;
            pictureBox1.Visible = false;

            cmdImport.Enabled = false;
            LoadSchemas();

            // Stale dumps from an earlier run are removed so neither file is mistaken for output
            // of this run.
            if (File.Exists(_DumpFileOrg)) File.Delete(_DumpFileOrg);
            if (File.Exists(_DumpFile)) File.Delete(_DumpFile);

            // The default entry is the bare name, which BuildShemaCode later prefixes with the
            // serial number.
            ucSchema.Value = "uaslite";
        }
        #endregion

        #region LoadSchemas
        /// <summary>
        /// Binds the existing schemas so the combo stores SchemaCode as its value and shows
        /// SchemaText.
        /// </summary>
        private void LoadSchemas()
        {
            SysConfigBusinessLogic objSysConfigBL = new SysConfigBusinessLogic();
            _SchemaList = objSysConfigBL.RetrieveSchemaList();

            ucSchema.DataSource = _SchemaList;
            ucSchema.Rows.Band.ColHeadersVisible = false;
            ucSchema.ValueMember = "SchemaCode";
            ucSchema.DisplayMember = "SchemaText";
        }
        #endregion

        #region BuildShemaCode
        /// <summary>
        /// Text that already contains an underscore is taken as a full code; otherwise the license
        /// serial number is prefixed, so for serial S the value "site1" becomes "S_site1" while
        /// "a_b" stays unchanged.
        /// </summary>
        private string BuildShemaCode(string text)
        {
            if (text.IndexOf("_") >= 0) return text;
            return LicenseLogic.p_SerialNumber + "_" + text;
        }
        #endregion

        #region cmdClose_Click
        /// <summary>
        /// Asks any busy worker to cancel, resets the status to None and closes the form.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            try {
                if (backgroundWorker1.IsBusy) backgroundWorker1.CancelAsync();
                if (backgroundWorker2.IsBusy) backgroundWorker2.CancelAsync();
                if (backgroundWorker3.IsBusy) backgroundWorker3.CancelAsync();
                _CurrentStatus = BLShared.UIStatus.None;
                Close();
            }
            catch(Exception ex) {
                throw new GARRALIAException(ex.Message, "frmImportUASLite", "cmdClose_Click(object sender, EventArgs e)");
            }
        }
        #endregion

        #region cmdImport_Click
        /// <summary>
        /// The schema code is fixed here, before the worker starts, so all later steps use the same
        /// name.
        /// </summary>
        private void cmdImport_Click(object sender, EventArgs e)
        {
            try {
                _SchemaName = BuildShemaCode(ucSchema.Value.ToString());
                backgroundWorker1.RunWorkerAsync();
            }
            catch(Exception ex) {
                throw ex;
            }
        }
        #endregion

        #region Backup
        /// <summary>
        /// Runs on backgroundWorker1's thread, so the loading picture is shown through BeginInvoke;
        /// when the target schema already exists only a message is shown and nothing after this
        /// step runs.
        /// </summary>
        private void Backup()
        {
            try
            {
                if (_SchemaName != null) 
                {
                    if (!new SysConfigBusinessLogic().IsSchemaNameExists(_SchemaName))
                    {
                        Process process = new System.Diagnostics.Process();
                        process.EnableRaisingEvents = true;
                        process.Exited += new EventHandler(BackupProcess_Exited);
                        pictureBox1.BeginInvoke((MethodInvoker)delegate {
                            pictureBox1.Visible = true;
                            pictureBox1.Update();
                        });
                        UpdateLblMsg(String.Format(_ResManager.GetString("z_txtuaslite_backup", BLShared.CurrentUICulture), _SchemaName));
                        // The dump is taken from uaslite_default; the process handed over here
                        // carries BackupProcess_Exited, which continues the chain once the process
                        // exits.
                        _BRManager.CreateEntireDatabaseBackup(_DumpFileOrg, "uaslite_default", process, true);
                    }
                    else
                        UpdateLblMsg(String.Format(_ResManager.GetString("z_txtuaslite_restore_schema_already_exist", BLShared.CurrentUICulture), _SchemaName));
                }
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region BackupProcess_Exited
        /// <summary>
        /// Raised when the backup process exits, on a thread other than the UI thread, which is why
        /// Close is posted with BeginInvoke; a non-zero exit code ends the import with an error,
        /// zero starts the restore worker.
        /// </summary>
        private void BackupProcess_Exited(object sender, EventArgs e)
        {
            if (_Closed) return;
            Process process = sender as Process;
            if (process != null)
            {
                if (process.ExitCode != 0) {
					_CurrentStatus = BLShared.UIStatus.ErrorOccured;
	                _Msg = _ResManager.GetString("String7", BLShared.CurrentUICulture);
	                _Msg += "\n" + _ResManager.GetString("String9", BLShared.CurrentUICulture);
	                _Cap = _ResManager.GetString("String8", BLShared.CurrentUICulture);
	                _MsgIcon = MessageBoxIcon.Error;
	                MessageBox.Show(_Msg, _Cap, MessageBoxButtons.OK, _MsgIcon);
                    this.BeginInvoke((MethodInvoker)delegate { Close(); });
                }
                else {
                    _MsgIcon = MessageBoxIcon.None;
                    backgroundWorker2.RunWorkerAsync();
                }


            }
        }
        #endregion

        #region Restore
        /// <summary>
        /// Runs on backgroundWorker2's thread; the process carries RestoreProcess_Exited, which
        /// decides what happens after the restore ends.
        /// </summary>
        private void Restore()
        {
            try
            {
                UpdateLblMsg(String.Format(_ResManager.GetString("z_txtuaslite_restore", BLShared.CurrentUICulture), _SchemaName));
                Process process = new System.Diagnostics.Process();
                process.EnableRaisingEvents = true;
                process.Exited += new EventHandler(RestoreProcess_Exited);
                // ReplaceFile has to run before RestoreEntireDatabase, because the restore reads
                // the rewritten _DumpFile and not the raw dump. ReplaceFile uses the _SchemaName
                // that was checked before the dump.
                ReplaceFile();
                _BRManager.RestoreEntireDatabase(_DumpFile, process, true);
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region RestoreProcess_Exited
        /// <summary>
        /// On exit code zero the success message is prepared but not shown yet: it waits until
        /// backgroundWorker3 has converted the schema, and status Completted tells that worker to
        /// proceed.
        /// </summary>
        private void RestoreProcess_Exited(object sender, EventArgs e) {
            Process process = sender as Process;
            if (process != null)
            {
                if (process.ExitCode == 0) {
                    _CurrentStatus = BLShared.UIStatus.Completted;
                    _Msg = String.Format(_ResManager.GetString("z_txtuaslite_restore_ok", BLShared.CurrentUICulture), _SchemaName);
                    _Cap = _ResManager.GetString("String12", BLShared.CurrentUICulture);
                    _MsgIcon = MessageBoxIcon.Information;
                    backgroundWorker3.RunWorkerAsync();
                }
                else {
					_CurrentStatus = BLShared.UIStatus.ErrorOccured;
					_Msg = _ResManager.GetString("z_txtuaslite_restore_error", BLShared.CurrentUICulture);
					_Msg += "\n" + _ResManager.GetString("String9", BLShared.CurrentUICulture);
					_Cap = _ResManager.GetString("String8", BLShared.CurrentUICulture);
					_MsgIcon = MessageBoxIcon.Error;
					MessageBox.Show(_Msg, _Cap, MessageBoxButtons.OK, _MsgIcon);
                    this.BeginInvoke((MethodInvoker)delegate { Close(); });
				}
			}

		}
        #endregion

        #region backgroundWorker1_DoWork
        /// <summary>
        /// Disables Import first so the chain cannot be started twice while it runs.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            _CurrentMode = BacResBusinessLogic.OperationModes.Backup;
            UpdateImportButton(false);
            Backup();
        }
        #endregion

        #region backgroundWorker2_DoWork
        private void backgroundWorker2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            _CurrentMode = BacResBusinessLogic.OperationModes.Restore;
            Restore();
        }
        #endregion

        #region backgroundWorker3_DoWork
        /// <summary>
        /// The conversion steps work on the session schema, so it is switched to the new schema and
        /// put back in finally even when a conversion throws; an exception turns the status into
        /// ErrorOccured and is shown here.
        /// </summary>
        private void backgroundWorker3_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            String cur_sess_schema = DAShared.SessionSchema;
            SysConfigDataAccess objSysData = new SysConfigDataAccess();
            try {
                if (_CurrentStatus == BLShared.UIStatus.Completted) {
                    objSysData.SetSessionSchema(_SchemaName);
                    NodeBusinessLogic objNodeRN = new NodeBusinessLogic();
                    objNodeRN.ConvertUASLite(_SchemaName);
                    SysConfigBusinessLogic configBL = new SysConfigBusinessLogic();
                    configBL.ConvertUASLite(_SchemaName);                    
                }
            }
            catch(Exception ex) {
                _CurrentStatus = BLShared.UIStatus.ErrorOccured;
                _Cap = _ResManager.GetString("String8", BLShared.CurrentUICulture);
                MessageBox.Show(ex.Message, _Cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally {
                objSysData.SetSessionSchema(cur_sess_schema);
            }
        }
        #endregion

        #region backgroundWorker3_RunWorkerCompleted
        /// <summary>
        /// The success box is shown only when the conversion kept status Completted, since errors
        /// were already reported in DoWork; the form closes in both cases.
        /// </summary>
        private void backgroundWorker3_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            UpdateLblMsg(String.Empty);
            if (_CurrentStatus == BLShared.UIStatus.Completted)
                MessageBox.Show(_Msg, _Cap, MessageBoxButtons.OK, _MsgIcon);
            this.BeginInvoke((MethodInvoker)delegate { Close(); });
        }
        #endregion

        #region ChainWorker_RunWorkerCompleted
        /// <summary>
        /// Returns at once when a worker finished without an exception or the form is closed;
        /// otherwise it re-posts itself to the UI thread when needed, because backgroundWorker2 is
        /// started from a process exit handler off the UI thread.
        /// </summary>
        private void ChainWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            if (e.Error == null || _Closed) return;
            if (InvokeRequired) { BeginInvoke(new System.ComponentModel.RunWorkerCompletedEventHandler(ChainWorker_RunWorkerCompleted), sender, e); return; }
            _CurrentStatus = BLShared.UIStatus.ErrorOccured;
            pictureBox1.Visible = false;
            lblMsg.Text = String.Empty;
            _Cap = _ResManager.GetString("String8", BLShared.CurrentUICulture);
            MessageBox.Show(e.Error.Message, _Cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Close();
        }
        #endregion

        #region UpdateLblMsg
        /// <summary>
        /// Invoke is synchronous, so the label text is painted before the worker goes on to the
        /// long backup or restore call.
        /// </summary>
        private void UpdateLblMsg(String message)
        {
            if (lblMsg.InvokeRequired)
            {
                lblMsg.Invoke((MethodInvoker)delegate {
                    lblMsg.Text = message;
                    lblMsg.Update();
                });
            }
            else
            {
                lblMsg.Text = message;
                lblMsg.Update();
            }
        }
        #endregion

        #region UpdateImportButton
        /// <summary>
        /// Called from backgroundWorker1's thread, so the change is marshalled to the UI thread
        /// when needed.
        /// </summary>
        private void UpdateImportButton(bool enabled) {
            if (cmdImport.InvokeRequired) {
                cmdImport.Invoke((MethodInvoker)delegate {
                    cmdImport.Enabled = enabled;
                    cmdImport.Update();
                });
            }
            else {
                cmdImport.Enabled = enabled;
            }
        }
        #endregion

        #region ucSchema_TextChanged
        /// <summary>
        /// Import is enabled only while the prefixed code matches no existing schema, so choosing
        /// an existing one disables it.
        /// </summary>
        private void ucSchema_TextChanged(object sender, EventArgs e)
        {
            String schema_code = BuildShemaCode(Convert.ToString(ucSchema.Value));
            Schema ss = _SchemaList.Find(s => s.SchemaCode == schema_code);
            cmdImport.Enabled = (ss == null);
        }
        #endregion

        #region ucSchema_KeyPress
        private void ucSchema_KeyPress(object sender, KeyPressEventArgs e)
        {
            // For these enums GetHashCode returns the key value, so Escape (27) closes the form
            // and Enter (13) presses Import.
            int kc = Convert.ToInt32(e.KeyChar);
            if (kc == Keys.Escape.GetHashCode()) {
                Close();
            }
            else if (kc == Keys.Enter.GetHashCode()) {
                cmdImport.PerformClick();
            }
            else{
                // Upper-case letters are shifted by 32 to lower case, so "A" (65) is entered as
                // "a" (97).
                if (kc >= 65 && kc <= 90) {
                    kc = kc + 32;
                    e.KeyChar = Convert.ToChar(kc);
                }
                // Only lower-case letters, digits and backspace (8) get through; an underscore is
                // blocked, so typed text always gets the serial number prefix.
                if ((kc >= 97 && kc <= 122) || (kc >= 48 && kc <= 57) || kc == 8)
                    e.Handled = false;
                else
                    e.Handled = true;
            }
        }
        #endregion

        #region frmImportUASLite_KeyDown
        /// <summary>
        /// Gives Escape and Enter the same meaning when the key reaches the form instead of the
        /// combo.
        /// </summary>
        private void frmImportUASLite_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                Close();
            }
            else if (e.KeyCode == Keys.Enter) {
                cmdImport.PerformClick();
            }
        }
        #endregion

        #region CurrentStatus
        /// <summary>
        /// CurrentStatus
        /// </summary>
        public BLShared.UIStatus CurrentStatus
        {
            get
            {
                return _CurrentStatus;
            }
        }
        #endregion


        #region ReplaceFile
        /// <summary>
        /// Copies the raw dump line by line into _DumpFile, passing each line through ReplaceLine
        /// with a running line counter.
        /// </summary>
        protected void ReplaceFile()
        {
            if (_SchemaName != null)
            {
                // The value is the one taken from the Import click and checked before the dump.
                using (var SourceStream = new StreamReader(_DumpFileOrg))
                {
                    using (var TargetStream = new StreamWriter(_DumpFile))
                    {
                        int counter = 0;
                        while (!SourceStream.EndOfStream)
                        {
                            var line = SourceStream.ReadLine();
                            TargetStream.WriteLine(this.ReplaceLine(line, counter++));
                        }
                    }
                }
            }
        }
        #endregion

        #region ReplaceLine
        /// <summary>
        /// Every occurrence of uaslite_default becomes the schema name in double quotes with inner
        /// quotes doubled, so S_abc becomes "S_abc" and a name holding a quote stays one quoted
        /// identifier.
        /// </summary>
        protected string ReplaceLine(string Line, int LineNumber)
        {
            return Line.Replace("uaslite_default", "\"" + _SchemaName.Replace("\"", "\"\"") + "\"");
        }
        #endregion

    }
}
