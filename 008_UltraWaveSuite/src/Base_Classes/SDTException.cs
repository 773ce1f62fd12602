using System;

namespace UltraWave_Suite.Base_Classes
{
    /// <summary>
    /// GARRALIAException under the name that some of the program's callers use.
    /// </summary>
    public class SDTException : GARRALIAException
    {
        public SDTException(string ErrorMessage, string ModuleName, string FunctionName)
            : base(ErrorMessage, ModuleName, FunctionName)
        {
        }
    }
}
