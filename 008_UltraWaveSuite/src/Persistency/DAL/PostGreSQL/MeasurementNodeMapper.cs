using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;
using System.Data;
using UltraWave_Suite.Persistency.Model.Filters;
using UltraWave_Suite.Node;
using UltraWave_Suite.Persistency.Model;

namespace UltraWave_Suite.Persistency.DAL.PostGreSQL
{
    /// <summary>
    /// Class that models table 
    /// </summary>
    class MeasurementNodeMapper : PersistenceLayerMapper
    {

        /// <summary>
        /// Database object
        /// </summary>
        private UltraWave_Suite.Database.DataAccess m_dataAccess;
        /// <summary>
        /// Name of table in database tbl_mast_nodes
        /// </summary>
        private string m_tableName = "tbl_mast_nodes";
        /// <summary>
        /// Name of sequence in datbase seq_nodeid
        /// </summary>
        private string m_sequenceName = "seq_nodeid";

        public static string className
        {
            get{ return m_className; }
        }
        private static string m_className = "MeasurementNode";

        public MeasurementNodeMapper()
        {
            try
            {
                m_dataAccess = new Database.DataAccess();
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Fail to connect PostGreSQL database.", Log.Level.Error);
                // The original exception is passed as the inner exception so the connection
                // failure cause is kept.
                throw new Exception("Can not connect to specified PostGreSQL Database.", e);
            }
        }

        #region FindAll
        /// <summary>
        /// Get all measurement nodes
        /// </summary>
        /// <returns>List of all visiable nodes in database</returns>
        public override List<object> Get()
        {
            List<Object> nodesList = new List<object>();

            IDataReader dr = null;

            MeasurementNode node = null;

            //Increment depth of call
            Persistency.DAL.PersistenceFacade.GetInstance.CallDepth++;

            //Query to execute               -  measurement nodes only                                using TreeNodeTypes.Category.GetHashCode()
            string query = string.Format("select * from {0} where node_key={1} and active=true;", m_tableName, (int) NodeBusinessLogic.TreeNodeTypes.Category);
            try
            {
                dr = m_dataAccess.ExecuteReader(query);
                while (dr.Read())
                {
                    node = new MeasurementNode();
                    node.NodeID = Convert.ToInt32(dr["node_id"].ToString());
                    node.NodeName = dr["node_name"].ToString();
                    node.NodeName170 = dr["node_name_170"].ToString();
                    node.ParentID = Convert.ToInt32(dr["node_parentid"].ToString());
                    node.NodeOrder = Convert.ToInt32(dr["node_order"].ToString());
                    node.m_guid = new Guid(dr["uid"].ToString());
                    node.m_isActive = Convert.ToBoolean(Convert.ToInt32(dr["active"]));
                    // A NULL node_type_340 reads as an empty string, so TreeNodeType340 keeps its
                    // default value instead of failing in Convert.ToInt32.
                    if ((dr["node_type_340"].ToString()).Length > 0)
                    { node.TreeNodeType340 = (NodeBusinessLogic.TreeNodeTypes340)Convert.ToInt32(dr["node_type_340"].ToString()); }
                    node.AssetOperationType = (NodeBusinessLogic.AssetOperationTypes)Convert.ToInt32(dr["asset_status"].ToString());

                    nodesList.Add(node);


                    //Chache semantic is as simples as chache could be: add entity to cache anyway even if it in cache already,
                    //but newer entity no in cache yet.
                    if (!cacheList.ContainsKey(node.m_guid.ToString()))
                    {
                        cacheList.Add(node.m_guid.ToString(), new MeasurementNode(node));
                    }


                }
                dr.Close();

                //Reset flag meaning that some data came and cached item in sync
                m_data_sync = true;

                // CallDepth was raised on entry. Reading deeper levels is not supported, so a
                // facade configured with a LazynessLevel above the current depth makes this call
                // fail after the rows have been read and cached.
                if (Persistency.DAL.PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    throw new Exception("Get MeasurementNode with lazyness level >0 is not implemented.");
                }
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Error during execution of GetFromStorage: " + e, Log.Level.Error);
                throw new Exception("Error during execution of GetFromStorage: " + e);
            }
            finally
            {
                if (dr != null) { dr.Close(); }
                // The decrement sits in finally so CallDepth stays balanced even when the read or
                // the lazyness check throws.
                Persistency.DAL.PersistenceFacade.GetInstance.CallDepth--;
            }
            return nodesList;
        }
        #endregion

