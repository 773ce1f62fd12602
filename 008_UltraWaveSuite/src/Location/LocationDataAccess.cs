/*
 * Saves a location together with a new plant row. LocationBusinessLogic passes straight through to
 * LocationDataAccess.SaveLocation, which first calls SavePlant and writes the returned plant id
 * into the location before inserting it. Both inserts follow the same steps: build the SQL, append
 * the text from _Database.LastInsertID(), open the shared connection, run the command inside a
 * transaction, read the first column of the first returned row as the new id, then commit. Each
 * insert has its own transaction, so a failed location insert leaves the plant row already
 * committed. Outside SQLite nothing is written and null is returned.
 */
using System;
using System.Data;

using UltraWave_Suite.Database;

namespace UltraWave_Suite.Location
{
    public class LocationBusinessLogic
    {
        private LocationDataAccess _locationDataAccess = new LocationDataAccess();

        public int? SaveLocation(Location location, string plant_name)
        {
            return _locationDataAccess.SaveLocation(location, plant_name);
        }
    }

    class LocationDataAccess : DataAccess
    {
        #region Private Methods
        /// <summary>
        /// Returns the new plant's id, or null when the database is not SQLite or the reader
        /// returns no row; a failure is rolled back and rethrown wrapped, with the original as
        /// inner exception.
        /// </summary>
        private int? SavePlant(string plant_name)
        {
            int? result = null;
            IDataReader rdr = null;
            IDbTransaction trans = null;

            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                #region Query
                // Each plant gets a fresh GUID as its tagid, written into the SQL text in quotes;
                // only the name goes in as a parameter.
                string sql = string.Format("insert into plant (name, client, tagid) values (@name, 1, '{0}');", Guid.NewGuid());
               
                sql += _Database.LastInsertID();
                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = sql;
                AddParameter(cmd, "@name", plant_name);
                cmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                
                trans = _Database.GetTransaction();
                cmd.Transaction = trans;
                try
                {

                    rdr = cmd.ExecuteReader();
                    // The first column is turned into text and parsed as an int; a value outside
                    // int range throws inside the try and so is rolled back.
                    if (rdr.Read()) result = Convert.ToInt32(rdr[0].ToString());
                    rdr.Close();
                    trans.Commit();
                }
                catch (Exception exc)
                {
                    // Did not succeed, rollback
                    trans.Rollback();
                    // Throw the exception to the BL
                    throw new Exception("Error Occured while trying to save plant into the Database", exc);
                }
                finally
                {
                    // Make sure that the reader is closed
                    if (rdr != null) rdr.Close();
                    // Dispose of the transaction
                    if (trans != null) trans.Dispose();
                    // Runs on success and on failure alike, so the connection is closed even when
                    // the wrapped exception is thrown.
                    _Database.CloseConnection();
                }
                #endregion
            }
            return result;
        }

        /// <summary>
        /// Maps a null value to DBNull.Value so that the column receives SQL NULL.
        /// </summary>
        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            cmd.Parameters.Add(parameter);
        }
        #endregion

        public int? SaveLocation(Location location, string plant_name)
        {
            // Each call inserts a new plant before the location, with no check for an existing
            // plant of that name; a null return leaves PlantId null.
            location.PlantId = SavePlant(plant_name);
            int? result = null;
            IDataReader rdr = null;
            IDbTransaction trans = null;
            
            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                #region Query
                // Numbers are formatted into the text and texts go in as parameters; for SortOrder
                // 3, no parent and plant id 12 the values part reads (@name, @description, 3,
                // null, 12, @tagid).
                string sql = "insert into location (shortname, description, sortorder, parent, plant, tagid) " + 
                    "values (@name, @description, {0}, {1}, {2}, @tagid);";
                string nameString = location.Name == null ? "null" : location.Name;
                string descriptionString = location.Description == null ? "null" : location.Description;
                string sortOrderString = location.SortOrder == null ? "null" : location.SortOrder.ToString();
                string parentIdString = location.ParentId == null ? "null" : location.ParentId.ToString();
                string plantIdString = location.PlantId == null ? "null" : location.PlantId.ToString();
                sql = string.Format(sql,
                    sortOrderString,
                    parentIdString,
                    plantIdString
                    );
                
                sql += _Database.LastInsertID();
                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = sql;
                AddParameter(cmd, "@name", nameString);
                AddParameter(cmd, "@description", descriptionString);
                // A null TagId is sent as an empty string, never as NULL.
                AddParameter(cmd, "@tagid", location.TagId ?? string.Empty);
                cmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                
                trans = _Database.GetTransaction();
                cmd.Transaction = trans;
                try
                {

                    rdr = cmd.ExecuteReader();
                    // Same id read as in SavePlant: the first column of the first returned row, or
                    // null when there is none.
                    if (rdr.Read()) result = Convert.ToInt32(rdr[0].ToString());
                    rdr.Close();
                    trans.Commit();
                }
                catch (Exception exc)
                {
                    // Did not succeed, rollback
                    trans.Rollback();
                    // Throw the exception to the BL
                    throw new Exception("Error Occured while trying to save location into the Database", exc);
                }
                finally
                {
                    // Make sure that the reader is closed
                    if (rdr != null) rdr.Close();
                    // Dispose of the transaction
                    if (trans != null) trans.Dispose();
                    _Database.CloseConnection();
                }
                
                #endregion
            }

            return result;
        }
    }
}
