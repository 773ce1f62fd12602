/*
 * Loads and reacts to the alarm form's sensor controls. LoadSensorList binds and orders the sensor
 * grid, SelectedSoftId and SelectedHardId read the chosen sensor back, and LoadRelativeModeAlarm
 * copies a stored relative-mode alarm into the relative controls, converting values by sensor
 * group and trigger field. While the grid is rebound, the shared flag _RelodSensors is raised so
 * that ucSensorList_ValueChanged ignores the selection events that binding fires. A completed
 * sensor change rebuilds the trigger list, threshold bounds and sample-rate/frequency controls,
 * then calls LoadUnit. The data-folder flag in BLShared sets whether the grid is keyed by SoftID
 * or HardID, and the loader and both selection readers depend on that choice.
 */
#region NameSpaces

using System;
using System.Windows.Forms;
using System.Collections.Generic;

using UltraWave_Suite.Sensor;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Base_Classes;

#endregion

namespace UltraWave_Suite.Alarm
{
    public partial class frmAlarm : Form
    {
        #region Methods

        /// <summary>
        /// fonction de remplissage d'alarme relative
        /// </summary>
        /// <param name="_RelativeMode">alarme relative</param>
        void LoadRelativeModeAlarm(RelativeModeAlarm _RelativeMode, SensorBusinessLogic.SensorGroups Group, AlarmBusinessLogic.FieldsOnTrigger TriggerField)
        {
            // Values are converted according to the group and the trigger field. Tempreture, and
            // Humidity_Temperature with Dry, use the temperature converters. Vibration with RMS or
            // peak acceleration uses the acceleration converters, and vibration with RMSSpeed uses
            // the velocity converters. Anything else is shown unconverted. Converted values are
            // rounded to two decimals, so a converted 3.14159 is shown as 3.14.
            try
            {

                MeasurementBusinessLogic _MeasurementManager = new MeasurementBusinessLogic();

                // The RelativeModeID is kept as text in the check box's Tag, so the ID stays on
                // the control that shows the mode.
                this.chkRelative.Checked = true;
                this.chkRelative.Tag = _RelativeMode.RelativeModeID.ToString();

                if (_RelativeMode.Mode == AlarmBusinessLogic.RelativeModes.ReferenceValue)
                {
                    // A ReferenceValue mode with no Reference object falls back to selecting the
                    // previous-value option, and the reference text box and its Tag are left as
                    // they were.
                    if (_RelativeMode.Reference != null)
                    {
                        this.optReferenceValue.Checked = true;
                        // A temperature reference goes through ConvertTemperatureValue with the
                        // flag false, and the result is rounded to two places before it is shown.
                        if (Group == SensorBusinessLogic.SensorGroups.Tempreture)
                            this.txtReferenceValue.Text = Math.Round(MeasurementBusinessLogic.ConvertTemperatureValue((double)_RelativeMode.Reference.ReferenceValue, false), 2).ToString();

                        else if (Group == SensorBusinessLogic.SensorGroups.Humidity_Temperature && TriggerField == AlarmBusinessLogic.FieldsOnTrigger.Dry)
                            this.txtReferenceValue.Text = Math.Round(MeasurementBusinessLogic.ConvertTemperatureValue((double)_RelativeMode.Reference.ReferenceValue, false), 2).ToString();

                        else
                        {
                            // Vibration references are converted only for the acceleration and
                            // RMSSpeed trigger fields. Ultrasound references are rounded without
                            // conversion. Any other group is shown through a plain ToString, with
                            // no rounding.
                            if (BLShared.IsVibration(Group) && (TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration || TriggerField == AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration))
                                this.txtReferenceValue.Text = Math.Round(MeasurementBusinessLogic.ConvertAccelerationValue((double)_RelativeMode.Reference.ReferenceValue, false), 2).ToString();

                            else if (BLShared.IsVibration(Group) && TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                                this.txtReferenceValue.Text = Math.Round(MeasurementBusinessLogic.ConvertVelocityValue((double)_RelativeMode.Reference.ReferenceValue, false), 2).ToString();

                            else if (BLShared.IsUltrasound(Group))
                                this.txtReferenceValue.Text = Math.Round((double)_RelativeMode.Reference.ReferenceValue, 2).ToString();

                            else
                                this.txtReferenceValue.Text = _RelativeMode.Reference.ReferenceValue.ToString();
                        }

                        // The ReferenceID is kept in the text box's Tag alongside the displayed
                        // value.
                        this.txtReferenceValue.Tag = _RelativeMode.Reference.ReferenceID.ToString();
                    }
                    else
                        this.optPreviousValue.Checked = true;
                }
                else if (_RelativeMode.Mode == AlarmBusinessLogic.RelativeModes.PreviousValue)
                    this.optPreviousValue.Checked = true;
                else if (_RelativeMode.Mode == AlarmBusinessLogic.RelativeModes.StartingValue)
                    this.optStartingValue.Checked = true;

                // Both direction boxes are cleared first, so that a mode with no GrowingUp or
                // GrowingDown level leaves them unchecked. The loop then re-checks only the
                // directions that the level list contains.
                this.chkGrowingUp.Checked = false;
                this.chkGrowingDown.Checked = false;

                // Niveau d'alarme (Valeurs d'incrémentation/décrémentation)
                for (int i = 0; i < _RelativeMode.RelativeLevels.Count; i++)
                {
                    // A GrowingUp level checks the increase box and stores its RelativeLevelID in
                    // the Tag. If the list holds two levels of the same type, the later one
                    // overwrites the Tag and the values written by the earlier one.
                    if (_RelativeMode.RelativeLevels[i].LevelType == AlarmBusinessLogic.RelativeLevelTypes.GrowingUp)
                    {
                        this.chkGrowingUp.Checked = true;
                        this.chkGrowingUp.Tag = _RelativeMode.RelativeLevels[i].RelativeLevelID.ToString();

                        // For temperature, the differences go through the percentage converter
                        // rather than the value converter, because they are relative amounts and
                        // not absolute readings.
                        if (Group == SensorBusinessLogic.SensorGroups.Tempreture)
                        {
                            // A null warning or danger difference skips the assignment, so the
                            // numeric editor keeps whatever it already held.
                            if (_RelativeMode.RelativeLevels[i].WarningDifference != null)
                                this.txtIncreWarning.Value = Math.Round(MeasurementBusinessLogic.ConvertTemperaturePercentage((double)_RelativeMode.RelativeLevels[i].WarningDifference, false), 2);

                            if (_RelativeMode.RelativeLevels[i].DangerDifference != null)
                                this.txtIncreDanger.Value = Math.Round(MeasurementBusinessLogic.ConvertTemperaturePercentage((double)_RelativeMode.RelativeLevels[i].DangerDifference, false), 2);
                        }
                        else if (Group == SensorBusinessLogic.SensorGroups.Humidity_Temperature && TriggerField == AlarmBusinessLogic.FieldsOnTrigger.Dry)
                        {
                            if (_RelativeMode.RelativeLevels[i].WarningDifference != null)
                                this.txtIncreWarning.Value = Math.Round(MeasurementBusinessLogic.ConvertTemperaturePercentage((double)_RelativeMode.RelativeLevels[i].WarningDifference, false), 2);

                            if (_RelativeMode.RelativeLevels[i].DangerDifference != null)
                                this.txtIncreDanger.Value = Math.Round(MeasurementBusinessLogic.ConvertTemperaturePercentage((double)_RelativeMode.RelativeLevels[i].DangerDifference, false), 2);
                        }
                        else
                        {
                            // Vibration differences use the acceleration-percentage or
                            // velocity-percentage converter, following the same trigger-field
                            // split as the reference value above.
                            if (BLShared.IsVibration(Group) && (TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration || TriggerField == AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration))
                            {
                                if (_RelativeMode.RelativeLevels[i].WarningDifference != null)
                                    this.txtIncreWarning.Value = Math.Round(MeasurementBusinessLogic.ConvertAccelerationPercentage((double)_RelativeMode.RelativeLevels[i].WarningDifference, false), 2);

                                if (_RelativeMode.RelativeLevels[i].DangerDifference != null)
                                    this.txtIncreDanger.Value = Math.Round(MeasurementBusinessLogic.ConvertAccelerationPercentage((double)_RelativeMode.RelativeLevels[i].DangerDifference, false), 2);
                            }
                            else if (BLShared.IsVibration(Group) && TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                            {
                                if (_RelativeMode.RelativeLevels[i].WarningDifference != null)
                                    this.txtIncreWarning.Value = Math.Round(MeasurementBusinessLogic.ConvertVelocityPercentage((double)_RelativeMode.RelativeLevels[i].WarningDifference, false), 2);

                                if (_RelativeMode.RelativeLevels[i].DangerDifference != null)
                                    this.txtIncreDanger.Value = Math.Round(MeasurementBusinessLogic.ConvertVelocityPercentage((double)_RelativeMode.RelativeLevels[i].DangerDifference, false), 2);
                            }
                            else
                            {
                                // For groups with no conversion, the stored differences are
                                // assigned as they are, with no rounding and no null check.
                                this.txtIncreWarning.Value = _RelativeMode.RelativeLevels[i].WarningDifference;
                                this.txtIncreDanger.Value = _RelativeMode.RelativeLevels[i].DangerDifference;

                            }

                        }
                    }

                    else if (_RelativeMode.RelativeLevels[i].LevelType == AlarmBusinessLogic.RelativeLevelTypes.GrowingDown)
                    {
                        // The GrowingDown branch mirrors the GrowingUp one, but it writes to the
                        // decrease controls and the decrease box's Tag.
                        this.chkGrowingDown.Checked = true;
                        this.chkGrowingDown.Tag = _RelativeMode.RelativeLevels[i].RelativeLevelID.ToString();

                        // Temperature decrease differences are converted as percentages, like the
                        // increase ones, and are skipped when null.
                        if (Group == SensorBusinessLogic.SensorGroups.Tempreture)
                        {
                            if (_RelativeMode.RelativeLevels[i].WarningDifference != null)
                                this.txtDecreWarning.Value = Math.Round(MeasurementBusinessLogic.ConvertTemperaturePercentage((double)_RelativeMode.RelativeLevels[i].WarningDifference, false), 2);

                            if (_RelativeMode.RelativeLevels[i].DangerDifference != null)
                                this.txtDecreDanger.Value = Math.Round(MeasurementBusinessLogic.ConvertTemperaturePercentage((double)_RelativeMode.RelativeLevels[i].DangerDifference, false), 2);
                        }
                        else if (Group == SensorBusinessLogic.SensorGroups.Humidity_Temperature && TriggerField == AlarmBusinessLogic.FieldsOnTrigger.Dry)
                        {
                            if (_RelativeMode.RelativeLevels[i].WarningDifference != null)
                                this.txtDecreWarning.Value = Math.Round(MeasurementBusinessLogic.ConvertTemperaturePercentage((double)_RelativeMode.RelativeLevels[i].WarningDifference, false), 2);

                            if (_RelativeMode.RelativeLevels[i].DangerDifference != null)
                                this.txtDecreDanger.Value = Math.Round(MeasurementBusinessLogic.ConvertTemperaturePercentage((double)_RelativeMode.RelativeLevels[i].DangerDifference, false), 2);
                        }
                        else
                        {
                            // The vibration decrease differences use the same converter choice as
                            // the increase branch.
                            if (BLShared.IsVibration(Group) && (TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration || TriggerField == AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration))
                            {
                                if (_RelativeMode.RelativeLevels[i].WarningDifference != null)
                                    this.txtDecreWarning.Value = Math.Round(MeasurementBusinessLogic.ConvertAccelerationPercentage((double)_RelativeMode.RelativeLevels[i].WarningDifference, false), 2);

                                if (_RelativeMode.RelativeLevels[i].DangerDifference != null)
                                    this.txtDecreDanger.Value = Math.Round(MeasurementBusinessLogic.ConvertAccelerationPercentage((double)_RelativeMode.RelativeLevels[i].DangerDifference, false), 2);

                            }

                            else if (BLShared.IsVibration(Group) && TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                            {
                                if (_RelativeMode.RelativeLevels[i].WarningDifference != null)
                                    this.txtDecreWarning.Value = Math.Round(MeasurementBusinessLogic.ConvertVelocityPercentage((double)_RelativeMode.RelativeLevels[i].WarningDifference, false), 2);

                                if (_RelativeMode.RelativeLevels[i].DangerDifference != null)
                                    this.txtDecreDanger.Value = Math.Round(MeasurementBusinessLogic.ConvertVelocityPercentage((double)_RelativeMode.RelativeLevels[i].DangerDifference, false), 2);
                            }
                            else
                            {
                                // Without conversion, the decrease differences are copied straight
                                // into the editors.
                                this.txtDecreWarning.Value = _RelativeMode.RelativeLevels[i].WarningDifference;
                                this.txtDecreDanger.Value = _RelativeMode.RelativeLevels[i].DangerDifference;

                            }
                        }
                    }
                }



            }
            catch (System.Exception Ex)
            {
                // Any failure is rethrown as GARRALIAException with the original message, the form
                // name and the method name.
                throw new GARRALIAException(Ex.Message, "frmAlarm", "LoadRelativeModeAlarm(RelativeModeAlarm _RelativeMode)");
            }
        }

        /// <summary>
        /// The grid is bound to sensor views chosen by IsExtended and the data-folder flag. Rows
        /// for sensors the current user owns are moved to the top, selected SoftIDs are hidden, and
        /// the first row is selected.
        /// </summary>
        private void LoadSensorList(bool IsExtended)
        {
            // This flag tells ucSensorList_ValueChanged to return early while the DataSource is
            // replaced and rows are moved. It is lowered again only after layout resumes.
            _RelodSensors = true;

            List<Views.Sensor.SensorView> SensorsView = new List<Views.Sensor.SensorView>();
            Login.LoginUserManager userPermission = new Login.LoginUserManager();
            List<string> SensorsSoftId = new List<string>();

            // Without the data-folder flag, extended and basic sensors are loaded separately, each
            // with the matching list of owned SoftIDs, and the grid is keyed by SoftID.
            if (BLShared.IsGARRALIA340DataFolder == false)
            {
                if (IsExtended) // capteur extended.
                {
                    SensorsView = _SensorManager.RetrieveExtendedSensorViews();

                    SensorsSoftId = userPermission.UserOwnedExtendedSensorSoftIDs(BLShared.CurrentUser.UserID.Value);
                }
                else
                {
                    SensorsView = _SensorManager.RetrieveBasicSensorViews();

                    SensorsSoftId = userPermission.UserOwnedBasicSensorSoftIDs(BLShared.CurrentUser.UserID.Value);
                }
                // ValueMember decides what ucSensorList.Value returns, and SelectedSoftId and
                // SelectedHardId both read it.
                this.ucSensorList.ValueMember = "SoftID";
            }
            else
            {
                // With the data-folder flag set, all sensor views are loaded and the ownership
                // order uses the extended SoftID list. The grid is keyed by HardID, so Value then
                // yields a HardID.
                SensorsView = _SensorManager.RetrieveSensorViews();
                SensorsSoftId = userPermission.UserOwnedExtendedSensorSoftIDs(BLShared.CurrentUser.UserID.Value);

                this.ucSensorList.ValueMember = "HardID";

            }

            // Temperature rows get their unit from TemperatureMeasureUnit before binding, so the
            // grid shows the unit currently configured for temperature rather than the stored
            // group unit.
            for (int i = 0; i < SensorsView.Count; i++)
            {
                if (SensorsView[i].SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                    SensorsView[i].SensorGroupUnit = SensorBusinessLogic.TemperatureMeasureUnit();
            }

            // DisplayMember and ValueMember are set before DataSource, so binding uses them
            // straight away. Layout is suspended only after binding, while rows are moved and
            // hidden.
            this.ucSensorList.DisplayMember = "SensorName";
            this.ucSensorList.DataSource = SensorsView;
            this.ucSensorList.SuspendLayout();


            // Reordering happens only when the user has owned SoftIDs recorded. Each owned SoftID
            // at index i is searched for among the rows, and a match is moved to position i. For
            // example, with owned ["B","A"] and rows [A,B,C], B moves to 0, giving [B,A,C], and A
            // is then already at 1.
            if (userPermission.IsUserOwnedSoftIDsExists(BLShared.CurrentUser.UserID.Value))
            {
                for (int i = 0; i < SensorsSoftId.Count; i++)
                {
                    for (int j = 0; j < this.ucSensorList.Rows.Count; j++)
                    {
                        // The index check keeps the target position i inside the row count, so a
                        // longer owned list than grid rows cannot ask Move for a position past the
                        // end.
                        if (SensorsSoftId[i] == this.ucSensorList.Rows[j].Cells["SoftID"].Value.ToString() && i < this.ucSensorList.Rows.Count)
                        {
                            this.ucSensorList.Rows.Move(this.ucSensorList.Rows[j], i);
                        }
                    }
                }
            }

            // Without the data-folder flag, rows whose SoftID equals one of seven fixed strings
            // are hidden. They stay in the Rows collection and the data source.
            if (BLShared.IsGARRALIA340DataFolder == false)
            {
                for (int i = 0; i < this.ucSensorList.Rows.Count; i++)
                {
                    if (this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0206" || this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0207" || this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0306" || this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0307" || this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0209" || this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0309" || this.ucSensorList.Rows[i].Cells["SoftID"].Value.ToString() == "0x0A00")
                    {
                        this.ucSensorList.Rows[i].Hidden = true;
                    }
                }
            }

            this.ucSensorList.ResumeLayout();
            _RelodSensors = false;

            // Row 0 is selected only when it is not disabled. This runs after _RelodSensors is
            // lowered, so the selection can reach the ValueChanged handler.
            if (this.ucSensorList.Rows[0].Activation != Infragistics.Win.UltraWinGrid.Activation.Disabled)
                this.ucSensorList.Rows[0].Selected = true;
        }


        /// <summary>
        /// fonction retournant le SoftId du capteur selectionné
        /// </summary>
        /// <returns>SoftId</returns>
        string SelectedSoftId()
        {
            // Without the data-folder flag, the grid is keyed by SoftID and its Value is returned
            // directly.
            if (BLShared.IsGARRALIA340DataFolder == false)
            {
                return ucSensorList.Value.ToString();
            }
            else
            {
                // With the data-folder flag, the grid Value is a HardID. The SoftID is built from
                // it by GetSensorSoftId340, using the sample rate for both extended groups and the
                // frequency only for Accelerometer_Extended. Both stay null for any other group.
                int? _NEchant = null;
                int? _Frequence = null;

                // En extended une propriété a renseigner.
                if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Accelerometer_Extended.ToString() ||
                    this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Ultrasound_Extended.ToString())
                {
                    // The sample rate comes from the sample-rate combo. ucSensorList_ValueChanged
                    // has already filled that combo and selected its first entry.
                    _NEchant = Convert.ToInt32(this.ucSamplerateList.Value);
                }

                if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Accelerometer_Extended.ToString())
                {
                    _Frequence = Convert.ToInt32(this.ucFrequencyList.Value);
                }

                return UltraWave_Suite.Sensor.SensorsParameters340BusinessLogic.GetSensorSoftId340(this.ucSensorList.Value.ToString(), _NEchant, _Frequence);
            }
        }


        /// <summary>
        /// Fonction retournant le HardId du capteur selectionné
        /// </summary>
        /// <returns>HardId</returns>
        string SelectedHardId()
        {
            // The choice mirrors SelectedSoftId. With the data-folder flag the grid Value already
            // is the HardID. Otherwise the HardID is read from the selected row's HardID cell.
            if (BLShared.IsGARRALIA340DataFolder)
            {
                return this.ucSensorList.Value.ToString();
            }

            return this.ucSensorList.SelectedRow.Cells["HardID"].Value.ToString();
        }


        /// <summary>
        /// Permet de déterminer si le capteur est un capteur d'alarme ou pas.
        /// </summary>
        /// <param name="SensorType">Type du capteur</param>
        /// <param name="accelero">indique s'il faut chercher les accelero dans les capteurs d'alarme</param>
        /// <returns></returns>
        bool IsAlarmSensor(string SensorType, bool accelero)
        {
            // A true accelero argument tests the type string with BLShared.IsVibration, and a
            // false one tests it with IsUltrasound. The method only decides which of the two
            // checks to apply.
            if (accelero)
            {
                // BASIC
                return BLShared.IsVibration(SensorType);
                
            }
            else
            {
                //EXTENDED
                return BLShared.IsUltrasound(SensorType);
            }
        }


        #endregion

        #region Events

        /// <summary>
        /// Runs when the chosen sensor changes. It resets the form's trigger, threshold,
        /// sample-rate and relative controls to suit the new sensor's group.
        /// </summary>
        private void ucSensorList_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Binding in LoadSensorList fires this event repeatedly. The early return keeps
                // those events from clearing and rebuilding the controls mid-load.
                if (_RelodSensors == true)
                    return;

                // The trigger list is emptied first, so only the entries for the newly selected
                // group remain.
                this.cmbTriggerOn.Items.Clear();

                // Thresholds for basic and extended accelerometers cannot go below zero. Every
                // other group accepts any value down to Int32.MinValue.
                if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Accelerometer_Extended.ToString() ||
                    this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Accelerometer_Basic.ToString())
                {
                    this.txtThresholdOne.MinValue = 0;
                    this.txtThresholdTwo.MinValue = 0;
                    this.txtThresholdThree.MinValue = 0;
                }
                else
                {
                    this.txtThresholdOne.MinValue = Int32.MinValue;
                    this.txtThresholdTwo.MinValue = Int32.MinValue;
                    this.txtThresholdThree.MinValue = Int32.MinValue;
                }


                // With the data-folder flag, the sample-rate and frequency selections are reset
                // before being rebuilt. The previous sensor's choices therefore do not carry over
                // into SelectedSoftId.
                if (BLShared.IsGARRALIA340DataFolder)
                {
                    this.ucSamplerateList.DataSource = null;
                    this.ucSamplerateList.SelectedIndex = -1;

                    this.ucFrequencyList.SelectedIndex = -1;

                    // Extended sensors need a sample rate. Ultrasound loads its list for the
                    // sensor's focus mode, while the accelerometer uses the fixed accelerometer
                    // list and also enables the frequency combo at its first entry.
                    if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Accelerometer_Extended.ToString() ||
                        this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Ultrasound_Extended.ToString())
                    {
                        this.ucFrequencyList.Enabled = false;
                        this.lbl_Samplerate.Enabled = true;
                        this.ucSamplerateList.Enabled = true;

                        if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Ultrasound_Extended.ToString())
                        {
                            LoadSamplerateList_US(SensorsParameters340BusinessLogic.GetSensorParameter340FocusMode(Convert.ToString(this.ucSensorList.Value)));
                            this.ucSamplerateList.DataSource = _samplerateList_US;

                        }
                        else
                        {
                            this.ucFrequencyList.Enabled = true;
                            this.ucSamplerateList.DataSource = this._samplerateList_accelero;
                            this.ucFrequencyList.SelectedIndex = 0;
                        }
                        // The first sample rate is selected only after DataSource is assigned, so
                        // index 0 refers to the newly bound list.
                        this.ucSamplerateList.SelectedIndex = 0;
                    }
                    else
                    {
                        // Non-extended sensors use neither combo, so both combos and their labels
                        // are disabled.
                        this.lbl_Samplerate.Enabled = false;
                        this.ucSamplerateList.Enabled = false;

                        this.lbl_Freqency.Enabled = false;
                        this.ucFrequencyList.Enabled = false;
                    }
                }

