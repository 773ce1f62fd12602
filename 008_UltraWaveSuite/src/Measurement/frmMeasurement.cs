/*
 * Drives a dialog that enters or edits one measurement; which fields, labels, units and locks it
 * shows depends on the sensor group of the category's sensor. frmMeasurement_Load looks up that
 * group, stores it in _MeasurementType, builds a MeasurementBusinessLogic for the category node
 * and lays out the form through ArrangeForm. In edit mode it then fills the form through
 * LoadMeasurement and the matching Load method. Edits set _CurrentStatus to ModifyInProgress
 * through the ValueChanged handlers, and NumericText_ValueChanged also recomputes the derived
 * ratio box. Saving picks a Create method by the same group, inserts or updates the record, and
 * refreshes the node's views and alarm level; a wave file chosen in cmdBrowse_Click fills the
 * extended fields and value boxes from its computed indicators.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Data;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Filters;
using UltraWave_Suite.Node;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Operator;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.TimeManagement;
using UltraWave_Suite.Properties;


namespace UltraWave_Suite.Measurement
{
    public partial class frmMeasurement : Form
    {
        #region Fields
        /// <summary>
        /// Looks up localized texts by key in the MeasurementStrings resource of this assembly.
        /// Every lookup in this class passes BLShared.CurrentUICulture, so titles, labels and
        /// message boxes follow that culture rather than the thread's.
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Measurement.MeasurementStrings",
                                                              System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Created in frmMeasurement_Load for the category node and the measurement type.
        /// LoadMeasurement, SaveMeasurement and UpdateMeasurement all call it, so none of them may
        /// run before Load.
        /// </summary>
        private MeasurementBusinessLogic _MeasurementManager;
        /// <summary>
        /// Sensor group of the category's sensor, set in frmMeasurement_Load. The title, layout,
        /// load, create and ratio code all switch on it; a group that a switch does not list falls
        /// to that switch's default, or to no action where there is none.
        /// </summary>
        private SensorBusinessLogic.SensorGroups _MeasurementType;
        /// <summary>
        /// Decides two things: whether Load stamps the current time or reads a stored record, and
        /// whether SaveChanges inserts or updates.
        /// </summary>
        private BLShared.UIModes _CurrentMode = BLShared.UIModes.NewEntry;
        /// <summary>
        /// Reported to the caller through CurrentStatus. It is ModifyInProgress after any edit and
        /// Completted only after a save or update that returned true; otherwise it stays None.
        /// frmMeasurement_FormClosing and cmdSave_Click both decide on it.
        /// </summary>
        private BLShared.UIStatus _CurrentStatus = BLShared.UIStatus.None;
        /// <summary>
        /// Tree node of the category being measured. Its NodeID keys the manager, the records and
        /// the refresh calls, and its CategoryDetail supplies the sensor, sample rate, mixer and
        /// filter settings.
        /// </summary>
        private MeasurementNode _Category;
        /// <summary>
        /// Stays empty for a new entry. Convert.ToInt32 on an empty nullable gives 0, so a lookup
        /// made without an ID asks for ID 0.
        /// </summary>
        private int? _MeasurementID = new int?();
        /// <summary>
        /// Taken from the category's sensor in the constructors. It supplies the name, SoftID and
        /// group that Load shows and uses, and it is the Sensor attached to each record the form
        /// builds.
        /// </summary>
        private Sensor.Sensor _CurrentSensor;
        /// <summary>
        /// Wave file attached to the measurement. A load of an extended record or cmdBrowse_Click
        /// sets it, cmdRemoveWaveFile_Click clears it, and the extended Create methods copy it into
        /// the record on save.
        /// </summary>
        private WaveFile _CurrentWaveFile;
        /// <summary>
        /// Operator written into every built record. Load first sets the operator with ID 1, and in
        /// edit mode the Load method replaces it with the stored record's operator.
        /// </summary>
        private Operator.Operator _CurrentOperator;

        /// <summary>
        /// Status of the record being edited. Any value other than ManuallyEntered makes Load lock
        /// the editors. SaveMeasurement and UpdateMeasurement copy it over the ManuallyEntered flag
        /// that each Create method sets.
        /// </summary>
        private MeasurementBusinessLogic.MeasurementStatusFlag _MeasurementStatus =
                                                                        MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered;
        #endregion


        #region Constructors

        /// <summary>
        /// Opens in NewEntry mode with neither category nor sensor set. frmMeasurement_Load reads
        /// both, so it needs one of the two constructors below.
        /// </summary>
        public frmMeasurement()
        {
            _CurrentMode = BLShared.UIModes.NewEntry;
            _CurrentStatus = BLShared.UIStatus.None;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Sets the mode and the category without a stored ID. The sensor is read from the category
        /// here, so category must not be null.
        /// </summary>
        public frmMeasurement(BLShared.UIModes CurrentMode, MeasurementNode category)
        {
            _CurrentMode = CurrentMode;
            _Category = category;
            _CurrentSensor = _Category.CategoryDetail.CategorySensor;
            _CurrentStatus = BLShared.UIStatus.None;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Used for editing: MeasurementID is the key that LoadMeasurement passes to
        /// RetrieveMeasurement and that UpdateMeasurement writes back into the record.
        /// </summary>
        public frmMeasurement(BLShared.UIModes CurrentMode, MeasurementNode category, int MeasurementID)
        {
            _CurrentMode = CurrentMode;
            _Category = category;
            _CurrentSensor = _Category.CategoryDetail.CategorySensor;
            _MeasurementID = MeasurementID;
            _CurrentStatus = BLShared.UIStatus.None;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Read by the opener after the dialog closes, to tell a completed save from a cancel or an
        /// unchanged close.
        /// </summary>
        public BLShared.UIStatus CurrentStatus
        {
            get
            {
                return _CurrentStatus;
            }
        }

        #region LocalMethods
        /// <summary>
        /// Builds the title from a mode part and a group part, both localized. For example,
        /// EditEntry with Acoustic_Basic gives the String2 text followed directly by the String5
        /// text, with no separator added here. A mode other than NewEntry or EditEntry leaves only
        /// the group part, and a group not in the second switch leaves only the mode part.
        /// </summary>
        private string GetFormText()
        {
            string NewMeasurement, DisplayMode;
            string FormTitle = string.Empty;

            switch (_CurrentMode)
            {
                case BLShared.UIModes.NewEntry:
                    NewMeasurement = _ResManager.GetString("String1", BLShared.CurrentUICulture);
                    FormTitle = NewMeasurement;
                    break;
                case BLShared.UIModes.EditEntry:
                    NewMeasurement = _ResManager.GetString("String2", BLShared.CurrentUICulture);
                    FormTitle = NewMeasurement;
                    break;
                default:
                    FormTitle = "";
                    break;
            }

            // Depends on _MeasurementType, which Load sets before it calls this method.
            switch (_MeasurementType)
            {
                case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                    DisplayMode = _ResManager.GetString("String3", BLShared.CurrentUICulture);
                    FormTitle += DisplayMode;
                    break;
                case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                    DisplayMode = _ResManager.GetString("String4", BLShared.CurrentUICulture);
                    FormTitle += DisplayMode;
                    break;
                case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                    DisplayMode = _ResManager.GetString("String5", BLShared.CurrentUICulture);
                    FormTitle += DisplayMode;
                    break;
                case SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                    DisplayMode = _ResManager.GetString("String6", BLShared.CurrentUICulture);
                    FormTitle += DisplayMode;
                    break;
                case SensorBusinessLogic.SensorGroups.RPM:
                    DisplayMode = _ResManager.GetString("String7", BLShared.CurrentUICulture);
                    FormTitle += DisplayMode;
                    break;
                case SensorBusinessLogic.SensorGroups.Tempreture:
                    DisplayMode = _ResManager.GetString("String8", BLShared.CurrentUICulture);
                    FormTitle += DisplayMode;
                    break;
                case SensorBusinessLogic.SensorGroups.MassFlow:
                    DisplayMode = _ResManager.GetString("String9", BLShared.CurrentUICulture);
                    FormTitle += DisplayMode;
                    break;
                case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                    DisplayMode = _ResManager.GetString("String24", BLShared.CurrentUICulture);
                    FormTitle += DisplayMode;
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                    DisplayMode = _ResManager.GetString("String25", BLShared.CurrentUICulture);
                    FormTitle += DisplayMode;
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                    DisplayMode = _ResManager.GetString("String26", BLShared.CurrentUICulture);
                    FormTitle += DisplayMode;
                    break;
            }

            return FormTitle;
        }

        /// <summary>
        /// The designer makes txtVal1 to txtVal4 read-only. This unlocks the three typed values and
        /// keeps txtVal4 locked, because NumericText_ValueChanged fills it with the ratio of the
        /// txtVal3 amplitude to the txtVal1 amplitude. The extended group box is disabled, since
        /// basic readings take no wave file.
        /// </summary>
        private void UltrasoundBasicForm()
        {
            txtVal1.ReadOnly = false;
            txtVal2.ReadOnly = false;
            txtVal3.ReadOnly = false;
            txtVal4.ReadOnly = true;
            ugExtended.Enabled = false;
        }

        /// <summary>
        /// Leaves txtVal1 to txtVal3 read-only as the designer set them, because for this group
        /// cmdBrowse_Click fills them from the wave file's indicators. When
        /// BLShared.IsSDT340DataFolder is set, sample rate, mixer and filter come from the category
        /// and are locked, and IsWaveSamplerateValid then holds wave files to that same rate.
        /// </summary>
        private void UltrasoundExtendedForm()
        {
            if (BLShared.IsSDT340DataFolder)
            {
                txtSampleRate.Value = Convert.ToInt32(_Category.CategoryDetail.Samplerate);
                txtSampleRate.ReadOnly = true;

                // Tag keeps the category value beside the displayed one, but
                // CreateUltrasoundExtended reads the box's Value.
                txtMixerFreq.Tag = _Category.CategoryDetail.Mixer_mk2;
                txtMixerFreq.Value = Convert.ToInt32(_Category.CategoryDetail.Mixer_mk2);
                txtMixerFreq.ReadOnly = true;

                // The filter box shows text from GetFilterDisplayValue, while the Create methods
                // read the raw filter code back from Tag, never from the text, so the two must be
                // set together. With no filter code, Tag becomes null and no LPFilterFrequency is
                // saved.
                txtFilterFreq.Tag = _Category.CategoryDetail.Filter_mk2;
                if (_Category.CategoryDetail.Filter_mk2.HasValue)
                {
                    txtFilterFreq.Value = FilterBusinessLogic.GetFilterDisplayValue(Convert.ToInt32(_Category.CategoryDetail.Filter_mk2),
                                                                                    Convert.ToInt32(_Category.CategoryDetail.Samplerate));
                }
                txtFilterFreq.ReadOnly = true;
            }
        }

        /// <summary>
        /// Accelerometer layout. txtVal3 stays read-only because NumericText_ValueChanged fills it
        /// with txtVal2 divided by txtVal1, while the two acceleration values and the velocity in
        /// txtVal4 are typed. Labels come from resources, and the mixer row is hidden, since
        /// neither accelerometer Create method reads that box.
        /// </summary>
        private void AccelerometerBasicForm()
        {
            txtVal1.ReadOnly = false;
            txtVal2.ReadOnly = false;
            txtVal3.ReadOnly = true;
            txtVal4.ReadOnly = false;
            ugExtended.Enabled = false;

            lblVal1.Text = _ResManager.GetString("String22", BLShared.CurrentUICulture);
            lblVal2.Text = _ResManager.GetString("String23", BLShared.CurrentUICulture);
            lblVal3.Text = _ResManager.GetString("String36", BLShared.CurrentUICulture);
            lblVal4.Text = _ResManager.GetString("String37", BLShared.CurrentUICulture);

            lblMixer.Visible = false;
            txtMixerFreq.Visible = false;
        }

        /// <summary>
        /// Does not unlock the value boxes, so they keep the designer's read-only state and are
        /// filled from a wave file. With BLShared.IsSDT340DataFolder set, sample rate and filter
        /// come from the category and are locked as in UltrasoundExtendedForm; the mixer row is
        /// hidden.
        /// </summary>
        private void AccelerometerExtendedForm()
        {
            if (BLShared.IsSDT340DataFolder)
            {
                txtSampleRate.Value = Convert.ToInt32(_Category.CategoryDetail.Samplerate);
                txtSampleRate.ReadOnly = true;

                txtFilterFreq.Tag = _Category.CategoryDetail.Filter_mk2;
                if (_Category.CategoryDetail.Filter_mk2.HasValue)
                {
                    txtFilterFreq.Value = FilterBusinessLogic.GetFilterDisplayValue(Convert.ToInt32(_Category.CategoryDetail.Filter_mk2),
                                                                                    Convert.ToInt32(_Category.CategoryDetail.Samplerate));
                }
                txtFilterFreq.ReadOnly = true;
                
            }
            lblVal1.Text = _ResManager.GetString("String22", BLShared.CurrentUICulture);
            lblVal2.Text = _ResManager.GetString("String23", BLShared.CurrentUICulture);
            lblVal3.Text = _ResManager.GetString("String36", BLShared.CurrentUICulture);
            lblVal4.Text = _ResManager.GetString("String37", BLShared.CurrentUICulture);

            lblMixer.Visible = false;
            txtMixerFreq.Visible = false;
        }

        /// <summary>
        /// Acoustic basic shows only txtVal1 and txtVal2, both typed. Filter and mixer are disabled
        /// and the mixer row hidden, matching CreateAcousticBasic, which reads neither box.
        /// </summary>
        private void AcousticBasicForm()
        {
            txtVal1.ReadOnly = false;
            txtVal2.ReadOnly = false;
            lblVal3.Visible = false;
            lblVal4.Visible = false;
            txtVal3.Visible = false;
            txtVal4.Visible = false;
            lblVal3Unit.Visible = false;
            lblVal4Unit.Visible = false;

            lblLP.Enabled = false;
            txtFilterFreq.Enabled = false;
            lblMixer.Enabled = false;
            txtMixerFreq.Enabled = false;

            lblMixer.Visible = false;
            txtMixerFreq.Visible = false;

            ugExtended.Enabled = false;
        }

        /// <summary>
        /// Same two-value layout as AcousticBasicForm, but the values stay read-only because
        /// cmdBrowse_Click fills them from a wave file. The extended group box stays enabled for
        /// that purpose.
        /// </summary>
        private void AcousticExtendedForm()
        {
            txtVal1.ReadOnly = true;
            txtVal2.ReadOnly = true;
            lblVal3.Visible = false;
            lblVal4.Visible = false;
            txtVal3.Visible = false;
            txtVal4.Visible = false;
            lblVal3Unit.Visible = false;
            lblVal4Unit.Visible = false;

            lblLP.Enabled = false;
            txtFilterFreq.Enabled = false;
            lblMixer.Enabled = false;
            txtMixerFreq.Enabled = false;

            lblMixer.Visible = false;
            txtMixerFreq.Visible = false;
        }

        /// <summary>
        /// txtVal1 holds relative humidity, limited here to 0 through 100, and txtVal2 holds the
        /// temperature, which is stored as the record's prime value. Parameters and wave files have
        /// no place in a humidity record, so both group boxes are disabled.
        /// </summary>
        private void HumidityForm()
        {
            txtVal1.ReadOnly = false;
            txtVal2.ReadOnly = false;
            lblVal3.Visible = false;
            lblVal4.Visible = false;
            txtVal3.Visible = false;
            txtVal4.Visible = false;
            lblVal3Unit.Visible = false;
            lblVal4Unit.Visible = false;

            txtVal1.MinValue = 0;
            txtVal1.MaxValue = 100;

            lblVal1.Text = _ResManager.GetString("String20", BLShared.CurrentUICulture);
            lblVal2.Text = _ResManager.GetString("String34", BLShared.CurrentUICulture);
            ugExtended.Enabled = false;
            ugParameters.Enabled = false;
        }
        
        /// <summary>
        /// txtVal1 is the temperature and txtVal2 the emissivity that CreateTemperature reads.
        /// lblVal2Unit is hidden, so the emissivity box shows no unit even though Load writes a
        /// temperature unit into that label.
        /// </summary>
        private void TemperatureForm()
        {
            txtVal1.ReadOnly = false;
            txtVal2.ReadOnly = false;
            lblVal3.Visible = false;
            lblVal4.Visible = false;
            txtVal3.Visible = false;
            txtVal4.Visible = false;
            lblVal3Unit.Visible = false;
            lblVal4Unit.Visible = false;

            lblVal1.Text = _ResManager.GetString("String10", BLShared.CurrentUICulture);
            lblVal2.Text = _ResManager.GetString("String35", BLShared.CurrentUICulture);

            lblVal2.Visible = true;
            lblVal2Unit.Visible = false;
            txtVal2.Visible = true;

            ugExtended.Enabled = false;
            ugParameters.Enabled = false;
        }

        /// <summary>
        /// Single-value layout used for RPM and MassFlow: only txtVal1 is shown and typed.
        /// CreateRPM and CreateMassFlow read only txtVal1 among the value boxes.
        /// </summary>
        private void BasicForm()
        {
            txtVal1.ReadOnly = false;
            txtVal2.ReadOnly = false;

            lblVal1.Text = _ResManager.GetString("String10", BLShared.CurrentUICulture);

            lblVal2.Visible = false;
            lblVal2Unit.Visible = false;
            txtVal2.Visible = false;

            lblVal3.Visible = false;
            lblVal4.Visible = false;
            txtVal3.Visible = false;
            txtVal4.Visible = false;
            lblVal3Unit.Visible = false;
            lblVal4Unit.Visible = false;

            ugExtended.Enabled = false;
            ugParameters.Enabled = false;
        }

        /// <summary>
        /// Must run after _MeasurementType is set in Load. A group not listed here keeps the
        /// designer layout, in which all four value boxes are read-only.
        /// </summary>
        private void ArrangeForm()
        {
            switch (_MeasurementType)
            {
                case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                    UltrasoundBasicForm();
                    break;
                case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                    UltrasoundExtendedForm();
                    break;
                case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                    AcousticBasicForm();
                    break;
                case SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                    AcousticExtendedForm();
                    break;
                case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                    HumidityForm();
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                    AccelerometerBasicForm();
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                    AccelerometerExtendedForm();
                    break;
                case SensorBusinessLogic.SensorGroups.Tempreture:
                    TemperatureForm();
                    break;
                case SensorBusinessLogic.SensorGroups.RPM:
                case SensorBusinessLogic.SensorGroups.MassFlow:
                    BasicForm();
                    break;
            }
        }

        /// <summary>
        /// Fills the form from a stored basic ultrasound record: txtVal1 takes the prime value,
        /// txtVal2 the measured peak, txtVal3 the real peak and txtVal4 the crest factor.
        /// LoadMeasurement passes the result of an as cast, which is null unless the record really
        /// is a BasicMeasurement.
        /// </summary>
        private void LoadUltrasoundBasic(BasicMeasurement CurrentMeasurement)
        {
            dtpMeasureDate.Value = CurrentMeasurement.MeasuredDateTime;
            _MeasurementStatus = CurrentMeasurement.MeasurementSatus;
            txtVal1.Value = CurrentMeasurement.MeasuredPrimeValue;
            txtVal2.Value = CurrentMeasurement.MeasuredPeakValue;
            txtVal3.Value = CurrentMeasurement.RealPeakValue;
            txtVal4.Value = CurrentMeasurement.CrestFactor;
            txtSensitivity.Value = CurrentMeasurement.Sensitivity;
            // Tag receives the raw filter code for saving. The display text is computed from that
            // code and the record's sample rate only when a code is present.
            txtFilterFreq.Tag = CurrentMeasurement.LPFilterFrequency;
            if (CurrentMeasurement.LPFilterFrequency.HasValue)
            {
                txtFilterFreq.Value = FilterBusinessLogic.GetFilterDisplayValue(CurrentMeasurement.LPFilterFrequency.Value,
                                                                                Convert.ToInt32(CurrentMeasurement.Samplerate));
            }
            if (CurrentMeasurement.ResonantFrequency.HasValue)
            {
                txtMixerFreq.Value = CurrentMeasurement.ResonantFrequency;
            }
            else
            {
                txtMixerFreq.Value = CurrentMeasurement.ResonantFrequency;
            }
            txtSenSerial.Value = CurrentMeasurement.SensorSerial;
            txtInstSerial.Value = CurrentMeasurement.InstrumentSerial;
            // DateTime.MinValue marks a calibration date that was never set. The editor then keeps
            // the null the designer gave it, and a later save leaves the date unset because the
            // Create methods skip a null editor.
            if (CurrentMeasurement.SensorLCDateTime != DateTime.MinValue)
            {
                dtpSenCal.Value = CurrentMeasurement.SensorLCDateTime;
            }
            if (CurrentMeasurement.InstrumentLCDateTime != DateTime.MinValue)
            {
                dtpInsCal.Value = CurrentMeasurement.InstrumentLCDateTime;
            }
            // Replaces the operator Load fetched, so an edit keeps the record's own operator.
            _CurrentOperator = CurrentMeasurement.Operator;
        }

        /// <summary>
        /// Accelerometer mapping: txtVal1 takes the prime acceleration, txtVal2 the real peak,
        /// txtVal3 the crest factor and txtVal4 the speed. Each box is first set to the stored
        /// value or null, and the three physical values are then overwritten with their converted
        /// forms. The crest factor is a ratio and is shown as stored.
        /// </summary>
        private void LoadAcceleroBasic(AcceleroStaticMeasurement CurrentMeasurement)
        {
            dtpMeasureDate.Value = CurrentMeasurement.MeasuredDateTime;
            _MeasurementStatus = CurrentMeasurement.MeasurementSatus;

            if (CurrentMeasurement.MeasuredPrimeValue.HasValue)
            {
                txtVal1.Value = CurrentMeasurement.MeasuredPrimeValue.Value;
            }
            else
            {
                txtVal1.Value = null;
            }

            if (CurrentMeasurement.RealPeakValue.HasValue)
            {
                txtVal2.Value = CurrentMeasurement.RealPeakValue.Value;
            }
            else
            {
                txtVal2.Value = null;
            }

            if (CurrentMeasurement.CrestFactor.HasValue)
            {
                txtVal3.Value = CurrentMeasurement.CrestFactor.Value;
            }
            else
            {
                txtVal3.Value = null;
            }

            if (CurrentMeasurement.Speed.HasValue)
            {
                txtVal4.Value = CurrentMeasurement.Speed.Value;
            }
            else
            {
                txtVal4.Value = null;
            }

            // Each present value goes through the business layer's conversion, called with false,
            // before it is shown; a missing value keeps the null set above and never reaches the
            // conversion.
            if (CurrentMeasurement.MeasuredPrimeValue.HasValue)
            {
                txtVal1.Value = MeasurementBusinessLogic.ConvertAccelerationValue(CurrentMeasurement.MeasuredPrimeValue.Value, false);
            }
            if (CurrentMeasurement.RealPeakValue.HasValue)
            {
                txtVal2.Value = MeasurementBusinessLogic.ConvertAccelerationValue(CurrentMeasurement.RealPeakValue.Value, false);
            }
            if (CurrentMeasurement.Speed.HasValue)
            {
                txtVal4.Value = MeasurementBusinessLogic.ConvertVelocityValue(CurrentMeasurement.Speed.Value, false);
            }
  
            txtSensitivity.Value = CurrentMeasurement.Sensitivity;
            txtFilterFreq.Tag = CurrentMeasurement.LPFilterFrequency;
            if (CurrentMeasurement.LPFilterFrequency.HasValue)
            {
                txtFilterFreq.Value = FilterBusinessLogic.GetFilterDisplayValue(CurrentMeasurement.LPFilterFrequency.Value,
                                                                                Convert.ToInt32(CurrentMeasurement.Samplerate));
            }

            txtSenSerial.Value = CurrentMeasurement.SensorSerial;
            txtInstSerial.Value = CurrentMeasurement.InstrumentSerial;
            if (CurrentMeasurement.SensorLCDateTime != DateTime.MinValue)
            {
                dtpSenCal.Value = CurrentMeasurement.SensorLCDateTime;
            }
            if (CurrentMeasurement.InstrumentLCDateTime != DateTime.MinValue)
            {
                dtpInsCal.Value = CurrentMeasurement.InstrumentLCDateTime;
            }
            _CurrentOperator = CurrentMeasurement.Operator;
        }

        /// <summary>
        /// Same value and parameter mapping as LoadUltrasoundBasic, plus average RPM and the
        /// attached wave file.
        /// </summary>
        private void LoadUltrasoundExtended(ExtendedMeasurement CurrentMeasurement)
        {
            dtpMeasureDate.Value = CurrentMeasurement.MeasuredDateTime;
            _MeasurementStatus = CurrentMeasurement.MeasurementSatus;
            txtVal1.Value = CurrentMeasurement.MeasuredPrimeValue;
            txtVal2.Value = CurrentMeasurement.MeasuredPeakValue;
            txtVal3.Value = CurrentMeasurement.RealPeakValue;
            txtVal4.Value = CurrentMeasurement.CrestFactor;
            txtSensitivity.Value = CurrentMeasurement.Sensitivity;
            txtFilterFreq.Tag = CurrentMeasurement.LPFilterFrequency;
            if (CurrentMeasurement.LPFilterFrequency.HasValue)
            {
                txtFilterFreq.Value = FilterBusinessLogic.GetFilterDisplayValue(CurrentMeasurement.LPFilterFrequency.Value,
                                                                                Convert.ToInt32(CurrentMeasurement.Samplerate));
            }

            if (CurrentMeasurement.ResonantFrequency.HasValue)
            {
                txtMixerFreq.Value = CurrentMeasurement.ResonantFrequency;
            }
            else
            {
                txtMixerFreq.Value = CurrentMeasurement.ResonantFrequency;
            }
            
            txtSenSerial.Value = CurrentMeasurement.SensorSerial;
            txtInstSerial.Value = CurrentMeasurement.InstrumentSerial;
            if (CurrentMeasurement.SensorLCDateTime != DateTime.MinValue)
            {
                dtpSenCal.Value = CurrentMeasurement.SensorLCDateTime;
            }
            if (CurrentMeasurement.InstrumentLCDateTime != DateTime.MinValue)
            {
                dtpInsCal.Value = CurrentMeasurement.InstrumentLCDateTime;
            }
            txtRPM.Value = CurrentMeasurement.AverageRPM;
            _CurrentOperator = CurrentMeasurement.Operator;
            // Kept so that a save without browsing again writes the same wave file back. The three
            // wave boxes are filled only when a file is attached; otherwise they keep the
            // designer's null.
            _CurrentWaveFile = CurrentMeasurement.AttachedWaveFile;

            if (_CurrentWaveFile != null)
            {
                txtNoSamples.Value = _CurrentWaveFile.NumberOfSamples;
                txtSampleRate.Value =_CurrentWaveFile.SampleRate;
                txtWaveFileName.Value = _CurrentWaveFile.WaveFileName;
            }

        }

        /// <summary>
        /// Same mapping as LoadAcceleroBasic. The stored values are set first and then, where
        /// present, replaced by their converted forms, so a null ends as null instead of being
        /// converted.
        /// </summary>
        private void LoadAcceleroExtended(AcceleroDynamicMeasurement CurrentMeasurement)
        {
            dtpMeasureDate.Value = CurrentMeasurement.MeasuredDateTime;
            _MeasurementStatus = CurrentMeasurement.MeasurementSatus;
            txtVal1.Value = CurrentMeasurement.MeasuredPrimeValue;
            txtVal2.Value = CurrentMeasurement.RealPeakValue;
            txtVal3.Value = CurrentMeasurement.CrestFactor;
            txtVal4.Value = CurrentMeasurement.Speed;

            if (CurrentMeasurement.MeasuredPrimeValue.HasValue)
            {
                txtVal1.Value = MeasurementBusinessLogic.ConvertAccelerationValue(CurrentMeasurement.MeasuredPrimeValue.Value, false);
            }
            if (CurrentMeasurement.RealPeakValue.HasValue)
            {
                txtVal2.Value = MeasurementBusinessLogic.ConvertAccelerationValue(CurrentMeasurement.RealPeakValue.Value, false);
            }
            if (CurrentMeasurement.Speed.HasValue)
            {
                txtVal4.Value = MeasurementBusinessLogic.ConvertVelocityValue(CurrentMeasurement.Speed.Value, false);
            }
    

            txtSensitivity.Value = CurrentMeasurement.Sensitivity;
            txtFilterFreq.Tag = CurrentMeasurement.LPFilterFrequency;
            if (CurrentMeasurement.LPFilterFrequency.HasValue)
            {
                txtFilterFreq.Value = FilterBusinessLogic.GetFilterDisplayValue(CurrentMeasurement.LPFilterFrequency.Value,
                                                                                Convert.ToInt32(CurrentMeasurement.Samplerate));
            }

            txtSenSerial.Value = CurrentMeasurement.SensorSerial;
            txtInstSerial.Value = CurrentMeasurement.InstrumentSerial;
            if (CurrentMeasurement.SensorLCDateTime != DateTime.MinValue)
            {
                dtpSenCal.Value = CurrentMeasurement.SensorLCDateTime;
            }
            if (CurrentMeasurement.InstrumentLCDateTime != DateTime.MinValue)
            {
                dtpInsCal.Value = CurrentMeasurement.InstrumentLCDateTime;
            }
            txtRPM.Value = CurrentMeasurement.AverageRPM;

            // The wave boxes are filled only when a file is attached, and the stored file stays
            // current for the next save.
            _CurrentWaveFile = CurrentMeasurement.AttachedWaveFile;

            if (_CurrentWaveFile != null)
            {
                txtNoSamples.Value = _CurrentWaveFile.NumberOfSamples;
                txtSampleRate.Value = _CurrentWaveFile.SampleRate;
                txtWaveFileName.Value = _CurrentWaveFile.WaveFileName;
            }
            _CurrentOperator = CurrentMeasurement.Operator;
        }


        /// <summary>
        /// Humidity mapping: relative humidity goes to txtVal1 and the record's prime value, the
        /// temperature, to txtVal2. CreateHumidity reverses this mapping.
        /// </summary>
        private void LoadHumidity(HumidityMeasurement CurrentMeasurement)
        {
            dtpMeasureDate.Value = CurrentMeasurement.MeasuredDateTime;
            _MeasurementStatus = CurrentMeasurement.MeasurementSatus;

            txtVal1.Value = CurrentMeasurement.MeasuredRelativeHumidityValue;
            txtVal2.Value = CurrentMeasurement.MeasuredPrimeValue;
            txtSenSerial.Value = CurrentMeasurement.SensorSerial;
            txtInstSerial.Value = CurrentMeasurement.InstrumentSerial;
            if (CurrentMeasurement.SensorLCDateTime != DateTime.MinValue)
            {
                dtpSenCal.Value = CurrentMeasurement.SensorLCDateTime;
            }
            if (CurrentMeasurement.InstrumentLCDateTime != DateTime.MinValue)
            {
                dtpInsCal.Value = CurrentMeasurement.InstrumentLCDateTime;
            }
            _CurrentOperator = CurrentMeasurement.Operator;
        }

        /// <summary>
        /// Acoustic basic loads only the prime and measured peak values plus sensitivity; filter
        /// and mixer are not loaded because AcousticBasicForm disables those boxes.
        /// </summary>
        private void LoadAcousticBasic(BasicMeasurement CurrentMeasurement)
        {
            dtpMeasureDate.Value = CurrentMeasurement.MeasuredDateTime;
            _MeasurementStatus = CurrentMeasurement.MeasurementSatus;
            txtVal1.Value = CurrentMeasurement.MeasuredPrimeValue;
            txtVal2.Value = CurrentMeasurement.MeasuredPeakValue;
            txtSensitivity.Value = CurrentMeasurement.Sensitivity;
            txtSenSerial.Value = CurrentMeasurement.SensorSerial;
            txtInstSerial.Value = CurrentMeasurement.InstrumentSerial;
            if (CurrentMeasurement.SensorLCDateTime != DateTime.MinValue)
            {
                dtpSenCal.Value = CurrentMeasurement.SensorLCDateTime;
            }
            if (CurrentMeasurement.InstrumentLCDateTime != DateTime.MinValue)
            {
                dtpInsCal.Value = CurrentMeasurement.InstrumentLCDateTime;
            }
            _CurrentOperator = CurrentMeasurement.Operator;
        }

        /// <summary>
        /// Like LoadAcousticBasic plus average RPM and the attached wave file, whose sample count,
        /// rate and file name fill the extended boxes.
        /// </summary>
        private void LoadAcousticExtended(ExtendedMeasurement CurrentMeasurement)
        {
            dtpMeasureDate.Value = CurrentMeasurement.MeasuredDateTime;
            _MeasurementStatus = CurrentMeasurement.MeasurementSatus;
            txtVal1.Value = CurrentMeasurement.MeasuredPrimeValue;
            txtVal2.Value = CurrentMeasurement.MeasuredPeakValue;
            txtSensitivity.Value = CurrentMeasurement.Sensitivity;
            txtSenSerial.Value = CurrentMeasurement.SensorSerial;
            txtInstSerial.Value = CurrentMeasurement.InstrumentSerial;
            if (CurrentMeasurement.SensorLCDateTime != DateTime.MinValue)
            {
                dtpSenCal.Value = CurrentMeasurement.SensorLCDateTime;
            }
            if (CurrentMeasurement.InstrumentLCDateTime != DateTime.MinValue)
            {
                dtpInsCal.Value = CurrentMeasurement.InstrumentLCDateTime;
            }
            txtRPM.Value = CurrentMeasurement.AverageRPM;
            _CurrentWaveFile = CurrentMeasurement.AttachedWaveFile;

            if (_CurrentWaveFile != null)
            {
                txtNoSamples.Value = _CurrentWaveFile.NumberOfSamples;
                txtSampleRate.Value = _CurrentWaveFile.SampleRate;
                txtWaveFileName.Value = _CurrentWaveFile.WaveFileName;
            }
            _CurrentOperator = CurrentMeasurement.Operator;
        }

        /// <summary>
        /// The temperature is converted with ConvertTemperatureValue before display, and emissivity
        /// is written only when present. A missing value leaves its box at the designer's null.
        /// </summary>
        private void LoadTempreture(TemperatureMeasurement CurrentMeasurement)
        {
            dtpMeasureDate.Value = CurrentMeasurement.MeasuredDateTime;
            _MeasurementStatus = CurrentMeasurement.MeasurementSatus;

            if (CurrentMeasurement.MeasuredPrimeValue.HasValue)
            {
                txtVal1.Value = MeasurementBusinessLogic.ConvertTemperatureValue(CurrentMeasurement.MeasuredPrimeValue.Value, false);
            }
            if(CurrentMeasurement.Emissivity.HasValue)
            {
                txtVal2.Value = CurrentMeasurement.Emissivity;
            }

            txtSenSerial.Value = CurrentMeasurement.SensorSerial;
            txtInstSerial.Value = CurrentMeasurement.InstrumentSerial;
            if (CurrentMeasurement.SensorLCDateTime != DateTime.MinValue)
            {
                dtpSenCal.Value = CurrentMeasurement.SensorLCDateTime;
            }
            if (CurrentMeasurement.InstrumentLCDateTime != DateTime.MinValue)
            {
                dtpInsCal.Value = CurrentMeasurement.InstrumentLCDateTime;
            }
            _CurrentOperator = CurrentMeasurement.Operator;
        }

        private void LoadBasic(MeasurementBase CurrentMeasurement)
        {
            dtpMeasureDate.Value = CurrentMeasurement.MeasuredDateTime;
            _MeasurementStatus = CurrentMeasurement.MeasurementSatus;
            txtVal1.Value = CurrentMeasurement.MeasuredPrimeValue;
            txtSenSerial.Value = CurrentMeasurement.SensorSerial;
            txtInstSerial.Value = CurrentMeasurement.InstrumentSerial;
            if (CurrentMeasurement.SensorLCDateTime != DateTime.MinValue)
            {
                dtpSenCal.Value = CurrentMeasurement.SensorLCDateTime;
            }
            if (CurrentMeasurement.InstrumentLCDateTime != DateTime.MinValue)
            {
                dtpInsCal.Value = CurrentMeasurement.InstrumentLCDateTime;
            }
            _CurrentOperator = CurrentMeasurement.Operator;
        }


        /// <summary>
        /// RPM records carry one value, shown in txtVal1 as BasicForm lays it out, plus the shared
        /// serial, calibration and operator fields.
        /// </summary>
        private void LoadRPM(RPMMeasurement CurrentMeasurement)
        {
            dtpMeasureDate.Value = CurrentMeasurement.MeasuredDateTime;
            _MeasurementStatus = CurrentMeasurement.MeasurementSatus;
            txtVal1.Value = CurrentMeasurement.MeasuredPrimeValue;
            txtSenSerial.Value = CurrentMeasurement.SensorSerial;
            txtInstSerial.Value = CurrentMeasurement.InstrumentSerial;
            if (CurrentMeasurement.SensorLCDateTime != DateTime.MinValue)
            {
                dtpSenCal.Value = CurrentMeasurement.SensorLCDateTime;
            }
            if (CurrentMeasurement.InstrumentLCDateTime != DateTime.MinValue)
            {
                dtpInsCal.Value = CurrentMeasurement.InstrumentLCDateTime;
            }
            _CurrentOperator = CurrentMeasurement.Operator;
        }

        /// <summary>
        /// Same shape as LoadRPM, for mass flow records.
        /// </summary>
        private void LoadMassFlow(MFLMeasurement CurrentMeasurement)
        {
            dtpMeasureDate.Value = CurrentMeasurement.MeasuredDateTime;
            _MeasurementStatus = CurrentMeasurement.MeasurementSatus;
            txtVal1.Value = CurrentMeasurement.MeasuredPrimeValue;
            txtSenSerial.Value = CurrentMeasurement.SensorSerial;
            txtInstSerial.Value = CurrentMeasurement.InstrumentSerial;
            if (CurrentMeasurement.SensorLCDateTime != DateTime.MinValue)
            {
                dtpSenCal.Value = CurrentMeasurement.SensorLCDateTime;
            }
            if (CurrentMeasurement.InstrumentLCDateTime != DateTime.MinValue)
            {
                dtpInsCal.Value = CurrentMeasurement.InstrumentLCDateTime;
            }
            _CurrentOperator = CurrentMeasurement.Operator;
        }
        /// <summary>
        /// Fetches the record by _MeasurementID and hands it, cast to the subclass this group
        /// stores, to the matching Load method. _MeasurementManager must already exist. A group not
        /// listed loads nothing and the form stays empty.
        /// </summary>
        private void LoadMeasurement()
        {
            switch (_MeasurementType)
            {
                case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                    LoadUltrasoundBasic(_MeasurementManager.RetrieveMeasurement(Convert.ToInt32(_MeasurementID)) as BasicMeasurement);
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                    LoadAcceleroBasic(_MeasurementManager.RetrieveMeasurement(Convert.ToInt32(_MeasurementID)) as AcceleroStaticMeasurement);
                    break;
                case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                    LoadUltrasoundExtended(_MeasurementManager.RetrieveMeasurement(Convert.ToInt32(_MeasurementID)) as ExtendedMeasurement);
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                    LoadAcceleroExtended(_MeasurementManager.RetrieveMeasurement(Convert.ToInt32(_MeasurementID)) as AcceleroDynamicMeasurement);
                    break;
                case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                    LoadAcousticBasic(_MeasurementManager.RetrieveMeasurement(Convert.ToInt32(_MeasurementID)) as BasicMeasurement);
                    break;
                case SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                    LoadAcousticExtended(_MeasurementManager.RetrieveMeasurement(Convert.ToInt32(_MeasurementID)) as ExtendedMeasurement);
                    break;
                case SensorBusinessLogic.SensorGroups.Tempreture:
                    LoadTempreture(_MeasurementManager.RetrieveMeasurement(Convert.ToInt32(_MeasurementID)) as TemperatureMeasurement);
                    break;
                case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                    LoadHumidity(_MeasurementManager.RetrieveMeasurement(Convert.ToInt32(_MeasurementID)) as HumidityMeasurement);
                    break;
                case SensorBusinessLogic.SensorGroups.RPM:
                    LoadRPM(_MeasurementManager.RetrieveMeasurement(Convert.ToInt32(_MeasurementID)) as RPMMeasurement);
                    break;
                case SensorBusinessLogic.SensorGroups.MassFlow:
                    LoadMassFlow(_MeasurementManager.RetrieveMeasurement(Convert.ToInt32(_MeasurementID)) as MFLMeasurement);
                    break;
            }
        }

        /// <summary>
        /// The order of steps matters. Units and the sensor group come first. _MeasurementType and
        /// the manager follow, since ArrangeForm, LoadMeasurement and GetFormText all use them. The
        /// lock or sensitivity range is set next, and the status is reset last.
        /// </summary>
        private void frmMeasurement_Load(object sender, EventArgs e)
        {
            Icon = UltraWave_Suite.Properties.Resources.SDTIcon;
            NodeBusinessLogic NodManager = new NodeBusinessLogic();
            SensorBusinessLogic SensorManager = new SensorBusinessLogic();
            OperatorBusinessLogic OperatorManager = new OperatorBusinessLogic();

            // Default operator for a new entry; in edit mode the Load method later replaces it
            // with the record's operator.
            _CurrentOperator = OperatorManager.RetrieveOperator(1);

            //Retrieving sensor group
            txtSensorName.Text = _CurrentSensor.SensorName;
            // Tag keeps the sensor's SoftID next to its displayed name.
            txtSensorName.Tag = _CurrentSensor.SoftID;
            SensorGroup CurrentSensorGroup = SensorManager.RetrieveSensorGroup(Convert.ToInt32(_CurrentSensor.SensorGroupID));

            // The sensor sensitivity row is hidden by default and shown only for the two
            // accelerometer groups below.
            lblSensorSensitivity.Visible = false;
            lblSensorSensitivityUnit.Visible = false;
            txtSensorSensitivity.Visible = false;

            // Temperature puts the temperature unit on both first labels; TemperatureForm later
            // hides the second one.
            if (CurrentSensorGroup.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture) //--- Temperature
            {
                lblVal1Unit.Text = SensorBusinessLogic.TemperatureMeasureUnit();
                lblVal2Unit.Text = SensorBusinessLogic.TemperatureMeasureUnit();
            }
            else if ((CurrentSensorGroup.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic) ||
                     //--- Accelerometer
                     (CurrentSensorGroup.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)) 
                     //---Dynamic Accelerometer
            {
                CurrentSensorGroup.SensorGroupUnit.Split('-');

                // Acceleration units go on the first two values, no unit on the crest factor ratio
                // in txtVal3, and the velocity unit on txtVal4. The sensor sensitivity is fixed at
                // 0.1, in the unit from AcceleroSensorSensivityUnit, and locked; no Create method
                // reads this box.
                lblVal1Unit.Text = SensorBusinessLogic.AccelerationMeasureUnit();
                lblVal2Unit.Text = SensorBusinessLogic.AccelerationMeasureUnit();
                lblVal3Unit.Text = "";
                lblVal4Unit.Text = SensorBusinessLogic.VelocityMeasureUnit();
                lblSensorSensitivity.Visible = true;
                lblSensorSensitivityUnit.Visible = true;
                txtSensorSensitivity.Visible = true;
                lblSensorSensitivityUnit.Text = SensorBusinessLogic.AcceleroSensorSensivityUnit();
                txtSensorSensitivity.Value = 0.1;
                txtSensorSensitivity.ReadOnly = true;
            }
            else if (CurrentSensorGroup.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature)
            {
                // The group unit holds two parts joined by a dash. The first, for relative
                // humidity, goes on txtVal1, and txtVal2 uses the temperature unit instead. A unit
                // text without a dash puts the whole text on the first label.
                string[] Units = CurrentSensorGroup.SensorGroupUnit.Split('-');
                lblVal1Unit.Text = Units[0];
                lblVal2Unit.Text = SensorBusinessLogic.TemperatureMeasureUnit();
            }
            else
            {
                // Any other group puts the group unit on the first three labels and leaves txtVal4
                // without one, since for ultrasound that box holds the unitless crest factor.
                lblVal1Unit.Text = CurrentSensorGroup.SensorGroupUnit;
                lblVal2Unit.Text = CurrentSensorGroup.SensorGroupUnit;
                lblVal3Unit.Text = CurrentSensorGroup.SensorGroupUnit;
                lblVal4Unit.Text = "";
            }
            // Set only now, after the unit labels; every later step switches on it.
            _MeasurementType = CurrentSensorGroup.SensorGroupType;
            
            // Binds the manager to this category node and measurement type; the same instance
            // serves loading and saving.
            _MeasurementManager = new MeasurementBusinessLogic(Convert.ToInt32(_Category.NodeID), _MeasurementType);

            ArrangeForm();
            if (_CurrentMode == BLShared.UIModes.NewEntry)
            {
                // A new entry starts at the current system time; the designer makes this date
                // editor non-nullable.
                dtpMeasureDate.Value = SystemDateTime.Now;
            }
            else if (_CurrentMode == BLShared.UIModes.EditEntry)
            {
                LoadMeasurement();
            }

            // A record not entered by hand is shown locked: the value, parameter, serial, date and
            // wave editors become read-only, the wave buttons are disabled and the save button
            // text is replaced. The value boxes lose the designer's white background so they look
            // read-only. For a new entry _MeasurementStatus keeps its ManuallyEntered default, so
            // only edited records reach this branch.
            if(_MeasurementStatus != MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered)
            {
                dtpMeasureDate.ReadOnly = true;

                txtVal1.ReadOnly = true;
                txtVal1.Appearance.BackColor = System.Drawing.Color.Empty;
                txtVal2.ReadOnly = true;
                txtVal2.Appearance.BackColor = System.Drawing.Color.Empty;
                txtVal3.ReadOnly = true;
                txtVal3.Appearance.BackColor = System.Drawing.Color.Empty;
                txtVal4.ReadOnly = true;
                txtVal4.Appearance.BackColor = System.Drawing.Color.Empty;
                
                txtSensitivity.ReadOnly = true;
                txtMixerFreq.ReadOnly = true;
                txtSenSerial.ReadOnly = true;
                txtInstSerial.ReadOnly = true;
                dtpSenCal.ReadOnly = true;
                dtpInsCal.ReadOnly = true;
                txtRPM.ReadOnly = true;
                txtSampleRate.ReadOnly = true;
                txtNoSamples.ReadOnly = true;
                cmdRemoveWaveFile.Enabled = false;
                cmdBrowse.Enabled = false;
                cmdSave.Text = _ResManager.GetString("String38", BLShared.CurrentUICulture);
            }
            else
            {
                // For a sensor with a preamp, a sensitivity below 30 is raised to 30.
                // Convert.ToInt32 turns a null box into 0, so a new entry starts at 30, and a
                // stored 24 also becomes 30. Both branches allow 0 to 90, the same range the
                // designer sets.
                if (_Category.CategoryDetail.CategorySensor.HasPreAmp)
                {
                    if (Convert.ToInt32(txtSensitivity.Value) < 30)
                        txtSensitivity.Value = 30;

                    txtSensitivity.MinValue = 0;
                    txtSensitivity.MaxValue = 90;
                }
                else
                {
                    txtSensitivity.MinValue = 0;
                    txtSensitivity.MaxValue = 90;
                }
            }

            #region Set Culture
            // Date editors format with BLShared.PCCulture, and the first two value boxes and
            // sensitivity with BLShared.CurrentCulture; txtVal3, txtVal4 and the other numeric
            // boxes keep the designer's format.
            dtpMeasureDate.FormatProvider = BLShared.PCCulture;
            dtpSenCal.FormatProvider = BLShared.PCCulture;
            dtpInsCal.FormatProvider = BLShared.PCCulture;
            txtVal1.FormatProvider = BLShared.CurrentCulture;
            txtVal2.FormatProvider = BLShared.CurrentCulture;
            txtSensitivity.FormatProvider = BLShared.CurrentCulture;
            // Built here because the title needs _MeasurementType, which is set above.
            this.Text = GetFormText();
            #endregion

            // The value assignments during Load can raise the ValueChanged handlers, which set
            // ModifyInProgress. Resetting to None here means a form closed without user edits asks
            // no discard question, and cmdSave_Click just closes it.
            _CurrentStatus = BLShared.UIStatus.None;
        }

        /// <summary>
        /// Builds a record of the subclass for the current group and inserts it. The Create method
        /// marks the record ManuallyEntered, and the line before the insert replaces that with
        /// _MeasurementStatus, which for a new entry is still ManuallyEntered. The result is the
        /// manager's own success flag.
        /// </summary>
        private bool SaveMeasurement()
        {
            MeasurementBase NewMeasurement = null;
            switch (_MeasurementType)
            {
                case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                    NewMeasurement = CreateUltrasoundBasic();
                    break;
                case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                    NewMeasurement = CreateUltrasoundExtended();
                    break;
                case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                    NewMeasurement = CreateAcousticBasic();
                    break;
                case SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                    NewMeasurement = CreateAcousticExtended();
                    break;
                case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                    NewMeasurement = CreateHumidity();
                    break;
                case SensorBusinessLogic.SensorGroups.Tempreture:
                    NewMeasurement = CreateTemperature();
                    break;
                case SensorBusinessLogic.SensorGroups.MassFlow:
                    NewMeasurement = CreateMassFlow();
                    break;
                case SensorBusinessLogic.SensorGroups.RPM:
                    NewMeasurement = CreateRPM();
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                    NewMeasurement = CreateAcceleroBasic();
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                    NewMeasurement = CreateAcceleroExtended();
                    break;
                // A group that no case names is saved as a plain MeasurementBase through
                // CreateBasic.
                default:
                    NewMeasurement = CreateBasic();
                    break;
            }

            if (NewMeasurement != null)
            {
                NewMeasurement.MeasurementSatus = _MeasurementStatus;
                return _MeasurementManager.SaveMeasurement(NewMeasurement);
            }

            return false;
        }

        /// <summary>
        /// Builds the record from the form with the same Create methods as SaveMeasurement. It then
        /// gives the record the edited ID, its category and the stored status, so a locked record
        /// that was not entered by hand keeps that status when updated.
        /// </summary>
        private bool UpdateMeasurement()
        {
            MeasurementBase CurrentMeasurement = null;
            switch (_MeasurementType)
            {
                case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                    CurrentMeasurement = CreateUltrasoundBasic();
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                    CurrentMeasurement = CreateAcceleroBasic();
                    break;
                case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                    CurrentMeasurement = CreateUltrasoundExtended();
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                    CurrentMeasurement = CreateAcceleroExtended();
                    break;
                case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                    CurrentMeasurement = CreateAcousticBasic();
                    break;
                case SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                    CurrentMeasurement = CreateAcousticExtended();
                    break;
                case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                    CurrentMeasurement = CreateHumidity();
                    break;
                case SensorBusinessLogic.SensorGroups.Tempreture:
                    CurrentMeasurement = CreateTemperature();
                    break;
                case SensorBusinessLogic.SensorGroups.MassFlow:
                    CurrentMeasurement = CreateMassFlow();
                    break;
                case SensorBusinessLogic.SensorGroups.RPM:
                    CurrentMeasurement = CreateRPM();
                    break;
                default:
                    CurrentMeasurement = CreateBasic();
                    break;
            }

            if (CurrentMeasurement != null)
            {
                CurrentMeasurement.MeasurementID = _MeasurementID;
                CurrentMeasurement.CategoryID = _Category.NodeID;
                CurrentMeasurement.MeasurementSatus = _MeasurementStatus;
                return _MeasurementManager.UpdateMeasurement(CurrentMeasurement);
            }

            return false;
        }

        /// <summary>
        /// Inserts or updates by mode. On success the status becomes Completted before Close, so
        /// frmMeasurement_FormClosing sees no pending change and does not prompt. Views and the
        /// alarm level of the category node are refreshed only after success; a false result leaves
        /// the form open with its status unchanged. Any exception is rethrown as SDTException with
        /// its message, this form's name and a method label.
        /// </summary>
        private void SaveChanges()
        {
            try
            {
                if (_CurrentMode == BLShared.UIModes.NewEntry)
                {
                    if (SaveMeasurement())
                    {
                        _CurrentStatus = BLShared.UIStatus.Completted;
                        this.Close();
                    }
                }
                else
                {
                    if (UpdateMeasurement())
                    {
                        _CurrentStatus = BLShared.UIStatus.Completted;
                        this.Close();
                    }
                }
                //refresh
                if (_CurrentStatus == BLShared.UIStatus.Completted)
                {
                    MeasurementBusinessLogic.RefreshMeasurementViews(Convert.ToInt32(_Category.NodeID));
                    MeasurementBusinessLogic.RefreshAlarmLevel(Convert.ToInt32(_Category.NodeID));
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmMeasurement", "SaveMeasuerement()");
            }
        }

        /// <summary>
        /// Saves only when something was edited. With status None or Completted the button just
        /// closes the form, so an unchanged record is not written again.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (_CurrentStatus == BLShared.UIStatus.ModifyInProgress)
                {
                    SaveChanges();
                }
                else
                {
                    Close();
                }


            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmMeasurement", "cmdSave_Click(object sender, EventArgs e)");
            }

        }

        #region Create Measurements
        /// <summary>
        /// Builds a BasicMeasurement from the ultrasound boxes. Each optional field is copied only
        /// when its editor holds a value, and the value goes through its string form before
        /// conversion. The crest factor in txtVal4 is not copied.
        /// </summary>
        private MeasurementBase CreateUltrasoundBasic()
        {
            BasicMeasurement NewMeasurement = new BasicMeasurement();
            NewMeasurement.CategoryID = _Category.NodeID;
            NewMeasurement.MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered;
            NewMeasurement.Sensor = _CurrentSensor;
            NewMeasurement.MeasuredDateTime = Convert.ToDateTime(dtpMeasureDate.Value.ToString());
            if (txtVal1.Value != null)
            {
                NewMeasurement.MeasuredPrimeValue = Convert.ToDouble(txtVal1.Value.ToString());
            }
            if (txtVal2.Value != null)
            {
                NewMeasurement.MeasuredPeakValue = Convert.ToDouble(txtVal2.Value.ToString());
            }
            if (txtVal3.Value != null)
            {
                NewMeasurement.RealPeakValue = Convert.ToDouble(txtVal3.Value.ToString());
            }
            if (txtSensitivity.Value != null)
            {
                NewMeasurement.Sensitivity = Convert.ToDouble(txtSensitivity.Value.ToString());
            }
            // The raw filter code comes from Tag; the box text is only its display form.
            if (txtFilterFreq.Tag != null)
            {
                NewMeasurement.LPFilterFrequency = Convert.ToInt32(txtFilterFreq.Tag.ToString());
            }
            if (txtMixerFreq.Value != null)
            {
                NewMeasurement.ResonantFrequency = Convert.ToInt32(txtMixerFreq.Value.ToString());
            }
            // MixerFrequency follows the sensor's SoftID: the one SoftID compared here gives 2,
            // and every other sensor gives 1. ResonantFrequency above is taken from the mixer box.
            if (_CurrentSensor.SoftID == "0x020B")
            {
                NewMeasurement.MixerFrequency = 2;
            }
            else
            {
                NewMeasurement.MixerFrequency = 1;
            }
            if (txtSenSerial.Value != null)
            {
                NewMeasurement.SensorSerial = Convert.ToInt32(txtSenSerial.Value.ToString());
            }
            if (txtInstSerial.Value != null)
            {
                NewMeasurement.InstrumentSerial = Convert.ToInt32(txtInstSerial.Value.ToString());
            }
            if (dtpSenCal.Value != null)
            {
                NewMeasurement.SensorLCDateTime = Convert.ToDateTime(dtpSenCal.Value.ToString());
            }
            if (dtpInsCal.Value != null)
            {
                NewMeasurement.InstrumentLCDateTime = Convert.ToDateTime(dtpInsCal.Value.ToString());
            }
            NewMeasurement.Operator = _CurrentOperator;
            return NewMeasurement;
        }

        /// <summary>
        /// Builds an AcceleroStaticMeasurement. txtVal1 becomes the prime value, txtVal2 the real
        /// peak and txtVal4 the speed, each copied as shown, and the crest factor in txtVal3 is not
        /// copied. MixerFrequency is fixed at 2 for this group.
        /// </summary>
        private MeasurementBase CreateAcceleroBasic()
        {
            AcceleroStaticMeasurement NewMeasurement = new AcceleroStaticMeasurement();
            NewMeasurement.CategoryID = _Category.NodeID;
            NewMeasurement.MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered;
            NewMeasurement.Sensor = _CurrentSensor;
            NewMeasurement.MeasuredDateTime = Convert.ToDateTime(dtpMeasureDate.Value.ToString());

            if (txtVal1.Value != null)
            {
                NewMeasurement.MeasuredPrimeValue = Convert.ToDouble(txtVal1.Value.ToString());
            }
            if (txtVal2.Value != null)
            {
                NewMeasurement.RealPeakValue = Convert.ToDouble(txtVal2.Value.ToString());
            }
            if (txtVal4.Value != null)
            {
                NewMeasurement.Speed = Convert.ToDouble(txtVal4.Value.ToString());
            }

            if (txtSensitivity.Value != null)
            {
                NewMeasurement.Sensitivity = Convert.ToDouble(txtSensitivity.Value.ToString());
            }
            if (txtFilterFreq.Tag != null)
            {
                NewMeasurement.LPFilterFrequency = Convert.ToInt32(txtFilterFreq.Tag.ToString());
            }

            NewMeasurement.MixerFrequency = 2;

            if (txtSenSerial.Value != null)
            {
                NewMeasurement.SensorSerial = Convert.ToInt32(txtSenSerial.Value.ToString());
            }
            if (txtInstSerial.Value != null)
            {
                NewMeasurement.InstrumentSerial = Convert.ToInt32(txtInstSerial.Value.ToString());
            }
            if (dtpSenCal.Value != null)
            {
                NewMeasurement.SensorLCDateTime = Convert.ToDateTime(dtpSenCal.Value.ToString());
            }
            if (dtpInsCal.Value != null)
            {
                NewMeasurement.InstrumentLCDateTime = Convert.ToDateTime(dtpInsCal.Value.ToString());
            }
            NewMeasurement.Operator = _CurrentOperator;
            return NewMeasurement;
        }

        /// <summary>
        /// Extended ultrasound: values and parameters as in CreateUltrasoundBasic, plus RPM and the
        /// wave file. How the mixer box is saved depends on the data folder mode.
        /// </summary>
        private MeasurementBase CreateUltrasoundExtended()
        {
            ExtendedMeasurement NewMeasurement = new ExtendedMeasurement();
            NewMeasurement.CategoryID = _Category.NodeID;
            NewMeasurement.MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered;
            NewMeasurement.Sensor = _CurrentSensor;
            NewMeasurement.MeasuredDateTime = Convert.ToDateTime(dtpMeasureDate.Value.ToString());
            if (txtVal1.Value != null)
            {
                NewMeasurement.MeasuredPrimeValue = Convert.ToDouble(txtVal1.Value.ToString());
            }
            if (txtVal2.Value != null)
            {
                NewMeasurement.MeasuredPeakValue = Convert.ToDouble(txtVal2.Value.ToString());
            }
            if (txtVal3.Value != null)
            {
                NewMeasurement.RealPeakValue = Convert.ToDouble(txtVal3.Value.ToString());
            }
            if (txtSensitivity.Value != null)
            {
                NewMeasurement.Sensitivity = Convert.ToDouble(txtSensitivity.Value.ToString());
            }
            if (txtFilterFreq.Tag != null)
            {
                NewMeasurement.LPFilterFrequency = Convert.ToInt32(txtFilterFreq.Tag.ToString());
            }
            // With BLShared.IsSDT340DataFolder set, the mixer box holds the category's Mixer_mk2
            // value and is saved as MixerFrequency, with no ResonantFrequency. Otherwise the box
            // is saved as ResonantFrequency, and MixerFrequency follows the sensor. The SoftID
            // compared below gives 2, a dynamic heterodyned sensor 1 and a dynamic raw one 0; when
            // none of these applies, this method leaves MixerFrequency unset.
            if (BLShared.IsSDT340DataFolder)
            {
                if (txtMixerFreq.Value != null)
                {
                    NewMeasurement.MixerFrequency = Convert.ToInt32(txtMixerFreq.Value.ToString());
                }
            }
            else
            {
                if (txtMixerFreq.Value != null)
                {
                    NewMeasurement.ResonantFrequency = Convert.ToInt32(txtMixerFreq.Value.ToString());
                }

                if (_CurrentSensor.SoftID == "0x030B")
                {
                    NewMeasurement.MixerFrequency = 2;
                }
                else if (_CurrentSensor.IsDynamicHeterodyned)
                {
                    NewMeasurement.MixerFrequency = 1;
                }
                else if (_CurrentSensor.IsDynamicRaw)
                {
                    NewMeasurement.MixerFrequency = 0;
                }
            }

            if (txtSenSerial.Value != null)
            {
                NewMeasurement.SensorSerial = Convert.ToInt32(txtSenSerial.Value.ToString());
            }
            if (txtInstSerial.Value != null)
            {
                NewMeasurement.InstrumentSerial = Convert.ToInt32(txtInstSerial.Value.ToString());
            }
            if (dtpSenCal.Value != null)
            {
                NewMeasurement.SensorLCDateTime = Convert.ToDateTime(dtpSenCal.Value.ToString());
            }
            if (dtpInsCal.Value != null)
            {
                NewMeasurement.InstrumentLCDateTime = Convert.ToDateTime(dtpInsCal.Value.ToString());
            }
            NewMeasurement.Operator = _CurrentOperator;
            if (txtRPM.Value != null)
            {
                NewMeasurement.AverageRPM = Convert.ToInt32(txtRPM.Value.ToString());
            }
            // The wave file object is attached as it is, and its WaveRecordTime becomes the record
            // time; without a wave file neither is set.
            if (_CurrentWaveFile != null)
            {
                NewMeasurement.AttachedWaveFile = _CurrentWaveFile;
                NewMeasurement.RecordTime = _CurrentWaveFile.WaveRecordTime;
            }
            return NewMeasurement;
        }

        /// <summary>
        /// Same field mapping as CreateAcceleroBasic, plus RPM and the wave file with its record
        /// time; MixerFrequency is fixed at 2.
        /// </summary>
        private MeasurementBase CreateAcceleroExtended()
        {
            AcceleroDynamicMeasurement NewMeasurement = new AcceleroDynamicMeasurement();
            NewMeasurement.CategoryID = _Category.NodeID;
            NewMeasurement.MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered;
            NewMeasurement.Sensor = _CurrentSensor;
            NewMeasurement.MeasuredDateTime = Convert.ToDateTime(dtpMeasureDate.Value.ToString());

            if (txtVal1.Value != null)
            {
                NewMeasurement.MeasuredPrimeValue = Convert.ToDouble(txtVal1.Value.ToString());
            }
            if (txtVal2.Value != null)
            {
                NewMeasurement.RealPeakValue = Convert.ToDouble(txtVal2.Value.ToString());
            }
            if (txtVal4.Value != null)
            {
                NewMeasurement.Speed = Convert.ToDouble(txtVal4.Value.ToString());
            }

            if (txtSensitivity.Value != null)
            {
                NewMeasurement.Sensitivity = Convert.ToDouble(txtSensitivity.Value.ToString());
            }
            if (txtFilterFreq.Tag != null)
            {
                NewMeasurement.LPFilterFrequency = Convert.ToInt32(txtFilterFreq.Tag.ToString());
            }

            NewMeasurement.MixerFrequency = 2;

            if (txtSenSerial.Value != null)
            {
                NewMeasurement.SensorSerial = Convert.ToInt32(txtSenSerial.Value.ToString());
            }
            if (txtInstSerial.Value != null)
            {
                NewMeasurement.InstrumentSerial = Convert.ToInt32(txtInstSerial.Value.ToString());
            }
            if (dtpSenCal.Value != null)
            {
                NewMeasurement.SensorLCDateTime = Convert.ToDateTime(dtpSenCal.Value.ToString());
            }
            if (dtpInsCal.Value != null)
            {
                NewMeasurement.InstrumentLCDateTime = Convert.ToDateTime(dtpInsCal.Value.ToString());
            }
            NewMeasurement.Operator = _CurrentOperator;
            if (txtRPM.Value != null)
            {
                NewMeasurement.AverageRPM = Convert.ToInt32(txtRPM.Value.ToString());
            }
            if (_CurrentWaveFile != null)
            {
                NewMeasurement.AttachedWaveFile = _CurrentWaveFile;
                NewMeasurement.RecordTime = _CurrentWaveFile.WaveRecordTime;
            }
            return NewMeasurement;
        }

        /// <summary>
        /// Copies the two values, sensitivity, serials, calibration dates and operator. No filter
        /// or mixer is copied, matching AcousticBasicForm.
        /// </summary>
        private MeasurementBase CreateAcousticBasic()
        {
            BasicMeasurement NewMeasurement = new BasicMeasurement();
            NewMeasurement.CategoryID = _Category.NodeID;
            NewMeasurement.MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered;
            NewMeasurement.Sensor = _CurrentSensor;
            NewMeasurement.MeasuredDateTime = Convert.ToDateTime(dtpMeasureDate.Value.ToString());
            if (txtVal1.Value != null)
            {
                NewMeasurement.MeasuredPrimeValue = Convert.ToDouble(txtVal1.Value.ToString());
            }
            if (txtVal2.Value != null)
            {
                NewMeasurement.MeasuredPeakValue = Convert.ToDouble(txtVal2.Value.ToString());
            }
            if (txtSensitivity.Value != null)
            {
                NewMeasurement.Sensitivity = Convert.ToDouble(txtSensitivity.Value.ToString());
            }
            if (txtSenSerial.Value != null)
            {
                NewMeasurement.SensorSerial = Convert.ToInt32(txtSenSerial.Value.ToString());
            }
            if (txtInstSerial.Value != null)
            {
                NewMeasurement.InstrumentSerial = Convert.ToInt32(txtInstSerial.Value.ToString());
            }
            if (dtpSenCal.Value != null)
            {
                NewMeasurement.SensorLCDateTime = Convert.ToDateTime(dtpSenCal.Value.ToString());
            }
            if (dtpInsCal.Value != null)
            {
                NewMeasurement.InstrumentLCDateTime = Convert.ToDateTime(dtpInsCal.Value.ToString());
            }
            NewMeasurement.Operator = _CurrentOperator;
            return NewMeasurement;
        }

        /// <summary>
        /// Reverses LoadHumidity: txtVal1 becomes the relative humidity and txtVal2 the prime
        /// value.
        /// </summary>
        private MeasurementBase CreateHumidity()
        {
            HumidityMeasurement NewMeasurement = new HumidityMeasurement();
            NewMeasurement.CategoryID = _Category.NodeID;
            NewMeasurement.MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered;
            NewMeasurement.Sensor = _CurrentSensor;
            NewMeasurement.MeasuredDateTime = Convert.ToDateTime(dtpMeasureDate.Value.ToString());
            if (txtVal1.Value != null)
            {
                NewMeasurement.MeasuredRelativeHumidityValue = Convert.ToDouble(txtVal1.Value.ToString());
            }
            if (txtVal2.Value != null)
            {
                NewMeasurement.MeasuredPrimeValue = Convert.ToDouble(txtVal2.Value.ToString());
            }
            if (txtSenSerial.Value != null)
            {
                NewMeasurement.SensorSerial = Convert.ToInt32(txtSenSerial.Value.ToString());
            }
            if (txtInstSerial.Value != null)
            {
                NewMeasurement.InstrumentSerial = Convert.ToInt32(txtInstSerial.Value.ToString());
            }
            if (dtpSenCal.Value != null)
            {
                NewMeasurement.SensorLCDateTime = Convert.ToDateTime(dtpSenCal.Value.ToString());
            }
            if (dtpInsCal.Value != null)
            {
                NewMeasurement.InstrumentLCDateTime = Convert.ToDateTime(dtpInsCal.Value.ToString());
            }
            NewMeasurement.Operator = _CurrentOperator;
            return NewMeasurement;
        }

        /// <summary>
        /// Mass flow records carry only txtVal1, as the prime value, plus the shared serial, date
        /// and operator fields.
        /// </summary>
        private MeasurementBase CreateMassFlow()
        {
            MFLMeasurement NewMeasurement = new MFLMeasurement();
            NewMeasurement.CategoryID = _Category.NodeID;
            NewMeasurement.MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered;
            NewMeasurement.Sensor = _CurrentSensor;
            NewMeasurement.MeasuredDateTime = Convert.ToDateTime(dtpMeasureDate.Value.ToString());
            if (txtVal1.Value != null)
            {
                NewMeasurement.MeasuredPrimeValue = Convert.ToDouble(txtVal1.Value.ToString());
            }

            if (txtSenSerial.Value != null)
            {
                NewMeasurement.SensorSerial = Convert.ToInt32(txtSenSerial.Value.ToString());
            }
            if (txtInstSerial.Value != null)
            {
                NewMeasurement.InstrumentSerial = Convert.ToInt32(txtInstSerial.Value.ToString());
            }
            if (dtpSenCal.Value != null)
            {
                NewMeasurement.SensorLCDateTime = Convert.ToDateTime(dtpSenCal.Value.ToString());
            }
            if (dtpInsCal.Value != null)
            {
                NewMeasurement.InstrumentLCDateTime = Convert.ToDateTime(dtpInsCal.Value.ToString());
            }
            NewMeasurement.Operator = _CurrentOperator;
            return NewMeasurement;
        }

        /// <summary>
        /// Same shape as CreateMassFlow, for RPM records.
        /// </summary>
        private MeasurementBase CreateRPM()
        {
            RPMMeasurement NewMeasurement = new RPMMeasurement();
            NewMeasurement.CategoryID = _Category.NodeID;
            NewMeasurement.MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered;
            NewMeasurement.Sensor = _CurrentSensor;
            NewMeasurement.MeasuredDateTime = Convert.ToDateTime(dtpMeasureDate.Value.ToString());
            if (txtVal1.Value != null)
            {
                NewMeasurement.MeasuredPrimeValue = Convert.ToDouble(txtVal1.Value.ToString());
            }

            if (txtSenSerial.Value != null)
            {
                NewMeasurement.SensorSerial = Convert.ToInt32(txtSenSerial.Value.ToString());
            }
            if (txtInstSerial.Value != null)
            {
                NewMeasurement.InstrumentSerial = Convert.ToInt32(txtInstSerial.Value.ToString());
            }
            if (dtpSenCal.Value != null)
            {
                NewMeasurement.SensorLCDateTime = Convert.ToDateTime(dtpSenCal.Value.ToString());
            }
            if (dtpInsCal.Value != null)
            {
                NewMeasurement.InstrumentLCDateTime = Convert.ToDateTime(dtpInsCal.Value.ToString());
            }
            NewMeasurement.Operator = _CurrentOperator;
            return NewMeasurement;
        }

        /// <summary>
        /// txtVal1 is saved as typed and txtVal2 as emissivity; LoadTempreture converts the stored
        /// value with ConvertTemperatureValue before showing it.
        /// </summary>
        private MeasurementBase CreateTemperature()
        {
            TemperatureMeasurement NewMeasurement = new TemperatureMeasurement();
            NewMeasurement.CategoryID = _Category.NodeID;
            NewMeasurement.MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered;
            NewMeasurement.Sensor = _CurrentSensor;
            NewMeasurement.MeasuredDateTime = Convert.ToDateTime(dtpMeasureDate.Value.ToString());
            if (txtVal1.Value != null)
            {
                NewMeasurement.MeasuredPrimeValue = Convert.ToDouble(txtVal1.Value.ToString());
            }

            if (txtVal2.Value != null)
            {
                NewMeasurement.Emissivity = Convert.ToDouble(txtVal2.Value.ToString());
            }

            if (txtSenSerial.Value != null)
            {
                NewMeasurement.SensorSerial = Convert.ToInt32(txtSenSerial.Value.ToString());
            }
            if (txtInstSerial.Value != null)
            {
                NewMeasurement.InstrumentSerial = Convert.ToInt32(txtInstSerial.Value.ToString());
            }
            if (dtpSenCal.Value != null)
            {
                NewMeasurement.SensorLCDateTime = Convert.ToDateTime(dtpSenCal.Value.ToString());
            }
            if (dtpInsCal.Value != null)
            {
                NewMeasurement.InstrumentLCDateTime = Convert.ToDateTime(dtpInsCal.Value.ToString());
            }
            NewMeasurement.Operator = _CurrentOperator;
            return NewMeasurement;
        }

        /// <summary>
        /// Same fields as CreateAcousticBasic, plus RPM and the attached wave file.
        /// </summary>
        private MeasurementBase CreateAcousticExtended()
        {
            ExtendedMeasurement NewMeasurement = new ExtendedMeasurement();
            NewMeasurement.CategoryID = _Category.NodeID;
            NewMeasurement.MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered;
            NewMeasurement.Sensor = _CurrentSensor;
            NewMeasurement.MeasuredDateTime = Convert.ToDateTime(dtpMeasureDate.Value.ToString());
            if (txtVal1.Value != null)
            {
                NewMeasurement.MeasuredPrimeValue = Convert.ToDouble(txtVal1.Value.ToString());
            }
            if (txtVal2.Value != null)
            {
                NewMeasurement.MeasuredPeakValue = Convert.ToDouble(txtVal2.Value.ToString());
            }
            if (txtSensitivity.Value != null)
            {
                NewMeasurement.Sensitivity = Convert.ToDouble(txtSensitivity.Value.ToString());
            }
            if (txtSenSerial.Value != null)
            {
                NewMeasurement.SensorSerial = Convert.ToInt32(txtSenSerial.Value.ToString());
            }
            if (txtInstSerial.Value != null)
            {
                NewMeasurement.InstrumentSerial = Convert.ToInt32(txtInstSerial.Value.ToString());
            }
            if (dtpSenCal.Value != null)
            {
                NewMeasurement.SensorLCDateTime = Convert.ToDateTime(dtpSenCal.Value.ToString());
            }
            if (dtpInsCal.Value != null)
            {
                NewMeasurement.InstrumentLCDateTime = Convert.ToDateTime(dtpInsCal.Value.ToString());
            }
            NewMeasurement.Operator = _CurrentOperator;
            if (txtRPM.Value != null)
            {
                NewMeasurement.AverageRPM = Convert.ToInt32(txtRPM.Value.ToString());
            }
            if (_CurrentWaveFile != null)
            {
                NewMeasurement.AttachedWaveFile = _CurrentWaveFile;
            }
            return NewMeasurement;
        }

        /// <summary>
        /// Fallback for groups that no other Create method covers: a plain MeasurementBase with the
        /// prime value and the shared fields.
        /// </summary>
        private MeasurementBase CreateBasic()
        {
            MeasurementBase NewMeasurement = new MeasurementBase();
            NewMeasurement.CategoryID = _Category.NodeID;
            NewMeasurement.MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered;
            NewMeasurement.Sensor = _CurrentSensor;
            NewMeasurement.MeasuredDateTime = Convert.ToDateTime(dtpMeasureDate.Value.ToString());
            if (txtVal1.Value != null)
            {
                NewMeasurement.MeasuredPrimeValue = Convert.ToDouble(txtVal1.Value.ToString());
            }
            if (txtSenSerial.Value != null)
            {
                NewMeasurement.SensorSerial = Convert.ToInt32(txtSenSerial.Value.ToString());
            }
            if (txtInstSerial.Value != null)
            {
                NewMeasurement.InstrumentSerial = Convert.ToInt32(txtInstSerial.Value.ToString());
            }
            if (dtpSenCal.Value != null)
            {
                NewMeasurement.SensorLCDateTime = Convert.ToDateTime(dtpSenCal.Value.ToString());
            }
            if (dtpInsCal.Value != null)
            {
                NewMeasurement.InstrumentLCDateTime = Convert.ToDateTime(dtpInsCal.Value.ToString());
            }
            NewMeasurement.Operator = _CurrentOperator;
            return NewMeasurement;
        }
        #endregion

        #endregion

        /// <summary>
        /// Shared ValueChanged handler of the numeric editors. It recomputes the derived box for
        /// the current group, turns an empty entry into null, and marks the form as modified in
        /// every case.
        /// </summary>
        private void NumericText_ValueChanged(object sender, EventArgs e)
        {
            UltraNumericEditor Sender = (UltraNumericEditor)sender;

            if (Sender != null)
            {
                // For ultrasound, editing txtVal1 or txtVal3 refreshes the crest factor in
                // txtVal4; a change to txtVal2 does not. Clearing either box sets it to null and
                // txtVal4 to 0, and txtVal4 is also 0 when only one of the two holds a value.
                if (_MeasurementType == SensorBusinessLogic.SensorGroups.Ultrasound_Basic ||
                    //Static ULS
                    _MeasurementType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
                    //Dynamic ULS
                {
                    if (Sender.Name == "txtVal1" || Sender.Name == "txtVal3")
                    {
                        //calculate Ampletide ratio
                        if (Sender.Value == null || Sender.Value.ToString() == string.Empty)
                        {
                            Sender.Value = null;
                            txtVal4.Value = 0;
                        }
                        else
                        if ((txtVal1.Value != null) && (txtVal3.Value != null))
                        {
                            // Converts the txtVal1 level from decibels to a linear amplitude,
                            // 10^(dB/20), rounded to two places. For example, 20 dB gives 10.00,
                            // and 32 dB in txtVal3 gives 39.81, so txtVal4 becomes 39.81 / 10.00 =
                            // 3.98. The rounding stays in double: decimal cannot hold the power of
                            // a level above about 578 dB, such as 1234 typed into the box.
                            double PrimaryVal = Math.Round(Math.Pow(10, (Convert.ToDouble(txtVal1.Value.ToString()) / 20)), 2);
                            // A level whose linear amplitude rounds to 0.00 would make the
                            // division below divide by zero, so txtVal4 is set to 0. For example,
                            // -47 dB gives 10^-2.35, about 0.0045, which rounds to 0.00.
                            if (PrimaryVal == 0)
                            {
                                txtVal4.Value = 0;
                            }
                            else
                            {
                                // Both amplitudes are rounded to two places before dividing, and
                                // the quotient is rounded again.
                                double PeakVal = Math.Round(Math.Pow(10, (Convert.ToDouble(txtVal3.Value.ToString()) / 20)), 2);
                                txtVal4.Value = Math.Round(PeakVal / PrimaryVal, 2);
                            }
                        }
                        else
                        {
                            txtVal4.Value = 0;
                        }
                    }
                }
                else if(_MeasurementType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic ||
                        //Static Accelerometer
                        _MeasurementType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                        //Dynamic Accelerometer
                {
                    // For accelerometers, editing txtVal1 or txtVal2 refreshes the crest factor in
                    // txtVal3 as txtVal2 divided by txtVal1, rounded to two places; for example,
                    // 2.50 and 7.00 give 2.8. A txtVal1 of 0, a cleared box, or only one value
                    // present gives 0.
                    if (Sender.Name == "txtVal1" || Sender.Name == "txtVal2")
                    {
                        //calculate Ampletide ratio
                        if (Sender.Value == null || Sender.Value.ToString() == string.Empty)
                        {
                            Sender.Value = null;
                            txtVal3.Value = 0;
                        }
                        else
                        if ((txtVal1.Value != null) && (txtVal2.Value != null))
                        {
                            if (Convert.ToDouble(txtVal1.Value.ToString()) == 0)
                            {
                                txtVal3.Value = 0;
                            }
                            else
                            {
                                txtVal3.Value = Math.Round((Convert.ToDouble(txtVal2.Value.ToString()) / Convert.ToDouble(txtVal1.Value.ToString())), 2);
                            }
                        }
                        else
                        {
                            txtVal3.Value = 0;
                        }
                    }
                }

                // Boxes outside the two ratio pairs, such as the serials, RPM and sensitivity,
                // only get this step, which turns empty text into null.
                if (Sender.Value != null)
                {
                    if (Sender.Value.ToString() == string.Empty)
                    {
                        Sender.Value = null;
                    }
                }
            }
            
            // Runs on every call, including changes made by code during Load, which is why Load
            // resets the status at its end.
            _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
        }

        /// <summary>
        /// Only when BLShared.IsSDT340DataFolder is set must the wave's sample rate equal the
        /// category's. For example, a category at 40000 rejects a file at 44100; in any other mode
        /// every rate passes.
        /// </summary>
        private bool IsWaveSamplerateValid(WaveFile _wave)
        {
            if (BLShared.IsSDT340DataFolder)
            {
                if(_wave.SampleRate != Convert.ToInt32(_Category.CategoryDetail.Samplerate))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Lets the user pick one file and builds a WaveFile for the category node. It checks the
        /// file's sample rate, then its own validity, and only after both pass makes it the current
        /// wave file and fills the form. Each failed check shows its own localized error and leaves
        /// the previous wave file in place.
        /// </summary>
        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            fdWaveFile.Multiselect = false;
            fdWaveFile.Filter = "Wave Files (*.wav)|*.wav|All File Formats (*.*)|*.*";
            fdWaveFile.FilterIndex = 1;
            fdWaveFile.ShowDialog();
            // ShowDialog's result is not checked; an empty FileName is how a cancel is seen, which
            // works because the name is cleared at the end of every call.
            if (fdWaveFile.FileName != string.Empty)
            {
                WaveFile NewWave = new WaveFile(fdWaveFile.FileName, Convert.ToInt32(_Category.NodeID));

                if (IsWaveSamplerateValid(NewWave))
                {
                    if (NewWave.IsValid())
                    {
                        _CurrentWaveFile = NewWave;
                        // For an edit, the new wave file is tied to the stored measurement's ID.
                        if (_CurrentMode == BLShared.UIModes.EditEntry)
                        {
                            _CurrentWaveFile.MeasurementID = _MeasurementID;
                        }

                        txtWaveFileName.Text = _CurrentWaveFile.WaveFileName;
                        txtSampleRate.Value = _CurrentWaveFile.SampleRate;
                        txtNoSamples.Value = _CurrentWaveFile.NumberOfSamples;
                        // Ultrasound extended computes the indicators with the current
                        // sensitivity, a null box counting as 0, and fills txtVal1 to txtVal3 with
                        // RMS, maximum RMS and peak. Other groups compute with the category
                        // sensor's IsAcc10k flag and fill txtVal1, txtVal2 and txtVal4 with RMS,
                        // peak and RMS velocity. For ultrasound and accelerometer groups, writing
                        // these boxes can make NumericText_ValueChanged recompute the crest factor
                        // box.
                        if (_MeasurementType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
                        {
                            int SensitivityVal = Convert.ToInt32(txtSensitivity.Value);
                            _CurrentWaveFile.CalcIndicators(true, SensitivityVal, false);

                            txtVal1.Value = _CurrentWaveFile.RMS;
                            txtVal2.Value = _CurrentWaveFile.MaxRMS;
                            txtVal3.Value = _CurrentWaveFile.Peak;
                        }
                        else
                        {
                            _CurrentWaveFile.CalcIndicators(false, null, _Category.CategoryDetail.CategorySensor.IsAcc10k);
                            txtVal1.Value = _CurrentWaveFile.RMS;
                            txtVal2.Value = _CurrentWaveFile.Peak;
                            txtVal4.Value = _CurrentWaveFile.RMSVelocity;
                        }
                        // Marks the form modified so that closing asks about the new file and
                        // cmdSave_Click saves it.
                        _CurrentStatus = BLShared.UIStatus.ModifyInProgress;

                    }
                    else
                    {
                        MessageBox.Show(_ResManager.GetString("String11", BLShared.CurrentUICulture),
                         _ResManager.GetString("String12", BLShared.CurrentUICulture),
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // The rejection message is built with string.Format and includes the file's
                    // own sample rate.
                    MessageBox.Show(string.Format(_ResManager.GetString("String39", BLShared.CurrentUICulture), NewWave.SampleRate),
                         _ResManager.GetString("String12", BLShared.CurrentUICulture),
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Clearing the name makes a later cancelled dialog look empty, so this file is not
            // picked up again.
            fdWaveFile.FileName = string.Empty;
        }

        /// <summary>
        /// After a Yes, clears the wave boxes and the current wave file, so the next save attaches
        /// no file. The value boxes keep the indicators computed from the removed file.
        /// </summary>
        private void cmdRemoveWaveFile_Click(object sender, EventArgs e)
        {
            if (_CurrentWaveFile != null)
            {
                if (MessageBox.Show(_ResManager.GetString("String13", BLShared.CurrentUICulture),
                                    _ResManager.GetString("String14", BLShared.CurrentUICulture),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    txtWaveFileName.Text = string.Empty;
                    txtNoSamples.Value = null;
                    txtSampleRate.Value = null;
                    _CurrentWaveFile = null;
                    _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
                }
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form before the focused editor.
        /// Escape closes through the normal closing path, with its discard prompt. Return calls
        /// SaveChanges directly whatever the status, unlike cmdSave_Click.
        /// </summary>
        private void frmMeasurement_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                else if (e.KeyCode == Keys.Return)
                {
                    SaveChanges();
                }

            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmMeasurement", "frmMeasurement_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        /// <summary>
        /// Handler for the three date editors; any change only marks the form modified.
        /// </summary>
        private void ValueChanged(object sender, EventArgs e)
        {
            try
            {
                _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmMeasurement", "ValueChanged(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// When edits are pending, asks before closing: No cancels the close and keeps the form
        /// open, and Yes lets it close without saving. After a successful save the status is
        /// Completted, so this prompt does not appear.
        /// </summary>
        private void frmMeasurement_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_CurrentStatus == BLShared.UIStatus.ModifyInProgress)
                {
                    if (MessageBox.Show(_ResManager.GetString("String15", BLShared.CurrentUICulture),
                                        _ResManager.GetString("String16", BLShared.CurrentUICulture),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmMeasurement", "frmMeasurement_FormClosing(object sender, FormClosingEventArgs e)");
            }
        }

     
    }
}
