using System;

namespace UltraWave_Suite.Base_Classes
{
    /// <summary>
    /// Like GARRALIAException: the logged text adds module and function names, but the
    /// exception's Message holds only ErrorMessage.
    /// </summary>
    public class SDTException : Exception
    {
        public SDTException(string ErrorMessage, string ModuleName, string FunctionName)
            : base(ErrorMessage)
        {
            Log.Instance.LogMsg(ErrorMessage + ": Module Name - " + ModuleName + " : FunctionName - " + FunctionName, Log.Level.Error);
        }
    }
}
