/*
 * Fills the alarm editing form from stored alarm data. LoadExistingAlarm (by _AlarmID),
 * LoadNodeAlarm (by _CategoryID plus the trigger chosen in cmbTriggerOn) and LoadExistingAlarms
 * (the first of a category's templates) pass any alarm they find to DisplayAlarm. DisplayAlarm
 * shows the sensor, locks controls according to _CurrentMode and hands over to DisplayAlarmValue.
 * DisplayAlarmValue refreshes the level rows and fills the absolute, safe and relative sections.
 * Stored thresholds are converted to temperature, acceleration or velocity, chosen by sensor group
 * and trigger field, before they are shown. Failures are rethrown as SDTException naming the form
 * and method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Measurement;


namespace UltraWave_Suite.Alarm
{
    public partial class frmAlarm : Form
    {
        #region Private controls binder methods

        /// <summary>
        /// Fills the three level rows from RetrieveAlarmLevels in list order: index 0 goes to row
        /// one, index 1 to row two and index 2 to row three. Each row gets its name, its ID as text
        /// in Tag, its colour and its icon. The list needs at least three entries; with fewer, the
        /// indexing throws and the error comes out as SDTException.
        /// </summary>
        private void LoadLevelForNewAlarm()
        {
            try
            {

                List<AlarmLevel> _AlarmList = _AlarmManager.RetrieveAlarmLevels();
                // LevelName is used as a resource key, so the row shows the string for the current
                // UI culture rather than the stored name itself.
                txtLevelOne.Text = String.Format(_ResManager.GetString(_AlarmList[0].LevelName, BLShared.CurrentUICulture));
                txtLevelOne.Tag = _AlarmList[0].LevelID.ToString();
                lblColorOne.Appearance.BackColor = _AlarmList[0].LevelColor.LevelColor;
                picOne.Image = _AlarmList[0].LevelColor.ColorIcon.SystemImage;



                txtLevelTwo.Text = String.Format(_ResManager.GetString(_AlarmList[1].LevelName, BLShared.CurrentUICulture));
                txtLevelTwo.Tag = _AlarmList[1].LevelID.ToString();
                lblColorTwo.Appearance.BackColor = _AlarmList[1].LevelColor.LevelColor;
                picTwo.Image = _AlarmList[1].LevelColor.ColorIcon.SystemImage;


                txtLevelThree.Text = String.Format(_ResManager.GetString(_AlarmList[2].LevelName, BLShared.CurrentUICulture));
                txtLevelThree.Tag = _AlarmList[2].LevelID.ToString();
                lblColorThree.Appearance.BackColor = _AlarmList[2].LevelColor.LevelColor;
                picThree.Image = _AlarmList[2].LevelColor.ColorIcon.SystemImage;


            }
            catch (Exception ex)
            {
                // Any failure is rethrown as SDTException carrying the exception message together
                // with the form and method names; each method in this file follows the same
                // pattern.
                throw new SDTException(ex.Message, "frmAlarm", "LoadLevelForNewAlarm()");

            }

        }


        /// <summary>
        /// Displays the sensor.
        /// </summary>
        /// <remarks>Display category-detail in the form</remarks>
        private void DisplaySensor()
        {
            try
            {
                // Outside an SDT340 data folder the sensor list is keyed by the category sensor's
                // SoftID. With 340 data it is keyed by HardID, and the sample rate and filter are
                // looked up by SoftID.
                if (!BLShared.IsSDT340DataFolder)
                {
                    this.ucSensorList.Value = this._Category.CategoryDetail.CategorySensor.SoftID;
                }
                else
                {
                    this.ucSensorList.Value = _Category.CategoryDetail.CategorySensor.HardID;
                    int? SampleRate = SensorsParameters340BusinessLogic.GetSensorSampleRate340(_Category.CategoryDetail.CategorySensor.SoftID);
                    // The sample-rate and frequency lists are set only when the lookup returns a
                    // value, so a null result leaves whatever the list already held.
                    if (SampleRate.HasValue)
                    {
                        this.ucSamplerateList.Value = Convert.ToInt32(SampleRate);
                    }
                    int? Frequency = SensorsParameters340BusinessLogic.GetSensorFilter340(_Category.CategoryDetail.CategorySensor.SoftID);
                    if (Frequency.HasValue)
                    {
                        this.ucFrequencyList.Value = Convert.ToInt32(Frequency);
                    }
                }
                // After display, the sensor, sample rate, frequency and basic/extended choice are
                // locked, so the category's sensor cannot be changed from this form.
                this.ucSensorList.ReadOnly = true;
                this.ucSamplerateList.ReadOnly = true;
                this.ucFrequencyList.ReadOnly = true;
                optExtended.Enabled = false;
                optBasic.Enabled = false;
            }
            catch (Exception ex)
            {

                throw new SDTException(ex.Message, "frmAlarm", "DisplaySensor()");
            }
        }



        /// <summary>
        /// Loads the existing alarm.
        /// </summary>
        private void LoadExistingAlarm()
        {
            try
            {
                // _AlarmID is nullable; Convert.ToInt32 turns a null into 0, so the lookup then
                // asks for alarm 0.
                Alarm CurrentAlarm = _AlarmManager.RetrieveAlarm(Convert.ToInt32(_AlarmID));
                // When no alarm is found the form is left as it was; otherwise DisplayAlarm fills
                // every section.
                if (CurrentAlarm != null)
                {
                    if (CurrentAlarm.AlarmSensor.IsExtended)
                    {
                        optExtended.Checked = true;
                    }
                    DisplayAlarm(CurrentAlarm);
                }
            }
            catch (Exception ex)
            {

                throw new SDTException(ex.Message, "frmAlarm", "LoadExistingAlarm()");
            }
        }

        /// <summary>
        /// Loads the node alarm.
        /// </summary>
        private void LoadNodeAlarm()
        {
            try
            {
                // The selected trigger decides which node alarm is fetched. The combo value is
                // read as a string, parsed to an int and cast to FieldsOnTrigger, so the combo
                // must hold numeric trigger values. DisplayAlarmValue writes them in that form.
                AlarmBusinessLogic.FieldsOnTrigger _TriggerOn =
                    (AlarmBusinessLogic.FieldsOnTrigger)Convert.ToInt32(cmbTriggerOn.Value.ToString());
                Alarm CurrentAlarm = _AlarmManager.RetrieveAlarmNode(Convert.ToInt32(_CategoryID), _TriggerOn);
                if (CurrentAlarm != null)
                {
                    // If the stored alarm's sensor differs by SoftID from the category's current
                    // sensor, the alarm is re-pointed at the category sensor and saved before it
                    // is shown. The form therefore never displays a node alarm with a stale
                    // sensor.
                    if (CurrentAlarm.AlarmSensor.SoftID != _Category.CategoryDetail.CategorySensor.SoftID)
                    {
                        CurrentAlarm.AlarmSensor = _Category.CategoryDetail.CategorySensor;
                        _AlarmManager.UpdateAlarm(CurrentAlarm);
                    }
                    _AlarmID = CurrentAlarm.AlarmID;
                    if (CurrentAlarm.AlarmSensor.IsExtended)
                    {
                        optExtended.Checked = true;
                    }
                    DisplayAlarm(CurrentAlarm);
                    // The attachment label uses resource text in which a literal backslash-n is
                    // turned into a real line break. It shows DodgerBlue text when the alarm is
                    // attached to this node for this trigger and DarkRed text when it is not.
                    if (!_AlarmManager.IsAlarmAttachedToNode(Convert.ToInt32(_CategoryID), _TriggerOn))
                    {
                        this.IsAttachedLabel.Text = _ResManager.GetString("z_txtIsNotAttached", BLShared.CurrentUICulture).Replace("\\n", "\n");
                        this.IsAttachedLabel.ForeColor = System.Drawing.Color.DarkRed;
                    }
                    else
                    {
                        this.IsAttachedLabel.Text = _ResManager.GetString("z_txtIsAttached", BLShared.CurrentUICulture).Replace("\\n", "\n");
                        this.IsAttachedLabel.ForeColor = System.Drawing.Color.DodgerBlue;
                    }
                }
                else
                {
                    // No alarm exists yet for this node and trigger, so the form is cleared and a
                    // default name is built. For example, category "Pump" with trigger value 3 and
                    // category ID 12 gives "Pump_3_12". The level rows are then loaded and the
                    // status is shown as not attached.
                    ResetAlarmField();
                    txtAlarmName.Text = _CategoryName + "_" + this.cmbTriggerOn.Value.ToString() + "_" + _CategoryID.ToString();
                    LoadLevelForNewAlarm();
                    this.IsAttachedLabel.Text = _ResManager.GetString("z_txtIsNotAttached", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    this.IsAttachedLabel.ForeColor = System.Drawing.Color.DarkRed;

                }
                // In node mode the name row is hidden and the trigger row moves up into its place.
                // The status label goes 6 pixels below the trigger combo's new top. Hiding a
                // control keeps its Top, so the saved positions are still valid here.
                this.txtAlarmName.Visible = false;
                this.labelAlarmName.Visible = false;
                this.labelTriggerOn.Top = this.labelAlarmName.Top;
                this.cmbTriggerOn.Top = this.txtAlarmName.Top;
                this.IsAttachedLabel.Top = this.cmbTriggerOn.Top + 6;

            }
            catch (Exception ex)
            {

                throw new SDTException(ex.Message, "frmAlarm", "LoadExistingAlarm()");
            }
        }



        /// <summary>
        /// Resets the alarm field.
        /// </summary>
        private void ResetAlarmField()
        {




            // Clears the name, unchecks the three mode boxes and resets every threshold, limit and
            // increment editor. Every growth and reference option ends up unchecked, unlike the
            // relative-mode defaults in DisplayAlarmValue, which check both growth boxes and
            // previous value. Level rows are not touched, so callers reload them afterwards, as
            // LoadNodeAlarm does.
            txtAlarmName.Clear();

            chkAbsolute.Checked = false;
            chkSafe.Checked = false;
            chkRelative.Checked = false;

            this.txtThresholdOne.ResetValue();
            this.txtThresholdTwo.ResetValue();
            this.txtThresholdThree.ResetValue();
            txtLowerLimit.ResetValue();
            txtUpperLimit.ResetValue();

            chkIncludeLowerLimit.Checked = false;
            chkIncludeUpperLimit.Checked = false;
            chkGrowingUp.Checked = false;
            chkGrowingDown.Checked = false;
            optReferenceValue.Checked = false;
            optPreviousValue.Checked = false;
            this.txtIncreWarning.ResetValue();
            this.txtIncreDanger.ResetValue();
            this.txtDecreWarning.ResetValue();
            this.txtDecreDanger.ResetValue();

        }

        /// <summary>
        /// Displays the alarm.
        /// </summary>
        /// <param name="CurrentAlarm">The current alarm.</param>
        private void DisplayAlarm(Alarm CurrentAlarm)
        {
            try
            {
                // The basic/extended radio pair always follows the alarm's sensor, whichever path
                // led here.
                if (CurrentAlarm.AlarmSensor.IsExtended)
                {
                    optExtended.Checked = true;
                }
                else
                {
                    optBasic.Checked = true;
                }
                // The form's current-alarm ID is replaced by the alarm now shown, which keeps it
                // in step when LoadExistingAlarms displays a template.
                _AlarmID = new Nullable<int>(Convert.ToInt32(CurrentAlarm.AlarmID));
                // Same sensor keying as DisplaySensor (SoftID normally, HardID plus sample rate
                // and filter for 340 data), but taken from the alarm's own sensor.
                if (!BLShared.IsSDT340DataFolder)
                {
                    this.ucSensorList.Value = CurrentAlarm.AlarmSensor.SoftID;
                }
                else
                {
                    this.ucSensorList.Value = CurrentAlarm.AlarmSensor.HardID;
                    int? SampleRate = SensorsParameters340BusinessLogic.GetSensorSampleRate340(CurrentAlarm.AlarmSensor.SoftID);
                    if (SampleRate.HasValue)
                    {
                        this.ucSamplerateList.Value = Convert.ToInt32(SampleRate);
                    }
                    int? Frequency = SensorsParameters340BusinessLogic.GetSensorFilter340(CurrentAlarm.AlarmSensor.SoftID);
                    if (Frequency.HasValue)
                    {
                        this.ucFrequencyList.Value = Convert.ToInt32(Frequency);
                    }
                }
                // AttachAlarm mode shows the alarm read-only. It locks the sensor, name, rates,
                // basic/extended, trigger, the three mode boxes, thresholds, limits, relative
                // settings and the reference-value button.
                if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachAlarm)
                {
                    this.ucSensorList.ReadOnly = true;
                    this.txtAlarmName.ReadOnly = true;
                    this.ucSamplerateList.ReadOnly = true;
                    this.ucFrequencyList.ReadOnly = true;
                    optExtended.Enabled = false;
                    optBasic.Enabled = false;
                    this.cmbTriggerOn.ReadOnly = true;
                    this.chkAbsolute.Enabled = false;
                    this.chkSafe.Enabled = false;
                    this.chkRelative.Enabled = false;
                    this.txtThresholdOne.ReadOnly = true;
                    this.txtThresholdTwo.ReadOnly = true;
                    this.txtThresholdThree.ReadOnly = true;
                    this.txtLowerLimit.ReadOnly = true;
                    this.txtUpperLimit.ReadOnly = true;
                    this.chkIncludeLowerLimit.Enabled = false;
                    this.chkIncludeUpperLimit.Enabled = false;
                    chkGrowingUp.Enabled = false;
                    chkGrowingDown.Enabled = false;
                    optReferenceValue.Enabled = false;
                    optPreviousValue.Enabled = false;
                    this.txtIncreWarning.ReadOnly = true;
                    this.txtIncreDanger.ReadOnly = true;
                    this.txtDecreWarning.ReadOnly = true;
                    this.txtDecreDanger.ReadOnly = true;
                    this.cmdSelectRefVal.Enabled = false;

                }
                else if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachToNode)
                {
                    this.ucSensorList.ReadOnly = true;
                    this.txtAlarmName.ReadOnly = true;
                    this.ucSamplerateList.ReadOnly = true;
                    this.ucFrequencyList.ReadOnly = true;
                }
                else
                {
                    // In other modes the sensor list and the basic/extended options are enabled
                    // only while IsAttached reports the alarm as unattached. An attached alarm
                    // therefore cannot have its sensor switched.
                    this.ucSensorList.Enabled = !_AlarmManager.IsAttached(Convert.ToInt32(CurrentAlarm.AlarmID));
                    this.optExtended.Enabled = this.ucSensorList.Enabled;
                    this.optBasic.Enabled = this.ucSensorList.Enabled;
                }

                // The name and ID (as text in Tag) are written after the locking, and the values
                // are filled last.
                txtAlarmName.Text = CurrentAlarm.AlarmName;
                this.txtAlarmName.Tag = CurrentAlarm.AlarmID.ToString();
                DisplayAlarmValue(CurrentAlarm);


            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "DisplayAlarm(Alarm CurrentAlarm)");
            }
        }

        /// <summary>
        /// Displays the alarm value.
        /// </summary>
        /// <param name="CurrentAlarm">The current alarm.</param>
        private void DisplayAlarmValue(Alarm CurrentAlarm)
        {
            try
            {

                // The trigger combo gets the trigger field's GetHashCode as its value. This is the
                // numeric form that LoadNodeAlarm casts back to FieldsOnTrigger.
                this.cmbTriggerOn.Value = CurrentAlarm.TriggerField.GetHashCode();
                // The level rows are reloaded on every display so the names and colours match the
                // current culture and stored levels.
                LoadLevelForNewAlarm();
                // Each of the three modes is optional. A present mode is handed to its loader,
                // which checks its box. A missing mode gets zeroed fields and an unchecked box.
                if (CurrentAlarm.AbsoluteModeAlarm != null)
                {
                    LoadAbsoluteModeAlarm(CurrentAlarm.AbsoluteModeAlarm, CurrentAlarm.AlarmSensor.SensorGroupType, CurrentAlarm.TriggerField);
                }
                else
                {
                    // Only the values and the mode box are reset here; the threshold Tags and the
                    // valid-on combos keep whatever they held before.
                    this.txtThresholdOne.Value = 0;
                    this.txtThresholdTwo.Value = 0;
                    this.txtThresholdThree.Value = 0;
                    chkAbsolute.Checked = false;
                }
                if (CurrentAlarm.SafeModeAlarm != null)
                {
                    LoadSafeModeAlarm(CurrentAlarm.SafeModeAlarm, CurrentAlarm.AlarmSensor.SensorGroupType, CurrentAlarm.TriggerField);
                }
                else
                {
                    txtLowerLimit.Value = 0;
                    txtUpperLimit.Value = 0;
                    chkIncludeLowerLimit.Checked = false;
                    chkIncludeUpperLimit.Checked = false;
                    chkSafe.Checked = false;
                }
                if (CurrentAlarm.RelativeModeAlarm != null)
                {
                    LoadRelativeModeAlarm(CurrentAlarm.RelativeModeAlarm, CurrentAlarm.AlarmSensor.SensorGroupType, CurrentAlarm.TriggerField);
                }
                else
                {
                    // The defaults for a missing relative mode differ from the other two modes:
                    // both growth directions and the previous-value reference are checked.
                    this.txtIncreWarning.Value = 0;
                    this.txtIncreDanger.Value = 0;
                    this.txtDecreWarning.Value = 0;
                    this.txtDecreDanger.Value = 0;
                    chkGrowingUp.Checked = true;
                    chkGrowingDown.Checked = true;
                    optPreviousValue.Checked = true;
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "DisplayAlarmValue(Alarm CurrentAlarm)");
            }


        }

        /// <summary>
        /// Loads the category's alarm templates into _AlarmList and, when there is at least one,
        /// sets the browse position to 0 and displays that first template. An empty list leaves the
        /// position and the form unchanged.
        /// </summary>
        private void LoadExistingAlarms()
        {
            try
            {

                _AlarmList = _AlarmManager.RetrieveAlarmsTemplateByCategoryID(Convert.ToInt32(_CategoryID));
                if (_AlarmList.Count > 0)
                {
                    _CurrentAlarmPossition = new Nullable<int>(0);
                    DisplayAlarm(_AlarmList[Convert.ToInt32(_CurrentAlarmPossition)]);
                }
            }
            catch (Exception ex)
            {

                throw new SDTException(ex.Message, "frmAlarm", "LoadExistingAlarms()");
            }
        }



        /// <summary>
        /// Loads the absolute mode alarm.
        /// </summary>
        /// <param name="_AbsoluteMode">The _ absolute mode.</param>
        /// <param name="Group">The _ sensor group.</param>
        private void LoadAbsoluteModeAlarm(AbsoluteModeAlarm _AbsoluteMode, SensorBusinessLogic.SensorGroups Group, AlarmBusinessLogic.FieldsOnTrigger TriggerField)
        {
            try
            {
                // Checking the box marks the absolute section as in use for this alarm.
                chkAbsolute.Checked = true;
                // Unit cascade used for each level. A Tempreture group is always converted as
                // temperature, and Humidity_Temperature only when the trigger is Dry. Vibration
                // groups use acceleration for RMS or peak acceleration and velocity for RMSSpeed.
                // Any other combination shows the stored value unconverted, so a
                // humidity-temperature sensor with a non-Dry trigger shows the raw number.
                if (_AbsoluteMode.AbsoluteAlertLevel != null)
                {
                    if (Group == SensorBusinessLogic.SensorGroups.Tempreture)
                    {
                        // The converting branches read ThresholdValue.Value, so a null threshold
                        // throws InvalidOperationException there. The unconverted branch assigns
                        // the nullable directly.
                        this.txtThresholdOne.Value = MeasurementBusinessLogic.ConvertTemperatureValue(_AbsoluteMode.AbsoluteAlertLevel.ThresholdValue.Value, false);
                    }
                    else if (Group == SensorBusinessLogic.SensorGroups.Humidity_Temperature && TriggerField == AlarmBusinessLogic.FieldsOnTrigger.Dry)
                    {
                        this.txtThresholdOne.Value = MeasurementBusinessLogic.ConvertTemperatureValue(_AbsoluteMode.AbsoluteAlertLevel.ThresholdValue.Value, false);
                    }
                    else if (BLShared.IsVibration(Group) && (TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration || TriggerField == AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration))
                    {
                        this.txtThresholdOne.Value = MeasurementBusinessLogic.ConvertAccelerationValue(_AbsoluteMode.AbsoluteAlertLevel.ThresholdValue.Value, false);
                    }
                    else if (BLShared.IsVibration(Group) && TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                    {
                        this.txtThresholdOne.Value = MeasurementBusinessLogic.ConvertVelocityValue(_AbsoluteMode.AbsoluteAlertLevel.ThresholdValue.Value, false);
                    }
                    else
                    {
                        this.txtThresholdOne.Value = _AbsoluteMode.AbsoluteAlertLevel.ThresholdValue;
                    }

                    // Tag keeps the level's AbsoluteLevelID as an object, not as text like the
                    // other Tags. The valid-on combo takes ValidOn's hash code as its value.
                    this.txtThresholdOne.Tag = _AbsoluteMode.AbsoluteAlertLevel.AbsoluteLevelID;
                    this.cmbValidOne.Value = _AbsoluteMode.AbsoluteAlertLevel.ValidOn.GetHashCode();

                }
                else
                {
                    this.txtThresholdOne.Value = 0;
                    this.txtThresholdOne.Tag = null;
                    this.cmbValidOne.SelectedIndex = 0;
                }
                // The three absolute levels are optional and independent; a missing level has
                // its box zeroed, its stored level ID cleared and its valid-on back to One.
                if (_AbsoluteMode.AbsoluteWarningLevel != null)
                {
                    // The warning level goes through the same unit cascade as the alert level and
                    // fills row two.
                    if (Group == SensorBusinessLogic.SensorGroups.Tempreture)
                    {
                        this.txtThresholdTwo.Value = MeasurementBusinessLogic.ConvertTemperatureValue(_AbsoluteMode.AbsoluteWarningLevel.ThresholdValue.Value, false);
                    }
                    else if (Group == SensorBusinessLogic.SensorGroups.Humidity_Temperature && TriggerField == AlarmBusinessLogic.FieldsOnTrigger.Dry)
                    {
                        this.txtThresholdTwo.Value = MeasurementBusinessLogic.ConvertTemperatureValue(_AbsoluteMode.AbsoluteWarningLevel.ThresholdValue.Value, false);
                    }
                    else if (BLShared.IsVibration(Group) && (TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration || TriggerField == AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration))
                    {
                        this.txtThresholdTwo.Value = MeasurementBusinessLogic.ConvertAccelerationValue(_AbsoluteMode.AbsoluteWarningLevel.ThresholdValue.Value, false);
                    }
                    else if (BLShared.IsVibration(Group) && TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                    {
                        this.txtThresholdTwo.Value = MeasurementBusinessLogic.ConvertVelocityValue(_AbsoluteMode.AbsoluteWarningLevel.ThresholdValue.Value, false);
                    }
                    else
                    {
                        this.txtThresholdTwo.Value = _AbsoluteMode.AbsoluteWarningLevel.ThresholdValue;
                    }

                    this.txtThresholdTwo.Tag = _AbsoluteMode.AbsoluteWarningLevel.AbsoluteLevelID;
                    this.cmbValidTwo.Value = _AbsoluteMode.AbsoluteWarningLevel.ValidOn.GetHashCode();

                }
                else
                {
                    this.txtThresholdTwo.Value = 0;
                    this.txtThresholdTwo.Tag = null;
                    this.cmbValidTwo.SelectedIndex = 0;
                }
                if (_AbsoluteMode.AbsoluteDangerLevel != null)
                {
                    // The danger level goes through the same unit cascade and fills row three.
                    if (Group == SensorBusinessLogic.SensorGroups.Tempreture)
                    {
                        this.txtThresholdThree.Value = MeasurementBusinessLogic.ConvertTemperatureValue(_AbsoluteMode.AbsoluteDangerLevel.ThresholdValue.Value, false);
                    }
                    else if (Group == SensorBusinessLogic.SensorGroups.Humidity_Temperature && TriggerField == AlarmBusinessLogic.FieldsOnTrigger.Dry)
                    {
                        this.txtThresholdThree.Value = MeasurementBusinessLogic.ConvertTemperatureValue(_AbsoluteMode.AbsoluteDangerLevel.ThresholdValue.Value, false);
                    }
                    else if (BLShared.IsVibration(Group) && (TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration || TriggerField == AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration))
                    {
                        this.txtThresholdThree.Value = MeasurementBusinessLogic.ConvertAccelerationValue(_AbsoluteMode.AbsoluteDangerLevel.ThresholdValue.Value, false);
                    }
                    else if (BLShared.IsVibration(Group) && TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                    {
                        this.txtThresholdThree.Value = MeasurementBusinessLogic.ConvertVelocityValue(_AbsoluteMode.AbsoluteDangerLevel.ThresholdValue.Value, false);
                    }
                    else
                    {
                        this.txtThresholdThree.Value = _AbsoluteMode.AbsoluteDangerLevel.ThresholdValue;
                    }


                    this.txtThresholdThree.Tag = _AbsoluteMode.AbsoluteDangerLevel.AbsoluteLevelID;
                    this.cmbValidThree.Value = _AbsoluteMode.AbsoluteDangerLevel.ValidOn.GetHashCode();

                }
                else
                {
                    this.txtThresholdThree.Value = 0;
                    this.txtThresholdThree.Tag = null;
                    this.cmbValidThree.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "LoadAbsoluteModeAlarm(AbsoluteModeAlarm _AbsoluteMode)");
            }
        }
        /// <summary>
        /// Loads the safe mode alarm.
        /// </summary>
        /// <param name="_SafeMode">The _ safe mode.</param>
        /// <param name="Group">The _ sensor group.</param>
        private void LoadSafeModeAlarm(SafeModeAlarm _SafeMode, SensorBusinessLogic.SensorGroups Group, AlarmBusinessLogic.FieldsOnTrigger TriggerField)
        {
            try
            {
                MeasurementBusinessLogic _MeasurementManager = new MeasurementBusinessLogic();
                // Checking the box marks the safe range as in use, and the SafeModeID is kept as
                // text in chkSafe.Tag.
                chkSafe.Checked = true;
                this.chkSafe.Tag = _SafeMode.SafeModeID.ToString();

                // Both limits use the same unit cascade as absolute thresholds. Every branch reads
                // LowerLimit.Value and UpperLimit.Value, so a null limit throws
                // InvalidOperationException and surfaces as SDTException.
                if (Group == SensorBusinessLogic.SensorGroups.Tempreture)
                {
                    this.txtLowerLimit.Value = MeasurementBusinessLogic.ConvertTemperatureValue(_SafeMode.LowerLimit.Value, false);
                    this.txtUpperLimit.Value = MeasurementBusinessLogic.ConvertTemperatureValue(_SafeMode.UpperLimit.Value, false);
                }
                else if (Group == SensorBusinessLogic.SensorGroups.Humidity_Temperature && TriggerField == AlarmBusinessLogic.FieldsOnTrigger.Dry)
                {
                    this.txtLowerLimit.Value = MeasurementBusinessLogic.ConvertTemperatureValue(_SafeMode.LowerLimit.Value, false);
                    this.txtUpperLimit.Value = MeasurementBusinessLogic.ConvertTemperatureValue(_SafeMode.UpperLimit.Value, false);
                }
                else if ((BLShared.IsVibration(Group)) && (TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration || TriggerField == AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration))
                {
                    this.txtLowerLimit.Value = MeasurementBusinessLogic.ConvertAccelerationValue(_SafeMode.LowerLimit.Value, false);
                    this.txtUpperLimit.Value = MeasurementBusinessLogic.ConvertAccelerationValue(_SafeMode.UpperLimit.Value, false);
                }
                else if (BLShared.IsVibration(Group) && TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                {
                    this.txtLowerLimit.Value = MeasurementBusinessLogic.ConvertVelocityValue(_SafeMode.LowerLimit.Value, false);
                    this.txtUpperLimit.Value = MeasurementBusinessLogic.ConvertVelocityValue(_SafeMode.UpperLimit.Value, false);
                }
                else
                {
                    this.txtLowerLimit.Value = _SafeMode.LowerLimit.Value;
                    this.txtUpperLimit.Value = _SafeMode.UpperLimit.Value;
                }

                // The include flags are copied as stored and decide whether each boundary value
                // itself belongs to the safe range.
                this.chkIncludeLowerLimit.Checked = _SafeMode.IncludeLowerLimit;
                this.chkIncludeUpperLimit.Checked = _SafeMode.IncludeUpperLimit;
            }
            catch (Exception ex)
            {

                throw new SDTException(ex.Message, "frmAlarm", "LoadSafeModeAlarm(SafeModeAlarm _SafeMode)");
            }
        }
        #endregion
    }
}