        #region Get
        /// <summary>
        /// Get any number of objects of the same type
        /// </summary>
        /// <param name="entity">Object that defines filter on query: empty object == no filtering on attribute</param>
        /// <returns>List of objects names filtered with entity</returns>
        public override List<object> Get(object entity)
        {
            return this.Get(entity, null);
        }
        /// <summary>
        /// Get any number of objects of the same type
        /// </summary>
        /// <param name="entity">Object that defines filter on query: empty object == no filtering on attribute</param>
        /// <param name="filterObj">Filter object that defines additional filtering option for read query</param>
        /// <returns>List of objects names filtered with entity</returns>
        public override List<object> Get(object entity, object filterObj)
        {
            // Only one extra filter can be passed here. Use the three-argument overload to combine
            // an ID list with an ordering.
            if (filterObj == null)
            {
                return this.Get(entity, null, null);
            }
            else if (filterObj is NodeIDListFilter)
            {
                return this.Get(entity, (NodeIDListFilter)filterObj, null);
            }
            else if (filterObj is OrderFilter)
            {
                return this.Get(entity, null, (OrderFilter)filterObj);
            }
            else
            { throw new Exception("Passed filter object does not correspond to one of filter object type."); }
        }

        /// <summary>
        /// Function that extract list of node from db storage and returns it
        /// </summary>
        /// <param name="entity">Entity that represent filtered attributets of SelectQuery</param>
        /// <param name="filterObj1">Additional filtering attribute for SELECT query - Additional filtering on records returned</param>
        /// <param name="filterObj2">Additional filtering attribute for SELECT query - Order By criteria</param>
        /// <returns>List of objects names filtered with entity</returns>
        public override List<object> Get(object entity, object filterObj1, object filterObj2)
        {
            //Extract MeasurementNode entity from passed objec
            MeasurementNode mNodeEnt = entity as MeasurementNode;
            if (mNodeEnt == null) { throw new Exception("Passed entity object is not of MeasurementNode type"); }

            #region Retrieve from cache if data already sync
            // The cache path is taken only after the parameterless Get has loaded every active
            // measurement node and set m_data_sync. GetFromStorage never sets the flag. The cache
            // applies the same attribute filters as the SQL path, but it does not add the implicit
            // active=true condition.
            if (m_data_sync)
            {
                //Get storage-like results from local list of nodes
                var subsetObjects = from object myCacheItem in cacheList.Values select myCacheItem;

                //Perform filtering based on UID of current object [instantiating edit of existing one]
                if (mNodeEnt.m_guid != Guid.Empty)
                {
                    subsetObjects = from object myCacheItem in subsetObjects where ((MeasurementNode)myCacheItem).m_guid == mNodeEnt.m_guid select myCacheItem;
                }
                //Perform filtering based on parameters of current object
                if (mNodeEnt.NodeID != null)
                {
                    subsetObjects = from object myCacheItem in subsetObjects where ((MeasurementNode)myCacheItem).NodeID == mNodeEnt.NodeID select myCacheItem;
                }
                if ((mNodeEnt.NodeName != null) && (mNodeEnt.NodeName != String.Empty))
                {
                    subsetObjects = from object myCacheItem in subsetObjects where ((MeasurementNode)myCacheItem).NodeName == mNodeEnt.NodeName select myCacheItem;
                }
                if ((mNodeEnt.NodeName170 != null) && (mNodeEnt.NodeName170 != String.Empty))
                {
                    subsetObjects = from object myCacheItem in subsetObjects where ((MeasurementNode)myCacheItem).NodeName170 == mNodeEnt.NodeName170 select myCacheItem;
                }
                if (mNodeEnt.ParentID != null)
                {
                    subsetObjects = from object myCacheItem in subsetObjects where ((MeasurementNode)myCacheItem).ParentID == mNodeEnt.ParentID select myCacheItem;
                }
                if (mNodeEnt.NodeOrder != null)
                {
                    subsetObjects = from object myCacheItem in subsetObjects where ((MeasurementNode)myCacheItem).NodeOrder == mNodeEnt.NodeOrder select myCacheItem;
                }
                if (mNodeEnt.m_isActive != null)
                {
                    subsetObjects = from object myCacheItem in subsetObjects where ((MeasurementNode)myCacheItem).m_isActive == mNodeEnt.m_isActive select myCacheItem;
                }
                //Perform filtering based on passed filter attribute
                if (filterObj1 != null)      //NodeIDListFilters
                {
                    NodeIDListFilter filter = filterObj1 as NodeIDListFilter;
                    if (filter != null)
                    {
                        // NodeIDList holds strings, so each cached NodeID is compared in its
                        // string form. For example, the entry "7" matches NodeID 7, but " 7" or
                        // "07" does not.
                        subsetObjects = from object myCacheItem in subsetObjects where filter.p_NodeIDList.Contains(((MeasurementNode)myCacheItem).NodeID.Value.ToString()) select myCacheItem;
                    }
                    else { throw new Exception("Passed filterObj1 object type does not correspond to one of filter object type."); }
                }
                if (filterObj2 != null)      //OrderFilters
                {
                    OrderFilter filter = filterObj2 as OrderFilter;
                    if (filter != null)
                    {
                        switch (filter.p_order_By)
                        {
                            case OrderBy.node_id:
                                // Each ordering choice here matches the ORDER BY columns that
                                // GetFromStorage builds, including the fallback to node_id, so
                                // both paths return the same order.
                                subsetObjects = subsetObjects.OrderBy(myCacheItem => ((MeasurementNode)myCacheItem).NodeID);
                                break;
                            case OrderBy.node_order:
                                subsetObjects = subsetObjects.OrderBy(myCacheItem => ((MeasurementNode)myCacheItem).NodeOrder);
                                break;
                            case OrderBy.node_id_and_node_order:
                                subsetObjects = subsetObjects.OrderBy(myCacheItem => ((MeasurementNode)myCacheItem).NodeID).ThenBy(myCacheItem => ((MeasurementNode)myCacheItem).NodeOrder);
                                break;
                            default:
                                subsetObjects = subsetObjects.OrderBy(myCacheItem => ((MeasurementNode)myCacheItem).NodeID);
                                break;
                        }
                    }
                    else { throw new Exception("Passed filterObj2 object type does not correspond to one of filter object type."); }
                }
                List<Object> nodesList = new List<object>();
                foreach (MeasurementNode myNode in subsetObjects)
                {
                    // Copies are returned so that callers who change a returned node do not change
                    // the cached instance.
                    nodesList.Add(new MeasurementNode(myNode));
                }
                
                return nodesList;
            }
            #endregion
            #region Retrieve from storage if daya not in sync yet
            return this.GetFromStorage(entity, filterObj1, filterObj2);
            #endregion
        }

