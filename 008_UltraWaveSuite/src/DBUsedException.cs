using System;
using System.Data.SqlClient;
using System.Data.SQLite;


namespace UltraWave_Suite
{
    /// <summary>
    /// Thrown for database errors. Building one writes its message, module and function to the log
    /// at error level, so the log entry exists even if the exception is caught and ignored.
    /// </summary>
    public class DBUsedException : System.Exception
    {
        #region Constructors
        /// <summary>
        /// Construtor for a DBUsedException.
        /// </summary>
        /// <param name="ErrorMessage">The message describing the error.</param>
        /// <param name="ModuleName">The module where the error happened.</param>
        /// <param name="FunctionName">The function where the error happened.</param>
        public DBUsedException(string ErrorMessage, string ModuleName, string FunctionName)
            : base(ErrorMessage)
        {

            // Write the message in the log file.
            Log.Instance.LogMsg(ErrorMessage + ": Module Name - " + ModuleName + " : FunctionName - " + FunctionName, Log.Level.Error);
        }
        #endregion
    }
}
