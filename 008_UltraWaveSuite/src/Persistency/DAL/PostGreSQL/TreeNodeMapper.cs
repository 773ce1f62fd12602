/*
 * Maps TreeNode objects to rows of a PostgreSQL node table, building SQL text with string
 * formatting and running it through a DataAccess instance. Each read turns rows into TreeNode
 * objects and records a new TreeNode per uid in the mapper's cacheList. Once the parameterless Get
 * has loaded all active tree nodes it sets m_data_sync, and from then on the filtered Get answers
 * from that cache with LINQ instead of querying the database. Set inserts or updates by uid and
 * Remove deletes rows, and both keep the cache entry for the uid in step. Every reading method
 * raises PersistenceFacade's CallDepth on entry and lowers it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Npgsql;
using System.Collections;
using UltraWave_Suite.Persistency.Model.Filters;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.Persistency.DAL.PostGreSQL
{
    /// <summary>
    /// Relies on cacheList and m_data_sync, which this class uses but does not declare. Cache keys
    /// are always the Guid.ToString() text of the uid (lowercase and hyphenated), so every lookup,
    /// insert and removal here converts m_guid the same way.
    /// </summary>
    class TreeNodeMapper : PersistenceLayerMapper
    {
        /// <summary>
        /// Created once in the constructor and used for every statement. The constructor rethrows
        /// if creation fails, so no method here checks this field for null.
        /// </summary>
        private Database.DataAccess m_dataAccess = null;

        /// <summary>
        /// The table and sequence names are spliced into every statement. The node_id column
        /// created by CreateTable takes its default from the sequence.
        /// </summary>
        private string m_tableName = "tbl_mast_nodes";
        private string m_sequenceName = "seq_nodeid";

        /// <summary>
        /// A failure while building DataAccess is logged and then rethrown with the original as
        /// inner exception. This means a mapper never exists without a data access object.
        /// </summary>
        public TreeNodeMapper()
        {
            try
            {
                m_dataAccess = new Database.DataAccess();
            }
            catch (Exception exp)
            {
                Log.Instance.LogMsg("Fail to connect PostGreSQL database.", Log.Level.Error);
                throw new Exception("Can not connect to specified PostGreSQL Database.", exp);
            }
        }

        #region GET

        /// <summary>
        /// Loads every active row whose node_key is the TreeNode type and seeds the cache with
        /// them. It takes no criteria. After it succeeds, the filtered Get overloads serve results
        /// from cacheList without touching the database.
        /// </summary>
        override public List<Object> Get()
        {
            // The method will return a TreeNode list with all active TreeNodes found in the database.
            List<Object> returnList = new List<Object>();
            IDataReader reader = null;
            TreeNode treeNode = null;
            // The depth is raised before the query and lowered in finally, so the lazyness check
            // below compares against this call's level.
            PersistenceFacade.GetInstance.CallDepth++;

            // node_key limits the result to rows of the TreeNode type. The enum value is written
            // as its integer.
            string queryString = string.Format("select * from {0} where node_key={1} and active=true;", m_tableName, (int)NodeBusinessLogic.TreeNodeTypes.TreeNode);

            try
            {
                reader = m_dataAccess.ExecuteReader(queryString, true);

                while (reader.Read())
                {
                    treeNode = new TreeNode();
                    // Columns are read as text and converted. A NULL in node_id, node_parentid or
                    // node_order gives an empty string, Convert.ToInt32 throws on it, and the
                    // catch wraps that error.
                    treeNode.NodeID = Convert.ToInt32(reader["node_id"].ToString());
                    treeNode.NodeName = reader["node_name"].ToString();
                    treeNode.NodeName170 = reader["node_name_170"].ToString();
                    treeNode.ParentID = Convert.ToInt32(reader["node_parentid"].ToString());
                    treeNode.NodeOrder = Convert.ToInt32(reader["node_order"].ToString());
                    // uid must parse as a Guid. A NULL uid becomes an empty string, which the Guid
                    // constructor rejects.
                    treeNode.m_guid = new Guid(reader["uid"].ToString());
                    // Convert.ToInt32 accepts a boolean or numeric column value, and any non-zero
                    // result becomes true.
                    treeNode.m_isActive = Convert.ToBoolean(Convert.ToInt32(reader["active"]));
                    
                    // node_type_340 may be NULL, and DBNull.ToString() yields an empty string. In
                    // that case the property keeps its default and nothing is parsed.
                    if (reader["node_type_340"].ToString().Length > 0)
                    {
                        treeNode.TreeNodeType340 = (NodeBusinessLogic.TreeNodeTypes340)Convert.ToInt32(reader["node_type_340"].ToString());
                    }

                    treeNode.AssetOperationType = (NodeBusinessLogic.AssetOperationTypes)Convert.ToInt32(reader["asset_status"].ToString());
                    treeNode.AssetOriginalPath = reader["asset_original_path"].ToString();
                    treeNode.AssetOriginalPathId = reader["asset_original_path_id"].ToString();

                    returnList.Add(treeNode);

                    // Only uids not yet cached are added. An existing entry, such as one written
                    // by Set, is not replaced by this re-read.
                    if (!cacheList.ContainsKey(treeNode.m_guid.ToString()))
                    {
                        cacheList.Add(treeNode.m_guid.ToString(), new TreeNode(treeNode));
                    }
                }
                reader.Close();

                // This flag is set only after every row has been read. If the query fails, the
                // flag is left as it was, and later filtered Gets keep going to the database.
                m_data_sync = true;

                // If LazynessLevel is above the current depth, the throw below fails the whole
                // call through the catch, even though the rows were already read and cached.
                if (PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    // Still need to check lazyness level to get aggregated and childs
                    #region NOT IMPLEMENTED
                    throw new Exception("Get NodeBase with lazyness level >0 is not implemented.");
                    #endregion
                }
            } // end of try
            catch (Exception exp)
            {
                Log.Instance.LogMsg("Error during execution of GetFromStorage: " + exp, Log.Level.Error);
                // The new message embeds the full text of exp rather than keeping it as inner
                // exception.
                throw new Exception("Error during execution of GetFromStorage: " + exp);
            }
            finally
            {
                // This covers the paths where an exception skipped the Close inside the try.
                if (reader != null)
                {
                    reader.Close();
                }
                PersistenceFacade.GetInstance.CallDepth--;
            }

            return returnList;
        }

        override public List<Object> Get(object entity)
        {
            // Shorthand for a criteria-only search with no node ID list and no ordering.
            return Get(entity, null, null);
        }

        /// <summary>
        /// Routes a single filter by its runtime type. A NodeIDListFilter becomes the first filter
        /// argument and an OrderFilter the second. Any other type throws before any lookup runs.
        /// </summary>
        public override List<object> Get(object entity, object filterObj)
        {
            // This function get an object and a filter object;
            if (filterObj == null)
            {
                return Get(entity, null, null);
            }
            else if (filterObj != null && filterObj is NodeIDListFilter)
            {
                return Get(entity, filterObj as NodeIDListFilter, null);
            }
            else if(filterObj != null && filterObj is OrderFilter)
            {
                return Get(entity, null, filterObj as OrderFilter);
            }
            else
            {
                throw new Exception("Passed filter object does not correspond to one of filter object type.");
            }
        }

        /// <summary>
        /// Query by example: each field set on the passed TreeNode becomes an equality condition. A
        /// field counts as set when the Guid is not empty, a nullable value is present, or a name
        /// is not empty. Results come from cacheList when m_data_sync is true; otherwise the call
        /// goes to GetFromStorage.
        /// </summary>
        override public List<Object> Get(object entity, object filterObj1, object filterObj2)
        {
            // This method will return a List of TreeNodes filtered by the values set in the TreeNode passed as an argument.

            TreeNode treeNode = entity as TreeNode;
                
            if (treeNode == null)
            {
                throw new Exception("Passed entity object is not of TreeNode type");
            }
   
            // If DataSync is true then get results from memory, otherwise from database.
            if (m_data_sync)
            {
                // get from cache
                NodeIDListFilter nodeIDListFilter;
                // Conditions are chained onto a deferred LINQ query. Nothing is evaluated until
                // the foreach below enumerates it.
                IEnumerable<Object> resultQuery = from myCacheItem in cacheList.Values select myCacheItem;

                if (treeNode.m_guid != Guid.Empty)
                    resultQuery = from myCacheItem in resultQuery where ((TreeNode)myCacheItem).m_guid == treeNode.m_guid select myCacheItem;

                if (treeNode.NodeID.HasValue)
                    resultQuery = from myCacheItem in resultQuery where ((TreeNode)myCacheItem).NodeID == treeNode.NodeID select myCacheItem;

                if (treeNode.NodeName != null && treeNode.NodeName != String.Empty)
                    resultQuery = from myCacheItem in resultQuery where ((TreeNode)myCacheItem).NodeName == treeNode.NodeName select myCacheItem;

                if (treeNode.NodeName170 != null && treeNode.NodeName170 != String.Empty)
                    resultQuery = from myCacheItem in resultQuery where ((TreeNode)myCacheItem).NodeName170 == treeNode.NodeName170 select myCacheItem;

                if (treeNode.ParentID.HasValue)
                    resultQuery = from myCacheItem in resultQuery where ((TreeNode)myCacheItem).ParentID == treeNode.ParentID select myCacheItem;

                if (treeNode.NodeOrder.HasValue)
                    resultQuery = from myCacheItem in resultQuery where ((TreeNode)myCacheItem).NodeOrder == treeNode.NodeOrder select myCacheItem;

                // When m_isActive has no value, no activity condition is added, so inactive nodes
                // that are in the cache are returned too. GetFromStorage instead defaults to
                // active=true.
                if (treeNode.m_isActive.HasValue)
                    resultQuery = from myCacheItem in resultQuery where ((TreeNode)myCacheItem).m_isActive == treeNode.m_isActive select myCacheItem;

                if (filterObj1 != null)
                {
                    nodeIDListFilter = filterObj1 as NodeIDListFilter;

                    if (nodeIDListFilter != null)
                    {
                        // IDs are compared as strings against NodeID.Value.ToString(). A list
                        // entry "7" matches NodeID 7 but "007" does not; GetFromStorage converts
                        // entries to integers and would match both.
                        resultQuery = from myCacheItem in resultQuery where nodeIDListFilter.p_NodeIDList.Contains(((TreeNode)myCacheItem).NodeID.Value.ToString()) select myCacheItem;
                    }
                    else
                        throw new Exception("Passed filterObj1 object type does not correspond to one of filter object type.");
                }

                if (filterObj2 != null)
                {
                    OrderFilter orderFilter = filterObj2 as OrderFilter;

                    if (orderFilter != null)
                    {
                        // An unrecognised OrderBy value falls back to node_id order, the same as
                        // the SQL path.
                        switch (orderFilter.p_order_By)
                        {
                            case OrderBy.node_id:
                                resultQuery = resultQuery.OrderBy(myCacheItem => ((TreeNode)myCacheItem).NodeID);
                                break;
                            case OrderBy.node_order:
                                resultQuery = resultQuery.OrderBy(myCacheItem => ((TreeNode)myCacheItem).NodeOrder);
                                break;
                            case OrderBy.node_id_and_node_order:
                                resultQuery = resultQuery.OrderBy(myCacheItem => ((TreeNode)myCacheItem).NodeID).
                                    ThenBy(myCacheItem => ((TreeNode)myCacheItem).NodeOrder);
                                break;
                            default:
                                resultQuery = resultQuery.OrderBy(myCacheItem => ((TreeNode)myCacheItem).NodeID);
                                break;
                        }
                    }
                    else
                        throw new Exception("Passed filterObj2 object type does not correspond to one of filter object type.");
                }

                List<Object> returnSyncList = new List<object>();

                // Returns new TreeNode objects built from the cached ones, so callers never
                // receive the instances held in cacheList.
                foreach (TreeNode element in resultQuery)
                {
                    returnSyncList.Add(new TreeNode(element));
                }

                return returnSyncList;
            }  // end of data_sync

		    // Reached only while the cache is not marked in sync.
		    return GetFromStorage(entity, filterObj1, filterObj2);

        } // end of GET

        /// <summary>
        /// Builds a SELECT from the same query-by-example fields as the cache path. It then always
        /// appends a node_key condition and an active condition, followed by the optional node_id
        /// IN list and the optional ORDER BY. Rows are cached by uid unless already present, and
        /// m_data_sync is left unchanged.
        /// </summary>
        public List<Object> GetFromStorage(object entity, object filterObj1, object filterObj2)
        {

            // This method will return a List of TreeNodes from the database filtered by the values set in the TreeNode passed as an argument.
            List<Object> returnList = new List<Object>();
            IDataReader reader = null;
            // Records whether WHERE has been written yet, so that each later condition starts with
            // either WHERE or AND.
            bool whereFlag = false;
            PersistenceFacade.GetInstance.CallDepth++;


            TreeNode treeNode = entity as TreeNode;

            if (treeNode == null)
            {
                throw new Exception("Passed entity object is not of TreeNode type");
            }

            #region Create WHERE Sentence
            string queryString = string.Format("select * from {0} ", m_tableName);

            // Additional Conditions
            if (treeNode.NodeID.HasValue)
            {
                if (!whereFlag)
                {
                    queryString += string.Format("where {0}", string.Empty); // Just Add Where
                    whereFlag = true;
                }
                else
                {
                    queryString += string.Format("and {0}", string.Empty); // Just Add And
                }
                
                // Integer values are written inside quotes. PostgreSQL reads such an untyped
                // literal as an integer for the comparison.
                queryString += string.Format("node_id='{0}' ", treeNode.NodeID);
                whereFlag = true;
            }

            if (treeNode.NodeName != null && treeNode.NodeName != String.Empty)
            {
                if (!whereFlag)
                {
                    queryString += string.Format("where {0}", string.Empty); // Just Add Where
                    whereFlag = true;
                }
                else
                {
                    queryString += string.Format("and {0}", string.Empty); // Just Add And
                }

                // Single quotes are doubled, so a name O'Brien becomes 'O''Brien' inside the
                // literal.
                queryString += string.Format("node_name='{0}' ",treeNode.NodeName.Replace("'","''"));
                whereFlag = true;
            }

            if (treeNode.NodeName170 != null && treeNode.NodeName170 != String.Empty)
            {
                if (!whereFlag)
                {
                    queryString += string.Format("where {0}", string.Empty); // Just Add Where
                    whereFlag = true;
                }
                else
                {
                    queryString += string.Format("and {0}", string.Empty); // Just Add And
                }

                queryString += string.Format("node_name_170='{0}' ", treeNode.NodeName170.Replace("'", "''"));
                whereFlag = true;
            }

            if (treeNode.ParentID.HasValue)
            {
                if (!whereFlag)
                {
                    queryString += string.Format("where {0}", string.Empty); // Just Add Where
                    whereFlag = true;
                }
                else
                {
                    queryString += string.Format("and {0}", string.Empty); // Just Add And
                }

                queryString += string.Format("node_parentid='{0}' ", treeNode.ParentID);
                whereFlag = true;
            }

            if (treeNode.NodeOrder.HasValue)
            {
                if (!whereFlag)
                {
                    queryString += string.Format("where {0}", string.Empty); // Just Add Where
                    whereFlag = true;
                }
                else
                {
                    queryString += string.Format("and {0}", string.Empty); // Just Add And
                }

                queryString += string.Format("node_order='{0}' ", treeNode.NodeOrder);
                whereFlag = true;
            }

            if (treeNode.m_guid != Guid.Empty)
            {
                if (!whereFlag)
                {
                    queryString += string.Format("where {0}", string.Empty); // Just Add Where
                    whereFlag = true;
                }
                else
                {
                    queryString += string.Format("and {0}", string.Empty); // Just Add And
                }

                queryString += string.Format("uid='{0}' ", treeNode.m_guid);
                whereFlag = true;
            }

            // Node Type
            if (!whereFlag)
            {
                queryString += string.Format("where {0}", string.Empty); // Just Add Where
                whereFlag = true;
            }
            else
            {
                queryString += string.Format("and {0}", string.Empty); // Just Add And
            }

            // Example: a TreeNode with only ParentID 5 set produces the query select * from
            // tbl_mast_nodes where node_parentid='5' and node_key=<TreeNode key> and active=true .
            queryString += string.Format("node_key={0} ", (int)NodeBusinessLogic.TreeNodeTypes.TreeNode);
            whereFlag = true;
            
            // Add is active filter (put to end because of sysntax start from 'WHERE' or 'AND')
            if (treeNode.m_isActive.HasValue)
            {
                if (!whereFlag)
                {
                    queryString += string.Format("where {0}", string.Empty); // Just Add Where
                    whereFlag = true;
                }
                else
                {
                    queryString += string.Format("and {0}", string.Empty); // Just Add And
                }

                // A bool? is formatted as True or False, which PostgreSQL accepts as boolean
                // keywords.
                queryString += string.Format("active={0} ", treeNode.m_isActive);
                whereFlag = true;
            }
            else
            {
                if (!whereFlag)
                {
                    queryString += string.Format("where {0}", string.Empty); // Just Add Where
                    whereFlag = true;
                }
                else
                {
                    queryString += string.Format("and {0}", string.Empty); // Just Add And
                }

                // With m_isActive unset, only active rows are returned.
                queryString += string.Format("active=true ");
                whereFlag = true;
            }
            #endregion

            NodeIDListFilter nodeIDListFilter;

            if (filterObj1 != null)
            {
                nodeIDListFilter = filterObj1 as NodeIDListFilter;

                if (nodeIDListFilter != null)
                {
                    if (!whereFlag)
                    {
                        queryString += string.Format("where {0}", string.Empty); // Just Add Where
                        whereFlag = true;
                    }
                    else
                    {
                        queryString += string.Format("and {0}", string.Empty); // Just Add And
                    }

                    // Each entry is converted to an integer before joining, so the list "3","007"
                    // becomes node_id in (3,7). A non-numeric entry throws here, before the try,
                    // so the catch below does not wrap it.
                    queryString += string.Format("node_id in ({0}) ", string.Join(",", nodeIDListFilter.p_NodeIDList.Select(nodeId => Convert.ToInt32(nodeId))));
                    whereFlag = true;
                }
                else
                    throw new Exception("Passed filterObj1 object type does not correspond to one of filter object type.");
            }

            if (filterObj2 != null)
            {
                OrderFilter orderFilter = filterObj2 as OrderFilter;

                if (orderFilter != null)
                {
                    string orderBy;
                    switch (orderFilter.p_order_By)
                    {
                        case OrderBy.node_id:
                            orderBy = "node_id";
                            break;
                        case OrderBy.node_order:
                            orderBy = "node_order";
                            break;
                        case OrderBy.node_id_and_node_order:
                            orderBy = "node_id, node_order";
                            break;
                        default:
                            orderBy = "node_id";
                            break;
                    }

                    // ORDER BY is appended after every condition, because SQL requires it to
                    // follow the WHERE clause.
                    queryString += string.Format("order by {0} ", orderBy);
                }
                else
                    throw new Exception("Passed filterObj2 object type does not correspond to one of filter object type.");
            }

            try
            {
                reader = m_dataAccess.ExecuteReader(queryString, true);

                while (reader.Read())
                {
                    treeNode = new TreeNode();
                    treeNode.NodeID = Convert.ToInt32(reader["node_id"].ToString());
                    treeNode.NodeName = reader["node_name"].ToString();
                    treeNode.NodeName170 = reader["node_name_170"].ToString();
                    treeNode.ParentID = Convert.ToInt32(reader["node_parentid"].ToString());
                    treeNode.NodeOrder = Convert.ToInt32(reader["node_order"].ToString());
                    treeNode.m_guid = new Guid(reader["uid"].ToString());
                    treeNode.m_isActive = Convert.ToBoolean(Convert.ToInt32(reader["active"]));

                    if (reader["node_type_340"].ToString().Length > 0)
                    {
                        treeNode.TreeNodeType340 = (NodeBusinessLogic.TreeNodeTypes340)Convert.ToInt32(reader["node_type_340"].ToString());
                    }

                    treeNode.AssetOperationType = (NodeBusinessLogic.AssetOperationTypes)Convert.ToInt32(reader["asset_status"].ToString());
                    treeNode.AssetOriginalPath = reader["asset_original_path"].ToString();
                    treeNode.AssetOriginalPathId = reader["asset_original_path_id"].ToString();

                    returnList.Add(treeNode);

                    if (!cacheList.ContainsKey(treeNode.m_guid.ToString()))
                    {
                        cacheList.Add(treeNode.m_guid.ToString(), new TreeNode(treeNode));
                    }
                }
                reader.Close();

                if (PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    // Still need to check lazyness level to get aggregated and childs
                    #region NOT IMPLEMENTED
                    throw new Exception("Get TreeNode with lazyness level >0 is not implemented.");
                    #endregion
                }
            } // end of try
            catch (Exception exp)
            {
                Log.Instance.LogMsg("Error during execution of GetFromStorage: " + exp, Log.Level.Error);
                throw new Exception("Error during execution of GetFromStorage: " + exp);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                PersistenceFacade.GetInstance.CallDepth--;
            }

            return returnList;
        }

        #endregion

        #region EXIST
        /// <summary>
        /// Returns true when at least one row with this uid exists, whatever its active or node_key
        /// value. Only the first row is read.
        /// </summary>
        public override bool ExistInStorage(Guid uid)
        {
            IDataReader reader = null;
            bool exists = false;
            PersistenceFacade.GetInstance.CallDepth++;

            string queryString = string.Format("select node_id from {0} where uid='{1}';", m_tableName, uid);

            try
            {
                reader = m_dataAccess.ExecuteReader(queryString, true);
                
                exists = reader.Read();
                
                reader.Close();

                if (PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    // Still need to check lazyness level to get aggregated and childs
                    #region NOT IMPLEMENTED
                    throw new Exception("Get TreeNode with lazyness level >0 is not implemented.");
                    #endregion
                }
            } // end of try
            catch (Exception exp)
            {
                // Unlike the readers, this wraps failures without logging them.
                throw new Exception("Error during execution of ExistInStorage: " + exp);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                PersistenceFacade.GetInstance.CallDepth--;
            }

            return exists;
        }
        #endregion

        #region GET OBJECT FROM STORAGE (LEGACY)
        /// <summary>
        /// Reads by uid with no active or node_key condition. It returns null when no row matches
        /// and the TreeNode when exactly one does. When several rows match it logs and throws.
        /// </summary>
        override public Object GetFromStorage(Guid guid)
        {
            // This method will return the TreeNode with the passed Guid from the database.
            IDataReader reader = null;
            TreeNode treeNode = null;
            // Counts the rows so duplicates can be detected after the loop. treeNode ends up
            // holding the last row read.
            int NumberOfItemFound = 0;
            PersistenceFacade.GetInstance.CallDepth++;

            string queryString = string.Format("select * from {0} where uid='{1}';", m_tableName, guid);

            try
            {
                reader = m_dataAccess.ExecuteReader(queryString, true);

                while (reader.Read())
                {
                    treeNode = new TreeNode();
                    treeNode.NodeID = Convert.ToInt32(reader["node_id"].ToString());
                    treeNode.NodeName = reader["node_name"].ToString();
                    treeNode.NodeName170 = reader["node_name_170"].ToString();
                    treeNode.ParentID = Convert.ToInt32(reader["node_parentid"].ToString());
                    treeNode.NodeOrder = Convert.ToInt32(reader["node_order"].ToString());
                    treeNode.m_guid = new Guid(reader["uid"].ToString());
                    treeNode.m_isActive = Convert.ToBoolean(Convert.ToInt32(reader["active"]));

                    if (reader["node_type_340"].ToString().Length > 0)
                    {
                        treeNode.TreeNodeType340 = (NodeBusinessLogic.TreeNodeTypes340)Convert.ToInt32(reader["node_type_340"].ToString());
                    }

                    treeNode.AssetOperationType = (NodeBusinessLogic.AssetOperationTypes)Convert.ToInt32(reader["asset_status"].ToString());
                    treeNode.AssetOriginalPath = reader["asset_original_path"].ToString();
                    treeNode.AssetOriginalPathId = reader["asset_original_path_id"].ToString();
                    NumberOfItemFound++;
                }
                reader.Close();

                if (PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    // Still need to check lazyness level to get aggregated and childs
                    #region NOT IMPLEMENTED
                    throw new Exception("Get TreeNode with lazyness level >0 is not implemented.");
                    #endregion
                }
            } // end of try
            catch (Exception exp)
            {
                Log.Instance.LogMsg("Error during execution of GetFromStorage: " + exp, Log.Level.Error);
                throw new Exception("Error during execution of GetFromStorage: " + exp);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                PersistenceFacade.GetInstance.CallDepth--;
            }

            // Log information:
            if (NumberOfItemFound > 1)
            {
                Log.Instance.LogMsg(String.Format("Record with GUID {0} was not unique!", treeNode.m_guid), Log.Level.Error);
                throw new Exception(String.Format("Record with GUID {0} was not unique!", treeNode.m_guid));
            }
            else if(NumberOfItemFound == 1)
            {
                // The indexer overwrites any existing entry, unlike Get and GetFromStorage, which
                // keep an entry that is already cached.
                cacheList[treeNode.m_guid.ToString()] = new TreeNode(treeNode);
            }

            return (Object) treeNode;
        }
        #endregion

        #region SET
        /// <summary>
        /// Upsert by uid. An empty m_guid, or a uid that ExistInStorage does not find, means
        /// insert; anything else means update. Either way the node is stored as active and its
        /// cache entry is replaced with a new TreeNode.
        /// </summary>
        override public void Set(Object obj)
        {
            TreeNode treeNode = obj as TreeNode;
            if (treeNode == null)
            {
                throw new Exception("Passed object is not of TreeNode type");
            }

            string queryString = null;

            // Set Actived default for any insert or update
            treeNode.m_isActive = true;

            bool insertFlag = false;

            // The new Guid is assigned to the caller's object, so the caller sees the uid under
            // which the row was stored.
            if (treeNode.m_guid == Guid.Empty)
            {
                insertFlag = true;
                treeNode.m_guid = Guid.NewGuid();
            }
            else
            {
                // ExistInStorage ignores the active flag, so a row with this uid that was marked
                // inactive is updated, and that update makes it active again.
                if (!ExistInStorage(treeNode.m_guid))
                    insertFlag = true;
            }

            if (insertFlag)
            {
                try
                {

                    // String.Format renders null as empty text, so a null NodeName170 is stored as
                    // an empty string, not NULL.
                    String node_name_170STRING = null;
                    if (treeNode.NodeName170 != null)
                        node_name_170STRING = treeNode.NodeName170.Replace("'", "''"); ;
                
                    // node_id is left out of the column list, so the column default draws the next
                    // sequence value. NodeName must not be null, because calling Replace on it
                    // would throw, and it must fit the varchar(50) column.
                    queryString = "insert into {0} ( node_name, node_name_170, node_parentid, node_key, node_order, uid, active, node_type_340, asset_status, asset_original_path, asset_original_path_id) \r\n                                values ('{1}','{2}',{3},{4},'{5}','{6}',{7},{8},{9},'{10}','{11}');";
                    // TreeNodeType supplies node_key. The stored row shows up in Get and
                    // GetFromStorage only if that value is the TreeNode type. node_type_340 always
                    // receives the enum's integer here, never NULL.
                    queryString = String.Format(queryString, m_tableName, treeNode.NodeName.Replace("'", "''"), node_name_170STRING, treeNode.ParentID, (int)treeNode.TreeNodeType,
                    Convert.ToInt32(treeNode.NodeOrder), treeNode.m_guid, treeNode.m_isActive, (int)treeNode.TreeNodeType340,
                    (int)treeNode.AssetOperationType, (treeNode.AssetOriginalPath ?? string.Empty).Replace("'", "''"), (treeNode.AssetOriginalPathId ?? string.Empty).Replace("'", "''"));

                    m_dataAccess.ExecuteNonQuery(queryString, true);
                   
                    Log.Instance.LogMsg("TreeNodeMapper - node inserted to DB " + m_dataAccess.p_Database.DbType.ToString() + " info " + treeNode.ToString(),Log.Level.Verbose);
                    
                    // Not the best solution, but need to query the DB to get the generated node id
                    TreeNode sourceObj = (TreeNode)this.Get(treeNode.m_guid);
                    
                    // Only NodeID is copied back into the caller's object. The cache receives a
                    // new TreeNode built from the re-read node.
                    treeNode.NodeID = sourceObj.NodeID;

                    if (cacheList.ContainsKey(sourceObj.m_guid.ToString()))
                        cacheList[sourceObj.m_guid.ToString()] = new TreeNode(sourceObj);
                    else
                        cacheList.Add(sourceObj.m_guid.ToString(), new TreeNode(sourceObj));
                }
                catch (Exception exp)
                {
                    // Only exp.Message is kept. queryString shows the formatted statement, or the
                    // unformatted template if the formatting itself threw.
                    throw new Exception(String.Format("Exception during query {0}: {1}",queryString, exp.Message));
                }
            }
            else
            {
                // Update Case
                try
                {
                    String node_name_170STRING = null;
                    if (treeNode.NodeName170 != null)
                        node_name_170STRING = treeNode.NodeName170.Replace("'", "''"); ;

                    // The update also writes node_type_340, so a changed TreeNodeType340 is
                    // stored by this path.
                    queryString = "update {0} set node_name='{1}', node_name_170='{2}', node_parentid='{3}', node_key='{4}', node_order='{5}', active={6}, \r\n                                asset_status={7}, asset_original_path='{8}', asset_original_path_id='{9}', node_type_340={11} where uid='{10}';";
                    // The argument order fills placeholder {10} with m_guid for the WHERE clause
                    // and {11} with TreeNodeType340.
                    queryString = String.Format(queryString, m_tableName, treeNode.NodeName.Replace("'", "''"), node_name_170STRING, treeNode.ParentID, (int)treeNode.TreeNodeType,
                    treeNode.NodeOrder, treeNode.m_isActive, (int)treeNode.AssetOperationType, (treeNode.AssetOriginalPath ?? string.Empty).Replace("'", "''"), (treeNode.AssetOriginalPathId ?? string.Empty).Replace("'", "''"), treeNode.m_guid, (int)treeNode.TreeNodeType340);

                    m_dataAccess.ExecuteNonQuery(queryString, true);

                    Log.Instance.LogMsg("TreeNodeMapper - node updated to DB " + m_dataAccess.p_Database.DbType.ToString() + " info " + treeNode.ToString(), Log.Level.Verbose);

                    // Replaces or adds the cache entry so the filtered Get sees the values just
                    // written.
                    if (cacheList.ContainsKey(treeNode.m_guid.ToString()))
                        cacheList[treeNode.m_guid.ToString()] = new TreeNode(treeNode);
                    else
                        cacheList.Add(treeNode.m_guid.ToString(), new TreeNode(treeNode));

                }
                catch (Exception exp)
                {
                    throw new Exception(String.Format("Exception during query {0}: {1}", queryString, exp.Message));
                }
            }
        }
        #endregion

        #region REMOVE
        /// <summary>
        /// Deletes the row carrying this node's uid and then drops that uid's cache entry. A
        /// failure is rethrown with the statement text and the error message.
        /// </summary>
        public override void Remove(object obj, bool isRealDelete)
        {
            TreeNode treeNode = obj as TreeNode;

            if (treeNode == null)
            {
                throw new Exception("Passed object is not of TreeNode type");
            }

            isRealDelete = true;
            Log.Instance.LogMsg(String.Format("Force hard delete of TreeNode where uid = '{0}'", treeNode.m_guid), Log.Level.Warning);
            string queryString = null;


            if (isRealDelete)
            {
                try
                {
                    queryString = String.Format("delete from {0} where uid = '{1}'",m_tableName, treeNode.m_guid);
                    m_dataAccess.ExecuteNonQuery(queryString, true);
                    // Update cache
                    if (cacheList.ContainsKey(treeNode.m_guid.ToString()))
                    {
                        // The key uses Guid.ToString(), the same form used when entries were
                        // added.
                        cacheList.Remove(treeNode.m_guid.ToString());
                    }
                }
                catch (Exception exp)
                {
                    throw new Exception(String.Format("Exception during query {0}: {1}", queryString, exp.Message));
                }
            }
            else
            {
                treeNode.m_isActive = false;

                try
                {
                    queryString = String.Format("update {0} set active={1} where uid='{2}'", m_tableName, treeNode.m_isActive, treeNode.m_guid);
                    m_dataAccess.ExecuteNonQuery(queryString, true);
                    // Update cache
                    if (cacheList.ContainsKey(treeNode.m_guid.ToString()))
                    {
                        cacheList[treeNode.m_guid.ToString()] = new TreeNode(treeNode);
                    }

                }
                catch (Exception exp)
                {
                    throw new Exception(String.Format("Exception during query {0}: {1}", queryString, exp.Message));
                }
            }
        }

        /// <summary>
        /// With a GuidListFilter, this acts on every listed uid. With no filter, it falls back to
        /// the single-node Remove when the node has a uid and throws otherwise. A filter of any
        /// other type throws before any statement runs.
        /// </summary>
        public override void Remove(object obj, object objFilter, bool isRealDelete)
        {
            TreeNode treeNode = obj as TreeNode;

            if (treeNode == null)
            {
                throw new Exception("Passed object is not of TreeNode type");
            }

            GuidListFilter guidListFilter = null;
            if (objFilter != null)
            {
                guidListFilter = objFilter as GuidListFilter;
                if (guidListFilter == null)
                {
                    throw new Exception("Passed objFilter object type does not correspond to one of filter object type.");
                }
            }
            else if (treeNode.m_guid != Guid.Empty)
            {
                Remove(obj, isRealDelete);
                return;
            }
            else
            {
                throw new Exception("Passed object has no Guid");
            }

            isRealDelete = true;
            Log.Instance.LogMsg(String.Format("Force hard delete of TreeNode where uid in ('{0}')", string.Join("','",guidListFilter.p_GuidList)), Log.Level.Warning);
            string queryString = null;

            if (isRealDelete)
            {
                try
                {
                    // Each text entry is parsed into a Guid and written back in standard form. An
                    // entry that is not a Guid throws while the statement is built, so the catch
                    // wraps it and nothing is deleted.
                    queryString = String.Format("delete from {0} where uid in ('{1}')", m_tableName, string.Join("','", guidListFilter.p_GuidList.Select(guidText => new Guid(guidText).ToString())));
                    m_dataAccess.ExecuteNonQuery(queryString, true);
                    // Update cache
                    for (int guidListIndex = 0; guidListIndex < guidListFilter.p_GuidList.Length; guidListIndex++)
                    {
                        // Cache removal uses the raw list text as the key, so only entries written
                        // in Guid.ToString() form (lowercase, hyphenated) match a cached uid.
                        if (cacheList.ContainsKey(guidListFilter.p_GuidList[guidListIndex]))
                        {
                            cacheList.Remove(guidListFilter.p_GuidList[guidListIndex]);
                        }
                    }
                }
                catch (Exception exp)
                {
                    throw new Exception(String.Format("Exception during query {0}: {1}", queryString, exp.Message));
                }
            }
            else
            {
                try
                {
                    queryString = String.Format("update {0} set active={1} where uid in ('{2}')", m_tableName, false, string.Join("','", guidListFilter.p_GuidList.Select(guidText => new Guid(guidText).ToString())));
                    m_dataAccess.ExecuteNonQuery(queryString, true);
                    // Update cache
                    for (int guidListIndex = 0; guidListIndex < guidListFilter.p_GuidList.Length; guidListIndex++)
                    {
                        if (cacheList.ContainsKey(guidListFilter.p_GuidList[guidListIndex]))
                        {
                            cacheList.Remove(guidListFilter.p_GuidList[guidListIndex]);
                        }
                    }
                }
                catch (Exception exp)
                {
                    throw new Exception(String.Format("Exception during query {0}: {1}", queryString, exp.Message));
                }
            }
        }
        #endregion

        #region RECREATE TABLE

        /// <summary>
        /// A failure to drop is only logged as a warning, so creation still runs when the objects
        /// are missing. A failure to create is logged and rethrown.
        /// </summary>
        public override void RecreateTable()
        {
            try
            {
                DropTable();
            }
            catch (Exception exp)
            {
                Log.Instance.LogMsg(exp.Message, Log.Level.Warning);
            }

            try
            {
                CreateTable();
            }
            catch (Exception exp)
            {
                Log.Instance.LogMsg(exp.Message, Log.Level.Error);
                throw exp;
            }
        }

        /// <summary>
        /// Sends the sequence and the table in one batch, with the sequence first, because the
        /// table's node_id default calls nextval on it. node_name and node_name_170 are limited to
        /// 50 and 12 characters, so Set fails on longer names.
        /// </summary>
        public void CreateTable()
        {
            string queryString = null;
            try
            {
                queryString = string.Format("CREATE SEQUENCE {0}" +
                    " INCREMENT 1" +
                    "  MINVALUE 1" +
                    "  MAXVALUE 9223372036854775807" +
                    "  START 1" +
                    "  CACHE 1;" +
                    "ALTER TABLE {0} OWNER TO postgres;", m_sequenceName);

                // node_id is the primary key filled from the sequence. uid has no uniqueness
                // constraint, which is why GetFromStorage by Guid counts its matches.
                queryString += string.Format("CREATE TABLE {0} (" +
                    "  node_id integer NOT NULL DEFAULT nextval('{1}'::regclass), ", m_tableName, m_sequenceName);

                // The asset_status and asset path columns that Set and the readers use are
                // created here too.
                queryString += string.Format("node_name character varying(50) NOT NULL,"+
                    "  node_name_170 character varying(12),"+
                    "  node_parentid integer,"+
                    " node_key smallint NOT NULL, node_type_340 smallint DEFAULT NULL,"+
                    " node_order integer NOT NULL,"+
                    " uid uuid,"+
                    " active boolean DEFAULT true,"+
                    " asset_status smallint DEFAULT 0,"+
                    " asset_original_path text DEFAULT NULL,"+
                    " asset_original_path_id text DEFAULT NULL,"+
                    "  CONSTRAINT pk_mast_nodes PRIMARY KEY (node_id))"+
                    "WITH (OIDS=FALSE);"+
                    "ALTER TABLE tbl_mast_nodes OWNER TO postgres;");

                m_dataAccess.ExecuteNonQuery(queryString, true);
            }
            catch (Exception exp)
            {
                throw new Exception(String.Format("Exception during query {0}: {1}", queryString, exp.Message));
            }
        }

        /// <summary>
        /// Drops the table before the sequence, because the node_id default depends on the sequence
        /// and PostgreSQL refuses to drop a sequence that a column default still uses. With IF
        /// EXISTS, both statements succeed when the objects are absent.
        /// </summary>
        public void DropTable()
        {
            string queryString = null;
            try
            {
                queryString = string.Format("DROP TABLE IF EXISTS {0};", m_tableName);
                queryString += string.Format("DROP SEQUENCE IF EXISTS {0};", m_sequenceName);
                m_dataAccess.ExecuteNonQuery(queryString, true);
            }
            catch (Exception exp)
            {
                throw new Exception(String.Format("Exception during remove of table {0}: {1}", queryString, exp.Message));
            }
        }

        #endregion

        /// <summary>
        /// Exposed read-only through className.
        /// </summary>
        private static string m_className = "TreeNode";
        public static string className { get { return m_className; } }

    } // end of class
} // end of namespace
