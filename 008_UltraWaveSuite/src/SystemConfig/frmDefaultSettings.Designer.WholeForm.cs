namespace UltraWave_Suite.SystemConfig
{
    partial class frmDefaultSettings
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDefaultSettings));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DatabaseList", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DatabaseID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DatabaseName");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Samples", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PointID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PointNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PointLines");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Windows", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WindowTypeID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WindowTypeCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WindowTypeName");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.Override _override2 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cmdBrowsePinIcon = new Infragistics.Win.Misc.UltraButton();
            this.cmdBrowseDBIcon = new Infragistics.Win.Misc.UltraButton();
            this.upicPinIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.upicDBIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbDatabase = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox6 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnTemporalPreview = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ulblNoPoints = new Infragistics.Win.Misc.UltraLabel();
            this.utbTdPoints = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            this.FFTUltraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnFFTPreview = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmbNoOfSamples = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cmbWinFunction = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.NbOfSamplesLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox9 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cmbBearingUnits = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbFreqUnits = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbGreaseUnits = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbAccelerationUnits = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbVelocityUnits = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbTempUnits = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cmbSdt270Port = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbSdt170Port = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cmbPaperSize = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBoxLubexpertMode = new System.Windows.Forms.CheckBox();
            this.picBoxSensor = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.chkExt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkBasic = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.utExt = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.utBasic = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ucApplyProxySettings = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugProxySettings = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugAuth = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtDomain = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtUserName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPort = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ucEnableProxyAuth = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox11 = new Infragistics.Win.Misc.UltraGroupBox();
            this.rbLubrication = new System.Windows.Forms.RadioButton();
            this.rbStandard = new System.Windows.Forms.RadioButton();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox7 = new Infragistics.Win.Misc.UltraGroupBox();
            this.rbRaised = new System.Windows.Forms.RadioButton();
            this.rbInsert = new System.Windows.Forms.RadioButton();
            this.rbSolid = new System.Windows.Forms.RadioButton();
            this.rbDashed = new System.Windows.Forms.RadioButton();
            this.rbDotted = new System.Windows.Forms.RadioButton();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox8 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.listViewGrease = new System.Windows.Forms.ListView();
            this.tbEditGrease = new System.Windows.Forms.TextBox();
            this.btnEditGrease = new System.Windows.Forms.Button();
            this.tbAddGrease = new System.Windows.Forms.TextBox();
            this.btnAddGrease = new System.Windows.Forms.Button();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox10 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.tbGreaseGunName = new System.Windows.Forms.TextBox();
            this.btn_moveDownGreaseGun = new System.Windows.Forms.Button();
            this.btn_deleteGreaseGun = new System.Windows.Forms.Button();
            this.btn_moveUpGreaseGun = new System.Windows.Forms.Button();
            this.listViewGreaseGun = new System.Windows.Forms.ListView();
            this.btn_editGreaseGun = new System.Windows.Forms.Button();
            this.btn_addGreaseGun = new System.Windows.Forms.Button();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.lblAmountGrease = new Infragistics.Win.Misc.UltraLabel();
            this.tfAmountGreaseHalfStrokeForGun = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.utabDefaults = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.cmdSave = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDatabase)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).BeginInit();
            this.ultraGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTemporalPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbTdPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FFTUltraGroupBox)).BeginInit();
            this.FFTUltraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFFTPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNoOfSamples)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWinFunction)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox9)).BeginInit();
            this.ultraGroupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBearingUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFreqUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGreaseUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAccelerationUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVelocityUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTempUnits)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSdt270Port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSdt170Port)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaperSize)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBasic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utExt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utBasic)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucApplyProxySettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugProxySettings)).BeginInit();
            this.ugProxySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugAuth)).BeginInit();
            this.ugAuth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucEnableProxyAuth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox11)).BeginInit();
            this.ultraGroupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
            this.ultraGroupBox7.SuspendLayout();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).BeginInit();
            this.ultraGroupBox8.SuspendLayout();
            this.ultraTabPageControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox10)).BeginInit();
            this.ultraGroupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tfAmountGreaseHalfStrokeForGun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utabDefaults)).BeginInit();
            this.utabDefaults.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.cmdBrowsePinIcon);
            this.ultraGroupBox1.Controls.Add(this.cmdBrowseDBIcon);
            this.ultraGroupBox1.Controls.Add(this.upicPinIcon);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.upicDBIcon);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.cmbDatabase);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // cmdBrowsePinIcon
            // 
            this.cmdBrowsePinIcon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            resources.ApplyResources(this.cmdBrowsePinIcon, "cmdBrowsePinIcon");
            this.cmdBrowsePinIcon.Name = "cmdBrowsePinIcon";
            this.cmdBrowsePinIcon.Click += new System.EventHandler(this.cmdBrowsePinIcon_Click);
            // 
            // cmdBrowseDBIcon
            // 
            this.cmdBrowseDBIcon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            resources.ApplyResources(this.cmdBrowseDBIcon, "cmdBrowseDBIcon");
            this.cmdBrowseDBIcon.Name = "cmdBrowseDBIcon";
            this.cmdBrowseDBIcon.Click += new System.EventHandler(this.cmdBrowseDBIcon_Click);
            // 
            // upicPinIcon
            // 
            this.upicPinIcon.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.upicPinIcon, "upicPinIcon");
            this.upicPinIcon.Name = "upicPinIcon";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // upicDBIcon
            // 
            this.upicDBIcon.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.upicDBIcon, "upicDBIcon");
            this.upicDBIcon.Name = "upicDBIcon";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // cmbDatabase
            // 
            this.cmbDatabase.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbDatabase.DisplayLayout.Appearance = appearance1;
            this.cmbDatabase.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn7.Header.VisiblePosition = 0;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn10.Header.VisiblePosition = 1;
            ultraGridColumn10.Width = 193;
            resources.ApplyResources(ultraGridColumn10.Header, "ultraGridColumn10.Header");
            ultraGridColumn10.ForceApplyResources = "Header";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn7,
            ultraGridColumn10});
            this.cmbDatabase.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbDatabase.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbDatabase.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbDatabase.DisplayLayout.GroupByBox.Appearance = appearance10;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbDatabase.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.cmbDatabase.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbDatabase.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.cmbDatabase.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbDatabase.DisplayLayout.MaxRowScrollRegions = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbDatabase.DisplayLayout.Override.ActiveCellAppearance = appearance11;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbDatabase.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.cmbDatabase.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbDatabase.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDatabase.DisplayLayout.Override.CardAreaAppearance = appearance5;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbDatabase.DisplayLayout.Override.CellAppearance = appearance7;
            this.cmbDatabase.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cmbDatabase.DisplayLayout.Override.CellPadding = 0;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbDatabase.DisplayLayout.Override.GroupByRowAppearance = appearance8;
            resources.ApplyResources(appearance9, "appearance10");
            this.cmbDatabase.DisplayLayout.Override.HeaderAppearance = appearance9;
            this.cmbDatabase.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cmbDatabase.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.cmbDatabase.DisplayLayout.Override.RowAppearance = appearance12;
            this.cmbDatabase.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbDatabase.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.cmbDatabase.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbDatabase.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbDatabase.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbDatabase.DisplayMember = "DatabaseName";
            this.cmbDatabase.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbDatabase.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.cmbDatabase, "cmbDatabase");
            this.cmbDatabase.Name = "cmbDatabase";
            this.cmbDatabase.ValueMember = "DatabaseID";
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox2);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraGroupBox6);
            this.ultraGroupBox2.Controls.Add(this.FFTUltraGroupBox);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // ultraGroupBox6
            // 
            this.ultraGroupBox6.Controls.Add(this.btnTemporalPreview);
            this.ultraGroupBox6.Controls.Add(this.ulblNoPoints);
            this.ultraGroupBox6.Controls.Add(this.utbTdPoints);
            resources.ApplyResources(this.ultraGroupBox6, "ultraGroupBox6");
            this.ultraGroupBox6.Name = "ultraGroupBox6";
            // 
            // btnTemporalPreview
            // 
            resources.ApplyResources(this.btnTemporalPreview, "btnTemporalPreview");
            this.btnTemporalPreview.Name = "btnTemporalPreview";
            // 
            // ulblNoPoints
            // 
            resources.ApplyResources(this.ulblNoPoints, "ulblNoPoints");
            this.ulblNoPoints.Name = "ulblNoPoints";
            // 
            // utbTdPoints
            // 
            this.utbTdPoints.LargeChange = 50;
            resources.ApplyResources(this.utbTdPoints, "utbTdPoints");
            this.utbTdPoints.MaxValue = 20000;
            this.utbTdPoints.MidpointSettings.Value = 15000;
            this.utbTdPoints.MinValue = 10000;
            this.utbTdPoints.Name = "utbTdPoints";
            this.utbTdPoints.Value = 10000;
            this.utbTdPoints.ValueObject = 10000;
            this.utbTdPoints.ViewStyle = Infragistics.Win.UltraWinEditors.TrackBarViewStyle.Ticks;
            this.utbTdPoints.ValueChanged += new System.EventHandler(this.utbTdPoints_ValueChanged);
            // 
            // FFTUltraGroupBox
            // 
            this.FFTUltraGroupBox.Controls.Add(this.btnFFTPreview);
            this.FFTUltraGroupBox.Controls.Add(this.cmbNoOfSamples);
            this.FFTUltraGroupBox.Controls.Add(this.cmbWinFunction);
            this.FFTUltraGroupBox.Controls.Add(this.NbOfSamplesLabel);
            this.FFTUltraGroupBox.Controls.Add(this.ultraLabel2);
            resources.ApplyResources(this.FFTUltraGroupBox, "FFTUltraGroupBox");
            this.FFTUltraGroupBox.Name = "FFTUltraGroupBox";
            // 
            // btnFFTPreview
            // 
            resources.ApplyResources(this.btnFFTPreview, "btnFFTPreview");
            this.btnFFTPreview.Name = "btnFFTPreview";
            // 
            // cmbNoOfSamples
            // 
            this.cmbNoOfSamples.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbNoOfSamples.DisplayLayout.Appearance = appearance4;
            this.cmbNoOfSamples.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn6.Header.Caption = resources.GetString("resource.Caption");
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn6.Width = 161;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            this.cmbNoOfSamples.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cmbNoOfSamples.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbNoOfSamples.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbNoOfSamples.DisplayLayout.GroupByBox.Appearance = appearance22;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbNoOfSamples.DisplayLayout.GroupByBox.BandLabelAppearance = appearance14;
            this.cmbNoOfSamples.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance15.BackColor2 = System.Drawing.SystemColors.Control;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbNoOfSamples.DisplayLayout.GroupByBox.PromptAppearance = appearance15;
            this.cmbNoOfSamples.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbNoOfSamples.DisplayLayout.MaxRowScrollRegions = 1;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbNoOfSamples.DisplayLayout.Override.ActiveCellAppearance = appearance23;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbNoOfSamples.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.cmbNoOfSamples.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbNoOfSamples.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            this.cmbNoOfSamples.DisplayLayout.Override.CardAreaAppearance = appearance17;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbNoOfSamples.DisplayLayout.Override.CellAppearance = appearance19;
            this.cmbNoOfSamples.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cmbNoOfSamples.DisplayLayout.Override.CellPadding = 0;
            appearance20.BackColor = System.Drawing.SystemColors.Control;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbNoOfSamples.DisplayLayout.Override.GroupByRowAppearance = appearance20;
            resources.ApplyResources(appearance21, "appearance22");
            this.cmbNoOfSamples.DisplayLayout.Override.HeaderAppearance = appearance21;
            this.cmbNoOfSamples.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cmbNoOfSamples.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.cmbNoOfSamples.DisplayLayout.Override.RowAppearance = appearance24;
            this.cmbNoOfSamples.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbNoOfSamples.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.cmbNoOfSamples.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbNoOfSamples.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbNoOfSamples.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbNoOfSamples.DisplayMember = "PointLines";
            this.cmbNoOfSamples.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbNoOfSamples.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.cmbNoOfSamples, "cmbNoOfSamples");
            this.cmbNoOfSamples.Name = "cmbNoOfSamples";
            this.cmbNoOfSamples.ValueMember = "PointNumber";
            // 
            // cmbWinFunction
            // 
            this.cmbWinFunction.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbWinFunction.DisplayLayout.Appearance = appearance16;
            this.cmbWinFunction.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand3.ColHeadersVisible = false;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn3.Header.Caption = resources.GetString("resource.Caption1");
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 161;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.cmbWinFunction.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.cmbWinFunction.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbWinFunction.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance34.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbWinFunction.DisplayLayout.GroupByBox.Appearance = appearance34;
            appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbWinFunction.DisplayLayout.GroupByBox.BandLabelAppearance = appearance26;
            this.cmbWinFunction.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance27.BackColor2 = System.Drawing.SystemColors.Control;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbWinFunction.DisplayLayout.GroupByBox.PromptAppearance = appearance27;
            this.cmbWinFunction.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbWinFunction.DisplayLayout.MaxRowScrollRegions = 1;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbWinFunction.DisplayLayout.Override.ActiveCellAppearance = appearance28;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbWinFunction.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.cmbWinFunction.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbWinFunction.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            this.cmbWinFunction.DisplayLayout.Override.CardAreaAppearance = appearance29;
            appearance31.BorderColor = System.Drawing.Color.Silver;
            appearance31.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbWinFunction.DisplayLayout.Override.CellAppearance = appearance31;
            this.cmbWinFunction.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cmbWinFunction.DisplayLayout.Override.CellPadding = 0;
            appearance32.BackColor = System.Drawing.SystemColors.Control;
            appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance32.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbWinFunction.DisplayLayout.Override.GroupByRowAppearance = appearance32;
            resources.ApplyResources(appearance33, "appearance34");
            this.cmbWinFunction.DisplayLayout.Override.HeaderAppearance = appearance33;
            this.cmbWinFunction.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cmbWinFunction.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.cmbWinFunction.DisplayLayout.Override.RowAppearance = appearance35;
            this.cmbWinFunction.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbWinFunction.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.cmbWinFunction.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbWinFunction.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbWinFunction.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbWinFunction.DisplayMember = "WindowTypeName";
            this.cmbWinFunction.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbWinFunction.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.cmbWinFunction, "cmbWinFunction");
            this.cmbWinFunction.Name = "cmbWinFunction";
            this.cmbWinFunction.ValueMember = "WindowTypeCode";
            // 
            // NbOfSamplesLabel
            // 
            resources.ApplyResources(this.NbOfSamplesLabel, "NbOfSamplesLabel");
            this.NbOfSamplesLabel.Name = "NbOfSamplesLabel";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.ultraGroupBox9);
            resources.ApplyResources(this.ultraTabPageControl9, "ultraTabPageControl9");
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            // 
            // ultraGroupBox9
            // 
            this.ultraGroupBox9.Controls.Add(this.cmbBearingUnits);
            this.ultraGroupBox9.Controls.Add(this.ultraLabel16);
            this.ultraGroupBox9.Controls.Add(this.cmbFreqUnits);
            this.ultraGroupBox9.Controls.Add(this.ultraLabel18);
            this.ultraGroupBox9.Controls.Add(this.cmbGreaseUnits);
            this.ultraGroupBox9.Controls.Add(this.ultraLabel15);
            this.ultraGroupBox9.Controls.Add(this.cmbAccelerationUnits);
            this.ultraGroupBox9.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox9.Controls.Add(this.cmbVelocityUnits);
            this.ultraGroupBox9.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox9.Controls.Add(this.cmbTempUnits);
            this.ultraGroupBox9.Controls.Add(this.ultraLabel8);
            resources.ApplyResources(this.ultraGroupBox9, "ultraGroupBox9");
            this.ultraGroupBox9.Name = "ultraGroupBox9";
            // 
            // cmbBearingUnits
            // 
            this.cmbBearingUnits.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.cmbBearingUnits.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.cmbBearingUnits.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbBearingUnits.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbBearingUnits, "cmbBearingUnits");
            this.cmbBearingUnits.Name = "cmbBearingUnits";
            this.cmbBearingUnits.ValueChanged += new System.EventHandler(this.cmbBearingUnits_ValueChanged);
            // 
            // ultraLabel16
            // 
            resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
            this.ultraLabel16.Name = "ultraLabel16";
            // 
            // cmbFreqUnits
            // 
            this.cmbFreqUnits.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.cmbFreqUnits.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.cmbFreqUnits.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbFreqUnits.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbFreqUnits, "cmbFreqUnits");
            this.cmbFreqUnits.Name = "cmbFreqUnits";
            // 
            // ultraLabel18
            // 
            resources.ApplyResources(this.ultraLabel18, "ultraLabel18");
            this.ultraLabel18.Name = "ultraLabel18";
            // 
            // cmbGreaseUnits
            // 
            this.cmbGreaseUnits.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.cmbGreaseUnits.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.cmbGreaseUnits.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbGreaseUnits.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbGreaseUnits, "cmbGreaseUnits");
            this.cmbGreaseUnits.Name = "cmbGreaseUnits";
            this.cmbGreaseUnits.ValueChanged += new System.EventHandler(this.cmbGreaseUnits_ValueChanged);
            // 
            // ultraLabel15
            // 
            resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
            this.ultraLabel15.Name = "ultraLabel15";
            // 
            // cmbAccelerationUnits
            // 
            this.cmbAccelerationUnits.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.cmbAccelerationUnits.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.cmbAccelerationUnits.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbAccelerationUnits.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbAccelerationUnits, "cmbAccelerationUnits");
            this.cmbAccelerationUnits.Name = "cmbAccelerationUnits";
            // 
            // ultraLabel14
            // 
            resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
            this.ultraLabel14.Name = "ultraLabel14";
            // 
            // cmbVelocityUnits
            // 
            this.cmbVelocityUnits.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.cmbVelocityUnits.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.cmbVelocityUnits.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbVelocityUnits.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbVelocityUnits, "cmbVelocityUnits");
            this.cmbVelocityUnits.Name = "cmbVelocityUnits";
            // 
            // ultraLabel12
            // 
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            // 
            // cmbTempUnits
            // 
            this.cmbTempUnits.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.cmbTempUnits.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.cmbTempUnits.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbTempUnits.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbTempUnits, "cmbTempUnits");
            this.cmbTempUnits.Name = "cmbTempUnits";
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox3);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.cmbSdt270Port);
            this.ultraGroupBox3.Controls.Add(this.cmbSdt170Port);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel7);
            resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            // 
            // cmbSdt270Port
            // 
            this.cmbSdt270Port.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.cmbSdt270Port.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbSdt270Port.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbSdt270Port, "cmbSdt270Port");
            this.cmbSdt270Port.Name = "cmbSdt270Port";
            // 
            // cmbSdt170Port
            // 
            this.cmbSdt170Port.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.cmbSdt170Port.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbSdt170Port.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbSdt170Port, "cmbSdt170Port");
            this.cmbSdt170Port.Name = "cmbSdt170Port";
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox4);
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.cmbPaperSize);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel9);
            resources.ApplyResources(this.ultraGroupBox4, "ultraGroupBox4");
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            // 
            // cmbPaperSize
            // 
            this.cmbPaperSize.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.cmbPaperSize.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbPaperSize.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbPaperSize, "cmbPaperSize");
            this.cmbPaperSize.Name = "cmbPaperSize";
            // 
            // ultraLabel9
            // 
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.Name = "ultraLabel9";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.pictureBox1);
            this.ultraTabPageControl5.Controls.Add(this.checkBoxLubexpertMode);
            this.ultraTabPageControl5.Controls.Add(this.picBoxSensor);
            this.ultraTabPageControl5.Controls.Add(this.chkExt);
            this.ultraTabPageControl5.Controls.Add(this.chkBasic);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel11);
            this.ultraTabPageControl5.Controls.Add(this.utExt);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel10);
            this.ultraTabPageControl5.Controls.Add(this.utBasic);
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::UltraWave_Suite.Properties.Resources.LUBEexpert_logo_2;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // checkBoxLubexpertMode
            // 
            resources.ApplyResources(this.checkBoxLubexpertMode, "checkBoxLubexpertMode");
            this.checkBoxLubexpertMode.Name = "checkBoxLubexpertMode";
            this.checkBoxLubexpertMode.UseVisualStyleBackColor = true;
            this.checkBoxLubexpertMode.CheckStateChanged += new System.EventHandler(this.checkBoxLubexpertMode_CheckStateChanged);
            // 
            // picBoxSensor
            // 
            this.picBoxSensor.BackColor = System.Drawing.Color.Transparent;
            this.picBoxSensor.BackColorInternal = System.Drawing.Color.Transparent;
            this.picBoxSensor.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.picBoxSensor, "picBoxSensor");
            this.picBoxSensor.Name = "picBoxSensor";
            // 
            // chkExt
            // 
            this.chkExt.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            resources.ApplyResources(this.chkExt, "chkExt");
            this.chkExt.Name = "chkExt";
            this.chkExt.Style = Infragistics.Win.EditCheckStyle.Button;
            this.chkExt.CheckedChanged += new System.EventHandler(this.chkExt_CheckedChanged);
            // 
            // chkBasic
            // 
            this.chkBasic.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            resources.ApplyResources(this.chkBasic, "chkBasic");
            this.chkBasic.Name = "chkBasic";
            this.chkBasic.Style = Infragistics.Win.EditCheckStyle.Button;
            this.chkBasic.CheckedChanged += new System.EventHandler(this.chkBasic_CheckedChanged);
            // 
            // ultraLabel11
            // 
            resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
            this.ultraLabel11.Name = "ultraLabel11";
            // 
            // utExt
            // 
            this.utExt.AllowDrop = true;
            this.utExt.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.utExt.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.utExt.DrawsFocusRect = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(this.utExt, "utExt");
            this.utExt.Name = "utExt";
            _override1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.Standard;
            _override1.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
            _override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            this.utExt.Override = _override1;
            this.utExt.Tag = "Ext";
            this.utExt.SelectionDragStart += new System.EventHandler(this.utExt_SelectionDragStart);
            this.utExt.DragDrop += new System.Windows.Forms.DragEventHandler(this.utExt_DragDrop);
            this.utExt.DragOver += new System.Windows.Forms.DragEventHandler(this.utExt_DragOver);
            // 
            // ultraLabel10
            // 
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            // 
            // utBasic
            // 
            this.utBasic.AllowDrop = true;
            this.utBasic.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.utBasic.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.utBasic.DrawsFocusRect = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(this.utBasic, "utBasic");
            this.utBasic.Name = "utBasic";
            _override2.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.Standard;
            _override2.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
            _override2.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            this.utBasic.Override = _override2;
            this.utBasic.Tag = "Basic";
            this.utBasic.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.utBasic_AfterSelect);
            this.utBasic.SelectionDragStart += new System.EventHandler(this.utBasic_SelectionDragStart);
            this.utBasic.DragDrop += new System.Windows.Forms.DragEventHandler(this.utBasic_DragDrop);
            this.utBasic.DragOver += new System.Windows.Forms.DragEventHandler(this.utBasic_DragOver);
            this.utBasic.Leave += new System.EventHandler(this.utBasic_Leave);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.ucApplyProxySettings);
            this.ultraTabPageControl6.Controls.Add(this.ugProxySettings);
            resources.ApplyResources(this.ultraTabPageControl6, "ultraTabPageControl6");
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            // 
            // ucApplyProxySettings
            // 
            this.ucApplyProxySettings.Checked = true;
            this.ucApplyProxySettings.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.ucApplyProxySettings, "ucApplyProxySettings");
            this.ucApplyProxySettings.Name = "ucApplyProxySettings";
            this.ucApplyProxySettings.CheckedChanged += new System.EventHandler(this.ucApplyProxySettings_CheckedChanged);
            // 
            // ugProxySettings
            // 
            this.ugProxySettings.Controls.Add(this.ugAuth);
            this.ugProxySettings.Controls.Add(this.txtPort);
            this.ugProxySettings.Controls.Add(this.ucEnableProxyAuth);
            this.ugProxySettings.Controls.Add(this.txtAddress);
            this.ugProxySettings.Controls.Add(this.label1);
            this.ugProxySettings.Controls.Add(this.label3);
            resources.ApplyResources(this.ugProxySettings, "ugProxySettings");
            this.ugProxySettings.Name = "ugProxySettings";
            // 
            // ugAuth
            // 
            this.ugAuth.Controls.Add(this.txtDomain);
            this.ugAuth.Controls.Add(this.txtPassword);
            this.ugAuth.Controls.Add(this.txtUserName);
            this.ugAuth.Controls.Add(this.label5);
            this.ugAuth.Controls.Add(this.label4);
            this.ugAuth.Controls.Add(this.label2);
            resources.ApplyResources(this.ugAuth, "ugAuth");
            this.ugAuth.Name = "ugAuth";
            // 
            // txtDomain
            // 
            appearance37.BackColor = System.Drawing.Color.White;
            this.txtDomain.Appearance = appearance37;
            this.txtDomain.BackColor = System.Drawing.Color.White;
            this.txtDomain.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtDomain.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtDomain, "txtDomain");
            this.txtDomain.MaxLength = 50;
            this.txtDomain.Name = "txtDomain";
            // 
            // txtPassword
            // 
            appearance38.BackColor = System.Drawing.Color.White;
            this.txtPassword.Appearance = appearance38;
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtPassword.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.MaxLength = 50;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            // 
            // txtUserName
            // 
            appearance39.BackColor = System.Drawing.Color.White;
            this.txtUserName.Appearance = appearance39;
            this.txtUserName.BackColor = System.Drawing.Color.White;
            this.txtUserName.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtUserName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.MaxLength = 50;
            this.txtUserName.Name = "txtUserName";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtPort
            // 
            this.txtPort.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtPort.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtPort, "txtPort");
            this.txtPort.MinValue = 0;
            this.txtPort.Name = "txtPort";
            this.txtPort.Nullable = true;
            this.txtPort.PromptChar = ' ';
            this.txtPort.Value = null;
            // 
            // ucEnableProxyAuth
            // 
            this.ucEnableProxyAuth.Checked = true;
            this.ucEnableProxyAuth.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.ucEnableProxyAuth, "ucEnableProxyAuth");
            this.ucEnableProxyAuth.Name = "ucEnableProxyAuth";
            this.ucEnableProxyAuth.CheckedChanged += new System.EventHandler(this.ucEnableProxyAuth_CheckedChanged);
            // 
            // txtAddress
            // 
            appearance40.BackColor = System.Drawing.Color.White;
            this.txtAddress.Appearance = appearance40;
            this.txtAddress.BackColor = System.Drawing.Color.White;
            this.txtAddress.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtAddress.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.MaxLength = 50;
            this.txtAddress.Name = "txtAddress";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.ultraGroupBox11);
            this.ultraTabPageControl7.Controls.Add(this.ultraGroupBox7);
            resources.ApplyResources(this.ultraTabPageControl7, "ultraTabPageControl7");
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            // 
            // ultraGroupBox11
            // 
            this.ultraGroupBox11.Controls.Add(this.rbLubrication);
            this.ultraGroupBox11.Controls.Add(this.rbStandard);
            this.ultraGroupBox11.Controls.Add(this.ultraLabel23);
            resources.ApplyResources(this.ultraGroupBox11, "ultraGroupBox11");
            this.ultraGroupBox11.Name = "ultraGroupBox11";
            // 
            // rbLubrication
            // 
            resources.ApplyResources(this.rbLubrication, "rbLubrication");
            this.rbLubrication.Name = "rbLubrication";
            this.rbLubrication.TabStop = true;
            this.rbLubrication.UseVisualStyleBackColor = true;
            // 
            // rbStandard
            // 
            resources.ApplyResources(this.rbStandard, "rbStandard");
            this.rbStandard.Name = "rbStandard";
            this.rbStandard.TabStop = true;
            this.rbStandard.UseVisualStyleBackColor = true;
            // 
            // ultraLabel23
            // 
            resources.ApplyResources(this.ultraLabel23, "ultraLabel23");
            this.ultraLabel23.Name = "ultraLabel23";
            // 
            // ultraGroupBox7
            // 
            this.ultraGroupBox7.Controls.Add(this.rbRaised);
            this.ultraGroupBox7.Controls.Add(this.rbInsert);
            this.ultraGroupBox7.Controls.Add(this.rbSolid);
            this.ultraGroupBox7.Controls.Add(this.rbDashed);
            this.ultraGroupBox7.Controls.Add(this.rbDotted);
            this.ultraGroupBox7.Controls.Add(this.rbNone);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel13);
            resources.ApplyResources(this.ultraGroupBox7, "ultraGroupBox7");
            this.ultraGroupBox7.Name = "ultraGroupBox7";
            // 
            // rbRaised
            // 
            resources.ApplyResources(this.rbRaised, "rbRaised");
            this.rbRaised.Name = "rbRaised";
            this.rbRaised.TabStop = true;
            this.rbRaised.UseVisualStyleBackColor = true;
            // 
            // rbInsert
            // 
            resources.ApplyResources(this.rbInsert, "rbInsert");
            this.rbInsert.Name = "rbInsert";
            this.rbInsert.TabStop = true;
            this.rbInsert.UseVisualStyleBackColor = true;
            // 
            // rbSolid
            // 
            resources.ApplyResources(this.rbSolid, "rbSolid");
            this.rbSolid.Name = "rbSolid";
            this.rbSolid.TabStop = true;
            this.rbSolid.UseVisualStyleBackColor = true;
            // 
            // rbDashed
            // 
            resources.ApplyResources(this.rbDashed, "rbDashed");
            this.rbDashed.Name = "rbDashed";
            this.rbDashed.TabStop = true;
            this.rbDashed.UseVisualStyleBackColor = true;
            // 
            // rbDotted
            // 
            resources.ApplyResources(this.rbDotted, "rbDotted");
            this.rbDotted.Name = "rbDotted";
            this.rbDotted.TabStop = true;
            this.rbDotted.UseVisualStyleBackColor = true;
            // 
            // rbNone
            // 
            resources.ApplyResources(this.rbNone, "rbNone");
            this.rbNone.Name = "rbNone";
            this.rbNone.TabStop = true;
            this.rbNone.UseVisualStyleBackColor = true;
            // 
            // ultraLabel13
            // 
            resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
            this.ultraLabel13.Name = "ultraLabel13";
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.ultraGroupBox8);
            resources.ApplyResources(this.ultraTabPageControl8, "ultraTabPageControl8");
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            // 
            // ultraGroupBox8
            // 
            this.ultraGroupBox8.Controls.Add(this.btnMoveDown);
            this.ultraGroupBox8.Controls.Add(this.btnDelete);
            this.ultraGroupBox8.Controls.Add(this.btnMoveUp);
            this.ultraGroupBox8.Controls.Add(this.listViewGrease);
            this.ultraGroupBox8.Controls.Add(this.tbEditGrease);
            this.ultraGroupBox8.Controls.Add(this.btnEditGrease);
            this.ultraGroupBox8.Controls.Add(this.tbAddGrease);
            this.ultraGroupBox8.Controls.Add(this.btnAddGrease);
            this.ultraGroupBox8.Controls.Add(this.ultraLabel17);
            resources.ApplyResources(this.ultraGroupBox8, "ultraGroupBox8");
            this.ultraGroupBox8.Name = "ultraGroupBox8";
            // 
            // btnMoveDown
            // 
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnMoveUp
            // 
            resources.ApplyResources(this.btnMoveUp, "btnMoveUp");
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // listViewGrease
            // 
            this.listViewGrease.FullRowSelect = true;
            this.listViewGrease.HideSelection = false;
            resources.ApplyResources(this.listViewGrease, "listViewGrease");
            this.listViewGrease.MultiSelect = false;
            this.listViewGrease.Name = "listViewGrease";
            this.listViewGrease.ShowGroups = false;
            this.listViewGrease.UseCompatibleStateImageBehavior = false;
            this.listViewGrease.View = System.Windows.Forms.View.Details;
            this.listViewGrease.SelectedIndexChanged += new System.EventHandler(this.listViewGrease_SelectedIndexChanged);
            // 
            // tbEditGrease
            // 
            resources.ApplyResources(this.tbEditGrease, "tbEditGrease");
            this.tbEditGrease.Name = "tbEditGrease";
            // 
            // btnEditGrease
            // 
            resources.ApplyResources(this.btnEditGrease, "btnEditGrease");
            this.btnEditGrease.Name = "btnEditGrease";
            this.btnEditGrease.UseVisualStyleBackColor = true;
            this.btnEditGrease.Click += new System.EventHandler(this.btnEditGrease_Click);
            // 
            // tbAddGrease
            // 
            resources.ApplyResources(this.tbAddGrease, "tbAddGrease");
            this.tbAddGrease.Name = "tbAddGrease";
            // 
            // btnAddGrease
            // 
            resources.ApplyResources(this.btnAddGrease, "btnAddGrease");
            this.btnAddGrease.Name = "btnAddGrease";
            this.btnAddGrease.UseVisualStyleBackColor = true;
            this.btnAddGrease.Click += new System.EventHandler(this.btnAddGrease_Click);
            // 
            // ultraLabel17
            // 
            resources.ApplyResources(this.ultraLabel17, "ultraLabel17");
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.WrapText = false;
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.ultraGroupBox10);
            resources.ApplyResources(this.ultraTabPageControl10, "ultraTabPageControl10");
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            // 
            // ultraGroupBox10
            // 
            this.ultraGroupBox10.Controls.Add(this.ultraLabel21);
            this.ultraGroupBox10.Controls.Add(this.tbGreaseGunName);
            this.ultraGroupBox10.Controls.Add(this.btn_moveDownGreaseGun);
            this.ultraGroupBox10.Controls.Add(this.btn_deleteGreaseGun);
            this.ultraGroupBox10.Controls.Add(this.btn_moveUpGreaseGun);
            this.ultraGroupBox10.Controls.Add(this.listViewGreaseGun);
            this.ultraGroupBox10.Controls.Add(this.btn_editGreaseGun);
            this.ultraGroupBox10.Controls.Add(this.btn_addGreaseGun);
            this.ultraGroupBox10.Controls.Add(this.ultraLabel22);
            this.ultraGroupBox10.Controls.Add(this.lblAmountGrease);
            this.ultraGroupBox10.Controls.Add(this.tfAmountGreaseHalfStrokeForGun);
            this.ultraGroupBox10.Controls.Add(this.ultraLabel20);
            resources.ApplyResources(this.ultraGroupBox10, "ultraGroupBox10");
            this.ultraGroupBox10.Name = "ultraGroupBox10";
            // 
            // ultraLabel21
            // 
            resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
            this.ultraLabel21.Name = "ultraLabel21";
            // 
            // tbGreaseGunName
            // 
            resources.ApplyResources(this.tbGreaseGunName, "tbGreaseGunName");
            this.tbGreaseGunName.Name = "tbGreaseGunName";
            // 
            // btn_moveDownGreaseGun
            // 
            resources.ApplyResources(this.btn_moveDownGreaseGun, "btn_moveDownGreaseGun");
            this.btn_moveDownGreaseGun.Name = "btn_moveDownGreaseGun";
            this.btn_moveDownGreaseGun.UseVisualStyleBackColor = true;
            this.btn_moveDownGreaseGun.Click += new System.EventHandler(this.btn_moveDownGreaseGun_Click);
            // 
            // btn_deleteGreaseGun
            // 
            resources.ApplyResources(this.btn_deleteGreaseGun, "btn_deleteGreaseGun");
            this.btn_deleteGreaseGun.Name = "btn_deleteGreaseGun";
            this.btn_deleteGreaseGun.UseVisualStyleBackColor = true;
            this.btn_deleteGreaseGun.Click += new System.EventHandler(this.btn_deleteGreaseGun_Click);
            // 
            // btn_moveUpGreaseGun
            // 
            resources.ApplyResources(this.btn_moveUpGreaseGun, "btn_moveUpGreaseGun");
            this.btn_moveUpGreaseGun.Name = "btn_moveUpGreaseGun";
            this.btn_moveUpGreaseGun.UseVisualStyleBackColor = true;
            this.btn_moveUpGreaseGun.Click += new System.EventHandler(this.btn_moveUpGreaseGun_Click);
            // 
            // listViewGreaseGun
            // 
            this.listViewGreaseGun.FullRowSelect = true;
            this.listViewGreaseGun.HideSelection = false;
            resources.ApplyResources(this.listViewGreaseGun, "listViewGreaseGun");
            this.listViewGreaseGun.MultiSelect = false;
            this.listViewGreaseGun.Name = "listViewGreaseGun";
            this.listViewGreaseGun.ShowGroups = false;
            this.listViewGreaseGun.UseCompatibleStateImageBehavior = false;
            this.listViewGreaseGun.View = System.Windows.Forms.View.Details;
            this.listViewGreaseGun.SelectedIndexChanged += new System.EventHandler(this.listViewGreaseGun_SelectedIndexChanged);
            // 
            // btn_editGreaseGun
            // 
            resources.ApplyResources(this.btn_editGreaseGun, "btn_editGreaseGun");
            this.btn_editGreaseGun.Name = "btn_editGreaseGun";
            this.btn_editGreaseGun.UseVisualStyleBackColor = true;
            this.btn_editGreaseGun.Click += new System.EventHandler(this.btn_editGreaseGun_Click);
            // 
            // btn_addGreaseGun
            // 
            resources.ApplyResources(this.btn_addGreaseGun, "btn_addGreaseGun");
            this.btn_addGreaseGun.Name = "btn_addGreaseGun";
            this.btn_addGreaseGun.UseVisualStyleBackColor = true;
            this.btn_addGreaseGun.Click += new System.EventHandler(this.btn_addGreaseGun_Click);
            // 
            // ultraLabel22
            // 
            resources.ApplyResources(this.ultraLabel22, "ultraLabel22");
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.WrapText = false;
            // 
            // lblAmountGrease
            // 
            resources.ApplyResources(this.lblAmountGrease, "lblAmountGrease");
            this.lblAmountGrease.Name = "lblAmountGrease";
            // 
            // tfAmountGreaseHalfStrokeForGun
            // 
            this.tfAmountGreaseHalfStrokeForGun.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.tfAmountGreaseHalfStrokeForGun.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.tfAmountGreaseHalfStrokeForGun, "tfAmountGreaseHalfStrokeForGun");
            this.tfAmountGreaseHalfStrokeForGun.MaskInput = "nnn.nn";
            this.tfAmountGreaseHalfStrokeForGun.MaxValue = 999.9D;
            this.tfAmountGreaseHalfStrokeForGun.MinValue = 0;
            this.tfAmountGreaseHalfStrokeForGun.Name = "tfAmountGreaseHalfStrokeForGun";
            this.tfAmountGreaseHalfStrokeForGun.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tfAmountGreaseHalfStrokeForGun.PromptChar = ' ';
            // 
            // ultraLabel20
            // 
            resources.ApplyResources(this.ultraLabel20, "ultraLabel20");
            this.ultraLabel20.Name = "ultraLabel20";
            // 
            // utabDefaults
            // 
            this.utabDefaults.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utabDefaults.Controls.Add(this.ultraTabPageControl1);
            this.utabDefaults.Controls.Add(this.ultraTabPageControl2);
            this.utabDefaults.Controls.Add(this.ultraTabPageControl3);
            this.utabDefaults.Controls.Add(this.ultraTabPageControl4);
            this.utabDefaults.Controls.Add(this.ultraTabPageControl5);
            this.utabDefaults.Controls.Add(this.ultraTabPageControl6);
            this.utabDefaults.Controls.Add(this.ultraTabPageControl7);
            this.utabDefaults.Controls.Add(this.ultraTabPageControl8);
            this.utabDefaults.Controls.Add(this.ultraTabPageControl9);
            this.utabDefaults.Controls.Add(this.ultraTabPageControl10);
            resources.ApplyResources(this.utabDefaults, "utabDefaults");
            this.utabDefaults.Name = "utabDefaults";
            this.utabDefaults.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utabDefaults.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.WindowsVista;
            this.utabDefaults.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowFixed;
            ultraTab1.Key = "tpGeneral";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.Key = "tpFFT";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            ultraTab9.Key = "kUnits";
            ultraTab9.TabPage = this.ultraTabPageControl9;
            resources.ApplyResources(ultraTab9, "ultraTab9");
            ultraTab9.ForceApplyResources = "";
            ultraTab3.Key = "tpComPort";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.Visible = false;
            ultraTab3.ForceApplyResources = "";
            ultraTab4.Key = "kPrinter";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.ForceApplyResources = "";
            ultraTab5.Key = "kSensors";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(ultraTab5, "ultraTab5");
            ultraTab5.ForceApplyResources = "";
            ultraTab6.Key = "kConnection";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            resources.ApplyResources(ultraTab6, "ultraTab6");
            ultraTab6.ForceApplyResources = "";
            ultraTab7.Key = "kTreeView";
            ultraTab7.TabPage = this.ultraTabPageControl7;
            resources.ApplyResources(ultraTab7, "ultraTab7");
            ultraTab7.ForceApplyResources = "";
            ultraTab8.Key = "kLubricants";
            ultraTab8.TabPage = this.ultraTabPageControl8;
            resources.ApplyResources(ultraTab8, "ultraTab8");
            ultraTab8.ForceApplyResources = "";
            ultraTab10.Key = "kGreaseguns";
            ultraTab10.TabPage = this.ultraTabPageControl10;
            resources.ApplyResources(ultraTab10, "ultraTab10");
            ultraTab10.ForceApplyResources = "";
            this.utabDefaults.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab9,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab10});
            this.utabDefaults.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio;
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // cmdSave
            // 
            resources.ApplyResources(this.cmdSave, "cmdSave");
            this.cmdSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // frmDefaultSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.utabDefaults);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDefaultSettings";
            this.Load += new System.EventHandler(this.frmDefaultSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDefaultSettings_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDatabase)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).EndInit();
            this.ultraGroupBox6.ResumeLayout(false);
            this.ultraGroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTemporalPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbTdPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FFTUltraGroupBox)).EndInit();
            this.FFTUltraGroupBox.ResumeLayout(false);
            this.FFTUltraGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFFTPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNoOfSamples)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWinFunction)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox9)).EndInit();
            this.ultraGroupBox9.ResumeLayout(false);
            this.ultraGroupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBearingUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFreqUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGreaseUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAccelerationUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVelocityUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTempUnits)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSdt270Port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSdt170Port)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaperSize)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBasic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utBasic)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucApplyProxySettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugProxySettings)).EndInit();
            this.ugProxySettings.ResumeLayout(false);
            this.ugProxySettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugAuth)).EndInit();
            this.ugAuth.ResumeLayout(false);
            this.ugAuth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucEnableProxyAuth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox11)).EndInit();
            this.ultraGroupBox11.ResumeLayout(false);
            this.ultraGroupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
            this.ultraGroupBox7.ResumeLayout(false);
            this.ultraGroupBox7.PerformLayout();
            this.ultraTabPageControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).EndInit();
            this.ultraGroupBox8.ResumeLayout(false);
            this.ultraGroupBox8.PerformLayout();
            this.ultraTabPageControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox10)).EndInit();
            this.ultraGroupBox10.ResumeLayout(false);
            this.ultraGroupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tfAmountGreaseHalfStrokeForGun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utabDefaults)).EndInit();
            this.utabDefaults.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
