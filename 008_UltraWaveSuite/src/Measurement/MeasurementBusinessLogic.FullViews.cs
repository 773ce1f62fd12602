/*
 * Turns lists of stored measurement objects into flat display rows, with one static method per
 * measurement kind. Each method walks its input in order and returns a new list of view objects in
 * that same order. Every row gets identifiers and sensor, instrument and operator details. The
 * alarm icon, localized level name and matrix line are set only when an alarm level is present.
 * Dates and times use the short patterns of BLShared.PCCulture, and numbers are rounded to fixed
 * decimals and printed with BLShared.CurrentCulture. The lube method alone drops some records and
 * carries counter state across iterations to number runs of intermediate readings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinListView;
using System.Text;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Node;
using System.Resources;

namespace UltraWave_Suite.Measurement
{
    public partial class MeasurementBusinessLogic
    {
        /// <summary>
        /// Builds the lube-extended rows. It skips records flagged first_saving_not_used and
        /// numbers each run of consecutive intermediate_reading records so that the run counts down
        /// to the reading that closes it. An empty input returns an empty list. Every included
        /// measurement must have a non-null Sensor and Operator, since both are dereferenced
        /// without checks.
        /// </summary>
        private static List<Views.Measurement.LubeExtendMeasureView> GetLubeExtendMeasureViews(List<ExtendedMeasurement> measurementList)
        {
            NodeBusinessLogic objNodeBusinessLogic = new NodeBusinessLogic();
            List<Views.Measurement.LubeExtendMeasureView> measureViewList = new List<Views.Measurement.LubeExtendMeasureView>();
            List<Views.Measurement.LubeExtendMeasureView> measureViewListTemp = new List<Views.Measurement.LubeExtendMeasureView>();
            // Holds the length of the current run of intermediate readings, or null when no run is
            // open. It survives across loop iterations together with measureViewListTemp, which
            // holds the views of the open run.
            int? readingLubeAlarmStatus = null;
            for (int i = 0; i < measurementList.Count; i++)
            {
                // A null LubeAlarmStatus compares unequal here, so records without a lube status
                // are kept and only the explicit first_saving_not_used value is filtered out.
                if (measurementList[i].LubeAlarmStatus != (int)Lube.LubeAlarmBusinessLogic.LubeAlarmStatus.first_saving_not_used)
                {
                    var measureCategory = objNodeBusinessLogic.RetrieveCategory(Convert.ToInt32(measurementList[i].CategoryID), true);

                    Views.Measurement.LubeExtendMeasureView measureView = new Views.Measurement.LubeExtendMeasureView();
                    measureView.MeasurementID = measurementList[i].MeasurementID;
                    measureView.CategoryID = measurementList[i].CategoryID;

                    // With no alarm level, the icon, level name and matrix line are left unset, so
                    // the row shows no alarm.
                    if (measurementList[i].MeasurementAlarmLevel != null)
                    {
                        measureView.AlarmIcon = measurementList[i].MeasurementAlarmLevel.LevelColor.ColorIcon.SystemImage;
                        // The stored level name is used as a resource key and resolved in
                        // BLShared.CurrentUICulture to get the displayed text.
                        measureView.AlarmLevelName = String.Format(_ResManagerAlarmStrings.GetString(measurementList[i].MeasurementAlarmLevel.LevelName, BLShared.CurrentUICulture));

                        // Affectation de la matrice d'alarme de la mesure
                        measureView.SetMatrixLine(measurementList[i].MeasurementMatrix);
                    }
                    measureView.SoftID = measurementList[i].Sensor.SoftID;
                    measureView.SensorName = measurementList[i].Sensor.SensorName;
                    measureView.MeasurementStatus = measurementList[i].MeasurementSatus;
                    // Date and time come from the same MeasuredDateTime but are split into the
                    // short date ("d") and short time ("t") patterns of BLShared.PCCulture. The
                    // numeric fields below use BLShared.CurrentCulture instead.
                    measureView.MeasurementDate = String.Format(BLShared.PCCulture, "{0:d}", measurementList[i].MeasuredDateTime);
                    measureView.MeasurementTime = String.Format(BLShared.PCCulture, "{0:t}", measurementList[i].MeasuredDateTime);
                    if (measurementList[i].MeasuredPrimeValue != null)
                    {
                        // Rounded to two decimals before formatting: 3.14159 becomes 3.14 and
                        // prints as "3,14" under a culture with a comma separator. A null value
                        // leaves the field unset rather than showing zero.
                        measureView.MeasuredPrimeValue = Math.Round(measurementList[i].MeasuredPrimeValue.Value, 2).ToString(BLShared.CurrentCulture);
                    }
                    if (measurementList[i].MeasuredPeakValue != null)
                    {
                        // The peak value is converted by sensor group. Accelerometer-basic peaks
                        // pass through ConvertAccelerationValue, humidity-temperature peaks
                        // through ConvertTemperatureValue, and any other group is shown as stored.
                        // All are rounded to two decimals after conversion.
                        if (measurementList[i].Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic)
                        {
                            measureView.MeasuredPeak = Math.Round(ConvertAccelerationValue(measurementList[i].MeasuredPeakValue.Value, false), 2).ToString(BLShared.CurrentCulture);
                        }
                        else if (measurementList[i].Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature)
                        {
                            measureView.MeasuredPeak = Math.Round(ConvertTemperatureValue(measurementList[i].MeasuredPeakValue.Value, false), 2).ToString(BLShared.CurrentCulture);
                        }
                        else
                        {
                            measureView.MeasuredPeak = Math.Round(measurementList[i].MeasuredPeakValue.Value, 2).ToString(BLShared.CurrentCulture);
                        }
                    }
                    if (measurementList[i].RealPeakValue != null)
                    {
                        measureView.MeasuredRealPeak = Math.Round(measurementList[i].RealPeakValue.Value, 2).ToString(BLShared.CurrentCulture);
                    }
                    if (measurementList[i].CrestFactor != null)
                    {
                        measureView.CrestFactor = Math.Round(measurementList[i].CrestFactor.Value, 2).ToString(BLShared.CurrentCulture);
                    }
                    measureView.SensorSerial = measurementList[i].SensorSerial;
                    measureView.InstrumentSerial = measurementList[i].InstrumentSerial;
                    if (measurementList[i].Sensitivity != null)
                    {
                        // Sensitivity is rounded to a whole number, so 98.6 shows as 99.
                        measureView.Sensitivity = Math.Round(measurementList[i].Sensitivity.Value, 0).ToString(BLShared.CurrentCulture);
                    }
                    if (measurementList[i].ResonantFrequency != null)
                    {
                        // Resonant and mixer frequencies are neither rounded nor formatted with
                        // BLShared.CurrentCulture; ToString() here uses the thread's current
                        // culture.
                        measureView.ResonantFrequency = measurementList[i].ResonantFrequency.Value.ToString();
                    }
                    if (measurementList[i].MixerFrequency != null)
                    {
                        measureView.MixerFrequency = measurementList[i].MixerFrequency.Value.ToString();
                    }
                    // DateTime.MinValue serves as the "no date" marker, and such dates leave the
                    // field empty instead of printing year 1.
                    if (measurementList[i].SensorLCDateTime != DateTime.MinValue)
                    {
                        measureView.SensorLCDateTime = measurementList[i].SensorLCDateTime.ToString(BLShared.CurrentCulture);
                    }
                    if (measurementList[i].InstrumentLCDateTime != DateTime.MinValue)
                    {
                        measureView.InstrumentLCDateTime = measurementList[i].InstrumentLCDateTime.ToString(BLShared.CurrentCulture);
                    }
                    // Operator is dereferenced without a null check, so a measurement without an
                    // operator throws NullReferenceException here.
                    measureView.OperatorName = measurementList[i].Operator.OperatorName;
                    measureView.LengthInSeconds = measurementList[i].RecordTime;

                    if (measurementList[i].Samplerate != null)
                    {
                        // If Samplerate holds a fractional value, Convert.ToInt32 rounds it to the
                        // nearest integer (ties to even) rather than truncating it.
                        measureView.SampleRate = Convert.ToInt32(measurementList[i].Samplerate).ToString();
                    }
                    if (measurementList[i].NbGreaseShot != null)
                    {
                        // The grease shot count is shown as a whole number after rounding.
                        measureView.NbGreaseShot = Math.Round(measurementList[i].NbGreaseShot.Value, 0).ToString(BLShared.CurrentCulture);
                    }
                    if (measurementList[i].GreaseQty != null)
                    {
                        // Grease quantity keeps three decimals, so 1.23456 shows as 1.235.
                        measureView.GreaseQty = Math.Round(measurementList[i].GreaseQty.Value, 3).ToString(BLShared.CurrentCulture);
                    }
                    // Records with a null lube status skip this whole block. They neither start,
                    // extend nor close a run, and their IntermediateReadingStep and lube icon stay
                    // unset.
                    if (measurementList[i].LubeAlarmStatus != null)
                    {
                        // An intermediate reading opens a run if none is open, bumps the counter
                        // and queues its view. Any other lube status closes an open run.
                        if (measurementList[i].LubeAlarmStatus == (int)Lube.LubeAlarmBusinessLogic.LubeAlarmStatus.intermediate_reading)
                        {
                            if (readingLubeAlarmStatus == null)
                            {
                                measureViewListTemp.Clear();
                                readingLubeAlarmStatus = 0;
                            }
                            // The counter now equals this reading's position in the run (1, 2, 3
                            // and so on), which is assigned to the view below as a provisional
                            // step.
                            readingLubeAlarmStatus = readingLubeAlarmStatus + 1;
                            measureViewListTemp.Add(measureView);
                        }
                        else
                        {
                            //Add Increment Number.
                            if (readingLubeAlarmStatus != null)
                            {
                                foreach (Views.Measurement.LubeExtendMeasureView item in measureViewListTemp)
                                {
                                    var tempStep = readingLubeAlarmStatus;
                                    readingLubeAlarmStatus = readingLubeAlarmStatus - 1;
                                    item.IntermediateReadingStep = tempStep;
                                }

                                // Resetting to null before the assignment below leaves the closing
                                // reading itself without a step. It also lets the next
                                // intermediate reading start a fresh run at 1.
                                measureViewListTemp.Clear();
                                readingLubeAlarmStatus = null;
                            }
                        }
                        // For an intermediate reading this is its provisional position; for a
                        // closing reading it is null. A run still open when the input ends keeps
                        // its ascending provisional steps, because nothing renumbers it.
                        measureView.IntermediateReadingStep = readingLubeAlarmStatus;

                        // The icon and level name are looked up from the raw status value cast to
                        // the LubeAlarmStatus enum.
                        measureView.LubeAlarmIcon = Lube.LubeAlarmBusinessLogic.GetLubeAlarmIcon((Lube.LubeAlarmBusinessLogic.LubeAlarmStatus)(measurementList[i].LubeAlarmStatus));
                        measureView.LubeAlarmLevelName = Lube.LubeAlarmBusinessLogic.GetLubeAlarmLevelName((Lube.LubeAlarmBusinessLogic.LubeAlarmStatus)(measurementList[i].LubeAlarmStatus));
                    }
                    if (measurementList[i].Grease != null)
                    {
                        measureView.GreaseType = measurementList[i].Grease.GreaseType;
                    }

                    // Every view is added immediately in input order, including intermediate
                    // readings whose step may still be rewritten when their run closes.
                    measureViewList.Add(measureView);
                }
            }
            return measureViewList;
        }
        
        /// <summary>
        /// Builds RPM rows from every measurement, with no filtering. Each row gets the shared
        /// identity, alarm, sensor, date, serial, LC date and operator fields, plus the prime value
        /// rounded to two decimals with no unit conversion.
        /// </summary>
        private static List<Views.Measurement.RPMFullMeasureView> GetRPMFullMeasureViews(List<RPMMeasurement> measurementList)
        {
            List<Views.Measurement.RPMFullMeasureView> measureViewList = new List<Views.Measurement.RPMFullMeasureView>();
            
            for (int i = 0; i < measurementList.Count; i++)
            {
                Views.Measurement.RPMFullMeasureView measureView = new Views.Measurement.RPMFullMeasureView();
                measureView.MeasurementID = measurementList[i].MeasurementID;
                measureView.CategoryID = measurementList[i].CategoryID;

                // Alarm handling matches the lube rows: nothing alarm-related is set when the
                // level is null.
                if (measurementList[i].MeasurementAlarmLevel != null)
                {
                    measureView.AlarmIcon = measurementList[i].MeasurementAlarmLevel.LevelColor.ColorIcon.SystemImage;
                    measureView.AlarmLevelName = String.Format(_ResManagerAlarmStrings.GetString(measurementList[i].MeasurementAlarmLevel.LevelName, BLShared.CurrentUICulture));

                    // Affectation de la matrice d'alarme de la mesure
                    measureView.SetMatrixLine(measurementList[i].MeasurementMatrix);
                }
                measureView.SoftID = measurementList[i].Sensor.SoftID;
                measureView.SensorName = measurementList[i].Sensor.SensorName;
                measureView.MeasurementStatus = measurementList[i].MeasurementSatus;
                measureView.MeasurementDate = String.Format(BLShared.PCCulture, "{0:d}", measurementList[i].MeasuredDateTime);
                measureView.MeasurementTime = String.Format(BLShared.PCCulture, "{0:t}", measurementList[i].MeasuredDateTime);
                if (measurementList[i].MeasuredPrimeValue != null)
                {
                    measureView.MeasuredPrimeValue = Math.Round(measurementList[i].MeasuredPrimeValue.Value, 2).ToString(BLShared.CurrentCulture);
                }

                measureView.SensorSerial = measurementList[i].SensorSerial;
                measureView.InstrumentSerial = measurementList[i].InstrumentSerial;
                // MinValue dates are again treated as absent and left empty.
                if (measurementList[i].SensorLCDateTime != DateTime.MinValue)
                {
                    measureView.SensorLCDateTime = measurementList[i].SensorLCDateTime.ToString(BLShared.CurrentCulture);
                }
                if (measurementList[i].InstrumentLCDateTime != DateTime.MinValue)
                {
                    measureView.InstrumentLCDateTime = measurementList[i].InstrumentLCDateTime.ToString(BLShared.CurrentCulture);
                }
                // Sensor and Operator must be non-null for each measurement, since both are read
                // without checks.
                measureView.OperatorName = measurementList[i].Operator.OperatorName;

                measureViewList.Add(measureView);
            }
            return measureViewList;
        }
        
        /// <summary>
        /// Builds MFL rows with the same fields and rules as the RPM rows. Every record is kept,
        /// the prime value is rounded to two decimals without conversion, and MinValue dates are
        /// left empty.
        /// </summary>
        private static List<Views.Measurement.MFLFullMeasureView> GetMFLFullMeasureViews(List<MFLMeasurement> measurementList)
        {
            List<Views.Measurement.MFLFullMeasureView> measureViewList = new List<Views.Measurement.MFLFullMeasureView>();

            for (int i = 0; i < measurementList.Count; i++)
            {
                Views.Measurement.MFLFullMeasureView measureView = new Views.Measurement.MFLFullMeasureView();
                measureView.MeasurementID = measurementList[i].MeasurementID;
                measureView.CategoryID = measurementList[i].CategoryID;

                if (measurementList[i].MeasurementAlarmLevel != null)
                {
                    measureView.AlarmIcon = measurementList[i].MeasurementAlarmLevel.LevelColor.ColorIcon.SystemImage;
                    measureView.AlarmLevelName = String.Format(_ResManagerAlarmStrings.GetString(measurementList[i].MeasurementAlarmLevel.LevelName, BLShared.CurrentUICulture));

                    // Affectation de la matrice d'alarme de la mesure
                    measureView.SetMatrixLine(measurementList[i].MeasurementMatrix);
                }
                measureView.SoftID = measurementList[i].Sensor.SoftID;
                measureView.SensorName = measurementList[i].Sensor.SensorName;
                measureView.MeasurementStatus = measurementList[i].MeasurementSatus;
                measureView.MeasurementDate = String.Format(BLShared.PCCulture, "{0:d}", measurementList[i].MeasuredDateTime);
                measureView.MeasurementTime = String.Format(BLShared.PCCulture, "{0:t}", measurementList[i].MeasuredDateTime);
                if (measurementList[i].MeasuredPrimeValue != null)
                {
                    measureView.MeasuredPrimeValue = Math.Round(measurementList[i].MeasuredPrimeValue.Value, 2).ToString(BLShared.CurrentCulture);
                }

                measureView.SensorSerial = measurementList[i].SensorSerial;
                measureView.InstrumentSerial = measurementList[i].InstrumentSerial;
                if (measurementList[i].SensorLCDateTime != DateTime.MinValue)
                {
                    measureView.SensorLCDateTime = measurementList[i].SensorLCDateTime.ToString(BLShared.CurrentCulture);
                }
                if (measurementList[i].InstrumentLCDateTime != DateTime.MinValue)
                {
                    measureView.InstrumentLCDateTime = measurementList[i].InstrumentLCDateTime.ToString(BLShared.CurrentCulture);
                }
                measureView.OperatorName = measurementList[i].Operator.OperatorName;

                measureViewList.Add(measureView);
            }
            return measureViewList;
        }

        /// <summary>
        /// Builds temperature rows. Unlike RPM and MFL, the prime value passes through
        /// ConvertTemperatureValue before rounding, and emissivity is added.
        /// </summary>
        private static List<Views.Measurement.TemperatureFullMeasureView> GetTemperatureFullMeasureViews(List<TemperatureMeasurement> measurementList)
        {
            List<Views.Measurement.TemperatureFullMeasureView> measureViewList = new List<Views.Measurement.TemperatureFullMeasureView>();

            for (int i = 0; i < measurementList.Count; i++)
            {
                Views.Measurement.TemperatureFullMeasureView measureView = new Views.Measurement.TemperatureFullMeasureView();
                measureView.MeasurementID = measurementList[i].MeasurementID;
                measureView.CategoryID = measurementList[i].CategoryID;

                if (measurementList[i].MeasurementAlarmLevel != null)
                {
                    measureView.AlarmIcon = measurementList[i].MeasurementAlarmLevel.LevelColor.ColorIcon.SystemImage;
                    measureView.AlarmLevelName = String.Format(_ResManagerAlarmStrings.GetString(measurementList[i].MeasurementAlarmLevel.LevelName, BLShared.CurrentUICulture));

                    // Affectation de la matrice d'alarme de la mesure
                    measureView.SetMatrixLine(measurementList[i].MeasurementMatrix);
                }
                measureView.SoftID = measurementList[i].Sensor.SoftID;
                measureView.SensorName = measurementList[i].Sensor.SensorName;
                measureView.MeasurementStatus = measurementList[i].MeasurementSatus;
                measureView.MeasurementDate = String.Format(BLShared.PCCulture, "{0:d}", measurementList[i].MeasuredDateTime);
                measureView.MeasurementTime = String.Format(BLShared.PCCulture, "{0:t}", measurementList[i].MeasuredDateTime);
                if (measurementList[i].MeasuredPrimeValue != null)
                {
                    // Conversion happens before rounding, so the two decimals apply to the
                    // converted value rather than the stored one.
                    measureView.MeasuredPrimeValue = Math.Round(ConvertTemperatureValue(measurementList[i].MeasuredPrimeValue.Value, false), 2).ToString(BLShared.CurrentCulture);
                }
                // Emissivity is shown as stored apart from rounding to two decimals; it gets no
                // temperature conversion.
                if (measurementList[i].Emissivity != null)
                {
                    measureView.Emissivity = Math.Round(measurementList[i].Emissivity.Value, 2).ToString(BLShared.CurrentCulture);
                }

                measureView.SensorSerial = measurementList[i].SensorSerial;
                measureView.InstrumentSerial = measurementList[i].InstrumentSerial;
                if (measurementList[i].SensorLCDateTime != DateTime.MinValue)
                {
                    measureView.SensorLCDateTime = measurementList[i].SensorLCDateTime.ToString(BLShared.CurrentCulture);
                }
                if (measurementList[i].InstrumentLCDateTime != DateTime.MinValue)
                {
                    measureView.InstrumentLCDateTime = measurementList[i].InstrumentLCDateTime.ToString(BLShared.CurrentCulture);
                }
                measureView.OperatorName = measurementList[i].Operator.OperatorName;

                measureViewList.Add(measureView);
            }
            return measureViewList;
        }
        
        /// <summary>
        /// Builds humidity rows. The prime value and dew point both pass through
        /// ConvertTemperatureValue, while relative humidity is only rounded.
        /// </summary>
        private static List<Views.Measurement.HumidityFullMeasureView> GetHumidityFullMeasureViews(List<HumidityMeasurement> measurementList)
        {
            List<Views.Measurement.HumidityFullMeasureView> measureViewList = new List<Views.Measurement.HumidityFullMeasureView>();

            for (int i = 0; i < measurementList.Count; i++)
            {
                Views.Measurement.HumidityFullMeasureView measureView = new Views.Measurement.HumidityFullMeasureView();
                measureView.MeasurementID = measurementList[i].MeasurementID;
                measureView.CategoryID = measurementList[i].CategoryID;

                if (measurementList[i].MeasurementAlarmLevel != null)
                {
                    measureView.AlarmIcon = measurementList[i].MeasurementAlarmLevel.LevelColor.ColorIcon.SystemImage;
                    measureView.AlarmLevelName = String.Format(_ResManagerAlarmStrings.GetString(measurementList[i].MeasurementAlarmLevel.LevelName, BLShared.CurrentUICulture));

                    // Affectation de la matrice d'alarme de la mesure
                    measureView.SetMatrixLine(measurementList[i].MeasurementMatrix);
                }
                measureView.SoftID = measurementList[i].Sensor.SoftID;
                measureView.SensorName = measurementList[i].Sensor.SensorName;
                measureView.MeasurementStatus = measurementList[i].MeasurementSatus;
                measureView.MeasurementDate = String.Format(BLShared.PCCulture, "{0:d}", measurementList[i].MeasuredDateTime);
                measureView.MeasurementTime = String.Format(BLShared.PCCulture, "{0:t}", measurementList[i].MeasuredDateTime);
                if (measurementList[i].MeasuredPrimeValue != null)
                {
                    measureView.MeasuredPrimeValue = Math.Round(ConvertTemperatureValue(measurementList[i].MeasuredPrimeValue.Value, false), 2).ToString(BLShared.CurrentCulture);
                }
                if (measurementList[i].DewPointValue != null)
                {
                    // Dew point goes through the same ConvertTemperatureValue call and two-decimal
                    // rounding as the prime value.
                    measureView.DewPointValue = Math.Round(ConvertTemperatureValue(measurementList[i].DewPointValue.Value, false), 2).ToString(BLShared.CurrentCulture);
                }
                if (measurementList[i].MeasuredRelativeHumidityValue != null)
                {
                    // Relative humidity bypasses ConvertTemperatureValue and is only rounded to
                    // two decimals.
                    measureView.MeasuredRelativeHumidityValue = Math.Round(measurementList[i].MeasuredRelativeHumidityValue.Value, 2).ToString(BLShared.CurrentCulture);
                }

                measureView.SensorSerial = measurementList[i].SensorSerial;
                measureView.InstrumentSerial = measurementList[i].InstrumentSerial;
                if (measurementList[i].SensorLCDateTime != DateTime.MinValue)
                {
                    measureView.SensorLCDateTime = measurementList[i].SensorLCDateTime.ToString(BLShared.CurrentCulture);
                }
                if (measurementList[i].InstrumentLCDateTime != DateTime.MinValue)
                {
                    measureView.InstrumentLCDateTime = measurementList[i].InstrumentLCDateTime.ToString(BLShared.CurrentCulture);
                }
                measureView.OperatorName = measurementList[i].Operator.OperatorName;

                // Rows are appended in input order, and an empty input yields an empty list.
                measureViewList.Add(measureView);
            }
            return measureViewList;
        }
    }
}
