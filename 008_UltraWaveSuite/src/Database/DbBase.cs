using System.Data;

namespace UltraWave_Suite.Database
{
    /// <summary>
    /// This class implements the common features of a database, like open,close and transaction.
    /// </summary>
    public abstract class DbBase
    {
        #region Instance Variables


        /// <summary>
        /// Set by each provider's constructor and shared by all commands; DataAccess may use it
        /// from several threads.
        /// </summary>
        protected IDbConnection _DatabaseConnection;
        protected DAShared.DbTypes _DatabaseType = DAShared.DbTypes.None;
        protected Base_Classes.DBConnection _Connection;

        // Transaction
        protected IDbTransaction _OnGoingTransaction;
        /// <summary>
        /// A flag set by callers; the base class only reads it to refuse closing the connection
        /// while it is true.
        /// </summary>
        protected bool _TransactionScopeEnabled;

        #endregion Instance Variables

        #region Common Methods


        #region Region : Common Methods to handle Database

        /// <summary>
        /// Opens the connection for the database.
        /// </summary>
        /// <returns></returns>
        public bool OpenConnection()
        {
            if (_DatabaseConnection.State != ConnectionState.Open)
            {
                // Only PostgreSQL with a DBConnection set rebuilds the connection string here, so
                // a change of CurrentSchema takes effect on the next open.
                if (_Connection != null && _DatabaseType == DAShared.DbTypes.PostGreSQL)
                {
                    _DatabaseConnection.ConnectionString = _Connection.BuildConnectionString(DAShared.CurrentSchema);
                }
                _DatabaseConnection.Open();
            }
            return true;
        }

        /// <summary>
        /// Closes the current connection of the database.
        /// </summary>
        /// <returns></returns>
        public bool CloseConnection()
        {
            // Closing while a transaction is live would discard it, so the call is refused with a
            // warning and returns false.
            if ((_OnGoingTransaction != null) || (_TransactionScopeEnabled == true))
            {
                Log.Instance.LogMsg("Invalid attempt to close the current connection, while having a live transaction block", Log.Level.Warning);
                return false;
            }
            if (_DatabaseConnection.State != ConnectionState.Closed)
            {
                _DatabaseConnection.Close();
            }
            return true;
        }

        /// <summary>
        /// Sets the schema.
        /// </summary>
        /// <param name="SchemaName">Name of the schema.</param>
        public void SetSchema(string SchemaName)
        {
            // no implementation for now.
        }

        #endregion Region : Common Methods to handle Database

        #region Region : Common Methods to handle transactions

        /// <summary>
        /// Gets or sets a value indicating whether [transaction scope enabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [transaction scope enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool TransactionScopeEnabled
        {
            get
            {
                return _TransactionScopeEnabled;
            }
            set
            {
                _TransactionScopeEnabled = value;
            }
        }

        /// <summary>
        /// Begins the transaction if the transaction is not already started.
        /// </summary>
        /// <returns></returns>
        public bool BeginTransaction()
        {
            bool isTransactionRequested = false;

            // Only one transaction at a time; a second begin logs a warning and returns false
            // without nesting.
            if (_OnGoingTransaction == null)
            {
                if (_DatabaseConnection.State != ConnectionState.Open)
                {
                    _DatabaseConnection.Open();
                }

                _OnGoingTransaction = _DatabaseConnection.BeginTransaction();
                isTransactionRequested = true;
            }
            else
            {
                Log.Instance.LogMsg("Invalid attempt to start a new transaction block, while having a live transaction block", Log.Level.Warning);
            }
            return isTransactionRequested;
        }

        /// <summary>
        /// If the transaction is active, then commits the transaction.
        /// </summary>
        /// <returns></returns>
        public bool CommitTransaction()
        {
            bool isTransactionCompletedSuccessfully = false;

            if (_OnGoingTransaction != null)
            {
                _OnGoingTransaction.Commit();
                // The field is cleared before the connection closes, so Attach and CloseConnection
                // see no live transaction afterwards.
                _OnGoingTransaction = null;

                // The connection is always closed after a commit, so the next command opens it
                // again.
                if (_DatabaseConnection.State != ConnectionState.Closed)
                {
                    _DatabaseConnection.Close();
                }
                isTransactionCompletedSuccessfully = true;
            }
            else
            {
                Log.Instance.LogMsg("Invalid attempt to commit the transaction block, there is no live transaction block", Log.Level.Warning);
            }
            return isTransactionCompletedSuccessfully;
        }

        /// <summary>
        /// If the transaction is active, then rollbacks the transaction
        /// </summary>
        /// <returns></returns>
        public bool RollBackTransaction()
        {
            bool isTransactionRolledBack = false;

            if (_OnGoingTransaction != null)
            {
                // If Rollback throws, the field keeps the old transaction and later begins are
                // refused.
                _OnGoingTransaction.Rollback();
                _OnGoingTransaction = null;

                if (_DatabaseConnection.State != ConnectionState.Closed)
                {
                    _DatabaseConnection.Close();
                }
                isTransactionRolledBack = true;
            }
            else
            {
                Log.Instance.LogMsg("Invalid attempt to rollback the transaction block, there is no live transaction block", Log.Level.Warning);
            }
            return isTransactionRolledBack;
        }

        /// <summary>
        /// Attaches the commmand to the current transaction.
        /// </summary>
        /// <param name="Command">The command.</param>
        /// <returns></returns>
        public bool Attach(IDbCommand Command)
        {
            bool isCommandAttachedToTransaction = false;

            if (_OnGoingTransaction != null)
            {
                // The command must use the same connection the transaction was begun on;
                // DataAccess assigns that connection first.
                Command.Transaction = _OnGoingTransaction;
                isCommandAttachedToTransaction = true;
            }
            else
            {
                Log.Instance.LogMsg("Invalid attempt to attach a command object with the transaction block, there is no live transaction block", Log.Level.Warning);
            }
            return isCommandAttachedToTransaction;
        }

        #endregion Region : Common Methods to handle transactions

        #region Region : Common Methods to get Type and Transaction

        /// <summary>
        /// Gets the type of the database.
        /// </summary>
        public DAShared.DbTypes DbType
        {
            get
            {
                return _DatabaseType;
            }
        }

        /// <summary>
        /// Gets the current transaction.
        /// </summary>
        public IDbTransaction CurrentTransaction
        {
            get
            {
                return _OnGoingTransaction;
            }
        }

        #endregion Region : Common Methods to get Type and Transaction

        #endregion Common Methods
    }
}
