using System;

namespace UltraWave_Suite.Views.Operator
{
    /// <summary>
    /// An operator as a row of the operator list: name, active flag and the names of his databases.
    /// </summary>
    public class OperatorView
    {
        public Nullable<int> OperatorID { get; set; }
        public string OperatorName { get; set; } = string.Empty;
        public bool OperatorActive { get; set; }
        public string AttachedDatabases { get; set; } = string.Empty;
    }
}
