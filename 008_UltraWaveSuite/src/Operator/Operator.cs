using System;
using System.Collections.Generic;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.Operator
{
    /// <summary>
    /// A person who takes readings (tbl_mast_operators), with the databases he is attached to.
    /// </summary>
    public class Operator : ICloneable
    {
        public Nullable<int> OperatorID { get; set; }
        public string OperatorName { get; set; } = string.Empty;
        public bool OperatorActive { get; set; } = true;
        public List<DatabaseNode> AttachedDatabases { get; set; } = new List<DatabaseNode>();

        /// <summary>A copy with its own list of attached databases.</summary>
        public object Clone()
        {
            Operator copy = (Operator)MemberwiseClone();
            copy.AttachedDatabases = AttachedDatabases == null ? null : new List<DatabaseNode>(AttachedDatabases);
            return copy;
        }

        public override string ToString()
        {
            return OperatorName;
        }
    }
}
