/*
 * Creates or edits one measurement category under a parent node. The user picks a sensor and, for
 * extended sensors, a sample rate and a filter; the form then collects an interval, an acquisition
 * time, and emissivity, bearing or LUBEsense settings as the sensor requires. Load binds the
 * sensor combo, and in edit mode LoadCategory pushes the stored values into the controls. Each
 * selection sets off a chain: sensor, then sample rate list, then filter list, then category name,
 * record-time limit and time picker. The HardID, sample rate and filter order together pick one
 * SensorsParameters340 entry, which supplies the SoftID, config name, sample rate and maximum
 * record time. Save validates the input and inserts or updates depending on the mode, and
 * _CurrentStatus decides whether closing asks for confirmation.
 */
using System;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using System.Linq;
using UltraWave_Suite.Node.Forms;
using System.ComponentModel;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Filters;
using Infragistics.Win.Misc;
using UltraWave_Suite.Bearing;
using UltraWave_Suite.Views.Sensor;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Login;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.GreaseGun;
using UIModes = UltraWave_Suite.Base_Classes.BLShared.UIModes;
using UIStatus = UltraWave_Suite.Base_Classes.BLShared.UIStatus;

namespace UltraWave_Suite.Node
{
	/// <summary>
	/// Dialog form that keeps its state in the fields below. The constructors only record the mode
	/// and ids; the real loading happens in the Load handler. After the form closes,
	/// MeasurementNodeID gives the category id, and CurrentStatus is Completted only when a save or
	/// update succeeded.
	/// </summary>
	public class frmCategory340 : System.Windows.Forms.Form
	{
        #region Attributes
        /// <summary>
        /// Localized captions and messages, always read with BLShared.CurrentUICulture.
        /// </summary>
        ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Node.NodeStrings", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Mode chooses the caption in GetFormText, whether Load calls LoadCategory, and whether
        /// Save runs SaveCategory or UpdateCategory.
        /// </summary>
        UIModes _CurrentMode;
        /// <summary>
        /// Edit handlers set ModifyInProgress and a successful save sets Completted. FormClosing
        /// prompts only in the ModifyInProgress state.
        /// </summary>
        UIStatus _CurrentStatus = UIStatus.None;
        NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
        Sensor.SensorBusinessLogic _SensorManager = new Sensor.SensorBusinessLogic();
        /// <summary>
        /// In edit mode this is the category to load; for a new entry it stays null until
        /// SaveCategory stores the id of the created node.
        /// </summary>
        int? _CategoryID = null;
        /// <summary>
        /// Parent node of the category. The parameterless constructor leaves it null, and
        /// Convert.ToInt32 then passes 0 when saving.
        /// </summary>
        int? _ParentNodeID = null;
        /// <summary>
        /// Node order read in LoadCategory and handed back unchanged to UpdateCategory, so editing
        /// does not reorder the node.
        /// </summary>
        int? _CategoryOrder = null;
        /// <summary>
        /// Guid of the loaded category; UpdateCategory needs it to address the stored record.
        /// </summary>
        Guid _uid = Guid.Empty;
        /// <summary>
        /// Sensor looked up from the selected row's SoftID. GetSoftID, GetCategoryName and
        /// SetRecordTimeLimit all read its HardID, so they need a sensor to be selected first.
        /// </summary>
        Sensor.Sensor _Sensor = null;
        /// <summary>
        /// Longest allowed acquisition time, taken from the parameter entry's MaxRecordTime. It
        /// stays TimeSpan.Zero until SetRecordTimeLimit finds a limit.
        /// </summary>
        TimeSpan _TimeSpanMax;
        /// <summary>
        /// Acquisition time used while open end is off; SetDateTimePicker mirrors it into the
        /// picker and into txtTimeRMS.
        /// </summary>
        TimeSpan _CurrentTimeSpan;
        /// <summary>
        /// True while LoadSensorList rebinds the sensor combo, so ucSensorList_ValueChanged ignores
        /// the value changes the rebinding raises.
        /// </summary>
        bool _RelodSensors = false;
        /// <summary>
        /// Base date for showing a duration as a time of day in the picker. N seconds are shown as
        /// this date plus N seconds, so 90 seconds appears as 00:01:30.
        /// </summary>
        DateTime _ZeroDateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);
        /// <summary>
        /// Accelerometer rates are fixed and filled once per instance. The ultrasound list below is
        /// cleared and rebuilt on every ultrasound sensor selection.
        /// </summary>
        List<CategoryHelper.Samplerate> _samplerateList_accelero = new List<CategoryHelper.Samplerate>();
        List<CategoryHelper.Samplerate> _samplerateList_US = new List<CategoryHelper.Samplerate>();
        /// <summary>
        /// Set by LoadCategory before it selects the stored sensor; LoadSamplerateList_US reads it
        /// to choose the label of the 32 kHz entry.
        /// </summary>
        bool _IsVarMixer = false;
        /// <summary>
        /// Form height as designed. Load captures it before AdaptFormHeigth subtracts the hidden
        /// panels from it.
        /// </summary>
        int _OriginalHeight = 0;
        /// <summary>
        /// Designer bounds of the picker. The open-end branch pins MinDate and MaxDate to one
        /// instant, so SetDateTimePicker restores these bounds before assigning a new value.
        /// </summary>
        DateTime _minDate;
        DateTime _maxDate;
        #endregion
        #region Constructor/Destruktor

        /// <summary>
        /// New-entry form with no parent and no category id.
        /// </summary>
        public frmCategory340()
		{
            _CurrentMode = UIModes.NewEntry;
            _CurrentStatus = UIStatus.None;
			InitializeComponent();
            // LoadSamplerateList_accelero appends to the list, so each constructor calls it
            // exactly once to avoid duplicate entries.
            LoadSamplerateList_accelero();
        }

        /// <summary>
        /// Form for a parent node without a category id; used with NewEntry to add a category below
        /// ParentNodeID.
        /// </summary>
        public frmCategory340(UIModes CurrentMode, int ParentNodeID)
        {
            _CurrentMode = CurrentMode;
            _CurrentStatus = UIStatus.None;
            _ParentNodeID = ParentNodeID;
            InitializeComponent();
            LoadSamplerateList_accelero();
        }

        /// <summary>
        /// Form for an existing category; in EditEntry mode LoadCategory retrieves CategoryID
        /// during Load.
        /// </summary>
        public frmCategory340(UIModes CurrentMode, int ParentNodeID, int CategoryID)
        {
            _CurrentMode = CurrentMode;
            _CurrentStatus = UIStatus.None;
            _ParentNodeID = ParentNodeID;
            _CategoryID = CategoryID;
            InitializeComponent();
            LoadSamplerateList_accelero();
        }
        #endregion

        /// <summary>
        /// Static callback that takes the form as a plain object and enables Save only while the
        /// server is reachable. The argument has to be a frmCategory340, because the as-cast yields
        /// null for any other object.
        /// </summary>
        public static void OnServerConnectionChanged(object _this, bool serverIsAlive)
        {
            (_this as frmCategory340).cmdSave.Enabled = serverIsAlive;
        }


		#region Properties
		/// <summary>
		/// Holds the loaded id in edit mode, the new node id after SaveCategory succeeds, and null
		/// for a new entry that was never saved.
		/// </summary>
		public int? MeasurementNodeID
		{
            get { return _CategoryID; }
		}

        public UIStatus CurrentStatus
        {
            get { return _CurrentStatus; }
        }
		#endregion

