namespace UltraWave_Suite.Measurement
{
    partial class frmArchiveMeasurement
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmArchiveMeasurement));
            this.dtpFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ArchiveBtn = new System.Windows.Forms.Button();
            this.KeepAfterDateBtn = new System.Windows.Forms.RadioButton();
            this.KeepLastMonthBtn = new System.Windows.Forms.RadioButton();
            this.txtLastMonth = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.KeepLastYearBtn = new System.Windows.Forms.RadioButton();
            this.txtLastYear = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastYear)).BeginInit();
            this.SuspendLayout();
            // 
            // dtpFromDate
            // 
            resources.ApplyResources(this.dtpFromDate, "dtpFromDate");
            this.dtpFromDate.MaskInput = "{date}";
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.ValueChanged += new System.EventHandler(this.dtpFromDate_ValueChanged);
            // 
            // ArchiveBtn
            // 
            resources.ApplyResources(this.ArchiveBtn, "ArchiveBtn");
            this.ArchiveBtn.Name = "ArchiveBtn";
            this.ArchiveBtn.UseVisualStyleBackColor = true;
            this.ArchiveBtn.Click += new System.EventHandler(this.ArchiveBtn_Click);
            // 
            // KeepAfterDateBtn
            // 
            resources.ApplyResources(this.KeepAfterDateBtn, "KeepAfterDateBtn");
            this.KeepAfterDateBtn.Name = "KeepAfterDateBtn";
            this.KeepAfterDateBtn.TabStop = true;
            this.KeepAfterDateBtn.Tag = "2";
            this.KeepAfterDateBtn.UseVisualStyleBackColor = true;
            this.KeepAfterDateBtn.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // KeepLastMonthBtn
            // 
            resources.ApplyResources(this.KeepLastMonthBtn, "KeepLastMonthBtn");
            this.KeepLastMonthBtn.Name = "KeepLastMonthBtn";
            this.KeepLastMonthBtn.TabStop = true;
            this.KeepLastMonthBtn.Tag = "0";
            this.KeepLastMonthBtn.UseVisualStyleBackColor = true;
            this.KeepLastMonthBtn.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // txtLastMonth
            // 
            resources.ApplyResources(this.txtLastMonth, "txtLastMonth");
            this.txtLastMonth.Name = "txtLastMonth";
            this.txtLastMonth.PromptChar = ' ';
            this.txtLastMonth.Value = 5;
            this.txtLastMonth.ValueChanged += new System.EventHandler(this.txtLastMonth_ValueChanged);
            // 
            // KeepLastYearBtn
            // 
            resources.ApplyResources(this.KeepLastYearBtn, "KeepLastYearBtn");
            this.KeepLastYearBtn.Name = "KeepLastYearBtn";
            this.KeepLastYearBtn.TabStop = true;
            this.KeepLastYearBtn.Tag = "1";
            this.KeepLastYearBtn.UseVisualStyleBackColor = true;
            this.KeepLastYearBtn.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // txtLastYear
            // 
            resources.ApplyResources(this.txtLastYear, "txtLastYear");
            this.txtLastYear.Name = "txtLastYear";
            this.txtLastYear.PromptChar = ' ';
            this.txtLastYear.Value = 6;
            this.txtLastYear.ValueChanged += new System.EventHandler(this.txtLastYear_ValueChanged);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.UseWaitCursor = true;
            // 
            // frmArchiveMeasurement
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.txtLastYear);
            this.Controls.Add(this.KeepLastYearBtn);
            this.Controls.Add(this.txtLastMonth);
            this.Controls.Add(this.KeepLastMonthBtn);
            this.Controls.Add(this.KeepAfterDateBtn);
            this.Controls.Add(this.ArchiveBtn);
            this.Controls.Add(this.dtpFromDate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmArchiveMeasurement";
            this.Load += new System.EventHandler(this.frmArchiveMeasurement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpFromDate;
        private System.Windows.Forms.Button ArchiveBtn;
        private System.Windows.Forms.RadioButton KeepAfterDateBtn;
        private System.Windows.Forms.RadioButton KeepLastMonthBtn;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtLastMonth;
        private System.Windows.Forms.RadioButton KeepLastYearBtn;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtLastYear;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
