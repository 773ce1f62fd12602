namespace UltraWave_Suite.TimeManagement
{
    partial class frmNodeComplianceSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNodeComplianceSettings));
            this.btnActivateIntervalCompliance = new System.Windows.Forms.Button();
            this.btnDeactivateIntervalCompliance = new System.Windows.Forms.Button();
            this.pictureBoxLoad = new System.Windows.Forms.PictureBox();
            this.lblWaitMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoad)).BeginInit();
            this.SuspendLayout();
            // 
            // btnActivateIntervalCompliance
            // 
            resources.ApplyResources(this.btnActivateIntervalCompliance, "btnActivateIntervalCompliance");
            this.btnActivateIntervalCompliance.Name = "btnActivateIntervalCompliance";
            this.btnActivateIntervalCompliance.Tag = "True";
            this.btnActivateIntervalCompliance.UseVisualStyleBackColor = true;
            this.btnActivateIntervalCompliance.Click += new System.EventHandler(this.btnSetIntervalCompliance_Click);
            // 
            // btnDeactivateIntervalCompliance
            // 
            resources.ApplyResources(this.btnDeactivateIntervalCompliance, "btnDeactivateIntervalCompliance");
            this.btnDeactivateIntervalCompliance.Name = "btnDeactivateIntervalCompliance";
            this.btnDeactivateIntervalCompliance.Tag = "False";
            this.btnDeactivateIntervalCompliance.UseVisualStyleBackColor = true;
            this.btnDeactivateIntervalCompliance.Click += new System.EventHandler(this.btnSetIntervalCompliance_Click);
            // 
            // pictureBoxLoad
            // 
            resources.ApplyResources(this.pictureBoxLoad, "pictureBoxLoad");
            this.pictureBoxLoad.Image = global::UltraWave_Suite.Properties.Resources.icoLoading;
            this.pictureBoxLoad.Name = "pictureBoxLoad";
            this.pictureBoxLoad.TabStop = false;
            // 
            // lblWaitMessage
            // 
            resources.ApplyResources(this.lblWaitMessage, "lblWaitMessage");
            this.lblWaitMessage.Name = "lblWaitMessage";
            // 
            // frmNodeComplianceSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxLoad);
            this.Controls.Add(this.lblWaitMessage);
            this.Controls.Add(this.btnDeactivateIntervalCompliance);
            this.Controls.Add(this.btnActivateIntervalCompliance);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNodeComplianceSettings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNodeComplianceSettings_FormClosing);
            this.Load += new System.EventHandler(this.frmNodeComplianceSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNodeComplianceSettings_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnActivateIntervalCompliance;
        private System.Windows.Forms.Button btnDeactivateIntervalCompliance;
        private System.Windows.Forms.PictureBox pictureBoxLoad;
        private System.Windows.Forms.Label lblWaitMessage;
    }
}
