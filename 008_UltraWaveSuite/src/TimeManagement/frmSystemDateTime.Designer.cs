namespace UltraWave_Suite.TimeManagement {
    partial class frmSystemDateTime {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.picker = new System.Windows.Forms.DateTimePicker();
            this.OkBtn = new System.Windows.Forms.Button();
            this.UseSystemDateBtn = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // picker
            // 
            this.picker.Location = new System.Drawing.Point(12, 35);
            this.picker.Name = "picker";
            this.picker.Size = new System.Drawing.Size(200, 20);
            this.picker.TabIndex = 0;
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(137, 74);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(75, 23);
            this.OkBtn.TabIndex = 4;
            this.OkBtn.Text = "Ok";
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new System.EventHandler(this.ApplyBtn_Click);
            // 
            // UseSystemDateBtn
            // 
            this.UseSystemDateBtn.AutoSize = true;
            this.UseSystemDateBtn.Location = new System.Drawing.Point(15, 13);
            this.UseSystemDateBtn.Name = "UseSystemDateBtn";
            this.UseSystemDateBtn.Size = new System.Drawing.Size(108, 17);
            this.UseSystemDateBtn.TabIndex = 6;
            this.UseSystemDateBtn.Text = "Use System Date";
            this.UseSystemDateBtn.UseVisualStyleBackColor = true;
            this.UseSystemDateBtn.CheckedChanged += new System.EventHandler(this.UseSystemDateBtn_CheckedChanged);
            // 
            // frmSystemDateTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(232, 109);
            this.Controls.Add(this.UseSystemDateBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.picker);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSystemDateTime";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "System Date Time";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DateTimePicker picker;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.CheckBox UseSystemDateBtn;
    }
}
