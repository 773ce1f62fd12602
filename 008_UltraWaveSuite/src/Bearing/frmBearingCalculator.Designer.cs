namespace UltraWave_Suite.Bearing
{
    partial class frmBearingCalculator
    {
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private System.Windows.Forms.Label labelFTF;
        private System.Windows.Forms.Label labelBSF;
        private System.Windows.Forms.Label labelBPFO;
        private System.Windows.Forms.Label labelBPFI;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.Label BPFILbl;
        private System.Windows.Forms.Label BSFLbl;
        private System.Windows.Forms.Label BPFOLbl;
        private System.Windows.Forms.Label FTFLbl;
        private System.Windows.Forms.Label Unit2Lbl;
        private System.Windows.Forms.Label UnitPDLbl;
        private System.Windows.Forms.Label UnitBDLbl;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.NumericUpDown nuZ;
        private System.Windows.Forms.NumericUpDown nuAngle;
        private System.Windows.Forms.NumericUpDown nuPD;
        private System.Windows.Forms.NumericUpDown nuBD;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBearingCalculator));
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.labelFTF = new System.Windows.Forms.Label();
            this.labelBSF = new System.Windows.Forms.Label();
            this.labelBPFO = new System.Windows.Forms.Label();
            this.labelBPFI = new System.Windows.Forms.Label();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.BPFILbl = new System.Windows.Forms.Label();
            this.BSFLbl = new System.Windows.Forms.Label();
            this.BPFOLbl = new System.Windows.Forms.Label();
            this.FTFLbl = new System.Windows.Forms.Label();
            this.Unit2Lbl = new System.Windows.Forms.Label();
            this.UnitPDLbl = new System.Windows.Forms.Label();
            this.UnitBDLbl = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.nuZ = new System.Windows.Forms.NumericUpDown();
            this.nuAngle = new System.Windows.Forms.NumericUpDown();
            this.nuPD = new System.Windows.Forms.NumericUpDown();
            this.nuBD = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuBD)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // labelFTF
            // 
            resources.ApplyResources(this.labelFTF, "labelFTF");
            this.labelFTF.Name = "labelFTF";
            // 
            // labelBSF
            // 
            resources.ApplyResources(this.labelBSF, "labelBSF");
            this.labelBSF.Name = "labelBSF";
            // 
            // labelBPFO
            // 
            resources.ApplyResources(this.labelBPFO, "labelBPFO");
            this.labelBPFO.Name = "labelBPFO";
            // 
            // labelBPFI
            // 
            resources.ApplyResources(this.labelBPFI, "labelBPFI");
            this.labelBPFI.Name = "labelBPFI";
            // 
            // cancelBtn
            // 
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // closeBtn
            // 
            resources.ApplyResources(this.closeBtn, "closeBtn");
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.UseVisualStyleBackColor = true;
            // 
            // BPFILbl
            // 
            resources.ApplyResources(this.BPFILbl, "BPFILbl");
            this.BPFILbl.ForeColor = System.Drawing.Color.RoyalBlue;
            this.BPFILbl.Name = "BPFILbl";
            // 
            // BSFLbl
            // 
            resources.ApplyResources(this.BSFLbl, "BSFLbl");
            this.BSFLbl.ForeColor = System.Drawing.Color.RoyalBlue;
            this.BSFLbl.Name = "BSFLbl";
            // 
            // BPFOLbl
            // 
            resources.ApplyResources(this.BPFOLbl, "BPFOLbl");
            this.BPFOLbl.ForeColor = System.Drawing.Color.RoyalBlue;
            this.BPFOLbl.Name = "BPFOLbl";
            // 
            // FTFLbl
            // 
            resources.ApplyResources(this.FTFLbl, "FTFLbl");
            this.FTFLbl.ForeColor = System.Drawing.Color.RoyalBlue;
            this.FTFLbl.Name = "FTFLbl";
            // 
            // Unit2Lbl
            // 
            resources.ApplyResources(this.Unit2Lbl, "Unit2Lbl");
            this.Unit2Lbl.Name = "Unit2Lbl";
            // 
            // UnitPDLbl
            // 
            resources.ApplyResources(this.UnitPDLbl, "UnitPDLbl");
            this.UnitPDLbl.Name = "UnitPDLbl";
            // 
            // UnitBDLbl
            // 
            resources.ApplyResources(this.UnitBDLbl, "UnitBDLbl");
            this.UnitBDLbl.Name = "UnitBDLbl";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::UltraWave_Suite.Properties.Resources.bearing_calculator;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // nuZ
            // 
            resources.ApplyResources(this.nuZ, "nuZ");
            this.nuZ.Name = "nuZ";
            this.nuZ.ValueChanged += new System.EventHandler(this.Settings_ValueChanged);
            this.nuZ.Enter += new System.EventHandler(this.nu_Enter);
            this.nuZ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nu_MouseDown);
            // 
            // nuAngle
            // 
            this.nuAngle.DecimalPlaces = 1;
            resources.ApplyResources(this.nuAngle, "nuAngle");
            this.nuAngle.Name = "nuAngle";
            this.nuAngle.ValueChanged += new System.EventHandler(this.Settings_ValueChanged);
            this.nuAngle.Enter += new System.EventHandler(this.nu_Enter);
            this.nuAngle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nu_MouseDown);
            // 
            // nuPD
            // 
            this.nuPD.DecimalPlaces = 2;
            resources.ApplyResources(this.nuPD, "nuPD");
            this.nuPD.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nuPD.Name = "nuPD";
            this.nuPD.ValueChanged += new System.EventHandler(this.Settings_ValueChanged);
            this.nuPD.Enter += new System.EventHandler(this.nu_Enter);
            this.nuPD.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nu_MouseDown);
            // 
            // nuBD
            // 
            this.nuBD.DecimalPlaces = 2;
            resources.ApplyResources(this.nuBD, "nuBD");
            this.nuBD.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nuBD.Name = "nuBD";
            this.nuBD.ValueChanged += new System.EventHandler(this.Settings_ValueChanged);
            this.nuBD.Enter += new System.EventHandler(this.nu_Enter);
            this.nuBD.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nu_MouseDown);
            // 
            // frmBearingCalculator
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nuBD);
            this.Controls.Add(this.nuPD);
            this.Controls.Add(this.nuAngle);
            this.Controls.Add(this.nuZ);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.UnitBDLbl);
            this.Controls.Add(this.UnitPDLbl);
            this.Controls.Add(this.Unit2Lbl);
            this.Controls.Add(this.FTFLbl);
            this.Controls.Add(this.BPFOLbl);
            this.Controls.Add(this.BSFLbl);
            this.Controls.Add(this.BPFILbl);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.labelFTF);
            this.Controls.Add(this.labelBSF);
            this.Controls.Add(this.labelBPFO);
            this.Controls.Add(this.labelBPFI);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBearingCalculator";
            this.Load += new System.EventHandler(this.frmBearingCalculator_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuBD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