        /// <summary>
        /// Function that extract list of node from db storage and returns it
        /// </summary>
        /// <param name="entity">Entity that represent filtered attributets of SelectQuery</param>
        /// <param name="filterObj1">Additional filtering attribute for SELECT query - Additional filtering on records returned</param>
        /// <param name="filterObj2">Additional filtering attribute for SELECT query - Order By criteria</param>
        /// <returns>List of objects names filtered with entity</returns>
        public List<Object> GetFromStorage(object entity, object filterObj1, object filterObj2)
        {
            List<Object> nodesList = new List<object>();

            IDataReader dr = null;

            //Working flag - indicates if whereof was already provided in query
            bool whereIsSpecified = false;

            //Increment depth of call
            Persistency.DAL.PersistenceFacade.GetInstance.CallDepth++;

            //Extract MeasurementNode entity from passed objec
            MeasurementNode mNodeEnt = entity as MeasurementNode;
            if (mNodeEnt == null) { throw new Exception("Passed entity object is not of MeasurementNode type"); }

            //Query stmnt to execute
            string query = string.Format("select * from {0} ", m_tableName);
            #region Form filtering portion of the query
            if (mNodeEnt.NodeID != null)
            {
                if (!whereIsSpecified) { query += string.Format("where "); } else { query += string.Format("and "); }
                query += string.Format("node_id='{0}' ", mNodeEnt.NodeID);
                whereIsSpecified = true;
            }
            if ((mNodeEnt.NodeName != null) && (mNodeEnt.NodeName != String.Empty))
            {
                if (!whereIsSpecified) { query += string.Format("where "); } else { query += string.Format("and "); }
                // Single quotes are doubled so that a name such as O'Neil stays inside the SQL
                // string literal.
                query += string.Format("node_name='{0}' ", mNodeEnt.NodeName.Replace("'", "''"));
                whereIsSpecified = true;
            }

            if ((mNodeEnt.NodeName170 != null) && (mNodeEnt.NodeName170 != String.Empty))
            {
                if (!whereIsSpecified) { query += string.Format("where "); } else { query += string.Format("and "); }
                query += string.Format("node_name_170='{0}' ", mNodeEnt.NodeName170.Replace("'", "''"));
                whereIsSpecified = true;
            }
            if (mNodeEnt.ParentID != null)
            {
                if (!whereIsSpecified) { query += string.Format("where "); } else { query += string.Format("and "); }
                query += string.Format("node_parentid='{0}' ", mNodeEnt.ParentID);
                whereIsSpecified = true;
            }
            if (mNodeEnt.NodeOrder != null)
            {
                if (!whereIsSpecified) { query += string.Format("where "); } else { query += string.Format("and "); }
                query += string.Format("node_order='{0}' ", mNodeEnt.NodeOrder);
                whereIsSpecified = true;
            }
            // Guid.Empty means "no uid filter", so an entity whose guid is empty matches any uid.
            if (mNodeEnt.m_guid.CompareTo(Guid.Empty) != 0)
            {
                if (!whereIsSpecified) { query += string.Format("where "); } else { query += string.Format("and "); }
                query += string.Format("uid='{0}' ", mNodeEnt.m_guid);
                whereIsSpecified = true;
            }
            // node_key is always appended, so from here on whereIsSpecified is true and every
            // later condition is joined with "and".
            if (!whereIsSpecified)
            { query += string.Format("where "); }
            else { query += string.Format("and "); }
            query += string.Format("node_key={0} ", (int)NodeBusinessLogic.TreeNodeTypes.Category);      //filtering for measurement nodes only     -    using TreeNodeTypes.Category.GetHashCode()
            whereIsSpecified = true;

            // When m_isActive is null, only active rows are returned. To see inactive rows, the
            // caller must set m_isActive to false explicitly, and then only inactive rows are
            // returned.
            if (mNodeEnt.m_isActive != null)
            {
                if (!whereIsSpecified) { query += string.Format("where "); } else { query += string.Format("and "); }
                query += string.Format("active={0} ", mNodeEnt.m_isActive);
                whereIsSpecified = true;
            }
            else
            {
                if (!whereIsSpecified) { query += string.Format("where "); } else { query += string.Format("and "); }
                query += string.Format("active=true ");         //Default behaviour for the storage - return only active items
                whereIsSpecified = true;
            }
            if (filterObj1 != null)      //NodeIDListFilters
            {
                NodeIDListFilter filter = filterObj1 as NodeIDListFilter;
                if (filter != null)
                {
                    if (!whereIsSpecified) { query += string.Format("where "); } else { query += string.Format("and "); }
                    // Each ID is converted to int before it is joined into the query, so a
                    // non-numeric entry throws a FormatException before anything is sent to the
                    // database.
                    query += string.Format("node_id in ({0}) ", String.Join(",", filter.p_NodeIDList.Select(id => Convert.ToInt32(id))));
                    whereIsSpecified = true;
                }
                else { throw new Exception("Passed filterObj1 object type does not correspond to one of filter object type."); }
            }
            #endregion

            if (filterObj2 != null)      //OrderFilters
            {
                OrderFilter filter = filterObj2 as OrderFilter;
                if (filter != null)
                {
                    string orderByColumns;
                    switch (filter.p_order_By)
                    {
                        case OrderBy.node_id:
                            orderByColumns = "node_id";
                            break;
                        case OrderBy.node_order:
                            orderByColumns = "node_order";
                            break;
                        case OrderBy.node_id_and_node_order:
                            orderByColumns = "node_id, node_order";
                            break;
                        default:
                            orderByColumns = "node_id";
                            break;
                    }
                    query += string.Format("order by {0} ", orderByColumns);
                }
                else { throw new Exception("Passed filterObj2 object type does not correspond to one of filter object type."); }
            }

            try
            {
                dr = m_dataAccess.ExecuteReader(query);
                while (dr.Read())
                {
                    mNodeEnt = new MeasurementNode();
                    mNodeEnt.NodeID = Convert.ToInt32(dr["node_id"].ToString());
                    mNodeEnt.NodeName = dr["node_name"].ToString();
                    mNodeEnt.NodeName170 = dr["node_name_170"].ToString();
                    mNodeEnt.ParentID = Convert.ToInt32(dr["node_parentid"].ToString());
                    mNodeEnt.NodeOrder = Convert.ToInt32(dr["node_order"].ToString());
                    mNodeEnt.m_guid = new Guid(dr["uid"].ToString());
                    mNodeEnt.m_isActive = Convert.ToBoolean(dr["active"].ToString());
                    if ((dr["node_type_340"].ToString()).Length > 0)
                    { mNodeEnt.TreeNodeType340 = (NodeBusinessLogic.TreeNodeTypes340)Convert.ToInt32(dr["node_type_340"].ToString()); }
                    mNodeEnt.AssetOperationType = (NodeBusinessLogic.AssetOperationTypes)Convert.ToInt32(dr["asset_status"].ToString());
                    nodesList.Add(mNodeEnt);
                    //Chache semantic is as simples as chache could be: add entity to cache anyway even if it in cache already,
                    //but newer entity no in cache yet.
                    if (!cacheList.ContainsKey(mNodeEnt.m_guid.ToString()))
                    {
                        cacheList.Add(mNodeEnt.m_guid.ToString(), new MeasurementNode(mNodeEnt));
                    }


                }
                dr.Close();
                if (Persistency.DAL.PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    throw new Exception("Get MeasurementNode with lazyness level >0 is not implemented.");
                }
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Error during execution of GetFromStorage: " + e, Log.Level.Error);
                throw new Exception("Error during execution of GetFromStorage: " + e);
            }
            finally
            {
                if (dr != null) { dr.Close(); }
                Persistency.DAL.PersistenceFacade.GetInstance.CallDepth--;
            }
            return nodesList;
        }
        #endregion

