/*
 * Lets the user create or edit one measurement category under a parent node by choosing a sensor,
 * static or dynamic mode, heterodyned or raw signal, an accelerometer output band, a measuring
 * interval and sensor-specific extras such as emissivity, acquisition time, a bearing fault
 * frequency and LUBEsense settings. The sensor list holds base soft IDs: GetSoftID turns the list
 * value plus the mode, radio and band choices into the stored soft ID, and LoadCategory reverses
 * that arithmetic when editing. The change handlers share _Sensor, _MeasNodeName, _Ext and
 * _OutputBand to rebuild the category name and show or hide panels, and AdaptFormHeigth then
 * resizes the form. Save calls SaveCategory for new entries and UpdateCategory for edits, while
 * _CurrentStatus decides whether closing asks for confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Linq;

using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Filters;
using UltraWave_Suite.Login;
using UltraWave_Suite.Views.Sensor;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node.Forms;
using UltraWave_Suite.Bearing;
using UltraWave_Suite.GreaseGun;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;

namespace UltraWave_Suite.Node
{
    public partial class frmCategory : Form
    {
        #region Members
        /// <summary>
        /// Looks up localized UI strings by key, such as String1 or String77, from the NodeStrings
        /// resources, always in BLShared.CurrentUICulture.
        /// </summary>
        ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Node.NodeStrings", Assembly.GetExecutingAssembly());
        NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
        SensorBusinessLogic _SensorManager = new SensorBusinessLogic();
        /// <summary>
        /// Set by the constructor and fixed for the life of the form. NewEntry sends Save to
        /// SaveCategory; EditEntry makes Load call LoadCategory and sends Save to UpdateCategory.
        /// </summary>
        BLShared.UIModes _CurrentMode;
        /// <summary>
        /// None means there is nothing to confirm on close. Handlers set ModifyInProgress on each
        /// change, Save sets Completted just before closing, and frmCategory_FormClosing prompts
        /// only on ModifyInProgress. Load resets it to None as its last step, so the changes made
        /// while filling the form do not count.
        /// </summary>
        BLShared.UIStatus _CurrentStatus;
        /// <summary>
        /// Set by the edit constructor for LoadCategory, or after a successful SaveCategory to the
        /// new node's ID; callers read it back through MeasurementNodeID.
        /// </summary>
        int? _CategoryID;
        /// <summary>
        /// Parent under which the category is saved, and the key used to look up the default
        /// bearing and the dual configurations. The parameterless constructor leaves it null, which
        /// Convert.ToInt32 turns into 0 when saving.
        /// </summary>
        int? _ParentNodeID;
        /// <summary>
        /// Node order read by LoadCategory and passed back unchanged by UpdateCategory.
        /// </summary>
        int? _CategoryOrder;
        /// <summary>
        /// Node GUID read by LoadCategory and handed to UpdateCategory to identify the stored
        /// category.
        /// </summary>
        Guid _uid = Guid.Empty;
        /// <summary>
        /// Sensor resolved from the current soft ID. The sensor, mode and output band handlers read
        /// it again after each change, and the save methods and SelectedRotatingSpeedReference use
        /// it, so those members need a sensor to have been selected first.
        /// </summary>
        Sensor.Sensor _Sensor;
        /// <summary>
        /// The category name is built as _MeasNodeName + _OutputBand + _Ext. For example, a sensor
        /// named Probe in static heterodyned mode with an empty band part gives Probe(ST-Ht).
        /// </summary>
        string _MeasNodeName = string.Empty;
        string _Ext = string.Empty;
        string _OutputBand = string.Empty;
        /// <summary>
        /// True while LoadSensorList rebinds the sensor combo, so that ucSensorList_ValueChanged
        /// ignores the value changes the rebinding causes.
        /// </summary>
        bool _ReloadSensors = false;
        /// <summary>
        /// Form height after Load has removed the signal panel's height. AdaptFormHeigth always
        /// subtracts the hidden panels from this base rather than from the current height, so
        /// repeated calls do not shrink the form step by step.
        /// </summary>
        int _OriginalHeight;

        /// <summary>
        /// These integer values are stored as item values in ucMode by FillucMode and cast back
        /// from ucMode.Value. Because the items are added in this order, SelectedIndex 0 and 1 also
        /// mean Static and Dynamic, and LoadCategory relies on that.
        /// </summary>
        public enum MeasurementMode
        {
            Static = 0,
            Dynamic = 1
        }

        /// <summary>
        /// Sample-rate lists, each filled with a single entry by the LoadSamplerateList_ methods
        /// that every constructor calls.
        /// </summary>
        List<CategoryHelper.Samplerate> _samplerateList_accelero_10_1K = new List<CategoryHelper.Samplerate>();
        List<CategoryHelper.Samplerate> _samplerateList_accelero_10_10K = new List<CategoryHelper.Samplerate>();
        //--------------------------------------
        List<CategoryHelper.Samplerate> _samplerateList_US_Het = new List<CategoryHelper.Samplerate>();
        List<CategoryHelper.Samplerate> _samplerateList_US_Raw = new List<CategoryHelper.Samplerate>();

        #endregion

        #region Initialisation
        /// <summary>
        /// New-entry form with no parent node, so _ParentNodeID stays null.
        /// </summary>
        public frmCategory()
        {
            this._CurrentMode = BLShared.UIModes.NewEntry;
            this._CurrentStatus = BLShared.UIStatus.None;

            // The controls exist only after InitializeComponent, so the mode and radio settings
            // that follow must come after this call.
            InitializeComponent();

            this.ucMode.Enabled = true;
            this.radHet.Visible = true;
            this.radRaw.Visible = true;

            LoadSamplerateList_accelero_10_1K();
            LoadSamplerateList_accelero_10_10K();
            LoadSamplerateList_US_Het();
            LoadSamplerateList_US_Raw();
        }

        /// <summary>
        /// Form for a category under ParentNodeID with no existing category ID; in EditEntry mode
        /// LoadCategory would convert the null ID to 0.
        /// </summary>
        public frmCategory(BLShared.UIModes CurrentMode, int ParentNodeID)
        {
            this._CurrentMode = CurrentMode;
            this._CurrentStatus = BLShared.UIStatus.None;
            this._ParentNodeID = ParentNodeID;

            InitializeComponent();

            this.ucMode.Enabled = true;
            this.radHet.Visible = true;
            this.radRaw.Visible = true;

            LoadSamplerateList_accelero_10_1K();
            LoadSamplerateList_accelero_10_10K();
            LoadSamplerateList_US_Het();
            LoadSamplerateList_US_Raw();
        }

        /// <summary>
        /// Form for an existing category. The ID is kept for LoadCategory, which Load calls only
        /// when CurrentMode is EditEntry.
        /// </summary>
        public frmCategory(BLShared.UIModes CurrentMode, int ParentNodeID, int CategoryID)
        {
            this._CurrentMode = CurrentMode;
            this._CurrentStatus = BLShared.UIStatus.None;
            this._ParentNodeID = ParentNodeID;
            this._CategoryID = CategoryID;

            InitializeComponent();

            this.ucMode.Enabled = true;
            this.radHet.Visible = true;
            this.radRaw.Visible = true;

            LoadSamplerateList_accelero_10_1K();
            LoadSamplerateList_accelero_10_10K();
            LoadSamplerateList_US_Het();
            LoadSamplerateList_US_Raw();
        }

        /// <summary>
        /// Static callback that enables the save button while the server is reachable and disables
        /// it otherwise; _this is expected to be a frmCategory. OnLubeDataValidation writes the
        /// same Enabled flag, so whichever of the two runs last decides.
        /// </summary>
        public static void OnServerConnectionChanged(Object _this, bool serverIsAlive)
        {
            (_this as frmCategory).cmdSave.Enabled = serverIsAlive;
        }

        /// <summary>
        /// Prepares the form in a fixed order: height base, LUBEsense wiring, bearing section, mode
        /// items and sensor list, interval items, then the stored category in edit mode, and last
        /// the status reset.
        /// </summary>
        private void frmCategory_Load(object sender, EventArgs e)
        {
            Icon = Properties.Resources.GARRALIAIcon;

            // hidePanelSignal returns a height which, plus a 10-pixel margin, is taken off the
            // form, and the result becomes the base that AdaptFormHeigth works from. Example: a
            // 700-pixel form and a returned 90 give 600.
            int _panelAcquisitionTimeHeight = ucLubeCategory.hidePanelSignal() + 10;
            this.Height = this.Height - _panelAcquisitionTimeHeight;
            this._OriginalHeight = this.Height;

            this.sensorPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;

            this.BearingFaultFreqLbl.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.BearingFaultFreqTxt.SendToBack();
            // Initializes the LUBEsense control and subscribes to its validation and bearing
            // events, once per form.
            InitializeLUBEsenseComponent();

            this.cmdCondition.Visible = false;

            // Bearing Section
            this.txtBearingRotatingSpeed2.Value = null;
            // Without the bearing database option, the speed box shows resource String118 as its
            // null text and stays empty, and txtBearingRotatingSpeed2_BeforeEnterEditMode then
            // refuses editing.
            if (CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption == false)
            {
                BearingFaultFreqLbl.Text = _ResManager.GetString("String118", BLShared.CurrentUICulture).Replace("\\n", "\n");
                this.txtBearingRotatingSpeed2.Nullable = true;
                this.txtBearingRotatingSpeed2.Value = null;
                this.txtBearingRotatingSpeed2.NullText = _ResManager.GetString("String118", BLShared.CurrentUICulture).Replace("\\n", "\n");
            }

            this.Text = GetFormText();
            cmdPasteSettings.Visible = false;
            cmdCopySettings.Visible = false;
            // The copy buffer is static on CategoryDetail, so settings copied in an earlier
            // instance of this form can be pasted here. The buttons themselves stay hidden until a
            // LUBEsense sensor is chosen.
            cmdPasteSettings.Enabled = CategoryDetail.CategoryDetailCopy != null;

            lbl_OutputBandAccelero.Visible = true;
            ucOutputBandAccelero.Visible = true;
            ucOutputBandAccelero.SelectedIndex = 0;

            // FillucMode must run before ucMode.SelectedIndex is set further down, because that
            // index refers to its items.
            if (!this.DesignMode)
            {
                FillucMode();
                // Binds the basic sensor list; this form only ever calls LoadSensorList with both
                // flags false.
                LoadSensorList(false, false);
            }

            // Each item's value is the enum's integer value, which is what an enum's GetHashCode
            // returns. SaveCategory, UpdateCategory and cmdCopySettings_Click cast
            // cmbIntervelType.Value back to CategoryIntervels.
            this.cmbIntervelType.Items.Add(NodeBusinessLogic.CategoryIntervels.Hour.GetHashCode(), _ResManager.GetString("String77", BLShared.CurrentUICulture));
            this.cmbIntervelType.Items.Add(NodeBusinessLogic.CategoryIntervels.Day.GetHashCode(), _ResManager.GetString("String78", BLShared.CurrentUICulture));
            this.cmbIntervelType.Items.Add(NodeBusinessLogic.CategoryIntervels.Week.GetHashCode(), _ResManager.GetString("String79", BLShared.CurrentUICulture));
            this.cmbIntervelType.Items.Add(NodeBusinessLogic.CategoryIntervels.Month.GetHashCode(), _ResManager.GetString("String80", BLShared.CurrentUICulture));
            // No interval type is preselected, and Save refuses to save until one is chosen.
            this.cmbIntervelType.SelectedIndex = -1;

            string BearingUnit = " (" + SensorBusinessLogic.BearingMeasureUnit() + ")";

            // Setting the mode raises ucMode_ValueChanged, which resolves the sensor from the
            // current list selection and rebuilds the name and panels.
            ucMode.SelectedIndex = 0;

            // Loaded after all the defaults above, so the stored values overwrite them.
            if (this._CurrentMode.Equals(BLShared.UIModes.EditEntry))
                LoadCategory();

            // Reset last because the handlers fired while filling the form mark it as modified,
            // which would otherwise bring up the close prompt even though the user changed
            // nothing.
            _CurrentStatus = BLShared.UIStatus.None;
        }
        #endregion

        #region Get Current
        /// <summary>
        /// ID of the edited or newly saved category; null for a new entry that was never saved.
        /// </summary>
        public int? MeasurementNodeID
        {
            get
            {
                return this._CategoryID;
            }
        }

        /// <summary>
        /// Lets the caller tell whether the form closed after a successful save (Completted) or
        /// not.
        /// </summary>
        public BLShared.UIStatus CurrentStatus
        {
            get
            {
                return this._CurrentStatus;
            }
        }

        /// <summary>
        /// Picks the title by mode: String1 for NewEntry, String2 for EditEntry, String3 otherwise.
        /// </summary>
        private string GetFormText()
        {
            string _TextFormText = string.Empty;

            switch (this._CurrentMode)
            {
                case BLShared.UIModes.NewEntry:
                    _TextFormText = _ResManager.GetString("String1", BLShared.CurrentUICulture);
                    break;
                case BLShared.UIModes.EditEntry:
                    _TextFormText = _ResManager.GetString("String2", BLShared.CurrentUICulture);
                    break;
                default:
                    _TextFormText = _ResManager.GetString("String3", BLShared.CurrentUICulture);
                    break;
            }
            return _TextFormText;
        }

        /// <summary>
        /// Fills the form from a stored category. Setting ucSensorList.Value fires
        /// ucSensorList_ValueChanged, which resets the mode and radio buttons and writes a
        /// generated name. For that reason this method sets the mode, the radios and the stored
        /// name only after choosing the sensor.
        /// </summary>
        private void LoadCategory()
        {
            this.txtBearingRotatingSpeed2.Value = null;

            MeasurementBusinessLogic _measurementManager = new MeasurementBusinessLogic(Convert.ToInt32(this._CategoryID));
            MeasurementNode _Measurement = this._NodeManager.RetrieveCategory(Convert.ToInt32(this._CategoryID));

            string softId = string.Empty;

            // Stored soft IDs of extended sensors carry an offset, which is reversed here to find
            // the base ID listed in ucSensorList: minus 0x0100 for dynamic heterodyned, minus
            // 0x0200 for dynamic raw. Example: a stored heterodyned 0x0303 gives 0x0203.
            if (_Measurement.CategoryDetail.CategorySensor.IsExtended)
            {
                if (_Measurement.CategoryDetail.CategorySensor.IsDynamicHeterodyned)
                {
                    // Convert.ToInt16 with base 16 accepts the 0x prefix, and the X4 format writes
                    // four upper-case hex digits, which matches the SoftID strings in the list.
                    Int16 _TempIntSoftID = Convert.ToInt16(_Measurement.CategoryDetail.CategorySensor.SoftID, 16);
                    _TempIntSoftID = (Int16)(_TempIntSoftID - 0x0100);
                    softId = string.Format("0x{0:X4}", _TempIntSoftID);
                    this.ucSensorList.Value = softId;
                    this.ucSensorList.Tag = _Measurement.CategoryDetail.DetailID;

                    this.ucMode.SelectedIndex = 1;
                    this.radHet.Checked = true;
                }
                else
                {
                    Int16 _TempIntSoftID = Convert.ToInt16(_Measurement.CategoryDetail.CategorySensor.SoftID, 16);
                    _TempIntSoftID = (Int16)(_TempIntSoftID - 0x0200);

                    // Accelerometer second band: 0x0E02 minus 0x0200 is 0x0C02, and one more step
                    // down gives 0x0C01, the single list entry for both bands. The band index then
                    // records which band was stored. This is the inverse of GetSoftID.
                    if (_Measurement.CategoryDetail.CategorySensor.SoftID == "0x0E02")
                    {
                        _TempIntSoftID--;
                    }
                    softId = string.Format("0x{0:X4}", _TempIntSoftID);
                    this.ucSensorList.Value = softId;
                    this.ucSensorList.Tag = _Measurement.CategoryDetail.DetailID;

                    if (_Measurement.CategoryDetail.CategorySensor.SoftID == "0x0E01")
                    {
                        this.ucOutputBandAccelero.SelectedIndex = 0;
                    }
                    if (_Measurement.CategoryDetail.CategorySensor.SoftID == "0x0E02")
                    {
                        this.ucOutputBandAccelero.SelectedIndex = 1;
                    }
                    this.ucMode.SelectedIndex = 1;
                    this.radRaw.Checked = true;
                }
            }
            else
            {
                // Static IDs carry no mode offset. Only 0x0C02 is changed, mapping back to 0x0C01
                // with band index 1, the reverse of the +1 in GetSoftID.
                Int16 _TempIntSoftID = Convert.ToInt16(_Measurement.CategoryDetail.CategorySensor.SoftID, 16);
                if (_Measurement.CategoryDetail.CategorySensor.SoftID == "0x0C02")
                {
                    _TempIntSoftID--;
                }
                softId = string.Format("0x{0:X4}", _TempIntSoftID);
                this.ucSensorList.Value = softId;
                this.ucSensorList.Tag = _Measurement.CategoryDetail.DetailID;

                if (_Measurement.CategoryDetail.CategorySensor.SoftID == "0x0C01")
                {
                    this.ucOutputBandAccelero.SelectedIndex = 0;
                }
                if (_Measurement.CategoryDetail.CategorySensor.SoftID == "0x0C02")
                {
                    this.ucOutputBandAccelero.SelectedIndex = 1;
                }
                this.ucMode.SelectedIndex = 0;

                // Static accelerometer IDs get raw with heterodyned disabled; other static sensors
                // have only the radio that matches IsStaticRaw enabled.
                if (_Measurement.CategoryDetail.CategorySensor.SoftID == "0x0C01"
                    || _Measurement.CategoryDetail.CategorySensor.SoftID == "0x0C02")
                {
                    this.radHet.Checked = false;
                    this.radHet.Enabled = false;
                    this.radRaw.Checked = true;
                    this.radRaw.Enabled = true;

                }
                else
                {
                    if (_Measurement.CategoryDetail.CategorySensor.IsStaticRaw == true)
                    {
                        this.radHet.Checked = false;
                        this.radHet.Enabled = false;
                        this.radRaw.Enabled = true;
                    }
                    else
                    {
                        this.radHet.Checked = true;
                        this.radHet.Enabled = true;
                        this.radRaw.Enabled = false;
                    }
                }

                if (_Measurement.CategoryDetail.CategorySensor.IsTemperature)
                {
                    this.txtEmissivity.Value = _Measurement.CategoryDetail.Emissivity;
                }
            }

            this._uid = _Measurement.m_guid;
            this.txtCategoryName.Text = _Measurement.NodeName;
            this.txtCategoryName.Tag = _Measurement.NodeID.ToString();
            this._CategoryOrder = _Measurement.NodeOrder;

            // Once measurements exist or alarms are attached, the sensor, mode and output band can
            // no longer be changed; name, interval and extras stay editable.
            if (_measurementManager.IsMeasurementAvailable() || _Measurement.AttachedAlarms.Count > 0)
            {
                this.ucSensorList.Enabled = false;
                this.groupBoxMode.Enabled = false;
                this.ucOutputBandAccelero.Enabled = false;
            }

            // A missing interval leaves the type empty with a red background. A null or zero
            // interval also turns the value box red, because Convert.ToInt32 treats null as 0.
            if (_Measurement.CategoryDetail.CategoryIntervel.HasValue)
            {
                this.txtInterval.Value = _Measurement.CategoryDetail.CategoryIntervel;
                this.cmbIntervelType.Value = _Measurement.CategoryDetail.IntervelType.GetHashCode();
            }
            else
            {
                this.cmbIntervelType.Appearance.BackColor = Color.Red;
            }

            if (Convert.ToInt32(_Measurement.CategoryDetail.CategoryIntervel) == 0)
            {
                this.txtInterval.Appearance.BackColor = Color.Red;
            }

            this.txtEmissivity.Value = _Measurement.CategoryDetail.Emissivity;

            // Only a positive record time replaces the initial value of 3 set in
            // InitializeComponent.
            if (Convert.ToInt32(_Measurement.CategoryDetail.Recordtime) > 0)
            {
                this.txtTimeRMS.Value = _Measurement.CategoryDetail.Recordtime;
            }

            // LUBEsense settings go into the embedded control only for lubrication categories.
            if (_Measurement.CategoryDetail.IsLubrication)
            {
                this.ucLubeCategory.LoadCategoryLUBEsense(_Measurement);
            }

            // Bearing database
            if (CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption)
            {
                // Bearing data is shown only when the database option is on. The fault-frequency
                // bearing goes into the text box (as text and Tag) and into the LUBEsense control,
                // while the rotating speed is shown here only for non-lubrication categories. An
                // ID that finds no bearing leaves the fields empty.
                if (_Measurement.CategoryDetail.BearingFaultFreqID.HasValue)
                {
                    Bearing.Bearing _tempBearing = BearingBusinessLogic.FindBearing(BearingBusinessLogic.BearingType.btFaultFrequency, Convert.ToInt32(_Measurement.CategoryDetail.BearingFaultFreqID));
                    if (_tempBearing != null)
                    {
                        this.BearingFaultFreqTxt.Text = _tempBearing.DisplayName;
                        this.BearingFaultFreqTxt.Tag = _tempBearing;
                        ucLubeCategory.FaultFrequenceyBearing = _tempBearing;
                    }

                    if (_Measurement.CategoryDetail.IsLubrication == false)
                    {
                        if (_Measurement.CategoryDetail.BearingRotatingSpeed.HasValue)
                            this.txtBearingRotatingSpeed2.Value = Convert.ToDouble(_Measurement.CategoryDetail.BearingRotatingSpeed.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Rebinds ucSensorList to basic or extended sensor views, disables rows the user does not
        /// own, hides a fixed set of entries, then selects the first usable row. IsRaw only matters
        /// for the extended list.
        /// </summary>
        private void LoadSensorList(bool IsExtended, bool IsRaw)
        {
            _ReloadSensors = true;

            List<SensorView> SensorsList = new List<SensorView>();
            LoginUserManager user = new LoginUserManager();
            List<string> _SoftIDsList = new List<string>();

            if (IsExtended == true)
            {
                SensorsList = _SensorManager.RetrieveExtendedSensorViews(IsRaw);
                _SoftIDsList = user.UserOwnedExtendedSensorSoftIDs(BLShared.CurrentUser.UserID.Value);

                //remove temporarily unsupported senors
                //--------------------------------------
                //AD2, AD4
                List<string> _SoftIDsToRemove = new List<string>();
                // These two extended soft IDs are removed from both the views and the owned list,
                // so they never show up.
                _SoftIDsToRemove.Add("0x0319");
                _SoftIDsToRemove.Add("0x0329");

                SensorsList.RemoveAll(_view => _SoftIDsToRemove.Contains(_view.SoftID));
                _SoftIDsList.RemoveAll(_softid => _SoftIDsToRemove.Contains(_softid));
            }
            else
            {
                SensorsList = _SensorManager.RetrieveBasicSensorViews();
                _SoftIDsList = user.UserOwnedBasicSensorSoftIDs(BLShared.CurrentUser.UserID.Value);
            }

            // ValueMember SoftID makes ucSensorList.Value the base soft ID string that GetSoftID
            // parses.
            ucSensorList.ValueMember = "SoftID";
            ucSensorList.DisplayMember = "SensorName";
            ucSensorList.DataSource = SensorsList;

            this.ucSensorList.SuspendLayout();

            // The ownership rules apply only when the user owns at least one soft ID; otherwise
            // every row is left as bound.
            if (user.IsUserOwnedSoftIDsExists(BLShared.CurrentUser.UserID.Value))
            {
                // check if there are some sensor with already existed feature    
                for (int i = 0; i < (this.ucSensorList.Rows.Count); i++)
                {
                    if (!_SoftIDsList.Contains(this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString()))
                        this.ucSensorList.Rows[i].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }

                //try to move them on the top
                for (int i = 0; i < _SoftIDsList.Count; i++)
                {
                    // Moves each owned row to position i, in the order of the owned list. Example:
                    // owned 0x0203 then 0x0201, with rows 0x0201, 0x0202, 0x0203, gives 0x0203,
                    // 0x0201, 0x0202.
                    for (int j = 0; j < (this.ucSensorList.Rows.Count); j++)
                    {
                        if (_SoftIDsList[i] == this.ucSensorList.Rows[j].Cells["SoftID"].Value.ToString())
                            ucSensorList.Rows.Move(ucSensorList.Rows[j], i);
                    }
                }
            }

            // Hidden rows stay in the data source but cannot be picked; matching is by exact
            // string on SoftID or HardID. The 0x0C01 row is shown as AC1, and its hidden 0x0C02
            // partner is reached through output band index 1 in GetSoftID.
            for (int i = 0; i < (this.ucSensorList.Rows.Count); i++)
            {
                if (this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0206"
                    || this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0207"
                    || this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0306"//Closed Clone for Scrubber purposes
                    || this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0307"//Closed Clone for Scrubber purposes
                    || this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0209"//Needle<D> Scrubber
                    || this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0309"
                    || this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0C02"
                    || this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0A00"
                    || this.ucSensorList.Rows[i].Cells["HardID"].Value.ToString() == "0x40"
                    || this.ucSensorList.Rows[i].Cells["HardID"].Value.ToString() == "0x60"
                    || this.ucSensorList.Rows[i].Cells["HardID"].Value.ToString() == "0x62")
                {
                    this.ucSensorList.Rows[i].Hidden = true;
                }
                if (this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0C01")
                {
                    this.ucSensorList.Rows[i].Cells["SensorName"].Value = "AC1";
                }
            }
            this.ucSensorList.ResumeLayout();

            // The name is cleared before _ReloadSensors is lowered. The loop then selects the
            // first row that is neither disabled nor hidden, and does nothing if there is none.
            this.txtCategoryName.Text = string.Empty;
            _ReloadSensors = false;
            for (int i = 0; i < (this.ucSensorList.Rows.Count); i++)
            {
                if (this.ucSensorList.Rows[i].Activation != Infragistics.Win.UltraWinGrid.Activation.Disabled && this.ucSensorList.Rows[i].Hidden == false && i < (this.ucSensorList.Rows.Count))
                {
                    this.ucSensorList.Rows[i].Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Item values are the MeasurementMode integers, and Static is added first so that it sits
        /// at index 0.
        /// </summary>
        private void FillucMode()
        {
            this.ucMode.Items.Add(MeasurementMode.Static.GetHashCode(), _ResManager.GetString("String81", BLShared.CurrentUICulture));
            this.ucMode.Items.Add(MeasurementMode.Dynamic.GetHashCode(), _ResManager.GetString("String82", BLShared.CurrentUICulture));
        }
        #endregion

        #region Sensors
        /// <summary>
        /// Handles a new sensor: resets to static heterodyned, resolves the sensor, shows the
        /// panels that suit its group, rebuilds the category name, applies the parent's bearing and
        /// dual-configuration defaults, then resizes the form. Nothing happens while LoadSensorList
        /// is rebinding.
        /// </summary>
        private void ucSensorList_ValueChanged(object sender, EventArgs e)
        {
            this.cmdCopySettings.Visible = false;
            this.cmdPasteSettings.Visible = false;
            if (this._ReloadSensors)
                return;

            _Ext = string.Empty;
            _MeasNodeName = string.Empty;
            int mode = this.ucMode.SelectedIndex;

            // Forces Static (index 0) and heterodyned first so that GetSoftID below yields the
            // plain list ID. These assignments can themselves fire ucMode_ValueChanged and
            // radHet_CheckedChanged.
            ucMode.SelectedIndex = 0;
            radHet.Checked = true;
            radHet.Enabled = true;
            radRaw.Enabled = false;

            _Sensor = _SensorManager.RetrieveSensor(GetSoftID());
            // Copy and paste are offered only for LUBEsense sensors, and paste is enabled once
            // some form has stored a copy.
            cmdCopySettings.Visible = this._Sensor.IsLubeSense1;
            cmdPasteSettings.Visible = this._Sensor.IsLubeSense1;
            if (this._Sensor.IsLubeSense1)
            {
                cmdPasteSettings.Enabled = CategoryDetail.CategoryDetailCopy != null;
            }

            // Basic accelerometers and the three listed soft IDs are raw only, so raw is checked
            // and heterodyned disabled.
            if (this._Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic)
            {
                this.radRaw.Checked = true;
                this.radRaw.Enabled = true;
                this.radHet.Enabled = false;
            }
            if (this._Sensor.SoftID == "0x0209" || this._Sensor.SoftID == "0x0219" || this._Sensor.SoftID == "0x0229")
            {
                this.radRaw.Checked = true;
                this.radRaw.Enabled = true;
                this.radHet.Enabled = false;
            }

            if (_Sensor != null)
            {
                _MeasNodeName = _Sensor.SensorName;
                // Accelerometer, acoustic and ungrouped sensors keep the mode choice and the
                // acquisition time; other groups hide them, and only temperature sensors show
                // emissivity.
                if (_Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic
                    || _Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Acoustic_Basic
                    || _Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.None)
                {
                    panelMode.Visible = true;
                    groupBoxMode.Visible = true;
                    panelEmissivity.Visible = false;
                    panelAcquisitionTime.Visible = true;

                    FilterBusinessLogic _filterManager = new FilterBusinessLogic();
                    ucOutputBandAccelero.Clear();
                    // Accelerometers get the vibration filter list as output bands, keyed by
                    // filter order, with the first band preselected.
                    if (_Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic)
                    {
                        ucOutputBandAccelero.ValueMember = "p_FilterOrder";
                        ucOutputBandAccelero.DisplayMember = "p_FilterName";
                        ucOutputBandAccelero.DataSource = _filterManager.GetFilterListVibration();
                        ucOutputBandAccelero.SelectedIndex = 0;

                        lbl_OutputBandAccelero.Visible = true;
                        ucOutputBandAccelero.Visible = true;
                    }
                    else if (_Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.None)
                    {
                        lbl_OutputBandAccelero.Visible = false;
                        ucOutputBandAccelero.Visible = false;
                        
                        // An ungrouped LUBEsense sensor shows its own control in place of the
                        // acquisition-time panel.
                        if (this._Sensor.IsLubeSense1)
                        {
                            ucLubeCategory.Visible = true;
                            panelAcquisitionTime.Visible = false;

                            bool _isDynamic = this._Sensor.IsLubeSenseDynamic;
                        }
                        else
                        {
                            ucLubeCategory.Visible = false;
                            panelBearing.Visible = false;
                            panelAcquisitionTime.Visible = true;
                        }
                    }

                    ucMode.ReadOnly = false;
                    // The mode is read-only for these soft IDs, so they stay in static mode.
                    if (_Sensor.SoftID == "0x0209" || _Sensor.SoftID == "0x0219" || _Sensor.SoftID == "0x0229" || _Sensor.SoftID == "0x0239")
                    {
                        ucMode.ReadOnly = true;
                    }
                    // The name suffix follows the sensor's static flags: (ST-Ht), (ST-Rw) or none.
                    if (_Sensor.IsStaticHeterodyned)
                        this._Ext = "(ST-Ht)";
                    else if (_Sensor.IsStaticRaw)
                        this._Ext = "(ST-Rw)";
                    else
                        this._Ext = "";
                }
                else
                {
                    this.panelMode.Visible = false;
                    this.panelAcquisitionTime.Visible = false;
                    this.panelEmissivity.Visible = (_Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture);
                    this.lbl_OutputBandAccelero.Visible = false;
                    this.ucOutputBandAccelero.Visible = false;
                    // Other groups get no band part and no suffix, so the name is just the sensor
                    // name.
                    this._OutputBand = string.Empty;
                    this.ucMode.ReadOnly = true;

                    this._Ext = string.Empty;
                    this.groupBoxMode.Visible = false;
                }

                this.LoadSensorPic(this._Sensor);

                // Set after the group branches, so these final values win. The bearing panel shows
                // only for soft IDs in FaultFrequencyBearingSensors. SelectDefaultBearingFF must
                // come after these lines because it checks both visibilities.
                ucLubeCategory.Visible = this._Sensor.IsLubeSense1;
                panelBearing.Visible = SensorBusinessLogic.FaultFrequencyBearingSensors.Contains(this._Sensor.SoftID);
                SelectDefaultBearingFF();
            }

            this._CurrentStatus = BLShared.UIStatus.ModifyInProgress;
            this.txtCategoryName.Text = _MeasNodeName + this._OutputBand + this._Ext;

            // CheckDualSenseConfig may paste another category's settings. AdaptFormHeigth must run
            // last because it reads the panel visibility set above.
            CheckDualSenseConfig(_Sensor);
            AdaptFormHeigth();
        }

        /// <summary>
        /// Runs only for new entries, with the bearing database option on and a visible bearing or
        /// LUBEsense area. Takes the parent's default bearing and speed and puts them in the
        /// bearing panel when it is visible, otherwise in the LUBEsense control. A null bearing
        /// leaves everything as it is.
        /// </summary>
        private void SelectDefaultBearingFF()
        {
            if (this._CurrentMode == BLShared.UIModes.NewEntry 
                && CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption == true 
                && (this.panelBearing.Visible || this.ucLubeCategory.Visible))
            {
                double? _param_RotatingSpeed;
                Bearing.Bearing _bearing = NodeBusinessLogic.GetCategoryBearingFFId(_ParentNodeID, out _param_RotatingSpeed);
                if (_bearing != null)
                {
                    if (this.panelBearing.Visible)
                    {
                        this.BearingFaultFreqTxt.Text = _bearing.DisplayName;
                        this.BearingFaultFreqTxt.Tag = _bearing;
                        this.txtBearingRotatingSpeed2.Value = _param_RotatingSpeed;
                    }
                    else
                    {
                        this.ucLubeCategory.SetBearingFF(_bearing, _param_RotatingSpeed);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the height to the base height, minus each hidden section, plus 16. Example: base
        /// 600 with acquisition time (40) and LUBEsense (200) hidden and the rest visible gives 600
        /// - 240 + 16 = 376.
        /// </summary>
        private void AdaptFormHeigth()
        {
            int _parentDifference = 0;
            if (!(this.panelAcquisitionTime.Visible))
                _parentDifference = _parentDifference + this.panelAcquisitionTime.Height;
            if (!(this.panelEmissivity.Visible))
                _parentDifference = _parentDifference + this.panelEmissivity.Height;
            if (!(this.panelBearing.Visible))
                _parentDifference = _parentDifference + this.panelBearing.Height;
            if (!(this.panelMode.Visible))
                _parentDifference = _parentDifference + this.panelMode.Height;
            if (!(this.ucLubeCategory.Visible))
                _parentDifference = _parentDifference + this.ucLubeCategory.Height;
           
            this.Height = _OriginalHeight - _parentDifference + 16;
        }

        /// <summary>
        /// Builds the stored soft ID from the base ID in ucSensorList.Value. Dynamic heterodyned
        /// adds 256 (0x0100) and dynamic raw adds 512 (0x0200); a basic accelerometer on band index
        /// 1 adds 1 more, in static or dynamic raw. Example: base 0x0C01 in dynamic raw on band 1
        /// gives 0x0E02, and in static on band 1 gives 0x0C02. Needs a selected row and a ucMode
        /// value.
        /// </summary>
        private string GetSoftID()
        {
            string softId = string.Empty;
            if (((MeasurementMode)this.ucMode.Value) == MeasurementMode.Dynamic)
            {
                if (this.radHet.Checked == true)
                {
                    Int16 _TempIntSoftID = Convert.ToInt16(this.ucSensorList.Value.ToString(), 16);
                    _TempIntSoftID = (Int16)(_TempIntSoftID + 256);
                    softId = string.Format("0x{0:X4}", _TempIntSoftID);
                }
                else
                {
                    Int16 _TempIntSoftID = Convert.ToInt16(this.ucSensorList.Value.ToString(), 16);
                    _TempIntSoftID = (Int16)(_TempIntSoftID + 512);
                    // The band step applies only to basic accelerometers, found through the hidden
                    // SensorGroupType column of the selected row.
                    if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Accelerometer_Basic.ToString())
                    {
                        if (this.ucOutputBandAccelero.SelectedIndex == 1)
                        {
                            _TempIntSoftID = (Int16)(_TempIntSoftID + 1);
                        }
                    }
                    softId = string.Format("0x{0:X4}", _TempIntSoftID);
                }
            }
            else
            {
                Int16 _TempIntSoftID = Convert.ToInt16(this.ucSensorList.Value.ToString(), 16);
                if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Accelerometer_Basic.ToString())
                {
                    if (this.ucOutputBandAccelero.SelectedIndex == 1)
                    {
                        _TempIntSoftID = (Int16)(_TempIntSoftID + 1);
                    }
                }

                softId = string.Format("0x{0:X4}", _TempIntSoftID);
            }
            return softId;
        }
        #endregion

        #region Treatments
        /// <summary>
        /// Gathers the field values into nullable parameters, leaving null whatever does not apply
        /// to the sensor group, and creates the category through SaveAndRetrieveCategory. Returns
        /// false when no node comes back, which leaves the form open. Save has already checked that
        /// the sensor, interval and interval type are set.
        /// </summary>
        private bool SaveCategory()
        {
            bool _Return = false;
            MeasurementNode _newCategory = null;

            int? _CategoryDetailID = null;
            int? _OuputBand = null;
            int? _Recordtime = null;
            int? _SeverityLevel = null;
            double? Emissivity = null;
            int? _TriggerModeID = null;
            int? _TriggerLevel = null;

            // Output band is taken only for basic accelerometers; record time for basic
            // accelerometers and basic ultrasound sensors.
            if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Accelerometer_Basic.ToString()
                || this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Ultrasound_Basic.ToString())
            {
                if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Accelerometer_Basic.ToString())
                {
                    if (this.ucOutputBandAccelero.Value != null)
                    {
                        _OuputBand = Convert.ToInt32(this.ucOutputBandAccelero.Value);
                    }
                }
                if (this.txtTimeRMS.Value != null && this.txtTimeRMS.Value.ToString() != string.Empty)
                {
                    _Recordtime = Convert.ToInt32(this.txtTimeRMS.Value);
                }
            }

            //if mode is temperature, value can be null in database
            if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Tempreture.ToString())
            {
                // An empty emissivity on a temperature sensor is written back into the field as 1
                // and then saved.
                if (this.txtEmissivity.Value == null || this.txtEmissivity.Value.ToString() == string.Empty)
                {
                    this.txtEmissivity.Value = 1;
                }
                if (this.txtEmissivity.Value != null)
                {
                    Emissivity = Convert.ToDouble(this.txtEmissivity.Value);
                }
            }

            string _softID = GetSoftID();

            int? mmIncrement = null;
            int? mmGreaseID = null;
            int? mmGreaseGunID = null;
            int? mmBearingID = null;
            int? mmBearingFaultFreqID = null;
            double? mmBearingRotatingSpeed = null;
            int? mmGreaseQuantity = null;
            int? mmMaxGreaseShot = null;
            int? mmNbShotStep1 = null;
            int? mmNbShotStep2 = null;
            int? mmNbShotOtherStep = null;
            int? mmNbChurningSeconds = null;

            // For the three LUBEsense soft IDs, every lubrication value comes from ucLubeCategory,
            // including the record time, which replaces any value taken above.
            if (_softID == "0x0222"
                || _softID == "0x0322" 
                || _softID == "0x0422")
            {
                Bearing.Bearing _bearing = ucLubeCategory.SelectedBearing;
                mmGreaseID = ucLubeCategory.SelectedGreaseId;
                mmGreaseGunID = ucLubeCategory.SelectedGreaseGunId;

                if (_bearing != null)
                {
                    mmBearingID = Convert.ToInt32(_bearing.BearingID);
                }
                mmBearingRotatingSpeed = ucLubeCategory.SelectedBearingRotatingSpeed;
                mmNbChurningSeconds = ucLubeCategory.SelectedChurningTime;
                mmGreaseQuantity = ucLubeCategory.CalculatedGreaseQtyInGram;
                mmMaxGreaseShot = ucLubeCategory.SelectedMaxGreaseShot;
                mmNbShotStep1 = ucLubeCategory.SelectedNbShotStep1;
                mmNbShotStep2 = ucLubeCategory.SelectedNbShotStep2;
                mmNbShotOtherStep = ucLubeCategory.SelectedNbShotOtherStep;
                mmIncrement = ucLubeCategory.SelectedReplenishment;
                _Recordtime = ucLubeCategory.SelectedAcquisitionTime;

                if (this.ucLubeCategory.FaultFrequenceyBearing != null)
                    mmBearingFaultFreqID = this.ucLubeCategory.FaultFrequenceyBearing.BearingID;

            }
            else
            {
                // For other sensors, the bearing fault frequency and speed are saved only while
                // the bearing panel is shown. A speed that does not parse as a double stays null.
                if (this.panelBearing.Visible)
                {
                    if (this.BearingFaultFreqTxt.Text.Length > 0 && this.BearingFaultFreqTxt.Tag != null)
                    {
                        mmBearingFaultFreqID = (this.BearingFaultFreqTxt.Tag as Bearing.Bearing).BearingID;
                    }

                    double _tempRotatingSpeed;
                    if (this.txtBearingRotatingSpeed2.Value != null && double.TryParse(this.txtBearingRotatingSpeed2.Value.ToString(), out _tempRotatingSpeed))
                    {
                        mmBearingRotatingSpeed = _tempRotatingSpeed;
                    }
                }
            }

            // A null interval type is passed on as CategoryIntervels.None.
            NodeBusinessLogic.CategoryIntervels IntervelType = NodeBusinessLogic.CategoryIntervels.None;
            if (this.cmbIntervelType.Value != null)
                IntervelType = (NodeBusinessLogic.CategoryIntervels)this.cmbIntervelType.Value;

            int CategoryIntervel = Convert.ToInt32(this.txtInterval.Value.ToString());

            // Positional call: the detail ID, severity and trigger values are passed as null,
            // followed by false and 0.
            _newCategory = this._NodeManager.SaveAndRetrieveCategory(this.txtCategoryName.Text,
                Convert.ToInt32(this._ParentNodeID), _softID, CategoryIntervel, IntervelType,
                _SeverityLevel, _OuputBand, _CategoryDetailID, Emissivity, _Recordtime, _TriggerModeID,
                _TriggerLevel, mmGreaseID, mmBearingID,
                mmBearingRotatingSpeed, mmIncrement, mmGreaseQuantity, mmMaxGreaseShot, mmNbShotStep1,
                mmNbShotStep2, mmNbShotOtherStep, mmNbChurningSeconds, mmGreaseGunID, mmBearingFaultFreqID, false, 0);

            // On success the new node ID is kept for MeasurementNodeID. For fault-frequency
            // bearing sensors or dynamic LUBEsense sensors, the bearing and speed are also passed
            // to PropagateCategoryBearingFaultFreq together with the category and parent IDs.
            if (_newCategory != null)
            {
                this._CategoryID = (int?)_newCategory.NodeID;
                
                if (UltraWave_Suite.Sensor.SensorBusinessLogic.FaultFrequencyBearingSensors.Contains(_Sensor.SoftID) || _Sensor.IsLubeSenseDynamic)
                {
                    this._NodeManager.PropagateCategoryBearingFaultFreq(_CategoryID, _ParentNodeID, mmBearingFaultFreqID, mmBearingRotatingSpeed);
                }

                _Return = true;
            }

            return _Return;
        }

        /// <summary>
        /// Gathers the values the same way as SaveCategory but writes through UpdateCategory, using
        /// the GUID, the node ID kept in txtCategoryName.Tag and the order that LoadCategory
        /// stored, so it depends on LoadCategory having run. Returns the business layer's result.
        /// </summary>
        private bool UpdateCategory()
        {
            bool _Return = false;

            int? _Outputband = null;
            int? Recordtime = null;
            int? SeverityLevel = null;
            double? Emissivity = null;

            if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Accelerometer_Basic.ToString()
                || this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Ultrasound_Basic.ToString())
            {
                if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Accelerometer_Basic.ToString())
                {
                    if (this.ucOutputBandAccelero.Value != null)
                    {
                        _Outputband = Convert.ToInt32(this.ucOutputBandAccelero.Value);
                    }
                }

                if (this.txtTimeRMS.Value != null && this.txtTimeRMS.Value.ToString() != string.Empty)
                {
                    Recordtime = Convert.ToInt32(this.txtTimeRMS.Value);
                }
            }

            if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Tempreture.ToString())
            {
                if (this.txtEmissivity.Value == null || this.txtEmissivity.Value.ToString() == string.Empty)
                {
                    this.txtEmissivity.Value = 1;
                }
                if (this.txtEmissivity.Value != null)
                {
                    Emissivity = Convert.ToDouble(this.txtEmissivity.Value);
                }
            }

            int? mmIncrement = null;
            int? mmGreaseID = null;
            int? mmGreaseGunID = null;
            int? mmBearingID = null;
            int? mmBearingFaultFreqID = null;
            double? mmBearingRotatingSpeed = null;
            int? mmGreaseQuantity = null;
            int? mmMaxGreaseShot = null;
            int? mmNbShotStep1 = null;
            int? mmNbShotStep2 = null;
            int? mmNbShotOtherStep = null;
            int? mmNbChurningSeconds = null;

            // Here LUBEsense is detected with Sensor.IsLUBEsenseSoftId on the computed soft ID.
            if (Sensor.Sensor.IsLUBEsenseSoftId(GetSoftID()))
            {
                Bearing.Bearing _bearing = this.ucLubeCategory.SelectedBearing;
                mmGreaseID = ucLubeCategory.SelectedGreaseId;
                mmGreaseGunID = ucLubeCategory.SelectedGreaseGunId;
                if (_bearing != null)
                {
                    mmBearingID = Convert.ToInt32(_bearing.BearingID);
                }
                mmBearingRotatingSpeed = ucLubeCategory.SelectedBearingRotatingSpeed;
                mmNbChurningSeconds = ucLubeCategory.SelectedChurningTime;
                mmGreaseQuantity = ucLubeCategory.CalculatedGreaseQtyInGram;
                mmMaxGreaseShot = ucLubeCategory.SelectedMaxGreaseShot;
                mmNbShotStep1 = ucLubeCategory.SelectedNbShotStep1;
                mmNbShotStep2 = ucLubeCategory.SelectedNbShotStep2;
                mmNbShotOtherStep = ucLubeCategory.SelectedNbShotOtherStep;
                mmIncrement = ucLubeCategory.SelectedReplenishment;
                Recordtime = ucLubeCategory.SelectedAcquisitionTime;

                if (this.ucLubeCategory.FaultFrequenceyBearing != null)
                    mmBearingFaultFreqID = this.ucLubeCategory.FaultFrequenceyBearing.BearingID;
            }
            else
            {
                if (this.panelBearing.Visible)
                {
                    if (this.BearingFaultFreqTxt.Text.Length > 0 && this.BearingFaultFreqTxt.Tag != null)
                    {
                        mmBearingFaultFreqID = (this.BearingFaultFreqTxt.Tag as Bearing.Bearing).BearingID;
                    }

                    double _tempRotatingSpeed;
                    if (this.txtBearingRotatingSpeed2.Value != null && double.TryParse(this.txtBearingRotatingSpeed2.Value.ToString(), out _tempRotatingSpeed))
                    {
                        mmBearingRotatingSpeed = _tempRotatingSpeed;
                    }
                }
            }

            NodeBusinessLogic.CategoryIntervels IntervelType = NodeBusinessLogic.CategoryIntervels.None;
            if (this.cmbIntervelType.Value != null)
                IntervelType = (NodeBusinessLogic.CategoryIntervels)this.cmbIntervelType.Value;

            int CategoryIntervel = Convert.ToInt32(this.txtInterval.Value.ToString());

            // The soft ID is computed again from the current controls. The single null after the
            // output band and the two after the record time fill the positions where SaveCategory
            // passes the detail ID and trigger values.
            if (this._NodeManager.UpdateCategory(this._uid, Convert.ToInt32(this.txtCategoryName.Tag.ToString()), this.txtCategoryName.Text,
                Convert.ToInt32(this._ParentNodeID), GetSoftID(), CategoryIntervel, IntervelType, Convert.ToInt32(this._CategoryOrder), SeverityLevel, _Outputband, null,
                Emissivity, Recordtime, null, null, mmGreaseID, mmBearingID, mmBearingRotatingSpeed, mmIncrement, mmGreaseQuantity,
                mmMaxGreaseShot, mmNbShotStep1, mmNbShotStep2, mmNbShotOtherStep, mmNbChurningSeconds, mmGreaseGunID, mmBearingFaultFreqID, false, 0))
            {
                // After a successful update, bearing data is propagated as in SaveCategory, and
                // for LUBEsense sensors CopyLUBEsenseSettings is called with the category and
                // parent IDs.
                if (UltraWave_Suite.Sensor.SensorBusinessLogic.FaultFrequencyBearingSensors.Contains(_Sensor.SoftID) || _Sensor.IsLubeSenseDynamic)
                {
                    this._NodeManager.PropagateCategoryBearingFaultFreq(_CategoryID, _ParentNodeID, mmBearingFaultFreqID, mmBearingRotatingSpeed);
                }

                if (_Sensor.IsLubeSense1)
                {
                    this._NodeManager.CopyLUBEsenseSettings(_CategoryID, _ParentNodeID);
                }

                _Return = true;
            }

            return _Return;
        }

        /// <summary>
        /// Checks in this order: a sensor must be chosen, LUBEsense data must pass the control's
        /// own check, and both interval value and type must be set. The first failure shows a
        /// message, focuses the offending control and stops there. Otherwise it saves or updates
        /// according to the mode, and closes only on success.
        /// </summary>
        private void Save()
        {
            try
            {
                if (this.ucSensorList.Value == null)
                {
                    MessageBox.Show(_ResManager.GetString("String4", BLShared.CurrentUICulture), _ResManager.GetString("String5", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.ucSensorList.Focus();
                }
                else
                {
                    if (Sensor.Sensor.IsLUBEsenseSoftId(GetSoftID()) && !this.ucLubeCategory.ValidatedLubeDataBeforeSave())
                        return;

                    if (this.txtInterval.Value == null || this.cmbIntervelType.Value == null)
                    {
                        MessageBox.Show(_ResManager.GetString("String107", BLShared.CurrentUICulture).Replace("\\n", "\n"), _ResManager.GetString("String106", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        if (this.txtInterval.Value == null)
                            txtInterval.Focus();
                        else
                            cmbIntervelType.Focus();
                    }
                    else
                    {
                        if (_CurrentMode.Equals(BLShared.UIModes.NewEntry))
                        {
                            if (this.SaveCategory())
                            {
                                // Status becomes Completted before Close, so
                                // frmCategory_FormClosing does not ask for confirmation.
                                this._CurrentStatus = BLShared.UIStatus.Completted;
                                this.Close();
                            }

                        }
                        else if (_CurrentMode.Equals(BLShared.UIModes.EditEntry))
                        {
                            if (this.UpdateCategory())
                            {
                                this._CurrentStatus = BLShared.UIStatus.Completted;
                                this.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a GARRALIAException, and the form stays open.
                throw new GARRALIAException(ex.Message, "frmCategory", "SaveCategory()");
            }
        }
        #endregion

        #region Events Managements
        /// <summary>
        /// Exceptions from Save, already wrapped there, are wrapped once more with the same
        /// context.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                Save();
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmCategory", "SaveCategory()");
            }

        }

        /// <summary>
        /// Turns an empty value into null and colors the box red while the value is null or zero,
        /// since Convert.ToInt32 treats null as 0. Any change marks the form as modified.
        /// </summary>
        private void txtInterval_ValueChanged(object sender, EventArgs e)
        {
            if (this.txtInterval.Value != null && this.txtInterval.Value.ToString() == string.Empty)
            {
                this.txtInterval.Value = null;
            }

            if (Convert.ToInt32(this.txtInterval.Value) == 0)
            {
                this.txtInterval.Appearance.BackColor = Color.Red;
            }
            else
            {
                this.txtInterval.Appearance.ResetBackColor();
            }

            this._CurrentStatus = BLShared.UIStatus.ModifyInProgress;
        }

        /// <summary>
        /// The box is read-only for the user, so this fires on the programmatic name rebuilds and
        /// marks the form as modified.
        /// </summary>
        private void TxtCategoryName_ValueChanged(object sender, EventArgs e)
        {
            this._CurrentStatus = BLShared.UIStatus.ModifyInProgress;
        }

        /// <summary>
        /// InitializeComponent sets KeyPreview, so these keys reach the form before its child
        /// controls. Escape closes through the close prompt, and Return runs the same Save as the
        /// button.
        /// </summary>
        private void frmCategory_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                    Close();

                else if (e.KeyCode == Keys.Return)
                    Save();
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmCategory", "frmCategory_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        private void frmCategory_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only a form marked as modified asks before closing. Answering No cancels the
                // close; Yes closes it even when a field's validation cancelled it.
                if (_CurrentStatus == BLShared.UIStatus.ModifyInProgress)
                {
                    e.Cancel = MessageBox.Show(_ResManager.GetString("String6", BLShared.CurrentUICulture), _ResManager.GetString("String7", BLShared.CurrentUICulture),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No;

                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmCategory", "frmCategory_FormClosing(object sender, FormClosingEventArgs e)");
            }
        }
        #endregion

        #region Load sample

        /// <summary>
        /// Each loader adds its list's single entry; all four run once from every constructor.
        /// </summary>
        private void LoadSamplerateList_accelero_10_1K()
        {
            _samplerateList_accelero_10_1K.Add(new CategoryHelper.Samplerate(8, "8K"));
        }

        private void LoadSamplerateList_accelero_10_10K()
        {
            _samplerateList_accelero_10_10K.Add(new CategoryHelper.Samplerate(32, "32K"));
        }
        #endregion
        #region Load sample for static
        /// <summary>
        /// Same pattern for the ultrasound lists, one entry each.
        /// </summary>
        private void LoadSamplerateList_US_Het()
        {
            _samplerateList_US_Het.Add(new CategoryHelper.Samplerate(8, "8K"));
        }

        private void LoadSamplerateList_US_Raw()
        {
            _samplerateList_US_Raw.Add(new CategoryHelper.Samplerate(128, "128K"));
        }
        #endregion
        #region Sensor Raw/Het
        /// <summary>
        /// Keeps the two radio buttons exclusive. Checking heterodyned unchecks and disables raw,
        /// sets the suffix to (ST-Ht) or (DY-Ht) by mode and rebuilds the name. With the other
        /// button disabled, switching back happens only through the sensor and mode handlers. The
        /// status becomes modified on a change in either direction.
        /// </summary>
        private void radHet_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radHet.Checked)
            {
                this.radRaw.Checked = false;
                this.radRaw.Enabled = false;
                this.radHet.Enabled = true;
                if (((MeasurementMode)this.ucMode.Value) == MeasurementMode.Static)
                {
                    this._Ext = "(ST-Ht)";
                }
                else
                {
                    this._Ext = "(DY-Ht)";
                }

                this.txtCategoryName.Text = this._MeasNodeName + this._OutputBand + this._Ext;
            }

            this._CurrentStatus = BLShared.UIStatus.ModifyInProgress;
        }

        /// <summary>
        /// Raw counterpart of radHet_CheckedChanged, giving the suffix (ST-Rw) or (DY-Rw).
        /// </summary>
        private void radRaw_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radRaw.Checked)
            {
                this.radHet.Checked = false;
                this.radHet.Enabled = false;
                this.radRaw.Enabled = true;
                if (((MeasurementMode)this.ucMode.Value) == MeasurementMode.Static)
                {
                    this._Ext = "(ST-Rw)";
                }
                else
                {
                    this._Ext = "(DY-Rw)";
                }
                this.txtCategoryName.Text = this._MeasNodeName + this._OutputBand + this._Ext;
            }
            this._CurrentStatus = BLShared.UIStatus.ModifyInProgress;
        }
        #endregion
        /// <summary>
        /// Handles a mode change: sets the radio the sensor group allows, re-reads the sensor for
        /// the new soft ID, shows LUBEsense or acquisition time, sets the suffix, then updates the
        /// bearing panel, defaults, dual configuration and height. Suffixes set here overwrite the
        /// ones the radio handlers wrote while the radios were changing.
        /// </summary>
        private void ucMode_ValueChanged(object sender, EventArgs e)
        {
            if (((MeasurementMode)this.ucMode.Value) == MeasurementMode.Static)
            {
                // In static mode GetSoftID does not use the radios, so the sensor can be read
                // before they are set.
                this._Sensor = _SensorManager.RetrieveSensor(GetSoftID());

                if (_Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic || _Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Acoustic_Basic || _Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.None)
                {
                    if (_Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic)
                    {
                        this.radRaw.Checked = true;
                        this.radRaw.Enabled = true;
                        this.radHet.Enabled = false;
                    }
                    else
                    {
                        this.radHet.Checked = true;
                        this.radHet.Enabled = true;
                        this.radRaw.Enabled = false;
                    }

                    _Sensor = _SensorManager.RetrieveSensor(GetSoftID());

                    if (_Sensor.IsLubeSense1)
                    {
                        ucLubeCategory.Visible = true;
                        panelBearing.Visible = true;
                        panelAcquisitionTime.Visible = false;
                    }
                    else
                    {
                        ucLubeCategory.Visible = false;
                        panelBearing.Visible = false;
                        panelAcquisitionTime.Visible = true;
                    }
                    if (_Sensor.IsStaticHeterodyned)
                        this._Ext = "(ST-Ht)";
                    else
                        this._Ext = "(ST-Rw)";

                    // Static mode resets the acquisition time to 5 for these groups.
                    this.txtTimeRMS.Value = 5;
                }
                else
                {
                    this.radHet.Checked = true;
                    this.radHet.Enabled = true;
                    this.radRaw.Enabled = false;
                    this._Ext = string.Empty;
                }

            }
            else                                                                    // Dynamic mode
            {
                // In dynamic mode the radios must be set before GetSoftID, because heterodyned and
                // raw add different offsets.
                if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Accelerometer_Basic.ToString())
                {
                    this.radRaw.Checked = true;
                    this.radRaw.Enabled = true;
                    this.radHet.Enabled = false;
                }
                else
                {
                    this.radHet.Checked = true;
                    this.radHet.Enabled = true;
                    this.radRaw.Enabled = false;
                }
                _Sensor = _SensorManager.RetrieveSensor(GetSoftID());

                if (_Sensor.IsLubeSense1)
                {
                    ucLubeCategory.Visible = true;
                    panelBearing.Visible = true;
                    panelAcquisitionTime.Visible = false;

                    bool _isDynamic = this._Sensor.IsLubeSenseDynamic;
                }
                else
                {
                    ucLubeCategory.Visible = false;
                    panelBearing.Visible = false;
                    panelAcquisitionTime.Visible = true;
                }

                if (_Sensor.IsDynamicHeterodyned)
                    this._Ext = "(DY-Ht)";
                else
                    this._Ext = "(DY-Rw)";

            }

            _Sensor = _SensorManager.RetrieveSensor(GetSoftID());
            this.txtCategoryName.Text = _MeasNodeName + this._OutputBand + this._Ext;

            // Overrides the bearing panel visibility chosen in the branches above, based on the
            // final soft ID.
            this.panelBearing.Visible = UltraWave_Suite.Sensor.SensorBusinessLogic.FaultFrequencyBearingSensors.Contains(_Sensor.SoftID);
            SelectDefaultBearingFF();

            this._CurrentStatus = BLShared.UIStatus.ModifyInProgress;

            CheckDualSenseConfig(_Sensor);
            AdaptFormHeigth();
        }

        /// <summary>
        /// Rebuilds the name after a band change. For accelerometers the sensor is read again,
        /// because band index 1 gives a different soft ID and sensor name. The name is rewritten
        /// only when both name and suffix are known, and nothing happens while no band is selected.
        /// </summary>
        private void ucOutputBandAccelero_ValueChanged(object sender, EventArgs e)
        {
            this._OutputBand = string.Empty;
            this._OutputBand = "";
            if (this.ucOutputBandAccelero.SelectedIndex < 0)
                return;

            if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Accelerometer_Basic.ToString())
            {
                _Sensor = _SensorManager.RetrieveSensor(GetSoftID());
                this._MeasNodeName = _Sensor.SensorName;
            }

            if (this._MeasNodeName != string.Empty && this._Ext != string.Empty)
            {
                this.txtCategoryName.Text = this._MeasNodeName + this._OutputBand + this._Ext;
            }
            this._CurrentStatus = BLShared.UIStatus.ModifyInProgress;
        }
        #region Picture
        /// <summary>
        /// Maps each soft ID, with its static and dynamic variants, to an image resource name, and
        /// unknown IDs get generic. Because the default case also names an image, the settings
        /// panel is shown for every sensor. GetObject returns null for a name missing from the
        /// resources, which leaves the box empty.
        /// </summary>
        private void LoadSensorPic(Sensor.Sensor selectedSensor)
        {
            ResourceManager resManager = new ResourceManager("UltraWave_Suite.Properties.Resources", Assembly.GetExecutingAssembly());
            string sensorImageName = string.Empty;

            switch (selectedSensor.SoftID)
            {
                case "0x020A": // Intelligent Sensors
                case "0x030A":
                case "0x040A":
                    sensorImageName = "intSensorUS";
                    break;
                case "0x0208":
                case "0x0308":
                case "0x0408":
                    sensorImageName = "extSensorSherlog";
                    break;
                case "0x0220":
                case "0x0320":
                case "0x0420":
                    sensorImageName = "extSensorFlexID2";
                    break;
                case "0x020B":
                case "0x030B":
                    sensorImageName = "extSensorPara";
                    break;
                case "0x0211":
                case "0x0311":
                case "0x0411":
                    sensorImageName = "extSensorParaDish2";
                    break;
                case "0x0203":
                case "0x0303":
                case "0x0403":
                    sensorImageName = "extSensorClosed18";
                    break;
                case "0x0202":
                case "0x0302":
                case "0x0402":
                    sensorImageName = "extSensorClosed08";
                    break;
                case "0x0204":
                case "0x0304":
                case "0x0404":
                    sensorImageName = "extSensorOpen10mm";
                    break;
                case "0x0205":
                case "0x0305":
                case "0x0405":
                    sensorImageName = "extSensorOpen16mm";
                    break;
                case "0x0201":
                case "0x0301":
                case "0x0401":
                    sensorImageName = "newextSensorCableLemoBnc";
                    break;
                case "0x0219":
                case "0x0229":
                case "0x0239":
                case "0x0319":
                case "0x0329":
                case "0x0339":
                    sensorImageName = "extSensNeedle";
                    break;
                case "0x020C":
                case "0x030C":
                case "0x040C":
                case "0x020E":
                case "0x030E":
                case "0x040E":
                case "0x020F":
                case "0x030F":
                case "0x040F":
                case "0x0210":
                case "0x0310":
                case "0x0410":
                case "0x0214":
                case "0x0314":
                case "0x0414":
                case "0x0215":
                case "0x0315":
                case "0x0415":
                case "0x0216":
                case "0x0316":
                case "0x0416":
                case "0x0217":
                case "0x0317":
                case "0x0417":
                    sensorImageName = "extSensRS1Needle";
                    break;
                case "0x020D":
                case "0x030D":
                case "0x040D":
                    sensorImageName = "extSensorRS1Threaded";
                    break;
                case "0x0221":
                case "0x0321":
                case "0x0421":
                    sensorImageName = "RS2T";
                    break;
                case "0x0222":
                case "0x0322":
                case "0x0422":
                    sensorImageName = "extSensorLUBEsense1";
                    break;
                case "0x0C01":
                case "0x0E01":
                case "0x0C02":
                case "0x0E02":
                    sensorImageName = "accelerometer";
                    break;
                case "0x0801":
                    sensorImageName = "extSensorRPM";
                    break;
                case "0x0802":
                    sensorImageName = "intSensorRPM";
                    break;
                case "0x0902": // Standard Sensor
                    sensorImageName = "extSensorPyro";
                    break;
                case "0x0903":
                    sensorImageName = "intSensorPyro";
                    break;
                case "0x0B01":
                    sensorImageName = "generic";
                    break;
                case "0x0A01":
                case "0x0A02":
                case "0x0A03":
                    sensorImageName = "extSensorMflLowPres";
                    break;
                case "0x0A04":
                case "0x0A05":
                    sensorImageName = "extSensorMflHighPres";
                    break;
                case "0x0601":
                    sensorImageName = "extSensordBA";
                    break;
                case "0x0901":
                    sensorImageName = "extSensorThermocoupleIF";
                    break;
                case "0x0232":
                case "0x0332":
                case "0x0432":
                    sensorImageName = "extSensorRS2A";
                    break;
                case "0x0230":
                case "0x0330":
                case "0x0430":
                    sensorImageName = "extSensorExtUsAmp";
                    break;
                default:
                    sensorImageName = "generic";
                    break;
            }

            if (sensorImageName != string.Empty)
            {
                Image newImage = (Image)resManager.GetObject(sensorImageName);
                this.sensorPictureBox.Image = newImage;
                this.panelSettings.Visible = true;
            }
            else
            {
                this.sensorPictureBox.Image = null;
                this.panelSettings.Visible = false;
            }
        }
        #endregion
        #region Gun
        /// <summary>
        /// Grease gun found from the ID selected in the LUBEsense control, or null when none is
        /// selected.
        /// </summary>
        public GreaseGun.GreaseGun SelectedGreaseGun
        {
            get
            {
                int? mmGreaseGunID = ucLubeCategory.SelectedGreaseGunId;

                if (mmGreaseGunID != null)
                
                    return GreaseGun.GreaseGunBusinessLogic.FindGreaseGun(Convert.ToInt32(mmGreaseGunID));
                
                else
                
                    return null;
                         
            }
        }

        /// <summary>
        /// Fault-frequency bearing held in BearingFaultFreqTxt.Tag, which the picker, paste, load,
        /// default and LUBEsense bearing event all set together with the text.
        /// </summary>
        public Bearing.Bearing SelectedBearingReference
        {
            get
            {
                if (this.BearingFaultFreqTxt.Tag != null)
                    return this.BearingFaultFreqTxt.Tag as Bearing.Bearing;
                
                return null;
            }
        }

        /// <summary>
        /// Dynamic LUBEsense sensors take the speed from their control; others take it from the
        /// bearing speed box. Returns null when neither has a value, and needs _Sensor to be
        /// resolved.
        /// </summary>
        public double? SelectedRotatingSpeedReference
        {
            get
            {
                if (this._Sensor.IsLubeSenseDynamic)
                    return this.ucLubeCategory.SelectedBearingRotatingSpeed;

                else if (this.txtBearingRotatingSpeed2.Value != null)
                    return Convert.ToDouble(this.txtBearingRotatingSpeed2.Value);
                
                return null;
            }
        }
        #endregion

        #region Copy/Paste Settings
        /// <summary>
        /// Copies the current interval, sensor and bearing or LUBEsense settings into the static
        /// CategoryDetail.CategoryDetailCopy. The copy is assigned last, so if any step throws, for
        /// example on an empty interval or interval type, the exception is swallowed and the
        /// previous copy stays.
        /// </summary>
        private void cmdCopySettings_Click(object sender, EventArgs e)
        {
            CategoryDetail _CopySettings = new CategoryDetail();
            try
            {
                string softId = GetSoftID();
                _CopySettings.CategorySensor = this._SensorManager.RetrieveSensor(softId);
                _CopySettings.CategoryIntervel = Convert.ToInt32(this.txtInterval.Value.ToString());
                _CopySettings.IntervelType = (NodeBusinessLogic.CategoryIntervels)this.cmbIntervelType.Value;

                // LUBEsense sensors let their control copy its own settings. Other sensors copy
                // the fault-frequency bearing ID and speed when a bearing is chosen, and an empty
                // speed is converted to 0.
                if (softId == "0x0222"
                    || softId == "0x0322"
                    || softId == "0x0422")
                {
                    this.ucLubeCategory.CopySettingsLUBESense(_CopySettings);
                }
                else if (this.BearingFaultFreqTxt.Text.Length > 0 && BearingFaultFreqTxt.Tag != null)
                {
                    _CopySettings.BearingFaultFreqID = (this.BearingFaultFreqTxt.Tag as Bearing.Bearing).BearingID;
                    _CopySettings.BearingRotatingSpeed = Convert.ToDouble(this.txtBearingRotatingSpeed2.Value);
                }

                CategoryDetail.CategoryDetailCopy = _CopySettings;
                cmdPasteSettings.Enabled = true;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Only a copy that carries a sensor is pasted.
        /// </summary>
        private void cmdPasteSettings_Click(object sender, EventArgs e)
        {
            if (CategoryDetail.CategoryDetailCopy != null && CategoryDetail.CategoryDetailCopy.CategorySensor != null)
                this.PasteSettings(CategoryDetail.CategoryDetailCopy);
        }

        /// <summary>
        /// Applies the settings of a copied or sibling category, and is also used by
        /// CheckDualSenseConfig. The interval is applied only when present and clears the red
        /// markers. LUBEsense settings go to the control only when both the source and the current
        /// soft ID are LUBEsense; otherwise a stored fault-frequency bearing and speed fill the
        /// bearing fields.
        /// </summary>
        private void PasteSettings(CategoryDetail _Category)
        {
            if (_Category.CategoryIntervel != null)
            {
                this.txtInterval.Value = _Category.CategoryIntervel;
                this.cmbIntervelType.Value = _Category.IntervelType.GetHashCode();
                this.txtInterval.Appearance.ResetBackColor();
                this.cmbIntervelType.Appearance.ResetBackColor();
            }

            string softId = GetSoftID();
            if (_Category.CategorySensor.IsLubeSense1 && (softId == "0x0222"
                                                        || softId == "0x0322"
                                                        || softId == "0x0422"))
            {
                this.ucLubeCategory.PasteSettingsLUBESense(_Category, this.txtBearingRotatingSpeed2);
            }
            else if (_Category.BearingFaultFreqID != null)
            {
                this.BearingFaultFreqTxt.Tag = BearingBusinessLogic.GetBearing(_Category.BearingFaultFreqID.Value);
                this.BearingFaultFreqTxt.Text = BearingBusinessLogic.GetBearingName(BearingBusinessLogic.BearingType.btFaultFrequency, Convert.ToInt32(_Category.BearingFaultFreqID));
                this.txtBearingRotatingSpeed2.Value = _Category.BearingRotatingSpeed;
            }
        }

        #endregion

        private void cmdCondition_Click(object sender, EventArgs e)
        {
        }
        #region Interval Management
        /// <summary>
        /// Red background while no interval type is chosen, in line with the check in Save.
        /// </summary>
        private void cmbIntervelType_ValueChanged(object sender, EventArgs e)
        {
            if (this.cmbIntervelType.Value == null)
            {
                this.cmbIntervelType.Appearance.BackColor = Color.Red;
            }
            else
            {
                this.cmbIntervelType.Appearance.ResetBackColor();
            }
        }

        #endregion

        #region Lube Routine
        /// <summary>
        /// Called once from Load; subscribing a second time would run each handler twice per event.
        /// </summary>
        private void InitializeLUBEsenseComponent()
        {
            this.ucLubeCategory.InitializeComponents();
            this.ucLubeCategory.m_OnValidation += OnLubeDataValidation;
            this.ucLubeCategory.m_OnBearingChange += OnLubeBearingChange;
        }

        /// <summary>
        /// The LUBEsense control's validation result enables or disables saving.
        /// </summary>
        void OnLubeDataValidation(bool valid)
        {
            this.cmdSave.Enabled = valid;
        }

        /// <summary>
        /// Mirrors the LUBEsense bearing into BearingFaultFreqTxt, so that SelectedBearingReference
        /// follows it. A null bearing clears the text, the value and the Tag.
        /// </summary>
        void OnLubeBearingChange(Bearing.Bearing bearing)
        {
            if (bearing == null)
            {
                this.BearingFaultFreqTxt.ResetText();
                this.BearingFaultFreqTxt.Value = null;
                this.BearingFaultFreqTxt.Tag = null;
            }
            else
            {
                this.BearingFaultFreqTxt.Value = bearing.DisplayName;
                this.BearingFaultFreqTxt.Tag = bearing;
            }
        }
        #endregion

        #region Dual Sense Config
        /// <summary>
        /// For new entries only: looks for a sibling category under the same parent that pairs with
        /// this sensor, through the LUBEsense or the fault-frequency lookup, and pastes its stored
        /// detail when that detail has a sensor. Sensors of neither kind are skipped. The parameter
        /// hides the field of the same name.
        /// </summary>
        private void CheckDualSenseConfig(UltraWave_Suite.Sensor.Sensor _Sensor)
        {
            if (this._CurrentMode == BLShared.UIModes.NewEntry)
            {
                UltraWave_Suite.Views.TreeView.CategoryView _OtherCategory = null;
                if (_Sensor.IsLubeSense1)
                {
                    _OtherCategory = NodeBusinessLogic.GetLubeSenseDualConfig(_ParentNodeID, _Sensor);
                }
                else if (UltraWave_Suite.Sensor.SensorBusinessLogic.FaultFrequencyBearingSensors.Contains(_Sensor.SoftID))
                {
                    _OtherCategory = NodeBusinessLogic.GetFrequecenyDualConfig(_ParentNodeID, _Sensor);
                }

                if (_OtherCategory != null)
                {
                    MeasurementNode _Category = this._NodeManager.RetrieveCategory(Convert.ToInt32(_OtherCategory.NodeID), false);
                    if (_Category != null && _Category.CategoryDetail != null && _Category.CategoryDetail.CategorySensor != null)
                    {
                        this.PasteSettings(_Category.CategoryDetail);
                    }
                }
            }
        }
        #endregion

        #region Bearing database
        /// <summary>
        /// Joins resource strings String118 and String119 into one message, with String101 as the
        /// caption.
        /// </summary>
        private void BearingDatabaseOptionNotEnabled()
        {
            MessageBox.Show(_ResManager.GetString("String118", BLShared.CurrentUICulture).Replace("\\n", "\n") 
                + System.Environment.NewLine 
                + _ResManager.GetString("String119", BLShared.CurrentUICulture).Replace("\\n", "\n"),
                _ResManager.GetString("String101", BLShared.CurrentUICulture),
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk,
                MessageBoxDefaultButton.Button1,
                MessageBoxOptions.ServiceNotification);
        }

        /// <summary>
        /// The left gear button, given Tag 1 in InitializeComponent, opens the picker. Any other
        /// button, such as the right delete button with Tag 2, clears the bearing and its speed.
        /// Without the database option the picker is refused with a message.
        /// </summary>
        private void Bearing_FFText_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (Convert.ToInt16(e.Button.Tag) == 1)
            {
                if (CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption == false)
                {
                    BearingDatabaseOptionNotEnabled();
                    return;
                }

                int? _CurrentSelectedID = null;
                if (this.BearingFaultFreqTxt.Text.Length > 0 && BearingFaultFreqTxt.Tag != null)
                {
                    _CurrentSelectedID = (this.BearingFaultFreqTxt.Tag as Bearing.Bearing).BearingID;
                }

                using frmBearingFaultFreq _frmManager = new frmBearingFaultFreq(_CurrentSelectedID, BearingBusinessLogic.BearingType.btFaultFrequency);
                // The picker opens on the current bearing ID, and the using declaration disposes
                // the dialog at the end of the block. On OK with a bearing, the bearing cache is
                // refreshed and Tag and Text are updated.
                if (_frmManager.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Bearing.Bearing _bearing = _frmManager.SelectedBearing();
                    if (_bearing != null)
                    {
                        this.BearingFaultFreqTxt.Appearance.ResetBackColor();
                        Bearing.BearingBusinessLogic.RefreshBearingListCache();
                        this.BearingFaultFreqTxt.Tag = _bearing;
                        this.BearingFaultFreqTxt.Text = _bearing.DisplayName;
                    }
                }
            }
            else
            {
                this.BearingFaultFreqTxt.Text = string.Empty;
                this.BearingFaultFreqTxt.Tag = null;

                this.txtBearingRotatingSpeed2.ResetText();
                this.txtBearingRotatingSpeed2.Value = null;
            }
        }

        /// <summary>
        /// The speed box's only editor button clears the value.
        /// </summary>
        private void txtBearingRotatingSpeed2_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            this.txtBearingRotatingSpeed2.ResetText();
            this.txtBearingRotatingSpeed2.Value = null;
        }

        /// <summary>
        /// Refuses to edit the speed unless the database option is on and a fault-frequency bearing
        /// is chosen. The license message appears only when a value is already shown.
        /// </summary>
        private void txtBearingRotatingSpeed2_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            if (CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption == false)
            {
                if (this.txtBearingRotatingSpeed2.Value != null)
                    BearingDatabaseOptionNotEnabled();

                e.Cancel = true;
                return;
            }

            if (this.BearingFaultFreqTxt.Text.Length == 0 || BearingFaultFreqTxt.Tag == null)
            {
                MessageBox.Show(_ResManager.GetString("String117", BLShared.CurrentUICulture).Replace("\\n", "\n"), _ResManager.GetString("String101", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Keeps the label's text the same as the fault-frequency text box.
        /// </summary>
        private void BearingFaultFreqFTxt_ValueChanged(object sender, EventArgs e)
        {
            this.BearingFaultFreqLbl.Text = this.BearingFaultFreqTxt.Text;
        }

        #endregion
    }
}
