using Npgsql;
using System.Data;
using System.Data.Common;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Database
{
    /// <summary>
    /// This class implements all the functions defined the interface IDatabase, as well as PostGreSQL specific ones.
    /// </summary>
    internal sealed class PostGreSQL : DbBase, IDatabase, System.ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PostGreSQL"/> class.
        /// </summary>
        /// <param name="ConnectionString">The connection string.</param>
        public PostGreSQL(string ConnectionString)
        {
            // Any string given here is replaced on open when SetConnection has been called, since
            // OpenConnection rebuilds it from the DBConnection.
            _DatabaseConnection = new NpgsqlConnection(ConnectionString);
            _DatabaseType = DAShared.DbTypes.PostGreSQL;
        }

		public void SetConnection(DBConnection connection)
        {
			// Without this call OpenConnection keeps the string given to the constructor and does
			// not follow schema changes.
			_Connection = connection;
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
            return new NpgsqlDataAdapter();
        }

        /// <summary>
        /// Gets the command.
        /// </summary>
        /// <returns></returns>
        public IDbCommand GetCommand()
        {
            return new NpgsqlCommand();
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
            return _DatabaseConnection.BeginTransaction();
        }

        /// <summary>
        /// Gets the parameter.
        /// </summary>
        /// <returns></returns>
        public IDataParameter GetParameter()
        {
            return new NpgsqlParameter();
        }

        /// <summary>
        /// Sets the parameter.
        /// </summary>
        /// <param name="Command">The command.</param>
        /// <param name="DbType">Type of the database.</param>
        /// <param name="ParameterName">Name of the parameter.</param>
        /// <param name="ParameterValue">The parameter value.</param>
        /// <returns></returns>
        public int SetParameter(IDbCommand Command, DbType DbType, string ParameterName, object ParameterValue)
        {
            // Add returns the index of the new parameter, which is used to set its value and is
            // returned to the caller.
            int parameterIndex = Command.Parameters.Add(new NpgsqlParameter(ParameterName, DbType));
            ((NpgsqlParameter)Command.Parameters[parameterIndex]).Value = ParameterValue;

            return parameterIndex;
        }

        /// <summary>
        /// Formats the name of the parameter.
        /// </summary>
        /// <param name="ParameterName">Name of the parameter.</param>
        /// <returns></returns>
        public string FormatParameterName(string ParameterName)
        {
            // Npgsql parameters are named with @, e.g. id becomes @id.
            return "@" + ParameterName;
        }

        public string LastInsertID(string SequenceName)
        {
            // lastval() returns the last value of any sequence used in this session, so the
            // sequence name is ignored and the query must run on the insert's connection.
            return "SELECT lastval();";
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // A shallow copy shares the connection, DBConnection and transaction with the
            // original.
            return this.MemberwiseClone();
        }
    }
}
