namespace UltraWave_Suite.TimeManagement
{
    partial class frmTimeManagement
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTimeManagement));
            this.lblWaitMessageIC = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxLoad = new System.Windows.Forms.PictureBox();
            this.lblWaitMessageTL = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoad)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWaitMessageIC
            // 
            resources.ApplyResources(this.lblWaitMessageIC, "lblWaitMessageIC");
            this.lblWaitMessageIC.Name = "lblWaitMessageIC";
            // 
            // pictureBoxLoad
            // 
            this.pictureBoxLoad.Image = global::UltraWave_Suite.Properties.Resources.icoLoading;
            resources.ApplyResources(this.pictureBoxLoad, "pictureBoxLoad");
            this.pictureBoxLoad.Name = "pictureBoxLoad";
            this.pictureBoxLoad.TabStop = false;
            // 
            // lblWaitMessageTL
            // 
            resources.ApplyResources(this.lblWaitMessageTL, "lblWaitMessageTL");
            this.lblWaitMessageTL.Name = "lblWaitMessageTL";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // frmTimeManagement
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblWaitMessageTL);
            this.Controls.Add(this.pictureBoxLoad);
            this.Controls.Add(this.lblWaitMessageIC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTimeManagement";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmComplianceInterval_FormClosing);
            this.Load += new System.EventHandler(this.frmComplianceInterval_Load);
            this.Shown += new System.EventHandler(this.frmComplianceInterval_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblWaitMessageIC;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.PictureBox pictureBoxLoad;
        private System.Windows.Forms.Label lblWaitMessageTL;
        private System.Windows.Forms.Label label1;
    }
}
