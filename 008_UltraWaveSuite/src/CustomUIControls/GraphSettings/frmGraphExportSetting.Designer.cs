namespace UltraWave_Suite.CustomUIControls.GraphSettings
{
    partial class frmGraphExportSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGraphExportSetting));
            this.SaveAndCloseBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TextDataBtn = new System.Windows.Forms.RadioButton();
            this.PNGBtn = new System.Windows.Forms.RadioButton();
            this.JPGBtn = new System.Windows.Forms.RadioButton();
            this.BMPBtn = new System.Windows.Forms.RadioButton();
            this.WMFBtn = new System.Windows.Forms.RadioButton();
            this.EMFBtn = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.FilePathTxt = new System.Windows.Forms.TextBox();
            this.BrowseBtn = new System.Windows.Forms.Button();
            this.PrinterBtn = new System.Windows.Forms.RadioButton();
            this.FileBtn = new System.Windows.Forms.RadioButton();
            this.ClipboardBtn = new System.Windows.Forms.RadioButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // SaveAndCloseBtn
            // 
            resources.ApplyResources(this.SaveAndCloseBtn, "SaveAndCloseBtn");
            this.SaveAndCloseBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.SaveAndCloseBtn.Name = "SaveAndCloseBtn";
            this.SaveAndCloseBtn.UseVisualStyleBackColor = true;
            this.SaveAndCloseBtn.Click += new System.EventHandler(this.SaveAndCloseBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TextDataBtn);
            this.groupBox1.Controls.Add(this.PNGBtn);
            this.groupBox1.Controls.Add(this.JPGBtn);
            this.groupBox1.Controls.Add(this.BMPBtn);
            this.groupBox1.Controls.Add(this.WMFBtn);
            this.groupBox1.Controls.Add(this.EMFBtn);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // TextDataBtn
            // 
            resources.ApplyResources(this.TextDataBtn, "TextDataBtn");
            this.TextDataBtn.Name = "TextDataBtn";
            this.TextDataBtn.TabStop = true;
            this.TextDataBtn.UseVisualStyleBackColor = true;
            this.TextDataBtn.CheckedChanged += new System.EventHandler(this.ExportType_CheckedChanged);
            // 
            // PNGBtn
            // 
            resources.ApplyResources(this.PNGBtn, "PNGBtn");
            this.PNGBtn.Name = "PNGBtn";
            this.PNGBtn.TabStop = true;
            this.PNGBtn.UseVisualStyleBackColor = true;
            this.PNGBtn.CheckedChanged += new System.EventHandler(this.ExportType_CheckedChanged);
            // 
            // JPGBtn
            // 
            resources.ApplyResources(this.JPGBtn, "JPGBtn");
            this.JPGBtn.Name = "JPGBtn";
            this.JPGBtn.TabStop = true;
            this.JPGBtn.UseVisualStyleBackColor = true;
            this.JPGBtn.CheckedChanged += new System.EventHandler(this.ExportType_CheckedChanged);
            // 
            // BMPBtn
            // 
            resources.ApplyResources(this.BMPBtn, "BMPBtn");
            this.BMPBtn.Name = "BMPBtn";
            this.BMPBtn.TabStop = true;
            this.BMPBtn.UseVisualStyleBackColor = true;
            this.BMPBtn.CheckedChanged += new System.EventHandler(this.ExportType_CheckedChanged);
            // 
            // WMFBtn
            // 
            resources.ApplyResources(this.WMFBtn, "WMFBtn");
            this.WMFBtn.Name = "WMFBtn";
            this.WMFBtn.TabStop = true;
            this.WMFBtn.UseVisualStyleBackColor = true;
            this.WMFBtn.CheckedChanged += new System.EventHandler(this.ExportType_CheckedChanged);
            // 
            // EMFBtn
            // 
            resources.ApplyResources(this.EMFBtn, "EMFBtn");
            this.EMFBtn.Name = "EMFBtn";
            this.EMFBtn.TabStop = true;
            this.EMFBtn.UseVisualStyleBackColor = true;
            this.EMFBtn.CheckedChanged += new System.EventHandler(this.ExportType_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.FilePathTxt);
            this.groupBox2.Controls.Add(this.BrowseBtn);
            this.groupBox2.Controls.Add(this.PrinterBtn);
            this.groupBox2.Controls.Add(this.FileBtn);
            this.groupBox2.Controls.Add(this.ClipboardBtn);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // FilePathTxt
            // 
            resources.ApplyResources(this.FilePathTxt, "FilePathTxt");
            this.FilePathTxt.Name = "FilePathTxt";
            this.FilePathTxt.ReadOnly = true;
            // 
            // BrowseBtn
            // 
            resources.ApplyResources(this.BrowseBtn, "BrowseBtn");
            this.BrowseBtn.Name = "BrowseBtn";
            this.BrowseBtn.UseVisualStyleBackColor = true;
            this.BrowseBtn.Click += new System.EventHandler(this.BrowseBtn_Click);
            // 
            // PrinterBtn
            // 
            resources.ApplyResources(this.PrinterBtn, "PrinterBtn");
            this.PrinterBtn.Name = "PrinterBtn";
            this.PrinterBtn.TabStop = true;
            this.PrinterBtn.UseVisualStyleBackColor = true;
            this.PrinterBtn.CheckedChanged += new System.EventHandler(this.Destination_CheckedChanged);
            // 
            // FileBtn
            // 
            resources.ApplyResources(this.FileBtn, "FileBtn");
            this.FileBtn.Name = "FileBtn";
            this.FileBtn.TabStop = true;
            this.FileBtn.UseVisualStyleBackColor = true;
            this.FileBtn.CheckedChanged += new System.EventHandler(this.Destination_CheckedChanged);
            // 
            // ClipboardBtn
            // 
            resources.ApplyResources(this.ClipboardBtn, "ClipboardBtn");
            this.ClipboardBtn.Name = "ClipboardBtn";
            this.ClipboardBtn.TabStop = true;
            this.ClipboardBtn.UseVisualStyleBackColor = true;
            this.ClipboardBtn.CheckedChanged += new System.EventHandler(this.Destination_CheckedChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frmGraphExportSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.SaveAndCloseBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGraphExportSetting";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmGraphExportSetting_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button SaveAndCloseBtn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton TextDataBtn;
        private System.Windows.Forms.RadioButton PNGBtn;
        private System.Windows.Forms.RadioButton JPGBtn;
        private System.Windows.Forms.RadioButton BMPBtn;
        private System.Windows.Forms.RadioButton WMFBtn;
        private System.Windows.Forms.RadioButton EMFBtn;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton PrinterBtn;
        private System.Windows.Forms.RadioButton FileBtn;
        private System.Windows.Forms.RadioButton ClipboardBtn;
        private System.Windows.Forms.TextBox FilePathTxt;
        private System.Windows.Forms.Button BrowseBtn;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
