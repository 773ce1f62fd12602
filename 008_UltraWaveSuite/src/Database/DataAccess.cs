#region refenrece namespaces

using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Persistency.DAL;

#endregion refenrece namespaces

namespace UltraWave_Suite.Database
{
    /// <summary>
    /// This class contains the functionality to perform all data access operations.
    /// </summary>
    public partial class DataAccess
    {
        #region Instance Variables

        protected IDatabase _Database;
        /// <summary>
        /// Message text for rethrown exceptions is looked up per UI culture from this resource set,
        /// so error text follows BLShared.CurrentUICulture.
        /// </summary>
        private System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.Database.DatabaseStrings", System.Reflection.Assembly.GetExecutingAssembly());

		/// <summary>
		/// Static, so every DataAccess instance in the process serialises its open-and-execute
		/// steps on this one lock, not just per connection; DbParams takes it too.
		/// </summary>
		internal static readonly object _LockObject = new object();

        #endregion Instance Variables

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataAccess"/> class.
        /// </summary>
        public DataAccess()
        {
            // The database object and its connection come from DAShared, so DataAccess instances
            // may share a connection; see the busy-wait before each command.
            _Database = DAShared.GetDatabase();
        }

        #endregion Constructor

		#region Region : Execute SQL Functions


		/// <summary>
		/// Calls the two functions ex :  _DataAccess.ExecuteNonQuery(string ExecuteSQL, false); This allows execution of SQLs containing DML statement such as Insert, Update, Delete.
		/// </summary>
		/// <param name="ExecuteSQL">The execute SQL.</param>
		/// <param name="IsAttach">if set to <c>true</c> [is attach].</param>
		/// <returns></returns>
		/// <exception cref="T:System.Exception"></exception>
		public Boolean ExecuteNonQuery(string ExecuteSQL, Boolean IsAttach)
        {
			// Spins without sleeping until the shared connection is no longer executing or
			// fetching; it runs outside the lock, so two callers can both pass it.
			while (_Database.GetConnection().State == ConnectionState.Executing ||
				   _Database.GetConnection().State == ConnectionState.Fetching)
			{ }

            IDbCommand DbCommand = _Database.GetCommand();

            DbCommand.CommandText = ExecuteSQL;
            DbCommand.Connection = _Database.GetConnection();
            // Zero means no timeout, so a long statement blocks the caller and holds the lock
            // until it ends.
            DbCommand.CommandTimeout = 0;

			bool lockTaken = false;
			try
			{
				try
				{
					// The ref overload sets lockTaken only once the lock is really held, so the
					// finally below never exits a monitor it did not enter.
					System.Threading.Monitor.Enter(_LockObject, ref lockTaken);
					_Database.OpenConnection();

					if (IsAttach == true)
					{
						// Attach only binds the command when a transaction is live; otherwise it
						// logs a warning and the statement runs outside any transaction.
						_Database.Attach(DbCommand);
					}

					DbCommand.ExecuteNonQuery();
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(_LockObject);
					}
				}
				return true;
            }
            catch (Exception ex)
            {
                // The full exception is logged before wrapping, because the rethrow below keeps
                // only its text and not the inner exception object.
                Log.Instance.LogMsg("Exception during ExecuteNonQuery: " + ex, Log.Level.Error);
                throw new Exception(_ResManager.GetString("String8", BLShared.CurrentUICulture) + ex);
            }
            finally
            {
                // The command is disposed on every path, including after a failure to open the
                // connection.
                DbCommand.Dispose();
            }
		}
		/// <summary>
		/// PreserveConnection true leaves the connection open after the reader closes; false passes
		/// CloseConnection so closing the reader also closes the shared connection. The lock covers
		/// only opening and executing, not reading rows.
		/// </summary>
		private IDataReader ExecuteReader(string ExecuteSQL, Boolean IsAttach, bool PreserveConnection, bool prepareCmd)
        {
			while (_Database.GetConnection().State == ConnectionState.Executing ||
				   _Database.GetConnection().State == ConnectionState.Fetching)
			{ }

			IDbCommand DbCommand = _Database.GetCommand();
            DbCommand.CommandText = ExecuteSQL;
            DbCommand.Connection = _Database.GetConnection();
            DbCommand.CommandTimeout = 0;

            IDataReader DataReader = null;

            if (PreserveConnection == true)
            {
				bool lockTaken = false;
                try
                {
					try
					{
						System.Threading.Monitor.Enter(_LockObject, ref lockTaken);
						_Database.OpenConnection();

                        if (IsAttach == true)
                        {
                            _Database.Attach(DbCommand);
                        }

                        if(prepareCmd)
                        {
                            // Prepare is sent to the server before execution; callers choose this
                            // through PrepareAndExecuteReader.
                            DbCommand.Prepare();
                        }

                        DataReader = DbCommand.ExecuteReader();
                    }
					finally
					{
						if (lockTaken)
						{
							System.Threading.Monitor.Exit(_LockObject);
						}
					}
                }
                catch (Exception ex)
                {
                    Log.Instance.LogMsg(string.Format("Exception during ExecuteReader : {0} => {1}", ExecuteSQL, ex), Log.Level.Error);
                    throw new Exception(string.Format(_ResManager.GetString("String7", BLShared.CurrentUICulture) + " : {0} => {1}", ExecuteSQL, ex));
                }
                finally
                {
                    // Disposing the command here does not close the returned reader; the caller
                    // must close it.
                    DbCommand.Dispose();
                }
			}
            else
            {
				bool lockTaken = false;
                try
                {
					try
					{
						System.Threading.Monitor.Enter(_LockObject, ref lockTaken);
						_Database.OpenConnection();

						if (IsAttach == true)
						{
							_Database.Attach(DbCommand);
						}

						// Closing this reader also closes the shared connection, which would
						// affect any other caller still using it.
						DataReader = DbCommand.ExecuteReader(CommandBehavior.CloseConnection);
					}
					finally
					{
						if (lockTaken)
						{
							System.Threading.Monitor.Exit(_LockObject);
						}
					}
                }
                catch (Exception ex)
                {
                    Log.Instance.LogMsg(string.Format("Exception during ExecuteReader : {0} => {1}", ExecuteSQL, ex), Log.Level.Error);
                    throw new Exception(string.Format(_ResManager.GetString("String7", BLShared.CurrentUICulture) + " : {0} => {1}", ExecuteSQL, ex));
                }
				finally
				{
                    DbCommand.Dispose();
				}
			}

            return DataReader;
        }

