/*
 * Stores and reads grease types in the PostgreSQL table tbl_mast_grease, whose grease_id comes
 * from the sequence seq_grease. CreateGrease builds a drop-and-create script that both the initial
 * setup in CreateDatabaseObjects and the version upgrade path reuse. The upgrade path first checks
 * information_schema, so it creates the table only when it is missing. The record methods insert,
 * update, delete and read rows, most of them opening the shared _Database connection on each call.
 * The save paths call GetNextGreaseOrderNumber to fill a missing order, so a new row goes after
 * the current highest one. Failures are rethrown, or wrapped in a new exception with a
 * method-specific message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using UltraWave_Suite.Database;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Grease
{
    public class GreaseDataAccess : DataAccess
    {
        #region Fields

        /// <summary>
        /// Holds the last statement built by the preserve-id SaveGrease overload; no other member
        /// reads it.
        /// </summary>
        private String _sSQL = String.Empty;

        #endregion

        #region Grease

        /// <summary>
        /// Returns one script that drops any existing table and sequence and then recreates both,
        /// so running it on a populated schema discards every stored grease row. The table is
        /// dropped before the sequence because its grease_id default depends on seq_grease.
        /// </summary>
        private string CreateGrease()
        {
            string FirstSQL = @"DROP TABLE IF EXISTS tbl_mast_grease;
                                DROP SEQUENCE IF EXISTS seq_grease;";

            // The sequence must be created before the table, since the grease_id default calls
            // nextval on it and so starts ids at 1; grease_type is capped at 12 characters and
            // grease_order may be NULL.
            string SecondSQL = @"CREATE SEQUENCE seq_grease   INCREMENT 1  MINVALUE 1  MAXVALUE 9223372036854775807  START 1  CACHE 1;
                                ALTER TABLE seq_grease OWNER TO postgres;
                                CREATE TABLE tbl_mast_grease (grease_id integer NOT NULL DEFAULT nextval('seq_grease'::regclass),  grease_type varchar(12) NOT NULL,  grease_order integer, 
                                CONSTRAINT pk_grease PRIMARY KEY (grease_id))WITH (OIDS=FALSE); 
                                ALTER TABLE tbl_mast_grease OWNER TO postgres;";

            return FirstSQL + SecondSQL;
        }

        #endregion

        #region Generic

        /// <summary>
        /// Reports the single constraint this table must carry: the primary key pk_grease on
        /// grease_id, looked up in DAShared.CurrentSchema.
        /// </summary>
        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            return new List<TableConstraint> {
                        new TableConstraint(DAShared.CurrentSchema, "tbl_mast_grease", "pk_grease", TableConstraint.ConstraintType.PrimaryKey, "grease_id")};
        }

        /// <summary>
        /// Runs the full drop-and-create script, so any existing grease data is lost; returns true
        /// on success and otherwise rethrows whatever ExecuteSQL threw.
        /// </summary>
        public bool CreateDatabaseObjects()
        {
            try
            {
                String Query = CreateGrease();
                ExecuteSQL(Query);
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion

        #region Database Update

        /// <summary>
        /// Upgrade step for this version: returns the creation script only when tbl_mast_grease
        /// does not yet exist in DAShared.SessionSchema, and an empty string otherwise, so an
        /// existing table and its rows are left alone.
        /// </summary>
        private string Add_LubeCheckerPro_Management_2016May24()
        {
            IDataReader Reader = null;

            try
            {
                string SQL = string.Empty;

                bool TableFound = false;
                // Any returned row means the table is present; no column value is read.
                Reader = ExecuteReader("SELECT table_name FROM information_schema.tables where table_schema='" + DAShared.SessionSchema + "' and table_name='tbl_mast_grease';");

                if (Reader.Read())
                {
                    TableFound = true;
                }
                // Closed before the script is built; the finally block covers the paths where an
                // exception skips this line.
                Reader.Close();

                if (!TableFound)
                {
                    SQL += CreateGrease();
                }

                return SQL;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (Reader != null)
                {
                    Reader.Close();
                }
            }
        }

        /// <summary>
        /// Maps a version to its upgrade SQL and runs it. Only
        /// Add_LubeCheckerPro_Management_2016May24 produces SQL. For any other version, or when the
        /// table already exists, the SQL stays empty, nothing runs and false is returned; true
        /// means a script was executed.
        /// </summary>
        public bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            try
            {
                bool bRetVal = false;

                string SQL = String.Empty;

                if (CurrentVersion == BLShared.UASVersions.Add_LubeCheckerPro_Management_2016May24)
                {
                    SQL = Add_LubeCheckerPro_Management_2016May24();
                }

                if (SQL != String.Empty)
                {
                    // The collected script runs once, and bRetVal becomes true only after this
                    // call returns without error.
                    AttachAndExecuteSQL(SQL);
                    bRetVal = true;
                }

                return bRetVal;
            }
            catch (Exception ex)
            {
                // The new exception keeps only the message of the original, plus this class and
                // method name.
                throw new GARRALIAException(ex.Message, "GreaseDataAccess", "VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)");
            }
        }

        #endregion

        #region Grease

        /// <summary>
        /// Save a Grease record.
        /// </summary>
        /// <returns>The id of the newly saved record.</returns>
        public int? SaveGrease(Grease grease)
        {
            // Inserts the row and reads back its new id from the query that _Database.LastInsertID
            // appends to the same command text, so the insert and the id lookup run as one batch.
            // The id is written into grease.GreaseID as well as returned, and stays null if no row
            // comes back.
            int? greaseId = null;

            IDataReader reader = default(IDataReader);
            IDbCommand command = _Database.GetCommand();
            command.CommandText = "Insert into tbl_mast_grease (grease_type, grease_order) values ("
                                    + _Database.FormatParameterName("grease_type") + ","
                                    + _Database.FormatParameterName("grease_order") + ");" + this._Database.LastInsertID("");
            command.Connection = _Database.GetConnection();
            _Database.OpenConnection();

            try
            {
                IDataParameter nameParameter = _Database.GetParameter();
                nameParameter.ParameterName = _Database.FormatParameterName("grease_type");
                nameParameter.Value = grease.GreaseType;

                IDataParameter orderParameter = _Database.GetParameter();
                orderParameter.ParameterName = _Database.FormatParameterName("grease_order");
                // A missing order is filled from GetNextGreaseOrderNumber and stored on the object
                // too, so the caller sees the assigned value; with existing orders 0, 1 and 4 the
                // new row gets 5.
                if (grease.GreaseOrder == null)
                {
                    grease.GreaseOrder = GetNextGreaseOrderNumber();
                }
                orderParameter.Value = grease.GreaseOrder;

                command.Parameters.Add(nameParameter);
                command.Parameters.Add(orderParameter);

                reader = command.ExecuteReader();
                if (reader.Read())
                {
                    // Converting through the string form lets whatever numeric type the driver
                    // returns for the id parse to int.
                    greaseId = Convert.ToInt32(reader[0].ToString());
                }
                reader.Close();

                if (greaseId != null)
                {
                    grease.GreaseID = greaseId;
                }

                return greaseId;
            }
            catch (Exception e)
            {
                throw new Exception("Error Occured while trying to Save Grease into the Database", e);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }

                // Closes the connection opened above, whether the insert succeeded or failed.
                _Database.CloseConnection();
            }
        }

        /// <summary>
        /// Save a Grease record.
        /// </summary>
        /// <param name="grease">Grease object.</param>
        /// <param name="Trans">IDbTransaction</param>
        /// <returns>The id of the newly saved record.</returns>
        public int? SaveGrease(Grease grease, IDbTransaction Trans)
        {
            // Same insert as the single-argument overload, but run inside the caller's
            // transaction; this overload neither opens nor closes the connection, leaving both to
            // the owner of Trans.
            int? greaseId = null;

            IDataReader reader = default(IDataReader);
            IDbCommand command = _Database.GetCommand();
            command.CommandText = "Insert into tbl_mast_grease (grease_type, grease_order) values ("
                                    + _Database.FormatParameterName("grease_type") + ","
                                    + _Database.FormatParameterName("grease_order") + ");" + this._Database.LastInsertID("");
            command.Connection = _Database.GetConnection();
            command.Transaction = Trans;

            try
            {
                IDataParameter nameParameter = _Database.GetParameter();
                nameParameter.ParameterName = _Database.FormatParameterName("grease_type");
                nameParameter.Value = grease.GreaseType;

                IDataParameter orderParameter = _Database.GetParameter();
                orderParameter.ParameterName = _Database.FormatParameterName("grease_order");
                if (grease.GreaseOrder == null)
                {
                    // Unlike the insert, the order lookup in GetNextGreaseOrderNumber runs on its
                    // own command and is not given Trans.
                    grease.GreaseOrder = GetNextGreaseOrderNumber();
                }
                orderParameter.Value = grease.GreaseOrder;

                command.Parameters.Add(nameParameter);
                command.Parameters.Add(orderParameter);

                reader = command.ExecuteReader();
                if (reader.Read())
                {
                    greaseId = Convert.ToInt32(reader[0].ToString());
                }
                reader.Close();

                if (greaseId != null)
                {
                    grease.GreaseID = greaseId;
                }

                return greaseId;
            }
            catch (Exception e)
            {
                throw new Exception("Error Occured while trying to Save Grease into the Database", e);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Save a Grease from Conversion (Preserve Id)
        /// </summary>
        /// <returns>True when the record was saved.</returns>
        public bool SaveGrease(Grease grease, bool preserveId)
        {
            // Builds literal SQL text instead of parameters and runs it with ExecuteSQL. With
            // preserveId the caller's GreaseID is written into grease_id, bypassing the sequence
            // default, so converted rows keep their ids. Otherwise the database assigns the id,
            // and it is not read back into the object. Returns true on success; failures are
            // rethrown.
            if (grease.GreaseOrder == null)
            {
                grease.GreaseOrder = GetNextGreaseOrderNumber();
            }

            if (preserveId)
            {
                // Single quotes in the type are doubled to keep the SQL literal intact. A null
                // GreaseOrder is replaced above by the next free order number.
                _sSQL = string.Format(@"Insert into tbl_mast_grease (grease_id, grease_type, grease_order) values ({0},'{1}', {2});",
                                        grease.GreaseID, grease.GreaseType.Replace(@"'", @"''"), grease.GreaseOrder);
            }
            else
            {
                _sSQL = string.Format(@"Insert into tbl_mast_grease (grease_type, grease_order) values ('{0}', {1});", grease.GreaseType.Replace(@"'", @"''"), grease.GreaseOrder);
            }

            try
            {
                ExecuteSQL(_sSQL);
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns true when at least one tbl_mast_categorydetail row carries this grease_id,
        /// because the INNER JOIN drops the grease row otherwise. The LEFT OUTER JOIN to
        /// tbl_tran_measur_ultrabasic never removes rows, so the result depends only on the
        /// category-detail join. Only existence matters, so reading the first row is enough.
        /// </summary>
        public bool IsGreaseReferenced(int greaseID)
        {
            bool isReferenced = false;
            StringBuilder sql = new StringBuilder();
            IDataReader reader = null;

            sql.Append(@"select A.grease_id
                         from tbl_mast_grease A
                         INNER JOIN tbl_mast_categorydetail B ON A.grease_id = B.grease_id
                         LEFT OUTER JOIN tbl_tran_measur_ultrabasic C  ON A.grease_id = C.mes_grease_id
                         where A.grease_id = " + greaseID.ToString() + "; ");

            try
            {
                IDbCommand command = _Database.GetCommand();
                command.CommandText = sql.ToString();
                command.Connection = _Database.GetConnection();
                _Database.OpenConnection();

                reader = command.ExecuteReader();
                
                if (reader.Read())
                {
                    isReferenced = true;
                }

                reader.Close();

                return isReferenced;
            }
            catch (Exception e)
            {
                throw new Exception("Error Occured while trying to Delete the Grease from the Database", e);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Overwrites the type and order of one row by id, using literal SQL with single quotes in
        /// the type doubled. Returns true whenever the statement runs without error, even if no row
        /// has that id.
        /// </summary>
        public bool UpdateGrease(int greaseId, string greaseType, int greaseOrder)
        {
            bool isUpdated = false;
            StringBuilder sql = new StringBuilder();
            IDataReader reader = null;

            sql.Append("update tbl_mast_grease set grease_type = '" + greaseType.Replace("'","''") 
                + "', grease_order = " + (greaseOrder).ToString() + " where grease_id = " + greaseId.ToString() + ";");

            try
            {
                IDbCommand command = _Database.GetCommand();
                command.CommandText = sql.ToString();
                command.Connection = _Database.GetConnection();
                _Database.OpenConnection();

                // The statement goes through ExecuteReader and the reader is closed at once, since
                // no rows are expected back.
                reader = command.ExecuteReader();
                reader.Close();

                isUpdated = true;
                return isUpdated;
            }
            catch (Exception e)
            {
                throw new Exception("Error Occured while trying to update the Grease from the Database", e);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Deletes by id through AttachAndExecuteSQL; true means the statement ran without error,
        /// not that a row was removed.
        /// </summary>
        public bool DeleteGrease(int greaseID)
        {
            string sql = "Delete from tbl_mast_grease where grease_id=" + greaseID.ToString() + ";";

            try
            {
                AttachAndExecuteSQL(sql);

                return true;
            }
            catch (Exception e)
            {
                throw new Exception("Error Occured while trying to Delete the Grease from the Database", e);
            }
        }

        /// <summary>
        /// Reads every grease row, sorted by grease_order, into new Grease objects; an empty table
        /// gives an empty list. The table name is unqualified, so it resolves through the
        /// connection's current schema search path.
        /// </summary>
        public List<Grease> GetGreaseList()
        {
            List<Grease> list = new List<Grease>();
            StringBuilder sql = new StringBuilder();
            IDataReader reader = null;

            sql.Append("select grease_id, grease_type, grease_order from tbl_mast_grease order by grease_order;");

            try
            {
                IDbCommand command = _Database.GetCommand();
                command.CommandText = sql.ToString();
                command.Connection = _Database.GetConnection();
                _Database.OpenConnection();

                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    Grease grease = new Grease();
                    grease.GreaseID = Convert.ToInt32(reader["grease_id"].ToString());

                    // An empty type leaves GreaseType at the Grease default instead of setting it
                    // to an empty string.
                    if (reader["grease_type"].ToString() != string.Empty)
                    {
                        grease.GreaseType = reader["grease_type"].ToString();
                    }

                    // A NULL grease_order reads as an empty string, which Convert.ToInt32 rejects,
                    // so such a row makes the whole call fail with the wrapped exception.
                    grease.GreaseOrder = Convert.ToInt32(reader["grease_order"].ToString());
                    
                    list.Add(grease);
                }
                    reader.Close();
                return list;
            }
            catch (Exception e)
            {
                throw new Exception("Error Occured while trying to get Grease list from the Database", e);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Returns the row with this id, or null if none exists; fields are mapped the same way as
        /// in GetGreaseList.
        /// </summary>
        public Grease GetGrease(int greaseID)
        {
            Grease grease = null;
            StringBuilder sql = new StringBuilder();
            IDataReader reader = null;

            sql.Append("Select grease_id, grease_type, grease_order from tbl_mast_grease where grease_id = " + greaseID.ToString() + ";");

            try
            {
                IDbCommand command = _Database.GetCommand();
                command.CommandText = sql.ToString();
                command.Connection = _Database.GetConnection();
                _Database.OpenConnection();

                reader = command.ExecuteReader();
                if (reader.Read())
                {
                    grease = new Grease();
                    grease.GreaseID = Convert.ToInt32(reader["grease_id"].ToString());

                    if (reader["grease_type"].ToString() != string.Empty)
                    {
                        grease.GreaseType = reader["grease_type"].ToString();
                    }

                    grease.GreaseOrder = Convert.ToInt32(reader["grease_order"].ToString());
                }
                reader.Close();
                return grease;
            }
            catch (Exception e)
            {
                throw new Exception("Error Occured while trying to Read a Perticular grease from the Database", e);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Matches with LIKE through a parameter, so % and _ in greaseType act as wildcards, and a
        /// null argument is sent as an empty string. Only the first returned row is mapped; with no
        /// ORDER BY, the database decides which row that is when several match.
        /// </summary>
        public Grease GetGrease(string greaseType)
        {
            Grease grease = null;
            StringBuilder sql = new StringBuilder();
            IDataReader reader = null;

            sql.Append("Select grease_id, grease_type, grease_order from tbl_mast_grease where grease_type like " + _Database.FormatParameterName("grease_type") + ";");

            try
            {
                IDbCommand command = _Database.GetCommand();
                command.CommandText = sql.ToString();
                command.Connection = _Database.GetConnection();
                _Database.OpenConnection();

                IDataParameter typeParameter = _Database.GetParameter();
                typeParameter.ParameterName = _Database.FormatParameterName("grease_type");
                typeParameter.Value = greaseType ?? string.Empty;
                command.Parameters.Add(typeParameter);

                reader = command.ExecuteReader();
                if (reader.Read())
                {
                    grease = new Grease();
                    grease.GreaseID = Convert.ToInt32(reader["grease_id"].ToString());

                    if (reader["grease_type"].ToString() != string.Empty)
                    {
                        grease.GreaseType = reader["grease_type"].ToString();
                    }

                    grease.GreaseOrder = Convert.ToInt32(reader["grease_order"].ToString());
                }
                reader.Close();
                return grease;
            }
            catch (Exception e)
            {
                throw new Exception("Error Occured while trying to Read a Perticular grease from the Database", e);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Returns one more than the highest grease_order, or 0 when the table is empty or every
        /// order is NULL, since MAX ignores NULLs. For example, orders 0, 2 and 7 give 8. The value
        /// reflects the table at the moment of the query and is logged at Verbose level.
        /// </summary>
        public int GetNextGreaseOrderNumber()
        {
            StringBuilder sql = new StringBuilder();
            IDataReader reader = null;
            int nextOrder = 0;

            sql.Append("select case when max(grease_order) is null then 0 else max(grease_order)+1 end as next_order from tbl_mast_grease;");

            try
            {
                IDbCommand command = _Database.GetCommand();
                command.CommandText = sql.ToString();
                command.Connection = _Database.GetConnection();
                _Database.OpenConnection();

                reader = command.ExecuteReader();
                if (reader.Read())
                {
                    nextOrder = Convert.ToInt32(reader["next_order"].ToString());
                }
                reader.Close();

                Log.Instance.LogMsg("retrieve next Grease order number ; next order no = " + nextOrder, Log.Level.Verbose);
                return nextOrder;
            }
            catch (Exception ex)
            {
                throw ex;

            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }

            }
        }

        /// <summary>
        /// Return the list of Grease.
        /// </summary>
        /// <returns>List with Grease objects.</returns>
        public List<Grease> GetGreaseList(string schema_code)
        {
            // Same as the parameterless GetGreaseList, but reads from the schema named by
            // schema_code. The name is quoted as an identifier with embedded double quotes
            // doubled, so the name is matched exactly, including its case.
            List<Grease> list = new List<Grease>();

            IDataReader reader = null;

            try
            {
                IDbCommand command = _Database.GetCommand();
                command.CommandText = string.Format(@"select grease_id, grease_type, grease_order from ""{0}"".tbl_mast_grease order by grease_order;",
                                                        (schema_code ?? string.Empty).Replace("\"", "\"\""));
                command.Connection = _Database.GetConnection();
                _Database.OpenConnection();

                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    Grease grease = new Grease();
                    grease.GreaseID = Convert.ToInt32(reader["grease_id"].ToString());

                    if (reader["grease_type"].ToString() != string.Empty)
                    {
                        grease.GreaseType = reader["grease_type"].ToString();
                    }

                    grease.GreaseOrder = Convert.ToInt32(reader["grease_order"].ToString());

                    list.Add(grease);
                }
                reader.Close();
                return list;
            }
            catch (Exception e)
            {
                throw new Exception("Error Occured while trying to get Grease list from the Database", e);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        #endregion
    }
}
