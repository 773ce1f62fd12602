/*
 * A modal dialog asks for a measurement interval as a count plus a unit from
 * NodeBusinessLogic.CategoryIntervels. OK checks the count, fills CurrentCategoryDetail, sets
 * CurrentStatus to Completted and closes with DialogResult.OK. Cancel sets CurrentStatus to
 * UserCanceled. Both properties are what the dialog leaves behind once ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Node
{
    /// <summary>
    /// Asks the measurement interval (a number of hours, days, weeks or months) for the selected
    /// measurement points; the caller writes it to them (CurrentCategoryDetail).
    /// </summary>
    public class frmCategoryIntervel : Form
    {
        private readonly UltraNumericEditor txtIntervel = new UltraNumericEditor();
        private readonly UltraComboEditor cboIntervelType = new UltraComboEditor();

        /// <summary>
        /// Stays None when the window is closed without either button, for example with the title
        /// bar's close box.
        /// </summary>
        public BLShared.UIStatus CurrentStatus { get; private set; } = BLShared.UIStatus.None;

        /// <summary>The interval chosen (CategoryIntervel and IntervelType).</summary>
        public CategoryDetail CurrentCategoryDetail { get; } = new CategoryDetail();

        public frmCategoryIntervel()
        {
            Text = "Measurement interval";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(320, 95);

            UltraLabel lblIntervel = new UltraLabel { Text = "Every" };
            lblIntervel.SetBounds(15, 18, 50, 20);
            txtIntervel.SetBounds(70, 15, 80, 22);
            txtIntervel.Value = 1;
            cboIntervelType.SetBounds(160, 15, 145, 22);
            cboIntervelType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            // Every value of the enum except None becomes a choice, in the order Enum.GetValues
            // returns them, that is by underlying value.
            foreach (NodeBusinessLogic.CategoryIntervels type in Enum.GetValues(typeof(NodeBusinessLogic.CategoryIntervels)))
            {
                if (type != NodeBusinessLogic.CategoryIntervels.None)
                    cboIntervelType.Items.Add(type);
            }
            // The default is every 1 month, since the count editor starts at 1 above.
            cboIntervelType.Value = NodeBusinessLogic.CategoryIntervels.Month;
            UltraButton cmdOK = new UltraButton { Text = "OK" };
            cmdOK.SetBounds(145, 57, 75, 25);
            cmdOK.Click += cmdOK_Click;
            UltraButton cmdCancel = new UltraButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cmdCancel.SetBounds(230, 57, 75, 25);
            // The button's DialogResult already closes the dialog; this handler only records that
            // the user cancelled.
            cmdCancel.Click += delegate { CurrentStatus = BLShared.UIStatus.UserCanceled; };
            Controls.AddRange(new Control[] { lblIntervel, txtIntervel, cboIntervelType, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // A null value counts as 0, and any count below 1 is refused with the warning, keeping
            // the dialog open; for example 2 with Week stores CategoryIntervel 2 and IntervelType
            // Week.
            int intervel = txtIntervel.Value == null ? 0 : Convert.ToInt32(txtIntervel.Value);
            if (intervel <= 0)
            {
                MessageBox.Show("Enter an interval of at least 1.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            CurrentCategoryDetail.CategoryIntervel = intervel;
            // The combo is a drop-down list filled only with enum values, so its value is cast
            // straight to the enum.
            CurrentCategoryDetail.IntervelType = (NodeBusinessLogic.CategoryIntervels)cboIntervelType.Value;
            CurrentStatus = BLShared.UIStatus.Completted;
            DialogResult = DialogResult.OK;
        }
    }
}
