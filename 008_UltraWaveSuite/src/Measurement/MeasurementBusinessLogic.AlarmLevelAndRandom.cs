/*
 * Works out the alarm level of a new measurement, fills a category with random test measurements,
 * and reloads every stored measurement. GetAlarmLevel pulls comparable values out of the current,
 * previous and first measurement according to the sensor group. It then walks the alarms attached
 * to the measurement's category node, checking safe-mode limits, absolute thresholds and relative
 * differences in that order, and returns the highest level reached, or null when no alarm is
 * attached. Each random generator builds one measurement type, stamps it with _CategoryID and
 * operator 1, and hands it to SaveMeasurement; RandomMeasurement picks the generator from
 * _CurrentType. RetrieveAllMeasurements rebuilds _Measurements and _MeasurementViews from the
 * current and rescue databases.
 */
using System;
using System.Collections.Generic;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Operator;
using UltraWave_Suite.Node;
using UltraWave_Suite.Views.TreeView;
using UltraWave_Suite.TimeManagement;
using UltraWave_Suite.Views.Measurement;
namespace UltraWave_Suite.Measurement
{
    public partial class MeasurementBusinessLogic
    {
        #region - - - - - - Methods - - - - - - 
        /// <summary>
        ///  Get an Alarm Level according to passed arguments
        /// </summary>
        private static AlarmLevel GetAlarmLevel(SensorBusinessLogic.SensorGroups MeasureType, MeasurementBase CurrentMeasurement, MeasurementBase PreviousMeasurement, MeasurementBase FirstMeasurement)
        {
            #region - - - - - - Variable Definition - - - - - 
            // alarmBL is used only at the very end, to turn the winning level number back into an
            // AlarmLevel object.
            AlarmBusinessLogic alarmBL = new AlarmBusinessLogic(true);
            // Each quantity is kept three times, for the first, previous and current measurement.
            // All start null, so a value the sensor group does not produce stays null; through
            // lifted comparisons on double? a null makes every limit check below evaluate to false
            // rather than fire.
            double? FirstPrimeValue = null;
            double? FirstPeakValue = null;
            double? FirstRealPeakValue = null;
            double? FirstCrestFactor = null;

            double? FirstDryness = null;
            double? FirstRelativeHumidity = null;
            double? FirstValueOnTrigger = null;

            double? PreviousPrimeValue = null;
            double? PreviousPeakValue = null;
            double? PreviousRealPeakValue = null;
            double? PreviousCrestFactor = null;

            double? PreviousDryness = null;
            double? PreviousRelativeHumidity = null;
            double? PreviousValueOnTrigger = null;

            double? CurrentPrimeValue = null;
            double? CurrentPeakValue = null;
            double? CurrentRealPeakValue = null;
            double? CurrentCrestFactor = null;

            double? CurrentDryness = null;
            double? CurrentRelativeHumidity = null;

            double? CurrentValueOnTrigger = null;
            // Collects the level IDs of every non-danger threshold crossed, across all alarms;
            // only the highest one matters at the end.
            List<int> lstLevels = new List<int>();
            // Set by any danger-level hit, whether it comes from a safe-mode limit, an absolute
            // Danger level or a relative danger margin. Once set, it also stops the scan of the
            // remaining alarms.
            bool isSafetyAlarmTriggered = false;
            #endregion
            #region - - - - - - Prepare Next Measurement - - - - - 

            // Only the fields the group produces are copied. Previous and first measurements are
            // optional and stay null when absent, which later switches off relative alarms that
            // use them as their reference.
            switch (MeasureType)
            {
                case SensorBusinessLogic.SensorGroups.RPM:
                case SensorBusinessLogic.SensorGroups.Tempreture:
                case SensorBusinessLogic.SensorGroups.MassFlow:
                    // These groups carry a single prime value on the base class, so no cast is
                    // needed to read it.
                    CurrentPrimeValue = CurrentMeasurement.MeasuredPrimeValue;
                    if (PreviousMeasurement != null)
                    {
                        PreviousPrimeValue = PreviousMeasurement.MeasuredPrimeValue;
                    }
                    if (FirstMeasurement != null)
                    {
                        FirstPrimeValue = FirstMeasurement.MeasuredPrimeValue;
                    }
                    break;
                case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                case SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                    // Extended ultrasound and acoustic measurements are read only when
                    // BLShared.IsSDT340DataFolder is set. Otherwise every value stays null, no
                    // check below can fire, and any attached alarms end in Normal.
                    if ((MeasureType != SensorBusinessLogic.SensorGroups.Ultrasound_Extended &&
                        MeasureType != SensorBusinessLogic.SensorGroups.Acoustic_Extended) ||

                        BLShared.IsSDT340DataFolder)
                    {
                        // The as casts expect measurements of these groups to be BasicMeasurement
                        // instances, because a member is read right after each cast.
                        BasicMeasurement CMB = CurrentMeasurement as BasicMeasurement;
                        CurrentPrimeValue = CMB.MeasuredPrimeValue;
                        CurrentPeakValue = CMB.MeasuredPeakValue;
                        CurrentRealPeakValue = CMB.RealPeakValue;
                        CurrentCrestFactor = CMB.CrestFactor;
                        if (PreviousMeasurement != null)
                        {
                            BasicMeasurement PMB = PreviousMeasurement as BasicMeasurement;
                            PreviousPrimeValue = PMB.MeasuredPrimeValue;
                            PreviousPeakValue = PMB.MeasuredPeakValue;
                            PreviousRealPeakValue = PMB.RealPeakValue;
                            PreviousCrestFactor = PMB.CrestFactor;
                        }
                        if (FirstMeasurement != null)
                        {
                            BasicMeasurement FMB = FirstMeasurement as BasicMeasurement;
                            FirstPrimeValue = FMB.MeasuredPrimeValue;
                            FirstPeakValue = FMB.MeasuredPeakValue;
                            FirstRealPeakValue = FMB.RealPeakValue;
                            FirstCrestFactor = FMB.CrestFactor;
                        }
                    }
                    break;
                case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                    // Humidity sensors feed two separate trigger fields. The prime value is
                    // treated as dryness, and relative humidity comes from its own property.
                    HumidityMeasurement CurrentMHT = CurrentMeasurement as HumidityMeasurement;
                    CurrentDryness = CurrentMHT.MeasuredPrimeValue;
                    CurrentRelativeHumidity = CurrentMHT.MeasuredRelativeHumidityValue;
                    if (PreviousMeasurement != null)
                    {
                        HumidityMeasurement PreviousMHT = PreviousMeasurement as HumidityMeasurement;
                        PreviousDryness = PreviousMHT.MeasuredPrimeValue;
                        PreviousRelativeHumidity = PreviousMHT.MeasuredRelativeHumidityValue;
                    }
                    if (FirstMeasurement != null)
                    {
                        HumidityMeasurement FirstMHT = FirstMeasurement as HumidityMeasurement;
                        FirstDryness = FirstMHT.MeasuredPrimeValue;
                        FirstRelativeHumidity = FirstMHT.MeasuredRelativeHumidityValue;
                    }
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                    // Extended accelerometer data follows the same rule as ultrasound: it is read
                    // only with IsSDT340DataFolder set, and then as AcceleroStaticMeasurement.
                    if ((MeasureType != SensorBusinessLogic.SensorGroups.Accelerometer_Extended) ||
                        BLShared.IsSDT340DataFolder)
                    {
                        AcceleroStaticMeasurement CurrentAccStatMt = CurrentMeasurement as AcceleroStaticMeasurement;
                        CurrentPrimeValue = CurrentAccStatMt.MeasuredPrimeValue;
                        CurrentRealPeakValue = CurrentAccStatMt.RealPeakValue;
                        CurrentCrestFactor = CurrentAccStatMt.CrestFactor;
                        double? CurrentSpeed = CurrentAccStatMt.Speed;
                        if (PreviousMeasurement != null)
                        {
                            AcceleroStaticMeasurement PreviousAccStatMt = PreviousMeasurement as AcceleroStaticMeasurement;
                            PreviousPrimeValue = PreviousAccStatMt.MeasuredPrimeValue;
                            PreviousRealPeakValue = PreviousAccStatMt.RealPeakValue;
                            PreviousCrestFactor = PreviousAccStatMt.CrestFactor;
                            double? PreviousSpeed = PreviousAccStatMt.Speed;
                        }
                        if (FirstMeasurement != null)
                        {
                            AcceleroStaticMeasurement FirstAccStatMt = FirstMeasurement as AcceleroStaticMeasurement;
                            FirstPrimeValue = FirstAccStatMt.MeasuredPrimeValue;
                            FirstRealPeakValue = FirstAccStatMt.RealPeakValue;
                            FirstCrestFactor = FirstAccStatMt.CrestFactor;
                            double? FirstSpeed = FirstAccStatMt.Speed;
                        }
                    }
                    break;
            }
            #endregion
            #region - - - - - - Get alarms and check trigers - - - - - 

            // Alarms come from the category node that NodeDataAccess.TreeNodes holds under the
            // measurement's CategoryID; that node is expected to be a CategoryView.
            List<Alarm.Alarm> attachedAlarms = ((NodeDataAccess.TreeNodes[CurrentMeasurement.CategoryID] as CategoryView).AttachedAlarms);
            for (int i = 0; i < attachedAlarms.Count; i++)
            {
                // Maps the alarm's trigger field onto one of the prepared quantities, loading the
                // current, previous and first values that all three checks below compare against.
                switch (attachedAlarms[i].TriggerField)
                {
                    case AlarmBusinessLogic.FieldsOnTrigger.USRMS:
                    case AlarmBusinessLogic.FieldsOnTrigger.Value:
                    case AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration:
                    case AlarmBusinessLogic.FieldsOnTrigger.Temperature:
                    case AlarmBusinessLogic.FieldsOnTrigger.RPM:
                    case AlarmBusinessLogic.FieldsOnTrigger.MFL:
                        // Several sensor kinds share the prime value as their trigger, so these
                        // six fields resolve to the same data.
                        CurrentValueOnTrigger = CurrentPrimeValue;
                        PreviousValueOnTrigger = PreviousPrimeValue;
                        FirstValueOnTrigger = FirstPrimeValue;
                        break;
                    // USMaxRMS reads the measured peak value, while USPeak and PeakAcceleration
                    // read RealPeakValue instead.
                    case AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS:
                        CurrentValueOnTrigger = CurrentPeakValue;
                        PreviousValueOnTrigger = PreviousPeakValue;
                        FirstValueOnTrigger = FirstPeakValue;
                        break;
                    case AlarmBusinessLogic.FieldsOnTrigger.USPeak:
                    case AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration:
                        CurrentValueOnTrigger = CurrentRealPeakValue;
                        PreviousValueOnTrigger = PreviousRealPeakValue;
                        FirstValueOnTrigger = FirstRealPeakValue;
                        break;
                    case AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor:
                    case AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration:
                        CurrentValueOnTrigger = CurrentCrestFactor;
                        PreviousValueOnTrigger = PreviousCrestFactor;
                        FirstValueOnTrigger = FirstCrestFactor;
                        break;
                    case AlarmBusinessLogic.FieldsOnTrigger.Dry:
                        CurrentValueOnTrigger = CurrentDryness;
                        PreviousValueOnTrigger = PreviousDryness;
                        FirstValueOnTrigger = FirstDryness;
                        break;
                    case AlarmBusinessLogic.FieldsOnTrigger.RelativeHumidity:
                        CurrentValueOnTrigger = CurrentRelativeHumidity;
                        PreviousValueOnTrigger = PreviousRelativeHumidity;
                        FirstValueOnTrigger = FirstRelativeHumidity;
                        break;
                }

                #region - - - - - - Safety Alarms - - - - - 
                // The Include flags decide whether the limit itself is allowed. With LowerLimit 10
                // and a value of 10, IncludeLowerLimit true does not fire (10 > 10 is false),
                // while false fires (10 >= 10). Each break here leaves the loop over alarms, not
                // just this block.
                if (attachedAlarms[i].SafeModeAlarm != null)
                {
                    if (attachedAlarms[i].SafeModeAlarm.IncludeLowerLimit)
                    {
                        if (attachedAlarms[i].SafeModeAlarm.LowerLimit > CurrentValueOnTrigger)
                        {
                            isSafetyAlarmTriggered = true;
                            break;
                        }
                    }
                    else
                    {
                        if (attachedAlarms[i].SafeModeAlarm.LowerLimit >= CurrentValueOnTrigger)
                        {
                            isSafetyAlarmTriggered = true;
                            break;
                        }
                    }
                    // The upper limit mirrors the lower one: with UpperLimit 90 and a value of 90,
                    // it fires only when IncludeUpperLimit is false.
                    if (attachedAlarms[i].SafeModeAlarm.IncludeUpperLimit)
                    {
                        if (attachedAlarms[i].SafeModeAlarm.UpperLimit < CurrentValueOnTrigger)
                        {
                            isSafetyAlarmTriggered = true;
                            break;
                        }
                    }
                    else
                    {
                        if (attachedAlarms[i].SafeModeAlarm.UpperLimit <= CurrentValueOnTrigger)
                        {
                            isSafetyAlarmTriggered = true;
                            break;
                        }
                    }
                }
                #endregion
                #region - - - - - - Absolute Alarms - - - - - 
                // Every absolute level whose ThresholdValue is strictly exceeded counts. The
                // levels are not assumed to be sorted, so all of them are scanned.
                if (attachedAlarms[i].AbsoluteModeAlarm != null)
                {
                    for (int j = 0; j < attachedAlarms[i].AbsoluteModeAlarm.AbsoluteLevels.Count; j++)
                    {
                        if (CurrentValueOnTrigger > attachedAlarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].ThresholdValue)
                        {

                            // A crossed level whose ID equals the Danger enum value sets the
                            // danger flag and ends the level scan. Any other crossed level only
                            // adds its ID to lstLevels.
                            if (attachedAlarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].AbsoluteAlarmLevel.LevelID == AlarmBusinessLogic.AlarmLevels.Danger.GetHashCode())
                            {
                                isSafetyAlarmTriggered = true;
                                break;
                            }
                            lstLevels.Add(Convert.ToInt32(attachedAlarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].AbsoluteAlarmLevel.LevelID));
                        }
                    }
                }
                // Needed because the break above leaves only the level loop; this one stops the
                // checking of further alarms.
                if (isSafetyAlarmTriggered) { break; }
                #endregion
                #region - - - - - - Relative Alarms - - - - - 
                // Relative alarms compare the current value with a reference. That reference is a
                // fixed value stored on the alarm, the previous measurement's value, or the first
                // measurement's value.
                if (attachedAlarms[i].RelativeModeAlarm != null)
                {
                    double? DiffrenceToCheckForDanger = null;
                    double? DiffrenceToCheckForWarning = null;
                    double? ReferenceToCheckWith = null;
                    //Select Reference to check with
                    if (attachedAlarms[i].RelativeModeAlarm.Mode == AlarmBusinessLogic.RelativeModes.ReferenceValue)
                    {
                        ReferenceToCheckWith = attachedAlarms[i].RelativeModeAlarm.Reference.ReferenceValue;
                    }
                    else if (attachedAlarms[i].RelativeModeAlarm.Mode == AlarmBusinessLogic.RelativeModes.PreviousMeasurement)
                    {
                        ReferenceToCheckWith = PreviousValueOnTrigger;
                    }
                    else if (attachedAlarms[i].RelativeModeAlarm.Mode == AlarmBusinessLogic.RelativeModes.StartingValue)
                    {
                        ReferenceToCheckWith = FirstValueOnTrigger;
                    }

                    //If there is no reference no relative alarm ...
                    if (ReferenceToCheckWith != null)
                    {
                        // Each relative level holds a danger margin and a warning margin, checked
                        // in that order. A danger hit skips that level's warning and all later
                        // levels.
                        for (int h = 0; h < attachedAlarms[i].RelativeModeAlarm.RelativeLevels.Count; h++)
                        {
                            // For mass flow, RPM and temperature sensors the differences are
                            // percentages of the reference: a reference of 200 with
                            // DangerDifference 10 gives a margin of 20. Other groups use the
                            // differences as absolute amounts. The group is read from the alarm's
                            // own sensor, not from MeasureType.
                            if (attachedAlarms[i].AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.MassFlow ||
                                attachedAlarms[i].AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.RPM ||
                                attachedAlarms[i].AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                            {
                                DiffrenceToCheckForDanger = (ReferenceToCheckWith * attachedAlarms[i].RelativeModeAlarm.RelativeLevels[h].DangerDifference) / 100;
                                DiffrenceToCheckForWarning = (ReferenceToCheckWith * attachedAlarms[i].RelativeModeAlarm.RelativeLevels[h].WarningDifference) / 100;
                            }
                            else
                            {
                                DiffrenceToCheckForDanger = attachedAlarms[i].RelativeModeAlarm.RelativeLevels[h].DangerDifference;
                                DiffrenceToCheckForWarning = attachedAlarms[i].RelativeModeAlarm.RelativeLevels[h].WarningDifference;
                            }
                            //Select Difference to check with

                            if (attachedAlarms[i].RelativeModeAlarm.RelativeLevels[h].LevelType == AlarmBusinessLogic.RelativeLevelTypes.GrowingUp)
                            {
                                // GrowingUp fires when the value rises above the reference plus
                                // the margin, with the sign of the difference dropped. With
                                // reference 50, danger 5 and warning 3, a value of 56 is danger,
                                // 54 adds Warning, and 53 adds nothing because the test is strict.
                                double DiffAbsVal = Math.Abs((double)DiffrenceToCheckForDanger);
                                if ((((DiffAbsVal + ReferenceToCheckWith) < CurrentValueOnTrigger)))
                                {
                                    isSafetyAlarmTriggered = true;
                                    break;
                                }
                                DiffAbsVal = Math.Abs((double)DiffrenceToCheckForWarning);
                                if (((DiffAbsVal + ReferenceToCheckWith) < CurrentValueOnTrigger))
                                {
                                    // Relative levels only ever add Warning to the list; their
                                    // danger case goes through the flag instead.
                                    lstLevels.Add(AlarmBusinessLogic.AlarmLevels.Warning.GetHashCode());
                                }
                            }
                            else if (attachedAlarms[i].RelativeModeAlarm.RelativeLevels[h].LevelType == AlarmBusinessLogic.RelativeLevelTypes.GrowingDown)
                            {
                                // GrowingDown is the mirror case: with reference 50 and danger 5,
                                // a value of 44 is danger, while 45 is not.
                                double DiffAbsVal = Math.Abs((double)DiffrenceToCheckForDanger);
                                if ((((ReferenceToCheckWith - DiffAbsVal) > CurrentValueOnTrigger)))
                                {
                                    isSafetyAlarmTriggered = true;
                                    break;
                                }
                                DiffAbsVal = Math.Abs((double)DiffrenceToCheckForWarning);
                                if (((ReferenceToCheckWith - DiffAbsVal) > CurrentValueOnTrigger))
                                {
                                    lstLevels.Add(AlarmBusinessLogic.AlarmLevels.Warning.GetHashCode());
                                }

                            }
                        }
                    }
                }
                #endregion
                // Completes the exit begun by a relative danger break, so no later alarm is
                // evaluated once danger is known.
                if (isSafetyAlarmTriggered) { break; }
            }
            #endregion
            // With no attached alarm there is no level at all, so callers get null rather than
            // Normal.
            if (attachedAlarms.Count > 0)
            {
                // Danger wins outright. With no crossed level the result is Normal. Otherwise the
                // largest collected ID is taken, scanning from 0: levels {2, 3, 2} give 3.
                int maximumLevel = 0;
                if (isSafetyAlarmTriggered)
                {
                    maximumLevel = AlarmBusinessLogic.AlarmLevels.Danger.GetHashCode();
                }
                else if (lstLevels.Count == 0)
                {
                    maximumLevel = AlarmBusinessLogic.AlarmLevels.Normal.GetHashCode();
                }
                else
                {
                    for (int i = 0; i < lstLevels.Count; i++)
                    {
                        if (lstLevels[i] > maximumLevel)
                        {
                            maximumLevel = lstLevels[i];
                        }
                    }
                }
                // The chosen ID is turned back into an AlarmLevel through AlarmBusinessLogic.
                return alarmBL.RetrieveAlarmLevel(maximumLevel);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Generates random measurement for always-measure-sensors (tempreture, rpm, massflow)
        /// </summary>
        private void RandomBaseMeasurement(Sensor.Sensor CurrentSensor, int Count, bool IsTempreture)
        {
            #region - - - - - - Variable Definition - - - - - 
            // Builds Count plain MeasurementBase records with one prime value each. All are
            // stamped with the current time and saved one at a time through SaveMeasurement.
            OperatorBusinessLogic operatorBL = new OperatorBusinessLogic();
            // One Random serves the whole call. Each value is NextDouble() * 100 rounded to two
            // decimals, so it lies between 0 and 100; for example, 0.123456 gives 12.35.
            Random random = new Random();
            #endregion
            #region - - - - - - Random Measurement - - - - - 
            for (int i = 0; i < Count; i++)
            {
                MeasurementBase measurement = new MeasurementBase();
                measurement.CategoryID = _CategoryID;
                measurement.MeasuredDateTime = SystemDateTime.Now;
                measurement.MeasurementSatus = MeasurementStatusFlag.ManuallyEntered;
                measurement.Sensor =  CurrentSensor;
                measurement.MeasuredPrimeValue = Math.Round(random.NextDouble() * 100, 2);
                // Every generated record is attributed to the operator with ID 1 and flagged as
                // manually entered.
                measurement.Operator = operatorBL.RetrieveOperator(1);

                SaveMeasurement(measurement);
            }
            #endregion
        }

        /// <summary>
        /// Generates random measurement for ussb,s
        /// </summary>
        private void RandomBasicMeasurement(Sensor.Sensor CurrentSensor, int Count)
        {
            #region - - - - - - Variable Initialization - - - - - 
            // Basic records get random prime and peak values only; real peak and crest factor are
            // not set here.
            OperatorBusinessLogic operatorBL = new OperatorBusinessLogic();
            Random random = new Random();
            #endregion
            #region - - - - - - Random Measurement - - - - - 
            for (int i = 0; i < Count; i++)
            {
                BasicMeasurement measurement = new BasicMeasurement();
                measurement.CategoryID = _CategoryID;
                // Back-dates each record by whole weeks: i = 0 is now and i = 2 is 14 days
                // earlier, so Count records span Count weeks of history.
                TimeSpan TimeSEspan = new TimeSpan(i * 7, 0, 0, 0);
                measurement.MeasuredDateTime = SystemDateTime.Now.Subtract(TimeSEspan);
                measurement.MeasurementSatus = MeasurementStatusFlag.ManuallyEntered;
                measurement.Sensor = CurrentSensor;
                measurement.MeasuredPrimeValue = Math.Round(random.NextDouble() * 100, 2);
                measurement.MeasuredPeakValue = Math.Round(random.NextDouble() * 100, 2);
                measurement.Operator = operatorBL.RetrieveOperator(1);

                SaveMeasurement(measurement);
            }
            #endregion
        }

        /// <summary>
        /// Generates random measurement for extended ussb,s
        /// </summary>
        private void RandomExtendedMeasurement(Sensor.Sensor CurrentSensor, int Count)
        {
            #region - - - - - - Variable Initialization - - - - - 
            // Extended records get random prime and peak values. Unlike basic records, they all
            // carry the same current time.
            OperatorBusinessLogic operatorBL = new OperatorBusinessLogic();
            Random random = new Random();
            #endregion
            #region - - - - - - Random Measurement - - - - - 
            for (int i = 0; i < Count; i++)
            {
                ExtendedMeasurement measurement = new ExtendedMeasurement();
                measurement.CategoryID = _CategoryID;
                measurement.MeasuredDateTime = SystemDateTime.Now;
                measurement.MeasurementSatus = MeasurementStatusFlag.ManuallyEntered;
                measurement.Sensor = CurrentSensor;
                measurement.MeasuredPrimeValue = Math.Round(random.NextDouble() * 100, 2);
                measurement.MeasuredPeakValue = Math.Round(random.NextDouble() * 100, 2);
                measurement.Operator = operatorBL.RetrieveOperator(1);
                SaveMeasurement(measurement);
            }
            #endregion
        }

        /// <summary>
        /// Generates random measurement for accelerometer-static-sensors
        /// </summary>
        private void RandomAcceleroStaticMeasurement(Sensor.Sensor CurrentSensor, int Count)
        {
            #region - - - - - - Variable Initialization - - - - - 
            // Static accelerometer records get random prime, real peak and speed values.
            OperatorBusinessLogic operatorBL = new OperatorBusinessLogic();
            Random random = new Random();
            #endregion
            #region - - - - - - Random Measurement - - - - - 
            for (int i = 0; i < Count; i++)
            {
                AcceleroStaticMeasurement measurement = new AcceleroStaticMeasurement();
                measurement.CategoryID = _CategoryID;
                // Uses the same weekly back-dating as basic records, so older entries come first
                // in time.
                TimeSpan TimeSEspan = new TimeSpan(i * 7, 0, 0, 0);
                measurement.MeasuredDateTime = SystemDateTime.Now.Subtract(TimeSEspan);
                measurement.MeasurementSatus = MeasurementStatusFlag.ManuallyEntered;
                measurement.Sensor = CurrentSensor;
                measurement.MeasuredPrimeValue = Math.Round(random.NextDouble() * 100, 2);
                measurement.RealPeakValue = Math.Round(random.NextDouble() * 100, 2);
                measurement.Speed = Math.Round(random.NextDouble() * 100, 2);
                measurement.Operator = operatorBL.RetrieveOperator(1);

                SaveMeasurement(measurement);
            }
            #endregion
        }

        /// <summary>
        /// Generates random measurement for accelerometer-dynamic-sensors
        /// </summary>
        private void RandomAcceleroDynamicMeasurement(Sensor.Sensor CurrentSensor, int Count)
        {
            #region - - - - - - Variable Initialization - - - - - 
            // Dynamic accelerometer records get random prime and real peak values, all stamped
            // with the current time.
            OperatorBusinessLogic operatorBL = new OperatorBusinessLogic();
            Random random = new Random();
            #endregion
            #region - - - - - - Random Measurement - - - - - 
            for (int i = 0; i < Count; i++)
            {
                AcceleroDynamicMeasurement measurement = new AcceleroDynamicMeasurement();
                measurement.CategoryID = _CategoryID;
                measurement.MeasuredDateTime = SystemDateTime.Now;
                measurement.MeasurementSatus = MeasurementStatusFlag.ManuallyEntered;
                measurement.Sensor = CurrentSensor;
                measurement.MeasuredPrimeValue = Math.Round(random.NextDouble() * 100, 2);
                measurement.RealPeakValue = Math.Round(random.NextDouble() * 100, 2);
                measurement.Operator = operatorBL.RetrieveOperator(1);

                SaveMeasurement(measurement);
            }
            #endregion
        }

        /// <summary>
        /// Generates random measurement for humidity-tempreture-sensors
        /// </summary>
        private void RandomHumidityMeasurement(Sensor.Sensor CurrentSensor, int Count)
        {
            #region - - - - - - Variable Initialization - - - - - 
            // Humidity records get a random prime value and a random relative humidity, the two
            // quantities GetAlarmLevel reads for this group.
            OperatorBusinessLogic operatorBL = new OperatorBusinessLogic();
            Random random = new Random();
            #endregion
            #region - - - - - - Random Measurement - - - - - 
            for (int i = 0; i < Count; i++)
            {
                HumidityMeasurement measurement = new HumidityMeasurement();
                measurement.CategoryID = _CategoryID;
                measurement.MeasuredDateTime = SystemDateTime.Now;
                measurement.MeasurementSatus = MeasurementStatusFlag.ManuallyEntered;
                measurement.Sensor = CurrentSensor;
                measurement.MeasuredPrimeValue = Math.Round(random.NextDouble() * 100, 2);
                measurement.MeasuredRelativeHumidityValue = Math.Round(random.NextDouble() * 100, 2);
                measurement.Operator = operatorBL.RetrieveOperator(1);
                SaveMeasurement(measurement);
            }
            #endregion
        }
        #endregion
        #region if enabled random measurement option
        /// <summary>
        /// Generates random Measurement for testing enviroment
        /// </summary>
        /// <param name="CurrentSensor">Sensor for measurement</param>
        /// <param name="Count">Count of measurments</param>
        public bool RandomMeasurement(Sensor.Sensor CurrentSensor, int Count)
        {
           
            // The generator is chosen by _CurrentType, the type held by this object, not by the
            // sensor passed in. A type with no case generates nothing.
            switch (_CurrentType)
            {
                case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                    RandomBasicMeasurement(CurrentSensor, Count);
                    break;
                case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                    RandomHumidityMeasurement(CurrentSensor, Count);
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                    RandomAcceleroStaticMeasurement(CurrentSensor, Count);
                    break;
                case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                case SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                    RandomExtendedMeasurement(CurrentSensor, Count);
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                    RandomAcceleroDynamicMeasurement(CurrentSensor, Count);
                    break;
                case SensorBusinessLogic.SensorGroups.Tempreture:
                    RandomBaseMeasurement(CurrentSensor, Count, true);
                    break;
                case SensorBusinessLogic.SensorGroups.RPM:
                case SensorBusinessLogic.SensorGroups.MassFlow:
                    RandomBaseMeasurement(CurrentSensor, Count, false);
                    break;           
            }
            // Returns true in every case, whether or not anything was generated.
            return true;
        }
        #endregion
        #region - - - - - - Measurement List Methods [Add, Get, ...] - - - - - 
        /// <summary>
        /// Retrieve All Measurement From Database
        /// </summary>
        private void RetrieveAllMeasurements()
        {
            // Any failure is rethrown as SDTException, carrying only the original message plus a
            // fixed class and method label.
            try
            {
                // Both lists are replaced before loading, so earlier contents are dropped; a
                // failure part way through leaves them holding only what loaded before it.
                _Measurements = new List<MeasurementBase>();
                _MeasurementViews = new List<MeasurementView>();
                // The current database is loaded first, then the rescue database, each only when
                // its ID has a value. Each is loaded through the overload that takes a database
                // ID, and its views are built from the same list with that ID.
                if (BLShared.CurrentDatabaseID.HasValue)
                {
                    List<MeasurementBase> CurrentMeasurements = this.RetrieveAllMeasurements(BLShared.CurrentDatabaseID.Value);
                    _Measurements.AddRange(CurrentMeasurements);
                    _MeasurementViews.AddRange(GetAllMeasurementViews(CurrentMeasurements, BLShared.CurrentDatabaseID.Value));
                }
                if (BLShared.RescueDatabaseID.HasValue)
                {
                    List<MeasurementBase> RescueMeasurements = this.RetrieveAllMeasurements(BLShared.RescueDatabaseID.Value);
                    _Measurements.AddRange(RescueMeasurements);
                    _MeasurementViews.AddRange(GetAllMeasurementViews(RescueMeasurements, BLShared.RescueDatabaseID.Value));
                }
            }
            catch (Exception ex) { throw new SDTException(ex.Message, "NodeBusinessLogic", "RetrieveMeasurements()"); }
        }
        #endregion
    }
}
