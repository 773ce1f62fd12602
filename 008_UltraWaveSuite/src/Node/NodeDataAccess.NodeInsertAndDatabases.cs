/*
 * Stores and reads node rows in tbl_mast_nodes for tree nodes, measurement (category) nodes and
 * database nodes, and each method branches on the database type. For SQLite it builds SQL text
 * with string.Format, doubles single quotes in names, and for inserts appends
 * _Database.LastInsertID() so the same command returns the new key. For other types it goes
 * through PersistenceFacade.GetInstance, calling Set to write and Get with an example object to
 * read back. After an insert, the new id drives follow-up saves of images, category detail and
 * attached alarms on the same transaction, and a clone carrying that id goes into _TreeNodeList
 * through AddTreeNode or AddCategory. Reads build DatabaseNode objects and take the first image
 * from _ImageManager as DatabaseIcon. On failure the methods roll back any transaction they
 * opened, clear the facade cache on the facade path, and rethrow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using NpgsqlTypes;

using UltraWave_Suite.Database;
using UltraWave_Suite.Node;
using UltraWave_Suite.SystemImage;
using UltraWave_Suite.Persistency.DAL;

namespace UltraWave_Suite.Node
{
    public partial class NodeDataAccess : DataAccess
    {
        #region Private Functions

        /// <summary>
        /// Inserts one TreeNode and returns its new id, or null when no id comes back. PreserveID
        /// has a different effect on each path: on SQLite it writes node_id explicitly from NodeID,
        /// and on the facade path it keeps the node's existing m_guid and NodeID instead of
        /// clearing them. WithIcons decides whether images are saved in the same transaction as the
        /// node row.
        /// </summary>
        private int? SaveTreeNodeNode(TreeNode CurrentTreeNode, bool WithIcons, bool PreserveID)
        {
            IDataReader dr = null;
            IDbTransaction Transaction = null;
           
            // Stays null unless the insert's result row, or exactly one facade match, supplies an
            // id.
            int? Node_ID = null;

            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                if (PreserveID)
                {
                    // The placeholders follow the column order. node_key and node_type_340 receive
                    // the enums' GetHashCode, which for an int-based enum is its numeric value.
                    // tagid receives the Guid's text in quotes.
                    _sSQL = "insert into tbl_mast_nodes (node_id, node_name, node_parentid, node_key, node_order, tagid, node_type_340) values " +
                        "({0},'{1}',{2},{3},{4},'{5}',{6});";
                    // Doubling single quotes keeps a name such as Pump's Bay valid inside the
                    // literal: it becomes 'Pump''s Bay'.
                    _sSQL = string.Format(_sSQL, CurrentTreeNode.NodeID, CurrentTreeNode.NodeName.Replace("'", "''"),
                        CurrentTreeNode.ParentID, CurrentTreeNode.TreeNodeType.GetHashCode(), CurrentTreeNode.NodeOrder,
                        CurrentTreeNode.m_guid,CurrentTreeNode.TreeNodeType340.GetHashCode() );
                }
                else
                {
                    _sSQL = "insert into tbl_mast_nodes (node_name, node_parentid, node_key, node_order, tagid, node_type_340) values " +
                        "('{0}',{1},{2},{3},'{4}',{5});";
                    _sSQL = string.Format(_sSQL, CurrentTreeNode.NodeName.Replace("'", "''"), CurrentTreeNode.ParentID,
                        CurrentTreeNode.TreeNodeType.GetHashCode(), CurrentTreeNode.NodeOrder, CurrentTreeNode.m_guid, CurrentTreeNode.TreeNodeType340.GetHashCode());
                }
                // The appended last-insert-id statement makes this one command return the
                // generated key as the first column of its result, which the reader below picks
                // up.
                _sSQL += _Database.LastInsertID();

                // The command is bound to _Database's connection so that it runs on the connection
                // the transaction is about to be started on.
                IDbCommand Command = _Database.GetCommand();
                Command.CommandText = _sSQL;
                Command.Connection = _Database.GetConnection();

                _Database.OpenConnection();

                // The transaction is taken only after the connection is opened. Binding the
                // command to it lets the node insert and the image insert commit or roll back
                // together.
                Transaction = _Database.GetTransaction();
                Command.Transaction = Transaction;
                try
                {
                    dr = Command.ExecuteReader();
                    // Only the first result row is read. An empty result leaves Node_ID null,
                    // which leads to the rollback below.
                    if (dr.Read())
                    {
                        // The key is turned into text and parsed, which accepts whatever numeric
                        // type the provider returns for it.
                        Node_ID = Convert.ToInt32(dr[0].ToString());
                    }
                    // The reader is closed before SaveNodeImage issues its own command on the same
                    // connection. The finally block calls Close again.
                    dr.Close();

                    if (Node_ID != null)
                    {
                        // On this path only NavigationImage is saved. NodeIcons are written only
                        // by the facade path.
                        if (WithIcons && CurrentTreeNode.NavigationImage != null)
                        {
                            SaveNodeImage(CurrentTreeNode.NavigationImage, Convert.ToInt32(Node_ID), Transaction);
                        }

                        Transaction.Commit();
                        (CurrentTreeNode.Clone() as TreeNode).NodeID = Node_ID;
                    }
                    else
                    {
                        // When no id was returned, nothing is kept, and the method returns null.
                        Transaction.Rollback();
                    }
                    return Node_ID;
                }
                catch (Exception ex)
                {
                    // Any failure, including one inside SaveNodeImage, undoes the node insert
                    // before the exception is rethrown.
                    Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    // The reader, the transaction and the connection are released on every exit,
                    // whether the method returned or threw.
                    if (dr != null)
                    {
                        dr.Close();
                    }
                    if (Transaction != null)
                        Transaction.Dispose();
                    _Database.CloseConnection();
                }
            }
            else
            {
                // Without PreserveID, the caller's own object loses its guid and id before Set, so
                // it is written without its previous identity. The caller sees these changes after
                // the call.
                if (!PreserveID)
                {
                    CurrentTreeNode.m_guid = Guid.Empty;
                    CurrentTreeNode.NodeID = null;
                }

                // This path uses the transaction held inside _Database, reached as
                // _Database.CurrentTransaction, rather than the local Transaction variable.
                _Database.OpenConnection();
                _Database.BeginTransaction();

                try
                {
                    // Set writes the node, and then Get, using the same node as the query example,
                    // reads it back to learn the stored NodeID. Only a result of exactly one
                    // object counts.
                    PersistenceFacade.GetInstance.Set(CurrentTreeNode);
                    List<Object> resultCah = PersistenceFacade.GetInstance.Get(CurrentTreeNode, TreeNode.className);
                    if (resultCah.Count == 1)
                    {
                        Node_ID = Convert.ToInt32(((TreeNode)resultCah[0]).NodeID);
                        if (WithIcons)
                        {
                            // NodeIcons are saved as a batch before the NavigationImage, and both
                            // use the node id just read back.
                            if (CurrentTreeNode.NodeIcons.Count > 0)
                            {
                                SaveNodeImages(CurrentTreeNode.NodeIcons, Convert.ToInt32(Node_ID), _Database.CurrentTransaction);
                            }

                            if (CurrentTreeNode.NavigationImage != null)
                            {
                                SaveNodeImage(CurrentTreeNode.NavigationImage, Convert.ToInt32(Node_ID), _Database.CurrentTransaction);
                            }
                        }
                    }

                    // A clone carrying the new id is stored, so later changes to the caller's
                    // object do not reach the list entry.
                    TreeNode NodeAddToTheList = CurrentTreeNode.Clone() as TreeNode;
                    NodeAddToTheList.NodeID = Node_ID;
                    // Any entry already held under this id is removed before the clone is added,
                    // so the list keeps one entry per id.
                    if (_TreeNodeList.ContainsKey(Node_ID))
                    {
                        _TreeNodeList.Remove(Node_ID);
                    }
                    AddTreeNode(NodeAddToTheList);

                    _Database.CommitTransaction();
                    return Node_ID;
                }
                catch (Exception ex)
                {
                    // Rolls back the _Database transaction and then clears the facade cache, which
                    // may still hold the node written by the failed Set.
                    _Database.RollBackTransaction();
                    PersistenceFacade.GetInstance.ClearCache();
                    throw ex;
                }
                finally
                {
                    if (Transaction != null)
                        Transaction.Dispose();
                }
            }
        }

        /// <summary>
        /// Inserts a measurement node as a new row and returns its id. Under that id it also saves
        /// the node's CategoryDetail and, when present, its AttachedAlarms, all in one transaction.
        /// A clone is then recorded through AddCategory. CategoryDetail must not be null, because
        /// its CategoryID is set without a check.
        /// </summary>
        private int? SaveCategoryNode(MeasurementNode CurrentCategory)
        {
            IDataReader dr = null;
            IDbTransaction Transaction = null;
            int? Node_ID = null;
            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                // This insert never includes node_id, so SQLite always assigns a fresh key. The
                // node's current m_guid is still written to tagid.
                _sSQL = "insert into tbl_mast_nodes (node_name, node_parentid, node_key, node_order, tagid, node_type_340) values " +
                        "('{0}',{1},{2},{3},'{4}',{5});";
                _sSQL = string.Format(_sSQL, CurrentCategory.NodeName.Replace("'", "''"), CurrentCategory.ParentID,
                               CurrentCategory.TreeNodeType.GetHashCode(), CurrentCategory.NodeOrder, CurrentCategory.m_guid, CurrentCategory.TreeNodeType340.GetHashCode());
                // The last-insert-id query is appended so that the reader below receives the new
                // key.
                _sSQL += _Database.LastInsertID();

                IDbCommand Command = _Database.GetCommand();
                Command.CommandText = _sSQL;
                Command.Connection = _Database.GetConnection();

                _Database.OpenConnection();

                 // The transaction starts after the connection is opened. The detail and alarm
                 // saves below join it through the Transaction argument.
                 Transaction = _Database.GetTransaction();

                Command.Transaction = Transaction;
                try
                {
                    dr = Command.ExecuteReader();
                    if (dr.Read())
                    {
                        Node_ID = Convert.ToInt32(dr[0].ToString());
                    }
                    dr.Close();

                    if (Node_ID != null)
                    {
                        // The detail's CategoryID is set to the new node id before it is saved, so
                        // the detail row refers to this node.
                        CurrentCategory.CategoryDetail.CategoryID = Node_ID;
                        SaveCategoryDetail(CurrentCategory.CategoryDetail, Transaction);
                        // Alarms are written only when there is at least one, and they use the
                        // same id and transaction as the detail.
                        if (CurrentCategory.AttachedAlarms.Count > 0)
                        {
                            SaveAttachedAlarms(Convert.ToInt32(Node_ID), CurrentCategory.AttachedAlarms, Transaction);

                        }
                        // The list is updated only after the commit succeeds, so a failed save
                        // leaves _TreeNodeList untouched on this path.
                        Transaction.Commit();
                        MeasurementNode NodeAddToTheList = CurrentCategory.Clone() as MeasurementNode;
                        NodeAddToTheList.NodeID = Node_ID;
                        if (_TreeNodeList.ContainsKey(Node_ID))
                        {
                            _TreeNodeList.Remove(Node_ID);
                        }
                        AddCategory(NodeAddToTheList);
                    }
                    else
                    {
                        Transaction.Rollback();
                    }
                    return Node_ID;
                }
                catch (Exception ex)
                {
                    Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                    }
                    if (Transaction != null)
                        Transaction.Dispose();
                    _Database.CloseConnection();
                }
            }
            else
            {

                // On this path the connection and transaction belong to _Database and are ended
                // through CommitTransaction or RollBackTransaction below.
                _Database.OpenConnection();
                _Database.BeginTransaction();
                // The caller's id and guid are always cleared here, so the facade writes a new
                // record and the caller's object is changed.
                CurrentCategory.NodeID = null;
                CurrentCategory.m_guid = Guid.Empty;
                try
                {
                    // Set writes the node, and Get with the same object reads back its stored
                    // NodeID. Only a single match is accepted.
                    PersistenceFacade.GetInstance.Set(CurrentCategory);
                    List<Object> resultCah = PersistenceFacade.GetInstance.Get(CurrentCategory, MeasurementNode.className);
                    if (resultCah.Count == 1)
                    {
                        
                        Node_ID = Convert.ToInt32(((MeasurementNode)resultCah[0]).NodeID);

                    if (Node_ID != null)
                    {
                        // CategoryID is linked to the new node id before the detail is saved in
                        // the facade's current transaction.
                        CurrentCategory.CategoryDetail.CategoryID = Node_ID;
                        SaveCategoryDetail(CurrentCategory.CategoryDetail, _Database.CurrentTransaction);

                        if (CurrentCategory.AttachedAlarms.Count > 0)
                        {
                            SaveAttachedAlarms(Convert.ToInt32(Node_ID), CurrentCategory.AttachedAlarms, _Database.CurrentTransaction);

                        }
                    }
                        
                    }

                    // The clone is added before the commit, and it is added with whatever id was
                    // read back.
                    MeasurementNode NodeAddToTheList = CurrentCategory.Clone() as MeasurementNode;
                    NodeAddToTheList.NodeID = Node_ID;
                    if (_TreeNodeList.ContainsKey(Node_ID))
                    {
                        _TreeNodeList.Remove(Node_ID);
                    }
                    AddCategory(NodeAddToTheList);


                    _Database.CommitTransaction();
                    return Node_ID;
                }
                catch (Exception ex)
                {
                    // On failure the transaction is rolled back and the facade cache is cleared
                    // before the exception is rethrown.
                    _Database.RollBackTransaction();
                    PersistenceFacade.GetInstance.ClearCache();
                    throw ex;
                }
                finally {
                    if (Transaction != null)
                        Transaction.Dispose();
                }
            }
        }

        /// <summary>
        /// Same save as the overload without PreserveID, with two differences. It returns null at
        /// once when CategoryDetail is null, and PreserveID decides whether the existing node_id,
        /// guid and id are kept. On SQLite this overload does not record the node in _TreeNodeList.
        /// The facade path does.
        /// </summary>
        private int? SaveCategoryNode(MeasurementNode CurrentCategory, bool PreserveID)
        {
            IDataReader dr = null;
            IDbTransaction Transaction = null;
            int? Node_ID = null;
            // Returning before any database work means a node without detail is never inserted.
            if (CurrentCategory.CategoryDetail == null)
                return null;
            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                // With PreserveID, node_id is written explicitly from NodeID, so the row keeps the
                // id it had in its source.
                if (PreserveID)
                {
                    _sSQL = "insert into tbl_mast_nodes (node_id, node_name, node_parentid, node_key, node_order, tagid, node_type_340) values " +
                        "({0},'{1}',{2},{3},{4},'{5}',{6});";
                    _sSQL = string.Format(_sSQL, CurrentCategory.NodeID, CurrentCategory.NodeName.Replace("'", "''"),
                        CurrentCategory.ParentID, CurrentCategory.TreeNodeType.GetHashCode(), CurrentCategory.NodeOrder,
                        CurrentCategory.m_guid,CurrentCategory.TreeNodeType340.GetHashCode() );
                }
                else
                {
                    _sSQL = "insert into tbl_mast_nodes (node_name, node_parentid, node_key, node_order, tagid, node_type_340) values " +
                        "('{0}',{1},{2},{3},'{4}',{5});";
                    _sSQL = string.Format(_sSQL, CurrentCategory.NodeName.Replace("'", "''"), CurrentCategory.ParentID,
                                   CurrentCategory.TreeNodeType.GetHashCode(), CurrentCategory.NodeOrder, CurrentCategory.m_guid, CurrentCategory.TreeNodeType340.GetHashCode());
                }
                // The last-insert-id query is appended, so the returned key matches the preserved
                // id when one was written.
                _sSQL += _Database.LastInsertID();

                IDbCommand Command = _Database.GetCommand();
                Command.CommandText = _sSQL;
                Command.Connection = _Database.GetConnection();

                _Database.OpenConnection();

                Transaction = _Database.GetTransaction();
                Command.Transaction = Transaction;
                try
                {
                    dr = Command.ExecuteReader();
                    if (dr.Read())
                    {
                        Node_ID = Convert.ToInt32(dr[0].ToString());
                    }
                    dr.Close();

                    if (Node_ID != null)
                    {
                        // The detail is tied to the returned id and saved in the same transaction
                        // as the node row.
                        CurrentCategory.CategoryDetail.CategoryID = Node_ID;
                        SaveCategoryDetail(CurrentCategory.CategoryDetail, Transaction);
                        if (CurrentCategory.AttachedAlarms.Count > 0)
                        {
                            SaveAttachedAlarms(Convert.ToInt32(Node_ID), CurrentCategory.AttachedAlarms, Transaction);

                        }
                        // Commit happens only after the node, the detail and any alarms have all
                        // been written.
                        Transaction.Commit();
                    }
                    else
                    {
                        Transaction.Rollback();
                    }
                    return Node_ID;
                }
                catch (Exception ex)
                {
                    Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                    }
                    if (Transaction != null)
                        Transaction.Dispose();
                    _Database.CloseConnection();
                }
            }
            else
            {
                // Unlike the first overload, the id and guid are cleared only when PreserveID is
                // false.
                if (!PreserveID)
                {
                    CurrentCategory.m_guid = Guid.Empty;
                    CurrentCategory.NodeID = null;
                }

                _Database.OpenConnection();
                _Database.BeginTransaction();
                try
                {
                    // Set stores the node, and Get reads back the stored copy to obtain its
                    // NodeID.
                    PersistenceFacade.GetInstance.Set(CurrentCategory);
                    List<Object> resultCah = PersistenceFacade.GetInstance.Get(CurrentCategory, MeasurementNode.className);
                    if (resultCah.Count == 1)
                    {

                        Node_ID = Convert.ToInt32(((MeasurementNode)resultCah[0]).NodeID);

                        if (Node_ID != null)
                        {
                            CurrentCategory.CategoryDetail.CategoryID = Node_ID;
                            SaveCategoryDetail(CurrentCategory.CategoryDetail, _Database.CurrentTransaction);

                            if (CurrentCategory.AttachedAlarms.Count > 0)
                            {
                                SaveAttachedAlarms(Convert.ToInt32(Node_ID), CurrentCategory.AttachedAlarms, _Database.CurrentTransaction);

                            }
                        }

                    }
                    // The cached clone carries the id read back, and it replaces any entry under
                    // that id.
                    MeasurementNode NodeAddToTheList = CurrentCategory.Clone() as MeasurementNode;
                    NodeAddToTheList.NodeID = Node_ID;
                    if (_TreeNodeList.ContainsKey(Node_ID))
                    {
                        _TreeNodeList.Remove(Node_ID);
                    }
                    AddCategory(NodeAddToTheList);

                    _Database.CommitTransaction();
                    return Node_ID;
                }
                catch (Exception ex)
                {
                    // The rollback and cache clear leave neither the database nor the facade cache
                    // holding this failed save.
                    _Database.RollBackTransaction();
                    PersistenceFacade.GetInstance.ClearCache();
                    throw ex;
                }
                finally
                {
                    if (Transaction != null)
                        Transaction.Dispose();
                }
            }
        }

        /// <summary>
        /// Variant that works inside a transaction the caller manages. On SQLite the command joins
        /// Trans, and on neither path does this method commit, roll back or close anything.
        /// WithAlarms additionally gates the alarm save. After the node row and its detail are
        /// written, a clone is recorded through AddCategory, and the SQLite path logs a verbose
        /// message.
        /// </summary>
        private int? SaveCategoryNode(MeasurementNode CurrentCategory, bool WithAlarms, IDbTransaction Trans)
        {
            IDataReader dr = null;
            int? Node_ID = null;

            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                _sSQL = "insert into tbl_mast_nodes (node_name, node_parentid, node_key, node_order, tagid, node_type_340) values " +
                        "('{0}',{1},{2},{3},'{4}',{5});";
                _sSQL = string.Format(_sSQL, CurrentCategory.NodeName.Replace("'", "''"), CurrentCategory.ParentID,
                                CurrentCategory.TreeNodeType.GetHashCode(), CurrentCategory.NodeOrder, CurrentCategory.m_guid, CurrentCategory.TreeNodeType340.GetHashCode());
                _sSQL += _Database.LastInsertID();

                IDbCommand Command = _Database.GetCommand();
                Command.CommandText = _sSQL;
                Command.Connection = _Database.GetConnection();
                // Nothing here opens the connection, so the caller must have it open with Trans
                // already begun.
                Command.Transaction = Trans;

                try
                {
                    dr = Command.ExecuteReader();
                    if (dr.Read())
                    {
                        Node_ID = Convert.ToInt32(dr[0].ToString());
                    }
                    // The reader is closed before SaveCategoryDetail runs its own command on the
                    // same connection.
                    dr.Close();

                    if (Node_ID != null)
                    {
                        CurrentCategory.CategoryDetail.CategoryID = Node_ID;
                        SaveCategoryDetail(CurrentCategory.CategoryDetail, Trans);
                        // The non-short-circuit & evaluates both operands. Alarms are saved only
                        // when some exist and WithAlarms is true.
                        if ((CurrentCategory.AttachedAlarms.Count > 0) & WithAlarms)
                        {
                            SaveAttachedAlarms(Convert.ToInt32(Node_ID), CurrentCategory.AttachedAlarms, Trans);
                        }
                        // The list is updated before the caller commits Trans, so a later rollback
                        // by the caller is not reflected in _TreeNodeList.
                        MeasurementNode NodeAddToTheList = CurrentCategory.Clone() as MeasurementNode;
                        NodeAddToTheList.NodeID = Node_ID;
                        if (_TreeNodeList.ContainsKey(Node_ID))
                        {
                            _TreeNodeList.Remove(Node_ID);
                        }
                        AddCategory(NodeAddToTheList);
                    }
                    // A null Node_ID is concatenated as empty text, so a failed insert logs "new
                    // id= " with nothing after it.
                    Log.Instance.LogMsg("measurement node saved to DB " + _Database.DbType.ToString() +
                               " new id= " + Node_ID + " info " + CurrentCategory.ToString(), Log.Level.Verbose);

                    return Node_ID;
                }
                catch (Exception ex)
                {
                    // There is no rollback here: the exception is passed on so that the owner of
                    // Trans can decide what to do.
                    throw ex;
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            else
            {
                // This path opens the connection and begins a transaction on _Database, but it
                // contains no commit or rollback call.
                _Database.OpenConnection();
                _Database.BeginTransaction();
                // The id and guid are always cleared before Set, so the facade stores a new
                // record.
                CurrentCategory.NodeID = null;
                CurrentCategory.m_guid = Guid.Empty;
                try
                {
                    PersistenceFacade.GetInstance.Set(CurrentCategory);
                    List<Object> resultCah = PersistenceFacade.GetInstance.Get(CurrentCategory, MeasurementNode.className);
                    if (resultCah.Count == 1)
                    {

                        Node_ID = Convert.ToInt32(((MeasurementNode)resultCah[0]).NodeID);

                        if (Node_ID != null)
                        {
                            CurrentCategory.CategoryDetail.CategoryID = Node_ID;
                            SaveCategoryDetail(CurrentCategory.CategoryDetail, _Database.CurrentTransaction);

                            // The same & gate as the SQLite branch: both conditions must hold
                            // before alarms are written.
                            if ((CurrentCategory.AttachedAlarms.Count > 0)& WithAlarms)
                            {
                                SaveAttachedAlarms(Convert.ToInt32(Node_ID), CurrentCategory.AttachedAlarms, _Database.CurrentTransaction);

                            }
                        }

                    }

                    // As on SQLite, the clone is recorded before any transaction outcome is known.
                    MeasurementNode NodeAddToTheList = CurrentCategory.Clone() as MeasurementNode;
                    NodeAddToTheList.NodeID = Node_ID;
                    if (_TreeNodeList.ContainsKey(Node_ID))
                    {
                        _TreeNodeList.Remove(Node_ID);
                    }
                    AddCategory(NodeAddToTheList);

                    return Node_ID;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        

        #endregion

        #region Public Database Functions

        /// <summary>
        /// Returns true when SaveDatabaseNode produced an id and false when it returned null.
        /// Exceptions from the save are not caught here.
        /// </summary>
        public bool SaveDatabase(DatabaseNode CurrentDatabase)
        {
            if (SaveDatabaseNode(CurrentDatabase) != null)
                return true;
            return false;
        }

        /// <summary>
        /// Saves the node, then reads it back through GetDatabase(int) so the result carries stored
        /// values and the icon. Returns null when the save returned no id or the reread finds no
        /// row.
        /// </summary>
        public DatabaseNode SaveAndGetDatabase(DatabaseNode CurrentDatabase)
        {
            DatabaseNode Node = null;
            int? dtId = SaveDatabaseNode(CurrentDatabase);
            if (dtId != null)
            {
                Node = GetDatabase(Convert.ToInt32(dtId));
            }
            return Node;
        }

        /// <summary>
        /// Updates an existing database node's name and order, and its node image, in one
        /// transaction, then passes the node to ModifyDatabase after the commit. It returns true on
        /// success and throws on failure, so it never returns false.
        /// </summary>
        public bool UpdateDatabase(DatabaseNode CurrentDatabase)
        {
            IDbTransaction Transaction = null;
            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                // Only node_name and node_order change. The row is found by node_id, and the
                // parent and key are left as they are.
                _sSQL =
                       "update tbl_mast_nodes set node_name='{0}', node_order={1} where node_id={2};";
                _sSQL =
                    string.Format(_sSQL, CurrentDatabase.NodeName.Replace("'", "''"), CurrentDatabase.NodeOrder,
                                  CurrentDatabase.NodeID);

                IDbCommand Command = _Database.GetCommand();
                Command.CommandText = _sSQL;
                Command.Connection = _Database.GetConnection();

                _Database.OpenConnection();

                // The transaction starts after the connection is opened, so the update and the
                // image change commit together.
                Transaction = _Database.GetTransaction();
                Command.Transaction = Transaction;

                try
                {
                    Command.ExecuteNonQuery();

                    // The image change joins the same transaction, so a failure here also undoes
                    // the name and order update.
                    UpdateNodeImage(ImageBusinessLogic.ImageTypes.NodeImage, CurrentDatabase.DatabaseIcon, Convert.ToInt32(CurrentDatabase.NodeID), Transaction);

                    Transaction.Commit();

                    // ModifyDatabase is reached only after a successful commit, so it never sees a
                    // change that was rolled back.
                    ModifyDatabase(CurrentDatabase);

                    return true;
                }
                catch (Exception ex)
                {
                    Transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    if (Transaction != null)
                        Transaction.Dispose();
                    _Database.CloseConnection();
                }

            }
            else
            {
                _Database.OpenConnection();
                _Database.BeginTransaction();
                try
                {
                    // Set writes the node through the facade. The icon update then uses
                    // _Database.CurrentTransaction so both are committed by the same call.
                    PersistenceFacade.GetInstance.Set(CurrentDatabase);
                    UpdateNodeImage(ImageBusinessLogic.ImageTypes.NodeImage, CurrentDatabase.DatabaseIcon, Convert.ToInt32(CurrentDatabase.NodeID), _Database.CurrentTransaction);
                    _Database.CommitTransaction();

                    ModifyDatabase(CurrentDatabase);

                    return true;
                }
                catch (Exception ex)
                {
                    _Database.RollBackTransaction();
                     // The facade cache is cleared along with the rollback, so it does not keep
                     // the node state from the failed Set.
                     PersistenceFacade.GetInstance.ClearCache();
                     throw ex;
                }
                finally
                {
                    if (Transaction != null)
                        Transaction.Dispose();
                }
            }

        }

        /// <summary>
        /// Reads one database node by id and returns null when no row or facade match exists. When
        /// found, the first attached image becomes DatabaseIcon.
        /// </summary>
        public DatabaseNode GetDatabase(int DatabaseID)
        {
            IDataReader dr = null;

            DatabaseNode Database = null;

            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                // The id is an int, so it is formatted into the SQL with no quoting.
                _sSQL = string.Format("select node_id, node_name, node_parentid, node_order, uid from tbl_mast_nodes where node_id={0};", DatabaseID);

                try
                {
                    dr = ExecuteReader(_sSQL);
                    // Only the first row is used. With no row, Database stays null and the image
                    // lookup is skipped.
                    if (dr.Read())
                    {
                        Database = new DatabaseNode();

                        Database.NodeID = Convert.ToInt32(dr["node_id"].ToString());

                        Database.NodeName = dr["node_name"].ToString();

                        if (_Database.DbType != DAShared.DbTypes.SQLite)
                        {
                            Database.NodeName170 = dr["node_name_170"].ToString();
                        }

                        Database.ParentID = Convert.ToInt32(dr["node_parentid"].ToString());

                        Database.NodeOrder = Convert.ToInt32(dr["node_order"].ToString());
                    }
                    dr.Close();

                    // Images are fetched after the reader is closed, and only for a node that was
                    // found.
                    if (Database != null)
                    {
                        List<SysImage> Images = _ImageManager.RetrieveNodeImagesAttachWithNode(DatabaseID);
                        if (Images.Count > 0)
                        {
                            Database.DatabaseIcon = Images[0];
                        }
                    }


                    return Database;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (dr != null)
                        dr.Close();
                }
            }
            else
            {
                try
                {
                    // The facade query uses a template DatabaseNode with only NodeID set. Anything
                    // other than exactly one match returns null.
                    List<Object> resultCah = PersistenceFacade.GetInstance.Get(
                                     new DatabaseNode { NodeID = DatabaseID }, DatabaseNode.className);

                    if (resultCah.Count == 1)
                    {
                        Database = (DatabaseNode)resultCah[0];
                        List<SysImage> Images = _ImageManager.RetrieveNodeImagesAttachWithNode(DatabaseID);
                        if (Images.Count > 0)
                        {
                            Database.DatabaseIcon = Images[0];
                        }
                    }

                    return Database;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Reads a database node by name. SQLite takes the first matching row, while the facade
        /// path needs exactly one match, so two same-named nodes give null there. The first
        /// attached image becomes DatabaseIcon.
        /// </summary>
        public DatabaseNode GetDatabase(string DatabaseName)
        {
            IDataReader dr = null;

            DatabaseNode Database = null;

            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                // Single quotes in the name are doubled, so Plant's DB is matched as 'Plant''s
                // DB'.
                _sSQL = string.Format("select node_id, node_name, node_key, node_parentid, node_order from tbl_mast_nodes where node_name='{0}';", DatabaseName.Replace("'", "''"));

                try
                {
                    dr = ExecuteReader(_sSQL);
                    if (dr.Read())
                    {
                        Database = new DatabaseNode();

                        Database.NodeID = Convert.ToInt32(dr["node_id"].ToString());

                        Database.NodeName = dr["node_name"].ToString();

                        // node_key is parsed and cast back to TreeNodeTypes, the reverse of the
                        // GetHashCode values written on insert.
                        Database.TreeNodeType = (NodeBusinessLogic.TreeNodeTypes)Convert.ToInt32(dr["node_key"].ToString());

                        if (_Database.DbType != DAShared.DbTypes.SQLite)
                        {
                            Database.NodeName170 = dr["node_name_170"].ToString();
                        }

                        Database.ParentID = Convert.ToInt32(dr["node_parentid"].ToString());

                        Database.NodeOrder = Convert.ToInt32(dr["node_order"].ToString());
                    }
                    dr.Close();

                    if (Database != null)
                    {
                        // The image lookup uses the id read from the row, because only the name
                        // was known beforehand.
                        List<SysImage> Images = _ImageManager.RetrieveNodeImagesAttachWithNode(Convert.ToInt32(Database.NodeID));
                        if (Images.Count > 0)
                        {
                            Database.DatabaseIcon = Images[0];
                        }
                    }


                    return Database;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (dr != null)
                        dr.Close();
                }
            }
            else
            {
                try
                {
                    // The template node sets only NodeName, so the facade matches on the name.
                    List<Object> resultCah = PersistenceFacade.GetInstance.Get(
                                     new DatabaseNode { NodeName = DatabaseName }, DatabaseNode.className);

                    if (resultCah.Count == 1)
                    {
                        Database = (DatabaseNode)resultCah[0];
                        List<SysImage> Images = _ImageManager.RetrieveNodeImagesAttachWithNode(Convert.ToInt32(Database.NodeID));
                        if (Images.Count > 0)
                        {
                            Database.DatabaseIcon = Images[0];
                        }
                    }

                    return Database;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Reports whether any node carries this name. The SQLite query has no node_key filter, so
        /// a node of any type with that name counts.
        /// </summary>
        public bool GetDatabaseExists(string DatabaseName)
        {

            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                IDataReader dr = null;
                bool result = false;

                // Only node_id is selected, because the presence of a row is all that matters.
                _sSQL = string.Format("select node_id from tbl_mast_nodes where node_name='{0}';", DatabaseName.Replace("'", "''"));

                try
                {
                    dr = ExecuteReader(_sSQL);
                    if (dr.Read())
                    {
                        result = true;
                    }
                    dr.Close();

                    return result;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (dr != null)
                        dr.Close();
                }
            }
            else
            {
                bool result = false;
                try
                {
                    List<Object> resultCah = PersistenceFacade.GetInstance.Get(
                         new DatabaseNode { NodeName = DatabaseName }, DatabaseNode.className);

                    // Any number of matches above zero means true. Two matches give true here,
                    // while GetDatabase(string) would return null for the same name.
                    if (resultCah.Count > 0)
                    {
                        result = true;
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Reads a database node by id, and loads its icon only when WithIcons is true. On SQLite
        /// it also restores m_guid from tagid when that column exists. It logs the result at
        /// verbose level, and a missing node logs as empty text.
        /// </summary>
        public DatabaseNode GetDatabase(int DatabaseID, bool WithIcons)
        {
            IDataReader dr = null;

            DatabaseNode Database = null;

            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                bool TagID_Exist = false;
                // ColumnExist is checked first, so a tbl_mast_nodes table without a tagid column
                // can still be read without the query failing.
                if (ColumnExist("tbl_mast_nodes","tagid"))
                {
                    _sSQL = string.Format("select node_id, node_name, node_parentid, node_order, tagid from tbl_mast_nodes where node_id={0};", DatabaseID);
                    TagID_Exist = true;
                }
                else
                {
                    _sSQL = string.Format("select node_id, node_name, node_parentid, node_order from tbl_mast_nodes where node_id={0};", DatabaseID);
                }
               

                try
                {
                    dr = ExecuteReader(_sSQL);
                    if (dr.Read())
                    {
                        Database = new DatabaseNode();

                        Database.NodeID = Convert.ToInt32(dr["node_id"].ToString());

                        Database.NodeName = dr["node_name"].ToString();

                        if (_Database.DbType != DAShared.DbTypes.SQLite)
                        {
                            Database.NodeName170 = dr["node_name_170"].ToString();
                        }

                        Database.ParentID = Convert.ToInt32(dr["node_parentid"].ToString());

                        Database.NodeOrder = Convert.ToInt32(dr["node_order"].ToString());

                        // tagid is read only when it was selected. Reading it otherwise would fail
                        // on a missing column.
                        if (TagID_Exist)
                        {
                            Guid formID = Guid.Empty;
                            // Text that does not parse as a Guid, including an empty value, leaves
                            // m_guid as the new DatabaseNode set it.
                            if (Guid.TryParse(dr["tagid"].ToString(), out formID))
                            {
                                Database.m_guid = formID;
                            }
                        }
                    }
                    dr.Close();

                    // When WithIcons is false, the image lookup is skipped and DatabaseIcon is
                    // left unset.
                    if ((Database != null) && WithIcons)
                    {
                        List<SysImage> Images = _ImageManager.RetrieveNodeImagesAttachWithNode(DatabaseID);
                        if (Images.Count > 0)
                        {
                            Database.DatabaseIcon = Images[0];
                        }
                    }

                    // Convert.ToString turns a null Database into empty text, so a missing node
                    // still produces a log line.
                    Log.Instance.LogMsg("database node read from DB - " + _Database.DbType.ToString() +
                               " Info - " + Convert.ToString(Database), Log.Level.Verbose);
                    return Database;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (dr != null)
                        dr.Close();
                }
            }
            else
            {
                try
                {
                    // The template sets only NodeID, and a result of exactly one object is
                    // required.
                    List<Object> resultCah = PersistenceFacade.GetInstance.Get(
                                     new DatabaseNode { NodeID = DatabaseID }, DatabaseNode.className);

                    if (resultCah.Count == 1)
                    {
                        Database = (DatabaseNode)resultCah[0];

                        if (WithIcons)
                        {
                            List<SysImage> Images = _ImageManager.RetrieveNodeImagesAttachWithNode(DatabaseID);
                            if (Images.Count > 0)
                            {
                                Database.DatabaseIcon = Images[0];
                            }
                        }
                    }

                    Log.Instance.LogMsg("database node read from DB - " + _Database.DbType.ToString() +
                               "\n\rInfo - " + Convert.ToString(Database), Log.Level.Verbose);
                    return Database;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Lists every node of the Database type in the given schema's tbl_mast_nodes, ordered by
        /// node_id. It always uses SQL, whatever the DbType. After the rows are read, each node's
        /// first image from that schema becomes its DatabaseIcon. An empty list is returned when
        /// none match.
        /// </summary>
        public List<DatabaseNode> GetSchemaDatabases(string schema)
        {
            IDataReader dr = null;

            List<DatabaseNode> Databases = new List<DatabaseNode>();

            // The schema name is quoted as an identifier with embedded double quotes doubled, so
            // my"schema becomes "my""schema". node_key is compared with the Database enum's
            // numeric value.
            _sSQL = string.Format("select node_id, node_name, node_name_170, node_parentid, node_order from \"{0}\".tbl_mast_nodes where node_key={1} order by node_id;", schema == null ? null : schema.Replace("\"", "\"\""), NodeBusinessLogic.TreeNodeTypes.Database.GetHashCode());

            try
            {
                dr = ExecuteReader(_sSQL);
                while (dr.Read())
                {
                    DatabaseNode Database = new DatabaseNode();

                    Database.NodeID = Convert.ToInt32(dr["node_id"].ToString());

                    Database.NodeName = dr["node_name"].ToString();

                    // node_name_170 is selected but only copied into the node when the database is
                    // not SQLite.
                    if (_Database.DbType != DAShared.DbTypes.SQLite)
                    {
                        Database.NodeName170 = dr["node_name_170"].ToString();
                    }

                    Database.ParentID = Convert.ToInt32(dr["node_parentid"].ToString());

                    Database.NodeOrder = Convert.ToInt32(dr["node_order"].ToString());

                    Databases.Add(Database);
                }
                
                 // The reader is closed before the image lookups start their own queries.
                 dr.Close();
                // Each node gets one image query against the same schema, and only the first image
                // returned is kept.
                for (int i = 0; i < Databases.Count; i++)
                {
                    List<SysImage> Images = _ImageManager.RetrieveScheamNodeImagesAttachWithNode(schema, Convert.ToInt32(Databases[i].NodeID));
                    if (Images.Count > 0)
                    {
                        Databases[i].DatabaseIcon = Images[0];
                    }
                }

                return Databases;
            }
            catch (Exception ex)
            {
                // The exception is rethrown after the finally block closes the reader.
                throw ex;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
        }
        
        #endregion

    }
}
