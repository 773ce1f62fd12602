using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.Bearing
{
    partial class frmBearingExport
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.RadioButton optClipboard;
        private System.Windows.Forms.RadioButton optText;
        private System.Windows.Forms.CheckBox chkUserOnly;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBearingUnits;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private System.Windows.Forms.CheckBox chkIncludeHeader;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBearingExport));
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.optClipboard = new System.Windows.Forms.RadioButton();
            this.optText = new System.Windows.Forms.RadioButton();
            this.chkUserOnly = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbBearingUnits = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.chkIncludeHeader = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBearingUnits)).BeginInit();
            this.SuspendLayout();
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // cmdOk
            // 
            resources.ApplyResources(this.cmdOk, "cmdOk");
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdClose
            // 
            resources.ApplyResources(this.cmdClose, "cmdClose");
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // optClipboard
            // 
            resources.ApplyResources(this.optClipboard, "optClipboard");
            this.optClipboard.Checked = true;
            this.optClipboard.Name = "optClipboard";
            this.optClipboard.TabStop = true;
            this.optClipboard.UseVisualStyleBackColor = true;
            // 
            // optText
            // 
            resources.ApplyResources(this.optText, "optText");
            this.optText.Name = "optText";
            this.optText.UseVisualStyleBackColor = true;
            // 
            // chkUserOnly
            // 
            resources.ApplyResources(this.chkUserOnly, "chkUserOnly");
            this.chkUserOnly.Checked = true;
            this.chkUserOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUserOnly.Name = "chkUserOnly";
            this.chkUserOnly.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbBearingUnits
            // 
            this.cmbBearingUnits.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.cmbBearingUnits.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmbBearingUnits.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.cmbBearingUnits.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.cmbBearingUnits, "cmbBearingUnits");
            this.cmbBearingUnits.Name = "cmbBearingUnits";
            // 
            // ultraLabel16
            // 
            resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
            this.ultraLabel16.Name = "ultraLabel16";
            // 
            // chkIncludeHeader
            // 
            this.chkIncludeHeader.Checked = true;
            this.chkIncludeHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkIncludeHeader, "chkIncludeHeader");
            this.chkIncludeHeader.Name = "chkIncludeHeader";
            this.chkIncludeHeader.UseVisualStyleBackColor = true;
            // 
            // frmBearingExport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbBearingUnits);
            this.Controls.Add(this.ultraLabel16);
            this.Controls.Add(this.chkIncludeHeader);
            this.Controls.Add(this.optClipboard);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.optText);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.chkUserOnly);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBearingExport";
            this.Load += new System.EventHandler(this.frmBearingExport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbBearingUnits)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