        #region Get By GUID
        /// <summary>
        /// Check if entity with the passed guid exist in db
        /// </summary>
        /// <param name="uid">Guid of entity to observe</param>
        /// <returns>True if record exist . False if record does not exist</returns>
        public override bool ExistInStorage(Guid uid)
        {
            IDataReader dr = null;
            bool exist = false;

            //Increment depth of call
            Persistency.DAL.PersistenceFacade.GetInstance.CallDepth++;

            //Query stmnt to execute
            string query = string.Format("select node_id from {0} where uid='{1}';", m_tableName, uid);
            try
            {
                dr = m_dataAccess.ExecuteReader(query);
                // The result is true if at least one row has this uid, whether that row is active
                // or not.
                exist = dr.Read();

                dr.Close();
                if (Persistency.DAL.PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    throw new Exception("Get TreeNode with lazyness level >0 is not implemented.");
                }
            }
            catch (Exception e)
            {
                throw new Exception("Error during execution of ExistInStorage: " + e);
            }
            finally
            {
                if (dr != null) { dr.Close(); }
                Persistency.DAL.PersistenceFacade.GetInstance.CallDepth--;
            }

            return exist;
        }

        /// <summary>
        /// Get particular entity from db storage and returns it
        /// </summary>
        /// <param name="guid">Guid of record to extract</param>
        public override object GetFromStorage(Guid guid)
        {
            IDataReader dr = null;
            MeasurementNode ent = null;
            int RecNum = 0;

            //Increment depth of call
            Persistency.DAL.PersistenceFacade.GetInstance.CallDepth++;

            //Query stmnt to execute
            string query = string.Format("select * from {0} where uid='{1}';", m_tableName, guid);
            try
            {
                dr = m_dataAccess.ExecuteReader(query);
                while (dr.Read())
                {
                    ent = new MeasurementNode();
                    ent.NodeID = Convert.ToInt32(dr["node_id"].ToString());
                    ent.NodeName = dr["node_name"].ToString();
                    ent.NodeName170 = dr["node_name_170"].ToString();
                    ent.ParentID = Convert.ToInt32(dr["node_parentid"].ToString());
                    ent.NodeOrder = Convert.ToInt32(dr["node_order"].ToString());
                    ent.m_guid = new Guid(dr["uid"].ToString());
                    ent.m_isActive = Convert.ToBoolean(dr["active"].ToString());
                    if ((dr["node_type_340"].ToString()).Length > 0)
                    { ent.TreeNodeType340 = (NodeBusinessLogic.TreeNodeTypes340)Convert.ToInt32(dr["node_type_340"].ToString()); }
                    ent.AssetOperationType = (NodeBusinessLogic.AssetOperationTypes)Convert.ToInt32(dr["asset_status"].ToString());
                    RecNum += 1;
                }
                dr.Close();
                if (Persistency.DAL.PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    throw new Exception("Get MeasurementNode with lazyness level >0 is not implemented.");
                }
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Error during execution of GetFromStorage: " + e, Log.Level.Error);
                throw new Exception("Error during execution of GetFromStorage: " + e);
            }
            finally
            {
                if (dr != null) { dr.Close(); }
                Persistency.DAL.PersistenceFacade.GetInstance.CallDepth--;
            }

            // This check runs after the reader is closed. ent holds the last row read, so the
            // logged guid is that row's guid.
            if (RecNum > 1)
            {
                //1. Log
                Log.Instance.LogMsg(string.Format("Record with GUID {0} was not unique!", ent.m_guid), Log.Level.Error);
                //2. throw
                throw new Exception(string.Format("Record with GUID {0} was not unique!", ent.m_guid));
            }

            // A null ent means no row had this uid, and the cache is left unchanged.
            if (ent != null)
            {
                //Perform update of local cache
                cacheList[ent.m_guid.ToString()] = new MeasurementNode(ent);
            }
            return ent;
        }
        #endregion

