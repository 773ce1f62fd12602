namespace UltraWave_Suite.CustomUIControls.FrequencyDomainPanel
{
    partial class FrequencyDomainPanel
    {
        /// <summary>
        /// This method is required for Windows Forms designer support. Do not change the method contents inside the source code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrequencyDomainPanel));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
			System.Windows.Forms.ToolStrip toolStrip;
			this.tsbtn_BackToLiveTileView = new System.Windows.Forms.ToolStripButton();
			this.tsbtn_Copy = new System.Windows.Forms.ToolStripButton();
			this.tsbtn_Remove = new System.Windows.Forms.ToolStripButton();
			this.tsbtn_ExportWav = new System.Windows.Forms.ToolStripButton();
			this.tsbtn_FreqDomainAcceleration = new System.Windows.Forms.ToolStripButton();
			this.tsbtn_FreqDomainVelocity = new System.Windows.Forms.ToolStripButton();
			this.tsbtn_TimeDomainFromFreqDomain = new System.Windows.Forms.ToolStripButton();
			this.tsbtn_AddMarker = new System.Windows.Forms.ToolStripButton();
			this.tsbtn_AddDeltaCursor = new System.Windows.Forms.ToolStripButton();
			this.tsbtn_AddPeriodicCursor = new System.Windows.Forms.ToolStripButton();
			this.tsBearing = new System.Windows.Forms.ToolStripDropDownButton();
			this.SpeedModulationMnu = new System.Windows.Forms.ToolStripMenuItem();
			this.CursorBPFIMnu = new System.Windows.Forms.ToolStripMenuItem();
			this.CursorBPFOMnu = new System.Windows.Forms.ToolStripMenuItem();
			this.CursorBSFMnu = new System.Windows.Forms.ToolStripMenuItem();
			this.CursorFTFMnu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorShowModulation = new System.Windows.Forms.ToolStripSeparator();
			this.ShowModulationMnu = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbtn_AddPointComment = new System.Windows.Forms.ToolStripButton();
			this.tsYAxisValues = new System.Windows.Forms.ToolStripButton();
			this.tsSaveAll = new System.Windows.Forms.ToolStripButton();
			this.toolStripSplitButtonBeforeBearing = new System.Windows.Forms.ToolStripSplitButton();
			this.removeAllCursorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeAllPointCommentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.removeMarker1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeMarker2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.removeDeltaCursorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.removePeriodicCursorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorRemoveBearing = new System.Windows.Forms.ToolStripSeparator();
			this.removeBearingCursorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel_buttons = new System.Windows.Forms.Panel();
			this.btn_AccFFT = new System.Windows.Forms.Button();
			this.btn_VelocityFFT = new System.Windows.Forms.Button();
			this.btnBackToLiveTileView = new Infragistics.Win.Misc.UltraButton();
			this.btn_TimeDomainFromFreqDomain = new System.Windows.Forms.Button();
			this.btn_addPeriodicCursor = new System.Windows.Forms.Button();
			this.checkBox_showDataPoints = new System.Windows.Forms.CheckBox();
			this.checkBox_showCursor = new System.Windows.Forms.CheckBox();
			this.btn_addAnnotation = new System.Windows.Forms.Button();
			this.btn_addDeltaCursor = new System.Windows.Forms.Button();
			this.btn_deleteMarker1 = new System.Windows.Forms.Button();
			this.btn_AddMarker = new System.Windows.Forms.Button();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.panel_indicators = new System.Windows.Forms.Panel();
			this.ultraExpandableGroupBox_indicators = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_indicator5_unit = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_indicator5_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_indicator4_unit = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_indicator2_unit = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_indicator3_unit = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_indicator1_unit = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_indicator2_value = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_indicator1_value = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_indicator4_value = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_indicator3_value = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_indicator4_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_indicator2_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_indicator3_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_indicator1_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_indicator5_value = new Infragistics.Win.Misc.UltraLabel();
			this.panel_highestPeaks = new System.Windows.Forms.Panel();
			this.ultraExpandableGroupBox_highestPeaks = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.radbtn_OrderByFrequency = new System.Windows.Forms.RadioButton();
			this.radbtn_orderByEnergy = new System.Windows.Forms.RadioButton();
			this.label_highPeak10_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak10_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak9_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak9_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak8_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak8_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak7_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak7_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak6_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak6_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak10_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak9_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak8_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak7_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak6_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak10_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel47 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel48 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak9_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel50 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel51 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak8_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel53 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel54 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak7_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel56 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel57 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak6_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel59 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak5_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak5_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak4_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak4_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak3_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak3_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak2_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak2_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak1_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak1_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak5_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak4_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak3_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak2_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.label_highPeak1_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak5_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak4_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak3_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak2_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_highPeak1_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
			this.panel_markers = new System.Windows.Forms.Panel();
			this.ultraExpandableGroupBox_markers = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.btn_edit_marker3 = new System.Windows.Forms.Button();
			this.btn_edit_marker2 = new System.Windows.Forms.Button();
			this.btn_edit_marker1 = new System.Windows.Forms.Button();
			this.label_marker3_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_marker3_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_marker2_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_marker2_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_marker1_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_marker1_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.textBox_marker3_valueX = new System.Windows.Forms.TextBox();
			this.textBox_marker2_valueX = new System.Windows.Forms.TextBox();
			this.textBox_marker1_valueX = new System.Windows.Forms.TextBox();
			this.ultraLabel_marker3_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_marker3_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_markerLine2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_marker2_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_marker2_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_markerLine1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_marker1_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_marker1_label = new Infragistics.Win.Misc.UltraLabel();
			this.panel_deltaCursors = new System.Windows.Forms.Panel();
			this.ultraExpandableGroupBox_DeltaCursors = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.btn_edit_deltaCursor_deltaFreq = new System.Windows.Forms.Button();
			this.btn_edit_delta1 = new System.Windows.Forms.Button();
			this.label_delta2_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_delta2_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_delta1_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_delta1_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_deltaCursor_RMSdeltaF_value = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_deltaCursor_RMSdeltaF_unit = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_deltaCursor_deltaF_Unit = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_deltaCursor_RMSdeltaF = new Infragistics.Win.Misc.UltraLabel();
			this.textBox_deltaCursor_deltaF_value = new System.Windows.Forms.TextBox();
			this.ultraLabel_deltaCursor_deltaF = new Infragistics.Win.Misc.UltraLabel();
			this.textBox_delta2_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_delta1_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.textBox_delta1_valueX = new System.Windows.Forms.TextBox();
			this.ultraLabel_delta1_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_delta2_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_deltaLine1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_delta2_label = new Infragistics.Win.Misc.UltraLabel();
			this.panel_periodicCursors = new System.Windows.Forms.Panel();
			this.ultraExpandableGroupBox_PeriodicCursors = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.btn_edit_periodicCursor_deltaF = new System.Windows.Forms.Button();
			this.btn_edit_periodic1 = new System.Windows.Forms.Button();
			this.label_periodicCursor6_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor6_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_periodicCursor5_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor5_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_periodicCursor4_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor4_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_periodicCursor3_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor3_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_periodicCursor2_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor2_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_periodicCursor1_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor_deltaT_value = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor1_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_periodicCursor6_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor_deltaT_unit = new Infragistics.Win.Misc.UltraLabel();
			this.label_periodicCursor5_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor_deltaF_unit = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor_deltaT = new Infragistics.Win.Misc.UltraLabel();
			this.label_periodicCursor4_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.textBox_periodicCursor_deltaF_value = new System.Windows.Forms.TextBox();
			this.label_periodicCursor3_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor_deltaF = new Infragistics.Win.Misc.UltraLabel();
			this.label_periodicCursor2_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.textBox_periodicCursor1_valueX = new System.Windows.Forms.TextBox();
			this.ultraLabel_periodicCursor6_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor6_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursorLine5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor5_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor5_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursorLine4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor4_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor4_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursorLine3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor3_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor3_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursorLine2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor2_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor2_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursorLine1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor1_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_periodicCursor1_label = new Infragistics.Win.Misc.UltraLabel();
			this.panel_bearingCursors = new System.Windows.Forms.Panel();
			this.ultraExpandableGroupBox_BearingCursors = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel6 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.btn_edit_bearing1 = new System.Windows.Forms.Button();
			this.label_bearingCursor6_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor6_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_bearingCursor5_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor5_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_bearingCursor4_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor4_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_bearingCursor3_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor3_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_bearingCursor2_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor2_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.label_bearingCursor1_valueY = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor_deltaT_value = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor1_unit_Y = new Infragistics.Win.Misc.UltraLabel();
			this.textBox_bearingCursor6_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor_deltaT_unit = new Infragistics.Win.Misc.UltraLabel();
			this.textBox_bearingCursor5_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor_deltaF_unit = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor_deltaT = new Infragistics.Win.Misc.UltraLabel();
			this.textBox_bearingCursor4_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.textBox_bearingCursor_deltaF_value = new System.Windows.Forms.TextBox();
			this.textBox_bearingCursor3_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor_deltaF = new Infragistics.Win.Misc.UltraLabel();
			this.textBox_bearingCursor2_valueX = new Infragistics.Win.Misc.UltraLabel();
			this.textBox_bearingCursor1_valueX = new System.Windows.Forms.TextBox();
			this.ultraLabel_bearingCursor6_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor6_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursorLine5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor5_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor5_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursorLine4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor4_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor4_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursorLine3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor3_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor3_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursorLine2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor2_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor2_label = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursorLine1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor1_unit_X = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel_bearingCursor1_label = new Infragistics.Win.Misc.UltraLabel();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			toolStrip = new System.Windows.Forms.ToolStrip();
			toolStrip.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel_buttons.SuspendLayout();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.panel_indicators.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox_indicators)).BeginInit();
			this.ultraExpandableGroupBox_indicators.SuspendLayout();
			this.ultraExpandableGroupBoxPanel5.SuspendLayout();
			this.panel_highestPeaks.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox_highestPeaks)).BeginInit();
			this.ultraExpandableGroupBox_highestPeaks.SuspendLayout();
			this.ultraExpandableGroupBoxPanel4.SuspendLayout();
			this.panel_markers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox_markers)).BeginInit();
			this.ultraExpandableGroupBox_markers.SuspendLayout();
			this.ultraExpandableGroupBoxPanel1.SuspendLayout();
			this.panel_deltaCursors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox_DeltaCursors)).BeginInit();
			this.ultraExpandableGroupBox_DeltaCursors.SuspendLayout();
			this.ultraExpandableGroupBoxPanel2.SuspendLayout();
			this.panel_periodicCursors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox_PeriodicCursors)).BeginInit();
			this.ultraExpandableGroupBox_PeriodicCursors.SuspendLayout();
			this.ultraExpandableGroupBoxPanel3.SuspendLayout();
			this.panel_bearingCursors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox_BearingCursors)).BeginInit();
			this.ultraExpandableGroupBox_BearingCursors.SuspendLayout();
			this.ultraExpandableGroupBoxPanel6.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			resources.ApplyResources(toolStrip, "toolStrip");
			toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
			toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_BackToLiveTileView,
            this.tsbtn_Copy,
            this.tsbtn_Remove,
            this.tsbtn_ExportWav,
            this.tsbtn_FreqDomainAcceleration,
            this.tsbtn_FreqDomainVelocity,
            this.tsbtn_TimeDomainFromFreqDomain,
            this.tsbtn_AddMarker,
            this.tsbtn_AddDeltaCursor,
            this.tsbtn_AddPeriodicCursor,
            this.tsBearing,
            this.tsbtn_AddPointComment,
            this.tsYAxisValues,
            this.tsSaveAll,
            this.toolStripSplitButtonBeforeBearing});
			toolStrip.Name = "toolStrip";
			// 
			// tsbtn_BackToLiveTileView
			// 
			this.tsbtn_BackToLiveTileView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_BackToLiveTileView.Image = global::UltraWave_Suite.Properties.Resources.GARRALIA_Back;
			resources.ApplyResources(this.tsbtn_BackToLiveTileView, "tsbtn_BackToLiveTileView");
			this.tsbtn_BackToLiveTileView.Name = "tsbtn_BackToLiveTileView";
			this.tsbtn_BackToLiveTileView.Click += new System.EventHandler(this.tsbtn_BackToLiveTileView_Click);
			// 
			// tsbtn_Copy
			// 
			this.tsbtn_Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_Copy.Image = global::UltraWave_Suite.Properties.Resources.copy_dark_32;
			resources.ApplyResources(this.tsbtn_Copy, "tsbtn_Copy");
			this.tsbtn_Copy.Name = "tsbtn_Copy";
			// 
			// tsbtn_Remove
			// 
			resources.ApplyResources(this.tsbtn_Remove, "tsbtn_Remove");
			this.tsbtn_Remove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_Remove.Image = global::UltraWave_Suite.Properties.Resources.remove_dark_32;
			this.tsbtn_Remove.Margin = new System.Windows.Forms.Padding(0, 1, 20, 2);
			this.tsbtn_Remove.Name = "tsbtn_Remove";
			// 
			// tsbtn_ExportWav
			// 
			this.tsbtn_ExportWav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_ExportWav.Image = global::UltraWave_Suite.Properties.Resources.IconExportAudio;
			resources.ApplyResources(this.tsbtn_ExportWav, "tsbtn_ExportWav");
			this.tsbtn_ExportWav.Name = "tsbtn_ExportWav";
			this.tsbtn_ExportWav.Click += new System.EventHandler(this.tsbtn_ExportWav_Click);
			// 
			// tsbtn_FreqDomainAcceleration
			// 
			this.tsbtn_FreqDomainAcceleration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_FreqDomainAcceleration.Image = global::UltraWave_Suite.Properties.Resources.GARRALIA_Time_domain_AccFFT_Icon_Acc_cmyk;
			resources.ApplyResources(this.tsbtn_FreqDomainAcceleration, "tsbtn_FreqDomainAcceleration");
			this.tsbtn_FreqDomainAcceleration.Name = "tsbtn_FreqDomainAcceleration";
			this.tsbtn_FreqDomainAcceleration.Click += new System.EventHandler(this.tsbtn_FreqDomainAcceleration_Click);
			// 
			// tsbtn_FreqDomainVelocity
			// 
			this.tsbtn_FreqDomainVelocity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_FreqDomainVelocity.Image = global::UltraWave_Suite.Properties.Resources.GARRALIA_Time_domain_AccFFT_Icon_Vel_cmyk;
			resources.ApplyResources(this.tsbtn_FreqDomainVelocity, "tsbtn_FreqDomainVelocity");
			this.tsbtn_FreqDomainVelocity.Name = "tsbtn_FreqDomainVelocity";
			this.tsbtn_FreqDomainVelocity.Click += new System.EventHandler(this.tsbtn_FreqDomainVelocity_Click);
			// 
			// tsbtn_TimeDomainFromFreqDomain
			// 
			this.tsbtn_TimeDomainFromFreqDomain.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_TimeDomainFromFreqDomain.Image = global::UltraWave_Suite.Properties.Resources.GARRALIA_Time_domain_Icon_3;
			resources.ApplyResources(this.tsbtn_TimeDomainFromFreqDomain, "tsbtn_TimeDomainFromFreqDomain");
			this.tsbtn_TimeDomainFromFreqDomain.Name = "tsbtn_TimeDomainFromFreqDomain";
			this.tsbtn_TimeDomainFromFreqDomain.Click += new System.EventHandler(this.tsbtn_TimeDomainFromFreqDomain_Click);
			// 
			// tsbtn_AddMarker
			// 
			this.tsbtn_AddMarker.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_AddMarker.Image = global::UltraWave_Suite.Properties.Resources.GARRALIA_Marker_Icon;
			resources.ApplyResources(this.tsbtn_AddMarker, "tsbtn_AddMarker");
			this.tsbtn_AddMarker.Name = "tsbtn_AddMarker";
			this.tsbtn_AddMarker.Click += new System.EventHandler(this.tsbtn_AddMarker_Click);
			// 
			// tsbtn_AddDeltaCursor
			// 
			this.tsbtn_AddDeltaCursor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_AddDeltaCursor.Image = global::UltraWave_Suite.Properties.Resources.GARRALIA_Delta_cursor_Icon;
			resources.ApplyResources(this.tsbtn_AddDeltaCursor, "tsbtn_AddDeltaCursor");
			this.tsbtn_AddDeltaCursor.Name = "tsbtn_AddDeltaCursor";
			this.tsbtn_AddDeltaCursor.Click += new System.EventHandler(this.tsbtn_AddDeltaCursor_Click);
			// 
			// tsbtn_AddPeriodicCursor
			// 
			this.tsbtn_AddPeriodicCursor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_AddPeriodicCursor.Image = global::UltraWave_Suite.Properties.Resources.GARRALIA_Periodic_cursor_Icon;
			resources.ApplyResources(this.tsbtn_AddPeriodicCursor, "tsbtn_AddPeriodicCursor");
			this.tsbtn_AddPeriodicCursor.Name = "tsbtn_AddPeriodicCursor";
			this.tsbtn_AddPeriodicCursor.Click += new System.EventHandler(this.tsbtn_AddPeriodicCursor_Click);
			// 
			// tsBearing
			// 
			this.tsBearing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBearing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SpeedModulationMnu,
            this.CursorBPFIMnu,
            this.CursorBPFOMnu,
            this.CursorBSFMnu,
            this.CursorFTFMnu,
            this.toolStripSeparatorShowModulation,
            this.ShowModulationMnu});
			this.tsBearing.Image = global::UltraWave_Suite.Properties.Resources.bearing32x32;
			resources.ApplyResources(this.tsBearing, "tsBearing");
			this.tsBearing.Name = "tsBearing";
			// 
			// SpeedModulationMnu
			// 
			resources.ApplyResources(this.SpeedModulationMnu, "SpeedModulationMnu");
			this.SpeedModulationMnu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.SpeedModulationMnu.Name = "SpeedModulationMnu";
			this.SpeedModulationMnu.Click += new System.EventHandler(this.SpeedModulationMnu_Click);
			// 
			// CursorBPFIMnu
			// 
			this.CursorBPFIMnu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.CursorBPFIMnu, "CursorBPFIMnu");
			this.CursorBPFIMnu.Name = "CursorBPFIMnu";
			this.CursorBPFIMnu.Click += new System.EventHandler(this.CursorBPFIMnu_Click);
			// 
			// CursorBPFOMnu
			// 
			this.CursorBPFOMnu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.CursorBPFOMnu, "CursorBPFOMnu");
			this.CursorBPFOMnu.Name = "CursorBPFOMnu";
			this.CursorBPFOMnu.Click += new System.EventHandler(this.CursorBPFOMnu_Click);
			// 
			// CursorBSFMnu
			// 
			this.CursorBSFMnu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.CursorBSFMnu, "CursorBSFMnu");
			this.CursorBSFMnu.Name = "CursorBSFMnu";
			this.CursorBSFMnu.Click += new System.EventHandler(this.CursorBSFMnu_Click);
			// 
			// CursorFTFMnu
			// 
			this.CursorFTFMnu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.CursorFTFMnu, "CursorFTFMnu");
			this.CursorFTFMnu.Name = "CursorFTFMnu";
			this.CursorFTFMnu.Click += new System.EventHandler(this.CursorFTFMnu_Click);
			// 
			// toolStripSeparatorShowModulation
			// 
			this.toolStripSeparatorShowModulation.Name = "toolStripSeparatorShowModulation";
			resources.ApplyResources(this.toolStripSeparatorShowModulation, "toolStripSeparatorShowModulation");
			// 
			// ShowModulationMnu
			// 
			this.ShowModulationMnu.Image = global::UltraWave_Suite.Properties.Resources.icon_info_24;
			resources.ApplyResources(this.ShowModulationMnu, "ShowModulationMnu");
			this.ShowModulationMnu.Name = "ShowModulationMnu";
			// 
			// tsbtn_AddPointComment
			// 
			this.tsbtn_AddPointComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_AddPointComment.Image = global::UltraWave_Suite.Properties.Resources.GARRALIA_Txt_Icon;
			resources.ApplyResources(this.tsbtn_AddPointComment, "tsbtn_AddPointComment");
			this.tsbtn_AddPointComment.Name = "tsbtn_AddPointComment";
			this.tsbtn_AddPointComment.Click += new System.EventHandler(this.tsbtn_AddPointComment_Click);
			// 
			// tsYAxisValues
			// 
			this.tsYAxisValues.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsYAxisValues.Image = global::UltraWave_Suite.Properties.Resources.GARRALIA_Rescale_Icon1;
			resources.ApplyResources(this.tsYAxisValues, "tsYAxisValues");
			this.tsYAxisValues.Name = "tsYAxisValues";
			this.tsYAxisValues.Click += new System.EventHandler(this.tsYAxisValues_Click);
			// 
			// tsSaveAll
			// 
			this.tsSaveAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsSaveAll.Image = global::UltraWave_Suite.Properties.Resources.GARRALIA_Save_Marker_Icon3;
			resources.ApplyResources(this.tsSaveAll, "tsSaveAll");
			this.tsSaveAll.Name = "tsSaveAll";
			this.tsSaveAll.Click += new System.EventHandler(this.tsSaveAll_Click);
			// 
			// toolStripSplitButtonBeforeBearing
			// 
			this.toolStripSplitButtonBeforeBearing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripSplitButtonBeforeBearing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeAllCursorsToolStripMenuItem,
            this.removeAllPointCommentsToolStripMenuItem,
            this.toolStripSeparator1,
            this.removeMarker1ToolStripMenuItem,
            this.removeMarker2ToolStripMenuItem,
            this.toolStripSeparator2,
            this.removeDeltaCursorsToolStripMenuItem,
            this.toolStripSeparator3,
            this.removePeriodicCursorToolStripMenuItem,
            this.toolStripSeparatorRemoveBearing,
            this.removeBearingCursorToolStripMenuItem});
			this.toolStripSplitButtonBeforeBearing.Image = global::UltraWave_Suite.Properties.Resources.GARRALIA_Remove_Marker_Icon;
			resources.ApplyResources(this.toolStripSplitButtonBeforeBearing, "toolStripSplitButtonBeforeBearing");
			this.toolStripSplitButtonBeforeBearing.Name = "toolStripSplitButtonBeforeBearing";
			this.toolStripSplitButtonBeforeBearing.ButtonClick += new System.EventHandler(this.toolStripSplitButton1_ButtonClick);
			// 
			// removeAllCursorsToolStripMenuItem
			// 
			this.removeAllCursorsToolStripMenuItem.Name = "removeAllCursorsToolStripMenuItem";
			resources.ApplyResources(this.removeAllCursorsToolStripMenuItem, "removeAllCursorsToolStripMenuItem");
			this.removeAllCursorsToolStripMenuItem.Click += new System.EventHandler(this.removeAllCursorsToolStripMenuItem_Click);
			// 
			// removeAllPointCommentsToolStripMenuItem
			// 
			this.removeAllPointCommentsToolStripMenuItem.Name = "removeAllPointCommentsToolStripMenuItem";
			resources.ApplyResources(this.removeAllPointCommentsToolStripMenuItem, "removeAllPointCommentsToolStripMenuItem");
			this.removeAllPointCommentsToolStripMenuItem.Click += new System.EventHandler(this.removeAllPointCommentsToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// removeMarker1ToolStripMenuItem
			// 
			this.removeMarker1ToolStripMenuItem.Name = "removeMarker1ToolStripMenuItem";
			resources.ApplyResources(this.removeMarker1ToolStripMenuItem, "removeMarker1ToolStripMenuItem");
			this.removeMarker1ToolStripMenuItem.Click += new System.EventHandler(this.removeMarker1ToolStripMenuItem_Click);
			// 
			// removeMarker2ToolStripMenuItem
			// 
			this.removeMarker2ToolStripMenuItem.Name = "removeMarker2ToolStripMenuItem";
			resources.ApplyResources(this.removeMarker2ToolStripMenuItem, "removeMarker2ToolStripMenuItem");
			this.removeMarker2ToolStripMenuItem.Click += new System.EventHandler(this.removeMarker2ToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// removeDeltaCursorsToolStripMenuItem
			// 
			this.removeDeltaCursorsToolStripMenuItem.Name = "removeDeltaCursorsToolStripMenuItem";
			resources.ApplyResources(this.removeDeltaCursorsToolStripMenuItem, "removeDeltaCursorsToolStripMenuItem");
			this.removeDeltaCursorsToolStripMenuItem.Click += new System.EventHandler(this.removeDeltaCursorsToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// removePeriodicCursorToolStripMenuItem
			// 
			this.removePeriodicCursorToolStripMenuItem.Name = "removePeriodicCursorToolStripMenuItem";
			resources.ApplyResources(this.removePeriodicCursorToolStripMenuItem, "removePeriodicCursorToolStripMenuItem");
			this.removePeriodicCursorToolStripMenuItem.Click += new System.EventHandler(this.removePeriodicCursorToolStripMenuItem_Click);
			// 
			// toolStripSeparatorRemoveBearing
			// 
			this.toolStripSeparatorRemoveBearing.Name = "toolStripSeparatorRemoveBearing";
			resources.ApplyResources(this.toolStripSeparatorRemoveBearing, "toolStripSeparatorRemoveBearing");
			// 
			// removeBearingCursorToolStripMenuItem
			// 
			this.removeBearingCursorToolStripMenuItem.Name = "removeBearingCursorToolStripMenuItem";
			resources.ApplyResources(this.removeBearingCursorToolStripMenuItem, "removeBearingCursorToolStripMenuItem");
			this.removeBearingCursorToolStripMenuItem.Click += new System.EventHandler(this.removeBearingCursorToolStripMenuItem_Click);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel1.Controls.Add(this.panel_buttons, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.ultraPanel1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.SetColumnSpan(this.panel_buttons, 2);
			// 
			// panel_buttons
			// 
			this.panel_buttons.Controls.Add(toolStrip);
			this.panel_buttons.Controls.Add(this.btn_AccFFT);
			this.panel_buttons.Controls.Add(this.btn_VelocityFFT);
			this.panel_buttons.Controls.Add(this.btnBackToLiveTileView);
			this.panel_buttons.Controls.Add(this.btn_TimeDomainFromFreqDomain);
			this.panel_buttons.Controls.Add(this.btn_addPeriodicCursor);
			this.panel_buttons.Controls.Add(this.checkBox_showDataPoints);
			this.panel_buttons.Controls.Add(this.checkBox_showCursor);
			this.panel_buttons.Controls.Add(this.btn_addAnnotation);
			this.panel_buttons.Controls.Add(this.btn_addDeltaCursor);
			this.panel_buttons.Controls.Add(this.btn_deleteMarker1);
			this.panel_buttons.Controls.Add(this.btn_AddMarker);
			resources.ApplyResources(this.panel_buttons, "panel_buttons");
			this.panel_buttons.Name = "panel_buttons";
			// 
			// btn_AccFFT
			// 
			resources.ApplyResources(this.btn_AccFFT, "btn_AccFFT");
			this.btn_AccFFT.Name = "btn_AccFFT";
			this.btn_AccFFT.UseVisualStyleBackColor = true;
			this.btn_AccFFT.Click += new System.EventHandler(this.btn_AccFFT_Click);
			// 
			// btn_VelocityFFT
			// 
			resources.ApplyResources(this.btn_VelocityFFT, "btn_VelocityFFT");
			this.btn_VelocityFFT.Name = "btn_VelocityFFT";
			this.btn_VelocityFFT.UseVisualStyleBackColor = true;
			this.btn_VelocityFFT.Click += new System.EventHandler(this.btn_VelocityFFT_Click);
			// 
			// btnBackToLiveTileView
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BorderColor = System.Drawing.Color.White;
			appearance1.ImageBackground = global::UltraWave_Suite.Properties.Resources.GARRALIA_Back;
			appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			this.btnBackToLiveTileView.Appearance = appearance1;
			this.btnBackToLiveTileView.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			resources.ApplyResources(this.btnBackToLiveTileView, "btnBackToLiveTileView");
			this.btnBackToLiveTileView.Name = "btnBackToLiveTileView";
			this.btnBackToLiveTileView.ShowFocusRect = false;
			this.btnBackToLiveTileView.ShowOutline = false;
			this.btnBackToLiveTileView.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnBackToLiveTileView.Click += new System.EventHandler(this.btnBackToLiveTileView_Click);
			// 
			// btn_TimeDomainFromFreqDomain
			// 
			resources.ApplyResources(this.btn_TimeDomainFromFreqDomain, "btn_TimeDomainFromFreqDomain");
			this.btn_TimeDomainFromFreqDomain.Name = "btn_TimeDomainFromFreqDomain";
			this.btn_TimeDomainFromFreqDomain.UseVisualStyleBackColor = true;
			this.btn_TimeDomainFromFreqDomain.Click += new System.EventHandler(this.btn_TimeDomainFromFreqDomain_Click);
			// 
			// btn_addPeriodicCursor
			// 
			resources.ApplyResources(this.btn_addPeriodicCursor, "btn_addPeriodicCursor");
			this.btn_addPeriodicCursor.Name = "btn_addPeriodicCursor";
			this.btn_addPeriodicCursor.UseVisualStyleBackColor = true;
			this.btn_addPeriodicCursor.Click += new System.EventHandler(this.btn_addPeriodicCursor_Click);
			// 
			// checkBox_showDataPoints
			// 
			resources.ApplyResources(this.checkBox_showDataPoints, "checkBox_showDataPoints");
			this.checkBox_showDataPoints.ForeColor = System.Drawing.Color.Black;
			this.checkBox_showDataPoints.Name = "checkBox_showDataPoints";
			this.checkBox_showDataPoints.UseVisualStyleBackColor = true;
			this.checkBox_showDataPoints.CheckedChanged += new System.EventHandler(this.checkBox_showDataPoints_CheckedChanged);
			// 
			// checkBox_showCursor
			// 
			resources.ApplyResources(this.checkBox_showCursor, "checkBox_showCursor");
			this.checkBox_showCursor.BackColor = System.Drawing.Color.White;
			this.checkBox_showCursor.ForeColor = System.Drawing.Color.Black;
			this.checkBox_showCursor.Name = "checkBox_showCursor";
			this.checkBox_showCursor.UseVisualStyleBackColor = false;
			this.checkBox_showCursor.CheckedChanged += new System.EventHandler(this.checkBox_showCursor_CheckedChanged);
			// 
			// btn_addAnnotation
			// 
			resources.ApplyResources(this.btn_addAnnotation, "btn_addAnnotation");
			this.btn_addAnnotation.Name = "btn_addAnnotation";
			this.btn_addAnnotation.UseVisualStyleBackColor = true;
			this.btn_addAnnotation.Click += new System.EventHandler(this.btn_addAnnotation_Click);
			// 
			// btn_addDeltaCursor
			// 
			resources.ApplyResources(this.btn_addDeltaCursor, "btn_addDeltaCursor");
			this.btn_addDeltaCursor.Name = "btn_addDeltaCursor";
			this.btn_addDeltaCursor.UseVisualStyleBackColor = true;
			this.btn_addDeltaCursor.Click += new System.EventHandler(this.btn_addDeltaCursor_Click);
			// 
			// btn_deleteMarker1
			// 
			resources.ApplyResources(this.btn_deleteMarker1, "btn_deleteMarker1");
			this.btn_deleteMarker1.Name = "btn_deleteMarker1";
			this.btn_deleteMarker1.UseVisualStyleBackColor = true;
			this.btn_deleteMarker1.Click += new System.EventHandler(this.btn_deleteMarker1_Click);
			// 
			// btn_AddMarker
			// 
			resources.ApplyResources(this.btn_AddMarker, "btn_AddMarker");
			this.btn_AddMarker.Name = "btn_AddMarker";
			this.btn_AddMarker.UseVisualStyleBackColor = true;
			this.btn_AddMarker.Click += new System.EventHandler(this.btn_AddMarker_Click);
			// 
			// ultraPanel1
			// 
			resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
			appearance2.BackColor = System.Drawing.Color.White;
			this.ultraPanel1.Appearance = appearance2;
			this.ultraPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ultraPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraPictureBox1);
			this.ultraPanel1.Name = "ultraPanel1";
			// 
			// ultraPictureBox1
			// 
			resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
			appearance3.BackColor = System.Drawing.Color.Transparent;
			this.ultraPictureBox1.Appearance = appearance3;
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
			this.ultraPictureBox1.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			// 
			// flowLayoutPanel1
			// 
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.flowLayoutPanel1.Controls.Add(this.panel_indicators);
			this.flowLayoutPanel1.Controls.Add(this.panel_highestPeaks);
			this.flowLayoutPanel1.Controls.Add(this.panel_markers);
			this.flowLayoutPanel1.Controls.Add(this.panel_deltaCursors);
			this.flowLayoutPanel1.Controls.Add(this.panel_periodicCursors);
			this.flowLayoutPanel1.Controls.Add(this.panel_bearingCursors);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// panel_indicators
			// 
			this.panel_indicators.Controls.Add(this.ultraExpandableGroupBox_indicators);
			resources.ApplyResources(this.panel_indicators, "panel_indicators");
			this.panel_indicators.Name = "panel_indicators";
			// 
			// ultraExpandableGroupBox_indicators
			// 
			this.ultraExpandableGroupBox_indicators.Controls.Add(this.ultraExpandableGroupBoxPanel5);
			resources.ApplyResources(this.ultraExpandableGroupBox_indicators, "ultraExpandableGroupBox_indicators");
			this.ultraExpandableGroupBox_indicators.ExpandedSize = new System.Drawing.Size(268, 130);
			this.ultraExpandableGroupBox_indicators.Name = "ultraExpandableGroupBox_indicators";
			this.ultraExpandableGroupBox_indicators.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			this.ultraExpandableGroupBox_indicators.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			this.ultraExpandableGroupBox_indicators.ExpandedStateChanged += new System.EventHandler(this.ultraExpandableGroupBox_indicators_ExpandedStateChanged);
			// 
			// ultraExpandableGroupBoxPanel5
			// 
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel4);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel_indicator5_unit);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel_indicator5_label);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel5);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel3);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel2);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel1);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel_indicator4_unit);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel_indicator2_unit);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel_indicator3_unit);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel_indicator1_unit);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel_indicator2_value);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel_indicator1_value);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel_indicator4_value);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel_indicator3_value);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel_indicator4_label);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel_indicator2_label);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel_indicator3_label);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel_indicator1_label);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.ultraLabel_indicator5_value);
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
			this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.Name = "ultraLabel4";
			// 
			// ultraLabel_indicator5_unit
			// 
			resources.ApplyResources(this.ultraLabel_indicator5_unit, "ultraLabel_indicator5_unit");
			this.ultraLabel_indicator5_unit.Name = "ultraLabel_indicator5_unit";
			// 
			// ultraLabel_indicator5_label
			// 
			resources.ApplyResources(this.ultraLabel_indicator5_label, "ultraLabel_indicator5_label");
			this.ultraLabel_indicator5_label.Name = "ultraLabel_indicator5_label";
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
			this.ultraLabel5.Name = "ultraLabel5";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.Name = "ultraLabel3";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.Name = "ultraLabel2";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// ultraLabel_indicator4_unit
			// 
			resources.ApplyResources(this.ultraLabel_indicator4_unit, "ultraLabel_indicator4_unit");
			this.ultraLabel_indicator4_unit.Name = "ultraLabel_indicator4_unit";
			// 
			// ultraLabel_indicator2_unit
			// 
			resources.ApplyResources(this.ultraLabel_indicator2_unit, "ultraLabel_indicator2_unit");
			this.ultraLabel_indicator2_unit.Name = "ultraLabel_indicator2_unit";
			// 
			// ultraLabel_indicator3_unit
			// 
			resources.ApplyResources(this.ultraLabel_indicator3_unit, "ultraLabel_indicator3_unit");
			this.ultraLabel_indicator3_unit.Name = "ultraLabel_indicator3_unit";
			// 
			// ultraLabel_indicator1_unit
			// 
			resources.ApplyResources(this.ultraLabel_indicator1_unit, "ultraLabel_indicator1_unit");
			this.ultraLabel_indicator1_unit.Name = "ultraLabel_indicator1_unit";
			// 
			// ultraLabel_indicator2_value
			// 
			resources.ApplyResources(appearance4, "appearance4");
			this.ultraLabel_indicator2_value.Appearance = appearance4;
			resources.ApplyResources(this.ultraLabel_indicator2_value, "ultraLabel_indicator2_value");
			this.ultraLabel_indicator2_value.Name = "ultraLabel_indicator2_value";
			// 
			// ultraLabel_indicator1_value
			// 
			resources.ApplyResources(appearance5, "appearance5");
			this.ultraLabel_indicator1_value.Appearance = appearance5;
			resources.ApplyResources(this.ultraLabel_indicator1_value, "ultraLabel_indicator1_value");
			this.ultraLabel_indicator1_value.Name = "ultraLabel_indicator1_value";
			// 
			// ultraLabel_indicator4_value
			// 
			resources.ApplyResources(appearance6, "appearance6");
			this.ultraLabel_indicator4_value.Appearance = appearance6;
			resources.ApplyResources(this.ultraLabel_indicator4_value, "ultraLabel_indicator4_value");
			this.ultraLabel_indicator4_value.Name = "ultraLabel_indicator4_value";
			// 
			// ultraLabel_indicator3_value
			// 
			resources.ApplyResources(appearance7, "appearance7");
			this.ultraLabel_indicator3_value.Appearance = appearance7;
			resources.ApplyResources(this.ultraLabel_indicator3_value, "ultraLabel_indicator3_value");
			this.ultraLabel_indicator3_value.Name = "ultraLabel_indicator3_value";
			// 
			// ultraLabel_indicator4_label
			// 
			resources.ApplyResources(this.ultraLabel_indicator4_label, "ultraLabel_indicator4_label");
			this.ultraLabel_indicator4_label.Name = "ultraLabel_indicator4_label";
			// 
			// ultraLabel_indicator2_label
			// 
			resources.ApplyResources(this.ultraLabel_indicator2_label, "ultraLabel_indicator2_label");
			this.ultraLabel_indicator2_label.Name = "ultraLabel_indicator2_label";
			// 
			// ultraLabel_indicator3_label
			// 
			resources.ApplyResources(this.ultraLabel_indicator3_label, "ultraLabel_indicator3_label");
			this.ultraLabel_indicator3_label.Name = "ultraLabel_indicator3_label";
			// 
			// ultraLabel_indicator1_label
			// 
			resources.ApplyResources(this.ultraLabel_indicator1_label, "ultraLabel_indicator1_label");
			this.ultraLabel_indicator1_label.Name = "ultraLabel_indicator1_label";
			// 
			// ultraLabel_indicator5_value
			// 
			resources.ApplyResources(appearance8, "appearance8");
			this.ultraLabel_indicator5_value.Appearance = appearance8;
			resources.ApplyResources(this.ultraLabel_indicator5_value, "ultraLabel_indicator5_value");
			this.ultraLabel_indicator5_value.Name = "ultraLabel_indicator5_value";
			// 
			// panel_highestPeaks
			// 
			this.panel_highestPeaks.Controls.Add(this.ultraExpandableGroupBox_highestPeaks);
			resources.ApplyResources(this.panel_highestPeaks, "panel_highestPeaks");
			this.panel_highestPeaks.Name = "panel_highestPeaks";
			// 
			// ultraExpandableGroupBox_highestPeaks
			// 
			this.ultraExpandableGroupBox_highestPeaks.Controls.Add(this.ultraExpandableGroupBoxPanel4);
			resources.ApplyResources(this.ultraExpandableGroupBox_highestPeaks, "ultraExpandableGroupBox_highestPeaks");
			this.ultraExpandableGroupBox_highestPeaks.ExpandedSize = new System.Drawing.Size(268, 301);
			this.ultraExpandableGroupBox_highestPeaks.Name = "ultraExpandableGroupBox_highestPeaks";
			this.ultraExpandableGroupBox_highestPeaks.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			this.ultraExpandableGroupBox_highestPeaks.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			this.ultraExpandableGroupBox_highestPeaks.ExpandedStateChanged += new System.EventHandler(this.ultraExpandableGroupBox_highestPeaks_ExpandedStateChanged);
			// 
			// ultraExpandableGroupBoxPanel4
			// 
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.radbtn_OrderByFrequency);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.radbtn_orderByEnergy);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak10_valueY);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak10_unit_Y);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak9_valueY);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak9_unit_Y);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak8_valueY);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak8_unit_Y);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak7_valueY);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak7_unit_Y);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak6_valueY);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak6_unit_Y);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak10_valueX);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak9_valueX);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak8_valueX);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak7_valueX);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak6_valueX);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak10_unit_X);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel47);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel48);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak9_unit_X);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel50);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel51);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak8_unit_X);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel53);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel54);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak7_unit_X);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel56);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel57);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak6_unit_X);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel59);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel30);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak5_valueY);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak5_unit_Y);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak4_valueY);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak4_unit_Y);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak3_valueY);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak3_unit_Y);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak2_valueY);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak2_unit_Y);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak1_valueY);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak1_unit_Y);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak5_valueX);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak4_valueX);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak3_valueX);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak2_valueX);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label_highPeak1_valueX);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak5_unit_X);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel17);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel18);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak4_unit_X);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel20);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel21);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak3_unit_X);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel23);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel24);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak2_unit_X);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel26);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel27);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel_highPeak1_unit_X);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraLabel29);
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
			this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
			// 
			// radbtn_OrderByFrequency
			// 
			resources.ApplyResources(this.radbtn_OrderByFrequency, "radbtn_OrderByFrequency");
			this.radbtn_OrderByFrequency.Name = "radbtn_OrderByFrequency";
			this.radbtn_OrderByFrequency.UseVisualStyleBackColor = true;
			this.radbtn_OrderByFrequency.CheckedChanged += new System.EventHandler(this.radbtn_OrderByFrequency_CheckedChanged);
			// 
			// radbtn_orderByEnergy
			// 
			resources.ApplyResources(this.radbtn_orderByEnergy, "radbtn_orderByEnergy");
			this.radbtn_orderByEnergy.Checked = true;
			this.radbtn_orderByEnergy.Name = "radbtn_orderByEnergy";
			this.radbtn_orderByEnergy.TabStop = true;
			this.radbtn_orderByEnergy.UseVisualStyleBackColor = true;
			this.radbtn_orderByEnergy.CheckedChanged += new System.EventHandler(this.radbtn_orderByEnergy_CheckedChanged);
			// 
			// label_highPeak10_valueY
			// 
			resources.ApplyResources(appearance9, "appearance9");
			this.label_highPeak10_valueY.Appearance = appearance9;
			resources.ApplyResources(this.label_highPeak10_valueY, "label_highPeak10_valueY");
			this.label_highPeak10_valueY.Name = "label_highPeak10_valueY";
			// 
			// ultraLabel_highPeak10_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_highPeak10_unit_Y, "ultraLabel_highPeak10_unit_Y");
			this.ultraLabel_highPeak10_unit_Y.Name = "ultraLabel_highPeak10_unit_Y";
			// 
			// label_highPeak9_valueY
			// 
			resources.ApplyResources(appearance10, "appearance10");
			this.label_highPeak9_valueY.Appearance = appearance10;
			resources.ApplyResources(this.label_highPeak9_valueY, "label_highPeak9_valueY");
			this.label_highPeak9_valueY.Name = "label_highPeak9_valueY";
			// 
			// ultraLabel_highPeak9_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_highPeak9_unit_Y, "ultraLabel_highPeak9_unit_Y");
			this.ultraLabel_highPeak9_unit_Y.Name = "ultraLabel_highPeak9_unit_Y";
			// 
			// label_highPeak8_valueY
			// 
			resources.ApplyResources(appearance11, "appearance11");
			this.label_highPeak8_valueY.Appearance = appearance11;
			resources.ApplyResources(this.label_highPeak8_valueY, "label_highPeak8_valueY");
			this.label_highPeak8_valueY.Name = "label_highPeak8_valueY";
			// 
			// ultraLabel_highPeak8_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_highPeak8_unit_Y, "ultraLabel_highPeak8_unit_Y");
			this.ultraLabel_highPeak8_unit_Y.Name = "ultraLabel_highPeak8_unit_Y";
			// 
			// label_highPeak7_valueY
			// 
			resources.ApplyResources(appearance12, "appearance12");
			this.label_highPeak7_valueY.Appearance = appearance12;
			resources.ApplyResources(this.label_highPeak7_valueY, "label_highPeak7_valueY");
			this.label_highPeak7_valueY.Name = "label_highPeak7_valueY";
			// 
			// ultraLabel_highPeak7_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_highPeak7_unit_Y, "ultraLabel_highPeak7_unit_Y");
			this.ultraLabel_highPeak7_unit_Y.Name = "ultraLabel_highPeak7_unit_Y";
			// 
			// label_highPeak6_valueY
			// 
			resources.ApplyResources(appearance13, "appearance13");
			this.label_highPeak6_valueY.Appearance = appearance13;
			resources.ApplyResources(this.label_highPeak6_valueY, "label_highPeak6_valueY");
			this.label_highPeak6_valueY.Name = "label_highPeak6_valueY";
			// 
			// ultraLabel_highPeak6_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_highPeak6_unit_Y, "ultraLabel_highPeak6_unit_Y");
			this.ultraLabel_highPeak6_unit_Y.Name = "ultraLabel_highPeak6_unit_Y";
			// 
			// label_highPeak10_valueX
			// 
			resources.ApplyResources(appearance14, "appearance14");
			this.label_highPeak10_valueX.Appearance = appearance14;
			resources.ApplyResources(this.label_highPeak10_valueX, "label_highPeak10_valueX");
			this.label_highPeak10_valueX.Name = "label_highPeak10_valueX";
			// 
			// label_highPeak9_valueX
			// 
			resources.ApplyResources(appearance15, "appearance15");
			this.label_highPeak9_valueX.Appearance = appearance15;
			resources.ApplyResources(this.label_highPeak9_valueX, "label_highPeak9_valueX");
			this.label_highPeak9_valueX.Name = "label_highPeak9_valueX";
			// 
			// label_highPeak8_valueX
			// 
			resources.ApplyResources(appearance16, "appearance16");
			this.label_highPeak8_valueX.Appearance = appearance16;
			resources.ApplyResources(this.label_highPeak8_valueX, "label_highPeak8_valueX");
			this.label_highPeak8_valueX.Name = "label_highPeak8_valueX";
			// 
			// label_highPeak7_valueX
			// 
			resources.ApplyResources(appearance17, "appearance17");
			this.label_highPeak7_valueX.Appearance = appearance17;
			resources.ApplyResources(this.label_highPeak7_valueX, "label_highPeak7_valueX");
			this.label_highPeak7_valueX.Name = "label_highPeak7_valueX";
			// 
			// label_highPeak6_valueX
			// 
			resources.ApplyResources(appearance18, "appearance18");
			this.label_highPeak6_valueX.Appearance = appearance18;
			resources.ApplyResources(this.label_highPeak6_valueX, "label_highPeak6_valueX");
			this.label_highPeak6_valueX.Name = "label_highPeak6_valueX";
			// 
			// ultraLabel_highPeak10_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_highPeak10_unit_X, "ultraLabel_highPeak10_unit_X");
			this.ultraLabel_highPeak10_unit_X.Name = "ultraLabel_highPeak10_unit_X";
			// 
			// ultraLabel47
			// 
			resources.ApplyResources(this.ultraLabel47, "ultraLabel47");
			this.ultraLabel47.Name = "ultraLabel47";
			// 
			// ultraLabel48
			// 
			this.ultraLabel48.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel48, "ultraLabel48");
			this.ultraLabel48.Name = "ultraLabel48";
			// 
			// ultraLabel_highPeak9_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_highPeak9_unit_X, "ultraLabel_highPeak9_unit_X");
			this.ultraLabel_highPeak9_unit_X.Name = "ultraLabel_highPeak9_unit_X";
			// 
			// ultraLabel50
			// 
			resources.ApplyResources(this.ultraLabel50, "ultraLabel50");
			this.ultraLabel50.Name = "ultraLabel50";
			// 
			// ultraLabel51
			// 
			this.ultraLabel51.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel51, "ultraLabel51");
			this.ultraLabel51.Name = "ultraLabel51";
			// 
			// ultraLabel_highPeak8_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_highPeak8_unit_X, "ultraLabel_highPeak8_unit_X");
			this.ultraLabel_highPeak8_unit_X.Name = "ultraLabel_highPeak8_unit_X";
			// 
			// ultraLabel53
			// 
			resources.ApplyResources(this.ultraLabel53, "ultraLabel53");
			this.ultraLabel53.Name = "ultraLabel53";
			// 
			// ultraLabel54
			// 
			this.ultraLabel54.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel54, "ultraLabel54");
			this.ultraLabel54.Name = "ultraLabel54";
			// 
			// ultraLabel_highPeak7_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_highPeak7_unit_X, "ultraLabel_highPeak7_unit_X");
			this.ultraLabel_highPeak7_unit_X.Name = "ultraLabel_highPeak7_unit_X";
			// 
			// ultraLabel56
			// 
			resources.ApplyResources(this.ultraLabel56, "ultraLabel56");
			this.ultraLabel56.Name = "ultraLabel56";
			// 
			// ultraLabel57
			// 
			this.ultraLabel57.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel57, "ultraLabel57");
			this.ultraLabel57.Name = "ultraLabel57";
			// 
			// ultraLabel_highPeak6_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_highPeak6_unit_X, "ultraLabel_highPeak6_unit_X");
			this.ultraLabel_highPeak6_unit_X.Name = "ultraLabel_highPeak6_unit_X";
			// 
			// ultraLabel59
			// 
			resources.ApplyResources(this.ultraLabel59, "ultraLabel59");
			this.ultraLabel59.Name = "ultraLabel59";
			// 
			// ultraLabel30
			// 
			this.ultraLabel30.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel30, "ultraLabel30");
			this.ultraLabel30.Name = "ultraLabel30";
			// 
			// label_highPeak5_valueY
			// 
			resources.ApplyResources(appearance19, "appearance19");
			this.label_highPeak5_valueY.Appearance = appearance19;
			resources.ApplyResources(this.label_highPeak5_valueY, "label_highPeak5_valueY");
			this.label_highPeak5_valueY.Name = "label_highPeak5_valueY";
			// 
			// ultraLabel_highPeak5_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_highPeak5_unit_Y, "ultraLabel_highPeak5_unit_Y");
			this.ultraLabel_highPeak5_unit_Y.Name = "ultraLabel_highPeak5_unit_Y";
			// 
			// label_highPeak4_valueY
			// 
			resources.ApplyResources(appearance20, "appearance20");
			this.label_highPeak4_valueY.Appearance = appearance20;
			resources.ApplyResources(this.label_highPeak4_valueY, "label_highPeak4_valueY");
			this.label_highPeak4_valueY.Name = "label_highPeak4_valueY";
			// 
			// ultraLabel_highPeak4_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_highPeak4_unit_Y, "ultraLabel_highPeak4_unit_Y");
			this.ultraLabel_highPeak4_unit_Y.Name = "ultraLabel_highPeak4_unit_Y";
			// 
			// label_highPeak3_valueY
			// 
			resources.ApplyResources(appearance21, "appearance21");
			this.label_highPeak3_valueY.Appearance = appearance21;
			resources.ApplyResources(this.label_highPeak3_valueY, "label_highPeak3_valueY");
			this.label_highPeak3_valueY.Name = "label_highPeak3_valueY";
			// 
			// ultraLabel_highPeak3_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_highPeak3_unit_Y, "ultraLabel_highPeak3_unit_Y");
			this.ultraLabel_highPeak3_unit_Y.Name = "ultraLabel_highPeak3_unit_Y";
			// 
			// label_highPeak2_valueY
			// 
			resources.ApplyResources(appearance22, "appearance22");
			this.label_highPeak2_valueY.Appearance = appearance22;
			resources.ApplyResources(this.label_highPeak2_valueY, "label_highPeak2_valueY");
			this.label_highPeak2_valueY.Name = "label_highPeak2_valueY";
			// 
			// ultraLabel_highPeak2_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_highPeak2_unit_Y, "ultraLabel_highPeak2_unit_Y");
			this.ultraLabel_highPeak2_unit_Y.Name = "ultraLabel_highPeak2_unit_Y";
			// 
			// label_highPeak1_valueY
			// 
			resources.ApplyResources(appearance23, "appearance23");
			this.label_highPeak1_valueY.Appearance = appearance23;
			resources.ApplyResources(this.label_highPeak1_valueY, "label_highPeak1_valueY");
			this.label_highPeak1_valueY.Name = "label_highPeak1_valueY";
			// 
			// ultraLabel_highPeak1_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_highPeak1_unit_Y, "ultraLabel_highPeak1_unit_Y");
			this.ultraLabel_highPeak1_unit_Y.Name = "ultraLabel_highPeak1_unit_Y";
			// 
			// label_highPeak5_valueX
			// 
			resources.ApplyResources(appearance24, "appearance24");
			this.label_highPeak5_valueX.Appearance = appearance24;
			resources.ApplyResources(this.label_highPeak5_valueX, "label_highPeak5_valueX");
			this.label_highPeak5_valueX.Name = "label_highPeak5_valueX";
			// 
			// label_highPeak4_valueX
			// 
			resources.ApplyResources(appearance25, "appearance25");
			this.label_highPeak4_valueX.Appearance = appearance25;
			resources.ApplyResources(this.label_highPeak4_valueX, "label_highPeak4_valueX");
			this.label_highPeak4_valueX.Name = "label_highPeak4_valueX";
			// 
			// label_highPeak3_valueX
			// 
			resources.ApplyResources(appearance26, "appearance26");
			this.label_highPeak3_valueX.Appearance = appearance26;
			resources.ApplyResources(this.label_highPeak3_valueX, "label_highPeak3_valueX");
			this.label_highPeak3_valueX.Name = "label_highPeak3_valueX";
			// 
			// label_highPeak2_valueX
			// 
			resources.ApplyResources(appearance27, "appearance27");
			this.label_highPeak2_valueX.Appearance = appearance27;
			resources.ApplyResources(this.label_highPeak2_valueX, "label_highPeak2_valueX");
			this.label_highPeak2_valueX.Name = "label_highPeak2_valueX";
			// 
			// label_highPeak1_valueX
			// 
			resources.ApplyResources(appearance28, "appearance28");
			this.label_highPeak1_valueX.Appearance = appearance28;
			resources.ApplyResources(this.label_highPeak1_valueX, "label_highPeak1_valueX");
			this.label_highPeak1_valueX.Name = "label_highPeak1_valueX";
			// 
			// ultraLabel_highPeak5_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_highPeak5_unit_X, "ultraLabel_highPeak5_unit_X");
			this.ultraLabel_highPeak5_unit_X.Name = "ultraLabel_highPeak5_unit_X";
			// 
			// ultraLabel17
			// 
			resources.ApplyResources(this.ultraLabel17, "ultraLabel17");
			this.ultraLabel17.Name = "ultraLabel17";
			// 
			// ultraLabel18
			// 
			this.ultraLabel18.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel18, "ultraLabel18");
			this.ultraLabel18.Name = "ultraLabel18";
			// 
			// ultraLabel_highPeak4_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_highPeak4_unit_X, "ultraLabel_highPeak4_unit_X");
			this.ultraLabel_highPeak4_unit_X.Name = "ultraLabel_highPeak4_unit_X";
			// 
			// ultraLabel20
			// 
			resources.ApplyResources(this.ultraLabel20, "ultraLabel20");
			this.ultraLabel20.Name = "ultraLabel20";
			// 
			// ultraLabel21
			// 
			this.ultraLabel21.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
			this.ultraLabel21.Name = "ultraLabel21";
			// 
			// ultraLabel_highPeak3_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_highPeak3_unit_X, "ultraLabel_highPeak3_unit_X");
			this.ultraLabel_highPeak3_unit_X.Name = "ultraLabel_highPeak3_unit_X";
			// 
			// ultraLabel23
			// 
			resources.ApplyResources(this.ultraLabel23, "ultraLabel23");
			this.ultraLabel23.Name = "ultraLabel23";
			// 
			// ultraLabel24
			// 
			this.ultraLabel24.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel24, "ultraLabel24");
			this.ultraLabel24.Name = "ultraLabel24";
			// 
			// ultraLabel_highPeak2_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_highPeak2_unit_X, "ultraLabel_highPeak2_unit_X");
			this.ultraLabel_highPeak2_unit_X.Name = "ultraLabel_highPeak2_unit_X";
			// 
			// ultraLabel26
			// 
			resources.ApplyResources(this.ultraLabel26, "ultraLabel26");
			this.ultraLabel26.Name = "ultraLabel26";
			// 
			// ultraLabel27
			// 
			this.ultraLabel27.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel27, "ultraLabel27");
			this.ultraLabel27.Name = "ultraLabel27";
			// 
			// ultraLabel_highPeak1_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_highPeak1_unit_X, "ultraLabel_highPeak1_unit_X");
			this.ultraLabel_highPeak1_unit_X.Name = "ultraLabel_highPeak1_unit_X";
			// 
			// ultraLabel29
			// 
			resources.ApplyResources(this.ultraLabel29, "ultraLabel29");
			this.ultraLabel29.Name = "ultraLabel29";
			// 
			// panel_markers
			// 
			this.panel_markers.Controls.Add(this.ultraExpandableGroupBox_markers);
			resources.ApplyResources(this.panel_markers, "panel_markers");
			this.panel_markers.Name = "panel_markers";
			// 
			// ultraExpandableGroupBox_markers
			// 
			this.ultraExpandableGroupBox_markers.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			resources.ApplyResources(this.ultraExpandableGroupBox_markers, "ultraExpandableGroupBox_markers");
			this.ultraExpandableGroupBox_markers.Expanded = false;
			this.ultraExpandableGroupBox_markers.ExpandedSize = new System.Drawing.Size(268, 24);
			this.ultraExpandableGroupBox_markers.Name = "ultraExpandableGroupBox_markers";
			this.ultraExpandableGroupBox_markers.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			this.ultraExpandableGroupBox_markers.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			this.ultraExpandableGroupBox_markers.ExpandedStateChanged += new System.EventHandler(this.ultraExpandableGroupBox_markers_ExpandedStateChanged);
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.btn_edit_marker3);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.btn_edit_marker2);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.btn_edit_marker1);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label_marker3_valueY);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel_marker3_unit_Y);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label_marker2_valueY);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel_marker2_unit_Y);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label_marker1_valueY);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel_marker1_unit_Y);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.textBox_marker3_valueX);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.textBox_marker2_valueX);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.textBox_marker1_valueX);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel_marker3_unit_X);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel_marker3_label);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel_markerLine2);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel_marker2_unit_X);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel_marker2_label);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel_markerLine1);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel_marker1_unit_X);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel_marker1_label);
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			// 
			// btn_edit_marker3
			// 
			this.btn_edit_marker3.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.btn_edit_marker3, "btn_edit_marker3");
			this.btn_edit_marker3.Name = "btn_edit_marker3";
			this.btn_edit_marker3.UseVisualStyleBackColor = false;
			this.btn_edit_marker3.Click += new System.EventHandler(this.btn_edit_marker3_Click);
			// 
			// btn_edit_marker2
			// 
			this.btn_edit_marker2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.btn_edit_marker2, "btn_edit_marker2");
			this.btn_edit_marker2.Name = "btn_edit_marker2";
			this.btn_edit_marker2.UseVisualStyleBackColor = false;
			this.btn_edit_marker2.Click += new System.EventHandler(this.btn_edit_marker2_Click);
			// 
			// btn_edit_marker1
			// 
			this.btn_edit_marker1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.btn_edit_marker1, "btn_edit_marker1");
			this.btn_edit_marker1.Name = "btn_edit_marker1";
			this.btn_edit_marker1.UseVisualStyleBackColor = false;
			this.btn_edit_marker1.Click += new System.EventHandler(this.btn_edit_marker1_Click);
			// 
			// label_marker3_valueY
			// 
			resources.ApplyResources(appearance29, "appearance29");
			this.label_marker3_valueY.Appearance = appearance29;
			resources.ApplyResources(this.label_marker3_valueY, "label_marker3_valueY");
			this.label_marker3_valueY.Name = "label_marker3_valueY";
			// 
			// ultraLabel_marker3_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_marker3_unit_Y, "ultraLabel_marker3_unit_Y");
			this.ultraLabel_marker3_unit_Y.Name = "ultraLabel_marker3_unit_Y";
			// 
			// label_marker2_valueY
			// 
			resources.ApplyResources(appearance30, "appearance30");
			this.label_marker2_valueY.Appearance = appearance30;
			resources.ApplyResources(this.label_marker2_valueY, "label_marker2_valueY");
			this.label_marker2_valueY.Name = "label_marker2_valueY";
			// 
			// ultraLabel_marker2_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_marker2_unit_Y, "ultraLabel_marker2_unit_Y");
			this.ultraLabel_marker2_unit_Y.Name = "ultraLabel_marker2_unit_Y";
			// 
			// label_marker1_valueY
			// 
			resources.ApplyResources(appearance31, "appearance31");
			this.label_marker1_valueY.Appearance = appearance31;
			resources.ApplyResources(this.label_marker1_valueY, "label_marker1_valueY");
			this.label_marker1_valueY.Name = "label_marker1_valueY";
			// 
			// ultraLabel_marker1_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_marker1_unit_Y, "ultraLabel_marker1_unit_Y");
			this.ultraLabel_marker1_unit_Y.Name = "ultraLabel_marker1_unit_Y";
			// 
			// textBox_marker3_valueX
			// 
			this.textBox_marker3_valueX.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox_marker3_valueX, "textBox_marker3_valueX");
			this.textBox_marker3_valueX.Name = "textBox_marker3_valueX";
			this.textBox_marker3_valueX.Enter += new System.EventHandler(this.textBox_marker3_value_Enter);
			this.textBox_marker3_valueX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_marker3_valueX_KeyDown);
			this.textBox_marker3_valueX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_marker3_valueX_KeyPress);
			this.textBox_marker3_valueX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_marker3_value_KeyUp);
			this.textBox_marker3_valueX.Leave += new System.EventHandler(this.textBox_marker3_value_Leave);
			// 
			// textBox_marker2_valueX
			// 
			this.textBox_marker2_valueX.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox_marker2_valueX, "textBox_marker2_valueX");
			this.textBox_marker2_valueX.Name = "textBox_marker2_valueX";
			this.textBox_marker2_valueX.Enter += new System.EventHandler(this.textBox_marker2_value_Enter);
			this.textBox_marker2_valueX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_marker2_valueX_KeyDown);
			this.textBox_marker2_valueX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_marker2_valueX_KeyPress);
			this.textBox_marker2_valueX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_marker2_value_KeyUp);
			this.textBox_marker2_valueX.Leave += new System.EventHandler(this.textBox_marker2_value_Leave);
			// 
			// textBox_marker1_valueX
			// 
			this.textBox_marker1_valueX.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox_marker1_valueX, "textBox_marker1_valueX");
			this.textBox_marker1_valueX.Name = "textBox_marker1_valueX";
			this.textBox_marker1_valueX.Enter += new System.EventHandler(this.textBox_marker1_value_Enter);
			this.textBox_marker1_valueX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_marker1_valueX_KeyDown);
			this.textBox_marker1_valueX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_marker1_valueX_KeyPress);
			this.textBox_marker1_valueX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_marker1_value_KeyUp);
			this.textBox_marker1_valueX.Leave += new System.EventHandler(this.textBox_marker1_value_Leave);
			// 
			// ultraLabel_marker3_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_marker3_unit_X, "ultraLabel_marker3_unit_X");
			this.ultraLabel_marker3_unit_X.Name = "ultraLabel_marker3_unit_X";
			// 
			// ultraLabel_marker3_label
			// 
			resources.ApplyResources(this.ultraLabel_marker3_label, "ultraLabel_marker3_label");
			this.ultraLabel_marker3_label.Name = "ultraLabel_marker3_label";
			// 
			// ultraLabel_markerLine2
			// 
			this.ultraLabel_markerLine2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel_markerLine2, "ultraLabel_markerLine2");
			this.ultraLabel_markerLine2.Name = "ultraLabel_markerLine2";
			// 
			// ultraLabel_marker2_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_marker2_unit_X, "ultraLabel_marker2_unit_X");
			this.ultraLabel_marker2_unit_X.Name = "ultraLabel_marker2_unit_X";
			// 
			// ultraLabel_marker2_label
			// 
			resources.ApplyResources(this.ultraLabel_marker2_label, "ultraLabel_marker2_label");
			this.ultraLabel_marker2_label.Name = "ultraLabel_marker2_label";
			// 
			// ultraLabel_markerLine1
			// 
			this.ultraLabel_markerLine1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel_markerLine1, "ultraLabel_markerLine1");
			this.ultraLabel_markerLine1.Name = "ultraLabel_markerLine1";
			// 
			// ultraLabel_marker1_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_marker1_unit_X, "ultraLabel_marker1_unit_X");
			this.ultraLabel_marker1_unit_X.Name = "ultraLabel_marker1_unit_X";
			// 
			// ultraLabel_marker1_label
			// 
			resources.ApplyResources(this.ultraLabel_marker1_label, "ultraLabel_marker1_label");
			this.ultraLabel_marker1_label.Name = "ultraLabel_marker1_label";
			// 
			// panel_deltaCursors
			// 
			this.panel_deltaCursors.Controls.Add(this.ultraExpandableGroupBox_DeltaCursors);
			resources.ApplyResources(this.panel_deltaCursors, "panel_deltaCursors");
			this.panel_deltaCursors.Name = "panel_deltaCursors";
			// 
			// ultraExpandableGroupBox_DeltaCursors
			// 
			this.ultraExpandableGroupBox_DeltaCursors.Controls.Add(this.ultraExpandableGroupBoxPanel2);
			resources.ApplyResources(this.ultraExpandableGroupBox_DeltaCursors, "ultraExpandableGroupBox_DeltaCursors");
			this.ultraExpandableGroupBox_DeltaCursors.Expanded = false;
			this.ultraExpandableGroupBox_DeltaCursors.ExpandedSize = new System.Drawing.Size(268, 23);
			this.ultraExpandableGroupBox_DeltaCursors.Name = "ultraExpandableGroupBox_DeltaCursors";
			this.ultraExpandableGroupBox_DeltaCursors.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			this.ultraExpandableGroupBox_DeltaCursors.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			this.ultraExpandableGroupBox_DeltaCursors.ExpandedStateChanged += new System.EventHandler(this.ultraExpandableGroupBox_DeltaCursors_ExpandedStateChanged);
			// 
			// ultraExpandableGroupBoxPanel2
			// 
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.btn_edit_deltaCursor_deltaFreq);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.btn_edit_delta1);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label_delta2_valueY);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraLabel_delta2_unit_Y);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label_delta1_valueY);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraLabel_delta1_unit_Y);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraLabel_deltaCursor_RMSdeltaF_value);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraLabel_deltaCursor_RMSdeltaF_unit);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraLabel_deltaCursor_deltaF_Unit);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraLabel_deltaCursor_RMSdeltaF);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.textBox_deltaCursor_deltaF_value);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraLabel_deltaCursor_deltaF);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.textBox_delta2_valueX);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraLabel_delta1_unit_X);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.textBox_delta1_valueX);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraLabel_delta1_label);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraLabel_delta2_unit_X);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraLabel_deltaLine1);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraLabel_delta2_label);
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
			this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
			// 
			// btn_edit_deltaCursor_deltaFreq
			// 
			this.btn_edit_deltaCursor_deltaFreq.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.btn_edit_deltaCursor_deltaFreq, "btn_edit_deltaCursor_deltaFreq");
			this.btn_edit_deltaCursor_deltaFreq.Name = "btn_edit_deltaCursor_deltaFreq";
			this.btn_edit_deltaCursor_deltaFreq.UseVisualStyleBackColor = false;
			this.btn_edit_deltaCursor_deltaFreq.Click += new System.EventHandler(this.btn_edit_deltaCursor_deltaFreq_Click);
			// 
			// btn_edit_delta1
			// 
			this.btn_edit_delta1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.btn_edit_delta1, "btn_edit_delta1");
			this.btn_edit_delta1.Name = "btn_edit_delta1";
			this.btn_edit_delta1.UseVisualStyleBackColor = false;
			this.btn_edit_delta1.Click += new System.EventHandler(this.btn_edit_delta1_Click);
			// 
			// label_delta2_valueY
			// 
			resources.ApplyResources(appearance32, "appearance32");
			this.label_delta2_valueY.Appearance = appearance32;
			resources.ApplyResources(this.label_delta2_valueY, "label_delta2_valueY");
			this.label_delta2_valueY.Name = "label_delta2_valueY";
			// 
			// ultraLabel_delta2_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_delta2_unit_Y, "ultraLabel_delta2_unit_Y");
			this.ultraLabel_delta2_unit_Y.Name = "ultraLabel_delta2_unit_Y";
			// 
			// label_delta1_valueY
			// 
			resources.ApplyResources(appearance33, "appearance33");
			this.label_delta1_valueY.Appearance = appearance33;
			resources.ApplyResources(this.label_delta1_valueY, "label_delta1_valueY");
			this.label_delta1_valueY.Name = "label_delta1_valueY";
			// 
			// ultraLabel_delta1_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_delta1_unit_Y, "ultraLabel_delta1_unit_Y");
			this.ultraLabel_delta1_unit_Y.Name = "ultraLabel_delta1_unit_Y";
			// 
			// ultraLabel_deltaCursor_RMSdeltaF_value
			// 
			resources.ApplyResources(appearance34, "appearance34");
			this.ultraLabel_deltaCursor_RMSdeltaF_value.Appearance = appearance34;
			resources.ApplyResources(this.ultraLabel_deltaCursor_RMSdeltaF_value, "ultraLabel_deltaCursor_RMSdeltaF_value");
			this.ultraLabel_deltaCursor_RMSdeltaF_value.Name = "ultraLabel_deltaCursor_RMSdeltaF_value";
			// 
			// ultraLabel_deltaCursor_RMSdeltaF_unit
			// 
			resources.ApplyResources(this.ultraLabel_deltaCursor_RMSdeltaF_unit, "ultraLabel_deltaCursor_RMSdeltaF_unit");
			this.ultraLabel_deltaCursor_RMSdeltaF_unit.Name = "ultraLabel_deltaCursor_RMSdeltaF_unit";
			// 
			// ultraLabel_deltaCursor_deltaF_Unit
			// 
			resources.ApplyResources(this.ultraLabel_deltaCursor_deltaF_Unit, "ultraLabel_deltaCursor_deltaF_Unit");
			this.ultraLabel_deltaCursor_deltaF_Unit.Name = "ultraLabel_deltaCursor_deltaF_Unit";
			// 
			// ultraLabel_deltaCursor_RMSdeltaF
			// 
			resources.ApplyResources(this.ultraLabel_deltaCursor_RMSdeltaF, "ultraLabel_deltaCursor_RMSdeltaF");
			this.ultraLabel_deltaCursor_RMSdeltaF.Name = "ultraLabel_deltaCursor_RMSdeltaF";
			// 
			// textBox_deltaCursor_deltaF_value
			// 
			this.textBox_deltaCursor_deltaF_value.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox_deltaCursor_deltaF_value, "textBox_deltaCursor_deltaF_value");
			this.textBox_deltaCursor_deltaF_value.Name = "textBox_deltaCursor_deltaF_value";
			this.textBox_deltaCursor_deltaF_value.Enter += new System.EventHandler(this.textBox_deltaCursor_deltaF_value_Enter);
			this.textBox_deltaCursor_deltaF_value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_deltaCursor_deltaF_value_KeyDown);
			this.textBox_deltaCursor_deltaF_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_deltaCursor_deltaF_value_KeyPress);
			this.textBox_deltaCursor_deltaF_value.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_deltaCursor_deltaF_value_KeyUp);
			this.textBox_deltaCursor_deltaF_value.Leave += new System.EventHandler(this.textBox_deltaCursor_deltaF_value_Leave);
			// 
			// ultraLabel_deltaCursor_deltaF
			// 
			resources.ApplyResources(this.ultraLabel_deltaCursor_deltaF, "ultraLabel_deltaCursor_deltaF");
			this.ultraLabel_deltaCursor_deltaF.Name = "ultraLabel_deltaCursor_deltaF";
			// 
			// textBox_delta2_valueX
			// 
			resources.ApplyResources(appearance35, "appearance35");
			this.textBox_delta2_valueX.Appearance = appearance35;
			resources.ApplyResources(this.textBox_delta2_valueX, "textBox_delta2_valueX");
			this.textBox_delta2_valueX.Name = "textBox_delta2_valueX";
			// 
			// ultraLabel_delta1_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_delta1_unit_X, "ultraLabel_delta1_unit_X");
			this.ultraLabel_delta1_unit_X.Name = "ultraLabel_delta1_unit_X";
			// 
			// textBox_delta1_valueX
			// 
			this.textBox_delta1_valueX.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox_delta1_valueX, "textBox_delta1_valueX");
			this.textBox_delta1_valueX.Name = "textBox_delta1_valueX";
			this.textBox_delta1_valueX.Enter += new System.EventHandler(this.textBox_delta1_value_Enter);
			this.textBox_delta1_valueX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_delta1_valueX_KeyDown);
			this.textBox_delta1_valueX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_delta1_valueX_KeyPress);
			this.textBox_delta1_valueX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_delta1_value_KeyUp);
			this.textBox_delta1_valueX.Leave += new System.EventHandler(this.textBox_delta1_value_Leave);
			// 
			// ultraLabel_delta1_label
			// 
			resources.ApplyResources(this.ultraLabel_delta1_label, "ultraLabel_delta1_label");
			this.ultraLabel_delta1_label.Name = "ultraLabel_delta1_label";
			// 
			// ultraLabel_delta2_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_delta2_unit_X, "ultraLabel_delta2_unit_X");
			this.ultraLabel_delta2_unit_X.Name = "ultraLabel_delta2_unit_X";
			// 
			// ultraLabel_deltaLine1
			// 
			this.ultraLabel_deltaLine1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel_deltaLine1, "ultraLabel_deltaLine1");
			this.ultraLabel_deltaLine1.Name = "ultraLabel_deltaLine1";
			// 
			// ultraLabel_delta2_label
			// 
			resources.ApplyResources(this.ultraLabel_delta2_label, "ultraLabel_delta2_label");
			this.ultraLabel_delta2_label.Name = "ultraLabel_delta2_label";
			// 
			// panel_periodicCursors
			// 
			resources.ApplyResources(this.panel_periodicCursors, "panel_periodicCursors");
			this.panel_periodicCursors.Controls.Add(this.ultraExpandableGroupBox_PeriodicCursors);
			this.panel_periodicCursors.Name = "panel_periodicCursors";
			// 
			// ultraExpandableGroupBox_PeriodicCursors
			// 
			this.ultraExpandableGroupBox_PeriodicCursors.Controls.Add(this.ultraExpandableGroupBoxPanel3);
			resources.ApplyResources(this.ultraExpandableGroupBox_PeriodicCursors, "ultraExpandableGroupBox_PeriodicCursors");
			this.ultraExpandableGroupBox_PeriodicCursors.Expanded = false;
			this.ultraExpandableGroupBox_PeriodicCursors.ExpandedSize = new System.Drawing.Size(268, 111);
			this.ultraExpandableGroupBox_PeriodicCursors.Name = "ultraExpandableGroupBox_PeriodicCursors";
			this.ultraExpandableGroupBox_PeriodicCursors.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			this.ultraExpandableGroupBox_PeriodicCursors.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			this.ultraExpandableGroupBox_PeriodicCursors.ExpandedStateChanged += new System.EventHandler(this.ultraExpandableGroupBox_PeriodicCursors_ExpandedStateChanged);
			// 
			// ultraExpandableGroupBoxPanel3
			// 
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.btn_edit_periodicCursor_deltaF);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.btn_edit_periodic1);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.label_periodicCursor6_valueY);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor6_unit_Y);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.label_periodicCursor5_valueY);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor5_unit_Y);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.label_periodicCursor4_valueY);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor4_unit_Y);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.label_periodicCursor3_valueY);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor3_unit_Y);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.label_periodicCursor2_valueY);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor2_unit_Y);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.label_periodicCursor1_valueY);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor_deltaT_value);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor1_unit_Y);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.label_periodicCursor6_valueX);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor_deltaT_unit);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.label_periodicCursor5_valueX);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor_deltaF_unit);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor_deltaT);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.label_periodicCursor4_valueX);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.textBox_periodicCursor_deltaF_value);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.label_periodicCursor3_valueX);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor_deltaF);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.label_periodicCursor2_valueX);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.textBox_periodicCursor1_valueX);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor6_unit_X);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor6_label);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursorLine5);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor5_unit_X);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor5_label);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursorLine4);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor4_unit_X);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor4_label);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursorLine3);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor3_unit_X);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor3_label);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursorLine2);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor2_unit_X);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor2_label);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursorLine1);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor1_unit_X);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraLabel_periodicCursor1_label);
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
			this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
			// 
			// btn_edit_periodicCursor_deltaF
			// 
			this.btn_edit_periodicCursor_deltaF.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.btn_edit_periodicCursor_deltaF, "btn_edit_periodicCursor_deltaF");
			this.btn_edit_periodicCursor_deltaF.Name = "btn_edit_periodicCursor_deltaF";
			this.btn_edit_periodicCursor_deltaF.UseVisualStyleBackColor = false;
			this.btn_edit_periodicCursor_deltaF.Click += new System.EventHandler(this.btn_edit_periodicCursor_deltaF_Click);
			// 
			// btn_edit_periodic1
			// 
			this.btn_edit_periodic1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.btn_edit_periodic1, "btn_edit_periodic1");
			this.btn_edit_periodic1.Name = "btn_edit_periodic1";
			this.btn_edit_periodic1.UseVisualStyleBackColor = false;
			this.btn_edit_periodic1.Click += new System.EventHandler(this.btn_edit_periodic1_Click);
			// 
			// label_periodicCursor6_valueY
			// 
			resources.ApplyResources(appearance36, "appearance36");
			this.label_periodicCursor6_valueY.Appearance = appearance36;
			resources.ApplyResources(this.label_periodicCursor6_valueY, "label_periodicCursor6_valueY");
			this.label_periodicCursor6_valueY.Name = "label_periodicCursor6_valueY";
			// 
			// ultraLabel_periodicCursor6_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor6_unit_Y, "ultraLabel_periodicCursor6_unit_Y");
			this.ultraLabel_periodicCursor6_unit_Y.Name = "ultraLabel_periodicCursor6_unit_Y";
			// 
			// label_periodicCursor5_valueY
			// 
			resources.ApplyResources(appearance37, "appearance37");
			this.label_periodicCursor5_valueY.Appearance = appearance37;
			resources.ApplyResources(this.label_periodicCursor5_valueY, "label_periodicCursor5_valueY");
			this.label_periodicCursor5_valueY.Name = "label_periodicCursor5_valueY";
			// 
			// ultraLabel_periodicCursor5_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor5_unit_Y, "ultraLabel_periodicCursor5_unit_Y");
			this.ultraLabel_periodicCursor5_unit_Y.Name = "ultraLabel_periodicCursor5_unit_Y";
			// 
			// label_periodicCursor4_valueY
			// 
			resources.ApplyResources(appearance38, "appearance38");
			this.label_periodicCursor4_valueY.Appearance = appearance38;
			resources.ApplyResources(this.label_periodicCursor4_valueY, "label_periodicCursor4_valueY");
			this.label_periodicCursor4_valueY.Name = "label_periodicCursor4_valueY";
			// 
			// ultraLabel_periodicCursor4_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor4_unit_Y, "ultraLabel_periodicCursor4_unit_Y");
			this.ultraLabel_periodicCursor4_unit_Y.Name = "ultraLabel_periodicCursor4_unit_Y";
			// 
			// label_periodicCursor3_valueY
			// 
			resources.ApplyResources(appearance39, "appearance39");
			this.label_periodicCursor3_valueY.Appearance = appearance39;
			resources.ApplyResources(this.label_periodicCursor3_valueY, "label_periodicCursor3_valueY");
			this.label_periodicCursor3_valueY.Name = "label_periodicCursor3_valueY";
			// 
			// ultraLabel_periodicCursor3_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor3_unit_Y, "ultraLabel_periodicCursor3_unit_Y");
			this.ultraLabel_periodicCursor3_unit_Y.Name = "ultraLabel_periodicCursor3_unit_Y";
			// 
			// label_periodicCursor2_valueY
			// 
			resources.ApplyResources(appearance40, "appearance40");
			this.label_periodicCursor2_valueY.Appearance = appearance40;
			resources.ApplyResources(this.label_periodicCursor2_valueY, "label_periodicCursor2_valueY");
			this.label_periodicCursor2_valueY.Name = "label_periodicCursor2_valueY";
			// 
			// ultraLabel_periodicCursor2_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor2_unit_Y, "ultraLabel_periodicCursor2_unit_Y");
			this.ultraLabel_periodicCursor2_unit_Y.Name = "ultraLabel_periodicCursor2_unit_Y";
			// 
			// label_periodicCursor1_valueY
			// 
			resources.ApplyResources(appearance41, "appearance41");
			this.label_periodicCursor1_valueY.Appearance = appearance41;
			resources.ApplyResources(this.label_periodicCursor1_valueY, "label_periodicCursor1_valueY");
			this.label_periodicCursor1_valueY.Name = "label_periodicCursor1_valueY";
			// 
			// ultraLabel_periodicCursor_deltaT_value
			// 
			resources.ApplyResources(appearance42, "appearance42");
			this.ultraLabel_periodicCursor_deltaT_value.Appearance = appearance42;
			resources.ApplyResources(this.ultraLabel_periodicCursor_deltaT_value, "ultraLabel_periodicCursor_deltaT_value");
			this.ultraLabel_periodicCursor_deltaT_value.Name = "ultraLabel_periodicCursor_deltaT_value";
			// 
			// ultraLabel_periodicCursor1_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor1_unit_Y, "ultraLabel_periodicCursor1_unit_Y");
			this.ultraLabel_periodicCursor1_unit_Y.Name = "ultraLabel_periodicCursor1_unit_Y";
			// 
			// label_periodicCursor6_valueX
			// 
			resources.ApplyResources(appearance43, "appearance43");
			this.label_periodicCursor6_valueX.Appearance = appearance43;
			resources.ApplyResources(this.label_periodicCursor6_valueX, "label_periodicCursor6_valueX");
			this.label_periodicCursor6_valueX.Name = "label_periodicCursor6_valueX";
			// 
			// ultraLabel_periodicCursor_deltaT_unit
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor_deltaT_unit, "ultraLabel_periodicCursor_deltaT_unit");
			this.ultraLabel_periodicCursor_deltaT_unit.Name = "ultraLabel_periodicCursor_deltaT_unit";
			// 
			// label_periodicCursor5_valueX
			// 
			resources.ApplyResources(appearance44, "appearance44");
			this.label_periodicCursor5_valueX.Appearance = appearance44;
			resources.ApplyResources(this.label_periodicCursor5_valueX, "label_periodicCursor5_valueX");
			this.label_periodicCursor5_valueX.Name = "label_periodicCursor5_valueX";
			// 
			// ultraLabel_periodicCursor_deltaF_unit
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor_deltaF_unit, "ultraLabel_periodicCursor_deltaF_unit");
			this.ultraLabel_periodicCursor_deltaF_unit.Name = "ultraLabel_periodicCursor_deltaF_unit";
			// 
			// ultraLabel_periodicCursor_deltaT
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor_deltaT, "ultraLabel_periodicCursor_deltaT");
			this.ultraLabel_periodicCursor_deltaT.Name = "ultraLabel_periodicCursor_deltaT";
			// 
			// label_periodicCursor4_valueX
			// 
			resources.ApplyResources(appearance45, "appearance45");
			this.label_periodicCursor4_valueX.Appearance = appearance45;
			resources.ApplyResources(this.label_periodicCursor4_valueX, "label_periodicCursor4_valueX");
			this.label_periodicCursor4_valueX.Name = "label_periodicCursor4_valueX";
			// 
			// textBox_periodicCursor_deltaF_value
			// 
			this.textBox_periodicCursor_deltaF_value.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox_periodicCursor_deltaF_value, "textBox_periodicCursor_deltaF_value");
			this.textBox_periodicCursor_deltaF_value.Name = "textBox_periodicCursor_deltaF_value";
			this.textBox_periodicCursor_deltaF_value.Enter += new System.EventHandler(this.textBox_periodicCursor_deltaF_value_Enter);
			this.textBox_periodicCursor_deltaF_value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_periodicCursor_deltaF_value_KeyDown);
			this.textBox_periodicCursor_deltaF_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_periodicCursor_deltaF_value_KeyPress);
			this.textBox_periodicCursor_deltaF_value.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_periodicCursor_deltaF_value_KeyUp);
			this.textBox_periodicCursor_deltaF_value.Leave += new System.EventHandler(this.textBox_periodicCursor_deltaF_value_Leave);
			// 
			// label_periodicCursor3_valueX
			// 
			resources.ApplyResources(appearance46, "appearance46");
			this.label_periodicCursor3_valueX.Appearance = appearance46;
			resources.ApplyResources(this.label_periodicCursor3_valueX, "label_periodicCursor3_valueX");
			this.label_periodicCursor3_valueX.Name = "label_periodicCursor3_valueX";
			// 
			// ultraLabel_periodicCursor_deltaF
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor_deltaF, "ultraLabel_periodicCursor_deltaF");
			this.ultraLabel_periodicCursor_deltaF.Name = "ultraLabel_periodicCursor_deltaF";
			// 
			// label_periodicCursor2_valueX
			// 
			resources.ApplyResources(appearance47, "appearance47");
			this.label_periodicCursor2_valueX.Appearance = appearance47;
			resources.ApplyResources(this.label_periodicCursor2_valueX, "label_periodicCursor2_valueX");
			this.label_periodicCursor2_valueX.Name = "label_periodicCursor2_valueX";
			// 
			// textBox_periodicCursor1_valueX
			// 
			this.textBox_periodicCursor1_valueX.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox_periodicCursor1_valueX, "textBox_periodicCursor1_valueX");
			this.textBox_periodicCursor1_valueX.Name = "textBox_periodicCursor1_valueX";
			this.textBox_periodicCursor1_valueX.Enter += new System.EventHandler(this.textBox_periodicCursor1_value_Enter);
			this.textBox_periodicCursor1_valueX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_periodicCursor1_valueX_KeyDown);
			this.textBox_periodicCursor1_valueX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_periodicCursor1_valueX_KeyPress);
			this.textBox_periodicCursor1_valueX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_periodicCursor1_value_KeyUp);
			this.textBox_periodicCursor1_valueX.Leave += new System.EventHandler(this.textBox_periodicCursor1_value_Leave);
			// 
			// ultraLabel_periodicCursor6_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor6_unit_X, "ultraLabel_periodicCursor6_unit_X");
			this.ultraLabel_periodicCursor6_unit_X.Name = "ultraLabel_periodicCursor6_unit_X";
			// 
			// ultraLabel_periodicCursor6_label
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor6_label, "ultraLabel_periodicCursor6_label");
			this.ultraLabel_periodicCursor6_label.Name = "ultraLabel_periodicCursor6_label";
			// 
			// ultraLabel_periodicCursorLine5
			// 
			this.ultraLabel_periodicCursorLine5.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel_periodicCursorLine5, "ultraLabel_periodicCursorLine5");
			this.ultraLabel_periodicCursorLine5.Name = "ultraLabel_periodicCursorLine5";
			// 
			// ultraLabel_periodicCursor5_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor5_unit_X, "ultraLabel_periodicCursor5_unit_X");
			this.ultraLabel_periodicCursor5_unit_X.Name = "ultraLabel_periodicCursor5_unit_X";
			// 
			// ultraLabel_periodicCursor5_label
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor5_label, "ultraLabel_periodicCursor5_label");
			this.ultraLabel_periodicCursor5_label.Name = "ultraLabel_periodicCursor5_label";
			// 
			// ultraLabel_periodicCursorLine4
			// 
			this.ultraLabel_periodicCursorLine4.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel_periodicCursorLine4, "ultraLabel_periodicCursorLine4");
			this.ultraLabel_periodicCursorLine4.Name = "ultraLabel_periodicCursorLine4";
			// 
			// ultraLabel_periodicCursor4_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor4_unit_X, "ultraLabel_periodicCursor4_unit_X");
			this.ultraLabel_periodicCursor4_unit_X.Name = "ultraLabel_periodicCursor4_unit_X";
			// 
			// ultraLabel_periodicCursor4_label
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor4_label, "ultraLabel_periodicCursor4_label");
			this.ultraLabel_periodicCursor4_label.Name = "ultraLabel_periodicCursor4_label";
			// 
			// ultraLabel_periodicCursorLine3
			// 
			this.ultraLabel_periodicCursorLine3.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel_periodicCursorLine3, "ultraLabel_periodicCursorLine3");
			this.ultraLabel_periodicCursorLine3.Name = "ultraLabel_periodicCursorLine3";
			// 
			// ultraLabel_periodicCursor3_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor3_unit_X, "ultraLabel_periodicCursor3_unit_X");
			this.ultraLabel_periodicCursor3_unit_X.Name = "ultraLabel_periodicCursor3_unit_X";
			// 
			// ultraLabel_periodicCursor3_label
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor3_label, "ultraLabel_periodicCursor3_label");
			this.ultraLabel_periodicCursor3_label.Name = "ultraLabel_periodicCursor3_label";
			// 
			// ultraLabel_periodicCursorLine2
			// 
			this.ultraLabel_periodicCursorLine2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel_periodicCursorLine2, "ultraLabel_periodicCursorLine2");
			this.ultraLabel_periodicCursorLine2.Name = "ultraLabel_periodicCursorLine2";
			// 
			// ultraLabel_periodicCursor2_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor2_unit_X, "ultraLabel_periodicCursor2_unit_X");
			this.ultraLabel_periodicCursor2_unit_X.Name = "ultraLabel_periodicCursor2_unit_X";
			// 
			// ultraLabel_periodicCursor2_label
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor2_label, "ultraLabel_periodicCursor2_label");
			this.ultraLabel_periodicCursor2_label.Name = "ultraLabel_periodicCursor2_label";
			// 
			// ultraLabel_periodicCursorLine1
			// 
			this.ultraLabel_periodicCursorLine1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel_periodicCursorLine1, "ultraLabel_periodicCursorLine1");
			this.ultraLabel_periodicCursorLine1.Name = "ultraLabel_periodicCursorLine1";
			// 
			// ultraLabel_periodicCursor1_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor1_unit_X, "ultraLabel_periodicCursor1_unit_X");
			this.ultraLabel_periodicCursor1_unit_X.Name = "ultraLabel_periodicCursor1_unit_X";
			// 
			// ultraLabel_periodicCursor1_label
			// 
			resources.ApplyResources(this.ultraLabel_periodicCursor1_label, "ultraLabel_periodicCursor1_label");
			this.ultraLabel_periodicCursor1_label.Name = "ultraLabel_periodicCursor1_label";
			// 
			// panel_bearingCursors
			// 
			resources.ApplyResources(this.panel_bearingCursors, "panel_bearingCursors");
			this.panel_bearingCursors.Controls.Add(this.ultraExpandableGroupBox_BearingCursors);
			this.panel_bearingCursors.Name = "panel_bearingCursors";
			// 
			// ultraExpandableGroupBox_BearingCursors
			// 
			this.ultraExpandableGroupBox_BearingCursors.Controls.Add(this.ultraExpandableGroupBoxPanel6);
			resources.ApplyResources(this.ultraExpandableGroupBox_BearingCursors, "ultraExpandableGroupBox_BearingCursors");
			this.ultraExpandableGroupBox_BearingCursors.Expanded = false;
			this.ultraExpandableGroupBox_BearingCursors.ExpandedSize = new System.Drawing.Size(268, 200);
			this.ultraExpandableGroupBox_BearingCursors.Name = "ultraExpandableGroupBox_BearingCursors";
			this.ultraExpandableGroupBox_BearingCursors.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			this.ultraExpandableGroupBox_BearingCursors.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			this.ultraExpandableGroupBox_BearingCursors.ExpandedStateChanged += new System.EventHandler(this.ultraExpandableGroupBox_BearingCursors_ExpandedStateChanged);
			// 
			// ultraExpandableGroupBoxPanel6
			// 
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.btn_edit_bearing1);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.label_bearingCursor6_valueY);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor6_unit_Y);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.label_bearingCursor5_valueY);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor5_unit_Y);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.label_bearingCursor4_valueY);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor4_unit_Y);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.label_bearingCursor3_valueY);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor3_unit_Y);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.label_bearingCursor2_valueY);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor2_unit_Y);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.label_bearingCursor1_valueY);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor_deltaT_value);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor1_unit_Y);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.textBox_bearingCursor6_valueX);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor_deltaT_unit);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.textBox_bearingCursor5_valueX);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor_deltaF_unit);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor_deltaT);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.textBox_bearingCursor4_valueX);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.textBox_bearingCursor_deltaF_value);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.textBox_bearingCursor3_valueX);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor_deltaF);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.textBox_bearingCursor2_valueX);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.textBox_bearingCursor1_valueX);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor6_unit_X);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor6_label);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursorLine5);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor5_unit_X);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor5_label);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursorLine4);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor4_unit_X);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor4_label);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursorLine3);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor3_unit_X);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor3_label);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursorLine2);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor2_unit_X);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor2_label);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursorLine1);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor1_unit_X);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraLabel_bearingCursor1_label);
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel6, "ultraExpandableGroupBoxPanel6");
			this.ultraExpandableGroupBoxPanel6.Name = "ultraExpandableGroupBoxPanel6";
			// 
			// btn_edit_bearing1
			// 
			this.btn_edit_bearing1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.btn_edit_bearing1, "btn_edit_bearing1");
			this.btn_edit_bearing1.Name = "btn_edit_bearing1";
			this.btn_edit_bearing1.UseVisualStyleBackColor = false;
			// 
			// label_bearingCursor6_valueY
			// 
			resources.ApplyResources(appearance48, "appearance48");
			this.label_bearingCursor6_valueY.Appearance = appearance48;
			resources.ApplyResources(this.label_bearingCursor6_valueY, "label_bearingCursor6_valueY");
			this.label_bearingCursor6_valueY.Name = "label_bearingCursor6_valueY";
			// 
			// ultraLabel_bearingCursor6_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor6_unit_Y, "ultraLabel_bearingCursor6_unit_Y");
			this.ultraLabel_bearingCursor6_unit_Y.Name = "ultraLabel_bearingCursor6_unit_Y";
			// 
			// label_bearingCursor5_valueY
			// 
			resources.ApplyResources(appearance49, "appearance49");
			this.label_bearingCursor5_valueY.Appearance = appearance49;
			resources.ApplyResources(this.label_bearingCursor5_valueY, "label_bearingCursor5_valueY");
			this.label_bearingCursor5_valueY.Name = "label_bearingCursor5_valueY";
			// 
			// ultraLabel_bearingCursor5_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor5_unit_Y, "ultraLabel_bearingCursor5_unit_Y");
			this.ultraLabel_bearingCursor5_unit_Y.Name = "ultraLabel_bearingCursor5_unit_Y";
			// 
			// label_bearingCursor4_valueY
			// 
			resources.ApplyResources(appearance50, "appearance50");
			this.label_bearingCursor4_valueY.Appearance = appearance50;
			resources.ApplyResources(this.label_bearingCursor4_valueY, "label_bearingCursor4_valueY");
			this.label_bearingCursor4_valueY.Name = "label_bearingCursor4_valueY";
			// 
			// ultraLabel_bearingCursor4_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor4_unit_Y, "ultraLabel_bearingCursor4_unit_Y");
			this.ultraLabel_bearingCursor4_unit_Y.Name = "ultraLabel_bearingCursor4_unit_Y";
			// 
			// label_bearingCursor3_valueY
			// 
			resources.ApplyResources(appearance51, "appearance51");
			this.label_bearingCursor3_valueY.Appearance = appearance51;
			resources.ApplyResources(this.label_bearingCursor3_valueY, "label_bearingCursor3_valueY");
			this.label_bearingCursor3_valueY.Name = "label_bearingCursor3_valueY";
			// 
			// ultraLabel_bearingCursor3_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor3_unit_Y, "ultraLabel_bearingCursor3_unit_Y");
			this.ultraLabel_bearingCursor3_unit_Y.Name = "ultraLabel_bearingCursor3_unit_Y";
			// 
			// label_bearingCursor2_valueY
			// 
			resources.ApplyResources(appearance52, "appearance52");
			this.label_bearingCursor2_valueY.Appearance = appearance52;
			resources.ApplyResources(this.label_bearingCursor2_valueY, "label_bearingCursor2_valueY");
			this.label_bearingCursor2_valueY.Name = "label_bearingCursor2_valueY";
			// 
			// ultraLabel_bearingCursor2_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor2_unit_Y, "ultraLabel_bearingCursor2_unit_Y");
			this.ultraLabel_bearingCursor2_unit_Y.Name = "ultraLabel_bearingCursor2_unit_Y";
			// 
			// label_bearingCursor1_valueY
			// 
			resources.ApplyResources(appearance53, "appearance53");
			this.label_bearingCursor1_valueY.Appearance = appearance53;
			resources.ApplyResources(this.label_bearingCursor1_valueY, "label_bearingCursor1_valueY");
			this.label_bearingCursor1_valueY.Name = "label_bearingCursor1_valueY";
			// 
			// ultraLabel_bearingCursor_deltaT_value
			// 
			resources.ApplyResources(appearance54, "appearance54");
			this.ultraLabel_bearingCursor_deltaT_value.Appearance = appearance54;
			resources.ApplyResources(this.ultraLabel_bearingCursor_deltaT_value, "ultraLabel_bearingCursor_deltaT_value");
			this.ultraLabel_bearingCursor_deltaT_value.Name = "ultraLabel_bearingCursor_deltaT_value";
			// 
			// ultraLabel_bearingCursor1_unit_Y
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor1_unit_Y, "ultraLabel_bearingCursor1_unit_Y");
			this.ultraLabel_bearingCursor1_unit_Y.Name = "ultraLabel_bearingCursor1_unit_Y";
			// 
			// textBox_bearingCursor6_valueX
			// 
			resources.ApplyResources(appearance55, "appearance55");
			this.textBox_bearingCursor6_valueX.Appearance = appearance55;
			resources.ApplyResources(this.textBox_bearingCursor6_valueX, "textBox_bearingCursor6_valueX");
			this.textBox_bearingCursor6_valueX.Name = "textBox_bearingCursor6_valueX";
			// 
			// ultraLabel_bearingCursor_deltaT_unit
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor_deltaT_unit, "ultraLabel_bearingCursor_deltaT_unit");
			this.ultraLabel_bearingCursor_deltaT_unit.Name = "ultraLabel_bearingCursor_deltaT_unit";
			// 
			// textBox_bearingCursor5_valueX
			// 
			resources.ApplyResources(appearance56, "appearance56");
			this.textBox_bearingCursor5_valueX.Appearance = appearance56;
			resources.ApplyResources(this.textBox_bearingCursor5_valueX, "textBox_bearingCursor5_valueX");
			this.textBox_bearingCursor5_valueX.Name = "textBox_bearingCursor5_valueX";
			// 
			// ultraLabel_bearingCursor_deltaF_unit
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor_deltaF_unit, "ultraLabel_bearingCursor_deltaF_unit");
			this.ultraLabel_bearingCursor_deltaF_unit.Name = "ultraLabel_bearingCursor_deltaF_unit";
			// 
			// ultraLabel_bearingCursor_deltaT
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor_deltaT, "ultraLabel_bearingCursor_deltaT");
			this.ultraLabel_bearingCursor_deltaT.Name = "ultraLabel_bearingCursor_deltaT";
			// 
			// textBox_bearingCursor4_valueX
			// 
			resources.ApplyResources(appearance57, "appearance57");
			this.textBox_bearingCursor4_valueX.Appearance = appearance57;
			resources.ApplyResources(this.textBox_bearingCursor4_valueX, "textBox_bearingCursor4_valueX");
			this.textBox_bearingCursor4_valueX.Name = "textBox_bearingCursor4_valueX";
			// 
			// textBox_bearingCursor_deltaF_value
			// 
			this.textBox_bearingCursor_deltaF_value.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox_bearingCursor_deltaF_value, "textBox_bearingCursor_deltaF_value");
			this.textBox_bearingCursor_deltaF_value.Name = "textBox_bearingCursor_deltaF_value";
			// 
			// textBox_bearingCursor3_valueX
			// 
			resources.ApplyResources(appearance58, "appearance58");
			this.textBox_bearingCursor3_valueX.Appearance = appearance58;
			resources.ApplyResources(this.textBox_bearingCursor3_valueX, "textBox_bearingCursor3_valueX");
			this.textBox_bearingCursor3_valueX.Name = "textBox_bearingCursor3_valueX";
			// 
			// ultraLabel_bearingCursor_deltaF
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor_deltaF, "ultraLabel_bearingCursor_deltaF");
			this.ultraLabel_bearingCursor_deltaF.Name = "ultraLabel_bearingCursor_deltaF";
			// 
			// textBox_bearingCursor2_valueX
			// 
			resources.ApplyResources(appearance59, "appearance59");
			this.textBox_bearingCursor2_valueX.Appearance = appearance59;
			resources.ApplyResources(this.textBox_bearingCursor2_valueX, "textBox_bearingCursor2_valueX");
			this.textBox_bearingCursor2_valueX.Name = "textBox_bearingCursor2_valueX";
			// 
			// textBox_bearingCursor1_valueX
			// 
			this.textBox_bearingCursor1_valueX.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox_bearingCursor1_valueX, "textBox_bearingCursor1_valueX");
			this.textBox_bearingCursor1_valueX.Name = "textBox_bearingCursor1_valueX";
			// 
			// ultraLabel_bearingCursor6_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor6_unit_X, "ultraLabel_bearingCursor6_unit_X");
			this.ultraLabel_bearingCursor6_unit_X.Name = "ultraLabel_bearingCursor6_unit_X";
			// 
			// ultraLabel_bearingCursor6_label
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor6_label, "ultraLabel_bearingCursor6_label");
			this.ultraLabel_bearingCursor6_label.Name = "ultraLabel_bearingCursor6_label";
			// 
			// ultraLabel_bearingCursorLine5
			// 
			this.ultraLabel_bearingCursorLine5.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel_bearingCursorLine5, "ultraLabel_bearingCursorLine5");
			this.ultraLabel_bearingCursorLine5.Name = "ultraLabel_bearingCursorLine5";
			// 
			// ultraLabel_bearingCursor5_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor5_unit_X, "ultraLabel_bearingCursor5_unit_X");
			this.ultraLabel_bearingCursor5_unit_X.Name = "ultraLabel_bearingCursor5_unit_X";
			// 
			// ultraLabel_bearingCursor5_label
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor5_label, "ultraLabel_bearingCursor5_label");
			this.ultraLabel_bearingCursor5_label.Name = "ultraLabel_bearingCursor5_label";
			// 
			// ultraLabel_bearingCursorLine4
			// 
			this.ultraLabel_bearingCursorLine4.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel_bearingCursorLine4, "ultraLabel_bearingCursorLine4");
			this.ultraLabel_bearingCursorLine4.Name = "ultraLabel_bearingCursorLine4";
			// 
			// ultraLabel_bearingCursor4_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor4_unit_X, "ultraLabel_bearingCursor4_unit_X");
			this.ultraLabel_bearingCursor4_unit_X.Name = "ultraLabel_bearingCursor4_unit_X";
			// 
			// ultraLabel_bearingCursor4_label
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor4_label, "ultraLabel_bearingCursor4_label");
			this.ultraLabel_bearingCursor4_label.Name = "ultraLabel_bearingCursor4_label";
			// 
			// ultraLabel_bearingCursorLine3
			// 
			this.ultraLabel_bearingCursorLine3.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel_bearingCursorLine3, "ultraLabel_bearingCursorLine3");
			this.ultraLabel_bearingCursorLine3.Name = "ultraLabel_bearingCursorLine3";
			// 
			// ultraLabel_bearingCursor3_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor3_unit_X, "ultraLabel_bearingCursor3_unit_X");
			this.ultraLabel_bearingCursor3_unit_X.Name = "ultraLabel_bearingCursor3_unit_X";
			// 
			// ultraLabel_bearingCursor3_label
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor3_label, "ultraLabel_bearingCursor3_label");
			this.ultraLabel_bearingCursor3_label.Name = "ultraLabel_bearingCursor3_label";
			// 
			// ultraLabel_bearingCursorLine2
			// 
			this.ultraLabel_bearingCursorLine2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel_bearingCursorLine2, "ultraLabel_bearingCursorLine2");
			this.ultraLabel_bearingCursorLine2.Name = "ultraLabel_bearingCursorLine2";
			// 
			// ultraLabel_bearingCursor2_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor2_unit_X, "ultraLabel_bearingCursor2_unit_X");
			this.ultraLabel_bearingCursor2_unit_X.Name = "ultraLabel_bearingCursor2_unit_X";
			// 
			// ultraLabel_bearingCursor2_label
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor2_label, "ultraLabel_bearingCursor2_label");
			this.ultraLabel_bearingCursor2_label.Name = "ultraLabel_bearingCursor2_label";
			// 
			// ultraLabel_bearingCursorLine1
			// 
			this.ultraLabel_bearingCursorLine1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
			resources.ApplyResources(this.ultraLabel_bearingCursorLine1, "ultraLabel_bearingCursorLine1");
			this.ultraLabel_bearingCursorLine1.Name = "ultraLabel_bearingCursorLine1";
			// 
			// ultraLabel_bearingCursor1_unit_X
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor1_unit_X, "ultraLabel_bearingCursor1_unit_X");
			this.ultraLabel_bearingCursor1_unit_X.Name = "ultraLabel_bearingCursor1_unit_X";
			// 
			// ultraLabel_bearingCursor1_label
			// 
			resources.ApplyResources(this.ultraLabel_bearingCursor1_label, "ultraLabel_bearingCursor1_label");
			this.ultraLabel_bearingCursor1_label.Name = "ultraLabel_bearingCursor1_label";
			// 
			// FrequencyDomainPanel
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.tableLayoutPanel1);
			this.DoubleBuffered = true;
			this.Name = "FrequencyDomainPanel";
			this.Load += new System.EventHandler(this.FrequencyDomainPanel_Load);
			this.Resize += new System.EventHandler(this.FrequencyDomainPanel_Resize);
			toolStrip.ResumeLayout(false);
			toolStrip.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel_buttons.ResumeLayout(false);
			this.panel_buttons.PerformLayout();
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ClientArea.PerformLayout();
			this.ultraPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.panel_indicators.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox_indicators)).EndInit();
			this.ultraExpandableGroupBox_indicators.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
			this.panel_highestPeaks.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox_highestPeaks)).EndInit();
			this.ultraExpandableGroupBox_highestPeaks.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel4.PerformLayout();
			this.panel_markers.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox_markers)).EndInit();
			this.ultraExpandableGroupBox_markers.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.PerformLayout();
			this.panel_deltaCursors.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox_DeltaCursors)).EndInit();
			this.ultraExpandableGroupBox_DeltaCursors.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel2.PerformLayout();
			this.panel_periodicCursors.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox_PeriodicCursors)).EndInit();
			this.ultraExpandableGroupBox_PeriodicCursors.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel3.PerformLayout();
			this.panel_bearingCursors.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox_BearingCursors)).EndInit();
			this.ultraExpandableGroupBox_BearingCursors.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel6.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel6.PerformLayout();
			this.ResumeLayout(false);

        }
    }
}
