using System.Resources;

namespace UltraWave_Suite.Node
{
    partial class frmSDT340Category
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSDT340Category));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SensorViews", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoftID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HardID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupUnit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupType");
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
            this.PanelSurvey = new System.Windows.Forms.Panel();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelInterval = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbIntervelType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtInterval = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panelTimeRMS = new System.Windows.Forms.Panel();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.labelTimeRmsUnit = new System.Windows.Forms.Label();
            this.labelTimeRMS = new System.Windows.Forms.Label();
            this.txtTimeRMS = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panelEmissivity = new System.Windows.Forms.Panel();
            this.labelEmissivity = new System.Windows.Forms.Label();
            this.txtEmissivity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panelBearing = new System.Windows.Forms.Panel();
            this.BearingFaultFreqLbl = new Infragistics.Win.Misc.UltraLabel();
            this.label23 = new System.Windows.Forms.Label();
            this.txtBearingRotatingSpeed = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label22 = new System.Windows.Forms.Label();
            this.BearingFaultFreqTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.PanelSettings = new System.Windows.Forms.Panel();
            this.txtCategoryName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.ucSamplerateList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_Samplerate = new System.Windows.Forms.Label();
            this.lbl_Sensor = new System.Windows.Forms.Label();
            this.ucSensorList = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ucFilterList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_Filter = new System.Windows.Forms.Label();
            this.sensorPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.cmdSave = new Infragistics.Win.Misc.UltraButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelBottom = new System.Windows.Forms.Panel();
            this.PanelSurvey.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.panelInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIntervelType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterval)).BeginInit();
            this.panelTimeRMS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeRMS)).BeginInit();
            this.panelEmissivity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmissivity)).BeginInit();
            this.panelBearing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBearingRotatingSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BearingFaultFreqTxt)).BeginInit();
            this.PanelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoryName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSamplerateList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSensorList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucFilterList)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelSurvey
            // 
            resources.ApplyResources(this.PanelSurvey, "PanelSurvey");
            this.PanelSurvey.BackColor = System.Drawing.Color.Transparent;
            this.PanelSurvey.Controls.Add(this.flowLayoutPanel);
            this.PanelSurvey.Name = "PanelSurvey";
            // 
            // flowLayoutPanel
            // 
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.Controls.Add(this.panelInterval);
            this.flowLayoutPanel.Controls.Add(this.panelTimeRMS);
            this.flowLayoutPanel.Controls.Add(this.panelEmissivity);
            this.flowLayoutPanel.Controls.Add(this.panelBearing);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // panelInterval
            // 
            resources.ApplyResources(this.panelInterval, "panelInterval");
            this.panelInterval.Controls.Add(this.label2);
            this.panelInterval.Controls.Add(this.cmbIntervelType);
            this.panelInterval.Controls.Add(this.txtInterval);
            this.panelInterval.Name = "panelInterval";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbIntervelType
            // 
            this.cmbIntervelType.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.cmbIntervelType.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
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
            this.txtInterval.ValueChanged += new System.EventHandler(this.txtInterval_ValueChanged);
            // 
            // panelTimeRMS
            // 
            resources.ApplyResources(this.panelTimeRMS, "panelTimeRMS");
            this.panelTimeRMS.Controls.Add(this.dateTimePicker1);
            this.panelTimeRMS.Controls.Add(this.labelTimeRmsUnit);
            this.panelTimeRMS.Controls.Add(this.labelTimeRMS);
            this.panelTimeRMS.Controls.Add(this.txtTimeRMS);
            this.panelTimeRMS.Name = "panelTimeRMS";
            // 
            // dateTimePicker1
            // 
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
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
            this.txtTimeRMS.MaxValue = 9999;
            this.txtTimeRMS.MinValue = 0;
            this.txtTimeRMS.Name = "txtTimeRMS";
            this.txtTimeRMS.PromptChar = ' ';
            // 
            // panelEmissivity
            // 
            resources.ApplyResources(this.panelEmissivity, "panelEmissivity");
            this.panelEmissivity.Controls.Add(this.labelEmissivity);
            this.panelEmissivity.Controls.Add(this.txtEmissivity);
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
            // panelBearing
            // 
            resources.ApplyResources(this.panelBearing, "panelBearing");
            this.panelBearing.Controls.Add(this.BearingFaultFreqLbl);
            this.panelBearing.Controls.Add(this.label23);
            this.panelBearing.Controls.Add(this.txtBearingRotatingSpeed);
            this.panelBearing.Controls.Add(this.label22);
            this.panelBearing.Controls.Add(this.BearingFaultFreqTxt);
            this.panelBearing.Controls.Add(this.label19);
            this.panelBearing.Name = "panelBearing";
            // 
            // BearingFaultFreqLbl
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            resources.ApplyResources(appearance1, "appearance1");
            this.BearingFaultFreqLbl.Appearance = appearance1;
            this.BearingFaultFreqLbl.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
            this.BearingFaultFreqLbl.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.BearingFaultFreqLbl, "BearingFaultFreqLbl");
            this.BearingFaultFreqLbl.Name = "BearingFaultFreqLbl";
            this.BearingFaultFreqLbl.WrapText = false;
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // txtBearingRotatingSpeed
            // 
            resources.ApplyResources(this.txtBearingRotatingSpeed, "txtBearingRotatingSpeed");
            appearance2.Image = global::UltraWave_Suite.Properties.Resources.delete_2_32;
            editorButton2.Appearance = appearance2;
            this.txtBearingRotatingSpeed.ButtonsRight.Add(editorButton2);
            this.txtBearingRotatingSpeed.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Click;
            this.txtBearingRotatingSpeed.MaskInput = "{LOC}nnnnn.nn";
            this.txtBearingRotatingSpeed.MaxValue = 100000;
            this.txtBearingRotatingSpeed.MinValue = 0;
            this.txtBearingRotatingSpeed.Name = "txtBearingRotatingSpeed";
            this.txtBearingRotatingSpeed.Nullable = true;
            this.txtBearingRotatingSpeed.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtBearingRotatingSpeed.PromptChar = ' ';
            this.txtBearingRotatingSpeed.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.txtBearingRotatingSpeed_BeforeEnterEditMode);
            this.txtBearingRotatingSpeed.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtBearingRotatingSpeed_EditorButtonClick);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // BearingFaultFreqTxt
            // 
            resources.ApplyResources(this.BearingFaultFreqTxt, "BearingFaultFreqTxt");
            this.BearingFaultFreqTxt.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3.Image = global::UltraWave_Suite.Properties.Resources.gear;
            editorButton3.Appearance = appearance3;
            editorButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Click;
            editorButton3.Tag = ((short)(1));
            this.BearingFaultFreqTxt.ButtonsLeft.Add(editorButton3);
            appearance4.Image = global::UltraWave_Suite.Properties.Resources.delete_2_32;
            editorButton4.Appearance = appearance4;
            editorButton4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Click;
            editorButton4.Tag = ((short)(2));
            this.BearingFaultFreqTxt.ButtonsRight.Add(editorButton4);
            this.BearingFaultFreqTxt.Name = "BearingFaultFreqTxt";
            this.BearingFaultFreqTxt.ValueChanged += new System.EventHandler(this.BearingFaultFreqTxt_ValueChanged);
            this.BearingFaultFreqTxt.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.BearingFaultFreqTxt_EditorButtonClick);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // PanelSettings
            // 
            resources.ApplyResources(this.PanelSettings, "PanelSettings");
            this.PanelSettings.BackColor = System.Drawing.Color.Transparent;
            this.PanelSettings.Controls.Add(this.txtCategoryName);
            this.PanelSettings.Controls.Add(this.label1);
            this.PanelSettings.Controls.Add(this.ucSamplerateList);
            this.PanelSettings.Controls.Add(this.lbl_Samplerate);
            this.PanelSettings.Controls.Add(this.lbl_Sensor);
            this.PanelSettings.Controls.Add(this.ucSensorList);
            this.PanelSettings.Controls.Add(this.ucFilterList);
            this.PanelSettings.Controls.Add(this.lbl_Filter);
            this.PanelSettings.Controls.Add(this.sensorPictureBox);
            this.PanelSettings.Name = "PanelSettings";
            // 
            // txtCategoryName
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.txtCategoryName.Appearance = appearance5;
            this.txtCategoryName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtCategoryName, "txtCategoryName");
            this.txtCategoryName.MaxLength = 50;
            this.txtCategoryName.Name = "txtCategoryName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ucSamplerateList
            // 
            this.ucSamplerateList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucSamplerateList, "ucSamplerateList");
            this.ucSamplerateList.Name = "ucSamplerateList";
            this.ucSamplerateList.ValueChanged += new System.EventHandler(this.ucSampleRate_ValueChanged);
            // 
            // lbl_Samplerate
            // 
            resources.ApplyResources(this.lbl_Samplerate, "lbl_Samplerate");
            this.lbl_Samplerate.Name = "lbl_Samplerate";
            // 
            // lbl_Sensor
            // 
            resources.ApplyResources(this.lbl_Sensor, "lbl_Sensor");
            this.lbl_Sensor.Name = "lbl_Sensor";
            // 
            // ucSensorList
            // 
            this.ucSensorList.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucSensorList.DisplayLayout.Appearance = appearance6;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn11.Header");
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 77;
            ultraGridColumn3.ForceApplyResources = "Header";
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            resources.ApplyResources(ultraGridColumn4.Header, "ultraGridColumn12.Header");
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 127;
            ultraGridColumn4.ForceApplyResources = "Header";
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            this.ucSensorList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ucSensorList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucSensorList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance7.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSensorList.DisplayLayout.GroupByBox.Appearance = appearance7;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSensorList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
            this.ucSensorList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSensorList.DisplayLayout.GroupByBox.PromptAppearance = appearance9;
            this.ucSensorList.DisplayLayout.MaxColScrollRegions = 1;
            this.ucSensorList.DisplayLayout.MaxRowScrollRegions = 1;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucSensorList.DisplayLayout.Override.ActiveCellAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Highlight;
            appearance11.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucSensorList.DisplayLayout.Override.ActiveRowAppearance = appearance11;
            this.ucSensorList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucSensorList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            this.ucSensorList.DisplayLayout.Override.CardAreaAppearance = appearance12;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucSensorList.DisplayLayout.Override.CellAppearance = appearance13;
            this.ucSensorList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucSensorList.DisplayLayout.Override.CellPadding = 0;
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSensorList.DisplayLayout.Override.GroupByRowAppearance = appearance14;
            resources.ApplyResources(appearance15, "appearance15");
            this.ucSensorList.DisplayLayout.Override.HeaderAppearance = appearance15;
            this.ucSensorList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucSensorList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            this.ucSensorList.DisplayLayout.Override.RowAppearance = appearance16;
            this.ucSensorList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucSensorList.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            this.ucSensorList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucSensorList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucSensorList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucSensorList.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.ucSensorList, "ucSensorList");
            this.ucSensorList.Name = "ucSensorList";
            this.ucSensorList.ValueChanged += new System.EventHandler(this.ucSensorList_ValueChanged);
            // 
            // ucFilterList
            // 
            this.ucFilterList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucFilterList, "ucFilterList");
            this.ucFilterList.Name = "ucFilterList";
            this.ucFilterList.ValueChanged += new System.EventHandler(this.ucFilterList_ValueChanged);
            // 
            // lbl_Filter
            // 
            resources.ApplyResources(this.lbl_Filter, "lbl_Filter");
            this.lbl_Filter.Name = "lbl_Filter";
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
            // panelBottom
            // 
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Controls.Add(this.cmdSave);
            this.panelBottom.Name = "panelBottom";
            // 
            // frmSDT340Category
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.PanelSurvey);
            this.Controls.Add(this.PanelSettings);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSDT340Category";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCategory_FormClosing);
            this.Load += new System.EventHandler(this.frmCategory_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCategory_KeyDown);
            this.PanelSurvey.ResumeLayout(false);
            this.flowLayoutPanel.ResumeLayout(false);
            this.panelInterval.ResumeLayout(false);
            this.panelInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIntervelType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterval)).EndInit();
            this.panelTimeRMS.ResumeLayout(false);
            this.panelTimeRMS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeRMS)).EndInit();
            this.panelEmissivity.ResumeLayout(false);
            this.panelEmissivity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmissivity)).EndInit();
            this.panelBearing.ResumeLayout(false);
            this.panelBearing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBearingRotatingSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BearingFaultFreqTxt)).EndInit();
            this.PanelSettings.ResumeLayout(false);
            this.PanelSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoryName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSamplerateList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSensorList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucFilterList)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
