/*
 * Opens a fixed-size dialog that creates or edits one lubrication reading for a measurement point.
 * The constructors build the controls in code and fill the status list. In edit mode they then
 * load the stored reading, which also replaces the default status flag and operator. On OK,
 * cmdOK_Click checks that RMS and status are filled in and builds a BasicMeasurement from the
 * editors and the point's CategoryDetail. It then saves or updates that reading through the
 * MeasurementBusinessLogic made in the constructor. CurrentStatus tells the caller whether the
 * user finished, cancelled or hit an error.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Lube;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.Measurement
{
    /// <summary>
    /// Add / edit a reading of a lubrication point: date, ultrasound RMS / max RMS / peak, the
    /// grease shots given (with the point's grease gun and grease) and the lubrication status.
    /// Saved through MeasurementBusinessLogic like the other readings.
    /// </summary>
    public class frmMeasurementLubeSense : Form
    {
        private readonly BLShared.UIModes _CurrentMode;
        private readonly MeasurementNode _Category;
        private readonly int? _MeasurementID;
        private readonly MeasurementBusinessLogic _MeasurementManager;
        /// <summary>
        /// New readings are flagged as entered by hand. LoadMeasurement overwrites this in edit
        /// mode, so an edit keeps the stored flag.
        /// </summary>
        private MeasurementBusinessLogic.MeasurementStatusFlag _MeasurementStatus = MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered;
        // operator 1 for a new reading, as frmMeasurement gives it; an edited reading keeps its own
        private Operator.Operator _Operator = new Operator.OperatorBusinessLogic().RetrieveOperator(1);

        private readonly UltraDateTimeEditor dtpMeasureDate = new UltraDateTimeEditor();
        private readonly UltraNumericEditor txtRMS = new UltraNumericEditor { NumericType = NumericType.Double };
        private readonly UltraNumericEditor txtMaxRMS = new UltraNumericEditor { NumericType = NumericType.Double };
        private readonly UltraNumericEditor txtPeak = new UltraNumericEditor { NumericType = NumericType.Double };
        private readonly UltraNumericEditor txtGreaseShots = new UltraNumericEditor();
        private readonly UltraComboEditor cboStatus = new UltraComboEditor();
        private readonly UltraButton cmdOK = new UltraButton();
        private readonly UltraButton cmdCancel = new UltraButton();

        public BLShared.UIStatus CurrentStatus { get; private set; } = BLShared.UIStatus.None;

        /// <summary>
        /// For a new reading, the public overloads pass a null id to the private constructor. For
        /// an edit, they pass the given id.
        /// </summary>
        public frmMeasurementLubeSense(BLShared.UIModes CurrentMode, MeasurementNode Category) : this(CurrentMode, Category, null) { }

        public frmMeasurementLubeSense(BLShared.UIModes CurrentMode, MeasurementNode Category, int MeasurementID) : this(CurrentMode, Category, (int?)MeasurementID) { }

        private frmMeasurementLubeSense(BLShared.UIModes CurrentMode, MeasurementNode Category, int? MeasurementID)
        {
            _CurrentMode = CurrentMode;
            _Category = Category;
            _MeasurementID = MeasurementID;
            // The manager is bound to the point's node id and to the Ultrasound_Basic group,
            // whatever sensor the point has.
            _MeasurementManager = new MeasurementBusinessLogic(Convert.ToInt32(Category.NodeID), SensorBusinessLogic.SensorGroups.Ultrasound_Basic);

            Text = (CurrentMode == BLShared.UIModes.EditEntry ? "Edit reading - " : "New reading - ") + Category.NodeName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            // Sized to fit six rows at 32 pixels each. The last editor starts at y 170 and ends at
            // 192, which leaves room for the buttons at y 215 to 240.
            ClientSize = new Size(360, 250);

            string unit = SensorBusinessLogic.USMeasureUnit();
            AddRow("Date", dtpMeasureDate, 0);
            AddRow("RMS (" + unit + ")", txtRMS, 1);
            AddRow("Max RMS (" + unit + ")", txtMaxRMS, 2);
            AddRow("Peak (" + unit + ")", txtPeak, 3);
            AddRow("Grease shots", txtGreaseShots, 4);
            AddRow("Status", cboStatus, 5);
            dtpMeasureDate.Format = DateTimePickerFormat.Custom;
            // Joins the PC culture's short date pattern with its long time pattern, so the time of
            // day can be seen and set as well as the date.
            dtpMeasureDate.CustomFormat = BLShared.PCCulture.DateTimeFormat.ShortDatePattern + " " + BLShared.PCCulture.DateTimeFormat.LongTimePattern;
            dtpMeasureDate.DateTime = TimeManagement.SystemDateTime.Now;
            cboStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
                        // Only statuses that have a non-empty level name are offered. Each item's
                        // data value is the enum itself, which is what cmdOK_Click tests with
                        // "is".
                        foreach (LubeAlarmBusinessLogic.LubeAlarmStatus status in Enum.GetValues(typeof(LubeAlarmBusinessLogic.LubeAlarmStatus)))
                if (LubeAlarmBusinessLogic.GetLubeAlarmLevelName(status) != string.Empty)
                    cboStatus.Items.Add(status, LubeAlarmBusinessLogic.GetLubeAlarmLevelName(status));
            
            cmdOK.Text = "OK";
            cmdOK.SetBounds(190, 215, 75, 25);
            cmdOK.Click += cmdOK_Click;
            cmdCancel.Text = "Cancel";
            cmdCancel.SetBounds(275, 215, 75, 25);
            // Cancel only sets the status and closes. DialogResult is left unset here.
            cmdCancel.Click += delegate { CurrentStatus = BLShared.UIStatus.UserCanceled; Close(); };
            Controls.AddRange(new Control[] { cmdOK, cmdCancel });
            // Enter triggers OK, and Escape triggers Cancel.
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;

            // A null id or a non-edit mode skips loading, so the dialog keeps today's date and
            // empty editors. Because of the "as" cast, a reading that is not a BasicMeasurement
            // arrives as null, and LoadMeasurement then leaves the defaults in place.
            if (_CurrentMode == BLShared.UIModes.EditEntry && _MeasurementID.HasValue)
                LoadMeasurement(_MeasurementManager.RetrieveMeasurement(_MeasurementID.Value) as BasicMeasurement);
        }

        private void AddRow(string Caption, Control Editor, int Row)
        {
            UltraLabel label = new UltraLabel { Text = Caption };
            // The label sits 4 pixels below its editor so the text lines up with it. For row 2,
            // the label is at y 78 and the editor at y 74.
            label.SetBounds(10, 14 + Row * 32, 120, 20);
            Editor.SetBounds(140, 10 + Row * 32, 210, 22);
            Controls.Add(label);
            Controls.Add(Editor);
        }

        private static object NullableValue(double? Value)
        {
            // Boxes the double, or returns null so that the editor is blanked.
            return Value.HasValue ? (object)Value.Value : null;
        }

        private static double? ReadValue(UltraNumericEditor Editor)
        {
            // Treats null, DBNull or blank text as no value. Anything else is converted to a
            // double.
            return Editor.Value == null || Editor.Value == DBNull.Value || Editor.Text.Trim().Length == 0 ? (double?)null : Convert.ToDouble(Editor.Value);
        }

        private void LoadMeasurement(BasicMeasurement Measurement)
        {
            if (Measurement == null)
                return;
            dtpMeasureDate.DateTime = Measurement.MeasuredDateTime;
            txtRMS.Value = NullableValue(Measurement.MeasuredPrimeValue);
            txtMaxRMS.Value = NullableValue(Measurement.MeasuredPeakValue);
            txtPeak.Value = NullableValue(Measurement.RealPeakValue);
            txtGreaseShots.Value = NullableValue(Measurement.NbGreaseShot);
            if (Measurement.LubeAlarmStatus.HasValue)
                cboStatus.Value = (LubeAlarmBusinessLogic.LubeAlarmStatus)Measurement.LubeAlarmStatus.Value;
            _MeasurementStatus = Measurement.MeasurementSatus;
            // Keeps the stored operator, so saving an edit does not replace it with operator 1.
            _Operator = Measurement.Operator;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // the lube panels read the RMS and the status of every reading
                if (ReadValue(txtRMS) == null || !(cboStatus.Value is LubeAlarmBusinessLogic.LubeAlarmStatus))
                {
                    MessageBox.Show("Enter the RMS value and the status of the reading.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                CategoryDetail detail = _Category.CategoryDetail;
                // Builds a fresh reading object each time. MeasurementID stays null for a new
                // reading. The grease gun and grease come from the point's current detail, not
                // from the loaded reading.
                BasicMeasurement reading = new BasicMeasurement
                {
                    MeasurementID = _MeasurementID,
                    CategoryID = _Category.NodeID,
                    Sensor = detail.CategorySensor,
                    MeasuredDateTime = dtpMeasureDate.DateTime,
                    MeasuredPrimeValue = ReadValue(txtRMS),
                    MeasuredPeakValue = ReadValue(txtMaxRMS),
                    RealPeakValue = ReadValue(txtPeak),
                    NbGreaseShot = ReadValue(txtGreaseShots),
                    LubeAlarmStatus = cboStatus.Value is LubeAlarmBusinessLogic.LubeAlarmStatus status ? (int?)status : null,
                    GreaseGun = detail.GreaseGunId.HasValue ? GreaseGun.GreaseGunBusinessLogic.FindGreaseGun(detail.GreaseGunId.Value) : null,
                    Grease = detail.GreaseId.HasValue ? Grease.GreaseBusinessLogic.FindGrease(detail.GreaseId.Value) : null,
                    Operator = _Operator,
                };
                reading.MeasurementSatus = _MeasurementStatus;
                // Edit mode updates the existing row, and any other mode inserts a new one.
                bool saved = _CurrentMode == BLShared.UIModes.EditEntry ? _MeasurementManager.UpdateMeasurement(reading) : _MeasurementManager.SaveMeasurement(reading);
                // If the save returns false, the dialog stays open without a message and
                // CurrentStatus is not changed.
                if (saved)
                {
                    CurrentStatus = BLShared.UIStatus.Completted;
                    DialogResult = DialogResult.OK;
                    Close();
                    // Runs after Close, so the views refresh only once the dialog has already been
                    // dismissed.
                    MeasurementBusinessLogic.RefreshMeasurementViews(Convert.ToInt32(_Category.NodeID));
                }
            }
            catch (Exception ex)
            {
                // An exception leaves the dialog open, which lets the user correct the input and
                // press OK again.
                CurrentStatus = BLShared.UIStatus.ErrorOccured;
                Log.Instance.LogMsg("Saving the lubrication reading failed: " + ex.Message, Log.Level.Error);
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
