/*
 * Lets the user choose how much measurement history to keep: a number of months, a number of
 * years, or everything after a chosen date. It then runs the measurement archive with the matching
 * cutoff date on a background worker. Load reads the saved choice and checks the matching radio
 * button, whose CheckedChanged handler records the mode and enables only that mode's editor. The
 * Archive button asks twice for confirmation, starts the worker and saves the mode with its value.
 * The worker computes the cutoff through ArchiveDate and hands it to MeasurementBusinessLogic,
 * while ProgressChanged and RunWorkerCompleted update the progress bar and report errors on the UI
 * side.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using UltraWave_Suite.MeasurementParameter;
using System.Resources;
using System.Reflection;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Properties;

namespace UltraWave_Suite.Measurement
{
    public partial class frmArchiveMeasurement : Form
    {
        /// <summary>
        /// Texts String40 (the first confirmation, formatted with the long cutoff date as argument
        /// {0}), String41 (the dialog caption) and String42 (the second confirmation) come from
        /// this resource set and are looked up in BLShared.CurrentUICulture.
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Measurement.MeasurementStrings", Assembly.GetExecutingAssembly());
        private MesParaBusinessLogic _ParaManager = new MesParaBusinessLogic();
        /// <summary>
        /// Mode chosen in the dialog; Load and radioButton_CheckedChanged overwrite this
        /// KeepLastMonth default, and ArchiveBtn_Click saves it.
        /// </summary>
        private MesParaBusinessLogic.ArchiveMeasurementLimits _ArchiveMeasurementLimits = MesParaBusinessLogic.ArchiveMeasurementLimits.KeepLastMonth;
        /// <summary>
        /// Text form of the current mode's value: a month or year count, or the date's ToString.
        /// The ValueChanged handlers update it on every edit, but ArchiveBtn_Click rebuilds it from
        /// the selected mode before saving, so it does not matter which editor changed last.
        /// </summary>
        private string _ArchiveMeasurementLimit = string.Empty;

        public frmArchiveMeasurement()
        {
            InitializeComponent();
        }

        private void frmArchiveMeasurement_Load(object sender, EventArgs e)
        {
            this.Icon = Resources.GARRALIAIcon;
            dtpFromDate.FormatProvider = BLShared.PCCulture;
            progressBar1.Visible = false;
            // The designer stores these tags as strings; here they become ints 0, 1 and 2.
            // radioButton_CheckedChanged reads them through Convert.ToInt16, which accepts either
            // form.
            KeepLastMonthBtn.Tag = 0;
            KeepLastYearBtn.Tag = 1;
            KeepAfterDateBtn.Tag = 2;

            // The saved mode decides which radio button starts checked. Checking a button that was
            // unchecked raises radioButton_CheckedChanged, which enables the matching editor, and
            // the other editors are reset so only the active mode shows a value.
            MeasurementParameter.MeasurementParameter _MeasurementParameter = _ParaManager.RetrieveArchiveMeasurementParameter();
            _ArchiveMeasurementLimits = _MeasurementParameter.ArchiveMeasureLimitType;

            if (_MeasurementParameter.ArchiveMeasureLimitType == MesParaBusinessLogic.ArchiveMeasurementLimits.KeepLastMonth)
            {
                KeepLastMonthBtn.Checked = true;
                // The saved limit must convert to Int16, or Load throws.
                txtLastMonth.Value = Convert.ToInt16(_MeasurementParameter.ArchiveMeasureLimit);
                this.txtLastYear.ResetValue();
                this.dtpFromDate.ResetValue();
            }
            else if (_MeasurementParameter.ArchiveMeasureLimitType == MesParaBusinessLogic.ArchiveMeasurementLimits.KeepLastYear)
            {
                KeepLastYearBtn.Checked = true;
                txtLastYear.Value = Convert.ToInt16(_MeasurementParameter.ArchiveMeasureLimit);
                this.txtLastMonth.ResetValue();
                this.dtpFromDate.ResetValue();
            }
            else
            {
                // Any saved mode other than the two above lands here and is shown as the
                // after-date choice with the saved ArchiveFromDate.
                KeepAfterDateBtn.Checked = true;
                this.txtLastMonth.ResetValue();
                this.txtLastYear.ResetValue();
                dtpFromDate.Value = _MeasurementParameter.ArchiveFromDate;
            }
        }

        /// <summary>
        /// Tags 0, 1 and 2 map to month, year and after-date mode. The chosen mode's editor is
        /// enabled and focused, and the other two are disabled.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt16((sender as RadioButton).Tag) == 0)
            {
                _ArchiveMeasurementLimits = MesParaBusinessLogic.ArchiveMeasurementLimits.KeepLastMonth;
                this.txtLastMonth.Enabled = true;
                this.txtLastYear.Enabled = false;
                this.dtpFromDate.Enabled = false;
                this.txtLastMonth.Focus();
            }
            else if (Convert.ToInt16((sender as RadioButton).Tag) == 1)
            {
                _ArchiveMeasurementLimits = MesParaBusinessLogic.ArchiveMeasurementLimits.KeepLastYear;
                this.txtLastMonth.Enabled = false;
                this.txtLastYear.Enabled = true;
                this.dtpFromDate.Enabled = false;
                this.txtLastYear.Focus();
            }
            else if (Convert.ToInt16((sender as RadioButton).Tag) == 2)
            {
                _ArchiveMeasurementLimits = MesParaBusinessLogic.ArchiveMeasurementLimits.KeepAfterDate;
                this.txtLastMonth.Enabled = false;
                this.txtLastYear.Enabled = false;
                this.dtpFromDate.Enabled = true;
                this.dtpFromDate.Focus();
            }
        }

        /// <summary>
        /// The cutoff is counted back from today with no time part: with 5 in the month box it is
        /// today minus five months. AddMonths and AddYears clamp to the last valid day, so 29
        /// February minus one year gives 28 February. DateTime.MinValue means no button is checked.
        /// </summary>
        private DateTime ArchiveDate()
        {
            if (KeepLastMonthBtn.Checked)
                return DateTime.Today.AddMonths(Convert.ToInt16(txtLastMonth.Value) * -1);
            else if (KeepLastYearBtn.Checked)
                return DateTime.Today.AddYears(Convert.ToInt16(txtLastYear.Value) * -1);
            else if (KeepAfterDateBtn.Checked)
                return dtpFromDate.DateTime;

            return DateTime.MinValue;
        }

        /// <summary>
        /// Repeats ArchiveDate's cutoff arithmetic to build the first confirmation text, so the two
        /// methods must change together. It returns null when no button is checked, which makes
        /// ArchiveBtn_Click do nothing.
        /// </summary>
        private string MessageConfirmation()
        {
            DateTime _ConfirmArchiveDate;
            if (KeepLastMonthBtn.Checked)
            {
                string _String40 = _ResManager.GetString("String40", BLShared.CurrentUICulture);
                _ConfirmArchiveDate = DateTime.Today;
                _ConfirmArchiveDate = _ConfirmArchiveDate.AddMonths(Convert.ToInt16(txtLastMonth.Value) * -1);
                return string.Format(_String40, _ConfirmArchiveDate.ToLongDateString());
            }
            else if (KeepLastYearBtn.Checked)
            {
                string _String40 = _ResManager.GetString("String40", BLShared.CurrentUICulture);
                _ConfirmArchiveDate = DateTime.Today;
                _ConfirmArchiveDate = _ConfirmArchiveDate.AddYears(Convert.ToInt16(txtLastYear.Value) * -1);
                return string.Format(_String40, _ConfirmArchiveDate.ToLongDateString());
            }
            else if (KeepAfterDateBtn.Checked)
            {
                string _String40 = _ResManager.GetString("String40", BLShared.CurrentUICulture);
                _ConfirmArchiveDate = dtpFromDate.DateTime;
                return string.Format(_String40, _ConfirmArchiveDate.ToLongDateString());
            }

            return null;
        }

        /// <summary>
        /// Archiving runs only after Yes on both the date confirmation and the String42 question;
        /// No at either step leaves everything unchanged.
        /// </summary>
        private void ArchiveBtn_Click(object sender, EventArgs e)
        {
            string _ConfirmationMsg = MessageConfirmation();
            if (_ConfirmationMsg != null)
            {
                DialogResult _DialogResult = MessageBox.Show(_ConfirmationMsg, _ResManager.GetString("String41", BLShared.CurrentUICulture), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (_DialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    DialogResult _ConfirmationMessageBoxDialogResult = MessageBox.Show(_ResManager.GetString("String42", BLShared.CurrentUICulture), _ResManager.GetString("String41", BLShared.CurrentUICulture), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (_ConfirmationMessageBoxDialogResult == System.Windows.Forms.DialogResult.Yes && !this.backgroundWorker1.IsBusy)
                    {
                        // The IsBusy check above keeps a second click from starting the worker
                        // again while it runs.
                        this.backgroundWorker1.RunWorkerAsync();

                        // _ArchiveMeasurementLimit is taken from the control of the selected mode,
                        // in the same format as the ValueChanged handlers below.
                        if (_ArchiveMeasurementLimits == MesParaBusinessLogic.ArchiveMeasurementLimits.KeepLastMonth)
                            _ArchiveMeasurementLimit = Convert.ToString(txtLastMonth.Value);
                        else if (_ArchiveMeasurementLimits == MesParaBusinessLogic.ArchiveMeasurementLimits.KeepLastYear)
                            _ArchiveMeasurementLimit = Convert.ToString(txtLastYear.Value);
                        else
                            _ArchiveMeasurementLimit = dtpFromDate.Value.ToString();
                        // Saving runs on the UI thread right after the worker starts, so the
                        // parameter is stored even if the archive later fails.
                        _ParaManager.SaveArchiveMeasurementParameter(_ArchiveMeasurementLimits, _ArchiveMeasurementLimit);
                    }
                }
            }
        }

        private void txtLastMonth_ValueChanged(object sender, EventArgs e)
        {
            this._ArchiveMeasurementLimit = Convert.ToString(txtLastMonth.Value);
        }

        private void txtLastYear_ValueChanged(object sender, EventArgs e)
        {
            this._ArchiveMeasurementLimit = Convert.ToString(txtLastYear.Value);
        }

        private void dtpFromDate_ValueChanged(object sender, EventArgs e)
        {
            this._ArchiveMeasurementLimit = dtpFromDate.Value.ToString();
        }

        /// <summary>
        /// Runs on a pool thread, so the progress bar is changed through BeginInvoke, because its
        /// controls belong to the UI thread. A DateTime.MinValue cutoff means no mode is selected,
        /// and nothing is archived.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            DateTime _ArchiveDate = this.ArchiveDate();
            if (_ArchiveDate != DateTime.MinValue)
            {
                progressBar1.BeginInvoke((MethodInvoker)delegate
                {
                    progressBar1.Value = 0;
                    progressBar1.Visible = true;
                });
                MeasurementBusinessLogic _MeasureDAL = new MeasurementBusinessLogic();
                // The worker itself is passed in; ProgressChanged below is what moves the bar. An
                // exception thrown here ends up in e.Error of RunWorkerCompleted.
                _MeasureDAL.ArchiveMeasurement(_ArchiveDate, backgroundWorker1);
            }
        }

        /// <summary>
        /// Only the error case is handled: the bar is hidden and the exception message is shown. On
        /// success the bar stays visible at its last value.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                progressBar1.Visible = false;
                MessageBox.Show(e.Error.Message, _ResManager.GetString("String41", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// e.ProgressPercentage must lie within the bar's Minimum and Maximum, 0 to 100 unless
        /// changed, or setting Value throws ArgumentOutOfRangeException inside the queued delegate.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.BeginInvoke((MethodInvoker)delegate
            {
                progressBar1.Value = e.ProgressPercentage;
            });
        }
    }
}
