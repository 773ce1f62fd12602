/*
 * Imports a UAS4 XML export into a newly created database schema. Picking a file proposes a
 * lowercase alphanumeric schema name, and the Import button is enabled when that name is not in
 * the schema list and the file exists. Import opens an ImportUAS4 object and validates it on one
 * background worker; on success the UI thread creates and initializes the schema, then a second
 * worker runs the actual import. The importer's progress callbacks arrive on worker threads and
 * are marshalled to the labels and progress bar. Completion commits or rolls back the transaction,
 * drops the schema on failure or cancel, and restores the session schema and data folder device
 * type captured beforehand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using UltraWave_Suite.Database;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.SystemConfig;

namespace UltraWave_Suite.BackupRestore.UAS4
{
    public partial class frmImportUAS4 : Form
    {

        #region Members

        /// <summary>
        /// Source of localized error text; the schema creation failure message in StartImportation
        /// is read from here.
        /// </summary>
        private System.Resources.ResourceManager m_ResManager = new System.Resources.ResourceManager("UltraWave_Suite.BackupRestore.BackupRestoreStrings", System.Reflection.Assembly.GetExecutingAssembly());
        private BacResBusinessLogic m_BRManager = new BacResBusinessLogic();
        private SysConfigDataAccess m_DBManager = new SysConfigDataAccess();
        /// <summary>
        /// Known schemas, reloaded by LoadSchemas and CreateDataFolder; ValidSchema rejects a new
        /// name whose built code already appears here.
        /// </summary>
        private List<Schema> m_SchemaList;
        private enum BackgroundMode { None, Validation, Import };


        private string m_WaveBasePath = string.Empty;
        /// <summary>
        /// DataFolderDeviceType property of BLSHared before restoration.
        /// </summary>
        private BLShared.DeviceType m_InitialDataFolderDeviceType = BLShared.DataFolderDeviceType;

        /// <summary>
        /// Database Schema property of DAShared of DAShared before the restore.
        /// </summary>
        private string m_InitialSchema = DAShared.SessionSchema;
        /// <summary>
        /// Schema code built from SchemaTxt when Import starts; every failure and cancel path drops
        /// the schema with this name.
        /// </summary>
        private string _SchemaName;
        /// <summary>
        /// Importer created on each Import click and shared by both workers and the progress
        /// callbacks.
        /// </summary>
        private ImportUAS4 _Import;
        /// <summary>
        /// Set by FormClosing when the user confirms cancellation, so the worker completion
        /// handlers close the form once the worker has stopped; cmdImport_Click clears it.
        /// </summary>
        private bool closePending;

        /// <summary>
        /// Last step passed to LogStep; ProgressDelegate shows the reading counter only while this
        /// equals SaveReadings.
        /// </summary>
        private ImportUAS4.ImpotUAS4Step _CurrentStep = ImportUAS4.ImpotUAS4Step.None;


        #endregion Members

        #region Constructors
        public frmImportUAS4()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods



        #region Form Events


        private void frmImportUAS4_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.SDTIcon;
            this.cmdImport.Enabled = false;

            LoadSchemas();
            this.cmdImport.Enabled = false;
            InfoProgressLabel.Text = string.Empty;
            // Captured again at load, so later restores use the device type current when the form
            // is shown rather than when it was constructed.
            m_InitialDataFolderDeviceType = BLShared.DataFolderDeviceType;
            CurrentPlantLabel.Text = string.Empty;
            ultraProgressBar.Visible = false;
        }



        #endregion

        #region Import Events

        
        /// <summary>
        /// Records the step and shows its message; steps with no case, such as None or
        /// SaveReadings, leave msg empty and so clear the label. Called from worker threads through
        /// ProgressStepDelegate, hence the thread-safe setter.
        /// </summary>
        private void LogStep(ImportUAS4.ImpotUAS4Step step)
        {
            _CurrentStep = step;
            string msg = string.Empty;
            switch (step)
            {
                case ImportUAS4.ImpotUAS4Step.ReadXML:
                    msg = "XML Data And Tree Validation...";
                    break;
                case ImportUAS4.ImpotUAS4Step.CreateDataFolder:
                    msg = "Creating Data Folder...";
                    break;
                case ImportUAS4.ImpotUAS4Step.BuildTree:
                    msg = "Building Tree...";
                    break;
                case ImportUAS4.ImpotUAS4Step.SaveTree:
                    msg = "Saving Tree...";
                    break;
                case ImportUAS4.ImpotUAS4Step.SaveAlarms:
                    msg = "Saving Alarms...";
                    break;
                case ImportUAS4.ImpotUAS4Step.StartSaveReadings:
                    msg = "Saving Readings...";
                    break;
            }
            SetLableltextSafeThread(this.InfoProgressLabel, msg);
        }
        /// <summary>
        /// Initializes the database of the new schema and selects it in the schema list.
        /// </summary>
        private bool CreateDataFolder()
        {
            // Runs on the UI thread from the validation completion handler. Returns false both
            // when the new schema fails IsSchemaValid and when any step throws, and drops the
            // schema in both cases; the caller then restores the previous connection schema and
            // device type.
            bool result = false;
            try
            {
                //Always restore in 340 mode
                BLShared.DataFolderDeviceType = BLShared.DeviceType.SDT340;
                //Set the current schema name to the new schema
                DAShared.ConnectionSettings.Schema = _SchemaName;
                //Connects to the new database, must be connected in order for the followin command to work
                SysConfigBusinessLogic sysConfBL = new SysConfigBusinessLogic();
                // Cache is cleared before initialization so that the session works against the
                // schema just set in the connection settings.
                sysConfBL.ClearCache();
                UltraWave_Suite.DatabaseSetup.DbSetupBusinessLogic.InitializeAndUpdateDatabase();

                if (sysConfBL.IsSchemaValid(_SchemaName))

                {
                    // Updates database list combo box.
                    m_SchemaList = sysConfBL.RetrieveSchemaList();
                    ucSchema.DataSource = m_SchemaList;

                    // Auto select new added schema
                    ucSchema.Value = _SchemaName;
                    result = true;
                }
                else
                {
                    // Schema left invalid after initialization is removed so a retry with the same
                    // name is not blocked by ValidSchema.
                    m_DBManager.DropSchemaCascade(_SchemaName);

                }
            }
            catch
            {
                m_DBManager.DropSchemaCascade(_SchemaName);
            }
            return result;
        }

        /// <summary>
        /// A name already containing an underscore is used unchanged; any other gets the license
        /// serial number and an underscore prepended, so "plant1" becomes the serial followed by
        /// "_plant1". Names typed or proposed from a file hold no underscore, so they normally take
        /// the prefix.
        /// </summary>
        private string BuildShemaCode(string text)
        {
            if (text.IndexOf("_") >= 0)
                return text;

            else return CheckInstall.Base_Classes.License.LicenseLogic.p_SerialNumber + "_" + text;
        }

        #endregion

        #region BankUp Event

        /// <summary>
        /// Binds the schema list to the combo, hides the headers and the GARRALIA340Schema column,
        /// shows SchemaText while storing SchemaCode, and selects the first entry when the list is
        /// not empty.
        /// </summary>
        private void LoadSchemas()
        {
            SysConfigBusinessLogic sysConfBL = new SysConfigBusinessLogic();
            m_SchemaList = sysConfBL.RetrieveSchemaList();
            ucSchema.DataSource = m_SchemaList;
            ucSchema.Rows.Band.ColHeadersVisible = false;
            ucSchema.Rows.Band.Columns["GARRALIA340Schema"].Hidden = true;
            ucSchema.ValueMember = "SchemaCode";
            ucSchema.DisplayMember = "SchemaText";
            if (m_SchemaList.Count > 0)
            {
                ucSchema.Value = m_SchemaList[0].SchemaCode;
            }
        }

        #endregion

        #region Restore Methods


        /// <summary>
        /// Order matters: the schema name is fixed first because cleanup uses it, the importer is
        /// created with both progress callbacks before Open, and only then does validation start on
        /// its worker. Any exception drops the schema, rolls back, re-enables Import, restores the
        /// device type and is rethrown as SDTException.
        /// </summary>
        private void Import()
        {
            try
            {
                cmdImport.Enabled = false;
                _SchemaName = BuildShemaCode(SchemaTxt.Text);
                _Import = new ImportUAS4(txtResFilePath.Text, new UAS4Data.ProgressDelegate(ProgressDelegate));
                _Import.p_ProgressStepDelegate += new ImportUAS4.ProgressStepDelegate(ProgressStepDelegate);
                _Import.Open();

                this.CurrentPlantLabel.Text = string.Empty;

                bgrndWorkerValidation.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                m_DBManager.DropSchemaCascade(_SchemaName);
                DAShared.GetDatabase().RollBackTransaction();
                cmdImport.Enabled = true;

                //Re-establish old DataFolderDeviceType
                BLShared.DataFolderDeviceType = m_InitialDataFolderDeviceType;


                throw new SDTException(ex.Message, "BacResBusinessLogic", "ImportFromUAS4(string json)");

            }
        }

        /// <summary>
        /// Called by the importer for each processed item, on a worker thread. Ignored once
        /// cancellation is requested, and the bar is advanced only while visible, meaning a step
        /// set a nonzero maximum. With a maximum of 500, the third call during SaveReadings shows
        /// "Saving Readings... 3 / 500".
        /// </summary>
        private void ProgressDelegate(int current)
        {
            if (bgrndWorkerImport.CancellationPending || bgrndWorkerValidation.CancellationPending)
                return;
            if (ultraProgressBar.Visible)
                IncProgressBarValueSafeThread(ultraProgressBar);
            if (_CurrentStep == ImportUAS4.ImpotUAS4Step.SaveReadings)
                SetLableltextSafeThread(this.InfoProgressLabel, string.Format("Saving Readings... {0} / {1}", current, ultraProgressBar.Maximum));
        }
        /// <summary>
        /// Terminate hides the bar (maximum 0) and reports completion; any other step resets the
        /// bar with nbStepValue as its maximum, and CreateDatabase also names the database now
        /// being imported in the plant label.
        /// </summary>
        private void ProgressStepDelegate(ImportUAS4.ImpotUAS4Step step, int nbStepValue)
        {            
            if (step == ImportUAS4.ImpotUAS4Step.Terminate)
            {
                ResetProgressBarValueSafeThread(this.ultraProgressBar, 0);
                SetLableltextSafeThread(this.CurrentPlantLabel, "Data Imported");
                SetLableltextSafeThread(this.InfoProgressLabel, "");
            }
            else
            {
                ResetProgressBarValueSafeThread(this.ultraProgressBar, nbStepValue);
                if (step == ImportUAS4.ImpotUAS4Step.CreateDatabase)
                    SetLableltextSafeThread(this.CurrentPlantLabel, string.Format("Importing Data For Database {0}", _Import.CurrentDatabase));
                LogStep(step);
            }
        }
        /// <summary>
        /// A maximum of 0 hides the bar, which also stops ProgressDelegate from advancing it;
        /// otherwise the bar is shown from zero up to the given maximum. From a worker thread the
        /// change is posted with BeginInvoke, so the caller does not wait.
        /// </summary>
        private void ResetProgressBarValueSafeThread(Infragistics.Win.UltraWinProgressBar.UltraProgressBar pb, int maximum)
        {
            if (pb.InvokeRequired)
            {
                pb.BeginInvoke(new MethodInvoker(delegate()
                {
                    pb.Value = 0;
                    if(maximum !=0)
                    {
                        pb.Visible = true;
                        pb.Maximum = maximum;
                    }
                    else
                        pb.Visible = false;
                }));
            }
            else
            {
                pb.Value = 0;
                if(maximum != 0)
                {
                    pb.Visible = true;
                    pb.Maximum = maximum;
                }
                else
                    pb.Visible = false;
            }
            
        }
        /// <summary>
        /// Adds one to the bar value and repaints at once so progress is visible during long steps.
        /// </summary>
        private void IncProgressBarValueSafeThread(Infragistics.Win.UltraWinProgressBar.UltraProgressBar pb)
        {
            if (pb.InvokeRequired)
            {
                pb.BeginInvoke(new MethodInvoker(delegate()
                {
                    pb.Value ++;
                    pb.Refresh();
                }));
            }
            else
            {
                pb.Value++;
                pb.Refresh();
            }

        }
        /// <summary>
        /// Same marshalling pattern as the other setters, applied to visibility alone.
        /// </summary>
        private void SetProgressBarVisinbleSafeThread(Infragistics.Win.UltraWinProgressBar.UltraProgressBar pb, bool visible)
        {
            if (pb.InvokeRequired)
            {
                pb.BeginInvoke(new MethodInvoker(delegate()
                {
                    pb.Visible = visible;
                }));
            }
            else
            {
                pb.Visible = visible;
            }

        }
        /// <summary>
        /// From a worker thread the text is posted without waiting; on the UI thread it is set
        /// directly and Refresh repaints at once, which keeps messages visible while
        /// CreateDataFolder blocks the UI thread.
        /// </summary>
        private void SetLableltextSafeThread(Label label, string text)
        {
            if (label.InvokeRequired)
            {
                label.BeginInvoke(new MethodInvoker(delegate()
                {
                    label.Text = text;
                    label.Refresh();
                }));
            }
            else
            {
                label.Text = text;
                label.Refresh();
            }

        }



        #endregion

        #region Control Events


        /// <summary>
        /// Clears any close request left from an earlier cancelled run before starting again.
        /// </summary>
        private void cmdImport_Click(object sender, EventArgs e)
        {
            closePending = false;
            this.Import();
        }

        /// <summary>
        /// The file name, lowercased and stripped of every non-alphanumeric run, becomes the
        /// proposed schema name: "My Plant-2.xml" gives "myplant2". Setting both text boxes raises
        /// their ValueChanged handlers, which re-evaluate the Import button.
        /// </summary>
        private void cmdResBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                fdOpenBackup.DefaultExt = "xml";
                // Filter extensions.
                fdOpenBackup.Filter = "XML File|*.xml|All Files|*.*";
                fdOpenBackup.ShowDialog();

                if (fdOpenBackup.FileName != string.Empty)
                {
                     txtResFilePath.Text = fdOpenBackup.FileName;

                    string s = System.Text.RegularExpressions.Regex.Replace(Path.GetFileNameWithoutExtension(txtResFilePath.Text).ToLower(), "[^a-zA-Z0-9]+", "", System.Text.RegularExpressions.RegexOptions.Compiled);

                    this.SchemaTxt.Text = s;
                }
                else
                {
                    this.cmdImport.Enabled = false;
                }

                // The dialog's file name is cleared afterwards so a dialog cancelled next time
                // returns an empty name and disables Import.
                fdOpenBackup.FileName = string.Empty;

            }
            catch (Exception err)
            {
                throw new SDTException(err.Message, "frmImportUAS4", "cmdResBrowse_Click()");

            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }


        #endregion


        #region Control Validation


        /// <summary>
        /// True only when the text is non-empty and its built code is absent from m_SchemaList; the
        /// comparison is an exact, case-sensitive string match.
        /// </summary>
        private bool ValidSchema()

        {
            if (this.SchemaTxt.Value != null && Convert.ToString(SchemaTxt.Value).Length > 0)
            {
                // if schema exist
                string schema_code = BuildShemaCode(Convert.ToString(SchemaTxt.Value));
                return (m_SchemaList.Find(s => s.SchemaCode == schema_code)) == null;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Any exception while checking the path counts as an invalid file.
        /// </summary>
        private bool ValidFilePath()
        {
            try
            {
                return File.Exists(this.txtResFilePath.Text);
            }
            catch
            {
                return false;
            }
        }

        private void txtResFilePath_ValueChanged(object sender, EventArgs e)
        {
            cmdImport.Enabled = ValidSchema() && ValidFilePath();
        }

        private void SchemaTxt_ValueChanged(object sender, EventArgs e)
        {
            cmdImport.Enabled = ValidSchema() && ValidFilePath();
        }

        /// <summary>
        /// Escape closes the form and Enter clicks Import. Uppercase A to Z (65 to 90) is shifted
        /// by 32 to lowercase, then only lowercase letters, digits and backspace (8) pass: "B" (66)
        /// becomes "b" (98) and is accepted, while "-" (45) is swallowed.
        /// </summary>
        private void SchemaTxt_KeyPress(object sender, KeyPressEventArgs e)
        {

            int code = Convert.ToInt32(e.KeyChar);
            if (code == (int)Keys.Escape)
            {
                this.Close();
                return;
            }
            if (code == (int)Keys.Enter)
            {
                this.cmdImport.PerformClick();
                return;
            }
            if (code >= 65 && code <= 90)
            {
                code += 32;
                e.KeyChar = Convert.ToChar(code);

            }
            if (code >= 97 && code <= 122 || code >= 48 && code <= 57 || code == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }

        }
        #endregion





        /// <summary>
        /// Runs on the UI thread after validation succeeds; the CreateDataFolder step with 0 hides
        /// the bar while the schema is created. On success the session schema is switched so the
        /// import worker writes into the new schema; on failure the previous settings are restored
        /// and an error is shown.
        /// </summary>
        private void StartImportation()
        {
            ProgressStepDelegate(ImportUAS4.ImpotUAS4Step.CreateDataFolder, 0);
            if (CreateDataFolder())
            {
                //Set the schema to write the BAS and import the data
                m_DBManager.SetSessionSchema(_SchemaName);
                bgrndWorkerImport.RunWorkerAsync();
            }
            else
            {
                DAShared.ConnectionSettings.Schema = m_InitialSchema;
                BLShared.DataFolderDeviceType = m_InitialDataFolderDeviceType;
                cmdImport.Enabled = true;
                MessageBox.Show(m_ResManager.GetString("String7", BLShared.CurrentUICulture), "Import UAS4", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region BackgroudWorker Events

        /// <summary>
        /// The importer is given the XML file's directory. CancellationPending is checked only
        /// after Start returns; stopping mid-run relies on ImportUAS4.CancelPending set by
        /// FormClosing. On an exception the schema is dropped, the transaction rolled back and
        /// e.Cancel set, so the completion handler runs its cancelled branch as well.
        /// </summary>
        private void bgrndWorkerImport_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _Import.Start(Path.GetDirectoryName(txtResFilePath.Text));
                if (bgrndWorkerImport.CancellationPending)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                m_DBManager.DropSchemaCascade(_SchemaName);
                DAShared.GetDatabase().RollBackTransaction();
                cmdImport.BeginInvoke(new MethodInvoker(delegate() { cmdImport.Enabled = true; }));

                e.Cancel = true;
                MessageBox.Show(ex.Message, "Import UAS4", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }
        /// <summary>
        /// A cancelled run drops the schema, rolls back, re-enables Import and closes the form if a
        /// close was requested; a finished run commits the whole transaction. Both paths then
        /// restore the session schema and device type saved before the import.
        /// </summary>
        private void bgrndWorkerImport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (e.Cancelled)
            {
                Sensor.SensorBusinessLogic.ForceRetreiveSensor340 = false;
                m_DBManager.DropSchemaCascade(_SchemaName);
                DAShared.GetDatabase().RollBackTransaction();
                cmdImport.Enabled = true;
                if (closePending)
                    Close();
            }
            else
            {
                Sensor.SensorBusinessLogic.ForceRetreiveSensor340 = false;
                //Commit plants, table databases and all;
                DAShared.GetDatabase().CommitTransaction();
            }

            DAShared.ConnectionSettings.Schema = m_InitialSchema;
            m_DBManager.SetSessionSchema(m_InitialSchema);

            BLShared.DataFolderDeviceType = m_InitialDataFolderDeviceType;
        }


        /// <summary>
        /// The ReadXML step sets the bar maximum to the importer's entity count so each
        /// ProgressDelegate call during validation advances it by one. Failure handling matches the
        /// import worker.
        /// </summary>
        private void bgrndWorkerValidation_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ProgressStepDelegate(ImportUAS4.ImpotUAS4Step.ReadXML, _Import.NbEntities);
                _Import.ValidateUAS4Data();
                if (bgrndWorkerValidation.CancellationPending)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                m_DBManager.DropSchemaCascade(_SchemaName);
                DAShared.GetDatabase().RollBackTransaction();
                cmdImport.BeginInvoke(new MethodInvoker(delegate() { cmdImport.Enabled = true; }));

                e.Cancel = true;
                MessageBox.Show(ex.Message, "Import UAS4", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Success chains straight into StartImportation, so validation and import run in strict
        /// sequence; afterwards the current step is reset to None and the info label cleared.
        /// </summary>
        private void bgrndWorkerValidation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                Sensor.SensorBusinessLogic.ForceRetreiveSensor340 = false;
                m_DBManager.DropSchemaCascade(_SchemaName);
                DAShared.GetDatabase().RollBackTransaction();
                cmdImport.Enabled = true;
                if (closePending)
                    Close();
            }
            else
            {
                StartImportation();

            }
            this.LogStep(ImportUAS4.ImpotUAS4Step.None);
        }


        #endregion


        #region BackgroundFinished UI handling 

        /// <summary>
        /// While either worker is busy this close is always cancelled. On Yes, the static
        /// CancelPending flag and closePending are set and the busy worker is asked to cancel; its
        /// completion handler then calls Close again, which passes because by then no worker is
        /// busy. On No the form simply stays open.
        /// </summary>
        private void frmImportUAS4_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(bgrndWorkerImport.IsBusy || bgrndWorkerValidation.IsBusy)
            {
                if(MessageBox.Show("Importation in progress. Do you want to cancel it?", "Import UAS4", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.Cursor = Cursors.AppStarting;
                    SetLableltextSafeThread(InfoProgressLabel, "Wait...");
                    ImportUAS4.ImportLogger.LogMsg("User cancel UAS4 importation", Log.Level.Verbose);
                    ImportUAS4.CancelPending = true;
                    closePending = true;
                    if(bgrndWorkerImport.IsBusy)
                    {
                        bgrndWorkerImport.CancelAsync();
                    }
                    else if(bgrndWorkerValidation.IsBusy)
                    {
                        bgrndWorkerValidation.CancelAsync();

                    }
                    e.Cancel = true;
                    return;
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            e.Cancel = false;

        }

        #endregion

        #endregion












    }
}
