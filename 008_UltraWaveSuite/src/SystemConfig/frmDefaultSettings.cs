/*
 * Edits the application's default settings on a tabbed dialog. The Load handler reads each value
 * from SysConfigBusinessLogic, the device connection XML, the proxy setting and the shared layout
 * settings into the controls. Save writes them back as one batch of SysConfig rows, then to the
 * connection file and the layout settings, and closes with OK. Lubricants and grease guns do not
 * wait for Save: each add, edit, delete or move writes through the data layer at once and refills
 * its list. Grease amounts are converted between the stored unit and the unit chosen on the units
 * tab, and guns whose amount is edited are collected in a public list for the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using CheckInstall.Base_Classes.XML;
using Infragistics.Win.UltraWinTree;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Grease;
using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.SystemImage;
using UltraWave_Suite.SystemReference;
using UltraWave_Suite.Views.Sensor;

namespace UltraWave_Suite.SystemConfig
{
    /// <summary>
    /// Default settings: default data folder and its icon, FFT window and time-domain points,
    /// units, device ports, report paper, sensors shown, proxy, tree
    /// look, lubricants and grease guns. Save stores them (SysConfigBusinessLogic, device
    /// connection file, layout settings). Greases and grease guns are stored as they are edited.
    /// </summary>
    public partial class frmDefaultSettings : Form
    {
        /// <summary>
        /// Controls set up by InitializeComponent in the constructor; every handler below reads or
        /// writes them directly, with no separate model between the controls and the stored
        /// settings.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraGroupBox FFTUltraGroupBox;
        private Infragistics.Win.Misc.UltraLabel NbOfSamplesLabel;
        private System.Windows.Forms.Button btnAddGrease;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnEditGrease;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor btnFFTPreview;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor btnTemporalPreview;
        private System.Windows.Forms.Button btn_addGreaseGun;
        private System.Windows.Forms.Button btn_deleteGreaseGun;
        private System.Windows.Forms.Button btn_editGreaseGun;
        private System.Windows.Forms.Button btn_moveDownGreaseGun;
        private System.Windows.Forms.Button btn_moveUpGreaseGun;
        private System.Windows.Forms.CheckBox checkBoxLubexpertMode;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkBasic;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkExt;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAccelerationUnits;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBearingUnits;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbDatabase;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbFreqUnits;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbGreaseUnits;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbNoOfSamples;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPaperSize;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbSdt170Port;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbSdt270Port;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTempUnits;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbVelocityUnits;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbWinFunction;
        private Infragistics.Win.Misc.UltraButton cmdBrowseDBIcon;
        private Infragistics.Win.Misc.UltraButton cmdBrowsePinIcon;
        private Infragistics.Win.Misc.UltraButton cmdSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.Misc.UltraLabel lblAmountGrease;
        private System.Windows.Forms.ListView listViewGrease;
        private System.Windows.Forms.ListView listViewGreaseGun;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox picBoxSensor;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RadioButton rbDashed;
        private System.Windows.Forms.RadioButton rbDotted;
        private System.Windows.Forms.RadioButton rbInsert;
        private System.Windows.Forms.RadioButton rbLubrication;
        private System.Windows.Forms.RadioButton rbNone;
        private System.Windows.Forms.RadioButton rbRaised;
        private System.Windows.Forms.RadioButton rbSolid;
        private System.Windows.Forms.RadioButton rbStandard;
        private System.Windows.Forms.TextBox tbAddGrease;
        private System.Windows.Forms.TextBox tbEditGrease;
        private System.Windows.Forms.TextBox tbGreaseGunName;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tfAmountGreaseHalfStrokeForGun;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddress;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDomain;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPassword;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPort;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUserName;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucApplyProxySettings;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucEnableProxyAuth;
        private Infragistics.Win.Misc.UltraGroupBox ugAuth;
        private Infragistics.Win.Misc.UltraGroupBox ugProxySettings;
        private Infragistics.Win.Misc.UltraLabel ulblNoPoints;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox10;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox11;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox6;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox7;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox8;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox upicDBIcon;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox upicPinIcon;
        private Infragistics.Win.UltraWinTree.UltraTree utBasic;
        private Infragistics.Win.UltraWinTree.UltraTree utExt;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utabDefaults;
        private Infragistics.Win.UltraWinEditors.UltraTrackBar utbTdPoints;

        /// <summary>
        /// One instance reads every default on Load and writes the whole batch on Save; the FFT
        /// window type and the last stored schema are read through static members instead.
        /// </summary>
        private readonly SysConfigBusinessLogic _ConfigManager = new SysConfigBusinessLogic();
        /// <summary>
        /// Icon image chosen for the default database; null when none is stored or the stored text
        /// is not a number, and then saved as an empty string.
        /// </summary>
        private int? _DatabaseIconID;
        /// <summary>
        /// Sensor node being dragged; set by StartDrag, read by DropTarget on every drag-over and
        /// drop, and cleared only after a drop that moves it.
        /// </summary>
        private UltraTreeNode _DragNode;
        /// <summary>
        /// One tooltip reused for the basic sensor tree; it is set on selection and emptied when
        /// the tree loses focus.
        /// </summary>
        private readonly ToolTip _SensorTip = new ToolTip();

        /// <summary>The grease guns whose amount per half stroke was changed here.</summary>
        public List<GreaseGun.GreaseGun> ListGreaseGunFixedAmountOfGrease { get; } = new List<GreaseGun.GreaseGun>();

        public frmDefaultSettings()
        {
            // Builds the controls only; all stored data is loaded later in the Load handler.
            InitializeComponent();
            Icon = Properties.Resources.GARRALIAIcon;
        }

        #region Load

        /// <summary>
        /// Fills every tab from the stored defaults. Values that are missing or fail to parse fall
        /// back rather than throw: numbers through ToInt, booleans through TryParse, and unit lists
        /// to value 0.
        /// </summary>
        private void frmDefaultSettings_Load(object sender, EventArgs e)
        {
            // General
            cmbDatabase.DataSource = new NodeBusinessLogic().RetrieveDatabases(false)
                .Select(d => new { DatabaseID = d.NodeID, DatabaseName = d.NodeName }).ToList();
            // The list binds DatabaseID as its value, so the stored ID selects the matching
            // database; a missing or non-numeric ID gives a null value.
            cmbDatabase.Value = ToInt(_ConfigManager.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.DatabaseID));
            _DatabaseIconID = ToInt(_ConfigManager.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.DatabaseIconID));
            ShowImage(upicDBIcon, _DatabaseIconID);
            // No setting holds a pin icon, so its choice is not offered.
            upicPinIcon.Visible = cmdBrowsePinIcon.Visible = ultraLabel4.Visible = false;

            // FFT and time domain
            SysRefBusinessLogic references = new SysRefBusinessLogic();
            // The window types come from the reference data and the current type from the static
            // reader, which Save also uses as the fallback when nothing is chosen.
            cmbWinFunction.DataSource = references.RetrieveWindowTypes();
            cmbWinFunction.Value = SysConfigBusinessLogic.RetrieveFFTWindowType();
            // The number of FFT lines follows each wave file; it is shown for reference only.
            cmbNoOfSamples.DataSource = references.RetrieveFFTPoints();
            cmbNoOfSamples.Enabled = false;
            // A missing or non-numeric stored count falls back to the track bar's minimum, and the
            // next line clamps it into range: with a range of 100 to 1000, a stored 5000 becomes
            // 1000 and a stored 50 becomes 100.
            int points = ToInt(_ConfigManager.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.TDNumberOfPoints)) ?? utbTdPoints.MinValue;
            utbTdPoints.Value = Math.Max(utbTdPoints.MinValue, Math.Min(utbTdPoints.MaxValue, points));
            // Called directly so the label shows the count even when assigning the value raised no
            // change event, as when it equals the value the control already had.
            utbTdPoints_ValueChanged(utbTdPoints, EventArgs.Empty);
            // The time-domain flag comes from its own reader, while the FFT flag is parsed here;
            // text that is not True or False (case ignored) leaves the FFT preview unchecked.
            btnTemporalPreview.Checked = _ConfigManager.GetTimeDomainPreview();
            bool fftPreview;
            btnFFTPreview.Checked = bool.TryParse(_ConfigManager.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.FFTPreview), out fftPreview) && fftPreview;

            // Units and paper
            FillEnum(cmbTempUnits, typeof(SensorBusinessLogic.TemparetureUnits), SysConfigBusinessLogic.DefaultSettings.TemperatureUnit);
            // Velocity and acceleration pass display texts matched to the enum's integer values:
            // value 0 shows the first text, 1 the second, and so on; the other unit lists show the
            // enum names.
            FillEnum(cmbVelocityUnits, typeof(SensorBusinessLogic.VelocityUnits), SysConfigBusinessLogic.DefaultSettings.VelocityUnit, "mm/s", "inch/s");
            FillEnum(cmbAccelerationUnits, typeof(SensorBusinessLogic.AccelerationUnits), SysConfigBusinessLogic.DefaultSettings.AccelerationUnit, "g", "mm/s²", "inch/s²");
            FillEnum(cmbGreaseUnits, typeof(SensorBusinessLogic.GreaseUnits), SysConfigBusinessLogic.DefaultSettings.GreaseUnit);
            FillEnum(cmbFreqUnits, typeof(SensorBusinessLogic.FrequencyUnits), SysConfigBusinessLogic.DefaultSettings.FrequencyUnit);
            FillEnum(cmbBearingUnits, typeof(SensorBusinessLogic.BearingUnits), SysConfigBusinessLogic.DefaultSettings.BearingUnit);
            FillEnum(cmbPaperSize, typeof(SysConfigBusinessLogic.PaperSizes), SysConfigBusinessLogic.DefaultSettings.ReportPaperSize);

            // Device connections
            XMLDeviceConnection connection = new XMLDeviceConnection();
            // Both loaders fill these variables through ref, so they start empty; if a loader
            // leaves them untouched, the boxes stay blank.
            string ip = string.Empty, comPort = string.Empty;
            connection.LoadGARRALIA270IP(ref ip);
            connection.LoadGARRALIA170ComPort(ref comPort);
            cmbSdt270Port.Text = ip;
            // The list offers the serial ports present now, but the stored port is then assigned
            // as text rather than picked from the list.
            foreach (string port in SerialPort.GetPortNames())
                cmbSdt170Port.Items.Add(port);
            cmbSdt170Port.Text = comPort;

            // Sensors
            checkBoxLubexpertMode.Checked = _ConfigManager.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.LUBExpertMode) == "1";
            // LUBExpert mode is stored as "1" or "0", and any other value reads as off. The check
            // box is set before the trees are filled because FillSensorTree filters by it.
            FillSensors();

            // Proxy
            ProxySetting proxy = _ConfigManager.ProxySetting;
            // The proxy flags are read from the ProxySetting object, while Save writes them back
            // as separate "1"/"0" settings.
            ucApplyProxySettings.Checked = proxy.ProxySettingsEnabled;
            ucEnableProxyAuth.Checked = proxy.AuthenticationEnabled;
            txtAddress.Text = proxy.Address;
            // A port that does not parse as a number gives the numeric editor a null value.
            txtPort.Value = ToInt(proxy.Port);
            txtUserName.Text = proxy.UserName;
            txtPassword.Text = proxy.Password;
            txtDomain.Text = proxy.Domain;

            // Tree view
            NodeConnectorStyle style = BLShared.LayoutSettings != null ? BLShared.LayoutSettings.ConnectorStyle : NodeConnectorStyle.Default;
            // Each connector button carries a style name in its Tag; a button whose name does not
            // parse as NodeConnectorStyle is disabled and never checked, and only the button
            // matching the current style (Default when there are no layout settings) is checked.
            foreach (RadioButton rb in ConnectorButtons())
            {
                NodeConnectorStyle value;
                rb.Enabled = Enum.TryParse((string)rb.Tag, out value);
                rb.Checked = rb.Enabled && value == style;
            }
            // Without layout settings the Standard dashboard is selected.
            rbLubrication.Checked = BLShared.LayoutSettings != null && BLShared.LayoutSettings.TreeviewDashboardType == LayoutConfig.TreeViewDashboardType.Lubrication;
            rbStandard.Checked = !rbLubrication.Checked;

            // Lubricants and grease guns
            FillGreases();
            FillGreaseGuns();
            // Run after the grease unit list and the gun list are filled so the amount label shows
            // the chosen unit; with no gun selected yet it only sets the label.
            cmbGreaseUnits_ValueChanged(cmbGreaseUnits, EventArgs.Empty);
        }

        /// <summary>
        /// Parses text as an integer; null, empty or non-numeric text gives null instead of an
        /// exception, which callers turn into their own fallbacks with ??.
        /// </summary>
        private static int? ToInt(string Text)
        {
            int value;
            return int.TryParse(Text, out value) ? value : (int?)null;
        }

        /// <summary>Fills a unit list; Texts, where given, are the unit names shown for the values in order.</summary>
        private void FillEnum(Infragistics.Win.UltraWinEditors.UltraComboEditor Combo, Type EnumType, SysConfigBusinessLogic.DefaultSettings Setting, params string[] Texts)
        {
            // Cleared first so a second call replaces the entries instead of adding them twice.
            Combo.Items.Clear();
            // Each entry's key is the enum's integer value, which is also what Save stores and
            // what selects the text from Texts.
            foreach (object value in Enum.GetValues(EnumType))
                Combo.Items.Add(Convert.ToInt32(value), Convert.ToInt32(value) < Texts.Length ? Texts[Convert.ToInt32(value)] : value.ToString());
            // A stored unit that is missing or not a number selects value 0.
            Combo.Value = ToInt(_ConfigManager.RetrieveDefaultSetting(Setting)) ?? 0;
        }

        /// <summary>
        /// Clears the picture when there is no ID or the retrieval returns null, so no earlier
        /// image stays on screen.
        /// </summary>
        private static void ShowImage(Infragistics.Win.UltraWinEditors.UltraPictureBox Box, int? ImageID)
        {
            SysImage image = ImageID.HasValue ? new ImageBusinessLogic().RetrieveImage(ImageID.Value) : null;
            Box.Image = image != null ? image.SystemImage : null;
        }

        /// <summary>
        /// Sets each button's Tag to its style name on every call, so Load and Save can both map a
        /// button to a NodeConnectorStyle by name; the array order is the order Save searches for
        /// the checked one.
        /// </summary>
        private RadioButton[] ConnectorButtons()
        {
            rbNone.Tag = "None"; rbDotted.Tag = "Dotted"; rbDashed.Tag = "Dashed";
            rbSolid.Tag = "Solid"; rbInsert.Tag = "Inset"; rbRaised.Tag = "Raised";
            return new[] { rbNone, rbDotted, rbDashed, rbSolid, rbInsert, rbRaised };
        }

        /// <summary>
        /// Rebuilds both sensor trees from the business layer; called on Load and each time
        /// LUBExpert mode changes, so any order made by dragging is replaced by the retrieved
        /// order.
        /// </summary>
        private void FillSensors()
        {
            SensorBusinessLogic sensorManager = new SensorBusinessLogic();
            FillSensorTree(utBasic, sensorManager.RetrieveBasicSensorViews());
            FillSensorTree(utExt, sensorManager.RetrieveExtendedSensorViews());
        }

        /// <summary>The sensors by group; in LUBExpert mode only the lubrication sensors.</summary>
        private void FillSensorTree(UltraTree Tree, List<SensorView> Sensors)
        {
            // Cleared so a refill after a mode change replaces the nodes rather than appending
            // them.
            Tree.Nodes.Clear();
            // Groups appear in the order their first sensor appears in the filtered list, and
            // sensors keep their order within a group, as GroupBy preserves order.
            foreach (IGrouping<string, SensorView> group in Sensors
                .Where(s => !checkBoxLubexpertMode.Checked || Sensor.Sensor.IsLUBEsenseSoftId(s.SoftID))
                .GroupBy(s => s.SensorGroupName))
            {
                // Node keys are the tree's Tag, an underscore, and the group name or SoftID; group
                // nodes carry no Tag, which is how StartDrag tells them from sensors.
                UltraTreeNode groupNode = Tree.Nodes.Add(Tree.Tag + "_" + group.Key, group.Key);
                foreach (SensorView sensor in group)
                    groupNode.Nodes.Add(Tree.Tag + "_" + sensor.SoftID, sensor.SensorName).Tag = sensor;
            }
        }

        private void FillGreases()
        {
            listViewGrease.Items.Clear();
            // Columns are added only on the first fill; later fills keep them and replace just the
            // rows.
            if (listViewGrease.Columns.Count == 0)
                listViewGrease.Columns.Add("Lubricant", 250);
            // Rows follow GreaseOrder, and each row keeps its Grease object in Tag for the
            // handlers below.
            foreach (Grease.Grease grease in GreaseBusinessLogic.GreaseList.OrderBy(g => g.GreaseOrder))
                listViewGrease.Items.Add(new ListViewItem(grease.GreaseType) { Tag = grease });
            // Refilling drops the selection, so the buttons that need one stay disabled until
            // SelectedIndexChanged enables them again.
            btnEditGrease.Enabled = btnDelete.Enabled = btnMoveUp.Enabled = btnMoveDown.Enabled = false;
        }

        private void FillGreaseGuns()
        {
            listViewGreaseGun.Items.Clear();
            if (listViewGreaseGun.Columns.Count == 0)
            {
                listViewGreaseGun.Columns.Add("Grease gun", 180);
                listViewGreaseGun.Columns.Add("Per half stroke", 100);
            }
            foreach (GreaseGun.GreaseGun gun in GreaseGunBusinessLogic.GreaseGunList.OrderBy(g => g.GreaseGunOrder))
            {
                ListViewItem item = new ListViewItem(gun.GreaseGunName) { Tag = gun };
                // The half-stroke amount is shown through the stored-unit conversion, not the unit
                // picked on the units tab, with two decimals in the current culture; a gun with no
                // amount shows 0.00.
                item.SubItems.Add(ConvertGreaseValue(gun.AmountOfGreaseHalfStroke ?? 0, false, false).ToString("0.00", BLShared.CurrentCulture));
                listViewGreaseGun.Items.Add(item);
            }
            // As with the lubricants, the refill leaves no selection, so the selection-dependent
            // buttons start disabled.
            btn_deleteGreaseGun.Enabled = btn_editGreaseGun.Enabled = btn_moveUpGreaseGun.Enabled = btn_moveDownGreaseGun.Enabled = false;
        }

        /// <summary>
        /// Grease quantity between grams (stored) and the unit shown: the stored unit, or the unit
        /// chosen on the units tab when UseSelectedUnit is set.
        /// </summary>
        private double ConvertGreaseValue(double Quantity, bool InsertToDB, bool UseSelectedUnit)
        {
            // Without UseSelectedUnit the conversion is left to MeasurementBusinessLogic with the
            // same direction flag.
            if (!UseSelectedUnit)
                return MeasurementBusinessLogic.ConvertGreaseValue(Quantity, InsertToDB);
            // With no unit chosen or any unit other than oz, the value passes through unchanged in
            // both directions.
            if (cmbGreaseUnits.Value == null || (int)cmbGreaseUnits.Value != (int)SensorBusinessLogic.GreaseUnits.oz)
                return Quantity;
            // InsertToDB selects the direction, dividing by BLShared.Oz for storage and
            // multiplying for display, so a value stored and then shown returns to the number
            // entered.
            return InsertToDB ? Quantity / BLShared.Oz : Quantity * BLShared.Oz;
        }

        #endregion

        #region General, FFT, units, sensors

        /// <summary>
        /// Opens the image picker in select mode; the icon changes only when the dialog completes
        /// with an image, and it is stored only on Save.
        /// </summary>
        private void cmdBrowseDBIcon_Click(object sender, EventArgs e)
        {
            using frmImages images = new frmImages(ImageBusinessLogic.ImageTypes.NodeImage, ImageBusinessLogic.ControlMode.SelectImage);
            images.ShowDialog(this);
            if (images.CurrentStatus == BLShared.UIStatus.Completted && images.SelectedImageID.HasValue)
            {
                _DatabaseIconID = images.SelectedImageID;
                ShowImage(upicDBIcon, _DatabaseIconID);
            }
        }

        private void cmdBrowsePinIcon_Click(object sender, EventArgs e)
        {
            // Reuses the database icon picker, so a choice made here sets the database icon.
            cmdBrowseDBIcon_Click(sender, e);
        }

        private void utbTdPoints_ValueChanged(object sender, EventArgs e)
        {
            // The label mirrors the track bar in the current culture; Save stores the track bar's
            // value, not this text.
            ulblNoPoints.Text = utbTdPoints.Value.ToString(BLShared.CurrentCulture);
        }

        private void cmbGreaseUnits_ValueChanged(object sender, EventArgs e)
        {
            // Anything other than oz is labelled as grams, matching the pass-through in
            // ConvertGreaseValue.
            string unit = cmbGreaseUnits.Value != null && (int)cmbGreaseUnits.Value == (int)SensorBusinessLogic.GreaseUnits.oz ? "oz" : "g";
            lblAmountGrease.Text = "Amount of grease per half stroke (" + unit + ")";
            // When exactly one gun is selected, its stored amount is shown again in the newly
            // chosen unit, so the editor never holds a number in the old unit.
            GreaseGun.GreaseGun gun = listViewGreaseGun.SelectedItems.Count == 1 ? listViewGreaseGun.SelectedItems[0].Tag as GreaseGun.GreaseGun : null;
            if (gun != null)
                tfAmountGreaseHalfStrokeForGun.Value = ConvertGreaseValue(gun.AmountOfGreaseHalfStroke ?? 0, false, true);
        }

        private void cmbBearingUnits_ValueChanged(object sender, EventArgs e)
        {
            // Bearing sizes are stored in mm; the unit chosen only changes how they are shown
            // once saved.
            ultraLabel16.Text = "Bearing unit (" + cmbBearingUnits.Text + ")";
        }

        private void checkBoxLubexpertMode_CheckStateChanged(object sender, EventArgs e)
        {
            // Refills both trees so the LUBExpert filter applies at once.
            FillSensors();
        }

        private void chkBasic_CheckedChanged(object sender, EventArgs e)
        {
            ExpandTree(utBasic, chkBasic.Checked);
        }

        private void chkExt_CheckedChanged(object sender, EventArgs e)
        {
            ExpandTree(utExt, chkExt.Checked);
        }

        /// <summary>
        /// Only top-level nodes, the sensor groups, are expanded or collapsed.
        /// </summary>
        private static void ExpandTree(UltraTree Tree, bool Expand)
        {
            foreach (UltraTreeNode node in Tree.Nodes)
                node.Expanded = Expand;
        }

        private void utBasic_AfterSelect(object sender, SelectEventArgs e)
        {
            // The tooltip shows only when exactly one sensor node is selected; selecting a group
            // or several nodes clears it.
            SensorView sensor = e.NewSelections.Count == 1 ? e.NewSelections[0].Tag as SensorView : null;
            _SensorTip.SetToolTip(utBasic, sensor != null ? sensor.SensorName + " (" + sensor.SoftID + ", " + sensor.HardID + ", " + sensor.SensorGroupUnit + ")" : string.Empty);
        }

        private void utBasic_Leave(object sender, EventArgs e)
        {
            _SensorTip.SetToolTip(utBasic, string.Empty);
        }

        private void utBasic_SelectionDragStart(object sender, EventArgs e)
        {
            StartDrag(utBasic);
        }

        private void utExt_SelectionDragStart(object sender, EventArgs e)
        {
            StartDrag(utExt);
        }

        /// <summary>Sensors are reordered inside their group by drag and drop.</summary>
        private void StartDrag(UltraTree Tree)
        {
            // The active node is remembered before the drag starts; group nodes, which have no
            // SensorView Tag, and an empty selection start no drag.
            _DragNode = Tree.ActiveNode;
            if (_DragNode != null && _DragNode.Tag is SensorView)
                Tree.DoDragDrop(_DragNode, DragDropEffects.Move);
        }

        private void utBasic_DragOver(object sender, DragEventArgs e)
        {
            DragOverTree(utBasic, e);
        }

        private void utExt_DragOver(object sender, DragEventArgs e)
        {
            DragOverTree(utExt, e);
        }

        /// <summary>
        /// Gives the node under the cursor only if it differs from the dragged node and has the
        /// same parent group and tree; otherwise null, so drops across groups or trees are refused.
        /// </summary>
        private UltraTreeNode DropTarget(UltraTree Tree, DragEventArgs e)
        {
            // Drag event coordinates are in screen space and are converted before the hit test.
            Point point = Tree.PointToClient(new Point(e.X, e.Y));
            UltraTreeNode target = Tree.GetNodeFromPoint(point);
            return _DragNode != null && target != null && target != _DragNode && target.Parent == _DragNode.Parent && target.Control == _DragNode.Control ? target : null;
        }

        private void DragOverTree(UltraTree Tree, DragEventArgs e)
        {
            // Uses the same rule as the drop, so a Move cursor always leads to a move.
            e.Effect = DropTarget(Tree, e) != null ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void utBasic_DragDrop(object sender, DragEventArgs e)
        {
            DropOnTree(utBasic, e);
        }

        private void utExt_DragDrop(object sender, DragEventArgs e)
        {
            DropOnTree(utExt, e);
        }

        private void DropOnTree(UltraTree Tree, DragEventArgs e)
        {
            // An invalid target leaves the tree unchanged and keeps _DragNode set.
            UltraTreeNode target = DropTarget(Tree, e);
            if (target == null)
                return;
            UltraTreeNode parent = _DragNode.Parent;
            // Reorders a copy of the group's children. Insert uses the target's index from before
            // the removal, so the dragged node takes the target's place: dragging A onto C in A,
            // B, C gives B, C, A, and dragging C onto A gives C, A, B.
            List<UltraTreeNode> siblings = parent.Nodes.ToList();
            siblings.Remove(_DragNode);
            siblings.Insert(target.Index, _DragNode);
            foreach (UltraTreeNode node in siblings)
            {
                // Each node is removed and appended again, so after the loop the group holds
                // exactly the new order.
                node.Remove();
                parent.Nodes.Add(node);
            }
            _DragNode = null;
        }

        private void ucApplyProxySettings_CheckedChanged(object sender, EventArgs e)
        {
            // The proxy fields can be edited only while proxy use is checked; their values are
            // saved either way.
            ugProxySettings.Enabled = ucApplyProxySettings.Checked;
        }

        private void ucEnableProxyAuth_CheckedChanged(object sender, EventArgs e)
        {
            // Likewise, the credentials group follows the authentication check box.
            ugAuth.Enabled = ucEnableProxyAuth.Checked;
        }

        #endregion

        #region Lubricants

        private Grease.Grease SelectedGrease
        {
            // Null unless exactly one row is selected, so every grease handler below works on a
            // single lubricant.
            get { return listViewGrease.SelectedItems.Count == 1 ? listViewGrease.SelectedItems[0].Tag as Grease.Grease : null; }
        }

        private void listViewGrease_SelectedIndexChanged(object sender, EventArgs e)
        {
            Grease.Grease grease = SelectedGrease;
            tbEditGrease.Text = grease != null ? grease.GreaseType : string.Empty;
            btnEditGrease.Enabled = btnDelete.Enabled = grease != null;
            // Up is enabled unless the selection is first, and Down unless it is last.
            btnMoveUp.Enabled = grease != null && listViewGrease.SelectedIndices[0] > 0;
            btnMoveDown.Enabled = grease != null && listViewGrease.SelectedIndices[0] < listViewGrease.Items.Count - 1;
        }

        private void btnAddGrease_Click(object sender, EventArgs e)
        {
            string name = tbAddGrease.Text.Trim();
            if (name.Length == 0)
                return;
            // AddGrease returns null when the name exists; the box is cleared and the list
            // refilled in both cases.
            if (new GreaseBusinessLogic().AddGrease(name) == null)
                MessageBox.Show("This lubricant exists already.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            tbAddGrease.Text = string.Empty;
            FillGreases();
        }

        private void btnEditGrease_Click(object sender, EventArgs e)
        {
            Grease.Grease grease = SelectedGrease;
            // Needs a selected lubricant that already has an ID and a non-blank new name.
            if (grease == null || !grease.GreaseID.HasValue || tbEditGrease.Text.Trim().Length == 0)
                return;
            // Only the name changes; the current order is passed back, or 0 when none is set.
            new GreaseDataAccess().UpdateGrease(grease.GreaseID.Value, tbEditGrease.Text.Trim(), grease.GreaseOrder ?? 0);
            // The cache is refreshed before the refill because FillGreases reads
            // GreaseBusinessLogic.GreaseList.
            GreaseBusinessLogic.RefreshGreaseListCache();
            FillGreases();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Grease.Grease grease = SelectedGrease;
            if (grease == null || !grease.GreaseID.HasValue)
                return;
            GreaseDataAccess dataAccess = new GreaseDataAccess();
            // A lubricant used by measurement points is not deleted; the user is told and nothing
            // changes.
            if (dataAccess.IsGreaseReferenced(grease.GreaseID.Value))
            {
                MessageBox.Show("This lubricant is used by measurement points and cannot be deleted.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            dataAccess.DeleteGrease(grease.GreaseID.Value);
            GreaseBusinessLogic.RefreshGreaseListCache();
            FillGreases();
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            MoveGrease(-1);
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            MoveGrease(1);
        }

        /// <summary>Swaps the order of the selected lubricant with its neighbour.</summary>
        private void MoveGrease(int Step)
        {
            if (SelectedGrease == null)
                return;
            int index = listViewGrease.SelectedIndices[0], other = index + Step;
            // At either end of the list the move does nothing.
            if (other < 0 || other >= listViewGrease.Items.Count)
                return;
            Grease.Grease a = (Grease.Grease)listViewGrease.Items[index].Tag, b = (Grease.Grease)listViewGrease.Items[other].Tag;
            GreaseDataAccess dataAccess = new GreaseDataAccess();
            // Each lubricant takes the other's order, and a missing order falls back to the
            // 1-based row position: moving the second row up (index 1, other 0) gives it b's order
            // or 1, and b gets a's order or 2.
            dataAccess.UpdateGrease(a.GreaseID.Value, a.GreaseType, b.GreaseOrder ?? other + 1);
            dataAccess.UpdateGrease(b.GreaseID.Value, b.GreaseType, a.GreaseOrder ?? index + 1);
            GreaseBusinessLogic.RefreshGreaseListCache();
            FillGreases();
            // After the refill sorts by the new orders, the moved lubricant sits at the
            // neighbour's row, which is reselected so repeated clicks keep moving it.
            listViewGrease.Items[other].Selected = true;
        }

        #endregion

        #region Grease guns

        private GreaseGun.GreaseGun SelectedGreaseGun
        {
            // Null unless exactly one gun row is selected.
            get { return listViewGreaseGun.SelectedItems.Count == 1 ? listViewGreaseGun.SelectedItems[0].Tag as GreaseGun.GreaseGun : null; }
        }

        private double? AmountEntered()
        {
            // Reads the amount in the unit chosen on the units tab and converts it to the stored
            // unit; an empty, zero or negative entry gives null, which the add and edit handlers
            // treat as missing.
            if (tfAmountGreaseHalfStrokeForGun.Value == null || tfAmountGreaseHalfStrokeForGun.Value == DBNull.Value)
                return null;
            double amount = Convert.ToDouble(tfAmountGreaseHalfStrokeForGun.Value);
            return amount > 0 ? ConvertGreaseValue(amount, true, true) : (double?)null;
        }

        private void btn_addGreaseGun_Click(object sender, EventArgs e)
        {
            string name = tbGreaseGunName.Text.Trim();
            double? amount = AmountEntered();
            // Both a name and a positive amount are required before anything is written.
            if (name.Length == 0 || !amount.HasValue)
            {
                MessageBox.Show("Enter the grease gun's name and its amount of grease per half stroke.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            GreaseGunBusinessLogic manager = new GreaseGunBusinessLogic();
            // Names are checked for uniqueness first; the new gun is created with only a name and
            // amount, with no ID or order.
            if (manager.IsGreaseGunExist(name))
            {
                MessageBox.Show("This grease gun exists already.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            manager.SaveGreaseGun(new GreaseGun.GreaseGun(null, name, null, amount));
            FillGreaseGuns();
        }

        private void btn_editGreaseGun_Click(object sender, EventArgs e)
        {
            GreaseGun.GreaseGun gun = SelectedGreaseGun;
            double? amount = AmountEntered();
            // Without a selected gun, a name, or a positive amount the edit does nothing and shows
            // no message.
            if (gun == null || tbGreaseGunName.Text.Trim().Length == 0 || !amount.HasValue)
                return;
            // Compared in the stored unit with a small tolerance, so a value that only went
            // through the unit conversion does not count as a change.
            bool amountChanged = Math.Abs((gun.AmountOfGreaseHalfStroke ?? 0) - amount.Value) > 1e-9;
            gun.GreaseGunName = tbGreaseGunName.Text.Trim();
            gun.AmountOfGreaseHalfStroke = amount;
            new GreaseGunBusinessLogic().UpdateGreaseGun(gun);
            // Each gun is listed once, matched by GreaseGunID, however often its amount is edited.
            if (amountChanged && !ListGreaseGunFixedAmountOfGrease.Any(g => g.GreaseGunID == gun.GreaseGunID))
                ListGreaseGunFixedAmountOfGrease.Add(gun);
            FillGreaseGuns();
        }

        private void btn_deleteGreaseGun_Click(object sender, EventArgs e)
        {
            GreaseGun.GreaseGun gun = SelectedGreaseGun;
            if (gun == null || !gun.GreaseGunID.HasValue)
                return;
            GreaseGunDataAccess dataAccess = new GreaseGunDataAccess();
            // A gun used by measurement points is not deleted; the user is told and nothing
            // changes.
            if (dataAccess.IsGreaseGunReferenced(gun.GreaseGunID.Value))
            {
                MessageBox.Show("This grease gun is used by measurement points and cannot be deleted.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            dataAccess.DeleteGreaseGun(gun.GreaseGunID.Value);
            // The cache is refreshed before FillGreaseGuns reads
            // GreaseGunBusinessLogic.GreaseGunList again.
            GreaseGunBusinessLogic.RefreshGreaseGunListCache();
            FillGreaseGuns();
        }

        private void btn_moveUpGreaseGun_Click(object sender, EventArgs e)
        {
            MoveGreaseGun(-1);
        }

        private void btn_moveDownGreaseGun_Click(object sender, EventArgs e)
        {
            MoveGreaseGun(1);
        }

        /// <summary>Swaps the order of the selected grease gun with its neighbour.</summary>
        private void MoveGreaseGun(int Step)
        {
            if (SelectedGreaseGun == null)
                return;
            int index = listViewGreaseGun.SelectedIndices[0], other = index + Step;
            // At either end of the list the move does nothing.
            if (other < 0 || other >= listViewGreaseGun.Items.Count)
                return;
            GreaseGun.GreaseGun a = (GreaseGun.GreaseGun)listViewGreaseGun.Items[index].Tag, b = (GreaseGun.GreaseGun)listViewGreaseGun.Items[other].Tag;
            // The orders are swapped on the gun objects themselves, with the same 1-based fallback
            // as MoveGrease, and each gun is then written through UpdateGreaseGun.
            int? orderA = a.GreaseGunOrder;
            a.GreaseGunOrder = b.GreaseGunOrder ?? other + 1;
            b.GreaseGunOrder = orderA ?? index + 1;
            GreaseGunBusinessLogic manager = new GreaseGunBusinessLogic();
            manager.UpdateGreaseGun(a);
            manager.UpdateGreaseGun(b);
            FillGreaseGuns();
            // Reselects the neighbour's row, where the moved gun lands after the refill.
            listViewGreaseGun.Items[other].Selected = true;
        }

        #endregion

        #region Save

        /// <summary>
        /// Writes all settings in one call, then the device connection file, then the layout
        /// settings, and closes with OK; greases and grease guns were already written as they were
        /// edited.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            const SysConfigBusinessLogic.SysConfigTypes type = SysConfigBusinessLogic.SysConfigTypes.Default_Settings;
            List<SysConfig> settings = new List<SysConfig>
            {
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.DatabaseID, Convert.ToString(cmbDatabase.Value)),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.DatabaseIconID, _DatabaseIconID.HasValue ? _DatabaseIconID.Value.ToString() : string.Empty),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.WindowFuntionType, Convert.ToString(cmbWinFunction.Value ?? SysConfigBusinessLogic.RetrieveFFTWindowType())),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.TDNumberOfPoints, utbTdPoints.Value.ToString()),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.TimeDomainPreview, btnTemporalPreview.Checked.ToString()),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.FFTPreview, btnFFTPreview.Checked.ToString()),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.TemperatureUnit, Convert.ToString(cmbTempUnits.Value)),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.VelocityUnit, Convert.ToString(cmbVelocityUnits.Value)),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.AccelerationUnit, Convert.ToString(cmbAccelerationUnits.Value)),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.GreaseUnit, Convert.ToString(cmbGreaseUnits.Value)),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.FrequencyUnit, Convert.ToString(cmbFreqUnits.Value)),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.BearingUnit, Convert.ToString(cmbBearingUnits.Value)),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.ReportPaperSize, Convert.ToString(cmbPaperSize.Value)),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.LUBExpertMode, checkBoxLubexpertMode.Checked ? "1" : "0"),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.ProxyEnabled, ucApplyProxySettings.Checked ? "1" : "0"),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.ProxyAddress, txtAddress.Text.Trim()),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.ProxyPort, Convert.ToString(txtPort.Value)),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.ProxyAuthentication, ucEnableProxyAuth.Checked ? "1" : "0"),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.ProxyUserName, txtUserName.Text.Trim()),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.ProxyPassword, txtPassword.Text),
                new SysConfig(type, SysConfigBusinessLogic.DefaultSettings.ProxyDomain, txtDomain.Text.Trim()),
            };
            // Values are written as text: empty when a combo has no value, the previews as True or
            // False, the mode and proxy flags as "1" or "0", and the password untrimmed.
            _ConfigManager.UpdateSystemSettings(settings);

            XMLDeviceConnection connection = new XMLDeviceConnection();
            // Both connection values are trimmed before they are stored in the connection file.
            connection.StoreGARRALIA270IP(cmbSdt270Port.Text.Trim());
            connection.StoreGARRALIA170ComPort(cmbSdt170Port.Text.Trim());

            // Layout changes apply only when layout settings exist; the connector style stays as
            // it was when no button is checked or its Tag does not parse.
            if (BLShared.LayoutSettings != null)
            {
                RadioButton chosen = ConnectorButtons().FirstOrDefault(rb => rb.Checked);
                NodeConnectorStyle style;
                if (chosen != null && Enum.TryParse((string)chosen.Tag, out style))
                    BLShared.LayoutSettings.ConnectorStyle = style;
                BLShared.LayoutSettings.TreeviewDashboardType = rbLubrication.Checked ? LayoutConfig.TreeViewDashboardType.Lubrication : LayoutConfig.TreeViewDashboardType.Standard;
            }
            // DialogResult is set before Close so a caller using ShowDialog sees OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void frmDefaultSettings_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes with Cancel and does not save the settings on the tabs; lubricant and
            // grease gun changes written earlier remain.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        #endregion
    }
}
