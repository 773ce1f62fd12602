/*
 * Windows Forms dialog for creating, editing, copying and attaching alarms, with its layout fixed
 * by the mode passed at construction. Each constructor records the mode and an optional alarm ID,
 * category or category list, builds the controls, and picks which of Save, Attach, Attach-as-node,
 * Previous and Next appear. On load the mode decides which copy and paste buttons show. The
 * GARRALIA340 data-folder flag decides whether the samplerate and frequency rows are used, and the
 * alarm data is then loaded for that mode. _CurrentStatus is shared state: constructors and load
 * set it to None, the closing handler asks before discarding edits when it is ModifyInProgress,
 * and callers read it through CurrentStatus.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using UltraWave_Suite.Sensor;
using UltraWave_Suite.Node;
using UltraWave_Suite.Base_Classes;

using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

using System.Resources;
using System.Reflection;
namespace UltraWave_Suite.Alarm
{
    public partial class frmAlarm : Form
    {
        #region Private variables

        /// <summary>
        /// Set only in the constructors and then read by the button layout, GetFormText, the
        /// loading branch in frmAlarm_Load and the close prompt; the layout is applied once, so a
        /// later change would not redo it.
        /// </summary>
        private AlarmBusinessLogic.AlarmUIModes _CurrentMode;
        /// <summary>
        /// Field initializers run before any constructor body, so both managers exist even when a
        /// constructor fails and rethrows.
        /// </summary>
        private AlarmBusinessLogic _AlarmManager = new AlarmBusinessLogic(true);
        private UltraWave_Suite.Sensor.SensorBusinessLogic _SensorManager = new SensorBusinessLogic();
        /// <summary>
        /// Starts at None in every constructor; frmAlarm_Load ends by setting it back to None, and
        /// ErrorOccured here tells the caller an attach dialog found no alarms.
        /// </summary>
        private BLShared.UIStatus _CurrentStatus;
        /// <summary>
        /// Filled only by the constructor that takes an alarm ID; null on every other construction
        /// path.
        /// </summary>
        private int? _AlarmID;
        /// <summary>
        /// Set by both category constructors; with an ID array it holds the first element.
        /// </summary>
        private int? _CategoryID;
        private MeasurementNode _Category;
        private string _CategoryName = string.Empty;
        private int? _CurrentAlarmPossition;
        /// <summary>
        /// Whole array from the multi-category constructor; the other constructors leave it null.
        /// </summary>
        private string[] _CategoryIDs;
        /// <summary>
        /// false from the single-category constructor, true from the array constructor, and the
        /// default false elsewhere.
        /// </summary>
        private bool _AttachMultiple;
        private bool _RelodSensors;
        /// <summary>
        /// Used in AttachAlarm mode: frmAlarm_Load fills it and closes the dialog at once when it
        /// stays empty.
        /// </summary>
        private List<Alarm> _AlarmList = new List<Alarm>(); 

        #endregion Private variables

        #region Controls

        /// <summary>
        /// Every control below is created in InitializeComponent and is null until it runs, which
        /// is why each constructor touches optExtended and the buttons only after that call.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucSensorList;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcAlarmModes;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private UltraGroupBox ugbAbsolute;
        private UltraGroupBox ugbSafe;
        private UltraGroupBox ugbRelative;
        private UltraLabel ultraLabel1;
        private UltraLabel lblAbTh;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel3;
        private UltraLabel lblSMTh;
        private UltraLabel ultraLabel7;
        private UltraLabel ultraLabel6;
        private UltraButton cmdSelectRefVal;
        private System.Windows.Forms.Label lblRMTh;
        private RadioButton optReferenceValue;
        private RadioButton optPreviousValue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private CheckBox chkGrowingDown;
        private CheckBox chkGrowingUp;
        private TextBox txtReferenceValue;
        private UltraButton cmdSave;
        private UltraButton cmdAttach;
        private UltraTextEditor txtLevelOne;
        private UltraTextEditor txtLevelThree;
        private UltraTextEditor txtLevelTwo;
        private UltraPictureBox picOne;
        private UltraPictureBox picThree;
        private UltraPictureBox picTwo;
        private UltraNumericEditor txtThresholdOne;
        private UltraNumericEditor txtThresholdThree;
        private UltraNumericEditor txtThresholdTwo;
        private UltraComboEditor cmbValidThree;
        private UltraComboEditor cmbValidTwo;
        private UltraComboEditor cmbValidOne;
        private UltraCheckEditor chkAbsolute;
        private UltraCheckEditor chkSafe;
        private UltraCheckEditor chkRelative;
        private UltraCheckEditor chkIncludeLowerLimit;
        private UltraCheckEditor chkIncludeUpperLimit;
        private UltraNumericEditor txtUpperLimit;
        private UltraNumericEditor txtLowerLimit;
        private UltraNumericEditor txtIncreWarning;
        private UltraNumericEditor txtDecreDanger;
        private UltraNumericEditor txtDecreWarning;
        private UltraNumericEditor txtIncreDanger;
        private UltraToolTipManager uToolTips;
        private System.Windows.Forms.Label lblP4;
        private System.Windows.Forms.Label lblP3;
        private System.Windows.Forms.Label lblP2;
        private System.Windows.Forms.Label lblP1;
        private RadioButton optExtended;
        private RadioButton optBasic;
        private UltraLabel lblColorThree;
        private UltraLabel lblColorTwo;
        private UltraLabel lblColorOne;
        private UltraLabel lblDColOne;
        private UltraLabel lblDColThree;
        private UltraLabel lblDColTwo;
        private RadioButton optStartingValue;
        private System.Windows.Forms.Label label4;
        private UltraGroupBox ultraGroupBox2;
        private UltraButton cmdNext;
        private UltraButton cmdPrevious;
        private UltraTextEditor txtAlarmName;
        private UltraComboEditor cmbTriggerOn;
        private System.Windows.Forms.Label labelAlarmName;
        private System.Windows.Forms.Label labelTriggerOn;
        private UltraComboEditor ucSamplerateList;
        private System.Windows.Forms.Label lbl_Samplerate;
        private UltraButton cmdCopySettings;
        private UltraButton cmdPasteSettings;
        private UltraButton cmdCopyToAlarmList;
        private ErrorProvider errorProvider1;
        private UltraButton cmdAttachAsNodeAlarm;
        private System.Windows.Forms.Label IsAttachedLabel;
        private UltraComboEditor ucFrequencyList;
        private System.Windows.Forms.Label lbl_Freqency;

        #endregion Controls

        /// <summary>
        /// _ResManager serves titles, prompts and messages by key for BLShared.CurrentUICulture;
        /// GetString returns null for a missing key.
        /// </summary>
        ResourceManager _ResForm = new ResourceManager("UltraWave_Suite.Alarm.frmAlarm", Assembly.GetExecutingAssembly());
        ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Alarm.AlarmStrings", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Combo sources filled once on load; they stay empty outside a GARRALIA340 data folder.
        /// </summary>
        private List<ItemComboList> _samplerateList_accelero = new List<ItemComboList>();
        private List<ItemComboList> _frequencyList_accelero = new List<ItemComboList>();
        /// <summary>
        /// Upper sample-rate choices are added only when LoadSamplerateList_US is asked to include
        /// them.
        /// </summary>
        private List<ItemComboList> _samplerateList_US = new List<ItemComboList>();

        #region Constructors

        /// <summary>
        /// Parameterless path: the mode defaults to NewAlarm and no button visibility is set, so
        /// the designer defaults stay in force.
        /// </summary>
        public frmAlarm()
        {
            try
            {
                _CurrentMode = AlarmBusinessLogic.AlarmUIModes.NewAlarm;
                _CurrentStatus = BLShared.UIStatus.None;
                InitializeComponent();
                Icon = Properties.Resources.GARRALIAIcon;
                // optExtended is hidden but still checked below; the visible choice is optBasic,
                // shown only outside a GARRALIA340 data folder.
                optExtended.Visible = false;
                if (!BLShared.IsGARRALIA340DataFolder)
                {
                    optBasic.Visible = true;
                }

                optExtended.Checked = true;
            }
            catch (Exception ex)
            {
                // Each constructor turns any failure, including one from InitializeComponent, into
                // a GARRALIAException with ex.Message and the form and constructor names.
                throw new GARRALIAException(ex.Message, "frmAlarm", "frmAlarm()");
            }
        }

        /// <summary>
        /// Mode-only constructor: EditAlarm, NewAlarm and NewAlarmFromClipboard get a lone Save
        /// button, AttachToNode gets Attach-as-node with Previous and Next, and any other mode gets
        /// Attach with Previous and Next.
        /// </summary>
        public frmAlarm(AlarmBusinessLogic.AlarmUIModes CurrentMode)
        {
            try
            {
                _CurrentMode = CurrentMode;
                _CurrentStatus = BLShared.UIStatus.None;
                InitializeComponent();
                optExtended.Visible = false;
                if (!BLShared.IsGARRALIA340DataFolder)
                {
                    optBasic.Visible = true;
                }

                optExtended.Checked = true;

                if (CurrentMode == AlarmBusinessLogic.AlarmUIModes.EditAlarm || CurrentMode == AlarmBusinessLogic.AlarmUIModes.NewAlarm || CurrentMode == AlarmBusinessLogic.AlarmUIModes.NewAlarmFromClipboard)
                {
                    cmdSave.Visible = true;
                    cmdAttach.Visible = false;
                    cmdAttachAsNodeAlarm.Visible = false;
                    cmdPrevious.Visible = false;
                    cmdNext.Visible = false;
                }
                else if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachToNode)
                {
                    cmdAttach.Visible = false;
                    cmdSave.Visible = false;
                    cmdAttachAsNodeAlarm.Visible = true;
                    cmdPrevious.Visible = true;
                    cmdNext.Visible = true;
                }
                else
                {
                    cmdAttach.Visible = true;
                    cmdSave.Visible = false;
                    cmdAttachAsNodeAlarm.Visible = false;
                    cmdPrevious.Visible = true;
                    cmdNext.Visible = true;
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmAlarm", "frmAlarm(AlarmBusinessLogic.AlarmUIModes CurrentMode)");
            }
        }

        /// <summary>
        /// Binds the dialog to one category; the category node is fetched before
        /// InitializeComponent, so a lookup failure surfaces as a GARRALIAException before any
        /// control exists.
        /// </summary>
        public frmAlarm(int CategoryID, string CategoryName, AlarmBusinessLogic.AlarmUIModes Mode)
        {
            try
            {
                _CurrentMode = Mode;
                _CurrentStatus = BLShared.UIStatus.None;
                _CategoryID = CategoryID;
                _CategoryName = CategoryName;
                NodeBusinessLogic oNodeBusinessLogic = new NodeBusinessLogic();
                // Convert.ToInt32 receives the int? just assigned from CategoryID, so it is not
                // null here.
                _Category = oNodeBusinessLogic.RetrieveCategory(Convert.ToInt32(_CategoryID));
                _AttachMultiple = false;
                InitializeComponent();
                optExtended.Visible = false;
                if (!BLShared.IsGARRALIA340DataFolder)
                {
                    optBasic.Visible = true;
                }

                optExtended.Checked = true;

                // In AttachToNode this path hides Attach, Save and navigation and leaves
                // cmdAttachAsNodeAlarm at its designer visibility, unlike the mode-only
                // constructor, which shows it explicitly.
                if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachToNode)
                {
                    cmdAttach.Visible = false;
                    cmdSave.Visible = false;
                    cmdPrevious.Visible = false;
                    cmdNext.Visible = false;
                }
                else
                {
                    cmdAttach.Visible = true;
                    cmdSave.Visible = false;
                    cmdAttachAsNodeAlarm.Visible = false;
                    cmdPrevious.Visible = true;
                    cmdNext.Visible = true;
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmAlarm", "frmAlarm(int CategoryID)");
            }
        }

        /// <summary>
        /// Only the first ID drives _CategoryID and the fetched category; the whole array stays in
        /// _CategoryIDs, so {"12","15"} binds the dialog to category 12. An empty array or a
        /// non-numeric first entry throws inside the try and surfaces as a GARRALIAException.
        /// </summary>
        public frmAlarm(string[] CategoryIDs, AlarmBusinessLogic.AlarmUIModes CurrentMode)
        {
            try
            {
                _CurrentMode = CurrentMode;
                _CurrentStatus = BLShared.UIStatus.None;
                _CategoryIDs = CategoryIDs;
                _CategoryID = Convert.ToInt32(CategoryIDs[0]);
                NodeBusinessLogic oNodeBusinessLogic = new NodeBusinessLogic();
                _Category = oNodeBusinessLogic.RetrieveCategory(Convert.ToInt32(_CategoryID));
                _AttachMultiple = true;
                InitializeComponent();
                optExtended.Visible = false;
                if (!BLShared.IsGARRALIA340DataFolder)
                {
                    optBasic.Visible = true;
                }

                optExtended.Checked = true;

                // AttachAlarm shows Attach with navigation; every other mode falls to a lone Save
                // button.
                if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachAlarm)
                {
                    cmdAttach.Visible = true;
                    cmdSave.Visible = false;
                    cmdAttachAsNodeAlarm.Visible = false;
                    cmdPrevious.Visible = true;
                    cmdNext.Visible = true;
                }
                else
                {
                    cmdAttach.Visible = false;
                    cmdSave.Visible = true;
                    cmdAttachAsNodeAlarm.Visible = false;
                    cmdPrevious.Visible = false;
                    cmdNext.Visible = false;
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmAlarm", "frmAlarm(string[] CategoryIDs, AlarmBusinessLogic.AlarmUIModes CurrentMode)");
            }
        }

        /// <summary>
        /// The alarm ID is stored for loading; editing-style modes get Save alone, and other modes
        /// show Attach.
        /// </summary>
        public frmAlarm(AlarmBusinessLogic.AlarmUIModes CurrentMode, int AlarmID)
        {
            try
            {
                _CurrentMode = CurrentMode;
                _CurrentStatus = BLShared.UIStatus.None;
                _AlarmID = AlarmID;
                InitializeComponent();
                optExtended.Visible = false;
                if (!BLShared.IsGARRALIA340DataFolder)
                {
                    optBasic.Visible = true;
                }

                optExtended.Checked = true;

                if (CurrentMode == AlarmBusinessLogic.AlarmUIModes.EditAlarm || CurrentMode == AlarmBusinessLogic.AlarmUIModes.NewAlarm || CurrentMode == AlarmBusinessLogic.AlarmUIModes.NewAlarmFromClipboard)
                {
                    cmdSave.Visible = true;
                    cmdAttach.Visible = false;
                    cmdAttachAsNodeAlarm.Visible = false;
                    cmdPrevious.Visible = false;
                    cmdNext.Visible = false;
                }
                else
                {
                    cmdAttach.Visible = true;
                    cmdSave.Visible = false;
                    cmdAttachAsNodeAlarm.Visible = false;
                    cmdAttachAsNodeAlarm.Visible = false;
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmAlarm", "frmAlarm(AlarmBusinessLogic.AlarmUIModes CurrentMode, int AlarmID)");
            }
        }

        #endregion Constructors

        #region Private Functions

        /// <summary>
        /// Maps the mode to a localized title key. NewAlarm and NewAlarmFromClipboard share one
        /// title, and any mode not listed gets the generic alarm title. frmAlarm_Load calls it
        /// after loading.
        /// </summary>
        private string GetFormText()
        {
            try
            {
                string oAlarmFormText = string.Empty;
                switch (_CurrentMode)
                {
                    case AlarmBusinessLogic.AlarmUIModes.NewAlarm:
                    case AlarmBusinessLogic.AlarmUIModes.NewAlarmFromClipboard:
                        oAlarmFormText = _ResManager.GetString("z_txtnewalarm", BLShared.CurrentUICulture);
                        break;
                    case AlarmBusinessLogic.AlarmUIModes.EditAlarm:
                        oAlarmFormText = _ResManager.GetString("z_txteditalarm", BLShared.CurrentUICulture);
                        break;
                    case AlarmBusinessLogic.AlarmUIModes.AttachAlarm:
                        oAlarmFormText = _ResManager.GetString("z_txtattachalarm", BLShared.CurrentUICulture);
                        break;
                    case AlarmBusinessLogic.AlarmUIModes.AttachWithNew:
                        oAlarmFormText = _ResManager.GetString("z_txtcreateandattach", BLShared.CurrentUICulture);
                        break;
                    case AlarmBusinessLogic.AlarmUIModes.AttachToNode:
                        oAlarmFormText = _ResManager.GetString("z_txtattachalarmtonode", BLShared.CurrentUICulture);
                        break;
                    default:
                        oAlarmFormText = _ResManager.GetString("z_txtalarm", BLShared.CurrentUICulture);
                        break;
                }
                return oAlarmFormText;
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmAlarm", "GetFormText()");
            }
        }

        #region Loading functions

        /// <summary>
        /// Appends without clearing, so it relies on running once per form; a second call would
        /// list both rates twice.
        /// </summary>
        private void LoadSamplerateList_accelero() 
        {
            _samplerateList_accelero.Add(new ItemComboList(32000, "RW 32Ksps"));
            _samplerateList_accelero.Add(new ItemComboList(64000, "RW 64Ksps"));

        }

        /// <summary>
        /// Stores three preset IDs with bracketed range labels; a bound combo shows the label and
        /// returns the ID, and the entries are not in the numeric order of their IDs.
        /// </summary>
        private void LoadFrequencyList_accelero()
        {
            _frequencyList_accelero.Add(new ItemComboList(226, "[5 - 1000 Hz]"));
            _frequencyList_accelero.Add(new ItemComboList(224, "[10 - 1000 Hz]"));
            _frequencyList_accelero.Add(new ItemComboList(225, "[10 - 10000 Hz]"));

        }

        /// <summary>
        /// Clears first, so repeated calls rebuild rather than grow: include_focus true gives three
        /// entries (32000, 128000, 256000), false gives only 32000.
        /// </summary>
        private void LoadSamplerateList_US(bool include_focus)
        {
            _samplerateList_US.Clear();
            _samplerateList_US.Add(new ItemComboList(32000, "Ht-32Ksps"));
            if (include_focus)
            {
                _samplerateList_US.Add(new ItemComboList(128000, "focUS-128Ksps"));
                _samplerateList_US.Add(new ItemComboList(256000, "focUS-256Ksps"));
            }
        }

        #endregion Loading functions

        #endregion Private Functions

        /// <summary>
        /// Read-only for callers; after the dialog closes it tells whether loading ended in
        /// ErrorOccured or how the status last stood.
        /// </summary>
        public UltraWave_Suite.Base_Classes.BLShared.UIStatus CurrentStatus
        {
            get { return _CurrentStatus; }
        }

        /// <summary>
        /// Static, with the form passed as object and cast with as; Save, both attach buttons and
        /// copy-to-list are enabled exactly when serverIsAlive is true, and every other control
        /// keeps its state.
        /// </summary>
        public static void OnServerConnectionChanged(object _this, bool serverIsAlive)
        {
            (_this as frmAlarm).cmdAttach.Enabled = serverIsAlive;
            (_this as frmAlarm).cmdAttachAsNodeAlarm.Enabled = serverIsAlive;
            (_this as frmAlarm).cmdSave.Enabled = serverIsAlive;
            (_this as frmAlarm).cmdCopyToAlarmList.Enabled = serverIsAlive;
        }

        #region FormPrepocessing and Postprocessing

        /// <summary>
        /// Prompts only in the three editing modes and only while the status is ModifyInProgress;
        /// attach modes and an unmodified dialog close without asking.
        /// </summary>
        private void frmAlarm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //Fire the message if it is still not saved
                if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.NewAlarm || _CurrentMode == AlarmBusinessLogic.AlarmUIModes.EditAlarm || _CurrentMode == AlarmBusinessLogic.AlarmUIModes.NewAlarmFromClipboard)
                {
                    if (_CurrentStatus == BLShared.UIStatus.ModifyInProgress)
                    {
                        string message = _ResManager.GetString("z_msgconfirmclose", BLShared.CurrentUICulture);
                        string caption = _ResManager.GetString("z_capconfirmclose", BLShared.CurrentUICulture);
                        // Yes lets the close proceed and discards the edits; No sets Cancel and
                        // keeps the dialog open.
                        if (System.Windows.Forms.MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmAlarm", "frmAlarm_FormClosing(object sender, FormClosingEventArgs e)");
            }
        }

        //Form Loading:  
        private void frmAlarm_Load(object sender, EventArgs e)
        {
            // Exceptions are rethrown as GARRALIAException carrying the method name, as in every
            // handler of this form.
            try
            {
                //Changing form properties according the mode
                if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachToNode)
                {
                    // AttachToNode swaps copy and paste for copy-to-list and shows IsAttachedLabel
                    // starting with empty text.
                    cmdCopySettings.Visible = false;
                    cmdPasteSettings.Visible = false;
                    cmdCopyToAlarmList.Visible = true;
                    IsAttachedLabel.Visible = true;
                    IsAttachedLabel.Text = string.Empty;
                }//modo AttachAlarm, no tiene copiar ni pegar,  no es new, ni load existing
                else if(_CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachAlarm)
                {
                    // AttachAlarm shows none of copy, paste or copy-to-list.
                    cmdCopySettings.Visible = false;
                    cmdPasteSettings.Visible = false;
                    cmdCopyToAlarmList.Visible = false;
                    IsAttachedLabel.Visible = false;
                }
                else
                {
                    // Paste is enabled only when the static Alarm.AlarmCopy holds an alarm, so a
                    // copy made in another instance of this dialog is available here.
                    cmdPasteSettings.Enabled = (Alarm.AlarmCopy != null);
                    cmdCopyToAlarmList.Visible = false;
                    IsAttachedLabel.Visible = false;
                }

                // Outside a GARRALIA340 data folder the samplerate and frequency rows are hidden
                // and the group box shrinks by their heights plus 4: with two 21-pixel combos, a
                // 200-pixel box becomes 200 - (21 + 21 + 4) = 154.
                if (!BLShared.IsGARRALIA340DataFolder)
                {
                    optBasic.Checked = true;
                    lbl_Samplerate.Visible = false;
                    ucSamplerateList.Visible = false;
                    lbl_Freqency.Visible = false;
                    ucFrequencyList.Visible = false;
                    ultraGroupBox1.Height = ultraGroupBox1.Height - ( ucSamplerateList.Height + ucFrequencyList.Height + 4);
                }                
                else
                {
                    // ValueMember and DisplayMember must match ItemComboList's property names,
                    // since the combo binding looks them up by name.
                    optExtended.Checked = true;
                    LoadSamplerateList_accelero();
                    ucSamplerateList.ValueMember = "Value";
                    ucSamplerateList.DisplayMember = "DisplayName";
                    LoadFrequencyList_accelero();
                    ucFrequencyList.ValueMember = "Value";
                    ucFrequencyList.DisplayMember = "DisplayName";
                    ucFrequencyList.DataSource = _frequencyList_accelero;
                }
                // Gets optExtended's state after the branch above, which is true inside a
                // GARRALIA340 data folder.
                LoadSensorList(optExtended.Checked);

                //Loading Combos
                cmbValidOne.Items.Add(AlarmBusinessLogic.ValidOn.One.GetHashCode(), AlarmBusinessLogic.ValidOn.One.ToString());
                cmbValidOne.Items.Add(AlarmBusinessLogic.ValidOn.Five.GetHashCode(), AlarmBusinessLogic.ValidOn.Five.ToString());
                cmbValidOne.Items.Add(AlarmBusinessLogic.ValidOn.Ten.GetHashCode(), AlarmBusinessLogic.ValidOn.Ten.ToString());
                cmbValidOne.Items.Add(AlarmBusinessLogic.ValidOn.All.GetHashCode(), AlarmBusinessLogic.ValidOn.All.ToString());

                cmbValidTwo.Items.Add(AlarmBusinessLogic.ValidOn.One.GetHashCode(), AlarmBusinessLogic.ValidOn.One.ToString());
                cmbValidTwo.Items.Add(AlarmBusinessLogic.ValidOn.Five.GetHashCode(), AlarmBusinessLogic.ValidOn.Five.ToString());
                cmbValidTwo.Items.Add(AlarmBusinessLogic.ValidOn.Ten.GetHashCode(), AlarmBusinessLogic.ValidOn.Ten.ToString());
                cmbValidTwo.Items.Add(AlarmBusinessLogic.ValidOn.All.GetHashCode(), AlarmBusinessLogic.ValidOn.All.ToString());

                cmbValidThree.Items.Add(AlarmBusinessLogic.ValidOn.One.GetHashCode(), AlarmBusinessLogic.ValidOn.One.ToString());
                cmbValidThree.Items.Add(AlarmBusinessLogic.ValidOn.Five.GetHashCode(), AlarmBusinessLogic.ValidOn.Five.ToString());
                cmbValidThree.Items.Add(AlarmBusinessLogic.ValidOn.Ten.GetHashCode(), AlarmBusinessLogic.ValidOn.Ten.ToString());
                cmbValidThree.Items.Add(AlarmBusinessLogic.ValidOn.All.GetHashCode(), AlarmBusinessLogic.ValidOn.All.ToString());

                // The three combos hold the same four ValidOn entries in the order One, Five, Ten,
                // All, each keyed by the enum's hash code; index 0 preselects One before any alarm
                // data is loaded.
                cmbValidOne.SelectedIndex = 0;
                cmbValidTwo.SelectedIndex = 0;
                cmbValidThree.SelectedIndex = 0;

                // The mode picks the loading step: both new-alarm paths start from level defaults
                // or the clipboard copy, edit loads the stored alarm, and the attach modes also
                // display the sensor.
                if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.NewAlarm)
                {
                    LoadLevelForNewAlarm();
                }
                else if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.NewAlarmFromClipboard)
                {
                    PasteAlarm(Alarm.AlarmCopy, true);
                }
                else if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.EditAlarm)
                {
                    LoadExistingAlarm();
                }
                else if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachWithNew)
                {
                    LoadLevelForNewAlarm();
                    DisplaySensor();
                }
                else if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachAlarm)
                {
                    LoadExistingAlarms();
                    // An empty list leaves nothing to attach. The status becomes ErrorOccured and
                    // the form is shrunk to 1x1 at (1,1) with 0.01 opacity, then closed. The early
                    // return skips the title, the format providers and the final reset to None, so
                    // ErrorOccured reaches the caller.
                    if (_AlarmList.Count == 0)
                    {
                        _CurrentStatus = BLShared.UIStatus.ErrorOccured;
                        FormBorderStyle = FormBorderStyle.None;
                        Opacity = 0.01;
                        this.MinimumSize = new System.Drawing.Size(1, 1);
                        this.Size = this.MinimumSize;
                        this.Location = new System.Drawing.Point(1, 1);
                        this.Close();
                        return;
                    }
                }
                else if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachToNode)
                {
                    LoadNodeAlarm();
                    DisplaySensor();
                }

                // The title is set after loading and follows the mode fixed at construction.
                this.Text = GetFormText();
                optExtended.Visible = false;

                // Each numeric editor formats and parses with BLShared.CurrentCulture, so under a
                // culture with a comma decimal separator 1.5 shows as "1,5".
                txtThresholdOne.FormatProvider = BLShared.CurrentCulture;
                txtThresholdTwo.FormatProvider = BLShared.CurrentCulture;
                txtThresholdThree.FormatProvider = BLShared.CurrentCulture;
                txtUpperLimit.FormatProvider = BLShared.CurrentCulture;
                txtLowerLimit.FormatProvider = BLShared.CurrentCulture;
                txtIncreWarning.FormatProvider = BLShared.CurrentCulture;
                txtIncreDanger.FormatProvider = BLShared.CurrentCulture;
                txtDecreWarning.FormatProvider = BLShared.CurrentCulture;
                txtDecreDanger.FormatProvider = BLShared.CurrentCulture;

                // Back to None once all controls are filled, so whatever the loading steps set
                // does not count as an edit for the close prompt.
                _CurrentStatus = BLShared.UIStatus.None;
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmAlarm", "frmAlarm_Load(object sender, EventArgs e)");
            }
        }


        /// <summary>
        /// Runs after frmAlarm_Load. In clipboard mode the name box text is replaced by a red
        /// prompt, fully selected so the first keystroke replaces it, and the error provider shows
        /// the same text beside it.
        /// </summary>
        private void frmAlarm_Shown(object sender, EventArgs e)
        {
            if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.NewAlarmFromClipboard)
            {
                txtAlarmName.Focus();
                txtAlarmName.Appearance.ForeColor = Color.Red;
                // The resource text stores line breaks as a backslash followed by n; Replace turns
                // each pair into a real newline.
                txtAlarmName.Text = _ResManager.GetString("z_txtEnterAlarmName", BLShared.CurrentUICulture).Replace("\\n", "\n");
                txtAlarmName.SelectAll();
                errorProvider1.SetError(txtAlarmName, _ResManager.GetString("z_txtEnterAlarmName", BLShared.CurrentUICulture).Replace("\\n", "\n"));
                errorProvider1.Tag = 1;
            }
        }

        /// <summary>
        /// Immutable value and label pair used as a combo data item; combos bind through the Value
        /// and DisplayName names, so renaming either property breaks that binding.
        /// </summary>
        public class ItemComboList
        {
            private readonly string _displayName;
            private readonly int _value;

            public ItemComboList(int value, string displayName)
            {
                _value = value;
                _displayName = displayName;
            }

            public int Value
            {
                get
                {
                    return _value;
                }
            }

            public string DisplayName
            {
                get
                {
                    return _displayName;
                }
            }
        }

        #endregion FormPreprocessing and Postprocessing

    }
}
