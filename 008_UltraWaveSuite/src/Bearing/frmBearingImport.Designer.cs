namespace UltraWave_Suite.Bearing
{
    partial class frmBearingImport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBearingImport));
            this.listView = new System.Windows.Forms.ListView();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.ImportBtn = new System.Windows.Forms.Button();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemNode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBearingName = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBearingOutterDiameter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBearingInnerDiameter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBearingWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBearingDescription = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbBearingUnits = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbSeparator = new System.Windows.Forms.ComboBox();
            this.headerBtn = new System.Windows.Forms.CheckBox();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.mnuImportFile = new System.Windows.Forms.ToolStripButton();
            this.mnuImportClipboard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripLabelLastFile = new System.Windows.Forms.ToolStripLabel();
            this.panelBottom.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBearingUnits)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.listView, "listView");
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HideSelection = false;
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.OwnerDraw = true;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.cancelBtn);
            this.panelBottom.Controls.Add(this.ImportBtn);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // cancelBtn
            // 
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // ImportBtn
            // 
            resources.ApplyResources(this.ImportBtn, "ImportBtn");
            this.ImportBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ImportBtn.Name = "ImportBtn";
            this.ImportBtn.UseVisualStyleBackColor = true;
            this.ImportBtn.Click += new System.EventHandler(this.ImportBtn_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNode,
            this.mnuBearingName,
            this.mnuBearingOutterDiameter,
            this.mnuBearingInnerDiameter,
            this.mnuBearingWidth,
            this.mnuBearingDescription});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // toolStripMenuItemNode
            // 
            this.toolStripMenuItemNode.Name = "toolStripMenuItemNode";
            resources.ApplyResources(this.toolStripMenuItemNode, "toolStripMenuItemNode");
            this.toolStripMenuItemNode.Tag = "0";
            this.toolStripMenuItemNode.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // mnuBearingName
            // 
            this.mnuBearingName.Name = "mnuBearingName";
            resources.ApplyResources(this.mnuBearingName, "mnuBearingName");
            this.mnuBearingName.Tag = "1";
            this.mnuBearingName.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // mnuBearingOutterDiameter
            // 
            this.mnuBearingOutterDiameter.Name = "mnuBearingOutterDiameter";
            resources.ApplyResources(this.mnuBearingOutterDiameter, "mnuBearingOutterDiameter");
            this.mnuBearingOutterDiameter.Tag = "2";
            this.mnuBearingOutterDiameter.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // mnuBearingInnerDiameter
            // 
            this.mnuBearingInnerDiameter.Name = "mnuBearingInnerDiameter";
            resources.ApplyResources(this.mnuBearingInnerDiameter, "mnuBearingInnerDiameter");
            this.mnuBearingInnerDiameter.Tag = "3";
            this.mnuBearingInnerDiameter.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // mnuBearingWidth
            // 
            this.mnuBearingWidth.Name = "mnuBearingWidth";
            resources.ApplyResources(this.mnuBearingWidth, "mnuBearingWidth");
            this.mnuBearingWidth.Tag = "4";
            this.mnuBearingWidth.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // mnuBearingDescription
            // 
            this.mnuBearingDescription.Name = "mnuBearingDescription";
            resources.ApplyResources(this.mnuBearingDescription, "mnuBearingDescription");
            this.mnuBearingDescription.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbBearingUnits);
            this.panel1.Controls.Add(this.cbSeparator);
            this.panel1.Controls.Add(this.headerBtn);
            this.panel1.Controls.Add(this.ultraLabel16);
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cmbBearingUnits
            // 
            this.cmbBearingUnits.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.cmbBearingUnits.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)20;
            this.cmbBearingUnits.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbBearingUnits.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.cmbBearingUnits, "cmbBearingUnits");
            this.cmbBearingUnits.Name = "cmbBearingUnits";
            // 
            // cbSeparator
            // 
            this.cbSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbSeparator, "cbSeparator");
            this.cbSeparator.FormattingEnabled = true;
            this.cbSeparator.Name = "cbSeparator";
            // 
            // headerBtn
            // 
            resources.ApplyResources(this.headerBtn, "headerBtn");
            this.headerBtn.Name = "headerBtn";
            this.headerBtn.UseVisualStyleBackColor = true;
            this.headerBtn.CheckedChanged += new System.EventHandler(this.headerBtn_CheckedChanged);
            // 
            // ultraLabel16
            // 
            resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
            this.ultraLabel16.Name = "ultraLabel16";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuImportFile,
            this.mnuImportClipboard,
            this.toolStripSeparator2,
            this.toolStripProgressBar,
            this.toolStripLabelLastFile});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Stretch = true;
            // 
            // mnuImportFile
            // 
            this.mnuImportFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mnuImportFile, "mnuImportFile");
            this.mnuImportFile.Image = global::UltraWave_Suite.Properties.Resources.Open_32x32;
            this.mnuImportFile.Name = "mnuImportFile";
            this.mnuImportFile.Click += new System.EventHandler(this.mnuImportFile_Click);
            // 
            // mnuImportClipboard
            // 
            this.mnuImportClipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mnuImportClipboard, "mnuImportClipboard");
            this.mnuImportClipboard.Image = global::UltraWave_Suite.Properties.Resources.paste;
            this.mnuImportClipboard.Name = "mnuImportClipboard";
            this.mnuImportClipboard.Click += new System.EventHandler(this.mbuImportClipboard_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripProgressBar
            // 
            resources.ApplyResources(this.toolStripProgressBar, "toolStripProgressBar");
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            // 
            // toolStripLabelLastFile
            // 
            resources.ApplyResources(this.toolStripLabelLastFile, "toolStripLabelLastFile");
            this.toolStripLabelLastFile.Name = "toolStripLabelLastFile";
            // 
            // frmBearingImport
            // 
            this.AcceptButton = this.ImportBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBearingImport";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBearingImport_FormClosing);
            this.Load += new System.EventHandler(this.frmBearingImport_Load);
            this.panelBottom.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBearingUnits)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button ImportBtn;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuBearingName;
        private System.Windows.Forms.ToolStripMenuItem mnuBearingOutterDiameter;
        private System.Windows.Forms.ToolStripMenuItem mnuBearingInnerDiameter;
        private System.Windows.Forms.ToolStripMenuItem mnuBearingWidth;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbSeparator;
        private System.Windows.Forms.CheckBox headerBtn;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBearingUnits;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton mnuImportFile;
        private System.Windows.Forms.ToolStripButton mnuImportClipboard;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStripLabel toolStripLabelLastFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuBearingDescription;
    }
}
