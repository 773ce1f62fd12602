/*
 * Dialog that creates or edits a category node for one sensor. The user picks a sensor and, for
 * extended sensors, a sample rate and a filter; together these select a SensorsParameters340
 * record that supplies the soft ID, the saved rate and filter, the record-time limit and the
 * suggested category name. frmCategory_Load fills the lists, and LoadSensorList binds the sensors
 * while change handling is suppressed. In edit mode LoadCategory then pushes the stored values
 * into the controls, and their change handlers cascade from sensor to sample rate to filter, then
 * to the name and the record-time limit. Save checks the input and calls SaveCategory or
 * UpdateCategory according to the mode given to the constructor. _CurrentStatus tracks unsaved
 * edits for the closing prompt, and _CurrentTimeSpan keeps the record time in step between the
 * numeric editor and a minutes/seconds picker.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Collections.Generic;
using UltraWave_Suite.Filters;
using UltraWave_Suite.Login;
using UltraWave_Suite.Views.Sensor;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Measurement;
using CheckInstall.Base_Classes.License;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Bearing;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel;

namespace UltraWave_Suite.Node
{
    public partial class frmSDT340Category : System.Windows.Forms.Form
    {

        /// <summary>
        /// Mode in which the current form is invoked.
        /// </summary>
        private BLShared.UIModes _CurrentMode;

        /// <summary>
        /// Current status of the current form. (NotModified, ModifyInProgress, Completed)
        /// </summary>
        private BLShared.UIStatus _CurrentStatus;
        /// <summary>
        /// Resource management of Node
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Node.NodeStrings",
                                System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Node business logic instance
        /// </summary>
        private NodeBusinessLogic _NodeManager = new NodeBusinessLogic();

        /// <summary>
        /// Sensor business logic instance
        /// </summary>
        private SensorBusinessLogic _SensorManager = new SensorBusinessLogic();

        /// <summary>
        /// Guid of the loaded category
        /// </summary>
        private Guid _uid = Guid.Empty;

        /// <summary>
        /// stored CategoryID
        /// </summary>
        private int? _CategoryID = null;

        /// <summary>
        /// stored ParentNodeID
        /// </summary>
        private int? _ParentNodeID = null;

        /// <summary>
        /// stored CategoryOrder
        /// </summary>
        private int? _CategoryOrder = null;

        /// <summary>
        /// stored CategoryBearingRotatingSpeed
        /// </summary>
        private double? _CategoryRotatingSpeed = null;

        /// <summary>
        /// Name of the selected sensor
        /// </summary>
        private string _MeasNodeName = string.Empty;

        /// <summary>
        /// Selected SensorReference
        /// </summary>
        private Sensor.Sensor _Sensor = null;

        /// <summary>
        /// Zero time reference to set the RMS time
        /// </summary>
        private DateTime _ZeroDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);

        /// <summary>
        /// Ignore value change unless the sensors are reloaded
        /// </summary>
        private bool _RelodSensors = false;

        // if mixer mode is set in the Sensor
        private bool _IsVarMixer = false;

        #region Designer
        private Infragistics.Win.Misc.UltraButton cmdSave;
        private Panel PanelSettings;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox sensorPictureBox;
        private Panel PanelSurvey;

        private Panel panelEmissivity;
        private Label labelEmissivity;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtEmissivity;
        private Panel panelTimeRMS;
        private Label labelTimeRmsUnit;
        private Label labelTimeRMS;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTimeRMS;
        private Panel panelInterval;
        private Label label2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbIntervelType;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtInterval;

        private FlowLayoutPanel flowLayoutPanel;
        private Label lbl_Sensor;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucSensorList;

        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucFilterList;
        private Label lbl_Filter;

        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucSamplerateList;
        private Label lbl_Samplerate;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCategoryName;
        private Label label1;
        private DateTimePicker dateTimePicker1;
        private Panel panelBearing;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor BearingFaultFreqTxt;
        private Label label19;
        private System.Windows.Forms.ToolTip toolTip;
        private Panel panelBottom;
        private Label label23;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtBearingRotatingSpeed;
        private Label label22;
        private Infragistics.Win.Misc.UltraLabel BearingFaultFreqLbl;
        /// <summary>
        /// Form height taken in frmCategory_Load before any panel is hidden.
        /// ucSensorList_ValueChanged subtracts the heights of the hidden panels from this value
        /// rather than from the current height, so repeated sensor changes do not keep shrinking
        /// the form.
        /// </summary>
        private int _OriginalHeight;
        #endregion // Designer

        #region Constructors
        /// <summary>
        /// Opens in new-entry mode with no parent node. _ParentNodeID stays null, and
        /// Convert.ToInt32 turns it into 0 when the category is saved.
        /// </summary>
        public frmSDT340Category()
        {
            _CurrentMode = BLShared.UIModes.NewEntry;
            _CurrentStatus = BLShared.UIStatus.None;
            InitializeComponent();
            // Fills the accelerometer sample-rate list once per instance.
            // ucSensorList_ValueChanged later binds this list as it is, whereas it rebuilds the
            // ultrasound list on each selection.
            LoadSamplerateList_accelero();

        }

        /// <summary>
        /// Used for new entries under a known parent. The parent ID goes to saving, to bearing
        /// propagation and to SelectDefaultBearing.
        /// </summary>
        public frmSDT340Category(BLShared.UIModes CurrentMode, int ParentNodeID)
        {
            _CurrentMode = CurrentMode;
            _CurrentStatus = BLShared.UIStatus.None;
            _ParentNodeID = ParentNodeID;
            InitializeComponent();
            LoadSamplerateList_accelero();

        }

        /// <summary>
        /// Used for editing. _CategoryID is the node that LoadCategory reads when the mode is
        /// EditEntry.
        /// </summary>
        public frmSDT340Category(BLShared.UIModes CurrentMode, int ParentNodeID, int CategoryID)
        {
            _CurrentMode = CurrentMode;
            _CurrentStatus = BLShared.UIStatus.None;
            _ParentNodeID = ParentNodeID;
            _CategoryID = CategoryID;
            InitializeComponent();
            LoadSamplerateList_accelero();
        }

        #endregion // Constructors

        #region Public
        /// <summary>
        /// Static callback that receives the form as an object, so the caller must pass a
        /// frmSDT340Category. It enables cmdSave only while serverIsAlive is true.
        /// </summary>
        public static void OnServerConnectionChanged(object _this, bool serverIsAlive)
        {
            (_this as frmSDT340Category).cmdSave.Enabled = serverIsAlive;
        }

        /// <summary>
        /// Return the ID for Category after the form is closed.
        /// </summary>
        public int? MeasurementNodeID
        {
            // In edit mode this is the ID given to the constructor. In new-entry mode it is the
            // new node ID once SaveCategory succeeds, and it stays null if no save happened.
            get { return _CategoryID; }
        }

        /// <summary>
        /// Determines the current event in the form
        /// </summary>
        public BLShared.UIStatus CurrentStatus
        {
            // Completted after a successful save, ModifyInProgress while edits are pending, and
            // None after loading. Callers can read it after the form closes to learn whether
            // anything was stored.
            get { return _CurrentStatus; }
        }
        #endregion // Public

        #region Private Helps
        /// <summary>
        /// Determines the Form Text based on its mode.
        /// </summary>
        private string GetFormText()
        {
            // Chooses a caption resource by mode. Any mode other than NewEntry and EditEntry uses
            // the default key.
            string formTXT = string.Empty;
            switch (_CurrentMode)
            {
                case BLShared.UIModes.NewEntry:
                    formTXT = _ResManager.GetString("String1", BLShared.CurrentUICulture);
                    break;
                case BLShared.UIModes.EditEntry:
                    formTXT = _ResManager.GetString("String2", BLShared.CurrentUICulture);
                    break;
                default:
                    formTXT = _ResManager.GetString("String3", BLShared.CurrentUICulture);
                    break;
            }
            return formTXT;
        }

        /// <summary>
        /// Only ultrasound-extended sensors can qualify. The SoftID is parsed as hexadecimal and
        /// shifted right by 8, and the result is compared with 2. For example "0x0201" parses to
        /// 513, and 513 &gt;&gt; 8 is 2, so the method returns true; "0x0101" gives 1 and returns
        /// false. The result chooses the first label that LoadSamplerateList_US adds.
        /// </summary>
        private bool IsVarMixer(MeasurementNode _Category)
        {
            if (_Category.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
                if (Convert.ToInt32(_Category.CategoryDetail.CategorySensor.SoftID, 16) >> 8 == 2)
                    return true;
                    
            return false;
        }
        /// <summary>
        /// Loads all UI specific Infos
        /// </summary>
        private void LoadCategory()
        {
            // The name cannot be typed over in edit mode. Change handlers still overwrite Text
            // while values are pushed in below, and the stored name is put back afterwards.
            this.txtCategoryName.ReadOnly = true;
            // Created for this category so that IsMeasurementAvailable can tell, further down,
            // whether recorded data already exists.
            MeasurementBusinessLogic measBL = new MeasurementBusinessLogic(Convert.ToInt32(_CategoryID));

            MeasurementNode _Category = _NodeManager.RetrieveCategory(Convert.ToInt32(_CategoryID));
            // Must be set before ucSensorList.Value is assigned. That assignment fires
            // ucSensorList_ValueChanged, which rebuilds the ultrasound sample-rate list from
            // _IsVarMixer.
            _IsVarMixer = IsVarMixer(_Category);

            // Assigning the stored HardID fires the sensor change handler. That handler shows the
            // right panels and binds the sample-rate list before the stored rate is selected
            // below.
            ucSensorList.Value = _Category.CategoryDetail.CategorySensor.HardID;
            ucSensorList.Tag = _Category.CategoryDetail.DetailID;

            if (_Category.CategoryDetail.CategorySensor.IsExtended)
            {
                // Extended Sensor(Accelero or Ultrasound)
                this.ucSamplerateList.Value = _Category.CategoryDetail.Samplerate;

                if (_Category.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                    this.ucFilterList.Value = _Category.CategoryDetail.Filter_mk2;
            }
            else
            {

                if (_Category.CategoryDetail.CategorySensor.IsTemperature)
                {
                    this.txtEmissivity.Value = _Category.CategoryDetail.Emissivity;
                }

            }


            // _uid and the node ID kept in txtCategoryName.Tag identify the record for
            // UpdateCategory. _CategoryOrder is passed back there so the update keeps the node's
            // position.
            _uid = _Category.m_guid;
            // The stored name is set here, after the sensor and rate assignments above, so it
            // replaces the name that GetCategoryName wrote while those values were being applied.
            this.txtCategoryName.Text = _Category.NodeName;
            this.txtCategoryName.Tag = _Category.NodeID.ToString();
            _CategoryOrder = _Category.NodeOrder;
            // Once measurements exist or any alarm is attached, the sensor, filter and sample-rate
            // choices are disabled. Only the other settings stay editable.
            if (measBL.IsMeasurementAvailable() || _Category.AttachedAlarms.Count > 0)
            {
                ucSensorList.Enabled = false;
                ucFilterList.Enabled = false;
                ucSamplerateList.Enabled = false;
            }
            // With no stored interval, the type combo stays empty and turns red. GetHashCode on
            // the enum gives its underlying integer, which matches the item values added in
            // frmCategory_Load.
            if (_Category.CategoryDetail.CategoryIntervel != null)
            {
                txtInterval.Value = _Category.CategoryDetail.CategoryIntervel;
                cmbIntervelType.Value = _Category.CategoryDetail.IntervelType.GetHashCode();
            }
            else cmbIntervelType.Appearance.BackColor = Color.Red;
            // Convert.ToInt32 of a null interval is 0, so a missing interval and a zero interval
            // both mark the editor red.
            if (Convert.ToInt32(_Category.CategoryDetail.CategoryIntervel) == 0) txtInterval.Appearance.BackColor = Color.Red;
            // Bearing values are loaded only when the bearing database option is licensed.
            // Otherwise the fields keep the state frmCategory_Load gave them.
            if (LicenseLogic.p_BearingDatabaseOption)
            {
                if (_Category.CategoryDetail.BearingFaultFreqID != null)
                {
                    // The Bearing object goes into Tag because saving and the picker read the ID
                    // from Tag, while Text only shows the name. If no bearing matches the ID, Text
                    // and Tag stay unchanged.
                    Bearing.Bearing bearing = BearingBusinessLogic.FindBearing(BearingBusinessLogic.BearingType.btFaultFrequency,
                                                          Convert.ToInt32(_Category.CategoryDetail.BearingFaultFreqID));
                    if (bearing != null)
                    {
                        BearingFaultFreqTxt.Text = bearing.DisplayName;
                        BearingFaultFreqTxt.Tag = bearing;
                    }
                    if (_Category.CategoryDetail.BearingRotatingSpeed != null)
                    {
                        _CategoryRotatingSpeed = Convert.ToDouble(_Category.CategoryDetail.BearingRotatingSpeed.Value);
                        txtBearingRotatingSpeed.Value = Convert.ToDouble(_Category.CategoryDetail.BearingRotatingSpeed.Value);
                    }
                }
            }

            // Emissivity and record time are applied for every sensor type. txtTimeRMS and
            // _CurrentTimeSpan are set together, and SetDateTimePicker copies the time into the
            // picker. A null Recordtime becomes 0 seconds.
            txtEmissivity.Value = _Category.CategoryDetail.Emissivity;
            txtTimeRMS.Value = _Category.CategoryDetail.Recordtime;
            _CurrentTimeSpan = TimeSpan.FromSeconds(Convert.ToInt32(_Category.CategoryDetail.Recordtime));
            SetDateTimePicker();

        }

        /// <summary>
        /// Loads SensorList from database to the grid of category form view
        /// </summary>
        private void LoadSensorList()
        {
            // Suppresses ucSensorList_ValueChanged while the data source is bound and rows are
            // disabled, moved and hidden. This keeps sensor lookups and name changes from running
            // on intermediate values.
            _RelodSensors = true;
            List<SensorView> sensors = new List<SensorView>();
            LoginUserManager loginManager = new LoginUserManager();
            List<string> userOwnedSoftIDs = new List<string>();
            sensors = _SensorManager.RetrieveSensorViews();
            // SoftIDs the current user may use. UserID.Value requires a logged-in user with an ID.
            userOwnedSoftIDs = loginManager.UserOwnedBasicSensorSoftIDs(BLShared.CurrentUser.UserID.Value);

            // Selecting a row yields its HardID as Value. ucSensorList_ValueChanged uses it to
            // look up the sensor, and LoadCategory uses it to reselect the stored sensor.
            this.ucSensorList.ValueMember = "HardID";
            this.ucSensorList.DisplayMember = "SensorName";

            this.ucSensorList.DataSource = sensors;
            this.ucSensorList.SuspendLayout();
            // order the sensors ig there is any sensor has been assigned to user
            if (loginManager.IsUserOwnedSoftIDsExists(BLShared.CurrentUser.UserID.Value))
            {
                // make all sensors disable which are not supposed to be used by user
                for (int i = 0; i < this.ucSensorList.Rows.Count; i++)
                    if ((userOwnedSoftIDs.Contains(ucSensorList.Rows[i].Cells["SoftID"].Value.ToString())) == false)
                        ucSensorList.Rows[i].Activation = Activation.Disabled;
                // put the correct sensor to the correct postion
                for (int i = 0; i < userOwnedSoftIDs.Count; i++)
                {
                    // Moves owned SoftIDs to the top, in the order of the owned list. For example,
                    // owned [A, B] and rows [X, B, A]: A moves from index 2 to 0, giving [A, X,
                    // B]; then B moves from index 2 to 1, giving [A, B, X].
                    for (int j = 0; j < this.ucSensorList.Rows.Count; j++)
                    {
                        if (userOwnedSoftIDs[i] == this.ucSensorList.Rows[j].Cells["SoftID"].Value.ToString())
                        {
                            // The target index must lie inside the grid, so a user who owns more
                            // IDs than there are rows does not cause a move past the end.
                            if (i < ucSensorList.Rows.Count) this.ucSensorList.Rows.Move(this.ucSensorList.Rows[j], i);
                        }
                    }
                }
            }
            // Rows whose HardID is not active in the sensor parameters are hidden but stay in the
            // data source.
            for (int i = 0; i < this.ucSensorList.Rows.Count; i++)
            {
                ucSensorList.Rows[i].Hidden =
                    !SensorsParameters340BusinessLogic.SensorIsActive(this.ucSensorList.Rows[i].Cells["HardID"].Value.ToString());
                // Only the displayed SensorName of the row with this SoftID changes. Its HardID
                // value member is left as is, so selection and lookup still work.
                if (this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0C01")
                {
                    this.ucSensorList.Rows[i].Cells["SensorName"].Value = "AC1";
                }
            }
            this.ucSensorList.ResumeLayout();

            // The name is cleared before the flag is lowered, so the selection below starts from
            // an empty name and the value handler may fill it.
            txtCategoryName.Text = string.Empty;
            _RelodSensors = false;
            // Selects the first row that is neither disabled nor hidden. If no row qualifies,
            // nothing is selected.
            for (int i = 0; i < this.ucSensorList.Rows.Count; i++)

                if ((this.ucSensorList.Rows[i].Activation != Activation.Disabled) &&
                   (this.ucSensorList.Rows[i].Hidden == false) &&
                   (i < this.ucSensorList.Rows.Count))
                {
                    this.ucSensorList.Rows[i].Selected = true;
                    break; // select the first enabled sensor!
                }
        }
        #endregion // Private Helps

        #region Event Handlers
        /// <summary>
        /// When frmCategory load, initialse all the specifc UI datas
        /// </summary>
        private void frmCategory_Load(object sender, EventArgs e)
        {
            this.Icon = global::UltraWave_Suite.Properties.Resources.SDTIcon;
            this.sensorPictureBox.BorderStyle = UIElementBorderStyle.None;
            this.BearingFaultFreqLbl.BorderStyleInner = UIElementBorderStyle.None;
            // Taken before any sensor is selected, while all panels are still at their designer
            // size.
            this._OriginalHeight = this.Height;
            this.Text = GetFormText();

            // Default record time is 5 seconds, in both the numeric editor and the picker.
            // LoadCategory replaces it in edit mode.
            _CurrentTimeSpan = TimeSpan.FromSeconds(5);
            this.txtTimeRMS.Value = _CurrentTimeSpan.TotalSeconds;

            SetDateTimePicker();
            this.txtBearingRotatingSpeed.Value = null;
            this.txtBearingRotatingSpeed.AlwaysInEditMode = false;
            // Without the bearing option, the rotating-speed editor shows the notice resource as
            // its null text and tooltip, and BeforeEnterEditMode refuses editing. The resource
            // holds literal backslash-n sequences, which Replace turns into real line breaks.
            if (!LicenseLogic.p_BearingDatabaseOption)
            {
                BearingFaultFreqLbl.Text = _ResManager.GetString("String118",
                                                                 BLShared.CurrentUICulture).Replace("\\n", "\n"); ;
                txtBearingRotatingSpeed.Nullable = true;
                txtBearingRotatingSpeed.Value = null;
                txtBearingRotatingSpeed.NullText = _ResManager.GetString("String118",
                                                                         BLShared.CurrentUICulture).Replace("\\n", "\n");
                toolTip.SetToolTip(txtBearingRotatingSpeed, _ResManager.GetString("String118",
                                                                              BLShared.CurrentUICulture).Replace("\\n", "\n"));
            }

            // The bind members must be set before the handlers assign data sources. Sample rates
            // bind to Samplerate.Value and DisplayName, and filters bind to p_FilterOrder and
            // p_FilterName.
            ucSamplerateList.ValueMember = "Value";
            ucSamplerateList.DisplayMember = "DisplayName";

            ucFilterList.ValueMember = "p_FilterOrder";
            ucFilterList.DisplayMember = "p_FilterName";


            ucFilterList.SelectedIndex = 0;
            ucSamplerateList.SelectedIndex = 0;

            // Sensors are loaded before the interval items and before LoadCategory, which selects
            // the stored sensor from them.
            LoadSensorList();

            // Item values are the enum's integers, obtained through GetHashCode, and saving casts
            // the combo value back to CategoryIntervels. Index -1 leaves no type chosen, which
            // Save rejects.
            cmbIntervelType.Items.Add(NodeBusinessLogic.CategoryIntervels.Hour.GetHashCode(), _ResManager.GetString("String77", BLShared.CurrentUICulture));
            cmbIntervelType.Items.Add(NodeBusinessLogic.CategoryIntervels.Day.GetHashCode(), _ResManager.GetString("String78", BLShared.CurrentUICulture));
            cmbIntervelType.Items.Add(NodeBusinessLogic.CategoryIntervels.Week.GetHashCode(), _ResManager.GetString("String79", BLShared.CurrentUICulture));
            cmbIntervelType.Items.Add(NodeBusinessLogic.CategoryIntervels.Month.GetHashCode(), _ResManager.GetString("String80", BLShared.CurrentUICulture));
            cmbIntervelType.SelectedIndex = -1;

            if (_CurrentMode.Equals(BLShared.UIModes.EditEntry))
                LoadCategory();

            // Reset last because the handlers that fired during loading set ModifyInProgress.
            // Without this, closing an untouched form would ask about unsaved changes.
            _CurrentStatus = BLShared.UIStatus.None;
        }

        /// <summary>
        /// When select a point the name will automaticaly select
        /// </summary>
        private void ucSensorList_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while LoadSensorList rebinds the list.
            if (_RelodSensors) return;
            _MeasNodeName = string.Empty;
            // Convert.ToString turns a null combo value into an empty string. If no sensor is
            // found, all panel work is skipped and the name is left unchanged.
            _Sensor = _SensorManager.RetrieveSensorByHardId(Convert.ToString(ucSensorList.Value));


            if (_Sensor != null)
            {
                _MeasNodeName = this.ucSensorList.SelectedRow.Cells["SensorName"].Value.ToString();

                // Extended sensors need a record time, a sample rate and a filter. The sample-rate
                // source is cleared and reset before rebinding, so selecting index 0 below fires
                // ucSampleRate_ValueChanged for the new list; that handler loads the filters and
                // sets the name.
                if (_Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended ||
                    _Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
                {
                    this.panelEmissivity.Visible = false;
                    this.panelTimeRMS.Visible = true;
                    this.ucFilterList.Visible = true;
                    this.ucSamplerateList.Visible = true;
                    this.lbl_Samplerate.Visible = true;
                    this.lbl_Filter.Visible = true;
                    this.ucSamplerateList.DataSource = null;
                    this.ucSamplerateList.SelectedIndex = -1;
                    if (_Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                    {
                        this.ucSamplerateList.DataSource = _samplerateList_accelero;
                    }
                    else if (_Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
                    {
                        // The ultrasound list is rebuilt each time because its entries depend on
                        // the sensor's focus mode and on _IsVarMixer.
                        LoadSamplerateList_US(
                            SensorsParameters340BusinessLogic.GetSensorParameter340FocusMode(_Sensor.HardID));
                        this.ucSamplerateList.DataSource = _samplerateList_US;
                    }
                    ucSamplerateList.SelectedIndex = 0;
                    // Applied after the first rate and its filter are selected, because the limit
                    // comes from the parameter record for that sensor, rate and filter.
                    SetRecordTimeLimit();
                }
                else
                {
                    // Other sensors store no rate or filter. The values are cleared, so
                    // GetCategoryName and saving see null, which Convert turns into 0. Emissivity
                    // is shown only for temperature sensors.
                    this.ucFilterList.Value = null;
                    this.ucSamplerateList.Value = null;
                    this.ucFilterList.Clear();
                    this.ucFilterList.Visible = false;
                    this.ucSamplerateList.Clear();
                    this.ucSamplerateList.Visible = false;

                    this.panelTimeRMS.Visible = false;
                    if (_Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                    {
                        this.panelEmissivity.Visible = true;
                    }

                    this.lbl_Filter.Visible = false;
                    this.ucFilterList.Visible = false;
                    this.ucSamplerateList.Visible = false;
                    this.lbl_Samplerate.Visible = false;
                }

                // The bearing panel is shown only for SoftIDs in the fault-frequency list. In
                // new-entry mode, SelectDefaultBearing then copies in the parent's bearing.
                this.panelBearing.Visible =
                    SensorBusinessLogic.FaultFrequencyBearingSensors.Contains(_Sensor.SoftID);
                SelectDefaultBearing();
                LoadSensorPic(_Sensor);

                // The form shrinks by the height of each hidden panel. For example, an original
                // height of 500 with the time panel (60) and the bearing panel (80) hidden and
                // emissivity shown gives 500 - 140 = 360.
                int _heightDiff = 0;
                if (!this.panelTimeRMS.Visible) _heightDiff += this.panelTimeRMS.Height;
                if (!this.panelEmissivity.Visible) _heightDiff += this.panelEmissivity.Height;
                if (!this.panelBearing.Visible) _heightDiff += this.panelBearing.Height;

                this.Height = this._OriginalHeight - _heightDiff;
            }
            // Marked as modified even when no sensor was found.
            _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
            // Runs only when a sensor is found, because GetCategoryName reads _Sensor.HardID.
            if (_Sensor != null)
                txtCategoryName.Text = GetCategoryName();
        }

        /// <summary>
        /// Save event for a new category
        /// </summary>
        private bool SaveCategory()
        {
            // Returns false, with no save and no message, when no parameter record exists for the
            // sensor, rate and filter; the form then stays open. It relies on Save having checked
            // that the interval value and type are set.
            bool retVal = false;

            MeasurementNode newCategory = null;
            int? categorySampleRate = null;
            int? categoryFilter = null;
            int? categoryMixer = null;
            int? categoryRecordtime = null;
            double? categoryEmissivity = null;
            int? categoryBearingFaultFreqID = null;
            double? categoryBearingRotatingSpeed = null;

            // Non-extended sensors have a null rate and filter, and Convert turns both into 0 for
            // the lookup.
            SensorsParameters340 sensorParam = SensorsParameters340BusinessLogic.GetSensorParameter340(_Sensor.HardID,
                                                  Convert.ToInt32(ucSamplerateList.Value), Convert.ToInt16(ucFilterList.Value));
            if (sensorParam != null)

            {
                // The group is compared by enum name with the selected row's SensorGroupType cell.
                // Extended sensors take the filter and sample rate from the parameter record, not
                // from the combos, and take the record time from txtTimeRMS when one is entered.
                if ((((this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value).ToString() == SensorBusinessLogic.SensorGroups.Accelerometer_Extended.ToString()) ||
                    ((this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value).ToString() == SensorBusinessLogic.SensorGroups.Ultrasound_Extended.ToString())))
                {
                    // IsExtended
                    categoryFilter = sensorParam.Filter;
                    categorySampleRate = sensorParam.SampleRate;
                    if (txtTimeRMS.Value != null && txtTimeRMS.Value.ToString() != string.Empty)
                    {
                        categoryRecordtime = Convert.ToInt32(txtTimeRMS.Value);
                    }

                    if ((this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value).ToString() == SensorBusinessLogic.SensorGroups.Ultrasound_Extended.ToString())
                    {
                        categoryMixer = sensorParam.Mixer;
                    }

                }

                if ((this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value).ToString() == SensorBusinessLogic.SensorGroups.Tempreture.ToString())
                {
                    // An empty emissivity defaults to 1. The default is written back to the
                    // editor, so the form shows the value that is stored.
                    if (txtEmissivity.Value == null || txtEmissivity.Value.ToString() == string.Empty)
                    {
                        txtEmissivity.Value = 1;
                    }

                    if (txtEmissivity.Value != null)
                        categoryEmissivity = Convert.ToDouble(txtEmissivity.Value);
                }
                // Bearing values are read only while the panel is shown. The ID comes from the
                // Bearing held in Tag, and a speed that fails to parse stays null.
                if (this.panelBearing.Visible)
                {
                    if (this.BearingFaultFreqTxt.Text.Length > 0 &&
                        this.BearingFaultFreqTxt.Tag != null)
                        categoryBearingFaultFreqID = (this.BearingFaultFreqTxt.Tag as UltraWave_Suite.Bearing.Bearing).BearingID;
                    if (this.txtBearingRotatingSpeed.Value != null)
                    {
                        double bearingRotatingSpeed;
                        if (double.TryParse(this.txtBearingRotatingSpeed.Value.ToString(),
                                            out bearingRotatingSpeed))
                            categoryBearingRotatingSpeed = bearingRotatingSpeed;
                    }
                }
                // The saved SoftID comes from the parameter record, so it reflects the chosen rate
                // and filter as well as the sensor.
                string categorySoftID = sensorParam.SoftId;
                NodeBusinessLogic.CategoryIntervels categoryIntervel = NodeBusinessLogic.CategoryIntervels.None;
                if (this.cmbIntervelType.Value != null) categoryIntervel = (NodeBusinessLogic.CategoryIntervels)this.cmbIntervelType.Value;
                // Parses the editor's text. Save has already made sure the value is not null.
                int categoryInterval = Convert.ToInt32(this.txtInterval.Value.ToString());

                // Positional arguments whose order must match SaveAndRetrieveCategory's parameter
                // list exactly. The null slots are settings this form does not collect.
                newCategory =
                   _NodeManager.SaveAndRetrieveCategory
                        (txtCategoryName.Text, Convert.ToInt32(_ParentNodeID),
                           categorySoftID, categoryInterval, categoryIntervel,
                           categorySampleRate, null, categoryFilter,
                           categoryEmissivity, categoryRecordtime, null, null, null, null,
                           categoryBearingRotatingSpeed, null, null, null, null, null, null, null, null,
                           categoryBearingFaultFreqID, false, 0);

                if (newCategory != null)
                {
                    // Kept so that MeasurementNodeID returns the new node after the form closes.
                    // It is also used for the propagation below.
                    _CategoryID = newCategory.NodeID;
                    // A bearing ID or speed that was never chosen is passed along as null.
                    if (SensorBusinessLogic.FaultFrequencyBearingSensors.Contains(_Sensor.SoftID))
                    {
                        // Propagate Bearing FaultFrequency to inner measurenodes
                        _NodeManager.PropagateCategoryBearingFaultFreq(_CategoryID, _ParentNodeID, categoryBearingFaultFreqID, categoryBearingRotatingSpeed);
                    }
                    retVal = true;
                }
            }
            return retVal;
        }


        /// <summary>
        /// Collects the same values as SaveCategory, except that no mixer is gathered. It then
        /// updates the record identified by _uid and by the node ID that LoadCategory put in
        /// txtCategoryName.Tag, and passes _CategoryOrder back. Returns true only when the update
        /// reports success.
        /// </summary>
        private bool UpdateCategory()
        {
            bool retVal = false;
            int? categorySampleRate = null;
            int? categoryFilter = null;
            int? categoryRecordtime = null;
            double? categoryEmissivity = null;
            int? categoryBearingFaultFreqID = null;
            double? categoryBearingRotatingSpeed = null;

            SensorsParameters340 sensorParam = SensorsParameters340BusinessLogic.GetSensorParameter340(_Sensor.HardID,
                                                  Convert.ToInt32(ucSamplerateList.Value), Convert.ToInt16(ucFilterList.Value));

            if (((this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value).ToString() == SensorBusinessLogic.SensorGroups.Accelerometer_Extended.ToString()) ||
                ((this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value).ToString() == SensorBusinessLogic.SensorGroups.Ultrasound_Extended.ToString()))
            {
                // IsExtended
                categoryFilter = sensorParam.Filter;
                categorySampleRate = sensorParam.SampleRate;
                if (txtTimeRMS.Value != null && txtTimeRMS.Value.ToString() != string.Empty)
                {
                    categoryRecordtime = Convert.ToInt32(txtTimeRMS.Value);
                }
            }

            if ((this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value).ToString() == SensorBusinessLogic.SensorGroups.Tempreture.ToString())
            {
                if (txtEmissivity.Value == null || txtEmissivity.Value.ToString() == string.Empty)
                {
                    txtEmissivity.Value = 1;
                }

                if (txtEmissivity.Value != null)
                    categoryEmissivity = Convert.ToDouble(txtEmissivity.Value);
            }
            if (this.panelBearing.Visible)
            {
                if (this.BearingFaultFreqTxt.Text.Length > 0 &&
                    this.BearingFaultFreqTxt.Tag != null)
                    categoryBearingFaultFreqID = (this.BearingFaultFreqTxt.Tag as UltraWave_Suite.Bearing.Bearing).BearingID;
                if (this.txtBearingRotatingSpeed.Value != null)
                {
                    double bearingRotatingSpeed;
                    if (double.TryParse(this.txtBearingRotatingSpeed.Value.ToString(),
                                        out bearingRotatingSpeed))
                        categoryBearingRotatingSpeed = bearingRotatingSpeed;
                }
            }
            string categorySoftID = sensorParam.SoftId;
            NodeBusinessLogic.CategoryIntervels categoryIntervel = NodeBusinessLogic.CategoryIntervels.None;
            if (this.cmbIntervelType.Value != null) categoryIntervel = (NodeBusinessLogic.CategoryIntervels)this.cmbIntervelType.Value;
            // Parses the editor's text. Save has already made sure the value is not null.
            int categoryInterval = Convert.ToInt32(this.txtInterval.Value.ToString());

            //update
            if (_NodeManager.UpdateCategory(_uid, Convert.ToInt32(this.txtCategoryName.Tag.ToString()),
                                        txtCategoryName.Text, Convert.ToInt32(_ParentNodeID), categorySoftID, categoryInterval,
                                        categoryIntervel, Convert.ToInt32(_CategoryOrder), categorySampleRate, null, categoryFilter,
                                        categoryEmissivity, categoryRecordtime, null, null, null, null,
                                        categoryBearingRotatingSpeed, null, null, null, null, null, null, null, null,
                                        categoryBearingFaultFreqID, false, 0))
            {
                if (SensorBusinessLogic.FaultFrequencyBearingSensors.Contains(_Sensor.SoftID))
                {
                    // Propagate Bearing FaultFrequency to inner measurenodes
                    _NodeManager.PropagateCategoryBearingFaultFreq(_CategoryID, _ParentNodeID, categoryBearingFaultFreqID, categoryBearingRotatingSpeed);
                }

                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Saves the current category and the value associated with it.
        /// </summary>
        private void Save()
        {
            //validate
            try
            {
                // Checks run in order: a sensor first, then both the interval value and its type.
                // Each failure shows a message and returns with the form left open.
                if (ucSensorList.Value == null)
                {
                    MessageBox.Show(_ResManager.GetString("String4", BLShared.CurrentUICulture), _ResManager.GetString("String5", BLShared.CurrentUICulture),
                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (this.txtInterval.Value == null || this.cmbIntervelType.Value == null)
                {
                    MessageBox.Show(_ResManager.GetString("String107", BLShared.CurrentUICulture).Replace("\\n", "\n"),
                        _ResManager.GetString("String106", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Focus goes to the first missing field, the number before the type.
                    if (this.txtInterval.Value == null) txtInterval.Focus();
                    else this.cmbIntervelType.Focus();
                    return;
                }

                // Status becomes Completted before Close, so frmCategory_FormClosing does not ask
                // about unsaved changes.
                if (_CurrentMode.Equals(BLShared.UIModes.NewEntry))
                {
                    if (SaveCategory())
                    {
                        _CurrentStatus = BLShared.UIStatus.Completted;
                        this.Close();
                    }
                }
                else if (_CurrentMode.Equals(BLShared.UIModes.EditEntry))
                {
                    if (UpdateCategory())
                    {
                        _CurrentStatus = BLShared.UIStatus.Completted;
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a data error, is rethrown as an SDTException that carries
                // only the original message text.
                throw new SDTException(ex.Message, "frmCategory", "SaveCategory()");
            }

        }

        /// <summary>
        /// save category when saving the category button clicked
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                Save();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmCategory", "SaveCategory()");
            }
        }

        private void txtInterval_ValueChanged(object sender, EventArgs e)
        {
            // An empty editor becomes null, which Save treats as missing. Null and 0 both convert
            // to 0 and turn the field red; any other value restores the default colour.
            if (Convert.ToString(this.txtInterval.Value) == string.Empty) this.txtInterval.Value = null;
            if (Convert.ToInt32(this.txtInterval.Value) == 0) this.txtInterval.Appearance.BackColor = Color.Red;
            else this.txtInterval.Appearance.ResetBackColor();
            _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
        }

        private void ValueChanged(object sender, EventArgs e)
        {
            _CurrentStatus = BLShared.UIStatus.ModifyInProgress;

        }


        /// <summary>
        /// Selects a proper action for the current key
        /// </summary>
        private void frmCategory_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is set in the designer, so these keys reach the form even while a
                // child control has focus. Return runs the same Save as the button.
                if (e.KeyCode == Keys.Escape) this.Close();
                else if (e.KeyCode == Keys.Return) Save();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmCategory", "frmCategory_KeyDown(object sender, KeyEventArgs e)");
            }

        }

        /// <summary>
        /// When closing the form ask for save event if form is not saved
        /// </summary>
        private void frmCategory_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only pending edits trigger the question, and answering No cancels the close.
                // Completted and None close without asking.
                if (_CurrentStatus == BLShared.UIStatus.ModifyInProgress)
                {
                    if (MessageBox.Show(_ResManager.GetString("String6", BLShared.CurrentUICulture), _ResManager.GetString("String7", BLShared.CurrentUICulture),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No) e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmCategory", "frmCategory_FormClosing(object sender, FormClosingEventArgs e)");
            }
        }
        #endregion // Event Handlers

        private void SelectDefaultBearing()
        {
            // Acts only for new entries and only while the bearing panel is shown. It copies the
            // parent's bearing and rotating speed in as defaults; if the parent has none, the
            // fields keep their contents.
            if (this.panelBearing.Visible && _CurrentMode == BLShared.UIModes.NewEntry)
            {
                double? _Speed = null;
                Bearing.Bearing bearingRef = NodeBusinessLogic.GetCategoryBearingFFId(_ParentNodeID, out _Speed);
                if (bearingRef != null)
                {
                    this.BearingFaultFreqTxt.Text = bearingRef.DisplayName;
                    this.BearingFaultFreqTxt.Tag = bearingRef;
                    this.txtBearingRotatingSpeed.Value = _Speed;
                }
            }
        }
        /// <summary>
        /// Item bound to the sample-rate combo. Value is what GetSensorParameter340 receives, for
        /// example 32 * 1000 = 32000, and DisplayName is the text shown.
        /// </summary>
        public struct Samplerate
        {
            private int value;
            private string displayName;

            public Samplerate(int _value, string _displayName)
            {
                value = _value;
                displayName = _displayName;
            }

            public int Value
            {
                get { return value; }
            }
            public string DisplayName
            {
                get { return displayName; }
                set { displayName = value; }
            }
        }
        /// <summary>
        /// The accelerometer list is fixed after construction. The ultrasound list is rebuilt on
        /// each sensor selection.
        /// </summary>
        private List<Samplerate> _samplerateList_accelero = new List<Samplerate>();
        private List<Samplerate> _samplerateList_US = new List<Samplerate>();


        private void LoadSamplerateList_accelero()
        {
            _samplerateList_accelero.Add(new Samplerate(32 * 1000, "RW 32Ksps"));
            _samplerateList_accelero.Add(new Samplerate(64 * 1000, "RW 64Ksps"));
        }

        /// <summary>
        /// Produces one entry at 32000, whose label depends on _IsVarMixer, plus entries at 128000
        /// and 256000 when focus is allowed, so 1 or 3 entries. The list is cleared first so
        /// repeated selections do not add duplicates.
        /// </summary>
        private void LoadSamplerateList_US(bool include_focus)
        {
            _samplerateList_US.Clear();
            if (!_IsVarMixer) _samplerateList_US.Add(new Samplerate(32 * 1000, "Ht-32Ksps"));
            else _samplerateList_US.Add(new Samplerate(32 * 1000, "HtTF-32Ksps"));
            if (include_focus)
            {
                _samplerateList_US.Add(new Samplerate(128 * 1000, "focUS-128Ksps"));
                _samplerateList_US.Add(new Samplerate(256 * 1000, "focUS-256Ksps"));
            }

        }


        public enum MeasurementMode { Static, Dynamic };
        private void ucFilterList_ValueChanged(object sender, EventArgs e)
        {
            // Index -1 occurs while ucSampleRate_ValueChanged clears and rebinds the filter
            // source. Skipping it keeps a name from being built from a half-set combo.
            if (ucFilterList.SelectedIndex < 0) return;
            txtCategoryName.Text = GetCategoryName();
            _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
        }


        /// <summary>
        /// Looks up the parameter record for the current sensor, rate and filter, with null combo
        /// values converted to 0. Returns the record's ConfigName when one exists, otherwise the
        /// sensor's own name. Needs _Sensor to be set.
        /// </summary>
        private string GetCategoryName()
        {
            SensorsParameters340 _Param = SensorsParameters340BusinessLogic.GetSensorParameter340(_Sensor.HardID,
                                                  Convert.ToInt32(ucSamplerateList.Value),
                                                  Convert.ToInt16(ucFilterList.Value));
            if (_Param != null)
                return _Param.ConfigName;
            return _Sensor.SensorName;
        }
        /// <summary>
        /// Load correspondig filter list on sample rate selection
        /// </summary>
        private void ucSampleRate_ValueChanged(object sender, EventArgs e)
        {
            // Nothing happens for non-extended sensors. The filter list is editable only for
            // accelerometers. Ultrasound filters are fetched for the chosen rate, whereas
            // vibration filters do not depend on the rate.
            if (_Sensor != null && _Sensor.IsExtended)
            {
                this.ucFilterList.ReadOnly = (_Sensor.SensorGroupType != SensorBusinessLogic.SensorGroups.Accelerometer_Extended);
                FilterBusinessLogic filterBL = new FilterBusinessLogic();
                ucFilterList.DataSource = null;
                ucFilterList.SelectedIndex = -1;
                if (_Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
                    this.ucFilterList.DataSource = filterBL.GetFilterUS(Convert.ToInt32(ucSamplerateList.Value));
                else
                    this.ucFilterList.DataSource = filterBL.GetFilterListVibration();

                // Selecting index 0 fires ucFilterList_ValueChanged. The name and the record-time
                // limit are then recomputed here for the new rate and filter.
                ucFilterList.SelectedIndex = 0;
                _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
                txtCategoryName.Text = GetCategoryName();
                SetRecordTimeLimit();
            }
        }

        /// <summary>
        /// When the parameter record has a maximum, a longer record time is cut down to it before
        /// MaxValue is lowered, and the picker limit _TimeSpanMax follows. For example, 20 s with a
        /// maximum of 10 s: txtTimeRMS becomes 10, the picker shows 00:00:10 and MaxValue becomes
        /// 10. With no maximum, the earlier limits stay in place.
        /// </summary>
        private void SetRecordTimeLimit()
        {
            SensorsParameters340 senpar340 = SensorsParameters340BusinessLogic.GetSensorParameter340(_Sensor.HardID,
                                                  Convert.ToInt32(ucSamplerateList.Value), Convert.ToInt16(ucFilterList.Value));
            if (senpar340.MaxRecordTime != null)
            {
                if (Convert.ToInt32(this.txtTimeRMS.Value) > Convert.ToInt32(senpar340.MaxRecordTime))
                {
                    // automatically truncate current recordtime to max one which is possible atm
                    this.txtTimeRMS.Value = Convert.ToInt32(senpar340.MaxRecordTime);
                    _CurrentTimeSpan = TimeSpan.FromSeconds(Convert.ToInt32(senpar340.MaxRecordTime));
                    SetDateTimePicker();
                }
                this.txtTimeRMS.MaxValue = Convert.ToInt32(senpar340.MaxRecordTime);
                _TimeSpanMax = TimeSpan.FromSeconds(Convert.ToInt32(senpar340.MaxRecordTime));
            }
        }


        /// <summary>
        /// Load SensorPicture based on HardID
        /// </summary>
        private void LoadSensorPic(Sensor.Sensor selectedSensor)
        {
            // Images come from the application's resource set, looked up by key. Several hardware
            // IDs share one image (FlexId3 uses the FlexId2 image), and unknown IDs fall to the
            // default key.
            ResourceManager _ResourceManager = new ResourceManager("UltraWave_Suite.Properties.Resources",
                                            System.Reflection.Assembly.GetExecutingAssembly());
            string stmKey = string.Empty;
            switch (selectedSensor.HardIDEnum)
            {
                case Sensor.Sensor.EnumHardId.FlexId2: stmKey = "extSensorFlexID2"; break;
                case Sensor.Sensor.EnumHardId.FlexId3: stmKey = "extSensorFlexID2"; break;
                case Sensor.Sensor.EnumHardId.Paradish2: stmKey = "extSensorParaDish2"; break;
                case Sensor.Sensor.EnumHardId.ExtUS: stmKey = "newextSensorCableLemoBnc"; break;
                case Sensor.Sensor.EnumHardId.RS2NL100:
                case Sensor.Sensor.EnumHardId.RS2NL300:
                case Sensor.Sensor.EnumHardId.RS2NL500:
                case Sensor.Sensor.EnumHardId.RS2NLC: stmKey = "extSensRS1Needle"; break;
                case Sensor.Sensor.EnumHardId.RS2T: stmKey = "RS2T"; break;
                case Sensor.Sensor.EnumHardId.LUBEsense1: stmKey = "extSensorLUBEsense1"; break;
                case Sensor.Sensor.EnumHardId.Acc100: stmKey = "accelerometer"; break;
                case Sensor.Sensor.EnumHardId.RPM: stmKey = "extSensorRPM"; break;
                case Sensor.Sensor.EnumHardId.TEMP: stmKey = "intSensorPyro"; break;
                case Sensor.Sensor.EnumHardId.AirSense: stmKey = "airsense"; break;
                case Sensor.Sensor.EnumHardId.UltraSense: stmKey = "ultrasense"; break;
                case Sensor.Sensor.EnumHardId.RS2A: stmKey = "extSensorRS2A"; break;
                case Sensor.Sensor.EnumHardId.ExtUsAmp: stmKey = "extSensorExtUsAmp"; break;
                default: stmKey = "generic"; break;

            }

            if (stmKey != string.Empty)
            {
                System.Drawing.Image img = (System.Drawing.Image)_ResourceManager.GetObject(stmKey);
                this.sensorPictureBox.Image = img;
                this.PanelSettings.Visible = true;
            }
            else
            {
                this.sensorPictureBox.Image = null;
                this.PanelSettings.Visible = false;
            }

        }

        /// <summary>
        /// Upper bound for the picker, set only by SetRecordTimeLimit. Until then it is zero, so
        /// dateTimePicker_ValueChanged reverts any nonzero entry.
        /// </summary>
        private TimeSpan _TimeSpanMax;

        /// <summary>
        /// Record time shared by txtTimeRMS and the picker. The picker returns to this value when
        /// an entry exceeds the maximum.
        /// </summary>
        private TimeSpan _CurrentTimeSpan;

        /// <summary>
        /// Shows the span as a time of day on the fixed 1970 date. For example, 95 seconds displays
        /// as 00:01:35.
        /// </summary>
        private void SetDateTimePicker()
        {
            dateTimePicker1.Value = this._ZeroDateTime.AddSeconds(_CurrentTimeSpan.TotalSeconds);
        }

        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // Only minutes and seconds are read, so 00:01:35 gives 95. A value above _TimeSpanMax
            // resets the picker to _CurrentTimeSpan, which raises this handler once more; any
            // other value is copied into _CurrentTimeSpan and txtTimeRMS.
            int _TimeSpanN = dateTimePicker1.Value.Minute * 60 +
                             dateTimePicker1.Value.Second;
            if (_TimeSpanN > _TimeSpanMax.TotalSeconds)
                SetDateTimePicker();
            else
            {
                _CurrentTimeSpan =
                    TimeSpan.FromSeconds(dateTimePicker1.Value.Minute * 60 +
                                      dateTimePicker1.Value.Second);
                this.txtTimeRMS.Value = _CurrentTimeSpan.TotalSeconds;
            }

        }

        private void cmbIntervelType_ValueChanged(object sender, EventArgs e)
        {
            // The type combo stays red while no interval type is chosen, matching the check in
            // Save.
            if (this.cmbIntervelType.Value == null)
                this.cmbIntervelType.Appearance.BackColor = Color.Red;
            else
                this.cmbIntervelType.Appearance.ResetBackColor(); ;

        }

        /// <summary>
        /// Joins two notice resources with a line break, after turning their literal backslash-n
        /// sequences into real line breaks, and shows them with the ServiceNotification option.
        /// </summary>
        private void BearingDatabaseOptionNotEnabled()
        {
            MessageBox.Show(_ResManager.GetString("String118",
                                                  BLShared.CurrentUICulture).Replace("\\n", "\n") +
                            Environment.NewLine +
                            _ResManager.GetString("String119",
                                                  BLShared.CurrentUICulture).Replace("\\n", "\n"),
                            _ResManager.GetString("String101",
                                                  BLShared.CurrentUICulture),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
        }

        /// <summary>
        /// As set in the designer, Tag 1 is the left gear button and Tag 2 the right delete button.
        /// Tag 1 requires the bearing option and opens the fault-frequency picker with the current
        /// bearing preselected. On OK it refreshes the bearing cache and stores the chosen Bearing
        /// in Tag and its name in Text. Any other tag clears both the bearing and the rotating
        /// speed.
        /// </summary>
        private void BearingFaultFreqTxt_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (Convert.ToInt16(e.Button.Tag) == 1)
            {
                if (!LicenseLogic.p_BearingDatabaseOption)
                {
                    BearingDatabaseOptionNotEnabled();
                    return;
                }
                int? selectedID = null;
                if (this.BearingFaultFreqTxt.Text.Length > 0 &&
                    this.BearingFaultFreqTxt.Tag != null)
                {
                    selectedID = (this.BearingFaultFreqTxt.Tag as UltraWave_Suite.Bearing.Bearing).BearingID;
                }
                using Bearing.frmBearingFaultFreq frmFF = new UltraWave_Suite.Bearing.frmBearingFaultFreq(selectedID,
                                                        UltraWave_Suite.Bearing.BearingBusinessLogic.BearingType.btFaultFrequency);
                if (frmFF.ShowDialog() == DialogResult.OK)
                {
                    Bearing.Bearing bearingRef = frmFF.SelectedBearing();
                    if (bearingRef != null)
                    {
                        this.BearingFaultFreqTxt.Appearance.ResetBackColor();
                        Bearing.BearingBusinessLogic.RefreshBearingListCache();
                        this.BearingFaultFreqTxt.Tag = bearingRef;
                        this.BearingFaultFreqTxt.Text = bearingRef.DisplayName;
                    }
                    
                }
            }
            else
            {
                this.BearingFaultFreqTxt.Text = string.Empty;
                this.BearingFaultFreqTxt.Tag = null;
                this.txtBearingRotatingSpeed.ResetText();
                this.txtBearingRotatingSpeed.Value = null;
            }
        }

        /// <summary>
        /// ResetText and a null Value together empty both what is displayed and the value that
        /// saving reads.
        /// </summary>
        private void txtBearingRotatingSpeed_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            this.txtBearingRotatingSpeed.ResetText();
            this.txtBearingRotatingSpeed.Value = null;
        }
        /// <summary>
        /// Returns the Bearing held in the fault-frequency box's Tag, or null; Text is not
        /// consulted.
        /// </summary>
        public Bearing.Bearing SelectedBearingReference
        {
            get
            {
                if (this.BearingFaultFreqTxt.Tag != null)
                {
                    return (this.BearingFaultFreqTxt.Tag as UltraWave_Suite.Bearing.Bearing);
                }
                return null;
            }
        }
        /// <summary>
        /// Current rotating speed, or null when the editor is empty.
        /// </summary>
        public double? SelectedRotatingSpeedReference
        {
            get
            {
                if (this.txtBearingRotatingSpeed.Value != null)
                {
                    return Convert.ToDouble(this.txtBearingRotatingSpeed.Value);
                }
                return null;
            }
        }


        /// <summary>
        /// Refuses editing without the bearing option, showing the notice only when a value is
        /// present. It also refuses editing, with a message, until a bearing has been chosen.
        /// </summary>
        private void txtBearingRotatingSpeed_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            if (!LicenseLogic.p_BearingDatabaseOption)
            {
                if (this.txtBearingRotatingSpeed.Value != null)
                    BearingDatabaseOptionNotEnabled();
                e.Cancel = true;
                return;
            }
            if (this.BearingFaultFreqTxt.Text.Length == 0 ||
                this.BearingFaultFreqTxt.Tag == null)
            {
                MessageBox.Show(_ResManager.GetString("String117", BLShared.CurrentUICulture).Replace("\\n", "\n"),
                                _ResManager.GetString("String101", BLShared.CurrentUICulture), 
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Copies the bearing name into the label shown beside the box.
        /// </summary>
        private void BearingFaultFreqTxt_ValueChanged(object sender, EventArgs e)
        {
            this.BearingFaultFreqLbl.Text = this.BearingFaultFreqTxt.Text;
        }

    }
}
