 using UltraWave_Suite.Base_Classes;
namespace UltraWave_Suite.Node
{
    partial class frmToDoList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinListView.UltraListView ulvCategoryAlarms;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPeriods;
        private System.Windows.Forms.ContextMenuStrip cntAddSurvey;
        private System.Windows.Forms.ToolStripMenuItem garraLia270ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem garraLia170ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newSurveyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem newSurveyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private Infragistics.Win.Misc.UltraLabel lblMsg;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmToDoList));
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("kLastDate");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("kNextDate");
            this.ulvCategoryAlarms = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cmbPeriods = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cntAddSurvey = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.garraLia270ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newSurveyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.garraLia170ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newSurveyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.lblMsg = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ulvCategoryAlarms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPeriods)).BeginInit();
            this.cntAddSurvey.SuspendLayout();
            this.SuspendLayout();
            // 
            // ulvCategoryAlarms
            // 
            resources.ApplyResources(this.ulvCategoryAlarms, "ulvCategoryAlarms");
            this.ulvCategoryAlarms.ItemSettings.SubItemsVisibleInToolTipByDefault = true;
            this.ulvCategoryAlarms.MainColumn.Key = "kPath";
            this.ulvCategoryAlarms.MainColumn.Text = resources.GetString("ulvCategoryAlarms.MainColumn.Text");
            this.ulvCategoryAlarms.MainColumn.Width = 380;
            this.ulvCategoryAlarms.Name = "ulvCategoryAlarms";
            ultraListViewSubItemColumn1.Key = "kLastDate";
            resources.ApplyResources(ultraListViewSubItemColumn1, "ultraListViewSubItemColumn1");
            ultraListViewSubItemColumn1.Width = 110;
            ultraListViewSubItemColumn2.Key = "kNextDate";
            resources.ApplyResources(ultraListViewSubItemColumn2, "ultraListViewSubItemColumn2");
            ultraListViewSubItemColumn2.Width = 110;
            this.ulvCategoryAlarms.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2});
            this.ulvCategoryAlarms.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ulvCategoryAlarms.ViewSettingsDetails.ColumnHeaderImageSize = new System.Drawing.Size(0, 0);
            this.ulvCategoryAlarms.ViewSettingsDetails.ColumnHeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            this.ulvCategoryAlarms.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
            this.ulvCategoryAlarms.ViewSettingsIcons.ImageSize = new System.Drawing.Size(0, 0);
            this.ulvCategoryAlarms.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ulvCategoryAlarms_MouseClick);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lblMsg);
            this.ultraGroupBox1.Controls.Add(this.cmbPeriods);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // cmbPeriods
            // 
            this.cmbPeriods.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.cmbPeriods.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbPeriods, "cmbPeriods");
            this.cmbPeriods.Name = "cmbPeriods";
            this.cmbPeriods.ValueChanged += new System.EventHandler(this.cmbPeriods_ValueChanged);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // cntAddSurvey
            // 
            this.cntAddSurvey.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.garraLia270ToolStripMenuItem,
            this.garraLia170ToolStripMenuItem});
            this.cntAddSurvey.Name = "cntAddSurvey";
            resources.ApplyResources(this.cntAddSurvey, "cntAddSurvey");
            // 
            // garraLia270ToolStripMenuItem
            // 
            this.garraLia270ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newSurveyToolStripMenuItem,
            this.toolStripMenuItem1});
            this.garraLia270ToolStripMenuItem.Name = "garraLia270ToolStripMenuItem";
            resources.ApplyResources(this.garraLia270ToolStripMenuItem, "garraLia270ToolStripMenuItem");
            // 
            // newSurveyToolStripMenuItem
            // 
            this.newSurveyToolStripMenuItem.Name = "newSurveyToolStripMenuItem";
            resources.ApplyResources(this.newSurveyToolStripMenuItem, "newSurveyToolStripMenuItem");
            this.newSurveyToolStripMenuItem.Click += new System.EventHandler(this.newSurveyToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // garraLia170ToolStripMenuItem
            // 
            this.garraLia170ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newSurveyToolStripMenuItem1,
            this.toolStripMenuItem2});
            this.garraLia170ToolStripMenuItem.Name = "garraLia170ToolStripMenuItem";
            resources.ApplyResources(this.garraLia170ToolStripMenuItem, "garraLia170ToolStripMenuItem");
            // 
            // newSurveyToolStripMenuItem1
            // 
            this.newSurveyToolStripMenuItem1.Name = "newSurveyToolStripMenuItem1";
            resources.ApplyResources(this.newSurveyToolStripMenuItem1, "newSurveyToolStripMenuItem1");
            this.newSurveyToolStripMenuItem1.Click += new System.EventHandler(this.newSurveyToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // lblMsg
            // 
            resources.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.Name = "lblMsg";
            // 
            // frmToDoList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ulvCategoryAlarms);
            this.Controls.Add(this.ultraGroupBox1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmToDoList";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmToDoList_FormClosing);
            this.Load += new System.EventHandler(this.frmToDoList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmToDoList_KeyDown);
            this.Resize += new System.EventHandler(this.frmToDoList_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ulvCategoryAlarms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPeriods)).EndInit();
            this.cntAddSurvey.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
