using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;

namespace UltraWave_Suite.SystemConfig
{
    public partial class frmGraphSettings : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Events", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGraphSettings));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NodeID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventDescriptionToDisplay", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NarrativeId", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status", 2);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem36 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem37 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("paste");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucEvents = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dtpMesTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpMesFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtMostResNumber = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.optMesEvent = new System.Windows.Forms.RadioButton();
            this.optAllMes = new System.Windows.Forms.RadioButton();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.optDateRange = new System.Windows.Forms.RadioButton();
            this.optMostRecent = new System.Windows.Forms.RadioButton();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageStaticTrend = new System.Windows.Forms.TabPage();
            this.ultraPanelMainGraph = new Infragistics.Win.Misc.UltraPanel();
            this.grp5 = new System.Windows.Forms.GroupBox();
            this.ucPointStyleGrp5 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.unMaxYGrp5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ucMaxYGrp5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucLineStyleGrp5 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucBtnGrp5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel98 = new Infragistics.Win.Misc.UltraLabel();
            this.nPointSizeGrp5 = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel99 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpColorGrp5 = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel100 = new Infragistics.Win.Misc.UltraLabel();
            this.grp4 = new System.Windows.Forms.GroupBox();
            this.ucPointStyleGrp4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.unMaxYGrp4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ucMaxYGrp4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucLineStyleGrp4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucBtnGrp4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel89 = new Infragistics.Win.Misc.UltraLabel();
            this.nPointSizeGrp4 = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel90 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpColorGrp4 = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel91 = new Infragistics.Win.Misc.UltraLabel();
            this.grp3 = new System.Windows.Forms.GroupBox();
            this.ucPointStyleGrp3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.unMaxYGrp3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ucMaxYGrp3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucLineStyleGrp3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucBtnGrp3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel86 = new Infragistics.Win.Misc.UltraLabel();
            this.nPointSizeGrp3 = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel87 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpColorGrp3 = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel88 = new Infragistics.Win.Misc.UltraLabel();
            this.grp2 = new System.Windows.Forms.GroupBox();
            this.ucPointStyleGrp2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.unMaxYGrp2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ucMaxYGrp2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucLineStyleGrp2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucBtnGrp2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel92 = new Infragistics.Win.Misc.UltraLabel();
            this.nPointSizeGrp2 = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel93 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpColorGrp2 = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel94 = new Infragistics.Win.Misc.UltraLabel();
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.ucPointStyleGrp1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.unMaxYGrp1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ucMaxYGrp1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucLineStyleGrp1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucBtnGrp1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel95 = new Infragistics.Win.Misc.UltraLabel();
            this.nPointSizeGrp1 = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel96 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpColorGrp1 = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel97 = new Infragistics.Win.Misc.UltraLabel();
            this.tabPageAll = new System.Windows.Forms.TabPage();
            this.ultraPanelAll = new Infragistics.Win.Misc.UltraPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucXLineStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucXMinorGrid = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucXMajorGrid = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.nXThikness = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpXLineColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ucShowAlarm = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucShowEvents = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPanelTop = new Infragistics.Win.Misc.UltraPanel();
            this.chkStaticTrendLabelUnderline = new System.Windows.Forms.CheckBox();
            this.chkStaticTrendLabelItalic = new System.Windows.Forms.CheckBox();
            this.chkStaticTrendLabelBold = new System.Windows.Forms.CheckBox();
            this.ultraLabel130 = new Infragistics.Win.Misc.UltraLabel();
            this.cbStaticTrendLabelFont = new System.Windows.Forms.ComboBox();
            this.ulDeskForeground = new Infragistics.Win.Misc.UltraLabel();
            this.ucpDeskForeground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ulGraphForeground = new Infragistics.Win.Misc.UltraLabel();
            this.ucpGraphForeground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ulGraphBackground = new Infragistics.Win.Misc.UltraLabel();
            this.ucpGraphBackground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ucpEventColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ulDeskBackground = new Infragistics.Win.Misc.UltraLabel();
            this.ucpDeskBackground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.uceSensorGroup = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel54 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GraphDomainTab = new System.Windows.Forms.TabControl();
            this.TimeDomainTab = new System.Windows.Forms.TabPage();
            this.ultraPanelTimeDomain = new Infragistics.Win.Misc.UltraPanel();
            this.ucTimeDomainPointStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucTimeDomainLineStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel145 = new Infragistics.Win.Misc.UltraLabel();
            this.nTimeDomainPointThikness = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel146 = new Infragistics.Win.Misc.UltraLabel();
            this.unTimeDomainY = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkTimeDomainLabelUnderline = new System.Windows.Forms.CheckBox();
            this.ucTimeDomainY = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel116 = new Infragistics.Win.Misc.UltraLabel();
            this.chkTimeDomainLabelItalic = new System.Windows.Forms.CheckBox();
            this.ucpTimeDomainDeskForeground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.chkTimeDomainLabelBold = new System.Windows.Forms.CheckBox();
            this.chkTimeDomainMainTitleUnderline = new System.Windows.Forms.CheckBox();
            this.ultraLabel117 = new Infragistics.Win.Misc.UltraLabel();
            this.chkTimeDomainMainTitleItalic = new System.Windows.Forms.CheckBox();
            this.ucpTimeDomainGraphForeground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.chkTimeDomainMainTitleBold = new System.Windows.Forms.CheckBox();
            this.ultraLabel127 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel118 = new Infragistics.Win.Misc.UltraLabel();
            this.cbTimeDomainLabelFont = new System.Windows.Forms.ComboBox();
            this.ultraLabel126 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpTimeDomainDeskBackground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.cbTimeDomainMainTitleFont = new System.Windows.Forms.ComboBox();
            this.ucpTimeDomainGraphBackground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel120 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpTimeDomainCurveColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel119 = new Infragistics.Win.Misc.UltraLabel();
            this.FrequecencyDomainTab = new System.Windows.Forms.TabPage();
            this.ultraPanelFreqDomain = new Infragistics.Win.Misc.UltraPanel();
            this.ucFreqDomainPointStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucFreqDomainLineStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel143 = new Infragistics.Win.Misc.UltraLabel();
            this.nFreqDomainPointThikness = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel144 = new Infragistics.Win.Misc.UltraLabel();
            this.unFreqDomainY = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkFreqDomainLabelUnderline = new System.Windows.Forms.CheckBox();
            this.ucFreqDomainY = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel121 = new Infragistics.Win.Misc.UltraLabel();
            this.chkFreqDomainLabelItalic = new System.Windows.Forms.CheckBox();
            this.chkFreqDomainLabelBold = new System.Windows.Forms.CheckBox();
            this.ucpFreqDomainDeskForeground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.chkFreqDomainMainTitleUnderline = new System.Windows.Forms.CheckBox();
            this.chkFreqDomainMainTitleItalic = new System.Windows.Forms.CheckBox();
            this.ultraLabel122 = new Infragistics.Win.Misc.UltraLabel();
            this.chkFreqDomainMainTitleBold = new System.Windows.Forms.CheckBox();
            this.ucpFreqDomainGraphForeground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel128 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel125 = new Infragistics.Win.Misc.UltraLabel();
            this.cbFreqDomainLabelFont = new System.Windows.Forms.ComboBox();
            this.ultraLabel123 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel129 = new Infragistics.Win.Misc.UltraLabel();
            this.cbFreqDomainMainTitleFont = new System.Windows.Forms.ComboBox();
            this.ucpFreqDomainDeskBackground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ucpFreqDomainGraphBackground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel124 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpFreqDomainCurveColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.InitialBaseLineTab = new System.Windows.Forms.TabPage();
            this.ultraPanelInitialBaseLine = new Infragistics.Win.Misc.UltraPanel();
            this.ucBasePointStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucInitialPointStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucBaseLineStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel149 = new Infragistics.Win.Misc.UltraLabel();
            this.nBasePointThikness = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel150 = new Infragistics.Win.Misc.UltraLabel();
            this.ucInitialLineStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel147 = new Infragistics.Win.Misc.UltraLabel();
            this.nInitialPointThikness = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel148 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpBaseLineColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel139 = new Infragistics.Win.Misc.UltraLabel();
            this.unInitialBaseLineY = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkInitialBaseLineLabelUnderline = new System.Windows.Forms.CheckBox();
            this.ucInitialBaseLineY = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel132 = new Infragistics.Win.Misc.UltraLabel();
            this.chkInitialBaseLineLabelItalic = new System.Windows.Forms.CheckBox();
            this.ucpInitialBaseLineDeskForeground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.chkInitialBaseLineLabelBold = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.ultraLabel133 = new Infragistics.Win.Misc.UltraLabel();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.ucpInitialBaseLineGraphForeground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.ultraLabel134 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel135 = new Infragistics.Win.Misc.UltraLabel();
            this.cbInitialBaseLineLabelFont = new System.Windows.Forms.ComboBox();
            this.ultraLabel136 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpInitialBaseLineDeskBackground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.ucpInitialBaseLineGraphBackground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel137 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpInitialLineColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel138 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelDomainTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel131 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraOptionSetDomain = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanelEportImage = new Infragistics.Win.Misc.UltraPanel();
            this.groupBox40 = new System.Windows.Forms.GroupBox();
            this.ultraOptionExportUnit = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ucExportImageLargeFont = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.unExportImageDPI = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel142 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel141 = new Infragistics.Win.Misc.UltraLabel();
            this.unExportImageHeight = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.unExportImageWidth = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel140 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox38 = new System.Windows.Forms.GroupBox();
            this.ultraOptionExportDest = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ExportImageFilePath = new System.Windows.Forms.TextBox();
            this.ExportImageBrowseBtn = new System.Windows.Forms.Button();
            this.groupBox39 = new System.Windows.Forms.GroupBox();
            this.ultraOptionExportType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanelOverlayLubeSense = new Infragistics.Win.Misc.UltraPanel();
            this.groupBox33 = new System.Windows.Forms.GroupBox();
            this.unOverLubeSenseMaxRMSY = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ucOverLubeSenseMaxRMSY = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucOverLubeSenseMaxRMSLineStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucShowOverLubeSenseMaxRMS = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel101 = new Infragistics.Win.Misc.UltraLabel();
            this.nOverLubeSenseMaxRMSThikness = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel102 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpOverLubeSenseMaxRMSColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel103 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox34 = new System.Windows.Forms.GroupBox();
            this.unOverLubeSenseCFY = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ucOverLubeSenseCFY = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucOverLubeSenseCrestLineStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucShowOverLubeSenseCrest = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel104 = new Infragistics.Win.Misc.UltraLabel();
            this.nOverLubeSenseCrestThikness = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel105 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpOverLubeSenseCrestColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel106 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox35 = new System.Windows.Forms.GroupBox();
            this.unOverLubeSensePeakY = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ucOverLubeSensePeakY = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucOverLubeSensePeakLineStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucShowOverLubeSensePeak = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel107 = new Infragistics.Win.Misc.UltraLabel();
            this.nOverLubeSensePeakThikness = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel108 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpOverLubeSensePeakColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel109 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox37 = new System.Windows.Forms.GroupBox();
            this.unOverLubeSenseGreaseQtyY = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ucOverLubeSenseGreaseQtyY = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucOverLubeSenseGreaseQtyLineStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucShowOverLubeSenseGreaseQty = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel113 = new Infragistics.Win.Misc.UltraLabel();
            this.nOverLubeSenseGreaseQtyThikness = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel114 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpOverLubeSenseGreaseQtyColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel115 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox36 = new System.Windows.Forms.GroupBox();
            this.unOverLubeSenseRMSY = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ucOverLubeSenseRMSY = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucOverLubeSenseRMSLineStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucShowOverLubeSenseRMS = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel110 = new Infragistics.Win.Misc.UltraLabel();
            this.nOverLubeSenseRMSThikness = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel111 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpOverLubeSenseRMSColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel112 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ucOverlayList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uceOverSensorGroup = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel55 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.gFullPath = new System.Windows.Forms.GroupBox();
            this.txtFullPath = new System.Windows.Forms.TextBox();
            this.cmdSaveOlay = new Infragistics.Win.Misc.UltraButton();
            this.ucOverShowEvents = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucOverShowAlarm = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utabGraphOptions = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.utltraTabSharedControl = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraPanelBottom = new Infragistics.Win.Misc.UltraPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.ucSchema = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelInfo = new Infragistics.Win.Misc.UltraLabel();
            this.cmdApply = new Infragistics.Win.Misc.UltraButton();
            this.cmdSaveMain = new Infragistics.Win.Misc.UltraButton();
            this.uTooTip = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMesTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMesFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMostResNumber)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageStaticTrend.SuspendLayout();
            this.ultraPanelMainGraph.ClientArea.SuspendLayout();
            this.ultraPanelMainGraph.SuspendLayout();
            this.grp5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucPointStyleGrp5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unMaxYGrp5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucMaxYGrp5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLineStyleGrp5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucBtnGrp5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPointSizeGrp5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpColorGrp5)).BeginInit();
            this.grp4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucPointStyleGrp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unMaxYGrp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucMaxYGrp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLineStyleGrp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucBtnGrp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPointSizeGrp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpColorGrp4)).BeginInit();
            this.grp3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucPointStyleGrp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unMaxYGrp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucMaxYGrp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLineStyleGrp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucBtnGrp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPointSizeGrp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpColorGrp3)).BeginInit();
            this.grp2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucPointStyleGrp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unMaxYGrp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucMaxYGrp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLineStyleGrp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucBtnGrp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPointSizeGrp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpColorGrp2)).BeginInit();
            this.grp1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucPointStyleGrp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unMaxYGrp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucMaxYGrp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLineStyleGrp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucBtnGrp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPointSizeGrp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpColorGrp1)).BeginInit();
            this.tabPageAll.SuspendLayout();
            this.ultraPanelAll.ClientArea.SuspendLayout();
            this.ultraPanelAll.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucXLineStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucXMinorGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucXMajorGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nXThikness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpXLineColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucShowAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucShowEvents)).BeginInit();
            this.ultraPanelTop.ClientArea.SuspendLayout();
            this.ultraPanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucpDeskForeground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpGraphForeground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpGraphBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpEventColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpDeskBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSensorGroup)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.GraphDomainTab.SuspendLayout();
            this.TimeDomainTab.SuspendLayout();
            this.ultraPanelTimeDomain.ClientArea.SuspendLayout();
            this.ultraPanelTimeDomain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucTimeDomainPointStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTimeDomainLineStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTimeDomainPointThikness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unTimeDomainY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTimeDomainY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpTimeDomainDeskForeground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpTimeDomainGraphForeground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpTimeDomainDeskBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpTimeDomainGraphBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpTimeDomainCurveColor)).BeginInit();
            this.FrequecencyDomainTab.SuspendLayout();
            this.ultraPanelFreqDomain.ClientArea.SuspendLayout();
            this.ultraPanelFreqDomain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucFreqDomainPointStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucFreqDomainLineStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFreqDomainPointThikness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unFreqDomainY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucFreqDomainY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpFreqDomainDeskForeground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpFreqDomainGraphForeground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpFreqDomainDeskBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpFreqDomainGraphBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpFreqDomainCurveColor)).BeginInit();
            this.InitialBaseLineTab.SuspendLayout();
            this.ultraPanelInitialBaseLine.ClientArea.SuspendLayout();
            this.ultraPanelInitialBaseLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucBasePointStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucInitialPointStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucBaseLineStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nBasePointThikness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucInitialLineStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nInitialPointThikness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpBaseLineColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unInitialBaseLineY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucInitialBaseLineY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpInitialBaseLineDeskForeground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpInitialBaseLineGraphForeground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpInitialBaseLineDeskBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpInitialBaseLineGraphBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpInitialLineColor)).BeginInit();
            this.ultraPanelDomainTop.ClientArea.SuspendLayout();
            this.ultraPanelDomainTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetDomain)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraPanelEportImage.ClientArea.SuspendLayout();
            this.ultraPanelEportImage.SuspendLayout();
            this.groupBox40.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionExportUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucExportImageLargeFont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unExportImageDPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unExportImageHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unExportImageWidth)).BeginInit();
            this.groupBox38.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionExportDest)).BeginInit();
            this.groupBox39.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionExportType)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            this.ultraPanelOverlayLubeSense.ClientArea.SuspendLayout();
            this.ultraPanelOverlayLubeSense.SuspendLayout();
            this.groupBox33.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unOverLubeSenseMaxRMSY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSenseMaxRMSY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSenseMaxRMSLineStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucShowOverLubeSenseMaxRMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nOverLubeSenseMaxRMSThikness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpOverLubeSenseMaxRMSColor)).BeginInit();
            this.groupBox34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unOverLubeSenseCFY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSenseCFY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSenseCrestLineStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucShowOverLubeSenseCrest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nOverLubeSenseCrestThikness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpOverLubeSenseCrestColor)).BeginInit();
            this.groupBox35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unOverLubeSensePeakY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSensePeakY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSensePeakLineStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucShowOverLubeSensePeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nOverLubeSensePeakThikness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpOverLubeSensePeakColor)).BeginInit();
            this.groupBox37.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unOverLubeSenseGreaseQtyY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSenseGreaseQtyY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSenseGreaseQtyLineStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucShowOverLubeSenseGreaseQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nOverLubeSenseGreaseQtyThikness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpOverLubeSenseGreaseQtyColor)).BeginInit();
            this.groupBox36.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unOverLubeSenseRMSY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSenseRMSY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSenseRMSLineStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucShowOverLubeSenseRMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nOverLubeSenseRMSThikness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpOverLubeSenseRMSColor)).BeginInit();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverlayList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOverSensorGroup)).BeginInit();
            this.ultraPanel4.ClientArea.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            this.gFullPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverShowEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverShowAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utabGraphOptions)).BeginInit();
            this.utabGraphOptions.SuspendLayout();
            this.ultraPanelBottom.ClientArea.SuspendLayout();
            this.ultraPanelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucSchema)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox2);
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ucEvents);
            this.ultraGroupBox2.Controls.Add(this.dtpMesTo);
            this.ultraGroupBox2.Controls.Add(this.dtpMesFrom);
            this.ultraGroupBox2.Controls.Add(this.txtMostResNumber);
            this.ultraGroupBox2.Controls.Add(this.label1);
            this.ultraGroupBox2.Controls.Add(this.optMesEvent);
            this.ultraGroupBox2.Controls.Add(this.optAllMes);
            this.ultraGroupBox2.Controls.Add(this.label24);
            this.ultraGroupBox2.Controls.Add(this.label23);
            this.ultraGroupBox2.Controls.Add(this.label22);
            this.ultraGroupBox2.Controls.Add(this.optDateRange);
            this.ultraGroupBox2.Controls.Add(this.optMostRecent);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // ucEvents
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucEvents.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn3.Header.Caption = resources.GetString("resource.Caption");
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn4.Header.Caption = resources.GetString("resource.Caption1");
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 190;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.ucEvents.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ucEvents.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucEvents.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ucEvents.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucEvents.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ucEvents.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucEvents.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ucEvents.DisplayLayout.MaxColScrollRegions = 1;
            this.ucEvents.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucEvents.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucEvents.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ucEvents.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucEvents.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ucEvents.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucEvents.DisplayLayout.Override.CellAppearance = appearance8;
            this.ucEvents.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ucEvents.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ucEvents.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            resources.ApplyResources(appearance10, "appearance10");
            this.ucEvents.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ucEvents.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucEvents.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ucEvents.DisplayLayout.Override.RowAppearance = appearance11;
            this.ucEvents.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucEvents.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ucEvents.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucEvents.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucEvents.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucEvents.DisplayMember = "EventDescription";
            this.ucEvents.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucEvents.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.ucEvents, "ucEvents");
            this.ucEvents.Name = "ucEvents";
            this.ucEvents.ValueMember = "EventID";
            // 
            // dtpMesTo
            // 
            this.dtpMesTo.DateTime = new System.DateTime(2012, 3, 13, 0, 0, 0, 0);
            resources.ApplyResources(this.dtpMesTo, "dtpMesTo");
            this.dtpMesTo.Name = "dtpMesTo";
            this.dtpMesTo.Value = new System.DateTime(2012, 3, 13, 0, 0, 0, 0);
            // 
            // dtpMesFrom
            // 
            this.dtpMesFrom.DateTime = new System.DateTime(2012, 3, 13, 0, 0, 0, 0);
            resources.ApplyResources(this.dtpMesFrom, "dtpMesFrom");
            this.dtpMesFrom.Name = "dtpMesFrom";
            this.dtpMesFrom.Value = new System.DateTime(2012, 3, 13, 0, 0, 0, 0);
            this.dtpMesFrom.ValueChanged += new System.EventHandler(this.dtpMesFrom_ValueChanged);
            // 
            // txtMostResNumber
            // 
            resources.ApplyResources(this.txtMostResNumber, "txtMostResNumber");
            this.txtMostResNumber.MinValue = 0;
            this.txtMostResNumber.Name = "txtMostResNumber";
            this.txtMostResNumber.PromptChar = ' ';
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // optMesEvent
            // 
            resources.ApplyResources(this.optMesEvent, "optMesEvent");
            this.optMesEvent.Name = "optMesEvent";
            this.optMesEvent.UseVisualStyleBackColor = true;
            // 
            // optAllMes
            // 
            resources.ApplyResources(this.optAllMes, "optAllMes");
            this.optAllMes.Name = "optAllMes";
            this.optAllMes.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // optDateRange
            // 
            resources.ApplyResources(this.optDateRange, "optDateRange");
            this.optDateRange.Name = "optDateRange";
            this.optDateRange.UseVisualStyleBackColor = true;
            // 
            // optMostRecent
            // 
            resources.ApplyResources(this.optMostRecent, "optMostRecent");
            this.optMostRecent.Name = "optMostRecent";
            this.optMostRecent.UseVisualStyleBackColor = true;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.tabControl);
            this.ultraTabPageControl2.Controls.Add(this.ultraPanelTop);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageStaticTrend);
            this.tabControl.Controls.Add(this.tabPageAll);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // tabPageStaticTrend
            // 
            this.tabPageStaticTrend.Controls.Add(this.ultraPanelMainGraph);
            resources.ApplyResources(this.tabPageStaticTrend, "tabPageStaticTrend");
            this.tabPageStaticTrend.Name = "tabPageStaticTrend";
            this.tabPageStaticTrend.UseVisualStyleBackColor = true;
            // 
            // ultraPanelMainGraph
            // 
            this.ultraPanelMainGraph.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // ultraPanelMainGraph.ClientArea
            // 
            this.ultraPanelMainGraph.ClientArea.Controls.Add(this.grp5);
            this.ultraPanelMainGraph.ClientArea.Controls.Add(this.grp4);
            this.ultraPanelMainGraph.ClientArea.Controls.Add(this.grp3);
            this.ultraPanelMainGraph.ClientArea.Controls.Add(this.grp2);
            this.ultraPanelMainGraph.ClientArea.Controls.Add(this.grp1);
            resources.ApplyResources(this.ultraPanelMainGraph, "ultraPanelMainGraph");
            this.ultraPanelMainGraph.Name = "ultraPanelMainGraph";
            // 
            // grp5
            // 
            this.grp5.Controls.Add(this.ucPointStyleGrp5);
            this.grp5.Controls.Add(this.unMaxYGrp5);
            this.grp5.Controls.Add(this.ucMaxYGrp5);
            this.grp5.Controls.Add(this.ucLineStyleGrp5);
            this.grp5.Controls.Add(this.ucBtnGrp5);
            this.grp5.Controls.Add(this.ultraLabel98);
            this.grp5.Controls.Add(this.nPointSizeGrp5);
            this.grp5.Controls.Add(this.ultraLabel99);
            this.grp5.Controls.Add(this.ucpColorGrp5);
            this.grp5.Controls.Add(this.ultraLabel100);
            this.grp5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.grp5, "grp5");
            this.grp5.Name = "grp5";
            this.grp5.TabStop = false;
            // 
            // ucPointStyleGrp5
            // 
            this.ucPointStyleGrp5.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucPointStyleGrp5, "ucPointStyleGrp5");
            this.ucPointStyleGrp5.Name = "ucPointStyleGrp5";
            // 
            // unMaxYGrp5
            // 
            resources.ApplyResources(this.unMaxYGrp5, "unMaxYGrp5");
            this.unMaxYGrp5.MinValue = 0;
            this.unMaxYGrp5.Name = "unMaxYGrp5";
            this.unMaxYGrp5.PromptChar = ' ';
            this.unMaxYGrp5.ValueChanged += new System.EventHandler(this.unMaxY_ValueChanged);
            // 
            // ucMaxYGrp5
            // 
            resources.ApplyResources(this.ucMaxYGrp5, "ucMaxYGrp5");
            this.ucMaxYGrp5.Name = "ucMaxYGrp5";
            this.ucMaxYGrp5.CheckedChanged += new System.EventHandler(this.ucMaxY_CheckedChanged);
            // 
            // ucLineStyleGrp5
            // 
            this.ucLineStyleGrp5.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucLineStyleGrp5, "ucLineStyleGrp5");
            this.ucLineStyleGrp5.Name = "ucLineStyleGrp5";
            // 
            // ucBtnGrp5
            // 
            appearance13.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            this.ucBtnGrp5.Appearance = appearance13;
            resources.ApplyResources(this.ucBtnGrp5, "ucBtnGrp5");
            this.ucBtnGrp5.Name = "ucBtnGrp5";
            this.ucBtnGrp5.CheckedChanged += new System.EventHandler(this.ucBtn_CheckedChanged);
            // 
            // ultraLabel98
            // 
            resources.ApplyResources(this.ultraLabel98, "ultraLabel98");
            this.ultraLabel98.Name = "ultraLabel98";
            // 
            // nPointSizeGrp5
            // 
            resources.ApplyResources(this.nPointSizeGrp5, "nPointSizeGrp5");
            this.nPointSizeGrp5.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nPointSizeGrp5.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPointSizeGrp5.Name = "nPointSizeGrp5";
            this.nPointSizeGrp5.TabStop = false;
            this.nPointSizeGrp5.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ultraLabel99
            // 
            resources.ApplyResources(this.ultraLabel99, "ultraLabel99");
            this.ultraLabel99.Name = "ultraLabel99";
            // 
            // ucpColorGrp5
            // 
            this.ucpColorGrp5.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpColorGrp5, "ucpColorGrp5");
            this.ucpColorGrp5.Name = "ucpColorGrp5";
            this.ucpColorGrp5.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            this.ucpColorGrp5.ValueChanged += new System.EventHandler(this.ucpColor_ValueChanged);
            // 
            // ultraLabel100
            // 
            resources.ApplyResources(this.ultraLabel100, "ultraLabel100");
            this.ultraLabel100.Name = "ultraLabel100";
            // 
            // grp4
            // 
            this.grp4.Controls.Add(this.ucPointStyleGrp4);
            this.grp4.Controls.Add(this.unMaxYGrp4);
            this.grp4.Controls.Add(this.ucMaxYGrp4);
            this.grp4.Controls.Add(this.ucLineStyleGrp4);
            this.grp4.Controls.Add(this.ucBtnGrp4);
            this.grp4.Controls.Add(this.ultraLabel89);
            this.grp4.Controls.Add(this.nPointSizeGrp4);
            this.grp4.Controls.Add(this.ultraLabel90);
            this.grp4.Controls.Add(this.ucpColorGrp4);
            this.grp4.Controls.Add(this.ultraLabel91);
            this.grp4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.grp4, "grp4");
            this.grp4.Name = "grp4";
            this.grp4.TabStop = false;
            // 
            // ucPointStyleGrp4
            // 
            this.ucPointStyleGrp4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucPointStyleGrp4, "ucPointStyleGrp4");
            this.ucPointStyleGrp4.Name = "ucPointStyleGrp4";
            // 
            // unMaxYGrp4
            // 
            resources.ApplyResources(this.unMaxYGrp4, "unMaxYGrp4");
            this.unMaxYGrp4.MinValue = 0;
            this.unMaxYGrp4.Name = "unMaxYGrp4";
            this.unMaxYGrp4.PromptChar = ' ';
            this.unMaxYGrp4.ValueChanged += new System.EventHandler(this.unMaxY_ValueChanged);
            // 
            // ucMaxYGrp4
            // 
            resources.ApplyResources(this.ucMaxYGrp4, "ucMaxYGrp4");
            this.ucMaxYGrp4.Name = "ucMaxYGrp4";
            this.ucMaxYGrp4.CheckedChanged += new System.EventHandler(this.ucMaxY_CheckedChanged);
            // 
            // ucLineStyleGrp4
            // 
            this.ucLineStyleGrp4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucLineStyleGrp4, "ucLineStyleGrp4");
            this.ucLineStyleGrp4.Name = "ucLineStyleGrp4";
            // 
            // ucBtnGrp4
            // 
            appearance14.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            this.ucBtnGrp4.Appearance = appearance14;
            resources.ApplyResources(this.ucBtnGrp4, "ucBtnGrp4");
            this.ucBtnGrp4.Name = "ucBtnGrp4";
            this.ucBtnGrp4.CheckedChanged += new System.EventHandler(this.ucBtn_CheckedChanged);
            // 
            // ultraLabel89
            // 
            resources.ApplyResources(this.ultraLabel89, "ultraLabel89");
            this.ultraLabel89.Name = "ultraLabel89";
            // 
            // nPointSizeGrp4
            // 
            resources.ApplyResources(this.nPointSizeGrp4, "nPointSizeGrp4");
            this.nPointSizeGrp4.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nPointSizeGrp4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPointSizeGrp4.Name = "nPointSizeGrp4";
            this.nPointSizeGrp4.TabStop = false;
            this.nPointSizeGrp4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ultraLabel90
            // 
            resources.ApplyResources(this.ultraLabel90, "ultraLabel90");
            this.ultraLabel90.Name = "ultraLabel90";
            // 
            // ucpColorGrp4
            // 
            this.ucpColorGrp4.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpColorGrp4, "ucpColorGrp4");
            this.ucpColorGrp4.Name = "ucpColorGrp4";
            this.ucpColorGrp4.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            this.ucpColorGrp4.ValueChanged += new System.EventHandler(this.ucpColor_ValueChanged);
            // 
            // ultraLabel91
            // 
            resources.ApplyResources(this.ultraLabel91, "ultraLabel91");
            this.ultraLabel91.Name = "ultraLabel91";
            // 
            // grp3
            // 
            this.grp3.Controls.Add(this.ucPointStyleGrp3);
            this.grp3.Controls.Add(this.unMaxYGrp3);
            this.grp3.Controls.Add(this.ucMaxYGrp3);
            this.grp3.Controls.Add(this.ucLineStyleGrp3);
            this.grp3.Controls.Add(this.ucBtnGrp3);
            this.grp3.Controls.Add(this.ultraLabel86);
            this.grp3.Controls.Add(this.nPointSizeGrp3);
            this.grp3.Controls.Add(this.ultraLabel87);
            this.grp3.Controls.Add(this.ucpColorGrp3);
            this.grp3.Controls.Add(this.ultraLabel88);
            this.grp3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.grp3, "grp3");
            this.grp3.Name = "grp3";
            this.grp3.TabStop = false;
            // 
            // ucPointStyleGrp3
            // 
            this.ucPointStyleGrp3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucPointStyleGrp3, "ucPointStyleGrp3");
            this.ucPointStyleGrp3.Name = "ucPointStyleGrp3";
            // 
            // unMaxYGrp3
            // 
            resources.ApplyResources(this.unMaxYGrp3, "unMaxYGrp3");
            this.unMaxYGrp3.MinValue = 0;
            this.unMaxYGrp3.Name = "unMaxYGrp3";
            this.unMaxYGrp3.PromptChar = ' ';
            this.unMaxYGrp3.ValueChanged += new System.EventHandler(this.unMaxY_ValueChanged);
            // 
            // ucMaxYGrp3
            // 
            resources.ApplyResources(this.ucMaxYGrp3, "ucMaxYGrp3");
            this.ucMaxYGrp3.Name = "ucMaxYGrp3";
            this.ucMaxYGrp3.CheckedChanged += new System.EventHandler(this.ucMaxY_CheckedChanged);
            // 
            // ucLineStyleGrp3
            // 
            this.ucLineStyleGrp3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucLineStyleGrp3, "ucLineStyleGrp3");
            this.ucLineStyleGrp3.Name = "ucLineStyleGrp3";
            // 
            // ucBtnGrp3
            // 
            appearance15.FontData.BoldAsString = resources.GetString("resource.BoldAsString2");
            this.ucBtnGrp3.Appearance = appearance15;
            resources.ApplyResources(this.ucBtnGrp3, "ucBtnGrp3");
            this.ucBtnGrp3.Name = "ucBtnGrp3";
            this.ucBtnGrp3.CheckedChanged += new System.EventHandler(this.ucBtn_CheckedChanged);
            // 
            // ultraLabel86
            // 
            resources.ApplyResources(this.ultraLabel86, "ultraLabel86");
            this.ultraLabel86.Name = "ultraLabel86";
            // 
            // nPointSizeGrp3
            // 
            resources.ApplyResources(this.nPointSizeGrp3, "nPointSizeGrp3");
            this.nPointSizeGrp3.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nPointSizeGrp3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPointSizeGrp3.Name = "nPointSizeGrp3";
            this.nPointSizeGrp3.TabStop = false;
            this.nPointSizeGrp3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ultraLabel87
            // 
            resources.ApplyResources(this.ultraLabel87, "ultraLabel87");
            this.ultraLabel87.Name = "ultraLabel87";
            // 
            // ucpColorGrp3
            // 
            this.ucpColorGrp3.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpColorGrp3, "ucpColorGrp3");
            this.ucpColorGrp3.Name = "ucpColorGrp3";
            this.ucpColorGrp3.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            this.ucpColorGrp3.ValueChanged += new System.EventHandler(this.ucpColor_ValueChanged);
            // 
            // ultraLabel88
            // 
            resources.ApplyResources(this.ultraLabel88, "ultraLabel88");
            this.ultraLabel88.Name = "ultraLabel88";
            // 
            // grp2
            // 
            this.grp2.Controls.Add(this.ucPointStyleGrp2);
            this.grp2.Controls.Add(this.unMaxYGrp2);
            this.grp2.Controls.Add(this.ucMaxYGrp2);
            this.grp2.Controls.Add(this.ucLineStyleGrp2);
            this.grp2.Controls.Add(this.ucBtnGrp2);
            this.grp2.Controls.Add(this.ultraLabel92);
            this.grp2.Controls.Add(this.nPointSizeGrp2);
            this.grp2.Controls.Add(this.ultraLabel93);
            this.grp2.Controls.Add(this.ucpColorGrp2);
            this.grp2.Controls.Add(this.ultraLabel94);
            this.grp2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.grp2, "grp2");
            this.grp2.Name = "grp2";
            this.grp2.TabStop = false;
            // 
            // ucPointStyleGrp2
            // 
            this.ucPointStyleGrp2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucPointStyleGrp2, "ucPointStyleGrp2");
            this.ucPointStyleGrp2.Name = "ucPointStyleGrp2";
            // 
            // unMaxYGrp2
            // 
            resources.ApplyResources(this.unMaxYGrp2, "unMaxYGrp2");
            this.unMaxYGrp2.MinValue = 0;
            this.unMaxYGrp2.Name = "unMaxYGrp2";
            this.unMaxYGrp2.PromptChar = ' ';
            this.unMaxYGrp2.ValueChanged += new System.EventHandler(this.unMaxY_ValueChanged);
            // 
            // ucMaxYGrp2
            // 
            resources.ApplyResources(this.ucMaxYGrp2, "ucMaxYGrp2");
            this.ucMaxYGrp2.Name = "ucMaxYGrp2";
            this.ucMaxYGrp2.CheckedChanged += new System.EventHandler(this.ucMaxY_CheckedChanged);
            // 
            // ucLineStyleGrp2
            // 
            this.ucLineStyleGrp2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucLineStyleGrp2, "ucLineStyleGrp2");
            this.ucLineStyleGrp2.Name = "ucLineStyleGrp2";
            // 
            // ucBtnGrp2
            // 
            appearance16.FontData.BoldAsString = resources.GetString("resource.BoldAsString3");
            this.ucBtnGrp2.Appearance = appearance16;
            resources.ApplyResources(this.ucBtnGrp2, "ucBtnGrp2");
            this.ucBtnGrp2.Name = "ucBtnGrp2";
            this.ucBtnGrp2.CheckedChanged += new System.EventHandler(this.ucBtn_CheckedChanged);
            // 
            // ultraLabel92
            // 
            resources.ApplyResources(this.ultraLabel92, "ultraLabel92");
            this.ultraLabel92.Name = "ultraLabel92";
            // 
            // nPointSizeGrp2
            // 
            resources.ApplyResources(this.nPointSizeGrp2, "nPointSizeGrp2");
            this.nPointSizeGrp2.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nPointSizeGrp2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPointSizeGrp2.Name = "nPointSizeGrp2";
            this.nPointSizeGrp2.TabStop = false;
            this.nPointSizeGrp2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ultraLabel93
            // 
            resources.ApplyResources(this.ultraLabel93, "ultraLabel93");
            this.ultraLabel93.Name = "ultraLabel93";
            // 
            // ucpColorGrp2
            // 
            this.ucpColorGrp2.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpColorGrp2, "ucpColorGrp2");
            this.ucpColorGrp2.Name = "ucpColorGrp2";
            this.ucpColorGrp2.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            this.ucpColorGrp2.ValueChanged += new System.EventHandler(this.ucpColor_ValueChanged);
            // 
            // ultraLabel94
            // 
            resources.ApplyResources(this.ultraLabel94, "ultraLabel94");
            this.ultraLabel94.Name = "ultraLabel94";
            // 
            // grp1
            // 
            this.grp1.Controls.Add(this.ucPointStyleGrp1);
            this.grp1.Controls.Add(this.unMaxYGrp1);
            this.grp1.Controls.Add(this.ucMaxYGrp1);
            this.grp1.Controls.Add(this.ucLineStyleGrp1);
            this.grp1.Controls.Add(this.ucBtnGrp1);
            this.grp1.Controls.Add(this.ultraLabel95);
            this.grp1.Controls.Add(this.nPointSizeGrp1);
            this.grp1.Controls.Add(this.ultraLabel96);
            this.grp1.Controls.Add(this.ucpColorGrp1);
            this.grp1.Controls.Add(this.ultraLabel97);
            this.grp1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.grp1, "grp1");
            this.grp1.Name = "grp1";
            this.grp1.TabStop = false;
            // 
            // ucPointStyleGrp1
            // 
            this.ucPointStyleGrp1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucPointStyleGrp1, "ucPointStyleGrp1");
            this.ucPointStyleGrp1.Name = "ucPointStyleGrp1";
            // 
            // unMaxYGrp1
            // 
            resources.ApplyResources(this.unMaxYGrp1, "unMaxYGrp1");
            this.unMaxYGrp1.MinValue = 0;
            this.unMaxYGrp1.Name = "unMaxYGrp1";
            this.unMaxYGrp1.PromptChar = ' ';
            this.unMaxYGrp1.ValueChanged += new System.EventHandler(this.unMaxY_ValueChanged);
            // 
            // ucMaxYGrp1
            // 
            resources.ApplyResources(this.ucMaxYGrp1, "ucMaxYGrp1");
            this.ucMaxYGrp1.Name = "ucMaxYGrp1";
            this.ucMaxYGrp1.CheckedChanged += new System.EventHandler(this.ucMaxY_CheckedChanged);
            // 
            // ucLineStyleGrp1
            // 
            this.ucLineStyleGrp1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucLineStyleGrp1, "ucLineStyleGrp1");
            this.ucLineStyleGrp1.Name = "ucLineStyleGrp1";
            // 
            // ucBtnGrp1
            // 
            appearance17.FontData.BoldAsString = resources.GetString("resource.BoldAsString4");
            this.ucBtnGrp1.Appearance = appearance17;
            resources.ApplyResources(this.ucBtnGrp1, "ucBtnGrp1");
            this.ucBtnGrp1.Name = "ucBtnGrp1";
            this.ucBtnGrp1.CheckedChanged += new System.EventHandler(this.ucBtn_CheckedChanged);
            // 
            // ultraLabel95
            // 
            resources.ApplyResources(this.ultraLabel95, "ultraLabel95");
            this.ultraLabel95.Name = "ultraLabel95";
            // 
            // nPointSizeGrp1
            // 
            resources.ApplyResources(this.nPointSizeGrp1, "nPointSizeGrp1");
            this.nPointSizeGrp1.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nPointSizeGrp1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPointSizeGrp1.Name = "nPointSizeGrp1";
            this.nPointSizeGrp1.TabStop = false;
            this.nPointSizeGrp1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ultraLabel96
            // 
            resources.ApplyResources(this.ultraLabel96, "ultraLabel96");
            this.ultraLabel96.Name = "ultraLabel96";
            // 
            // ucpColorGrp1
            // 
            this.ucpColorGrp1.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpColorGrp1, "ucpColorGrp1");
            this.ucpColorGrp1.Name = "ucpColorGrp1";
            this.ucpColorGrp1.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            this.ucpColorGrp1.ValueChanged += new System.EventHandler(this.ucpColor_ValueChanged);
            // 
            // ultraLabel97
            // 
            resources.ApplyResources(this.ultraLabel97, "ultraLabel97");
            this.ultraLabel97.Name = "ultraLabel97";
            // 
            // tabPageAll
            // 
            this.tabPageAll.Controls.Add(this.ultraPanelAll);
            resources.ApplyResources(this.tabPageAll, "tabPageAll");
            this.tabPageAll.Name = "tabPageAll";
            this.tabPageAll.UseVisualStyleBackColor = true;
            // 
            // ultraPanelAll.ClientArea
            // 
            this.ultraPanelAll.ClientArea.Controls.Add(this.groupBox1);
            this.ultraPanelAll.ClientArea.Controls.Add(this.ucShowAlarm);
            this.ultraPanelAll.ClientArea.Controls.Add(this.ucShowEvents);
            resources.ApplyResources(this.ultraPanelAll, "ultraPanelAll");
            this.ultraPanelAll.Name = "ultraPanelAll";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucXLineStyle);
            this.groupBox1.Controls.Add(this.ucXMinorGrid);
            this.groupBox1.Controls.Add(this.ucXMajorGrid);
            this.groupBox1.Controls.Add(this.ultraLabel3);
            this.groupBox1.Controls.Add(this.nXThikness);
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.ucpXLineColor);
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ucXLineStyle
            // 
            this.ucXLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem1, "valueListItem16");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem2, "valueListItem17");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem3, "valueListItem18");
            valueListItem3.ForceApplyResources = "";
            this.ucXLineStyle.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            resources.ApplyResources(this.ucXLineStyle, "ucXLineStyle");
            this.ucXLineStyle.Name = "ucXLineStyle";
            this.ucXLineStyle.TabStop = false;
            // 
            // ucXMinorGrid
            // 
            resources.ApplyResources(this.ucXMinorGrid, "ucXMinorGrid");
            this.ucXMinorGrid.Name = "ucXMinorGrid";
            // 
            // ucXMajorGrid
            // 
            resources.ApplyResources(this.ucXMajorGrid, "ucXMajorGrid");
            this.ucXMajorGrid.Name = "ucXMajorGrid";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // nXThikness
            // 
            resources.ApplyResources(this.nXThikness, "nXThikness");
            this.nXThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nXThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nXThikness.Name = "nXThikness";
            this.nXThikness.TabStop = false;
            this.nXThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ucpXLineColor
            // 
            this.ucpXLineColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpXLineColor, "ucpXLineColor");
            this.ucpXLineColor.Name = "ucpXLineColor";
            this.ucpXLineColor.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ucShowAlarm
            // 
            resources.ApplyResources(this.ucShowAlarm, "ucShowAlarm");
            this.ucShowAlarm.Name = "ucShowAlarm";
            // 
            // ucShowEvents
            // 
            resources.ApplyResources(this.ucShowEvents, "ucShowEvents");
            this.ucShowEvents.Name = "ucShowEvents";
            // 
            // ultraPanelTop.ClientArea
            // 
            this.ultraPanelTop.ClientArea.Controls.Add(this.chkStaticTrendLabelUnderline);
            this.ultraPanelTop.ClientArea.Controls.Add(this.chkStaticTrendLabelItalic);
            this.ultraPanelTop.ClientArea.Controls.Add(this.chkStaticTrendLabelBold);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ultraLabel130);
            this.ultraPanelTop.ClientArea.Controls.Add(this.cbStaticTrendLabelFont);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ulDeskForeground);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ucpDeskForeground);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ulGraphForeground);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ucpGraphForeground);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ulGraphBackground);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ucpGraphBackground);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ucpEventColor);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ultraLabel23);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ulDeskBackground);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ucpDeskBackground);
            this.ultraPanelTop.ClientArea.Controls.Add(this.uceSensorGroup);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ultraLabel54);
            resources.ApplyResources(this.ultraPanelTop, "ultraPanelTop");
            this.ultraPanelTop.Name = "ultraPanelTop";
            // 
            // chkStaticTrendLabelUnderline
            // 
            resources.ApplyResources(this.chkStaticTrendLabelUnderline, "chkStaticTrendLabelUnderline");
            this.chkStaticTrendLabelUnderline.Name = "chkStaticTrendLabelUnderline";
            this.chkStaticTrendLabelUnderline.UseVisualStyleBackColor = true;
            // 
            // chkStaticTrendLabelItalic
            // 
            resources.ApplyResources(this.chkStaticTrendLabelItalic, "chkStaticTrendLabelItalic");
            this.chkStaticTrendLabelItalic.Name = "chkStaticTrendLabelItalic";
            this.chkStaticTrendLabelItalic.UseVisualStyleBackColor = true;
            // 
            // chkStaticTrendLabelBold
            // 
            resources.ApplyResources(this.chkStaticTrendLabelBold, "chkStaticTrendLabelBold");
            this.chkStaticTrendLabelBold.Name = "chkStaticTrendLabelBold";
            this.chkStaticTrendLabelBold.UseVisualStyleBackColor = true;
            // 
            // ultraLabel130
            // 
            resources.ApplyResources(this.ultraLabel130, "ultraLabel130");
            this.ultraLabel130.Name = "ultraLabel130";
            // 
            // cbStaticTrendLabelFont
            // 
            this.cbStaticTrendLabelFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbStaticTrendLabelFont, "cbStaticTrendLabelFont");
            this.cbStaticTrendLabelFont.Name = "cbStaticTrendLabelFont";
            // 
            // ulDeskForeground
            // 
            resources.ApplyResources(this.ulDeskForeground, "ulDeskForeground");
            this.ulDeskForeground.Name = "ulDeskForeground";
            // 
            // ucpDeskForeground
            // 
            this.ucpDeskForeground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpDeskForeground, "ucpDeskForeground");
            this.ucpDeskForeground.Name = "ucpDeskForeground";
            this.ucpDeskForeground.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ulGraphForeground
            // 
            resources.ApplyResources(this.ulGraphForeground, "ulGraphForeground");
            this.ulGraphForeground.Name = "ulGraphForeground";
            // 
            // ucpGraphForeground
            // 
            this.ucpGraphForeground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpGraphForeground, "ucpGraphForeground");
            this.ucpGraphForeground.Name = "ucpGraphForeground";
            this.ucpGraphForeground.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ulGraphBackground
            // 
            resources.ApplyResources(this.ulGraphBackground, "ulGraphBackground");
            this.ulGraphBackground.Name = "ulGraphBackground";
            // 
            // ucpGraphBackground
            // 
            this.ucpGraphBackground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpGraphBackground, "ucpGraphBackground");
            this.ucpGraphBackground.Name = "ucpGraphBackground";
            this.ucpGraphBackground.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ucpEventColor
            // 
            this.ucpEventColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpEventColor, "ucpEventColor");
            this.ucpEventColor.Name = "ucpEventColor";
            this.ucpEventColor.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ultraLabel23
            // 
            resources.ApplyResources(this.ultraLabel23, "ultraLabel23");
            this.ultraLabel23.Name = "ultraLabel23";
            // 
            // ulDeskBackground
            // 
            resources.ApplyResources(this.ulDeskBackground, "ulDeskBackground");
            this.ulDeskBackground.Name = "ulDeskBackground";
            // 
            // ucpDeskBackground
            // 
            this.ucpDeskBackground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpDeskBackground, "ucpDeskBackground");
            this.ucpDeskBackground.Name = "ucpDeskBackground";
            this.ucpDeskBackground.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // uceSensorGroup
            // 
            this.uceSensorGroup.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.uceSensorGroup, "uceSensorGroup");
            this.uceSensorGroup.Name = "uceSensorGroup";
            this.uceSensorGroup.SelectionChanged += new System.EventHandler(this.uceSensorGroup_SelectionChanged);
            // 
            // ultraLabel54
            // 
            resources.ApplyResources(this.ultraLabel54, "ultraLabel54");
            this.ultraLabel54.Name = "ultraLabel54";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.GraphDomainTab);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanelDomainTop);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // GraphDomainTab
            // 
            resources.ApplyResources(this.GraphDomainTab, "GraphDomainTab");
            this.GraphDomainTab.Controls.Add(this.TimeDomainTab);
            this.GraphDomainTab.Controls.Add(this.FrequecencyDomainTab);
            this.GraphDomainTab.Controls.Add(this.InitialBaseLineTab);
            this.GraphDomainTab.Name = "GraphDomainTab";
            this.GraphDomainTab.SelectedIndex = 0;
            this.GraphDomainTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // TimeDomainTab
            // 
            this.TimeDomainTab.Controls.Add(this.ultraPanelTimeDomain);
            resources.ApplyResources(this.TimeDomainTab, "TimeDomainTab");
            this.TimeDomainTab.Name = "TimeDomainTab";
            this.TimeDomainTab.UseVisualStyleBackColor = true;
            // 
            // ultraPanelTimeDomain
            // 
            this.ultraPanelTimeDomain.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // ultraPanelTimeDomain.ClientArea
            // 
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ucTimeDomainPointStyle);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ucTimeDomainLineStyle);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel145);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.nTimeDomainPointThikness);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel146);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.unTimeDomainY);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.chkTimeDomainLabelUnderline);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ucTimeDomainY);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel116);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.chkTimeDomainLabelItalic);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ucpTimeDomainDeskForeground);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.chkTimeDomainLabelBold);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.chkTimeDomainMainTitleUnderline);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel117);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.chkTimeDomainMainTitleItalic);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ucpTimeDomainGraphForeground);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.chkTimeDomainMainTitleBold);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel127);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel118);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.cbTimeDomainLabelFont);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel126);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ucpTimeDomainDeskBackground);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.cbTimeDomainMainTitleFont);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ucpTimeDomainGraphBackground);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel120);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ucpTimeDomainCurveColor);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel119);
            resources.ApplyResources(this.ultraPanelTimeDomain, "ultraPanelTimeDomain");
            this.ultraPanelTimeDomain.Name = "ultraPanelTimeDomain";
            // 
            // ucTimeDomainPointStyle
            // 
            this.ucTimeDomainPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucTimeDomainPointStyle, "ucTimeDomainPointStyle");
            this.ucTimeDomainPointStyle.Name = "ucTimeDomainPointStyle";
            this.ucTimeDomainPointStyle.TabStop = false;
            // 
            // ucTimeDomainLineStyle
            // 
            this.ucTimeDomainLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucTimeDomainLineStyle, "ucTimeDomainLineStyle");
            this.ucTimeDomainLineStyle.Name = "ucTimeDomainLineStyle";
            this.ucTimeDomainLineStyle.TabStop = false;
            // 
            // ultraLabel145
            // 
            resources.ApplyResources(this.ultraLabel145, "ultraLabel145");
            this.ultraLabel145.Name = "ultraLabel145";
            // 
            // nTimeDomainPointThikness
            // 
            resources.ApplyResources(this.nTimeDomainPointThikness, "nTimeDomainPointThikness");
            this.nTimeDomainPointThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nTimeDomainPointThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nTimeDomainPointThikness.Name = "nTimeDomainPointThikness";
            this.nTimeDomainPointThikness.TabStop = false;
            this.nTimeDomainPointThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ultraLabel146
            // 
            resources.ApplyResources(this.ultraLabel146, "ultraLabel146");
            this.ultraLabel146.Name = "ultraLabel146";
            // 
            // unTimeDomainY
            // 
            resources.ApplyResources(this.unTimeDomainY, "unTimeDomainY");
            this.unTimeDomainY.MinValue = 0;
            this.unTimeDomainY.Name = "unTimeDomainY";
            this.unTimeDomainY.PromptChar = ' ';
            // 
            // chkTimeDomainLabelUnderline
            // 
            resources.ApplyResources(this.chkTimeDomainLabelUnderline, "chkTimeDomainLabelUnderline");
            this.chkTimeDomainLabelUnderline.Name = "chkTimeDomainLabelUnderline";
            this.chkTimeDomainLabelUnderline.UseVisualStyleBackColor = true;
            // 
            // ucTimeDomainY
            // 
            resources.ApplyResources(this.ucTimeDomainY, "ucTimeDomainY");
            this.ucTimeDomainY.Name = "ucTimeDomainY";
            this.ucTimeDomainY.TabStop = false;
            // 
            // ultraLabel116
            // 
            resources.ApplyResources(this.ultraLabel116, "ultraLabel116");
            this.ultraLabel116.Name = "ultraLabel116";
            // 
            // chkTimeDomainLabelItalic
            // 
            resources.ApplyResources(this.chkTimeDomainLabelItalic, "chkTimeDomainLabelItalic");
            this.chkTimeDomainLabelItalic.Name = "chkTimeDomainLabelItalic";
            this.chkTimeDomainLabelItalic.UseVisualStyleBackColor = true;
            // 
            // ucpTimeDomainDeskForeground
            // 
            this.ucpTimeDomainDeskForeground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpTimeDomainDeskForeground, "ucpTimeDomainDeskForeground");
            this.ucpTimeDomainDeskForeground.Name = "ucpTimeDomainDeskForeground";
            this.ucpTimeDomainDeskForeground.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // chkTimeDomainLabelBold
            // 
            resources.ApplyResources(this.chkTimeDomainLabelBold, "chkTimeDomainLabelBold");
            this.chkTimeDomainLabelBold.Name = "chkTimeDomainLabelBold";
            this.chkTimeDomainLabelBold.UseVisualStyleBackColor = true;
            // 
            // chkTimeDomainMainTitleUnderline
            // 
            resources.ApplyResources(this.chkTimeDomainMainTitleUnderline, "chkTimeDomainMainTitleUnderline");
            this.chkTimeDomainMainTitleUnderline.Name = "chkTimeDomainMainTitleUnderline";
            this.chkTimeDomainMainTitleUnderline.UseVisualStyleBackColor = true;
            // 
            // ultraLabel117
            // 
            resources.ApplyResources(this.ultraLabel117, "ultraLabel117");
            this.ultraLabel117.Name = "ultraLabel117";
            // 
            // chkTimeDomainMainTitleItalic
            // 
            resources.ApplyResources(this.chkTimeDomainMainTitleItalic, "chkTimeDomainMainTitleItalic");
            this.chkTimeDomainMainTitleItalic.Name = "chkTimeDomainMainTitleItalic";
            this.chkTimeDomainMainTitleItalic.UseVisualStyleBackColor = true;
            // 
            // ucpTimeDomainGraphForeground
            // 
            this.ucpTimeDomainGraphForeground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpTimeDomainGraphForeground, "ucpTimeDomainGraphForeground");
            this.ucpTimeDomainGraphForeground.Name = "ucpTimeDomainGraphForeground";
            this.ucpTimeDomainGraphForeground.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // chkTimeDomainMainTitleBold
            // 
            resources.ApplyResources(this.chkTimeDomainMainTitleBold, "chkTimeDomainMainTitleBold");
            this.chkTimeDomainMainTitleBold.Name = "chkTimeDomainMainTitleBold";
            this.chkTimeDomainMainTitleBold.UseVisualStyleBackColor = true;
            // 
            // ultraLabel127
            // 
            resources.ApplyResources(this.ultraLabel127, "ultraLabel127");
            this.ultraLabel127.Name = "ultraLabel127";
            // 
            // ultraLabel118
            // 
            resources.ApplyResources(this.ultraLabel118, "ultraLabel118");
            this.ultraLabel118.Name = "ultraLabel118";
            // 
            // cbTimeDomainLabelFont
            // 
            this.cbTimeDomainLabelFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbTimeDomainLabelFont, "cbTimeDomainLabelFont");
            this.cbTimeDomainLabelFont.Name = "cbTimeDomainLabelFont";
            // 
            // ultraLabel126
            // 
            resources.ApplyResources(this.ultraLabel126, "ultraLabel126");
            this.ultraLabel126.Name = "ultraLabel126";
            // 
            // ucpTimeDomainDeskBackground
            // 
            this.ucpTimeDomainDeskBackground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpTimeDomainDeskBackground, "ucpTimeDomainDeskBackground");
            this.ucpTimeDomainDeskBackground.Name = "ucpTimeDomainDeskBackground";
            this.ucpTimeDomainDeskBackground.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // cbTimeDomainMainTitleFont
            // 
            this.cbTimeDomainMainTitleFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbTimeDomainMainTitleFont, "cbTimeDomainMainTitleFont");
            this.cbTimeDomainMainTitleFont.Name = "cbTimeDomainMainTitleFont";
            // 
            // ucpTimeDomainGraphBackground
            // 
            this.ucpTimeDomainGraphBackground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpTimeDomainGraphBackground, "ucpTimeDomainGraphBackground");
            this.ucpTimeDomainGraphBackground.Name = "ucpTimeDomainGraphBackground";
            this.ucpTimeDomainGraphBackground.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ultraLabel120
            // 
            resources.ApplyResources(this.ultraLabel120, "ultraLabel120");
            this.ultraLabel120.Name = "ultraLabel120";
            // 
            // ucpTimeDomainCurveColor
            // 
            this.ucpTimeDomainCurveColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpTimeDomainCurveColor, "ucpTimeDomainCurveColor");
            this.ucpTimeDomainCurveColor.Name = "ucpTimeDomainCurveColor";
            this.ucpTimeDomainCurveColor.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ultraLabel119
            // 
            resources.ApplyResources(this.ultraLabel119, "ultraLabel119");
            this.ultraLabel119.Name = "ultraLabel119";
            // 
            // FrequecencyDomainTab
            // 
            this.FrequecencyDomainTab.Controls.Add(this.ultraPanelFreqDomain);
            resources.ApplyResources(this.FrequecencyDomainTab, "FrequecencyDomainTab");
            this.FrequecencyDomainTab.Name = "FrequecencyDomainTab";
            this.FrequecencyDomainTab.UseVisualStyleBackColor = true;
            // 
            // ultraPanelFreqDomain.ClientArea
            // 
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ucFreqDomainPointStyle);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ucFreqDomainLineStyle);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel143);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.nFreqDomainPointThikness);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel144);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.unFreqDomainY);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.chkFreqDomainLabelUnderline);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ucFreqDomainY);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel121);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.chkFreqDomainLabelItalic);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.chkFreqDomainLabelBold);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ucpFreqDomainDeskForeground);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.chkFreqDomainMainTitleUnderline);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.chkFreqDomainMainTitleItalic);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel122);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.chkFreqDomainMainTitleBold);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ucpFreqDomainGraphForeground);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel128);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel125);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.cbFreqDomainLabelFont);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel123);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel129);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.cbFreqDomainMainTitleFont);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ucpFreqDomainDeskBackground);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ucpFreqDomainGraphBackground);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel124);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ucpFreqDomainCurveColor);
            resources.ApplyResources(this.ultraPanelFreqDomain, "ultraPanelFreqDomain");
            this.ultraPanelFreqDomain.Name = "ultraPanelFreqDomain";
            // 
            // ucFreqDomainPointStyle
            // 
            this.ucFreqDomainPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucFreqDomainPointStyle, "ucFreqDomainPointStyle");
            this.ucFreqDomainPointStyle.Name = "ucFreqDomainPointStyle";
            this.ucFreqDomainPointStyle.TabStop = false;
            // 
            // ucFreqDomainLineStyle
            // 
            this.ucFreqDomainLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucFreqDomainLineStyle, "ucFreqDomainLineStyle");
            this.ucFreqDomainLineStyle.Name = "ucFreqDomainLineStyle";
            this.ucFreqDomainLineStyle.TabStop = false;
            // 
            // ultraLabel143
            // 
            resources.ApplyResources(this.ultraLabel143, "ultraLabel143");
            this.ultraLabel143.Name = "ultraLabel143";
            // 
            // nFreqDomainPointThikness
            // 
            resources.ApplyResources(this.nFreqDomainPointThikness, "nFreqDomainPointThikness");
            this.nFreqDomainPointThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nFreqDomainPointThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nFreqDomainPointThikness.Name = "nFreqDomainPointThikness";
            this.nFreqDomainPointThikness.TabStop = false;
            this.nFreqDomainPointThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ultraLabel144
            // 
            resources.ApplyResources(this.ultraLabel144, "ultraLabel144");
            this.ultraLabel144.Name = "ultraLabel144";
            // 
            // unFreqDomainY
            // 
            resources.ApplyResources(this.unFreqDomainY, "unFreqDomainY");
            this.unFreqDomainY.MinValue = 0;
            this.unFreqDomainY.Name = "unFreqDomainY";
            this.unFreqDomainY.PromptChar = ' ';
            // 
            // chkFreqDomainLabelUnderline
            // 
            resources.ApplyResources(this.chkFreqDomainLabelUnderline, "chkFreqDomainLabelUnderline");
            this.chkFreqDomainLabelUnderline.Name = "chkFreqDomainLabelUnderline";
            this.chkFreqDomainLabelUnderline.UseVisualStyleBackColor = true;
            // 
            // ucFreqDomainY
            // 
            resources.ApplyResources(this.ucFreqDomainY, "ucFreqDomainY");
            this.ucFreqDomainY.Name = "ucFreqDomainY";
            // 
            // ultraLabel121
            // 
            resources.ApplyResources(this.ultraLabel121, "ultraLabel121");
            this.ultraLabel121.Name = "ultraLabel121";
            // 
            // chkFreqDomainLabelItalic
            // 
            resources.ApplyResources(this.chkFreqDomainLabelItalic, "chkFreqDomainLabelItalic");
            this.chkFreqDomainLabelItalic.Name = "chkFreqDomainLabelItalic";
            this.chkFreqDomainLabelItalic.UseVisualStyleBackColor = true;
            // 
            // chkFreqDomainLabelBold
            // 
            resources.ApplyResources(this.chkFreqDomainLabelBold, "chkFreqDomainLabelBold");
            this.chkFreqDomainLabelBold.Name = "chkFreqDomainLabelBold";
            this.chkFreqDomainLabelBold.UseVisualStyleBackColor = true;
            // 
            // ucpFreqDomainDeskForeground
            // 
            this.ucpFreqDomainDeskForeground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpFreqDomainDeskForeground, "ucpFreqDomainDeskForeground");
            this.ucpFreqDomainDeskForeground.Name = "ucpFreqDomainDeskForeground";
            this.ucpFreqDomainDeskForeground.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // chkFreqDomainMainTitleUnderline
            // 
            resources.ApplyResources(this.chkFreqDomainMainTitleUnderline, "chkFreqDomainMainTitleUnderline");
            this.chkFreqDomainMainTitleUnderline.Name = "chkFreqDomainMainTitleUnderline";
            this.chkFreqDomainMainTitleUnderline.UseVisualStyleBackColor = true;
            // 
            // chkFreqDomainMainTitleItalic
            // 
            resources.ApplyResources(this.chkFreqDomainMainTitleItalic, "chkFreqDomainMainTitleItalic");
            this.chkFreqDomainMainTitleItalic.Name = "chkFreqDomainMainTitleItalic";
            this.chkFreqDomainMainTitleItalic.UseVisualStyleBackColor = true;
            // 
            // ultraLabel122
            // 
            resources.ApplyResources(this.ultraLabel122, "ultraLabel122");
            this.ultraLabel122.Name = "ultraLabel122";
            // 
            // chkFreqDomainMainTitleBold
            // 
            resources.ApplyResources(this.chkFreqDomainMainTitleBold, "chkFreqDomainMainTitleBold");
            this.chkFreqDomainMainTitleBold.Name = "chkFreqDomainMainTitleBold";
            this.chkFreqDomainMainTitleBold.UseVisualStyleBackColor = true;
            // 
            // ucpFreqDomainGraphForeground
            // 
            this.ucpFreqDomainGraphForeground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpFreqDomainGraphForeground, "ucpFreqDomainGraphForeground");
            this.ucpFreqDomainGraphForeground.Name = "ucpFreqDomainGraphForeground";
            this.ucpFreqDomainGraphForeground.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ultraLabel128
            // 
            resources.ApplyResources(this.ultraLabel128, "ultraLabel128");
            this.ultraLabel128.Name = "ultraLabel128";
            // 
            // ultraLabel125
            // 
            resources.ApplyResources(this.ultraLabel125, "ultraLabel125");
            this.ultraLabel125.Name = "ultraLabel125";
            // 
            // cbFreqDomainLabelFont
            // 
            this.cbFreqDomainLabelFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbFreqDomainLabelFont, "cbFreqDomainLabelFont");
            this.cbFreqDomainLabelFont.Name = "cbFreqDomainLabelFont";
            // 
            // ultraLabel123
            // 
            resources.ApplyResources(this.ultraLabel123, "ultraLabel123");
            this.ultraLabel123.Name = "ultraLabel123";
            // 
            // ultraLabel129
            // 
            resources.ApplyResources(this.ultraLabel129, "ultraLabel129");
            this.ultraLabel129.Name = "ultraLabel129";
            // 
            // cbFreqDomainMainTitleFont
            // 
            this.cbFreqDomainMainTitleFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbFreqDomainMainTitleFont, "cbFreqDomainMainTitleFont");
            this.cbFreqDomainMainTitleFont.Name = "cbFreqDomainMainTitleFont";
            // 
            // ucpFreqDomainDeskBackground
            // 
            this.ucpFreqDomainDeskBackground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpFreqDomainDeskBackground, "ucpFreqDomainDeskBackground");
            this.ucpFreqDomainDeskBackground.Name = "ucpFreqDomainDeskBackground";
            this.ucpFreqDomainDeskBackground.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ucpFreqDomainGraphBackground
            // 
            this.ucpFreqDomainGraphBackground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpFreqDomainGraphBackground, "ucpFreqDomainGraphBackground");
            this.ucpFreqDomainGraphBackground.Name = "ucpFreqDomainGraphBackground";
            this.ucpFreqDomainGraphBackground.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ultraLabel124
            // 
            resources.ApplyResources(this.ultraLabel124, "ultraLabel124");
            this.ultraLabel124.Name = "ultraLabel124";
            // 
            // ucpFreqDomainCurveColor
            // 
            this.ucpFreqDomainCurveColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpFreqDomainCurveColor, "ucpFreqDomainCurveColor");
            this.ucpFreqDomainCurveColor.Name = "ucpFreqDomainCurveColor";
            this.ucpFreqDomainCurveColor.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // InitialBaseLineTab
            // 
            this.InitialBaseLineTab.Controls.Add(this.ultraPanelInitialBaseLine);
            resources.ApplyResources(this.InitialBaseLineTab, "InitialBaseLineTab");
            this.InitialBaseLineTab.Name = "InitialBaseLineTab";
            this.InitialBaseLineTab.UseVisualStyleBackColor = true;
            // 
            // ultraPanelInitialBaseLine.ClientArea
            // 
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucBasePointStyle);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucInitialPointStyle);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucBaseLineStyle);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel149);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.nBasePointThikness);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel150);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucInitialLineStyle);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel147);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.nInitialPointThikness);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel148);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucpBaseLineColor);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel139);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.unInitialBaseLineY);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.chkInitialBaseLineLabelUnderline);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucInitialBaseLineY);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel132);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.chkInitialBaseLineLabelItalic);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucpInitialBaseLineDeskForeground);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.chkInitialBaseLineLabelBold);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.checkBox4);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel133);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.checkBox5);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucpInitialBaseLineGraphForeground);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.checkBox6);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel134);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel135);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.cbInitialBaseLineLabelFont);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel136);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucpInitialBaseLineDeskBackground);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.comboBox2);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucpInitialBaseLineGraphBackground);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel137);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucpInitialLineColor);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel138);
            resources.ApplyResources(this.ultraPanelInitialBaseLine, "ultraPanelInitialBaseLine");
            this.ultraPanelInitialBaseLine.Name = "ultraPanelInitialBaseLine";
            // 
            // ucBasePointStyle
            // 
            this.ucBasePointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucBasePointStyle, "ucBasePointStyle");
            this.ucBasePointStyle.Name = "ucBasePointStyle";
            this.ucBasePointStyle.TabStop = false;
            // 
            // ucInitialPointStyle
            // 
            this.ucInitialPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucInitialPointStyle, "ucInitialPointStyle");
            this.ucInitialPointStyle.Name = "ucInitialPointStyle";
            this.ucInitialPointStyle.TabStop = false;
            // 
            // ucBaseLineStyle
            // 
            this.ucBaseLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucBaseLineStyle, "ucBaseLineStyle");
            this.ucBaseLineStyle.Name = "ucBaseLineStyle";
            this.ucBaseLineStyle.TabStop = false;
            // 
            // ultraLabel149
            // 
            resources.ApplyResources(this.ultraLabel149, "ultraLabel149");
            this.ultraLabel149.Name = "ultraLabel149";
            // 
            // nBasePointThikness
            // 
            resources.ApplyResources(this.nBasePointThikness, "nBasePointThikness");
            this.nBasePointThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nBasePointThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nBasePointThikness.Name = "nBasePointThikness";
            this.nBasePointThikness.TabStop = false;
            this.nBasePointThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ultraLabel150
            // 
            resources.ApplyResources(this.ultraLabel150, "ultraLabel150");
            this.ultraLabel150.Name = "ultraLabel150";
            // 
            // ucInitialLineStyle
            // 
            this.ucInitialLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucInitialLineStyle, "ucInitialLineStyle");
            this.ucInitialLineStyle.Name = "ucInitialLineStyle";
            this.ucInitialLineStyle.TabStop = false;
            // 
            // ultraLabel147
            // 
            resources.ApplyResources(this.ultraLabel147, "ultraLabel147");
            this.ultraLabel147.Name = "ultraLabel147";
            // 
            // nInitialPointThikness
            // 
            resources.ApplyResources(this.nInitialPointThikness, "nInitialPointThikness");
            this.nInitialPointThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nInitialPointThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nInitialPointThikness.Name = "nInitialPointThikness";
            this.nInitialPointThikness.TabStop = false;
            this.nInitialPointThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ultraLabel148
            // 
            resources.ApplyResources(this.ultraLabel148, "ultraLabel148");
            this.ultraLabel148.Name = "ultraLabel148";
            // 
            // ucpBaseLineColor
            // 
            this.ucpBaseLineColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpBaseLineColor, "ucpBaseLineColor");
            this.ucpBaseLineColor.Name = "ucpBaseLineColor";
            this.ucpBaseLineColor.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ultraLabel139
            // 
            resources.ApplyResources(this.ultraLabel139, "ultraLabel139");
            this.ultraLabel139.Name = "ultraLabel139";
            // 
            // unInitialBaseLineY
            // 
            resources.ApplyResources(this.unInitialBaseLineY, "unInitialBaseLineY");
            this.unInitialBaseLineY.MinValue = 0;
            this.unInitialBaseLineY.Name = "unInitialBaseLineY";
            this.unInitialBaseLineY.PromptChar = ' ';
            // 
            // chkInitialBaseLineLabelUnderline
            // 
            resources.ApplyResources(this.chkInitialBaseLineLabelUnderline, "chkInitialBaseLineLabelUnderline");
            this.chkInitialBaseLineLabelUnderline.Name = "chkInitialBaseLineLabelUnderline";
            this.chkInitialBaseLineLabelUnderline.UseVisualStyleBackColor = true;
            // 
            // ucInitialBaseLineY
            // 
            resources.ApplyResources(this.ucInitialBaseLineY, "ucInitialBaseLineY");
            this.ucInitialBaseLineY.Name = "ucInitialBaseLineY";
            // 
            // ultraLabel132
            // 
            resources.ApplyResources(this.ultraLabel132, "ultraLabel132");
            this.ultraLabel132.Name = "ultraLabel132";
            // 
            // chkInitialBaseLineLabelItalic
            // 
            resources.ApplyResources(this.chkInitialBaseLineLabelItalic, "chkInitialBaseLineLabelItalic");
            this.chkInitialBaseLineLabelItalic.Name = "chkInitialBaseLineLabelItalic";
            this.chkInitialBaseLineLabelItalic.UseVisualStyleBackColor = true;
            // 
            // ucpInitialBaseLineDeskForeground
            // 
            this.ucpInitialBaseLineDeskForeground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpInitialBaseLineDeskForeground, "ucpInitialBaseLineDeskForeground");
            this.ucpInitialBaseLineDeskForeground.Name = "ucpInitialBaseLineDeskForeground";
            this.ucpInitialBaseLineDeskForeground.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // chkInitialBaseLineLabelBold
            // 
            resources.ApplyResources(this.chkInitialBaseLineLabelBold, "chkInitialBaseLineLabelBold");
            this.chkInitialBaseLineLabelBold.Name = "chkInitialBaseLineLabelBold";
            this.chkInitialBaseLineLabelBold.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // ultraLabel133
            // 
            resources.ApplyResources(this.ultraLabel133, "ultraLabel133");
            this.ultraLabel133.Name = "ultraLabel133";
            // 
            // checkBox5
            // 
            resources.ApplyResources(this.checkBox5, "checkBox5");
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // ucpInitialBaseLineGraphForeground
            // 
            this.ucpInitialBaseLineGraphForeground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpInitialBaseLineGraphForeground, "ucpInitialBaseLineGraphForeground");
            this.ucpInitialBaseLineGraphForeground.Name = "ucpInitialBaseLineGraphForeground";
            this.ucpInitialBaseLineGraphForeground.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // checkBox6
            // 
            resources.ApplyResources(this.checkBox6, "checkBox6");
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // ultraLabel134
            // 
            resources.ApplyResources(this.ultraLabel134, "ultraLabel134");
            this.ultraLabel134.Name = "ultraLabel134";
            // 
            // ultraLabel135
            // 
            resources.ApplyResources(this.ultraLabel135, "ultraLabel135");
            this.ultraLabel135.Name = "ultraLabel135";
            // 
            // cbInitialBaseLineLabelFont
            // 
            this.cbInitialBaseLineLabelFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInitialBaseLineLabelFont, "cbInitialBaseLineLabelFont");
            this.cbInitialBaseLineLabelFont.Name = "cbInitialBaseLineLabelFont";
            // 
            // ultraLabel136
            // 
            resources.ApplyResources(this.ultraLabel136, "ultraLabel136");
            this.ultraLabel136.Name = "ultraLabel136";
            // 
            // ucpInitialBaseLineDeskBackground
            // 
            this.ucpInitialBaseLineDeskBackground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpInitialBaseLineDeskBackground, "ucpInitialBaseLineDeskBackground");
            this.ucpInitialBaseLineDeskBackground.Name = "ucpInitialBaseLineDeskBackground";
            this.ucpInitialBaseLineDeskBackground.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.Name = "comboBox2";
            // 
            // ucpInitialBaseLineGraphBackground
            // 
            this.ucpInitialBaseLineGraphBackground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpInitialBaseLineGraphBackground, "ucpInitialBaseLineGraphBackground");
            this.ucpInitialBaseLineGraphBackground.Name = "ucpInitialBaseLineGraphBackground";
            this.ucpInitialBaseLineGraphBackground.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ultraLabel137
            // 
            resources.ApplyResources(this.ultraLabel137, "ultraLabel137");
            this.ultraLabel137.Name = "ultraLabel137";
            // 
            // ucpInitialLineColor
            // 
            this.ucpInitialLineColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpInitialLineColor, "ucpInitialLineColor");
            this.ucpInitialLineColor.Name = "ucpInitialLineColor";
            this.ucpInitialLineColor.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ultraLabel138
            // 
            resources.ApplyResources(this.ultraLabel138, "ultraLabel138");
            this.ultraLabel138.Name = "ultraLabel138";
            // 
            // ultraPanelDomainTop.ClientArea
            // 
            this.ultraPanelDomainTop.ClientArea.Controls.Add(this.ultraLabel131);
            this.ultraPanelDomainTop.ClientArea.Controls.Add(this.ultraOptionSetDomain);
            resources.ApplyResources(this.ultraPanelDomainTop, "ultraPanelDomainTop");
            this.ultraPanelDomainTop.Name = "ultraPanelDomainTop";
            // 
            // ultraLabel131
            // 
            resources.ApplyResources(this.ultraLabel131, "ultraLabel131");
            this.ultraLabel131.Name = "ultraLabel131";
            // 
            // ultraOptionSetDomain
            // 
            this.ultraOptionSetDomain.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionSetDomain.ItemOrigin = new System.Drawing.Point(4, 0);
            valueListItem4.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem4.DataValue = ((byte)(0));
            resources.ApplyResources(valueListItem4, "valueListItem115");
            valueListItem4.ForceApplyResources = "";
            valueListItem5.DataValue = ((byte)(1));
            resources.ApplyResources(valueListItem5, "valueListItem116");
            valueListItem5.ForceApplyResources = "";
            valueListItem6.DataValue = ((byte)(2));
            resources.ApplyResources(valueListItem6, "valueListItem117");
            valueListItem6.ForceApplyResources = "";
            this.ultraOptionSetDomain.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.ultraOptionSetDomain.ItemSpacingVertical = 12;
            resources.ApplyResources(this.ultraOptionSetDomain, "ultraOptionSetDomain");
            this.ultraOptionSetDomain.Name = "ultraOptionSetDomain";
            this.ultraOptionSetDomain.ValueChanged += new System.EventHandler(this.ultraOptionSetDomain_ValueChanged);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraPanelEportImage);
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            // 
            // ultraPanelEportImage.ClientArea
            // 
            this.ultraPanelEportImage.ClientArea.Controls.Add(this.groupBox40);
            this.ultraPanelEportImage.ClientArea.Controls.Add(this.groupBox38);
            this.ultraPanelEportImage.ClientArea.Controls.Add(this.groupBox39);
            resources.ApplyResources(this.ultraPanelEportImage, "ultraPanelEportImage");
            this.ultraPanelEportImage.Name = "ultraPanelEportImage";
            // 
            // groupBox40
            // 
            this.groupBox40.Controls.Add(this.ultraOptionExportUnit);
            this.groupBox40.Controls.Add(this.ucExportImageLargeFont);
            this.groupBox40.Controls.Add(this.unExportImageDPI);
            this.groupBox40.Controls.Add(this.ultraLabel142);
            this.groupBox40.Controls.Add(this.ultraLabel141);
            this.groupBox40.Controls.Add(this.unExportImageHeight);
            this.groupBox40.Controls.Add(this.unExportImageWidth);
            this.groupBox40.Controls.Add(this.ultraLabel140);
            resources.ApplyResources(this.groupBox40, "groupBox40");
            this.groupBox40.Name = "groupBox40";
            this.groupBox40.TabStop = false;
            // 
            // ultraOptionExportUnit
            // 
            this.ultraOptionExportUnit.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionExportUnit.CheckedIndex = 0;
            valueListItem7.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem7.DataValue = "Pixels";
            resources.ApplyResources(valueListItem7, "valueListItem124");
            valueListItem7.ForceApplyResources = "";
            valueListItem8.DataValue = "Millimeters";
            resources.ApplyResources(valueListItem8, "valueListItem125");
            valueListItem8.ForceApplyResources = "";
            valueListItem9.DataValue = "Inches";
            resources.ApplyResources(valueListItem9, "valueListItem126");
            valueListItem9.ForceApplyResources = "";
            valueListItem10.DataValue = "Points";
            resources.ApplyResources(valueListItem10, "valueListItem127");
            valueListItem10.ForceApplyResources = "";
            this.ultraOptionExportUnit.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10});
            this.ultraOptionExportUnit.ItemSpacingHorizontal = 64;
            this.ultraOptionExportUnit.ItemSpacingVertical = 4;
            resources.ApplyResources(this.ultraOptionExportUnit, "ultraOptionExportUnit");
            this.ultraOptionExportUnit.Name = "ultraOptionExportUnit";
            this.ultraOptionExportUnit.ValueChanged += new System.EventHandler(this.ExportSettings_ValueChanged);
            // 
            // ucExportImageLargeFont
            // 
            resources.ApplyResources(this.ucExportImageLargeFont, "ucExportImageLargeFont");
            this.ucExportImageLargeFont.Name = "ucExportImageLargeFont";
            this.ucExportImageLargeFont.CheckedChanged += new System.EventHandler(this.ExportSettings_ValueChanged);
            // 
            // unExportImageDPI
            // 
            resources.ApplyResources(this.unExportImageDPI, "unExportImageDPI");
            this.unExportImageDPI.MinValue = 0;
            this.unExportImageDPI.Name = "unExportImageDPI";
            this.unExportImageDPI.PromptChar = ' ';
            this.unExportImageDPI.ValueChanged += new System.EventHandler(this.ExportSettings_ValueChanged);
            // 
            // ultraLabel142
            // 
            resources.ApplyResources(this.ultraLabel142, "ultraLabel142");
            this.ultraLabel142.Name = "ultraLabel142";
            // 
            // ultraLabel141
            // 
            resources.ApplyResources(this.ultraLabel141, "ultraLabel141");
            this.ultraLabel141.Name = "ultraLabel141";
            // 
            // unExportImageHeight
            // 
            resources.ApplyResources(this.unExportImageHeight, "unExportImageHeight");
            this.unExportImageHeight.MinValue = 0;
            this.unExportImageHeight.Name = "unExportImageHeight";
            this.unExportImageHeight.PromptChar = ' ';
            this.unExportImageHeight.ValueChanged += new System.EventHandler(this.ExportSettings_ValueChanged);
            // 
            // unExportImageWidth
            // 
            resources.ApplyResources(this.unExportImageWidth, "unExportImageWidth");
            this.unExportImageWidth.MinValue = 0;
            this.unExportImageWidth.Name = "unExportImageWidth";
            this.unExportImageWidth.PromptChar = ' ';
            this.unExportImageWidth.ValueChanged += new System.EventHandler(this.ExportSettings_ValueChanged);
            // 
            // ultraLabel140
            // 
            resources.ApplyResources(this.ultraLabel140, "ultraLabel140");
            this.ultraLabel140.Name = "ultraLabel140";
            // 
            // groupBox38
            // 
            this.groupBox38.Controls.Add(this.ultraOptionExportDest);
            this.groupBox38.Controls.Add(this.ExportImageFilePath);
            this.groupBox38.Controls.Add(this.ExportImageBrowseBtn);
            resources.ApplyResources(this.groupBox38, "groupBox38");
            this.groupBox38.Name = "groupBox38";
            this.groupBox38.TabStop = false;
            // 
            // ultraOptionExportDest
            // 
            this.ultraOptionExportDest.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionExportDest.CheckedIndex = 0;
            valueListItem11.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem11.DataValue = "ClipBoard";
            resources.ApplyResources(valueListItem11, "valueListItem128");
            valueListItem11.ForceApplyResources = "";
            valueListItem12.DataValue = "File";
            resources.ApplyResources(valueListItem12, "valueListItem129");
            valueListItem12.ForceApplyResources = "";
            valueListItem13.DataValue = "Printer";
            resources.ApplyResources(valueListItem13, "valueListItem130");
            valueListItem13.ForceApplyResources = "";
            this.ultraOptionExportDest.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12,
            valueListItem13});
            this.ultraOptionExportDest.ItemSpacingHorizontal = 64;
            this.ultraOptionExportDest.ItemSpacingVertical = 4;
            resources.ApplyResources(this.ultraOptionExportDest, "ultraOptionExportDest");
            this.ultraOptionExportDest.Name = "ultraOptionExportDest";
            this.ultraOptionExportDest.ValueChanged += new System.EventHandler(this.ExportSettings_ValueChanged);
            // 
            // ExportImageFilePath
            // 
            resources.ApplyResources(this.ExportImageFilePath, "ExportImageFilePath");
            this.ExportImageFilePath.Name = "ExportImageFilePath";
            this.ExportImageFilePath.ReadOnly = true;
            // 
            // ExportImageBrowseBtn
            // 
            resources.ApplyResources(this.ExportImageBrowseBtn, "ExportImageBrowseBtn");
            this.ExportImageBrowseBtn.Name = "ExportImageBrowseBtn";
            this.ExportImageBrowseBtn.UseVisualStyleBackColor = true;
            this.ExportImageBrowseBtn.Click += new System.EventHandler(this.ExportImageBrowseBtn_Click);
            // 
            // groupBox39
            // 
            this.groupBox39.Controls.Add(this.ultraOptionExportType);
            resources.ApplyResources(this.groupBox39, "groupBox39");
            this.groupBox39.Name = "groupBox39";
            this.groupBox39.TabStop = false;
            // 
            // ultraOptionExportType
            // 
            this.ultraOptionExportType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionExportType.CheckedIndex = 4;
            this.ultraOptionExportType.ItemOrigin = new System.Drawing.Point(8, 0);
            valueListItem14.DataValue = "EMF";
            resources.ApplyResources(valueListItem14, "valueListItem118");
            valueListItem14.ForceApplyResources = "";
            valueListItem15.DataValue = "WMF";
            resources.ApplyResources(valueListItem15, "valueListItem119");
            valueListItem15.ForceApplyResources = "";
            valueListItem16.DataValue = "BMP";
            resources.ApplyResources(valueListItem16, "valueListItem120");
            valueListItem16.ForceApplyResources = "";
            valueListItem17.DataValue = "JPG";
            resources.ApplyResources(valueListItem17, "valueListItem121");
            valueListItem17.ForceApplyResources = "";
            valueListItem18.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem18.DataValue = "PNG";
            resources.ApplyResources(valueListItem18, "valueListItem122");
            valueListItem18.ForceApplyResources = "";
            valueListItem19.DataValue = "TextData";
            resources.ApplyResources(valueListItem19, "valueListItem123");
            valueListItem19.ForceApplyResources = "";
            this.ultraOptionExportType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19});
            this.ultraOptionExportType.ItemSpacingHorizontal = 22;
            this.ultraOptionExportType.ItemSpacingVertical = 4;
            resources.ApplyResources(this.ultraOptionExportType, "ultraOptionExportType");
            this.ultraOptionExportType.Name = "ultraOptionExportType";
            this.ultraOptionExportType.ValueChanged += new System.EventHandler(this.ExportSettings_ValueChanged);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.ultraPanelOverlayLubeSense);
            this.ultraTabPageControl5.Controls.Add(this.ultraPanel3);
            this.ultraTabPageControl5.Controls.Add(this.ultraPanel4);
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            // 
            // ultraPanelOverlayLubeSense
            // 
            this.ultraPanelOverlayLubeSense.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // ultraPanelOverlayLubeSense.ClientArea
            // 
            this.ultraPanelOverlayLubeSense.ClientArea.Controls.Add(this.groupBox33);
            this.ultraPanelOverlayLubeSense.ClientArea.Controls.Add(this.groupBox34);
            this.ultraPanelOverlayLubeSense.ClientArea.Controls.Add(this.groupBox35);
            this.ultraPanelOverlayLubeSense.ClientArea.Controls.Add(this.groupBox37);
            this.ultraPanelOverlayLubeSense.ClientArea.Controls.Add(this.groupBox36);
            resources.ApplyResources(this.ultraPanelOverlayLubeSense, "ultraPanelOverlayLubeSense");
            this.ultraPanelOverlayLubeSense.Name = "ultraPanelOverlayLubeSense";
            // 
            // groupBox33
            // 
            this.groupBox33.Controls.Add(this.unOverLubeSenseMaxRMSY);
            this.groupBox33.Controls.Add(this.ucOverLubeSenseMaxRMSY);
            this.groupBox33.Controls.Add(this.ucOverLubeSenseMaxRMSLineStyle);
            this.groupBox33.Controls.Add(this.ucShowOverLubeSenseMaxRMS);
            this.groupBox33.Controls.Add(this.ultraLabel101);
            this.groupBox33.Controls.Add(this.nOverLubeSenseMaxRMSThikness);
            this.groupBox33.Controls.Add(this.ultraLabel102);
            this.groupBox33.Controls.Add(this.ucpOverLubeSenseMaxRMSColor);
            this.groupBox33.Controls.Add(this.ultraLabel103);
            this.groupBox33.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox33, "groupBox33");
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.TabStop = false;
            // 
            // unOverLubeSenseMaxRMSY
            // 
            resources.ApplyResources(this.unOverLubeSenseMaxRMSY, "unOverLubeSenseMaxRMSY");
            this.unOverLubeSenseMaxRMSY.MinValue = 0;
            this.unOverLubeSenseMaxRMSY.Name = "unOverLubeSenseMaxRMSY";
            this.unOverLubeSenseMaxRMSY.PromptChar = ' ';
            // 
            // ucOverLubeSenseMaxRMSY
            // 
            resources.ApplyResources(this.ucOverLubeSenseMaxRMSY, "ucOverLubeSenseMaxRMSY");
            this.ucOverLubeSenseMaxRMSY.Name = "ucOverLubeSenseMaxRMSY";
            // 
            // ucOverLubeSenseMaxRMSLineStyle
            // 
            this.ucOverLubeSenseMaxRMSLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem20.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem20, "valueListItem7");
            valueListItem20.ForceApplyResources = "";
            valueListItem21.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem21, "valueListItem8");
            valueListItem21.ForceApplyResources = "";
            valueListItem22.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem22, "valueListItem9");
            valueListItem22.ForceApplyResources = "";
            this.ucOverLubeSenseMaxRMSLineStyle.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem20,
            valueListItem21,
            valueListItem22});
            resources.ApplyResources(this.ucOverLubeSenseMaxRMSLineStyle, "ucOverLubeSenseMaxRMSLineStyle");
            this.ucOverLubeSenseMaxRMSLineStyle.Name = "ucOverLubeSenseMaxRMSLineStyle";
            // 
            // ucShowOverLubeSenseMaxRMS
            // 
            appearance18.FontData.BoldAsString = resources.GetString("resource.BoldAsString5");
            this.ucShowOverLubeSenseMaxRMS.Appearance = appearance18;
            resources.ApplyResources(this.ucShowOverLubeSenseMaxRMS, "ucShowOverLubeSenseMaxRMS");
            this.ucShowOverLubeSenseMaxRMS.Name = "ucShowOverLubeSenseMaxRMS";
            // 
            // ultraLabel101
            // 
            resources.ApplyResources(this.ultraLabel101, "ultraLabel101");
            this.ultraLabel101.Name = "ultraLabel101";
            // 
            // nOverLubeSenseMaxRMSThikness
            // 
            resources.ApplyResources(this.nOverLubeSenseMaxRMSThikness, "nOverLubeSenseMaxRMSThikness");
            this.nOverLubeSenseMaxRMSThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nOverLubeSenseMaxRMSThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nOverLubeSenseMaxRMSThikness.Name = "nOverLubeSenseMaxRMSThikness";
            this.nOverLubeSenseMaxRMSThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ultraLabel102
            // 
            resources.ApplyResources(this.ultraLabel102, "ultraLabel102");
            this.ultraLabel102.Name = "ultraLabel102";
            // 
            // ucpOverLubeSenseMaxRMSColor
            // 
            this.ucpOverLubeSenseMaxRMSColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpOverLubeSenseMaxRMSColor, "ucpOverLubeSenseMaxRMSColor");
            this.ucpOverLubeSenseMaxRMSColor.Name = "ucpOverLubeSenseMaxRMSColor";
            this.ucpOverLubeSenseMaxRMSColor.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ultraLabel103
            // 
            resources.ApplyResources(this.ultraLabel103, "ultraLabel103");
            this.ultraLabel103.Name = "ultraLabel103";
            // 
            // groupBox34
            // 
            this.groupBox34.Controls.Add(this.unOverLubeSenseCFY);
            this.groupBox34.Controls.Add(this.ucOverLubeSenseCFY);
            this.groupBox34.Controls.Add(this.ucOverLubeSenseCrestLineStyle);
            this.groupBox34.Controls.Add(this.ucShowOverLubeSenseCrest);
            this.groupBox34.Controls.Add(this.ultraLabel104);
            this.groupBox34.Controls.Add(this.nOverLubeSenseCrestThikness);
            this.groupBox34.Controls.Add(this.ultraLabel105);
            this.groupBox34.Controls.Add(this.ucpOverLubeSenseCrestColor);
            this.groupBox34.Controls.Add(this.ultraLabel106);
            this.groupBox34.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox34, "groupBox34");
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.TabStop = false;
            // 
            // unOverLubeSenseCFY
            // 
            resources.ApplyResources(this.unOverLubeSenseCFY, "unOverLubeSenseCFY");
            this.unOverLubeSenseCFY.MinValue = 0;
            this.unOverLubeSenseCFY.Name = "unOverLubeSenseCFY";
            this.unOverLubeSenseCFY.PromptChar = ' ';
            // 
            // ucOverLubeSenseCFY
            // 
            resources.ApplyResources(this.ucOverLubeSenseCFY, "ucOverLubeSenseCFY");
            this.ucOverLubeSenseCFY.Name = "ucOverLubeSenseCFY";
            // 
            // ucOverLubeSenseCrestLineStyle
            // 
            this.ucOverLubeSenseCrestLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem23.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem23, "valueListItem1");
            valueListItem23.ForceApplyResources = "";
            valueListItem24.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem24, "valueListItem2");
            valueListItem24.ForceApplyResources = "";
            valueListItem25.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem25, "valueListItem3");
            valueListItem25.ForceApplyResources = "";
            this.ucOverLubeSenseCrestLineStyle.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem23,
            valueListItem24,
            valueListItem25});
            resources.ApplyResources(this.ucOverLubeSenseCrestLineStyle, "ucOverLubeSenseCrestLineStyle");
            this.ucOverLubeSenseCrestLineStyle.Name = "ucOverLubeSenseCrestLineStyle";
            // 
            // ucShowOverLubeSenseCrest
            // 
            appearance19.FontData.BoldAsString = resources.GetString("resource.BoldAsString6");
            this.ucShowOverLubeSenseCrest.Appearance = appearance19;
            resources.ApplyResources(this.ucShowOverLubeSenseCrest, "ucShowOverLubeSenseCrest");
            this.ucShowOverLubeSenseCrest.Name = "ucShowOverLubeSenseCrest";
            // 
            // ultraLabel104
            // 
            resources.ApplyResources(this.ultraLabel104, "ultraLabel104");
            this.ultraLabel104.Name = "ultraLabel104";
            // 
            // nOverLubeSenseCrestThikness
            // 
            resources.ApplyResources(this.nOverLubeSenseCrestThikness, "nOverLubeSenseCrestThikness");
            this.nOverLubeSenseCrestThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nOverLubeSenseCrestThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nOverLubeSenseCrestThikness.Name = "nOverLubeSenseCrestThikness";
            this.nOverLubeSenseCrestThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ultraLabel105
            // 
            resources.ApplyResources(this.ultraLabel105, "ultraLabel105");
            this.ultraLabel105.Name = "ultraLabel105";
            // 
            // ucpOverLubeSenseCrestColor
            // 
            this.ucpOverLubeSenseCrestColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpOverLubeSenseCrestColor, "ucpOverLubeSenseCrestColor");
            this.ucpOverLubeSenseCrestColor.Name = "ucpOverLubeSenseCrestColor";
            this.ucpOverLubeSenseCrestColor.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ultraLabel106
            // 
            resources.ApplyResources(this.ultraLabel106, "ultraLabel106");
            this.ultraLabel106.Name = "ultraLabel106";
            // 
            // groupBox35
            // 
            this.groupBox35.Controls.Add(this.unOverLubeSensePeakY);
            this.groupBox35.Controls.Add(this.ucOverLubeSensePeakY);
            this.groupBox35.Controls.Add(this.ucOverLubeSensePeakLineStyle);
            this.groupBox35.Controls.Add(this.ucShowOverLubeSensePeak);
            this.groupBox35.Controls.Add(this.ultraLabel107);
            this.groupBox35.Controls.Add(this.nOverLubeSensePeakThikness);
            this.groupBox35.Controls.Add(this.ultraLabel108);
            this.groupBox35.Controls.Add(this.ucpOverLubeSensePeakColor);
            this.groupBox35.Controls.Add(this.ultraLabel109);
            this.groupBox35.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox35, "groupBox35");
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.TabStop = false;
            // 
            // unOverLubeSensePeakY
            // 
            resources.ApplyResources(this.unOverLubeSensePeakY, "unOverLubeSensePeakY");
            this.unOverLubeSensePeakY.MinValue = 0;
            this.unOverLubeSensePeakY.Name = "unOverLubeSensePeakY";
            this.unOverLubeSensePeakY.PromptChar = ' ';
            // 
            // ucOverLubeSensePeakY
            // 
            resources.ApplyResources(this.ucOverLubeSensePeakY, "ucOverLubeSensePeakY");
            this.ucOverLubeSensePeakY.Name = "ucOverLubeSensePeakY";
            // 
            // ucOverLubeSensePeakLineStyle
            // 
            this.ucOverLubeSensePeakLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem26.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem26, "valueListItem55");
            valueListItem26.ForceApplyResources = "";
            valueListItem27.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem27, "valueListItem56");
            valueListItem27.ForceApplyResources = "";
            valueListItem28.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem28, "valueListItem57");
            valueListItem28.ForceApplyResources = "";
            this.ucOverLubeSensePeakLineStyle.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem26,
            valueListItem27,
            valueListItem28});
            resources.ApplyResources(this.ucOverLubeSensePeakLineStyle, "ucOverLubeSensePeakLineStyle");
            this.ucOverLubeSensePeakLineStyle.Name = "ucOverLubeSensePeakLineStyle";
            // 
            // ucShowOverLubeSensePeak
            // 
            appearance20.FontData.BoldAsString = resources.GetString("resource.BoldAsString7");
            this.ucShowOverLubeSensePeak.Appearance = appearance20;
            resources.ApplyResources(this.ucShowOverLubeSensePeak, "ucShowOverLubeSensePeak");
            this.ucShowOverLubeSensePeak.Name = "ucShowOverLubeSensePeak";
            // 
            // ultraLabel107
            // 
            resources.ApplyResources(this.ultraLabel107, "ultraLabel107");
            this.ultraLabel107.Name = "ultraLabel107";
            // 
            // nOverLubeSensePeakThikness
            // 
            resources.ApplyResources(this.nOverLubeSensePeakThikness, "nOverLubeSensePeakThikness");
            this.nOverLubeSensePeakThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nOverLubeSensePeakThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nOverLubeSensePeakThikness.Name = "nOverLubeSensePeakThikness";
            this.nOverLubeSensePeakThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ultraLabel108
            // 
            resources.ApplyResources(this.ultraLabel108, "ultraLabel108");
            this.ultraLabel108.Name = "ultraLabel108";
            // 
            // ucpOverLubeSensePeakColor
            // 
            this.ucpOverLubeSensePeakColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpOverLubeSensePeakColor, "ucpOverLubeSensePeakColor");
            this.ucpOverLubeSensePeakColor.Name = "ucpOverLubeSensePeakColor";
            this.ucpOverLubeSensePeakColor.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ultraLabel109
            // 
            resources.ApplyResources(this.ultraLabel109, "ultraLabel109");
            this.ultraLabel109.Name = "ultraLabel109";
            // 
            // groupBox37
            // 
            this.groupBox37.Controls.Add(this.unOverLubeSenseGreaseQtyY);
            this.groupBox37.Controls.Add(this.ucOverLubeSenseGreaseQtyY);
            this.groupBox37.Controls.Add(this.ucOverLubeSenseGreaseQtyLineStyle);
            this.groupBox37.Controls.Add(this.ucShowOverLubeSenseGreaseQty);
            this.groupBox37.Controls.Add(this.ultraLabel113);
            this.groupBox37.Controls.Add(this.nOverLubeSenseGreaseQtyThikness);
            this.groupBox37.Controls.Add(this.ultraLabel114);
            this.groupBox37.Controls.Add(this.ucpOverLubeSenseGreaseQtyColor);
            this.groupBox37.Controls.Add(this.ultraLabel115);
            this.groupBox37.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox37, "groupBox37");
            this.groupBox37.Name = "groupBox37";
            this.groupBox37.TabStop = false;
            // 
            // unOverLubeSenseGreaseQtyY
            // 
            resources.ApplyResources(this.unOverLubeSenseGreaseQtyY, "unOverLubeSenseGreaseQtyY");
            this.unOverLubeSenseGreaseQtyY.MinValue = 0;
            this.unOverLubeSenseGreaseQtyY.Name = "unOverLubeSenseGreaseQtyY";
            this.unOverLubeSenseGreaseQtyY.PromptChar = ' ';
            // 
            // ucOverLubeSenseGreaseQtyY
            // 
            resources.ApplyResources(this.ucOverLubeSenseGreaseQtyY, "ucOverLubeSenseGreaseQtyY");
            this.ucOverLubeSenseGreaseQtyY.Name = "ucOverLubeSenseGreaseQtyY";
            // 
            // ucOverLubeSenseGreaseQtyLineStyle
            // 
            this.ucOverLubeSenseGreaseQtyLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem29.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem29, "valueListItem10");
            valueListItem29.ForceApplyResources = "";
            valueListItem30.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem30, "valueListItem11");
            valueListItem30.ForceApplyResources = "";
            valueListItem31.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem31, "valueListItem12");
            valueListItem31.ForceApplyResources = "";
            this.ucOverLubeSenseGreaseQtyLineStyle.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem29,
            valueListItem30,
            valueListItem31});
            resources.ApplyResources(this.ucOverLubeSenseGreaseQtyLineStyle, "ucOverLubeSenseGreaseQtyLineStyle");
            this.ucOverLubeSenseGreaseQtyLineStyle.Name = "ucOverLubeSenseGreaseQtyLineStyle";
            // 
            // ucShowOverLubeSenseGreaseQty
            // 
            appearance21.FontData.BoldAsString = resources.GetString("resource.BoldAsString8");
            this.ucShowOverLubeSenseGreaseQty.Appearance = appearance21;
            resources.ApplyResources(this.ucShowOverLubeSenseGreaseQty, "ucShowOverLubeSenseGreaseQty");
            this.ucShowOverLubeSenseGreaseQty.Name = "ucShowOverLubeSenseGreaseQty";
            // 
            // ultraLabel113
            // 
            resources.ApplyResources(this.ultraLabel113, "ultraLabel113");
            this.ultraLabel113.Name = "ultraLabel113";
            // 
            // nOverLubeSenseGreaseQtyThikness
            // 
            resources.ApplyResources(this.nOverLubeSenseGreaseQtyThikness, "nOverLubeSenseGreaseQtyThikness");
            this.nOverLubeSenseGreaseQtyThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nOverLubeSenseGreaseQtyThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nOverLubeSenseGreaseQtyThikness.Name = "nOverLubeSenseGreaseQtyThikness";
            this.nOverLubeSenseGreaseQtyThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ultraLabel114
            // 
            resources.ApplyResources(this.ultraLabel114, "ultraLabel114");
            this.ultraLabel114.Name = "ultraLabel114";
            // 
            // ucpOverLubeSenseGreaseQtyColor
            // 
            this.ucpOverLubeSenseGreaseQtyColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpOverLubeSenseGreaseQtyColor, "ucpOverLubeSenseGreaseQtyColor");
            this.ucpOverLubeSenseGreaseQtyColor.Name = "ucpOverLubeSenseGreaseQtyColor";
            this.ucpOverLubeSenseGreaseQtyColor.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ultraLabel115
            // 
            resources.ApplyResources(this.ultraLabel115, "ultraLabel115");
            this.ultraLabel115.Name = "ultraLabel115";
            // 
            // groupBox36
            // 
            this.groupBox36.Controls.Add(this.unOverLubeSenseRMSY);
            this.groupBox36.Controls.Add(this.ucOverLubeSenseRMSY);
            this.groupBox36.Controls.Add(this.ucOverLubeSenseRMSLineStyle);
            this.groupBox36.Controls.Add(this.ucShowOverLubeSenseRMS);
            this.groupBox36.Controls.Add(this.ultraLabel110);
            this.groupBox36.Controls.Add(this.nOverLubeSenseRMSThikness);
            this.groupBox36.Controls.Add(this.ultraLabel111);
            this.groupBox36.Controls.Add(this.ucpOverLubeSenseRMSColor);
            this.groupBox36.Controls.Add(this.ultraLabel112);
            this.groupBox36.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox36, "groupBox36");
            this.groupBox36.Name = "groupBox36";
            this.groupBox36.TabStop = false;
            // 
            // unOverLubeSenseRMSY
            // 
            resources.ApplyResources(this.unOverLubeSenseRMSY, "unOverLubeSenseRMSY");
            this.unOverLubeSenseRMSY.MinValue = 0;
            this.unOverLubeSenseRMSY.Name = "unOverLubeSenseRMSY";
            this.unOverLubeSenseRMSY.PromptChar = ' ';
            // 
            // ucOverLubeSenseRMSY
            // 
            resources.ApplyResources(this.ucOverLubeSenseRMSY, "ucOverLubeSenseRMSY");
            this.ucOverLubeSenseRMSY.Name = "ucOverLubeSenseRMSY";
            // 
            // ucOverLubeSenseRMSLineStyle
            // 
            this.ucOverLubeSenseRMSLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem32.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem32, "valueListItem112");
            valueListItem32.ForceApplyResources = "";
            valueListItem33.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem33, "valueListItem113");
            valueListItem33.ForceApplyResources = "";
            valueListItem34.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem34, "valueListItem114");
            valueListItem34.ForceApplyResources = "";
            this.ucOverLubeSenseRMSLineStyle.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem32,
            valueListItem33,
            valueListItem34});
            resources.ApplyResources(this.ucOverLubeSenseRMSLineStyle, "ucOverLubeSenseRMSLineStyle");
            this.ucOverLubeSenseRMSLineStyle.Name = "ucOverLubeSenseRMSLineStyle";
            // 
            // ucShowOverLubeSenseRMS
            // 
            appearance22.FontData.BoldAsString = resources.GetString("resource.BoldAsString9");
            this.ucShowOverLubeSenseRMS.Appearance = appearance22;
            resources.ApplyResources(this.ucShowOverLubeSenseRMS, "ucShowOverLubeSenseRMS");
            this.ucShowOverLubeSenseRMS.Name = "ucShowOverLubeSenseRMS";
            // 
            // ultraLabel110
            // 
            resources.ApplyResources(this.ultraLabel110, "ultraLabel110");
            this.ultraLabel110.Name = "ultraLabel110";
            // 
            // nOverLubeSenseRMSThikness
            // 
            resources.ApplyResources(this.nOverLubeSenseRMSThikness, "nOverLubeSenseRMSThikness");
            this.nOverLubeSenseRMSThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nOverLubeSenseRMSThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nOverLubeSenseRMSThikness.Name = "nOverLubeSenseRMSThikness";
            this.nOverLubeSenseRMSThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ultraLabel111
            // 
            resources.ApplyResources(this.ultraLabel111, "ultraLabel111");
            this.ultraLabel111.Name = "ultraLabel111";
            // 
            // ucpOverLubeSenseRMSColor
            // 
            this.ucpOverLubeSenseRMSColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpOverLubeSenseRMSColor, "ucpOverLubeSenseRMSColor");
            this.ucpOverLubeSenseRMSColor.Name = "ucpOverLubeSenseRMSColor";
            this.ucpOverLubeSenseRMSColor.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Popup;
            // 
            // ultraLabel112
            // 
            resources.ApplyResources(this.ultraLabel112, "ultraLabel112");
            this.ultraLabel112.Name = "ultraLabel112";
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel13);
            this.ultraPanel3.ClientArea.Controls.Add(this.ucOverlayList);
            this.ultraPanel3.ClientArea.Controls.Add(this.uceOverSensorGroup);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel55);
            resources.ApplyResources(this.ultraPanel3, "ultraPanel3");
            this.ultraPanel3.Name = "ultraPanel3";
            // 
            // ultraLabel13
            // 
            resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
            this.ultraLabel13.Name = "ultraLabel13";
            // 
            // ucOverlayList
            // 
            this.ucOverlayList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem35.DataValue = "3";
            resources.ApplyResources(valueListItem35, "valueListItem4");
            valueListItem35.ForceApplyResources = "";
            valueListItem36.DataValue = "4";
            resources.ApplyResources(valueListItem36, "valueListItem5");
            valueListItem36.ForceApplyResources = "";
            valueListItem37.DataValue = "5";
            resources.ApplyResources(valueListItem37, "valueListItem6");
            valueListItem37.ForceApplyResources = "";
            this.ucOverlayList.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem35,
            valueListItem36,
            valueListItem37});
            resources.ApplyResources(this.ucOverlayList, "ucOverlayList");
            this.ucOverlayList.Name = "ucOverlayList";
            // 
            // uceOverSensorGroup
            // 
            this.uceOverSensorGroup.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.uceOverSensorGroup, "uceOverSensorGroup");
            this.uceOverSensorGroup.Name = "uceOverSensorGroup";
            // 
            // ultraLabel55
            // 
            resources.ApplyResources(this.ultraLabel55, "ultraLabel55");
            this.ultraLabel55.Name = "ultraLabel55";
            // 
            // ultraPanel4.ClientArea
            // 
            this.ultraPanel4.ClientArea.Controls.Add(this.gFullPath);
            this.ultraPanel4.ClientArea.Controls.Add(this.cmdSaveOlay);
            this.ultraPanel4.ClientArea.Controls.Add(this.ucOverShowEvents);
            this.ultraPanel4.ClientArea.Controls.Add(this.ucOverShowAlarm);
            resources.ApplyResources(this.ultraPanel4, "ultraPanel4");
            this.ultraPanel4.Name = "ultraPanel4";
            // 
            // gFullPath
            // 
            this.gFullPath.Controls.Add(this.txtFullPath);
            resources.ApplyResources(this.gFullPath, "gFullPath");
            this.gFullPath.Name = "gFullPath";
            this.gFullPath.TabStop = false;
            // 
            // txtFullPath
            // 
            this.txtFullPath.BackColor = System.Drawing.SystemColors.Control;
            this.txtFullPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtFullPath, "txtFullPath");
            this.txtFullPath.Name = "txtFullPath";
            this.txtFullPath.ReadOnly = true;
            // 
            // cmdSaveOlay
            // 
            this.cmdSaveOlay.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            resources.ApplyResources(this.cmdSaveOlay, "cmdSaveOlay");
            this.cmdSaveOlay.Name = "cmdSaveOlay";
            // 
            // ucOverShowEvents
            // 
            resources.ApplyResources(this.ucOverShowEvents, "ucOverShowEvents");
            this.ucOverShowEvents.Name = "ucOverShowEvents";
            // 
            // ucOverShowAlarm
            // 
            resources.ApplyResources(this.ucOverShowAlarm, "ucOverShowAlarm");
            this.ucOverShowAlarm.Name = "ucOverShowAlarm";
            // 
            // utabGraphOptions
            // 
            this.utabGraphOptions.Controls.Add(this.utltraTabSharedControl);
            this.utabGraphOptions.Controls.Add(this.ultraTabPageControl1);
            this.utabGraphOptions.Controls.Add(this.ultraTabPageControl2);
            this.utabGraphOptions.Controls.Add(this.ultraTabPageControl3);
            this.utabGraphOptions.Controls.Add(this.ultraTabPageControl4);
            this.utabGraphOptions.Controls.Add(this.ultraTabPageControl5);
            resources.ApplyResources(this.utabGraphOptions, "utabGraphOptions");
            this.utabGraphOptions.Name = "utabGraphOptions";
            this.utabGraphOptions.SharedControlsPage = this.utltraTabSharedControl;
            ultraTab1.Key = "general";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.Key = "main";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            ultraTab3.Key = "graph";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            ultraTab4.Key = "exportimage";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.ForceApplyResources = "";
            ultraTab5.Key = "overlay";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(ultraTab5, "ultraTab5");
            ultraTab5.Visible = false;
            ultraTab5.ForceApplyResources = "";
            this.utabGraphOptions.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.utabGraphOptions.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.utabGraphOptions_SelectedTabChanged);
            // 
            // utltraTabSharedControl
            // 
            resources.ApplyResources(this.utltraTabSharedControl, "utltraTabSharedControl");
            this.utltraTabSharedControl.Name = "utltraTabSharedControl";
            // 
            // ultraPanelBottom.ClientArea
            // 
            this.ultraPanelBottom.ClientArea.Controls.Add(this.label2);
            this.ultraPanelBottom.ClientArea.Controls.Add(this.ucSchema);
            this.ultraPanelBottom.ClientArea.Controls.Add(this.ultraLabelInfo);
            this.ultraPanelBottom.ClientArea.Controls.Add(this.cmdApply);
            this.ultraPanelBottom.ClientArea.Controls.Add(this.cmdSaveMain);
            resources.ApplyResources(this.ultraPanelBottom, "ultraPanelBottom");
            this.ultraPanelBottom.Name = "ultraPanelBottom";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ucSchema
            // 
            resources.ApplyResources(this.ucSchema, "ucSchema");
            appearance23.Image = global::UltraWave_Suite.Properties.Resources.paste;
            editorButton1.Appearance = appearance23;
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            editorButton1.Key = "paste";
            this.ucSchema.ButtonsRight.Add(editorButton1);
            this.ucSchema.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucSchema.Name = "ucSchema";
            // 
            // ultraLabelInfo
            // 
            appearance24.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.ultraLabelInfo.Appearance = appearance24;
            resources.ApplyResources(this.ultraLabelInfo, "ultraLabelInfo");
            this.ultraLabelInfo.Name = "ultraLabelInfo";
            // 
            // cmdApply
            // 
            resources.ApplyResources(this.cmdApply, "cmdApply");
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.Click += new System.EventHandler(this.cmdApply_Click);
            // 
            // cmdSaveMain
            // 
            this.cmdSaveMain.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.cmdSaveMain, "cmdSaveMain");
            this.cmdSaveMain.Name = "cmdSaveMain";
            this.cmdSaveMain.Click += new System.EventHandler(this.cmdSaveMain_Click);
            // 
            // uTooTip
            // 
            appearance25.FontData.Name = resources.GetString("resource.Name");
            this.uTooTip.Appearance = appearance25;
            this.uTooTip.ContainingControl = this;
            appearance26.FontData.Name = resources.GetString("resource.Name1");
            this.uTooTip.ToolTipTitleAppearance = appearance26;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanelBottom);
            this.Controls.Add(this.utabGraphOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGraphSettings";
            this.Load += new System.EventHandler(this.frmGraphSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGraphSettings_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMesTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMesFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMostResNumber)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageStaticTrend.ResumeLayout(false);
            this.ultraPanelMainGraph.ClientArea.ResumeLayout(false);
            this.ultraPanelMainGraph.ResumeLayout(false);
            this.grp5.ResumeLayout(false);
            this.grp5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucPointStyleGrp5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unMaxYGrp5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucMaxYGrp5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLineStyleGrp5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucBtnGrp5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPointSizeGrp5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpColorGrp5)).EndInit();
            this.grp4.ResumeLayout(false);
            this.grp4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucPointStyleGrp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unMaxYGrp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucMaxYGrp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLineStyleGrp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucBtnGrp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPointSizeGrp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpColorGrp4)).EndInit();
            this.grp3.ResumeLayout(false);
            this.grp3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucPointStyleGrp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unMaxYGrp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucMaxYGrp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLineStyleGrp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucBtnGrp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPointSizeGrp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpColorGrp3)).EndInit();
            this.grp2.ResumeLayout(false);
            this.grp2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucPointStyleGrp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unMaxYGrp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucMaxYGrp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLineStyleGrp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucBtnGrp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPointSizeGrp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpColorGrp2)).EndInit();
            this.grp1.ResumeLayout(false);
            this.grp1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucPointStyleGrp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unMaxYGrp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucMaxYGrp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLineStyleGrp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucBtnGrp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPointSizeGrp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpColorGrp1)).EndInit();
            this.tabPageAll.ResumeLayout(false);
            this.ultraPanelAll.ClientArea.ResumeLayout(false);
            this.ultraPanelAll.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucXLineStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucXMinorGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucXMajorGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nXThikness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpXLineColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucShowAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucShowEvents)).EndInit();
            this.ultraPanelTop.ClientArea.ResumeLayout(false);
            this.ultraPanelTop.ClientArea.PerformLayout();
            this.ultraPanelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucpDeskForeground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpGraphForeground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpGraphBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpEventColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpDeskBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSensorGroup)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.GraphDomainTab.ResumeLayout(false);
            this.TimeDomainTab.ResumeLayout(false);
            this.ultraPanelTimeDomain.ClientArea.ResumeLayout(false);
            this.ultraPanelTimeDomain.ClientArea.PerformLayout();
            this.ultraPanelTimeDomain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucTimeDomainPointStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTimeDomainLineStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTimeDomainPointThikness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unTimeDomainY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTimeDomainY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpTimeDomainDeskForeground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpTimeDomainGraphForeground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpTimeDomainDeskBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpTimeDomainGraphBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpTimeDomainCurveColor)).EndInit();
            this.FrequecencyDomainTab.ResumeLayout(false);
            this.ultraPanelFreqDomain.ClientArea.ResumeLayout(false);
            this.ultraPanelFreqDomain.ClientArea.PerformLayout();
            this.ultraPanelFreqDomain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucFreqDomainPointStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucFreqDomainLineStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFreqDomainPointThikness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unFreqDomainY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucFreqDomainY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpFreqDomainDeskForeground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpFreqDomainGraphForeground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpFreqDomainDeskBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpFreqDomainGraphBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpFreqDomainCurveColor)).EndInit();
            this.InitialBaseLineTab.ResumeLayout(false);
            this.ultraPanelInitialBaseLine.ClientArea.ResumeLayout(false);
            this.ultraPanelInitialBaseLine.ClientArea.PerformLayout();
            this.ultraPanelInitialBaseLine.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucBasePointStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucInitialPointStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucBaseLineStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nBasePointThikness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucInitialLineStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nInitialPointThikness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpBaseLineColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unInitialBaseLineY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucInitialBaseLineY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpInitialBaseLineDeskForeground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpInitialBaseLineGraphForeground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpInitialBaseLineDeskBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpInitialBaseLineGraphBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpInitialLineColor)).EndInit();
            this.ultraPanelDomainTop.ClientArea.ResumeLayout(false);
            this.ultraPanelDomainTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetDomain)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraPanelEportImage.ClientArea.ResumeLayout(false);
            this.ultraPanelEportImage.ResumeLayout(false);
            this.groupBox40.ResumeLayout(false);
            this.groupBox40.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionExportUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucExportImageLargeFont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unExportImageDPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unExportImageHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unExportImageWidth)).EndInit();
            this.groupBox38.ResumeLayout(false);
            this.groupBox38.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionExportDest)).EndInit();
            this.groupBox39.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionExportType)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraPanelOverlayLubeSense.ClientArea.ResumeLayout(false);
            this.ultraPanelOverlayLubeSense.ResumeLayout(false);
            this.groupBox33.ResumeLayout(false);
            this.groupBox33.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unOverLubeSenseMaxRMSY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSenseMaxRMSY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSenseMaxRMSLineStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucShowOverLubeSenseMaxRMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nOverLubeSenseMaxRMSThikness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpOverLubeSenseMaxRMSColor)).EndInit();
            this.groupBox34.ResumeLayout(false);
            this.groupBox34.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unOverLubeSenseCFY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSenseCFY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSenseCrestLineStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucShowOverLubeSenseCrest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nOverLubeSenseCrestThikness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpOverLubeSenseCrestColor)).EndInit();
            this.groupBox35.ResumeLayout(false);
            this.groupBox35.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unOverLubeSensePeakY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSensePeakY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSensePeakLineStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucShowOverLubeSensePeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nOverLubeSensePeakThikness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpOverLubeSensePeakColor)).EndInit();
            this.groupBox37.ResumeLayout(false);
            this.groupBox37.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unOverLubeSenseGreaseQtyY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSenseGreaseQtyY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSenseGreaseQtyLineStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucShowOverLubeSenseGreaseQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nOverLubeSenseGreaseQtyThikness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpOverLubeSenseGreaseQtyColor)).EndInit();
            this.groupBox36.ResumeLayout(false);
            this.groupBox36.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unOverLubeSenseRMSY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSenseRMSY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverLubeSenseRMSLineStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucShowOverLubeSenseRMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nOverLubeSenseRMSThikness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpOverLubeSenseRMSColor)).EndInit();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ClientArea.PerformLayout();
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucOverlayList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOverSensorGroup)).EndInit();
            this.ultraPanel4.ClientArea.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            this.gFullPath.ResumeLayout(false);
            this.gFullPath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverShowEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOverShowAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utabGraphOptions)).EndInit();
            this.utabGraphOptions.ResumeLayout(false);
            this.ultraPanelBottom.ClientArea.ResumeLayout(false);
            this.ultraPanelBottom.ClientArea.PerformLayout();
            this.ultraPanelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucSchema)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
