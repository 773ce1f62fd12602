/*
 * Builds a dialog for graph display settings: schema choice, label fonts, colours, line and point
 * styles per sensor group, overlay and domain graph styles, and image export options. Both
 * constructors run InitializeComponent first, then set the mode to SystemSetting and the status to
 * None, and store the panel type and any category detail given. On Load the form removes its tab
 * pages, fills the schema list without the session schema, fills four font lists with the
 * installed families, and resets the domain option set and both dates. It then runs the Init
 * helpers, loads events and, in SystemSetting mode, the system UI and settings, followed by sensor
 * groups, date culture, minimum date and panel selection. A static handler turns the Save and
 * Apply buttons on or off when the server connection state changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml.Schema;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using UltraWave_Suite.SystemConfig;
using System.Resources;
using System.Reflection;
using UltraWave_Suite.Node;
using UltraWave_Suite.Event;
using UltraWave_Suite.Database;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.SystemConfig
{
    public partial class frmGraphSettings : Form
    {
        /// <summary>
        /// Nested delegate with no parameters and no return value; the field below does not use it,
        /// since its type is named through the SystemConfig qualifier.
        /// </summary>
        public delegate void ApplyGraphSetting();
        /// <summary>
        /// Public callback slot for applying settings, open for other code to assign; the Load path
        /// never invokes it.
        /// </summary>
        public SystemConfig.ApplyGraphSetting m_ApplySettings;

        /// <summary>
        /// Both constructors set this to SystemSetting, and Load uses it to choose between the
        /// system-wide branch and the graph-specific branch.
        /// </summary>
        private SysConfigBusinessLogic.StaticTrendModes _CurrentMode;
        /// <summary>
        /// Starts as None in both constructors.
        /// </summary>
        private BLShared.UIStatus _CurrentStatus;

        /// <summary>
        /// One business-logic instance per form; Load calls RetrieveSchemaList on it to fill the
        /// schema combo.
        /// </summary>
        private SysConfigBusinessLogic _ConfigManager = new SysConfigBusinessLogic();
        private List<SysConfig> _GeneralSettings;
        private List<SysConfig> _GraphSettings;
        private List<SysConfig> _OverlayOneSettings;
        private List<SysConfig> _OverlayTwoSettings;
        private List<SysConfig> _OverlayThreeSettings;

        private GraphSettingsPanelType _PanelType;
        /// <summary>
        /// Resolves the base name "UltraWave_Suite.SystemConfig.SysCnfgStrings" in the executing
        /// assembly; ResourceManager finds resources only when a string is first requested, so a
        /// wrong base name shows up at the first lookup, not here.
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.SystemConfig.SysCnfgStrings", Assembly.GetExecutingAssembly());

        /// <summary>
        /// The lengths of these arrays set the valid indices for each sensor type's settings, for
        /// example 0 to 3 here and 0 to 4 for _LubeSenseSettings; the arrays are created empty,
        /// with default elements.
        /// </summary>
        private StaticTrendGraphSettings[] _USSettings = new StaticTrendGraphSettings[4];
        private StaticTrendGraphSettings[] _AcceleroSettings = new StaticTrendGraphSettings[4];
        private StaticTrendGraphSettings[] _LubeSenseSettings = new StaticTrendGraphSettings[5];
        private StaticTrendGraphSettings[] _HumiditySettings = new StaticTrendGraphSettings[2];
        private StaticTrendGraphSettings[] _TemperatureSettings = new StaticTrendGraphSettings[1];
        private StaticTrendGraphSettings[] _RPMSettings = new StaticTrendGraphSettings[1];
        private StaticTrendGraphSettings[] _MFLSettings = new StaticTrendGraphSettings[1];
        /// <summary>
        /// Optional context passed to the second constructor; null when the parameterless
        /// constructor is used or when the argument is left out.
        /// </summary>
        private CategoryDetail _CategoryDetail;
        /// <summary>
        /// Read only in the GraphSetting branch of Load, where its NodeID and ParentID are
        /// converted to int to find the branch parent node.
        /// </summary>
        private MeasurementNode _MainCategory;

        /// <summary>
        /// Designer container for components that need disposal along with the form.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The control fields from here down are used directly by the Load handler, so
        /// InitializeComponent must create them before Load runs.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utabGraphOptions;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage utltraTabSharedControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucEvents;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpMesTo;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpMesFrom;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMostResNumber;
        private Label label1;
        private RadioButton optMesEvent;
        private RadioButton optAllMes;
        private Label label24;
        private Label label23;
        private Label label22;
        private RadioButton optDateRange;
        private RadioButton optMostRecent;
        private Infragistics.Win.Misc.UltraPanel ultraPanelBottom;
        private Label label2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucSchema;
        private Infragistics.Win.Misc.UltraLabel ultraLabelInfo;
        private Infragistics.Win.Misc.UltraButton cmdApply;
        private Infragistics.Win.Misc.UltraButton cmdSaveMain;
        private Infragistics.Win.Misc.UltraPanel ultraPanelTop;
        private CheckBox chkStaticTrendLabelUnderline;
        private CheckBox chkStaticTrendLabelItalic;
        private CheckBox chkStaticTrendLabelBold;
        private Infragistics.Win.Misc.UltraLabel ultraLabel130;
        private ComboBox cbStaticTrendLabelFont;
        private Infragistics.Win.Misc.UltraLabel ulDeskForeground;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpDeskForeground;
        private Infragistics.Win.Misc.UltraLabel ulGraphForeground;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpGraphForeground;
        private Infragistics.Win.Misc.UltraLabel ulGraphBackground;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpGraphBackground;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpEventColor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.Misc.UltraLabel ulDeskBackground;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpDeskBackground;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceSensorGroup;
        private Infragistics.Win.Misc.UltraLabel ultraLabel54;
        private Infragistics.Win.Misc.UltraPanel ultraPanelDomainTop;
        private TabControl GraphDomainTab;
        private TabPage TimeDomainTab;
        private TabPage FrequecencyDomainTab;
        private TabPage InitialBaseLineTab;
        private Infragistics.Win.Misc.UltraPanel ultraPanelFreqDomain;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucFreqDomainPointStyle;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucFreqDomainLineStyle;
        private Infragistics.Win.Misc.UltraLabel ultraLabel143;
        private NumericUpDown nFreqDomainPointThikness;
        private Infragistics.Win.Misc.UltraLabel ultraLabel144;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unFreqDomainY;
        private CheckBox chkFreqDomainLabelUnderline;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucFreqDomainY;
        private Infragistics.Win.Misc.UltraLabel ultraLabel121;
        private CheckBox chkFreqDomainLabelItalic;
        private CheckBox chkFreqDomainLabelBold;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpFreqDomainDeskForeground;
        private CheckBox chkFreqDomainMainTitleUnderline;
        private CheckBox chkFreqDomainMainTitleItalic;
        private Infragistics.Win.Misc.UltraLabel ultraLabel122;
        private CheckBox chkFreqDomainMainTitleBold;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpFreqDomainGraphForeground;
        private Infragistics.Win.Misc.UltraLabel ultraLabel128;
        private Infragistics.Win.Misc.UltraLabel ultraLabel125;
        private ComboBox cbFreqDomainLabelFont;
        private Infragistics.Win.Misc.UltraLabel ultraLabel123;
        private Infragistics.Win.Misc.UltraLabel ultraLabel129;
        private ComboBox cbFreqDomainMainTitleFont;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpFreqDomainDeskBackground;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpFreqDomainGraphBackground;
        private Infragistics.Win.Misc.UltraLabel ultraLabel124;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpFreqDomainCurveColor;
        private Infragistics.Win.Misc.UltraPanel ultraPanelInitialBaseLine;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucBasePointStyle;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucInitialPointStyle;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucBaseLineStyle;
        private Infragistics.Win.Misc.UltraLabel ultraLabel149;
        private NumericUpDown nBasePointThikness;
        private Infragistics.Win.Misc.UltraLabel ultraLabel150;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucInitialLineStyle;
        private Infragistics.Win.Misc.UltraLabel ultraLabel147;
        private NumericUpDown nInitialPointThikness;
        private Infragistics.Win.Misc.UltraLabel ultraLabel148;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpBaseLineColor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel139;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unInitialBaseLineY;
        private CheckBox chkInitialBaseLineLabelUnderline;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucInitialBaseLineY;
        private Infragistics.Win.Misc.UltraLabel ultraLabel132;
        private CheckBox chkInitialBaseLineLabelItalic;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpInitialBaseLineDeskForeground;
        private CheckBox chkInitialBaseLineLabelBold;
        private CheckBox checkBox4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel133;
        private CheckBox checkBox5;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpInitialBaseLineGraphForeground;
        private CheckBox checkBox6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel134;
        private Infragistics.Win.Misc.UltraLabel ultraLabel135;
        private ComboBox cbInitialBaseLineLabelFont;
        private Infragistics.Win.Misc.UltraLabel ultraLabel136;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpInitialBaseLineDeskBackground;
        private ComboBox comboBox2;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpInitialBaseLineGraphBackground;
        private Infragistics.Win.Misc.UltraLabel ultraLabel137;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpInitialLineColor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel138;
        private Infragistics.Win.Misc.UltraPanel ultraPanelTimeDomain;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucTimeDomainPointStyle;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucTimeDomainLineStyle;
        private Infragistics.Win.Misc.UltraLabel ultraLabel145;
        private NumericUpDown nTimeDomainPointThikness;
        private Infragistics.Win.Misc.UltraLabel ultraLabel146;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unTimeDomainY;
        private CheckBox chkTimeDomainLabelUnderline;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucTimeDomainY;
        private Infragistics.Win.Misc.UltraLabel ultraLabel116;
        private CheckBox chkTimeDomainLabelItalic;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpTimeDomainDeskForeground;
        private CheckBox chkTimeDomainLabelBold;
        private CheckBox chkTimeDomainMainTitleUnderline;
        private Infragistics.Win.Misc.UltraLabel ultraLabel117;
        private CheckBox chkTimeDomainMainTitleItalic;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpTimeDomainGraphForeground;
        private CheckBox chkTimeDomainMainTitleBold;
        private Infragistics.Win.Misc.UltraLabel ultraLabel127;
        private Infragistics.Win.Misc.UltraLabel ultraLabel118;
        private ComboBox cbTimeDomainLabelFont;
        private Infragistics.Win.Misc.UltraLabel ultraLabel126;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpTimeDomainDeskBackground;
        private ComboBox cbTimeDomainMainTitleFont;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpTimeDomainGraphBackground;
        private Infragistics.Win.Misc.UltraLabel ultraLabel120;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpTimeDomainCurveColor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel119;
        private Infragistics.Win.Misc.UltraPanel ultraPanelEportImage;
        private GroupBox groupBox40;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionExportUnit;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucExportImageLargeFont;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unExportImageDPI;
        private Infragistics.Win.Misc.UltraLabel ultraLabel142;
        private Infragistics.Win.Misc.UltraLabel ultraLabel141;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unExportImageHeight;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unExportImageWidth;
        private Infragistics.Win.Misc.UltraLabel ultraLabel140;
        private GroupBox groupBox38;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionExportDest;
        private TextBox ExportImageFilePath;
        private Button ExportImageBrowseBtn;
        private GroupBox groupBox39;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionExportType;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private GroupBox gFullPath;
        private TextBox txtFullPath;
        private Infragistics.Win.Misc.UltraButton cmdSaveOlay;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucOverShowEvents;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucOverShowAlarm;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucOverlayList;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceOverSensorGroup;
        private Infragistics.Win.Misc.UltraLabel ultraLabel55;
        private Infragistics.Win.Misc.UltraPanel ultraPanelOverlayLubeSense;
        private GroupBox groupBox33;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unOverLubeSenseMaxRMSY;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucOverLubeSenseMaxRMSY;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucOverLubeSenseMaxRMSLineStyle;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucShowOverLubeSenseMaxRMS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel101;
        private NumericUpDown nOverLubeSenseMaxRMSThikness;
        private Infragistics.Win.Misc.UltraLabel ultraLabel102;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpOverLubeSenseMaxRMSColor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel103;
        private GroupBox groupBox34;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unOverLubeSenseCFY;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucOverLubeSenseCFY;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucOverLubeSenseCrestLineStyle;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucShowOverLubeSenseCrest;
        private Infragistics.Win.Misc.UltraLabel ultraLabel104;
        private NumericUpDown nOverLubeSenseCrestThikness;
        private Infragistics.Win.Misc.UltraLabel ultraLabel105;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpOverLubeSenseCrestColor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel106;
        private GroupBox groupBox35;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unOverLubeSensePeakY;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucOverLubeSensePeakY;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucOverLubeSensePeakLineStyle;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucShowOverLubeSensePeak;
        private Infragistics.Win.Misc.UltraLabel ultraLabel107;
        private NumericUpDown nOverLubeSensePeakThikness;
        private Infragistics.Win.Misc.UltraLabel ultraLabel108;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpOverLubeSensePeakColor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel109;
        private GroupBox groupBox37;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unOverLubeSenseGreaseQtyY;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucOverLubeSenseGreaseQtyY;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucOverLubeSenseGreaseQtyLineStyle;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucShowOverLubeSenseGreaseQty;
        private Infragistics.Win.Misc.UltraLabel ultraLabel113;
        private NumericUpDown nOverLubeSenseGreaseQtyThikness;
        private Infragistics.Win.Misc.UltraLabel ultraLabel114;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpOverLubeSenseGreaseQtyColor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel115;
        private GroupBox groupBox36;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unOverLubeSenseRMSY;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucOverLubeSenseRMSY;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucOverLubeSenseRMSLineStyle;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucShowOverLubeSenseRMS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel110;
        private NumericUpDown nOverLubeSenseRMSThikness;
        private Infragistics.Win.Misc.UltraLabel ultraLabel111;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpOverLubeSenseRMSColor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel112;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager uTooTip;
        private SaveFileDialog saveFileDialog;
        private TabControl tabControl;
        private TabPage tabPageStaticTrend;
        private Infragistics.Win.Misc.UltraPanel ultraPanelMainGraph;
        private GroupBox grp5;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucPointStyleGrp5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unMaxYGrp5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucMaxYGrp5;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucLineStyleGrp5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucBtnGrp5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel98;
        private NumericUpDown nPointSizeGrp5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel99;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpColorGrp5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel100;
        private GroupBox grp4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucPointStyleGrp4;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unMaxYGrp4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucMaxYGrp4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucLineStyleGrp4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucBtnGrp4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel89;
        private NumericUpDown nPointSizeGrp4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel90;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpColorGrp4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel91;
        private GroupBox grp3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucPointStyleGrp3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unMaxYGrp3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucMaxYGrp3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucLineStyleGrp3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucBtnGrp3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel86;
        private NumericUpDown nPointSizeGrp3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel87;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpColorGrp3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel88;
        private GroupBox grp2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucPointStyleGrp2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unMaxYGrp2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucMaxYGrp2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucLineStyleGrp2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucBtnGrp2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel92;
        private NumericUpDown nPointSizeGrp2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel93;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpColorGrp2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel94;
        private GroupBox grp1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucPointStyleGrp1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unMaxYGrp1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucMaxYGrp1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucLineStyleGrp1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucBtnGrp1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel95;
        private NumericUpDown nPointSizeGrp1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel96;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpColorGrp1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel97;
        private TabPage tabPageAll;
        private Infragistics.Win.Misc.UltraPanel ultraPanelAll;
        private GroupBox groupBox1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucXLineStyle;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucXMinorGrid;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucXMajorGrid;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private NumericUpDown nXThikness;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpXLineColor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucShowAlarm;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucShowEvents;
        private Infragistics.Win.Misc.UltraLabel ultraLabel131;
        /// <summary>
        /// Load sets this first to -1 and then to 0, so the first option always ends up checked
        /// when the form opens.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSetDomain;

        /// <summary>
        /// Parameterless form: shows the All panel type with no category detail.
        /// </summary>
        public frmGraphSettings()
        {
            // Runs before any field is set, so the controls exist when the remaining assignments
            // and the Load handler use them.
            InitializeComponent();
            _CurrentMode = SysConfigBusinessLogic.StaticTrendModes.SystemSetting;
            _CurrentStatus = BLShared.UIStatus.None;
            _PanelType = GraphSettingsPanelType.All;
            _CategoryDetail = null;
        }

        /// <summary>
        /// Lets the caller choose which panel type the form shows and optionally pass category
        /// detail; the mode is still fixed to SystemSetting, as in the other constructor.
        /// </summary>
        public frmGraphSettings(GraphSettingsPanelType panelType, CategoryDetail categoryDetail = null)
        {
            InitializeComponent();
            _CurrentMode = SysConfigBusinessLogic.StaticTrendModes.SystemSetting;
            _CurrentStatus = BLShared.UIStatus.None;

            _PanelType = panelType;
            _CategoryDetail = categoryDetail;
        }

        /// <summary>
        /// Static, so it can be subscribed without an instance; the form arrives as an object and
        /// is cast with as on each line, so the caller must pass a frmGraphSettings. Passing true
        /// enables both Save and Apply, and passing false disables both.
        /// </summary>
        public static void OnServerConnectionChanged(object _this, bool serverIsAlive)
        {
            (_this as frmGraphSettings).cmdSaveMain.Enabled = serverIsAlive;
            (_this as frmGraphSettings).cmdApply.Enabled = serverIsAlive;
        }

        /// <summary>
        /// Load order matters: controls are cleared and filled first, then the Init helpers run,
        /// then events and settings load, and panel selection runs last, once all lists are filled.
        /// </summary>
        private void frmGraphSettings_Load(object sender, EventArgs e)
        {
            // Both pages of the outer tab control are taken out here, and the Load handler does
            // not add them back itself.
            tabControl.TabPages.Remove(tabPageStaticTrend);
            tabControl.TabPages.Remove(tabPageAll);

            // The three domain pages are removed the same way, leaving GraphDomainTab empty after
            // this step.
            GraphDomainTab.TabPages.Remove(TimeDomainTab);
            GraphDomainTab.TabPages.Remove(FrequecencyDomainTab);
            GraphDomainTab.TabPages.Remove(InitialBaseLineTab);

            // The list returned here is modified below, so the session schema entry is removed
            // from it before it becomes the combo's data source.
            List<Schema> SchemaList = _ConfigManager.RetrieveSchemaList();

            // Removes only the first entry whose SchemaCode matches DAShared.SessionSchema, and
            // stops there. Example: codes [A, S, B] with S as the session schema give [A, B], and
            // index 0 then selects A. If no entry matches, the list is bound unchanged.
            for (int i = 0; i < SchemaList.Count; i++)
            {
                if (SchemaList[i].SchemaCode == DAShared.SessionSchema)
                {
                    // The break right after RemoveAt ends the loop at once, so the shifted indices
                    // left by the removal are never walked.
                    SchemaList.RemoveAt(i);
                    break;
                }
            }

            // Wrapping the data source, value member, display member and selection in BeginUpdate
            // and EndUpdate batches the combo's changes into one update.
            this.ucSchema.BeginUpdate();
            this.ucSchema.DataSource = SchemaList;
            // SchemaCode is the value the combo reports for a selection, and SchemaText is the
            // text shown to the user.
            this.ucSchema.ValueMember = "SchemaCode";
            this.ucSchema.DisplayMember = "SchemaText";
            // Index 0 is only selected when at least one schema is left after the session schema
            // is removed.
            if (SchemaList.Count > 0)
                this.ucSchema.SelectedIndex = 0;
            this.ucSchema.EndUpdate();

            // Each installed font family name is added to all four label font combos in the same
            // order, so a given index refers to the same family in each of them.
            foreach (FontFamily fm in FontFamily.Families)
            {
                this.cbTimeDomainLabelFont.Items.Add(fm.Name);
                this.cbFreqDomainLabelFont.Items.Add(fm.Name);
                this.cbStaticTrendLabelFont.Items.Add(fm.Name);
                this.cbInitialBaseLineLabelFont.Items.Add(fm.Name);
            }

            // Each of the four combos starts on the first installed family in FontFamily.Families.
            this.cbTimeDomainLabelFont.SelectedIndex = 0;
            this.cbFreqDomainLabelFont.SelectedIndex = 0;
            this.cbStaticTrendLabelFont.SelectedIndex = 0;
            this.cbInitialBaseLineLabelFont.SelectedIndex = 0;

            // Clearing the check first makes the assignment of 0 a real change even when index 0
            // was already checked, so handlers that react to a change of checked item run on every
            // load.
            this.ultraOptionSetDomain.CheckedIndex = -1;
            this.ultraOptionSetDomain.CheckedIndex = 0;

            // The Overlay tab is found by its key and hidden for this session, not removed.
            this.utabGraphOptions.Tabs["Overlay"].Visible = false;

            // Both ends of the date range start at today's date, so the range spans a single day
            // until the user changes it.
            this.dtpMesFrom.DateTime = DateTime.Today;
            this.dtpMesTo.DateTime = DateTime.Today;

            // These three Init steps run before the mode branch below, so any controls they
            // prepare are ready when settings are loaded into them.
            InitVariableSettings();
            InitExportGraphSettings();
            InitPointType();

            // Short-lived business-logic objects used only to fill the events combo in the
            // branches below.
            NodeBusinessLogic tmpNodeBL = new NodeBusinessLogic();
            EventBusinessLogic tmpEventBL = new EventBusinessLogic();

            // Only this branch calls LoadSystemUI and LoadSystemSettings; in GraphSetting mode
            // only the events list is loaded here.
            if (_CurrentMode == SysConfigBusinessLogic.StaticTrendModes.SystemSetting)
            {
                // With no current database ID the events combo keeps no data source, but the
                // system UI and settings still load.
                if (BLShared.CurrentDatabaseID != null)
                {
                    // Converts the current database ID to int, gets that database's node IDs,
                    // turns them into an array, and binds the events found for those nodes to
                    // ucEvents.
                    ucEvents.DataSource = tmpEventBL.RetrieveEvents(tmpNodeBL.RetrieveNodeIDs(Convert.ToInt32(BLShared.CurrentDatabaseID)).ToArray());
                }

                // LoadSystemUI runs before LoadSystemSettings, so the UI is set up before the
                // stored values are loaded.
                LoadSystemUI();
                LoadSystemSettings();
            }
            else if (_CurrentMode == SysConfigBusinessLogic.StaticTrendModes.GraphSetting)
            {
                // Also requires a current database ID, but it uses it only as a guard: the nodes
                // come from the tree branch of _MainCategory, not from the database ID.
                if (BLShared.CurrentDatabaseID != null)
                {
                    // Finds the tree branch parent of _MainCategory from its NodeID and ParentID,
                    // gets the node IDs under that parent's NodeID, and binds the events for those
                    // nodes. Both IDs go through Convert.ToInt32, so they must be convertible to
                    // int.
                    ucEvents.DataSource = tmpEventBL.RetrieveEvents(tmpNodeBL.RetrieveNodeIDs(Convert.ToInt32(tmpNodeBL.RetrieveTreeBranchParentNode(Convert.ToInt32(_MainCategory.NodeID), Convert.ToInt32(_MainCategory.ParentID)).NodeID)).ToArray());
                }
            }

            // Runs after both mode branches, so sensor groups are set up in either mode.
            InitSensorGroup();

            // Both date editors format their dates with the application's current culture rather
            // than the thread's.
            this.dtpMesFrom.FormatProvider = BLShared.CurrentCulture;
            this.dtpMesTo.FormatProvider = BLShared.CurrentCulture;

            // Runs after the date editors get their values and culture, so the minimum date
            // applies to the configured editors.
            SetMinimumDate();
            // Runs after every list, setting and date above has been loaded, as the last step that
            // shapes the visible panels.
            SelectPanel();

            // The save dialog opens in the all-users public folder, and this is set on every load.
            saveFileDialog.InitialDirectory = BLShared.GetAllUsersPublicFolder();
        }
    }
}
