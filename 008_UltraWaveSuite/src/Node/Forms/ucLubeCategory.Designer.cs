namespace UltraWave_Suite.Node.Forms
{
    partial class ucLubeCategory
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("Add");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucLubeCategory));
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("Edit");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("Left");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.panelLUBEsense = new System.Windows.Forms.Panel();
            this.panelClient = new System.Windows.Forms.Panel();
            this.cmbGreaseGunType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbAcquisitionTime = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.LinkedBearingFaultFreqLbl = new Infragistics.Win.Misc.UltraLabel();
            this.txtAcquisitionTime = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelGreaseGunOutput = new System.Windows.Forms.Label();
            this.ucReplenishment = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.LinkedBearingFaultFreqTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbGreaseType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtBearingRotatingSpeed = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label21 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.BearingInfoBtn = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.labelGreaseType = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelGreaseGun = new System.Windows.Forms.Label();
            this.comboBearing = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.panelSignalsSetting = new System.Windows.Forms.Panel();
            this.ultraOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.txtNbShotStep1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelRecommendation = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtGreaseQty = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label18 = new System.Windows.Forms.Label();
            this.labelCalulatedGreaseQtyUnit = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtChurningTime = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtGreaseNbShot = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtNbShotStep2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label15 = new System.Windows.Forms.Label();
            this.txtNbShotOtherStep = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panelLUBEsense.SuspendLayout();
            this.panelClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGreaseGunType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcquisitionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucReplenishment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkedBearingFaultFreqTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGreaseType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBearingRotatingSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBearing)).BeginInit();
            this.panelSignalsSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNbShotStep1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGreaseQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChurningTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGreaseNbShot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNbShotStep2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNbShotOtherStep)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLUBEsense
            // 
            this.panelLUBEsense.Controls.Add(this.panelClient);
            this.panelLUBEsense.Controls.Add(this.panelSignalsSetting);
            this.panelLUBEsense.Controls.Add(this.panelBottom);
            resources.ApplyResources(this.panelLUBEsense, "panelLUBEsense");
            this.panelLUBEsense.Name = "panelLUBEsense";
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.cmbGreaseGunType);
            this.panelClient.Controls.Add(this.label7);
            this.panelClient.Controls.Add(this.LinkedBearingFaultFreqLbl);
            this.panelClient.Controls.Add(this.txtAcquisitionTime);
            this.panelClient.Controls.Add(this.labelGreaseGunOutput);
            this.panelClient.Controls.Add(this.ucReplenishment);
            this.panelClient.Controls.Add(this.LinkedBearingFaultFreqTxt);
            this.panelClient.Controls.Add(this.label8);
            this.panelClient.Controls.Add(this.cmbGreaseType);
            this.panelClient.Controls.Add(this.txtBearingRotatingSpeed);
            this.panelClient.Controls.Add(this.label21);
            this.panelClient.Controls.Add(this.label9);
            this.panelClient.Controls.Add(this.BearingInfoBtn);
            this.panelClient.Controls.Add(this.label20);
            this.panelClient.Controls.Add(this.labelGreaseType);
            this.panelClient.Controls.Add(this.label10);
            this.panelClient.Controls.Add(this.labelGreaseGun);
            this.panelClient.Controls.Add(this.comboBearing);
            this.panelClient.Controls.Add(this.cbAcquisitionTime);
            resources.ApplyResources(this.panelClient, "panelClient");
            this.panelClient.Name = "panelClient";
            // 
            // cmbGreaseGunType
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance1.BorderColor = System.Drawing.Color.Red;
            this.cmbGreaseGunType.ButtonAppearance = appearance1;
            appearance2.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance2.FontData.Name = resources.GetString("resource.Name");
            appearance2.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            resources.ApplyResources(appearance2, "appearance2");
            editorButton1.Appearance = appearance2;
            editorButton1.Key = "Add";
            resources.ApplyResources(editorButton1, "editorButton1");
            editorButton1.Width = 20;
            this.cmbGreaseGunType.ButtonsLeft.Add(editorButton1);
            appearance3.Image = global::UltraWave_Suite.Properties.Resources.edit;
            editorButton2.Appearance = appearance3;
            editorButton2.Key = "Edit";
            resources.ApplyResources(editorButton2, "editorButton2");
            this.cmbGreaseGunType.ButtonsRight.Add(editorButton2);
            this.cmbGreaseGunType.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.cmbGreaseGunType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.cmbGreaseGunType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbGreaseGunType, "cmbGreaseGunType");
            this.cmbGreaseGunType.Name = "cmbGreaseGunType";
            this.cmbGreaseGunType.ValueChanged += new System.EventHandler(this.cmbGreaseGunType_ValueChanged);
            this.cmbGreaseGunType.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cmbGreaseGunType_EditorButtonClick);
            // 
            // cbAcquisitionTime
            // 
            this.cbAcquisitionTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbAcquisitionTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAcquisitionTime.FormattingEnabled = true;
            resources.ApplyResources(this.cbAcquisitionTime, "cbAcquisitionTime");
            this.cbAcquisitionTime.Name = "cbAcquisitionTime";
            this.cbAcquisitionTime.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbAcquistionTime_DrawItem);
            this.cbAcquisitionTime.DropDown += new System.EventHandler(this.cbAcquisitionTime_DropDown);
            this.cbAcquisitionTime.SelectionChangeCommitted += new System.EventHandler(this.cbAcquisitionTime_SelectionChangeCommitted);
            this.cbAcquisitionTime.DropDownClosed += new System.EventHandler(this.cbAcquisitionTime_DropDownClosed);
            this.cbAcquisitionTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtAcquisitionTime_Validating);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // LinkedBearingFaultFreqLbl
            // 
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.LinkedBearingFaultFreqLbl.Appearance = appearance4;
            this.LinkedBearingFaultFreqLbl.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
            resources.ApplyResources(this.LinkedBearingFaultFreqLbl, "LinkedBearingFaultFreqLbl");
            this.LinkedBearingFaultFreqLbl.Name = "LinkedBearingFaultFreqLbl";
            this.LinkedBearingFaultFreqLbl.WrapText = false;
            // 
            // txtAcquisitionTime
            // 
            resources.ApplyResources(this.txtAcquisitionTime, "txtAcquisitionTime");
            this.txtAcquisitionTime.MaxValue = 80;
            this.txtAcquisitionTime.MinValue = 0;
            this.txtAcquisitionTime.Name = "txtAcquisitionTime";
            this.txtAcquisitionTime.PromptChar = ' ';
            // 
            // labelGreaseGunOutput
            // 
            resources.ApplyResources(this.labelGreaseGunOutput, "labelGreaseGunOutput");
            this.labelGreaseGunOutput.Name = "labelGreaseGunOutput";
            // 
            // ucReplenishment
            // 
            this.ucReplenishment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this.ucReplenishment.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            resources.ApplyResources(this.ucReplenishment, "ucReplenishment");
            this.ucReplenishment.Name = "ucReplenishment";
            this.ucReplenishment.ValueChanged += new System.EventHandler(this.ucReplenishment_ValueChanged);
            // 
            // LinkedBearingFaultFreqTxt
            // 
            resources.ApplyResources(this.LinkedBearingFaultFreqTxt, "LinkedBearingFaultFreqTxt");
            this.LinkedBearingFaultFreqTxt.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.Image = global::UltraWave_Suite.Properties.Resources.gear;
            editorButton3.Appearance = appearance5;
            editorButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            editorButton3.Tag = ((short)(2));
            appearance6.Image = global::UltraWave_Suite.Properties.Resources.delete_2_32;
            editorButton4.Appearance = appearance6;
            editorButton4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            editorButton4.Tag = ((short)(3));
            this.LinkedBearingFaultFreqTxt.ButtonsRight.Add(editorButton3);
            this.LinkedBearingFaultFreqTxt.ButtonsRight.Add(editorButton4);
            this.LinkedBearingFaultFreqTxt.Name = "LinkedBearingFaultFreqTxt";
            this.LinkedBearingFaultFreqTxt.WordWrap = false;
            this.LinkedBearingFaultFreqTxt.ValueChanged += new System.EventHandler(this.LinkedBearingFaultFreqTxt_ValueChanged);
            this.LinkedBearingFaultFreqTxt.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.comboBearing_EditorButtonClick);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cmbGreaseType
            // 
            appearance7.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            appearance7.FontData.Name = resources.GetString("resource.Name1");
            appearance7.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
            resources.ApplyResources(appearance7, "appearance7");
            editorButton5.Appearance = appearance7;
            resources.ApplyResources(editorButton5, "editorButton5");
            editorButton5.Width = 20;
            this.cmbGreaseType.ButtonsLeft.Add(editorButton5);
            this.cmbGreaseType.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.cmbGreaseType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbGreaseType, "cmbGreaseType");
            this.cmbGreaseType.Name = "cmbGreaseType";
            this.cmbGreaseType.ValueChanged += new System.EventHandler(this.cmbGreaseType_ValueChanged);
            this.cmbGreaseType.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cmbGreaseType_EditorButtonClick);
            // 
            // txtBearingRotatingSpeed
            // 
            resources.ApplyResources(this.txtBearingRotatingSpeed, "txtBearingRotatingSpeed");
            this.txtBearingRotatingSpeed.MaskInput = "{LOC}nnnnn.nn";
            this.txtBearingRotatingSpeed.MaxValue = 100000;
            this.txtBearingRotatingSpeed.MinValue = 0;
            this.txtBearingRotatingSpeed.Name = "txtBearingRotatingSpeed";
            this.txtBearingRotatingSpeed.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtBearingRotatingSpeed.PromptChar = ' ';
            this.txtBearingRotatingSpeed.ValueChanged += new System.EventHandler(this.txtBearingRotatingSpeed_ValueChanged);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // BearingInfoBtn
            // 
            this.BearingInfoBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BearingInfoBtn.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.BearingInfoBtn.FlatAppearance.BorderSize = 0;
            this.BearingInfoBtn.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.BearingInfoBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.BearingInfoBtn, "BearingInfoBtn");
            this.BearingInfoBtn.Image = global::UltraWave_Suite.Properties.Resources.icon_info_24;
            this.BearingInfoBtn.Name = "BearingInfoBtn";
            this.BearingInfoBtn.UseVisualStyleBackColor = true;
            this.BearingInfoBtn.Click += new System.EventHandler(this.BearingInfoBtn_Click);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // labelGreaseType
            // 
            resources.ApplyResources(this.labelGreaseType, "labelGreaseType");
            this.labelGreaseType.Name = "labelGreaseType";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Name = "label10";
            // 
            // labelGreaseGun
            // 
            resources.ApplyResources(this.labelGreaseGun, "labelGreaseGun");
            this.labelGreaseGun.Name = "labelGreaseGun";
            // 
            // comboBearing
            // 
            appearance8.Image = global::UltraWave_Suite.Properties.Resources.gear2;
            editorButton6.Appearance = appearance8;
            editorButton6.Key = "Left";
            editorButton6.Tag = ((short)(1));
            this.comboBearing.ButtonsLeft.Add(editorButton6);
            this.comboBearing.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.comboBearing.DropDownButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
            this.comboBearing.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.comboBearing, "comboBearing");
            this.comboBearing.Name = "comboBearing";
            this.comboBearing.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.comboBearing_BeforeDropDown);
            this.comboBearing.ValueChanged += new System.EventHandler(this.comboBearing_ValueChanged);
            this.comboBearing.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.comboBearing_EditorButtonClick);
            // 
            // panelSignalsSetting
            // 
            this.panelSignalsSetting.Controls.Add(this.ultraOptionSet);
            resources.ApplyResources(this.panelSignalsSetting, "panelSignalsSetting");
            this.panelSignalsSetting.Name = "panelSignalsSetting";
            // 
            // ultraOptionSet
            // 
            this.ultraOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionSet.CheckedIndex = 0;
            resources.ApplyResources(this.ultraOptionSet, "ultraOptionSet");
            this.ultraOptionSet.ItemOrigin = new System.Drawing.Point(5, 2);
            valueListItem4.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem4.DataValue = ((short)(0));
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            valueListItem5.DataValue = ((short)(1));
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            this.ultraOptionSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.ultraOptionSet.ItemSpacingVertical = 8;
            this.ultraOptionSet.Name = "ultraOptionSet";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.txtNbShotStep1);
            this.panelBottom.Controls.Add(this.labelRecommendation);
            this.panelBottom.Controls.Add(this.label4);
            this.panelBottom.Controls.Add(this.txtGreaseQty);
            this.panelBottom.Controls.Add(this.label18);
            this.panelBottom.Controls.Add(this.labelCalulatedGreaseQtyUnit);
            this.panelBottom.Controls.Add(this.label11);
            this.panelBottom.Controls.Add(this.txtChurningTime);
            this.panelBottom.Controls.Add(this.txtGreaseNbShot);
            this.panelBottom.Controls.Add(this.label12);
            this.panelBottom.Controls.Add(this.label17);
            this.panelBottom.Controls.Add(this.label13);
            this.panelBottom.Controls.Add(this.label14);
            this.panelBottom.Controls.Add(this.label16);
            this.panelBottom.Controls.Add(this.txtNbShotStep2);
            this.panelBottom.Controls.Add(this.label15);
            this.panelBottom.Controls.Add(this.txtNbShotOtherStep);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // txtNbShotStep1
            // 
            this.txtNbShotStep1.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtNbShotStep1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtNbShotStep1, "txtNbShotStep1");
            this.txtNbShotStep1.MaxValue = 100000;
            this.txtNbShotStep1.MinValue = 0;
            this.txtNbShotStep1.Name = "txtNbShotStep1";
            this.txtNbShotStep1.PromptChar = ' ';
            this.txtNbShotStep1.ReadOnly = true;
            this.txtNbShotStep1.TabStop = false;
            // 
            // labelRecommendation
            // 
            resources.ApplyResources(this.labelRecommendation, "labelRecommendation");
            this.labelRecommendation.Name = "labelRecommendation";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label4.Name = "label4";
            // 
            // txtGreaseQty
            // 
            appearance9.BackColor = System.Drawing.Color.Gainsboro;
            this.txtGreaseQty.Appearance = appearance9;
            this.txtGreaseQty.BackColor = System.Drawing.Color.Gainsboro;
            appearance10.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints2")));
            appearance10.Image = global::UltraWave_Suite.Properties.Resources.edit;
            editorButton7.Appearance = appearance10;
            editorButton7.Tag = "1";
            this.txtGreaseQty.ButtonsLeft.Add(editorButton7);
            appearance11.Image = global::UltraWave_Suite.Properties.Resources.restore_f2;
            editorButton8.Appearance = appearance11;
            editorButton8.Tag = "2";
            this.txtGreaseQty.ButtonsRight.Add(editorButton8);
            resources.ApplyResources(this.txtGreaseQty, "txtGreaseQty");
            this.txtGreaseQty.MaskInput = "nnnn.nn";
            this.txtGreaseQty.MaxValue = 9999.99D;
            this.txtGreaseQty.MinValue = 0;
            this.txtGreaseQty.Name = "txtGreaseQty";
            this.txtGreaseQty.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtGreaseQty.PromptChar = ' ';
            this.txtGreaseQty.ReadOnly = true;
            this.txtGreaseQty.TabStop = false;
            this.txtGreaseQty.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtGreaseQty_EditorButtonClick);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label18.Name = "label18";
            // 
            // labelCalulatedGreaseQtyUnit
            // 
            resources.ApplyResources(this.labelCalulatedGreaseQtyUnit, "labelCalulatedGreaseQtyUnit");
            this.labelCalulatedGreaseQtyUnit.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelCalulatedGreaseQtyUnit.Name = "labelCalulatedGreaseQtyUnit";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label11.Name = "label11";
            // 
            // txtChurningTime
            // 
            this.txtChurningTime.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtChurningTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtChurningTime, "txtChurningTime");
            this.txtChurningTime.MaxValue = 100000;
            this.txtChurningTime.MinValue = 0;
            this.txtChurningTime.Name = "txtChurningTime";
            this.txtChurningTime.PromptChar = ' ';
            this.txtChurningTime.ReadOnly = true;
            this.txtChurningTime.TabStop = false;
            // 
            // txtGreaseNbShot
            // 
            this.txtGreaseNbShot.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtGreaseNbShot.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtGreaseNbShot, "txtGreaseNbShot");
            this.txtGreaseNbShot.MaxValue = 100000;
            this.txtGreaseNbShot.MinValue = 0;
            this.txtGreaseNbShot.Name = "txtGreaseNbShot";
            this.txtGreaseNbShot.PromptChar = ' ';
            this.txtGreaseNbShot.ReadOnly = true;
            this.txtGreaseNbShot.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label12.Name = "label12";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label17.Name = "label17";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label14.Name = "label14";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label16.Name = "label16";
            // 
            // txtNbShotStep2
            // 
            this.txtNbShotStep2.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtNbShotStep2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtNbShotStep2, "txtNbShotStep2");
            this.txtNbShotStep2.MaxValue = 100000;
            this.txtNbShotStep2.MinValue = 0;
            this.txtNbShotStep2.Name = "txtNbShotStep2";
            this.txtNbShotStep2.PromptChar = ' ';
            this.txtNbShotStep2.ReadOnly = true;
            this.txtNbShotStep2.TabStop = false;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label15.Name = "label15";
            // 
            // txtNbShotOtherStep
            // 
            this.txtNbShotOtherStep.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtNbShotOtherStep.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtNbShotOtherStep, "txtNbShotOtherStep");
            this.txtNbShotOtherStep.MaxValue = 100000;
            this.txtNbShotOtherStep.MinValue = 0;
            this.txtNbShotOtherStep.Name = "txtNbShotOtherStep";
            this.txtNbShotOtherStep.PromptChar = ' ';
            this.txtNbShotOtherStep.ReadOnly = true;
            this.txtNbShotOtherStep.TabStop = false;
            // 
            // ucLubeCategory
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelLUBEsense);
            this.Name = "ucLubeCategory";
            this.panelLUBEsense.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            this.panelClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGreaseGunType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcquisitionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucReplenishment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkedBearingFaultFreqTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGreaseType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBearingRotatingSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBearing)).EndInit();
            this.panelSignalsSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNbShotStep1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGreaseQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChurningTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGreaseNbShot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNbShotStep2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNbShotOtherStep)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelLUBEsense;
        private System.Windows.Forms.Label labelRecommendation;
        private Infragistics.Win.Misc.UltraLabel LinkedBearingFaultFreqLbl;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label labelGreaseGunOutput;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtChurningTime;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor LinkedBearingFaultFreqTxt;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbGreaseType;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label21;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNbShotOtherStep;
        private System.Windows.Forms.Button BearingInfoBtn;
        private System.Windows.Forms.Label label15;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbGreaseGunType;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNbShotStep2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNbShotStep1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboBearing;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label labelGreaseGun;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label labelGreaseType;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtGreaseNbShot;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labelCalulatedGreaseQtyUnit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtGreaseQty;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtBearingRotatingSpeed;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucReplenishment;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAcquisitionTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbAcquisitionTime;
        private System.Windows.Forms.Panel panelClient;
        private System.Windows.Forms.Panel panelSignalsSetting;
        private System.Windows.Forms.Panel panelBottom;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet;
    }
}
