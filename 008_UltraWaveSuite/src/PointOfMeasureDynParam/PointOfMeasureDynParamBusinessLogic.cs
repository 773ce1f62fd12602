/*
 * Writes the dynamic parameters of one point of measure, one row each in pointofmeasuredynparam,
 * taking the last values from the latest measurement when there is one. The data-access method
 * clears a shared StringBuilder, picks a fixed row set by the sensor's group (six rows for
 * Ultrasound_Extended, five for Accelerometer_Extended, none for any other group), appends one
 * insert per row through BuildPointOfMeasureDynParam and runs the batch in one transaction. Since
 * the batch lives in an instance field, calls on one instance must not overlap.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.PointOfMeasureDynParam
{
    public class PointOfMeasureDynParamBusinessLogic
    {
        private PointOfMeasureDynParamDataAccess _pointOfMeasureDynParamDataAcess = new PointOfMeasureDynParamDataAccess();
        public bool SavePointOfMeasureDynParam(Sensor.Sensor sensor, int pointOfMeasureDynamic, Measurement.MeasurementBase _LastMeasure)
        {
            return _pointOfMeasureDynParamDataAcess.SavePointOfMeasureDynParam(sensor, pointOfMeasureDynamic, _LastMeasure);
        }
    }

    public class PointOfMeasureDynParamDataAccess : DataAccess
    {
        /// <summary>
        /// Accumulates the insert statements of one save; cleared at the start of each public call.
        /// </summary>
        private System.Text.StringBuilder _sql = new StringBuilder();
        public bool SavePointOfMeasureDynParam(Sensor.Sensor sensor, int pointOfMeasureDynamic, Measurement.MeasurementBase _LastMeasure)
        {
            _sql.Clear();
            // For any other sensor group no statement is built, and the save below runs nothing
            // and returns true.
            if (sensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
            {
                // A non-null _LastMeasure must be an ExtendedMeasurement here: any other type
                // makes the cast give null and the first property read throws
                // NullReferenceException.
                Measurement.ExtendedMeasurement _LastMeasureExt = _LastMeasure as Measurement.ExtendedMeasurement;
                // Arguments are name, magnitude, unit, point id, sort order and last value; the
                // sort orders run 0 to 5 in the order the rows are built.
                BuildPointOfMeasureDynParam(
                                    "RMS",
                                    19,
                                    66,
                                    pointOfMeasureDynamic,
                                    0,
                                    _LastMeasure != null ? _LastMeasureExt.MeasuredPrimeValue : 0);
                BuildPointOfMeasureDynParam(
                                    "Peak",
                                    19,
                                    66,
                                    pointOfMeasureDynamic,
                                    1,
                                    _LastMeasure != null ? _LastMeasureExt.MeasuredPeakValue : 0);
                BuildPointOfMeasureDynParam(
                                    "Max RMS",
                                    19,
                                    66,
                                    pointOfMeasureDynamic,
                                    2,
                                    _LastMeasure != null ? _LastMeasureExt.RealPeakValue : 0);
                // Without a last measurement, sensitivity is stored as 30 and, below, volume as
                // 75; the other rows fall back to 0.
                BuildPointOfMeasureDynParam(
                                    "Sensivity",
                                    0,
                                    0,
                                    pointOfMeasureDynamic,
                                    3,
                                    _LastMeasure != null ? _LastMeasureExt.Sensitivity : 30);
                BuildPointOfMeasureDynParam(
                                    "Crest Factor",
                                    0,
                                    0,
                                    pointOfMeasureDynamic,
                                    4,
                                    _LastMeasure != null ? _LastMeasureExt.CrestFactor : 0);
                BuildPointOfMeasureDynParam(
                                    "Volume",
                                    0,
                                    0,
                                    pointOfMeasureDynamic,
                                    5,
                                    _LastMeasure != null ? _LastMeasureExt.Volume : 75);

            }
            else if (sensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
            {
                // Same rule as the ultrasound branch: a non-null _LastMeasure must be an
                // AcceleroDynamicMeasurement or the property reads throw.
                Measurement.AcceleroDynamicMeasurement _LastMeasureExt = _LastMeasure as Measurement.AcceleroDynamicMeasurement;
                // RMS Velocity takes the measurement's Speed, while the two acceleration rows take
                // MeasuredPrimeValue and RealPeakValue; sort orders run 0 to 4.
                BuildPointOfMeasureDynParam(
                                    "RMS Velocity",
                                    5,
                                    35,
                                    pointOfMeasureDynamic,
                                    0,
                                    _LastMeasure != null ? _LastMeasureExt.Speed : 0);
                BuildPointOfMeasureDynParam(
                                    "RMS Acc",
                                    6,
                                    2,
                                    pointOfMeasureDynamic,
                                    1,
                                    _LastMeasure != null ? _LastMeasureExt.MeasuredPrimeValue : 0);
                BuildPointOfMeasureDynParam(
                                    "Peak Acc",
                                    6,
                                    2,
                                    pointOfMeasureDynamic,
                                    2,
                                    _LastMeasure != null ? _LastMeasureExt.RealPeakValue : 0);
                BuildPointOfMeasureDynParam(
                                    "Crest Factor",
                                    0,
                                    0,
                                    pointOfMeasureDynamic,
                                    3,
                                    _LastMeasure != null ? _LastMeasureExt.CrestFactor : 0);
                BuildPointOfMeasureDynParam(
                                    "Volume",
                                    0,
                                    0,
                                    pointOfMeasureDynamic,
                                    4,
                                    _LastMeasure != null ? _LastMeasureExt.Volume : 75);
            }

            // Returns true whenever it does not throw, also when no rows were built.
            return SavePointOfMeasureDynParam();
        }

        /// <summary>
        /// Appends one insert for a parameter with a fresh GUID as tagid; for "RMS", 19, 66, point
        /// 7, sort 0 and value 0.5 the values read ('RMS', 19, 66, 7, 0, '&lt;new guid&gt;', 0.5).
        /// </summary>
        private void BuildPointOfMeasureDynParam(
            string name,
            int magnitude,
            int unit,
            int pointOfMeasureDynamic,
            int sortOrder,
            double? lastValue)
        {
            string sql = "insert into pointofmeasuredynparam (name, magnitude, unit, pointofmeasuredynamic, sortorder, tagid, lastvaluedouble) " +
                    "values ('{0}', {1}, {2}, {3}, {4}, '{5}', {6});";
            _sql.Append(string.Format(
                sql,
                name,
                magnitude.ToString(),
                unit.ToString(),
                pointOfMeasureDynamic.ToString(),
                sortOrder.ToString(),
                Guid.NewGuid().ToString(),
                Convert.ToDouble(lastValue).ToString(System.Globalization.CultureInfo.InvariantCulture)
                ));
            // Each statement ends with its semicolon; the newline only separates them in the batch
            // text.
            _sql.Append(Environment.NewLine);
        }

        /// <summary>
        /// Runs the whole batch as one command in one transaction, so a failure rolls back every
        /// row of this save; result starts true and no path changes it.
        /// </summary>
        private bool SavePointOfMeasureDynParam()
        {
            bool result = true;
            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                #region Query
                // An empty batch skips the connection entirely.
                if (_sql.Length > 0)
                {
                    IDbTransaction trans = null;
                    IDbCommand cmd = _Database.GetCommand();
                    cmd.CommandText = _sql.ToString();
                    cmd.Connection = _Database.GetConnection();
                    _Database.OpenConnection();

                    trans = _Database.GetTransaction();
                    cmd.Transaction = trans;
                    try
                    {

                        cmd.ExecuteNonQuery();
                        trans.Commit();
                    }
                    catch (Exception exc)
                    {
                        // Did not succeed, rollback
                        trans.Rollback();
                        // Throw the exception to the BL
                        throw new Exception("Error Occured while trying to save pointOfMeasureDynParam into the Database", exc);
                    }
                    finally
                    {
                        // Dispose of the transaction
                        if (trans != null) trans.Dispose();
                        // Closes the connection after commit and after rollback alike.
                        _Database.CloseConnection();
                    }
                }
                #endregion
            }

            return result;
        }
    }
}
