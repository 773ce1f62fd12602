namespace UltraWave_Suite.Reports.AssetCondition
{
    partial class frmReportAssetSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportAssetSetting));
            this.CertificationTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.InspectorNameTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.BrowseCompanyLogoBtn = new System.Windows.Forms.Button();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.CompanyLogoImage = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copytoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cleartoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CompanyNameTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.AssetOwnerNameTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.BrowseAssetOwnerLogoBtn = new System.Windows.Forms.Button();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.AssetOwnerLogoImage = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.LocationTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.CertificationTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InspectorNameTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyLogoImage)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyNameTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AssetOwnerNameTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AssetOwnerLogoImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationTxt)).BeginInit();
            this.SuspendLayout();
            // 
            // CertificationTxt
            // 
            resources.ApplyResources(this.CertificationTxt, "CertificationTxt");
            this.CertificationTxt.Name = "CertificationTxt";
            this.CertificationTxt.ValueChanged += new System.EventHandler(this.CertificationTxt_ValueChanged);
            // 
            // ultraLabel11
            // 
            resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
            this.ultraLabel11.Name = "ultraLabel11";
            // 
            // InspectorNameTxt
            // 
            resources.ApplyResources(this.InspectorNameTxt, "InspectorNameTxt");
            this.InspectorNameTxt.Name = "InspectorNameTxt";
            this.InspectorNameTxt.ValueChanged += new System.EventHandler(this.InspectorNameTxt_ValueChanged);
            // 
            // ultraLabel10
            // 
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            // 
            // BrowseCompanyLogoBtn
            // 
            resources.ApplyResources(this.BrowseCompanyLogoBtn, "BrowseCompanyLogoBtn");
            this.BrowseCompanyLogoBtn.Name = "BrowseCompanyLogoBtn";
            this.BrowseCompanyLogoBtn.UseVisualStyleBackColor = true;
            this.BrowseCompanyLogoBtn.Click += new System.EventHandler(this.BrowseCompanyLogoBtn_Click);
            // 
            // ultraLabel9
            // 
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.Name = "ultraLabel9";
            // 
            // CompanyLogoImage
            // 
            this.CompanyLogoImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CompanyLogoImage.ContextMenuStrip = this.contextMenuStrip;
            resources.ApplyResources(this.CompanyLogoImage, "CompanyLogoImage");
            this.CompanyLogoImage.Name = "CompanyLogoImage";
            this.CompanyLogoImage.TabStop = false;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copytoolStripMenuItem,
            this.pasteStripMenuItem,
            this.toolStripSeparator1,
            this.cleartoolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // copytoolStripMenuItem
            // 
            this.copytoolStripMenuItem.Name = "copytoolStripMenuItem";
            resources.ApplyResources(this.copytoolStripMenuItem, "copytoolStripMenuItem");
            // 
            // pasteStripMenuItem
            // 
            this.pasteStripMenuItem.Name = "pasteStripMenuItem";
            resources.ApplyResources(this.pasteStripMenuItem, "pasteStripMenuItem");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // cleartoolStripMenuItem
            // 
            this.cleartoolStripMenuItem.Name = "cleartoolStripMenuItem";
            resources.ApplyResources(this.cleartoolStripMenuItem, "cleartoolStripMenuItem");
            // 
            // CompanyNameTxt
            // 
            resources.ApplyResources(this.CompanyNameTxt, "CompanyNameTxt");
            this.CompanyNameTxt.Name = "CompanyNameTxt";
            this.CompanyNameTxt.ValueChanged += new System.EventHandler(this.CompanyNameTxt_ValueChanged);
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // CloseBtn
            // 
            resources.ApplyResources(this.CloseBtn, "CloseBtn");
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // AssetOwnerNameTxt
            // 
            resources.ApplyResources(this.AssetOwnerNameTxt, "AssetOwnerNameTxt");
            this.AssetOwnerNameTxt.Name = "AssetOwnerNameTxt";
            this.AssetOwnerNameTxt.ValueChanged += new System.EventHandler(this.AssetOwnerNameTxt_ValueChanged);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // BrowseAssetOwnerLogoBtn
            // 
            resources.ApplyResources(this.BrowseAssetOwnerLogoBtn, "BrowseAssetOwnerLogoBtn");
            this.BrowseAssetOwnerLogoBtn.Name = "BrowseAssetOwnerLogoBtn";
            this.BrowseAssetOwnerLogoBtn.UseVisualStyleBackColor = true;
            this.BrowseAssetOwnerLogoBtn.Click += new System.EventHandler(this.BrowseAssetOwnerLogoBtn_Click);
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // AssetOwnerLogoImage
            // 
            this.AssetOwnerLogoImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AssetOwnerLogoImage.ContextMenuStrip = this.contextMenuStrip;
            resources.ApplyResources(this.AssetOwnerLogoImage, "AssetOwnerLogoImage");
            this.AssetOwnerLogoImage.Name = "AssetOwnerLogoImage";
            this.AssetOwnerLogoImage.TabStop = false;
            // 
            // LocationTxt
            // 
            resources.ApplyResources(this.LocationTxt, "LocationTxt");
            this.LocationTxt.Name = "LocationTxt";
            this.LocationTxt.ValueChanged += new System.EventHandler(this.LocationTxt_ValueChanged);
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // frmReportAssetSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LocationTxt);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.BrowseAssetOwnerLogoBtn);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.AssetOwnerLogoImage);
            this.Controls.Add(this.AssetOwnerNameTxt);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.CertificationTxt);
            this.Controls.Add(this.ultraLabel11);
            this.Controls.Add(this.InspectorNameTxt);
            this.Controls.Add(this.ultraLabel10);
            this.Controls.Add(this.BrowseCompanyLogoBtn);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.CompanyLogoImage);
            this.Controls.Add(this.CompanyNameTxt);
            this.Controls.Add(this.ultraLabel8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReportAssetSetting";
            this.Load += new System.EventHandler(this.frmReportAssetSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.CertificationTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InspectorNameTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyLogoImage)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CompanyNameTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AssetOwnerNameTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AssetOwnerLogoImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationTxt)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor CertificationTxt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor InspectorNameTxt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private System.Windows.Forms.Button BrowseCompanyLogoBtn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private System.Windows.Forms.PictureBox CompanyLogoImage;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor CompanyNameTxt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private System.Windows.Forms.Button CloseBtn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor AssetOwnerNameTxt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Button BrowseAssetOwnerLogoBtn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.PictureBox AssetOwnerLogoImage;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copytoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cleartoolStripMenuItem;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor LocationTxt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    }
}
