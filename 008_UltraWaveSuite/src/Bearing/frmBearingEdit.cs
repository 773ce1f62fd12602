/*
 * frmBearingEdit is a dialog for creating or editing a bearing's name, type text and three
 * dimensions. The parameterless constructor starts a new custom lubrication bearing with blank
 * dimension editors, while the other constructor fills the fields from an existing bearing's
 * display values. When the dialog is closed with OK, FormClosing checks the name, outer diameter,
 * inner diameter and width in that order and keeps the dialog open at the first one that is
 * missing. The caller then reads the result with GetBearing, which writes the field values back
 * into the held Bearing object.
 */
using System;
using System.Text;
using System.Windows.Forms;
using UltraWave_Suite.Measurement;
using System.Resources;
using System.Reflection;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.Bearing
{
    public partial class frmBearingEdit : Form
    {
        /// <summary>
        /// Bearing is a class, so in edit mode this is the caller's own instance, and GetBearing
        /// changes that object rather than a copy.
        /// </summary>
        private Bearing _Bearing = null;
        /// <summary>
        /// Supplies the localized error texts and captions that FormClosing shows, looked up for
        /// BLShared.CurrentUICulture.
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Bearing.BearingStrings", Assembly.GetExecutingAssembly());

        public frmBearingEdit()
        {
            InitializeComponent();

            labelBearingODUnit.Text = SensorBusinessLogic.BearingMeasureUnit();
            labelBearingIDUnit.Text = SensorBusinessLogic.BearingMeasureUnit();
            labelBearingWidthUnit.Text = SensorBusinessLogic.BearingMeasureUnit();
            _Bearing = new Bearing(BLShared.BearingStatusEnum.bsCustom, BearingBusinessLogic.BearingType.btLubrication);
            // The editors are nullable, so a null value leaves them blank, and the closing checks
            // then make the user enter each dimension.
            txtBearingOuterDiameter.Value = null;
            txtBearingInnerDiameter.Value = null;
            txtBearingWidth.Value = null;
        }

        public frmBearingEdit(Bearing bearing)
        {
            InitializeComponent();

            labelBearingODUnit.Text = SensorBusinessLogic.BearingMeasureUnit();
            labelBearingIDUnit.Text = SensorBusinessLogic.BearingMeasureUnit();
            labelBearingWidthUnit.Text = SensorBusinessLogic.BearingMeasureUnit();

            _Bearing = bearing;
            txtBearingName.Text = bearing.Reference;
            // The editors show the Display values, and GetBearing sends edited values back through
            // ConvertBearingValue before storing them.
            txtBearingOuterDiameter.Value = bearing.DisplayOuterDiameter;
            txtBearingInnerDiameter.Value = bearing.DisplayInnerDiameter;
            txtBearingWidth.Value = bearing.DisplayWidth;
            txtBearingType.Text = bearing.Description;
        }

        private void frmBearingEdit_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.SDTIcon;
        }

        public Bearing GetBearing()
        {
            // Both constructors set _Bearing, so this only acts as a fallback that creates a new
            // custom bearing.
            if (_Bearing == null)
            {
                _Bearing = new Bearing(BLShared.BearingStatusEnum.bsCustom, BearingBusinessLogic.BearingType.btLubrication);
            }

            _Bearing.Reference = txtBearingName.Text;
            _Bearing.OuterDiameter = MeasurementBusinessLogic.ConvertBearingValue(Convert.ToDouble(txtBearingOuterDiameter.Value), true);
            _Bearing.InnerDiameter = MeasurementBusinessLogic.ConvertBearingValue(Convert.ToDouble(txtBearingInnerDiameter.Value), true);
            _Bearing.Width = MeasurementBusinessLogic.ConvertBearingValue(Convert.ToDouble(txtBearingWidth.Value), true);
            _Bearing.Description = txtBearingType.Text;
            return _Bearing;

        }

        private void frmBearingEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closeBtn sets DialogResult.OK, so Cancel or the title-bar close button
            // dismisses the form without any checks.
            if (this.DialogResult == DialogResult.OK)
            {
                // Each failed check shows an error, focuses the empty field and sets e.Cancel, and
                // the return stops later checks so only one message appears.
                if (txtBearingName.Text == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String14", BLShared.CurrentUICulture),
                        _ResManager.GetString("String11", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtBearingName.Focus();
                    e.Cancel = true;
                    return;
                }

                if (txtBearingOuterDiameter.Value == null)
                {
                    System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String15", BLShared.CurrentUICulture),
                        _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtBearingOuterDiameter.Focus();
                    e.Cancel = true;
                    return;
                }

                if (txtBearingInnerDiameter.Value == null)
                {
                    System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String16", BLShared.CurrentUICulture),
                        _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtBearingInnerDiameter.Focus();
                    e.Cancel = true;
                    return;
                }

                if (txtBearingWidth.Value == null)
                {
                    System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String17", BLShared.CurrentUICulture),
                        _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtBearingWidth.Focus();
                    e.Cancel = true;
                    return;
                }
            }
        }
    }
}
