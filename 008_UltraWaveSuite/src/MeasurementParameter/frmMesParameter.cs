/*
 * Edits how many readings the measurement list shows, and saves the choice through
 * MesParaBusinessLogic. The constructor sets fallback values and selects All. It then loads the
 * stored parameter, whose limit type picks the radio button and fills the matching editor. OK
 * reads the stored parameter again, overwrites only its limit type and limit text, and saves it.
 * The dialog closes with OK only when that save succeeds, and CurrentStatus tells the caller
 * whether the user saved, cancelled or neither.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.MeasurementParameter
{
    /// <summary>
    /// Measurement parameters of an SDT270 data folder: which readings the measurement list shows
    /// (all, the most recent n, or a date range). The column choices of the saved parameter are
    /// kept as they are.
    /// </summary>
    public class frmMesParameter : Form
    {
        /// <summary>
        /// Reads the stored parameter when the form opens, and reads and saves it again on OK.
        /// </summary>
        private readonly MesParaBusinessLogic _ParaManager = new MesParaBusinessLogic();
        private readonly RadioButton radAll = new RadioButton { Text = "All readings" };
        private readonly RadioButton radMostRecent = new RadioButton { Text = "Most recent" };
        private readonly RadioButton radDateRange = new RadioButton { Text = "From" };
        private readonly UltraNumericEditor txtMostRecent = new UltraNumericEditor();
        private readonly UltraDateTimeEditor dtpFromDate = new UltraDateTimeEditor();
        private readonly UltraDateTimeEditor dtpToDate = new UltraDateTimeEditor();

        /// <summary>
        /// Stays None until Cancel sets UserCanceled or a successful save sets Completted; a failed
        /// save leaves it unchanged.
        /// </summary>
        public BLShared.UIStatus CurrentStatus { get; private set; } = BLShared.UIStatus.None;

        public frmMesParameter(int NodeID)
        {
            Text = "Measurement parameters";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(380, 160);

            radAll.SetBounds(15, 15, 150, 22);
            radMostRecent.SetBounds(15, 45, 100, 22);
            txtMostRecent.SetBounds(120, 45, 80, 22);
            // Fallback count shown when the stored parameter is not Most_Recent; a stored
            // Most_Recent overwrites it.
            txtMostRecent.Value = 10;
            radDateRange.SetBounds(15, 75, 60, 22);
            dtpFromDate.SetBounds(80, 75, 120, 22);
            UltraLabel lblTo = new UltraLabel { Text = "to" };
            lblTo.SetBounds(210, 78, 20, 20);
            dtpToDate.SetBounds(235, 75, 120, 22);
            // Fallback range from one month ago up to today, replaced only by a stored Date_Range.
            dtpFromDate.DateTime = DateTime.Today.AddMonths(-1);
            dtpToDate.DateTime = DateTime.Today;
            UltraButton cmdOK = new UltraButton { Text = "OK" };
            cmdOK.SetBounds(200, 122, 75, 25);
            cmdOK.Click += cmdOK_Click;
            UltraButton cmdCancel = new UltraButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cmdCancel.SetBounds(285, 122, 75, 25);
            // Cancel closes the dialog through its DialogResult; this handler only records the
            // status.
            cmdCancel.Click += delegate { CurrentStatus = BLShared.UIStatus.UserCanceled; };
            Controls.AddRange(new Control[] { radAll, radMostRecent, txtMostRecent, radDateRange, dtpFromDate, lblTo, dtpToDate, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;

            // All stays selected when no parameter is stored or its limit type is one the switch
            // does not handle; checking another radio button below clears it.
            radAll.Checked = true;
            MeasurementParameter parameter = _ParaManager.RetrieveMeasurementParameter();
            if (parameter != null)
            {
                switch (parameter.MeasureLimitType)
                {
                    case MesParaBusinessLogic.MeasurementLimits.Most_Recent:
                        radMostRecent.Checked = true;
                        // MeasureLimit holds the count as text, e.g. "25" gives 25.
                        txtMostRecent.Value = Convert.ToInt32(parameter.MeasureLimit);
                        break;
                    case MesParaBusinessLogic.MeasurementLimits.Date_Range:
                        radDateRange.Checked = true;
                        dtpFromDate.DateTime = parameter.FromDate;
                        dtpToDate.DateTime = parameter.ToDate;
                        break;
                }
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Reading the stored parameter again keeps every field other than the limit type and
            // limit as saved; a new parameter is used only when none is stored.
            MeasurementParameter parameter = _ParaManager.RetrieveMeasurementParameter() ?? new MeasurementParameter();
            if (radMostRecent.Checked)
            {
                parameter.MeasureLimitType = MesParaBusinessLogic.MeasurementLimits.Most_Recent;
                // Stored as whole-number text, the form the constructor converts back with
                // Convert.ToInt32.
                parameter.MeasureLimit = Convert.ToInt32(txtMostRecent.Value).ToString();
            }
            else if (radDateRange.Checked)
            {
                parameter.MeasureLimitType = MesParaBusinessLogic.MeasurementLimits.Date_Range;
                // Same text form as the SDT340 parameter form: "from,to" in the current culture.
                parameter.MeasureLimit = dtpFromDate.DateTime.ToString() + "," + dtpToDate.DateTime.ToString();
            }
            else
            {
                parameter.MeasureLimitType = MesParaBusinessLogic.MeasurementLimits.All;
                parameter.MeasureLimit = string.Empty;
            }
            // cmdOK has no DialogResult of its own, so when the save fails the dialog stays open
            // with CurrentStatus unchanged.
            if (_ParaManager.SaveMeasurementParameter(parameter))
            {
                CurrentStatus = BLShared.UIStatus.Completted;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
