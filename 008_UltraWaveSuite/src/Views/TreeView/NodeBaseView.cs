using System.Collections.Generic;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.Views.TreeView
{
    /// <summary>
    /// What the shown tree keeps of a node (NodeBusinessLogic.TreeNodes, keyed by node id): its
    /// place in the tree and its children's ids.
    /// </summary>
    public class NodeBaseView
    {
        private List<int> _ChildNodes = new List<int>();

        public int? NodeID { get; set; }
        public int? ParentID { get; set; }
        public int? NodeOrder { get; set; }
        public string NodeName { get; set; } = string.Empty;
        public NodeBusinessLogic.TreeNodeTypes TreeNodeType { get; set; } = NodeBusinessLogic.TreeNodeTypes.None;
        public NodeBusinessLogic.TreeNodeTypes340 TreeNodeType340 { get; set; } = NodeBusinessLogic.TreeNodeTypes340.None;
        public NodeBusinessLogic.ChildNodeTypes ChildNodeType { get; set; } = NodeBusinessLogic.ChildNodeTypes.None;
        public NodeBusinessLogic.AssetOperationTypes AssetOperationType { get; set; } = NodeBusinessLogic.AssetOperationTypes.InOperation;
        /// <summary>Names path ("Plant/Line/Pump") the asset had before it went to the workshop.</summary>
        public string AssetOriginalPath { get; set; } = string.Empty;
        /// <summary>Ids path ("1/5/9") the asset had before it went to the workshop.</summary>
        public string AssetOriginalPathId { get; set; } = string.Empty;

        /// <summary>
        /// The original path without the node's own name: where the asset came from.
        /// </summary>
        public string AssetOriginalParentPath
        {
            get
            {
                if (string.IsNullOrEmpty(AssetOriginalPath))
                    return string.Empty;
                int last = AssetOriginalPath.LastIndexOf('/');
                return last < 0 ? AssetOriginalPath : AssetOriginalPath.Substring(0, last);
            }
        }

        /// <summary>
        /// Ids of the child nodes, in tree order.
        /// </summary>
        public List<int> ChildNodes
        {
            get { return _ChildNodes; }
            set { _ChildNodes = value; }
        }

        public override string ToString()
        {
            return NodeName;
        }
    }
}
