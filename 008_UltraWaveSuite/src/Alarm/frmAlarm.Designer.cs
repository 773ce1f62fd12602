namespace UltraWave_Suite.Alarm
{
    partial class frmAlarm
    {
        private void InitializeComponent ()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAlarm));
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SensorViews", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridSensorGroupID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridSensorGroupName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridSerialNumber = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoftID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridSensorName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridSensorID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridHardID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HardID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridSensorGroupUnit = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupUnit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridSensorGroupType = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupType");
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Next Alarm", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Previous Alarm", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chkAbsolute = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugbAbsolute = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblDColOne = new Infragistics.Win.Misc.UltraLabel();
            this.lblDColThree = new Infragistics.Win.Misc.UltraLabel();
            this.lblDColTwo = new Infragistics.Win.Misc.UltraLabel();
            this.lblColorOne = new Infragistics.Win.Misc.UltraLabel();
            this.lblColorThree = new Infragistics.Win.Misc.UltraLabel();
            this.lblColorTwo = new Infragistics.Win.Misc.UltraLabel();
            this.cmbValidThree = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbValidTwo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbValidOne = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtThresholdThree = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtThresholdTwo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtThresholdOne = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.picThree = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.picTwo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.picOne = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.txtLevelThree = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLevelTwo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLevelOne = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblAbTh = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chkSafe = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugbSafe = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtUpperLimit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtLowerLimit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkIncludeUpperLimit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkIncludeLowerLimit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.lblSMTh = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chkRelative = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugbRelative = new Infragistics.Win.Misc.UltraGroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.optStartingValue = new System.Windows.Forms.RadioButton();
            this.lblP4 = new System.Windows.Forms.Label();
            this.lblP3 = new System.Windows.Forms.Label();
            this.lblP2 = new System.Windows.Forms.Label();
            this.lblP1 = new System.Windows.Forms.Label();
            this.txtDecreDanger = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtDecreWarning = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtIncreDanger = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtIncreWarning = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cmdSelectRefVal = new Infragistics.Win.Misc.UltraButton();
            this.lblRMTh = new System.Windows.Forms.Label();
            this.optReferenceValue = new System.Windows.Forms.RadioButton();
            this.optPreviousValue = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.chkGrowingDown = new System.Windows.Forms.CheckBox();
            this.chkGrowingUp = new System.Windows.Forms.CheckBox();
            this.txtReferenceValue = new System.Windows.Forms.TextBox();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucFrequencyList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_Freqency = new System.Windows.Forms.Label();
            this.ucSamplerateList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_Samplerate = new System.Windows.Forms.Label();
            this.optExtended = new System.Windows.Forms.RadioButton();
            this.optBasic = new System.Windows.Forms.RadioButton();
            this.ucSensorList = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label3 = new System.Windows.Forms.Label();
            this.utcAlarmModes = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.cmdSave = new Infragistics.Win.Misc.UltraButton();
            this.cmdAttach = new Infragistics.Win.Misc.UltraButton();
            this.uToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.cmdNext = new Infragistics.Win.Misc.UltraButton();
            this.cmdPrevious = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.IsAttachedLabel = new System.Windows.Forms.Label();
            this.txtAlarmName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbTriggerOn = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.labelAlarmName = new System.Windows.Forms.Label();
            this.labelTriggerOn = new System.Windows.Forms.Label();
            this.cmdCopySettings = new Infragistics.Win.Misc.UltraButton();
            this.cmdPasteSettings = new Infragistics.Win.Misc.UltraButton();
            this.cmdCopyToAlarmList = new Infragistics.Win.Misc.UltraButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.cmdAttachAsNodeAlarm = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAbsolute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbAbsolute)).BeginInit();
            this.ugbAbsolute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbValidThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbValidTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbValidOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThresholdThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThresholdTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThresholdOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLevelThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLevelTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLevelOne)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSafe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbSafe)).BeginInit();
            this.ugbSafe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpperLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLowerLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeUpperLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeLowerLimit)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRelative)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbRelative)).BeginInit();
            this.ugbRelative.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecreDanger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecreWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncreDanger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncreWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucFrequencyList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSamplerateList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSensorList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcAlarmModes)).BeginInit();
            this.utcAlarmModes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlarmName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTriggerOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.chkAbsolute);
            this.ultraTabPageControl1.Controls.Add(this.ugbAbsolute);
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // chkAbsolute
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.chkAbsolute.Appearance = appearance1;
            this.chkAbsolute.BackColor = System.Drawing.Color.Transparent;
            this.chkAbsolute.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.chkAbsolute, "chkAbsolute");
            this.chkAbsolute.Name = "chkAbsolute";
            this.chkAbsolute.CheckedChanged += new System.EventHandler(this.chkAbsolute_CheckedChanged);
            // 
            // ugbAbsolute
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ugbAbsolute.Appearance = appearance2;
            this.ugbAbsolute.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ugbAbsolute.Controls.Add(this.lblDColOne);
            this.ugbAbsolute.Controls.Add(this.lblDColThree);
            this.ugbAbsolute.Controls.Add(this.lblDColTwo);
            this.ugbAbsolute.Controls.Add(this.lblColorOne);
            this.ugbAbsolute.Controls.Add(this.lblColorThree);
            this.ugbAbsolute.Controls.Add(this.lblColorTwo);
            this.ugbAbsolute.Controls.Add(this.cmbValidThree);
            this.ugbAbsolute.Controls.Add(this.cmbValidTwo);
            this.ugbAbsolute.Controls.Add(this.cmbValidOne);
            this.ugbAbsolute.Controls.Add(this.txtThresholdThree);
            this.ugbAbsolute.Controls.Add(this.txtThresholdTwo);
            this.ugbAbsolute.Controls.Add(this.txtThresholdOne);
            this.ugbAbsolute.Controls.Add(this.picThree);
            this.ugbAbsolute.Controls.Add(this.picTwo);
            this.ugbAbsolute.Controls.Add(this.picOne);
            this.ugbAbsolute.Controls.Add(this.txtLevelThree);
            this.ugbAbsolute.Controls.Add(this.txtLevelTwo);
            this.ugbAbsolute.Controls.Add(this.txtLevelOne);
            this.ugbAbsolute.Controls.Add(this.ultraLabel4);
            this.ugbAbsolute.Controls.Add(this.ultraLabel3);
            this.ugbAbsolute.Controls.Add(this.lblAbTh);
            this.ugbAbsolute.Controls.Add(this.ultraLabel2);
            this.ugbAbsolute.Controls.Add(this.ultraLabel1);
            resources.ApplyResources(this.ugbAbsolute, "ugbAbsolute");
            this.ugbAbsolute.Name = "ugbAbsolute";
            // 
            // lblDColOne
            // 
            appearance3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblDColOne.Appearance = appearance3;
            resources.ApplyResources(this.lblDColOne, "lblDColOne");
            this.lblDColOne.Name = "lblDColOne";
            // 
            // lblDColThree
            // 
            appearance4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblDColThree.Appearance = appearance4;
            resources.ApplyResources(this.lblDColThree, "lblDColThree");
            this.lblDColThree.Name = "lblDColThree";
            // 
            // lblDColTwo
            // 
            appearance5.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblDColTwo.Appearance = appearance5;
            resources.ApplyResources(this.lblDColTwo, "lblDColTwo");
            this.lblDColTwo.Name = "lblDColTwo";
            // 
            // lblColorOne
            // 
            resources.ApplyResources(this.lblColorOne, "lblColorOne");
            this.lblColorOne.Name = "lblColorOne";
            // 
            // lblColorThree
            // 
            resources.ApplyResources(this.lblColorThree, "lblColorThree");
            this.lblColorThree.Name = "lblColorThree";
            // 
            // lblColorTwo
            // 
            resources.ApplyResources(this.lblColorTwo, "lblColorTwo");
            this.lblColorTwo.Name = "lblColorTwo";
            // 
            // cmbValidThree
            // 
            this.cmbValidThree.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbValidThree, "cmbValidThree");
            this.cmbValidThree.Name = "cmbValidThree";
            this.cmbValidThree.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cmbValidTwo
            // 
            this.cmbValidTwo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbValidTwo, "cmbValidTwo");
            this.cmbValidTwo.Name = "cmbValidTwo";
            this.cmbValidTwo.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cmbValidOne
            // 
            this.cmbValidOne.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbValidOne, "cmbValidOne");
            this.cmbValidOne.Name = "cmbValidOne";
            this.cmbValidOne.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // txtThresholdThree
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.txtThresholdThree.Appearance = appearance6;
            this.txtThresholdThree.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtThresholdThree, "txtThresholdThree");
            this.txtThresholdThree.MaskInput = "-nnn,nnn,nnn.nn";
            this.txtThresholdThree.Name = "txtThresholdThree";
            this.txtThresholdThree.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtThresholdThree.PromptChar = ' ';
            this.txtThresholdThree.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.txtThresholdThree.Enter += new System.EventHandler(this.txtThresholdThree_Enter);
            // 
            // txtThresholdTwo
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.txtThresholdTwo.Appearance = appearance7;
            this.txtThresholdTwo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtThresholdTwo, "txtThresholdTwo");
            this.txtThresholdTwo.MaskInput = "-nnn,nnn,nnn.nn";
            this.txtThresholdTwo.Name = "txtThresholdTwo";
            this.txtThresholdTwo.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtThresholdTwo.PromptChar = ' ';
            this.txtThresholdTwo.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.txtThresholdTwo.Enter += new System.EventHandler(this.txtThresholdTwo_Enter);
            // 
            // txtThresholdOne
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            this.txtThresholdOne.Appearance = appearance8;
            this.txtThresholdOne.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtThresholdOne, "txtThresholdOne");
            this.txtThresholdOne.MaskInput = "-nnn,nnn,nnn.nn";
            this.txtThresholdOne.Name = "txtThresholdOne";
            this.txtThresholdOne.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtThresholdOne.PromptChar = ' ';
            this.txtThresholdOne.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.txtThresholdOne.Enter += new System.EventHandler(this.txtThresholdOne_Enter);
            // 
            // picThree
            // 
            this.picThree.BorderShadowColor = System.Drawing.Color.Empty;
            this.picThree.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.picThree, "picThree");
            this.picThree.Name = "picThree";
            // 
            // picTwo
            // 
            this.picTwo.BorderShadowColor = System.Drawing.Color.Empty;
            this.picTwo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.picTwo, "picTwo");
            this.picTwo.Name = "picTwo";
            // 
            // picOne
            // 
            this.picOne.BorderShadowColor = System.Drawing.Color.Empty;
            this.picOne.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.picOne, "picOne");
            this.picOne.Name = "picOne";
            // 
            // txtLevelThree
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.txtLevelThree.Appearance = appearance9;
            this.txtLevelThree.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtLevelThree, "txtLevelThree");
            this.txtLevelThree.MaxLength = 50;
            this.txtLevelThree.Name = "txtLevelThree";
            this.txtLevelThree.ReadOnly = true;
            this.txtLevelThree.TabStop = false;
            // 
            // txtLevelTwo
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            this.txtLevelTwo.Appearance = appearance10;
            this.txtLevelTwo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtLevelTwo, "txtLevelTwo");
            this.txtLevelTwo.MaxLength = 50;
            this.txtLevelTwo.Name = "txtLevelTwo";
            this.txtLevelTwo.ReadOnly = true;
            this.txtLevelTwo.TabStop = false;
            // 
            // txtLevelOne
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            this.txtLevelOne.Appearance = appearance11;
            this.txtLevelOne.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtLevelOne, "txtLevelOne");
            this.txtLevelOne.MaxLength = 50;
            this.txtLevelOne.Name = "txtLevelOne";
            this.txtLevelOne.ReadOnly = true;
            this.txtLevelOne.TabStop = false;
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // lblAbTh
            // 
            resources.ApplyResources(this.lblAbTh, "lblAbTh");
            this.lblAbTh.Name = "lblAbTh";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.chkSafe);
            this.ultraTabPageControl2.Controls.Add(this.ugbSafe);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // chkSafe
            // 
            this.chkSafe.BackColor = System.Drawing.Color.Transparent;
            this.chkSafe.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.chkSafe, "chkSafe");
            this.chkSafe.Name = "chkSafe";
            this.chkSafe.CheckedChanged += new System.EventHandler(this.chkSafe_CheckedChanged);
            // 
            // ugbSafe
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.ugbSafe.Appearance = appearance12;
            this.ugbSafe.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ugbSafe.Controls.Add(this.txtUpperLimit);
            this.ugbSafe.Controls.Add(this.txtLowerLimit);
            this.ugbSafe.Controls.Add(this.chkIncludeUpperLimit);
            this.ugbSafe.Controls.Add(this.chkIncludeLowerLimit);
            this.ugbSafe.Controls.Add(this.ultraLabel7);
            this.ugbSafe.Controls.Add(this.ultraLabel6);
            this.ugbSafe.Controls.Add(this.lblSMTh);
            resources.ApplyResources(this.ugbSafe, "ugbSafe");
            this.ugbSafe.Name = "ugbSafe";
            // 
            // txtUpperLimit
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            this.txtUpperLimit.Appearance = appearance13;
            this.txtUpperLimit.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtUpperLimit, "txtUpperLimit");
            this.txtUpperLimit.MaskInput = "-nnn,nnn,nnn.nn";
            this.txtUpperLimit.Name = "txtUpperLimit";
            this.txtUpperLimit.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtUpperLimit.PromptChar = ' ';
            this.txtUpperLimit.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.txtUpperLimit.Enter += new System.EventHandler(this.txtUpperLimit_Enter);
            // 
            // txtLowerLimit
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.txtLowerLimit.Appearance = appearance14;
            this.txtLowerLimit.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtLowerLimit, "txtLowerLimit");
            this.txtLowerLimit.MaskInput = "-nnn,nnn,nnn.nn";
            this.txtLowerLimit.Name = "txtLowerLimit";
            this.txtLowerLimit.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtLowerLimit.PromptChar = ' ';
            this.txtLowerLimit.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.txtLowerLimit.Enter += new System.EventHandler(this.txtLowerLimit_Enter);
            // 
            // chkIncludeUpperLimit
            // 
            resources.ApplyResources(this.chkIncludeUpperLimit, "chkIncludeUpperLimit");
            this.chkIncludeUpperLimit.Name = "chkIncludeUpperLimit";
            this.chkIncludeUpperLimit.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // chkIncludeLowerLimit
            // 
            resources.ApplyResources(this.chkIncludeLowerLimit, "chkIncludeLowerLimit");
            this.chkIncludeLowerLimit.Name = "chkIncludeLowerLimit";
            this.chkIncludeLowerLimit.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // lblSMTh
            // 
            resources.ApplyResources(this.lblSMTh, "lblSMTh");
            this.lblSMTh.Name = "lblSMTh";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.chkRelative);
            this.ultraTabPageControl3.Controls.Add(this.ugbRelative);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // chkRelative
            // 
            this.chkRelative.BackColor = System.Drawing.Color.Transparent;
            this.chkRelative.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.chkRelative, "chkRelative");
            this.chkRelative.Name = "chkRelative";
            this.chkRelative.CheckedChanged += new System.EventHandler(this.chkRelative_CheckedChanged);
            // 
            // ugbRelative
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.ugbRelative.Appearance = appearance15;
            this.ugbRelative.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ugbRelative.Controls.Add(this.label4);
            this.ugbRelative.Controls.Add(this.optStartingValue);
            this.ugbRelative.Controls.Add(this.lblP4);
            this.ugbRelative.Controls.Add(this.lblP3);
            this.ugbRelative.Controls.Add(this.lblP2);
            this.ugbRelative.Controls.Add(this.lblP1);
            this.ugbRelative.Controls.Add(this.txtDecreDanger);
            this.ugbRelative.Controls.Add(this.txtDecreWarning);
            this.ugbRelative.Controls.Add(this.txtIncreDanger);
            this.ugbRelative.Controls.Add(this.txtIncreWarning);
            this.ugbRelative.Controls.Add(this.cmdSelectRefVal);
            this.ugbRelative.Controls.Add(this.lblRMTh);
            this.ugbRelative.Controls.Add(this.optReferenceValue);
            this.ugbRelative.Controls.Add(this.optPreviousValue);
            this.ugbRelative.Controls.Add(this.label7);
            this.ugbRelative.Controls.Add(this.label8);
            this.ugbRelative.Controls.Add(this.label6);
            this.ugbRelative.Controls.Add(this.label5);
            this.ugbRelative.Controls.Add(this.chkGrowingDown);
            this.ugbRelative.Controls.Add(this.chkGrowingUp);
            this.ugbRelative.Controls.Add(this.txtReferenceValue);
            resources.ApplyResources(this.ugbRelative, "ugbRelative");
            this.ugbRelative.Name = "ugbRelative";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // optStartingValue
            // 
            resources.ApplyResources(this.optStartingValue, "optStartingValue");
            this.optStartingValue.Name = "optStartingValue";
            this.optStartingValue.UseVisualStyleBackColor = true;
            this.optStartingValue.CheckedChanged += new System.EventHandler(this.optStartingValue_CheckedChanged);
            // 
            // lblP4
            // 
            resources.ApplyResources(this.lblP4, "lblP4");
            this.lblP4.Name = "lblP4";
            // 
            // lblP3
            // 
            resources.ApplyResources(this.lblP3, "lblP3");
            this.lblP3.Name = "lblP3";
            // 
            // lblP2
            // 
            resources.ApplyResources(this.lblP2, "lblP2");
            this.lblP2.Name = "lblP2";
            // 
            // lblP1
            // 
            resources.ApplyResources(this.lblP1, "lblP1");
            this.lblP1.Name = "lblP1";
            // 
            // txtDecreDanger
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.txtDecreDanger.Appearance = appearance16;
            this.txtDecreDanger.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtDecreDanger, "txtDecreDanger");
            this.txtDecreDanger.Name = "txtDecreDanger";
            this.txtDecreDanger.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtDecreDanger.PromptChar = ' ';
            this.txtDecreDanger.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.txtDecreDanger.Enter += new System.EventHandler(this.txtDecreDanger_Enter);
            // 
            // txtDecreWarning
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            this.txtDecreWarning.Appearance = appearance17;
            this.txtDecreWarning.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtDecreWarning, "txtDecreWarning");
            this.txtDecreWarning.Name = "txtDecreWarning";
            this.txtDecreWarning.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtDecreWarning.PromptChar = ' ';
            this.txtDecreWarning.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.txtDecreWarning.Enter += new System.EventHandler(this.txtDecreWarning_Enter);
            // 
            // txtIncreDanger
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            this.txtIncreDanger.Appearance = appearance18;
            this.txtIncreDanger.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtIncreDanger, "txtIncreDanger");
            this.txtIncreDanger.Name = "txtIncreDanger";
            this.txtIncreDanger.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtIncreDanger.PromptChar = ' ';
            this.txtIncreDanger.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.txtIncreDanger.Enter += new System.EventHandler(this.txtIncreDanger_Enter);
            // 
            // txtIncreWarning
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            this.txtIncreWarning.Appearance = appearance19;
            this.txtIncreWarning.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtIncreWarning, "txtIncreWarning");
            this.txtIncreWarning.Name = "txtIncreWarning";
            this.txtIncreWarning.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtIncreWarning.PromptChar = ' ';
            this.txtIncreWarning.ValueChanged += new System.EventHandler(this.ValueChanged);
            this.txtIncreWarning.Enter += new System.EventHandler(this.txtIncreWarning_Enter);
            // 
            // cmdSelectRefVal
            // 
            resources.ApplyResources(this.cmdSelectRefVal, "cmdSelectRefVal");
            this.cmdSelectRefVal.Name = "cmdSelectRefVal";
            this.cmdSelectRefVal.Click += new System.EventHandler(this.cmdSelectRefVal_Click);
            // 
            // lblRMTh
            // 
            resources.ApplyResources(this.lblRMTh, "lblRMTh");
            this.lblRMTh.Name = "lblRMTh";
            // 
            // optReferenceValue
            // 
            resources.ApplyResources(this.optReferenceValue, "optReferenceValue");
            this.optReferenceValue.Name = "optReferenceValue";
            this.optReferenceValue.UseVisualStyleBackColor = true;
            this.optReferenceValue.CheckedChanged += new System.EventHandler(this.optReferenceValue_CheckedChanged);
            // 
            // optPreviousValue
            // 
            resources.ApplyResources(this.optPreviousValue, "optPreviousValue");
            this.optPreviousValue.Checked = true;
            this.optPreviousValue.Name = "optPreviousValue";
            this.optPreviousValue.TabStop = true;
            this.optPreviousValue.UseVisualStyleBackColor = true;
            this.optPreviousValue.CheckedChanged += new System.EventHandler(this.optPreviousValue_CheckedChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // chkGrowingDown
            // 
            resources.ApplyResources(this.chkGrowingDown, "chkGrowingDown");
            this.chkGrowingDown.Checked = true;
            this.chkGrowingDown.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGrowingDown.Name = "chkGrowingDown";
            this.chkGrowingDown.UseVisualStyleBackColor = true;
            this.chkGrowingDown.CheckedChanged += new System.EventHandler(this.chkGrowingDown_CheckedChanged);
            // 
            // chkGrowingUp
            // 
            resources.ApplyResources(this.chkGrowingUp, "chkGrowingUp");
            this.chkGrowingUp.Checked = true;
            this.chkGrowingUp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGrowingUp.Name = "chkGrowingUp";
            this.chkGrowingUp.UseVisualStyleBackColor = true;
            this.chkGrowingUp.CheckedChanged += new System.EventHandler(this.chkGrowingUp_CheckedChanged);
            // 
            // txtReferenceValue
            // 
            resources.ApplyResources(this.txtReferenceValue, "txtReferenceValue");
            this.txtReferenceValue.Name = "txtReferenceValue";
            // 
            // ultraGroupBox1
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox1.Appearance = appearance20;
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            appearance21.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox1.ContentAreaAppearance = appearance21;
            this.ultraGroupBox1.Controls.Add(this.ucFrequencyList);
            this.ultraGroupBox1.Controls.Add(this.lbl_Freqency);
            this.ultraGroupBox1.Controls.Add(this.ucSamplerateList);
            this.ultraGroupBox1.Controls.Add(this.lbl_Samplerate);
            this.ultraGroupBox1.Controls.Add(this.optExtended);
            this.ultraGroupBox1.Controls.Add(this.optBasic);
            this.ultraGroupBox1.Controls.Add(this.ucSensorList);
            this.ultraGroupBox1.Controls.Add(this.label3);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // ucFrequencyList
            // 
            this.ucFrequencyList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucFrequencyList, "ucFrequencyList");
            this.ucFrequencyList.Name = "ucFrequencyList";
            // 
            // lbl_Freqency
            // 
            resources.ApplyResources(this.lbl_Freqency, "lbl_Freqency");
            this.lbl_Freqency.Name = "lbl_Freqency";
            // 
            // ucSamplerateList
            // 
            this.ucSamplerateList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucSamplerateList, "ucSamplerateList");
            this.ucSamplerateList.Name = "ucSamplerateList";
            // 
            // lbl_Samplerate
            // 
            resources.ApplyResources(this.lbl_Samplerate, "lbl_Samplerate");
            this.lbl_Samplerate.Name = "lbl_Samplerate";
            // 
            // optExtended
            // 
            resources.ApplyResources(this.optExtended, "optExtended");
            this.optExtended.Name = "optExtended";
            this.optExtended.TabStop = true;
            this.optExtended.UseVisualStyleBackColor = true;
            this.optExtended.CheckedChanged += new System.EventHandler(this.optExtended_CheckedChanged);
            // 
            // optBasic
            // 
            resources.ApplyResources(this.optBasic, "optBasic");
            this.optBasic.Checked = true;
            this.optBasic.Name = "optBasic";
            this.optBasic.TabStop = true;
            this.optBasic.UseVisualStyleBackColor = true;
            this.optBasic.CheckedChanged += new System.EventHandler(this.optBasic_CheckedChanged);
            // 
            // ucSensorList
            // 
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucSensorList.DisplayLayout.Appearance = appearance22;
            gridSensorGroupID.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gridSensorGroupID.Header.VisiblePosition = 0;
            gridSensorGroupID.Hidden = true;
            gridSensorGroupName.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gridSensorGroupName.Header.VisiblePosition = 1;
            gridSensorGroupName.Hidden = true;
            gridSerialNumber.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gridSerialNumber.Header.Caption = resources.GetString("resource.Caption");
            gridSerialNumber.Header.VisiblePosition = 2;
            gridSerialNumber.Hidden = true;
            gridSerialNumber.Width = 77;
            gridSensorName.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gridSensorName.Header.Caption = resources.GetString("resource.Caption1");
            gridSensorName.Header.VisiblePosition = 3;
            gridSensorName.Width = 305;
            gridSensorID.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gridSensorID.Header.VisiblePosition = 4;
            gridSensorID.Hidden = true;
            gridHardID.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gridHardID.Header.VisiblePosition = 5;
            gridHardID.Hidden = true;
            gridSensorGroupUnit.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gridSensorGroupUnit.Header.VisiblePosition = 6;
            gridSensorGroupUnit.Hidden = true;
            gridSensorGroupType.Header.VisiblePosition = 7;
            gridSensorGroupType.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] {
            gridSensorGroupID,
            gridSensorGroupName,
            gridSerialNumber,
            gridSensorName,
            gridSensorID,
            gridHardID,
            gridSensorGroupUnit,
            gridSensorGroupType});
            this.ucSensorList.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ucSensorList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucSensorList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance23.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSensorList.DisplayLayout.GroupByBox.Appearance = appearance23;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSensorList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance24;
            this.ucSensorList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance25.BackColor2 = System.Drawing.SystemColors.Control;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSensorList.DisplayLayout.GroupByBox.PromptAppearance = appearance25;
            this.ucSensorList.DisplayLayout.MaxColScrollRegions = 1;
            this.ucSensorList.DisplayLayout.MaxRowScrollRegions = 1;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucSensorList.DisplayLayout.Override.ActiveCellAppearance = appearance26;
            appearance27.BackColor = System.Drawing.SystemColors.Highlight;
            appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucSensorList.DisplayLayout.Override.ActiveRowAppearance = appearance27;
            this.ucSensorList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucSensorList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            this.ucSensorList.DisplayLayout.Override.CardAreaAppearance = appearance28;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucSensorList.DisplayLayout.Override.CellAppearance = appearance29;
            this.ucSensorList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucSensorList.DisplayLayout.Override.CellPadding = 0;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSensorList.DisplayLayout.Override.GroupByRowAppearance = appearance30;
            resources.ApplyResources(appearance31, "appearance31");
            this.ucSensorList.DisplayLayout.Override.HeaderAppearance = appearance31;
            this.ucSensorList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucSensorList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            this.ucSensorList.DisplayLayout.Override.RowAppearance = appearance32;
            this.ucSensorList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucSensorList.DisplayLayout.Override.TemplateAddRowAppearance = appearance33;
            this.ucSensorList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucSensorList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucSensorList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucSensorList.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.ucSensorList, "ucSensorList");
            this.ucSensorList.Name = "ucSensorList";
            this.ucSensorList.ValueChanged += new System.EventHandler(this.ucSensorList_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // utcAlarmModes
            // 
            this.utcAlarmModes.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcAlarmModes.Controls.Add(this.ultraTabPageControl1);
            this.utcAlarmModes.Controls.Add(this.ultraTabPageControl2);
            this.utcAlarmModes.Controls.Add(this.ultraTabPageControl3);
            resources.ApplyResources(this.utcAlarmModes, "utcAlarmModes");
            this.utcAlarmModes.Name = "utcAlarmModes";
            this.utcAlarmModes.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcAlarmModes.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowSizeToFit;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            this.utcAlarmModes.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.utcAlarmModes.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // cmdSave
            // 
            resources.ApplyResources(this.cmdSave, "cmdSave");
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdAttach
            // 
            resources.ApplyResources(this.cmdAttach, "cmdAttach");
            this.cmdAttach.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.cmdAttach.Name = "cmdAttach";
            this.cmdAttach.Click += new System.EventHandler(this.cmdAttach_Click);
            // 
            // uToolTips
            // 
            appearance34.FontData.Name = resources.GetString("resource.Name");
            this.uToolTips.Appearance = appearance34;
            this.uToolTips.ContainingControl = this;
            this.uToolTips.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Borland2010;
            appearance35.FontData.Name = resources.GetString("resource.Name1");
            this.uToolTips.ToolTipTitleAppearance = appearance35;
            // 
            // cmdNext
            // 
            resources.ApplyResources(this.cmdNext, "cmdNext");
            this.cmdNext.Name = "cmdNext";
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
            this.uToolTips.SetUltraToolTip(this.cmdNext, ultraToolTipInfo1);
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdPrevious
            // 
            resources.ApplyResources(this.cmdPrevious, "cmdPrevious");
            this.cmdPrevious.Name = "cmdPrevious";
            resources.ApplyResources(ultraToolTipInfo2, "ultraToolTipInfo2");
            this.uToolTips.SetUltraToolTip(this.cmdPrevious, ultraToolTipInfo2);
            this.cmdPrevious.Click += new System.EventHandler(this.cmdPrevious_Click);
            // 
            // ultraGroupBox2
            // 
            appearance36.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox2.Appearance = appearance36;
            this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            appearance37.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox2.ContentAreaAppearance = appearance37;
            this.ultraGroupBox2.Controls.Add(this.IsAttachedLabel);
            this.ultraGroupBox2.Controls.Add(this.cmdNext);
            this.ultraGroupBox2.Controls.Add(this.cmdPrevious);
            this.ultraGroupBox2.Controls.Add(this.txtAlarmName);
            this.ultraGroupBox2.Controls.Add(this.cmbTriggerOn);
            this.ultraGroupBox2.Controls.Add(this.labelAlarmName);
            this.ultraGroupBox2.Controls.Add(this.labelTriggerOn);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // IsAttachedLabel
            // 
            resources.ApplyResources(this.IsAttachedLabel, "IsAttachedLabel");
            this.IsAttachedLabel.ForeColor = System.Drawing.Color.DarkRed;
            this.IsAttachedLabel.Name = "IsAttachedLabel";
            // 
            // txtAlarmName
            // 
            resources.ApplyResources(this.txtAlarmName, "txtAlarmName");
            this.txtAlarmName.MaxLength = 50;
            this.txtAlarmName.Name = "txtAlarmName";
            this.txtAlarmName.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cmbTriggerOn
            // 
            this.cmbTriggerOn.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbTriggerOn, "cmbTriggerOn");
            this.cmbTriggerOn.Name = "cmbTriggerOn";
            this.cmbTriggerOn.ValueChanged += new System.EventHandler(this.cmbTriggerOn_ValueChanged);
            // 
            // labelAlarmName
            // 
            resources.ApplyResources(this.labelAlarmName, "labelAlarmName");
            this.labelAlarmName.Name = "labelAlarmName";
            // 
            // labelTriggerOn
            // 
            resources.ApplyResources(this.labelTriggerOn, "labelTriggerOn");
            this.labelTriggerOn.Name = "labelTriggerOn";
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
            // cmdCopyToAlarmList
            // 
            resources.ApplyResources(this.cmdCopyToAlarmList, "cmdCopyToAlarmList");
            this.cmdCopyToAlarmList.Name = "cmdCopyToAlarmList";
            this.cmdCopyToAlarmList.Click += new System.EventHandler(this.cmdCopyToAlarmList_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // cmdAttachAsNodeAlarm
            // 
            resources.ApplyResources(this.cmdAttachAsNodeAlarm, "cmdAttachAsNodeAlarm");
            this.cmdAttachAsNodeAlarm.Name = "cmdAttachAsNodeAlarm";
            this.cmdAttachAsNodeAlarm.Click += new System.EventHandler(this.cmdAttachAsNodeAlarm_Click);
            // 
            // frmAlarm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdCopyToAlarmList);
            this.Controls.Add(this.cmdPasteSettings);
            this.Controls.Add(this.cmdCopySettings);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdAttach);
            this.Controls.Add(this.utcAlarmModes);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.cmdAttachAsNodeAlarm);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlarm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAlarm_FormClosing);
            this.Load += new System.EventHandler(this.frmAlarm_Load);
            this.Shown += new System.EventHandler(this.frmAlarm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAlarm_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkAbsolute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbAbsolute)).EndInit();
            this.ugbAbsolute.ResumeLayout(false);
            this.ugbAbsolute.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbValidThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbValidTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbValidOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThresholdThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThresholdTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThresholdOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLevelThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLevelTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLevelOne)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSafe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbSafe)).EndInit();
            this.ugbSafe.ResumeLayout(false);
            this.ugbSafe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpperLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLowerLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeUpperLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeLowerLimit)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkRelative)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbRelative)).EndInit();
            this.ugbRelative.ResumeLayout(false);
            this.ugbRelative.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecreDanger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecreWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncreDanger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncreWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucFrequencyList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSamplerateList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSensorList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcAlarmModes)).EndInit();
            this.utcAlarmModes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlarmName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTriggerOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
