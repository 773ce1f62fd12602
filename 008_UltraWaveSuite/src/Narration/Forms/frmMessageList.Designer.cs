namespace UltraWave_Suite.Narration.Forms
{
    using global::UltraWave_Suite.Narration;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinToolTip;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;
    using UltraWave_Suite.Base_Classes;
    using UltraWave_Suite.Database;
    using UltraWave_Suite.Properties;

    public partial class frmMessageList : Form
    {
        private IContainer components;
        private SplitContainer splitContainer;
        private UltraListView uvFolderList;
        private Panel panel_DataFolder;
        private UltraButton cmdAddNewFolder;
        private UltraButton cmdDeleteFolder;
        private UltraListView uvMessageList;
        private Panel panel_TreeStructure;
        private UltraButton cmdEditMessage;
        private UltraButton cmdDeleteMessage;
        private UltraButton cmdAddNewMessage;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem addFolderToolStripMenuItem;
        private ToolStripMenuItem deleteFolderToolStripMenuItem;
        private ToolStripMenuItem editFolderNameToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem addMessageToolStripMenuItem;
        private ToolStripMenuItem deleteMessageToolStripMenuItem;
        private ToolStripMenuItem editMessageToolStripMenuItem;
        private Panel panel1;
        private UltraButton cmdCopyFolders;
        private UltraButton cmdPasteFolders;
        private UltraButton btnEditFolderName;
        private UltraToolTipManager ultraToolTipManager1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the components and layout of the message list form, including controls for managing folders and
        /// messages.
        /// </summary>
        /// <remarks>Call this method only from the constructor to configure the form's user interface and
        /// behavior. This method sets up controls for creating, copying, editing, and deleting folders and messages,
        /// along with context menus and tooltips for user guidance.</remarks>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMessageList));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            UltraToolTipInfo ultraToolTipInfo1 = new UltraToolTipInfo("Copy selected folders (include messages) to paste it in another data folder", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraToolTipInfo ultraToolTipInfo2 = new UltraToolTipInfo("Paste folders (include messages) from another data folder", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new UltraListViewSubItemColumn("SubItemColumn 0");
            UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new UltraListViewSubItemColumn("SubItemColumn 1");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new UltraListViewSubItemColumn("SubItemColumn 2");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.splitContainer = new SplitContainer();
            this.uvFolderList = new UltraListView();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.addFolderToolStripMenuItem = new ToolStripMenuItem();
            this.deleteFolderToolStripMenuItem = new ToolStripMenuItem();
            this.editFolderNameToolStripMenuItem = new ToolStripMenuItem();
            this.panel1 = new Panel();
            this.cmdCopyFolders = new UltraButton();
            this.cmdPasteFolders = new UltraButton();
            this.panel_DataFolder = new Panel();
            this.btnEditFolderName = new UltraButton();
            this.cmdAddNewFolder = new UltraButton();
            this.cmdDeleteFolder = new UltraButton();
            this.uvMessageList = new UltraListView();
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.addMessageToolStripMenuItem = new ToolStripMenuItem();
            this.deleteMessageToolStripMenuItem = new ToolStripMenuItem();
            this.editMessageToolStripMenuItem = new ToolStripMenuItem();
            this.panel_TreeStructure = new Panel();
            this.cmdEditMessage = new UltraButton();
            this.cmdDeleteMessage = new UltraButton();
            this.cmdAddNewMessage = new UltraButton();
            this.ultraToolTipManager1 = new UltraToolTipManager(this.components);
            ((ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((ISupportInitialize)(this.uvFolderList)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_DataFolder.SuspendLayout();
            ((ISupportInitialize)(this.uvMessageList)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.panel_TreeStructure.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.uvFolderList);
            this.splitContainer.Panel1.Controls.Add(this.panel1);
            this.splitContainer.Panel1.Controls.Add(this.panel_DataFolder);
            this.splitContainer.TabStop = false;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.uvMessageList);
            this.splitContainer.Panel2.Controls.Add(this.panel_TreeStructure);
            // 
            // uvFolderList
            // 
            this.uvFolderList.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.uvFolderList, "uvFolderList");
            this.uvFolderList.ItemSettings.HideSelection = false;
            this.uvFolderList.ItemSettings.HotTracking = true;
            this.uvFolderList.ItemSettings.SelectionType = SelectionType.Single;
            this.uvFolderList.MainColumn.DataType = typeof(string);
            this.uvFolderList.Name = "uvFolderList";
            this.uvFolderList.View = UltraListViewStyle.Details;
            this.uvFolderList.ViewSettingsList.CheckBoxStyle = CheckBoxStyle.CheckBox;
            this.uvFolderList.ViewSettingsList.MultiColumn = false;
            this.uvFolderList.ItemCheckStateChanging += this.uvFolderList_ItemCheckStateChanging;
            this.uvFolderList.ItemCheckStateChanged += this.uvFolderList_ItemCheckStateChanged;
            this.uvFolderList.ItemSelectionChanged += this.uvFolderList_ItemSelectionChanged;
            this.uvFolderList.KeyDown += this.uvFolderList_KeyDown;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.addFolderToolStripMenuItem,
            this.deleteFolderToolStripMenuItem,
            this.editFolderNameToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += this.contextMenuStrip1_Opening;
            // 
            // addFolderToolStripMenuItem
            // 
            this.addFolderToolStripMenuItem.Name = "addFolderToolStripMenuItem";
            resources.ApplyResources(this.addFolderToolStripMenuItem, "addFolderToolStripMenuItem");
            this.addFolderToolStripMenuItem.Click += this.addFolderToolStripMenuItem_Click;
            // 
            // deleteFolderToolStripMenuItem
            // 
            this.deleteFolderToolStripMenuItem.Name = "deleteFolderToolStripMenuItem";
            resources.ApplyResources(this.deleteFolderToolStripMenuItem, "deleteFolderToolStripMenuItem");
            this.deleteFolderToolStripMenuItem.Click += this.deleteFolderToolStripMenuItem_Click;
            // 
            // editFolderNameToolStripMenuItem
            // 
            this.editFolderNameToolStripMenuItem.Name = "editFolderNameToolStripMenuItem";
            resources.ApplyResources(this.editFolderNameToolStripMenuItem, "editFolderNameToolStripMenuItem");
            this.editFolderNameToolStripMenuItem.Click += this.editFolderNameToolStripMenuItem_Click;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdCopyFolders);
            this.panel1.Controls.Add(this.cmdPasteFolders);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cmdCopyFolders
            // 
            resources.ApplyResources(this.cmdCopyFolders, "cmdCopyFolders");
            appearance1.Image = Resources.copy_32;
            this.cmdCopyFolders.Appearance = appearance1;
            this.cmdCopyFolders.ImageSize = new Size(24, 24);
            this.cmdCopyFolders.Name = "cmdCopyFolders";
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
            this.ultraToolTipManager1.SetUltraToolTip(this.cmdCopyFolders, ultraToolTipInfo1);
            this.cmdCopyFolders.Click += this.cmdCopyFolders_Click;
            // 
            // cmdPasteFolders
            // 
            resources.ApplyResources(this.cmdPasteFolders, "cmdPasteFolders");
            appearance2.Image = Resources.paste;
            this.cmdPasteFolders.Appearance = appearance2;
            this.cmdPasteFolders.ImageSize = new Size(24, 24);
            this.cmdPasteFolders.Name = "cmdPasteFolders";
            resources.ApplyResources(ultraToolTipInfo2, "ultraToolTipInfo2");
            this.ultraToolTipManager1.SetUltraToolTip(this.cmdPasteFolders, ultraToolTipInfo2);
            this.cmdPasteFolders.Click += this.cmdPasteFolders_Click;
            // 
            // panel_DataFolder
            // 
            this.panel_DataFolder.BackColor = Color.WhiteSmoke;
            this.panel_DataFolder.Controls.Add(this.btnEditFolderName);
            this.panel_DataFolder.Controls.Add(this.cmdAddNewFolder);
            this.panel_DataFolder.Controls.Add(this.cmdDeleteFolder);
            resources.ApplyResources(this.panel_DataFolder, "panel_DataFolder");
            this.panel_DataFolder.Name = "panel_DataFolder";
            // 
            // btnEditFolderName
            // 
            appearance3.Image = Resources.addedit;
            appearance3.ImageVAlign = VAlign.Middle;
            this.btnEditFolderName.Appearance = appearance3;
            this.btnEditFolderName.ButtonStyle = UIElementButtonStyle.Button;
            resources.ApplyResources(this.btnEditFolderName, "btnEditFolderName");
            this.btnEditFolderName.ImageSize = new Size(24, 24);
            this.btnEditFolderName.Name = "btnEditFolderName";
            this.btnEditFolderName.Click += this.editFolderNameToolStripMenuItem_Click;
            // 
            // cmdAddNewFolder
            // 
            appearance4.Image = Resources.Add_32x32;
            appearance4.ImageVAlign = VAlign.Middle;
            this.cmdAddNewFolder.Appearance = appearance4;
            this.cmdAddNewFolder.ButtonStyle = UIElementButtonStyle.Button;
            resources.ApplyResources(this.cmdAddNewFolder, "cmdAddNewFolder");
            this.cmdAddNewFolder.ImageSize = new Size(24, 24);
            this.cmdAddNewFolder.Name = "cmdAddNewFolder";
            this.cmdAddNewFolder.Click += this.cmdAddNewFolder_Click;
            // 
            // cmdDeleteFolder
            // 
            appearance5.Image = Resources.Delete_32x32;
            appearance5.ImageVAlign = VAlign.Middle;
            this.cmdDeleteFolder.Appearance = appearance5;
            resources.ApplyResources(this.cmdDeleteFolder, "cmdDeleteFolder");
            this.cmdDeleteFolder.ImageSize = new Size(24, 24);
            this.cmdDeleteFolder.Name = "cmdDeleteFolder";
            this.cmdDeleteFolder.Click += this.cmdDeleteFolder_Click;
            // 
            // uvMessageList
            // 
            this.uvMessageList.ContextMenuStrip = this.contextMenuStrip2;
            resources.ApplyResources(this.uvMessageList, "uvMessageList");
            this.uvMessageList.ItemSettings.HideSelection = false;
            this.uvMessageList.ItemSettings.HotTracking = true;
            this.uvMessageList.ItemSettings.SelectionType = SelectionType.Single;
            this.uvMessageList.MainColumn.DataType = typeof(string);
            this.uvMessageList.MainColumn.Text = resources.GetString("uvMessageList.MainColumn.Text");
            this.uvMessageList.MainColumn.VisiblePositionInDetailsView = 0;
            this.uvMessageList.MainColumn.Width = 300;
            this.uvMessageList.Name = "uvMessageList";
            this.uvMessageList.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2013;
            ultraListViewSubItemColumn1.Key = "SubItemColumn 0";
            resources.ApplyResources(ultraListViewSubItemColumn1, "ultraListViewSubItemColumn1");
            ultraListViewSubItemColumn1.VisiblePositionInDetailsView = 2;
            resources.ApplyResources(appearance6, "appearance6");
            ultraListViewSubItemColumn2.HeaderAppearance = appearance6;
            ultraListViewSubItemColumn2.Key = "SubItemColumn 1";
            resources.ApplyResources(appearance7, "appearance7");
            ultraListViewSubItemColumn2.SubItemAppearance = appearance7;
            resources.ApplyResources(ultraListViewSubItemColumn2, "ultraListViewSubItemColumn2");
            ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 3;
            ultraListViewSubItemColumn2.Width = 150;
            resources.ApplyResources(appearance8, "appearance8");
            ultraListViewSubItemColumn3.HeaderAppearance = appearance8;
            ultraListViewSubItemColumn3.Key = "SubItemColumn 2";
            resources.ApplyResources(appearance9, "appearance9");
            ultraListViewSubItemColumn3.SubItemAppearance = appearance9;
            resources.ApplyResources(ultraListViewSubItemColumn3, "ultraListViewSubItemColumn3");
            ultraListViewSubItemColumn3.VisiblePositionInDetailsView = 1;
            this.uvMessageList.View = UltraListViewStyle.Details;
            this.uvMessageList.ViewSettingsDetails.AllowColumnSizing = false;
            this.uvMessageList.ViewSettingsDetails.AutoFitColumns = AutoFitColumns.ResizeAllColumns;
            this.uvMessageList.ViewSettingsDetails.ImageSize = new Size(32, 32);
            this.uvMessageList.ViewSettingsList.ImageSize = new Size(32, 32);
            this.uvMessageList.ViewSettingsList.MultiColumn = false;
            this.uvMessageList.ItemDoubleClick += this.uvMessageList_ItemDoubleClick;
            this.uvMessageList.ItemSelectionChanged += this.uvMessageList_ItemSelectionChanged;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] {
            this.addMessageToolStripMenuItem,
            this.deleteMessageToolStripMenuItem,
            this.editMessageToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            this.contextMenuStrip2.Opening += this.contextMenuStrip2_Opening;
            // 
            // addMessageToolStripMenuItem
            // 
            this.addMessageToolStripMenuItem.Name = "addMessageToolStripMenuItem";
            resources.ApplyResources(this.addMessageToolStripMenuItem, "addMessageToolStripMenuItem");
            this.addMessageToolStripMenuItem.Click += this.addMessageToolStripMenuItem_Click;
            // 
            // deleteMessageToolStripMenuItem
            // 
            this.deleteMessageToolStripMenuItem.Name = "deleteMessageToolStripMenuItem";
            resources.ApplyResources(this.deleteMessageToolStripMenuItem, "deleteMessageToolStripMenuItem");
            this.deleteMessageToolStripMenuItem.Click += this.deleteMessageToolStripMenuItem_Click;
            // 
            // editMessageToolStripMenuItem
            // 
            this.editMessageToolStripMenuItem.Name = "editMessageToolStripMenuItem";
            resources.ApplyResources(this.editMessageToolStripMenuItem, "editMessageToolStripMenuItem");
            this.editMessageToolStripMenuItem.Click += this.editMessageToolStripMenuItem_Click;
            // 
            // panel_TreeStructure
            // 
            this.panel_TreeStructure.BackColor = Color.WhiteSmoke;
            this.panel_TreeStructure.Controls.Add(this.cmdEditMessage);
            this.panel_TreeStructure.Controls.Add(this.cmdDeleteMessage);
            this.panel_TreeStructure.Controls.Add(this.cmdAddNewMessage);
            resources.ApplyResources(this.panel_TreeStructure, "panel_TreeStructure");
            this.panel_TreeStructure.Name = "panel_TreeStructure";
            // 
            // cmdEditMessage
            // 
            appearance10.Image = Resources.addedit;
            appearance10.ImageVAlign = VAlign.Middle;
            this.cmdEditMessage.Appearance = appearance10;
            this.cmdEditMessage.ButtonStyle = UIElementButtonStyle.Button;
            resources.ApplyResources(this.cmdEditMessage, "cmdEditMessage");
            this.cmdEditMessage.ImageSize = new Size(24, 24);
            this.cmdEditMessage.Name = "cmdEditMessage";
            this.cmdEditMessage.Click += this.cmdEditMessage_Click;
            // 
            // cmdDeleteMessage
            // 
            appearance11.Image = Resources.Delete_32x32;
            appearance11.ImageVAlign = VAlign.Middle;
            this.cmdDeleteMessage.Appearance = appearance11;
            this.cmdDeleteMessage.ButtonStyle = UIElementButtonStyle.Button;
            resources.ApplyResources(this.cmdDeleteMessage, "cmdDeleteMessage");
            this.cmdDeleteMessage.ImageSize = new Size(24, 24);
            this.cmdDeleteMessage.Name = "cmdDeleteMessage";
            this.cmdDeleteMessage.Tag = "";
            this.cmdDeleteMessage.Click += this.cmdDeleteMessage_Click;
            // 
            // cmdAddNewMessage
            // 
            appearance12.Image = Resources.Add_32x32;
            appearance12.ImageVAlign = VAlign.Middle;
            this.cmdAddNewMessage.Appearance = appearance12;
            this.cmdAddNewMessage.ButtonStyle = UIElementButtonStyle.Button;
            resources.ApplyResources(this.cmdAddNewMessage, "cmdAddNewMessage");
            this.cmdAddNewMessage.ImageSize = new Size(24, 24);
            this.cmdAddNewMessage.Name = "cmdAddNewMessage";
            this.cmdAddNewMessage.Click += this.cmdAddNewMessage_Click;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // frmMessageList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.KeyPreview = true;
            this.Name = "frmMessageList";
            this.Load += new System.EventHandler(this.frmMessage_Load);
            this.KeyDown += this.frmMessageList_KeyDown;
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.uvFolderList)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_DataFolder.ResumeLayout(false);
            ((ISupportInitialize)(this.uvMessageList)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel_TreeStructure.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