        #region Set
        /// <summary>
        /// Update / Insert
        /// </summary>
        /// <param name="obj">Object to be updated/inserted</param>
        public override void Set(object obj)
        {
            //Extract List of nodes entity from passed objec
            MeasurementNode mNode = obj as MeasurementNode;
            if (mNode == null) { throw new Exception("Passed object is not of MeasurementNode type"); }

            //Query stmnt to execute
            string query = null;

            //By default active only!
            mNode.m_isActive = true; 


            //Work out whether it shoul be INERT or UPDATE
            bool isInsert = false;
            // An empty guid means a new node, so one is generated here. It then identifies the
            // row, because node_id is only known after the insert.
            if (mNode.m_guid == Guid.Empty)
            {
                //GUID was not specified -> insert 
                isInsert = true;
                mNode.m_guid = Guid.NewGuid(); 
            }
            else
            {
                // A guid that is set but not yet in the table is also inserted. This lets a caller
                // choose the uid of a new row.
                if (!ExistInStorage(mNode.m_guid))
                {
                    //GUID specified but does not exixt -> insert 
                    isInsert = true;
                }
            }     

            if (isInsert)
            {
                //Insert new record

                try
                {
                    string c170 = null;
                    if (mNode.NodeName170 != null)
                        c170 = mNode.NodeName170.Replace("'", "''");

                    query = "insert into {0} ( node_name, node_name_170, node_parentid, node_key, node_order, uid, active, node_type_340, asset_status)"
                             + " values ('{1}','{2}',{3},{4},'{5}','{6}',{7},{8},{9});";

                    // GetHashCode on these enum values yields their underlying integer values,
                    // which are stored in the smallint columns. NodeName must not be null, or
                    // Replace throws before the query is built.
                    query = string.Format(query, m_tableName, mNode.NodeName.Replace("'", "''"), c170, mNode.ParentID, mNode.TreeNodeType.GetHashCode(), Convert.ToInt32(mNode.NodeOrder), mNode.m_guid, mNode.m_isActive, mNode.TreeNodeType340.GetHashCode(), mNode.AssetOperationType.GetHashCode());
                    m_dataAccess.ExecuteNonQuery(query);
                   
                    Log.Instance.LogMsg("MeasurementNodeMapper - node inserted to DB " + m_dataAccess.p_Database.DbType.ToString() + " info " + mNode.ToString(), Log.Level.Verbose);


                    // The node is read back by uid because node_id is assigned by the sequence
                    // default and is not returned by the insert.
                    MeasurementNode node = (MeasurementNode)Get(mNode.m_guid);
                    mNode.NodeID = node.NodeID;

                    //Perform update of local cache
                    if (cacheList.ContainsKey(node.m_guid.ToString()))
                    {
                        cacheList[node.m_guid.ToString()] = new MeasurementNode(node);
                    }
                    else
                    {
                        cacheList.Add(node.m_guid.ToString(), new MeasurementNode(node));
                    }

                }
                catch (Exception e)
                {
                    throw new Exception(string.Format("Exception during query {0}: {1}", query, e.Message));
                }

            }
            else
            {
                //Update an existing record
                try
                {
                    string c170 = null;
                    if (mNode.NodeName170 != null)
                        c170 = mNode.NodeName170.Replace("'", "''"); 

                    // node_type_340 is not written on update, so it keeps the value stored at
                    // insert.
                    query = "update {0} set node_name='{1}', node_name_170='{2}', node_parentid='{3}', node_key='{4}', node_order='{5}', active={6}, asset_status={7} where uid='{8}';";

                    query = string.Format(query, m_tableName, mNode.NodeName.Replace("'", "''"), c170, mNode.ParentID, mNode.TreeNodeType.GetHashCode(), mNode.NodeOrder, mNode.m_isActive, mNode.AssetOperationType.GetHashCode(), mNode.m_guid);
                    m_dataAccess.ExecuteNonQuery(query);
                    Log.Instance.LogMsg("MeasurementNodeMapper - node updated to DB " + m_dataAccess.p_Database.DbType.ToString() + " info " + mNode.ToString(), Log.Level.Verbose);

                    //Perform update of local cache
                    if (cacheList.ContainsKey(mNode.m_guid.ToString()))
                    {
                        cacheList[mNode.m_guid.ToString()] = new MeasurementNode(mNode);
                    }
                    else
                    {
                        cacheList.Add(mNode.m_guid.ToString(), new MeasurementNode(mNode));
                    }

                }
                catch (Exception e)
                {
                    throw new Exception(string.Format("Exception during query {0}: {1}", query, e.Message));
                }
            }
        }



