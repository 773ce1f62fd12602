/*
 * Imports a UASLite database into a new schema as a chain of background steps. The Import button
 * starts backgroundWorker1, which dumps the uaslite_default schema to a temp file. When that dump
 * process exits with code 0, backgroundWorker2 rewrites the schema name in the dump and restores
 * it; when the restore process exits with code 0, backgroundWorker3 converts the new schema's data
 * and the form closes. The steps hand on through process Exited handlers and shared fields
 * (_SchemaName, _CurrentStatus, _Msg, _Cap, _MsgIcon) rather than return values. The time
 * management scheduler is paused when an import starts and resumed when the form closes, and
 * CurrentStatus reports the outcome to the caller.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using CheckInstall.Base_Classes.License;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.SystemConfig;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using UltraWave_Suite.Node;
using UltraWave_Suite.TimeManagement;
using UltraWave_Suite.Database;
using System.IO;

namespace UltraWave_Suite.BackupRestore.UASLite
{
    /// <summary>
    /// Summary description for frmImportUASLite.
    /// </summary>
    public class frmImportUASLite : System.Windows.Forms.Form
    {
		#region Fields

		private Infragistics.Win.Misc.UltraButton cmdClose;
        
        private Infragistics.Win.Misc.UltraButton cmdImport;
        
		private Infragistics.Win.Misc.UltraLabel lblMsg;
        
		/// <summary>
		/// Outcome read through CurrentStatus: Completted after a successful restore and
		/// conversion, ErrorOccured after a failed step, None after the Close button.
		/// </summary>
		private UltraWave_Suite.Base_Classes.BLShared.UIStatus _CurrentStatus;
        
        private System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.BackupRestore.BackupRestoreStrings", System.Reflection.Assembly.GetExecutingAssembly());
        
        private BacResBusinessLogic _BRManager = new BacResBusinessLogic();
        
        private BacResBusinessLogic.OperationModes _CurrentMode = BacResBusinessLogic.OperationModes.None;
        
        /// <summary>
        /// Existing schemas, loaded once in LoadSchemas; SchemaTxt_ValueChanged searches it to keep
        /// Import disabled for a name already in use.
        /// </summary>
        private List<Schema> _SchemaList;
        
        private Infragistics.Win.UltraWinGrid.UltraCombo ucSchema;
        
        /// <summary>
        /// _Msg, _Cap and _MsgIcon are filled by the process Exited handlers, so the restore's
        /// success message is prepared there and shown later by
        /// backgroundWorker3_RunWorkerCompleted.
        /// </summary>
        private string _Msg = string.Empty;
        
        private string _Cap = string.Empty;
        
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        
        private System.ComponentModel.BackgroundWorker backgroundWorker2;

        /// <summary>
        /// Copy of _DumpFileOrg with the schema name replaced; this is the file that is restored.
        /// </summary>
        private string _DumpFile;

        /// <summary>
        /// Raw dump of the uaslite_default schema, written by the backup step and read by
        /// ReplaceFile.
        /// </summary>
        private string _DumpFileOrg;

        /// <summary>
        /// Full target schema code built by BuildShemaCode in cmdImport_Click; used for the
        /// existence check, the dump rewrite, the conversion and the messages.
        /// </summary>
        private string _SchemaName;

        private System.Windows.Forms.MessageBoxIcon _MsgIcon;

        /// <summary>
        /// Paused in cmdImport_Click and resumed in frmImportUASLite_FormClosing, which runs on
        /// every close whether or not an import started.
        /// </summary>
        private UltraWave_Suite.TimeManagement.frmTimeManagement m_frmTimeManagementScheduler;

        private System.ComponentModel.BackgroundWorker backgroundWorker3;
        private PictureBox pictureBox1;
        private System.ComponentModel.IContainer components;
        private UltraLabel ultraLabel2;
        private UltraTextEditor SchemaTxt;

        #endregion

		#region Constructors

		/// <summary>
		/// Both dump files use fixed names in the user's temp folder; frmImportUASLite_Load deletes
		/// any left over. Import starts disabled until SchemaTxt holds a name not found in
		/// _SchemaList.
		/// </summary>
		public  frmImportUASLite(frmTimeManagement frmTimeManagementScheduler)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            _DumpFileOrg = Path.Combine(Path.GetTempPath(), "uaslite_org.sql");
            _DumpFile = Path.Combine(Path.GetTempPath(), "uaslite.sql");
            this.StartPosition = FormStartPosition.CenterScreen;

            cmdImport.Enabled = false;

            m_frmTimeManagementScheduler = frmTimeManagementScheduler;
		}

        /// <summary>
        /// Resumes the scheduler on every close, including after errors, where the Exited handlers
        /// close the form through BeginInvoke.
        /// </summary>
        private void frmImportUASLite_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_frmTimeManagementScheduler.Resume();
        }

        private void frmImportUASLite_Load(object sender, EventArgs e)
        {
            this.Icon = UltraWave_Suite.Properties.Resources.GARRALIAIcon;
            lblMsg.Text = string.Empty;
            lblMsg.Visible = true;
            pictureBox1.Visible = false;
            cmdImport.Enabled = false;
            // LoadSchemas runs before SchemaTxt gets its value below, because
            // SchemaTxt_ValueChanged searches _SchemaList.
            LoadSchemas();

            // Dumps left over from an earlier run are deleted before a new import writes them.
            if (File.Exists(_DumpFileOrg))
            {
                File.Delete(_DumpFileOrg);
            }

            if (File.Exists(_DumpFile))
            {
                File.Delete(_DumpFile);
            }

            // Default name; BuildShemaCode turns "uaslite" into p_SerialNumber + "_uaslite".
            SchemaTxt.Value = "uaslite";
        }

        /// <summary>
        /// Binds the combo to the schema list, hides headers and the GARRALIA340Schema column, and
        /// preselects the first schema; an empty list leaves the combo with no value.
        /// </summary>
        private void LoadSchemas()
        {

            SysConfigBusinessLogic objSysConfigBL = new SysConfigBusinessLogic();
            _SchemaList = objSysConfigBL.RetrieveSchemaList();
            ucSchema.DataSource = _SchemaList;
            ucSchema.Rows.Band.ColHeadersVisible = false;
            ucSchema.Rows.Band.Columns["GARRALIA340Schema"].Hidden = true;
            ucSchema.ValueMember = "SchemaCode";
            ucSchema.DisplayMember = "SchemaText";

            if (_SchemaList.Count > 0)
            {
                ucSchema.Value = _SchemaList[0].SchemaCode;
            }

        }

        /// <summary>
        /// The scheduler is paused before any work starts, and _SchemaName is fixed here on the UI
        /// thread; the later steps read _SchemaName rather than the text box.
        /// </summary>
        private void cmdImport_Click(object sender, System.EventArgs e)
        {
            try
            {
                m_frmTimeManagementScheduler.Pause();

                this._SchemaName = BuildShemaCode(SchemaTxt.Text);   

                backgroundWorker1.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Requests cancellation of any worker still running, sets status None so the caller sees
        /// no result, then closes the form.
        /// </summary>
        private void cmdClose_Click(object sender, System.EventArgs e)
        {
            try            {
                if (this.backgroundWorker1.IsBusy)
                {
                    this.backgroundWorker1.CancelAsync();
                }
                if (this.backgroundWorker2.IsBusy)
                {
                    this.backgroundWorker2.CancelAsync();
                }
                if (this.backgroundWorker3.IsBusy)
                {
                    this.backgroundWorker3.CancelAsync();
                }
                _CurrentStatus = BLShared.UIStatus.None;
                this.Close();
            }
            catch (System.Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmImportUASLite", "cmdClose_Click(object sender, EventArgs e)");
            }
        }

        
        /// <summary>
        /// Runs on a worker thread, so the Import button is disabled through UpdateImportButton,
        /// which marshals to the UI thread.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this._CurrentMode = BacResBusinessLogic.OperationModes.Backup;
            this.UpdateImportButton(false);
            this.Backup();
        }

        private void backgroundWorker2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this._CurrentMode = BacResBusinessLogic.OperationModes.Restore;
            this.Restore();
        }

        /// <summary>
        /// Shared by backgroundWorker1 and backgroundWorker2. Only exceptions thrown inside DoWork
        /// reach here; a failing backup or restore process is reported by its Exited handler
        /// instead.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                _CurrentStatus = BLShared.UIStatus.ErrorOccured;
                _Cap = _ResManager.GetString("String8", BLShared.CurrentUICulture);
                MessageBox.Show(e.Error.Message, _Cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.BeginInvoke(new MethodInvoker(delegate { this.Close(); }));
            }
        }

        /// <summary>
        /// When the schema already exists only the label is updated; no dump runs and the chain
        /// ends here, with Import left disabled.
        /// </summary>
        private void Backup()
        {
            try
            {
                if (_SchemaName != null)
                {
                    SysConfigBusinessLogic c = new SysConfigBusinessLogic();
                    if (!c.IsSchemaNameExists(_SchemaName))
                    {
                        Process p = new System.Diagnostics.Process();
                        p.EnableRaisingEvents = true;
                        p.Exited += new EventHandler(this.BackupProcess_Exited);

                        pictureBox1.BeginInvoke(new MethodInvoker(delegate
                        {
                            pictureBox1.Visible = true;
                            pictureBox1.Update();
                        }));

                        this.UpdateLblMsg(Convert.ToString(string.Format(_ResManager.GetString("z_txtuaslite_backup", BLShared.CurrentUICulture),_SchemaName)));
                        // Dumps the fixed schema uaslite_default to _DumpFileOrg; p carries the
                        // Exited handler, and that handler, not this method's return, decides
                        // whether the restore runs.
                        _BRManager.CreateEntireDatabaseBackup(this._DumpFileOrg, "uaslite_default", p, true);
                    }
                    else
                    {
                        this.UpdateLblMsg(Convert.ToString(string.Format(_ResManager.GetString("z_txtuaslite_restore_schema_already_exist", BLShared.CurrentUICulture),_SchemaName)));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A nonzero exit code reports an error and closes the form through BeginInvoke; exit code
        /// 0 starts backgroundWorker2 for the restore.
        /// </summary>
        private void BackupProcess_Exited(object sender, System.EventArgs e)
        {
            Process p = sender as Process;
            if (p != null)
            {
                if (p.ExitCode != 0) //Operation error occurred while creating backup
                {
                    _CurrentStatus = BLShared.UIStatus.ErrorOccured;
                    _Msg = _ResManager.GetString("String7", BLShared.CurrentUICulture);
                    _Msg = _Msg + "\n" + _ResManager.GetString("String9", BLShared.CurrentUICulture);
                    _Cap = _ResManager.GetString("String8", BLShared.CurrentUICulture);
                    _MsgIcon = MessageBoxIcon.Error;

                    MessageBox.Show(_Msg, _Cap, MessageBoxButtons.OK, _MsgIcon);

                    this.BeginInvoke(new MethodInvoker(delegate { this.Close();}));
                    return;
                }
                _MsgIcon = MessageBoxIcon.None;
                this.backgroundWorker2.RunWorkerAsync();
            }
        }

        /// <summary>
        /// ReplaceFile finishes before RestoreEntireDatabase, so the restored file already names
        /// _SchemaName instead of uaslite_default.
        /// </summary>
        private void Restore()
        {
            try
            {
                this.UpdateLblMsg(Convert.ToString(string.Format(_ResManager.GetString("z_txtuaslite_restore", BLShared.CurrentUICulture),_SchemaName)));
                Process p = new System.Diagnostics.Process();
                p.EnableRaisingEvents = true;
                p.Exited += new EventHandler(this.RestoreProcess_Exited);
                this.ReplaceFile();
                _BRManager.RestoreEntireDatabase(this._DumpFile, p, true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Exit code 0 marks the status Completted, prepares the success message and starts
        /// backgroundWorker3 for conversion; any other code reports an error and closes the form.
        /// </summary>
        private void RestoreProcess_Exited(object sender, System.EventArgs e)
        {
            Process p = sender as Process;
            if (p != null)
            {
                if (p.ExitCode == 0)//Operation completed
                {
                    _CurrentStatus = BLShared.UIStatus.Completted;
                    _Msg = Convert.ToString(string.Format(_ResManager.GetString("z_txtuaslite_restore_ok", BLShared.CurrentUICulture), _SchemaName));
                    _Cap = _ResManager.GetString("String12", BLShared.CurrentUICulture);
                    _MsgIcon = MessageBoxIcon.Information;
                    this.backgroundWorker3.RunWorkerAsync();
                    return;
                }
                _CurrentStatus = BLShared.UIStatus.ErrorOccured;
                _Msg = _ResManager.GetString("z_txtuaslite_restore_error", BLShared.CurrentUICulture);
                _Msg = _Msg + "\n" + _ResManager.GetString("String9", BLShared.CurrentUICulture);
                _Cap = _ResManager.GetString("String8", BLShared.CurrentUICulture);
                _MsgIcon = MessageBoxIcon.Error;
                MessageBox.Show(_Msg, _Cap, MessageBoxButtons.OK, _MsgIcon);
                this.BeginInvoke(new MethodInvoker(delegate { this.Close(); }));
            }
        }

		/// <summary>
		/// Called from worker threads; Invoke blocks the caller until the label is set, and Update
		/// repaints at once so the text shows during the long steps.
		/// </summary>
		private void UpdateLblMsg(string message)
		{
			if(this.lblMsg.InvokeRequired)
			{
				this.lblMsg.Invoke(new MethodInvoker(delegate{
					this.lblMsg.Text = message;
                    this.lblMsg.Update();
				}));
				return;
			}
			lblMsg.Text = message;
            lblMsg.Update();

		}

        /// <summary>
        /// Same marshalling as UpdateLblMsg, used by backgroundWorker1 to disable Import while the
        /// chain runs.
        /// </summary>
        private void UpdateImportButton(bool enabled)
        {
            if (this.cmdImport.InvokeRequired)
            {
                this.cmdImport.Invoke(new MethodInvoker(delegate
                {
                    this.cmdImport.Enabled = enabled;
                    this.cmdImport.Update();
                }));
                return;
            }
            this.cmdImport.Enabled = enabled;
        }

        /// <summary>
        /// Read by the caller after the form closes to learn whether the import succeeded.
        /// </summary>
        public UltraWave_Suite.Base_Classes.BLShared.UIStatus CurrentStatus
		{
			get{return this._CurrentStatus;}
		}

        /// <summary>
        /// Enables Import only when the built code is not in _SchemaList, e.g. typing "abc" checks
        /// p_SerialNumber + "_abc" against the existing codes.
        /// </summary>
        private void SchemaTxt_ValueChanged(object sender, EventArgs e)
        {
            String schema_code = Convert.ToString(SchemaTxt.Value);


            schema_code = BuildShemaCode(schema_code);

            Schema schema = _SchemaList.Find(s => s.SchemaCode == schema_code);
                     
            cmdImport.Enabled = (schema == null);            
        }

        /// <summary>
        /// Escape closes and Enter clicks Import, matching the typed character code against the key
        /// codes; other characters are filtered below.
        /// </summary>
        private void SchemaTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            int key = Convert.ToInt32(e.KeyChar);                       

            if (key == Keys.Escape.GetHashCode())                
            {
                Close();
                return;
            }
            else if (key == Keys.Enter.GetHashCode())
            {
                cmdImport.PerformClick();
                return;
            }

            // Upper-case A-Z (65-90) become lower case by adding 32, e.g. 'A' 65 becomes 'a' 97.
            if ((key >= 65) && (key <= 90))
            {
                key += 32;
                e.KeyChar = Convert.ToChar(key);
            }

            // Only lower-case letters, digits and backspace (8) reach the box; any other
            // character, including '_', is discarded.
            if (((key >= 97) && (key <= 122)) || ((key >= 48) && (key <= 57)) || (key == 8))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;              
        }

        private void frmImportUASLite_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                cmdImport.PerformClick();
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Runs the conversion only after a successful restore, temporarily switching the session
        /// schema to the new one so the conversion calls work inside it.
        /// </summary>
        private void backgroundWorker3_DoWork(object sender, DoWorkEventArgs e)
        {
            string oldSchema = DAShared.SessionSchema;
            SysConfigDataAccess sysConfigDataAccess = new SysConfigDataAccess();

            try
            {
                if (_CurrentStatus == BLShared.UIStatus.Completted)
                {
                    sysConfigDataAccess.SetSessionSchema(_SchemaName);

                    NodeBusinessLogic nodeBusinessLogic = new NodeBusinessLogic();

                    nodeBusinessLogic.ConvertUASLite(_SchemaName);

                    SysConfigBusinessLogic sysConfigBusinessLogic = new SysConfigBusinessLogic();
                    sysConfigBusinessLogic.ConvertUASLite(_SchemaName);
                }
            }
            catch (Exception ex)
            {
                // On failure the new schema is dropped with its contents, so no half-converted
                // schema remains.
                sysConfigDataAccess.DropSchemaCascade(_SchemaName);

                _CurrentStatus = BLShared.UIStatus.ErrorOccured;
                _Cap = _ResManager.GetString("String8", BLShared.CurrentUICulture);
                MessageBox.Show(ex.Message, _Cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The previous session schema is restored whether conversion succeeded or failed.
                sysConfigDataAccess.SetSessionSchema(oldSchema);
            }
        }

        /// <summary>
        /// Clears the progress text, shows the success message only when conversion kept the status
        /// Completted, then closes the form.
        /// </summary>
        private void backgroundWorker3_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            UpdateLblMsg(string.Empty);            
        
            if (_CurrentStatus == BLShared.UIStatus.Completted)
            {
                MessageBox.Show(_Msg, _Cap, MessageBoxButtons.OK, _MsgIcon);
            }

            this.BeginInvoke(new MethodInvoker(delegate { this.Close(); }));
        }
               
        /// <summary>
        /// Text that already contains an underscore is taken as a full code; otherwise the license
        /// serial number and an underscore are prefixed, e.g. "abc" becomes p_SerialNumber +
        /// "_abc", while "a_b" is returned unchanged.
        /// </summary>
        private string BuildShemaCode(string text)
        {
            if (text.IndexOf("_") >= 0)
            {
                return text;
            }
            return LicenseLogic.p_SerialNumber + "_" + text;
        }

        #endregion

        #region Replace File

        /// <summary>
        /// Replace the old schema name with the new schema name in the dump file
        /// </summary>
        protected void ReplaceFile()
        {
            // Copies _DumpFileOrg line by line into _DumpFile, passing each line through
            // ReplaceLine; nothing is written when _SchemaName is null.
            if(this._SchemaName != null)
            {
                

                // _SchemaName was built in cmdImport_Click, so the name written into the file
                // matches the checked one.

                using (StreamReader sr = new StreamReader(this._DumpFileOrg))
                {
                    using (StreamWriter sw = new StreamWriter(this._DumpFile))
                    {
                        int lineNumber = 0;
                        while (!sr.EndOfStream)
                        {
                            string strLine = sr.ReadLine();
                            sw.WriteLine(ReplaceLine(strLine, lineNumber++));
                        }
                    }
                }            
            }
        }

        /// <summary>
        /// Every occurrence of uaslite_default in the line becomes the schema name in double
        /// quotes, with any embedded double quote doubled, e.g. X_abc becomes "X_abc".
        /// </summary>
        protected string ReplaceLine(string Line, int LineNumber)
        {           
            return Line.Replace("uaslite_default","\"" + this._SchemaName.Replace("\"", "\"\"") + "\"");
        }

        #endregion

		#region Dispose
        
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportUASLite));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn Schema = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SchemaCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn SchemaText = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SchemaText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn SchemaDatabaseVersion = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SchemaDatabaseVersion", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn DeviceType = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeviceType", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn GARRALIA340Schema = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GARRALIA340Schema", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn GARRALIA2XXSchema = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GARRALIA2XXSchema", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn SchemaIcon = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SchemaIcon", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn SRLSchema = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SRLSchema", 5);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.cmdClose = new Infragistics.Win.Misc.UltraButton();
            this.cmdImport = new Infragistics.Win.Misc.UltraButton();
            this.lblMsg = new Infragistics.Win.Misc.UltraLabel();
            this.ucSchema = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker3 = new System.ComponentModel.BackgroundWorker();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.SchemaTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ucSchema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchemaTxt)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdClose
            // 
            resources.ApplyResources(this.cmdClose, "cmdClose");
            this.cmdClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdImport
            // 
            resources.ApplyResources(this.cmdImport, "cmdImport");
            this.cmdImport.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Click += new System.EventHandler(this.cmdImport_Click);
            // 
            // lblMsg
            // 
            resources.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.Name = "lblMsg";
            // 
            // ucSchema
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucSchema.DisplayLayout.Appearance = appearance1;
            Schema.Header.VisiblePosition = 0;
            Schema.Hidden = true;
            SchemaText.Header.VisiblePosition = 1;
            SchemaText.Width = 200;
            SchemaDatabaseVersion.Header.VisiblePosition = 2;
            SchemaDatabaseVersion.Hidden = true;
            DeviceType.Header.VisiblePosition = 3;
            DeviceType.Hidden = true;
            GARRALIA340Schema.Header.VisiblePosition = 4;
            GARRALIA340Schema.Hidden = true;
            GARRALIA2XXSchema.Header.VisiblePosition = 5;
            GARRALIA2XXSchema.Hidden = true;
            SchemaIcon.Header.VisiblePosition = 6;
            SchemaIcon.Hidden = true;
            SRLSchema.Header.VisiblePosition = 7;
            SRLSchema.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            Schema,
            SchemaText,
            SchemaDatabaseVersion,
            DeviceType,
            GARRALIA340Schema,
            GARRALIA2XXSchema,
            SchemaIcon,
            SRLSchema});
            this.ucSchema.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ucSchema.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucSchema.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSchema.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSchema.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ucSchema.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSchema.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ucSchema.DisplayLayout.MaxColScrollRegions = 1;
            this.ucSchema.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucSchema.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucSchema.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ucSchema.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucSchema.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ucSchema.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucSchema.DisplayLayout.Override.CellAppearance = appearance8;
            this.ucSchema.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ucSchema.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSchema.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            resources.ApplyResources(appearance10, "appearance10");
            this.ucSchema.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ucSchema.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucSchema.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ucSchema.DisplayLayout.Override.RowAppearance = appearance11;
            this.ucSchema.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucSchema.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ucSchema.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucSchema.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucSchema.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Horizontal;
            this.ucSchema.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.ucSchema, "ucSchema");
            this.ucSchema.Name = "ucSchema";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerSupportsCancellation = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // backgroundWorker3
            // 
            this.backgroundWorker3.WorkerSupportsCancellation = true;
            this.backgroundWorker3.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker3_DoWork);
            this.backgroundWorker3.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker3_RunWorkerCompleted);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::UltraWave_Suite.Properties.Resources.icoLoading;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // SchemaTxt
            // 
            resources.ApplyResources(this.SchemaTxt, "SchemaTxt");
            this.SchemaTxt.Name = "SchemaTxt";
            this.SchemaTxt.ValueChanged += new System.EventHandler(this.SchemaTxt_ValueChanged);
            this.SchemaTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SchemaTxt_KeyPress);
            // 
            // frmImportUASLite
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SchemaTxt);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ucSchema);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdImport);
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmImportUASLite";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImportUASLite_FormClosing);
            this.Load += new System.EventHandler(this.frmImportUASLite_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmImportUASLite_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ucSchema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchemaTxt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion
    }
}
