using Infragistics.Win;

namespace UltraWave_Suite.Node
{
    partial class frmNodeList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager uTooTip;
        private System.Windows.Forms.Panel panel_TreeStructure;
        private Infragistics.Win.Misc.UltraButton cmdUpdate;
        private Infragistics.Win.Misc.UltraButton cmdNew;
        private Infragistics.Win.Misc.UltraButton cmdOpen;
        private Infragistics.Win.Misc.UltraButton cmdDelete;
        private System.Windows.Forms.Panel panel_DataFolder;
        private Infragistics.Win.Misc.UltraButton cmdInfo;
        private Infragistics.Win.Misc.UltraButton cmdEditSchema;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.Misc.UltraButton cmdDeleteSchema;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinListView.UltraListView uvNodeList;
        private Infragistics.Win.Misc.UltraButton cmdCreateNewDataFolder;
        private System.Windows.Forms.SplitContainer splitContainer;
        private Infragistics.Win.UltraWinListView.UltraListView uvSchemaList;
        private System.Windows.Forms.ComboBox cbDeviceType;
        private System.Windows.Forms.TextBox TxtSearch;
        private System.Windows.Forms.Panel panel_bottom;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.Misc.UltraButton cmdImport;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNodeList));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Edit the Selected Tree Structure name [Ctrl+E]", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Create a New Tree Structure [Ctrl+N]", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo8 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Open the Selected Tree Structure [Enter]", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Delete the Selected Tree Structure [Delete]", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Aditional information about the data folder", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Edit the Selected data folder name", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Delete the selected Data Folder", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Create a New Data Folder", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Convert a tree structure from LUBExpert/GARRALIA270", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn uvNodeList_SubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn uvNodeList_SubItemColumn4 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 1");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn uvNodeList_SubItemColumn5 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 2");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this.uTooTip = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.cmdUpdate = new Infragistics.Win.Misc.UltraButton();
            this.cmdNew = new Infragistics.Win.Misc.UltraButton();
            this.cmdOpen = new Infragistics.Win.Misc.UltraButton();
            this.cmdDelete = new Infragistics.Win.Misc.UltraButton();
            this.cmdInfo = new Infragistics.Win.Misc.UltraButton();
            this.cmdEditSchema = new Infragistics.Win.Misc.UltraButton();
            this.cmdDeleteSchema = new Infragistics.Win.Misc.UltraButton();
            this.cmdCreateNewDataFolder = new Infragistics.Win.Misc.UltraButton();
            this.cmdImport = new Infragistics.Win.Misc.UltraButton();
            this.panel_TreeStructure = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_DataFolder = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.uvNodeList = new Infragistics.Win.UltraWinListView.UltraListView();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.uvSchemaList = new Infragistics.Win.UltraWinListView.UltraListView();
            this.cbDeviceType = new System.Windows.Forms.ComboBox();
            this.TxtSearch = new System.Windows.Forms.TextBox();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel_TreeStructure.SuspendLayout();
            this.panel_DataFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uvNodeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uvSchemaList)).BeginInit();
            this.panel_bottom.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uTooTip
            // 
            appearance1.FontData.Name = resources.GetString("resource.Name");
            this.uTooTip.Appearance = appearance1;
            this.uTooTip.ContainingControl = this;
            appearance2.FontData.Name = resources.GetString("resource.Name1");
            this.uTooTip.ToolTipTitleAppearance = appearance2;
            // 
            // cmdUpdate
            // 
            appearance3.ImageBackground = global::UltraWave_Suite.Properties.Resources.database_edit_32x32;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.cmdUpdate.Appearance = appearance3;
            this.cmdUpdate.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdUpdate.ImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.cmdUpdate, "cmdUpdate");
            this.cmdUpdate.Name = "cmdUpdate";
            resources.ApplyResources(ultraToolTipInfo6, "ultraToolTipInfo6");
            this.uTooTip.SetUltraToolTip(this.cmdUpdate, ultraToolTipInfo6);
            this.cmdUpdate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
            // 
            // cmdNew
            // 
            appearance4.ImageBackground = global::UltraWave_Suite.Properties.Resources.database_add_32x32;
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.cmdNew.Appearance = appearance4;
            this.cmdNew.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdNew.ImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.cmdNew, "cmdNew");
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Tag = "";
            resources.ApplyResources(ultraToolTipInfo7, "ultraToolTipInfo7");
            this.uTooTip.SetUltraToolTip(this.cmdNew, ultraToolTipInfo7);
            this.cmdNew.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdOpen
            // 
            appearance5.ImageBackground = global::UltraWave_Suite.Properties.Resources.database_go_32x32;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.cmdOpen.Appearance = appearance5;
            this.cmdOpen.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdOpen.ImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.cmdOpen, "cmdOpen");
            this.cmdOpen.Name = "cmdOpen";
            resources.ApplyResources(ultraToolTipInfo8, "ultraToolTipInfo8");
            this.uTooTip.SetUltraToolTip(this.cmdOpen, ultraToolTipInfo8);
            this.cmdOpen.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdOpen.Click += new System.EventHandler(this.cmdOpen_Click);
            // 
            // cmdDelete
            // 
            appearance6.ImageBackground = global::UltraWave_Suite.Properties.Resources.database_delete_32x32;
            appearance6.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.cmdDelete.Appearance = appearance6;
            this.cmdDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdDelete.ImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.cmdDelete, "cmdDelete");
            this.cmdDelete.Name = "cmdDelete";
            resources.ApplyResources(ultraToolTipInfo9, "ultraToolTipInfo9");
            this.uTooTip.SetUltraToolTip(this.cmdDelete, ultraToolTipInfo9);
            this.cmdDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdInfo
            // 
            appearance7.ImageBackground = global::UltraWave_Suite.Properties.Resources.folder_Info_32x32;
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.cmdInfo.Appearance = appearance7;
            this.cmdInfo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdInfo.ImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.cmdInfo, "cmdInfo");
            this.cmdInfo.Name = "cmdInfo";
            resources.ApplyResources(ultraToolTipInfo3, "ultraToolTipInfo3");
            this.uTooTip.SetUltraToolTip(this.cmdInfo, ultraToolTipInfo3);
            this.cmdInfo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdInfo.Click += new System.EventHandler(this.cmdInfo_Click);
            // 
            // cmdEditSchema
            // 
            appearance8.ImageBackground = global::UltraWave_Suite.Properties.Resources.folder_edit_32x32;
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance8.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.cmdEditSchema.Appearance = appearance8;
            this.cmdEditSchema.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdEditSchema.ImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.cmdEditSchema, "cmdEditSchema");
            this.cmdEditSchema.Name = "cmdEditSchema";
            resources.ApplyResources(ultraToolTipInfo4, "ultraToolTipInfo4");
            this.uTooTip.SetUltraToolTip(this.cmdEditSchema, ultraToolTipInfo4);
            this.cmdEditSchema.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdEditSchema.Click += new System.EventHandler(this.cmdEditSchema_Click);
            // 
            // cmdDeleteSchema
            // 
            appearance9.ImageBackground = global::UltraWave_Suite.Properties.Resources.folder_delete_32x32;
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.cmdDeleteSchema.Appearance = appearance9;
            this.cmdDeleteSchema.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdDeleteSchema.ImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.cmdDeleteSchema, "cmdDeleteSchema");
            this.cmdDeleteSchema.Name = "cmdDeleteSchema";
            resources.ApplyResources(ultraToolTipInfo2, "ultraToolTipInfo2");
            this.uTooTip.SetUltraToolTip(this.cmdDeleteSchema, ultraToolTipInfo2);
            this.cmdDeleteSchema.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdDeleteSchema.Click += new System.EventHandler(this.cmdDeleteSchema_Click);
            // 
            // cmdCreateNewDataFolder
            // 
            appearance10.ImageBackground = global::UltraWave_Suite.Properties.Resources.folder_add_32x32;
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance10.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.cmdCreateNewDataFolder.Appearance = appearance10;
            this.cmdCreateNewDataFolder.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdCreateNewDataFolder.ImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.cmdCreateNewDataFolder, "cmdCreateNewDataFolder");
            this.cmdCreateNewDataFolder.Name = "cmdCreateNewDataFolder";
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
            this.uTooTip.SetUltraToolTip(this.cmdCreateNewDataFolder, ultraToolTipInfo1);
            this.cmdCreateNewDataFolder.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdCreateNewDataFolder.Click += new System.EventHandler(this.cmdCreateNewDataFolder_Click);
            // 
            // cmdImport
            // 
            appearance11.ImageBackground = global::UltraWave_Suite.Properties.Resources.database_export_32x32;
            appearance11.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            appearance11.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance11.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.cmdImport.Appearance = appearance11;
            this.cmdImport.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdImport.ImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.cmdImport, "cmdImport");
            this.cmdImport.Name = "cmdImport";
            resources.ApplyResources(ultraToolTipInfo5, "ultraToolTipInfo5");
            this.uTooTip.SetUltraToolTip(this.cmdImport, ultraToolTipInfo5);
            this.cmdImport.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdImport.Click += new System.EventHandler(this.cmdPasteTreestructure_Click);
            // 
            // panel_TreeStructure
            // 
            this.panel_TreeStructure.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_TreeStructure.Controls.Add(this.cmdImport);
            this.panel_TreeStructure.Controls.Add(this.label1);
            this.panel_TreeStructure.Controls.Add(this.cmdUpdate);
            this.panel_TreeStructure.Controls.Add(this.cmdNew);
            this.panel_TreeStructure.Controls.Add(this.cmdOpen);
            this.panel_TreeStructure.Controls.Add(this.cmdDelete);
            resources.ApplyResources(this.panel_TreeStructure, "panel_TreeStructure");
            this.panel_TreeStructure.Name = "panel_TreeStructure";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel_DataFolder
            // 
            this.panel_DataFolder.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_DataFolder.Controls.Add(this.cmdCreateNewDataFolder);
            this.panel_DataFolder.Controls.Add(this.cmdDeleteSchema);
            this.panel_DataFolder.Controls.Add(this.cmdInfo);
            this.panel_DataFolder.Controls.Add(this.cmdEditSchema);
            this.panel_DataFolder.Controls.Add(this.label5);
            resources.ApplyResources(this.panel_DataFolder, "panel_DataFolder");
            this.panel_DataFolder.Name = "panel_DataFolder";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // uvNodeList
            // 
            resources.ApplyResources(this.uvNodeList, "uvNodeList");
            this.uvNodeList.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.uvNodeList.ItemSettings.HideSelection = false;
            this.uvNodeList.ItemSettings.HotTracking = true;
            this.uvNodeList.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
            this.uvNodeList.MainColumn.Text = resources.GetString("uvNodeList.MainColumn.Text");
            this.uvNodeList.MainColumn.VisiblePositionInDetailsView = 0;
            this.uvNodeList.MainColumn.Width = 300;
            this.uvNodeList.Name = "uvNodeList";
            this.uvNodeList.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.uvNodeList.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            uvNodeList_SubItemColumn3,
            uvNodeList_SubItemColumn4,
            uvNodeList_SubItemColumn5});
            this.uvNodeList.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.uvNodeList.ViewSettingsDetails.AllowColumnSizing = false;
            this.uvNodeList.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.uvNodeList.ViewSettingsDetails.ImageSize = new System.Drawing.Size(32, 32);
            this.uvNodeList.ViewSettingsList.ImageSize = new System.Drawing.Size(32, 32);
            this.uvNodeList.ViewSettingsList.MultiColumn = false;
            this.uvNodeList.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.uvNodeList_ItemDoubleClick);
            this.uvNodeList.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.uvNodeList_ItemSelectionChanged);
            // 
            // uvNodeList_SubItemColumn3
            // 
            uvNodeList_SubItemColumn3.Key = "SubItemColumn 0";
            resources.ApplyResources(uvNodeList_SubItemColumn3, "ultraListViewSubItemColumn1");
            uvNodeList_SubItemColumn3.VisiblePositionInDetailsView = 2;
            // 
            // uvNodeList_SubItemColumn4
            // 
            resources.ApplyResources(appearance17, "appearance6");
            uvNodeList_SubItemColumn4.HeaderAppearance = appearance17;
            uvNodeList_SubItemColumn4.Key = "SubItemColumn 1";
            resources.ApplyResources(appearance18, "appearance7");
            uvNodeList_SubItemColumn4.SubItemAppearance = appearance18;
            resources.ApplyResources(uvNodeList_SubItemColumn4, "ultraListViewSubItemColumn2");
            uvNodeList_SubItemColumn4.VisiblePositionInDetailsView = 3;
            uvNodeList_SubItemColumn4.Width = 150;
            // 
            // uvNodeList_SubItemColumn5
            // 
            resources.ApplyResources(appearance19, "appearance8");
            uvNodeList_SubItemColumn5.HeaderAppearance = appearance19;
            uvNodeList_SubItemColumn5.Key = "SubItemColumn 2";
            resources.ApplyResources(appearance20, "appearance9");
            uvNodeList_SubItemColumn5.SubItemAppearance = appearance20;
            resources.ApplyResources(uvNodeList_SubItemColumn5, "ultraListViewSubItemColumn3");
            uvNodeList_SubItemColumn5.VisiblePositionInDetailsView = 1;
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.uvSchemaList);
            this.splitContainer.Panel1.Controls.Add(this.panel_DataFolder);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.uvNodeList);
            this.splitContainer.Panel2.Controls.Add(this.panel_TreeStructure);
            // 
            // uvSchemaList
            // 
            resources.ApplyResources(this.uvSchemaList, "uvSchemaList");
            this.uvSchemaList.ItemSettings.HideSelection = false;
            this.uvSchemaList.ItemSettings.HotTracking = true;
            this.uvSchemaList.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
            this.uvSchemaList.Name = "uvSchemaList";
            this.uvSchemaList.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.uvSchemaList.ViewSettingsList.MultiColumn = false;
            this.uvSchemaList.ItemSelectionChanging += new Infragistics.Win.UltraWinListView.ItemSelectionChangingEventHandler(this.uvSchemaList_ItemSelectionChanging);
            this.uvSchemaList.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.uvSchemaList_ItemSelectionChanged);
            // 
            // cbDeviceType
            // 
            this.cbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviceType.FormattingEnabled = true;
            this.cbDeviceType.Items.AddRange(new object[] {
            resources.GetString("cbDeviceType.Items"),
            resources.GetString("cbDeviceType.Items1"),
            resources.GetString("cbDeviceType.Items2")});
            resources.ApplyResources(this.cbDeviceType, "cbDeviceType");
            this.cbDeviceType.Name = "cbDeviceType";
            this.cbDeviceType.SelectedIndexChanged += new System.EventHandler(this.cbDeviceType_SelectedIndexChanged);
            // 
            // TxtSearch
            // 
            resources.ApplyResources(this.TxtSearch, "TxtSearch");
            this.TxtSearch.Name = "TxtSearch";
            this.TxtSearch.TextChanged += new System.EventHandler(this.TxtSearch_TextChanged);
            // 
            // panel_bottom
            // 
            this.panel_bottom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_bottom.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panel_bottom, "panel_bottom");
            this.panel_bottom.Name = "panel_bottom";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbDeviceType);
            this.groupBox1.Controls.Add(this.TxtSearch);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // frmNodeList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.panel_bottom);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNodeList";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNodeList_FormClosing);
            this.Load += new System.EventHandler(this.frmNodeList_Load);
            this.Shown += new System.EventHandler(this.frmNodeList_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNodeList_KeyDown);
            this.panel_TreeStructure.ResumeLayout(false);
            this.panel_TreeStructure.PerformLayout();
            this.panel_DataFolder.ResumeLayout(false);
            this.panel_DataFolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uvNodeList)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uvSchemaList)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