        #region Remove Methods
        /// <summary>
        /// Remove Node from storage: either real delete or read-only status flag
        /// </summary>
        /// <param name="obj">Entity object - generic type object that wrap data for entry to be deleted - only GuID will be enough!</param>
        /// <param name="isRealDelete">True - Real delete of the row, False: set active = false [Logical delete]</param>
        public override void Remove(object obj, bool isRealDelete)
        {
            //Extract List of nodes entity from passed objec
            MeasurementNode mNode = obj as MeasurementNode;
            if (mNode == null)
            {
                throw new Exception("Passed object is not of MeasurementNode type");
            }

            //Always perform hard delete
            isRealDelete = true;
            //Add caution comment
            Log.Instance.LogMsg(String.Format("Force hard delete of MeasurementNode where uid = '{0}'", mNode.m_guid), Log.Level.Warning);

            //Query stmnt to execute
            string query = null;


            if (isRealDelete)
            {
                //Really delete the record from the Database
                //Query stmnt to execute
                try
                {
                    query = string.Format("delete from {0} where uid = '{1}'", m_tableName, mNode.m_guid);
                    m_dataAccess.ExecuteNonQuery(query);

                    //Perform update of local cache
                    if (cacheList.ContainsKey(mNode.m_guid.ToString()))
                    {
                        // Removing the key keeps the cache from returning a deleted node on the
                        // synchronised Get path.
                        cacheList.Remove(mNode.m_guid.ToString());
                    }
                }
                catch (Exception e)
                {
                    throw new Exception(string.Format("Exception during query {0}: {1}", query, e.Message));
                }
            }
            else
            {
                //Set flag as not to update to record interperted as deleated one in logical sence .
                mNode.m_isActive = false;
                //Query stmnt to execute
                try
                {
                    query = string.Format("update {0} set active={1} where uid='{2}'", m_tableName, mNode.m_isActive, mNode.m_guid);
                    m_dataAccess.ExecuteNonQuery(query);

                    //Perform update of local cache
                    if (cacheList.ContainsKey(mNode.m_guid.ToString()))
                    {
                        cacheList.Remove(mNode.m_guid.ToString());
                    }
                }
                catch (Exception e)
                {
                    throw new Exception(string.Format("Exception during query {0}: {1}", query, e.Message));
                }
            }
        }

