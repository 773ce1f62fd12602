/*
 * Inserts one point of measure and returns its new row id. PointOfMeasureBusinessLogic forwards to
 * PointOfMeasureDataAccess.SavePointOfMeasure, which puts the numeric fields and the tag id into
 * the SQL text, passes name and description as parameters, appends the text from
 * _Database.LastInsertID() and reads the id back inside a transaction. On a database other than
 * SQLite it writes nothing and returns null.
 */
using System;
using System.Data;

using UltraWave_Suite.Database;

namespace UltraWave_Suite.PointOfMeasure
{
    public class PointOfMeasureBusinessLogic
    {
        private PointOfMeasureDataAccess _pointOfMeasureDataAccess = new PointOfMeasureDataAccess();

        public int? SavePointOfMeasure(PointOfMeasure pointOfMeasure)
        {
            return _pointOfMeasureDataAccess.SavePointOfMeasure(pointOfMeasure);
        }
    }

    public class PointOfMeasureDataAccess : DataAccess
    {
        public int? SavePointOfMeasure(PointOfMeasure pointOfMeasure)
        {
            int? result = null;
            IDataReader rdr = null;
            IDbTransaction trans = null;

            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                #region Query
                // With AssetReadable null, AssetDataReaderType 2, AssetSensor 5 and SortOrder 4,
                // the formatted values part reads (@name, @description, null, 2, 5, 4, '<tag>').
                string sql = "insert into pointofmeasure (name, description, assetreadable, assetdatareadertype, assetsensor, sortorder, tagid) " +
                    "values (@name, @description, {0}, {1}, {2}, {3}, '{4}');";
                string nameString = pointOfMeasure.Name == null ? "null" : pointOfMeasure.Name;
                string descriptionString = pointOfMeasure.Description == null ? "null" : pointOfMeasure.Description;
                string assetReadableString = pointOfMeasure.AssetReadable == null ? "null" : pointOfMeasure.AssetReadable.ToString();
                string assetDataReaderTypeString = pointOfMeasure.AssetDataReaderType == null ? "null" : pointOfMeasure.AssetDataReaderType.ToString();
                string assetSensorString = pointOfMeasure.AssetSensor == null ? "null" : pointOfMeasure.AssetSensor.ToString();
                sql = string.Format(sql,
                    assetReadableString,
                    assetDataReaderTypeString,
                    assetSensorString,
                    pointOfMeasure.SortOrder,
                    pointOfMeasure.Tagid.ToString()
                    );

                // Appended after the insert so that the same command both inserts the row and
                // returns its id to the reader below.
                sql += _Database.LastInsertID();
                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = sql;
                AddParameter(cmd, "@name", nameString);
                AddParameter(cmd, "@description", descriptionString);
                cmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();

                trans = _Database.GetTransaction();
                cmd.Transaction = trans;
                try
                {

                    rdr = cmd.ExecuteReader();
                    // The id is the first column of the first returned row, parsed as an int; no
                    // row leaves the result null.
                    if (rdr.Read()) result = Convert.ToInt32(rdr[0].ToString());
                    rdr.Close();
                    trans.Commit();
                }
                catch (Exception exc)
                {
                    // Did not succeed, rollback
                    trans.Rollback();
                    // Throw the exception to the BL
                    throw new Exception("Error Occured while trying to save pointOfMeasure into the Database", exc);
                }
                finally
                {
                    // Make sure that the reader is closed
                    if (rdr != null) rdr.Close();
                    // Dispose of the transaction
                    if (trans != null) trans.Dispose();
                    // Closes the connection whether the insert committed or was rolled back and
                    // rethrown.
                    _Database.CloseConnection();
                }
                #endregion
            }

            return result;
        }

        /// <summary>
        /// Null values become DBNull.Value, so the provider sends SQL NULL.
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