        /// <summary>
        ///  Calls the two functions ex :  _DataAccess.ExecuteNonQuery(string ExecuteSQL, false); This allows execution of SQLs containing DML statement such as Insert, Update, Delete.
        /// </summary>
        /// <param name="ExecuteSQL">The execute SQL.</param>
        /// <returns></returns>
        protected bool ExecuteSQL(string ExecuteSQL)
        {
            // Null or empty SQL returns false without touching the connection, so false here means
            // "nothing run", not failure.
            if ((ExecuteSQL == null) || (ExecuteSQL == string.Empty))
            {
                return false;
            }

            try
            {
                return ExecuteNonQuery(ExecuteSQL, false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///  Calls the two functions ex :  _DataAccess.ExecuteNonQuery(string ExecuteSQL, true); This allows execution of SQLs containing DML statement such as Insert, Update, Delete. But attaches the command to ongoing transaction. 
        /// </summary>
        /// <param name="ExecuteSQL">The execute SQL.</param>
        /// <returns></returns>
        protected bool AttachAndExecuteSQL(string ExecuteSQL)
        {
            try
            {
                return ExecuteNonQuery(ExecuteSQL, true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///  Calls the two functions ex :  _DataAccess.ExecuteReader(string ExecuteSQL, false, true); This allows execution of SQLs containing DML statement such as SELECT to obtain a result set.
        /// </summary>
        /// <param name="ExecuteSQL">The execute SQL.</param>
        /// <returns></returns>
        public IDataReader ExecuteReader(string ExecuteSQL)
        {
            try
            {
                // Always keeps the connection open and never attaches to a transaction.
                return ExecuteReader(ExecuteSQL, false, true, false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///  Calls the two functions ex :  _DataAccess.ExecuteReader(string ExecuteSQL, false, true); This allows execution of SQLs containing DML statement such as SELECT to obtain a result set.
        /// </summary>
        /// <param name="ExecuteSQL">The execute SQL.</param>
        /// <returns></returns>
        protected IDataReader PrepareAndExecuteReader(string ExecuteSQL)
        {
            try
            {
                return ExecuteReader(ExecuteSQL, false, true, true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Calls the two functions ex :  _DataAccess.ExecuteReader(string ExecuteSQL, false, true); This allows execution of SQLs containing DML statement such as SELECT to obtain a result set.
        /// </summary>
        /// <param name="ExecuteSQL">The execute SQL.</param>
        /// <param name="PreserveConnection">if set to <c>true</c> [preserve connection].</param>
        /// <returns></returns>
        public IDataReader ExecuteReader(string ExecuteSQL, Boolean PreserveConnection)
        {
            try
            {
                return ExecuteReader(ExecuteSQL, false, PreserveConnection, false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calls the two functions ex :  _DataAccess.ExecuteReader(string ExecuteSQL, false, true, true); This allows execution of SQLs containing DML statement such as SELECT to obtain a result set.  But attaches the command to ongoing transaction.
        /// </summary>
        /// <param name="ExecuteSQL">The execute SQL.</param>
        /// <returns></returns>
        protected IDataReader AttachAndExecuteReader(string ExecuteSQL)
        {
            try
            {
                // Attaches to the live transaction if one exists; the connection stays open so the
                // transaction is not lost when the reader closes.
                return ExecuteReader(ExecuteSQL, true, true, false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


		#endregion Region : Execute SQL Functions

		#region Region : Human-Aided Functions


		/// <summary>
		/// Restarts a sequence, especially when re-loading the sessions (Entire system).
		/// </summary>
		/// <param name="seqName">Name of the seq.</param>
		public void RestartSequence(string seqName)
        {
			// The name is placed into the SQL text as given, so it must be a valid sequence
			// identifier; this is PostgreSQL ALTER SEQUENCE syntax.
			this.ExecuteNonQuery($@"ALTER SEQUENCE {seqName} RESTART WITH 1;", false);
		}
		/// <summary>
		/// Sets the maximum sequence value, to facilitate archive database re-load
		/// </summary>
		/// <param name="seqName">Name of the seq.</param>
		public void SetMaxSequence(string seqName, long max_value)
        {
			this.ExecuteNonQuery($@"ALTER SEQUENCE {seqName} MAXVALUE {max_value};", false);
		}

		/// <summary>
		/// Escapes a value for use inside a quoted SQL string literal.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		private static string EscapeLiteral(object value)
		{
			// Doubling single quotes keeps the value inside one SQL literal, e.g. O'Neil becomes
			// O''Neil. Null stays null and formats as an empty string.
			return value == null ? null : value.ToString().Replace("'", "''");
		}

		/// <summary>
		/// HAF function to check if the passed table is empty or not.
		/// </summary>
		/// <param name="tableName">Name of the table.</param>
		/// <returns></returns>
		public bool IsTableEmpty(string tableName)
        {
            IDataReader dr = null;
			bool isEmpty = false;
            try
            {
                // The table name is inserted unquoted and unescaped, so only known table names
                // should be passed.
                dr = ExecuteReader($@"SELECT COUNT(*) FROM {tableName}; ");
                if (dr.Read())
                {
                    // A missing first row leaves isEmpty false, so "not empty" is also the answer
                    // when no count comes back.
                    isEmpty = Convert.ToInt32(dr[0]) == 0 ? true : false;
                }

                dr.Close();
                return isEmpty;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }
		/// <summary>
		/// Returns true if the passed table exist else false 
		/// </summary>
		/// <param name="tableName">Name of the table.</param>
		/// <returns></returns>
		public bool TableExist(string tableName)
        {
            IDataReader dr = null;
			bool bTableExist = false;
            try
            {
                // Matches in the session schema only; a table of the same name in another schema
                // is not seen.
                dr = ExecuteReader(string.Format("SELECT table_name FROM information_schema.tables WHERE table_schema = '{0}' AND table_name = '{1}'; ", EscapeLiteral(DAShared.SessionSchema), EscapeLiteral(tableName)));
                bTableExist = dr.Read();

                dr.Close();
                return bTableExist;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// Uses its own connection built for the given schema and bound parameters, so it does not
        /// touch the shared connection or the lock, and it works only against PostgreSQL.
        /// </summary>
        public static bool TableExist(string schemaName, string tableName)
        {
            IDataReader dr = null;
            NpgsqlConnection _DatabaseConnection = null;

            try
            {
                _DatabaseConnection = new NpgsqlConnection(DAShared.ConnectionSettings.BuildConnectionString(schemaName));
                NpgsqlCommand _Command = new NpgsqlCommand(
                    "SELECT table_name FROM information_schema.tables WHERE table_schema = @schema AND table_name = @table; ",
                    _DatabaseConnection);
                _Command.Parameters.AddWithValue("schema", (object)schemaName ?? DBNull.Value);
                _Command.Parameters.AddWithValue("table", (object)tableName ?? DBNull.Value);

                if (_DatabaseConnection.State != System.Data.ConnectionState.Open)
                {
                    _DatabaseConnection.Open();
                }

                dr = _Command.ExecuteReader();

                return dr.Read();
                                
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
                if (_DatabaseConnection != null)
                {
                    _DatabaseConnection.Close();
                }
            }
        }

        /// <summary>
        /// Returns true if the passed column exist in the passed table else false 
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public bool ColumnExist(string tableName, string columnName)
        {
			IDataReader dr = null;
			bool bColumnExist = false;
			try
			{
                if (_Database.DbType == DAShared.DbTypes.SQLite)
                {
                    dr = ExecuteReader(string.Format("SELECT COUNT(*) AS CNTREC FROM pragma_table_info('{0}') WHERE name='{1}'",EscapeLiteral(tableName),EscapeLiteral(columnName)));
                    if(dr.Read())
                    {
                        bColumnExist= Convert.ToInt32( dr[0].ToString()) > 0; 
                    }
                }
                else
                {
                    dr = ExecuteReader(string.Format("SELECT column_name FROM information_schema.columns WHERE table_schema = '{0}' AND table_name = '{1}' AND column_name='{2}'; ", EscapeLiteral(DAShared.SessionSchema), EscapeLiteral(tableName), EscapeLiteral(columnName)));
                    bColumnExist = dr.Read();
                }

                dr.Close();
				return bColumnExist;
			}
			finally
			{
				if (dr != null)
				{
					dr.Close();
				}
			}
		}
        /// <summary>
        /// Same as the overload above, but on PostgreSQL and MySQL the schema is given instead of
        /// the session schema; the SQLite branch ignores it.
        /// </summary>
        public bool ColumnExist(string schemaName, string tableName, string columnName)
        {
            IDataReader dr = null;
            bool bColumnExist = false;
            try
            {
                if (_Database.DbType == DAShared.DbTypes.SQLite)
                {
                    dr = ExecuteReader(string.Format("SELECT COUNT(*) AS CNTREC FROM pragma_table_info('{0}') WHERE name='{1}'", EscapeLiteral(tableName), EscapeLiteral(columnName)));
                    if (dr.Read())
                    {
                        bColumnExist = Convert.ToInt32(dr[0].ToString()) > 0;
                    }
                }
                else
                {
                    dr = ExecuteReader(string.Format("SELECT column_name FROM information_schema.columns WHERE table_schema = '{0}' AND table_name = '{1}' AND column_name='{2}'; ", EscapeLiteral(schemaName), EscapeLiteral(tableName), EscapeLiteral(columnName)));
                    bColumnExist = dr.Read();
                }

                dr.Close();
                return bColumnExist;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

		public bool ConstraintExist(string tableName, string constraintName)
		{
			IDataReader dr = null;
			bool bConstraintExist = false;
			try
			{
				// For other database types no query is run and the result is always false.
				if (_Database.DbType == DAShared.DbTypes.PostGreSQL)
				{
					// table_constraints lists each constraint under the table and schema that own it.
					dr = ExecuteReader(string.Format("SELECT constraint_name FROM information_schema.table_constraints WHERE table_schema='{0}' AND table_name='{1}' AND constraint_name='{2}'; ", EscapeLiteral(DAShared.SessionSchema), EscapeLiteral(tableName), EscapeLiteral(constraintName)));
					bConstraintExist = dr.Read();
				}

				if (dr != null)
				{
					dr.Close();
				}
				return bConstraintExist;
			}
			finally
			{
				if (dr != null)
				{
					dr.Close();
				}
			}
		}

		#endregion Region : Human-Aided Functions

		#region Region : Encapsulated Functions

		/// <summary>
		/// Adds the column to the passed table, if it does not exist already.
		/// Note: This HAF should resurface an SQL for ADD COLUMN operation, which is only a helper function in already big list of SQL stmts.
		/// Re-usable
		/// </summary>
		/// <param name="tableName">Name of the table.</param>
		/// <param name="columnName">Name of the column.</param>
		/// <param name="columnType">Type of the column.</param>
		/// <returns></returns>
		/// <exception cref="T:System.Exception"></exception>
		protected string AddColumn(string tableName, string columnName, string columnType)
        {
            IDataReader dr = null;

            try
            {
                string addColSQL = string.Empty;
                bool bColExist = false;

                // Returns an empty string when the column exists, so callers can append the result
                // to a batch of statements without a check.
                dr = ExecuteReader(string.Format("SELECT column_name FROM information_schema.columns where table_name='{0}' and table_schema='{1}' and column_name='{2}';", EscapeLiteral(tableName), EscapeLiteral(DAShared.SessionSchema), EscapeLiteral(columnName)));
                if (dr.Read())
                {
                    bColExist = true;
                }
                dr.Close();

                if (bColExist == false)
                {
                    // Names and type are inserted as given, so the type text must be valid SQL for
                    // the target database.
                    addColSQL = string.Format("ALTER TABLE {0} ADD COLUMN {1} {2};", tableName, columnName, columnType);
                }

                return addColSQL;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        #endregion Region : Encapsulated Functions

        #region Caching

        /// <summary>
        /// Clears the cache on DAL.
        /// Recommend use : Node Add / Delete / Export by Live Session
        /// </summary>
        public void ClearCache()
        {
            PersistenceFacade.GetInstance.ClearCache();
        }

        #endregion Caching

        #region Props

        public IDatabase p_Database
        {
            get { return _Database; }
        }

        #endregion Props

        #region Static Methods

        /// <summary>
        /// Opens a private PostgreSQL connection on the session schema for one statement, bypassing
        /// the shared connection and its lock. If the call throws, the connection is not closed
        /// here.
        /// </summary>
        private static void StaticExecuteSQL(string ExecuteSQL)
        {
            try
            {
                var database = new NpgsqlConnection(DAShared.ConnectionSettings.BuildConnectionString(DAShared.SessionSchema));
                var command = new NpgsqlCommand(ExecuteSQL, database);

                if (database.State != System.Data.ConnectionState.Open)
                {
                    database.Open();
                }

                command.ExecuteNonQuery();
                database.Close();
			}
            catch (NpgsqlException nEx)
            {
                throw nEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The table is looked up in the session schema; GetExistingConstraintsList reads
        /// CurrentSchema, and the two must name the same schema for the comparison to hold.
        /// </summary>
        private static bool StaticTableExist(string tableName)
        {
            IDataReader dataReader = null;
            var database = new NpgsqlConnection(DAShared.ConnectionSettings.BuildConnectionString(DAShared.SessionSchema));

            try
            {
                var command = new NpgsqlCommand("SELECT table_name FROM information_schema.tables WHERE table_schema = @schema AND table_name = @table; ", database);
                command.Parameters.AddWithValue("schema", (object)DAShared.SessionSchema ?? DBNull.Value);
                command.Parameters.AddWithValue("table", (object)tableName ?? DBNull.Value);

                if (database.State != System.Data.ConnectionState.Open)
                {
                    database.Open();
                }

                dataReader = command.ExecuteReader(CommandBehavior.Default);
                var result = dataReader.Read();
                dataReader.Close();

                database.Close();

                return result;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
                if (database != null)
                {
                    database.Close();
                }
            }
        }

        /// <summary>
        /// Returns false when the sysconfig table is absent, which marks a schema not yet set up.
        /// Returns true when nothing is missing or the repair batch has run. It sets m_IsMissing on
        /// the caller's list items.
        /// </summary>
        public static bool CheckConstraints(List<TableConstraint> _MandatoryList)
        {
            if (StaticTableExist("tbl_mast_sysconfig"))
            {
                var existingConstraints = GetExistingConstraintsList();

                //Compare the 'Missing list' with the Existing list, any relevant changes shall be removed from 'Missing list'.

                foreach (var constraint in _MandatoryList)
                {
                    if (StaticTableExist(constraint.m_TableName))
                    {
                        // The match is on table and constraint name only; constraint type and
                        // schema are ignored.
                        if (!existingConstraints.Exists(c => ((c.m_TableName == constraint.m_TableName) && (c.m_ConstraintName == constraint.m_ConstraintName))))
                        {
                            constraint.m_IsMissing = true;
                        }
                    }
                }

                // The orphan clean-up below runs only when at least one constraint is missing, so
                // an intact schema is left as it is.
                if (_MandatoryList.Count(c => c.m_IsMissing) == 0)
                {
                    return true;
                }

                var lSQL = new List<string>();

                //Clean-up old, irrelavnt data.
                lSQL.Add("DELETE FROM tbl_mast_operatordatabases WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                // Orphaned child rows are deleted before the constraints are added, because adding
                // a foreign key fails while rows break it.
                lSQL.Add("DELETE FROM tbl_mast_operatordatabases WHERE op_id NOT IN (SELECT op_id FROM tbl_mast_operators);");
                lSQL.Add("DELETE FROM tbl_mast_nodeimages WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                lSQL.Add("DELETE FROM tbl_mast_nodeimages WHERE img_id NOT IN (SELECT img_id FROM tbl_mast_sysimages);");
                lSQL.Add("DELETE FROM tbl_trans_wavefiles WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                lSQL.Add("DELETE FROM tbl_mast_listnodes WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                lSQL.Add("DELETE FROM tbl_mast_mesreference WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                lSQL.Add("DELETE FROM tbl_mast_alarminnode WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                lSQL.Add("DELETE FROM tbl_mast_absolutealarm WHERE ah_id NOT IN (SELECT ah_id FROM tbl_mast_alarmheader);");
                lSQL.Add("DELETE FROM tbl_mast_relativealarm WHERE ah_id NOT IN (SELECT ah_id FROM tbl_mast_alarmheader);");
                lSQL.Add("DELETE FROM tbl_mast_safealarm WHERE ah_id NOT IN (SELECT ah_id FROM tbl_mast_alarmheader);");
                // Child alarm rows are cleaned before relativelevels, whose parent is
                // relativealarm, so rows orphaned by the earlier delete are caught too.
                lSQL.Add("DELETE FROM tbl_mast_alarminnode WHERE ah_id NOT IN (SELECT ah_id FROM tbl_mast_alarmheader);");
                lSQL.Add("DELETE FROM tbl_mast_relativelevels WHERE det_id NOT IN (SELECT det_id FROM tbl_mast_relativealarm);");
                lSQL.Add("DELETE FROM tbl_tran_measur_accelerobasic WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                lSQL.Add("DELETE FROM tbl_tran_measur_acceleroextended WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                lSQL.Add("DELETE FROM tbl_tran_measur_acousticbasic WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                lSQL.Add("DELETE FROM tbl_tran_measur_acousticextended WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                lSQL.Add("DELETE FROM tbl_tran_measur_humiditybasic WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                lSQL.Add("DELETE FROM tbl_tran_measur_massflowbasic WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                lSQL.Add("DELETE FROM tbl_tran_measur_rpmbasic WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                lSQL.Add("DELETE FROM tbl_tran_measur_tempbasic WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                lSQL.Add("DELETE FROM tbl_tran_measur_ultrabasic WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                lSQL.Add("DELETE FROM tbl_tran_measur_ultraextended WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                lSQL.Add("DELETE FROM tbl_mast_categorydetail WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                lSQL.Add("DELETE FROM tbl_mast_events WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");

				// These two tables may not exist in every schema, so their deletes are added only
				// when the table is present, to keep the batch from failing.
				if (StaticTableExist("tbl_mast_cursorpossitions"))
					lSQL.Add("DELETE FROM tbl_mast_cursorpossitions WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");

                if (StaticTableExist("tbl_mast_cursors"))
                    lSQL.Add("DELETE FROM tbl_mast_cursors WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");

                lSQL.Add("DELETE FROM tbl_mast_listnodes WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);");
                lSQL.Add("DELETE FROM tbl_mast_listnodes WHERE ln_id NOT IN (SELECT lst_id FROM tbl_mast_lists);");
                lSQL.Add("DELETE FROM tbl_mast_userowned_sensors WHERE user_id NOT IN (SELECT user_id FROM tbl_mast_usermaster);");

                foreach (var constraint in _MandatoryList)
                {
                    if (constraint.m_IsMissing && StaticTableExist(constraint.m_TableName))
                    {
                        lSQL.Add(constraint.SQLSyntax());
                    }
                }

                // The whole list is sent as one batch of statements; if one statement fails, an
                // exception is thrown and later statements are not run.
                StaticExecuteSQL(string.Join(Environment.NewLine, lSQL.ToArray()));

                return true;
            }
            return false;
        }

        private static List<TableConstraint> GetExistingConstraintsList()
        {
            IDataReader dataReader = null;
            var constraintList = new List<TableConstraint>();
            var database = new NpgsqlConnection(DAShared.ConnectionSettings.BuildConnectionString(DAShared.SessionSchema));

            try
            {
                var command = new NpgsqlCommand("SELECT table_name, constraint_name, constraint_type FROM information_schema.table_constraints where constraint_schema=@schema ORDER BY table_name;", database);
                // Filters on CurrentSchema, while the table checks use SessionSchema.
                command.Parameters.AddWithValue("schema", (object)DAShared.CurrentSchema ?? DBNull.Value);

                if (database.State != System.Data.ConnectionState.Open)
                {
                    database.Open();
                }

                dataReader = command.ExecuteReader(CommandBehavior.Default);

                while (dataReader.Read())
                {
                    constraintList.Add(new TableConstraint(DAShared.CurrentSchema, dataReader[0].ToString(), dataReader[1].ToString(), dataReader[2].ToString()));
                }

                dataReader.Close();
                database.Close();

                return constraintList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
                if (database != null)
                {
                    database.Close();
                }
            }
        }

        #endregion Static Methods
    }
}
