/*
 * Supplies SQLite ADO.NET objects through the IDatabase interface. One connection, created from
 * the connection string, is held and returned, while adapters, commands and parameters are created
 * new on each call. Clone makes a memberwise copy, so each clone holds the same connection.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;


namespace UltraWave_Suite.Database
{
    public class SQLite : DbBase, IDatabase, ICloneable
    {
        #region Constructors
        public SQLite(string ConnectionString)
        {
            _DatabaseConnection = new SQLiteConnection(ConnectionString);
            _DatabaseType = DAShared.DbTypes.SQLite;
        }

        #endregion

        public IDbConnection GetConnection()
        {
            return _DatabaseConnection;
        }

        public IDbDataAdapter GetDataAdapter()
        {
            return new SQLiteDataAdapter();
        }
        public IDbCommand GetCommand()
        {
            return new SQLiteCommand();
        }

        public IDataReader GetDataReader(IDbCommand Command)
        {
            return Command.ExecuteReader();
        }

        /// <summary>
        /// BeginTransaction runs on the shared connection, so that connection must already be open.
        /// </summary>
        public IDbTransaction GetTransaction()
        {
            return _DatabaseConnection.BeginTransaction();
        }

        public IDataParameter GetParameter()
        {
            return new SQLiteParameter();
        }

        public int SetParameter(IDbCommand Command, DbType DbType
            , string ParameterName, object ParameterValue)
        {

            // Adds a typed parameter and then sets its value through the index Add returned. That
            // index is also the return value.
            int ParameterIndex = Command.Parameters.Add(
                new SQLiteParameter(ParameterName, DbType));
            ((SQLiteParameter)((IList)Command.Parameters)[ParameterIndex])
                .Value = ParameterValue;
            return ParameterIndex;
        }

        public string FormatParameterName(string ParameterName)
        {
            // Parameter names take an "@" prefix, so "Speed" becomes "@Speed".
            return "@" + ParameterName;
        }

        /// <summary>
        /// SequenceName is not used. The query returns the rowid of the most recent insert on the
        /// same connection.
        /// </summary>
        public string LastInsertID(string SequenceName)
        {
            return "select last_insert_rowid();";
        }

        #region ICloneable Members

        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion



    }
}