		#region Private Methodes
        /// <summary>
        /// NewEntry and EditEntry each get their own caption string; any other mode falls to the
        /// third one.
        /// </summary>
        String GetFormText()
        {
            String returnValue = string.Empty;

            switch (_CurrentMode)
            {
                case UIModes.NewEntry:
                    returnValue = _ResManager.GetString("String1", BLShared.CurrentUICulture);
                    break;
                case UIModes.EditEntry:
                    returnValue = _ResManager.GetString("String2", BLShared.CurrentUICulture);
                    break;
                default:
                    returnValue = _ResManager.GetString("String3", BLShared.CurrentUICulture);
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Only Ultrasound_Extended sensors can count. The SoftID is parsed as hex, which accepts a
        /// 0x prefix, and its second byte is compared with 2: "0x0201" gives 513, and 513 &gt;&gt;
        /// 8 = 2, so true; "0x0101" gives 257 &gt;&gt; 8 = 1, so false.
        /// </summary>
        bool IsVarMixer(MeasurementNode _Category)
        {
            if (_Category.CategoryDetail.CategorySensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
            {
                if (Convert.ToInt32(_Category.CategoryDetail.CategorySensor.SoftID, 16) >> 8 == 2)
                    return true; //Varmixer
            }
            return false;
        }



        /// <summary>
        /// Fills the form from the stored category in edit mode. It runs after LoadSensorList, so
        /// the sensor row it selects already exists. Each value assignment raises the matching
        /// ValueChanged handler, so the order of the steps below matters.
        /// </summary>
        void LoadCategory()
        {
            // The name of an existing category cannot be typed over here.
            txtCategoryName.ReadOnly = true;
            MeasurementBusinessLogic measurementManager = new MeasurementBusinessLogic(Convert.ToInt32(_CategoryID));
            MeasurementNode _Category = _NodeManager.RetrieveCategory(Convert.ToInt32(_CategoryID));
            // This flag must be set before the sensor value below. That assignment raises
            // ucSensorList_ValueChanged, which builds the ultrasound sample rate list from this
            // flag.
            _IsVarMixer = IsVarMixer(_Category);

            // Selecting by HardID raises ucSensorList_ValueChanged, which rebuilds the sample rate
            // and filter lists and generates a category name. The stored values below are applied
            // after it, so they win.
            ucSensorList.Value = _Category.CategoryDetail.CategorySensor.HardID;
            ucSensorList.Tag = _Category.CategoryDetail.CategorySensor;

            // The stored sample rate is applied first: its change handler rebinds the filter list,
            // and the stored filter order is then set into that fresh list. Only accelerometers
            // store a filter here.
            if (_Category.CategoryDetail.CategorySensor.IsExtended)
            {
                this.ucSamplerateList.Value = _Category.CategoryDetail.Samplerate;
                if (_Category.CategoryDetail.CategorySensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                    this.ucFilterList.Value = _Category.CategoryDetail.Filter_mk2;
            }
            else if (_Category.CategoryDetail.CategorySensor.IsTemperature)
                txtEmissivity.Value = _Category.CategoryDetail.Emissivity;

            // The stored name is set after the sensor selection, replacing the name that
            // GetCategoryName produced.
            _uid = _Category.m_guid;
            txtCategoryName.Text = _Category.NodeName;
            // The node id is kept as text in the Tag; UpdateCategory parses it back.
            txtCategoryName.Tag = _Category.NodeID.ToString();
            _CategoryOrder = _Category.NodeOrder;

            // Once the category has measurements or alarms, the sensor, filter and sample rate are
            // locked, so the stored SoftID cannot be changed from this form.
            if (measurementManager.IsMeasurementAvailable() || _Category.AttachedAlarms.Count > 0)
            {
                this.ucSensorList.Enabled = false;
                this.ucFilterList.Enabled = false;
                this.ucSamplerateList.Enabled = false;
            }
            // Without a stored interval both fields stay empty and the type combo is marked red.
            if (_Category.CategoryDetail.CategoryIntervel != null)
            {
                this.txtInterval.Value = _Category.CategoryDetail.CategoryIntervel;
                // GetHashCode on the enum returns its integer value, which matches the data values
                // the interval items were added with in Load.
                this.cmbIntervelType.Value = _Category.CategoryDetail.IntervelType.GetHashCode();
            }
            else
                cmbIntervelType.Appearance.BackColor = Color.Red;

            // Convert.ToInt32(null) is 0, so a missing interval turns the text box red just as a
            // stored 0 does.
            if (Convert.ToInt32(_Category.CategoryDetail.CategoryIntervel) == 0)
                txtInterval.Appearance.BackColor = Color.Red;

            // LUBEsense categories load their grease and bearing settings into the lube control.
            if (_Category.CategoryDetail.IsLubrication)
            {
                ucLubeCategory.LoadCategoryLUBEsense(_Category);
            }
            //Bearing FF
            if (CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption)
            {
                // Bearing data is loaded only with the bearing database option and a stored id. If
                // the id no longer resolves to a bearing, the text stays empty, but the rotating
                // speed is still loaded.
                if (_Category.CategoryDetail.BearingFaultFreqID != null)
                {
                    Bearing.Bearing bearing = Bearing.BearingBusinessLogic.FindBearing(Bearing.BearingBusinessLogic.BearingType.btFaultFrequency, (int)_Category.CategoryDetail.BearingFaultFreqID);
                    if (bearing != null)
                    {
                        this.BearingFaultFreqTxt.Text = bearing.DisplayName;
                        this.BearingFaultFreqTxt.Tag = bearing;
                        ucLubeCategory.FaultFrequenceyBearing = bearing;
                    }

                    if (_Category.CategoryDetail.BearingRotatingSpeed.HasValue)
                        this.txtBearingRotatingSpeed2.Value = Convert.ToDouble(_Category.CategoryDetail.BearingRotatingSpeed.Value);
                }
            }
            txtEmissivity.Value = _Category.CategoryDetail.Emissivity;
            // Open end starts from a 5 second working value; otherwise the stored Recordtime in
            // seconds is used, and a null Recordtime becomes 0. SetDateTimePicker then shows the
            // result.
            OpenEndBtn.Checked = _Category.CategoryDetail.OpenEnd;
            if (OpenEndBtn.Checked)
                _CurrentTimeSpan = TimeSpan.FromSeconds(5);
            else
                _CurrentTimeSpan = TimeSpan.FromSeconds(Convert.ToInt32(_Category.CategoryDetail.Recordtime));
            SetDateTimePicker();
        }

        /// <summary>
        /// Rebinds the sensor combo, limits it to the sensors the user owns and to active hardware,
        /// then selects the first usable row. The _RelodSensors flag mutes the ValueChanged handler
        /// while the rows change.
        /// </summary>
        void LoadSensorList()
        {
            this._RelodSensors = true;
            List<SensorView> sensorList = new List<SensorView>();

            LoginUserManager loginManager = new LoginUserManager();
            List<String> userOwnedSensors = new List<String>();

            // The data folder holds a sensor for each configuration (SoftID). Each sensor head
            // (HardID) is listed once, as its extended sensor where it has one; the sample rate
            // and filter then pick the configuration.
            sensorList = _SensorManager.RetrieveSensorViews().GroupBy(sv => sv.HardID)
                .Select(g => g.FirstOrDefault(sv => sv.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Extended
                    || sv.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended) ?? g.First()).ToList();

            // HardID is parsed as hex and compared with the integer value of the LUBEsense1 enum.
            // The matching entry's display name gets "/RS2T" appended, which changes that view
            // object in place.
            SensorView lubeSenseView = sensorList.Find(sv => Convert.ToInt16(sv.HardID, 16) == UltraWave_Suite.Sensor.Sensor.EnumHardId.LUBEsense1.GetHashCode());
            if (lubeSenseView != null)
            {
                lubeSenseView.SensorName += "/RS2T";
            }


            // SoftIDs the current user owns; used below only when the user has an owned list at
            // all.
            userOwnedSensors = loginManager.UserOwnedBasicSensorSoftIDs(BLShared.CurrentUser.UserID.Value);

            // The combo's Value is the HardID, which is why LoadCategory can select a row by
            // HardID.
            ucSensorList.ValueMember = "HardID";
            ucSensorList.DisplayMember = "SensorName";

            ucSensorList.DataSource = sensorList;
            ucSensorList.SuspendLayout();

            // Only users with owned SoftIDs are restricted. Rows they don't own stay visible but
            // disabled, so they cannot be picked.
            if (loginManager.IsUserOwnedSoftIDsExists(BLShared.CurrentUser.UserID.Value))
            {
                for (int i = 0; i < ucSensorList.Rows.Count; i++)
                {
                    if (!userOwnedSensors.Contains(ucSensorList.Rows[i].Cells["SoftID"].Value.ToString()))
                        ucSensorList.Rows[i].Activation = Activation.Disabled;
                }

                // Moves owned rows to the top in the order of the owned list. With owned SoftIDs
                // ["X","Y"], the row with SoftID X goes to index 0 and the row with Y to index 1.
                for (int i = 0; i < userOwnedSensors.Count; i++)
                {
                    for (int j = 0; j < ucSensorList.Rows.Count; j++)
                    {
                        if (userOwnedSensors[i]==ucSensorList.Rows[j].Cells["SoftID"].Value.ToString() && i < ucSensorList.Rows.Count)
                            ucSensorList.Rows.Move(ucSensorList.Rows[j], i);
                    }
                }

            }
            // Rows for hardware that SensorIsActive rejects are hidden, not removed, so they still
            // count in the Rows indices.
            for (int i = 0; i < ucSensorList.Rows.Count; i++)
            {
                ucSensorList.Rows[i].Hidden = !SensorsParameters340BusinessLogic.SensorIsActive(ucSensorList.Rows[i].Cells["HardID"].Value.ToString());

                // The row with this one SoftID is always shown under a fixed display name,
                // whatever its stored name is.
                if(ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0C01")
                    ucSensorList.Rows[i].Cells["SensorName"].Value = "AC1";
            }
            ucSensorList.ResumeLayout();

            this.txtCategoryName.Text = String.Empty;
            // The flag is cleared before the selection below, so a value change raised by that
            // selection reaches ucSensorList_ValueChanged.
            this._RelodSensors = false;

            // Selects the first row that is both enabled and visible and stops there. If no row
            // qualifies, nothing is selected and _Sensor stays unset.
            for (int i = 0; i < ucSensorList.Rows.Count; i++)
            {
                if (ucSensorList.Rows[i].Activation != Activation.Disabled && !ucSensorList.Rows[i].Hidden && i < ucSensorList.Rows.Count)
                {
                    ucSensorList.Rows[i].Selected = true;
                    return;
                }
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Load handler that sets defaults, binds the lists, and then loads the category in edit
        /// mode. Steps that capture designer values come before the steps that change those values.
        /// </summary>
        private void frmCategory_Load(object sender, System.EventArgs e)
        {
            this.Icon = Properties.Resources.SDTIcon;
            // Caps the lube control at its designed size.
            this.ucLubeCategory.MaximumSize = new System.Drawing.Size(ucLubeCategory.Width, ucLubeCategory.Height);
            this.sensorPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.BearingFaultFreqLbl.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            // Captured before any call to AdaptFormHeigth, which always measures from this value.
            this._OriginalHeight = this.Height;
            this.Text = GetFormText();
            // Subscribes to the lube control's events. It runs once per form, since a second
            // subscription would run each handler twice.
            InitializeLUBEsenseComponent();
            // Picker bounds are captured before the first SetDateTimePicker call can pin them.
            _minDate = this.dateTimePicker.MinDate;
            _maxDate = this.dateTimePicker.MaxDate;

            // Copy and paste stay hidden until a LUBEsense1 sensor is selected. Paste is enabled
            // only if the static CategoryDetailCopy, which outlives this form, already holds a
            // copy.
            this.cmdPasteSettings.Visible = false;
            this.cmdCopySettings.Visible = false;
            this.cmdPasteSettings.Enabled = (CategoryDetail.CategoryDetailCopy != null);
            // New entries start with a 5 second acquisition time.
            _CurrentTimeSpan = TimeSpan.FromSeconds(5);
            this.txtTimeRMS.Value = _CurrentTimeSpan.TotalSeconds;
            SetDateTimePicker();
            this.txtBearingRotatingSpeed2.Value = null;
            txtBearingRotatingSpeed2.AlwaysInEditMode = false;

            // Without the bearing database option, the label and the empty speed field show the
            // "not enabled" text, and txtBearingRotatingSpeed2_BeforeEnterEditMode blocks typing.
            if (!CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption)
            {
                BearingFaultFreqLbl.Text = _ResManager.GetString("String118", BLShared.CurrentUICulture).Replace("\\n", "\n");
                txtBearingRotatingSpeed2.Nullable = true;
                txtBearingRotatingSpeed2.Value = null;
                this.txtBearingRotatingSpeed2.NullText = _ResManager.GetString("String118", BLShared.CurrentUICulture).Replace("\\n", "\n");
                this.toolTip.SetToolTip(this.txtBearingRotatingSpeed2, _ResManager.GetString("String118", BLShared.CurrentUICulture).Replace("\\n", "\n"));
            }

            // The sample rate Value is the numeric rate and the filter Value is p_FilterOrder.
            // Both feed every GetSensorParameter340 lookup.
            ucSamplerateList.ValueMember = "Value";
            ucSamplerateList.DisplayMember = "DisplayName";

            ucFilterList.ValueMember = "p_FilterOrder";
            ucFilterList.DisplayMember = "p_FilterName";

            ucFilterList.SelectedIndex = 0;
            ucSamplerateList.SelectedIndex = 0;


            // Each item's data value is the enum's integer value; SaveCategory and UpdateCategory
            // cast Value back to CategoryIntervels.
            cmbIntervelType.Items.Add(NodeBusinessLogic.CategoryIntervels.Hour.GetHashCode(), _ResManager.GetString("String77", BLShared.CurrentUICulture));
            cmbIntervelType.Items.Add(NodeBusinessLogic.CategoryIntervels.Day.GetHashCode(), _ResManager.GetString("String78", BLShared.CurrentUICulture));
            cmbIntervelType.Items.Add(NodeBusinessLogic.CategoryIntervels.Week.GetHashCode(), _ResManager.GetString("String79", BLShared.CurrentUICulture));
            cmbIntervelType.Items.Add(NodeBusinessLogic.CategoryIntervels.Month.GetHashCode(), _ResManager.GetString("String80", BLShared.CurrentUICulture));
            // No interval type is preselected, so Save refuses until the user picks one.
            cmbIntervelType.SelectedIndex = -1;


            // The sensor list has to exist before LoadCategory selects the stored sensor in it.
            LoadSensorList();

            if (_CurrentMode.Equals(UIModes.EditEntry) == true)
                LoadCategory();


            // Handlers that fire during loading set ModifyInProgress. Resetting here keeps an
            // untouched form from prompting when it is closed.
            _CurrentStatus = UIStatus.None;
        }

        /// <summary>
        /// Reacts to a new sensor: shows the panels the sensor group needs, rebinds the sample
        /// rates (which rebuilds the filters), picks a default bearing, loads the picture, resizes
        /// the form and regenerates the category name.
        /// </summary>
        private void ucSensorList_ValueChanged(object sender, System.EventArgs e)
        {

            if (_RelodSensors == true)
                return;

            cmdCopySettings.Visible = false;
            cmdPasteSettings.Visible = false;

            // The sensor is looked up by the row's SoftID. If no sensor is found, the panels and
            // lists keep their previous state.
            this._Sensor = this._SensorManager.RetrieveSensor(Convert.ToString(this.ucSensorList.SelectedRow.Cells["SoftID"].Value));
            string sensorName = this.ucSensorList.SelectedRow.Cells["SensorName"].Value.ToString();

            if (_Sensor != null)
            {
                // Copy and paste of settings are offered only for LUBEsense1.
                this.cmdCopySettings.Visible = this._Sensor.IsLubeSense1;
                this.cmdPasteSettings.Visible = this._Sensor.IsLubeSense1;

                if (this._Sensor.IsLubeSense1)
                    cmdPasteSettings.Enabled = (CategoryDetail.CategoryDetailCopy != null);

                // Extended sensors need a sample rate and a filter; every other group hides both
                // lists.
                if(this._Sensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended ||
                    this._Sensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
                {
                    panelEmissivity.Visible = false;
                    panelAcquisitionTime.Visible = true;
                    ucLubeCategory.Visible = false;
                    this.ucFilterList.Visible = true;
                    this.ucSamplerateList.Visible = true;
                    lbl_Samplerate.Visible = true;
                    lbl_Filter.Visible = true;

                    // The list is emptied and set to index -1 first, so the later assignment of
                    // index 0 is always a change. That change raises ucSampleRate_ValueChanged,
                    // which rebuilds the filter list for this sensor.
                    this.ucSamplerateList.DataSource = null;
                    this.ucSamplerateList.SelectedIndex = -1;
                    if(this._Sensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                        this.ucSamplerateList.DataSource = _samplerateList_accelero;
                    else if (this._Sensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
                    {
                        // The focus mode of this HardID decides whether the 128 kHz and 256 kHz
                        // rates are offered.
                        LoadSamplerateList_US(UltraWave_Suite.Sensor.SensorsParameters340BusinessLogic.GetSensorParameter340FocusMode(_Sensor.HardID));
                        this.ucSamplerateList.DataSource = _samplerateList_US;
                        // LUBEsense1 takes its acquisition time from the lube control, so the
                        // shared time panel is hidden.
                        if (this._Sensor.IsLubeSense1)
                        {
                            ucLubeCategory.Visible = true;
                            panelAcquisitionTime.Visible = false;
                        }
                        else
                        {
                            ucLubeCategory.Visible = false;
                            panelBearing.Visible = false;
                            panelAcquisitionTime.Visible = true;
                        }
                    }
                    this.ucSamplerateList.SelectedIndex = 0;
                    // Clamps the acquisition time to the limit of the rate just selected.
                    SetRecordTimeLimit();
                }
                else
                {
                    // For non-extended sensors both values are cleared. Convert.ToInt32(null) and
                    // Convert.ToInt16(null) are 0, so later parameter lookups use sample rate 0
                    // and filter 0.
                    this.ucFilterList.Value = null;
                    this.ucSamplerateList.Value = null;
                    this.ucFilterList.Clear();
                    this.ucFilterList.Visible = false;
                    this.ucSamplerateList.Clear();
                    this.ucSamplerateList.Visible = false;
                    panelAcquisitionTime.Visible = false;
                    if (this._Sensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Tempreture)
                        panelEmissivity.Visible = true;
                    lbl_Filter.Visible = false;
                    this.ucFilterList.Visible = false;
                    ucSamplerateList.Visible = false;
                    lbl_Samplerate.Visible = false;
                }
                // These two lines override the branch settings above: the lube control is shown
                // exactly for LUBEsense1, and the bearing panel for SoftIDs in
                // FaultFrequencyBearingSensors.
                this.ucLubeCategory.Visible = this._Sensor.IsLubeSense1;
                this.panelBearing.Visible = UltraWave_Suite.Sensor.SensorBusinessLogic.FaultFrequencyBearingSensors.Contains(_Sensor.SoftID);

                // Runs after the visibility is final, because SelectDefaultBearingFF decides by
                // which bearing control is visible.
                SelectDefaultBearingFF();

                LoadSensorPic(this._Sensor);
                // Resizing comes last so it measures the final panel visibility.
                AdaptFormHeigth();
            }
            _CurrentStatus = UIStatus.ModifyInProgress;
            // Every sensor change regenerates the name and replaces anything typed before.
            txtCategoryName.Text = GetCategoryName();
        }

        /// <summary>
        /// For new entries with the bearing database option, copies the parent's fault-frequency
        /// bearing and rotating speed into whichever bearing control is visible: the bearing panel
        /// if shown, otherwise the lube control. If the parent yields no bearing, nothing changes.
        /// </summary>
        void SelectDefaultBearingFF()
        {
            if (_CurrentMode == UIModes.NewEntry)
                if (CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption)
                    if ((panelBearing.Visible || ucLubeCategory.Visible))
                    {
                        double? rotatingSpeed;
                        Bearing.Bearing bearing = NodeBusinessLogic.GetCategoryBearingFFId(this._ParentNodeID, out rotatingSpeed);
                        if (bearing != null)
                        {
                            if (panelBearing.Visible)
                            {
                                BearingFaultFreqTxt.Text = bearing.DisplayName;
                                BearingFaultFreqTxt.Tag = bearing;
                                txtBearingRotatingSpeed2.Value = rotatingSpeed;
                            }
                            else
                                ucLubeCategory.SetBearingFF(bearing, rotatingSpeed);

                        }
                    }
        }

        /// <summary>
        /// Shrinks the form by the heights of the hidden panels, starting from _OriginalHeight plus
        /// 16. With an original height of 600 and hidden panels of 80 and 60, the new height is 600
        /// - 140 + 16 = 476. Because it always starts from the original height, repeated calls do
        /// not add up.
        /// </summary>
        void AdaptFormHeigth()
        {
            int height = 0;
            if(!panelAcquisitionTime.Visible)
            {
                height += panelAcquisitionTime.Height;
            }
            if(!panelEmissivity.Visible)
            {
                height += panelEmissivity.Height;
            }
            if (!panelBearing.Visible)
            {
                height += panelBearing.Height;
            }
            if (!ucLubeCategory.Visible)
            {
                height += ucLubeCategory.Height;
            }
            this.Height = _OriginalHeight - height + 16;
        }

        /// <summary>
        /// Inserts a new category from the form's values and returns true on success. It returns
        /// false without saving when the sensor, rate and filter resolve to no parameter entry, or
        /// when a LUBEsense category is added under a parent that already has one; no message is
        /// shown in either case.
        /// </summary>
        bool SaveCategory()
        {
            bool returnValue = false;
            Int32? _SampleRate = null;
            Double? _Emissivity = null;
            Int32? _FilterID = null;
            Double? _RotatingSpeed = null;
            Int32? _GreaseIDStep1 = null;
            Int32? _WaiteTime = null;
            Int32? _GreaseQuantity = null;
            Int32? _MaxGreaseQuantity = null;
            Int32? _NbShotStep1 = null;
            Int32? _NbShotStep2 = null;
            Int32? _NbShotOtherStep = null;
            Int32? _Replenishment = null;
            Int32? _AcquisitionTime = null;
            int? _BearingId = null;
            int? _GreaseGunId = null;


            // Resolves the parameter entry for the current HardID, sample rate and filter order.
            // Everything saved depends on it.
            SensorsParameters340 param = SensorsParameters340BusinessLogic.GetSensorParameter340(this._Sensor.HardID, Convert.ToInt32(this.ucSamplerateList.Value), Convert.ToInt16(this.ucFilterList.Value));
            if (param != null)
            {
                // The sensor group is compared as text: the row's SensorGroupType cell against the
                // enum member's name.
                if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended.ToString() ||
                    this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Extended.ToString())
                {
                    _SampleRate = param.SampleRate;
                    // The acquisition time comes from txtTimeRMS; an empty field leaves it null.
                    if (txtTimeRMS.Value != null && txtTimeRMS.Value.ToString() != string.Empty)
                        _AcquisitionTime = Convert.ToInt32(txtTimeRMS.Value);
                }
                if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Tempreture.ToString())
                {
                    // An empty emissivity becomes 1, both in the field and in the saved value.
                    if (txtEmissivity.Value == null || txtEmissivity.Value.ToString() == string.Empty)
                        txtEmissivity.Value = 1; //set default to 1
                    if (txtEmissivity.Value != null)
                        _Emissivity = Convert.ToDouble(txtEmissivity.Value);
                }

                // The LUBEsense test uses the SoftID resolved from the parameter entry, not the
                // one in the sensor row.
                if (UltraWave_Suite.Sensor.Sensor.IsLUBEsenseSoftId(GetSoftID()))
                {
                    // A parent node may hold only one lube category.
                    if (_NodeManager.IsLubeCategoryExists(Convert.ToInt32(_ParentNodeID)))
                        return returnValue;

                    var bearing = this.ucLubeCategory.SelectedBearing;
                    {
                        _GreaseIDStep1 = this.ucLubeCategory.SelectedGreaseId;
                        _GreaseGunId = this.ucLubeCategory.SelectedGreaseGunId;
                        if (bearing != null)
                            _BearingId = Convert.ToInt32(bearing.BearingID);
                        _RotatingSpeed = this.ucLubeCategory.SelectedBearingRotatingSpeed;
                        _WaiteTime = this.ucLubeCategory.SelectedChurningTime;
                        _GreaseQuantity = this.ucLubeCategory.CalculatedGreaseQtyInGram;
                        _MaxGreaseQuantity = this.ucLubeCategory.SelectedMaxGreaseShot;
                        _NbShotStep1 = this.ucLubeCategory.SelectedNbShotStep1;
                        _NbShotStep2 = this.ucLubeCategory.SelectedNbShotStep2;
                        _NbShotOtherStep = this.ucLubeCategory.SelectedNbShotOtherStep;
                        _Replenishment = this.ucLubeCategory.SelectedReplenishment;
                        _AcquisitionTime = this.ucLubeCategory.SelectedAcquisitionTime;
                        // _FilterID carries the fault-frequency bearing id here and in the
                        // bearing-panel branch. It goes to SaveAndRetrieveCategory and to
                        // PropagateCategoryBearingFaultFreq.
                        if (ucLubeCategory.FaultFrequenceyBearing != null)
                            _FilterID = ucLubeCategory.FaultFrequenceyBearing.BearingID;
                    }
                }
                else if(panelBearing.Visible)
                {

                    // The bearing is read from the Tag only when the text is non-empty as well;
                    // the speed is parsed, and text that does not parse leaves it null.
                    if (this.BearingFaultFreqTxt.Text.Length > 0 && this.BearingFaultFreqTxt.Tag != null)
                    {
                        _FilterID = (this.BearingFaultFreqTxt.Tag as Bearing.Bearing).BearingID;
                    }
                    Double rotatingSpeed;
                    if (txtBearingRotatingSpeed2.Value != null && Double.TryParse(txtBearingRotatingSpeed2.Value.ToString(), out rotatingSpeed))
                    {
                        _RotatingSpeed = rotatingSpeed;
                    }
                }

                // Stays None when no type is selected, but Save does not get this far in that
                // case.
                NodeBusinessLogic.CategoryIntervels intervelType = NodeBusinessLogic.CategoryIntervels.None;
                if (this.cmbIntervelType.Value != null)
                    intervelType = (NodeBusinessLogic.CategoryIntervels)cmbIntervelType.Value;
                    // Save has already rejected a null interval, so ToString is safe here.
                    Int32 intervel = Convert.ToInt32(this.txtInterval.Value.ToString());

                // Positional call; the literal nulls fill arguments this form never sets.
                MeasurementNode m_Node = _NodeManager.SaveAndRetrieveCategory(this.txtCategoryName.Text, Convert.ToInt32(this._ParentNodeID),
                            this.GetSoftID(), intervel, intervelType, _SampleRate, null, null,
                    _Emissivity, _AcquisitionTime, null, null, _GreaseIDStep1, _BearingId, _RotatingSpeed, _Replenishment,
                    _GreaseQuantity, _MaxGreaseQuantity, _NbShotStep1, _NbShotStep2, _NbShotOtherStep, _WaiteTime, _GreaseGunId, _FilterID,
                    this.OpenEndBtn.Checked, this.ucLubeCategory.LubeSaveSignalMode);

                if (m_Node != null)
                {
                    // Storing the new id makes MeasurementNodeID return it and gives the
                    // propagation call below its category id.
                    _CategoryID = m_Node.NodeID;
                    // Bearing-capable and LUBEsense1 sensors pass their bearing id and rotating
                    // speed on through PropagateCategoryBearingFaultFreq.
                    if (UltraWave_Suite.Sensor.SensorBusinessLogic.FaultFrequencyBearingSensors.Contains(_Sensor.SoftID) || _Sensor.IsLubeSense1 == true)
                        _NodeManager.PropagateCategoryBearingFaultFreq(_CategoryID, _ParentNodeID, _FilterID, _RotatingSpeed);
                    returnValue = true;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Updates the loaded category with the same value gathering as SaveCategory. It also
        /// passes the stored Guid, the node id kept in txtCategoryName.Tag and the original node
        /// order. It returns false when no parameter entry matches or when the update reports
        /// failure.
        /// </summary>
        bool UpdateCategory()
        {
            bool returnValue = false;
            Int32? _SampleRate = null;
            Double? _Emissivity = null;
            Int32? _FilterID = null;
            Double? _RotatingSpeed = null;
            Int32? _GreaseIDStep1 = null;
            Int32? _WaiteTime = null;
            Int32? _GreaseQuantity = null;
            Int32? _MaxGreaseQuantity = null;
            Int32? _NbShotStep1 = null;
            Int32? _NbShotStep2 = null;
            Int32? _NbShotOtherStep = null;
            Int32? _Replenishment = null;
            Int32? _AcquisitionTime = null;
            int? _BearingId = null;
            int? _GreaseGunId = null;

            // Without a matching parameter entry there is no SoftID to store, so the update stops
            // here.
            SensorsParameters340 param = SensorsParameters340BusinessLogic.GetSensorParameter340(this._Sensor.HardID, Convert.ToInt32(this.ucSamplerateList.Value), Convert.ToInt16(this.ucFilterList.Value));
            if (param == null)
                return false;
            if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended.ToString() ||
                this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Extended.ToString())
            {
                _SampleRate = param.SampleRate;
                if (txtTimeRMS.Value != null && txtTimeRMS.Value.ToString() != string.Empty)
                    _AcquisitionTime = Convert.ToInt32(txtTimeRMS.Value);
            }
            if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Tempreture.ToString())
            {
                if (txtEmissivity.Value == null || txtEmissivity.Value.ToString() == string.Empty)
                    txtEmissivity.Value = 1; //set default to 1
                if (txtEmissivity.Value != null)
                    _Emissivity = Convert.ToDouble(txtEmissivity.Value);
            }

            // LUBEsense values all come from the lube control, including its own acquisition time,
            // which replaces the txtTimeRMS value read above.
            if (UltraWave_Suite.Sensor.Sensor.IsLUBEsenseSoftId(GetSoftID()))
            {
                var bearing = this.ucLubeCategory.SelectedBearing;
                {
                    _GreaseIDStep1 = this.ucLubeCategory.SelectedGreaseId;
                    _GreaseGunId = this.ucLubeCategory.SelectedGreaseGunId;

                    if (bearing != null)
                        _BearingId = Convert.ToInt32(bearing.BearingID);
                    _RotatingSpeed = this.ucLubeCategory.SelectedBearingRotatingSpeed;
                    _WaiteTime = this.ucLubeCategory.SelectedChurningTime;
                    _GreaseQuantity = this.ucLubeCategory.CalculatedGreaseQtyInGram;
                    _MaxGreaseQuantity = this.ucLubeCategory.SelectedMaxGreaseShot;
                    _NbShotStep1 = this.ucLubeCategory.SelectedNbShotStep1;
                    _NbShotStep2 = this.ucLubeCategory.SelectedNbShotStep2;
                    _NbShotOtherStep = this.ucLubeCategory.SelectedNbShotOtherStep;
                    _Replenishment = this.ucLubeCategory.SelectedReplenishment;
                    _AcquisitionTime = this.ucLubeCategory.SelectedAcquisitionTime;
                    if (ucLubeCategory.FaultFrequenceyBearing != null)
                        _FilterID = ucLubeCategory.FaultFrequenceyBearing.BearingID;
                }
            }
            else if (panelBearing.Visible)
            {

                // Same rule as in SaveCategory: a bearing counts only when both the text and the
                // Tag are set.
                if (this.BearingFaultFreqTxt.Text.Length > 0 && this.BearingFaultFreqTxt.Tag != null)
                {
                    _FilterID = (this.BearingFaultFreqTxt.Tag as Bearing.Bearing).BearingID;
                }
                Double rotatingSpeed;
                if (txtBearingRotatingSpeed2.Value != null && Double.TryParse(txtBearingRotatingSpeed2.Value.ToString(), out rotatingSpeed))
                {
                    _RotatingSpeed = rotatingSpeed;
                }
            }

            NodeBusinessLogic.CategoryIntervels intervelType = NodeBusinessLogic.CategoryIntervels.None;
            if (this.cmbIntervelType.Value != null)
                intervelType = (NodeBusinessLogic.CategoryIntervels)cmbIntervelType.Value;
            // Save has already rejected a null interval before this method runs.
            Int32 intervel = Convert.ToInt32(this.txtInterval.Value.ToString());

            // The node id is parsed back from the Tag that LoadCategory set, so this path requires
            // edit mode after LoadCategory.
            if (this._NodeManager.UpdateCategory(_uid, Convert.ToInt32(this.txtCategoryName.Tag.ToString()),
                this.txtCategoryName.Text, Convert.ToInt32(_ParentNodeID), this.GetSoftID(), intervel, intervelType, Convert.ToInt32(_CategoryOrder), _SampleRate, null, null,
                _Emissivity, _AcquisitionTime, null, null, _GreaseIDStep1, _BearingId, _RotatingSpeed, _Replenishment,
                _GreaseQuantity, _MaxGreaseQuantity, _NbShotStep1, _NbShotStep2, _NbShotOtherStep, _WaiteTime, _GreaseGunId, _FilterID,
                this.OpenEndBtn.Checked, this.ucLubeCategory.LubeSaveSignalMode))
            {
                // Propagates with the existing _CategoryID after a successful update.
                if (UltraWave_Suite.Sensor.SensorBusinessLogic.FaultFrequencyBearingSensors.Contains(_Sensor.SoftID) || _Sensor.IsLubeSense1 == true)
                    _NodeManager.PropagateCategoryBearingFaultFreq(_CategoryID, _ParentNodeID, _FilterID, _RotatingSpeed);
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Validates in a fixed order (sensor, LUBEsense data, interval) and stops at the first
        /// failure. It then inserts or updates according to the mode and closes only on success.
        /// </summary>
        void Save()
        {
            try
            {
                // No sensor selected: warn and stay open.
                if (ucSensorList.Value == null)
                {
                    MessageBox.Show(_ResManager.GetString("String4", BLShared.CurrentUICulture), _ResManager.GetString("String5", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // LUBEsense data has to pass the lube control's validation; on failure Save just
                // returns.
                if (UltraWave_Suite.Sensor.Sensor.IsLUBEsenseSoftId(GetSoftID()) && !ucLubeCategory.ValidatedLubeDataBeforeSave())
                    return;

                // A missing interval or interval type gets one warning. Focus goes to the interval
                // field if it is empty, otherwise to the type combo.
                if (txtInterval.Value == null || this.cmbIntervelType.Value == null)
                {
                    MessageBox.Show(_ResManager.GetString("String107", BLShared.CurrentUICulture).Replace("\\n", "\n"), _ResManager.GetString("String106", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if(txtInterval.Value==null)
                        this.txtInterval.Focus();
                    else
                        this.cmbIntervelType.Focus();
                    return;
                }

                if (_CurrentMode.Equals(UIModes.NewEntry) == true)
                {
                    if (this.SaveCategory() == true)
                    {
                        // The status is set before Close, so FormClosing sees Completted and does
                        // not prompt.
                        _CurrentStatus = UIStatus.Completted;
                        this.Close();
                    }
                }
                else if (_CurrentMode.Equals(UIModes.EditEntry) == true)
                {
                    if (this.UpdateCategory() == true)
                    {
                        _CurrentStatus = UIStatus.Completted;
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is rethrown as SDTException, carrying over only its message.
                throw new SDTException(ex.Message, "frmCategory", "SaveCategory()");
            }
        }

        /// <summary>
        /// Save button handler; it wraps exceptions again in the same way as Save.
        /// </summary>
        void cmdSave_Click(object sender, System.EventArgs e)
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

        /// <summary>
        /// Empty text is turned into null. A null or 0 interval marks the field red, because
        /// Convert.ToInt32(null) is 0.
        /// </summary>
        private void txtInterval_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.txtInterval.Value != null && this.txtInterval.Value.ToString() == string.Empty)
                this.txtInterval.Value = null;

            if (Convert.ToInt32(this.txtInterval.Value) == 0)
                this.txtInterval.Appearance.BackColor = Color.Red;
            else
                txtInterval.Appearance.ResetBackColor();
            this._CurrentStatus = UIStatus.ModifyInProgress;

        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form first. Escape closes through FormClosing,
        /// and Return runs Save from any control.
        /// </summary>
        private void frmCategory_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                else if (e.KeyCode == Keys.Return)
                {
                    Save();
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmCategory", "frmCategory_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        /// <summary>
        /// Asks only while edits are pending. Answering No cancels the close; Yes closes without
        /// saving.
        /// </summary>
        private void frmCategory_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                if (_CurrentStatus == UIStatus.ModifyInProgress && MessageBox.Show(_ResManager.GetString("String6", BLShared.CurrentUICulture), _ResManager.GetString("String7", BLShared.CurrentUICulture), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    e.Cancel = true;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmCategory", "frmCategory_FormClosing(object sender, FormClosingEventArgs e)");
            }
        }

        /// <summary>
        /// Two fixed accelerometer rates, 32000 and 64000 samples per second, each with its display
        /// label.
        /// </summary>
        void LoadSamplerateList_accelero()
        {
            _samplerateList_accelero.Add(new CategoryHelper.Samplerate(32000, "RW 32Ksps"));
            _samplerateList_accelero.Add(new CategoryHelper.Samplerate(64000, "RW 64Ksps"));
        }
        /// <summary>
        /// Rebuilds the ultrasound rates from scratch. There is always one 32 kHz entry, whose
        /// label depends on _IsVarMixer, and with include_focus two more follow. So focus gives
        /// three entries, otherwise one.
        /// </summary>
        void LoadSamplerateList_US(bool include_focus)
        {
            _samplerateList_US.Clear();
            if (!_IsVarMixer)
                _samplerateList_US.Add(new CategoryHelper.Samplerate(32000, "Ht-32Ksps"));
            else
                _samplerateList_US.Add(new CategoryHelper.Samplerate(32000, "HtTF-32Ksps"));
            if (include_focus)
            {
                _samplerateList_US.Add(new CategoryHelper.Samplerate(128000, "focUS-128Ksps"));
                _samplerateList_US.Add(new CategoryHelper.Samplerate(256000, "focUS-256Ksps"));

            }
        }

        /// <summary>
        /// Index -1 occurs while the filter list is being rebound; it is ignored so no name is
        /// built from a half-set state.
        /// </summary>
        private void ucFilterList_ValueChanged(object sender, EventArgs e)
        {
            if (ucFilterList.SelectedIndex < 0)
                return;
            txtCategoryName.Text = GetCategoryName();
            _CurrentStatus = UIStatus.ModifyInProgress;
        }

        /// <summary>
        /// Uses the parameter entry's ConfigName when the sensor, rate and filter match one,
        /// otherwise the sensor name. It reads _Sensor, so a sensor must be selected.
        /// </summary>
        private string GetCategoryName()
        {
            SensorsParameters340 param = SensorsParameters340BusinessLogic.GetSensorParameter340(this._Sensor.HardID, Convert.ToInt32(this.ucSamplerateList.Value), Convert.ToInt16(this.ucFilterList.Value));
            if (param != null)
                return param.ConfigName;
            return this._Sensor.SensorName;
        }

        /// <summary>
        /// For extended sensors, rebuilds the filter list for the new rate. Ultrasound filters
        /// depend on the rate and the field is read-only; accelerometers get the fixed vibration
        /// list. Resetting to -1 and then 0 makes sure ucFilterList_ValueChanged runs.
        /// </summary>
        private void ucSampleRate_ValueChanged(object sender, EventArgs e)
        {
            if(_Sensor != null && _Sensor.IsExtended)
            {
                this.ucFilterList.ReadOnly = !(_Sensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended);
                FilterBusinessLogic flManager = new FilterBusinessLogic();

                this.ucFilterList.DataSource = null;
                this.ucFilterList.SelectedIndex = -1;
                if (_Sensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
                    this.ucFilterList.DataSource = flManager.GetFilterUS(Convert.ToInt32(this.ucSamplerateList.Value));
                else
                    this.ucFilterList.DataSource = flManager.GetFilterListVibration();
                this.ucFilterList.SelectedIndex = 0;
                _CurrentStatus = UIStatus.ModifyInProgress;
                txtCategoryName.Text = GetCategoryName();
                // The new rate can have a different maximum record time, so the limit is applied
                // before the picker is refreshed.
                SetRecordTimeLimit();
                SetDateTimePicker();
            }
        }

        /// <summary>
        /// Applies the parameter entry's MaxRecordTime and clamps the current time to it. With
        /// txtTimeRMS at 20 and a maximum of 10, the field and _CurrentTimeSpan become 10 s and the
        /// picker is redrawn. Without a maximum, the previous _TimeSpanMax remains.
        /// </summary>
        void SetRecordTimeLimit()
        {
            SensorsParameters340 param = SensorsParameters340BusinessLogic.GetSensorParameter340(this._Sensor.HardID, Convert.ToInt32(this.ucSamplerateList.Value),
                Convert.ToInt16(this.ucFilterList.Value));
            if (param != null && param.MaxRecordTime != null)
            {
                if (Convert.ToInt32(txtTimeRMS.Value) > Convert.ToInt32(param.MaxRecordTime))
                {
                    txtTimeRMS.Value = Convert.ToInt32(param.MaxRecordTime);
                    _CurrentTimeSpan = TimeSpan.FromSeconds(Convert.ToInt32(param.MaxRecordTime));
                    SetDateTimePicker();
                }
                txtTimeRMS.MaxValue = Convert.ToInt32(param.MaxRecordTime);
                _TimeSpanMax = TimeSpan.FromSeconds(Convert.ToInt32(param.MaxRecordTime));
                // The lube control gets the same ceiling only while it is shown.
                if (ucLubeCategory.Visible)
                    ucLubeCategory.MaxAcquisitionTime = Convert.ToInt32(param.MaxRecordTime);
            }
        }

        /// <summary>
        /// Maps the HardID enum to an image in the project resources; several needle and FlexID
        /// heads share one image, and unknown ids use "generic". GetObject returns null for a name
        /// it does not find, which leaves the picture empty.
        /// </summary>
        private void LoadSensorPic(UltraWave_Suite.Sensor.Sensor selectedSensor)
        {
            var resourceManager = new System.Resources.ResourceManager("UltraWave_Suite.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());
            string pictureName = string.Empty;

            switch ((UltraWave_Suite.Sensor.Sensor.EnumHardId)selectedSensor.HardIDEnum)
            {
                case UltraWave_Suite.Sensor.Sensor.EnumHardId.FlexId2:
                    pictureName = "extSensorFlexID2";
                    break;
                case UltraWave_Suite.Sensor.Sensor.EnumHardId.FlexId3:
                    pictureName = "extSensorFlexID2";
                    break;
                case UltraWave_Suite.Sensor.Sensor.EnumHardId.Paradish2:
                    pictureName = "extSensorParaDish2";
                    break;
                case UltraWave_Suite.Sensor.Sensor.EnumHardId.ExtUS:
                    pictureName = "newextSensorCableLemoBnc";
                    break;
                case UltraWave_Suite.Sensor.Sensor.EnumHardId.RS2NL100:
                    pictureName = "extSensRS1Needle";
                    break;
                case UltraWave_Suite.Sensor.Sensor.EnumHardId.RS2NL300:
                    pictureName = "extSensRS1Needle";
                    break;
                case UltraWave_Suite.Sensor.Sensor.EnumHardId.RS2NL500:
                    pictureName = "extSensRS1Needle";
                    break;
                case UltraWave_Suite.Sensor.Sensor.EnumHardId.RS2NLC:
                    pictureName = "extSensRS1Needle";
                    break;
                case UltraWave_Suite.Sensor.Sensor.EnumHardId.RS2T:
                    pictureName = "RS2T";
                    break;
                case UltraWave_Suite.Sensor.Sensor.EnumHardId.LUBEsense1:
                    pictureName = "extSensorLUBEsense1";
                    break;
                case UltraWave_Suite.Sensor.Sensor.EnumHardId.Acc100:
                    pictureName = "accelerometer";
                    break;
                case UltraWave_Suite.Sensor.Sensor.EnumHardId.RPM:
                    pictureName = "extSensorRPM";
                    break;
                case UltraWave_Suite.Sensor.Sensor.EnumHardId.TEMP:
                    pictureName = "intSensorPyro";
                    break;
                case UltraWave_Suite.Sensor.Sensor.EnumHardId.AirSense:
                    pictureName = "airsense";
                    break;
                case UltraWave_Suite.Sensor.Sensor.EnumHardId.UltraSense:
                    pictureName = "ultrasense";
                    break;
                case UltraWave_Suite.Sensor.Sensor.EnumHardId.RS2A:
                    pictureName = "extSensorRS2A";
                    break;
                case UltraWave_Suite.Sensor.Sensor.EnumHardId.ExtUsAmp:
                    pictureName = "extSensorExtUsAmp";
                    break;
                default:
                    pictureName = "generic";
                    break;
            }

            if (pictureName != string.Empty)
            {
                Image resImg = (System.Drawing.Image)resourceManager.GetObject(pictureName);
                this.sensorPictureBox.Image = resImg;
                this.PanelSettings.Visible = true;
            }
            else
            {
                this.sensorPictureBox.Image = null;
                this.PanelSettings.Visible = false;
            }
        }

        /// <summary>
        /// Shows the acquisition time in the picker and in txtTimeRMS. With open end, the picker is
        /// pinned to the maximum; otherwise it shows _CurrentTimeSpan within the designer bounds.
        /// </summary>
        void SetDateTimePicker()
        {
            if (OpenEndBtn.Checked)
            {
                // The bounds are restored first; DateTimePicker throws when Value falls outside
                // MinDate and MaxDate, and an earlier open-end call may have pinned them.
                dateTimePicker.MinDate = _minDate;
                dateTimePicker.MaxDate = _maxDate;
                // Value is set before MinDate and MaxDate close in on it, so both bounds can be
                // assigned without leaving the range. _CurrentTimeSpan is not touched, so
                // unchecking open end brings the previous time back.
                dateTimePicker.Value = _ZeroDateTime.AddSeconds(_TimeSpanMax.TotalSeconds);
                dateTimePicker.MinDate = _ZeroDateTime.AddSeconds(_TimeSpanMax.TotalSeconds);
                dateTimePicker.MaxDate = _ZeroDateTime.AddSeconds(_TimeSpanMax.TotalSeconds);
                txtTimeRMS.Value = _TimeSpanMax.TotalSeconds;
            }
            else
            {
                dateTimePicker.MinDate = _minDate;
                dateTimePicker.MaxDate = _maxDate;
                dateTimePicker.Value = _ZeroDateTime.AddSeconds(_CurrentTimeSpan.TotalSeconds);
                txtTimeRMS.Value = _CurrentTimeSpan.TotalSeconds;
            }
        }
        #endregion

        /// <summary>
        /// Toggling open end switches between the pinned maximum and the working time.
        /// </summary>
        private void OpenEndBtn_CheckedChanged(object sender, EventArgs e)
        {
            SetDateTimePicker();
        }

        /// <summary>
        /// Converts the picker to seconds using only its minute and second fields: 00:02:30 gives
        /// 150. A value above _TimeSpanMax is replaced by redrawing the previous one. With open end
        /// checked the picker is pinned and nothing changes here.
        /// </summary>
        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (!OpenEndBtn.Checked)
            {
                if (((dateTimePicker.Value.Minute * 60) + dateTimePicker.Value.Second) > _TimeSpanMax.TotalSeconds)
                {
                    SetDateTimePicker();
                }
                else
                {
                    _CurrentTimeSpan = TimeSpan.FromSeconds((dateTimePicker.Value.Minute * 60) + dateTimePicker.Value.Second);
                    txtTimeRMS.Value = _CurrentTimeSpan.TotalSeconds;
                }
            }
        }

        /// <summary>
        /// A missing interval type is marked red until one is chosen.
        /// </summary>
        private void cmbIntervelType_ValueChanged(object sender, EventArgs e)
        {
            if (cmbIntervelType.Value == null)
                cmbIntervelType.Appearance.BackColor = Color.Red;
            else
                cmbIntervelType.Appearance.ResetBackColor();
        }

        /// <summary>
        /// The SoftID comes from the parameter entry for the HardID, rate and filter, not from the
        /// sensor row; it is null when no entry matches.
        /// </summary>
        string GetSoftID()
        {
            SensorsParameters340 param = UltraWave_Suite.Sensor.SensorsParameters340BusinessLogic.GetSensorParameter340(this._Sensor.HardID, Convert.ToInt32(this.ucSamplerateList.Value), Convert.ToInt16(this.ucFilterList.Value));
            return param != null ? param.SoftId : null;
        }

        /// <summary>
        /// Tells the user that the bearing database option is not enabled.
        /// </summary>
        void BearingDatabaseOptionNotEnabled()
        {
            MessageBox.Show(_ResManager.GetString("String118", BLShared.CurrentUICulture).Replace("\\n", "\n")
                + System.Environment.NewLine + _ResManager.GetString("String119", BLShared.CurrentUICulture).Replace("\\n", "\n"), _ResManager.GetString("String101", BLShared.CurrentUICulture),
            MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
        }
    
        /// <summary>
        /// The left gear button has Tag 1 and opens the bearing picker. Any other button, which in
        /// the designer is the right delete button with Tag 2, clears the bearing and the rotating
        /// speed.
        /// </summary>
        private void BearingFaultFreqTxt_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (Convert.ToInt16(e.Button.Tag) == 1) //Gear edit button
            {
                if (!CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption)
                {
                    BearingDatabaseOptionNotEnabled();
                    return;
                }

                // The current bearing id, or null, is passed to the bearing dialog.
                int? bearingId = null;
                if (this.BearingFaultFreqTxt.Text.Length > 0 && this.BearingFaultFreqTxt.Tag != null)
                {
                    bearingId = (this.BearingFaultFreqTxt.Tag as Bearing.Bearing).BearingID;
                }

                using Bearing.frmBearingFaultFreq frmBearing = new Bearing.frmBearingFaultFreq(bearingId, UltraWave_Suite.Bearing.BearingBusinessLogic.BearingType.btFaultFrequency);

                if (frmBearing.ShowDialog() == DialogResult.OK)
                {
                    Bearing.Bearing bearing = frmBearing.SelectedBearing();
                    if (bearing != null)
                    {
                        this.BearingFaultFreqTxt.Appearance.ResetBackColor();
                        // The bearing list cache is refreshed after the dialog returns a bearing,
                        // before the choice is stored.
                        UltraWave_Suite.Bearing.BearingBusinessLogic.RefreshBearingListCache();
                        this.BearingFaultFreqTxt.Tag = bearing;
                        this.BearingFaultFreqTxt.Text = bearing.DisplayName;
                    }
                }
            }
            else//delete Button
            {
                this.BearingFaultFreqTxt.Text = string.Empty;
                this.BearingFaultFreqTxt.Tag = null;
                this.txtBearingRotatingSpeed2.ResetText();
                txtBearingRotatingSpeed2.Value = null;
            }
        }

        /// <summary>
        /// The delete button clears the rotating speed.
        /// </summary>
        private void txtBearingRotatingSpeed2_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            txtBearingRotatingSpeed2.ResetText();
            txtBearingRotatingSpeed2.Value = null;
        }

        /// <summary>
        /// Keeps the label in step with the text, including when OnLubeBearingChange sets the
        /// value.
        /// </summary>
        private void BearingFaultFreqTxt_ValueChanged(object sender, EventArgs e)
        {
            this.BearingFaultFreqLbl.Text = this.BearingFaultFreqTxt.Text;
        }

        /// <summary>
        /// Editing the speed is blocked without the bearing database option (with a message only
        /// when a value is present) and also while no bearing is chosen.
        /// </summary>
        private void txtBearingRotatingSpeed2_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            if (!CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption)
            {
                if (this.txtBearingRotatingSpeed2.Value != null)
                    BearingDatabaseOptionNotEnabled();
                e.Cancel = true;
                return;
            }

            if (this.BearingFaultFreqTxt.Text.Length == 0 || this.BearingFaultFreqTxt.Tag == null)
            {
                MessageBox.Show(_ResManager.GetString("String117", BLShared.CurrentUICulture).Replace("\\n", "\n"), _ResManager.GetString("String101", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Looks up the grease gun whose id the lube control holds, or returns null when none is
        /// selected.
        /// </summary>
        public GreaseGun.GreaseGun SelectedGreaseGun
        {
            get
            {
                int? gunID = ucLubeCategory.SelectedGreaseGunId;
                return (gunID != null) ? GreaseGunBusinessLogic.FindGreaseGun(Convert.ToInt32(gunID)) : null;
            }

        }

        /// <summary>
        /// Copies the interval, the sensor and either the LUBEsense or the bearing settings into
        /// the static CategoryDetailCopy, so another form can paste them. If any step throws, such
        /// as a null interval, the exception is dropped and both the previous copy and the paste
        /// button stay as they were.
        /// </summary>
        private void cmdCopySettings_Click(object sender, EventArgs e)
        {
            CategoryDetail category = new CategoryDetail();

            try
            {
                string softID = GetSoftID();
                category.CategorySensor = _SensorManager.RetrieveSensor(softID);
                // Throws on a null interval, and the catch below then skips the rest.
                category.CategoryIntervel = Convert.ToInt32(this.txtInterval.Value.ToString());
                category.IntervelType = (NodeBusinessLogic.CategoryIntervels)this.cmbIntervelType.Value;

                if (category.IsLubrication)
                    this.ucLubeCategory.CopySettingsLUBESense(category);
                else if (this.BearingFaultFreqTxt.Text.Length > 0 && this.BearingFaultFreqTxt.Tag != null)
                {
                    category.BearingFaultFreqID = (this.BearingFaultFreqTxt.Tag as Bearing.Bearing).BearingID;
                    category.BearingRotatingSpeed = Convert.ToDouble(this.txtBearingRotatingSpeed2.Value);
                }
                
                CategoryDetail.CategoryDetailCopy = category;
                cmdPasteSettings.Enabled = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Pastes only a copy that has a sensor.
        /// </summary>
        private void cmdPasteSettings_Click(object sender, EventArgs e)
        {
            CategoryDetail cd = CategoryDetail.CategoryDetailCopy;
            if (cd != null && cd.CategorySensor != null)
                PasteSettings(cd);
        }


        /// <summary>
        /// Applies a copied interval and clears its red marks. It then hands LUBEsense settings to
        /// the lube control or looks up the copied bearing by id; a bearing that no longer resolves
        /// is skipped.
        /// </summary>
        void PasteSettings(CategoryDetail _Category)
        {
            if (_Category.CategoryIntervel != null)
            {
                this.txtInterval.Value = _Category.CategoryIntervel;
                this.cmbIntervelType.Value = _Category.IntervelType.GetHashCode();
                this.txtInterval.Appearance.ResetBackColor();
                this.cmbIntervelType.Appearance.ResetBackColor();
            }
            string softID = GetSoftID(); 
            
            if (_Category.IsLubrication)
            {
                ucLubeCategory.PasteSettingsLUBESense(_Category, txtBearingRotatingSpeed2);
            }
            else if (_Category.BearingFaultFreqID != null)
            {
                Bearing.Bearing bearing = UltraWave_Suite.Bearing.BearingBusinessLogic.GetBearing((int)_Category.BearingFaultFreqID);
                if (bearing != null)
                {
                    this.BearingFaultFreqTxt.Tag = bearing;
                    this.BearingFaultFreqTxt.Text = bearing.DisplayName;
                    this.txtBearingRotatingSpeed2.Value = _Category.BearingRotatingSpeed;
                }
            }
        }
        #region LUBEsense
        /// <summary>
        /// Prepares the lube control and subscribes to its validation and bearing events; Load
        /// calls it once.
        /// </summary>
        void InitializeLUBEsenseComponent()
        {
            this.ucLubeCategory.InitializeComponents();
            this.ucLubeCategory.m_OnValidation += new ucLubeCategory.OnValidation(OnLubeDataValidation);
            this.ucLubeCategory.m_OnBearingChange += new ucLubeCategory.OnBearingChange(OnLubeBearingChange);
        }

        /// <summary>
        /// The lube control's validation result enables or disables Save.
        /// </summary>
        void OnLubeDataValidation(bool valid)
        {
            this.cmdSave.Enabled = valid;
        }

        /// <summary>
        /// Mirrors the lube control's bearing into the bearing field and its Tag, so the save
        /// methods can read the same bearing; null clears text, value and Tag.
        /// </summary>
        void OnLubeBearingChange(Bearing.Bearing bearing)
        {
            if (bearing == null)
            {
                this.BearingFaultFreqTxt.ResetText();
                this.BearingFaultFreqTxt.Value = null;
                this.BearingFaultFreqTxt.Tag = null;
                return;
            }

            this.BearingFaultFreqTxt.Value = bearing.DisplayName;
            this.BearingFaultFreqTxt.Tag = bearing;
        }

        /// <summary>
        /// Bearing held in the bearing field's Tag, or null.
        /// </summary>
        public Bearing.Bearing SelectedBearingReference
        {
            get {
                if (this.BearingFaultFreqTxt.Tag != null)
                    return (this.BearingFaultFreqTxt.Tag as Bearing.Bearing);
                return null;
            }
        }

        /// <summary>
        /// Rotating speed as a double, or null when the field is empty.
        /// </summary>
        public double? SelectedRotatingSpeedReference
        {
            get {
                if (this.txtBearingRotatingSpeed2.Value != null)
                    return Convert.ToDouble(this.txtBearingRotatingSpeed2.Value);
                return null;
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Container for components such as the tool tip and error provider; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton cmdSave;
        private System.Windows.Forms.Panel PanelSettings;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox sensorPictureBox;
        private System.Windows.Forms.Label lbl_Sensor;
        /// <summary>
        /// Sensor drop-down bound in LoadSensorList; only SensorName is visible, and the hidden
        /// SoftID, HardID and SensorGroupType columns are read by code.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo ucSensorList;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucFilterList;
        private System.Windows.Forms.Label lbl_Filter;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucSamplerateList;
        private System.Windows.Forms.Label lbl_Samplerate;
        /// <summary>
        /// Its Tag holds the node id as text after LoadCategory.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCategoryName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelInterval;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbIntervelType;
        /// <summary>
        /// Interval count, nullable, from 0 to 9999.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtInterval;
        private System.Windows.Forms.Panel panelAcquisitionTime;
        /// <summary>
        /// Shows durations as a time of day counted from _ZeroDateTime.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker;
        private System.Windows.Forms.Label labelTimeRMS;
        /// <summary>
        /// Acquisition seconds; SetRecordTimeLimit replaces the designer maximum of 9999 with the
        /// parameter entry's limit.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTimeRMS;
        private System.Windows.Forms.Panel panelEmissivity;
        private System.Windows.Forms.Label labelEmissivity;
        /// <summary>
        /// Emissivity from 0 to 1, starting at 1.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtEmissivity;
        private System.Windows.Forms.Panel panelBearing;
        private Infragistics.Win.Misc.UltraLabel BearingFaultFreqLbl;
        private System.Windows.Forms.Label label23;
        /// <summary>
        /// Rotating speed from 0 to 100000 with two decimals, nullable.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtBearingRotatingSpeed2;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// Its Tag holds the chosen Bearing object; the buttons have Tag 1 (gear) and Tag 2
        /// (delete).
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor BearingFaultFreqTxt;
        private System.Windows.Forms.Label label19;
        private Infragistics.Win.Misc.UltraButton cmdCopySettings;
        private Infragistics.Win.Misc.UltraButton cmdPasteSettings;
        private System.Windows.Forms.ErrorProvider errorProvider;
        /// <summary>
        /// LUBEsense settings control; its values feed the save methods directly.
        /// </summary>
        private UltraWave_Suite.Node.Forms.ucLubeCategory ucLubeCategory;
        /// <summary>
        /// Open-end acquisition checkbox, which pins the picker to the maximum record time.
        /// </summary>
        private System.Windows.Forms.CheckBox OpenEndBtn;

        /// <summary>
        /// Disposes the component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies the localized layout and wires the event handlers. Because
        /// the ValueChanged handlers are attached here, they also fire when code assigns values,
        /// which the rest of the form relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCategory340));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SensorViews", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoftID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HardID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupUnit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupType");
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
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.PanelSettings = new System.Windows.Forms.Panel();
            this.txtCategoryName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.ucSamplerateList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_Samplerate = new System.Windows.Forms.Label();
            this.lbl_Sensor = new System.Windows.Forms.Label();
            this.ucSensorList = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ucFilterList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_Filter = new System.Windows.Forms.Label();
            this.sensorPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.cmdSave = new Infragistics.Win.Misc.UltraButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelBottom = new System.Windows.Forms.Panel();
            this.cmdCopySettings = new Infragistics.Win.Misc.UltraButton();
            this.cmdPasteSettings = new Infragistics.Win.Misc.UltraButton();
            this.panelInterval = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbIntervelType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtInterval = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panelAcquisitionTime = new System.Windows.Forms.Panel();
            this.OpenEndBtn = new System.Windows.Forms.CheckBox();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.labelTimeRMS = new System.Windows.Forms.Label();
            this.txtTimeRMS = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panelEmissivity = new System.Windows.Forms.Panel();
            this.labelEmissivity = new System.Windows.Forms.Label();
            this.txtEmissivity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panelBearing = new System.Windows.Forms.Panel();
            this.BearingFaultFreqLbl = new Infragistics.Win.Misc.UltraLabel();
            this.label23 = new System.Windows.Forms.Label();
            this.txtBearingRotatingSpeed2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label22 = new System.Windows.Forms.Label();
            this.BearingFaultFreqTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ucLubeCategory = new UltraWave_Suite.Node.Forms.ucLubeCategory();
            this.PanelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoryName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSamplerateList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSensorList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucFilterList)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.panelInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIntervelType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterval)).BeginInit();
            this.panelAcquisitionTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeRMS)).BeginInit();
            this.panelEmissivity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmissivity)).BeginInit();
            this.panelBearing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBearingRotatingSpeed2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BearingFaultFreqTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelSettings
            // 
            this.PanelSettings.BackColor = System.Drawing.Color.Transparent;
            this.PanelSettings.Controls.Add(this.txtCategoryName);
            this.PanelSettings.Controls.Add(this.label1);
            this.PanelSettings.Controls.Add(this.ucSamplerateList);
            this.PanelSettings.Controls.Add(this.lbl_Samplerate);
            this.PanelSettings.Controls.Add(this.lbl_Sensor);
            this.PanelSettings.Controls.Add(this.ucSensorList);
            this.PanelSettings.Controls.Add(this.ucFilterList);
            this.PanelSettings.Controls.Add(this.lbl_Filter);
            this.PanelSettings.Controls.Add(this.sensorPictureBox);
            resources.ApplyResources(this.PanelSettings, "PanelSettings");
            this.PanelSettings.Name = "PanelSettings";
            // 
            // txtCategoryName
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.txtCategoryName.Appearance = appearance1;
            this.txtCategoryName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtCategoryName, "txtCategoryName");
            this.txtCategoryName.MaxLength = 50;
            this.txtCategoryName.Name = "txtCategoryName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ucSamplerateList
            // 
            this.ucSamplerateList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucSamplerateList, "ucSamplerateList");
            this.ucSamplerateList.Name = "ucSamplerateList";
            this.ucSamplerateList.ValueChanged += new System.EventHandler(this.ucSampleRate_ValueChanged);
            // 
            // lbl_Samplerate
            // 
            resources.ApplyResources(this.lbl_Samplerate, "lbl_Samplerate");
            this.lbl_Samplerate.Name = "lbl_Samplerate";
            // 
            // lbl_Sensor
            // 
            resources.ApplyResources(this.lbl_Sensor, "lbl_Sensor");
            this.lbl_Sensor.Name = "lbl_Sensor";
            // 
            // ucSensorList
            // 
            this.ucSensorList.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucSensorList.DisplayLayout.Appearance = appearance2;
            ultraGridColumn28.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn28.Header.VisiblePosition = 0;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn29.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn29.Header.VisiblePosition = 1;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn30.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn30.Header.VisiblePosition = 2;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn30.Width = 77;
            resources.ApplyResources(ultraGridColumn30.Header, "ultraGridColumn30.Header");
            ultraGridColumn30.ForceApplyResources = "Header";
            ultraGridColumn31.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn31.Header.VisiblePosition = 3;
            ultraGridColumn31.Width = 127;
            resources.ApplyResources(ultraGridColumn31.Header, "ultraGridColumn31.Header");
            ultraGridColumn31.ForceApplyResources = "Header";
            ultraGridColumn32.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn32.Header.VisiblePosition = 4;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn33.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn33.Header.VisiblePosition = 5;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn34.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn34.Header.VisiblePosition = 6;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn35.Header.VisiblePosition = 7;
            ultraGridColumn35.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35});
            this.ucSensorList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ucSensorList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucSensorList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSensorList.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSensorList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.ucSensorList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSensorList.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.ucSensorList.DisplayLayout.MaxColScrollRegions = 1;
            this.ucSensorList.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucSensorList.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucSensorList.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.ucSensorList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucSensorList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.ucSensorList.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucSensorList.DisplayLayout.Override.CellAppearance = appearance9;
            this.ucSensorList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucSensorList.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSensorList.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            resources.ApplyResources(appearance11, "appearance11");
            this.ucSensorList.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.ucSensorList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucSensorList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.ucSensorList.DisplayLayout.Override.RowAppearance = appearance12;
            this.ucSensorList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucSensorList.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.ucSensorList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucSensorList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucSensorList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucSensorList.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.ucSensorList, "ucSensorList");
            this.ucSensorList.Name = "ucSensorList";
            this.ucSensorList.ValueChanged += new System.EventHandler(this.ucSensorList_ValueChanged);
            // 
            // ucFilterList
            // 
            this.ucFilterList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucFilterList, "ucFilterList");
            this.ucFilterList.Name = "ucFilterList";
            this.ucFilterList.ValueChanged += new System.EventHandler(this.ucFilterList_ValueChanged);
            // 
            // lbl_Filter
            // 
            resources.ApplyResources(this.lbl_Filter, "lbl_Filter");
            this.lbl_Filter.Name = "lbl_Filter";
            // 
            // sensorPictureBox
            // 
            this.sensorPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.sensorPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            resources.ApplyResources(this.sensorPictureBox, "sensorPictureBox");
            this.sensorPictureBox.Name = "sensorPictureBox";
            // 
            // cmdSave
            // 
            resources.ApplyResources(this.cmdSave, "cmdSave");
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.cmdCopySettings);
            this.panelBottom.Controls.Add(this.cmdPasteSettings);
            this.panelBottom.Controls.Add(this.cmdSave);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // cmdCopySettings
            // 
            resources.ApplyResources(this.cmdCopySettings, "cmdCopySettings");
            this.cmdCopySettings.Name = "cmdCopySettings";
            this.cmdCopySettings.Click += new System.EventHandler(this.cmdCopySettings_Click);
            // 
            // cmdPasteSettings
            // 
            resources.ApplyResources(this.cmdPasteSettings, "cmdPasteSettings");
            this.cmdPasteSettings.Name = "cmdPasteSettings";
            this.cmdPasteSettings.Click += new System.EventHandler(this.cmdPasteSettings_Click);
            // 
            // panelInterval
            // 
            this.panelInterval.Controls.Add(this.label2);
            this.panelInterval.Controls.Add(this.cmbIntervelType);
            this.panelInterval.Controls.Add(this.txtInterval);
            resources.ApplyResources(this.panelInterval, "panelInterval");
            this.panelInterval.Name = "panelInterval";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbIntervelType
            // 
            this.cmbIntervelType.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.cmbIntervelType.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)20;
            this.cmbIntervelType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.cmbIntervelType, "cmbIntervelType");
            this.cmbIntervelType.Name = "cmbIntervelType";
            this.cmbIntervelType.ValueChanged += new System.EventHandler(this.cmbIntervelType_ValueChanged);
            // 
            // txtInterval
            // 
            resources.ApplyResources(this.txtInterval, "txtInterval");
            this.txtInterval.MaxValue = 9999;
            this.txtInterval.MinValue = 0;
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Nullable = true;
            this.txtInterval.PromptChar = ' ';
            this.txtInterval.Value = null;
            this.txtInterval.ValueChanged += new System.EventHandler(this.txtInterval_ValueChanged);
            // 
            // panelAcquisitionTime
            // 
            this.panelAcquisitionTime.Controls.Add(this.OpenEndBtn);
            this.panelAcquisitionTime.Controls.Add(this.dateTimePicker);
            this.panelAcquisitionTime.Controls.Add(this.labelTimeRMS);
            this.panelAcquisitionTime.Controls.Add(this.txtTimeRMS);
            resources.ApplyResources(this.panelAcquisitionTime, "panelAcquisitionTime");
            this.panelAcquisitionTime.Name = "panelAcquisitionTime";
            // 
            // OpenEndBtn
            // 
            resources.ApplyResources(this.OpenEndBtn, "OpenEndBtn");
            this.OpenEndBtn.Name = "OpenEndBtn";
            this.OpenEndBtn.UseVisualStyleBackColor = true;
            this.OpenEndBtn.CheckedChanged += new System.EventHandler(this.OpenEndBtn_CheckedChanged);
            // 
            // dateTimePicker
            // 
            resources.ApplyResources(this.dateTimePicker, "dateTimePicker");
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.ShowUpDown = true;
            this.dateTimePicker.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // labelTimeRMS
            // 
            resources.ApplyResources(this.labelTimeRMS, "labelTimeRMS");
            this.labelTimeRMS.Name = "labelTimeRMS";
            // 
            // txtTimeRMS
            // 
            resources.ApplyResources(this.txtTimeRMS, "txtTimeRMS");
            this.txtTimeRMS.MaxValue = 9999;
            this.txtTimeRMS.MinValue = 0;
            this.txtTimeRMS.Name = "txtTimeRMS";
            this.txtTimeRMS.PromptChar = ' ';
            // 
            // panelEmissivity
            // 
            this.panelEmissivity.Controls.Add(this.labelEmissivity);
            this.panelEmissivity.Controls.Add(this.txtEmissivity);
            resources.ApplyResources(this.panelEmissivity, "panelEmissivity");
            this.panelEmissivity.Name = "panelEmissivity";
            // 
            // labelEmissivity
            // 
            resources.ApplyResources(this.labelEmissivity, "labelEmissivity");
            this.labelEmissivity.Name = "labelEmissivity";
            // 
            // txtEmissivity
            // 
            resources.ApplyResources(this.txtEmissivity, "txtEmissivity");
            this.txtEmissivity.MaxValue = 1;
            this.txtEmissivity.MinValue = 0;
            this.txtEmissivity.Name = "txtEmissivity";
            this.txtEmissivity.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtEmissivity.PromptChar = ' ';
            this.txtEmissivity.Value = 1D;
            // 
            // panelBearing
            // 
            this.panelBearing.Controls.Add(this.BearingFaultFreqLbl);
            this.panelBearing.Controls.Add(this.label23);
            this.panelBearing.Controls.Add(this.txtBearingRotatingSpeed2);
            this.panelBearing.Controls.Add(this.label22);
            this.panelBearing.Controls.Add(this.BearingFaultFreqTxt);
            this.panelBearing.Controls.Add(this.label19);
            resources.ApplyResources(this.panelBearing, "panelBearing");
            this.panelBearing.Name = "panelBearing";
            // 
            // BearingFaultFreqLbl
            // 
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.BearingFaultFreqLbl.Appearance = appearance14;
            this.BearingFaultFreqLbl.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
            this.BearingFaultFreqLbl.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.BearingFaultFreqLbl, "BearingFaultFreqLbl");
            this.BearingFaultFreqLbl.Name = "BearingFaultFreqLbl";
            this.BearingFaultFreqLbl.WrapText = false;
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // txtBearingRotatingSpeed2
            // 
            appearance15.Image = global::UltraWave_Suite.Properties.Resources.delete_2_32;
            editorButton1.Appearance = appearance15;
            this.txtBearingRotatingSpeed2.ButtonsRight.Add(editorButton1);
            this.txtBearingRotatingSpeed2.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)25;
            resources.ApplyResources(this.txtBearingRotatingSpeed2, "txtBearingRotatingSpeed2");
            this.txtBearingRotatingSpeed2.MaskInput = "{LOC}nnnnn.nn";
            this.txtBearingRotatingSpeed2.MaxValue = 100000;
            this.txtBearingRotatingSpeed2.MinValue = 0;
            this.txtBearingRotatingSpeed2.Name = "txtBearingRotatingSpeed2";
            this.txtBearingRotatingSpeed2.Nullable = true;
            this.txtBearingRotatingSpeed2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtBearingRotatingSpeed2.PromptChar = ' ';
            this.txtBearingRotatingSpeed2.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.txtBearingRotatingSpeed2_BeforeEnterEditMode);
            this.txtBearingRotatingSpeed2.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtBearingRotatingSpeed2_EditorButtonClick);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // BearingFaultFreqTxt
            // 
            resources.ApplyResources(this.BearingFaultFreqTxt, "BearingFaultFreqTxt");
            this.BearingFaultFreqTxt.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.Image = global::UltraWave_Suite.Properties.Resources.gear;
            editorButton2.Appearance = appearance16;
            editorButton2.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)25;
            editorButton2.Tag = ((short)(1));
            this.BearingFaultFreqTxt.ButtonsLeft.Add(editorButton2);
            appearance17.Image = global::UltraWave_Suite.Properties.Resources.delete_2_32;
            editorButton3.Appearance = appearance17;
            editorButton3.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)25;
            editorButton3.Tag = ((short)(2));
            this.BearingFaultFreqTxt.ButtonsRight.Add(editorButton3);
            this.BearingFaultFreqTxt.Name = "BearingFaultFreqTxt";
            this.BearingFaultFreqTxt.ValueChanged += new System.EventHandler(this.BearingFaultFreqTxt_ValueChanged);
            this.BearingFaultFreqTxt.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.BearingFaultFreqTxt_EditorButtonClick);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ucLubeCategory
            // 
            resources.ApplyResources(this.ucLubeCategory, "ucLubeCategory");
            this.ucLubeCategory.FaultFrequenceyBearing = null;
            this.ucLubeCategory.Name = "ucLubeCategory";
            // 
            // frmCategory340
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucLubeCategory);
            this.Controls.Add(this.panelBearing);
            this.Controls.Add(this.panelInterval);
            this.Controls.Add(this.panelAcquisitionTime);
            this.Controls.Add(this.panelEmissivity);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.PanelSettings);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCategory340";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCategory_FormClosing);
            this.Load += new System.EventHandler(this.frmCategory_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCategory_KeyDown);
            this.PanelSettings.ResumeLayout(false);
            this.PanelSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoryName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSamplerateList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSensorList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucFilterList)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelInterval.ResumeLayout(false);
            this.panelInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIntervelType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterval)).EndInit();
            this.panelAcquisitionTime.ResumeLayout(false);
            this.panelAcquisitionTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeRMS)).EndInit();
            this.panelEmissivity.ResumeLayout(false);
            this.panelEmissivity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmissivity)).EndInit();
            this.panelBearing.ResumeLayout(false);
            this.panelBearing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBearingRotatingSpeed2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BearingFaultFreqTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
