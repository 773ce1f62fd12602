/*
 * Inserts one static point of measure for a measurement node, with the latest measured value, and
 * returns its row id. PointOfMeasureStaticBusinessLogic forwards to the data-access method, which
 * formats point id, technique, hex-parsed sensor hard id, node order, node GUID and last value
 * into the SQL, passes the node name as a parameter, appends the text from
 * _Database.LastInsertID() and reads the new id back inside a transaction. A database other than
 * SQLite gets no write and a null result.
 */
using System;
using System.Linq;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Database;
using System.Data;

namespace UltraWave_Suite.PointOfMeasureStatic
{
    public class PointOfMeasureStaticBusinessLogic
    {
        private PointOfMeasureStaticDataAccess _pointOfMeasureStaticDataAccess = new PointOfMeasureStaticDataAccess();
        public int? SavePointOfMeasureStatic(Node.MeasurementNode measurementNode, int pointOfMeasure, Measurement.MeasurementBase _LastMeasure)
        {
            return _pointOfMeasureStaticDataAccess.SavePointOfMeasureStatic(measurementNode, pointOfMeasure, _LastMeasure);
        }
    }

    public class PointOfMeasureStaticDataAccess : DataAccess
    {
        public int? SavePointOfMeasureStatic(Node.MeasurementNode measurementNode, int pointOfMeasure, Measurement.MeasurementBase _LastMeasure)
        {
            int? result = null;
            IDataReader rdr = null;
            IDbTransaction trans = null;

            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                #region Query
                // As in the dynamic insert, the sensor model comes from a subquery on hardid and
                // becomes NULL when none matches.
                string sql = "insert into pointofmeasurestatic (name, pointofmeasure, technique, assetsensormodel, sortorder, tagid, lastvaluedouble) " +
                    "values (@name, {0}, {1}, (select id from assetsensormodel where hardid = {2}), {3}, '{4}', {5});";
                string technique;
                #region calculationmethod
                switch (measurementNode.CategoryDetail.CategorySensor.SensorGroupType)
                {
                    case SensorBusinessLogic.SensorGroups.Tempreture:
                        technique = "1";
                        break;
                    case SensorBusinessLogic.SensorGroups.RPM:
                        technique = "1";
                        break;
                    default:
                        technique = "1";
                        break;

                }
                #endregion
                // For HardID "1A", NodeOrder 2 and a last value of 12.5 the values part reads
                // (@name, <point>, 1, (select ... hardid = 26), 2, '<guid>', 12.5); invariant
                // formatting keeps "12.5" even under a comma culture, and without a last
                // measurement the value is 0.
                sql = string.Format(sql,
                    pointOfMeasure.ToString(),
                    technique,
                    Convert.ToInt32(measurementNode.CategoryDetail.CategorySensor.HardID, 16).ToString(),
                    Convert.ToInt32(measurementNode.NodeOrder).ToString(),
                    measurementNode.m_guid.ToString(),
                    (_LastMeasure != null ? Convert.ToDouble(_LastMeasure.MeasuredPrimeValue) : 0).ToString(System.Globalization.CultureInfo.InvariantCulture));

                sql += _Database.LastInsertID();
                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = sql;
                // A null node name is sent as DBNull.Value, so the column gets SQL NULL.
                AddParameter(cmd, "@name", measurementNode.NodeName);
                cmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();

                trans = _Database.GetTransaction();
                cmd.Transaction = trans;
                try
                {

                    rdr = cmd.ExecuteReader();
                    // First column of the first returned row, parsed as an int; no row leaves the
                    // result null.
                    if (rdr.Read()) result = Convert.ToInt32(rdr[0].ToString());
                    rdr.Close();
                    trans.Commit();
                }
                catch (Exception exc)
                {
                    // Did not succeed, rollback
                    trans.Rollback();
                    // Throw the exception to the BL
                    throw new Exception("Error Occured while trying to save pointOfMeasureStatic into the Database", exc);
                }
                finally
                {
                    // Make sure that the reader is closed
                    if (rdr != null) rdr.Close();
                    // Dispose of the transaction
                    if (trans != null) trans.Dispose();
                    // Closes the connection whether the insert committed or was rolled back.
                    _Database.CloseConnection();
                }
                #endregion
            }

            return result;
        
        
        }

        /// <summary>
        /// Maps null to DBNull.Value before adding the parameter.
        /// </summary>
        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            cmd.Parameters.Add(parameter);
        }
    }
}
