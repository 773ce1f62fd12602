/*
 * Inserts one dynamic point of measure for a measurement node and returns its row id.
 * PointOfMeasureDynamicBusinessLogic forwards to the data-access method, which derives a technique
 * code from the node's sensor group, formats the ids, sort order and tag into the SQL, passes the
 * node name as a parameter, appends the text from _Database.LastInsertID() and reads the new id
 * back inside a transaction. On a database other than SQLite nothing is written and null comes
 * back.
 */
using System;
using System.Linq;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Database;
using System.Data;

namespace UltraWave_Suite.PointOfMeasureDynamic
{
    public class PointOfMeasureDynamicBusinessLogic
    {
        private PointOfMeasureDynamicDataAccess _pointOfMeasureDynamicDataAccess = new PointOfMeasureDynamicDataAccess();
        public int? SavePointOfMeasureDynamic(Node.MeasurementNode measurementNode, int pointOfMeasure, Measurement.MeasurementBase _LastMeasure)
        {
            return _pointOfMeasureDynamicDataAccess.SavePointOfMeasureDynamic(measurementNode, pointOfMeasure, _LastMeasure);
        }
    }

    public class PointOfMeasureDynamicDataAccess : DataAccess
    {
        public int? SavePointOfMeasureDynamic(Node.MeasurementNode measurementNode, int pointOfMeasure, Measurement.MeasurementBase _LastMeasure)
        {
            int? result = null;
            IDataReader rdr = null;
            IDbTransaction trans = null;


            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                #region Query
                // The sensor model is looked up by a subquery on its hard id; if no model matches,
                // the scalar subquery yields NULL and the row is stored without one.
                string sql = "insert into pointofmeasuredynamic (name, pointofmeasure, technique, assetsensormodel, sortorder, tagid) " +
                    "values (@name, {0}, {1}, (select id from assetsensormodel where hardid = {2}), {3}, '{4}');";
                string technique;
                #region calculationmethod
                // Accelerometer_Extended gives technique 2; Ultrasound_Extended and every other
                // group give 1.
                switch (measurementNode.CategoryDetail.CategorySensor.SensorGroupType)
                {
                    case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                        technique = "1";
                        break;
                    case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                        technique = "2";
                        break;
                    default:
                        technique = "1";
                        break;

                }
                #endregion
                // HardID is parsed as hexadecimal, so "1A" becomes 26 in the SQL, and text that is
                // not valid hex throws FormatException before any connection is opened; NodeOrder
                // is converted to int and m_guid is written in quotes as the tagid.
                sql = string.Format(sql,
                    pointOfMeasure.ToString(),
                    technique,
                    Convert.ToInt32(measurementNode.CategoryDetail.CategorySensor.HardID, 16).ToString(),
                    Convert.ToInt32(measurementNode.NodeOrder).ToString(),
                    measurementNode.m_guid.ToString()
                    );

                sql += _Database.LastInsertID();
                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = sql;
                // A null node name goes through AddParameter as DBNull.Value, so the name column
                // gets SQL NULL.
                AddParameter(cmd, "@name", measurementNode.NodeName);
                cmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();

                trans = _Database.GetTransaction();
                cmd.Transaction = trans;
                try
                {

                    rdr = cmd.ExecuteReader();
                    // The new id is the first column of the first returned row; no row leaves the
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
                    throw new Exception("Error Occured while trying to save pointOfMeasureDynamic into the Database", exc);
                }
                finally
                {
                    // Make sure that the reader is closed
                    if (rdr != null) rdr.Close();
                    // Dispose of the transaction
                    if (trans != null) trans.Dispose();
                    // Closes the connection on commit and after rollback alike.
                    _Database.CloseConnection();
                }
                #endregion
            }

            return result;
        }

        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            cmd.Parameters.Add(parameter);
        }
    }
}
