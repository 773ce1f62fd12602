/*
 * Modal dialog for the Y-axis limits of a graph. The caller sets MaxValue and MinValue, the Load
 * handler shows them, and OK parses both boxes in the current culture. Invalid input keeps the
 * dialog open. Valid input writes both values back and reports through bChanged whether either one
 * differs.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using UltraWave_Suite.DomainGraphs;

namespace UltraWave_Suite.FFT
{
    /// <summary>
    /// Asks for the minimum and maximum of the Y axis of a time-domain or frequency-domain graph.
    /// bChanged is true when the user confirmed valid values (minimum below maximum).
    /// </summary>
    public class frmYValues : Form
    {
        private readonly TextBox txtMax = new TextBox();
        private readonly TextBox txtMin = new TextBox();

        public frmYValues(DynamicMode mode)
        {
            Text = mode == DynamicMode.TimeDomain ? "Time domain: Y axis" : "Frequency domain: Y axis";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(260, 110);
            Label lblMax = new Label { Text = "Max Y" };
            lblMax.SetBounds(10, 13, 80, 20);
            txtMax.SetBounds(100, 10, 150, 20);
            Label lblMin = new Label { Text = "Min Y" };
            lblMin.SetBounds(10, 43, 80, 20);
            txtMin.SetBounds(100, 40, 150, 20);
            Button btnOk = new Button { Text = "OK" };
            btnOk.SetBounds(94, 75, 75, 25);
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(175, 75, 75, 25);
            btnOk.Click += btnOk_Click;
            Controls.AddRange(new Control[] { lblMax, txtMax, lblMin, txtMin, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // Filling the boxes on Load rather than in the constructor shows values the caller set
            // after construction.
            Load += delegate
            {
                txtMax.Text = MaxValue.ToString(CultureInfo.CurrentCulture);
                txtMin.Text = MinValue.ToString(CultureInfo.CurrentCulture);
            };
        }

        public double MaxValue { get; set; }
        public double MinValue { get; set; }
        public bool bChanged { get; private set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            double max, min;
            // Both boxes must parse and the minimum must be strictly below the maximum. For
            // example, 10 and 10 is rejected.
            if (!double.TryParse(txtMax.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out max)
                || !double.TryParse(txtMin.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out min) || min >= max)
            {
                MessageBox.Show(this, "Enter a minimum below the maximum.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Confirming the same two values closes with OK but leaves bChanged false.
            bChanged = max != MaxValue || min != MinValue;
            MaxValue = max;
            MinValue = min;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
