/*
 * Copies, cuts and pastes nodes of a tree stored in tbl_mast_nodes. There are three placements:
 * under the target, above it, or below it. Each paste method loads the source and target with
 * GetEntireNode, asks DataTransfer.Instance.IsValidPaste for permission, and checks name clashes
 * with NodeNameExsits. Copies insert new rows (SaveEntireNode walks the whole source subtree;
 * SaveCategory handles a lone category). Cuts rewrite the existing row's parent and order through
 * UpdateTreeNode or UpdateCategory. Above and below pastes first shift the order of the siblings
 * in the database so the pasted node gets a free slot. The shared _sSQL field is rebuilt before
 * every statement.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic; 
using Npgsql;
using NpgsqlTypes;


using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite.Node
{
    
    public partial class NodeDataAccess : DataAccess 
    {
        #region Public Members

        #region Public Methods
 


        /// <summary>
        /// Inserts CurrentNode and every descendant it can handle as new rows, depth first. Each
        /// saved row's new id becomes the ParentID of its children before they are saved, so the
        /// copy keeps the source's shape. NodeCounter and CatCount grow as nodes are written.
        /// Returns true when no exception occurs, including for a node type neither case handles,
        /// in which case nothing is saved.
        /// </summary>
        public bool SaveEntireNode(NodeBase CurrentNode, bool WithIcons, bool PreserveID, ref int CatCount)
        {
            // Holds the id returned by the save of the current node. Children are attached to this
            // new row, not to the source's original parent.
            int? parentId = null;

            try
            { 
                switch (CurrentNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.Database:
                        var dbNode = (DatabaseNode)(CurrentNode as DatabaseNode);
                        // SaveDatabaseNode returns the id of the inserted database row, which
                        // becomes the parent id for its children.
                        parentId = SaveDatabaseNode(dbNode, WithIcons, PreserveID);

                        // Counts every node saved through this method across the whole recursion,
                        // including categories saved below tree nodes.
                        NodeCounter++;

                        for (int i = 0, loopTo = dbNode.ChildNodes.Count - 1; i <= loopTo; i++)
                        {
                            // Every child of a database node is taken as a TreeNode and saved
                            // recursively.
                            var c = (TreeNode)(dbNode.ChildNodes[i] as TreeNode);
                            c.ParentID = parentId;
                            // The order is requested for the new parent just before each child is
                            // saved. Convert.ToInt32 turns a null parentId into 0.
                            c.NodeOrder = GetNextOrderNumber(Convert.ToInt32(parentId));
                            SaveEntireNode(c, WithIcons, PreserveID, ref CatCount);
                        }

                        break;

                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        var treeNode = (TreeNode)(CurrentNode as TreeNode);
                        // SaveTreeNodeNode returns the new row's id, used below as the parent of
                        // this node's children.
                        parentId = SaveTreeNodeNode(treeNode, WithIcons, PreserveID);

                        NodeCounter++;

                        for (int i = 0, loopTo1 = treeNode.ChildNodes.Count - 1; i <= loopTo1; i++)
                        {
                            // Child tree nodes recurse. Category children are saved directly
                            // without descending. Children of any other type are skipped.
                            if (treeNode.ChildNodes[i].TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                            {
                                var c = (TreeNode)(treeNode.ChildNodes[i] as TreeNode);
                                c.ParentID = parentId;
                                c.NodeOrder = GetNextOrderNumber(Convert.ToInt32(parentId));
                                SaveEntireNode(c, WithIcons, PreserveID, ref CatCount);
                            }
                            else if (treeNode.ChildNodes[i].TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                            {
                                MeasurementNode mNode = (MeasurementNode)(treeNode.ChildNodes[i] as MeasurementNode);
                                mNode.ParentID = parentId;
                                mNode.NodeOrder = GetNextOrderNumber(Convert.ToInt32(parentId));
                                // Categories are saved with PreserveID only; WithIcons is not
                                // passed to them.
                                SaveCategoryNode(mNode, PreserveID);
                                // CatCount is passed by ref through every recursive call, so the
                                // caller sees the total number of categories saved in the whole
                                // subtree.
                                CatCount = CatCount + 1;
                                NodeCounter++;
                            }
                        }

                        break;
                }


                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Builds a numbered name for a copy pasted under ParentID. It finds the highest number
        /// already used in sibling names of the form "NodeName (n)" and adds one. For example, with
        /// siblings "Pump (1)" and "Pump (3)", it returns "Pump (4)". With no numbered sibling, it
        /// returns "Pump (1)".
        /// </summary>
        public string GetPasteNodeName(int ParentID, string NodeName)
        {
            int? nNameCount = null;
            IDataReader DR = null;


            try
            {
                // The SQLite query has no active filter. Other databases only count rows whose
                // active flag is true.
                if (_Database.DbType == DAShared.DbTypes.SQLite)
                {
                    _sSQL = "select node_name from tbl_mast_nodes where node_parentid={0} and node_name like '{1}' and node_name not like '{2}';";
                }
                else
                {
                    _sSQL = "select node_name from tbl_mast_nodes where active=true and node_parentid={0} and node_name like '{1}' and node_name not like '{2}';";
                }

                // Single quotes are doubled so the name stays inside the SQL literal. The first
                // pattern matches "Pump (anything)". The second excludes names with two bracketed
                // parts, such as "Pump (2) (1)", so copies of copies do not add to the count.
                _sSQL = string.Format(_sSQL, ParentID, NodeName.Replace("'", "''") + " (%)", NodeName.Replace("'", "''") + " (%) (%)");


                DR = ExecuteReader(_sSQL);

                while ((DR.Read()))
                {
                    string node_name = DR["node_name"].ToString();
                    if ((node_name != string.Empty))
                    {
                        // Removes the base name, leaving text such as " (3)" to be parsed.
                        node_name = node_name.Substring(NodeName.Length);
                    }

                    if ((node_name.IndexOf("(") >= 0 & node_name.IndexOf(")") >= 0))
                    {
                        int nPCount = 0;
                        // Parses the text between the first "(" and the first ")". Names such as
                        // "Pump (copy)" fail TryParse and are ignored.
                        if (int.TryParse(node_name.Substring(node_name.IndexOf("(") + 1, node_name.IndexOf(")") - node_name.IndexOf("(") - 1), out nPCount))
                        {
                            // Keeps the largest number seen. The first parsed value seeds it.
                            if ((!nNameCount.HasValue))
                            {
                                nNameCount = nPCount;
                            }
                            else if (nPCount > nNameCount & nNameCount.HasValue)
                            {
                                nNameCount = nPCount;
                            }
                        }
                    }
                }

                DR.Close();

                // No numbered sibling gives 1; otherwise the maximum plus one.
                if ((!nNameCount.HasValue))
                {
                    nNameCount = 1;
                }
                else
                {
                    nNameCount = nNameCount + 1;
                }

                return NodeName + " (" + nNameCount + ")";
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "NodeDataAccess", "GetPasteNodeName(int ParentID, string NodeName)");
            }
        }




        /// <summary>
        /// Pastes a copy of the source as a child of the target. Tree nodes are copied with their
        /// whole subtree. Categories are copied alone.
        /// </summary>
        private bool CopyPasteDefault(int SourceNodeID, int TargetNodeID)
        {
            try
            {
                // Both nodes are loaded with their descendants, so a tree-node source brings its
                // subtree into SaveEntireNode.
                NodeBase sourceNode = GetEntireNode(SourceNodeID);
                NodeBase targetNode = GetEntireNode(TargetNodeID);
                
                // A refused paste returns false here without being logged.
                if (DataTransfer.Instance.IsValidPaste(sourceNode, targetNode) == false)
                {
                    return false;
                }

                switch (sourceNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        {
                            
                            var currentNode = sourceNode as TreeNode;
                            currentNode.NodeName170 = string.Empty;
                            // ParentID is set to the target before NodeNameExsits runs, so the
                            // clash check concerns the target's children.
                            currentNode.ParentID = TargetNodeID;
                            if (NodeNameExsits(sourceNode, BLShared.UIModes.NewEntry))
                            {
                                // A tree node whose name clashes is renamed with the next free
                                // number instead of being rejected.
                                currentNode.NodeName = GetPasteNodeName(TargetNodeID, sourceNode.NodeName);
                            }
                            // The copy takes the order number GetNextOrderNumber gives for the
                            // target's children.
                            currentNode.NodeOrder = GetNextOrderNumber(TargetNodeID);
                            // Uses the two-argument SaveEntireNode overload.
                            return SaveEntireNode(currentNode, false);
                        }
                    case NodeBusinessLogic.TreeNodeTypes.Category:
                        {
                            
                            var categoryNode = sourceNode as MeasurementNode;
                            categoryNode.ParentID = TargetNodeID;
                            categoryNode.NodeOrder = GetNextOrderNumber(TargetNodeID);
                            // Categories are never renamed. A name clash under the target rejects
                            // the paste.
                            if (!NodeNameExsits(categoryNode, BLShared.UIModes.NewEntry))
                            {
                                return SaveCategory(categoryNode);
                            }
                            else
                            {
                                Log.Instance.LogMsg("Invalid paste. source node name is already exists under the target node.", Log.Level.Error);
                                return false;
                            }
                        }
                    default:
                        {
                            Log.Instance.LogMsg("Invalid paste. source node has invalid type.", Log.Level.Error);
                            return false;
                        }
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error occured while trying to copy-paste the node under selected node. " + ex.Message, Log.Level.Error);
                throw ex;
            }
        }


        /// <summary>
        /// Pastes a copy of the source as a sibling placed just before the target. The copy takes
        /// the target's order, and the target and every later sibling move down one place.
        /// </summary>
        private bool CopyPasteAbove(int SourceNodeID, int TargetNodeID)
        {
            try
            {
                NodeBase sourceNode = GetEntireNode(SourceNodeID);
                NodeBase targetNode = GetEntireNode(TargetNodeID);
                NodeBase preNode = null;

                // preNode is the node that will own the copy. For a tree-node or category target
                // it is the target's parent. For any other target type, such as a database, it is
                // the target itself.
                switch (targetNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        {
						
                            var tTreeNode = targetNode as TreeNode;
                            preNode = GetNode(Convert.ToInt32(tTreeNode.ParentID));
                            break;
                        }
                    case NodeBusinessLogic.TreeNodeTypes.Category:
                        {
						
                            var tCategoryNode = targetNode as MeasurementNode;
                            preNode = GetNode(Convert.ToInt32(tCategoryNode.ParentID));
                            break;
                        }
                    default:
                        {
                            preNode = targetNode;
                            break;
                        }
                }
                if (DataTransfer.Instance.IsValidPaste(sourceNode, targetNode) == false)
                {
                    return false;
                }

                switch (sourceNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        {
                            
                            var currentNode = sourceNode as TreeNode;
                            // Unlike the default paste, a tree node's name is always replaced by a
                            // numbered one here, even when no clash exists. For example, "Pump"
                            // becomes "Pump (1)" when no numbered sibling exists.
                            currentNode.NodeName = GetPasteNodeName(Convert.ToInt32(preNode.NodeID), sourceNode.NodeName);
                            currentNode.NodeName170 = string.Empty;
                            currentNode.ParentID = preNode.NodeID;
                            // Both branches give the copy the target's own order, so the copy
                            // takes the target's slot.
                            if (targetNode.NodeOrder == 0)
                            {
                                currentNode.NodeOrder = 0;
                            }
                            else
                            {
                                currentNode.NodeOrder = targetNode.NodeOrder;
                            }
                            // Shifts every child of preNode whose order is at least the target's,
                            // including the target itself. For example, with the target at 3 and
                            // siblings at 3, 4 and 5, these become 4, 5 and 6, and the copy is
                            // saved at 3.
                            _sSQL = "update tbl_mast_nodes set node_order=node_order+1 where node_parentid={0} and node_order>={1};";
                            _sSQL = string.Format(_sSQL, preNode.NodeID, targetNode.NodeOrder);
                            ExecuteSQL(_sSQL);
                            return SaveEntireNode(currentNode, false);
                        }
                    case NodeBusinessLogic.TreeNodeTypes.Category:
                        {
						
                            var categoryNode = sourceNode as MeasurementNode;
                            categoryNode.ParentID = preNode.NodeID;
                            if (targetNode.NodeOrder == 0)
                            {
                                categoryNode.NodeOrder = 0;
                            }
                            else
                            {
                                categoryNode.NodeOrder = targetNode.NodeOrder;
                            }
                            // For categories, the name check runs before the shift, so a rejected
                            // paste leaves sibling orders unchanged.
                            if (!NodeNameExsits(categoryNode, BLShared.UIModes.NewEntry))
                            {
                                _sSQL = "update tbl_mast_nodes set node_order=node_order+1 where node_parentid={0} and node_order>={1};";
                                _sSQL = string.Format(_sSQL, preNode.NodeID, targetNode.NodeOrder);
                                ExecuteSQL(_sSQL);
                                return SaveCategory(categoryNode);
                            }
                            else
                            {
                                Log.Instance.LogMsg("Invalid paste. source node name is already exists under the target node.", Log.Level.Error);
                                return false;
                            }
                        }
                    default:
                        {
                            Log.Instance.LogMsg("Invalid paste. source node has invalid type.", Log.Level.Error);
                            return false;
                        }
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error occured while trying to copy-paste the node above selected node. " + ex.Message, Log.Level.Error);
                throw ex;
            }
        }


        /// <summary>
        /// Pastes a copy of the source as a sibling placed just after the target. Only the siblings
        /// that come after the target move down.
        /// </summary>
        private bool CopyPasteBelow(int SourceNodeID, int TargetNodeID)
        {
            try
            {
                NodeBase sourceNode = GetEntireNode(SourceNodeID);
                NodeBase targetNode = GetEntireNode(TargetNodeID);
                NodeBase preNode = null;

                switch (targetNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        {
						
                            var tTreeNode = targetNode as TreeNode;
                            preNode = GetNode(Convert.ToInt32(tTreeNode.ParentID));
                            break;
                        }
                    case NodeBusinessLogic.TreeNodeTypes.Category:
                        {
						
                            var tCategoryNode = targetNode as MeasurementNode;
                            preNode = GetNode(Convert.ToInt32(tCategoryNode.ParentID));
                            break;
                        }
                    default:
                        {
                            preNode = targetNode;
                            break;
                        }
                }
                if (DataTransfer.Instance.IsValidPaste(sourceNode, targetNode) == false)
                {
                    return false;
                }

                switch (sourceNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        {
						
                            var currentNode = sourceNode as TreeNode;
                            currentNode.NodeName = GetPasteNodeName(Convert.ToInt32(preNode.NodeID), sourceNode.NodeName);
                            currentNode.NodeName170 = string.Empty;
                            currentNode.ParentID = preNode.NodeID;
                            // A database target makes the copy the first child, at order 0. The
                            // shift then uses >= with the database node's own order.
                            if (targetNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Database)
                            {
                                currentNode.NodeOrder = 0;
                            }
                            else
                            {
                                // Otherwise the copy is placed at the target's order plus one.
                                // Only siblings strictly after the target are shifted. For
                                // example, with the target at 3 and siblings at 4 and 5, these
                                // become 5 and 6, and the copy is saved at 4.
                                currentNode.NodeOrder = targetNode.NodeOrder + 1;
                            }
                            if (targetNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Database)
                            {
                                _sSQL = "update tbl_mast_nodes set node_order=node_order+1 where node_parentid={0} and node_order>={1};";
                            }
                            else
                            {
                                _sSQL = "update tbl_mast_nodes set node_order=node_order+1 where node_parentid={0} and node_order>{1};";
                            }
                            _sSQL = string.Format(_sSQL, preNode.NodeID, targetNode.NodeOrder);
                            ExecuteSQL(_sSQL);
                            return SaveEntireNode(currentNode, false);
                        }
                    case NodeBusinessLogic.TreeNodeTypes.Category:
                        {
						
                            var categoryNode = sourceNode as MeasurementNode;
                            categoryNode.ParentID = preNode.NodeID;
                            // Categories have no database special case; they always go at the
                            // target's order plus one.
                            categoryNode.NodeOrder = targetNode.NodeOrder + 1;
                            if (!NodeNameExsits(categoryNode, BLShared.UIModes.NewEntry))
                            {
                                // As with the above paste, the category shift runs only after the
                                // name check passes.
                                _sSQL = "update tbl_mast_nodes set node_order=node_order+1 where node_parentid={0} and node_order>{1};";
                                _sSQL = string.Format(_sSQL, preNode.NodeID, targetNode.NodeOrder);
                                ExecuteSQL(_sSQL);
                                return SaveCategory(categoryNode);
                            }
                            else
                            {
                                Log.Instance.LogMsg("Invalid paste. source node name is already exists under the target node.", Log.Level.Error);
                                return false;
                            }
                        }
                    default:
                        {
                            Log.Instance.LogMsg("Invalid paste. source node has invalid type.", Log.Level.Error);
                            return false;
                        }
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error occured while trying to copy-paste the node below selected node. " + ex.Message, Log.Level.Error);
                throw ex;
            }
        }

		
		/// <summary>
		/// Moves the existing source row to be a child of the target instead of inserting a copy.
		/// It has no try/catch, so exceptions reach the caller without being logged here.
		/// </summary>
		private bool CutPasteDefault(int SourceNodeID, int TargetNodeID)
        {
            int? sourceParentID = null;
            NodeBase tNode = GetEntireNode(TargetNodeID);

            // A category target is refused before the source is even loaded.
            if (tNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
            {
                Log.Instance.LogMsg("Invalid paste. target node is a measurement category. A measurement category can not be a parent of another node", Log.Level.Error);
                return false;
            }

            NodeBase sourceNode = GetEntireNode(SourceNodeID);
            if (DataTransfer.Instance.IsValidPaste(sourceNode, tNode) == false)
            {
                return false;
            }
            switch (sourceNode.TreeNodeType)
            {
                case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                    {
                        
                        var currentNode = sourceNode as TreeNode;
                        sourceParentID = currentNode.ParentID;
                        // Only a change of parent can bring in a name clash, so a move within the
                        // same parent skips the check.
                        if (sourceParentID != TargetNodeID)
                        {
                            currentNode.ParentID = TargetNodeID;
                            if (NodeNameExsits(currentNode, BLShared.UIModes.NewEntry))
                            {
                                Log.Instance.LogMsg("Invalid paste. source node name is already exists under the target node.", Log.Level.Error);
                                return false;
                            }
                        }
                        // UpdateTreeNode rewrites the existing row. Its children keep referring to
                        // its id and so move with it.
                        currentNode.ParentID = TargetNodeID;
                        currentNode.NodeOrder = GetNextOrderNumber(TargetNodeID);
                        return UpdateTreeNode(currentNode);
                    }
                case NodeBusinessLogic.TreeNodeTypes.Category:
                    {
                        
                        var currentNode = sourceNode as MeasurementNode;
                        sourceParentID = currentNode.ParentID;
                        if (sourceParentID != TargetNodeID)
                        {
                            currentNode.ParentID = TargetNodeID;
                            if (NodeNameExsits(currentNode, BLShared.UIModes.NewEntry))
                            {
                                Log.Instance.LogMsg("Invalid paste. source node name is already exists under the target node.", Log.Level.Error);
                                // Puts the in-memory parent back before refusing, so the loaded
                                // category is left as it was read.
                                currentNode.ParentID = sourceParentID;
                                return false;
                            }
                        }
                        currentNode.ParentID = TargetNodeID;
                        currentNode.NodeOrder = GetNextOrderNumber(TargetNodeID);
                        // The category is appended at the target's next order number and updated
                        // in place.
                        return UpdateCategory(currentNode);
                    }
                default:
                    {
                        Log.Instance.LogMsg("Invalid paste. source node has invalid type.", Log.Level.Error);
                        return false;
                    }
            }
        }


        /// <summary>
        /// Moves the existing source row so it sits just before the target under the target's
        /// parent. The source takes the target's old order, and the target and later siblings move
        /// down one.
        /// </summary>
        private bool CutPasteAbove(int SourceNodeID, int TargetNodeID)
        {
            try
            {
                NodeBase sourceNode = GetEntireNode(SourceNodeID);
                NodeBase targetNode = GetEntireNode(TargetNodeID);
                NodeBase preNode = null;

                switch (targetNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        {
                            
                            var tTreeNode = targetNode as TreeNode;
                            preNode = GetNode(Convert.ToInt32(tTreeNode.ParentID));
                            break;
                        }
                    case NodeBusinessLogic.TreeNodeTypes.Category:
                        {
                           
                            var tCategoryNode = targetNode as MeasurementNode;
                            preNode = GetNode(Convert.ToInt32(tCategoryNode.ParentID));
                            break;
                        }
                    default:
                        {
                            preNode = targetNode;
                            break;
                        }
                }


                if (DataTransfer.Instance.IsValidPaste(sourceNode, targetNode) == false)
                {
                    return false;
                }

                switch (sourceNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        {
						
                            var currentNode = sourceNode as TreeNode;
                            // The name check runs only when the node actually changes parent.
                            if (currentNode.ParentID != preNode.NodeID)
                            {
                                currentNode.ParentID = preNode.NodeID;
                                if (NodeNameExsits(currentNode, BLShared.UIModes.NewEntry))
                                {
                                    Log.Instance.LogMsg("Invalid paste. source node name is already exists under the target node.", Log.Level.Error);
                                    return false;
                                }
                            }
                            currentNode.ParentID = preNode.NodeID;
                            if (targetNode.NodeOrder == 0)
                            {
                                currentNode.NodeOrder = 0;
                            }
                            else
                            {
                                currentNode.NodeOrder = targetNode.NodeOrder;
                            }
                            // The shift also increments the source row if it is already a sibling
                            // at or after the target. UpdateTreeNode then overwrites it with the
                            // target's old order.
                            _sSQL = "update tbl_mast_nodes set node_order=node_order+1 where node_parentid={0} and node_order>={1};";
                            _sSQL = string.Format(_sSQL, preNode.NodeID, targetNode.NodeOrder);
                            ExecuteSQL(_sSQL);
                            // The update result is not checked; the method returns true after the
                            // switch.
                            UpdateTreeNode(currentNode);

                            break;
                        }
                    case NodeBusinessLogic.TreeNodeTypes.Category:
                        {
                        
                            var currentNode = sourceNode as MeasurementNode;
                            if (currentNode.ParentID != preNode.NodeID)
                            {
                                currentNode.ParentID = preNode.NodeID;
                                if (NodeNameExsits(currentNode, BLShared.UIModes.NewEntry))
                                {
                                    Log.Instance.LogMsg("Invalid paste. source node name is already exists under the target node.", Log.Level.Error);
                                    return false;
                                }
                            }
                            currentNode.ParentID = preNode.NodeID;
                            if (targetNode.NodeOrder == 0)
                            {
                                currentNode.NodeOrder = 0;
                            }
                            else
                            {
                                currentNode.NodeOrder = targetNode.NodeOrder;
                            }
                            _sSQL = "update tbl_mast_nodes set node_order=node_order+1 where node_parentid={0} and node_order>={1};";
                            _sSQL = string.Format(_sSQL, preNode.NodeID, targetNode.NodeOrder);
                            ExecuteSQL(_sSQL);
                            UpdateCategory(currentNode);

                            break;
                        }
                    default:
                        {
                            Log.Instance.LogMsg("Invalid paste. source node has invalid type.", Log.Level.Error);
                            return false;
                        }
                }
                // Writes the target back at its loaded order plus one, the same value the shift
                // gave it. For example, with siblings A at 1, T at 2 and B at 3, moving S above T
                // gives A 1, S 2, T 3, B 4.
                targetNode.NodeOrder = targetNode.NodeOrder + 1;
                // A database target is neither a tree node nor a category, so it is not rewritten.
                if (targetNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                {
                    UpdateTreeNode(targetNode as TreeNode);
                }
                else if (targetNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                {
                    UpdateCategory(targetNode as MeasurementNode);
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error occured while trying to cut-paste the node above selected node. " + ex.Message, Log.Level.Error);
                throw ex;
            }
        }


        /// <summary>
        /// Moves the existing source row so it sits just after the target under the target's
        /// parent. Both the cached view nodes and the database rows of later siblings are shifted.
        /// </summary>
        private bool CutPasteBelow(int SourceNodeID, int TargetNodeID)
        {
            try
            {
                NodeBase sourceNode = GetEntireNode(SourceNodeID);
                NodeBase targetNode = GetEntireNode(TargetNodeID);
                NodeBase preNode = null;

                switch (targetNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        {
						
                            var tTreeNode = targetNode as TreeNode;
                            preNode = GetNode(Convert.ToInt32(tTreeNode.ParentID));
                            break;
                        }
                    case NodeBusinessLogic.TreeNodeTypes.Category:
                        {
						
                            var tCategoryNode = targetNode as MeasurementNode;
                            preNode = GetNode(Convert.ToInt32(tCategoryNode.ParentID));
                            break;
                        }
                    default:
                        {
                            preNode = targetNode;
                            break;
                        }
                }


                if (DataTransfer.Instance.IsValidPaste(sourceNode, targetNode) == false)
                {
                    return false;
                }

                switch (sourceNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        {
						
                            var currentNode = sourceNode as TreeNode;
                            if (currentNode.ParentID != preNode.NodeID)
                            {
                                currentNode.ParentID = preNode.NodeID;
                                if (NodeNameExsits(currentNode, BLShared.UIModes.NewEntry))
                                {
                                    Log.Instance.LogMsg("Invalid paste. source node name is already exists under the target node.", Log.Level.Error);
                                    return false;
                                }
                            }
                            currentNode.ParentID = preNode.NodeID;
                            // The moved node takes the slot right after the target.
                            currentNode.NodeOrder = targetNode.NodeOrder + 1;
                            // IncreaseNodeOrder changes only the cached view nodes in
                            // _TreeNodeList. The SQL below changes the stored rows. The cache uses
                            // >= on the new order and the database uses > on the target's order,
                            // which selects the same integer orders. For example, with the target
                            // at 2, siblings at 3 and 4 become 4 and 5, and the source is saved at
                            // 3.
                            IncreaseNodeOrder(Convert.ToInt32(currentNode.ParentID), Convert.ToInt32(currentNode.NodeOrder));
                            _sSQL = "update tbl_mast_nodes set node_order=node_order+1 where node_parentid={0} and node_order>{1};";
                            _sSQL = string.Format(_sSQL, preNode.NodeID, targetNode.NodeOrder);
                            ExecuteSQL(_sSQL);
                            UpdateTreeNode(currentNode);
                            break;
                        }
                    case NodeBusinessLogic.TreeNodeTypes.Category:
                        {
                            var currentNode = sourceNode as MeasurementNode;
                            if (currentNode.ParentID != preNode.NodeID)
                            {
                                currentNode.ParentID = preNode.NodeID;
                                if (NodeNameExsits(currentNode, BLShared.UIModes.NewEntry))
                                {
                                    Log.Instance.LogMsg("Invalid paste. source node name is already exists under the target node.", Log.Level.Error);
                                    return false;
                                }
                            }
                            currentNode.ParentID = preNode.NodeID;
                            currentNode.NodeOrder = targetNode.NodeOrder + 1;
                            // Same two-step shift for a category: the cached view nodes first,
                            // then the database rows.
                            IncreaseNodeOrder(Convert.ToInt32(currentNode.ParentID), Convert.ToInt32(currentNode.NodeOrder));
                            _sSQL = "update tbl_mast_nodes set node_order=node_order+1 where node_parentid={0} and node_order>{1};";
                            _sSQL = string.Format(_sSQL, preNode.NodeID, targetNode.NodeOrder);
                            ExecuteSQL(_sSQL);
                            UpdateCategory(currentNode);

                            break;
                        }
                    default:
                        {
                            Log.Instance.LogMsg("Invalid paste. source node has invalid type.", Log.Level.Error);
                            return false;
                        }
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error occured while trying to cut-paste the node below selected node. " + ex.Message, Log.Level.Error);
                throw ex;
            }
        }


        /// <summary>
        /// Shifts the cached children of ParentID in _TreeNodeList down one place from
        /// CurrentOrder. It does not touch the database. It returns true on success. Any exception
        /// is rethrown as a GARRALIAException that carries this method's signature.
        /// </summary>
        private bool IncreaseNodeOrder(int ParentID, int CurrentOrder)
        {
            try
            {
                // ChildNodes entries are used as keys into the same _TreeNodeList to reach each
                // child's view object.
                NodeBaseView parentNode = (NodeBaseView)(_TreeNodeList[ParentID] as NodeBaseView);
                for (int i = 0, loopTo = parentNode.ChildNodes.Count - 1; i <= loopTo; i++)
                {
                    NodeBaseView childNode = (NodeBaseView)(_TreeNodeList[parentNode.ChildNodes[i]] as NodeBaseView);
                    // The >= comparison also moves the child currently at CurrentOrder, which
                    // leaves that slot free for the inserted node.
                    if (childNode.NodeOrder >= CurrentOrder)
                    {
                        childNode.NodeOrder = childNode.NodeOrder + 1;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "NodeDataAccess", "IncreaseNodeOrder(int ParentID, int CurrentOrder)");
            }
        }

        /// <summary>
        /// Appends the ids of CurrentNode and all its descendants to NodeIDs, as strings, each node
        /// before its children. The list is added to, not cleared. A null node adds nothing. Node
        /// types other than database, tree node and category are skipped along with their children.
        /// </summary>
        private void GetNodeIDs(List<string> NodeIDs, NodeBase CurrentNode)
        {
            if ((CurrentNode != null))
            {
                switch (CurrentNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.Database:
                        {
					
                            var dbNode = (DatabaseNode)(CurrentNode as DatabaseNode);

                            NodeIDs.Add(dbNode.NodeID.ToString());
                            for (int i = 0, loopTo = dbNode.ChildNodes.Count - 1; i <= loopTo; i++)
                                GetNodeIDs(NodeIDs, dbNode.ChildNodes[i]);
                            break;
                        }
                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        {
						
                            var treeNode = (TreeNode)(CurrentNode as TreeNode);

                            NodeIDs.Add(treeNode.NodeID.ToString());
                            for (int i = 0, loopTo1 = treeNode.ChildNodes.Count - 1; i <= loopTo1; i++)
                                GetNodeIDs(NodeIDs, treeNode.ChildNodes[i]);
                            break;
                        }
                    case NodeBusinessLogic.TreeNodeTypes.Category:
                        {
                            // Categories add only their own id; their children are not visited.
                            NodeIDs.Add(CurrentNode.NodeID.ToString());
                            break;
                        }
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Running total of nodes written by SaveEntireNode. Nothing here resets it, so it
        /// accumulates across calls until a caller sets it back to 0.
        /// </summary>
        public int NodeCounter { get; set; } = 0;


        #endregion

        #endregion

    }
    }
