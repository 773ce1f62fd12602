/*
 * Turns the alarm editor's controls into an Alarm object and then saves, updates or attaches it
 * according to the form's current mode. It also handles the form's other button, key and
 * value-change events. SaveAlarm and CopySettings build the Alarm the same way, calling
 * AddAbsoluteModeAlarm, AddSafeModeAlarm and AddRelativeModeAlarm for each checked mode. The save
 * path stores the result through _AlarmManager, while the copy path keeps it in Alarm.AlarmCopy
 * for a later paste. A new alarm must be saved and its ID put in _AlarmID before AttachSingle or
 * AttachMultiple run, since both read that field. Edit handlers set _CurrentStatus to
 * ModifyInProgress, and a successful save or attach sets it to Completted and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Views.Alarm;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite.Alarm
{
    public partial class frmAlarm : Form
    {
        /// <summary>
        /// Validates the selection, builds an Alarm from the controls and stores it in the way
        /// _CurrentMode calls for. The form closes only when the chosen store step reports success.
        /// On any failure it stays open with its values intact.
        /// </summary>
        private void SaveAlarm()
        {

            try
            {
                // Without a selected sensor there is no soft ID to resolve into AlarmSensor, so
                // the save is refused with a warning before anything is built.
                if (ucSensorList.Value == null)
                {
                    // Resource texts hold a literal backslash-n, which is turned into a real line
                    // break for the message box.
                    string definition = _ResManager.GetString("z_msgSensorNotSelected", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    string caption = _ResManager.GetString("z_capSensorNotSelected", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    MessageBox.Show(definition, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The trigger combo stores the enum's integer value as its Value. This local copy
                // is used only for the duplicate check below.
                AlarmBusinessLogic.FieldsOnTrigger _Field = (AlarmBusinessLogic.FieldsOnTrigger)(Convert.ToInt32(cmbTriggerOn.Value.ToString()));

                // When attaching to a node, saving stops if _AlarmManager reports that a template
                // alarm with this trigger field is already attached to the category.
                if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachToNode && _AlarmManager.IsTemplateAlarmAttachedToNode(Convert.ToInt32(_CategoryID), _Field))
                {
                    string definition = _ResManager.GetString("z_capalreadyatthtocat", BLShared.CurrentUICulture);
                    MessageBox.Show(_ResManager.GetString("z_magalreadyatthtocat", BLShared.CurrentUICulture), definition, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;

                }
                // AlarmID comes from _AlarmID, so in edit mode the update targets the alarm that
                // was loaded. In new modes it holds whatever the form was opened with.
                Alarm Alarm = new Alarm();
                Alarm.AlarmID = _AlarmID;
                Alarm.AlarmSensor = _SensorManager.RetrieveSensor(SelectedSoftId());
                Alarm.AlarmName = txtAlarmName.Text.Trim();
                Alarm.TriggerField = (AlarmBusinessLogic.FieldsOnTrigger)(Convert.ToInt32(cmbTriggerOn.Value.ToString()));
                // Only node-bound alarms get a NodeID and are marked as non-template. Other modes
                // leave these properties as the Alarm constructor set them.
                if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachToNode)
                {
                    Alarm.NodeID = _CategoryID;
                    Alarm.Template = false;
                }

                // Each checked mode adds its own sub-object. Unchecked modes leave the matching
                // property unset, so a saved alarm can carry any mix of the three.
                if (chkAbsolute.Checked)
                {
                    // AddAbsoluteModeAlarm either returns true or throws, so this early return is
                    // reached only through an exception path.
                    if (!AddAbsoluteModeAlarm(Alarm))
                        return;
                }
                if (chkSafe.Checked)
                {
                    AddSafeModeAlarm(Alarm);
                }
                if (chkRelative.Checked)
                {
                    AddRelativeModeAlarm(Alarm);
                }



                // Stays false unless the branch for the current mode succeeds. Modes not listed
                // here leave it false, and the form stays open.
                bool status = false;

                if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.NewAlarm || _CurrentMode == AlarmBusinessLogic.AlarmUIModes.NewAlarmFromClipboard)
                    status = _AlarmManager.SaveAlarm(Alarm);
                else if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachWithNew)
                {
                    // SaveAndRetrieveAlarm returns the stored alarm with its new ID. That ID is
                    // kept in _AlarmID because the attach step after the save reads it from there.
                    Alarm NewCreated = _AlarmManager.SaveAndRetrieveAlarm(Alarm);
                    if (NewCreated != null)
                    {
                        _AlarmID = NewCreated.AlarmID;
                        status = true;
                    }
                }
                else if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.EditAlarm)
                    status = _AlarmManager.UpdateAlarm(Alarm);
                else if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachToNode)
                {
                    // If the node already has an alarm for this trigger field, the alarm record is
                    // updated first. The node link is updated only when that first update
                    // succeeded.
                    if (_AlarmManager.RetrieveAlarmNode(Convert.ToInt32(_CategoryID), Alarm.TriggerField) != null)
                    {
                        status = _AlarmManager.UpdateAlarm(Alarm);
                        if (status)
                            status = _AlarmManager.UpdateAlarmInNode(Alarm);
                    }
                    else
                    {
                        // A new alarm is saved first so that it has an ID; the attach uses
                        // _AlarmID, and the form closes below only when attaching worked.
                        Alarm NewCreated = _AlarmManager.SaveAndRetrieveAlarm(Alarm);
                        // A null result means the save failed. No attach is tried, and status
                        // stays false.
                        if (NewCreated != null)
                        {
                            _AlarmID = NewCreated.AlarmID;
                            // _AttachMultiple decides whether the new alarm is linked to the
                            // single _CategoryID or to every ID in _CategoryIDs.
                            status = _AttachMultiple ? AttachMultiple() : AttachSingle();

                            // The in-memory tree node for the category gets the new alarm added to
                            // its AttachedAlarms list, so the view matches the stored attachment.
                            // The `as` cast yields null when the node is not a CategoryView, and
                            // then the add is skipped.
                            CategoryView categoryView = NodeDataAccess.TreeNodes[_CategoryID] as CategoryView;
                            if (status && categoryView != null && NewCreated != null)
                                categoryView.AttachedAlarms.Add(NewCreated);


                        }

                    }
                }

                if (status)
                {
                    // In AttachWithNew mode the saved alarm is always attached through
                    // AttachMultiple, whatever _AttachMultiple says. The form then closes either
                    // way, and only _CurrentStatus tells the caller whether the attach worked.
                    if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachWithNew)
                    {
                        if (AttachMultiple())
                        {
                            _CurrentStatus = BLShared.UIStatus.Completted;
                            this.Close();
                        }
                        else
                        {
                            _CurrentStatus = BLShared.UIStatus.ErrorOccured;
                            this.Close();
                        }
                    }
                    else
                    {
                        _CurrentStatus = BLShared.UIStatus.Completted;
                        this.Close();
                    }

                }

            }

            catch (Exception ex)
            {
                // The new exception carries only the original message plus the form and method
                // names, and the same pattern is used by most methods in this form.
                throw new SDTException(ex.Message, "frmAlarm", "SaveAlarm()");
            }

        }

        /// <summary>
        /// Both this button and the Return key in save modes reach SaveAlarm.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAlarm();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "cmdSave_Click(object sender, EventArgs e)");
            }
        }
        /// <summary>
        /// Builds the absolute mode from three fixed rows of controls. Each level is added to
        /// AbsoluteLevels in the order one, two, three. Returns true on success, and any parse or
        /// lookup failure is thrown as SDTException.
        /// </summary>
        private bool AddAbsoluteModeAlarm(Alarm CurrentAlarm)
        {
            try
            {
                AbsoluteModeAlarm AbsoluteAlarm = new AbsoluteModeAlarm();
                AbsoluteLevel AbsoluteLevelOne = new AbsoluteLevel();

                // The level row's Tag holds the alarm level ID as text, which RetrieveAlarmLevel
                // turns into a level object. A null Tag makes ToString throw, and the whole save
                // fails.
                AbsoluteLevelOne.AbsoluteAlarmLevel = _AlarmManager.RetrieveAlarmLevel(Convert.ToInt32(txtLevelOne.Tag.ToString()));
                AbsoluteLevelOne.ThresholdValue = Convert.ToDouble(txtThresholdOne.Value.ToString());
                AbsoluteLevelOne.ValidOn = (AlarmBusinessLogic.ValidOn)(Convert.ToInt32(cmbValidOne.Value.ToString()));
                AbsoluteAlarm.AbsoluteLevels.Add(AbsoluteLevelOne);

                AbsoluteLevel AbsoluteLevelTwo = new AbsoluteLevel();
                AbsoluteLevelTwo.AbsoluteAlarmLevel = _AlarmManager.RetrieveAlarmLevel(Convert.ToInt32(txtLevelTwo.Tag.ToString()));
                AbsoluteLevelTwo.ThresholdValue = Convert.ToDouble(txtThresholdTwo.Value.ToString());
                AbsoluteLevelTwo.ValidOn = (AlarmBusinessLogic.ValidOn)(Convert.ToInt32(cmbValidTwo.Value.ToString()));
                AbsoluteAlarm.AbsoluteLevels.Add(AbsoluteLevelTwo);

                AbsoluteLevel AbsoluteLevelThree = new AbsoluteLevel();
                AbsoluteLevelThree.AbsoluteAlarmLevel = _AlarmManager.RetrieveAlarmLevel(Convert.ToInt32(txtLevelThree.Tag.ToString()));
                AbsoluteLevelThree.ThresholdValue = Convert.ToDouble(txtThresholdThree.Value.ToString());
                AbsoluteLevelThree.ValidOn = (AlarmBusinessLogic.ValidOn)(Convert.ToInt32(cmbValidThree.Value.ToString()));
                AbsoluteAlarm.AbsoluteLevels.Add(AbsoluteLevelThree);

                CurrentAlarm.AbsoluteModeAlarm = AbsoluteAlarm;

                return true;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "AddAbsoluteModeAlarm(Alarm CurrentAlarm)");
            }
        }
        /// <summary>
        /// Copies the lower and upper limits and their inclusive flags into a SafeModeAlarm. No
        /// check on how the two limits relate is made here.
        /// </summary>
        private void AddSafeModeAlarm(Alarm CurrentAlarm)
        {
            try
            {
                SafeModeAlarm SafeModeAlarm = new SafeModeAlarm();
                SafeModeAlarm.LowerLimit = Convert.ToDouble(txtLowerLimit.Value.ToString());
                SafeModeAlarm.UpperLimit = Convert.ToDouble(txtUpperLimit.Value.ToString());
                SafeModeAlarm.IncludeLowerLimit = chkIncludeLowerLimit.Checked;
                SafeModeAlarm.IncludeUpperLimit = chkIncludeUpperLimit.Checked;
                CurrentAlarm.SafeModeAlarm = SafeModeAlarm;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "AddSafeModeAlarm(Alarm CurrentAlarm)");
            }
        }
        /// <summary>
        /// Adds a relative level for each checked direction, so the list can hold zero, one or two
        /// levels. It then picks the comparison base from the option buttons.
        /// </summary>
        private void AddRelativeModeAlarm(Alarm CurrentAlarm)
        {
            try
            {
                RelativeModeAlarm RelativeModeAlarm = new RelativeModeAlarm();
                if (chkGrowingUp.Checked)
                {
                    // Each RelativeLevel gets its direction from the constructor argument, and
                    // both a warning and a danger difference from the matching text boxes.
                    RelativeLevel IncreasingUpLevel = new RelativeLevel(AlarmBusinessLogic.RelativeLevelTypes.GrowingUp);
                    IncreasingUpLevel.WarningDifference = Convert.ToDouble(txtIncreWarning.Value.ToString());
                    IncreasingUpLevel.DangerDifference = Convert.ToDouble(txtIncreDanger.Value.ToString());
                    RelativeModeAlarm.RelativeLevels.Add(IncreasingUpLevel);
                }
                if (chkGrowingDown.Checked)
                {
                    RelativeLevel IncreasingDownLevel = new RelativeLevel(AlarmBusinessLogic.RelativeLevelTypes.GrowingDown);
                    IncreasingDownLevel.WarningDifference = Convert.ToDouble(txtDecreWarning.Value.ToString());
                    IncreasingDownLevel.DangerDifference = Convert.ToDouble(txtDecreDanger.Value.ToString());
                    RelativeModeAlarm.RelativeLevels.Add(IncreasingDownLevel);
                }
                // The option buttons are checked in order, and the first checked one sets Mode. If
                // none is checked, Mode keeps the RelativeModeAlarm constructor's value.
                if (optPreviousValue.Checked)
                    RelativeModeAlarm.Mode = AlarmBusinessLogic.RelativeModes.PreviousValue;
                else if (optReferenceValue.Checked)
                {
                    RelativeModeAlarm.Mode = AlarmBusinessLogic.RelativeModes.ReferenceValue;
                    // txtReferenceValue.Tag is filled by cmdSelectRefVal_Click with the chosen
                    // reference ID. The lookup is also scoped by the current trigger field.
                    if (txtReferenceValue.Tag != null)
                        RelativeModeAlarm.Reference = _AlarmManager.RetrieveAlarmReference((AlarmBusinessLogic.FieldsOnTrigger)(Convert.ToInt32(cmbTriggerOn.Value.ToString())), Convert.ToInt32(txtReferenceValue.Tag.ToString()));
                    // When no reference could be resolved, either because none was picked or
                    // because the lookup returned null, the mode falls back to PreviousValue so
                    // the alarm is never saved as reference-based without a reference.
                    if (RelativeModeAlarm.Reference == null)
                        RelativeModeAlarm.Mode = AlarmBusinessLogic.RelativeModes.PreviousValue;
                }
                else if (optStartingValue.Checked)
                    RelativeModeAlarm.Mode = AlarmBusinessLogic.RelativeModes.StartingValue;

                CurrentAlarm.RelativeModeAlarm = RelativeModeAlarm;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "AddRelativeModeAlarm(Alarm CurrentAlarm)");
            }
        }

        /// <summary>
        /// The rising-level inputs are enabled only while their checkbox is ticked, which mirrors
        /// AddRelativeModeAlarm reading them only in that case.
        /// </summary>
        private void chkGrowingUp_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtIncreWarning.Enabled = chkGrowingUp.Checked;
                txtIncreDanger.Enabled = chkGrowingUp.Checked;
                _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "chkGrowingUp_CheckedChanged(object sender, EventArgs e)");
            }
        }
        /// <summary>
        /// Does the same for the falling-level inputs, which AddRelativeModeAlarm reads only when
        /// chkGrowingDown is checked.
        /// </summary>
        private void chkGrowingDown_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtDecreWarning.Enabled = chkGrowingDown.Checked;
                txtDecreDanger.Enabled = chkGrowingDown.Checked;
                _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "chkGrowingDown_CheckedChanged(object sender, EventArgs e)");
            }
        }
        /// <summary>
        /// Steps back through _AlarmList with wrap-around. With 3 alarms at position 0, the
        /// position becomes 2. An empty list gives index -1, and the failed lookup is rethrown as
        /// SDTException.
        /// </summary>
        private void cmdPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                if (_CurrentAlarmPossition == 0)
                    _CurrentAlarmPossition = _AlarmList.Count - 1;
                else
                    _CurrentAlarmPossition--;

                DisplayAlarm(_AlarmList[Convert.ToInt32(_CurrentAlarmPossition)]);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "cmdPrevious_Click(object sender, EventArgs e)");
            }

        }
        /// <summary>
        /// Steps forward with wrap-around. With 3 alarms at position 2, the position returns to 0,
        /// and otherwise it increments and shows that alarm.
        /// </summary>
        private void cmdNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (_CurrentAlarmPossition == (_AlarmList.Count - 1))
                    _CurrentAlarmPossition = 0;
                else
                    _CurrentAlarmPossition++;

                DisplayAlarm(_AlarmList[Convert.ToInt32(_CurrentAlarmPossition)]);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "cmdNext_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Links the alarm in _AlarmID to the one category in _CategoryID. Both must be set before
        /// this call, and the result is the manager's success flag.
        /// </summary>
        private bool AttachSingle()
        {
            try
            {
                return _AlarmManager.AttachAlarm(Convert.ToInt32(_CategoryID), Convert.ToInt32(_AlarmID));
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "AttachSingle()");
            }
        }
        /// <summary>
        /// Links the alarm in _AlarmID to every category in _CategoryIDs in a single manager call.
        /// </summary>
        private bool AttachMultiple()
        {
            try
            {
                return _AlarmManager.AttachAlarm(_CategoryIDs, Convert.ToInt32(_AlarmID));
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "AttachMultiple()");
            }
        }
        /// <summary>
        /// Attaches an existing alarm without saving it, choosing single or multiple by
        /// _AttachMultiple. The form closes with Completted only on success, and otherwise stays
        /// open with no message.
        /// </summary>
        private void AttachAlarm()
        {
            try
            {
                bool status = false;

                if (_AttachMultiple)
                    status = AttachMultiple();
                else
                    status = AttachSingle();

                if (status)
                {
                    _CurrentStatus = BLShared.UIStatus.Completted;
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "AttachAlarm()");
            }
        }
        private void cmdAttach_Click(object sender, EventArgs e)
        {
            try
            {
                AttachAlarm();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "cmdAttach_Click(object sender, EventArgs e)");
            }
        }
        /// <summary>
        /// Lists the stored reference values for the selected sensor and trigger field, and
        /// converts them to display units for some sensor and field pairs. It then lets the user
        /// pick one in frmReferenceList.
        /// </summary>
        private void cmdSelectRefVal_Click(object sender, EventArgs e)
        {

            try
            {
                string _SoftID = SelectedSoftId();
                // The list is fetched by the trigger field's enum value and the selected sensor's
                // soft ID.
                List<AlarmReferenceView> _AlarmReferenceViewList = _AlarmManager.RetrieveAlarmReferenceViews((AlarmBusinessLogic.FieldsOnTrigger)(Convert.ToInt32(cmbTriggerOn.Value.ToString())), _SoftID);

                SensorBusinessLogic SensorBusinessLogic = new SensorBusinessLogic();
                Sensor.Sensor _Sensor = SensorBusinessLogic.RetrieveSensor(_SoftID);
                // Temperature sensors convert every non-empty reference value, whatever the
                // trigger field is.
                if (_Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                {
                    for (int colCounter = 0; colCounter < _AlarmReferenceViewList.Count; colCounter++)
                    {
                        // Each value is parsed and reformatted with BLShared.CurrentCulture and
                        // rounded to 2 decimals. For example, a converted 21.456 is shown as
                        // 21.46. Empty entries are skipped because they would not parse.
                        if (_AlarmReferenceViewList[colCounter].ReferenceValue != string.Empty)
                            _AlarmReferenceViewList[colCounter].ReferenceValue = Math.Round(MeasurementBusinessLogic.ConvertTemperatureValue(Convert.ToDouble(_AlarmReferenceViewList[colCounter].ReferenceValue, BLShared.CurrentCulture), false), 2).ToString(BLShared.CurrentCulture);
                    }

                }
                else if (_Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature && (Convert.ToInt32(cmbTriggerOn.Value.ToString()) == (int)AlarmBusinessLogic.FieldsOnTrigger.Temperature))
                {
                    // For combined humidity and temperature sensors, values are converted only
                    // when the trigger is Temperature. Humidity references stay as stored.
                    for (int colCounter = 0; colCounter < _AlarmReferenceViewList.Count; colCounter++)
                    {
                        if (_AlarmReferenceViewList[colCounter].ReferenceValue != string.Empty)
                            _AlarmReferenceViewList[colCounter].ReferenceValue = Math.Round(MeasurementBusinessLogic.ConvertTemperatureValue(Convert.ToDouble(_AlarmReferenceViewList[colCounter].ReferenceValue, BLShared.CurrentCulture), false), 2).ToString(BLShared.CurrentCulture);
                    }
                }
                else if (_Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic && (Convert.ToInt32(cmbTriggerOn.Value.ToString()) == (int)AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration || Convert.ToInt32(cmbTriggerOn.Value.ToString()) == (int)AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration))
                {
                    // Basic accelerometers convert acceleration references for both the RMS and
                    // the peak trigger fields. Extended accelerometers match no branch, so their
                    // values are not converted.
                    for (int colCounter = 0; colCounter < _AlarmReferenceViewList.Count; colCounter++)
                    {
                        if (_AlarmReferenceViewList[colCounter].ReferenceValue != string.Empty)
                            _AlarmReferenceViewList[colCounter].ReferenceValue = Math.Round(MeasurementBusinessLogic.ConvertAccelerationValue(Convert.ToDouble(_AlarmReferenceViewList[colCounter].ReferenceValue, BLShared.CurrentCulture), false), 2).ToString(BLShared.CurrentCulture);
                    }
                }
                else if (_Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic && (Convert.ToInt32(cmbTriggerOn.Value.ToString()) == (int)AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed))
                {
                    // An RMS speed trigger on a basic accelerometer uses the velocity conversion
                    // instead.
                    for (int colCounter = 0; colCounter < _AlarmReferenceViewList.Count; colCounter++)
                    {
                        if (_AlarmReferenceViewList[colCounter].ReferenceValue != string.Empty)
                            _AlarmReferenceViewList[colCounter].ReferenceValue = Math.Round(MeasurementBusinessLogic.ConvertVelocityValue(Convert.ToDouble(_AlarmReferenceViewList[colCounter].ReferenceValue, BLShared.CurrentCulture), false), 2).ToString(BLShared.CurrentCulture);
                    }
                }

                // ShowDialog blocks until the user closes the list. Only a Completted status
                // copies the choice back, so cancelling keeps the previous reference.
                frmReferenceList frmReferenceList = new frmReferenceList(_AlarmReferenceViewList);
                frmReferenceList.ShowDialog();

                if (frmReferenceList.GetCurrentStatus == BLShared.UIStatus.Completted)
                {
                    // The text shows the value, while the Tag keeps the ID that
                    // AddRelativeModeAlarm later uses to look up the reference.
                    txtReferenceValue.Text = frmReferenceList.ReferenceValue.ToString();
                    txtReferenceValue.Tag = frmReferenceList.ReferenceID;
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "cmdSelectRefVal_Click(object sender, EventArgs e)");
            }
        }
        /// <summary>
        /// Picking a reference is possible only in ReferenceValue mode, so this option disables the
        /// selection button.
        /// </summary>
        private void optPreviousValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cmdSelectRefVal.Enabled = false;
                _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "optPreviousValue_CheckedChanged(object sender, EventArgs e)");
            }
        }
        /// <summary>
        /// Enables reference selection. Until a reference is picked, saving still falls back to
        /// PreviousValue.
        /// </summary>
        private void optReferenceValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cmdSelectRefVal.Enabled = true;
                _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "optReferenceValue_CheckedChanged(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Escape closes the form without saving. Return saves in edit and new-alarm modes, and in
        /// every other mode, including AttachToNode, it calls AttachAlarm.
        /// </summary>
        private void frmAlarm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                else if (e.KeyCode == Keys.Return)
                {
                    if ((_CurrentMode == AlarmBusinessLogic.AlarmUIModes.EditAlarm || _CurrentMode == AlarmBusinessLogic.AlarmUIModes.NewAlarm ||
                        _CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachWithNew || _CurrentMode == AlarmBusinessLogic.AlarmUIModes.NewAlarmFromClipboard))
                        SaveAlarm();
                    else
                        AttachAlarm();
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "frmAlarm_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        /// <summary>
        /// Shared change handler. errorProvider1.Tag is used as a flag that an error is shown, and
        /// it is cleared here together with the alarm name's colour. Any edit also marks the form
        /// as modified.
        /// </summary>
        private void ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (errorProvider1.Tag != null)
                {
                    errorProvider1.Clear();
                    errorProvider1.Tag = null;
                    txtAlarmName.Appearance.ForeColor = SystemColors.ControlText;
                }
                _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "ValueChanged(object sender, EventArgs e)");
            }

        }
        /// <summary>
        /// Reloads the sensor list whenever the extended option is toggled, passing whether it is
        /// now checked.
        /// </summary>
        private void optExtended_CheckedChanged(object sender, EventArgs e)
        {
            LoadSensorList(optExtended.Checked);

        }

        private void optBasic_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// SelectAll is queued with BeginInvoke so it runs after the current focus event has
        /// finished. Called directly, the selection could be lost when a click places the caret.
        /// </summary>
        private void txtThresholdOne_Enter(object sender, EventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(txtThresholdOne.SelectAll));
        }

        /// <summary>
        /// Selects the second threshold's text on entry, queued in the same way.
        /// </summary>
        private void txtThresholdTwo_Enter(object sender, EventArgs e)
        {

            this.BeginInvoke(new MethodInvoker(txtThresholdTwo.SelectAll));
        }

        /// <summary>
        /// Selects the third threshold's text on entry, queued in the same way.
        /// </summary>
        private void txtThresholdThree_Enter(object sender, EventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(txtThresholdThree.SelectAll));
        }

        /// <summary>
        /// Selects the lower limit's text on entry, queued in the same way.
        /// </summary>
        private void txtLowerLimit_Enter(object sender, EventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(txtLowerLimit.SelectAll));
        }

        /// <summary>
        /// Selects the upper limit's text on entry, queued in the same way.
        /// </summary>
        private void txtUpperLimit_Enter(object sender, EventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(txtUpperLimit.SelectAll));
        }

        /// <summary>
        /// Selects the rising warning difference on entry, queued in the same way.
        /// </summary>
        private void txtIncreWarning_Enter(object sender, EventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(txtIncreWarning.SelectAll));
        }

        /// <summary>
        /// Selects the rising danger difference on entry, queued in the same way.
        /// </summary>
        private void txtIncreDanger_Enter(object sender, EventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(txtIncreDanger.SelectAll));
        }

        /// <summary>
        /// Selects the falling warning difference on entry, queued in the same way.
        /// </summary>
        private void txtDecreWarning_Enter(object sender, EventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(txtDecreWarning.SelectAll));
        }

        /// <summary>
        /// Selects the falling danger difference on entry, queued in the same way.
        /// </summary>
        private void txtDecreDanger_Enter(object sender, EventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(txtDecreDanger.SelectAll));
        }

        /// <summary>
        /// A new trigger field changes the unit shown on the threshold labels. In AttachToNode mode
        /// it also reloads the node's alarm for that field.
        /// </summary>
        private void cmbTriggerOn_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
                LoadUnit();
                if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachToNode)
                    LoadNodeAlarm();
                
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "cmbTriggerOn_ValueChanged(object sender, EventArgs e)");
            }


        }
        /// <summary>
        /// Picks the unit for the selected sensor and trigger field and appends it in brackets to
        /// the three threshold captions, which are re-read from resources each time so units do not
        /// pile up.
        /// </summary>
        private void LoadUnit()
        {
            try
            {
                string _Unit = string.Empty;

                string absoluteModeThreshold = _ResForm.GetString("lblAbTh.Text", BLShared.CurrentUICulture);
                string safeModeThreshold = _ResForm.GetString("lblSMTh.Text", BLShared.CurrentUICulture);
                string relativeModeThreshold = _ResForm.GetString("lblRMTh.Text", BLShared.CurrentUICulture);

                // The sensor group is compared by its enum name as stored in the selected row's
                // SensorGroupType cell.
                if (ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Humidity_Temperature.ToString())
                {
                    // For combined sensors the group unit holds two parts split by '-'. A unit
                    // text "A-B" gives "A" for relative humidity, while temperature takes the unit
                    // from TemperatureMeasureUnit.
                    string[] _SensorUnit = ucSensorList.SelectedRow.Cells["SensorGroupUnit"].Value.ToString().Split('-');

                    // GetHashCode on an int-based enum returns its underlying value, which is the
                    // same integer the trigger combo stores as text.
                    if (cmbTriggerOn.Value.ToString() == AlarmBusinessLogic.FieldsOnTrigger.RelativeHumidity.GetHashCode().ToString())
                        _Unit = _SensorUnit[0];
                    else
                        _Unit = SensorBusinessLogic.TemperatureMeasureUnit();

                }
                else if (ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Accelerometer_Basic.ToString() || ucSensorList.SelectedRow.Cells["SensorGroupType"].Value.ToString() == SensorBusinessLogic.SensorGroups.Accelerometer_Extended.ToString())
                {
                    //for accelerometer sensor we can't use the sensor unit
                    string[] _SensorUnit = ucSensorList.SelectedRow.Cells["SensorGroupUnit"].Value.ToString().Split(new char[] { '-' });

                    // For accelerometers the unit comes from the acceleration or velocity unit
                    // helpers. Any other trigger field leaves _Unit empty, and the labels then end
                    // in "()".
                    if (cmbTriggerOn.Value.ToString() == AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration.GetHashCode().ToString() || cmbTriggerOn.Value.ToString() == AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration.GetHashCode().ToString())
                        _Unit = SensorBusinessLogic.AccelerationMeasureUnit();

                    else if (cmbTriggerOn.Value.ToString() == AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed.GetHashCode().ToString())
                        _Unit = SensorBusinessLogic.VelocityMeasureUnit();

                }

                else
                {
                    // All other sensor groups use the group unit from the row as it is.
                    _Unit = ucSensorList.SelectedRow.Cells["SensorGroupUnit"].Value.ToString();
                }


                lblAbTh.Text = absoluteModeThreshold + " (" + _Unit + ")";
                 lblSMTh.Text = safeModeThreshold + " (" + _Unit + ")";
                 lblRMTh.Text = relativeModeThreshold + " (" + _Unit + ")";


             }

            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "LoadUnit()");
            }



        }

        /// <summary>
        /// Starting-value mode needs no reference, so reference selection is disabled.
        /// </summary>
        private void optStartingValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cmdSelectRefVal.Enabled = false;
                _CurrentStatus = BLShared.UIStatus.ModifyInProgress;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarm", "optStartingValue_CheckedChanged(object sender, EventArgs e)");
            }


        }



        /// <summary>
        /// Any error while copying is swallowed, so a failed copy leaves the earlier copy and the
        /// paste button as they were.
        /// </summary>
        private void cmdCopySettings_Click(object sender, EventArgs e)
        {
            try
            {
                CopySettings();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// A copied alarm is pasted only onto a sensor with the same hard ID. If there is a
        /// mismatch, a warning is shown and nothing changes.
        /// </summary>
        private void cmdPasteSettings_Click(object sender, EventArgs e)
        {
            if (Alarm.AlarmCopy != null)
            {
                if (Alarm.AlarmCopy.AlarmSensor.HardID != SelectedHardId())
                {
                    string definition = _ResManager.GetString("z_txtNotSameCategory", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    string caption = _ResManager.GetString("z_txtPasteSettings", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    MessageBox.Show(definition, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    PasteAlarm(Alarm.AlarmCopy, false);
                }

            }

        }

        /// <summary>
        /// Builds an Alarm from the controls the same way SaveAlarm does, but without an AlarmID.
        /// It keeps the result in Alarm.AlarmCopy for cmdPasteSettings_Click.
        /// </summary>
        private void CopySettings()
        {
            Alarm CurrentAlarm = new Alarm();
            try
            {
                CurrentAlarm.AlarmSensor = _SensorManager.RetrieveSensor(SelectedSoftId());
                CurrentAlarm.AlarmName = txtAlarmName.Text.Trim();
                CurrentAlarm.TriggerField = (AlarmBusinessLogic.FieldsOnTrigger)(Convert.ToInt32(cmbTriggerOn.Value.ToString()));
                if (_CurrentMode == AlarmBusinessLogic.AlarmUIModes.AttachToNode)
                {
                    CurrentAlarm.NodeID = _CategoryID;
                    CurrentAlarm.Template = false;
                }

                if (chkAbsolute.Checked)
                {
                    if (!AddAbsoluteModeAlarm(CurrentAlarm))
                        return;
                }
                if (chkSafe.Checked)
                {
                    AddSafeModeAlarm(CurrentAlarm);
                }
                if (chkRelative.Checked)
                {
                    AddRelativeModeAlarm(CurrentAlarm);
                }
                // The copy is stored and the paste button enabled only after every checked mode
                // was built. Any exception before this point skips both.
                Alarm.AlarmCopy = CurrentAlarm;
                cmdPasteSettings.Enabled = true;
            }
            catch (Exception)
            {
            }



        }




    }
}
