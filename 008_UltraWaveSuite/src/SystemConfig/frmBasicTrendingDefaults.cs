/*
 * Declares the state of a Windows Forms dialog that edits default settings for basic trending
 * graphs. The state is a public ApplyBasicTrendingGraphSetting value, the current mode and UI
 * status, five SysConfig lists (general, graph and three overlay sets), a panel type, a sensor and
 * a measurement node. After that come hundreds of Infragistics and standard WinForms control
 * references. Most controls repeat one cluster per plotted series, grouped by GroupBox and panel
 * across tab pages. Changing one series therefore usually means touching a fixed set of about nine
 * or ten fields that share a naming stem. The class is partial and derives from Form.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;
using static UltraWave_Suite.Base_Classes.BLShared;

namespace UltraWave_Suite.SystemConfig
{
    public partial class frmBasicTrendingDefaults : Form
    {
        #region Initial Configuration & Operational Templates

        /// <summary>
        /// This is the only public field in the class, and it has no initializer, so it holds its
        /// type's default value until something assigns it. Its m_ prefix differs from the
        /// underscore prefix that the other state fields use.
        /// </summary>
        public ApplyBasicTrendingGraphSetting m_ApplySettings; // NOTE: this is delared as Public to be used in other procedures

        /// <summary>
        /// Neither mode nor status has an initializer, so each starts at its type's default value;
        /// the first assignment, not this declaration, sets the real starting mode and status.
        /// </summary>
        private SysConfigBusinessLogic.StaticTrendModes _CurrentMode;
        private UIStatus _CurrentStatus;

        /// <summary>
        /// None of the five lists is created here, so each one is null until it is assigned, and
        /// any loop over one must run after that assignment. The three overlay sets are separate
        /// parallel fields, not one indexed collection, so overlay-specific code has to name the
        /// right list itself.
        /// </summary>
        private List<SysConfig> _GeneralSettings;
        private List<SysConfig> _GraphSettings;
        private List<SysConfig> _OverlayOneSettings;
        private List<SysConfig> _OverlayTwoSettings;
        private List<SysConfig> _OverlayThreeSettings;
        /// <summary>
        /// This is the only private state field with an initializer. Field initializers run before
        /// the constructor body, so SGMain is in effect from construction until something reassigns
        /// this field.
        /// </summary>
        private GraphSettingsPanelType _PanelType = GraphSettingsPanelType.SGMain;
        /// <summary>
        /// Both types are written out in full because, inside namespace
        /// UltraWave_Suite.SystemConfig, a bare Sensor or Node would resolve to the namespaces
        /// UltraWave_Suite.Sensor and UltraWave_Suite.Node rather than to the types. There is no
        /// using directive for either namespace, so shortening these names would not compile.
        /// </summary>
        private UltraWave_Suite.Sensor.Sensor _CategorySensor;
        private UltraWave_Suite.Node.MeasurementNode _MainCategory;

        #endregion Initial Configuration & Operational Templates

        /// <summary>
        /// This follows the usual Windows Forms holder for non-visual components. It is not created
        /// in this declaration.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Five tab page controls are declared: pages 1 to 3 here, page 4 with the time-domain
        /// panel and page 5 with the image-export panel. On an Infragistics UltraTabControl,
        /// controls placed on the shared controls page show on every tab.
        /// </summary>
        private UltraTabControl utabGraphOptions;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        /// <summary>
        /// This group box holds four RadioButton fields with their inputs: a numeric count editor,
        /// two UltraDateTimeEditor range ends and an event picker. ucEvents is an UltraCombo, the
        /// grid-based drop-down, not an UltraComboEditor like most other combos here, so its value
        /// and row API differ.
        /// </summary>
        private UltraGroupBox ultraGroupBox2;
        private UltraNumericEditor txtMostResNumber;
        private Label label1;
        private RadioButton optMesEvent;
        private RadioButton optAllMes;
        private Label label24;
        private Label label23;
        private Label label22;
        private RadioButton optDateRange;
        private RadioButton optMostRecent;
        private UltraDateTimeEditor dtpMesFrom;
        private UltraDateTimeEditor dtpMesTo;
        private UltraCombo ucEvents;
        /// <summary>
        /// The tooltip manager field name is used as it stands; search for uTooTip when wiring
        /// tooltips.
        /// </summary>
        private UltraToolTipManager uTooTip;
        private UltraPanel ultraPanelTop;
        /// <summary>
        /// Each series group in this panel follows one pattern: a GroupBox, an UltraNumericEditor
        /// and UltraCheckEditor pair for a Y value, a line-style UltraComboEditor, an ucShow check
        /// editor, a NumericUpDown thickness, an UltraColorPicker and three labels. That is nine
        /// fields, and a tenth point-style combo is declared near the end of the class. With four
        /// groups (groupBox3, 2, 4 and 8) the panel has 4 × 10 = 40 series controls.
        /// </summary>
        private UltraPanel ultraPanelUS;
        private GroupBox groupBox3;
        /// <summary>
        /// The uc prefix is used for both UltraCheckEditor and UltraComboEditor. For example,
        /// ucMainUSCrestY is a check editor and ucUSCrestLineStyle is a combo, so check the
        /// declared type before casting or reading a value.
        /// </summary>
        private UltraNumericEditor unMainUSCrestY;
        private UltraCheckEditor ucMainUSCrestY;
        private UltraComboEditor ucUSCrestLineStyle;
        private UltraCheckEditor ucShowUSCrest;
        private UltraLabel ultraLabel7;
        private NumericUpDown nUSCrestThikness;
        private UltraLabel ultraLabel8;
        private UltraColorPicker ucpUSCrestColor;
        private UltraLabel ultraLabel9;
        private GroupBox groupBox2;
        private UltraNumericEditor unMainUSMaxRMSY;
        private UltraCheckEditor ucMainUSMaxRMSY;
        private UltraComboEditor ucUSMaxRMSLineStyle;
        private UltraCheckEditor ucShowUSMaxRMS;
        private UltraLabel ultraLabel4;
        private NumericUpDown nUSMaxRMSThikness;
        private UltraLabel ultraLabel5;
        private UltraColorPicker ucpUSMaxRMSColor;
        private UltraLabel ultraLabel6;
        private GroupBox groupBox4;
        private UltraNumericEditor unMainUSRmsY;
        private UltraCheckEditor ucMainUSRMSY;
        private UltraComboEditor ucUSRMSLineStyle;
        private UltraCheckEditor ucShowUSRMS;
        private UltraLabel ultraLabel10;
        private NumericUpDown nUSRMSThikness;
        private UltraLabel ultraLabel11;
        private UltraColorPicker ucpUSRMSColor;
        private UltraLabel ultraLabel12;
        /// <summary>
        /// The bottom panel holds cmdSaveMain. The overlay side has its own cmdSaveOlay, and
        /// cmdApply is a third, separate button field.
        /// </summary>
        private UltraPanel ultraPanelBottom;
        private UltraButton cmdSaveMain;
        private GroupBox groupBox8;
        private UltraNumericEditor unMainUSPeakY;
        private UltraCheckEditor ucMainUSPeakY;
        private UltraComboEditor ucUSPeakLineStyle;
        private UltraCheckEditor ucShowUSPeak;
        private UltraLabel ultraLabel24;
        private NumericUpDown nUSPeakThikness;
        private UltraLabel ultraLabel25;
        private UltraColorPicker ucpUSPeakColor;
        private UltraLabel ultraLabel26;
        /// <summary>
        /// The accelerometer panel has four series groups (9, 10, 11, 12). Stems are not worded the
        /// same across a group: ucVibPeakAccLineStyle sits beside ucShowVibAccPeak, and
        /// ucVibCFAccLineStyle beside ucShowVibAccCrest. Search both word orders, and both CF and
        /// Crest, when changing one series.
        /// </summary>
        private UltraPanel ultraPanelAccelero;
        private GroupBox groupBox9;
        private UltraNumericEditor unMainVibAccPeakY;
        private UltraCheckEditor ucMainVibAccPeakY;
        private UltraComboEditor ucVibPeakAccLineStyle;
        private UltraCheckEditor ucShowVibAccPeak;
        private UltraLabel ultraLabel27;
        private NumericUpDown nVibPeakAccThikness;
        private UltraLabel ultraLabel28;
        private UltraColorPicker ucpVibAccPeakColor;
        private UltraLabel ultraLabel29;
        private GroupBox groupBox10;
        private UltraNumericEditor unMainVibAccCrestY;
        private UltraCheckEditor ucMainVibAccCrestY;
        private UltraComboEditor ucVibCFAccLineStyle;
        private UltraCheckEditor ucShowVibAccCrest;
        private UltraLabel ultraLabel30;
        private NumericUpDown nVibCFAccThikness;
        private UltraLabel ultraLabel31;
        private UltraColorPicker ucpVibAccCrestColor;
        private UltraLabel ultraLabel32;
        private GroupBox groupBox11;
        private UltraNumericEditor unMainVibVeloRMSY;
        private UltraCheckEditor ucMainVibVeloRMSY;
        private UltraComboEditor ucVibRMSVeloLineStyle;
        private UltraCheckEditor ucShowVibVeloRMS;
        private UltraLabel ultraLabel33;
        private NumericUpDown nVibRmsVeloThikness;
        private UltraLabel ultraLabel34;
        private UltraColorPicker ucpVibVeloRMSColor;
        private UltraLabel ultraLabel35;
        private GroupBox groupBox12;
        private UltraNumericEditor unMainVibAccRMSY;
        private UltraCheckEditor ucMainVibAccRMSY;
        private UltraComboEditor ucVibRMSAccLineStyle;
        private UltraCheckEditor ucShowVibAccRMS;
        private UltraLabel ultraLabel36;
        private NumericUpDown nVibRMSAccThikness;
        private UltraLabel ultraLabel37;
        private UltraColorPicker ucpVibAccRMSColor;
        private UltraLabel ultraLabel38;
        /// <summary>
        /// There are two humidity groups, and groupBox14 is declared before groupBox13. Group
        /// numbers therefore do not follow declaration or display order, so locate a group by its
        /// control stems, not its number.
        /// </summary>
        private UltraPanel ultraPanelHumidity;
        private GroupBox groupBox14;
        private UltraNumericEditor unMainHumDryTempY;
        private UltraCheckEditor ucMainHumDryTempY;
        private UltraComboEditor ucHumDryTempLineStyle;
        private UltraCheckEditor ucShowHumDryTemp;
        private UltraLabel ultraLabel42;
        private NumericUpDown nHumDryTempThikness;
        private UltraLabel ultraLabel43;
        private UltraColorPicker ucpHumDryTempColor;
        private UltraLabel ultraLabel44;
        private GroupBox groupBox13;
        private UltraNumericEditor unMainHumRelHumY;
        private UltraCheckEditor ucMainHumRelHumY;
        private UltraComboEditor ucHumRelHumLineStyle;
        private UltraCheckEditor ucShowHumRelHum;
        private UltraLabel ultraLabel39;
        private NumericUpDown nHumRelHumThikness;
        private UltraLabel ultraLabel40;
        private UltraColorPicker ucpHumRelHumColor;
        private UltraLabel ultraLabel41;
        /// <summary>
        /// The temperature, RPM and MFL panels each hold one series group with the same nine-field
        /// pattern. Together with the four US, four accelerometer and two humidity groups, that
        /// makes 13 main-series groups, which matches the 13 main point-style combos declared near
        /// the end.
        /// </summary>
        private UltraPanel ultraPanelTemperature;
        private GroupBox groupBox15;
        private UltraNumericEditor unMainTempValueY;
        private UltraCheckEditor ucMainTempValueY;
        private UltraComboEditor ucTempLineStyle;
        private UltraCheckEditor ucShowTempValue;
        private UltraLabel ultraLabel45;
        private NumericUpDown nTempThikness;
        private UltraLabel ultraLabel46;
        private UltraColorPicker ucpTempValueColor;
        private UltraLabel ultraLabel47;
        private UltraPanel ultraPanelRPM;
        private GroupBox groupBox16;
        private UltraNumericEditor unMainRPMValueY;
        private UltraCheckEditor ucMainRPMValueY;
        private UltraComboEditor ucRPMLineStyle;
        private UltraCheckEditor ucShowRPMValue;
        private UltraLabel ultraLabel48;
        private NumericUpDown nRPMThikness;
        private UltraLabel ultraLabel49;
        private UltraColorPicker ucpRPMValueColor;
        private UltraLabel ultraLabel50;
        private UltraPanel ultraPanelMFL;
        private GroupBox groupBox17;
        private UltraNumericEditor unMainMFLValueY;
        private UltraCheckEditor ucMainMFLValueY;
        private UltraComboEditor ucMFLLineStyle;
        private UltraCheckEditor ucShowMFLValue;
        private UltraLabel ultraLabel51;
        private NumericUpDown nMFLThikness;
        private UltraLabel ultraLabel52;
        private UltraColorPicker ucpMFLValueColor;
        private UltraLabel ultraLabel53;
        /// <summary>
        /// This panel holds alarm and event visibility check editors and a sensor-group combo for
        /// the main graph. The overlay side mirrors them with uceOverSensorGroup, ucOverShowAlarm
        /// and ucOverShowEvents.
        /// </summary>
        private UltraPanel ultraPanelAll;
        private UltraCheckEditor ucShowAlarm;
        private UltraCheckEditor ucShowEvents;
        private UltraLabel ultraLabel54;
        private UltraComboEditor uceSensorGroup;
        /// <summary>
        /// The X-axis group has only eight controls: grid checks, line style, a NumericUpDown
        /// thickness and a color picker. Unlike series groups, it has no show check editor and no
        /// Y-value editor pair.
        /// </summary>
        private GroupBox groupBox1;
        private UltraComboEditor ucXLineStyle;
        private UltraCheckEditor ucXMinorGrid;
        private UltraCheckEditor ucXMajorGrid;
        private UltraLabel ultraLabel3;
        private NumericUpDown nXThikness;
        private UltraLabel ultraLabel2;
        private UltraColorPicker ucpXLineColor;
        private UltraLabel ultraLabel1;
        private UltraPanel ultraPanel3;
        private UltraComboEditor uceOverSensorGroup;
        private UltraLabel ultraLabel55;
        /// <summary>
        /// ucOverlayList is an UltraComboEditor that sits next to the overlay save button. The
        /// three overlay settings lists are separate fields, so choosing an entry here and choosing
        /// the list to use are two distinct steps.
        /// </summary>
        private UltraPanel ultraPanel4;
        private UltraLabel ultraLabel13;
        private UltraComboEditor ucOverlayList;
        private UltraButton cmdSaveOlay;
        private UltraCheckEditor ucOverShowEvents;
        private UltraCheckEditor ucOverShowAlarm;
        /// <summary>
        /// The full-path display is a plain WinForms TextBox inside a GroupBox, not an Infragistics
        /// editor.
        /// </summary>
        private GroupBox gFullPath;
        private TextBox txtFullPath;
        /// <summary>
        /// The overlay US panel has four nine-field groups. Overlay groups declare no point-style
        /// combo; point-style combos exist only for main, Grp, domain and baseline series. Its Y
        /// pair is named unOverUSCFY and ucOverUSCFY, while its show check is ucShowOverUSCrest.
        /// </summary>
        private UltraPanel ultraPanelOverlayUS;
        private GroupBox groupBox5;
        private UltraNumericEditor unOverUSCFY;
        private UltraCheckEditor ucOverUSCFY;
        private UltraComboEditor ucOverUSCrestLineStyle;
        private UltraCheckEditor ucShowOverUSCrest;
        private UltraLabel ultraLabel14;
        private NumericUpDown nOverUSCrestThikness;
        private UltraLabel ultraLabel15;
        private UltraColorPicker ucpOverUSCrestColor;
        private UltraLabel ultraLabel16;
        private GroupBox groupBox6;
        private UltraNumericEditor unOverUSPeakY;
        private UltraCheckEditor ucOverUSPeakY;
        private UltraComboEditor ucOverUSPeakLineStyle;
        private UltraCheckEditor ucShowOverUSPeak;
        private UltraLabel ultraLabel17;
        private NumericUpDown nOverUSPeakThikness;
        private UltraLabel ultraLabel18;
        private UltraColorPicker ucpOverUSPeakColor;
        private UltraLabel ultraLabel19;
        private GroupBox groupBox7;
        private UltraNumericEditor unOverUSRMSY;
        private UltraCheckEditor ucOverUSRMSY;
        /// <summary>
        /// This one combo uses the stem Overlay instead of Over, so a search on ucOverUSRMS will
        /// not find it.
        /// </summary>
        private UltraComboEditor ucOverlayUSRMSLineStyle;
        private UltraCheckEditor ucShowOverUSRMS;
        private UltraLabel ultraLabel20;
        private NumericUpDown nOverUSRMSThikness;
        private UltraLabel ultraLabel21;
        private UltraColorPicker ucpOverUSRMSColor;
        private UltraLabel ultraLabel22;
        private GroupBox groupBox18;
        private UltraNumericEditor unOverUSMaxRMSY;
        private UltraCheckEditor ucOverUSMaxRMSY;
        private UltraComboEditor ucOverUSMaxRMSLineStyle;
        private UltraCheckEditor ucShowOverUSMaxRMS;
        private UltraLabel ultraLabel56;
        private NumericUpDown nOverUSMaxRMSThikness;
        private UltraLabel ultraLabel57;
        private UltraColorPicker ucpOverUSMaxRMSColor;
        private UltraLabel ultraLabel58;
        /// <summary>
        /// In the overlay accelerometer panel, the RMS line-style combo is ucOverVibRMSAccLineStyle
        /// while its Y pair is unOverVibAccRMSY and ucOverVibAccRMSY. The thickness spinner for
        /// crest uses the stem AccCF.
        /// </summary>
        private UltraPanel ultraPanelOverAccelero;
        private GroupBox groupBox19;
        private UltraNumericEditor unOverVibAccPeakY;
        private UltraCheckEditor ucOverVibAccPeakY;
        private UltraComboEditor ucOverVibAccPeakLineStyle;
        private UltraCheckEditor ucShowOverVibAccPeak;
        private UltraLabel ultraLabel59;
        private NumericUpDown nOverVibAccPeakThikness;
        private UltraLabel ultraLabel60;
        private UltraColorPicker ucpOverVibAccPeakColor;
        private UltraLabel ultraLabel61;
        private GroupBox groupBox20;
        private UltraNumericEditor unOverVibAccCrestY;
        private UltraCheckEditor ucOverVibAccCrestY;
        private UltraComboEditor ucOverVibAccCFLineStyle;
        private UltraCheckEditor ucShowOverVibAccCrest;
        private UltraLabel ultraLabel62;
        private NumericUpDown nOverVibAccCFThikness;
        private UltraLabel ultraLabel63;
        private UltraColorPicker ucpOverVibAccCrestColor;
        private UltraLabel ultraLabel64;
        private GroupBox groupBox21;
        private UltraNumericEditor unOverVibVeloRMSY;
        private UltraCheckEditor ucOverVibVeloRMSY;
        private UltraComboEditor ucOverVibVeloRMSLineStyle;
        private UltraCheckEditor ucShowOverVibVeloRMS;
        private UltraLabel ultraLabel65;
        private NumericUpDown nOverVibVeloRMSThikness;
        private UltraLabel ultraLabel66;
        private UltraColorPicker ucpOverVibVeloRMSColor;
        private UltraLabel ultraLabel67;
        private GroupBox groupBox22;
        private UltraNumericEditor unOverVibAccRMSY;
        private UltraCheckEditor ucOverVibAccRMSY;
        private UltraComboEditor ucOverVibRMSAccLineStyle;
        private UltraCheckEditor ucShowOverVibAccRMS;
        private UltraLabel ultraLabel68;
        private NumericUpDown nOverVibRMSAccThikness;
        private UltraLabel ultraLabel69;
        private UltraColorPicker ucpOverVibAccRMSColor;
        private UltraLabel ultraLabel70;
        /// <summary>
        /// The overlay MFL, RPM, temperature and humidity panels mirror the main panels group for
        /// group. Their Y editors are named un/ucOverMFLY and un/ucOverRPMY, not ...ValueY as on
        /// the main side.
        /// </summary>
        private UltraPanel ultraPanelOverMFL;
        private GroupBox groupBox23;
        private UltraNumericEditor unOverMFLY;
        private UltraCheckEditor ucOverMFLY;
        private UltraComboEditor ucOverMFLLineStyle;
        private UltraCheckEditor ucShowOverMFL;
        private UltraLabel ultraLabel71;
        private NumericUpDown nOverMFLThikness;
        private UltraLabel ultraLabel72;
        private UltraColorPicker ucpOverMFLColor;
        private UltraLabel ultraLabel73;
        private UltraPanel ultraPanelOverRPM;
        private GroupBox groupBox24;
        private UltraNumericEditor unOverRPMY;
        private UltraCheckEditor ucOverRPMY;
        private UltraComboEditor ucOverRPMLineStyle;
        private UltraCheckEditor ucShowOverRPM;
        private UltraLabel ultraLabel74;
        private NumericUpDown nOverRPMThikness;
        private UltraLabel ultraLabel75;
        private UltraColorPicker ucpOverRPMColor;
        private UltraLabel ultraLabel76;
        private UltraPanel ultraPanelOverTemperature;
        private GroupBox groupBox25;
        private UltraNumericEditor unOverTempValueY;
        private UltraCheckEditor ucOverTempValueY;
        private UltraComboEditor ucOverTempLineStyle;
        private UltraCheckEditor ucShowOverTempValue;
        private UltraLabel ultraLabel77;
        private NumericUpDown nOverTempThikness;
        private UltraLabel ultraLabel78;
        private UltraColorPicker ucpOverTempValueColor;
        private UltraLabel ultraLabel79;
        private UltraPanel ultraPanelOverHumidity;
        private GroupBox groupBox26;
        private UltraNumericEditor unOverHumDryTempY;
        private UltraCheckEditor ucOverHumDryTempY;
        private UltraComboEditor ucOverHumDryTempLineStyle;
        private UltraCheckEditor ucShowOverHumDryTemp;
        private UltraLabel ultraLabel80;
        private NumericUpDown nOverHumDryTempThikness;
        private UltraLabel ultraLabel81;
        private UltraColorPicker ucpOverHumDryTempColor;
        private UltraLabel ultraLabel82;
        private GroupBox groupBox27;
        private UltraNumericEditor unOverHumRelHumY;
        private UltraCheckEditor ucOverHumRelHumY;
        private UltraComboEditor ucOverHumRelHumLineStyle;
        private UltraCheckEditor ucShowOverHumRelHum;
        private UltraLabel ultraLabel83;
        private NumericUpDown nOverHumRelHumThikness;
        private UltraLabel ultraLabel84;
        private UltraColorPicker ucpOverHumRelHumColor;
        private UltraLabel ultraLabel85;
        /// <summary>
        /// The five Grp groups use their own stems: unMaxYGrp and ucMaxYGrp for the Y pair,
        /// nPointSizeGrp instead of a Thikness spinner, and ucBtnGrp, which is typed
        /// UltraCheckEditor despite its name. They are declared in the order 3, 4, 2, 1, 5.
        /// </summary>
        private UltraPanel ultraPanelMainGraph;
        private GroupBox grp3;
        private UltraNumericEditor unMaxYGrp3;
        private UltraCheckEditor ucMaxYGrp3;
        private UltraComboEditor ucLineStyleGrp3;
        private UltraCheckEditor ucBtnGrp3;
        private UltraLabel ultraLabel86;
        private NumericUpDown nPointSizeGrp3;
        private UltraLabel ultraLabel87;
        private UltraColorPicker ucpColorGrp3;
        private UltraLabel ultraLabel88;
        private GroupBox grp4;
        private UltraNumericEditor unMaxYGrp4;
        private UltraCheckEditor ucMaxYGrp4;
        private UltraComboEditor ucLineStyleGrp4;
        private UltraCheckEditor ucBtnGrp4;
        private UltraLabel ultraLabel89;
        private NumericUpDown nPointSizeGrp4;
        private UltraLabel ultraLabel90;
        private UltraColorPicker ucpColorGrp4;
        private UltraLabel ultraLabel91;
        private GroupBox grp2;
        private UltraNumericEditor unMaxYGrp2;
        private UltraCheckEditor ucMaxYGrp2;
        private UltraComboEditor ucLineStyleGrp2;
        private UltraCheckEditor ucBtnGrp2;
        private UltraLabel ultraLabel92;
        private NumericUpDown nPointSizeGrp2;
        private UltraLabel ultraLabel93;
        private UltraColorPicker ucpColorGrp2;
        private UltraLabel ultraLabel94;
        /// <summary>
        /// grp1 has one label fewer than the other Grp groups, so it has eight fields plus its
        /// point-style combo. Loops or copy-paste that assume identical label sets per group will
        /// not line up.
        /// </summary>
        private GroupBox grp1;
        private UltraNumericEditor unMaxYGrp1;
        private UltraCheckEditor ucMaxYGrp1;
        private UltraComboEditor ucLineStyleGrp1;
        private UltraCheckEditor ucBtnGrp1;
        private NumericUpDown nPointSizeGrp1;
        private UltraLabel ultraLabel96;
        private UltraColorPicker ucpColorGrp1;
        private UltraLabel ultraLabel97;
        private GroupBox grp5;
        private UltraNumericEditor unMaxYGrp5;
        private UltraCheckEditor ucMaxYGrp5;
        private UltraComboEditor ucLineStyleGrp5;
        private UltraCheckEditor ucBtnGrp5;
        private UltraLabel ultraLabel98;
        private NumericUpDown nPointSizeGrp5;
        private UltraLabel ultraLabel99;
        private UltraColorPicker ucpColorGrp5;
        private UltraLabel ultraLabel100;
        /// <summary>
        /// The LubeSense panel holds five overlay groups (33 to 37), including a grease quantity
        /// series. All seven overlay panels together have 4 + 4 + 1 + 1 + 1 + 2 + 5 = 18 groups of
        /// nine fields, so 162 overlay series controls.
        /// </summary>
        private UltraPanel ultraPanelOverlayLubeSense;
        private GroupBox groupBox33;
        private UltraNumericEditor unOverLubeSenseMaxRMSY;
        private UltraCheckEditor ucOverLubeSenseMaxRMSY;
        private UltraComboEditor ucOverLubeSenseMaxRMSLineStyle;
        private UltraCheckEditor ucShowOverLubeSenseMaxRMS;
        private UltraLabel ultraLabel101;
        private NumericUpDown nOverLubeSenseMaxRMSThikness;
        private UltraLabel ultraLabel102;
        private UltraColorPicker ucpOverLubeSenseMaxRMSColor;
        private UltraLabel ultraLabel103;
        private GroupBox groupBox34;
        private UltraNumericEditor unOverLubeSenseCFY;
        private UltraCheckEditor ucOverLubeSenseCFY;
        private UltraComboEditor ucOverLubeSenseCrestLineStyle;
        private UltraCheckEditor ucShowOverLubeSenseCrest;
        private UltraLabel ultraLabel104;
        private NumericUpDown nOverLubeSenseCrestThikness;
        private UltraLabel ultraLabel105;
        private UltraColorPicker ucpOverLubeSenseCrestColor;
        private UltraLabel ultraLabel106;
        private GroupBox groupBox35;
        private UltraNumericEditor unOverLubeSensePeakY;
        private UltraCheckEditor ucOverLubeSensePeakY;
        private UltraComboEditor ucOverLubeSensePeakLineStyle;
        private UltraCheckEditor ucShowOverLubeSensePeak;
        private UltraLabel ultraLabel107;
        private NumericUpDown nOverLubeSensePeakThikness;
        private UltraLabel ultraLabel108;
        private UltraColorPicker ucpOverLubeSensePeakColor;
        private UltraLabel ultraLabel109;
        private GroupBox groupBox36;
        private UltraNumericEditor unOverLubeSenseRMSY;
        private UltraCheckEditor ucOverLubeSenseRMSY;
        private UltraComboEditor ucOverLubeSenseRMSLineStyle;
        private UltraCheckEditor ucShowOverLubeSenseRMS;
        private UltraLabel ultraLabel110;
        private NumericUpDown nOverLubeSenseRMSThikness;
        private UltraLabel ultraLabel111;
        private UltraColorPicker ucpOverLubeSenseRMSColor;
        private UltraLabel ultraLabel112;
        private GroupBox groupBox37;
        private UltraNumericEditor unOverLubeSenseGreaseQtyY;
        private UltraCheckEditor ucOverLubeSenseGreaseQtyY;
        private UltraComboEditor ucOverLubeSenseGreaseQtyLineStyle;
        private UltraCheckEditor ucShowOverLubeSenseGreaseQty;
        private UltraLabel ultraLabel113;
        private NumericUpDown nOverLubeSenseGreaseQtyThikness;
        private UltraLabel ultraLabel114;
        private UltraColorPicker ucpOverLubeSenseGreaseQtyColor;
        private UltraLabel ultraLabel115;
        private UltraLabel ultraLabel95;
        /// <summary>
        /// The time-domain panel on tab page 4 has a Y-value pair, five color pickers (desk and
        /// graph foreground and background, plus curve) and font settings for label and main title.
        /// The font settings are standard WinForms ComboBox and CheckBox controls, so their values
        /// are read through those APIs, not through Infragistics editors.
        /// </summary>
        private UltraTabPageControl ultraTabPageControl4;
        private UltraPanel ultraPanelTimeDomain;
        private UltraNumericEditor unTimeDomainY;
        private UltraCheckEditor ucTimeDomainY;
        private UltraLabel ultraLabel116;
        private UltraColorPicker ucpTimeDomainDeskForeground;
        private UltraLabel ultraLabel117;
        private UltraColorPicker ucpTimeDomainGraphForeground;
        private UltraLabel ultraLabel118;
        private UltraColorPicker ucpTimeDomainGraphBackground;
        private UltraColorPicker ucpTimeDomainCurveColor;
        private UltraLabel ultraLabel119;
        private UltraLabel ultraLabel120;
        private UltraColorPicker ucpTimeDomainDeskBackground;
        private CheckBox chkTimeDomainLabelUnderline;
        private CheckBox chkTimeDomainLabelItalic;
        private CheckBox chkTimeDomainLabelBold;
        private CheckBox chkTimeDomainMainTitleUnderline;
        private CheckBox chkTimeDomainMainTitleItalic;
        private CheckBox chkTimeDomainMainTitleBold;
        private UltraLabel ultraLabel127;
        private ComboBox cbTimeDomainLabelFont;
        private UltraLabel ultraLabel126;
        private ComboBox cbTimeDomainMainTitleFont;
        /// <summary>
        /// These pickers have no domain prefix, and the event color picker sits among them. They
        /// sit beside the StaticTrend label font controls, which have a label font set but no
        /// main-title font set.
        /// </summary>
        private UltraLabel ulDeskForeground;
        private UltraColorPicker ucpDeskForeground;
        private UltraLabel ulGraphForeground;
        private UltraColorPicker ucpGraphForeground;
        private UltraLabel ulGraphBackground;
        private UltraColorPicker ucpGraphBackground;
        private UltraColorPicker ucpEventColor;
        private UltraLabel ultraLabel23;
        private UltraLabel ulDeskBackground;
        private UltraColorPicker ucpDeskBackground;
        private CheckBox chkStaticTrendLabelUnderline;
        private CheckBox chkStaticTrendLabelItalic;
        private CheckBox chkStaticTrendLabelBold;
        private UltraLabel ultraLabel130;
        private ComboBox cbStaticTrendLabelFont;
        private UltraButton cmdApply;
        /// <summary>
        /// The frequency-domain panel matches the time-domain panel field for field: a Y-value
        /// pair, the same five colors and label plus main-title font controls. Its line style,
        /// point thickness and point style fields are declared further down, beside their
        /// time-domain counterparts.
        /// </summary>
        private UltraPanel ultraPanelFreqDomain;
        private UltraNumericEditor unFreqDomainY;
        private CheckBox chkFreqDomainLabelUnderline;
        private UltraCheckEditor ucFreqDomainY;
        private UltraLabel ultraLabel121;
        private CheckBox chkFreqDomainLabelItalic;
        private CheckBox chkFreqDomainLabelBold;
        private UltraColorPicker ucpFreqDomainDeskForeground;
        private CheckBox chkFreqDomainMainTitleUnderline;
        private CheckBox chkFreqDomainMainTitleItalic;
        private UltraLabel ultraLabel122;
        private CheckBox chkFreqDomainMainTitleBold;
        private UltraColorPicker ucpFreqDomainGraphForeground;
        private UltraLabel ultraLabel128;
        private UltraLabel ultraLabel125;
        private ComboBox cbFreqDomainLabelFont;
        private UltraLabel ultraLabel123;
        private UltraLabel ultraLabel129;
        private ComboBox cbFreqDomainMainTitleFont;
        private UltraColorPicker ucpFreqDomainDeskBackground;
        private UltraColorPicker ucpFreqDomainGraphBackground;
        private UltraLabel ultraLabel124;
        private UltraColorPicker ucpFreqDomainCurveColor;
        /// <summary>
        /// ultraOptionSetDomain is an UltraOptionSet, so one control carries the whole choice,
        /// unlike the RadioButton fields used for measurement selection.
        /// </summary>
        private UltraPanel ultraPanelDomainTop;
        private UltraOptionSet ultraOptionSetDomain;
        private UltraLabel ultraLabel131;
        private UltraLabel ultraLabelInfo;
        /// <summary>
        /// The baseline panel has two line colors, ucpBaseLineColor and ucpInitialLineColor, and
        /// its own domain-style color pickers.
        /// </summary>
        private UltraPanel ultraPanelInitialBaseLine;
        private UltraColorPicker ucpBaseLineColor;
        private UltraLabel ultraLabel139;
        private UltraNumericEditor unInitialBaseLineY;
        private CheckBox chkInitialBaseLineLabelUnderline;
        private UltraCheckEditor ucInitialBaseLineY;
        private UltraLabel ultraLabel132;
        private CheckBox chkInitialBaseLineLabelItalic;
        private UltraColorPicker ucpInitialBaseLineDeskForeground;
        private CheckBox chkInitialBaseLineLabelBold;
        /// <summary>
        /// checkBox4 to checkBox6 and comboBox2 have the same types as the main-title font controls
        /// of the time and frequency domain panels but carry generic names. Prefix searches for
        /// InitialBaseLine will not find them.
        /// </summary>
        private CheckBox checkBox4;
        private UltraLabel ultraLabel133;
        private CheckBox checkBox5;
        private UltraColorPicker ucpInitialBaseLineGraphForeground;
        private CheckBox checkBox6;
        private UltraLabel ultraLabel134;
        private UltraLabel ultraLabel135;
        private ComboBox cbInitialBaseLineLabelFont;
        private UltraLabel ultraLabel136;
        private UltraColorPicker ucpInitialBaseLineDeskBackground;
        private ComboBox comboBox2;
        private UltraColorPicker ucpInitialBaseLineGraphBackground;
        private UltraLabel ultraLabel137;
        private UltraColorPicker ucpInitialLineColor;
        private UltraLabel ultraLabel138;
        /// <summary>
        /// Tab page 5 holds the image-export settings. These are width, height and DPI numeric
        /// editors with a large-font check, a path TextBox and browse Button, and three
        /// UltraOptionSets for unit, destination and file type. ExportImageFilePath and
        /// ExportImageBrowseBtn carry no type prefix, and the panel field name is used as it
        /// stands.
        /// </summary>
        private UltraTabPageControl ultraTabPageControl5;
        private UltraPanel ultraPanelEportImage;
        private GroupBox groupBox40;
        private UltraCheckEditor ucExportImageLargeFont;
        private UltraNumericEditor unExportImageDPI;
        private UltraLabel ultraLabel142;
        private UltraLabel ultraLabel141;
        private UltraNumericEditor unExportImageHeight;
        private UltraNumericEditor unExportImageWidth;
        private UltraLabel ultraLabel140;
        private GroupBox groupBox38;
        private TextBox ExportImageFilePath;
        private Button ExportImageBrowseBtn;
        private GroupBox groupBox39;
        private UltraOptionSet ultraOptionExportUnit;
        private UltraOptionSet ultraOptionExportDest;
        private UltraOptionSet ultraOptionExportType;
        /// <summary>
        /// SaveFileDialog is a standard WinForms component and pairs with the browse button and
        /// path box in the export group.
        /// </summary>
        private SaveFileDialog saveFileDialog;
        /// <summary>
        /// The schema selector is an UltraComboEditor with a plain WinForms Label.
        /// </summary>
        private UltraComboEditor ucSchema;
        private Label label2;
        /// <summary>
        /// Line style and thickness controls for the frequency, time, baseline and initial lines
        /// are declared here, apart from their panels. Each pair is an UltraComboEditor plus a
        /// NumericUpDown whose name ends in PointThikness.
        /// </summary>
        private UltraComboEditor ucFreqDomainLineStyle;
        private UltraLabel ultraLabel143;
        private NumericUpDown nFreqDomainPointThikness;
        private UltraLabel ultraLabel144;
        private UltraComboEditor ucTimeDomainLineStyle;
        private UltraLabel ultraLabel145;
        private NumericUpDown nTimeDomainPointThikness;
        private UltraLabel ultraLabel146;
        private UltraComboEditor ucBaseLineStyle;
        private UltraLabel ultraLabel149;
        private NumericUpDown nBasePointThikness;
        private UltraLabel ultraLabel150;
        private UltraComboEditor ucInitialLineStyle;
        private UltraLabel ultraLabel147;
        private NumericUpDown nInitialPointThikness;
        private UltraLabel ultraLabel148;
        /// <summary>
        /// The class declares 22 point-style combos: five for the Grp groups, 13 for main series
        /// and four for the base, initial, time-domain and frequency-domain lines. Adding a main or
        /// Grp series needs a matching combo here in addition to its group fields.
        /// </summary>
        private UltraComboEditor ucPointStyleGrp3;
        private UltraComboEditor ucPointStyleGrp4;
        private UltraComboEditor ucPointStyleGrp2;
        private UltraComboEditor ucPointStyleGrp1;
        private UltraComboEditor ucPointStyleGrp5;
        private UltraComboEditor ucUSPeakPointStyle;
        private UltraComboEditor ucUSCrestPointStyle;
        private UltraComboEditor ucUSMaxRMSPointStyle;
        private UltraComboEditor ucUSRMSPointStyle;
        private UltraComboEditor ucVibPeakAccPointStyle;
        private UltraComboEditor ucVibCFAccPointStyle;
        private UltraComboEditor ucVibRMSVeloPointStyle;
        private UltraComboEditor ucVibRMSAccPointStyle;
        private UltraComboEditor ucHumDryTempPointStyle;
        private UltraComboEditor ucHumRelHumPointStyle;
        private UltraComboEditor ucRPMPointStyle;
        private UltraComboEditor ucMFLPointStyle;
        private UltraComboEditor ucTempPointStyle;
        private UltraComboEditor ucBasePointStyle;
        private UltraComboEditor ucInitialPointStyle;
        private UltraComboEditor ucTimeDomainPointStyle;
        private UltraComboEditor ucFreqDomainPointStyle;
    }
}
