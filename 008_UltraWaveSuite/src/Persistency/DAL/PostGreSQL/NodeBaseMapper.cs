/*
 * Maps NodeBase objects to rows of a PostgreSQL node table and back, building SQL text with string
 * formatting and reading results through an IDataReader. The parameterless Get loads every active
 * row, fills the inherited cacheList keyed by the uid string, and sets m_data_sync. Once that flag
 * is set, the filtered Get answers from that cache; before that it falls through to
 * GetFromStorage, which turns the same criteria into a where and order by clause. Set chooses
 * between insert and update from the object's Guid and whether that uid already exists, and Set
 * and Remove both keep cacheList in step with the table. Every read raises PersistenceFacade's
 * CallDepth on entry and lowers it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UltraWave_Suite.Node;
using UltraWave_Suite.Persistency.Model.Filters;

namespace UltraWave_Suite.Persistency.DAL.PostGreSQL
{
    /// <summary>
    /// Holds no node state of its own besides the data access object; cached rows live in the
    /// inherited cacheList and the m_data_sync flag, which the read and write methods below share.
    /// </summary>
    internal class NodeBaseMapper : PersistenceLayerMapper
    {
        
        /// <summary>
        /// Created in the constructor and used for every query, so the class cannot exist without
        /// it.
        /// </summary>
        private Database.DataAccess m_dataAccess;

        /// <summary>
        /// Target of every select, insert, update and delete below, and the table that CreateTable
        /// and DropTable create and drop.
        /// </summary>
        private string m_tableName = "tbl_mast_nodes";
        /// <summary>
        /// Sequence that feeds the node_id column default, so an insert leaves node_id out and
        /// learns it afterwards.
        /// </summary>
        private string m_sequenceName = "seq_nodeid";


        public NodeBaseMapper()
        {
            // A failure to build the data access object is logged and rethrown wrapped, with the
            // original as inner exception, so the constructor never returns a mapper without one.
            try
            {
                m_dataAccess = new Database.DataAccess();
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Fail to connect PostGreSQL database.",Log.Level.Error);
                throw new Exception("Can not connect to specified PostGreSQL Database.",ex);
            }
        }

        #region Public Methods

        /// <summary>
        /// Loads every row with active=true, returns them as NodeBase objects and fills the cache.
        /// Only uid strings not yet cached are added, so entries already present keep their earlier
        /// content. Setting m_data_sync at the end switches the filtered Get over to memory for
        /// later calls.
        /// </summary>
        public override List<object> Get()
        {
            List<object> returnList = new List<object>();
            IDataReader dr = null;
            NodeBase nodeBase = null;

            // Raised before the query and lowered in the finally block, so the depth is restored
            // both on success and on any exception.
            PersistenceFacade.GetInstance.CallDepth++;

            string sqlQuery = string.Format("select * from {0} where active=true;", m_tableName);

            try
            {
                dr = m_dataAccess.ExecuteReader(sqlQuery, true);

                while (dr.Read())
                {
                    nodeBase = new NodeBase();

                    // Each column is read through ToString and then converted; a database null in
                    // node_id, node_parentid, node_key, node_order or asset_status gives an empty
                    // string that Convert.ToInt32 rejects, and that error surfaces through the
                    // catch below.
                    nodeBase.NodeID = Convert.ToInt32(dr["node_id"].ToString());
                    nodeBase.NodeName = dr["node_name"].ToString();
                    nodeBase.NodeName170 = dr["node_name_170"].ToString();
                    nodeBase.ParentID = Convert.ToInt32(dr["node_parentid"].ToString());
                    nodeBase.TreeNodeType = (NodeBusinessLogic.TreeNodeTypes)Convert.ToInt32(dr["node_key"].ToString());
                    nodeBase.NodeOrder = Convert.ToInt32(dr["node_order"].ToString());
                    nodeBase.m_guid = new Guid(dr["uid"].ToString());
                    // The boolean active column goes through Convert.ToInt32 first, so true
                    // becomes 1 and then converts back to true.
                    nodeBase.m_isActive = Convert.ToBoolean(Convert.ToInt32(dr["active"]));
                    nodeBase.AssetOperationType = (NodeBusinessLogic.AssetOperationTypes)Convert.ToInt32(dr["asset_status"].ToString());

                    returnList.Add(nodeBase);

                    // Store instance in cache list.
                    if (!cacheList.ContainsKey(nodeBase.m_guid.ToString()))
                    {
                        // The cache keeps its own NodeBase built from the row, separate from the
                        // object handed to the caller.
                        cacheList.Add(nodeBase.m_guid.ToString(), new NodeBase(nodeBase));
                    }
                }

                dr.Close();

                // Reached only when the read loop finished; an exception before this point leaves
                // the filtered Get reading from storage.
                m_data_sync = true;

                //Finally Load child object UFO
                if (PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    throw new Exception("Get NodeBase with lazyness level >0 is not implemented.");
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a conversion error on one row, is logged and rethrown as
                // a new exception whose message holds the full text of the original; the original
                // is not attached as inner exception.
                Log.Instance.LogMsg("Error during execution of GetFromStorage: " + ex, Log.Level.Error);
                throw new Exception("Error during execution of GetFromStorage: " + ex);
            }
            finally
            {
                // The reader is closed here as well as after the loop, so it is released even when
                // Read or a conversion throws.
                if (dr != null)
                {
                    dr.Close();
                }
                PersistenceFacade.GetInstance.CallDepth--;
            }

            return returnList;
        }

        /// <summary>
        /// Same as the filtered Get with neither filter given.
        /// </summary>
        public override List<object> Get(object entity)
        {
            return Get(entity, null);
        }

        /// <summary>
        /// Routes a single filter by its runtime type: a NodeIDListFilter becomes the first filter
        /// argument and an OrderFilter the second, while any other non-null type throws.
        /// </summary>
        public override List<object> Get(object entity, object filterObj) // filterObj as PersistenceFilter
        {
            if (filterObj == null)
            {
                return Get(entity, null, null);
            }

            if (filterObj is NodeIDListFilter)
            {
                return Get(entity, (NodeIDListFilter)filterObj, null);
            }

            if (filterObj is OrderFilter)
            {
                return Get(entity, null, (OrderFilter)filterObj);
            }

            throw new Exception("Passed filter object does not correspond to one of filter object type.");
        }

        /// <summary>
        /// Returns NodeBase objects matching the set fields of entity, optionally limited to a list
        /// of node IDs and ordered. Once m_data_sync is set, the answer comes from cacheList alone;
        /// before that, the call is passed on unchanged to GetFromStorage.
        /// </summary>
        public override List<object> Get(object entity, object filterObj1, object filterObj2)                                // filterObj1 as NodeIDListFilter // filterObj2 as OrderFilter
        {
            NodeBase nodeBaseEntity = null;

            // A null entity means no field criteria; a non-null entity of another type is
            // rejected.
            if (entity != null)
            {
                nodeBaseEntity = entity as NodeBase;

                if (nodeBaseEntity == null)
                {
                    throw new Exception("Passed entity object is not of NodeBase type");
                }
            }

            #region With Memory Caching
            // Within this class m_data_sync is set only by the parameterless Get, so until that
            // has run, every filtered call goes to the database.
            if (this.m_data_sync)
            {
                // Starts from every cached entry; each following Where narrows it lazily, and
                // nothing is evaluated until the loop that builds the return list.
                var lst_result = ((IEnumerable<object>)cacheList.Values).Select(myCacheItem => myCacheItem);

                // Each set field of the entity adds an equality test, so the criteria combine with
                // and. A null m_isActive adds no active test here, so inactive cached entries can
                // match. TreeNodeType and AssetOperationType are never compared.
                if (nodeBaseEntity != null)
                {
                    if (nodeBaseEntity.m_guid != Guid.Empty)
                    {
                        lst_result = lst_result.Where(myCacheItem => ((NodeBase)myCacheItem).m_guid == nodeBaseEntity.m_guid);
                    }

                    if (nodeBaseEntity.NodeID != null)
                    {
                        lst_result = lst_result.Where(myCacheItem => ((NodeBase)myCacheItem).NodeID == nodeBaseEntity.NodeID);
                    }

                    // A name counts as unset when it is null or empty, so an empty name cannot be
                    // searched for.
                    if (nodeBaseEntity.NodeName != null && nodeBaseEntity.NodeName != String.Empty)
                    {
                        lst_result = lst_result.Where(myCacheItem => ((NodeBase)myCacheItem).NodeName == nodeBaseEntity.NodeName);
                    }

                    if (nodeBaseEntity.NodeName170 != null && nodeBaseEntity.NodeName170 != String.Empty)
                    {
                        lst_result = lst_result.Where(myCacheItem => ((NodeBase)myCacheItem).NodeName170 == nodeBaseEntity.NodeName170);
                    }

                    if (nodeBaseEntity.ParentID != null)
                    {
                        lst_result = lst_result.Where(myCacheItem => ((NodeBase)myCacheItem).ParentID == nodeBaseEntity.ParentID);
                    }

                    if (nodeBaseEntity.NodeOrder != null)
                    {
                        lst_result = lst_result.Where(myCacheItem => ((NodeBase)myCacheItem).NodeOrder == nodeBaseEntity.NodeOrder);
                    }

                    if (nodeBaseEntity.m_isActive != null)
                    {
                        lst_result = lst_result.Where(myCacheItem => ((NodeBase)myCacheItem).m_isActive == nodeBaseEntity.m_isActive);
                    }
                }

                if (filterObj1 != null)
                {
                    NodeIDListFilter filterObj = filterObj1 as NodeIDListFilter;

                    if (filterObj != null)
                    {
                        // The filter holds IDs as strings, so each cached NodeID is turned into
                        // its decimal text for the comparison; for example, a list of "7" and "12"
                        // keeps nodes 7 and 12.
                        lst_result = lst_result.Where(myCacheItem => filterObj.p_NodeIDList.Contains(((NodeBase)myCacheItem).NodeID.Value.ToString()));
                    }
                    else
                    {
                        throw new Exception("Passed filterObj1 object type does not correspond to one of filter object type.");
                    }
                }

                if (filterObj2 != null)
                {
                    OrderFilter filterObj = filterObj2 as OrderFilter;

                    if (filterObj != null)
                    {
                        // The order is applied after all filters, and unknown values fall back to
                        // ordering by NodeID.
                        switch (filterObj.p_order_By)
                        {
                            case OrderBy.node_id:
                                lst_result = lst_result.OrderBy(myCacheItem => ((NodeBase)myCacheItem).NodeID);
                                break;
                            case OrderBy.node_order:
                                lst_result = lst_result.OrderBy(myCacheItem => ((NodeBase)myCacheItem).NodeOrder);
                                break;
                            case OrderBy.node_id_and_node_order:
                                // ThenBy keeps NodeID as the main key and uses NodeOrder only to
                                // break ties.
                                lst_result = lst_result.OrderBy(myCacheItem => ((NodeBase)myCacheItem).NodeID).ThenBy(myCacheItem => ((NodeBase)myCacheItem).NodeOrder);
                                break;
                            default:
                                lst_result = lst_result.OrderBy(myCacheItem => ((NodeBase)myCacheItem).NodeID);
                                break;
                        }
                    }
                    else
                    {
                        throw new Exception("Passed filterObj2 object type does not correspond to one of filter object type.");
                    }
                }

                // Each result is a new NodeBase built from the cache entry, so callers never
                // receive the cached instances themselves.
                List<object> returnList = new List<object>();
                foreach (var myItem in lst_result)
                {
                    returnList.Add(new NodeBase((NodeBase)myItem));
                }
                return returnList;
            }
            #endregion

            #region Original with Database Access

            // Reached only while m_data_sync is false.
            return GetFromStorage(entity, filterObj1, filterObj2);
            #endregion
        }

        /// <summary>
        /// Builds a where clause from the same criteria as the cache path and runs it against the
        /// table. Each row read is also added to the cache when its uid is not yet cached.
        /// </summary>
        public List<object> GetFromStorage(object entity, object filterObj1, object filterObj2) // filterObj1 as NodeIDListFilter // filterObj2 as OrderFilter
        {
            List<object> returnList = new List<object>();
            IDataReader dr = null;
            // Tracks whether the next condition starts with where or with and; every condition
            // added sets it to false.
            bool isFirstKey = true;

            PersistenceFacade.GetInstance.CallDepth++;

            #region  Get parameter
            string sqlFilter = "";
            NodeBase nodeBase = null;

            // For example, an entity with NodeName A'b, ParentID 3 and no other values yields
            // where node_name='A''b' and node_parentid='3' and active=true.
            if (entity != null)
            {
                nodeBase = entity as NodeBase;

                if (nodeBase == null)
                {
                    throw new Exception("Passed entity object is not of NodeBase type");
                }

                if (nodeBase.NodeID != null)
                {
                    sqlFilter += isFirstKey ? "where " : "and ";
                    sqlFilter += "node_id='" + nodeBase.NodeID + "' ";
                    isFirstKey = false;
                }

                if (nodeBase.NodeName != null && nodeBase.NodeName != String.Empty)
                {
                    sqlFilter += isFirstKey ? "where " : "and ";
                    // Single quotes inside the name are doubled so the value stays one SQL string
                    // literal.
                    sqlFilter += "node_name='" + nodeBase.NodeName.Replace("'","''") + "' ";
                    isFirstKey = false;
                }

                if (nodeBase.NodeName170 != null && nodeBase.NodeName170 != String.Empty)
                {
                    sqlFilter += isFirstKey ? "where " : "and ";
                    sqlFilter += "node_name_170='" + nodeBase.NodeName170.Replace("'", "''") + "' ";
                    isFirstKey = false;
                }

                if (nodeBase.ParentID != null)
                {
                    sqlFilter += isFirstKey ? "where " : "and ";
                    sqlFilter += "node_parentid='" + nodeBase.ParentID + "' ";
                    isFirstKey = false;
                }

                if (nodeBase.NodeOrder != null)
                {
                    sqlFilter += isFirstKey ? "where " : "and ";
                    sqlFilter += "node_order='" + nodeBase.NodeOrder + "' ";
                    isFirstKey = false;
                }

                if (nodeBase.m_guid != Guid.Empty)
                {
                    sqlFilter += isFirstKey ? "where " : "and ";
                    sqlFilter += "uid='" + nodeBase.m_guid + "' ";
                    isFirstKey = false;
                }

                // Unlike the cache path, an unset m_isActive limits the query to active rows; a
                // set value is written as its text, True or False.
                if (nodeBase.m_isActive != null)
                {
                    sqlFilter += isFirstKey ? "where " : "and ";
                    sqlFilter += "active=" + nodeBase.m_isActive + " ";
                    isFirstKey = false;
                }
                else
                {
                    sqlFilter += isFirstKey ? "where " : "and ";
                    sqlFilter += "active=true ";
                    isFirstKey = false;
                }
            }
            else
            {
                // With no entity, only active rows are returned.
                sqlFilter += isFirstKey ? "where " : "and ";
                sqlFilter += "active=true ";
                isFirstKey = false;
            }

            if (filterObj1 != null)
            {
                NodeIDListFilter filterObj = filterObj1 as NodeIDListFilter;

                if (filterObj != null)
                {
                    sqlFilter += isFirstKey ? "where " : "and ";
                    // Each ID text is parsed to an int and printed again, so the list reaches SQL
                    // as bare numbers. A non-numeric ID throws FormatException here, before the
                    // try block, so that error is not logged by the catch below.
                    sqlFilter += "node_id in (" + string.Join(",", filterObj.p_NodeIDList.Select(nodeId => Convert.ToInt32(nodeId).ToString())) + ") ";
                    isFirstKey = false;
                }
                else
                {
                    throw new Exception("Passed filterObj1 object type does not correspond to one of filter object type.");
                }
            }

            if (filterObj2 != null)
            {
                OrderFilter orderFilterObj = filterObj2 as OrderFilter;

                if (orderFilterObj != null)
                {
                    // The order by clause is appended after all where conditions and matches the
                    // in-memory ordering, including the node_id fallback.
                    switch (orderFilterObj.p_order_By)
                    {
                        case OrderBy.node_id:
                            sqlFilter += "order by node_id ";
                            break;
                        case OrderBy.node_order:
                            sqlFilter += "order by node_order ";
                            break;
                        case OrderBy.node_id_and_node_order:
                            sqlFilter += "order by node_id, node_order ";
                            break;
                        default:
                            sqlFilter += "order by node_id ";
                            break;
                    }
                }
                else
                {
                    throw new Exception("Passed filterObj2 object type does not correspond to one of filter object type.");
                }
            }
            #endregion

            // The clause follows the table name; with no entity and no filters this becomes a
            // select from the table where active=true.
            string sqlQuery = string.Format("select * from {0} {1}", m_tableName, sqlFilter);

            try
            {
                dr = m_dataAccess.ExecuteReader(sqlQuery, true);

                while (dr.Read())
                {
                    // Rows are mapped the same way as in the parameterless Get.
                    nodeBase = new NodeBase();

                    nodeBase.NodeID = Convert.ToInt32(dr["node_id"].ToString());
                    nodeBase.NodeName = dr["node_name"].ToString();
                    nodeBase.NodeName170 = dr["node_name_170"].ToString();
                    nodeBase.ParentID = Convert.ToInt32(dr["node_parentid"].ToString());
                    nodeBase.TreeNodeType = (NodeBusinessLogic.TreeNodeTypes)Convert.ToInt32(dr["node_key"].ToString());
                    nodeBase.NodeOrder = Convert.ToInt32(dr["node_order"].ToString());
                    nodeBase.m_guid = new Guid(dr["uid"].ToString());
                    nodeBase.m_isActive = Convert.ToBoolean(Convert.ToInt32(dr["active"]));
                    nodeBase.AssetOperationType = (NodeBusinessLogic.AssetOperationTypes)Convert.ToInt32(dr["asset_status"].ToString());

                    returnList.Add(nodeBase);

                    // Store instance in cache list.
                    if (!cacheList.ContainsKey(nodeBase.m_guid.ToString()))
                    {
                        cacheList.Add(nodeBase.m_guid.ToString(), new NodeBase(nodeBase));
                    }
                }

                dr.Close();

                //Finally Load child object UFO
                if (PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    throw new Exception("Get NodeBase with lazyness level >0 is not implemented.");
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error during execution of GetFromStorage: " + ex, Log.Level.Error);
                throw new Exception("Error during execution of GetFromStorage: " + ex);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
                PersistenceFacade.GetInstance.CallDepth--;
            }

            return returnList;
        }

        /// <summary>
        /// Answers whether any row carries the uid by selecting only node_id; the cache is neither
        /// read nor updated. Errors are rethrown wrapped but, unlike the reads, not logged.
        /// </summary>
        public override bool ExistInStorage(System.Guid uid)
        {
            IDataReader dr = null;
            bool result = false;

            PersistenceFacade.GetInstance.CallDepth++;

            string sqlQuery = string.Format("select node_id from {0} where uid='{1}';", m_tableName, uid);

            try
            {
                dr = m_dataAccess.ExecuteReader(sqlQuery, true);
                // Read returns true when at least one row exists, so duplicate uids do not change
                // the answer.
                result = dr.Read();
                dr.Close();

                //Finally Load child object UFO
                if (PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    throw new Exception("Get TreeNode with lazyness level >0 is not implemented.");
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error during execution of ExistInStorage: " + ex);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
                PersistenceFacade.GetInstance.CallDepth--;
            }

            return result;
        }

        /// <summary>
        /// Reads the row for one uid straight from storage, bypassing the cache. Returns null when
        /// no row exists and throws when more than one row matches. On a single hit, the cache
        /// entry for that uid is replaced rather than only added.
        /// </summary>
        public override object GetFromStorage(System.Guid guid)
        {
            IDataReader dr = null;

            NodeBase nodeBase = null;

            int recordCount = 0;
            PersistenceFacade.GetInstance.CallDepth++;

            string sqlQuery = string.Format("select * from {0} where uid='{1}';", m_tableName, guid);

            try
            {
                dr = m_dataAccess.ExecuteReader(sqlQuery, true);

                while (dr.Read())
                {
                    nodeBase = new NodeBase();

                    nodeBase.NodeID = Convert.ToInt32(dr["node_id"].ToString());
                    nodeBase.NodeName = dr["node_name"].ToString();
                    nodeBase.NodeName170 = dr["node_name_170"].ToString();
                    nodeBase.ParentID = Convert.ToInt32(dr["node_parentid"].ToString());
                    nodeBase.TreeNodeType = (NodeBusinessLogic.TreeNodeTypes)Convert.ToInt32(dr["node_key"].ToString());
                    nodeBase.NodeOrder = Convert.ToInt32(dr["node_order"].ToString());
                    nodeBase.m_guid = new Guid(dr["uid"].ToString());
                    nodeBase.m_isActive = Convert.ToBoolean(Convert.ToInt32(dr["active"]));
                    nodeBase.AssetOperationType = (NodeBusinessLogic.AssetOperationTypes)Convert.ToInt32(dr["asset_status"].ToString());

                    // Counted so that duplicates can be reported after the reader is closed;
                    // nodeBase ends up holding the last row read.
                    recordCount++;
                }

                dr.Close();

                //Finally Load child object UFO
                if (PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    throw new Exception("Get NodeBase with lazyness level >0 is not implemented.");
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error during execution of GetFromStorage: " + ex, Log.Level.Error);
                throw new Exception("Error during execution of GetFromStorage: " + ex);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
                PersistenceFacade.GetInstance.CallDepth--;
            }

            // This check sits outside the try block, so its exception is logged here once and not
            // wrapped by the catch above.
            if (recordCount > 1)
            {
                Log.Instance.LogMsg(string.Format("Record with GUID {0} was not unique!", nodeBase.m_guid), Log.Level.Error);
                throw new Exception(string.Format("Record with GUID {0} was not unique!", nodeBase.m_guid));
            }

            // Store instance in cache list.
            if (nodeBase != null)
            {
                // The indexer overwrites any older entry, so this call refreshes stale cache
                // content for the uid.
                cacheList[nodeBase.m_guid.ToString()] = new NodeBase(nodeBase);
            }

            return nodeBase;
        }

        /// <summary>
        /// Saves a node by marking it active, then inserting when it has no Guid yet or its uid is
        /// not in the table, and otherwise updating the row found by uid. The caller's object is
        /// changed in place: m_isActive becomes true, an empty Guid is replaced, and after an
        /// insert its NodeID is filled in.
        /// </summary>
        public override void Set(object obj)
        {
            NodeBase nodeBase = obj as NodeBase;

            // Check if no NodeBase object has been passed
            if (nodeBase == null)
            {
                throw new Exception("Passed object is not of NodeBase type");
            }

            string sqlQuery = null;

            nodeBase.m_isActive = true;
            bool isRealInsert = false;

            // An empty Guid means a new node; it gets a fresh Guid here so the inserted row can be
            // found again by uid.
            if (nodeBase.m_guid == Guid.Empty)
            {
                isRealInsert = true;
                nodeBase.m_guid = Guid.NewGuid();
            }
            else if (!ExistInStorage(nodeBase.m_guid))
            {
                // A Guid the table does not know yet is inserted under that same Guid.
                isRealInsert = true;
            }

            if (isRealInsert)
            {
                try
                {
                    string nodeName170 = null;
                    // A null NodeName170 stays null, and string.Format writes it as an empty
                    // string, giving ''.
                    if (nodeBase.NodeName170 != null)
                        nodeName170 = nodeBase.NodeName170.Replace("'", "''");

                    // node_id is left out so that the column default draws it from the sequence.
                    // Both enums are written through GetHashCode into their smallint columns.
                    sqlQuery = "insert into {0} ( node_name, node_name_170, node_parentid, node_key, node_order, uid, active, asset_status) values ('{1}','{2}',{3},{4},'{5}','{6}',{7},{8});";
                    sqlQuery = string.Format(sqlQuery, m_tableName, nodeBase.NodeName.Replace("'", "''"), nodeName170, nodeBase.ParentID, (nodeBase.TreeNodeType.GetHashCode()), Convert.ToInt32(nodeBase.NodeOrder), nodeBase.m_guid, nodeBase.m_isActive, nodeBase.AssetOperationType.GetHashCode());

                    m_dataAccess.ExecuteNonQuery(sqlQuery, true);

                    // To refresh NodeID
                    NodeBase newTable = (NodeBase)Get(nodeBase.m_guid);
                    // NodeID of the object returned for the Guid is copied onto the caller's
                    // object, and that returned object is what the cache stores under the uid.
                    nodeBase.NodeID = newTable.NodeID;

                    // Store instance in cache list.
                    if (cacheList.ContainsKey(newTable.m_guid.ToString()))
                    {
                        cacheList[newTable.m_guid.ToString()] = new NodeBase(newTable);
                    }
                    else
                    {
                        cacheList.Add(newTable.m_guid.ToString(), new NodeBase(newTable));
                    }
                }
                catch (Exception ex)
                {
                    // A failure in building, running or reading back is rethrown with the SQL text
                    // and only the original message.
                    throw new Exception(string.Format("Exception during query {0}: {1}", sqlQuery, ex.Message));
                }
            }
            else
            {
                try
                {
                    string nodeName170 = null;
                    if (nodeBase.NodeName170 != null)
                        nodeName170 = nodeBase.NodeName170.Replace("'", "''");

                    // Every column except uid and node_id is overwritten from the object, and the
                    // row is matched by uid.
                    sqlQuery = "update {0} set node_name='{1}', node_name_170='{2}', node_parentid='{3}', node_key='{4}', node_order='{5}', active={6}, asset_status={7} where uid='{8}';";
                    sqlQuery = string.Format(sqlQuery, m_tableName, nodeBase.NodeName.Replace("'", "''"), nodeName170, nodeBase.ParentID, (nodeBase.TreeNodeType.GetHashCode()), nodeBase.NodeOrder, nodeBase.m_isActive, nodeBase.AssetOperationType.GetHashCode(), nodeBase.m_guid);

                    m_dataAccess.ExecuteNonQuery(sqlQuery, true);

                    // Store instance in cache list.
                    if (cacheList.ContainsKey(nodeBase.m_guid.ToString()))
                    {
                        // The cache gets a new NodeBase built from the caller's object, with
                        // NodeID as the caller set it, because an update does not read the row
                        // back.
                        cacheList[nodeBase.m_guid.ToString()] = new NodeBase(nodeBase);
                    }
                    else
                    {
                        cacheList.Add(nodeBase.m_guid.ToString(), new NodeBase(nodeBase));
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("Exception during query {0}: {1}", sqlQuery, ex.Message));
                }
            }
        }

        /// <summary>
        /// Deletes the node's row by uid and drops its cache entry. The isRealDelete argument is
        /// overwritten with true and a warning is logged, so every call deletes the row.
        /// </summary>
        public override void Remove(object obj, bool isRealDelete)
        {
            NodeBase nodeBase = obj as NodeBase;

            if (nodeBase == null)
            {
                throw new Exception("Passed object is not of NodeBase type");
            }

            // MAKE HARD DELETE ALLWAYS
            isRealDelete = true;
            Log.Instance.LogMsg(string.Format("Force hard delete of NodeBase where uid = '{0}'", nodeBase.m_guid), Log.Level.Warning);

            string sqlQuery = null;

            if (isRealDelete)
            {
                try
                {
                    
                    sqlQuery = string.Format("delete from {0} where uid = '{1}'", m_tableName, nodeBase.m_guid);
                    m_dataAccess.ExecuteNonQuery(sqlQuery, true);

                    // The cache entry is removed only after the delete succeeded; if the query
                    // throws, the cache keeps the entry.
                    if (cacheList.ContainsKey(nodeBase.m_guid.ToString()))
                    {
                        cacheList.Remove(nodeBase.m_guid.ToString());
                    }
                    
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("Exception during query {0}: {1}", sqlQuery, ex.Message));
                }
            }
            else
            {
                nodeBase.m_isActive = false;
                try
                {
                    sqlQuery = string.Format("update {0} set active={1} where uid='{2}'", m_tableName, nodeBase.m_isActive, nodeBase.m_guid);
                    m_dataAccess.ExecuteNonQuery(sqlQuery, true);

                    if (cacheList.ContainsKey(nodeBase.m_guid.ToString()))
                    {
                        cacheList.Remove(nodeBase.m_guid.ToString());
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("Exception during query {0}: {1}", sqlQuery, ex.Message));
                }
            }
        }

        /// <summary>
        /// Deletes the rows for a list of uids. With no filter, the call falls back to the
        /// single-object Remove by the object's own Guid, and throws when that Guid is empty. The
        /// object must be a NodeBase even when a filter supplies the uids.
        /// </summary>
        public override void Remove(object obj, object objFilter, bool isRealDelete)
        {
            NodeBase nodeBase = obj as NodeBase;
            GuidListFilter filterObj = null;

            if (nodeBase == null)
            {
                throw new Exception("Passed object is not of NodeBase type");
            }

            if (objFilter != null)
            {
                filterObj = objFilter as GuidListFilter;
                if (filterObj == null)
                {
                    throw new Exception("Passed objFilter object type does not correspond to one of filter object type.");
                }
            }
            else if (nodeBase.m_guid != Guid.Empty)
            {
                Remove(obj, isRealDelete);
                return;
            }
            else
            { 
                throw new Exception("Passed object has no Guid");
            }

            // MAKE HARD DELETE ALLWAYS
            isRealDelete = true;
            // The flag is overwritten here too, so the listed rows are always hard deleted.
            Log.Instance.LogMsg(string.Format("Force hard delete of NodeBase where uid in ('{0}')", string.Join("','", filterObj.p_GuidList)), Log.Level.Warning);

            string sqlQuery = null;

            if (isRealDelete)
            {
                try
                {
                    // Quotes in each uid text are doubled and the texts joined into one in list;
                    // for example, a list of a and b gives uid in ('a','b').
                    sqlQuery = string.Format("delete from {0} where uid in ('{1}')", m_tableName, string.Join("','", filterObj.p_GuidList.Select(guid => guid == null ? null : guid.Replace("'", "''"))));
                    m_dataAccess.ExecuteNonQuery(sqlQuery, true);

                    // Cache keys are uid strings, so entries are removed by the list texts as
                    // given; a text that differs from the cached form, for instance in letter
                    // case, leaves its entry in place.
                    for (int i = 0; i < filterObj.p_GuidList.Length; i++)
                    {
                        if (cacheList.ContainsKey(filterObj.p_GuidList[i]))
                        {
                            cacheList.Remove(filterObj.p_GuidList[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("Exception during query {0}: {1}", sqlQuery, ex.Message));
                }
            }
            else
            {
                try
                {
                    sqlQuery = string.Format("update {0} set active={1} where uid in ('{2}')", m_tableName, false, string.Join("','", filterObj.p_GuidList.Select(guid => guid == null ? null : guid.Replace("'", "''"))));
                    m_dataAccess.ExecuteNonQuery(sqlQuery, true);

                    for (int i = 0; i < filterObj.p_GuidList.Length; i++)
                    {
                        if (cacheList.ContainsKey(filterObj.p_GuidList[i]))
                        {
                            cacheList.Remove(filterObj.p_GuidList[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("Exception during query {0}: {1}", sqlQuery, ex.Message));
                }
            }
        }
        #endregion



        #region Public Method
        /// <summary>
        /// Recreate the database.
        /// </summary>
        public override void RecreateTable()
        {
            // A failed drop is only logged as a warning and does not stop the create; a failed
            // create is logged and rethrown.
            try
            {
                DropTable();
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.Message, Log.Level.Warning);
            }

            try
            {
                CreateTable();
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Creates the sequence before the table because the node_id default calls nextval on it.
        /// All statements go out as one batch, so a failure reports the whole batch text.
        /// </summary>
        public void CreateTable()
        {
            string sqlQuery = null;
            try
            {
                sqlQuery = string.Format("CREATE SEQUENCE {0} INCREMENT 1  MINVALUE 1  MAXVALUE 9223372036854775807  START 1  CACHE 1;" +
                                         "ALTER TABLE {0} OWNER TO postgres;", m_sequenceName);

                // node_id is the primary key and is filled from the sequence. uid has no unique
                // constraint here, and GetFromStorage by Guid throws when it finds more than one
                // row.
                sqlQuery += string.Format("CREATE TABLE {0} (  node_id integer NOT NULL DEFAULT nextval('{1}'::regclass), ", m_tableName, m_sequenceName);
                // node_name allows 50 characters and node_name_170 allows 12; active defaults to
                // true and asset_status to 0.
                sqlQuery += string.Format("node_name character varying(50) NOT NULL,  node_name_170 character varying(12),  node_parentid integer,  node_key smallint NOT NULL,  node_order integer NOT NULL, "
                    + "uid uuid, active boolean DEFAULT true,  asset_status smallint DEFAULT 0,  CONSTRAINT pk_mast_nodes PRIMARY KEY (node_id))WITH (OIDS=FALSE);ALTER TABLE tbl_mast_nodes OWNER TO postgres;");

                m_dataAccess.ExecuteNonQuery(sqlQuery, true);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Exception during query {0}: {1}", sqlQuery, ex.Message));
            }
        }

        /// <summary>
        /// Drops the table before the sequence, because the node_id default depends on the sequence
        /// and dropping the sequence first would fail. Both statements use IF EXISTS, so a missing
        /// table or sequence is not an error.
        /// </summary>
        public void DropTable()
        {
            string sqlQuery = null;
            try
            {
                sqlQuery = string.Format("DROP TABLE IF EXISTS {0};", m_tableName);
                sqlQuery += string.Format("DROP SEQUENCE IF EXISTS {0};", m_sequenceName);
                m_dataAccess.ExecuteNonQuery(sqlQuery, true);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Exception during remove of table {0}: {1}", sqlQuery, ex.Message));
            }
        }
        #endregion Public Method

        /// <summary>
        /// Returns the fixed text NodeBase held in m_className.
        /// </summary>
        public static string className
        {
            get
            {
                return m_className;
            }
        }

        #region Static fields

        private static string m_className = "NodeBase";
        #endregion
        
    }
}
