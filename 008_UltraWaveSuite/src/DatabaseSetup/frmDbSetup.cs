using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Security;

using Npgsql;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using UltraWave_Suite.Database;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.Base_Classes;
using static UltraWave_Suite.Base_Classes.BLShared;
using CheckInstall.Base_Classes.License;

namespace UltraWave_Suite.DatabaseSetup
{
    public class frmDbSetup : System.Windows.Forms.Form
    {
        #region Private Data Members
        /// <summary>
        /// None until Load finishes, ModifyInProgress while the user edits, Completted after a
        /// successful Apply, and None again after Escape. It is also briefly set to None while a
        /// declined language change is reverted.
        /// </summary>
        private UIStatus _CurrentStatus;
        /// <summary>
        /// Replaced by a new instance on each Apply or CreateDefaultSchema call; it holds only the
        /// most recent setup run.
        /// </summary>
        private DbSetupBusinessLogic _DbSetupManager = null;
        /// <summary>
        /// Chooses which branch LoadSettings runs: the saved settings with the full schema list, or
        /// the defaults with a single default schema.
        /// </summary>
        private bool _LoadSettings = false;
        /// <summary>
        /// When true, chkNewDB is disabled at load and InitializeDatabase is passed false. The
        /// success message uses String10 instead of String7, and chkAdvanced no longer overwrites
        /// the fields.
        /// </summary>
        private bool _DisableReInitilize= false;
        /// <summary>
        /// Message texts are looked up by key from this resource set, using
        /// BLShared.CurrentUICulture.
        /// </summary>
        private System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager
            ("UltraWave_Suite.DatabaseSetup.DbSetupStrings", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Captured when the language drop-down opens, so that a declined change can be set back.
        /// </summary>
        private object _PreviousLanguage = null;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cmbProvider;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.Misc.UltraButton cmdApply;
        private System.Windows.Forms.CheckBox chkAdvanced;
        private System.Windows.Forms.GroupBox grpAdvanced;
        private System.Windows.Forms.TextBox txtDBName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtServerHost;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLanguages;
        private Label lblLanguage;
        private Label label7;
        private MaskedTextBox mTxtServerPort;
        private Panel panel1;
        private UltraCombo ucSchema;
        private Label label5;
        private CheckBox chkNewDB;
        private int _OriginalHeight;
        private int _OriginalPanelHeight;
        #endregion
        #region Public Contructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public frmDbSetup()
        {
            try
            {
                this._CurrentStatus = UIStatus.None;
                InitializeComponent();
            }
            catch(Exception ex)
            {
                // Wraps any failure in the application's exception type, together with the class
                // and member name.
                throw new GARRALIAException(ex.Message,"frmDbSetup","frmDbSetup()");
            }
        }

        /// <summary>
        /// Constructor that create and display the form with the current connection
        /// settings loaded if LoadSettings is set to TRUE.
        /// </summary>
        public frmDbSetup(bool LoadSettings)
        {
            try
            {
                // Only stored here; LoadSettings reads it when the form loads, not at
                // construction.
                this._LoadSettings = LoadSettings;
                this._CurrentStatus = UIStatus.None;
                InitializeComponent();
            }
            catch(Exception ex)
            {
                throw new GARRALIAException(ex.Message,"frmDbSetup","frmDbSetup(bool LoadSettings)");
            }
        }

        /// <summary>
        /// Static callback that receives the form as an object and enables Apply only while the
        /// server is reported alive. The argument must be a frmDbSetup, because the cast result is
        /// used without a null check.
        /// </summary>
        public static void OnServerConnectionChanged(object _this, bool serverIsAlive)
        {
            var _instance = _this as frmDbSetup;
            _instance.cmdApply.Enabled = serverIsAlive;
        }

        /// <summary>
        /// Constructor that create and display the form with the current connection
        /// settings loaded if LoadSettings is set to TRUE and disables the ability
        /// to reinitilize the database with default data.
        /// </summary>
        public frmDbSetup(bool LoadSettings,bool DisableReInitilize)
        {
            try
            {
                this._LoadSettings = LoadSettings;
                // Only stored here; it takes effect in Load, Apply, CreateDefaultSchema and
                // chkAdvanced_CheckedChanged.
                this._DisableReInitilize = DisableReInitilize;
                this._CurrentStatus = UIStatus.None;
                InitializeComponent();
            }
            catch(Exception ex)
            {
                throw new GARRALIAException(ex.Message,"frmDbSetup","frmDbSetup(bool LoadSettings,bool DisableReInitilize)");
            }
        }
        #endregion
        #region Events
        private void frmDbSetup_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.Icon = UltraWave_Suite.Properties.Resources.GARRALIAIcon;
                this._CurrentStatus = UIStatus.None;
                // Set before LoadSettings so that a saved database name can overwrite it.
                this.txtDBName.Text = UltraWave_Suite.Base_Classes.BLShared.DefaultDatabaseName;
                LoadSettings();
                // Adds every UILanguages value except EnglishKMUS and selects the one whose
                // LanguageNames entry matches the current UI culture name. _CurrentStatus is still
                // None here, so this selection does not trigger the restart prompt.
                foreach (int i in Enum.GetValues(typeof(UILanguages)))
                {
                    if (i != UILanguages.EnglishKMUS.GetHashCode())
                    {
                        ValueListItem oItem = cmbLanguages.Items.Add(i, ((UILanguages)i).ToString());
                        if (UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture.Name == UltraWave_Suite.Base_Classes.BLShared.LanguageNames[i])
                        {
                            this.cmbLanguages.SelectedItem = oItem;
                        }
                    }
                }
                // Captured after LoadSettings, while the schema controls are in their initial
                // state; ProcessDialogKey restores these values.
                this._OriginalHeight = this.Height;
                this._OriginalPanelHeight = this.panel1.Height;
                if(_DisableReInitilize)
                {
                   this.chkNewDB.Enabled = false;
                }
                // Raises CheckedChanged only if the box was checked. In that case the handler
                // reloads the settings and applies the license rule for the host field.
                this.chkAdvanced.Checked = false;
                this.txtPassword.Focus();
                // Set last so that only changes the user makes to the language after loading bring
                // up the restart prompt.
                this._CurrentStatus = UIStatus.ModifyInProgress;
            }
            catch(Exception ex)
            {
                throw new GARRALIAException(ex.Message,"frmDbSetup","frmDbSetup_Load(object sender, EventArgs e)");
            }

        }
        #endregion
        #region Properties
        /// <summary>
        /// Read by the caller after the dialog closes, to tell a completed setup (Completted) from
        /// a cancelled one (None).
        /// </summary>
        public UIStatus CurrentStatus
        {
            get 
            {
                return this._CurrentStatus;   
            }
        }
        /// <summary>True once new database settings were applied.</summary>
        public bool DBSettingsChanged { get; private set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// Takes provider, host, port and database from the saved DAShared.ConnectionSettings and
        /// the schema from DAShared.DefaultSchemaName, but user name and password from the text
        /// boxes. Any exception gives false. DBSettingsChanged becomes true whenever
        /// InitializeDatabase returns without throwing, even if it returns false.
        /// </summary>
        public bool CreateDefaultSchema()
        {
            bool bReturnValue = false;
            try
            {
                string _SchemaName = DAShared.DefaultSchemaName;
                this._DbSetupManager = new DbSetupBusinessLogic(DbSetupBusinessLogic.SetupTypes.InitDatabase,
                                                                DAShared.ConnectionSettings.Provider,
                                                                DAShared.ConnectionSettings.ServerHost,
                                                                DAShared.ConnectionSettings.ServerPort,
                                                                DAShared.ConnectionSettings.Database,
                                                                _SchemaName,
                                                                this.txtUserName.Text.Trim(),
                                                                this.txtPassword.Text.Trim());
                bReturnValue = _DbSetupManager.InitializeDatabase(!this._DisableReInitilize);
                DBSettingsChanged = true;
            }
            catch
            {
                bReturnValue = false;   
            }
            return bReturnValue;
        }
        #endregion
        #region Private Methods
        private void Apply()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                bool bReturnValue = false;
                               
                // When the host fails this check, Apply returns here and shows no message of its
                // own.
                if (!DbSetupBusinessLogic.ValidateService(txtServerHost.Text.Trim()))
                {
                    return;             
                }

                string errorMessage;
                // Checks the untrimmed field text. On failure the user sees String15 with caption
                // String5, and the detailed errorMessage goes only to the log.
                if (!DbSetupBusinessLogic.ValidateServerConnection(txtServerHost.Text,
                    mTxtServerPort.Text, 
                    txtDBName.Text, 
                    txtUserName.Text, 
                    txtPassword.Text,
                    out errorMessage))
                {
                    MessageBox.Show(_ResManager.GetString("String15", BLShared.CurrentUICulture), _ResManager.GetString("String5", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Log.Instance.LogMsg("Database Setup: " + errorMessage, Log.Level.Error);
                    return;
                }

                // Default when the schema combo has no value: with serial "ABC" this gives
                // "ABC_default".
                string _SchemaName = LicenseLogic.p_SerialNumber + "_" + "default";

                // A typed name that is not in the list is treated as a new schema and gets the
                // serial prefix when there is one: serial "ABC" and text "test" give "ABC_test",
                // and an empty serial gives "test". A name already in the list uses its bound
                // SchemaCode value unchanged.
                if (this.ucSchema.Value != null)
                {               
                    if (!this.ucSchema.IsItemInList(this.ucSchema.Text.Trim()))
                    {if (LicenseLogic.p_SerialNumber != string.Empty)
                            _SchemaName = LicenseLogic.p_SerialNumber + "_" + ucSchema.Text.Trim();
                        else
                            _SchemaName = ucSchema.Text.Trim();}
                    else
                    {_SchemaName = ucSchema.Value.ToString();}
                }

                // Both branches build the manager with the same trimmed field values. chkNewDB
                // only chooses ForceInitializeDatabase over InitializeDatabase.
                if (this.chkNewDB.Checked)
                {
                    this._DbSetupManager = new DbSetupBusinessLogic(DbSetupBusinessLogic.SetupTypes.InitDatabase,
                        cmbProvider.Text.Trim(),
                        txtServerHost.Text.Trim(),
                        mTxtServerPort.Text.Trim(),
                        txtDBName.Text.Trim(),
                        _SchemaName,
                        txtUserName.Text.Trim(),
                        txtPassword.Text.Trim());
                    bReturnValue = _DbSetupManager.ForceInitializeDatabase();
                }
                else
                {
                    this._DbSetupManager = new DbSetupBusinessLogic(DbSetupBusinessLogic.SetupTypes.InitDatabase,
                        cmbProvider.Text.Trim(),
                        txtServerHost.Text.Trim(),
                        mTxtServerPort.Text.Trim(),
                        txtDBName.Text.Trim(),
                        _SchemaName,
                        txtUserName.Text.Trim(),
                        txtPassword.Text.Trim());
                    bReturnValue = _DbSetupManager.InitializeDatabase(!this._DisableReInitilize);
                }
                // Only a true result shows a message, marks the status Completted, sets
                // DBSettingsChanged and closes. A false result leaves the form open with nothing
                // shown by this method.
                if(bReturnValue)
                {
                    if(this._DisableReInitilize)
                    {
                        MessageBox.Show(_ResManager.GetString("String10",BLShared.CurrentUICulture),
                            _ResManager.GetString("String8",BLShared.CurrentUICulture),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(_ResManager.GetString("String7",BLShared.CurrentUICulture),
                            _ResManager.GetString("String8",BLShared.CurrentUICulture),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    this._CurrentStatus = UIStatus.Completted;
                    DBSettingsChanged = true;
                    this.Close();
                }
                return;
            }
            catch(Exception ex)
            {
                // Logs the exception, then shows String9 with its literal "\n" sequences turned
                // into line breaks, followed by the exception message.
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
                MessageBox.Show(
                        _ResManager.GetString("String9", BLShared.CurrentUICulture).Replace("\\n","\n") + ex.Message,
                        _ResManager.GetString("String5", BLShared.CurrentUICulture),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs on every path, including the early returns, so the wait cursor never stays
                // on.
                this.Cursor = Cursors.Default;
            }
        }

        private void cmdApply_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Exceptions escaping Apply are wrapped with this handler's name; Apply itself
                // catches exceptions from the setup calls.
                Apply();
            }
            catch(Exception ex)
            {
                throw new GARRALIAException(ex.Message,"frmDbSetup","cmdApply_Click(object sender, EventArgs e)");
            }
        }

        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {

            if (keyData == (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I))
            {
                if (ucSchema.Visible == false)
                {
                    label5.Visible = true;
                    ucSchema.Visible = true;
                    chkNewDB.Visible = true;
                    this.Height = 380;
                    panel1.Height = 290;
                }
                else
                {
                    label5.Visible = false;
                    ucSchema.Visible = false;
                    chkNewDB.Visible = false;
                    panel1.Height = this._OriginalPanelHeight;
                    this.Height = this._OriginalHeight;
                }
            }
            return base.ProcessDialogKey(keyData);
        }
        /// <summary>
        /// Both branches bind ucSchema with SchemaCode as the value and SchemaText as the display
        /// text, inside BeginUpdate/EndUpdate so the combo redraws once.
        /// </summary>
        private void LoadSettings()
        {
            try
            {               
                if (this._LoadSettings)
                {
                    // Schema rows come from SysConfigBusinessLogic.RetrieveSchemaList, so this
                    // branch needs a working configuration source.
                    ucSchema.BeginUpdate();
                    SysConfigBusinessLogic oSysConfig = new SysConfigBusinessLogic();
                    ucSchema.SetDataBinding(oSysConfig.RetrieveSchemaList(),null, true);
                    ucSchema.Rows.Band.ColHeadersVisible = false;
                    ucSchema.ValueMember = "SchemaCode";
                    ucSchema.DisplayMember = "SchemaText";
                    ucSchema.EndUpdate();

                    // Copies every saved field, including user name, password and the session
                    // schema, when a provider is saved. Without a provider, only the first
                    // provider entry is selected. A null ConnectionSettings leaves the fields as
                    // they are.
                    if (DAShared.ConnectionSettings != null)
                    {
                        if (DAShared.ConnectionSettings.Provider != null)
                        {
                            this.cmbProvider.Text = DAShared.ConnectionSettings.Provider;
                            this.txtServerHost.Text = DAShared.ConnectionSettings.ServerHost;
                            this.mTxtServerPort.Text = DAShared.ConnectionSettings.ServerPort;
                            this.txtDBName.Text = DAShared.ConnectionSettings.Database;
                            this.ucSchema.Value = DAShared.SessionSchema;
                            this.txtUserName.Text = DAShared.ConnectionSettings.UserName;
                            this.txtPassword.Text = DAShared.ConnectionSettings.Password;
                        }
                        else
                        {
                            this.cmbProvider.SelectedIndex = 0;
                        }
                    }
                    // The language picker is hidden in this mode and shown only in the defaults
                    // branch.
                    this.cmbLanguages.Visible = false;
                    this.lblLanguage.Visible = false;
                }
                else
                {
                    // Builds a one-item list holding DefaultSchemaName as the code and
                    // DefaultSchemaSufix as the text, and selects it.
                    List<Schema> oSchemaList = new List<Schema>();
                    Schema oSchema = new Schema();
                    string _SchemaName = DAShared.DefaultSchemaName;
                    oSchema.SchemaCode = _SchemaName;
                    oSchema.SchemaText = DAShared.DefaultSchemaSufix;
                    oSchemaList.Add(oSchema);

                    ucSchema.BeginUpdate();
                    ucSchema.SetDataBinding(oSchemaList, null, true);
                    ucSchema.Rows.Band.ColHeadersVisible = false;
                    ucSchema.ValueMember = "SchemaCode";
                    ucSchema.DisplayMember = "SchemaText";
                    ucSchema.EndUpdate();
                    ucSchema.Value = _SchemaName;

                    // Only non-empty host, port and database values replace what the form already
                    // holds. User name and password are not loaded in this branch.
                    if (DAShared.ConnectionSettings != null)
                    {
                        if (DAShared.ConnectionSettings.Provider != null)
                        {
                            this.cmbProvider.Text = DAShared.ConnectionSettings.Provider;
                            if (DAShared.ConnectionSettings.ServerHost != null && DAShared.ConnectionSettings.ServerHost != string.Empty)
                            {
                                this.txtServerHost.Text = DAShared.ConnectionSettings.ServerHost;
                            }

                            if (DAShared.ConnectionSettings.ServerPort != null && DAShared.ConnectionSettings.ServerPort != string.Empty)
                            {
                                this.mTxtServerPort.Text = DAShared.ConnectionSettings.ServerPort;
                            }
                            if (DAShared.ConnectionSettings.Database != null && DAShared.ConnectionSettings.Database != string.Empty)
                            {
                                this.txtDBName.Text = DAShared.ConnectionSettings.Database;
                            }
                        }                        
                    }
                    // The first provider entry is selected in this branch whether or not a
                    // provider was saved.
                    this.cmbProvider.SelectedIndex = 0;
                    this.cmbLanguages.Visible = true;
                    this.lblLanguage.Visible = true;
                }
            }
            catch(Exception ex)
            {
                throw new GARRALIAException(ex.Message,"frmDbSetup","LoadSettings()");
            }
        }

        /// <summary>
        /// KeyPreview is set, so the form sees these keys before the focused control does. Escape
        /// closes with status None, and Return runs the same Apply as the button.
        /// </summary>
        private void frmDbSetup_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if(e.KeyCode == Keys.Escape)
                {
                    this._CurrentStatus = UIStatus.None;
                    this.Close();
                }
                else if(e.KeyCode == Keys.Return)
                {
                    this.Apply();                
                }
            }
            catch(Exception ex)
            {
                throw new GARRALIAException(ex.Message,"frmDbSetup","frmDbSetup_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        /// <summary>
        /// When re-initialisation is allowed, checking the box fills preset local values:
        /// localhost, postgres for both database and user, and the serial-prefixed default schema.
        /// Unchecking reloads the settings through LoadSettings. The enabled state of grpAdvanced
        /// always follows the box.
        /// </summary>
        private void chkAdvanced_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this._DisableReInitilize)
            {
                if (chkAdvanced.Checked)
                {
                    this.txtServerHost.Text = "localhost";
                    this.txtDBName.Text = "postgres";
                    this.ucSchema.Value = string.Concat(LicenseLogic.p_SerialNumber, "_", "default");
                    this.txtUserName.Text = "postgres";
                    this.txtPassword.Text = "<DEFAULT_DB_PASSWORD>";
                }
                else
                {
                    LoadSettings();
                }

                
            }
            grpAdvanced.Enabled = chkAdvanced.Checked;

            // The host field is editable only under a single, dealer or master license. Otherwise
            // it is forced to localhost and locked, whatever the value of _DisableReInitilize.
            if (LicenseLogic.p_SingleLicense || LicenseLogic.p_DealerLicence || LicenseLogic.p_MasterLicense)
            {
                this.txtServerHost.Enabled = true;
            }
            else
            {
                this.txtServerHost.Text = "localhost";
                this.txtServerHost.Enabled = false;
            }

        }
     
        /// <summary>
        /// Prompts only while the status is ModifyInProgress. Yes converts the value to
        /// UILanguages, sets the culture from LanguageNames, saves the start configuration and
        /// restarts the application. No sets the status to None around the revert, so the revert
        /// does not prompt again. Exceptions are logged only.
        /// </summary>
        private void cmbLanguages_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {

                if (this._CurrentStatus == UIStatus.ModifyInProgress)
                {
                    String _Message = this._ResManager.GetString("String11",BLShared.CurrentUICulture).Replace("\\n","\n");
                    String _Caption = this._ResManager.GetString("String12",BLShared.CurrentUICulture);
                    if (MessageBox.Show(_Message,_Caption,MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        UILanguages  oSelectedLanguage = (UILanguages)Convert.ToInt32(this.cmbLanguages.Value);
                        BLShared.CurrentCulture = new CultureInfo(LanguageNames[oSelectedLanguage.GetHashCode()]);
                        BLShared.SaveStartConfiguration();
                        Application.Restart();
                    }
                    else
                    {
                        this._CurrentStatus = UIStatus.None;
                        if (this._PreviousLanguage != null)
                        {
                            this.cmbLanguages.Value = this._PreviousLanguage;
                        }
                        this._CurrentStatus = UIStatus.ModifyInProgress;
                    }
                }
            }
            catch(Exception ex)
            {
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
            
        }

        private void cmbLanguages_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Captures the value before the user can pick a new one, so cmbLanguages_ValueChanged
            // can restore it.
            this._PreviousLanguage = this.cmbLanguages.Value;
        }

        /// <summary>
        /// Opens a PostgreSQL connection from the host, port and password fields and returns the
        /// names of all non-template databases from pg_database. The connection is closed in
        /// finally, on success or failure.
        /// </summary>
        private List<string> GetDatabaseList()
        {
            List<string> _result = new List<string>();
            NpgsqlConnection _Con = new NpgsqlConnection(string.Format("server={0};port={1};password={2}", 
                this.txtServerHost.Text, this.mTxtServerPort.Text, this.txtPassword.Text));
            try
            {
                _Con.Open();
                NpgsqlCommand _Comm = _Con.CreateCommand();
                _Comm.CommandText = @"SELECT datname FROM pg_database where datistemplate=false;";
                NpgsqlDataReader _Reader = _Comm.ExecuteReader();
                while(_Reader.Read())
                {
                    _result.Add(_Reader[0].ToString());
                }
                return _result;
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                _Con.Close();
            }
        }

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer's component container only when called through Dispose, not from
        /// the finalizer.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the controls and wires the events: chkAdvanced CheckedChanged, cmdApply Click,
        /// cmbLanguages BeforeDropDown and ValueChanged, and the form's Load and KeyDown.
        /// KeyPreview lets the form handle Escape and Return. In ucSchema's band the SchemaCode
        /// column is hidden and only SchemaText is shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDbSetup));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SchemaCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SchemaText");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.grpAdvanced = new System.Windows.Forms.GroupBox();
            this.mTxtServerPort = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDBName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtServerHost = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkAdvanced = new System.Windows.Forms.CheckBox();
            this.cmbProvider = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmdApply = new Infragistics.Win.Misc.UltraButton();
            this.cmbLanguages = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucSchema = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label5 = new System.Windows.Forms.Label();
            this.chkNewDB = new System.Windows.Forms.CheckBox();
            this.grpAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLanguages)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucSchema)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAdvanced
            // 
            this.grpAdvanced.Controls.Add(this.mTxtServerPort);
            this.grpAdvanced.Controls.Add(this.label7);
            this.grpAdvanced.Controls.Add(this.txtDBName);
            this.grpAdvanced.Controls.Add(this.label4);
            this.grpAdvanced.Controls.Add(this.txtPassword);
            this.grpAdvanced.Controls.Add(this.label3);
            this.grpAdvanced.Controls.Add(this.txtUserName);
            this.grpAdvanced.Controls.Add(this.label2);
            this.grpAdvanced.Controls.Add(this.txtServerHost);
            this.grpAdvanced.Controls.Add(this.label1);
            resources.ApplyResources(this.grpAdvanced, "grpAdvanced");
            this.grpAdvanced.Name = "grpAdvanced";
            this.grpAdvanced.TabStop = false;
            // 
            // mTxtServerPort
            // 
            resources.ApplyResources(this.mTxtServerPort, "mTxtServerPort");
            this.mTxtServerPort.Name = "mTxtServerPort";
            this.mTxtServerPort.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mTxtServerPort.ValidatingType = typeof(int);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtDBName
            // 
            resources.ApplyResources(this.txtDBName, "txtDBName");
            this.txtDBName.Name = "txtDBName";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtServerHost
            // 
            resources.ApplyResources(this.txtServerHost, "txtServerHost");
            this.txtServerHost.Name = "txtServerHost";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chkAdvanced
            // 
            resources.ApplyResources(this.chkAdvanced, "chkAdvanced");
            this.chkAdvanced.Name = "chkAdvanced";
            this.chkAdvanced.UseVisualStyleBackColor = true;
            this.chkAdvanced.CheckedChanged += new System.EventHandler(this.chkAdvanced_CheckedChanged);
            // 
            // cmbProvider
            // 
            this.cmbProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProvider.FormattingEnabled = true;
            this.cmbProvider.Items.AddRange(new object[] {
            resources.GetString("cmbProvider.Items")});
            resources.ApplyResources(this.cmbProvider, "cmbProvider");
            this.cmbProvider.Name = "cmbProvider";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmdApply
            // 
            resources.ApplyResources(this.cmdApply, "cmdApply");
            this.cmdApply.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.Click += new System.EventHandler(this.cmdApply_Click);
            // 
            // cmbLanguages
            // 
            resources.ApplyResources(this.cmbLanguages, "cmbLanguages");
            this.cmbLanguages.BorderStyle = Infragistics.Win.UIElementBorderStyle.TwoColor;
            this.cmbLanguages.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.cmbLanguages.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.StandardWithNoFocusCues;
            this.cmbLanguages.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbLanguages.Name = "cmbLanguages";
            this.cmbLanguages.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbLanguages_BeforeDropDown);
            this.cmbLanguages.ValueChanged += new System.EventHandler(this.cmbLanguages_ValueChanged);
            // 
            // lblLanguage
            // 
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.Name = "lblLanguage";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkAdvanced);
            this.panel1.Controls.Add(this.grpAdvanced);
            this.panel1.Controls.Add(this.cmbProvider);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.ucSchema);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.chkNewDB);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ucSchema
            // 
            appearance.BackColor = System.Drawing.SystemColors.Window;
            appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucSchema.DisplayLayout.Appearance = appearance;
            this.ucSchema.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Width = 111;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn2,
            ultraGridColumn1});
            this.ucSchema.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucSchema.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSchema.DisplayLayout.GroupByBox.Appearance = appearance10;
            appearance1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSchema.DisplayLayout.GroupByBox.BandLabelAppearance = appearance1;
            this.ucSchema.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance2.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSchema.DisplayLayout.GroupByBox.PromptAppearance = appearance2;
            this.ucSchema.DisplayLayout.MaxColScrollRegions = 1;
            this.ucSchema.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucSchema.DisplayLayout.Override.ActiveCellAppearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.Highlight;
            appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucSchema.DisplayLayout.Override.ActiveRowAppearance = appearance4;
            this.ucSchema.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucSchema.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.ucSchema.DisplayLayout.Override.CardAreaAppearance = appearance5;
            appearance6.BorderColor = System.Drawing.Color.Silver;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucSchema.DisplayLayout.Override.CellAppearance = appearance6;
            this.ucSchema.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ucSchema.DisplayLayout.Override.CellPadding = 0;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSchema.DisplayLayout.Override.GroupByRowAppearance = appearance7;
            resources.ApplyResources(appearance8, "appearance10");
            this.ucSchema.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.ucSchema.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ucSchema.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ucSchema.DisplayLayout.Override.RowAppearance = appearance11;
            this.ucSchema.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucSchema.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.ucSchema.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucSchema.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucSchema.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucSchema.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.ucSchema, "ucSchema");
            this.ucSchema.Name = "ucSchema";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // chkNewDB
            // 
            resources.ApplyResources(this.chkNewDB, "chkNewDB");
            this.chkNewDB.Name = "chkNewDB";
            this.chkNewDB.UseVisualStyleBackColor = true;
            // 
            // frmDbSetup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cmbLanguages);
            this.Controls.Add(this.cmdApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDbSetup";
            this.Load += new System.EventHandler(this.frmDbSetup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDbSetup_KeyDown);
            this.grpAdvanced.ResumeLayout(false);
            this.grpAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLanguages)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucSchema)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
