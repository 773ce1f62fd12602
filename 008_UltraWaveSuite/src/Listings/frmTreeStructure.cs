using System.Collections;
using System.Collections.Generic;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Node;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite.Listings
{
    /// <summary>
    /// Node list report: every node of the tree below the chosen node (or of the whole data
    /// folder), in tree order, with its full path and type.
    /// </summary>
    public class frmTreeStructure : ListingForm
    {
        private readonly int? _StartNodeID;

        public class TreeStructureLine
        {
            public int Level { get; set; }
            public string NodePath { get; set; }
            public string NodeType { get; set; }
        }

        /// <summary>The whole data folder.</summary>
        public frmTreeStructure() : this(null) { }

        /// <summary>The tree below NodeID.</summary>
        public frmTreeStructure(int? NodeID) : base("Node list")
        {
            _StartNodeID = NodeID ?? BLShared.CurrentDatabaseID;
        }

        protected override IList RetrieveRows()
        {
            List<TreeStructureLine> lines = new List<TreeStructureLine>();
            if (_StartNodeID.HasValue)
                AddNode(new NodeBusinessLogic(), _StartNodeID.Value, 0, lines);
            return lines;
        }

        private static void AddNode(NodeBusinessLogic NodeManager, int NodeID, int Level, List<TreeStructureLine> Lines)
        {
            NodeBaseView view = NodeBusinessLogic.TreeNodes[NodeID] as NodeBaseView;
            if (view == null)
                return;
            Lines.Add(new TreeStructureLine
            {
                Level = Level,
                NodePath = NodeManager.RetrieveNodeFullPath(NodeID, true),
                NodeType = view.TreeNodeType.ToString()
            });
            foreach (int child in view.ChildNodes)
                AddNode(NodeManager, child, Level + 1, Lines);
        }
    }
}
