/*
 * Defines four exception types, each of whose constructors writes its message to the shared Log
 * instance at error level. Logging happens when the exception object is constructed, so the
 * message is recorded even if it is never thrown or is caught later.
 */
using System;
using System.Reflection;
using System.Data.SqlTypes;
using System.Drawing.Text;
using System.Management;
using System.Timers;
using System.Windows.Forms;
using Npgsql;
using Infragistics.Win.UltraWinDataSource;
using System.Transactions;
using System.Net.Sockets;


using UltraWave_Suite;


namespace UltraWave_Suite
{
    public class DBMustUpgradePostreSQL : Exception
    {
        public DBMustUpgradePostreSQL(string ErrorMessage)
       : base(ErrorMessage)
        {
            Log.Instance.LogMsg(ErrorMessage, Log.Level.Error);
        }
    }

    public class ServerNotAliveException : Exception
    {
        public ServerNotAliveException(string ErrorMessage)
       : base(ErrorMessage)
        {
            Log.Instance.LogMsg(ErrorMessage, Log.Level.Error);
        }
    }

    public class DBServiceNotRunningException : Exception
    {
        public DBServiceNotRunningException(string ErrorMessage)
       : base(ErrorMessage)
        {
            Log.Instance.LogMsg(ErrorMessage, Log.Level.Error);
        }
    }
  
   
    public class GARRALIAException : Exception
    {
        public GARRALIAException(string ErrorMessage, string ModuleName, string FunctionName)
            : base(ErrorMessage)
        {
            // Only the log line carries the module and function names, while the exception's
            // Message stays the bare ErrorMessage. For example, "Timeout" with module X and
            // function Y logs as "Timeout: Module Name - X : FunctionName - Y".
            Log.Instance.LogMsg(ErrorMessage + ": Module Name - " + ModuleName + " : FunctionName - " + FunctionName, Log.Level.Error);
        }
    }
}