        /// <summary>
        /// Remove Nodes from storage: either real delete or read-only status flag
        /// </summary>
        /// <param name="obj">Entity object - generic type object that wrap data for entry to be deleted - only GuID will be enough!</param>
        /// <param name="objFilter">Filter object that defines what records should be deletd: currently only allow filtering by GuID</param>
        public override void Remove(object obj, object objFilter, bool isRealDelete)
        {
            //Extract List of nodes entity from passed objec
            MeasurementNode mNode = obj as MeasurementNode;
            if (mNode == null)
            {
                throw new Exception("Passed object is not of MeasurementNode type");
            }

            //Extract filter object for MEasurementNode entity from passed objPass explicitly specified entity here
            GuidListFilter gFilter = null;
            if (objFilter != null)
            {
                gFilter = objFilter as GuidListFilter;
              
                if (gFilter == null)
                { throw new Exception("Passed objFilter object type does not correspond to one of filter object type."); }
            }
            else if (mNode.m_guid != Guid.Empty)
            {
                //Filter is not specified, but object has non empty Guid value, so in this cas this request has to be treated as for single object call
                this.Remove(obj, isRealDelete);
                return;
            }
            else { throw new Exception("Passed object has no Guid"); }


            //Always perform hard delete
            isRealDelete = true;
            //Add caution comment
            Log.Instance.LogMsg(String.Format("Force hard delete of MeasurementNode where uid in ('{0}')", String.Join("','", gFilter.p_GuidList)), Log.Level.Warning);

            //Query stmnt to execute
            string query = null;

            if (isRealDelete)
            {
                //Really delete the record from the Database
                //Query stmnt to execute
                try
                {
                    query = string.Format("delete from {0} where uid in ('{1}')", m_tableName, String.Join("','", gFilter.p_GuidList.Select(uid => uid == null ? null : uid.Replace("'", "''"))));
                    m_dataAccess.ExecuteNonQuery(query);

                    //Perform update of local cache
                    for (int i = 0; i < gFilter.p_GuidList.Length; i++)
                    {
                        // Cache keys come from Guid.ToString(), so a list entry evicts its cache
                        // entry only if it is written in that same lowercase, hyphenated form,
                        // even though the SQL uid comparison accepts other spellings.
                        if (cacheList.ContainsKey(gFilter.p_GuidList[i]))
                        {
                            cacheList.Remove(gFilter.p_GuidList[i]);
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new Exception(string.Format("Exception during query {0}: {1}", query, e.Message));
                }
            }
            else
            {
                //Query stmnt to execute
                try
                {
                    query = string.Format("update {0} set active={1} where uid in ('{2}')", m_tableName, false, String.Join("','", gFilter.p_GuidList.Select(uid => uid == null ? null : uid.Replace("'", "''"))));
                    m_dataAccess.ExecuteNonQuery(query);

                    //Perform update of local cache
                    for (int i = 0; i < gFilter.p_GuidList.Length; i++)
                    {
                        if (cacheList.ContainsKey(gFilter.p_GuidList[i]))
                        {
                            cacheList.Remove(gFilter.p_GuidList[i]);
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new Exception(string.Format("Exception during query {0}: {1}", query, e.Message));
                }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Function that recreates node table in the database
        /// </summary>
        public override void RecreateTable()
        {
            try
            {
                // A failed drop is only logged, so recreation still goes ahead on a database where
                // the objects were partly or never created. A failed create is rethrown because
                // the table would then be unusable.
                DropTable();
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg(e.Message, Log.Level.Warning);
            }
            try
            {
                CreateTable();

            }
            catch (Exception e)
            {
                Log.Instance.LogMsg(e.Message, Log.Level.Error);
                throw e;
            }
        }

        /// <summary>
        /// Function that creates nodes table and sequence associated with this table
        /// </summary>
        public void CreateTable()
        {
            string query = null;
            try
            {
                // The sequence is created first because the node_id default below refers to it
                // through nextval, and that reference is resolved when CREATE TABLE runs.
                query = string.Format("CREATE SEQUENCE {0} INCREMENT 1  MINVALUE 1  MAXVALUE 9223372036854775807  START 1  CACHE 1;ALTER TABLE {0} OWNER TO postgres;", m_sequenceName);
                query += string.Format("CREATE TABLE {0} (  node_id integer NOT NULL DEFAULT nextval('{1}'::regclass), ", m_tableName, m_sequenceName);
                query += string.Format("node_name character varying(50) NOT NULL,  node_name_170 character varying(12),  node_parentid integer, node_key smallint NOT NULL, node_type_340 smallint DEFAULT NULL, node_order integer NOT NULL, uid uuid, active boolean DEFAULT true, asset_status smallint DEFAULT 0,  CONSTRAINT pk_mast_nodes PRIMARY KEY (node_id))WITH (OIDS=FALSE);ALTER TABLE tbl_mast_nodes OWNER TO postgres;");

                m_dataAccess.ExecuteNonQuery(query);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Exception during query {0}: {1}", query, e.Message));
            }
        }

        /// <summary>
        /// Function that drops table and sequence associated with this table
        /// </summary> 
        public void DropTable()
        {
            string query = null;
            try
            {
                // The table is dropped before the sequence because the node_id default depends on
                // the sequence, and PostgreSQL refuses to drop a sequence that a column default
                // still uses. IF EXISTS lets this run against a database where either object is
                // missing.
                query = string.Format("DROP TABLE IF EXISTS {0};", m_tableName);
                query += string.Format("DROP SEQUENCE IF EXISTS {0};", m_sequenceName);
                m_dataAccess.ExecuteNonQuery(query);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Exception during remove of table {0}: {1}", query, e.Message));
            }
        }
    }
}
