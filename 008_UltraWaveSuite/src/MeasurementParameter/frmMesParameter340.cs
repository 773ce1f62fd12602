/*
 * Loads the stored measurement parameter into a three-tab dialog, lets the user change it, and
 * saves it back. On Load the node's category is fetched, LoadInitialData fills the event combo and
 * the sensor list, and LoadParameterData then checks items according to the stored parameter; this
 * order matters because items can only be checked once they exist. Load then picks the column
 * radio button that matches the category's sensor group, unchecks and hides some columns, and
 * replaces the column captions with translated text. The radio handlers decide which of the five
 * column lists is visible. Apply reads every control into a new MeasurementParameter, saves it
 * through _ParaManager, and on success sets CurrentStatus to Completted and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinListView;
using UltraWave_Suite.Base_Classes;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDock;
using static UltraWave_Suite.Base_Classes.BLShared;
using UltraWave_Suite.Event;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.MeasurementParameter
{
    public partial class frmMesParameter340 : Form
    {
        /// <summary>
        /// Stays UIStatus.None unless Apply saves successfully, so a caller that reads
        /// CurrentStatus after the dialog closes can tell a save from a cancel.
        /// </summary>
        UIStatus _CurrentStatus;
        /// <summary>
        /// Form-specific strings: the "AlarmLevel" column caption and the two strings shown when no
        /// event is chosen.
        /// </summary>
        ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.MeasurementParameter.MesParaStrings", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Shared by LoadParameterData, which reads the stored parameter, and Apply, which writes
        /// the new one.
        /// </summary>
        MesParaBusinessLogic _ParaManager = new MesParaBusinessLogic();
        /// <summary>
        /// Filled in Load from _CategoryID. When RetrieveCategory returns null, Load picks no radio
        /// button and the designer's default (radUS checked) stays.
        /// </summary>
        MeasurementNode _Category;
        int _CategoryID;

        public UIStatus CurrentStatus
        {
            get { return _CurrentStatus; }
        }
        
        /// <summary>
        /// Only stores the node id. No data is read until the Load event runs.
        /// </summary>
        public frmMesParameter340(int _NodeID)
        {
            _CurrentStatus = UIStatus.None;
            InitializeComponent();
            
            _CategoryID = _NodeID;           
           
        }

        /// <summary>
        /// The setup steps run in a fixed order. Data loading comes first. The radio choice comes
        /// next, and its CheckedChanged handlers show the matching list. The forced unchecking
        /// comes after LoadParameterData so that it overrides any stored selection. The caption
        /// translation comes last.
        /// </summary>
        private void frmMesParameter340_Load(object sender, EventArgs e)
        {            
            Icon = Properties.Resources.SDTIcon;

            // Both date editors get the PC culture before their values are reset or set from the
            // stored parameter.
            dtpFromDate.FormatProvider = BLShared.PCCulture;
            dtpToDate.FormatProvider = BLShared.PCCulture;

            // Replaces the fixed design-time date. LoadParameterData overwrites it only when the
            // stored limit type is Date_Range.
            dtpFromDate.ResetDateTime();
            dtpToDate.ResetDateTime();
            
            NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
            _Category = _NodeManager.RetrieveCategory(Convert.ToInt32(_CategoryID));
            LoadInitialData();
            LoadParameterData();

            if (_Category != null)
            {
                // Maps the category's sensor group to one column list: Accelerometer_Extended to
                // vibration, Ultrasound_Extended to lube or ultrasound, RPM to RPM, Tempreture to
                // temperature. Any other group falls back to ultrasound.
                switch (_Category.CategoryDetail.CategorySensor.SensorGroupType)
                {                                            
                    case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                        radVibration.Checked = true;
                        break;
                    case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                        // An ultrasound category with IsLubeSense set shows the lube column list
                        // instead of the plain ultrasound list.
                        if (_Category.IsLubeSense)
                        {
                            radLube.Checked = true;
                        }
                        else
                        {
                            radUS.Checked = true;
                        }
                        break;
                    case SensorBusinessLogic.SensorGroups.RPM:
                        radRPM.Checked = true;
                        break;
                    case SensorBusinessLogic.SensorGroups.Tempreture:
                        radTemperature.Checked = true;
                        break;
                    default:
                        radUS.Checked = true;
                        break;
                }
            }
           
            // These five items are unchecked even when the stored parameter had them checked or
            // was All. Because Apply saves only checked keys, they drop out of the next saved
            // selection.
            uvlDynamicUSColumns.Items["ResonantFrequency"].CheckState = CheckState.Unchecked;
            uvlDynamicUSColumns.Items["MixerFrequency"].CheckState = CheckState.Unchecked;
            uvlDynamicUSColumns.Items["SensorLCDateTime"].CheckState = CheckState.Unchecked;
            uvlDynamicUSColumns.Items["InstrumentLCDateTime"].CheckState = CheckState.Unchecked;
            uvlDynamicUSColumns.Items["Sensitivity"].CheckState = CheckState.Unchecked;

            /* Blocking unwanted columns from view list [20150819] */
            uvlDynamicUSColumns.Items["ResonantFrequency"].Visible = false;
            // A hidden item cannot be checked by the user, so together with the unchecking above
            // it stays out of every saved ultrasound column list.
            uvlDynamicUSColumns.Items["MixerFrequency"].Visible = false;
            uvlDynamicUSColumns.Items["SensorLCDateTime"].Visible = false;
            uvlDynamicUSColumns.Items["InstrumentLCDateTime"].Visible = false;
            uvlDynamicUSColumns.Items["Sensitivity"].Visible = false;

            // The lube list gets the same five items unchecked and hidden as the ultrasound list.
            uvlDynamicLubeColmuns.Items["ResonantFrequency"].CheckState = CheckState.Unchecked;
            uvlDynamicLubeColmuns.Items["MixerFrequency"].CheckState = CheckState.Unchecked;
            uvlDynamicLubeColmuns.Items["SensorLCDateTime"].CheckState = CheckState.Unchecked;
            uvlDynamicLubeColmuns.Items["InstrumentLCDateTime"].CheckState = CheckState.Unchecked;
            uvlDynamicLubeColmuns.Items["Sensitivity"].CheckState = CheckState.Unchecked;

            /* Blocking unwanted columns from view list [20150819] */
            uvlDynamicLubeColmuns.Items["ResonantFrequency"].Visible = false;
            uvlDynamicLubeColmuns.Items["MixerFrequency"].Visible = false;
            uvlDynamicLubeColmuns.Items["SensorLCDateTime"].Visible = false;
            uvlDynamicLubeColmuns.Items["InstrumentLCDateTime"].Visible = false;
            uvlDynamicLubeColmuns.Items["Sensitivity"].Visible = false;


            // The vibration list gets the same five items unchecked and hidden as the ultrasound
            // list.
            uvlDynamicVibrationColumns.Items["ResonantFrequency"].CheckState = CheckState.Unchecked;
            uvlDynamicVibrationColumns.Items["MixerFrequency"].CheckState = CheckState.Unchecked;
            uvlDynamicVibrationColumns.Items["SensorLCDateTime"].CheckState = CheckState.Unchecked;
            uvlDynamicVibrationColumns.Items["InstrumentLCDateTime"].CheckState = CheckState.Unchecked;
            uvlDynamicVibrationColumns.Items["Sensitivity"].CheckState = CheckState.Unchecked;

            /* Blocking unwanted columns from view list [20150819] */
            uvlDynamicVibrationColumns.Items["ResonantFrequency"].Visible = false;
            uvlDynamicVibrationColumns.Items["MixerFrequency"].Visible = false;
            uvlDynamicVibrationColumns.Items["SensorLCDateTime"].Visible = false;
            uvlDynamicVibrationColumns.Items["InstrumentLCDateTime"].Visible = false;
            uvlDynamicVibrationColumns.Items["Sensitivity"].Visible = false;

            // The temperature and RPM lists contain no frequency or sensitivity items, so only the
            // two LC date-time items are unchecked and hidden there.
            uvlTemperatureColumns.Items["SensorLCDateTime"].CheckState = CheckState.Unchecked;
            uvlTemperatureColumns.Items["InstrumentLCDateTime"].CheckState = CheckState.Unchecked;

            /* Blocking unwanted columns from view list [20150819] */
            uvlTemperatureColumns.Items["SensorLCDateTime"].Visible = false;
            uvlTemperatureColumns.Items["InstrumentLCDateTime"].Visible = false;

            uvlRPMColumns.Items["SensorLCDateTime"].CheckState = CheckState.Unchecked;
            uvlRPMColumns.Items["InstrumentLCDateTime"].CheckState = CheckState.Unchecked;

            /* Blocking unwanted columns from view list [20150819] */
            uvlRPMColumns.Items["SensorLCDateTime"].Visible = false;
            uvlRPMColumns.Items["InstrumentLCDateTime"].Visible = false;

            // The second argument becomes part of the resource key. Each list uses its own name,
            // so the same item key (for example SoftID) can have a different caption in each list.
            TranslateListViewCaptions(uvlDynamicUSColumns.Items, "ExtMeasureViewList");
            TranslateListViewCaptions(uvlDynamicLubeColmuns.Items, "LubeExtendMeasureViewList");
            TranslateListViewCaptions(uvlDynamicVibrationColumns.Items, "AcceleroDynamicMeasureViewList");
            TranslateListViewCaptions(uvlTemperatureColumns.Items, "TemperatureFullViewList");
            TranslateListViewCaptions(uvlRPMColumns.Items, "RPMFullViewList");
        }

        /// <summary>
        /// Fills the two data-driven controls that LoadParameterData later selects in: the events
        /// combo and the sensor list.
        /// </summary>
        private void LoadInitialData()
        {
            EventBusinessLogic _EventMgr = new EventBusinessLogic();
            List<Event.Event> _Events = _EventMgr.RetrieveAllEvents();
            // The designer binds the combo with ValueMember EventID and DisplayMember
            // EventDescription, so ucEvents.Value holds an event id.
            ucEvents.DataSource = _Events;
            
            #region RetreiveSensors
                     
            SensorBusinessLogic _SensorMgr = new SensorBusinessLogic();
            List<Sensor.Sensor> _Sensors = _SensorMgr.RetrieveAllSensors();
            // Clears the list first, so calling this again does not append a second copy of the
            // sensors.
            uvlSensors.Items.Clear();
            for (int i = 0; i < _Sensors.Count; i++)
            {
                // Only sensors that SensorsParameters340BusinessLogic reports as active for their
                // HardID get an item.
                if (SensorsParameters340BusinessLogic.SensorIsActive(_Sensors[i].HardID))//Display - Activated
                {
                    // Items are keyed by HardID, so several sensors that share a hard id produce
                    // one item, named after the first of them. LoadParameterData and Apply
                    // translate between this hard id and the stored soft ids.
                    if (!uvlSensors.Items.Exists(_Sensors[i].HardID))
                    {
                        UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups _Group = _Sensors[i].SensorGroupType;
                        UltraListViewItem _NewItem = new UltraListViewItem();
                        _NewItem.Key = _Sensors[i].HardID;
                        _NewItem.Value = _Sensors[i].SensorName;
                        // Accelerometer_Extended sensors show the fixed text "Acc" instead of
                        // their sensor name.
                        if (_Group == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                            _NewItem.Value = "Acc";                        
                                                              
                        // Records whether the sensor is extended. The tag is set here but not read
                        // anywhere in this form.
                        _NewItem.Tag = _Sensors[i].IsExtended == true ? "Dynamic" : "Static";
                        uvlSensors.Items.Add(_NewItem);
                    }
                }
            }
            #endregion            
        }
      
        /// <summary>
        /// Copies the stored parameter onto the controls. If nothing is stored (null), every
        /// control keeps the default it got from the designer or from Load.
        /// </summary>
        private void LoadParameterData()
        {
            MeasurementParameter _Param = _ParaManager.RetrieveMeasurementParameter();
            if (_Param != null)
            {
                // The option indices 0–3 must match the indices Apply switches on. Reordering
                // uoptMesOptions items would swap the meaning of stored limits.
                switch (_Param.MeasureLimitType)
                {
                    case MesParaBusinessLogic.MeasurementLimits.All:
                        uoptMesOptions.CheckedIndex = 0;
                        break;
                    case MesParaBusinessLogic.MeasurementLimits.Most_Recent:
                        uoptMesOptions.CheckedIndex = 1;
                        // For Most_Recent, MeasureLimit holds the count as text. Convert.ToInt32
                        // throws if that text is not an integer.
                        txtMostRecent.Value = Convert.ToInt32(_Param.MeasureLimit);
                        break;
                    case MesParaBusinessLogic.MeasurementLimits.Date_Range:
                        uoptMesOptions.CheckedIndex = 2;
                        // For a date range the editors are filled from FromDate and ToDate, not
                        // from MeasureLimit.
                        dtpFromDate.Value = _Param.FromDate;
                        dtpToDate.Value = _Param.ToDate;
                        break;
                    case MesParaBusinessLogic.MeasurementLimits.From_Event:
                        uoptMesOptions.CheckedIndex = 3;
                        // For From_Event, MeasureLimit holds the event id as text, which is
                        // matched against the combo's EventID ValueMember.
                        ucEvents.Value = Convert.ToInt32(_Param.MeasureLimit);
                        break;
                }

                #region Variable Columns
                // Each column list follows the same rule. All checks every item. Selected checks
                // only the stored keys that exist in the list, so unknown keys are ignored. Any
                // other limit type leaves the items as they are.
                if (_Param.RPMColumnLimitType == MesParaBusinessLogic.ColumnLimits.All)
                {
                    for (int _MasterCounter = 0; _MasterCounter < uvlRPMColumns.Items.Count; _MasterCounter++)
                    {
                        uvlRPMColumns.Items[_MasterCounter].CheckState = CheckState.Checked;
                    }
                }
                else if (_Param.RPMColumnLimitType == MesParaBusinessLogic.ColumnLimits.Selected)
                {
                    for (int _ParamCounter = 0; _ParamCounter < _Param.RPMColumnLimit.Count; _ParamCounter++)
                    {
                        if (uvlRPMColumns.Items.Exists(_Param.RPMColumnLimit[_ParamCounter]))
                        {
                            // IndexOf is called with the key string, so the stored key is mapped
                            // to the item's position.
                            uvlRPMColumns.Items[uvlRPMColumns.Items.IndexOf(_Param.RPMColumnLimit[_ParamCounter])].CheckState = CheckState.Checked;
                        }
                    }
                }

                if (_Param.TemperatureColumnLimitType == MesParaBusinessLogic.ColumnLimits.All)
                {
                    for (int _MasterCounter = 0; _MasterCounter < uvlTemperatureColumns.Items.Count; _MasterCounter++)
                    {
                        uvlTemperatureColumns.Items[_MasterCounter].CheckState = CheckState.Checked;
                    }
                }
                else if (_Param.TemperatureColumnLimitType == MesParaBusinessLogic.ColumnLimits.Selected)
                {
                    for (int _ParamCounter = 0; _ParamCounter < _Param.TemperatureColumnLimit.Count; _ParamCounter++)
                    {
                        if (uvlTemperatureColumns.Items.Exists(_Param.TemperatureColumnLimit[_ParamCounter]))
                        {
                            uvlTemperatureColumns.Items[uvlTemperatureColumns.Items.IndexOf(_Param.TemperatureColumnLimit[_ParamCounter])].CheckState = CheckState.Checked;
                        }
                    }
                }

                if (_Param.DynamicUSColumnLimitType == MesParaBusinessLogic.ColumnLimits.All)
                {
                    for (int _MasterCounter = 0; _MasterCounter < uvlDynamicUSColumns.Items.Count; _MasterCounter++)
                    {
                        uvlDynamicUSColumns.Items[_MasterCounter].CheckState = CheckState.Checked;
                    }
                }
                else if (_Param.DynamicUSColumnLimitType == MesParaBusinessLogic.ColumnLimits.Selected)
                {
                    for (int _ParamCounter = 0; _ParamCounter < _Param.DynamicUSColumnLimit.Count; _ParamCounter++)
                    {
                        if (uvlDynamicUSColumns.Items.Exists(_Param.DynamicUSColumnLimit[_ParamCounter]))
                        {
                            uvlDynamicUSColumns.Items[uvlDynamicUSColumns.Items.IndexOf(_Param.DynamicUSColumnLimit[_ParamCounter])].CheckState = CheckState.Checked;
                        }
                    }
                }


                if (_Param.LubeColumnLimitType == MesParaBusinessLogic.ColumnLimits.All)
                {
                    for (int _MasterCounter = 0; _MasterCounter < uvlDynamicLubeColmuns.Items.Count; _MasterCounter++)
                    {
                        uvlDynamicLubeColmuns.Items[_MasterCounter].CheckState = CheckState.Checked;
                    }
                }
                else if (_Param.LubeColumnLimitType == MesParaBusinessLogic.ColumnLimits.Selected)
                {
                    for (int _ParamCounter = 0; _ParamCounter < _Param.LubeColumnLimit.Count; _ParamCounter++)
                    {
                        if (uvlDynamicLubeColmuns.Items.Exists(_Param.LubeColumnLimit[_ParamCounter]))
                        {
                            uvlDynamicLubeColmuns.Items[uvlDynamicLubeColmuns.Items.IndexOf(_Param.LubeColumnLimit[_ParamCounter])].CheckState = CheckState.Checked;
                        }
                    }
                }

                if (_Param.DynamicVibrationColumnLimitType == MesParaBusinessLogic.ColumnLimits.All)
                {
                    for (int _MasterCounter = 0; _MasterCounter < uvlDynamicVibrationColumns.Items.Count; _MasterCounter++)
                    {
                        uvlDynamicVibrationColumns.Items[_MasterCounter].CheckState = CheckState.Checked;
                    }
                }
                else if (_Param.DynamicVibrationColumnLimitType == MesParaBusinessLogic.ColumnLimits.Selected)
                {
                    for (int _ParamCounter = 0; _ParamCounter < _Param.DynamicVibrationColumnLimit.Count; _ParamCounter++)
                    {
                        if (uvlDynamicVibrationColumns.Items.Exists(_Param.DynamicVibrationColumnLimit[_ParamCounter]))
                        {
                            uvlDynamicVibrationColumns.Items[uvlDynamicVibrationColumns.Items.IndexOf(_Param.DynamicVibrationColumnLimit[_ParamCounter])].CheckState = CheckState.Checked;
                        }
                    }
                }

                #endregion

                #region SensorLimit
                // The stored sensor limit holds soft ids, while the items are keyed by hard id.
                // Each soft id is converted back to its hard id, so several soft ids of one sensor
                // all check the same item.
                if (_Param.SensorLimitType == MesParaBusinessLogic.SensorLimits.All)
                {
                    for (int _MasterCounter = 0; _MasterCounter < uvlSensors.Items.Count; _MasterCounter++)
                    {
                        uvlSensors.Items[_MasterCounter].CheckState = CheckState.Checked;
                    }
                }
                else if (_Param.SensorLimitType == MesParaBusinessLogic.SensorLimits.Selected)
                {
                    for (int _ParamCounter = 0; _ParamCounter < _Param.SensorLimit.Count; _ParamCounter++)
                    {
                        string _HardID = SensorsParameters340BusinessLogic.GetSensorHardId340(_Param.SensorLimit[_ParamCounter]);

                        if (uvlSensors.Items.Exists(_HardID))
                        {
                            uvlSensors.Items[uvlSensors.Items.IndexOf(_HardID)].CheckState = CheckState.Checked;
                        }
                    }
                }
                #endregion
            }
        }
      
        /// <summary>
        /// CheckedChanged fires on both check and uncheck. Setting the other buttons to false runs
        /// their handlers, which hide their own lists, so the list of the checked button ends up
        /// visible.
        /// </summary>
        private void radRPM_CheckedChanged(object sender, EventArgs e)
        {
            if(radRPM.Checked == true)
            {
                radUS.Checked = false;
                radTemperature.Checked = false;                
                radVibration.Checked = false;                

                uvlRPMColumns.Visible = true;
            }
            else
            {
                uvlRPMColumns.Visible = false;
            }
        }

        /// <summary>
        /// Same pattern as the RPM handler, for the temperature list.
        /// </summary>
        private void radTemperature_CheckedChanged(object sender, EventArgs e)
        {
            if (radTemperature.Checked == true)
            {
                radRPM.Checked = false;
                radUS.Checked = false;                
                radVibration.Checked = false;                

                uvlTemperatureColumns.Visible = true;
            }
            else
            {
                uvlTemperatureColumns.Visible = false;
            }
        }
       
        /// <summary>
        /// Same pattern as the RPM handler, for the ultrasound list.
        /// </summary>
        private void radDynamicUS_CheckedChanged(object sender, EventArgs e)
        {
            if (radUS.Checked == true)
            {
                radRPM.Checked = false;
                radTemperature.Checked = false;                
                radVibration.Checked = false;

                uvlDynamicUSColumns.Visible = true;
            }
            else
            {
                uvlDynamicUSColumns.Visible = false;
            }
        }

        /// <summary>
        /// Same pattern as the RPM handler, for the vibration list.
        /// </summary>
        private void radDynamicVib_CheckedChanged(object sender, EventArgs e)
        {
            if (radVibration.Checked == true)
            {
                radRPM.Checked = false;
                radUS.Checked = false;
                radTemperature.Checked = false;

                uvlDynamicVibrationColumns.Visible = true;
            }
            else
            {
                uvlDynamicVibrationColumns.Visible = false;
            }
        }

        /// <summary>
        /// Same pattern as the RPM handler, for the lube list. This is the one handler that also
        /// unchecks radUS.
        /// </summary>
        private void radLube_CheckedChanged(object sender, EventArgs e)
        {
            if (radLube.Checked == true)
            {
                radRPM.Checked = false;
                radTemperature.Checked = false;
                radVibration.Checked = false;
                radUS.Checked = false;

                uvlDynamicLubeColmuns.Visible = true;
            }
            else
            {
                uvlDynamicLubeColmuns.Visible = false;
            }
        }
        
        /// <summary>
        /// Replaces each item's display Value with a localized caption and leaves Key unchanged,
        /// because Key is what Apply saves. For example, band "RPMFullViewList" and key "SoftID"
        /// give the resource name "ugMeasurementList_ColHdr_RPMFullViewList_SoftID". If a name is
        /// missing, ResourceManager.GetString returns null and the caption becomes null.
        /// </summary>
        private void TranslateListViewCaptions(UltraListViewItemsCollection collection, string bandName)
        {
            // A new manager over the main string table is created on every call. Only AlarmIcon
            // items use the form's own _ResManager.
            ResourceManager _MainResManager = new ResourceManager("UltraWave_Suite.MainStrings", Assembly.GetExecutingAssembly());

            foreach (UltraListViewItem _Item in collection)
            {
                // The AlarmIcon caption comes from the form's "AlarmLevel" string rather than from
                // the main table, whatever list the item is in.
                if (_Item.Key == "AlarmIcon")
                {
                    _Item.Value = _ResManager.GetString("AlarmLevel", BLShared.CurrentUICulture);
                }
                else
                {
                    _Item.Value = _MainResManager.GetString("ugMeasurementList_ColHdr_" + bandName + "_" + _Item.Key, BLShared.CurrentUICulture);
                }
            }
        }


        /// <summary>
        /// Saves the Parameters.
        /// </summary>
        private void Apply()
        {
            // Starts from a fresh MeasurementParameter, so any field not set below keeps that
            // type's default value when saved.
            MeasurementParameter _Parameter = new MeasurementParameter();
            // CheckedIndex is -1 when no option is selected, and that case is saved as All, the
            // same as index 0.
            switch (uoptMesOptions.CheckedIndex)
            {
                //All
                case -1:
                case 0:
                    _Parameter.MeasureLimitType = MesParaBusinessLogic.MeasurementLimits.All;
                    break;
                //Most Recente x
                case 1:
                    _Parameter.MeasureLimitType = MesParaBusinessLogic.MeasurementLimits.Most_Recent;
                    // The numeric editor's value is stored as text. LoadParameterData converts it
                    // back with Convert.ToInt32.
                    _Parameter.MeasureLimit = txtMostRecent.Value.ToString();
                    break;
                //Date Range
                case 2:
                    _Parameter.MeasureLimitType = MesParaBusinessLogic.MeasurementLimits.Date_Range;
                    // Both dates are written with the default DateTime.ToString format of the
                    // current culture and joined by a comma, for example "from,to".
                    _Parameter.MeasureLimit = dtpFromDate.Value.ToString() + "," + dtpToDate.Value.ToString();
                    break;
                //From event
                case 3:
                    {
                        // Choosing From_Event without an event shows an information message and
                        // returns before anything is saved, so the form stays open and
                        // CurrentStatus is unchanged.
                        if (ucEvents.Value == null)
                        {
                            MessageBox.Show(_ResManager.GetString("String1", BLShared.CurrentUICulture), _ResManager.GetString("String2", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        _Parameter.MeasureLimitType = MesParaBusinessLogic.MeasurementLimits.From_Event;
                        _Parameter.MeasureLimit = ucEvents.Value.ToString();
                        break;
                    }                               
            }
            #region Variable Columns
            // Each list collects the keys of its checked items in display order, not in the order
            // they were clicked.
            List<string> _RPMColumnLimit = new List<string>();
            List<string> _TemperatureColumnLimit = new List<string>();
            List<string> _DynamicUSColumnLimit = new List<string>();
            List<string> _DynamicLubeColumnLimit = new List<string>();
            List<string> _DynamicVibColumnLimit = new List<string>();

            for (int _MasterCounter = 0; _MasterCounter < uvlRPMColumns.Items.Count; _MasterCounter++)
            {
                if (uvlRPMColumns.Items[_MasterCounter].CheckState == CheckState.Checked)
                {
                    _RPMColumnLimit.Add(uvlRPMColumns.Items[_MasterCounter].Key);
                }
            }

            for (int _MasterCounter = 0; _MasterCounter < uvlTemperatureColumns.Items.Count; _MasterCounter++)
            {
                if (uvlTemperatureColumns.Items[_MasterCounter].CheckState == CheckState.Checked)
                {
                    _TemperatureColumnLimit.Add(uvlTemperatureColumns.Items[_MasterCounter].Key);
                }
            }

            for (int _MasterCounter = 0; _MasterCounter < uvlDynamicUSColumns.Items.Count; _MasterCounter++)
            {
                if (uvlDynamicUSColumns.Items[_MasterCounter].CheckState == CheckState.Checked)
                {
                    _DynamicUSColumnLimit.Add(uvlDynamicUSColumns.Items[_MasterCounter].Key);
                }
            }

            for (int _MasterCounter = 0; _MasterCounter < uvlDynamicLubeColmuns.Items.Count; _MasterCounter++)
            {
                if (uvlDynamicLubeColmuns.Items[_MasterCounter].CheckState == CheckState.Checked)
                {
                    _DynamicLubeColumnLimit.Add(uvlDynamicLubeColmuns.Items[_MasterCounter].Key);
                }
            }

            for (int _MasterCounter = 0; _MasterCounter < uvlDynamicVibrationColumns.Items.Count; _MasterCounter++)
            {
                if (uvlDynamicVibrationColumns.Items[_MasterCounter].CheckState == CheckState.Checked)
                {
                    _DynamicVibColumnLimit.Add(uvlDynamicVibrationColumns.Items[_MasterCounter].Key);
                }
            }

            // The lube, static humidity and MFL limits start as Selected with an empty list. The
            // lube limit is overwritten below only when some lube item is checked.
            _Parameter.LubeColumnLimitType = MesParaBusinessLogic.ColumnLimits.Selected;
            _Parameter.LubeColumnLimit = new List<string>();
            _Parameter.StaticHumidityColumnLimitType = MesParaBusinessLogic.ColumnLimits.Selected;
            _Parameter.StaticHumidityColumnLimit = new List<string>();


            // An empty selection is saved as All, so unchecking every column means every column is
            // shown. Checking only SoftID and Date in the RPM list saves Selected with ["SoftID",
            // "MeasurementDate"].
            if (_RPMColumnLimit.Count > 0)
            {
                _Parameter.RPMColumnLimitType = MesParaBusinessLogic.ColumnLimits.Selected;
                _Parameter.RPMColumnLimit = _RPMColumnLimit;
            }
            else
            {
                _Parameter.RPMColumnLimitType = MesParaBusinessLogic.ColumnLimits.All;
            }

            _Parameter.MFLColumnLimitType = MesParaBusinessLogic.ColumnLimits.Selected;
            _Parameter.MFLColumnLimit = new List<string>();

            if (_TemperatureColumnLimit.Count > 0)
            {
                _Parameter.TemperatureColumnLimitType = MesParaBusinessLogic.ColumnLimits.Selected;
                _Parameter.TemperatureColumnLimit = _TemperatureColumnLimit;
            }
            else
            {
                _Parameter.TemperatureColumnLimitType = MesParaBusinessLogic.ColumnLimits.All;
            }

            if (_DynamicUSColumnLimit.Count > 0)
            {
                _Parameter.DynamicUSColumnLimitType = MesParaBusinessLogic.ColumnLimits.Selected;
                _Parameter.DynamicUSColumnLimit = _DynamicUSColumnLimit;
            }
            else
            {
                _Parameter.DynamicUSColumnLimitType = MesParaBusinessLogic.ColumnLimits.All;
            }

            // With no lube item checked, the lube limit keeps the empty Selected value set above,
            // and StaticUSColumnLimitType is set to All instead.
            if (_DynamicLubeColumnLimit.Count > 0)
            {
                _Parameter.LubeColumnLimitType = MesParaBusinessLogic.ColumnLimits.Selected;
                _Parameter.LubeColumnLimit = _DynamicLubeColumnLimit;
            }
            else
            {
                _Parameter.StaticUSColumnLimitType = MesParaBusinessLogic.ColumnLimits.All;
            }

            if (_DynamicVibColumnLimit.Count > 0)
            {
                _Parameter.DynamicVibrationColumnLimitType = MesParaBusinessLogic.ColumnLimits.Selected;
                _Parameter.DynamicVibrationColumnLimit = _DynamicVibColumnLimit;
            }
            else
            {
                _Parameter.DynamicVibrationColumnLimitType = MesParaBusinessLogic.ColumnLimits.All;
            }
            #endregion

            #region SenorLimit

            // Each checked sensor item contributes every soft id that GetSensorSoftId340 returns
            // for its hard id, so one item can add more than one entry.
            List<string> _Sensors = new List<string>();

            for (int _MasterCounter = 0; _MasterCounter < uvlSensors.Items.Count; _MasterCounter++)
            {
                if (uvlSensors.Items[_MasterCounter].CheckState == CheckState.Checked)
                {
                    _Sensors.AddRange(SensorsParameters340BusinessLogic.GetSensorSoftId340(uvlSensors.Items[_MasterCounter].Key));
                }
            }

            // The number of soft ids is compared with the number of items. With 3 items and 2
            // checked that give one soft id each, 2 ≠ 3, so Selected is saved with those 2 ids.
            // With all 3 checked and one soft id each, 3 = 3, so All is saved. With nothing
            // checked, All is saved.
            if (_Sensors.Count > 0 && uvlSensors.Items.Count != _Sensors.Count)
            {
                _Parameter.SensorLimitType = MesParaBusinessLogic.SensorLimits.Selected;
                _Parameter.SensorLimit = _Sensors;
            }
            else
            {
                _Parameter.SensorLimitType = MesParaBusinessLogic.SensorLimits.All;
            }
            #endregion
            
            // Only a save that returns true marks the dialog completed and closes it. On false the
            // form stays open with its edits intact.
            if (_ParaManager.SaveMeasurementParameter(_Parameter))
            {
                _CurrentStatus = UIStatus.Completted;
                Close();
            }
        }        
        
        /// <summary>
        /// Any exception from Apply is rethrown as SDTException carrying the original message, the
        /// name "frmMesParameter" and the handler signature.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                Apply();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmMesParameter", "cmdSave_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Escape closes without saving, leaving CurrentStatus unchanged. Return runs the same
        /// Apply as the save button. Exceptions are wrapped the same way as in cmdSave_Click.
        /// </summary>
        private void frmMesParameter_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                    Close();
                else if (e.KeyCode == Keys.Return) { Apply(); }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmMesParameter", "frmMesParameter_KeyDown(object sender, KeyEventArgs e)");
            }
        }

      

    }
}
