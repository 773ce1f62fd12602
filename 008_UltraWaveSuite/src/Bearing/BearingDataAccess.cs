/*
 * Reads, writes, creates and upgrades the bearing table through the _Database helper of
 * DataAccess. Each command method builds its SQL from provider-formatted parameter names, binds
 * values through Parameter, opens the connection and executes. Insert and update share one column
 * list: ValueNames writes the placeholders and AddValueParameters binds them under the same names.
 * GetBearingList uses the select list in Columns, and ReadBearing reads each row back by column
 * name. Upgrades run step by step through VersionUpdate. PrepareModifyBearing2021December creates
 * the id mapping table before the 2021 steps, and the 2022 cleanup step drops it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.Bearing
{
    /// <summary>
    /// Data access for the bearing table tbl_mast_bearing: lubrication bearings (sizes in mm) and
    /// fault frequency bearings (orders of the shaft speed) of both the default and the user list.
    /// </summary>
    public class BearingDataAccess : DataAccess
    {
        /// <summary>
        /// ReadBearing reads every one of these columns by name, so a column removed here makes
        /// reading fail, and a new field must be added here as well as to ReadBearing.
        /// </summary>
        private const string Columns = "bearing_id, bearing_type, bearing_status, manufacturer, reference, description, outer_diameter, inner_diameter, width, bpfi, bpfo, bsf, ftf";

        #region Create Tables

        /// <summary>
        /// Drops and rebuilds the bearing table and its sequence, so every stored bearing is lost.
        /// </summary>
        private string CreateBearing()
        {
            // bearing_type defaults to 0 and bearing_status to 2, and only reference has no
            // default. The size and frequency columns may be NULL, and ReadDouble reads NULL back
            // as 0.
            return @"DROP TABLE IF EXISTS tbl_mast_bearing;
                     DROP SEQUENCE IF EXISTS seq_bearing;
                     CREATE SEQUENCE seq_bearing INCREMENT 1  MINVALUE 1  MAXVALUE 9223372036854775807  START 1  CACHE 1;
                     ALTER TABLE seq_bearing OWNER TO postgres;
                     CREATE TABLE tbl_mast_bearing (bearing_id integer NOT NULL DEFAULT nextval('seq_bearing'::regclass), bearing_type smallint NOT NULL DEFAULT 0, bearing_status smallint NOT NULL DEFAULT 2,
                     manufacturer varchar(64) NOT NULL DEFAULT '', reference varchar(64) NOT NULL, description varchar(255) NOT NULL DEFAULT '',
                     outer_diameter double precision, inner_diameter double precision, width double precision,
                     bpfi double precision, bpfo double precision, bsf double precision, ftf double precision,
                     CONSTRAINT pk_bearing PRIMARY KEY (bearing_id)) WITH (OIDS=FALSE);
                     ALTER TABLE tbl_mast_bearing OWNER TO postgres;";
        }

        /// <summary>
        /// Declares a single entry: the primary key on bearing_id in the current schema. Its name
        /// matches the pk_bearing constraint in CreateBearing.
        /// </summary>
        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            return new List<TableConstraint> {
                        new TableConstraint(DAShared.CurrentSchema, "tbl_mast_bearing", "pk_bearing", TableConstraint.ConstraintType.PrimaryKey, "bearing_id")};
        }

        /// <summary>
        /// Always runs the drop-and-create script, so calling this on a filled database empties the
        /// bearing table. It returns true whenever ExecuteSQL returns.
        /// </summary>
        public bool CreateDatabaseObjects()
        {
            ExecuteSQL(CreateBearing());
            return true;
        }

        #endregion

        #region Database Update

        /// <summary>
        /// Before the node step of version 68 copies bearing_id to bearing_lube_id through
        /// bearing_hash_table, that table must exist: it maps old bearing ids to new ones, and
        /// ids without a row stay as they are.
        /// </summary>
        public void PrepareModifyBearing2021December()
        {
            // IF NOT EXISTS makes a repeated call harmless. The
            // Clean_AfterBearingLogicAndGraphCursors_2022_May step of VersionUpdate drops this
            // table again.
            ExecuteSQL("CREATE TABLE IF NOT EXISTS bearing_hash_table (original_id integer NOT NULL, new_id integer NOT NULL);");
        }

        /// <summary>
        /// Builds the SQL for one upgrade step and returns true only when there was SQL to run.
        /// Versions without a case leave SQL empty and return false.
        /// </summary>
        public bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            try
            {
                string SQL = string.Empty;
                switch (CurrentVersion)
                {
                    // The 2016 step creates the table only when it is missing, so an existing
                    // table keeps its rows.
                    case BLShared.UASVersions.Add_LubeCheckerPro_Management_2016May24:
                        if (!TableExist("tbl_mast_bearing"))
                            SQL = CreateBearing();
                        break;
                    // A missing table is created whole, since CreateBearing already has every new
                    // column, and no ALTER statements are needed. Otherwise each missing column
                    // gets its own ALTER. For example, a table lacking only ftf gets one statement
                    // and the step returns true, while a second run finds every column and returns
                    // false.
                    case BLShared.UASVersions.Modify_BearingLogicAndGraphCursors_2021_December:
                        // Fault frequency bearings share the table with the lubrication bearings.
                        if (!TableExist("tbl_mast_bearing"))
                        {
                            SQL = CreateBearing();
                            break;
                        }
                        if (!ColumnExist("tbl_mast_bearing", "bearing_type"))
                            SQL += "ALTER TABLE tbl_mast_bearing ADD COLUMN bearing_type smallint NOT NULL DEFAULT 0;";
                        if (!ColumnExist("tbl_mast_bearing", "manufacturer"))
                            SQL += "ALTER TABLE tbl_mast_bearing ADD COLUMN manufacturer varchar(64) NOT NULL DEFAULT '';";
                        // The four fault frequency columns are added without a default, so
                        // existing rows get NULL there, which reads back as 0.
                        foreach (string column in new[] { "bpfi", "bpfo", "bsf", "ftf" })
                        {
                            if (!ColumnExist("tbl_mast_bearing", column))
                                SQL += "ALTER TABLE tbl_mast_bearing ADD COLUMN " + column + " double precision;";
                        }
                        break;
                    // This step always produces SQL, so it always returns true. IF EXISTS keeps it
                    // harmless when the mapping table is already gone.
                    case BLShared.UASVersions.Clean_AfterBearingLogicAndGraphCursors_2022_May:
                        SQL = "DROP TABLE IF EXISTS bearing_hash_table;";
                        break;
                }

                // An empty string means the step had nothing to do for this database.
                if (SQL != string.Empty)
                {
                    AttachAndExecuteSQL(SQL);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // The rethrown exception carries only ex.Message, the class name and the method
                // name; the original exception object is not passed on.
                throw new SDTException(ex.Message, "BearingDataAccess", "VersionUpdate(BLShared.UASVersions CurrentVersion)");
            }
        }

        #endregion

        #region Bearing

        /// <summary>
        /// Names the parameter in the provider's format and turns a null value into DBNull.Value.
        /// Every call adds a new parameter to the command, so each name must be bound once per
        /// command.
        /// </summary>
        private IDataParameter Parameter(IDbCommand command, string name, object value)
        {
            IDataParameter parameter = _Database.GetParameter();
            parameter.ParameterName = _Database.FormatParameterName(name);
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Binds the twelve value columns, with names that match ValueNames. Type and status are
        /// cast to short to match their smallint columns. The id is not bound here; UpdateBearing
        /// adds it separately.
        /// </summary>
        private void AddValueParameters(IDbCommand command, Bearing bearing)
        {
            Parameter(command, "bearing_type", (short)bearing.BearingType);
            Parameter(command, "bearing_status", (short)bearing.Status);
            Parameter(command, "manufacturer", bearing.Manufacturer);
            Parameter(command, "reference", bearing.Reference);
            Parameter(command, "description", bearing.Description);
            Parameter(command, "outer_diameter", bearing.OuterDiameter);
            Parameter(command, "inner_diameter", bearing.InnerDiameter);
            Parameter(command, "width", bearing.Width);
            Parameter(command, "bpfi", bearing.BPFI);
            Parameter(command, "bpfo", bearing.BPFO);
            Parameter(command, "bsf", bearing.BSF);
            Parameter(command, "ftf", bearing.FTF);
        }

        /// <summary>
        /// With assign false, this gives the placeholder list for the INSERT VALUES clause. With
        /// assign true, it gives name=placeholder pairs for the UPDATE SET clause, such as
        /// bearing_type followed by = and its formatted name. The names must stay in the same order
        /// as the INSERT column list.
        /// </summary>
        private string ValueNames(string separator, bool assign)
        {
            string[] names = { "bearing_type", "bearing_status", "manufacturer", "reference", "description", "outer_diameter", "inner_diameter", "width", "bpfi", "bpfo", "bsf", "ftf" };
            List<string> parts = new List<string>();
            foreach (string name in names)
                parts.Add(assign ? name + "=" + _Database.FormatParameterName(name) : _Database.FormatParameterName(name));
            return string.Join(separator, parts.ToArray());
        }

        /// <summary>
        /// Inserts the bearing (with the caller's transaction when one is given) and returns the
        /// new id, which is also written back to bearing.BearingID.
        /// </summary>
        public int? SaveBearing(Bearing bearing, IDbTransaction Trans)
        {
            IDataReader reader = null;
            IDbCommand command = _Database.GetCommand();
            // The provider's last-insert-id query is appended to the INSERT, so the same command
            // returns the new id as the first column of the first row.
            command.CommandText = "INSERT INTO tbl_mast_bearing (bearing_type, bearing_status, manufacturer, reference, description, outer_diameter, inner_diameter, width, bpfi, bpfo, bsf, ftf) VALUES ("
                                  + ValueNames(",", false) + ");" + _Database.LastInsertID("seq_bearing");
            command.Connection = _Database.GetConnection();
            // With a transaction, the command joins it and relies on the caller's open connection.
            // Without one, this method opens the connection itself.
            if (Trans != null)
                command.Transaction = Trans;
            else
                _Database.OpenConnection();
            try
            {
                AddValueParameters(command, bearing);
                reader = command.ExecuteReader();
                // If no row comes back, BearingID keeps its earlier value and that value is
                // returned.
                if (reader.Read())
                    bearing.BearingID = Convert.ToInt32(reader[0].ToString());
                reader.Close();
                return bearing.BearingID;
            }
            catch (Exception e)
            {
                throw new Exception("Error Occured while trying to Save Bearing into the Database", e);
            }
            finally
            {
                // This closes the reader when an exception skipped the Close call in the try
                // block.
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Returns true only when a row with bearing.BearingID was changed, so an unknown id gives
        /// false rather than an exception.
        /// </summary>
        public bool UpdateBearing(Bearing bearing)
        {
            IDbCommand command = _Database.GetCommand();
            command.CommandText = "UPDATE tbl_mast_bearing SET " + ValueNames(", ", true) + " WHERE bearing_id=" + _Database.FormatParameterName("bearing_id") + ";";
            command.Connection = _Database.GetConnection();
            try
            {
                AddValueParameters(command, bearing);
                // The id is bound after the twelve values, under the name used in the WHERE
                // clause.
                Parameter(command, "bearing_id", bearing.BearingID);
                _Database.OpenConnection();
                return command.ExecuteNonQuery() > 0;
            }
            catch (Exception e)
            {
                throw new Exception("Error Occured while trying to update the Bearing in the Database", e);
            }
        }

        /// <summary>
        /// Returns true even when no row had this id. It does not check IsBearingReferenced itself.
        /// </summary>
        public bool DeleteBearing(int bearingID)
        {
            IDbCommand command = _Database.GetCommand();
            command.CommandText = "DELETE FROM tbl_mast_bearing WHERE bearing_id=" + _Database.FormatParameterName("bearing_id") + ";";
            command.Connection = _Database.GetConnection();
            try
            {
                Parameter(command, "bearing_id", bearingID);
                _Database.OpenConnection();
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                throw new Exception("Error Occured while trying to Delete the Bearing from the Database", e);
            }
        }

        /// <summary>
        /// True when a measurement point uses the bearing as its lubrication or fault frequency
        /// bearing, or a lubrication reading names it.
        /// </summary>
        public bool IsBearingReferenced(int bearingID)
        {
            // The id placeholder appears twice, while Referenced binds one parameter named id.
            string sql = "SELECT 1 FROM tbl_mast_categorydetail WHERE bearing_lube_id=" + _Database.FormatParameterName("id") + " OR bearing_ff_id=" + _Database.FormatParameterName("id") + ";";
            bool referenced = Referenced(sql, bearingID);
            // The readings table is queried only when no measurement point uses the bearing, and
            // only if the table and its mes_bearing_id column exist in this database.
            if (!referenced && TableExist("tbl_tran_measur_ultrabasic") && ColumnExist("tbl_tran_measur_ultrabasic", "mes_bearing_id"))
                referenced = Referenced("SELECT 1 FROM tbl_tran_measur_ultrabasic WHERE mes_bearing_id=" + _Database.FormatParameterName("id") + " LIMIT 1;", bearingID);
            return referenced;
        }

        /// <summary>
        /// Returns true as soon as the query yields any row. Errors are not caught here, so they
        /// reach the caller unwrapped.
        /// </summary>
        private bool Referenced(string sql, int bearingID)
        {
            IDataReader reader = null;
            IDbCommand command = _Database.GetCommand();
            command.CommandText = sql;
            command.Connection = _Database.GetConnection();
            try
            {
                Parameter(command, "id", bearingID);
                _Database.OpenConnection();
                reader = command.ExecuteReader();
                return reader.Read();
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// All bearings of a type, from the current schema or from the named one. The default
        /// list comes first, then the predefined and the custom bearings, each by reference.
        /// </summary>
        public List<Bearing> GetBearingList(BearingBusinessLogic.BearingType? bearingType, string schema_code = null)
        {
            List<Bearing> list = new List<Bearing>();
            IDataReader reader = null;
            IDbCommand command = _Database.GetCommand();
            // A null schema_code leaves the table name unqualified. A given schema is quoted as an
            // identifier with inner quotes doubled; for example, ab"c becomes
            // "ab""c".tbl_mast_bearing.
            string table = schema_code == null ? "tbl_mast_bearing" : "\"" + schema_code.Replace("\"", "\"\"") + "\".tbl_mast_bearing";
            command.CommandText = "SELECT " + Columns + " FROM " + table
                                  + (bearingType.HasValue ? " WHERE bearing_type=" + _Database.FormatParameterName("bearing_type") : string.Empty)
                                  + " ORDER BY bearing_status, reference, bearing_id;";
            command.Connection = _Database.GetConnection();
            try
            {
                if (bearingType.HasValue)
                    Parameter(command, "bearing_type", (short)bearingType.Value);
                _Database.OpenConnection();
                reader = command.ExecuteReader();
                while (reader.Read())
                    list.Add(ReadBearing(reader));
                reader.Close();
                return list;
            }
            catch (Exception e)
            {
                throw new Exception("Error Occured while trying to get the Bearing list from the Database", e);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        private static double ReadDouble(IDataReader reader, string column)
        {
            // NULL reads as 0, so after reading, an unset size or frequency cannot be told apart
            // from a stored zero.
            return reader[column] == DBNull.Value ? 0 : Convert.ToDouble(reader[column]);
        }

        private Bearing ReadBearing(IDataReader reader)
        {
            // Status and type are stored as smallint and converted through int into their enums.
            Bearing bearing = new Bearing((BLShared.BearingStatusEnum)Convert.ToInt32(reader["bearing_status"]),
                                          (BearingBusinessLogic.BearingType)Convert.ToInt32(reader["bearing_type"]));
            bearing.BearingID = Convert.ToInt32(reader["bearing_id"]);
            bearing.Manufacturer = reader["manufacturer"].ToString();
            bearing.Reference = reader["reference"].ToString();
            bearing.Description = reader["description"].ToString();
            bearing.OuterDiameter = ReadDouble(reader, "outer_diameter");
            bearing.InnerDiameter = ReadDouble(reader, "inner_diameter");
            bearing.Width = ReadDouble(reader, "width");
            bearing.BPFI = ReadDouble(reader, "bpfi");
            bearing.BPFO = ReadDouble(reader, "bpfo");
            bearing.BSF = ReadDouble(reader, "bsf");
            bearing.FTF = ReadDouble(reader, "ftf");
            return bearing;
        }

        #endregion
    }
}
