namespace UltraWave_Suite.Bearing
{
	partial class frmBearingFaultFreq
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBearingFaultFreq));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Bearing", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnBearingID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BearingID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnManufacturer = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Manufacturer", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnReference = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Reference", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnDisplayOuterDiameter = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DisplayOuterDiameter", 2);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnDisplayInnerDiameter = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DisplayInnerDiameter", 3, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnDisplayWidth = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DisplayWidth", 4);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnDescription = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description", 5);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnBPFI = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BPFI", 6);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnBPFO = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BPFO", 7);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnBSF = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BSF", 8);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnZ = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Z", 9);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnID1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID1", 10);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnStatus = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status", 11);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnDisplayName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DisplayName", 12);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnBearingType = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BearingType", 13);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnSortOrder = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SortOrder", 14);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnFTF = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FTF", 15);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnOuterDiameter = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OuterDiameter", 16);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnInnerDiameter = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InnerDiameter", 17);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnWidth = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Width", 18);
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
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("BearingID");
			Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand1 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("Lubrication");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Reference");
			Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand2 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("FaultFrequency");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("BearingID");
			this.toolStripAction = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDel = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonPaste = new System.Windows.Forms.ToolStripButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ultraFormattedLinkLabel = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.CurrentManufacturerLbl = new System.Windows.Forms.Label();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.selectBtn = new System.Windows.Forms.Button();
			this.ultraGridBearing = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.toolStripButtonLocate = new System.Windows.Forms.ToolStripButton();
			this.toolStripAction.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridBearing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStripAction
			// 
			this.toolStripAction.BackColor = System.Drawing.SystemColors.Control;
			this.toolStripAction.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStripAction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripButtonAdd,
				this.toolStripButtonEdit,
				this.toolStripButtonDel,
				this.toolStripSeparator1,
				this.toolStripButtonOpen,
				this.toolStripButtonPaste,
				this.toolStripButtonLocate});
			resources.ApplyResources(this.toolStripAction, "toolStripAction");
			this.toolStripAction.Name = "toolStripAction";
			// 
			// toolStripButtonAdd
			// 
			this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAdd.Image = global::UltraWave_Suite.Properties.Resources.Add_32x32;
			resources.ApplyResources(this.toolStripButtonAdd, "toolStripButtonAdd");
			this.toolStripButtonAdd.Name = "toolStripButtonAdd";
			this.toolStripButtonAdd.Click += new System.EventHandler(this.btn_addBearing_Click);
			// 
			// toolStripButtonEdit
			// 
			this.toolStripButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonEdit.Image = global::UltraWave_Suite.Properties.Resources.Edit_doc_32x32;
			resources.ApplyResources(this.toolStripButtonEdit, "toolStripButtonEdit");
			this.toolStripButtonEdit.Name = "toolStripButtonEdit";
			this.toolStripButtonEdit.Click += new System.EventHandler(this.btn_editBearing_Click);
			// 
			// toolStripButtonDel
			// 
			this.toolStripButtonDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDel.Image = global::UltraWave_Suite.Properties.Resources.delete_2_32;
			resources.ApplyResources(this.toolStripButtonDel, "toolStripButtonDel");
			this.toolStripButtonDel.Name = "toolStripButtonDel";
			this.toolStripButtonDel.Click += new System.EventHandler(this.btn_deleteBearing_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// toolStripButtonOpen
			// 
			this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonOpen.Image = global::UltraWave_Suite.Properties.Resources.download_doc_32x32;
			resources.ApplyResources(this.toolStripButtonOpen, "toolStripButtonOpen");
			this.toolStripButtonOpen.Name = "toolStripButtonOpen";
			// 
			// toolStripButtonPaste
			// 
			this.toolStripButtonPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonPaste.Image = global::UltraWave_Suite.Properties.Resources.clipboard_32x32;
			resources.ApplyResources(this.toolStripButtonPaste, "toolStripButtonPaste");
			this.toolStripButtonPaste.Name = "toolStripButtonPaste";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.ultraFormattedLinkLabel);
			this.panel1.Controls.Add(this.CurrentManufacturerLbl);
			this.panel1.Controls.Add(this.CancelBtn);
			this.panel1.Controls.Add(this.selectBtn);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// ultraFormattedLinkLabel
			// 
			resources.ApplyResources(this.ultraFormattedLinkLabel, "ultraFormattedLinkLabel");
			this.ultraFormattedLinkLabel.Name = "ultraFormattedLinkLabel";
			this.ultraFormattedLinkLabel.TabStop = true;
			// 
			// CurrentManufacturerLbl
			// 
			resources.ApplyResources(this.CurrentManufacturerLbl, "CurrentManufacturerLbl");
			this.CurrentManufacturerLbl.ForeColor = System.Drawing.Color.DodgerBlue;
			this.CurrentManufacturerLbl.Name = "CurrentManufacturerLbl";
			// 
			// CancelBtn
			// 
			resources.ApplyResources(this.CancelBtn, "CancelBtn");
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.UseVisualStyleBackColor = true;
			// 
			// selectBtn
			// 
			resources.ApplyResources(this.selectBtn, "selectBtn");
			this.selectBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.selectBtn.Name = "selectBtn";
			this.selectBtn.UseVisualStyleBackColor = true;
			// 
			// ultraGridBearing
			// 
			this.ultraGridBearing.DataSource = this.ultraDataSource2;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGridBearing.DisplayLayout.Appearance = appearance1;
			ultraGridColumnBearingID.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumnBearingID.Header.VisiblePosition = 0;
			ultraGridColumnBearingID.Hidden = true;
			ultraGridColumnManufacturer.Header.VisiblePosition = 1;
			ultraGridColumnReference.Header.VisiblePosition = 2;
			resources.ApplyResources(ultraGridColumnDisplayOuterDiameter.Header, "ultraGridColumn29.Header");
			ultraGridColumnDisplayOuterDiameter.Header.VisiblePosition = 3;
			ultraGridColumnDisplayOuterDiameter.ForceApplyResources = "Header";
			resources.ApplyResources(ultraGridColumnDisplayInnerDiameter.Header, "ultraGridColumn30.Header");
			ultraGridColumnDisplayInnerDiameter.Header.VisiblePosition = 4;
			ultraGridColumnDisplayInnerDiameter.ForceApplyResources = "Header";
			resources.ApplyResources(ultraGridColumnDisplayWidth.Header, "ultraGridColumn31.Header");
			ultraGridColumnDisplayWidth.Header.VisiblePosition = 5;
			ultraGridColumnDisplayWidth.ForceApplyResources = "Header";
			ultraGridColumnDescription.Header.VisiblePosition = 6;
			resources.ApplyResources(ultraGridColumnBPFI.Header, "ultraGridColumn33.Header");
			ultraGridColumnBPFI.Header.VisiblePosition = 7;
			ultraGridColumnBPFI.ForceApplyResources = "Header";
			resources.ApplyResources(ultraGridColumnBPFO.Header, "ultraGridColumn34.Header");
			ultraGridColumnBPFO.Header.VisiblePosition = 8;
			ultraGridColumnBPFO.ForceApplyResources = "Header";
			resources.ApplyResources(ultraGridColumnBSF.Header, "ultraGridColumn35.Header");
			ultraGridColumnBSF.Header.VisiblePosition = 9;
			ultraGridColumnBSF.ForceApplyResources = "Header";
			ultraGridColumnZ.Header.VisiblePosition = 11;
			ultraGridColumnZ.Hidden = true;
			ultraGridColumnID1.Header.VisiblePosition = 12;
			ultraGridColumnID1.Hidden = true;
			ultraGridColumnStatus.Header.VisiblePosition = 13;
			ultraGridColumnStatus.Hidden = true;
			ultraGridColumnDisplayName.Header.VisiblePosition = 14;
			ultraGridColumnDisplayName.Hidden = true;
			ultraGridColumnBearingType.Header.VisiblePosition = 15;
			ultraGridColumnBearingType.Hidden = true;
			ultraGridColumnSortOrder.Header.VisiblePosition = 16;
			ultraGridColumnSortOrder.Hidden = true;
			resources.ApplyResources(ultraGridColumnFTF.Header, "ultraGridColumn21.Header");
			ultraGridColumnFTF.Header.VisiblePosition = 10;
			ultraGridColumnFTF.ForceApplyResources = "Header";
			ultraGridColumnOuterDiameter.Header.VisiblePosition = 17;
			ultraGridColumnOuterDiameter.Hidden = true;
			ultraGridColumnInnerDiameter.Header.VisiblePosition = 18;
			ultraGridColumnInnerDiameter.Hidden = true;
			ultraGridColumnWidth.Header.VisiblePosition = 19;
			ultraGridColumnWidth.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
				ultraGridColumnBearingID,
				ultraGridColumnManufacturer,
				ultraGridColumnReference,
				ultraGridColumnDisplayOuterDiameter,
				ultraGridColumnDisplayInnerDiameter,
				ultraGridColumnDisplayWidth,
				ultraGridColumnDescription,
				ultraGridColumnBPFI,
				ultraGridColumnBPFO,
				ultraGridColumnBSF,
				ultraGridColumnZ,
				ultraGridColumnID1,
				ultraGridColumnStatus,
				ultraGridColumnDisplayName,
				ultraGridColumnBearingType,
				ultraGridColumnSortOrder,
				ultraGridColumnFTF,
				ultraGridColumnOuterDiameter,
				ultraGridColumnInnerDiameter,
				ultraGridColumnWidth});
			this.ultraGridBearing.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ultraGridBearing.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGridBearing.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridBearing.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.True;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGridBearing.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridBearing.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.ultraGridBearing.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridBearing.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.ultraGridBearing.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGridBearing.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGridBearing.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGridBearing.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.ultraGridBearing.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGridBearing.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridBearing.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridBearing.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGridBearing.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGridBearing.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGridBearing.DisplayLayout.Override.CellAppearance = appearance8;
			this.ultraGridBearing.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ultraGridBearing.DisplayLayout.Override.CellPadding = 0;
			this.ultraGridBearing.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGridBearing.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			resources.ApplyResources(appearance10, "appearance10");
			this.ultraGridBearing.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.ultraGridBearing.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGridBearing.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.ultraGridBearing.DisplayLayout.Override.RowAppearance = appearance11;
			this.ultraGridBearing.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridBearing.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGridBearing.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGridBearing.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGridBearing.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.ultraGridBearing.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGridBearing.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGridBearing.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.ultraGridBearing.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGridBearing.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			resources.ApplyResources(this.ultraGridBearing, "ultraGridBearing");
			this.ultraGridBearing.Name = "ultraGridBearing";
			this.ultraGridBearing.InitializeGroupByRow += new Infragistics.Win.UltraWinGrid.InitializeGroupByRowEventHandler(this.ultraGridBearing_InitializeGroupByRow);
			this.ultraGridBearing.AfterRowActivate += new System.EventHandler(this.ultraGridBearing_AfterRowActivate);
			this.ultraGridBearing.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(this.ultraGridBearing_AfterRowFilterChanged);
			this.ultraGridBearing.DoubleClick += new System.EventHandler(this.ultraGridBearing_DoubleClick);
			// 
			// ultraDataSource2
			// 
			this.ultraDataSource2.Band.Columns.AddRange(new object[] {
				ultraDataColumn1});
			this.ultraDataSource2.Band.Key = "Bearing";
			// 
			// ultraDataSource1
			// 
			ultraDataBand1.Columns.AddRange(new object[] {
				ultraDataColumn2});
			this.ultraDataSource1.Band.ChildBands.AddRange(new object[] {
				ultraDataBand1,
				ultraDataBand2});
			this.ultraDataSource1.Band.Columns.AddRange(new object[] {
				ultraDataColumn3});
			this.ultraDataSource1.Band.Key = "Bearing";
			// 
			// toolStripButtonLocate
			// 
			this.toolStripButtonLocate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonLocate.Image = global::UltraWave_Suite.Properties.Resources.restore_f2;
			resources.ApplyResources(this.toolStripButtonLocate, "toolStripButtonLocate");
			this.toolStripButtonLocate.Name = "toolStripButtonLocate";
			this.toolStripButtonLocate.Click += new System.EventHandler(this.toolStripButtonLocate_Click);
			// 
			// frmBearingFaultFreq
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraGridBearing);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolStripAction);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBearingFaultFreq";
			this.Load += new System.EventHandler(this.frmBearingF_Load);
			this.Shown += new System.EventHandler(this.frmBearingFaultFreq_Shown);
			this.toolStripAction.ResumeLayout(false);
			this.toolStripAction.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridBearing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip toolStripAction;
		private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
		private System.Windows.Forms.ToolStripButton toolStripButtonEdit;
		private System.Windows.Forms.ToolStripButton toolStripButtonDel;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
		private System.Windows.Forms.ToolStripButton toolStripButtonPaste;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Button selectBtn;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridBearing;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
		private System.Windows.Forms.Label CurrentManufacturerLbl;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel;
		private System.Windows.Forms.ToolStripButton toolStripButtonLocate;
	}
}
