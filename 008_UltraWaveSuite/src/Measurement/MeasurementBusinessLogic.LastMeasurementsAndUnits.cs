/*
 * Builds display rows from stored measurements, gathers the newest readings across a parent's
 * sensor categories, and converts values between the units kept in the database and the units
 * chosen in the default settings. The two view builders copy each accelerometer record into a view
 * object. They format dates with BLShared.PCCulture and numbers with BLShared.CurrentCulture,
 * passing acceleration and velocity through the display-direction converters first. The two
 * GetLastMeasurements overloads get categories from the node logic and query each one with the
 * same ordering-and-limit tail. They then merge, re-sort in memory and cut the result to the
 * requested count. Every converter reads the unit setting again on each call, so a changed setting
 * applies from the next conversion on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UltraWave_Suite.Views.Measurement;
using System.Resources;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.Views;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite.Measurement
{
    public partial class MeasurementBusinessLogic
    {
        #region " private methods "

        /// <summary>
        /// Makes one view per input record, in input order, and returns an empty list for an empty
        /// input. Each record must carry Sensor and Operator objects, because both are dereferenced
        /// without a check. The alarm name here is looked up in the alarm resource strings, unlike
        /// the dynamic builder, which copies it raw.
        /// </summary>
        private static List<AcceleroStaticFullMeasureView> GetAcceleroStaticFullMeasureViews(List<AcceleroStaticMeasurement> measurementList)
        {
            List<AcceleroStaticFullMeasureView> MeasurementsList = new List<AcceleroStaticFullMeasureView>();

            for (int i = 0; i < measurementList.Count; i++)
            {
                UltraWave_Suite.Views.Measurement.AcceleroStaticFullMeasureView Measurement = new UltraWave_Suite.Views.Measurement.AcceleroStaticFullMeasureView();

                Measurement.MeasurementID = measurementList[i].MeasurementID;
                Measurement.CategoryID = measurementList[i].CategoryID;

                // The alarm icon, alarm name and matrix line are only set when an alarm level is
                // attached. Without one, those view fields keep whatever defaults the view type
                // gives them.
                if (measurementList[i].MeasurementAlarmLevel != null)
                {
                    Measurement.AlarmIcon = measurementList[i].MeasurementAlarmLevel.LevelColor.ColorIcon.SystemImage;
                    // LevelName serves as the resource key, and the text comes back in
                    // BLShared.CurrentUICulture, so the shown name follows the UI language rather
                    // than the number culture.
                    Measurement.AlarmLevelName = string.Format(_ResManagerAlarmStrings.GetString(measurementList[i].MeasurementAlarmLevel.LevelName, BLShared.CurrentUICulture));
                    Measurement.SetMatrixLine(measurementList[i].MeasurementMatrix);
                }
                Measurement.SoftID = measurementList[i].Sensor.SoftID;
                Measurement.SensorName = measurementList[i].Sensor.SensorName;
                Measurement.MeasurementStatus = measurementList[i].MeasurementSatus;
                // The date and time go into separate fields, using the "d" short-date and "t"
                // short-time patterns of PCCulture, while the numeric fields below use
                // CurrentCulture.
                Measurement.MeasurementDate = string.Format(BLShared.PCCulture, "{0:d}", measurementList[i].MeasuredDateTime);
                Measurement.MeasurementTime = string.Format(BLShared.PCCulture, "{0:t}", measurementList[i].MeasuredDateTime);
                // Each optional value is converted to the display unit first and then rounded to
                // two places. For example, with no acceleration unit set, 3.14159 passes through
                // unchanged and shows as "3.14". A null value leaves the view field unset instead
                // of showing zero.
                if (measurementList[i].MeasuredPrimeValue != null)
                    Measurement.MeasuredPrimeValue = Math.Round(ConvertAccelerationValue((double)measurementList[i].MeasuredPrimeValue, false),2).ToString(BLShared.CurrentCulture);
                if (measurementList[i].RealPeakValue != null)
                    Measurement.MeasuredRealPeak = Math.Round(ConvertAccelerationValue((double)measurementList[i].RealPeakValue, false), 2).ToString(BLShared.CurrentCulture);
                if (measurementList[i].Speed != null)
                    Measurement.Speed = Math.Round(ConvertVelocityValue((double)measurementList[i].Speed, false), 2).ToString(BLShared.CurrentCulture);
                // The crest factor takes no unit conversion, only rounding to two places.
                if (measurementList[i].CrestFactor != null)
                    Measurement.CrestFactor = Math.Round((double)measurementList[i].CrestFactor, 2).ToString(BLShared.CurrentCulture);
                // The serials are nullable ints widened to double? for the view. A null serial
                // stays null, and 1234 becomes 1234.0.
                Measurement.SensorSerial = (measurementList[i].SensorSerial == null) ? (double?)null : (double)((int)measurementList[i].SensorSerial);
                Measurement.InstrumentSerial = (measurementList[i].InstrumentSerial == null) ? (double?)null : (double)((int)measurementList[i].InstrumentSerial);
                Measurement.Sensitivity = measurementList[i].Sensitivity;
                Measurement.ResonantFrequency = measurementList[i].ResonantFrequency;
                Measurement.MixerFrequency = measurementList[i].MixerFrequency;
                Measurement.Recordtime = measurementList[i].RecordTime;
                Measurement.Samplerate = measurementList[i].Samplerate;
                // DateTime.MinValue counts as "no date", so the text field is only filled for a
                // real timestamp.
                if (measurementList[i].SensorLCDateTime != DateTime.MinValue)
                    Measurement.SensorLCDateTime = measurementList[i].SensorLCDateTime.ToString(BLShared.CurrentCulture);
                if (measurementList[i].InstrumentLCDateTime != DateTime.MinValue)
                    Measurement.InstrumentLCDateTime = measurementList[i].InstrumentLCDateTime.ToString(BLShared.CurrentCulture);
                Measurement.OperatorName = measurementList[i].Operator.OperatorName;
                MeasurementsList.Add(Measurement);
            }
            return MeasurementsList;
        }

        /// <summary>
        /// Builds one row per dynamic accelerometer record. It differs from the static builder in
        /// three ways: the alarm name is copied as stored, wave-file details are added, and the
        /// measured values are only filled when the data-folder flag is set.
        /// </summary>
        private static List<AcceleroDynamicMeasureView> GetAcceleroDynamicMeasureViews(List<AcceleroDynamicMeasurement> measurementList)
        {
            List<AcceleroDynamicMeasureView> MeasurementsList = new List<AcceleroDynamicMeasureView>();

            for (int i = 0; i < measurementList.Count; i++)
            {
                UltraWave_Suite.Views.Measurement.AcceleroDynamicMeasureView Measurement = new UltraWave_Suite.Views.Measurement.AcceleroDynamicMeasureView();

                if (measurementList[i].MeasurementAlarmLevel != null)
                {
                    Measurement.AlarmIcon = measurementList[i].MeasurementAlarmLevel.LevelColor.ColorIcon.SystemImage;
                    Measurement.AlarmLevelName = measurementList[i].MeasurementAlarmLevel.LevelName;
                    Measurement.SetMatrixLine(measurementList[i].MeasurementMatrix);
                }

                Measurement.MeasurementID = measurementList[i].MeasurementID;
                Measurement.CategoryID = measurementList[i].CategoryID;
                Measurement.SoftID = measurementList[i].Sensor.SoftID;
                Measurement.SensorName = measurementList[i].Sensor.SensorName;
                Measurement.MeasurementStatus = measurementList[i].MeasurementSatus;
                Measurement.MeasurementDate = string.Format(BLShared.PCCulture, "{0:d}", measurementList[i].MeasuredDateTime);
                Measurement.MeasurementTime = string.Format(BLShared.PCCulture, "{0:t}", measurementList[i].MeasuredDateTime);

                // Length in seconds is total sample bytes divided by bytes per second, and no
                // channel count enters the formula. Example: 44100 Hz at 16 bits gives a byte rate
                // of 88200, and 441000 samples × 2 bytes = 882000 bytes, so the length is 10.0 s.
                // byteRates is a double, so a zero rate yields infinity or NaN rather than an
                // exception.
                if (measurementList[i].AttachedWaveFile != null)
                {
                    // in bytes
                    var byteRates = Convert.ToDouble((measurementList[i].AttachedWaveFile.SampleRate *
                        measurementList[i].AttachedWaveFile.BitsPerSample) / 8); // Because its per second

                    Measurement.LengthInSeconds = Math.Round(Convert.ToDouble(((measurementList[i].AttachedWaveFile.NumberOfSamples *
                        (measurementList[i].AttachedWaveFile.BitsPerSample / 8)) / byteRates)), 2); ;
                        // hint,  bytesRate  = BlockAlign * Samplerate,  BlockAlign  = NumChanls * BitsPerSample / 8  the number of bytes for one sample including  all channels.

                    Measurement.WaveFileName = measurementList[i].AttachedWaveFile.WaveFileName;
                    // The raw wave properties are copied next to the derived length, so the view
                    // can show both.
                    Measurement.NoOfSamples = measurementList[i].AttachedWaveFile.NumberOfSamples;
                    Measurement.SampleRate = measurementList[i].AttachedWaveFile.SampleRate;
                    Measurement.BitsPerSample = measurementList[i].AttachedWaveFile.BitsPerSample;
                }
                Measurement.SensorSerial = (measurementList[i].SensorSerial == null) ? (double?)null : (double)((int)measurementList[i].SensorSerial);
                Measurement.InstrumentSerial = (measurementList[i].InstrumentSerial == null) ? (double?)null : (double)((int)measurementList[i].InstrumentSerial);
                Measurement.Sensitivity = measurementList[i].Sensitivity;
                Measurement.ResonantFrequency = measurementList[i].ResonantFrequency;
                Measurement.MixerFrequency = measurementList[i].MixerFrequency;
                if (measurementList[i].SensorLCDateTime != DateTime.MinValue)
                    Measurement.SensorLCDateTime = measurementList[i].SensorLCDateTime.ToString(BLShared.CurrentCulture);
                if (measurementList[i].InstrumentLCDateTime != DateTime.MinValue)
                    Measurement.InstrumentLCDateTime = measurementList[i].InstrumentLCDateTime.ToString(BLShared.CurrentCulture);
                Measurement.OperatorName = measurementList[i].Operator.OperatorName;

                // The four value fields are only filled when BLShared.IsGARRALIA340DataFolder is
                // true. Otherwise the dynamic rows show no prime, peak, speed or crest values at
                // all.
                if (BLShared.IsGARRALIA340DataFolder)
                {
                    if (measurementList[i].MeasuredPrimeValue != null)
                        Measurement.MeasuredPrimeValue = Math.Round(ConvertAccelerationValue((double)measurementList[i].MeasuredPrimeValue, false), 2).ToString(BLShared.CurrentCulture);
                    if (measurementList[i].RealPeakValue != null)
                        Measurement.MeasuredRealPeak = Math.Round(ConvertAccelerationValue((double)measurementList[i].RealPeakValue, false), 2).ToString(BLShared.CurrentCulture);
                    if (measurementList[i].Speed != null)
                        Measurement.Speed = Math.Round(ConvertVelocityValue((double)measurementList[i].Speed, false), 2).ToString(BLShared.CurrentCulture);
                    if (measurementList[i].CrestFactor != null)
                        Measurement.CrestFactor = Math.Round((double)measurementList[i].CrestFactor, 2).ToString(BLShared.CurrentCulture);
                }

                MeasurementsList.Add(Measurement);
            }
            return MeasurementsList;
        }

        /// <summary>
        /// Gets the latest readings across all sensor types under ParentID, at most
        /// NoOfMeasurements in total, newest first. Any failure is rethrown as a GARRALIAException
        /// that carries only the original message.
        /// </summary>
        private List<MeasurementBase> GetLastMeasurements(int ParentID, List<string> SoftIDs, int NoOfMeasurements)
        {
            try
            {
                // cndtn is the SQL tail appended to every per-category query, so all sensor groups
                // share the same ordering and limit.
                string cndtn = string.Empty;
                List<MeasurementBase> MeasurementsList = new List<MeasurementBase>();
                List<CategoryView> catList = new List<CategoryView>();
                // An empty SoftIDs list means every category under ParentID, and a non-empty one
                // narrows to categories matching those ids. A null list throws here, and the catch
                // block rethrows it.
                if (SoftIDs.Count > 0)
                    catList = UltraWave_Suite.Node.NodeBusinessLogic.RetrieveCategoriesBySoftIDs(ParentID, SoftIDs);
                else
                    catList = UltraWave_Suite.Node.NodeBusinessLogic.RetrieveCategories(ParentID);

                // The limit applies to each category separately, so up to categories ×
                // NoOfMeasurements rows can be fetched before the final cut. With 3 categories and
                // a limit of 5, up to 15 rows come back and 5 are kept.
                cndtn = " order by mes_datetime desc limit " + NoOfMeasurements.ToString();

                for (int catIndex = 0; catIndex < catList.Count; catIndex++)
                {
                    List<string> nodeID = new List<string>();
                    // NodeID goes through Convert.ToInt32 and back to text, so the query receives
                    // plain integer text. A NodeID that is not numeric throws and ends up in the
                    // wrapping catch.
                    nodeID.Add(Convert.ToInt32(catList[catIndex].NodeID).ToString());

                    // The category's sensor group picks the matching data-access call. A group not
                    // listed falls to default and contributes no rows.
                    switch (catList[catIndex].CategorySensor.SensorGroupType)
                    {
                        case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                            // All seven fetches receive the same three flags and the same tail, so
                            // the branches differ only in the table-specific call and the element
                            // type added.
                            List<BasicMeasurement> ultrasoundBasicMeasList = _DataAccess.GetUltrasoundBasicMeasurements(nodeID.ToArray(), true, false, false, cndtn);
                            for (int i = 0; i < ultrasoundBasicMeasList.Count; i++)
                            {
                                MeasurementsList.Add(ultrasoundBasicMeasList[i]);
                            }

                            break;

                        case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                            List<BasicMeasurement> acousticBasicMeasList = _DataAccess.GetAcousticBasicMeasurements(nodeID.ToArray(), true, false, false, cndtn);
                            for (int i = 0; i < acousticBasicMeasList.Count; i++)
                            {
                                MeasurementsList.Add(acousticBasicMeasList[i]);
                            }

                            break;

                        case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                            List<AcceleroStaticMeasurement> acceleroStaticMeasList = _DataAccess.GetAcceleroStaticMeasurements(nodeID.ToArray(), true, false, false, cndtn);
                            for (int i = 0; i < acceleroStaticMeasList.Count; i++)
                            {
                                MeasurementsList.Add(acceleroStaticMeasList[i]);
                            }
                            
                            break;

                        case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                            List<HumidityMeasurement> humidityMeasList = _DataAccess.GetHumidityMeasurements(nodeID.ToArray(), true, false, false, cndtn);
                            for (int i = 0; i < humidityMeasList.Count; i++)
                            {
                                MeasurementsList.Add(humidityMeasList[i]);
                            }
                            break;

                        case SensorBusinessLogic.SensorGroups.RPM:
                            List<RPMMeasurement> rpmMeasList = _DataAccess.GetRPMMeasurements(nodeID.ToArray(), true, false, false, cndtn);
                            for (int i = 0; i < rpmMeasList.Count; i++)
                            {
                                MeasurementsList.Add(rpmMeasList[i]);
                            }
                            break;

                        case SensorBusinessLogic.SensorGroups.Tempreture:
                            List<TemperatureMeasurement> tempMeasList = _DataAccess.GetTemperatureMeasurements(nodeID.ToArray(), true, false, false, cndtn);
                            for (int i = 0; i < tempMeasList.Count; i++)
                            {
                                MeasurementsList.Add(tempMeasList[i]);
                            }
                            break;

                        case SensorBusinessLogic.SensorGroups.MassFlow:
                            List<MFLMeasurement> mFlMeasList = _DataAccess.GetMFLMeasurements(nodeID.ToArray(), true, false, false, cndtn);
                            for (int i = 0; i < mFlMeasList.Count; i++)
                            {
                                MeasurementsList.Add(mFlMeasList[i]);
                            }
                            break;

                        default:
                            break;
                    }
                }
                List<MeasurementBase> returnedList = new List<MeasurementBase>();
                int FirstCounter = 0;
                // The merged rows are re-sorted newest first across all categories, because each
                // category was only ordered within itself. LINQ orderby is a stable sort, so rows
                // with equal timestamps keep their category order.
                foreach (MeasurementBase myMeasurement in from M in MeasurementsList orderby M.MeasuredDateTime descending select M)
                {
                    // Stops once NoOfMeasurements rows are taken. A zero or negative count returns
                    // an empty list even though the queries still ran.
                    if (FirstCounter >= NoOfMeasurements)
                        break;
                    returnedList.Add(myMeasurement);
                    FirstCounter = FirstCounter + 1;
                }
                return returnedList;
            }
            catch (Exception exp)
            {
                // Only the message text is kept. The original exception type, stack and inner
                // exception are dropped, and the location labels are fixed strings.
                throw new GARRALIAException(exp.Message, "MeasurementDataAccess", "GetLastMeasurements(int ParentID, List<string> SoftIds, int NoOfMeasurements)");
            }
        }

        /// <summary>
        /// Always searches every category under ParentID and can cap the readings at a moment in
        /// time. As in the other overload, each category is limited separately and the merged set
        /// is cut again to NoOfMeasurements.
        /// </summary>
        private List<MeasurementBase> GetLastMeasurements(int ParentID, int NoOfMeasurements, DateTime? dateBefore)
        {
            try
            {
                string cndtn = string.Empty;
                List<MeasurementBase> MeasurementsList = new List<MeasurementBase>();
                List<CategoryView> catList = new List<CategoryView>();
                catList = UltraWave_Suite.Node.NodeBusinessLogic.RetrieveCategories(ParentID);
                // With a date, only readings at or before that moment are taken. The date is
                // written as text in the "dd/MMM/yyyy HH:mm:ss" pattern, with a month abbreviation
                // taken from the invariant culture. Without a date, the newest
                // NoOfMeasurements readings of each category are fetched.
                if (dateBefore != null)
                {
                    // Set Ordering and Limit by date
                    cndtn = string.Format(" and mes_datetime <= '{0}' order by mes_datetime desc limit {1}", Convert.ToDateTime(dateBefore).ToString("dd/MMM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), NoOfMeasurements.ToString());
                }
                else
                {
                    // Set Ordering and Limit by initial records count
                    cndtn = string.Format(" order by mes_datetime desc limit {0}", NoOfMeasurements.ToString());
                }

                // Same per-category dispatch as the SoftIDs overload, with the only difference
                // being the date condition inside cndtn.
                for (int catIndex = 0; catIndex < catList.Count; catIndex++)
                {
                    List<string> nodeID = new List<string>();
                    nodeID.Add(Convert.ToInt32(catList[catIndex].NodeID).ToString());

                    switch (catList[catIndex].CategorySensor.SensorGroupType)
                    {
                        case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                            List<BasicMeasurement> ultrasoundBasicMeasList = _DataAccess.GetUltrasoundBasicMeasurements(nodeID.ToArray(), true, false, false, cndtn);
                            for (int i = 0; i < ultrasoundBasicMeasList.Count; i++)
                            {
                                MeasurementsList.Add(ultrasoundBasicMeasList[i]);
                            }

                            break;

                        case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                            List<BasicMeasurement> acousticBasicMeasList = _DataAccess.GetAcousticBasicMeasurements(nodeID.ToArray(), true, false, false, cndtn);
                            for (int i = 0; i < acousticBasicMeasList.Count; i++)
                            {
                                MeasurementsList.Add(acousticBasicMeasList[i]);
                            }

                            break;

                        case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                            List<AcceleroStaticMeasurement> acceleroStaticMeasList = _DataAccess.GetAcceleroStaticMeasurements(nodeID.ToArray(), true, false, false, cndtn);
                            for (int i = 0; i < acceleroStaticMeasList.Count; i++)
                            {
                                MeasurementsList.Add(acceleroStaticMeasList[i]);
                            }

                            break;

                        case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                            List<HumidityMeasurement> humidityMeasList = _DataAccess.GetHumidityMeasurements(nodeID.ToArray(), true, false, false, cndtn);
                            for (int i = 0; i < humidityMeasList.Count; i++)
                            {
                                MeasurementsList.Add(humidityMeasList[i]);
                            }
                            break;

                        case SensorBusinessLogic.SensorGroups.RPM:
                            List<RPMMeasurement> rpmMeasList = _DataAccess.GetRPMMeasurements(nodeID.ToArray(), true, false, false, cndtn);
                            for (int i = 0; i < rpmMeasList.Count; i++)
                            {
                                MeasurementsList.Add(rpmMeasList[i]);
                            }
                            break;

                        case SensorBusinessLogic.SensorGroups.Tempreture:
                            List<TemperatureMeasurement> tempMeasList = _DataAccess.GetTemperatureMeasurements(nodeID.ToArray(), true, false, false, cndtn);
                            for (int i = 0; i < tempMeasList.Count; i++)
                            {
                                MeasurementsList.Add(tempMeasList[i]);
                            }
                            break;

                        case SensorBusinessLogic.SensorGroups.MassFlow:
                            List<MFLMeasurement> mFlMeasList = _DataAccess.GetMFLMeasurements(nodeID.ToArray(), true, false, false, cndtn);
                            for (int i = 0; i < mFlMeasList.Count; i++)
                            {
                                MeasurementsList.Add(mFlMeasList[i]);
                            }
                            break;

                        default:
                            break;
                    }
                }
                // Newest first across all categories, then cut to NoOfMeasurements. Duplicate
                // timestamps keep their category order because the sort is stable.
                List<MeasurementBase> returnedList = new List<MeasurementBase>();
                int FirstCounter = 0;
                foreach (MeasurementBase myMeasurement in from M in MeasurementsList orderby M.MeasuredDateTime descending select M)
                {
                    if (FirstCounter >= NoOfMeasurements)
                        break;
                    returnedList.Add(myMeasurement);
                    FirstCounter = FirstCounter + 1;
                }
                return returnedList;
            }
            catch (Exception exp)
            {
                // The label strings match the SoftIDs overload's exactly, so the label alone does
                // not show which overload threw.
                throw new GARRALIAException(exp.Message, "MeasurementDataAccess", "GetLastMeasurements(int ParentID, List<string> SoftIds, int NoOfMeasurements)");
            }
        }

        /// <summary>
        /// Convert all temperature values based on the defualt setting
        /// </summary>
        private static void ConvertTemperatureValue(MeasurementBase CurrentMeasurement, bool InsertToDB)
        {
            // Changes the measurement in place and converts only MeasuredPrimeValue, in the
            // direction InsertToDB chooses. A null prime value is left alone. A null measurement
            // throws and is rethrown wrapped.
            try
            {
                if (CurrentMeasurement.MeasuredPrimeValue != null)
                    CurrentMeasurement.MeasuredPrimeValue = ConvertTemperatureValue((double)CurrentMeasurement.MeasuredPrimeValue, InsertToDB);
            }
            catch (Exception exp)
            {
                throw new GARRALIAException(exp.Message, "MeasurementBusinessLogic", "ConvertTemperatureValue(MeasurementBase CurrentMeasurement)");
            }
        }

        /// <summary>
        /// Creates a SysConfigBusinessLogic and reads the temperature unit setting on every call.
        /// An empty setting returns the input unchanged, and text that is not numeric throws a
        /// FormatException that gets wrapped. Only the Fahrenheit code triggers conversion: to
        /// Celsius when storing, to Fahrenheit when showing. Any other code passes the value
        /// through as is.
        /// </summary>
        public static double ConvertTemperatureValue(double Temperature, bool InsertToDB)
        {
            try
            {
                SysConfigBusinessLogic BLSystemConfig = new SysConfigBusinessLogic();
                double returnValue = Temperature;
                string tempUnit = BLSystemConfig.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.TemperatureUnit);
                // No temperature unit set means the stored and displayed values are the same
                // number.
                if (tempUnit != string.Empty)
                {
                    SensorBusinessLogic.TemparetureUnits TempUnitCode = (SensorBusinessLogic.TemparetureUnits)Convert.ToInt32(tempUnit);
                    // going to insert to Database
                    if (InsertToDB && TempUnitCode == SensorBusinessLogic.TemparetureUnits.Fahrenheit)
                    {
                        // Take the fahrenheit data and convert it to Celcius to insert it to the database
                        returnValue = BLShared.ConvertFahrenheitToCelcius(Temperature);
                    }
                    else if (!InsertToDB && TempUnitCode == SensorBusinessLogic.TemparetureUnits.Fahrenheit)
                    {
                        // Take the Celcius data and convert it to Fahrenheit to show to the user
                        returnValue = BLShared.ConvertCelciusToFahrenheit(Temperature);
                    }
                }
                return returnValue;
            }
            catch (Exception exp)
            {
                throw new GARRALIAException(exp.Message, "MeasurementBusinessLogic", "ConvertTemperatureValue(MeasurementBase CurrentMeasurement)");
            }
        }

        /// <summary>
        /// Under Fahrenheit, scales a percentage by the ratio 212/100 instead of applying an offset
        /// conversion. Storing 50 gives 50 × 212 / 100 = 106, and showing 106 gives back 50.
        /// Showing a stored 50 directly gives about 23.58. Any other unit, or an empty setting,
        /// returns the input unchanged.
        /// </summary>
        public static double ConvertTemperaturePercentage(double Percentage, bool InsertToDB)
        {
            try
            {
                SysConfigBusinessLogic BLSystemConfig = new SysConfigBusinessLogic();
                double returnValue = Percentage;
                string tempUnit = BLSystemConfig.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.TemperatureUnit);
                if (tempUnit != string.Empty)
                {
                    SensorBusinessLogic.TemparetureUnits TempUnitCode = (SensorBusinessLogic.TemparetureUnits)Convert.ToInt32(tempUnit);
                    // going to insert to Database
                    if (InsertToDB && TempUnitCode == SensorBusinessLogic.TemparetureUnits.Fahrenheit)
                    {
                        // Multiplying before dividing keeps the order of operations on doubles
                        // consistent with the reverse branch, so a store-then-show round trip
                        // returns the original value up to floating-point error.
                        returnValue = returnValue * 212 / 100;
                    }
                    else if (!InsertToDB && TempUnitCode == SensorBusinessLogic.TemparetureUnits.Fahrenheit)
                    {
                        returnValue = returnValue * 100 / 212;
                    }
                }
                return returnValue;
            }
            catch (Exception exp)
            {
                throw new GARRALIAException(exp.Message, "MeasurementBusinessLogic", "ConvertTemperatureValue(MeasurementBase CurrentMeasurement)");
            }
        }
        /// <summary>
        /// Convert all acceleration values based on the defualt setting
        /// </summary>
        private static void ConvertAccelerationValue(AcceleroStaticMeasurement CurrentMeasurement, bool InsertToDB)
        {
            // Changes the static measurement in place, converting MeasuredPrimeValue and
            // RealPeakValue in the same direction. A null measurement is skipped quietly, and a
            // null individual value is left untouched.
            try
            {
                if (CurrentMeasurement != null)
                {
                    if (CurrentMeasurement.MeasuredPrimeValue != null)
                        CurrentMeasurement.MeasuredPrimeValue = ConvertAccelerationValue((double)CurrentMeasurement.MeasuredPrimeValue, InsertToDB);
                    if (CurrentMeasurement.RealPeakValue != null)
                        CurrentMeasurement.RealPeakValue = ConvertAccelerationValue((double)CurrentMeasurement.RealPeakValue, InsertToDB);
                }
            }
            catch (Exception exp)
            {
                throw new GARRALIAException(exp.Message, "MeasurementBusinessLogic", "ConvertAccelerationValue(BasicMeasurement CurrentMeasurement, bool InsertToDB)");
            }
        }

        /// <summary>
        /// Per its own branch comments, the database holds metres per second squared. When storing,
        /// the value is divided by the unit's BLShared factor, and when showing it is multiplied by
        /// it. A shown value of 5 is stored as 5 / factor and comes back as 5. An empty setting or
        /// any other unit code returns the input unchanged. The setting is read again on each call.
        /// </summary>
        public static double ConvertAccelerationValue(double Acceleration, bool InsertToDB)
        {
            try
            {
                SysConfigBusinessLogic BLSystemConfig = new SysConfigBusinessLogic();
                double returnValue = Acceleration;
                string AccelerationUnit = BLSystemConfig.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.AccelerationUnit);
                // An empty setting skips the enum cast, which would otherwise throw on text that
                // is not numeric.
                if (AccelerationUnit != string.Empty)
                {
                    SensorBusinessLogic.AccelerationUnits AccelerationUnitCode = (SensorBusinessLogic.AccelerationUnits)Convert.ToInt32(AccelerationUnit);
                    // going to insert to Database
                    if (InsertToDB && AccelerationUnitCode == SensorBusinessLogic.AccelerationUnits.MillimeterPerSecSquared)
                    {
                        // Take the MillimeterPerSecSquared data and convert it to metter per second squared to insert it to the database
                        returnValue = returnValue / BLShared.MillimeterPerSecSquared;
                    }
                    else if (InsertToDB && AccelerationUnitCode == SensorBusinessLogic.AccelerationUnits.InchPerSecSquared)
                    {
                        // Take the inch per second squared data and convert it to metter per second squared to insert it to the database
                        returnValue = returnValue / BLShared.InchPerSecSquared;
                    }
                    else if (!InsertToDB && AccelerationUnitCode == SensorBusinessLogic.AccelerationUnits.MillimeterPerSecSquared)
                    {
                        // Take the 'metter per second squared' data and convert it to Millimetre per second squared to show to the user
                        returnValue = returnValue * BLShared.MillimeterPerSecSquared;
                    }
                    else if (!InsertToDB && AccelerationUnitCode == SensorBusinessLogic.AccelerationUnits.InchPerSecSquared)
                    {
                        // Take the 'metter per second squared' data and convert it to inch per second squared to show to the user
                        returnValue = returnValue * BLShared.InchPerSecSquared;
                    }
                }

                return returnValue;
            }
            catch (Exception exp)
            {
                throw new GARRALIAException(exp.Message, "MeasurementBusinessLogic", "ConvertAccelerationValue(double Acceleration, bool InsertToDB)");
            }
        }

        /// <summary>
        /// Maps an integer unit code to the same BLShared factor that ConvertAccelerationValue
        /// uses, comparing it against the enum value converted with Convert.ToInt16. Any code other
        /// than the two listed returns 1, the identity scale.
        /// </summary>
        public static double AcceleratonUnitConvertFactor(int _Unit)
        {
            if (_Unit == Convert.ToInt16(SensorBusinessLogic.AccelerationUnits.MillimeterPerSecSquared))
                return BLShared.MillimeterPerSecSquared;
            else if (_Unit == Convert.ToInt16(SensorBusinessLogic.AccelerationUnits.InchPerSecSquared))
                return BLShared.InchPerSecSquared;
            return 1;
        }

        public static double GreaseUnitConvertFactor(int _Unit)
        {
            // Only the oz code maps to BLShared.Oz, and every other code returns 1.
            if (_Unit == Convert.ToInt16(SensorBusinessLogic.GreaseUnits.oz))
                return BLShared.Oz;
            return 1;
        }

        public static double BearingUnitConvertFactor(int _Unit)
        {
            // The inch code returns BLShared.InchesPerSec, the same constant the velocity lookup
            // uses. Every other code returns 1.
            if (_Unit == Convert.ToInt16(SensorBusinessLogic.BearingUnits.inch))
                return BLShared.InchesPerSec;
            return 1;
        }

        public static double VelocityUnitConvertFactor(int _Unit)
        {
            // The inch-per-second code maps to BLShared.InchesPerSec, and every other code returns
            // 1.
            if (_Unit == Convert.ToInt16(SensorBusinessLogic.VelocityUnits.InchPerSecond))
                return BLShared.InchesPerSec;
            return 1;
        }
        public static double FrequencyUnitConvertFactor(int _Unit)
        {
            // Unlike the other factor lookups, the CPM code returns 0, so a caller cannot use it
            // as a plain multiplier and has to handle CPM separately. Every other code, Hz
            // included, returns 1.
            if (_Unit == Convert.ToInt16(SensorBusinessLogic.FrequencyUnits.CPM))
                return 0;
            return 1; // Hz
        }
        #endregion
    }
}
