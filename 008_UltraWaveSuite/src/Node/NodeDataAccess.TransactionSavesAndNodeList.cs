/*
 * Writes tree nodes and measurement (category) nodes to the database, keeps the in-memory node
 * list in step with each write, and builds that list from stored tree structures. Every save and
 * update branches on the database type. For SQLite it builds SQL against tbl_mast_nodes, binding
 * only the node name as a parameter, and runs it on the passed transaction. For other types it
 * goes through PersistenceFacade and the database's current transaction. After a row is written,
 * child data (images, category detail, alarms) is saved under the new or existing id, and a clone
 * or the node itself goes to the list helpers; CreateNodeList uses
 * NodeBusinessLogic.IsRescueDBLoaded to decide when the cached lists are cleared and reloaded.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using System.Data;
using UltraWave_Suite.Database;
using UltraWave_Suite.SystemImage;
using UltraWave_Suite.Persistency.DAL;
using System.Data.SqlClient;
using System.Data.OleDb;
using UltraWave_Suite.Base_Classes;



using System.Data.SQLite;
using UltraWave_Suite.Views.TreeView;


namespace UltraWave_Suite.Node
{
    public partial class NodeDataAccess : DataAccess
    {
        #region TreeNode Saving & Updating
        /// <summary>
        /// Inserts a new tree node and returns its new id, or null when no id could be read back.
        /// The id drives everything after the insert: icons and the navigation image are saved
        /// under it, and a clone carrying it replaces any cached entry under the same key in
        /// _TreeNodeList before AddTreeNode is called. In the SQLite branch the caller's node
        /// object keeps its old NodeID; only the clone gets the new one.
        /// </summary>
        public int? SaveTreeNodeNode(TreeNode CurrentTreeNode, IDbTransaction Trans)
        {
            IDataReader reader = null;
            int? recID = null;

            // SQLite path: node_name is bound through AddNodeNameParameter, while parent id, type
            // key, order, tag guid and the 340 type are formatted straight into the text, with
            // only the tag guid quoted.
            if (_Database .DbType == DAShared.DbTypes.SQLite)
            {
            
                _sSQL = @"insert into tbl_mast_nodes (node_name, node_parentid, node_key, node_order, tagid, node_type_340) 
                           values (@node_name,{0},{1},{2},'{3}',{4});";

                // Both type values are written as their GetHashCode results. For example, ParentID
                // 12 and NodeOrder 3 give values (@node_name,12,<type>,3,'<guid>',<type340>).
                _sSQL = string.Format(_sSQL,CurrentTreeNode.ParentID,CurrentTreeNode.TreeNodeType.GetHashCode(),
                                               CurrentTreeNode.NodeOrder,CurrentTreeNode.m_guid,CurrentTreeNode.TreeNodeType340.GetHashCode());

                // Appends the text returned by LastInsertID to the same command, so one
                // ExecuteReader call both inserts and yields the value read below as the new id
                // from the first column of the first row.
                _sSQL += _Database.LastInsertID("");

                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = _sSQL;
                cmd.Connection = _Database.GetConnection();
                // Binding Trans keeps the insert inside the caller's transaction, and the image
                // saves below receive the same Trans so they run in that transaction too.
                cmd.Transaction = Trans;
                AddNodeNameParameter(cmd, CurrentTreeNode.NodeName);
                try
                {
                    reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        // The value is converted through its string form; an empty result set
                        // leaves recID null, which skips the image saves and the cache update.
                        recID = System.Convert.ToInt32(reader[0].ToString());
                    }
                    // The reader is closed before further commands run under the same transaction;
                    // the finally block repeats Close for the case where an exception leaves it
                    // open.
                    reader.Close();

                    if (recID != null)
                    {
                        // Icons are saved only when there are any, and the navigation image only
                        // when it is set; both are keyed by the new id.
                        if (CurrentTreeNode.NodeIcons.Count > 0)
                        {
                            SaveNodeImages(CurrentTreeNode.NodeIcons, System.Convert.ToInt32(recID), Trans);
                        }
                        if (CurrentTreeNode.NavigationImage != null)
                        {
                            SaveNodeImage(CurrentTreeNode.NavigationImage, System.Convert.ToInt32(recID), Trans);
                        }
                        // A clone, not the caller's object, goes into the cache; any entry already
                        // stored under the same id is removed first so AddTreeNode receives a free
                        // key.
                        TreeNode treeNode = CurrentTreeNode.Clone() as TreeNode;
                        treeNode.NodeID = recID;
                        if(_TreeNodeList.ContainsKey(recID))
                            _TreeNodeList.Remove(recID);
                        AddTreeNode(treeNode);
                    }
                    Log.Instance.LogMsg("tree node saved to DB " + _Database.DbType.ToString() + " new id= " + recID + " info " + CurrentTreeNode.ToString(),
                                        Log.Level.Verbose);
                    return recID;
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
            else
            {
                // Non-SQLite path: Trans is not used; image saves use _Database.CurrentTransaction
                // after the connection is opened. NodeID and m_guid are cleared before Set, and
                // the stored id is then read back by querying Get with the same object.
                _Database.OpenConnection();
           
                CurrentTreeNode.NodeID = null;
                CurrentTreeNode.m_guid = Guid.Empty;
                try
                {
                    PersistenceFacade.GetInstance.Set(CurrentTreeNode);
                    List<object> list = PersistenceFacade.GetInstance.Get(CurrentTreeNode,TreeNode.className);
                    // Only a single match is taken as the new row; with zero or several matches
                    // recID stays null and no images are saved, while the clone is still cached
                    // with that null id.
                    if (list.Count == 1)
                    {
                        // Convert.ToInt32 turns a null NodeID into 0, so once one row has matched,
                        // recID is never null and the inner check always passes.
                        recID = System.Convert.ToInt32(((TreeNode)list[0]).NodeID);
                        if (recID != null)
                        {
                            if (CurrentTreeNode.NodeIcons.Count > 0)
                            {
                                SaveNodeImages(CurrentTreeNode.NodeIcons, System.Convert.ToInt32(recID), _Database.CurrentTransaction);
                            }
                            if (CurrentTreeNode.NavigationImage != null)
                            {
                                SaveNodeImage(CurrentTreeNode.NavigationImage, System.Convert.ToInt32(recID), _Database.CurrentTransaction);
                            }
                        }
                    }
                    TreeNode treeNode = CurrentTreeNode.Clone() as TreeNode;
                    treeNode.NodeID = recID;
                    if (_TreeNodeList.ContainsKey(recID))
                        _TreeNodeList.Remove(recID);
                    AddTreeNode(treeNode);
                    return recID;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }            
        }

        /// <summary>
        /// Rewrites name, parent and order of an existing node row keyed by NodeID, then always
        /// refreshes both image kinds under that id and passes the caller's object to
        /// ModifyTreeNode. Unlike the public overload it has no WithDetail switch and writes no log
        /// entry. node_key, tagid and node_type_340 are not in the update, so a node's type is not
        /// changed here.
        /// </summary>
        private bool UpdateTreeNode(TreeNode CurrentTreeNode, IDbTransaction Trans)
        {
            bool bRes;
            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                // Example: ParentID 4, NodeOrder 2 and NodeID 9 give "node_parentid=4,
                // node_order=2 where node_id=9", with node_name bound as a parameter.
                _sSQL = @"update tbl_mast_nodes set node_name=@node_name, node_parentid={0}, node_order={1} where node_id={2};";
                _sSQL = string.Format(_sSQL, CurrentTreeNode.ParentID, CurrentTreeNode.NodeOrder, CurrentTreeNode.NodeID);

                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = _sSQL;
                cmd.Connection = _Database.GetConnection();
                cmd.Transaction = Trans;
                AddNodeNameParameter(cmd, CurrentTreeNode.NodeName);
                try
                {
                    cmd.ExecuteNonQuery();
                    // Images are updated only after the row update succeeded; an exception from
                    // ExecuteNonQuery skips them and ModifyTreeNode as well.
                    UpdateNodeImages(ImageBusinessLogic.ImageTypes.NodeImage, CurrentTreeNode.NodeIcons, System.Convert.ToInt32(CurrentTreeNode.NodeID), Trans);
                    UpdateNodeImage(ImageBusinessLogic.ImageTypes.NavigationImage, CurrentTreeNode.NavigationImage, System.Convert.ToInt32(CurrentTreeNode.NodeID), Trans);
                    ModifyTreeNode(CurrentTreeNode);
                    bRes = true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                // Other databases: Set persists the node, and the image updates run under the
                // database's current transaction instead of Trans.
                _Database.OpenConnection();
            
                try
                {
                    PersistenceFacade.GetInstance.Set(CurrentTreeNode);
                    UpdateNodeImages(ImageBusinessLogic.ImageTypes.NodeImage, CurrentTreeNode.NodeIcons, System.Convert.ToInt32(CurrentTreeNode.NodeID), _Database.CurrentTransaction);
                    UpdateNodeImage(ImageBusinessLogic.ImageTypes.NavigationImage, CurrentTreeNode.NavigationImage, System.Convert.ToInt32(CurrentTreeNode.NodeID), _Database.CurrentTransaction);
                    ModifyTreeNode(CurrentTreeNode);
                    bRes = true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            
            }
            return bRes;
        }

        /// <summary>
        /// Same row update as the private overload, with WithDetail deciding whether icons and the
        /// navigation image are rewritten too; with false only name, parent and order change. It
        /// returns true on success and rethrows every failure, so it never returns false.
        /// </summary>
        public bool UpdateTreeNode(TreeNode CurrentTreeNode, IDbTransaction Trans,bool WithDetail)
        {
            bool bRes;
            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                _sSQL = @"update tbl_mast_nodes set node_name=@node_name, node_parentid={0}, node_order={1} where node_id={2};";

                _sSQL = string.Format(_sSQL, CurrentTreeNode.ParentID, CurrentTreeNode.NodeOrder, CurrentTreeNode.NodeID);

                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = _sSQL;
                cmd.Connection = _Database.GetConnection();
                cmd.Transaction = Trans;
                AddNodeNameParameter(cmd, CurrentTreeNode.NodeName);
                try
                {
                    cmd.ExecuteNonQuery();
                    if (WithDetail)
                    {
                        UpdateNodeImages(ImageBusinessLogic.ImageTypes.NodeImage, CurrentTreeNode.NodeIcons, System.Convert.ToInt32(CurrentTreeNode.NodeID), Trans);
                        UpdateNodeImage(ImageBusinessLogic.ImageTypes.NavigationImage, CurrentTreeNode.NavigationImage, System.Convert.ToInt32(CurrentTreeNode.NodeID), Trans);
                    }
                    // Only the SQLite branch logs the update; the other branch goes straight to
                    // ModifyTreeNode.
                    Log.Instance.LogMsg("tree node updated to DB " + _Database.DbType.ToString() + " info " + CurrentTreeNode.ToString(), 
                                        Log.Level.Verbose);
                    ModifyTreeNode(CurrentTreeNode);
                    bRes = true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                _Database.OpenConnection();
                
                try
                {
                    PersistenceFacade.GetInstance.Set(CurrentTreeNode);
                    if (WithDetail)  
                    {
                        UpdateNodeImages(ImageBusinessLogic.ImageTypes.NodeImage, CurrentTreeNode.NodeIcons, System.Convert.ToInt32(CurrentTreeNode.NodeID), _Database.CurrentTransaction);
                        UpdateNodeImage(ImageBusinessLogic.ImageTypes.NavigationImage, CurrentTreeNode.NavigationImage, System.Convert.ToInt32(CurrentTreeNode.NodeID), _Database.CurrentTransaction);
                    }
                    ModifyTreeNode(CurrentTreeNode);
                    bRes = true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return bRes;
        }
        #endregion

        #region Category Saving & Updating
        /// <summary>
        /// Inserts a measurement node the same way as SaveTreeNodeNode, but the follow-up data
        /// differs. The new id is written into CategoryDetail.CategoryID before SaveCategoryDetail
        /// runs, and attached alarms are saved only when the list is non-empty. Returns the new id,
        /// or null if none was read back; the cached clone goes through AddCategory instead of
        /// AddTreeNode.
        /// </summary>
        public int? SaveCategoryNode(MeasurementNode CurrentCategory, IDbTransaction Trans)
        {
            IDataReader reader = null;
            int? recID = null;
            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                _sSQL = @"insert into tbl_mast_nodes (node_name, node_parentid, node_key, node_order, tagid, node_type_340) 
                           values (@node_name,{0},{1},{2},'{3}',{4});";
                _sSQL = string.Format(_sSQL, CurrentCategory.ParentID, CurrentCategory.TreeNodeType.GetHashCode(),
                                               CurrentCategory.NodeOrder, CurrentCategory.m_guid, CurrentCategory.TreeNodeType340.GetHashCode());

                _sSQL += _Database.LastInsertID("");
                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = _sSQL;
                cmd.Connection = _Database.GetConnection();
                cmd.Transaction = Trans;
                AddNodeNameParameter(cmd, CurrentCategory.NodeName);
                try
                {
                    reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        recID = System.Convert.ToInt32(reader[0].ToString());
                    }
                    reader.Close();

                    if (recID != null)
                    {
                        // CategoryID is set on the caller's own detail object before
                        // SaveCategoryDetail runs, so the detail is saved under the new node id.
                        CurrentCategory.CategoryDetail.CategoryID = recID;
                        SaveCategoryDetail(CurrentCategory.CategoryDetail, Trans);
                        if (CurrentCategory.AttachedAlarms.Count > 0)
                        {
                            SaveAttachedAlarms(System.Convert.ToInt32(recID), CurrentCategory.AttachedAlarms, Trans);
                        }
                    
                        MeasurementNode catNeu  = CurrentCategory.Clone() as MeasurementNode;
                        catNeu.NodeID = recID;
                        if(_TreeNodeList.ContainsKey(recID))
                            _TreeNodeList.Remove(recID);
                        AddCategory(catNeu);
                    }
                    return recID;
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
            else
            {
                // This non-SQLite path opens the connection and also calls BeginTransaction, which
                // the tree node save does not; the detail and alarm saves then use
                // CurrentTransaction.
                _Database.OpenConnection();
                _Database.BeginTransaction();
                CurrentCategory.NodeID = null;
                CurrentCategory.m_guid = Guid.Empty;
                try
                {
                    PersistenceFacade.GetInstance.Set(CurrentCategory);
                    List<object> list = PersistenceFacade.GetInstance.Get(CurrentCategory,MeasurementNode.className);
                    if (list.Count == 1)
                    {
                         recID = System.Convert.ToInt32(((MeasurementNode)list[0]).NodeID);
                        if (recID != null)
                        {
                            CurrentCategory.CategoryDetail.CategoryID = recID;
                            SaveCategoryDetail(CurrentCategory.CategoryDetail, _Database.CurrentTransaction);
                            if (CurrentCategory.AttachedAlarms.Count > 0)
                            {
                                SaveAttachedAlarms(System.Convert.ToInt32(recID), CurrentCategory.AttachedAlarms, _Database.CurrentTransaction);
                            }
                        }
                    }
                    MeasurementNode catNeu = CurrentCategory.Clone() as MeasurementNode;
                    catNeu.NodeID = recID;

                    if (_TreeNodeList.ContainsKey(recID))
                        _TreeNodeList.Remove(recID);
                    AddCategory(catNeu);
                    return recID;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Runs the same insert sequence as SaveCategoryNode but returns the cached clone carrying
        /// the new id instead of the id. The SQLite branch returns null when no id came back. The
        /// other branch neither opens the connection nor begins a transaction, and it returns the
        /// clone even when no single match was found, with NodeID left null.
        /// </summary>
        public MeasurementNode SaveAndGetCategoryNode(MeasurementNode CurrentCategory, IDbTransaction Trans)
        {
            IDataReader reader = null;
            int? recID = null;
            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                _sSQL = @"insert into tbl_mast_nodes (node_name, node_parentid, node_key, node_order, tagid, node_type_340) 
                           values (@node_name,{0},{1},{2},'{3}',{4});";
                _sSQL = string.Format(_sSQL, CurrentCategory.ParentID, CurrentCategory.TreeNodeType.GetHashCode(),
                                               CurrentCategory.NodeOrder, CurrentCategory.m_guid, CurrentCategory.TreeNodeType340.GetHashCode());

                _sSQL += _Database.LastInsertID("");

                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = _sSQL;
                cmd.Connection = _Database.GetConnection();
                cmd.Transaction = Trans;
                AddNodeNameParameter(cmd, CurrentCategory.NodeName);
                try
                {
                    reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        recID = System.Convert.ToInt32(reader[0].ToString());
                    }
                    reader.Close();

                    if (recID != null)
                    {
                        CurrentCategory.CategoryDetail.CategoryID = recID;
                        SaveCategoryDetail(CurrentCategory.CategoryDetail, Trans);
                        if (CurrentCategory.AttachedAlarms.Count > 0)
                        {
                            SaveAttachedAlarms(System.Convert.ToInt32(recID), CurrentCategory.AttachedAlarms, Trans);
                        }
                        
                        MeasurementNode catNeu  = CurrentCategory.Clone() as MeasurementNode;
                        catNeu.NodeID = recID;
                        if(_TreeNodeList.ContainsKey(recID))
                            _TreeNodeList.Remove(recID);
                        AddCategory(catNeu);
                        // The returned clone is the same object just passed to AddCategory.
                        return catNeu;
                    }
                    return null;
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
            else
            {
                // No OpenConnection or BeginTransaction call happens in this branch; the detail
                // and alarm saves use whatever _Database.CurrentTransaction holds.
                CurrentCategory.NodeID = null;
                CurrentCategory.m_guid = Guid.Empty;
                try
                {
                    PersistenceFacade.GetInstance.Set(CurrentCategory);
                    List<object> list = PersistenceFacade.GetInstance.Get(CurrentCategory, MeasurementNode.className);
                    if (list.Count == 1)
                    {
                        recID = System.Convert.ToInt32(((MeasurementNode)list[0]).NodeID);
                        if (recID != null)
                        {
                            CurrentCategory.CategoryDetail.CategoryID = recID;
                            SaveCategoryDetail(CurrentCategory.CategoryDetail, _Database.CurrentTransaction);
                            if (CurrentCategory.AttachedAlarms.Count > 0)
                            {
                                SaveAttachedAlarms(System.Convert.ToInt32(recID), CurrentCategory.AttachedAlarms, _Database.CurrentTransaction);
                            }
                        }
                    }
                    MeasurementNode catNeu = CurrentCategory.Clone() as MeasurementNode;
                    catNeu.NodeID = recID;
                    if(_TreeNodeList.ContainsKey(recID))
                        _TreeNodeList.Remove(recID);
                    AddCategory(catNeu);
                    return catNeu;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        
        /// <summary>
        /// Updates name, parent and order of a measurement node row. It then always updates the
        /// category detail and passes the attached alarms to UpdateAttachedAlarms under the node
        /// id, before the node goes to ModifyCategory.
        /// </summary>
        private bool UpdateCategory(MeasurementNode CurrentCategory, IDbTransaction Trans)
        {
            bool bRes;
            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                _sSQL = @"update tbl_mast_nodes set node_name=@node_name, node_parentid={0}, node_order={1} where node_id={2};";
                _sSQL = string.Format(_sSQL, CurrentCategory.ParentID, CurrentCategory.NodeOrder, CurrentCategory.NodeID);

                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = _sSQL;
                cmd.Connection = _Database.GetConnection();
                cmd.Transaction = Trans;
                AddNodeNameParameter(cmd, CurrentCategory.NodeName);
                try
                {
                    cmd.ExecuteNonQuery();
                    UpdateCategoryDetail(CurrentCategory.CategoryDetail, Trans);
                    UpdateAttachedAlarms(System.Convert.ToInt32(CurrentCategory.NodeID), CurrentCategory.AttachedAlarms, Trans);
                    ModifyCategory(CurrentCategory);
                    bRes = true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                _Database.OpenConnection();
             
                try
                {
                    PersistenceFacade.GetInstance.Set(CurrentCategory);
                    UpdateCategoryDetail(CurrentCategory.CategoryDetail, _Database.CurrentTransaction);
                    UpdateAttachedAlarms(System.Convert.ToInt32(CurrentCategory.NodeID), CurrentCategory.AttachedAlarms, _Database.CurrentTransaction);
                    ModifyCategory(CurrentCategory);
                    bRes = true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return bRes;
        }

        /// <summary>
        /// Public variant in which WithDetail decides whether the detail and alarm updates run;
        /// with false only the tbl_mast_nodes row (or the facade Set) is written before
        /// ModifyCategory. It never returns false, because errors propagate.
        /// </summary>
        public bool UpdateCategory(MeasurementNode CurrentCategory, IDbTransaction Trans,bool WithDetail)
        {
            bool bRes;
            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                _sSQL = @"update tbl_mast_nodes set node_name=@node_name, node_parentid={0}, node_order={1} where node_id={2};";
                _sSQL = string.Format(_sSQL, CurrentCategory.ParentID, CurrentCategory.NodeOrder, CurrentCategory.NodeID);

                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = _sSQL;
                cmd.Connection = _Database.GetConnection();
                cmd.Transaction = Trans;
                AddNodeNameParameter(cmd, CurrentCategory.NodeName);
                try
                {
                    cmd.ExecuteNonQuery();
                    if (WithDetail)  
                    {
                        UpdateCategoryDetail(CurrentCategory.CategoryDetail, Trans);
                        UpdateAttachedAlarms(System.Convert.ToInt32(CurrentCategory.NodeID), CurrentCategory.AttachedAlarms, Trans);
                    }
                    // Logging happens in the SQLite branch only.
                    Log.Instance.LogMsg("measurement node updated to DB " + _Database.DbType.ToString() + " info " + CurrentCategory.ToString(), 
                                        Log.Level.Verbose);
                    ModifyCategory(CurrentCategory);
                    bRes = true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                _Database.OpenConnection();
                
                try
                {
                    PersistenceFacade.GetInstance.Set(CurrentCategory);
                    if (WithDetail)  
                    {
                        UpdateCategoryDetail(CurrentCategory.CategoryDetail, _Database.CurrentTransaction);
                        UpdateAttachedAlarms(System.Convert.ToInt32(CurrentCategory.NodeID), CurrentCategory.AttachedAlarms, _Database.CurrentTransaction);
                    }
                    ModifyCategory(CurrentCategory);
                    bRes = true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return bRes;
        }

        /// <summary>
        /// Writes sensitivity and volume from the node's CategoryDetail into
        /// tbl_mast_categorydetail for any database type, using Trans. It then passes the node to
        /// ModifyCategory and copies the detail onto the node object returned by
        /// PersistenceFacade.Get. It returns true or throws.
        /// </summary>
        public bool UpdateCategoryDetail(MeasurementNode CurrentCategory, IDbTransaction Trans)
        {
            _Database.OpenConnection();
            
            try
            {
                string sSensivity = string.Empty;
                string sVolume = string.Empty;

                MeasurementNode currentNode = null;
                
                // Loads the stored node by id. currentNode stays null unless exactly one match is
                // found, and its detail is then only set when it was found.
                List<object> list = PersistenceFacade.GetInstance.Get(new MeasurementNode() { NodeID = CurrentCategory.NodeID }, MeasurementNode.className);
                if (list.Count == 1)
                {
                    currentNode = (MeasurementNode)list[0];
                }
                _sSQL = @"update tbl_mast_categorydetail set sensivity={0}, volume={1} where node_id={2};";
                // A null value is written as the SQL literal null, any other value in its ToString
                // form. Example: Sensivity null, Volume 3 and CategoryID 7 give "set
                // sensivity=null, volume=3 where node_id=7".
                if (CurrentCategory.CategoryDetail.Sensivity == null)
                {
                    sSensivity = "null";
                }
                else
                {
                    sSensivity = CurrentCategory.CategoryDetail.Sensivity.Value.ToString();
                }

                if (CurrentCategory.CategoryDetail.Volume == null)
                {
                    sVolume = "null";
                }
                else
                {
                    sVolume = CurrentCategory.CategoryDetail.Volume.Value.ToString();
                }
                    
                // The row is matched by CategoryDetail.CategoryID, not by the node's NodeID; the
                // save methods above set CategoryID to the node id.
                _sSQL = string.Format(_sSQL, sSensivity, sVolume, CurrentCategory.CategoryDetail.CategoryID);

                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = _sSQL;
                cmd.Connection = _Database.GetConnection();
                cmd.Transaction = Trans;
                try
                {
                    cmd.ExecuteNonQuery();
                    Log.Instance.LogMsg("categorydetail updated to DB " + _Database.DbType.ToString() + " info " +
                                        CurrentCategory.CategoryDetail.ToString(), Log.Level.Verbose);
                    ModifyCategory(CurrentCategory);
                    // This runs only after a successful update, so the object from Get changes
                    // only when the database row did.
                    if (currentNode != null)
                        currentNode.CategoryDetail = CurrentCategory.CategoryDetail;
                    return true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion Category Saving & Updating

        private static void AddNodeNameParameter(IDbCommand cmd, string nodeName)
        {
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@node_name";
            param.Value = (object)nodeName ?? DBNull.Value;
            cmd.Parameters.Add(param);
        }
       
        #region node list in memory
        /// <summary>
        /// Finds the database node named BLShared.WorkShopDatabaseName and stores its id in
        /// BLShared.WorkShopDatabaseID; if none exists, one is created with order 0 through
        /// SaveAndGetDatabase. The return value is the shared field itself, so when the creation
        /// returns null the field keeps the value it had before.
        /// </summary>
        private int? RetrieveWorkshopNodeID()
        {
            DatabaseNode workShop = GetDatabase(BLShared.WorkShopDatabaseName);
            if (workShop == null)
            {
                DatabaseNode workShopTemp = new DatabaseNode();
                workShopTemp.NodeOrder = 0;
                workShopTemp.NodeName = BLShared.WorkShopDatabaseName;
                DatabaseNode workTemp = SaveAndGetDatabase(workShopTemp);
                if (workTemp != null)
                {
                    BLShared.WorkShopDatabaseID = workTemp.NodeID;
                }
            }
            else
            {
                BLShared.WorkShopDatabaseID = workShop.NodeID;
            }
            return BLShared.WorkShopDatabaseID;
        }
        /// <summary>
        /// Fills _TreeNodeList from stored tree structures, using IsRescueDBLoaded as the marker
        /// for a full rebuild. While the flag is false, the caches are cleared and the given,
        /// workshop and rescue databases are all loaded, after which the flag is set. While it is
        /// true, only the given database is added, plus the workshop tree if its id is still
        /// unknown. Example: a first call with id 5 loads tree 5, the workshop and the rescue tree,
        /// and a next call with 6 only adds tree 6.
        /// </summary>
        public bool CreateNodeList(int? DatabaseID)
        {
            try
            {
                // The view list is created when missing; _TreeNodeList gets no such check and must
                // already exist.
                if (_CategoryViewList == null)
                    _CategoryViewList = new List<CategoryView>();
                
                if(!NodeBusinessLogic.IsRescueDBLoaded)
                {
                    _CategoryViewList.Clear();
                    _TreeNodeList.Clear();
                }

                if (DatabaseID != null)
                {
                    // The requested database's tree is added first, on top of whatever the cache
                    // still holds when it was not cleared.
                    FillNodeList(GetTreeStructure(System.Convert.ToInt32(DatabaseID),"NodeDataAcces.CreateNodeList"), _TreeNodeList);
                    // The workshop tree is loaded when its id is not yet known, and again whenever
                    // the cache was cleared above (a reload after a download or import keeps the id).
                    if(BLShared.WorkShopDatabaseID == null || !NodeBusinessLogic.IsRescueDBLoaded)
                    {
                        //if not known => read it
                        BLShared.WorkShopDatabaseID = RetrieveWorkshopNodeID();
                        // The workshop id can still be null when the workshop node was neither
                        // found nor created; its tree is then skipped.
                        if(BLShared.WorkShopDatabaseID != null)
                        {
                            FillNodeList(GetTreeStructure(System.Convert.ToInt32(BLShared.WorkShopDatabaseID),"NodeDataAcces.CreateNodeList"), _TreeNodeList);
                        }
                    }
                }

                if(!NodeBusinessLogic.IsRescueDBLoaded)
                {
                    // The rescue tree is loaded only during a rebuild and only when its id is
                    // known. The flag is set either way, so a missing rescue id is not retried on
                    // later calls.
                    if(BLShared.RescueDatabaseID != null)
                    {
                        FillNodeList(GetTreeStructure(System.Convert.ToInt32(BLShared.RescueDatabaseID),"NodeDataAcces.CreateNodeList"), _TreeNodeList);
                    }
                    NodeBusinessLogic.IsRescueDBLoaded = true;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The inner exception's message is appended on a new line, so the SDTException
                // thrown below carries both levels.
                string sMessage = ex.Message;
                if (ex.InnerException != null)
                    sMessage += Environment.NewLine + ex.InnerException.Message;
                throw (new SDTException(sMessage,"NodeDataAccess","CreateNodeList(int? DatabaseID)"));
            }
        }
        
        #endregion node list in memory
        
    }
}
