namespace UltraWave_Suite.Device
{
    partial class frmKeyUpload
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKeyUpload));
            this.btn_Custom = new System.Windows.Forms.RadioButton();
            this.btn_USB = new System.Windows.Forms.RadioButton();
            this.lbl_progress = new System.Windows.Forms.Label();
            this.txt_UploadIP = new System.Windows.Forms.TextBox();
            this.Close_btn = new System.Windows.Forms.Button();
            this.btn_UploadKey = new System.Windows.Forms.Button();
            this.garraLia2xxDriverCheckPanel1 = new GARRALIA2xxDriverInstallation.UIControls.GARRALIA2xxDriverCheckPanel();
            this.SuspendLayout();
            // 
            // btn_Custom
            // 
            this.btn_Custom.AutoSize = true;
            this.btn_Custom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Custom.Location = new System.Drawing.Point(26, 76);
            this.btn_Custom.Name = "btn_Custom";
            this.btn_Custom.Size = new System.Drawing.Size(60, 17);
            this.btn_Custom.TabIndex = 15;
            this.btn_Custom.Text = "Custom";
            this.btn_Custom.UseVisualStyleBackColor = true;
            this.btn_Custom.CheckedChanged += new System.EventHandler(this.btn_CheckedChanged);
            // 
            // btn_USB
            // 
            this.btn_USB.AutoSize = true;
            this.btn_USB.Checked = true;
            this.btn_USB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_USB.Location = new System.Drawing.Point(26, 55);
            this.btn_USB.Name = "btn_USB";
            this.btn_USB.Size = new System.Drawing.Size(47, 17);
            this.btn_USB.TabIndex = 14;
            this.btn_USB.TabStop = true;
            this.btn_USB.Text = "USB";
            this.btn_USB.UseVisualStyleBackColor = true;
            this.btn_USB.CheckedChanged += new System.EventHandler(this.btn_CheckedChanged);
            // 
            // lbl_progress
            // 
            this.lbl_progress.AutoSize = true;
            this.lbl_progress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_progress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_progress.Location = new System.Drawing.Point(23, 108);
            this.lbl_progress.Name = "lbl_progress";
            this.lbl_progress.Size = new System.Drawing.Size(77, 13);
            this.lbl_progress.TabIndex = 13;
            this.lbl_progress.Text = "Progress Label";
            // 
            // txt_UploadIP
            // 
            this.txt_UploadIP.Location = new System.Drawing.Point(93, 75);
            this.txt_UploadIP.Name = "txt_UploadIP";
            this.txt_UploadIP.Size = new System.Drawing.Size(95, 20);
            this.txt_UploadIP.TabIndex = 9;
            this.txt_UploadIP.Text = "192.168.200.1";
            // 
            // Close_btn
            // 
            this.Close_btn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Close_btn.Location = new System.Drawing.Point(274, 78);
            this.Close_btn.Name = "Close_btn";
            this.Close_btn.Size = new System.Drawing.Size(88, 22);
            this.Close_btn.TabIndex = 11;
            this.Close_btn.Text = "Close";
            this.Close_btn.UseVisualStyleBackColor = true;
            this.Close_btn.Click += new System.EventHandler(this.Close_btn_Click);
            // 
            // btn_UploadKey
            // 
            this.btn_UploadKey.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_UploadKey.Location = new System.Drawing.Point(274, 50);
            this.btn_UploadKey.Name = "btn_UploadKey";
            this.btn_UploadKey.Size = new System.Drawing.Size(88, 22);
            this.btn_UploadKey.TabIndex = 10;
            this.btn_UploadKey.Text = "Upgrade";
            this.btn_UploadKey.UseVisualStyleBackColor = true;
            this.btn_UploadKey.Click += new System.EventHandler(this.btn_UploadKey_Click);
            // 
            // garraLia2xxDriverCheckPanel1
            // 
            this.garraLia2xxDriverCheckPanel1.AutoSize = true;
            this.garraLia2xxDriverCheckPanel1.BackColor = System.Drawing.Color.White;
            this.garraLia2xxDriverCheckPanel1.CustomIpAddress = null;
            this.garraLia2xxDriverCheckPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.garraLia2xxDriverCheckPanel1.Location = new System.Drawing.Point(0, 0);
            this.garraLia2xxDriverCheckPanel1.Name = "garraLia2xxDriverCheckPanel1";
            this.garraLia2xxDriverCheckPanel1.Size = new System.Drawing.Size(425, 31);
            this.garraLia2xxDriverCheckPanel1.TabIndex = 16;
            this.garraLia2xxDriverCheckPanel1.usbMode = true;
            // 
            // frmKeyUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 130);
            this.Controls.Add(this.garraLia2xxDriverCheckPanel1);
            this.Controls.Add(this.btn_Custom);
            this.Controls.Add(this.btn_USB);
            this.Controls.Add(this.lbl_progress);
            this.Controls.Add(this.txt_UploadIP);
            this.Controls.Add(this.Close_btn);
            this.Controls.Add(this.btn_UploadKey);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmKeyUpload";
            this.Text = "Key Upgrade";
            this.Load += new System.EventHandler(this.frmKeyUpload_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton btn_Custom;
        private System.Windows.Forms.RadioButton btn_USB;
        private System.Windows.Forms.Label lbl_progress;
        private System.Windows.Forms.TextBox txt_UploadIP;
        private System.Windows.Forms.Button Close_btn;
        private System.Windows.Forms.Button btn_UploadKey;
        private GARRALIA2xxDriverInstallation.UIControls.GARRALIA2xxDriverCheckPanel garraLia2xxDriverCheckPanel1;
    }
}
