namespace UltraWave_Suite.Node.Forms
{
    partial class frmToDoListSummary
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmToDoListSummary));
            this.btnClose = new System.Windows.Forms.Button();
            this.lblScheduledMeasurements = new System.Windows.Forms.Label();
            this.lblMissedMeasurements = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnShowScheduled = new System.Windows.Forms.Button();
            this.btnSchowMissed = new System.Windows.Forms.Button();
            this.btnAddScheduled = new System.Windows.Forms.Button();
            this.btnAddMissed = new System.Windows.Forms.Button();
            this.btnAddAll = new System.Windows.Forms.Button();
            this.cntAddSurvey = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblScheduledMeasurements
            // 
            resources.ApplyResources(this.lblScheduledMeasurements, "lblScheduledMeasurements");
            this.lblScheduledMeasurements.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblScheduledMeasurements.Name = "lblScheduledMeasurements";
            // 
            // lblMissedMeasurements
            // 
            resources.ApplyResources(this.lblMissedMeasurements, "lblMissedMeasurements");
            this.lblMissedMeasurements.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblMissedMeasurements.Name = "lblMissedMeasurements";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblTitle.Name = "lblTitle";
            // 
            // btnShowScheduled
            // 
            resources.ApplyResources(this.btnShowScheduled, "btnShowScheduled");
            this.btnShowScheduled.Name = "btnShowScheduled";
            this.btnShowScheduled.UseVisualStyleBackColor = true;
            this.btnShowScheduled.Click += new System.EventHandler(this.btnShowScheduled_Click);
            // 
            // btnSchowMissed
            // 
            resources.ApplyResources(this.btnSchowMissed, "btnSchowMissed");
            this.btnSchowMissed.Name = "btnSchowMissed";
            this.btnSchowMissed.UseVisualStyleBackColor = true;
            this.btnSchowMissed.Click += new System.EventHandler(this.btnShowMissed_Click);
            // 
            // btnAddScheduled
            // 
            resources.ApplyResources(this.btnAddScheduled, "btnAddScheduled");
            this.btnAddScheduled.Name = "btnAddScheduled";
            this.btnAddScheduled.UseVisualStyleBackColor = true;
            this.btnAddScheduled.Click += new System.EventHandler(this.btnAddScheduled_Click);
            // 
            // btnAddMissed
            // 
            resources.ApplyResources(this.btnAddMissed, "btnAddMissed");
            this.btnAddMissed.Name = "btnAddMissed";
            this.btnAddMissed.UseVisualStyleBackColor = true;
            this.btnAddMissed.Click += new System.EventHandler(this.btnAddMissed_Click);
            // 
            // btnAddAll
            // 
            resources.ApplyResources(this.btnAddAll, "btnAddAll");
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.UseVisualStyleBackColor = true;
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // cntAddSurvey
            // 
            this.cntAddSurvey.Name = "cntAddSurvey";
            resources.ApplyResources(this.cntAddSurvey, "cntAddSurvey");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.lblMissedMeasurements);
            this.groupBox1.Controls.Add(this.btnAddAll);
            this.groupBox1.Controls.Add(this.btnSchowMissed);
            this.groupBox1.Controls.Add(this.lblScheduledMeasurements);
            this.groupBox1.Controls.Add(this.btnAddScheduled);
            this.groupBox1.Controls.Add(this.btnAddMissed);
            this.groupBox1.Controls.Add(this.btnShowScheduled);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // frmToDoListSummary
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmToDoListSummary";
            this.Load += new System.EventHandler(this.frmToDoListSummary_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblScheduledMeasurements;
        private System.Windows.Forms.Label lblMissedMeasurements;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnShowScheduled;
        private System.Windows.Forms.Button btnSchowMissed;
        private System.Windows.Forms.Button btnAddScheduled;
        private System.Windows.Forms.Button btnAddMissed;
        private System.Windows.Forms.Button btnAddAll;
        private System.Windows.Forms.ContextMenuStrip cntAddSurvey;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
