using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;

namespace UltraWave_Suite.Node
{
    partial class frmDatabase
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDatabase));
            Appearance appearance1 = new Appearance();
            UltraGridBand ultraGridBand1 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn1 = new UltraGridColumn("SchemaCode");
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn("SchemaText");
            UltraGridColumn ultraGridColumn3 = new UltraGridColumn("SchemaIcon", 0);
            UltraGridColumn ultraGridColumn4 = new UltraGridColumn("SchemaDatabaseVersion", 1);
            Appearance appearance2 = new Appearance();
            Appearance appearance3 = new Appearance();
            Appearance appearance4 = new Appearance();
            Appearance appearance5 = new Appearance();
            Appearance appearance6 = new Appearance();
            Appearance appearance7 = new Appearance();
            Appearance appearance8 = new Appearance();
            Appearance appearance9 = new Appearance();
            Appearance appearance10 = new Appearance();
            Appearance appearance11 = new Appearance();
            Appearance appearance12 = new Appearance();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.SelectDeviceGrp = new System.Windows.Forms.GroupBox();
            this.GARRALIA340Btn = new System.Windows.Forms.RadioButton();
            this.GARRALIA2XXBtn = new System.Windows.Forms.RadioButton();
            this.ucSchema = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.DataFolderLabel = new Infragistics.Win.Misc.UltraLabel();
            this.picIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.DatabaseIconLabel = new Infragistics.Win.Misc.UltraLabel();
            this.txtDatabaseName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.DatabaseNameLabel = new Infragistics.Win.Misc.UltraLabel();
            this.pictureDevice1 = new System.Windows.Forms.PictureBox();
            this.pictureDevice2 = new System.Windows.Forms.PictureBox();
            this.cmdSave = new Infragistics.Win.Misc.UltraButton();
            this.lblInitFolder = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SelectDeviceGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucSchema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatabaseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDevice1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDevice2)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded2;
            this.ultraGroupBox1.Controls.Add(this.SelectDeviceGrp);
            this.ultraGroupBox1.Controls.Add(this.ucSchema);
            this.ultraGroupBox1.Controls.Add(this.DataFolderLabel);
            this.ultraGroupBox1.Controls.Add(this.picIcon);
            this.ultraGroupBox1.Controls.Add(this.DatabaseIconLabel);
            this.ultraGroupBox1.Controls.Add(this.txtDatabaseName);
            this.ultraGroupBox1.Controls.Add(this.DatabaseNameLabel);
            this.ultraGroupBox1.Controls.Add(this.pictureDevice1);
            this.ultraGroupBox1.Controls.Add(this.pictureDevice2);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // SelectDeviceGrp
            // 
            this.SelectDeviceGrp.Controls.Add(this.GARRALIA340Btn);
            this.SelectDeviceGrp.Controls.Add(this.GARRALIA2XXBtn);
            resources.ApplyResources(this.SelectDeviceGrp, "SelectDeviceGrp");
            this.SelectDeviceGrp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.SelectDeviceGrp.Name = "SelectDeviceGrp";
            this.SelectDeviceGrp.TabStop = false;
            // 
            // GARRALIA340Btn
            // 
            resources.ApplyResources(this.GARRALIA340Btn, "GARRALIA340Btn");
            this.GARRALIA340Btn.Name = "GARRALIA340Btn";
            this.GARRALIA340Btn.TabStop = true;
            this.GARRALIA340Btn.UseVisualStyleBackColor = true;
            this.GARRALIA340Btn.CheckedChanged += new System.EventHandler(this.DeviceType_ValueChanged);
            // 
            // GARRALIA2XXBtn
            // 
            resources.ApplyResources(this.GARRALIA2XXBtn, "GARRALIA2XXBtn");
            this.GARRALIA2XXBtn.Name = "GARRALIA2XXBtn";
            this.GARRALIA2XXBtn.TabStop = true;
            this.GARRALIA2XXBtn.UseVisualStyleBackColor = true;
            this.GARRALIA2XXBtn.CheckedChanged += new System.EventHandler(this.DeviceType_ValueChanged);
            // 
            // ucSchema
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucSchema.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 200;
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.Width = 24;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 24;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this.ucSchema.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ucSchema.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucSchema.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSchema.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSchema.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ucSchema.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSchema.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ucSchema.DisplayLayout.MaxColScrollRegions = 1;
            this.ucSchema.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucSchema.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucSchema.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ucSchema.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucSchema.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ucSchema.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucSchema.DisplayLayout.Override.CellAppearance = appearance8;
            this.ucSchema.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucSchema.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSchema.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            resources.ApplyResources(appearance10, "appearance10");
            this.ucSchema.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ucSchema.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucSchema.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ucSchema.DisplayLayout.Override.RowAppearance = appearance11;
            this.ucSchema.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucSchema.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ucSchema.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucSchema.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucSchema.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ucSchema.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            resources.ApplyResources(this.ucSchema, "ucSchema");
            this.ucSchema.Name = "ucSchema";
            this.ucSchema.TextChanged += new System.EventHandler(this.ucSchema_TextChanged);
            this.ucSchema.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ucSchema_KeyPress);
            // 
            // DataFolderLabel
            // 
            resources.ApplyResources(this.DataFolderLabel, "DataFolderLabel");
            this.DataFolderLabel.Name = "DataFolderLabel";
            // 
            // picIcon
            // 
            this.picIcon.BorderShadowColor = System.Drawing.Color.Empty;
            this.picIcon.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            // 
            // DatabaseIconLabel
            // 
            resources.ApplyResources(this.DatabaseIconLabel, "DatabaseIconLabel");
            this.DatabaseIconLabel.Name = "DatabaseIconLabel";
            // 
            // txtDatabaseName
            // 
            resources.ApplyResources(this.txtDatabaseName, "txtDatabaseName");
            this.txtDatabaseName.MaxLength = 50;
            this.txtDatabaseName.Name = "txtDatabaseName";
            this.txtDatabaseName.ValueChanged += new System.EventHandler(this.txtDatabaseName_ValueChanged);
            // 
            // DatabaseNameLabel
            // 
            resources.ApplyResources(this.DatabaseNameLabel, "DatabaseNameLabel");
            this.DatabaseNameLabel.Name = "DatabaseNameLabel";
            // 
            // pictureDevice1
            // 
            this.pictureDevice1.BackColor = System.Drawing.Color.Transparent;
            this.pictureDevice1.Image = global::UltraWave_Suite.Properties.Resources.GARRALIA270;
            resources.ApplyResources(this.pictureDevice1, "pictureDevice1");
            this.pictureDevice1.Name = "pictureDevice1";
            this.pictureDevice1.TabStop = false;
            // 
            // pictureDevice2
            // 
            this.pictureDevice2.BackColor = System.Drawing.Color.Transparent;
            this.pictureDevice2.Image = global::UltraWave_Suite.Properties.Resources.LUBExpert;
            resources.ApplyResources(this.pictureDevice2, "pictureDevice2");
            this.pictureDevice2.Name = "pictureDevice2";
            this.pictureDevice2.TabStop = false;
            // 
            // cmdSave
            // 
            resources.ApplyResources(this.cmdSave, "cmdSave");
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // lblInitFolder
            // 
            resources.ApplyResources(this.lblInitFolder, "lblInitFolder");
            this.lblInitFolder.Name = "lblInitFolder";
            // 
            // frmDatabase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblInitFolder);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.ultraGroupBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDatabase";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDatabase_FormClosing);
            this.Load += new System.EventHandler(this.frmDatabase_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDatabase_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.SelectDeviceGrp.ResumeLayout(false);
            this.SelectDeviceGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucSchema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatabaseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDevice1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDevice2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        UltraGroupBox ultraGroupBox1;
        UltraTextEditor txtDatabaseName;
        UltraLabel DatabaseNameLabel;
        UltraButton cmdSave;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox picIcon;
        private Infragistics.Win.Misc.UltraLabel DatabaseIconLabel;
        private Infragistics.Win.Misc.UltraLabel DataFolderLabel;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucSchema;
        private Infragistics.Win.Misc.UltraLabel lblInitFolder;
        private System.Windows.Forms.PictureBox pictureDevice1;
        private System.Windows.Forms.PictureBox pictureDevice2;
        private System.Windows.Forms.GroupBox SelectDeviceGrp;
        private System.Windows.Forms.RadioButton GARRALIA340Btn;
        private System.Windows.Forms.RadioButton GARRALIA2XXBtn;

    }
}
