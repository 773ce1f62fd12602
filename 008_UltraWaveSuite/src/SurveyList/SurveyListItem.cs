/*
 * Holds one entry of a survey list as plain data: nullable keys for the item, its list and its
 * tree node, a sort position, the node's name and object, and an operation type. Every property
 * reads or writes its backing field directly, with no checks.
 */
using System;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.SurveyList
{
    public class SurveyListItem
    {
        #region Class Variables
        /// <summary>
        /// Each nullable int stays null until assigned, so callers must check HasValue before using
        /// an ID or the order.
        /// </summary>
        private int? _SurverListItemID;
        private int? _SureveyListID;
        private int? _TreeNodeID;
        private int? _ListItemOrder;
        private Node.NodeBusinessLogic.AssetOperationTypes _NodeOperationType;
        /// <summary>
        /// Starts as String.Empty rather than null, and nothing here derives it from _TreeNode or
        /// _TreeNodeID, so callers must keep the three consistent.
        /// </summary>
        private string _TreeNodeName = String.Empty;
        private NodeBase _TreeNode;
        #endregion

        #region Class Properties

        public int? SurveyListItemID
        {
            get { return _SurverListItemID; }
            set { _SurverListItemID = value; }
        }

        public int? SureveyListID
        {
            get { return _SureveyListID; }
            set { _SureveyListID = value; }
        }
        public int? TreeNodeID
        {
            get { return _TreeNodeID; }
            set { _TreeNodeID = value; }
        }
        public NodeBase TreeNode
        {
            get { return _TreeNode; }
            set { _TreeNode = value; }
        }
        public string TreeNodeName
        {
            get { return _TreeNodeName; }
            set { _TreeNodeName = value; }
        }
        public int? ListItemOrder
        {
            get { return _ListItemOrder; }
            set { _ListItemOrder = value; }
        }
        /// <summary>
        /// Holds the enum's default value until set.
        /// </summary>
        public Node.NodeBusinessLogic.AssetOperationTypes NodeOperationType
        {
            get { return _NodeOperationType; }
            set { _NodeOperationType = value; }
        }
        #endregion

    }

}
