/*
 * Keeps an in-memory map of node views, _TreeNodeList keyed by node id, in step with added, edited
 * and removed nodes, and inserts database and tree nodes into tbl_mast_nodes. The in-memory
 * methods look up the parent view, build or refresh the child view, update the parent's ChildNodes
 * and ChildNodeType, and set _TreeNodeListChanged. The insert methods branch on the backend. For
 * SQLite they run a formatted SQL insert with a last-insert-id query appended and read the id back
 * through a reader. For any other backend they hand the object to PersistenceFacade and read the
 * stored row back to learn its id. Images go through the same transaction as the row, and
 * SaveTreeNodeNode feeds the committed node to AddTreeNode so the map matches the table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using Npgsql;
using UltraWave_Suite;
using UltraWave_Suite.Bearing;
using UltraWave_Suite.Database;
using UltraWave_Suite.Grease;
using UltraWave_Suite.GreaseGun;
using System.Linq;
using UltraWave_Suite.Persistency.DAL;
using UltraWave_Suite.Views;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite.Node
{
    public partial class NodeDataAccess : DataAccess
    {
        #region operations dealing with the nodes in memory
        /// <summary>
        /// Adds a view for a new tree node under its parent. It returns false and changes nothing
        /// when the entry for ParentID is not a NodeBaseView. Any exception comes back wrapped in
        /// GARRALIAException.
        /// </summary>
        private bool AddTreeNode(TreeNode CurrentTreeNode)
        {
            try
            {
                // The 'as' cast yields null for an entry of another type, and the check below
                // turns that into a false result.
                NodeBaseView CurrentParentNodeView = _TreeNodeList[CurrentTreeNode.ParentID] as NodeBaseView;
                if (CurrentParentNodeView == null)
                    return false;
                TreeNodeView CurrentTreeNodeView = new TreeNodeView();
                // A freshly added node starts with no alarm levels. This writes to the caller's
                // TreeNode, so the caller sees both levels set to null afterwards.
                CurrentTreeNode.AlarmLevel = null;
                CurrentTreeNode.LubeAlarmLevel = null;
                PrepareTreeNodeView(CurrentTreeNodeView, CurrentTreeNode);
                // The view is stored under the id that PrepareTreeNodeView copied onto it.
                // SaveTreeNodeNode removes any entry with that id first, so this Add is not given
                // an id already present.
                _TreeNodeList.Add(CurrentTreeNodeView.NodeID, CurrentTreeNodeView);
                // Setting this flag marks the map as changed for code that reads _TreeNodeList.
                _TreeNodeListChanged = true;
                // ChildNodes holds ints, so NodeID is converted. The Contains check keeps an id
                // such as 42 from being listed twice when the parent already held it.
                if (!CurrentParentNodeView.ChildNodes.Contains(Convert.ToInt32(CurrentTreeNodeView.NodeID)))
                    CurrentParentNodeView.ChildNodes.Add(Convert.ToInt32(CurrentTreeNodeView.NodeID));
                // The parent is marked as holding tree nodes, whatever kinds of children it listed
                // before.
                CurrentParentNodeView.ChildNodeType = NodeBusinessLogic.ChildNodeTypes.TreeNode;
                return true;
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "NodeDataAccess", "AddTreeNode(TreeNode CurrentTreeNode)");
            }
        }
        /// <summary>
        /// Refreshes an existing TreeNodeView in place and relinks it when its parent changed. It
        /// returns false when the id does not map to a TreeNodeView, for example when the id
        /// belongs to a CategoryView.
        /// </summary>
        private bool ModifyTreeNode(TreeNode CurrentTreeNode)
        {
            try
            {
                TreeNodeView ExistingNodeView = _TreeNodeList[CurrentTreeNode.NodeID] as TreeNodeView;
                if (ExistingNodeView == null)
                    return false;
                // On a move, the node is first unlinked from its old parent. A parent left with no
                // children gets ChildNodeType None, so it no longer claims a kind of child.
                if (ExistingNodeView.ParentID != CurrentTreeNode.ParentID)
                {
                    NodeBaseView OldParentNodeView = _TreeNodeList[ExistingNodeView.ParentID] as NodeBaseView;
                    OldParentNodeView.ChildNodes.Remove(Convert.ToInt32(ExistingNodeView.NodeID));
                    if (OldParentNodeView.ChildNodes.Count == 0)
                        OldParentNodeView.ChildNodeType = NodeBusinessLogic.ChildNodeTypes.None;
                }
                // A null level in the incoming node means "keep the current one". An edit that
                // carries no alarm state therefore does not wipe the levels the view already
                // shows. AddTreeNode does the reverse and clears them.
                if (CurrentTreeNode.AlarmLevel == null)
                    CurrentTreeNode.AlarmLevel = ExistingNodeView.AlarmLevel;
                if (CurrentTreeNode.LubeAlarmLevel == null)
                    CurrentTreeNode.LubeAlarmLevel = ExistingNodeView.LubeAlarmLevel;
                // The view object is reused rather than replaced, so the parent's ChildNodes and
                // the map entry stay valid.
                PrepareTreeNodeView(ExistingNodeView, CurrentTreeNode);
                _TreeNodeListChanged = true;
                // ParentID is read after the refresh, so it is the parent the view now holds. For
                // an unmoved node this is the same parent as before.
                NodeBaseView NewListNodeBaseView = _TreeNodeList[ExistingNodeView.ParentID] as NodeBaseView;
                if (NewListNodeBaseView != null)
                {
                    // The parent's ChildNodeType follows this node's TreeNodeType. A TreeNodeType
                    // other than TreeNode or Category leaves it as it was.
                    if (ExistingNodeView.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                        NewListNodeBaseView.ChildNodeType = NodeBusinessLogic.ChildNodeTypes.TreeNode;
                    else if (ExistingNodeView.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                        NewListNodeBaseView.ChildNodeType = NodeBusinessLogic.ChildNodeTypes.Category;
                    // IndexOf < 0 adds the id only when it is missing. That is the case after a
                    // move, while an unmoved node is already listed and is not added again.
                    if (NewListNodeBaseView.ChildNodes.IndexOf(Convert.ToInt32(ExistingNodeView.NodeID)) < 0)
                        NewListNodeBaseView.ChildNodes.Add(Convert.ToInt32(ExistingNodeView.NodeID));
                }
                return true;
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "NodeDataAccess", "ModifyTreeNode(TreeNode CurrentTreeNode)");
            }
        } 
        /// <summary>
        /// Copies a measurement node into its category view. The linked grease, grease gun, bearing
        /// and fault-frequency bearing are looked up only when their ids are set. When an id is
        /// null, the view keeps whatever it held before. CategoryDetail and its CategorySensor must
        /// not be null. Any error comes back wrapped in GARRALIAException.
        /// </summary>
        private bool PrepareCategoryView(CategoryView CategoryView, MeasurementNode CurrentCategory)
        {
            // All copies below write straight onto the passed view, so a view reused by
            // ModifyCategory ends up with the new values.
            try
            {
                CategoryView.NodeID = CurrentCategory.NodeID;
                CategoryView.NodeOrder = CurrentCategory.NodeOrder;
                CategoryView.ParentID = CurrentCategory.ParentID;
                CategoryView.NodeName = CurrentCategory.NodeName;
                CategoryView.TreeNodeType = CurrentCategory.TreeNodeType;
                CategoryView.TreeNodeType340 = CurrentCategory.TreeNodeType340;
                CategoryView.AttachedAlarms = CurrentCategory.AttachedAlarms;
                CategoryView.AlarmLevel = CurrentCategory.AlarmLevel;
                CategoryView.LubeAlarmLevel = CurrentCategory.LubeAlarmLevel;
                // Interval, interval type and sensor come from CategoryDetail, so a null
                // CategoryDetail throws here.
                CategoryView.CategoryIntervel = CurrentCategory.CategoryDetail.CategoryIntervel;
                CategoryView.IntervelType = CurrentCategory.CategoryDetail.IntervelType;
                CategoryView.CategorySensor = CurrentCategory.CategoryDetail.CategorySensor;
                // IsExtended is copied from the sensor itself, so a null CategorySensor throws at
                // this line.
                CategoryView.IsExtended = CurrentCategory.CategoryDetail.CategorySensor.IsExtended;
                // Each id is cast from a nullable to int only after this null check, so a missing
                // link never reaches the lookup.
                if (CurrentCategory.CategoryDetail.GreaseId != null)
                    CategoryView.Grease = GreaseBusinessLogic.FindGrease((int)CurrentCategory.CategoryDetail.GreaseId);
                if (CurrentCategory.CategoryDetail.GreaseGunId != null)
                    CategoryView.GreaseGun = GreaseGunBusinessLogic.FindGreaseGun((int)CurrentCategory.CategoryDetail.GreaseGunId);
                // The same FindBearing call serves two kinds of bearing. BearingID is looked up as
                // btLubrication and BearingFaultFreqID as btFaultFrequency, which keeps the two
                // links apart even when they share a number.
                if (CurrentCategory.CategoryDetail.BearingID != null)
                    CategoryView.Bearing = BearingBusinessLogic.FindBearing(BearingBusinessLogic.BearingType.btLubrication, (int)CurrentCategory.CategoryDetail.BearingID);
                if (CurrentCategory.CategoryDetail.BearingFaultFreqID != null)
                    CategoryView.BearingFaultFreq = BearingBusinessLogic.FindBearing(BearingBusinessLogic.BearingType.btFaultFrequency, (int)CurrentCategory.CategoryDetail.BearingFaultFreqID);
                // BearingRotatingSpeed follows the same rule as the links: a null value leaves the
                // view's earlier speed in place.
                if (CurrentCategory.CategoryDetail.BearingRotatingSpeed != null)
                    CategoryView.BearingRotatingSpeed = CurrentCategory.CategoryDetail.BearingRotatingSpeed;
                return true;
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "NodeDataAccess", "PrepareCategoryView(CategoryView CategoryView, Category CurrentCategory)");
            }
        }
        /// <summary>
        /// Adds a view for a new category under its parent. It returns false when the parent entry
        /// is not a NodeBaseView.
        /// </summary>
        private bool AddCategory(MeasurementNode CurrentCategory)
        {
            try
            {
                NodeBaseView CurrentParentNodeView = _TreeNodeList[CurrentCategory.ParentID] as NodeBaseView;
                if (CurrentParentNodeView == null)
                    return false;
                // As in AddTreeNode, a new category starts with no alarm levels, and the caller's
                // object is changed.
                CurrentCategory.AlarmLevel = null;
                CurrentCategory.LubeAlarmLevel = null;
                CategoryView CurrentCategoryView = new CategoryView();
                PrepareCategoryView(CurrentCategoryView, CurrentCategory);
                // The view goes into both the id map and _CategoryViewList, so the two collections
                // hold the same CategoryView object.
                _TreeNodeList.Add(CurrentCategoryView.NodeID, CurrentCategoryView);
                _CategoryViewList.Add(CurrentCategoryView);
                _TreeNodeListChanged = true;
                CurrentParentNodeView.ChildNodes.Add(Convert.ToInt32(CurrentCategoryView.NodeID));
                // The parent is marked as holding categories once one category is added to it.
                CurrentParentNodeView.ChildNodeType = NodeBusinessLogic.ChildNodeTypes.Category;
                return true;
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "NodeDataAccess", "AddCategory(Category CurrentCategory)");
            }
        }
        /// <summary>
        /// Refreshes an existing CategoryView in place, moving it between parents when ParentID
        /// changed. It returns false when the id does not map to a CategoryView.
        /// </summary>
        private bool ModifyCategory(MeasurementNode CurrentCategory)
        {
            try
            {
                CategoryView ExistingCategoryView = _TreeNodeList[CurrentCategory.NodeID] as CategoryView;
                if (ExistingCategoryView == null)
                    return false;
                // Unlinks the category from its old parent before the refresh. An emptied parent
                // is reset to ChildNodeType None.
                if (ExistingCategoryView.ParentID != CurrentCategory.ParentID)
                {
                    NodeBaseView OldParentNodeView = _TreeNodeList[ExistingCategoryView.ParentID] as NodeBaseView;
                    OldParentNodeView.ChildNodes.Remove(Convert.ToInt32(ExistingCategoryView.NodeID));
                    if (OldParentNodeView.ChildNodes.Count == 0)
                        OldParentNodeView.ChildNodeType = NodeBusinessLogic.ChildNodeTypes.None;
                }
                // An empty AttachedAlarms list keeps the alarms already on the view, so an edit
                // without alarms does not detach them. A null list throws here and comes back
                // wrapped.
                if (CurrentCategory.AttachedAlarms.Count == 0)
                    CurrentCategory.AttachedAlarms = ExistingCategoryView.AttachedAlarms;
                // Null alarm levels mean "keep current", the same rule as in ModifyTreeNode.
                if (CurrentCategory.AlarmLevel == null)
                    CurrentCategory.AlarmLevel = ExistingCategoryView.AlarmLevel;
                if (CurrentCategory.LubeAlarmLevel == null)
                    CurrentCategory.LubeAlarmLevel = ExistingCategoryView.LubeAlarmLevel;
                // PrepareCategoryView also looks up grease, grease gun and bearings again for any
                // ids that are set.
                PrepareCategoryView(ExistingCategoryView, CurrentCategory);
                _TreeNodeListChanged = true;
                // The new parent is taken from the refreshed view. The category's id is added
                // there if missing, and the parent's ChildNodeType is set from the category's
                // TreeNodeType.
                NodeBaseView NewListNodeBaseView = _TreeNodeList[ExistingCategoryView.ParentID] as NodeBaseView;
                if (NewListNodeBaseView != null)
                {
                    if (ExistingCategoryView.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                        NewListNodeBaseView.ChildNodeType = NodeBusinessLogic.ChildNodeTypes.TreeNode;
                    else if (ExistingCategoryView.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                        NewListNodeBaseView.ChildNodeType = NodeBusinessLogic.ChildNodeTypes.Category;
                    if (NewListNodeBaseView.ChildNodes.IndexOf(Convert.ToInt32(ExistingCategoryView.NodeID)) < 0)
                        NewListNodeBaseView.ChildNodes.Add(Convert.ToInt32(ExistingCategoryView.NodeID));
                }
                return true;
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "NodeDataAccess", "ModifyCategory(Category CurrentCategory)");
            }
        }
        /// <summary>
        /// NodeIds[0] is the node being removed. It is the only id taken out of its parent's child
        /// list. All ids, the first included, are then dropped from _TreeNodeList. An empty list
        /// fails on NodeIds[0] and comes back as GARRALIAException.
        /// </summary>
        private bool RemoveNode(List<String> NodeIds)
        {
            try
            {
                NodeBaseView RemoveNodeBaseView = _TreeNodeList[Convert.ToInt32(NodeIds[0])] as NodeBaseView;
                if (RemoveNodeBaseView == null)
                    return false;
                // A node with no parent, such as a root, skips the unlink step and is only dropped
                // from the map.
                if (RemoveNodeBaseView.ParentID != null)
                {
                    NodeBaseView ParentNodeBaseView = _TreeNodeList[Convert.ToInt32(RemoveNodeBaseView.ParentID)] as NodeBaseView;
                    if (ParentNodeBaseView != null)
                    {
                        // Only the first id is unlinked, because the other ids are expected to be
                        // descendants whose parents are removed with them.
                        ParentNodeBaseView.ChildNodes.Remove(Convert.ToInt32(NodeIds[0]));
                        if (ParentNodeBaseView.ChildNodes.Count == 0)
                            ParentNodeBaseView.ChildNodeType = NodeBusinessLogic.ChildNodeTypes.None;
                    }
                }
                // Example: for NodeIds "7", "12" and "13", id 7 is first taken out of its parent's
                // ChildNodes. Then 7, 12 and 13 are all removed from _TreeNodeList.
                for (int i = 0; i < NodeIds.Count; i++)
                    _TreeNodeList.Remove(Convert.ToInt32(NodeIds[i]));
                _TreeNodeListChanged = true;
                return true;
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "NodeDataAccess", "RemoveNode(int NodeID)");
            }
        }
        #endregion
        #region operations dealing with the nodes in the database
        /// <summary>
        /// Inserts a database node and returns its new id. On SQLite it returns null when the
        /// insert yields no id row. The icon is saved in the same transaction as the row.
        /// </summary>
        private int? SaveDatabaseNode(DatabaseNode CurrentDatabase)
        {
            IDataReader reader = null;
            IDbTransaction trans = null;
            int? NewNodeID = null;
            // CurrentParentID is overwritten with NewNodeID before every return. Despite its name,
            // the result is the new node's id.
            int? CurrentParentID = CurrentDatabase.ParentID;
            // A node with no parent is attached to the root parent. This writes to the caller's
            // object, so it keeps that parent id afterwards.
            if (CurrentDatabase.ParentID == null)
                CurrentDatabase.ParentID = this.GetRootParentID();
            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                // Single quotes in NodeName are doubled so they survive inside the SQL literal;
                // for example, Pump's becomes Pump''s. The two type enums are written through
                // GetHashCode.
                _sSQL = "insert into tbl_mast_nodes (node_name, node_key, node_parentid, node_order, node_type_340) values ('{0}',{1},{2},{3},{4});";
                _sSQL = String.Format(_sSQL, CurrentDatabase.NodeName.Replace("'", "''"), CurrentDatabase.TreeNodeType.GetHashCode(), CurrentDatabase.ParentID, CurrentDatabase.NodeOrder, CurrentDatabase.TreeNodeType340.GetHashCode());
                // The text from LastInsertID is appended to the same command, so one ExecuteReader
                // both inserts the row and returns the generated id as the first column.
                _sSQL += _Database.LastInsertID("");
                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = _sSQL;
                cmd.Connection = _Database.GetConnection();
                // The connection is opened before the transaction is requested from _Database. The
                // command is then bound to that transaction.
                _Database.OpenConnection();
                trans = _Database.GetTransaction();
                cmd.Transaction = trans;
                try
                {
                    reader = cmd.ExecuteReader();
                    // The id is read from the first column of the first row. The reader is closed
                    // before SaveNodeImage runs further commands on the same connection and
                    // transaction.
                    if (reader.Read())
                        NewNodeID = Convert.ToInt32(reader[0].ToString());
                    reader.Close();
                    // Without an id there is nothing to attach the icon to, so the insert is
                    // rolled back and null is returned.
                    if (NewNodeID != null)
                    { 
                        if (CurrentDatabase.DatabaseIcon != null)
                            SaveNodeImage(CurrentDatabase.DatabaseIcon, Convert.ToInt32(NewNodeID), trans);

                        // The commit covers both the node row and its image, so they are stored
                        // together or not at all.
                        trans.Commit();
                    }
                    else
                        trans.Rollback();
                    CurrentParentID = NewNodeID;

                    return CurrentParentID;
                }
                catch (Exception ex)
                {
                    // Any failure in the insert or the image save rolls back the transaction
                    // before rethrowing.
                    trans.Rollback();
                    throw ex;
                }
                finally
                {
                    // The finally block runs on success and on failure. It closes the reader,
                    // disposes the transaction and closes the connection, so each call leaves the
                    // connection closed.
                    if (reader != null)
                        reader.Close();
                    if (trans != null)
                        trans.Dispose();
                    _Database.CloseConnection();
                }
            }
            else // not sqlite
            {
                // In this branch the transaction lives inside _Database and is reached through
                // CurrentTransaction, so the local trans stays null.
                _Database.OpenConnection();
                _Database.BeginTransaction();
                // NodeID is cleared so the persistence layer treats the object as a new row.
                CurrentDatabase.NodeID = null;

                try
                {
                    PersistenceFacade.GetInstance.Set(CurrentDatabase);
                    // After the save, the object is read back through the facade. Only a single
                    // match supplies the id; zero or several matches leave NewNodeID null.
                    List<object> nodes = PersistenceFacade.GetInstance.Get(CurrentDatabase, DatabaseNode.className);
                    
                    if (nodes.Count == 1)
                        NewNodeID = Convert.ToInt32(((DatabaseNode)nodes[0]).NodeID);
                    
                    // Unlike the SQLite branch, SaveNodeImage is called whether or not
                    // DatabaseIcon is set. It is given the id converted from NewNodeID.
                    SaveNodeImage(CurrentDatabase.DatabaseIcon, Convert.ToInt32(NewNodeID), _Database.CurrentTransaction);
                    
                    _Database.CommitTransaction();
                    CurrentParentID = NewNodeID;

                    return CurrentParentID;
                }
                catch (Exception ex)
                {
                    // On failure the transaction is rolled back and the PersistenceFacade cache is
                    // cleared before rethrowing.
                    _Database.RollBackTransaction();
                    PersistenceFacade.GetInstance.ClearCache();
                    throw ex;
                }
                finally
                {
                    if (trans != null)
                        trans.Dispose();
                }
            }
        }
        /// <summary>
        /// Same insert as the one-argument overload, with two switches. WithIcons decides whether
        /// DatabaseIcon is saved. PreserveID decides whether the node keeps its own NodeID or
        /// receives a new one.
        /// </summary>
        private int? SaveDatabaseNode(DatabaseNode CurrentDatabase, bool WithIcons, bool PreserveID)
        {
            IDataReader reader = null;
            IDbTransaction trans = null;
            int? NewNodeID = null;
            int? CurrentParentID = CurrentDatabase.ParentID;
            if (CurrentDatabase.ParentID == null)
                CurrentDatabase.ParentID = this.GetRootParentID();

            if (PreserveID)
            {
                if (_Database.DbType == DAShared.DbTypes.SQLite)
                {
                    // With PreserveID, the SQLite insert writes node_id from NodeID and tagid from
                    // m_guid, so the stored row keeps the caller's identity.
                    _sSQL = "insert into tbl_mast_nodes (node_id, node_name, node_key, node_parentid, node_order, tagid, node_type_340) values ({0},'{1}',{2},{3},{4},'{5}',{6});";
                    _sSQL = String.Format(_sSQL, CurrentDatabase.NodeID, CurrentDatabase.NodeName.Replace("'", "''"), CurrentDatabase.TreeNodeType.GetHashCode(), CurrentDatabase.ParentID, CurrentDatabase.NodeOrder, CurrentDatabase.m_guid, CurrentDatabase.TreeNodeType340.GetHashCode());
                    _sSQL += _Database.LastInsertID("");
                    IDbCommand cmd = _Database.GetCommand();
                    cmd.CommandText = _sSQL;
                    cmd.Connection = _Database.GetConnection();
                    _Database.OpenConnection();
                    trans = _Database.GetTransaction();
                    cmd.Transaction = trans;
                    try
                    {
                        reader = cmd.ExecuteReader();
                        if (reader.Read())
                            NewNodeID = Convert.ToInt32(reader[0].ToString());
                        reader.Close();
                        if (NewNodeID != null)
                        {
                            // The icon is saved only when WithIcons is true and an icon exists. It
                            // goes through the insert's transaction, before the commit.
                            if (WithIcons && CurrentDatabase.DatabaseIcon != null)
                                SaveNodeImage(CurrentDatabase.DatabaseIcon, Convert.ToInt32(NewNodeID), trans);
                            trans.Commit();
                        }
                        else
                            trans.Rollback();
                        CurrentParentID = NewNodeID;

                        return CurrentParentID;
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        throw ex;
                    }
                    finally
                    {
                        if (reader != null)
                            reader.Close();
                        if (trans != null)
                            trans.Dispose();
                        _Database.CloseConnection();
                    }
                }
                else // not sqlite
                {
                    // Without SQLite, the object goes to the facade with its NodeID and m_guid
                    // left as they are.
                    _Database.OpenConnection();
                    _Database.BeginTransaction();
                    try
                    {
                        PersistenceFacade.GetInstance.Set(CurrentDatabase);
                        List<object> nodes = PersistenceFacade.GetInstance.Get(CurrentDatabase, DatabaseNode.className);
                        // Only a single matching row sets the id and allows the icon save.
                        // Otherwise the empty transaction is still committed and null is returned.
                        if (nodes.Count == 1)
                        {
                            NewNodeID = Convert.ToInt32(((DatabaseNode)nodes[0]).NodeID);
                            if (WithIcons && CurrentDatabase.DatabaseIcon != null)
                                SaveNodeImage(CurrentDatabase.DatabaseIcon, Convert.ToInt32(NewNodeID), _Database.CurrentTransaction);
                        }                        
                        _Database.CommitTransaction();
                        CurrentParentID = NewNodeID;

                        return CurrentParentID;
                    }
                    catch (Exception ex)
                    {
                        _Database.RollBackTransaction();
                        PersistenceFacade.GetInstance.ClearCache();
                        throw ex;
                    }
                    finally
                    {
                        if (trans != null)
                            trans.Dispose();
                    }
                }
            }
            else
            {
                // Without PreserveID, NodeID is cleared for both backends, so the insert produces
                // a new id.
                CurrentDatabase.NodeID = null;

                if (_Database.DbType == DAShared.DbTypes.SQLite)
                {
                    // This SQLite insert omits node_id but still writes m_guid into tagid.
                    _sSQL = "insert into tbl_mast_nodes (node_name, node_key, node_parentid, node_order, tagid, node_type_340) values ('{0}',{1},{2},{3},'{4}',{5});";
                    _sSQL = String.Format(_sSQL, CurrentDatabase.NodeName.Replace("'", "''"), CurrentDatabase.TreeNodeType.GetHashCode(), CurrentDatabase.ParentID, CurrentDatabase.NodeOrder, CurrentDatabase.m_guid, CurrentDatabase.TreeNodeType340.GetHashCode());
                    _sSQL += _Database.LastInsertID("");
                    IDbCommand cmd = _Database.GetCommand();
                    cmd.CommandText = _sSQL;
                    cmd.Connection = _Database.GetConnection();
                    _Database.OpenConnection();
                    trans = _Database.GetTransaction();
                    cmd.Transaction = trans;
                    try
                    {
                        reader = cmd.ExecuteReader();
                        if (reader.Read())
                            NewNodeID = Convert.ToInt32(reader[0].ToString());
                        reader.Close();
                        if (NewNodeID != null)
                        {
                            if (WithIcons && CurrentDatabase.DatabaseIcon != null)
                                SaveNodeImage(CurrentDatabase.DatabaseIcon, Convert.ToInt32(NewNodeID), trans);

                            trans.Commit();
                        }
                        else
                            trans.Rollback();
                        CurrentParentID = NewNodeID;

                        return CurrentParentID;
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        throw ex;
                    }
                    finally
                    {
                        if (reader != null)
                            reader.Close();
                        if (trans != null)
                            trans.Dispose();
                        _Database.CloseConnection();
                    }
                }
                else // not sqlite
                {
                    _Database.OpenConnection();
                    _Database.BeginTransaction();
                    CurrentDatabase.NodeID = null;
                    // Unlike the SQLite path, this branch clears m_guid as well as NodeID before
                    // Set.
                    CurrentDatabase.m_guid = Guid.Empty;
                    try
                    {
                        PersistenceFacade.GetInstance.Set(CurrentDatabase);
                        List<object> nodes = PersistenceFacade.GetInstance.Get(CurrentDatabase, DatabaseNode.className);
                        if (nodes.Count == 1)
                        {
                            NewNodeID = Convert.ToInt32(((DatabaseNode)nodes[0]).NodeID);
                            if (WithIcons && CurrentDatabase.DatabaseIcon != null)
                                SaveNodeImage(CurrentDatabase.DatabaseIcon, Convert.ToInt32(NewNodeID), _Database.CurrentTransaction);
                        }
                        _Database.CommitTransaction();
                        CurrentParentID = NewNodeID;

                        return CurrentParentID;
                    }
                    catch (Exception ex)
                    {
                        _Database.RollBackTransaction();
                        PersistenceFacade.GetInstance.ClearCache();
                        throw ex;
                    }
                    finally
                    {
                        if (trans != null)
                            trans.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Variant for use inside a caller's SQLite transaction. The SQLite branches neither open,
        /// commit, roll back nor close anything, so the caller owns Trans and the connection. The
        /// non-SQLite branches ignore Trans and run their own transaction through _Database.
        /// </summary>
        private int? SaveDatabaseNode(DatabaseNode CurrentDatabase, bool WithIcons, bool PreserveID, IDbTransaction Trans)
        {
            IDataReader reader = null;
            int? NewNodeID = null;
            int? CurrentParentID = CurrentDatabase.ParentID;
            if (CurrentDatabase.ParentID == null)
                CurrentDatabase.ParentID = this.GetRootParentID();

            if (PreserveID)
            {
                if (_Database.DbType == DAShared.DbTypes.SQLite)
                {
                    _sSQL = "insert into tbl_mast_nodes (node_id, node_name, node_key, node_parentid, node_order, tagid, node_type_340) values ({0},'{1}',{2},{3},{4},'{5}',{6});";
                    _sSQL = String.Format(_sSQL, CurrentDatabase.NodeID, CurrentDatabase.NodeName.Replace("'", "''"), CurrentDatabase.TreeNodeType.GetHashCode(), CurrentDatabase.ParentID, CurrentDatabase.NodeOrder, CurrentDatabase.m_guid, CurrentDatabase.TreeNodeType340.GetHashCode());
                    _sSQL += _Database.LastInsertID("");
                    IDbCommand cmd = _Database.GetCommand();
                    cmd.CommandText = _sSQL;
                    cmd.Connection = _Database.GetConnection();
                    // Trans is attached to a command on _Database's connection. Trans must belong
                    // to that connection and must already be open.
                    cmd.Transaction = Trans;
                    try
                    {
                        reader = cmd.ExecuteReader();
                        if (reader.Read())
                            NewNodeID = Convert.ToInt32(reader[0].ToString());
                        reader.Close();
                        if (NewNodeID != null)
                        {
                            if (WithIcons && CurrentDatabase.DatabaseIcon != null)
                                SaveNodeImage(CurrentDatabase.DatabaseIcon, Convert.ToInt32(NewNodeID), Trans);
                        }
                        CurrentParentID = NewNodeID;

                        return CurrentParentID;
                    }
                    catch (Exception ex)
                    {
                        // Errors are rethrown without a rollback, which leaves the decision about
                        // the whole transaction to the caller.
                        throw ex;
                    }
                    finally
                    {
                        // Only the reader is closed. The transaction and connection stay open for
                        // the caller's further work.
                        if (reader != null)
                            reader.Close();                        
                    }
                 }
                else // not sqlite
                {
                    // This branch does not return inside its try. Its result falls through to the
                    // shared return at the end of the method.
                    _Database.OpenConnection();
                    _Database.BeginTransaction();
                    try
                    {
                        PersistenceFacade.GetInstance.Set(CurrentDatabase);
                        List<object> nodes = PersistenceFacade.GetInstance.Get(CurrentDatabase, DatabaseNode.className);
                        if (nodes.Count == 1)
                        {
                            NewNodeID = Convert.ToInt32(((DatabaseNode)nodes[0]).NodeID);
                            if (WithIcons && CurrentDatabase.DatabaseIcon != null)
                                SaveNodeImage(CurrentDatabase.DatabaseIcon, Convert.ToInt32(NewNodeID), _Database.CurrentTransaction);
                        }
                        _Database.CommitTransaction();
                        CurrentParentID = NewNodeID;
                    }
                    catch (Exception ex)
                    {
                        _Database.RollBackTransaction();
                        PersistenceFacade.GetInstance.ClearCache();
                        throw ex;
                    }
                }
            }
            else
            {
                // NodeID is cleared so SQLite assigns a new id within the caller's transaction.
                CurrentDatabase.NodeID = null;

                if (_Database.DbType == DAShared.DbTypes.SQLite)
                {
                    _sSQL = "insert into tbl_mast_nodes (node_name, node_key, node_parentid, node_order, tagid, node_type_340) values ('{0}',{1},{2},{3},'{4}',{5});";
                    _sSQL = String.Format(_sSQL, CurrentDatabase.NodeName.Replace("'", "''"), CurrentDatabase.TreeNodeType.GetHashCode(), CurrentDatabase.ParentID, CurrentDatabase.NodeOrder, CurrentDatabase.m_guid, CurrentDatabase.TreeNodeType340.GetHashCode());
                    _sSQL += _Database.LastInsertID("");
                    IDbCommand cmd = _Database.GetCommand();
                    cmd.CommandText = _sSQL;
                    cmd.Connection = _Database.GetConnection();
                    cmd.Transaction = Trans;
                    try
                    {
                        reader = cmd.ExecuteReader();
                        if (reader.Read())
                            NewNodeID = Convert.ToInt32(reader[0].ToString());
                        reader.Close();
                        if (NewNodeID != null)
                        {
                            if (WithIcons && CurrentDatabase.DatabaseIcon != null)
                                SaveNodeImage(CurrentDatabase.DatabaseIcon, Convert.ToInt32(NewNodeID), Trans);
                        }
                        CurrentParentID = NewNodeID;

                        return CurrentParentID;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        if (reader != null)
                            reader.Close();
                    }
                }
                else // not sqlite
                {
                    _Database.OpenConnection();
                    _Database.BeginTransaction();
                    CurrentDatabase.NodeID = null;
                    // As in the three-argument overload, the non-SQLite insert clears m_guid as
                    // well as NodeID.
                    CurrentDatabase.m_guid = Guid.Empty;
                    try
                    {
                        PersistenceFacade.GetInstance.Set(CurrentDatabase);
                        List<object> nodes = PersistenceFacade.GetInstance.Get(CurrentDatabase, DatabaseNode.className);
                        if (nodes.Count == 1)
                        {
                            NewNodeID = Convert.ToInt32(((DatabaseNode)nodes[0]).NodeID);
                            if (WithIcons && CurrentDatabase.DatabaseIcon != null)
                                SaveNodeImage(CurrentDatabase.DatabaseIcon, Convert.ToInt32(NewNodeID), _Database.CurrentTransaction);
                        }
                        _Database.CommitTransaction();
                        CurrentParentID = NewNodeID;
                    }
                    catch (Exception ex)
                    {
                        _Database.RollBackTransaction();
                        PersistenceFacade.GetInstance.ClearCache();
                        throw ex;
                    }
                }
            }
            // Reached only by the non-SQLite branches. It returns the id read back from the
            // facade, or null when the read did not find exactly one row.
            return CurrentParentID;
        }
        /// <summary>
        /// Inserts a tree node with its icons and navigation image, commits, and then mirrors the
        /// committed node into _TreeNodeList through AddTreeNode. ParentID is written as given;
        /// there is no root default here.
        /// </summary>
        private int? SaveTreeNodeNode(TreeNode CurrentTreeNode)
        {
            IDataReader reader = null;
            IDbTransaction trans = null;
            int? NewNodeID = null;

            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                // The column order differs from the database-node insert, with node_parentid
                // before node_key. The format arguments follow that same order.
                _sSQL = "insert into tbl_mast_nodes (node_name, node_parentid, node_key, node_order, tagid, node_type_340) values ('{0}',{1},{2},{3},'{4}',{5});";
                _sSQL = String.Format(_sSQL, CurrentTreeNode.NodeName.Replace("'", "''"), CurrentTreeNode.ParentID, CurrentTreeNode.TreeNodeType.GetHashCode(), CurrentTreeNode.NodeOrder, CurrentTreeNode.m_guid, CurrentTreeNode.TreeNodeType340.GetHashCode());
                _sSQL += _Database.LastInsertID("");
                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = _sSQL;
                cmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                trans = _Database.GetTransaction();
                cmd.Transaction = trans;
                try
                {
                    reader = cmd.ExecuteReader();
                    if (reader.Read())
                        NewNodeID = Convert.ToInt32(reader[0].ToString());
                    reader.Close();
                    if (NewNodeID != null)
                    {
                        // Icons go through SaveNodeImages and the navigation image through
                        // SaveNodeImage, on the insert's transaction. NodeIcons must not be null.
                        if (CurrentTreeNode.NodeIcons.Count > 0)
                            SaveNodeImages(CurrentTreeNode.NodeIcons, Convert.ToInt32(NewNodeID), trans);
                        if (CurrentTreeNode.NavigationImage != null)
                            SaveNodeImage(CurrentTreeNode.NavigationImage, Convert.ToInt32(NewNodeID), trans);

                        // The commit comes before the in-memory update, so the map only gains
                        // nodes whose rows were committed.
                        trans.Commit();
                        // The new id is set on the clone, and AddTreeNode clears the alarm levels
                        // on the clone, not on CurrentTreeNode.
                        TreeNode NewTreeNode = CurrentTreeNode.Clone() as TreeNode;
                        NewTreeNode.NodeID = NewNodeID;
                        // Any entry already stored under the new id is dropped so AddTreeNode can
                        // store the fresh view under that id.
                        if (_TreeNodeList.ContainsKey(NewNodeID))
                            _TreeNodeList.Remove(NewNodeID);
                        // The result of AddTreeNode is not checked. If the parent is missing from
                        // the map, the row stays committed but no view is added.
                        AddTreeNode(NewTreeNode);
                    }
                    else
                        trans.Rollback();
                    // The result is the new id, or null when SQLite returned no id and the insert
                    // was rolled back.
                    return NewNodeID;
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    throw ex;
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                    if (trans != null)
                        trans.Dispose();
                    _Database.CloseConnection();
                }
            }
            else // not sqlite 
            {
                _Database.OpenConnection();
                _Database.BeginTransaction();
                try
                {
                    // m_guid and NodeID are cleared so the facade stores a new row. This changes
                    // the caller's object.
                    CurrentTreeNode.m_guid = Guid.Empty;
                    CurrentTreeNode.NodeID = null;
                    PersistenceFacade.GetInstance.Set(CurrentTreeNode);
                    List<object> nodes = PersistenceFacade.GetInstance.Get(CurrentTreeNode, TreeNode.className);
                    if (nodes.Count == 1)
                        NewNodeID = Convert.ToInt32(((TreeNode)nodes[0]).NodeID);

                    // The images are saved in _Database's current transaction, so they commit
                    // together with the node row.
                    if (CurrentTreeNode.NodeIcons.Count > 0)
                        SaveNodeImages(CurrentTreeNode.NodeIcons, Convert.ToInt32(NewNodeID), _Database.CurrentTransaction);
                    if (CurrentTreeNode.NavigationImage != null)
                        SaveNodeImage(CurrentTreeNode.NavigationImage, Convert.ToInt32(NewNodeID), _Database.CurrentTransaction);

                    _Database.CommitTransaction();
                    // As in the SQLite branch, the committed node is cloned, given its new id and
                    // added to the map after the commit.
                    TreeNode NewTreeNode = CurrentTreeNode.Clone() as TreeNode;
                    NewTreeNode.NodeID = NewNodeID;
                    if (_TreeNodeList.ContainsKey(NewNodeID))
                        _TreeNodeList.Remove(NewNodeID);
                    AddTreeNode(NewTreeNode);
                    return NewNodeID;
                }
                catch (Exception ex)
                {
                    // On failure the transaction is rolled back and the facade cache is cleared.
                    // The map has not been touched by then, because AddTreeNode runs only after
                    // the commit.
                    _Database.RollBackTransaction();
                    PersistenceFacade.GetInstance.ClearCache();
                    throw ex;
                }
                finally
                {
                    if (trans != null)
                        trans.Dispose();
                }
            }
        }
        #endregion       
    }  
}
