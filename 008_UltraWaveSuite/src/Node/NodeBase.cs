using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UltraWave_Suite.Persistency.Model;

namespace UltraWave_Suite.Node
{
    /// <summary>
    /// Common part of every node of the tree (database, tree node, measurement node): its row in
    /// tbl_mast_nodes (identity and active flag from DatabaseItem) and its children.
    /// </summary>
    public class NodeBase : DatabaseItem, ICloneable
    {
        private int? _NodeID;
        private int? _ParentID;
        private string _NodeName = string.Empty;
        private string _NodeName170 = string.Empty;
        private int? _NodeOrder;
        private NodeBusinessLogic.TreeNodeTypes _TreeNodeType = NodeBusinessLogic.TreeNodeTypes.None;
        private NodeBusinessLogic.TreeNodeTypes340 _TreeNodeType340 = NodeBusinessLogic.TreeNodeTypes340.None;
        private NodeBusinessLogic.ChildNodeTypes _ChildNodeType = NodeBusinessLogic.ChildNodeTypes.None;
        private NodeBusinessLogic.ChildNodeTypes340 _ChildNodeType340 = NodeBusinessLogic.ChildNodeTypes340.None;
        private NodeBusinessLogic.AssetOperationTypes _AssetOperationType = NodeBusinessLogic.AssetOperationTypes.InOperation;
        private string _AssetOriginalPath = string.Empty;
        private string _AssetOriginalPathId = string.Empty;
        private List<NodeBase> _ChildNodes = new List<NodeBase>();
        private NodeBase _ParentNode;
        private object _Tag;

        /// <summary>
        /// A new node is active; Guid.Empty tells the mappers it is not stored yet.
        /// </summary>
        public NodeBase()
        {
            m_isActive = true;
        }

        /// <summary>
        /// Copies the node's own values; the child list is a new list holding the same children.
        /// </summary>
        public NodeBase(NodeBase node)
            : base(node)
        {
            _NodeID = node._NodeID;
            _ParentID = node._ParentID;
            _NodeName = node._NodeName;
            _NodeName170 = node._NodeName170;
            _NodeOrder = node._NodeOrder;
            _TreeNodeType = node._TreeNodeType;
            _TreeNodeType340 = node._TreeNodeType340;
            _ChildNodeType = node._ChildNodeType;
            _ChildNodeType340 = node._ChildNodeType340;
            _AssetOperationType = node._AssetOperationType;
            _AssetOriginalPath = node._AssetOriginalPath;
            _AssetOriginalPathId = node._AssetOriginalPathId;
            _ChildNodes = new List<NodeBase>(node._ChildNodes);
            _ParentNode = node._ParentNode;
            _Tag = node._Tag;
        }

        public int? NodeID
        {
            get { return _NodeID; }
            set { _NodeID = value; }
        }

        public int? ParentID
        {
            get { return _ParentID; }
            set { _ParentID = value; }
        }

        public string NodeName
        {
            get { return _NodeName; }
            set { _NodeName = value; }
        }

        /// <summary>
        /// The short upper-case name the SDT170 instrument shows.
        /// </summary>
        public string NodeName170
        {
            get { return _NodeName170; }
            set { _NodeName170 = value; }
        }

        public int? NodeOrder
        {
            get { return _NodeOrder; }
            set { _NodeOrder = value; }
        }

        public NodeBusinessLogic.TreeNodeTypes TreeNodeType
        {
            get { return _TreeNodeType; }
            set { _TreeNodeType = value; }
        }

        public NodeBusinessLogic.TreeNodeTypes340 TreeNodeType340
        {
            get { return _TreeNodeType340; }
            set { _TreeNodeType340 = value; }
        }

        public NodeBusinessLogic.ChildNodeTypes ChildNodeType
        {
            get { return _ChildNodeType; }
            set { _ChildNodeType = value; }
        }

        public NodeBusinessLogic.ChildNodeTypes340 ChildNodeType340
        {
            get { return _ChildNodeType340; }
            set { _ChildNodeType340 = value; }
        }

        public NodeBusinessLogic.AssetOperationTypes AssetOperationType
        {
            get { return _AssetOperationType; }
            set { _AssetOperationType = value; }
        }

        /// <summary>
        /// Path (names) the asset had before it was sent to the workshop.
        /// </summary>
        public string AssetOriginalPath
        {
            get { return _AssetOriginalPath; }
            set { _AssetOriginalPath = value; }
        }

        /// <summary>
        /// Path (node ids) the asset had before it was sent to the workshop.
        /// </summary>
        public string AssetOriginalPathId
        {
            get { return _AssetOriginalPathId; }
            set { _AssetOriginalPathId = value; }
        }

        [XmlIgnore]
        public List<NodeBase> ChildNodes
        {
            get { return _ChildNodes; }
            set { _ChildNodes = value; }
        }

        /// <summary>
        /// The parent object, where a structure is built in memory (import, device export).
        /// </summary>
        [XmlIgnore]
        public NodeBase ParentNode
        {
            get { return _ParentNode; }
            set { _ParentNode = value; }
        }

        /// <summary>
        /// Free marker a caller may set on the node.
        /// </summary>
        public object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }

        /// <summary>
        /// The id under which the node's data (its readings) are kept: the node id.
        /// </summary>
        public int? DataID
        {
            get { return _NodeID; }
        }

        public static string className
        {
            get { return "NodeBase"; }
        }

        /// <summary>
        /// A copy of the same class with the same values; its child list is its own list, so
        /// adding to or removing from it leaves the source untouched.
        /// </summary>
        public virtual object Clone()
        {
            NodeBase copy = (NodeBase)this.MemberwiseClone();
            copy._ChildNodes = new List<NodeBase>(this._ChildNodes);
            return copy;
        }

        public override string ToString()
        {
            return string.Format("id = {0} parent = {1} name = {2} order = {3} type = {4} type340 = {5}",
                _NodeID, _ParentID, _NodeName, _NodeOrder, _TreeNodeType, _TreeNodeType340);
        }
    }
}