                // Différentes propriétés en fonction des capteurs .
                if (IsAlarmSensor(this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString(), false))
                {
                    // Ultrasound is tested first, and each trigger item is added with the enum's
                    // hash code as its data value and a localized label. The lblP labels are
                    // hidden for this group, and the humidity and vibration groups below do the
                    // same.
                    this.cmbTriggerOn.Items.Add(AlarmBusinessLogic.FieldsOnTrigger.USRMS.GetHashCode(), _ResManager.GetString("String10", BLShared.CurrentUICulture));
                    this.cmbTriggerOn.Items.Add(AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS.GetHashCode(), _ResManager.GetString("String11", BLShared.CurrentUICulture));
                    this.cmbTriggerOn.Items.Add(AlarmBusinessLogic.FieldsOnTrigger.USPeak.GetHashCode(), _ResManager.GetString("String12", BLShared.CurrentUICulture));
                    this.cmbTriggerOn.Items.Add(AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor.GetHashCode(), _ResManager.GetString("String13", BLShared.CurrentUICulture));
                    lblP1.Visible = false;
                    lblP2.Visible = false;
                    lblP3.Visible = false;
                    lblP4.Visible = false;

                    // The sample-rate and frequency controls are made visible for ultrasound only
                    // when the data-folder flag is set.
                    if (BLShared.IsGARRALIA340DataFolder == true)
                    {
                        lbl_Samplerate.Visible = true;
                        ucSamplerateList.Visible = true;

                        lbl_Freqency.Visible = true;
                        ucFrequencyList.Visible = true;
                    }

                }
                else if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Humidity_Temperature.ToString())
                {
                    // Humidity_Temperature offers relative humidity and Dry, and it reuses the
                    // temperature label for Dry. Choosing Dry makes LoadRelativeModeAlarm apply
                    // temperature conversion.
                    this.cmbTriggerOn.Items.Add(AlarmBusinessLogic.FieldsOnTrigger.RelativeHumidity.GetHashCode(), _ResManager.GetString("String2", BLShared.CurrentUICulture));
                    this.cmbTriggerOn.Items.Add(AlarmBusinessLogic.FieldsOnTrigger.Dry.GetHashCode(), _ResManager.GetString("String7", BLShared.CurrentUICulture));
                    lblP1.Visible = false;
                    lblP2.Visible = false;
                    lblP3.Visible = false;
                    lblP4.Visible = false;
                }
                else if (IsAlarmSensor(this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString(), true))
                {
                    // Vibration sensors offer four acceleration and speed fields. Only RMS and
                    // peak acceleration and RMSSpeed get converted values in
                    // LoadRelativeModeAlarm.
                    this.cmbTriggerOn.Items.Add(AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration.GetHashCode(), _ResManager.GetString("String3", BLShared.CurrentUICulture));
                    this.cmbTriggerOn.Items.Add(AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration.GetHashCode(), _ResManager.GetString("String4", BLShared.CurrentUICulture));
                    this.cmbTriggerOn.Items.Add(AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration.GetHashCode(), _ResManager.GetString("String5", BLShared.CurrentUICulture));
                    this.cmbTriggerOn.Items.Add(AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed.GetHashCode(), _ResManager.GetString("String6", BLShared.CurrentUICulture));
                    lblP1.Visible = false;
                    lblP2.Visible = false;
                    lblP3.Visible = false;
                    lblP4.Visible = false;
                }
                else if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Tempreture.ToString())
                {
                    // Temperature, RPM and MassFlow each offer a single trigger field, and they
                    // show the lblP labels.
                    this.cmbTriggerOn.Items.Add(AlarmBusinessLogic.FieldsOnTrigger.Temperature.GetHashCode(), _ResManager.GetString("String7", BLShared.CurrentUICulture));
                    lblP1.Visible = true;
                    lblP2.Visible = true;
                    lblP3.Visible = true;
                    lblP4.Visible = true;
                }
                else if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.RPM.ToString())
                {
                    this.cmbTriggerOn.Items.Add(AlarmBusinessLogic.FieldsOnTrigger.RPM.GetHashCode(), _ResManager.GetString("String8", BLShared.CurrentUICulture));
                    lblP1.Visible = true;
                    lblP2.Visible = true;
                    lblP3.Visible = true;
                    lblP4.Visible = true;
                }
                else if (this.ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.MassFlow.ToString())
                {
                    this.cmbTriggerOn.Items.Add(AlarmBusinessLogic.FieldsOnTrigger.MFL.GetHashCode(), _ResManager.GetString("String9", BLShared.CurrentUICulture));
                    lblP1.Visible = true;
                    lblP2.Visible = true;
                    lblP3.Visible = true;
                    lblP4.Visible = true;
                }
                else
                {
                    // Any other group gets the generic Value field, labelled with the enum name
                    // instead of a resource string.
                    this.cmbTriggerOn.Items.Add(AlarmBusinessLogic.FieldsOnTrigger.Value.GetHashCode(), AlarmBusinessLogic.FieldsOnTrigger.Value.ToString());
                    lblP1.Visible = true;
                    lblP2.Visible = true;
                    lblP3.Visible = true;
                    lblP4.Visible = true;
                }

                // Selecting the first trigger entry and returning to the previous-value option
                // with an empty reference means no relative reference is kept from the last
                // sensor.
                this.cmbTriggerOn.SelectedIndex = 0;
                this.optPreviousValue.Checked = true;
                this.txtReferenceValue.Text = string.Empty;

                // LoadUnit runs after the trigger field is selected, so it sees the new sensor's
                // state.
                LoadUnit();

                // The form is marked modified only when a sensor change completes, not on the
                // early return during loading.
                _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
                
            }
            catch (System.Exception Ex)
            {
                // Failures are wrapped in the application's exception type with the form and
                // handler name, as in the other handlers.
                throw new GARRALIAException(Ex.Message, "frmAlarm", "ucSensorList_ValueChanged(object sender, EventArgs e)");
            }
        }


        private void chkAbsolute_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking Absolute enables its group box and hides the three lblDCol labels.
                // Unchecking it reverses both.
                this.ugbAbsolute.Enabled = this.chkAbsolute.Checked;
                this.lblDColOne.Visible = !this.chkAbsolute.Checked;
                this.lblDColTwo.Visible = !this.chkAbsolute.Checked;
                this.lblDColThree.Visible = !this.chkAbsolute.Checked;


                _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
            }
            catch (System.Exception Ex)
            {
                throw new GARRALIAException(Ex.Message, "frmAlarm", "chkAbsolute_CheckedChanged(object sender, EventArgs e)");
            }
        }

        private void chkSafe_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The Safe group box is enabled exactly while its check box is checked, and the
                // change marks the form as modified.
                this.ugbSafe.Enabled = this.chkSafe.Checked;
                _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
            }
            catch (System.Exception Ex)
            {
                throw new GARRALIAException(Ex.Message, "frmAlarm", "chkSafe_CheckedChanged(object sender, EventArgs e)");
            }
        }

        private void chkRelative_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The Relative group box follows its check box. When LoadRelativeModeAlarm ticks
                // chkRelative, this handler also runs and enables the box.
                this.ugbRelative.Enabled = this.chkRelative.Checked;
                _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
            }
            catch (System.Exception Ex)
            {
                throw new GARRALIAException(Ex.Message, "frmAlarm", "chkRelative_CheckedChanged(object sender, EventArgs e)");
            }
        }

        #endregion
    }
}
