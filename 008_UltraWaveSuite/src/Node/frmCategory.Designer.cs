namespace UltraWave_Suite.Node
{
    partial class frmCategory
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCategory));
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SensorViews", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoftID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HardID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupUnit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgHardID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsLubricationSensor", 1);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.panelBearing = new System.Windows.Forms.Panel();
            this.BearingFaultFreqLbl = new Infragistics.Win.Misc.UltraLabel();
            this.lblRotatingSpeed2Unit = new System.Windows.Forms.Label();
            this.txtBearingRotatingSpeed2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblRotatingSpeed2 = new System.Windows.Forms.Label();
            this.BearingFaultFreqTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.panelEmissivity = new System.Windows.Forms.Panel();
            this.labelEmissivity = new System.Windows.Forms.Label();
            this.txtEmissivity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panelAcquisitionTime = new System.Windows.Forms.Panel();
            this.labelTimeRmsUnit = new System.Windows.Forms.Label();
            this.labelTimeRMS = new System.Windows.Forms.Label();
            this.txtTimeRMS = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panelInterval = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbIntervelType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtInterval = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cmdCondition = new Infragistics.Win.Misc.UltraButton();
            this.txtCategoryName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxMode = new System.Windows.Forms.GroupBox();
            this.radRaw = new System.Windows.Forms.RadioButton();
            this.radHet = new System.Windows.Forms.RadioButton();
            this.ucMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.ucSensorList = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ucOutputBandAccelero = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_OutputBandAccelero = new System.Windows.Forms.Label();
            this.sensorPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.cmdSave = new Infragistics.Win.Misc.UltraButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.cmdCopySettings = new Infragistics.Win.Misc.UltraButton();
            this.cmdPasteSettings = new Infragistics.Win.Misc.UltraButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelMode = new System.Windows.Forms.Panel();
            this.panelCategoryName = new System.Windows.Forms.Panel();
            this.ucLubeCategory = new UltraWave_Suite.Node.Forms.ucLubeCategory();
            this.panelBearing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBearingRotatingSpeed2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BearingFaultFreqTxt)).BeginInit();
            this.panelEmissivity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmissivity)).BeginInit();
            this.panelAcquisitionTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeRMS)).BeginInit();
            this.panelInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIntervelType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoryName)).BeginInit();
            this.groupBoxMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucMode)).BeginInit();
            this.panelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucSensorList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOutputBandAccelero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.panelMode.SuspendLayout();
            this.panelCategoryName.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBearing
            // 
            this.panelBearing.Controls.Add(this.BearingFaultFreqLbl);
            this.panelBearing.Controls.Add(this.lblRotatingSpeed2Unit);
            this.panelBearing.Controls.Add(this.txtBearingRotatingSpeed2);
            this.panelBearing.Controls.Add(this.lblRotatingSpeed2);
            this.panelBearing.Controls.Add(this.BearingFaultFreqTxt);
            this.panelBearing.Controls.Add(this.label19);
            resources.ApplyResources(this.panelBearing, "panelBearing");
            this.panelBearing.Name = "panelBearing";
            // 
            // BearingFaultFreqLbl
            // 
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.BearingFaultFreqLbl.Appearance = appearance4;
            this.BearingFaultFreqLbl.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
            resources.ApplyResources(this.BearingFaultFreqLbl, "BearingFaultFreqLbl");
            this.BearingFaultFreqLbl.Name = "BearingFaultFreqLbl";
            this.BearingFaultFreqLbl.WrapText = false;
            // 
            // lblRotatingSpeed2Unit
            // 
            resources.ApplyResources(this.lblRotatingSpeed2Unit, "lblRotatingSpeed2Unit");
            this.lblRotatingSpeed2Unit.Name = "lblRotatingSpeed2Unit";
            // 
            // txtBearingRotatingSpeed2
            // 
            appearance3.Image = global::UltraWave_Suite.Properties.Resources.delete_2_32;
            editorButton1.Appearance = appearance3;
            this.txtBearingRotatingSpeed2.ButtonsRight.Add(editorButton1);
            this.txtBearingRotatingSpeed2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            resources.ApplyResources(this.txtBearingRotatingSpeed2, "txtBearingRotatingSpeed2");
            this.txtBearingRotatingSpeed2.MaskInput = "{LOC}nnnnn.nn";
            this.txtBearingRotatingSpeed2.MaxValue = 100000;
            this.txtBearingRotatingSpeed2.MinValue = 0;
            this.txtBearingRotatingSpeed2.Name = "txtBearingRotatingSpeed2";
            this.txtBearingRotatingSpeed2.Nullable = true;
            this.txtBearingRotatingSpeed2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtBearingRotatingSpeed2.PromptChar = ' ';
            this.txtBearingRotatingSpeed2.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.txtBearingRotatingSpeed2_BeforeEnterEditMode);
            this.txtBearingRotatingSpeed2.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtBearingRotatingSpeed2_EditorButtonClick);
            // 
            // lblRotatingSpeed2
            // 
            resources.ApplyResources(this.lblRotatingSpeed2, "lblRotatingSpeed2");
            this.lblRotatingSpeed2.Name = "lblRotatingSpeed2";
            // 
            // BearingFaultFreqTxt
            // 
            resources.ApplyResources(this.BearingFaultFreqTxt, "BearingFaultFreqTxt");
            this.BearingFaultFreqTxt.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.Image = global::UltraWave_Suite.Properties.Resources.gear;
            editorButton2.Appearance = appearance6;
            editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            editorButton2.Tag = ((short)(1));
            this.BearingFaultFreqTxt.ButtonsLeft.Add(editorButton2);
            appearance7.Image = global::UltraWave_Suite.Properties.Resources.delete_2_32;
            editorButton3.Appearance = appearance7;
            editorButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            editorButton3.Tag = ((short)(2));
            this.BearingFaultFreqTxt.ButtonsRight.Add(editorButton3);
            this.BearingFaultFreqTxt.Name = "BearingFaultFreqTxt";
            this.BearingFaultFreqTxt.WordWrap = false;
            this.BearingFaultFreqTxt.ValueChanged += new System.EventHandler(this.BearingFaultFreqFTxt_ValueChanged);
            this.BearingFaultFreqTxt.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.Bearing_FFText_EditorButtonClick);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // panelEmissivity
            // 
            this.panelEmissivity.Controls.Add(this.labelEmissivity);
            this.panelEmissivity.Controls.Add(this.txtEmissivity);
            resources.ApplyResources(this.panelEmissivity, "panelEmissivity");
            this.panelEmissivity.Name = "panelEmissivity";
            // 
            // labelEmissivity
            // 
            resources.ApplyResources(this.labelEmissivity, "labelEmissivity");
            this.labelEmissivity.Name = "labelEmissivity";
            // 
            // txtEmissivity
            // 
            resources.ApplyResources(this.txtEmissivity, "txtEmissivity");
            this.txtEmissivity.MaxValue = 1;
            this.txtEmissivity.MinValue = 0;
            this.txtEmissivity.Name = "txtEmissivity";
            this.txtEmissivity.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtEmissivity.PromptChar = ' ';
            this.txtEmissivity.Value = 1D;
            // 
            // panelAcquisitionTime
            // 
            this.panelAcquisitionTime.Controls.Add(this.labelTimeRmsUnit);
            this.panelAcquisitionTime.Controls.Add(this.labelTimeRMS);
            this.panelAcquisitionTime.Controls.Add(this.txtTimeRMS);
            resources.ApplyResources(this.panelAcquisitionTime, "panelAcquisitionTime");
            this.panelAcquisitionTime.Name = "panelAcquisitionTime";
            // 
            // labelTimeRmsUnit
            // 
            resources.ApplyResources(this.labelTimeRmsUnit, "labelTimeRmsUnit");
            this.labelTimeRmsUnit.Name = "labelTimeRmsUnit";
            // 
            // labelTimeRMS
            // 
            resources.ApplyResources(this.labelTimeRMS, "labelTimeRMS");
            this.labelTimeRMS.Name = "labelTimeRMS";
            // 
            // txtTimeRMS
            // 
            resources.ApplyResources(this.txtTimeRMS, "txtTimeRMS");
            this.txtTimeRMS.MaxValue = 80;
            this.txtTimeRMS.MinValue = 0;
            this.txtTimeRMS.Name = "txtTimeRMS";
            this.txtTimeRMS.PromptChar = ' ';
            this.txtTimeRMS.Value = 3;
            // 
            // panelInterval
            // 
            this.panelInterval.BackColor = System.Drawing.Color.Transparent;
            this.panelInterval.Controls.Add(this.label2);
            this.panelInterval.Controls.Add(this.cmbIntervelType);
            this.panelInterval.Controls.Add(this.txtInterval);
            resources.ApplyResources(this.panelInterval, "panelInterval");
            this.panelInterval.Name = "panelInterval";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbIntervelType
            // 
            this.cmbIntervelType.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.cmbIntervelType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbIntervelType, "cmbIntervelType");
            this.cmbIntervelType.Name = "cmbIntervelType";
            this.cmbIntervelType.ValueChanged += new System.EventHandler(this.cmbIntervelType_ValueChanged);
            // 
            // txtInterval
            // 
            resources.ApplyResources(this.txtInterval, "txtInterval");
            this.txtInterval.MaxValue = 9999;
            this.txtInterval.MinValue = 0;
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Nullable = true;
            this.txtInterval.PromptChar = ' ';
            this.txtInterval.Value = null;
            // 
            // cmdCondition
            // 
            resources.ApplyResources(this.cmdCondition, "cmdCondition");
            this.cmdCondition.Name = "cmdCondition";
            this.cmdCondition.Click += new System.EventHandler(this.cmdCondition_Click);
            // 
            // txtCategoryName
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.txtCategoryName.Appearance = appearance5;
            this.txtCategoryName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtCategoryName, "txtCategoryName");
            this.txtCategoryName.MaxLength = 50;
            this.txtCategoryName.Name = "txtCategoryName";
            this.txtCategoryName.ReadOnly = true;
            this.txtCategoryName.ValueChanged += new System.EventHandler(this.TxtCategoryName_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBoxMode
            // 
            this.groupBoxMode.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxMode.Controls.Add(this.radRaw);
            this.groupBoxMode.Controls.Add(this.radHet);
            this.groupBoxMode.Controls.Add(this.ucMode);
            resources.ApplyResources(this.groupBoxMode, "groupBoxMode");
            this.groupBoxMode.Name = "groupBoxMode";
            this.groupBoxMode.TabStop = false;
            // 
            // radRaw
            // 
            resources.ApplyResources(this.radRaw, "radRaw");
            this.radRaw.Name = "radRaw";
            this.radRaw.UseVisualStyleBackColor = true;
            this.radRaw.CheckedChanged += new System.EventHandler(this.radRaw_CheckedChanged);
            // 
            // radHet
            // 
            resources.ApplyResources(this.radHet, "radHet");
            this.radHet.Checked = true;
            this.radHet.Name = "radHet";
            this.radHet.TabStop = true;
            this.radHet.UseVisualStyleBackColor = true;
            this.radHet.CheckedChanged += new System.EventHandler(this.radHet_CheckedChanged);
            // 
            // ucMode
            // 
            this.ucMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucMode, "ucMode");
            this.ucMode.Name = "ucMode";
            this.ucMode.ValueChanged += new System.EventHandler(this.ucMode_ValueChanged);
            // 
            // panelSettings
            // 
            this.panelSettings.BackColor = System.Drawing.Color.Transparent;
            this.panelSettings.Controls.Add(this.label3);
            this.panelSettings.Controls.Add(this.ucSensorList);
            this.panelSettings.Controls.Add(this.ucOutputBandAccelero);
            this.panelSettings.Controls.Add(this.lbl_OutputBandAccelero);
            this.panelSettings.Controls.Add(this.sensorPictureBox);
            resources.ApplyResources(this.panelSettings, "panelSettings");
            this.panelSettings.Name = "panelSettings";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // ucSensorList
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucSensorList.DisplayLayout.Appearance = appearance1;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn3.Header.Caption = resources.GetString("resource.Caption");
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 77;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn4.Header.Caption = resources.GetString("resource.Caption1");
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 127;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 8;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn2,
            ultraGridColumn1,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn6,
            ultraGridColumn10});
            this.ucSensorList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ucSensorList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucSensorList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSensorList.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSensorList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
            this.ucSensorList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSensorList.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
            this.ucSensorList.DisplayLayout.MaxColScrollRegions = 1;
            this.ucSensorList.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucSensorList.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucSensorList.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            this.ucSensorList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucSensorList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.ucSensorList.DisplayLayout.Override.CardAreaAppearance = appearance14;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucSensorList.DisplayLayout.Override.CellAppearance = appearance12;
            this.ucSensorList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucSensorList.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSensorList.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            this.ucSensorList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucSensorList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            this.ucSensorList.DisplayLayout.Override.RowAppearance = appearance16;
            this.ucSensorList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucSensorList.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.ucSensorList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucSensorList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucSensorList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucSensorList.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.ucSensorList, "ucSensorList");
            this.ucSensorList.Name = "ucSensorList";
            this.ucSensorList.ValueChanged += new System.EventHandler(this.ucSensorList_ValueChanged);
            // 
            // ucOutputBandAccelero
            // 
            this.ucOutputBandAccelero.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucOutputBandAccelero, "ucOutputBandAccelero");
            this.ucOutputBandAccelero.Name = "ucOutputBandAccelero";
            this.ucOutputBandAccelero.ValueChanged += new System.EventHandler(this.ucOutputBandAccelero_ValueChanged);
            // 
            // lbl_OutputBandAccelero
            // 
            resources.ApplyResources(this.lbl_OutputBandAccelero, "lbl_OutputBandAccelero");
            this.lbl_OutputBandAccelero.Name = "lbl_OutputBandAccelero";
            // 
            // sensorPictureBox
            // 
            this.sensorPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.sensorPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            resources.ApplyResources(this.sensorPictureBox, "sensorPictureBox");
            this.sensorPictureBox.Name = "sensorPictureBox";
            // 
            // cmdSave
            // 
            resources.ApplyResources(this.cmdSave, "cmdSave");
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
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
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.cmdCopySettings);
            this.panelBottom.Controls.Add(this.cmdSave);
            this.panelBottom.Controls.Add(this.cmdPasteSettings);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // panelMode
            // 
            this.panelMode.Controls.Add(this.groupBoxMode);
            this.panelMode.Controls.Add(this.cmdCondition);
            resources.ApplyResources(this.panelMode, "panelMode");
            this.panelMode.Name = "panelMode";
            // 
            // panelCategoryName
            // 
            this.panelCategoryName.Controls.Add(this.label1);
            this.panelCategoryName.Controls.Add(this.txtCategoryName);
            resources.ApplyResources(this.panelCategoryName, "panelCategoryName");
            this.panelCategoryName.Name = "panelCategoryName";
            // 
            // ucLubeCategory
            // 
            resources.ApplyResources(this.ucLubeCategory, "ucLubeCategory");
            this.ucLubeCategory.FaultFrequenceyBearing = null;
            this.ucLubeCategory.Name = "ucLubeCategory";
            // 
            // frmCategory
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.ucLubeCategory);
            this.Controls.Add(this.panelBearing);
            this.Controls.Add(this.panelEmissivity);
            this.Controls.Add(this.panelAcquisitionTime);
            this.Controls.Add(this.panelInterval);
            this.Controls.Add(this.panelCategoryName);
            this.Controls.Add(this.panelMode);
            this.Controls.Add(this.panelSettings);
            this.Controls.Add(this.panelBottom);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCategory";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCategory_FormClosing);
            this.Load += new System.EventHandler(this.frmCategory_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCategory_KeyDown);
            this.panelBearing.ResumeLayout(false);
            this.panelBearing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBearingRotatingSpeed2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BearingFaultFreqTxt)).EndInit();
            this.panelEmissivity.ResumeLayout(false);
            this.panelEmissivity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmissivity)).EndInit();
            this.panelAcquisitionTime.ResumeLayout(false);
            this.panelAcquisitionTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeRMS)).EndInit();
            this.panelInterval.ResumeLayout(false);
            this.panelInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIntervelType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoryName)).EndInit();
            this.groupBoxMode.ResumeLayout(false);
            this.groupBoxMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucMode)).EndInit();
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucSensorList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucOutputBandAccelero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelMode.ResumeLayout(false);
            this.panelCategoryName.ResumeLayout(false);
            this.panelCategoryName.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraButton cmdSave;
        private System.Windows.Forms.Panel panelSettings;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox sensorPictureBox;
        private System.Windows.Forms.GroupBox groupBoxMode;
        private System.Windows.Forms.RadioButton radRaw;
        private System.Windows.Forms.RadioButton radHet;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucMode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCategoryName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucSensorList;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucOutputBandAccelero;
        private System.Windows.Forms.Label lbl_OutputBandAccelero;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private Infragistics.Win.Misc.UltraButton cmdPasteSettings;
        private Infragistics.Win.Misc.UltraButton cmdCopySettings;
        private Infragistics.Win.Misc.UltraButton cmdCondition;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelCategoryName;
        private System.Windows.Forms.Panel panelMode;
        private System.Windows.Forms.Panel panelBearing;
        private Infragistics.Win.Misc.UltraLabel BearingFaultFreqLbl;
        private System.Windows.Forms.Label lblRotatingSpeed2Unit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtBearingRotatingSpeed2;
        private System.Windows.Forms.Label lblRotatingSpeed2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor BearingFaultFreqTxt;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panelEmissivity;
        private System.Windows.Forms.Label labelEmissivity;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtEmissivity;
        private System.Windows.Forms.Panel panelAcquisitionTime;
        private System.Windows.Forms.Label labelTimeRmsUnit;
        private System.Windows.Forms.Label labelTimeRMS;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTimeRMS;
        private System.Windows.Forms.Panel panelInterval;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbIntervelType;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtInterval;
        private UltraWave_Suite.Node.Forms.ucLubeCategory ucLubeCategory;
    }
}
