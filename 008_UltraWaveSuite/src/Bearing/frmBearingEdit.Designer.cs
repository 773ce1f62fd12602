namespace UltraWave_Suite.Bearing
{
    partial class frmBearingEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBearingEdit));
            this.closeBtn = new System.Windows.Forms.Button();
            this.labelBearingIDUnit = new System.Windows.Forms.Label();
            this.txtBearingInnerDiameter = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.labelBearingWidthUnit = new System.Windows.Forms.Label();
            this.txtBearingWidth = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label11 = new System.Windows.Forms.Label();
            this.labelBearingODUnit = new System.Windows.Forms.Label();
            this.txtBearingOuterDiameter = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelGreaseReplenishmentQty = new System.Windows.Forms.Label();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.txtBearingName = new System.Windows.Forms.TextBox();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBearingType = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtBearingInnerDiameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBearingWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBearingOuterDiameter)).BeginInit();
            this.SuspendLayout();
            // 
            // closeBtn
            // 
            resources.ApplyResources(this.closeBtn, "closeBtn");
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.UseVisualStyleBackColor = true;
            // 
            // labelBearingIDUnit
            // 
            resources.ApplyResources(this.labelBearingIDUnit, "labelBearingIDUnit");
            this.labelBearingIDUnit.Name = "labelBearingIDUnit";
            // 
            // txtBearingInnerDiameter
            // 
            resources.ApplyResources(this.txtBearingInnerDiameter, "txtBearingInnerDiameter");
            this.txtBearingInnerDiameter.MaxValue = 100000;
            this.txtBearingInnerDiameter.MinValue = 0;
            this.txtBearingInnerDiameter.Name = "txtBearingInnerDiameter";
            this.txtBearingInnerDiameter.Nullable = true;
            this.txtBearingInnerDiameter.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtBearingInnerDiameter.PromptChar = ' ';
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // labelBearingWidthUnit
            // 
            resources.ApplyResources(this.labelBearingWidthUnit, "labelBearingWidthUnit");
            this.labelBearingWidthUnit.Name = "labelBearingWidthUnit";
            // 
            // txtBearingWidth
            // 
            resources.ApplyResources(this.txtBearingWidth, "txtBearingWidth");
            this.txtBearingWidth.MaxValue = 100000;
            this.txtBearingWidth.MinValue = 0;
            this.txtBearingWidth.Name = "txtBearingWidth";
            this.txtBearingWidth.Nullable = true;
            this.txtBearingWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtBearingWidth.PromptChar = ' ';
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // labelBearingODUnit
            // 
            resources.ApplyResources(this.labelBearingODUnit, "labelBearingODUnit");
            this.labelBearingODUnit.Name = "labelBearingODUnit";
            // 
            // txtBearingOuterDiameter
            // 
            resources.ApplyResources(this.txtBearingOuterDiameter, "txtBearingOuterDiameter");
            this.txtBearingOuterDiameter.MaxValue = 100000;
            this.txtBearingOuterDiameter.MinValue = 0;
            this.txtBearingOuterDiameter.Name = "txtBearingOuterDiameter";
            this.txtBearingOuterDiameter.Nullable = true;
            this.txtBearingOuterDiameter.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtBearingOuterDiameter.PromptChar = ' ';
            // 
            // labelGreaseReplenishmentQty
            // 
            resources.ApplyResources(this.labelGreaseReplenishmentQty, "labelGreaseReplenishmentQty");
            this.labelGreaseReplenishmentQty.Name = "labelGreaseReplenishmentQty";
            // 
            // ultraLabel19
            // 
            resources.ApplyResources(this.ultraLabel19, "ultraLabel19");
            this.ultraLabel19.Name = "ultraLabel19";
            // 
            // txtBearingName
            // 
            resources.ApplyResources(this.txtBearingName, "txtBearingName");
            this.txtBearingName.Name = "txtBearingName";
            // 
            // cancelBtn
            // 
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtBearingType
            // 
            resources.ApplyResources(this.txtBearingType, "txtBearingType");
            this.txtBearingType.Name = "txtBearingType";
            // 
            // frmBearingEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtBearingType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.labelBearingIDUnit);
            this.Controls.Add(this.txtBearingInnerDiameter);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labelBearingWidthUnit);
            this.Controls.Add(this.txtBearingWidth);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.labelBearingODUnit);
            this.Controls.Add(this.txtBearingOuterDiameter);
            this.Controls.Add(this.labelGreaseReplenishmentQty);
            this.Controls.Add(this.ultraLabel19);
            this.Controls.Add(this.txtBearingName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBearingEdit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBearingEdit_FormClosing);
            this.Load += new System.EventHandler(this.frmBearingEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtBearingInnerDiameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBearingWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBearingOuterDiameter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.Label labelBearingIDUnit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtBearingInnerDiameter;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelBearingWidthUnit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtBearingWidth;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labelBearingODUnit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtBearingOuterDiameter;
        private System.Windows.Forms.Label labelGreaseReplenishmentQty;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private System.Windows.Forms.TextBox txtBearingName;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBearingType;
    }
}
