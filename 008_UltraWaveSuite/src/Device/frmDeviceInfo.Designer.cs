namespace UltraWave_Suite.Device
{
    partial class frmDeviceInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeviceInfo));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.lblDeviceStatus = new System.Windows.Forms.Label();
            this.picBoxDeviceSelected = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lblPcbId = new System.Windows.Forms.Label();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.lblPcbNo = new System.Windows.Forms.Label();
            this.lblEqNo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBox = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraProgressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.btn_ForceUpdate = new System.Windows.Forms.Button();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.lbl_SubProgress = new System.Windows.Forms.Label();
            this.lbl_UpdateStatus = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btn_Custom = new System.Windows.Forms.RadioButton();
            this.btn_USB = new System.Windows.Forms.RadioButton();
            this.txt_CustomIP = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.garraLia2xxDriverCheckPanel1 = new GARRALIA2xxDriverInstallation.UIControls.GARRALIA2xxDriverCheckPanel();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.panelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDeviceSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
            this.ultraExpandableGroupBox1.SuspendLayout();
            this.ultraExpandableGroupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::UltraWave_Suite.Properties.Resources.GARRALIA_Ultrasound_Solutions_logoC_small;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.panelInfo);
            this.ultraTabPageControl2.Controls.Add(this.ultraExpandableGroupBox1);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // panelInfo
            // 
            this.panelInfo.Controls.Add(this.lblDeviceStatus);
            this.panelInfo.Controls.Add(this.picBoxDeviceSelected);
            this.panelInfo.Controls.Add(this.label11);
            this.panelInfo.Controls.Add(this.lblPcbId);
            this.panelInfo.Controls.Add(this.linkLabel);
            this.panelInfo.Controls.Add(this.lblPcbNo);
            this.panelInfo.Controls.Add(this.lblEqNo);
            this.panelInfo.Controls.Add(this.label3);
            this.panelInfo.Controls.Add(this.label4);
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.Name = "panelInfo";
            // 
            // lblDeviceStatus
            // 
            resources.ApplyResources(this.lblDeviceStatus, "lblDeviceStatus");
            this.lblDeviceStatus.Name = "lblDeviceStatus";
            // 
            // picBoxDeviceSelected
            // 
            this.picBoxDeviceSelected.BackColor = System.Drawing.Color.Transparent;
            this.picBoxDeviceSelected.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.picBoxDeviceSelected, "picBoxDeviceSelected");
            this.picBoxDeviceSelected.Name = "picBoxDeviceSelected";
            this.picBoxDeviceSelected.TabStop = false;
            this.picBoxDeviceSelected.Click += new System.EventHandler(this.picBoxDeviceSelected_Click);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.FromArgb(19, 58, 87);
            this.label11.Name = "label11";
            // 
            // lblPcbId
            // 
            resources.ApplyResources(this.lblPcbId, "lblPcbId");
            this.lblPcbId.ForeColor = System.Drawing.Color.FromArgb(19, 58, 87);
            this.lblPcbId.Name = "lblPcbId";
            // 
            // linkLabel
            // 
            resources.ApplyResources(this.linkLabel, "linkLabel");
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.TabStop = true;
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lblPcbNo
            // 
            resources.ApplyResources(this.lblPcbNo, "lblPcbNo");
            this.lblPcbNo.ForeColor = System.Drawing.Color.FromArgb(19, 58, 87);
            this.lblPcbNo.Name = "lblPcbNo";
            // 
            // lblEqNo
            // 
            resources.ApplyResources(this.lblEqNo, "lblEqNo");
            this.lblEqNo.ForeColor = System.Drawing.Color.FromArgb(19, 58, 87);
            this.lblEqNo.Name = "lblEqNo";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.FromArgb(19, 58, 87);
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.FromArgb(19, 58, 87);
            this.label4.Name = "label4";
            // 
            // ultraExpandableGroupBox1
            // 
            this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBox);
            resources.ApplyResources(this.ultraExpandableGroupBox1, "ultraExpandableGroupBox1");
            this.ultraExpandableGroupBox1.Expanded = false;
            this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(501, 193);
            this.ultraExpandableGroupBox1.ForeColor = System.Drawing.Color.FromArgb(19, 58, 87);
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            // 
            // ultraExpandableGroupBox
            // 
            this.ultraExpandableGroupBox.Controls.Add(this.ultraProgressBar1);
            this.ultraExpandableGroupBox.Controls.Add(this.btn_ForceUpdate);
            this.ultraExpandableGroupBox.Controls.Add(this.progressBar2);
            this.ultraExpandableGroupBox.Controls.Add(this.lbl_SubProgress);
            this.ultraExpandableGroupBox.Controls.Add(this.lbl_UpdateStatus);
            resources.ApplyResources(this.ultraExpandableGroupBox, "ultraExpandableGroupBox");
            this.ultraExpandableGroupBox.Name = "ultraExpandableGroupBox";
            // 
            // ultraProgressBar1
            // 
            resources.ApplyResources(this.ultraProgressBar1, "ultraProgressBar1");
            this.ultraProgressBar1.Name = "ultraProgressBar1";
            // 
            // btn_ForceUpdate
            // 
            resources.ApplyResources(this.btn_ForceUpdate, "btn_ForceUpdate");
            this.btn_ForceUpdate.ForeColor = System.Drawing.Color.FromArgb(19, 58, 87);
            this.btn_ForceUpdate.Name = "btn_ForceUpdate";
            this.btn_ForceUpdate.UseVisualStyleBackColor = true;
            this.btn_ForceUpdate.Click += new System.EventHandler(this.btn_ForceUpdate_Click);
            // 
            // progressBar2
            // 
            resources.ApplyResources(this.progressBar2, "progressBar2");
            this.progressBar2.Maximum = 20;
            this.progressBar2.Name = "progressBar2";
            // 
            // lbl_SubProgress
            // 
            resources.ApplyResources(this.lbl_SubProgress, "lbl_SubProgress");
            this.lbl_SubProgress.Name = "lbl_SubProgress";
            // 
            // lbl_UpdateStatus
            // 
            resources.ApplyResources(this.lbl_UpdateStatus, "lbl_UpdateStatus");
            this.lbl_UpdateStatus.Name = "lbl_UpdateStatus";
            // 
            // btn_Custom
            // 
            resources.ApplyResources(this.btn_Custom, "btn_Custom");
            this.btn_Custom.Name = "btn_Custom";
            this.btn_Custom.UseVisualStyleBackColor = true;
            // 
            // btn_USB
            // 
            resources.ApplyResources(this.btn_USB, "btn_USB");
            this.btn_USB.Checked = true;
            this.btn_USB.Name = "btn_USB";
            this.btn_USB.TabStop = true;
            this.btn_USB.UseVisualStyleBackColor = true;
            // 
            // txt_CustomIP
            // 
            resources.ApplyResources(this.txt_CustomIP, "txt_CustomIP");
            this.txt_CustomIP.Name = "txt_CustomIP";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txt_CustomIP);
            this.panel1.Controls.Add(this.btn_Custom);
            this.panel1.Controls.Add(this.btn_USB);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Style = (Infragistics.Win.UltraWinTabControl.UltraTabControlStyle)8;
            ultraTab1.Key = "noDevice";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.Key = "connectedDevice";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // garraLia2xxDriverCheckPanel1
            // 
            resources.ApplyResources(this.garraLia2xxDriverCheckPanel1, "garraLia2xxDriverCheckPanel1");
            this.garraLia2xxDriverCheckPanel1.BackColor = System.Drawing.Color.White;
            this.garraLia2xxDriverCheckPanel1.CustomIpAddress = null;
            this.garraLia2xxDriverCheckPanel1.Name = "garraLia2xxDriverCheckPanel1";
            this.garraLia2xxDriverCheckPanel1.usbMode = true;
            // 
            // frmDeviceInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.garraLia2xxDriverCheckPanel1);
            this.ForeColor = System.Drawing.Color.FromArgb(0, 57, 100);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmDeviceInfo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDeviceInfo_FormClosing);
            this.Load += new System.EventHandler(this.frmDeviceInfo_Load);
            this.Shown += new System.EventHandler(this.frmDeviceInfo_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDeviceInfo_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDeviceSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
            this.ultraExpandableGroupBox1.ResumeLayout(false);
            this.ultraExpandableGroupBox.ResumeLayout(false);
            this.ultraExpandableGroupBox.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPcbNo;
        private System.Windows.Forms.Label lblEqNo;
        private System.Windows.Forms.PictureBox picBoxDeviceSelected;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblPcbId;
        private System.Windows.Forms.Button btn_ForceUpdate;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Label lbl_SubProgress;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar1;
        private System.Windows.Forms.Label lbl_UpdateStatus;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBox;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton btn_Custom;
        private System.Windows.Forms.RadioButton btn_USB;
        private System.Windows.Forms.TextBox txt_CustomIP;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelInfo;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.Label lblDeviceStatus;
        private System.Windows.Forms.PictureBox pictureBox1;
        private GARRALIA2xxDriverInstallation.UIControls.GARRALIA2xxDriverCheckPanel garraLia2xxDriverCheckPanel1;
    }
}
