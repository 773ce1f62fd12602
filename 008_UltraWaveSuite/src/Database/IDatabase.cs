using System;
using System.Data;

namespace UltraWave_Suite.Database
{
    /// <summary>
    /// Provider-neutral access to one database: the connection, commands, parameters and the
    /// transaction block. Implemented by PostGreSQL, MySQL and SQLite on top of DbBase.
    /// </summary>
    public interface IDatabase : ICloneable
    {
        DAShared.DbTypes DbType { get; }
        IDbTransaction CurrentTransaction { get; }
        bool TransactionScopeEnabled { get; set; }

        IDbConnection GetConnection();
        IDbDataAdapter GetDataAdapter();
        IDbCommand GetCommand();
        IDataReader GetDataReader(IDbCommand Command);
        IDbTransaction GetTransaction();
        IDataParameter GetParameter();
        int SetParameter(IDbCommand Command, DbType DbType, string ParameterName, object ParameterValue);
        string FormatParameterName(string ParameterName);
        string LastInsertID(string SequenceName = "");

        bool OpenConnection();
        bool CloseConnection();
        void SetSchema(string SchemaName);

        bool BeginTransaction();
        bool CommitTransaction();
        bool RollBackTransaction();
        bool Attach(IDbCommand Command);
    }
}
