using System;
using System.Data;
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace UltraWave_Suite.Database
{
    /// <summary>
    /// This class implements all the functions defined the interface IDatabase, as well as MySQL specific ones.
    /// </summary>
    internal sealed class MySQL : DbBase, IDatabase, ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MySQL"/> class.
        /// </summary>
        /// <param name="ConnectionString">The connection string.</param>
        public MySQL(string ConnectionString)
        {
            // The schema or database is fixed by the connection string, since OpenConnection does
            // not rebuild it for MySQL.
            _DatabaseConnection = new MySqlConnection(ConnectionString);
            _DatabaseType = DAShared.DbTypes.MySQL;
        }

        /// <summary>
        /// Gets the connection.
        /// </summary>
        /// <returns></returns>
        public IDbConnection GetConnection()
        {
            return (IDbConnection)_DatabaseConnection;
        }

        /// <summary>
        /// Gets the data adapter.
        /// </summary>
        /// <returns></returns>
        public IDbDataAdapter GetDataAdapter()
        {
            return new MySqlDataAdapter();
        }

        /// <summary>
        /// Gets the command.
        /// </summary>
        /// <returns></returns>
        public IDbCommand GetCommand()
        {
            return new MySqlCommand();
        }

        /// <summary>
        /// Gets the data reader.
        /// </summary>
        /// <param name="Command">The command.</param>
        /// <returns></returns>
        public IDataReader GetDataReader(IDbCommand Command)
        {
            return Command.ExecuteReader();
        }

        /// <summary>
        /// Gets the transaction.
        /// </summary>
        /// <returns></returns>
        public IDbTransaction GetTransaction()
        {
            // Begins a transaction that DbBase does not track, so commands are not attached to it
            // and CloseConnection does not guard it.
            return _DatabaseConnection.BeginTransaction();
        }

        /// <summary>
        /// Gets the parameter.
        /// </summary>
        /// <returns></returns>
        public IDataParameter GetParameter()
        {
            return new MySqlParameter();
        }

        /// <summary>
        /// Sets the parameter. Not supported for MySQL.
        /// </summary>
        /// <param name="Command">The command.</param>
        /// <param name="DbType">Type of the database.</param>
        /// <param name="ParameterName">Name of the parameter.</param>
        /// <param name="ParameterValue">The parameter value.</param>
        /// <returns></returns>
        /// <exception cref="NotSupportedException"></exception>
        public int SetParameter(IDbCommand Command, DbType DbType, string ParameterName, object ParameterValue)
        {
            // MySQL callers must build parameters with GetParameter and FormatParameterName
            // instead.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Formats the name of the parameter.
        /// </summary>
        /// <param name="ParameterName">Name of the parameter.</param>
        /// <returns></returns>
        public string FormatParameterName(string ParameterName)
        {
            // MySQL Connector/NET accepts ? as a parameter prefix, e.g. id becomes ?id.
            return "?" + ParameterName;
        }

        public string LastInsertID(string SequenceName)
        {
            // The sequence name is ignored; @@Identity gives the last auto-increment value on this
            // connection, so it must run on the same connection as the insert.
            return @"Select @@Identity;";
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // A shallow copy shares the same connection and transaction objects with the original.
            return this.MemberwiseClone();
        }
    }
}
