namespace UltraWave_Suite.Reports.AssetCondition
{
    partial class frmReportAssetGraphs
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportAssetGraphs));
            this.ultraTilePanel = new Infragistics.Win.Misc.UltraTilePanel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTilePanel)).BeginInit();
            this.ultraTilePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTilePanel
            // 
            this.ultraTilePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTilePanel.Location = new System.Drawing.Point(0, 0);
            this.ultraTilePanel.Name = "ultraTilePanel";
            this.ultraTilePanel.NormalModeDimensions = new System.Drawing.Size(0, 0);
            this.ultraTilePanel.Size = new System.Drawing.Size(597, 438);
            this.ultraTilePanel.TabIndex = 0;
            // 
            // frmReportAssetGraphs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 438);
            this.Controls.Add(this.ultraTilePanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReportAssetGraphs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Measurement graphs";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTilePanel)).EndInit();
            this.ultraTilePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraTilePanel ultraTilePanel;
    }
}
