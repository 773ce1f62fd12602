/*
 * Builds and fills the trending defaults dialog before it is shown, in one of two modes. The
 * parameterless constructor sets up system-wide defaults. The other constructor stores a
 * measurement node and five SysConfig lists for one graph. The Load handler fills the schema list
 * (leaving out the session schema), the four font lists, every line and point style combo and the
 * export option tags. It then creates the per-sensor settings objects and binds the events grid,
 * scoped to the whole database or to the node's branch. Next it runs the loaders for the chosen
 * mode, then fills the sensor group lists, and last picks the panel. _CurrentMode, set only by the
 * constructors, decides which events and which loaders Load uses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;

// Custom class includes
using UltraWave_Suite.Node;
using UltraWave_Suite.Event;
using UltraWave_Suite.Database;
using UltraWave_Suite.Base_Classes;

// Third party control includes
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.Misc;

//ProEssential chart
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.EventArg;
using System.Reflection;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.SystemConfig
{
	/// <summary>
	/// Summary description for FrmBasicTrendingDefaults.
	/// </summary>
	public partial class frmBasicTrendingDefaults : System.Windows.Forms.Form
	{

        #region Variables

        /// <summary>
        /// Business object used at load to read the list of schemas shown in ucSchema.
        /// </summary>
        private SysConfigBusinessLogic _ConfigManager
            = new SysConfigBusinessLogic();
        /// <summary>
        /// Looks up the localized captions for the sensor group lists from the SysCnfgStrings
        /// resources in this assembly, using BLShared.CurrentUICulture.
        /// </summary>
        private System.Resources.ResourceManager _ResManager
            = new System.Resources.ResourceManager("UltraWave_Suite.SystemConfig.SysCnfgStrings", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// One line style list shared as the DataSource of six combos; each of those combos gets
        /// its own BindingContext so that their selections stay separate.
        /// </summary>
        private LineStyleMappperList _LineTypes
            = new LineStyleMappperList();

        /// <summary>
        /// Per-sensor curve settings, sized per group: 4 for ultrasound, 4 for accelerometer, 5 for
        /// LUBEsense, 2 for humidity and 1 each for temperature, RPM and MFL. Elements stay null
        /// until InitVariableSettings fills them.
        /// </summary>
        private StaticTrendGraphSettings[] _USSettings = new StaticTrendGraphSettings[4];
        private StaticTrendGraphSettings[] _AcceleroSettings = new StaticTrendGraphSettings[4];
        private StaticTrendGraphSettings[] _LubeSenseSettings = new StaticTrendGraphSettings[5];
        private StaticTrendGraphSettings[] _HumiditySettings = new StaticTrendGraphSettings[2];
        private StaticTrendGraphSettings[] _TemperatureSettings = new StaticTrendGraphSettings[1];
        private StaticTrendGraphSettings[] _RPMSettings = new StaticTrendGraphSettings[1];
        private StaticTrendGraphSettings[] _MFLSettings = new StaticTrendGraphSettings[1];


        #endregion


        #region Constructor
		/// <summary>
		/// System-wide defaults mode: no node or SysConfig lists are given, and no category sensor
		/// is set.
		/// </summary>
		public frmBasicTrendingDefaults()
		{
            _CurrentMode = SysConfigBusinessLogic.StaticTrendModes.SystemSetting;
            _CurrentStatus = BLShared.UIStatus.None;
            _PanelType = GraphSettingsPanelType.All;
            // A null category sensor makes InitSensorGroup select the first group (Ultrasound).
            _CategorySensor = null;

			InitializeComponent();
		}

        /// <summary>
        /// Per-graph mode. The five lists are kept as references, not copies, so changes made to
        /// them through these fields are seen by the caller.
        /// </summary>
        public frmBasicTrendingDefaults(
            MeasurementNode MainCategory,
            List<SysConfig> GeneralSettings,
            List<SysConfig> GraphSettings,
            List<SysConfig> OverlayOneSettings,
            List<SysConfig> OverlayTwoSettings,
            List<SysConfig> OverlayThreeSettings)
        {
            _GeneralSettings = GeneralSettings;
            _GraphSettings = GraphSettings;
            _OverlayOneSettings = OverlayOneSettings;
            _OverlayTwoSettings = OverlayTwoSettings;
            _OverlayThreeSettings = OverlayThreeSettings;

            // The node's NodeID and ParentID are used at load to find the branch whose events go
            // in the grid; a null node would fail there when a database ID is set.
            _MainCategory = MainCategory;

            _CurrentMode = SysConfigBusinessLogic.StaticTrendModes.GraphSetting;
            _CurrentStatus = BLShared.UIStatus.None;
            _PanelType = GraphSettingsPanelType.All;

            InitializeComponent();
        }
        #endregion

        #region UI_EVENT

        /// <summary>
        /// Order matters here: the style combos and the settings objects are set up before the
        /// mode-specific loaders run, and the sensor groups are filled after them. If the mode is
        /// neither SystemSetting nor GraphSetting, the events grid is left unbound and neither set
        /// of loaders runs.
        /// </summary>
        private void frmBasicTrendingDefaults_Load(object sender, System.EventArgs e)
		{
            // remove the diag schma
            List<Schema> SchemaList = _ConfigManager.RetrieveSchemaList();
            // Only the first schema whose code equals the session schema is removed. The break
            // stops the loop right after RemoveAt, so no index is read after the list has shifted.
            for (int i = 0; i < SchemaList.Count; i++)
            {
                if (SchemaList[i].SchemaCode == DAShared.SessionSchema)
                {
                    SchemaList.RemoveAt(i);
                    break;
                }
            }
            // The schema list is bound inside BeginUpdate/EndUpdate, and the first entry is
            // selected only when at least one schema is left.
            ucSchema.BeginUpdate();
            ucSchema.DataSource = SchemaList;
            ucSchema.ValueMember = "SchemaCode";
            ucSchema.DisplayMember = "SchemaText";
            if (SchemaList.Count > 0)
                ucSchema.SelectedIndex = 0;
            ucSchema.EndUpdate();

            #region DATA_SECTION

            // Declared here but created only after the UI setup below.
            NodeBusinessLogic NodeManager;
            EventBusinessLogic EventManager;

            #endregion

            #region UI_SECTION

            // The four font lists get the same names in the same order, so index 0 is the same
            // family in each. Selecting index 0 below needs at least one installed font family.
            foreach (FontFamily oneFont in System.Drawing.FontFamily.Families)
            {
                cbTimeDomainLabelFont.Items.Add(oneFont.Name);
                cbFreqDomainLabelFont.Items.Add(oneFont.Name);
                cbStaticTrendLabelFont.Items.Add(oneFont.Name);
                cbInitialBaseLineLabelFont.Items.Add(oneFont.Name);
            }

            cbTimeDomainLabelFont.SelectedIndex = 0;
            cbFreqDomainLabelFont.SelectedIndex = 0;
            cbStaticTrendLabelFont.SelectedIndex = 0;
            cbInitialBaseLineLabelFont.SelectedIndex = 0;

            // Set the graph domain
            ultraOptionSetDomain.CheckedIndex = -1;
            ultraOptionSetDomain.CheckedIndex = 0;

            // Set the graph panel to the top
            ultraPanelDomainTop.SendToBack();


            // The Overlay tab is hidden on open.
            utabGraphOptions.Tabs["Overlay"].Visible = false;

            // Init date time range
            dtpMesFrom.DateTime = DateTime.Today;
            // Both ends of the measurement range start at today, giving a one-day range until the
            // user changes it.
            dtpMesTo.DateTime = DateTime.Today;

            // Init all the static trending settings
            InitVariableSettings();

            // Init export graph to image settings
            InitExportGraphSettings();

            // Must run before the mode-specific loaders, which can then pick entries in combos
            // that already have their items.
            InitPointType();

            NodeManager = new NodeBusinessLogic();
            EventManager = new EventBusinessLogic();
            
            // Fill grid events
            if (_CurrentMode == SysConfigBusinessLogic.StaticTrendModes.SystemSetting)
            {
                // System mode lists the events of every node ID in the current database. With no
                // current database ID, the grid gets no data source.
                if (BLShared.CurrentDatabaseID != null)
                    ucEvents.DataSource = EventManager.RetrieveEvents(
                        NodeManager.RetrieveNodeIDs(
                        Convert.ToInt32(BLShared.CurrentDatabaseID)).ToArray());

                LoadSystemUI();
                LoadSystemSettings();
            }
            else if (_CurrentMode == SysConfigBusinessLogic.StaticTrendModes.GraphSetting)
            {
                 // Graph mode goes up to the tree-branch parent of the main category, found from
                 // its NodeID and ParentID, and shows events for the node IDs retrieved for that
                 // parent.
                 if (BLShared.CurrentDatabaseID != null)
                     ucEvents.DataSource = EventManager.RetrieveEvents(
                         NodeManager.RetrieveNodeIDs(
                         Convert.ToInt32(
                         NodeManager.RetrieveTreeBranchParentNode(
                         Convert.ToInt32(this._MainCategory.NodeID),
                         Convert.ToInt32(this._MainCategory.ParentID)).NodeID)).ToArray());

                // Loaders for the per-graph mode, which uses the SysConfig lists given to the
                // constructor.
                LoadGraphUI();
                LoadGraphSettings();
            }

            // Sensor groups are filled after the settings, as frmGraphSettings does, so the group
            // shown first shows the loaded curve settings.
            InitSensorGroup();

            // Hide some of columns for events
            ucEvents.DisplayLayout.Bands[0].Columns["EventDescriptionToDisplay"].Hidden = true;
            // NarrativeId is hidden like the description column above.
            ucEvents.DisplayLayout.Bands[0].Columns["NarrativeId"].Hidden = true;
            // Status is the last of the three event columns hidden from the grid.
            ucEvents.DisplayLayout.Bands[0].Columns["Status"].Hidden = true;

            // The pickers format dates with the application's current culture, not the thread
            // default.
            dtpMesFrom.FormatProvider = BLShared.CurrentCulture;
            dtpMesTo.FormatProvider = BLShared.CurrentCulture;

            // Runs after both pickers have their starting date and culture.
            SetMinimumDate();

            // Runs last, once the mode, settings and sensor group are all in place.
            SelectPanel();
            #endregion
            // Exports to file start in the all-users public folder.
            saveFileDialog.InitialDirectory = BLShared.GetAllUsersPublicFolder();
        }

        /// <summary>
        /// Owner-draw handler for a ComboBox whose items are LineStyleMapper objects. It draws each
        /// entry as a horizontal stroke in that mapper's pen across the full width at the item's
        /// vertical middle. For example, bounds with Top 20 and Height 16 draw the line at y = 28.
        /// </summary>
        private void ucLineStyleGrp1_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // The sender is read as a ComboBox, so this handler suits any such combo bound to
            // _LineTypes, not only group 1.
            LineStyleMapper thisMapper = (LineStyleMapper)(sender as ComboBox).Items[e.Index];
            e.Graphics.DrawLine(thisMapper.DrawingPen, new System.Drawing.Point(e.Bounds.Left, e.Bounds.Top + e.Bounds.Height / 2), new System.Drawing.Point(e.Bounds.Right, e.Bounds.Top + e.Bounds.Height / 2));
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// One loop up to 5, the length of the largest array (LubeSense), with a length check per
        /// array. For example, i = 3 creates only US[3], Accelero[3] and LubeSense[3]. Each call
        /// replaces all existing settings objects with fresh ones.
        /// </summary>
        private void InitVariableSettings()
        {
            for (int i = 0; i < 5; i++) {
                if (i < _USSettings.Length)
                    _USSettings[i] = new StaticTrendGraphSettings();

                if (i < _AcceleroSettings.Length)
                    _AcceleroSettings[i] = new StaticTrendGraphSettings();

                if (i < _HumiditySettings.Length)
                    _HumiditySettings[i] = new StaticTrendGraphSettings();

                if (i < _MFLSettings.Length)
                    _MFLSettings[i] = new StaticTrendGraphSettings();

                if (i < _TemperatureSettings.Length)
                    _TemperatureSettings[i] = new StaticTrendGraphSettings();

                if (i < _RPMSettings.Length)
                    _RPMSettings[i] = new StaticTrendGraphSettings();

               if(i<_LubeSenseSettings.Length)
                   _LubeSenseSettings[i] = new StaticTrendGraphSettings();
            }
        }

        /// <summary>
        /// Binds every line and point style combo and selects its first entry. All combos are
        /// wrapped in BeginUpdate/EndUpdate, so the lists redraw once at the end.
        /// </summary>
        private void InitPointType()
        {
            this.ucXLineStyle.BeginUpdate();
            this.ucLineStyleGrp2.BeginUpdate();
            this.ucLineStyleGrp1.BeginUpdate();
            this.ucLineStyleGrp4.BeginUpdate();
            this.ucLineStyleGrp3.BeginUpdate();
            this.ucLineStyleGrp5.BeginUpdate();
            this.ucPointStyleGrp2.BeginUpdate();
            this.ucPointStyleGrp1.BeginUpdate();
            this.ucPointStyleGrp4.BeginUpdate();
            this.ucPointStyleGrp3.BeginUpdate();
            this.ucPointStyleGrp5.BeginUpdate();
            this.ucOverlayUSRMSLineStyle.BeginUpdate();
            this.ucOverUSMaxRMSLineStyle.BeginUpdate();
            this.ucOverUSPeakLineStyle.BeginUpdate();
            this.ucOverUSCrestLineStyle.BeginUpdate();
            this.ucOverVibRMSAccLineStyle.BeginUpdate();
            this.ucOverVibAccPeakLineStyle.BeginUpdate();
            this.ucOverVibAccCFLineStyle.BeginUpdate();
            this.ucOverVibVeloRMSLineStyle.BeginUpdate();
            this.ucOverHumRelHumLineStyle.BeginUpdate();
            this.ucOverHumDryTempLineStyle.BeginUpdate();
            this.ucOverTempLineStyle.BeginUpdate();
            this.ucOverRPMLineStyle.BeginUpdate();
            this.ucOverMFLLineStyle.BeginUpdate();
            this.ucOverLubeSenseRMSLineStyle.BeginUpdate();
         
            this.ucOverLubeSenseMaxRMSLineStyle.BeginUpdate();
            this.ucOverLubeSensePeakLineStyle.BeginUpdate();
            this.ucOverLubeSenseCrestLineStyle.BeginUpdate();
            this.ucOverLubeSenseGreaseQtyLineStyle.BeginUpdate();
            this.ucTimeDomainLineStyle.BeginUpdate();
            this.ucFreqDomainLineStyle.BeginUpdate();
            this.ucInitialLineStyle.BeginUpdate();
            this.ucBaseLineStyle.BeginUpdate();
            this.ucTimeDomainPointStyle.BeginUpdate();
            this.ucFreqDomainPointStyle.BeginUpdate();
            this.ucInitialPointStyle.BeginUpdate();
            this.ucBasePointStyle.BeginUpdate();

            // Each _LineTypes combo gets a new BindingContext; without one, combos bound to the
            // same list in the form's context share one position and would change together.
            ucXLineStyle.BindingContext = new BindingContext();
            ucXLineStyle.DataSource = _LineTypes;
            ucLineStyleGrp1.BindingContext = new BindingContext();
            ucLineStyleGrp1.DataSource = _LineTypes;
            ucLineStyleGrp2.BindingContext = new BindingContext();
            ucLineStyleGrp2.DataSource = _LineTypes;
            ucLineStyleGrp4.BindingContext = new BindingContext();
            ucLineStyleGrp4.DataSource = _LineTypes;
            ucLineStyleGrp3.BindingContext = new BindingContext();
            ucLineStyleGrp3.DataSource = _LineTypes;
            ucLineStyleGrp5.BindingContext = new BindingContext();
            ucLineStyleGrp5.DataSource = _LineTypes;

            // Every combo gets its own array from Enum.GetNames, so no two of them share a binding
            // position. Names come in order of the enum values.
            ucPointStyleGrp2.DataSource = Enum.GetNames(typeof(PointType));
            ucPointStyleGrp1.DataSource = Enum.GetNames(typeof(PointType));
            ucPointStyleGrp4.DataSource = Enum.GetNames(typeof(PointType));
            ucPointStyleGrp3.DataSource = Enum.GetNames(typeof(PointType));
            ucPointStyleGrp5.DataSource = Enum.GetNames(typeof(PointType));

            // The time, frequency, initial and base line lists use LineType names rather than the
            // LineStyleMapper list.
            ucTimeDomainLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucFreqDomainLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucInitialLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucBaseLineStyle.DataSource = Enum.GetNames(typeof(LineType));

            // Point style names for the time, frequency, initial and base curves.
            ucTimeDomainPointStyle.DataSource = Enum.GetNames(typeof(PointType));
            ucFreqDomainPointStyle.DataSource = Enum.GetNames(typeof(PointType));
            ucInitialPointStyle.DataSource = Enum.GetNames(typeof(PointType));
            ucBasePointStyle.DataSource = Enum.GetNames(typeof(PointType));

            // Overlay line styles for the four ultrasound curves.
            ucOverlayUSRMSLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucOverUSMaxRMSLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucOverUSPeakLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucOverUSCrestLineStyle.DataSource = Enum.GetNames(typeof(LineType));

            // Overlay line styles for the vibration, humidity, temperature, RPM, MFL and LUBEsense
            // curves.
            ucOverVibRMSAccLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucOverVibAccPeakLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucOverVibAccCFLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucOverVibVeloRMSLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucOverHumRelHumLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucOverHumDryTempLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucOverTempLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucOverRPMLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucOverMFLLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucOverLubeSenseRMSLineStyle.DataSource = Enum.GetNames(typeof(LineType));
           
            ucOverLubeSenseMaxRMSLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucOverLubeSensePeakLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucOverLubeSenseCrestLineStyle.DataSource = Enum.GetNames(typeof(LineType));
            ucOverLubeSenseGreaseQtyLineStyle.DataSource = Enum.GetNames(typeof(LineType));
         
            // Index 0 is the first LineStyleMapper in _LineTypes, or the first enum name for the
            // other combos. Each list must be non-empty.
            ucXLineStyle.SelectedIndex = 0;
            ucLineStyleGrp2.SelectedIndex = 0;
            ucLineStyleGrp1.SelectedIndex = 0;
            ucLineStyleGrp3.SelectedIndex = 0;
            ucLineStyleGrp4.SelectedIndex = 0;
            ucLineStyleGrp5.SelectedIndex = 0;

            ucPointStyleGrp2.SelectedIndex = 0;
            ucPointStyleGrp1.SelectedIndex = 0;
            ucPointStyleGrp3.SelectedIndex = 0;
            ucPointStyleGrp4.SelectedIndex = 0;
            ucPointStyleGrp5.SelectedIndex = 0;

            ucTimeDomainLineStyle.SelectedIndex = 0;
            ucFreqDomainLineStyle.SelectedIndex = 0;
            ucInitialLineStyle.SelectedIndex = 0;
            ucBaseLineStyle.SelectedIndex = 0;

            ucTimeDomainPointStyle.SelectedIndex = 0;
            ucFreqDomainPointStyle.SelectedIndex = 0;
            ucInitialPointStyle.SelectedIndex = 0;
            ucBasePointStyle.SelectedIndex = 0;

            ucOverlayUSRMSLineStyle.SelectedIndex = 0;
            ucOverUSMaxRMSLineStyle.SelectedIndex = 0;
            ucOverUSPeakLineStyle.SelectedIndex = 0;
            ucOverUSCrestLineStyle.SelectedIndex = 0;

            ucOverVibRMSAccLineStyle.SelectedIndex = 0;
            ucOverVibAccPeakLineStyle.SelectedIndex = 0;
            ucOverVibAccCFLineStyle.SelectedIndex = 0;
            ucOverVibVeloRMSLineStyle.SelectedIndex = 0;
            ucOverHumRelHumLineStyle.SelectedIndex = 0;
            ucOverHumDryTempLineStyle.SelectedIndex = 0;
            ucOverTempLineStyle.SelectedIndex = 0;
            ucOverRPMLineStyle.SelectedIndex = 0;
            ucOverMFLLineStyle.SelectedIndex = 0;
            ucOverLubeSenseRMSLineStyle.SelectedIndex = 0;
            
            ucOverLubeSenseMaxRMSLineStyle.SelectedIndex = 0;
            ucOverLubeSensePeakLineStyle.SelectedIndex = 0;
            ucOverLubeSenseCrestLineStyle.SelectedIndex = 0;
            ucOverLubeSenseGreaseQtyLineStyle.SelectedIndex = 0;
         
            // Every BeginUpdate above has a matching EndUpdate here.
            this.ucXLineStyle.EndUpdate();
            this.ucLineStyleGrp2.EndUpdate();
            this.ucLineStyleGrp1.EndUpdate();
            this.ucLineStyleGrp4.EndUpdate();
            this.ucLineStyleGrp3.EndUpdate();
            this.ucLineStyleGrp5.EndUpdate();
            this.ucPointStyleGrp2.EndUpdate();
            this.ucPointStyleGrp1.EndUpdate();
            this.ucPointStyleGrp4.EndUpdate();
            this.ucPointStyleGrp3.EndUpdate();
            this.ucPointStyleGrp5.EndUpdate();
            this.ucOverlayUSRMSLineStyle.EndUpdate();
            this.ucOverUSMaxRMSLineStyle.EndUpdate();
            this.ucOverUSPeakLineStyle.EndUpdate();
            this.ucOverUSCrestLineStyle.EndUpdate();
            this.ucOverVibRMSAccLineStyle.EndUpdate();
            this.ucOverVibAccPeakLineStyle.EndUpdate();
            this.ucOverVibAccCFLineStyle.EndUpdate();
            this.ucOverVibVeloRMSLineStyle.EndUpdate();
            this.ucOverHumRelHumLineStyle.EndUpdate();
            this.ucOverHumDryTempLineStyle.EndUpdate();
            this.ucOverTempLineStyle.EndUpdate();
            this.ucOverRPMLineStyle.EndUpdate();
            this.ucOverMFLLineStyle.EndUpdate();
            this.ucOverLubeSenseRMSLineStyle.EndUpdate();          
            this.ucOverLubeSenseMaxRMSLineStyle.EndUpdate();
            this.ucOverLubeSensePeakLineStyle.EndUpdate();
            this.ucOverLubeSenseCrestLineStyle.EndUpdate();
            this.ucOverLubeSenseGreaseQtyLineStyle.EndUpdate();
            this.ucTimeDomainLineStyle.EndUpdate();
            this.ucFreqDomainLineStyle.EndUpdate();
            this.ucInitialLineStyle.EndUpdate();
            this.ucBaseLineStyle.EndUpdate();
            this.ucTimeDomainPointStyle.EndUpdate();
            this.ucFreqDomainPointStyle.EndUpdate();
            this.ucInitialPointStyle.EndUpdate();
            this.ucBasePointStyle.EndUpdate();
        }

        /// <summary>
        /// Each item pairs a fixed key, kept as the data value, with localized display text. The
        /// position of each item is what the selection code below relies on: 0 Ultrasound, 1
        /// Temperature, 2 RPM, 3 MFL, 4 Humidity, 5 Vibration, 6 LUBEsense, 7 All.
        /// </summary>
        private void InitSensorGroup()
        {
            this.uceSensorGroup.BeginUpdate();
            this.uceOverSensorGroup.BeginUpdate();
            // The main list gets eight entries, ending with All.
            uceSensorGroup.Items.Add("Ultrasound", _ResManager.GetString("SG_Ultrasound", BLShared.CurrentUICulture));
            uceSensorGroup.Items.Add("Temperature", _ResManager.GetString("SG_Temperature", BLShared.CurrentUICulture));
            uceSensorGroup.Items.Add("RPM", _ResManager.GetString("SG_RPM", BLShared.CurrentUICulture));
            uceSensorGroup.Items.Add("MFL", _ResManager.GetString("SG_MFL", BLShared.CurrentUICulture));
            uceSensorGroup.Items.Add("Humidity", _ResManager.GetString("SG_Humidity", BLShared.CurrentUICulture));
            uceSensorGroup.Items.Add("Vibration", _ResManager.GetString("SG_Vibration", BLShared.CurrentUICulture));
            uceSensorGroup.Items.Add("LUBEsense", _ResManager.GetString("SG_LubeSense", BLShared.CurrentUICulture));
            uceSensorGroup.Items.Add("All", _ResManager.GetString("SG_All", BLShared.CurrentUICulture));
          
            // The group is picked from the category sensor. The LUBEsense check comes first, so a
            // sensor that is both LUBEsense and ultrasound goes to 6. For example,
            // Accelerometer_Extended selects 5, and any group not listed falls back to 0.
            if (_CategorySensor != null)
            {
                if (_CategorySensor.IsLubeSense1)
                {
                    uceSensorGroup.SelectedIndex = 6;
                } 
                else if (_CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Basic ||
                            _CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
                    uceSensorGroup.SelectedIndex = 0;
                else if (_CategorySensor.IsTemperature)
                    uceSensorGroup.SelectedIndex = 1;
                else if (_CategorySensor.IsRPM)
                    uceSensorGroup.SelectedIndex = 2;
                else if (_CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.MassFlow)
                    uceSensorGroup.SelectedIndex = 3;
                else if (_CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature)
                    uceSensorGroup.SelectedIndex = 4;
                else if (_CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic ||
                            _CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                    uceSensorGroup.SelectedIndex = 5;
                else
                    uceSensorGroup.SelectedIndex = 0;
            }
            else
                uceSensorGroup.SelectedIndex = 0;
            // The overlay list has the same first seven entries but no All, and it always starts
            // on Ultrasound.
            uceOverSensorGroup.Items.Add("Ultrasound", _ResManager.GetString("SG_Ultrasound", BLShared.CurrentUICulture));
            uceOverSensorGroup.Items.Add("Temperature", _ResManager.GetString("SG_Temperature", BLShared.CurrentUICulture));
            uceOverSensorGroup.Items.Add("RPM", _ResManager.GetString("SG_RPM", BLShared.CurrentUICulture));
            uceOverSensorGroup.Items.Add("MFL", _ResManager.GetString("SG_MFL", BLShared.CurrentUICulture));
            uceOverSensorGroup.Items.Add("Humidity", _ResManager.GetString("SG_Humidity", BLShared.CurrentUICulture));
            uceOverSensorGroup.Items.Add("Vibration", _ResManager.GetString("SG_Vibration", BLShared.CurrentUICulture));
            uceOverSensorGroup.Items.Add("LUBEsense", _ResManager.GetString("SG_LubeSense", BLShared.CurrentUICulture));
            uceOverSensorGroup.SelectedIndex = 0;
            // Both lists are refreshed only after they are filled and selected.
            this.uceSensorGroup.EndUpdate();
            this.uceOverSensorGroup.EndUpdate();
        }

        /// <summary>
        /// Puts an enum tag on each option item by position. The designer must provide at least six
        /// export types, three destinations and four units, or the indexing fails.
        /// </summary>
        private void InitExportGraphSettings()
        {
            // Positions 0 to 5 map to EMF, metafile, BMP, JPEG, PNG and text file.
            ultraOptionExportType.Items[0].Tag =
                                ExportTypeDef.EMF;
            ultraOptionExportType.Items[1].Tag =
                                ExportTypeDef.MetaFile;
            ultraOptionExportType.Items[2].Tag =
                                ExportTypeDef.BMP;
            ultraOptionExportType.Items[3].Tag =
                                ExportTypeDef.Jpeg;
            ultraOptionExportType.Items[4].Tag =
                                ExportTypeDef.PNG;
            ultraOptionExportType.Items[5].Tag =
                                ExportTypeDef.TextFile;

            // The Clipboard, ToFile and Printer tags follow the designer item order, the
            // same way as the export types above.
            ultraOptionExportDest.Items[0].Tag = 
		            ExportDestDef.Clipboard;
            // Item 1 sends the export to a file; item 2 sends it to the printer.
            ultraOptionExportDest.Items[1].Tag =
                        ExportDestDef.ToFile;
            ultraOptionExportDest.Items[2].Tag =
                        ExportDestDef.Printer;

            // Unit tags map positions 0 to 3 to pixel, millimeter, inch and point.
            ultraOptionExportUnit.Items[0].Tag =
		            ExportSizeDef.NoSizeOrPixel;
            // Millimeters are at position 1; inch and point follow.
            ultraOptionExportUnit.Items[1].Tag =
                        ExportSizeDef.Millimeters;
            ultraOptionExportUnit.Items[2].Tag =
                        ExportSizeDef.ExportInInch;
            ultraOptionExportUnit.Items[3].Tag =
                        ExportSizeDef.ExportInPoint;
         }

        #endregion

        #region UI_Prop

        /// <summary>
        /// Read-only view of the status field, which both constructors start at None.
        /// </summary>
        public BLShared.UIStatus GetCurrentStatus
        {
            get { return _CurrentStatus; }
        }

        #endregion
    }
}
