/*
 * Computes four bearing frequency factors from the ball count, contact angle, pitch diameter and
 * ball diameter typed into the numeric fields. Any value change in any field reruns
 * Settings_ValueChanged, which writes results into the blue labels and enables OK only for valid
 * input. Load first sets tooltips, units, decimal places and zeroed results. After the dialog
 * closes, the caller reads results through nullable properties that parse the label text.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;
using Infragistics.Win.Misc;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.Bearing
{
    public partial class frmBearingCalculator : Form
    {
        /// <summary>
        /// Localized tooltip strings come from the BearingStrings resources in this assembly and
        /// are looked up with BLShared.CurrentUICulture.
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager(
            "UltraWave_Suite.Bearing.BearingStrings",
            Assembly.GetExecutingAssembly());

        public frmBearingCalculator()
        {
            InitializeComponent();
        }

        private void frmBearingCalculator_Load(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolTip ToolTip1 = new System.Windows.Forms.ToolTip();
            // The caption label and the value label of each factor get the same tooltip, so
            // hovering over either one explains it.
            ToolTip1.SetToolTip(labelBPFI, _ResManager.GetString("ttBPFI", BLShared.CurrentUICulture));
            ToolTip1.SetToolTip(labelBPFO, _ResManager.GetString("ttBPFO", BLShared.CurrentUICulture));
            ToolTip1.SetToolTip(labelBSF, _ResManager.GetString("ttBSF", BLShared.CurrentUICulture));
            ToolTip1.SetToolTip(labelFTF, _ResManager.GetString("ttFTF", BLShared.CurrentUICulture));

            ToolTip1.SetToolTip(BPFILbl, _ResManager.GetString("ttBPFI", BLShared.CurrentUICulture));
            ToolTip1.SetToolTip(BPFOLbl, _ResManager.GetString("ttBPFO", BLShared.CurrentUICulture));
            ToolTip1.SetToolTip(BSFLbl, _ResManager.GetString("ttBSF", BLShared.CurrentUICulture));
            ToolTip1.SetToolTip(FTFLbl, _ResManager.GetString("ttFTF", BLShared.CurrentUICulture));

            UnitPDLbl.Text = SensorBusinessLogic.BearingMeasureUnit();
            UnitBDLbl.Text = SensorBusinessLogic.BearingMeasureUnit();

            // An enum's GetHashCode yields its underlying integer, so this compares numeric unit
            // codes. Inch values get three decimals, while other units keep the two set in the
            // designer.
            if (SensorBusinessLogic.BearingMeasureUnitEnum() == SensorBusinessLogic.BearingUnits.inch.GetHashCode())
            {
                nuPD.DecimalPlaces = 3;
                nuBD.DecimalPlaces = 3;
            }

            // Controls[0] of a NumericUpDown is its up/down button part, so hiding it leaves a
            // plain entry box.
            nuZ.Controls[0].Visible = false;
            nuAngle.Controls[0].Visible = false;
            nuPD.Controls[0].Visible = false;
            nuBD.Controls[0].Visible = false;

            BPFILbl.Text = "0.0";
            BPFOLbl.Text = "0.0";
            BSFLbl.Text = "0.0";
            FTFLbl.Text = "0.0";
        }


        /// <summary>
        /// Handles ValueChanged for all four fields. Any zero input clears the results and disables
        /// OK, so the dialog cannot be accepted with a stale result.
        /// </summary>
        private void Settings_ValueChanged(object sender, EventArgs e)
        {
            double PD = Convert.ToDouble(nuPD.Value);
            double BD = Convert.ToDouble(nuBD.Value);
            // Convert.ToInt16 throws OverflowException for values above 32767.
            int z = Convert.ToInt16(nuZ.Value);

            if (PD > 0 && BD > 0 && z > 0)
            {
                // Degrees to radians, for example 15° gives 0.2618 rad.
                double Angle = Convert.ToDouble(nuAngle.Value) * Math.PI / 180;
                // Despite its name, this holds the ratio BD/PD × cos(angle), for example BD 10, PD
                // 50 and angle 0 give 0.2. All four formulas use it.
                double cos_Angle = BD / PD * Math.Cos(Angle);
                double xquadrad = cos_Angle * cos_Angle;
                // With z = 9 and the ratio 0.2: BPFI = 4.5 × 1.2 = 5.4, BPFO = 4.5 × 0.8 = 3.6,
                // BSF = 2.5 × (1 − 0.04) = 2.4, FTF = 0.8 / 2 = 0.4.
                double BPFI = z / 2.0 * (1.0 + cos_Angle);
                double BPFO = z / 2.0 * (1.0 - cos_Angle);
                double BSF = PD / (2.0 * BD) * (1.0 - xquadrad);
                double FTF = (1.0 - cos_Angle) / 2;

                // Text is rounded to two decimals, while Tag keeps the unrounded double.
                BPFILbl.Text = Convert.ToDouble(BPFI).ToString("0.00");
                BPFILbl.Tag = BPFI;
                BPFOLbl.Text = Convert.ToString(Convert.ToDouble(BPFO).ToString("0.00"));
                BPFOLbl.Tag = BPFO;
                BSFLbl.Text = Convert.ToString(Convert.ToDouble(BSF).ToString("0.00"));
                BSFLbl.Tag = BSF;
                FTFLbl.Text = Convert.ToString(Convert.ToDouble(FTF).ToString("0.00"));
                FTFLbl.Tag = FTF;
                closeBtn.Enabled = true;
            }
            else
            {
                // A null Tag marks that no valid result exists, and the text returns to the "0.0"
                // placeholder.
                BPFILbl.Tag = null;
                BPFOLbl.Tag = null;
                BSFLbl.Tag = null;
                FTFLbl.Tag = null;
                BPFILbl.Text = "0.0";
                BPFOLbl.Text = "0.0";
                BSFLbl.Text = "0.0";
                FTFLbl.Text = "0.0";
                closeBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Reruns the calculation with an empty EventArgs.
        /// </summary>
        private void nu_KeyPress(object sender, KeyPressEventArgs e)
        {

            Settings_ValueChanged(sender, new EventArgs());

        }

        /// <summary>
        /// Parses the label text, so it returns the two-decimal rounded value rather than Tag. When
        /// nothing has been calculated, the "0.0" placeholder makes it return 0, because only empty
        /// text yields null.
        /// </summary>
        public Nullable<double> BPFI
        {
            get
            {
                if (BPFILbl.Text != string.Empty)
                    return Convert.ToDouble(BPFILbl.Text);
                else
                    return null;
            }
        }

        public Nullable<double> BPFO
        {
            get
            {
                if (BPFOLbl.Text != string.Empty)
                    return Convert.ToDouble(BPFOLbl.Text);
                else
                    return null;
            }
        }

        public Nullable<double> BSF
        {
            get
            {
                if (BSFLbl.Text != string.Empty)
                    return Convert.ToDouble(BSFLbl.Text);
                else
                    return null;
            }
        }

        public Nullable<double> FTF
        {
            get
            {
                if (FTFLbl.Text != string.Empty)
                    return Convert.ToDouble(FTFLbl.Text);
                else
                    return null;
            }
        }

        /// <summary>
        /// Selects from the start through the length of the value's string form, so typing replaces
        /// the whole number.
        /// </summary>
        private void nu_Enter(object sender, EventArgs e)
        {
            NumericUpDown temp = (sender as NumericUpDown);
            temp.Select(0, Convert.ToString(temp.Value).Length);
        }

        /// <summary>
        /// Wired to each field's MouseUp, this repeats the select-all after a click has placed the
        /// caret.
        /// </summary>
        private void nu_MouseDown(object sender, MouseEventArgs e)
        {
            NumericUpDown temp = (sender as NumericUpDown);
            temp.Select(0, Convert.ToString(temp.Value).Length);
        }
    }
}
