namespace UltraWave_Suite.BackupRestore.UAS4
{
    partial class frmImportUAS4
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportUAS4));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SchemaCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SchemaText");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.cmdResBrowse = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtResFilePath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmdImport = new Infragistics.Win.Misc.UltraButton();
            this.cmdClose = new Infragistics.Win.Misc.UltraButton();
            this.fdOpenBackup = new System.Windows.Forms.OpenFileDialog();
            this.ultraPanelTop = new Infragistics.Win.Misc.UltraPanel();
            this.SchemaTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ucSchema = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.InfoProgressLabel = new System.Windows.Forms.Label();
            this.bgrndWorkerImport = new System.ComponentModel.BackgroundWorker();
            this.bgrndWorkerValidation = new System.ComponentModel.BackgroundWorker();
            this.CurrentPlantLabel = new System.Windows.Forms.Label();
            this.ultraProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();

            ((System.ComponentModel.ISupportInitialize)(this.txtResFilePath)).BeginInit();
            this.ultraPanelTop.ClientArea.SuspendLayout();
            this.ultraPanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SchemaTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSchema)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdResBrowse
            // 
            this.cmdResBrowse.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            resources.ApplyResources(this.cmdResBrowse, "cmdResBrowse");
            this.cmdResBrowse.Name = "cmdResBrowse";
            this.cmdResBrowse.Click += new System.EventHandler(this.cmdResBrowse_Click);
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // txtResFilePath
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.txtResFilePath.Appearance = appearance1;
            this.txtResFilePath.BackColor = System.Drawing.Color.White;
            this.txtResFilePath.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.txtResFilePath.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.txtResFilePath, "txtResFilePath");
            this.txtResFilePath.Name = "txtResFilePath";
            this.txtResFilePath.ReadOnly = true;
            this.txtResFilePath.ValueChanged += new System.EventHandler(this.txtResFilePath_ValueChanged);
            // 
            // cmdImport
            // 
            resources.ApplyResources(this.cmdImport, "cmdImport");
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Click += new System.EventHandler(this.cmdImport_Click);
            // 
            // cmdClose
            // 
            resources.ApplyResources(this.cmdClose, "cmdClose");
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // fdOpenBackup
            // 
            this.fdOpenBackup.DefaultExt = "xml";
            // 
            // ultraPanelTop
            // 
            // 
            // ultraPanelTop.ClientArea
            // 
            this.ultraPanelTop.ClientArea.Controls.Add(this.SchemaTxt);
            this.ultraPanelTop.ClientArea.Controls.Add(this.txtResFilePath);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanelTop.ClientArea.Controls.Add(this.cmdResBrowse);
            resources.ApplyResources(this.ultraPanelTop, "ultraPanelTop");
            this.ultraPanelTop.Name = "ultraPanelTop";
            // 
            // SchemaTxt
            // 
            resources.ApplyResources(this.SchemaTxt, "SchemaTxt");
            this.SchemaTxt.Name = "SchemaTxt";
            this.SchemaTxt.ValueChanged += new System.EventHandler(this.SchemaTxt_ValueChanged);
            this.SchemaTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SchemaTxt_KeyPress);
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ucSchema
            // 
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucSchema.DisplayLayout.Appearance = appearance17;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 200;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.ucSchema.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ucSchema.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucSchema.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSchema.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSchema.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.ucSchema.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSchema.DisplayLayout.GroupByBox.PromptAppearance = appearance14;
            this.ucSchema.DisplayLayout.MaxColScrollRegions = 1;
            this.ucSchema.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucSchema.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance13.BackColor = System.Drawing.SystemColors.Highlight;
            appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucSchema.DisplayLayout.Override.ActiveRowAppearance = appearance13;
            this.ucSchema.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucSchema.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            this.ucSchema.DisplayLayout.Override.CardAreaAppearance = appearance18;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucSchema.DisplayLayout.Override.CellAppearance = appearance8;
            this.ucSchema.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucSchema.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSchema.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            resources.ApplyResources(appearance11, "appearance11");
            this.ucSchema.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.ucSchema.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucSchema.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.ucSchema.DisplayLayout.Override.RowAppearance = appearance12;
            this.ucSchema.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucSchema.DisplayLayout.Override.TemplateAddRowAppearance = appearance3;
            this.ucSchema.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucSchema.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucSchema.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucSchema.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.ucSchema, "ucSchema");
            this.ucSchema.Name = "ucSchema";
            // 
            // InfoProgressLabel
            // 
            resources.ApplyResources(this.InfoProgressLabel, "InfoProgressLabel");
            this.InfoProgressLabel.Name = "InfoProgressLabel";
            // 
            // bgrndWorkerImport
            // 
            this.bgrndWorkerImport.WorkerSupportsCancellation = true;
            this.bgrndWorkerImport.DoWork += new System.ComponentModel.DoWorkEventHandler(bgrndWorkerImport_DoWork);
            this.bgrndWorkerImport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgrndWorkerImport_RunWorkerCompleted);
            // 
            // bgrndWorkerValidation
            // 
            this.bgrndWorkerValidation.WorkerSupportsCancellation = true;
            this.bgrndWorkerValidation.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgrndWorkerValidation_DoWork);
            this.bgrndWorkerValidation.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgrndWorkerValidation_RunWorkerCompleted);
            // 
            // CurrentPlantLabel
            // 
            resources.ApplyResources(this.CurrentPlantLabel, "CurrentPlantLabel");
            this.CurrentPlantLabel.Name = "CurrentPlantLabel";
            // 
            // ultraProgressBar
            // 
            resources.ApplyResources(this.ultraProgressBar, "ultraProgressBar");
            this.ultraProgressBar.Name = "ultraProgressBar";
            // 
            // frmImportUAS4
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraProgressBar);
            this.Controls.Add(this.CurrentPlantLabel);
            this.Controls.Add(this.InfoProgressLabel);
            this.Controls.Add(this.ucSchema);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraPanelTop);
            this.Controls.Add(this.cmdImport);
            this.Controls.Add(this.cmdClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            this.Name = "frmImportUAS4";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImportUAS4_FormClosing);
            this.Load += new System.EventHandler(this.frmImportUAS4_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtResFilePath)).EndInit();
            this.ultraPanelTop.ClientArea.ResumeLayout(false);
            this.ultraPanelTop.ClientArea.PerformLayout();
            this.ultraPanelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SchemaTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSchema)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton cmdResBrowse;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtResFilePath;
        private Infragistics.Win.Misc.UltraButton cmdImport;
        private Infragistics.Win.Misc.UltraButton cmdClose;
        private System.Windows.Forms.OpenFileDialog fdOpenBackup;
        private Infragistics.Win.Misc.UltraPanel ultraPanelTop;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor SchemaTxt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucSchema;
        private System.Windows.Forms.Label InfoProgressLabel;
        private System.ComponentModel.BackgroundWorker bgrndWorkerImport;
        private System.ComponentModel.BackgroundWorker bgrndWorkerValidation;
        private System.Windows.Forms.Label CurrentPlantLabel;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar;
    }
}
