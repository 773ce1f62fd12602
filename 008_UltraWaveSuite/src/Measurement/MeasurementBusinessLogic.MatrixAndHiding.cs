/*
 * Turns stored readings into reading-matrix rows, finds the second-newest value of a reading
 * field, recomputes stored alarm levels, keeps a list of hidden readings and loads RPM readings
 * around a date. Most methods work on the shared static _Measurements collection, which the matrix
 * and previous-value methods can swap for a caller's cache. The sensor group decides which reading
 * subtype is expected and which fields feed each indicator or value. Hide state lives only in the
 * static _MeasurementsToHide list of (category, measurement) pairs. The RPM lookup queries the
 * database through _DataAccess instead of the in-memory readings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;

using UltraWave_Suite.Alarm;
using UltraWave_Suite.ReadingsMatrix.Model;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Node;
using UltraWave_Suite.Measurement;

using UltraWave_Suite.Base_Classes;

using UltraWave_Suite.Views.TreeView;


namespace UltraWave_Suite.Measurement
{
    /// <summary>
    /// Business logic class for Measurement type controller in MVC model
    /// </summary>
    public partial class MeasurementBusinessLogic
    {
        /// <summary>
        /// Method to get maximum values measurements to display on matrix of readings
        /// </summary>
        /// <param name="Measurement">Measurement node</param>
        /// <param name="SensorGroup">Sensor group type</param>
        /// <param name="SensorGroupId">Sensor group unit</param>
        /// <param name="RecordCount">Count of measurement to check</param>
        /// <param name="MeasurementsCache">Buffered data to be used instead of querying on database</param>
        /// <returns>List of measurements for Matrix of readings</returns>
        private static List<MatrixLine> MaximumMeasurementValue(MeasurementNode Measurement, SensorBusinessLogic.SensorGroups SensorGroup, int? SensorGroupId, int? RecordCount, IEnumerable<MeasurementBase> MeasurementsCache)
        {
            // Any exception raised while filtering or building rows, including a failed unit
            // lookup, is caught below and rethrown as an SDTException.
            try
            {
                // Source of readings for the trend branch only; the other two branches below
                // always read _Measurements.
                IEnumerable<MeasurementBase> collectionList;
                List<MeasurementBase> measurements = new List<MeasurementBase>();
                List<MatrixLine> lines = new List<MatrixLine>();

                // Used only to look up the sensor group unit for the indicators that take the
                // group's own unit.
                SensorBusinessLogic L_sensorBusinessLogic = new SensorBusinessLogic();

                // A non-null cache replaces _Measurements, but only the RecordCount == null branch
                // reads collectionList, so the cache has no effect on the other two branches.
                if (MeasurementsCache != null)
                    collectionList = MeasurementsCache;
                else
                    collectionList = _Measurements;

                // With no count, every reading of this node is taken, newest first, with no limit.
                if (RecordCount == null) // for trends
                {     
                    foreach (MeasurementBase M in collectionList.Where(m => m.CategoryID == Measurement.DataID).OrderByDescending(m => m.MeasuredDateTime))
                    {
                        measurements.Add(M);
                    }                    
                }
                else if (RecordCount == 0) //For check on start device when RecordCount set to 0
                {
                    // Sorting ascending and taking one yields at most the single oldest reading of
                    // the node, so the matrix gets at most one row.
                    foreach (MeasurementBase M in _Measurements.Where(m => m.CategoryID == Measurement.DataID).OrderBy(m => m.MeasuredDateTime).Take(1))
                    {
                        measurements.Add(M);
                    }
                }
                else // for executive summary
                {
                    // Takes the newest RecordCount readings; with 5 readings and RecordCount 3 the
                    // three latest are kept, newest first, and a negative count yields no
                    // readings.
                    foreach (MeasurementBase M in _Measurements.Where(m=>m.CategoryID == Measurement.DataID).OrderByDescending(m=>m.MeasuredDateTime).Take((int)RecordCount))
                    {
                        measurements.Add(M);
                    }
                }
                
                // These four groups share one row layout, and their readings are expected to be
                // BasicMeasurement objects.
                if (SensorGroup == SensorBusinessLogic.SensorGroups.Ultrasound_Basic
                    || SensorGroup == SensorBusinessLogic.SensorGroups.Ultrasound_Extended
                    || SensorGroup == SensorBusinessLogic.SensorGroups.Acoustic_Basic
                    || SensorGroup == SensorBusinessLogic.SensorGroups.Acoustic_Extended)
                {
                    foreach (MeasurementBase measurementBase in measurements)
                    {
                        // A reading of another subtype makes M null, so the next line throws, and
                        // the catch turns that into an SDTException.
                        BasicMeasurement M = measurementBase as BasicMeasurement;

                        // One row is added per reading, in the order chosen above, and each row
                        // keeps the reading's ID.
                        MatrixLine Line = new MatrixLine(Measurement);
                        Line.MeasurementId = M.MeasurementID;

                        // Indicators 1 to 4 map to RMS, max RMS, peak and crest factor, each
                        // rounded to two digits and labelled with the group's unit.
                        Line.Indicator1 = new IndicatorMatrix();
                        Line.Indicator1.IndicatorTriggerField = AlarmBusinessLogic.FieldsOnTrigger.USRMS;
                        Line.Indicator1.IndicatorValue = M.MeasuredPrimeValue;
                        Line.Indicator1.IndicatorRoundDigits = 2;
                        // Convert.ToInt32 turns a null SensorGroupId into 0, and the group is
                        // looked up again for each of the four indicators.
                        Line.Indicator1.IndicatorUnit = L_sensorBusinessLogic.RetrieveSensorGroup(Convert.ToInt32(SensorGroupId)).SensorGroupUnit;
                        
                        Line.Indicator2 = new IndicatorMatrix();
                        Line.Indicator2.IndicatorTriggerField = AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS;
                        Line.Indicator2.IndicatorValue = M.MeasuredPeakValue;
                        Line.Indicator2.IndicatorRoundDigits = 2;
                        Line.Indicator2.IndicatorUnit = L_sensorBusinessLogic.RetrieveSensorGroup(Convert.ToInt32(SensorGroupId)).SensorGroupUnit;
                        
                        Line.Indicator3 = new IndicatorMatrix();
                        Line.Indicator3.IndicatorTriggerField = AlarmBusinessLogic.FieldsOnTrigger.USPeak;
                        Line.Indicator3.IndicatorValue = M.RealPeakValue;
                        Line.Indicator3.IndicatorRoundDigits = 2;
                        Line.Indicator3.IndicatorUnit = L_sensorBusinessLogic.RetrieveSensorGroup(Convert.ToInt32(SensorGroupId)).SensorGroupUnit;
                        
                        Line.Indicator4 = new IndicatorMatrix();
                        Line.Indicator4.IndicatorTriggerField = AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor;
                        Line.Indicator4.IndicatorValue = M.CrestFactor;
                        Line.Indicator4.IndicatorRoundDigits = 2;
                        Line.Indicator4.IndicatorUnit = L_sensorBusinessLogic.RetrieveSensorGroup(Convert.ToInt32(SensorGroupId)).SensorGroupUnit;

                        // A fifth indicator for grease quantity is added only for static LubeSense
                        // sensors in a 270 data folder or lubrication categories in a 340 data
                        // folder; otherwise Indicator5 stays unset.
                        if ((BLShared.IsSDT270XxDataFolder && Measurement.CategoryDetail.CategorySensor.IsLubeSenseStatic)
                            || (BLShared.IsSDT340DataFolder && Measurement.CategoryDetail.IsLubrication))
                        {
                            Line.Indicator5 = new IndicatorMatrix();
                            Line.Indicator5.IndicatorTriggerField = AlarmBusinessLogic.FieldsOnTrigger.GreaseQty;
                            Line.Indicator5.IndicatorValue = M.GreaseQty;
                            Line.Indicator5.IndicatorRoundDigits = 2;
                            Line.Indicator5.IndicatorUnit = SensorBusinessLogic.GreaseMeasureUnit();
                        }

                        lines.Add(Line);
                    }
                }
                else if (SensorGroup == SensorBusinessLogic.SensorGroups.Humidity_Temperature)
                {
                    foreach (MeasurementBase measurementBase in measurements)
                    {
                        // Humidity rows expect HumidityMeasurement readings; any other subtype
                        // leaves M null and the row fails the same way as above.
                        HumidityMeasurement M = measurementBase as HumidityMeasurement;

                        MatrixLine Line = new MatrixLine(Measurement);
                        Line.MeasurementId = M.MeasurementID;

                        Line.Indicator1 = new IndicatorMatrix();
                        Line.Indicator1.IndicatorTriggerField = AlarmBusinessLogic.FieldsOnTrigger.Dry;
                        // The stored temperature goes through ConvertTemperatureValue, and the
                        // unit comes from TemperatureMeasureUnit, not from the sensor group.
                        Line.Indicator1.IndicatorValue = ConvertTemperatureValue(Convert.ToDouble(M.MeasuredPrimeValue), false);
                        Line.Indicator1.IndicatorUnit = SensorBusinessLogic.TemperatureMeasureUnit();

                        Line.Indicator2 = new IndicatorMatrix();
                        Line.Indicator2.IndicatorTriggerField = AlarmBusinessLogic.FieldsOnTrigger.RelativeHumidity;
                        Line.Indicator2.IndicatorValue = M.MeasuredRelativeHumidityValue;
                        // The humidity unit is the part of the group unit before its first dash,
                        // so a unit "A-B" gives "A", and a unit with no dash is used whole.
                        Line.Indicator2.IndicatorUnit = L_sensorBusinessLogic.RetrieveSensorGroup(Convert.ToInt32(SensorGroupId)).SensorGroupUnit.Split('-')[0];

                        lines.Add(Line);
                    }
                }
                else if (SensorGroup == SensorBusinessLogic.SensorGroups.Accelerometer_Basic
                     || SensorGroup == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                {
                    foreach (MeasurementBase measurementBase in measurements)
                    {
                        // Accelerometer rows expect AcceleroStaticMeasurement readings, with the
                        // same null outcome for other subtypes.
                        AcceleroStaticMeasurement M = measurementBase as AcceleroStaticMeasurement;

                        MatrixLine Line = new MatrixLine(Measurement);
                        Line.MeasurementId = M.MeasurementID;

                        Line.Indicator1 = new IndicatorMatrix();
                        Line.Indicator1.IndicatorTriggerField = AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration;
                        // Each converted value is paired with the unit function that matches its
                        // conversion: acceleration for RMS and peak, velocity for speed.
                        Line.Indicator1.IndicatorValue = ConvertAccelerationValue(Convert.ToDouble(M.MeasuredPrimeValue), false);
                        Line.Indicator1.IndicatorUnit = SensorBusinessLogic.AccelerationMeasureUnit();

                        Line.Indicator2 = new IndicatorMatrix();
                        Line.Indicator2.IndicatorTriggerField = AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration;
                        Line.Indicator2.IndicatorValue = ConvertAccelerationValue(Convert.ToDouble(M.RealPeakValue), false);
                        Line.Indicator2.IndicatorUnit = SensorBusinessLogic.AccelerationMeasureUnit();

                        Line.Indicator3 = new IndicatorMatrix();
                        Line.Indicator3.IndicatorTriggerField = AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed;
                        Line.Indicator3.IndicatorValue = ConvertVelocityValue(Convert.ToDouble(M.Speed), false);
                        Line.Indicator3.IndicatorUnit = SensorBusinessLogic.VelocityMeasureUnit();

                        Line.Indicator4 = new IndicatorMatrix();
                        Line.Indicator4.IndicatorTriggerField = AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration;
                        // The crest factor is stored without conversion.
                        Line.Indicator4.IndicatorValue = M.CrestFactor;
                        Line.Indicator4.IndicatorUnit = SensorBusinessLogic.AccelerationMeasureUnit();

                        lines.Add(Line);
                    }
                }
                else// should be case SensorBusinessLogic.SensorGroups.Tempreture || SensorBusinessLogic.SensorGroups.RPM || SensorBusinessLogic.SensorGroups.MassFlow:
                {
                    // Every other group gets a single-indicator row built from the base reading
                    // type, so no subtype cast is needed.
                    foreach (MeasurementBase measurementBase in measurements)
                    {
                        MatrixLine Line = new MatrixLine(Measurement);
                        Line.MeasurementId = measurementBase.MeasurementID;

                        Line.Indicator1 = new IndicatorMatrix();

                        // A group not listed in this switch still gets a row, but its Indicator1
                        // keeps no trigger field, unit or value.
                        switch (SensorGroup)
                        {
                            case SensorBusinessLogic.SensorGroups.MassFlow:
                                Line.Indicator1.IndicatorTriggerField = AlarmBusinessLogic.FieldsOnTrigger.MFL;
                                // Mass flow and RPM show the raw prime value with the sensor
                                // group's own unit.
                                Line.Indicator1.IndicatorUnit = L_sensorBusinessLogic.RetrieveSensorGroup(Convert.ToInt32(SensorGroupId)).SensorGroupUnit;
                                Line.Indicator1.IndicatorValue = measurementBase.MeasuredPrimeValue;
                                break;
                            case SensorBusinessLogic.SensorGroups.RPM:
                                Line.Indicator1.IndicatorTriggerField = AlarmBusinessLogic.FieldsOnTrigger.RPM;
                                Line.Indicator1.IndicatorUnit = L_sensorBusinessLogic.RetrieveSensorGroup(Convert.ToInt32(SensorGroupId)).SensorGroupUnit;
                                Line.Indicator1.IndicatorValue = measurementBase.MeasuredPrimeValue;
                                break;
                            case SensorBusinessLogic.SensorGroups.Tempreture:
                                Line.Indicator1.IndicatorTriggerField = AlarmBusinessLogic.FieldsOnTrigger.Temperature;
                                Line.Indicator1.IndicatorUnit = SensorBusinessLogic.TemperatureMeasureUnit();
                                // Temperature is converted and labelled through the temperature
                                // unit functions, like the humidity dry value above.
                                Line.Indicator1.IndicatorValue = ConvertTemperatureValue(Convert.ToDouble(measurementBase.MeasuredPrimeValue), false);
                                break;
                        }

                        lines.Add(Line);
                    }
                }

                // The list is empty when the node has no matching readings.
                return lines;
            }
            catch (Exception ex)
            {
                // Only the message of the caught exception is passed on, with fixed labels naming
                // the class and method.
                throw new SDTException(ex.Message, "NodeBusinessLogic", "public static MatrixLine MaximumMeasurementValue(MeasurementNode Measurement, SensorBusinessLogic.SensorGroups SensorGroup, int? RecordCount, IEnumerable<MeasurementBase> MeasurementsCache)");
            }
        }

        /// <summary>
        /// Method to get last value before the last measurement record based on passed parameters
        /// </summary>
        /// <param name="MeasureNodeID">Measurement node unique identifier</param>
        /// <param name="SensorGroup">Sensor group type</param>
        /// <param name="CheckingField">Field that represents the sensor group</param>
        /// <returns>Value of the one before last measurement</returns>
        public static double? OneBeforeLastMeasurementValue(int MeasureNodeID, SensorBusinessLogic.SensorGroups SensorGroup, AlarmBusinessLogic.FieldsOnTrigger CheckingField)
        {
            // Passing a null cache makes the full overload read the shared _Measurements
            // collection.
            return OneBeforeLastMeasurementValue(MeasureNodeID, SensorGroup, CheckingField, null);
        }

        /// <summary>
        /// Method to get last value before the last measurement record based on passed parameters
        /// </summary>
        /// <param name="MeasureNodeID">Measurement node unique identifier</param>
        /// <param name="SensorGroup">Sensor group type</param>
        /// <param name="CheckingField">Field that represents the sensor group</param>
        /// <param name="MeasurementsCache">Buffered data to be used instead of querying on database</param>
        /// <returns>Value of the one before last measurement</returns>
        public static double? OneBeforeLastMeasurementValue(int MeasureNodeID, SensorBusinessLogic.SensorGroups SensorGroup, AlarmBusinessLogic.FieldsOnTrigger CheckingField, IEnumerable<MeasurementBase> MeasurementsCache)
        {
            try
            {
                double? Value = null;
                IEnumerable<MeasurementBase> collectionList;

                if (MeasurementsCache != null)
                    collectionList = MeasurementsCache;
                else
                    collectionList = _Measurements;

                // Keeps readings of this node whose status hash code is below that of
                // NotCollected, sorts them newest first and skips one; for readings at t1 < t2 <
                // t3 this yields t2, and with fewer than two it yields nothing.
                IEnumerable<MeasurementBase> MME = collectionList
                    .Where(m => m.MeasurementSatus.GetHashCode() < MeasurementStatusFlag.NotCollected.GetHashCode() && m.CategoryID == MeasureNodeID)
                    .OrderByDescending(m => m.MeasuredDateTime).Skip(1).Take(1);

                // The extended groups are read as their basic groups: their readings are
                // BasicMeasurement and AcceleroStaticMeasurement too.
                if (SensorGroup == SensorBusinessLogic.SensorGroups.Ultrasound_Basic
                    || SensorGroup == SensorBusinessLogic.SensorGroups.Ultrasound_Extended
                    || SensorGroup == SensorBusinessLogic.SensorGroups.Acoustic_Basic
                    || SensorGroup == SensorBusinessLogic.SensorGroups.Acoustic_Extended)
                {
                    BasicMeasurement Measurement = null;
                    // The foreach casts each item to the group's subtype, so a reading of another
                    // type throws and ends up as an SDTException; the sequence holds at most one
                    // item.
                    foreach (BasicMeasurement M in MME)
                    {
                        if (Measurement == null)
                            Measurement = M;
                    }

                    if (Measurement != null)
                    {
                        // Each field of the reading is returned as stored, with no unit
                        // conversion; a CheckingField that belongs to another group leaves Value
                        // null.
                        if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.USRMS)
                            Value = Measurement.MeasuredPrimeValue;
                        else if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS)
                            Value = Measurement.MeasuredPeakValue;
                        else if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.USPeak)
                            Value = Measurement.RealPeakValue;
                        else if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor)
                            Value = Measurement.CrestFactor;
                    }
                }
                else if (SensorGroup == SensorBusinessLogic.SensorGroups.Humidity_Temperature)
                {
                    HumidityMeasurement Measurement = null;

                    foreach (HumidityMeasurement M in MME)
                    {
                        if (Measurement == null)
                            Measurement = M;
                    }

                    if (Measurement != null)
                    {
                        // Dry maps to the prime value and relative humidity to its own field; both
                        // are returned unconverted.
                        if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.Dry)
                            Value = Measurement.MeasuredPrimeValue;
                        else if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.RelativeHumidity)
                            Value = Measurement.MeasuredRelativeHumidityValue;
                    }
                }
                else if (SensorGroup == SensorBusinessLogic.SensorGroups.Accelerometer_Basic
                    || SensorGroup == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                {
                    AcceleroStaticMeasurement Measurement = null;
                    foreach (AcceleroStaticMeasurement M in MME)
                    {
                        if (Measurement == null)
                            Measurement = M;
                    }

                    if (Measurement != null)
                    {
                        // RMS acceleration, peak acceleration, RMS speed and crest factor map to
                        // the prime value, real peak, speed and crest factor fields.
                        if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration)
                            Value = Measurement.MeasuredPrimeValue;
                        else if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration)
                            Value = Measurement.RealPeakValue;
                        else if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                            Value = Measurement.Speed;
                        else if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration)
                            Value = Measurement.CrestFactor;
                    }
                }
                else// should be case SensorBusinessLogic.SensorGroups.Temperature || SensorBusinessLogic.SensorGroups.RPM || SensorBusinessLogic.SensorGroups.MassFlow:
                {
                    // For every other group the prime value is returned whatever CheckingField is.
                    MeasurementBase Measurement = null;
                    foreach (MeasurementBase M in MME)
                    {
                        if (Measurement == null)
                            Measurement = M;
                    }

                    if (Measurement != null)
                    {
                        Value = Measurement.MeasuredPrimeValue;
                    }
                }

                // Null when the node has fewer than two qualifying readings or when the field did
                // not match the group.
                return Value;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "OneBeforeLastMeasurementValue(int MeasureNodeID, SensorBusinessLogic.SensorGroups SensorGroup, Alarm.AlarmBusinessLogic.FieldsOnTrigger CheckingField)");
            }
        }

        /// <summary>
        /// Method to refresh alarm level of checklist item
        /// </summary>
        /// <param name="CategoryID">Category unique identifier</param>
        public static void RefreshAlarmLevel(int CategoryID)
        {
            // A node that is not a CategoryView leaves everything unchanged; this method has no
            // try block, so errors reach the caller unwrapped.
            CategoryView Category = NodeDataAccess.TreeNodes[CategoryID] as CategoryView;

            if (Category != null)
            {
                MeasurementBase previous = null;

                List<MeasurementBase> measurements = new List<MeasurementBase>();
                SensorBusinessLogic.SensorGroups sensorGroupType = Category.CategorySensor.SensorGroupType;

                // Readings are sorted oldest first, so measurements[i - 1] is always the reading
                // taken just before measurements[i].
                foreach (MeasurementBase M in _Measurements.Where(m => m.CategoryID == CategoryID).OrderBy(m => m.MeasuredDateTime))
                {
                    measurements.Add(M);
                }

                for (int i = 0; i < measurements.Count; i++)
                {
                    // The first reading keeps previous as null; every later one gets its direct
                    // predecessor.
                    if (i > 0)
                    {
                        previous = measurements[i - 1];
                    }

                    // Each level is computed from the sensor group, the reading, its predecessor
                    // and the oldest reading of the category.
                    AlarmLevel level = GetAlarmLevel(sensorGroupType, measurements[i], previous, measurements[0]);
                    // The reading grid reads the readings back from the database, so a level that
                    // changed is stored in mes_alarm_level too.
                    if (level?.LevelID != measurements[i].MeasurementAlarmLevel?.LevelID)
                    {
                        // The new level is set in memory first, and then the same reading is
                        // written with its group type through a new MeasurementDataAccess
                        // instance.
                        measurements[i].MeasurementAlarmLevel = level;
                        new MeasurementDataAccess().UpdateAlarmLevel(measurements[i], sensorGroupType);
                    }
                }
            }
        }

        /// <summary>
        /// Method to hide measurement from table and graph
        /// </summary>
        /// <param name="CategoryID">Category unique identifier</param>
        /// <param name="MeasurementID">Measurement unique identifier</param>
        public static void HideMeasure(int CategoryID, int MeasurementID, bool _Hide)
        {
            // Hide state is a static list of (CategoryID, MeasurementID) pairs shared by every
            // caller; it is not written to the database here.
            if (_Hide)
            {
                // A pair is added only when absent, so hiding the same reading twice keeps a
                // single entry.
                if (!_MeasurementsToHide.Exists(m => m.Item1 == CategoryID && m.Item2 == MeasurementID))
                    _MeasurementsToHide.Add(new Tuple<int, int>(CategoryID, MeasurementID));
            }
            else
            {
                // RemoveAll drops every matching pair and does nothing when the reading was not
                // hidden.
                _MeasurementsToHide.RemoveAll(m => m.Item1 == CategoryID && m.Item2 == MeasurementID);
            }
        }

        /// <summary>
        /// Method to return the hide state of a measurement
        /// </summary>
        /// <param name="CategoryID">unique category number</param>
        /// <param name="MeasurementID">unique measurement number</param>
        /// <returns></returns>
        public static bool MeasureHided(int CategoryID, int MeasurementID)
        {
            // A reading counts as hidden only when both the category and the measurement IDs match
            // a stored pair.
            return _MeasurementsToHide.Exists(m => m.Item1 == CategoryID && m.Item2 == MeasurementID);
        }

        /// <summary>
        /// Method to return the hide state of a measurement
        /// </summary>
        /// <param name="_Measurement">Collected measurement</param>
        /// <returns></returns>
        public static bool MeasureHided(MeasurementBase _Measurement)
        {
            // Reads both IDs from the reading and converts them with Convert.ToInt32 before
            // checking the same pair list.
            return MeasureHided(Convert.ToInt32(_Measurement.CategoryID), Convert.ToInt32(_Measurement.MeasurementID));
        }

        /// <summary>
        /// Method to retrieve a list of RPM measurements around a specific Date
        /// </summary>
        /// <param name="CategoryID">Checklish category ID</param>
        /// <param name="dateAround">Date around witch the RPM measurement are searched</param>
        public List<MeasurementBase> RetrieveRPMMeasurementsAroundDate(int CategoryID,DateTime dateAround)
        {
            try
            {
                // Holds the SQL text passed to GetRPMMeasurements, with a date condition, an
                // ordering and a row limit.
                string Filter = string.Empty;

                List<MeasurementBase> MList = new List<MeasurementBase>();
                List<string> CategoryIDs = new List<string>();

                // The query takes an array of category IDs as strings, here holding only this one
                // category.
                CategoryIDs.Add(CategoryID.ToString());

                // Asks for up to two readings at or before the date, newest first; the date is
                // written as a day with a three-letter month in the invariant culture, so its time
                // of day is dropped.
                Filter = string.Format(" and mes_datetime <= '{0}' order by mes_datetime desc limit 2", Convert.ToDateTime(dateAround).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture));

                List<RPMMeasurement> RList = _DataAccess.GetRPMMeasurements(CategoryIDs.ToArray(),false,false,false, Filter);

                for (int i = 0; i < RList.Count; i++)
                {
                    MList.Add(RList[i]);
                }

                // Asks for the single newest reading later than that day, which is the last
                // reading after the date, not the first.
                Filter = string.Format(" and mes_datetime > '{0}' order by mes_datetime desc limit 1", Convert.ToDateTime(dateAround).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture));

                RList = _DataAccess.GetRPMMeasurements(CategoryIDs.ToArray(), false, false, false, Filter);

                for (int i = 0; i < RList.Count; i++)
                {
                    MList.Add(RList[i]);
                }

                // Both results are merged and sorted newest first; with readings on days 1, 3, 5
                // and 9 and a date on day 4, the result is days 9, 3 and 1, so at most three
                // readings come back.
                return MList.OrderByDescending(M => M.MeasuredDateTime).ToList();
            }
            catch (Exception ex)
            {
                // Failures are rethrown as an SDTException carrying only the message, labelled
                // with a data-access class name.
                throw new SDTException(ex.Message, "MeasurementDataAccess", "RetrieveRPMMeasurementsAroundDate(int CategoryID, DateTime dateAround)");
            }
        }
    }
}
