/*
 * Maps DatabaseNode entities to rows of a PostgreSQL node table, building SQL text per call and
 * running it through a DataAccess object. Reads go to the table until the no-argument Get has
 * loaded every active Database-type row and set m_data_sync. After that, the filtered Get
 * overloads answer from the inherited cacheList, which is keyed by each node's GUID string and is
 * filtered and sorted in memory. Set, both Remove overloads and every storage read update that
 * cache for the rows they touch. Storage reads raise PersistenceFacade's CallDepth before their
 * query and lower it in the finally block around it. RecreateTable drops and rebuilds the table
 * together with the sequence that numbers node_id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Linq;

using UltraWave_Suite.Node;
using UltraWave_Suite.Database;
using UltraWave_Suite.Persistency.Model.Filters;


namespace UltraWave_Suite.Persistency.DAL.PostGreSQL
{
    /// <summary>
    /// Mapperklasse DatabaseNode
    /// </summary>
    internal class DatabaseNodeMapper : PersistenceLayerMapper
    {
        #region Class members
        /// <summary>
        /// Public storage class name
        /// </summary>
        public static string className
        {
            get { return m_className; }
        }
        private static string m_className = "DatabaseNode";
        #endregion

        #region Private Atributes
        //This variable will hold a database object
        private UltraWave_Suite.Database.DataAccess m_dataAccess = null;
        /// <summary>
        /// Every statement in this mapper targets this table. Rows of other node kinds can share
        /// it, which is why the list queries add a node_key condition.
        /// </summary>
        private String m_tableName = "tbl_mast_nodes";
        /// <summary>
        /// CreateTable makes this sequence the default source of node_id, so an insert that omits
        /// node_id gets the next value from it. DropTable removes the sequence only after the table
        /// that depends on it.
        /// </summary>
        private String m_sequenceName = "seq_nodeid";
        #endregion 

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public DatabaseNodeMapper()
        {
            // The connection object is created once per mapper and shared by every query it runs.
            // If creation fails, the error is logged and a new exception is thrown that keeps the
            // original as its inner exception, so no half-built mapper is returned.
            try
            {
                m_dataAccess = new UltraWave_Suite.Database.DataAccess();
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Fail to connect PostGreSQL database.", Log.Level.Error);
                throw new Exception("Can not connect to specified PostGreSQL Database.", e);
            }
        }
        #endregion

        #region PersistanceLayerMapper interface implementation
        #region Get methods
        /// <summary>
        /// Überladung für alle Parameter = null
        /// </summary>
        /// <returns></returns>
        public override List<object> Get()
        {
            // Create the lists to contain the results
            List<object> databaseNodeList = new List<object>();

            // Create datareader
            IDataReader mReader = null;
            // Reused for each row; only the instance built from the current row is added to the
            // list and the cache.
            DatabaseNode entity = null;

            // Increase Persistence Call Depth
            PersistenceFacade.GetInstance.CallDepth++;

            // Loads only active rows whose node_key equals the integer value of
            // TreeNodeTypes.Database. This is the full set that the cached Get path later filters.
            string tmpStringQuery = string.Format("select * from {0} where node_key={1} and active=true;", m_tableName, (int)NodeBusinessLogic.TreeNodeTypes.Database);

            try
            {
                // execute the query
                mReader = m_dataAccess.ExecuteReader(tmpStringQuery, true);

                // for each row create a corresponding enity class
                while (mReader.Read())
                {
                    // Each numeric column is turned into text and parsed, so a NULL in node_id,
                    // node_parentid or node_order becomes an empty string and Convert.ToInt32
                    // throws. That failure ends the whole load through the catch below. active is
                    // read as an integer and then turned into a bool, with 0 becoming false.
                    entity = new DatabaseNode
                    {
                        // populate variables with the values from the database
                        NodeID = Convert.ToInt32(mReader["node_id"].ToString()),
                        NodeName = mReader["node_name"].ToString(),
                        NodeName170 = mReader["node_name_170"].ToString(),
                        ParentID = Convert.ToInt32(mReader["node_parentid"].ToString()),
                        NodeOrder = Convert.ToInt32(mReader["node_order"].ToString()),
                        m_guid = new Guid(mReader["uid"].ToString()),
                        m_isActive = Convert.ToBoolean(Convert.ToInt32(mReader["active"]))
                    };

                    // A NULL node_type_340 turns into an empty string, so the property keeps its
                    // default. A non-numeric value is not caught here and aborts the whole read.
                    if (mReader["node_type_340"].ToString().Length > 0)
                    {
                        entity.TreeNodeType340 = (NodeBusinessLogic.TreeNodeTypes340)Convert.ToInt32(mReader["node_type_340"].ToString());
                    }

                    // add to list 
                    databaseNodeList.Add(entity);

                    // The first instance stored under a GUID stays in the cache, so reloading does
                    // not replace an entry that is already present. The cache receives a
                    // separately constructed DatabaseNode rather than the instance returned to the
                    // caller.
                    if (!cacheList.ContainsKey(entity.m_guid.ToString()))
                    {
                        cacheList.Add(entity.m_guid.ToString(), new DatabaseNode(entity));
                    }
                }

                mReader.Close();
                // From here on, Get(entity, filter1, filter2) reads only cacheList and no longer
                // queries the table.
                m_data_sync = true;

                if (PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    throw (new Exception("Get NodeBase with lazyness level >0 is not implemented."));
                }
            }
            catch (Exception e)
            {
                // Any failure, including a parse error on a single row, is logged and rethrown as
                // a plain Exception. The original exception's text is embedded in the message
                // rather than attached as an inner exception.
                Log.Instance.LogMsg("Error during execution of GetFromStorage: " + e, Log.Level.Error);
                throw (new Exception("Error during execution of GetFromStorage: " + e));
            }
            finally
            {
                // The finally lowers CallDepth on both success and failure, which keeps it matched
                // with the increment made before the try.
                if (mReader != null)
                    mReader.Close();

                // Decrease Persistence Call Depth
                --PersistenceFacade.GetInstance.CallDepth;
            }

            // return the results
            return databaseNodeList;
        }

        /// <summary>
        /// Überladung für Filterobjekte = null
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public override List<object> Get(object entity)
        {
            // A single entity with no filter goes straight to the three-argument form with both
            // filter slots empty.
            return Get(entity, null);
        }

        /// <summary>
        /// Überladung für ein Filterobjekt
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="filterObj"></param>
        /// <returns></returns>
        public override List<object> Get(object entity, object filterObj)
        {
            // The one filter argument is sent to the slot its type belongs to. An ID list goes to
            // the first slot and an OrderFilter goes to the second, so the same object can be
            // passed without knowing the slot order.
            if (filterObj == null)
            {
                return Get(entity, null, null);
            }

            NodeIDListFilter nodeIDListFilter = filterObj as NodeIDListFilter;
            if (nodeIDListFilter != null)
            {
                return Get(entity, nodeIDListFilter, null);
            }

            OrderFilter orderFilter = filterObj as OrderFilter;
            if (orderFilter != null)
            {
                return Get(entity, null, orderFilter);
            }

            // Any filter type other than the two above is rejected before a query or cache lookup
            // takes place.
            throw new Exception("Passed filter object does not correspond to one of filter object type.");
        }

        /// <summary>
        /// Überladung für zwei Filterobjekte
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="filterObj1"></param>
        /// <param name="filterObj2"></param>
        /// <returns></returns>
        public override List<object> Get(object entity, object filterObj1, object filterObj2)
        {
            // The entity is a query-by-example: each property that has a value becomes an equality
            // condition, and properties left null or empty are ignored.
            DatabaseNode databaseNode = entity as DatabaseNode;
            if (databaseNode == null)
            {
                throw (new Exception("Passed entity object is not of DatabaseNode type"));
            }

            // The cache is used only after the no-argument Get has run. Until then, every call
            // goes to the database through GetFromStorage with the same arguments.
            if (m_data_sync)
            {
                // The conditions below are chained as lazy Where clauses and run only when the
                // result list is filled. Each one captures databaseNode, so all of them compare
                // against the example entity's values at enumeration time.
                IEnumerable<object> cacheListSelect = cacheList.Values.Select(myCacheItem => myCacheItem);

                // An empty GUID means no GUID condition. A set GUID matches at most one cache
                // entry, because the cache is keyed by that GUID.
                if (databaseNode.m_guid != Guid.Empty)
                {
                    cacheListSelect = cacheListSelect.Where(myCacheItem => ((DatabaseNode)myCacheItem).m_guid == databaseNode.m_guid);
                }

                if (databaseNode.NodeID != null)
                {
                    cacheListSelect = cacheListSelect.Where(myCacheItem => ((DatabaseNode)myCacheItem).NodeID == databaseNode.NodeID);
                }

                // NodeName and NodeName170 take part only when non-empty, so an empty string
                // cannot be used to search for nodes with an empty name.
                if (databaseNode.NodeName != null && databaseNode.NodeName != String.Empty)
                {
                    cacheListSelect = cacheListSelect.Where(myCacheItem => ((DatabaseNode)myCacheItem).NodeName == databaseNode.NodeName);
                }

                if (databaseNode.NodeName170 != null && databaseNode.NodeName170 != String.Empty)
                {
                    cacheListSelect = cacheListSelect.Where(myCacheItem => ((DatabaseNode)myCacheItem).NodeName170 == databaseNode.NodeName170);
                }

                if (databaseNode.ParentID != null)
                {
                    cacheListSelect = cacheListSelect.Where(myCacheItem => ((DatabaseNode)myCacheItem).ParentID == databaseNode.ParentID);
                }

                if (databaseNode.NodeOrder != null)
                {
                    cacheListSelect = cacheListSelect.Where(myCacheItem => ((DatabaseNode)myCacheItem).NodeOrder == databaseNode.NodeOrder);
                }

                // A null m_isActive adds no condition here, so active and inactive cached nodes
                // are both returned. GetFromStorage instead falls back to active=true in that
                // case.
                if (databaseNode.m_isActive != null)
                {
                    cacheListSelect = cacheListSelect.Where(myCacheItem => ((DatabaseNode)myCacheItem).m_isActive == databaseNode.m_isActive);
                }

                if (filterObj1 != null)
                {
                    NodeIDListFilter nodeIDListFilter = filterObj1 as NodeIDListFilter;
                    if (nodeIDListFilter != null)
                    {
                        // IDs are compared as text, using the decimal string of each cached
                        // NodeID. For example, a list {"3","7"} keeps nodes 3 and 7, but an entry
                        // "07" matches nothing. NodeID.Value throws if a cached node has no
                        // NodeID.
                        cacheListSelect = cacheListSelect.Where(myCacheItem => nodeIDListFilter.p_NodeIDList.Contains(((DatabaseNode)myCacheItem).NodeID.Value.ToString()));
                    }
                    else
                    {
                        throw (new Exception("Passed filterObj1 object type does not correspond to one of filter object type."));
                    }
                }

                if (filterObj2 != null)
                {
                    OrderFilter orderFilter = filterObj2 as OrderFilter;
                    if (orderFilter != null)
                    {
                        // These sort keys match the ORDER BY columns chosen in GetFromStorage, so
                        // both paths return the same order for the same OrderFilter.
                        switch (orderFilter.p_order_By)
                        {
                            case UltraWave_Suite.Persistency.Model.Filters.OrderBy.node_id:
                                cacheListSelect = cacheListSelect.OrderBy(myCacheItem => ((DatabaseNode)myCacheItem).NodeID);
                                break;
                            case UltraWave_Suite.Persistency.Model.Filters.OrderBy.node_order:
                                cacheListSelect = cacheListSelect.OrderBy(myCacheItem => ((DatabaseNode)myCacheItem).NodeOrder);
                                break;
                            case UltraWave_Suite.Persistency.Model.Filters.OrderBy.node_id_and_node_order:
                                cacheListSelect = cacheListSelect
                                    .OrderBy(myCacheItem => ((DatabaseNode)myCacheItem).NodeID)
                                    .ThenBy(myCacheItem => ((DatabaseNode)myCacheItem).NodeOrder);
                                break;
                            // Any other OrderBy value sorts by NodeID, the same fallback that
                            // GetFromStorage uses.
                            default:
                                cacheListSelect = cacheListSelect.OrderBy(myCacheItem => ((DatabaseNode)myCacheItem).NodeID);
                                break;
                        }
                    }
                    else
                    {
                        throw (new Exception("Passed filterObj2 object type does not correspond to one of filter object type."));
                    }
                }

                // The filters and sort are evaluated only during this loop, and each hit is
                // wrapped in a new DatabaseNode. Callers therefore receive new instances rather
                // than the objects stored in the cache.
                List<object> resultList = new List<object>();

                foreach (DatabaseNode item in cacheListSelect)
                {
                    resultList.Add(new DatabaseNode(item));
                };

                return resultList;
            }
            else
            {
                // Uncached path: the same example entity and filter slots are turned into SQL
                // against the table.
                return GetFromStorage(entity, filterObj1, filterObj2);
            }
        }

        ///<summary>
        /// Hole nur die Objekte, deren IDs aus einer Liste übereinstimmen mit den IDs in der Datenbank
        /// </summary>
        /// <param name="entity">ZHType</param>
        /// <param name="filter">String contains String Array with IDs</param>
        /// <returns></returns>
        public List<object> GetFromStorage(object entity, object filterObj1, object filterObj2)
        {
            //Create the lists to contain the results
            List<object> entityList = new List<object>();

            // Create datareader
            IDataReader mReader = null;
            // Tracks whether a WHERE keyword has been written yet. The first condition starts with
            // "where" and each later one starts with "and".
            bool whereIsInQuery = false;

            // Increase Persistence Call Depth
            PersistenceFacade.GetInstance.CallDepth++;

            // CallDepth has already been raised at this point, and this check runs before the try
            // that lowers it again.
            DatabaseNode tmpEntity = entity as DatabaseNode;
            if (tmpEntity == null)
            {
                throw (new Exception("Passed entity object is not of DatabaseNode type"));
            }

            // Example: an entity with only NodeName "O'Hara" set and no filters produces: select *
            // from tbl_mast_nodes where node_name='O''Hara' and node_key=<Database value> and
            // active=true.
            string tmpStringQuery = string.Format("select * from {0} ", m_tableName);

            // If the entity is provided validate the query parameters
            if (tmpEntity.NodeID != null)
            {
                if (!whereIsInQuery)
                {
                    tmpStringQuery += string.Format("where ");
                }
                else
                {
                    tmpStringQuery += string.Format("and ");
                }
                // The integer is placed inside quotes; PostgreSQL casts the quoted literal to the
                // integer column type.
                tmpStringQuery += string.Format("node_id='{0}' ",
                        tmpEntity.NodeID);
                whereIsInQuery = true;
            }

            if (tmpEntity.NodeName != null && tmpEntity.NodeName != string.Empty)
            {
                if (!whereIsInQuery)
                {
                    tmpStringQuery += string.Format("where ");
                }
                else
                {
                    tmpStringQuery += string.Format("and ");
                }

                // Doubling each single quote keeps a name such as O'Hara inside the SQL string
                // literal.
                tmpStringQuery += string.Format("node_name='{0}' ",
                        tmpEntity.NodeName.Replace("'", "''"));

                whereIsInQuery = true;
            }

            if (tmpEntity.NodeName170 != null && tmpEntity.NodeName170 != string.Empty)
            {
                if (!whereIsInQuery)
                {
                    tmpStringQuery += string.Format("where ");
                }
                else
                {
                    tmpStringQuery += string.Format("and ");
                }

                tmpStringQuery += string.Format("node_name_170='{0}' ",
                        tmpEntity.NodeName170.Replace("'", "''"));

                whereIsInQuery = true;
            }

            if (tmpEntity.ParentID != null)
            {
                if (!whereIsInQuery)
                {
                    tmpStringQuery += string.Format("where ");
                }
                else
                {
                    tmpStringQuery += string.Format("and ");
                }
                tmpStringQuery += string.Format("node_parentid='{0}' ",
                        tmpEntity.ParentID);
                whereIsInQuery = true;
            }

            if (tmpEntity.NodeOrder != null)
            {
                if (!whereIsInQuery)
                {
                    tmpStringQuery += string.Format("where ");
                }
                else
                {
                    tmpStringQuery += string.Format("and ");
                }
                tmpStringQuery += string.Format("node_order='{0}' ",
                        tmpEntity.NodeOrder);
                whereIsInQuery = true;
            }

            // The GUID's default text form is hyphenated hex, which PostgreSQL reads as a uuid
            // literal.
            if (tmpEntity.m_guid != Guid.Empty)
            {
                if (!whereIsInQuery)
                {
                    tmpStringQuery += string.Format("where ");
                }
                else
                {
                    tmpStringQuery += string.Format("and ");
                }
                tmpStringQuery += string.Format("uid='{0}' ",
                        tmpEntity.m_guid);
                whereIsInQuery = true;
            }

            // The node_key condition is always appended, so from this point whereIsInQuery is true
            // and every later clause starts with "and".
            if (!whereIsInQuery)
            {
                tmpStringQuery += string.Format("where ");
            }
            else
            {
                tmpStringQuery += string.Format("and ");
            }
            tmpStringQuery += string.Format("node_key={0} ",
            (int)NodeBusinessLogic.TreeNodeTypes.Database);
            whereIsInQuery = true;

            // A bool formats as True or False, both of which PostgreSQL accepts as boolean
            // literals. When m_isActive is null, the else branch limits the result to active rows.
            if (tmpEntity.m_isActive != null)
            {
                if (!whereIsInQuery)
                {
                    tmpStringQuery += string.Format("where ");
                }
                else
                {
                    tmpStringQuery += string.Format("and ");
                }
                tmpStringQuery += string.Format("active={0} ",
                        tmpEntity.m_isActive);
                whereIsInQuery = true;
            }
            else
            {
                if (!whereIsInQuery)
                {
                    tmpStringQuery += string.Format("where ");
                }
                else
                {
                    tmpStringQuery += string.Format("and ");
                }
                tmpStringQuery += string.Format("active=true ");  //nur die aktiven zurückgeben
                whereIsInQuery = true;
            }

            if (filterObj1 != null)
            {
                // Each ID is quoted with its single quotes doubled, and a null entry becomes ''.
                // For example, {"3","7"} gives node_id in ('3','7'). An empty list gives node_id
                // in (), which PostgreSQL rejects as a syntax error.
                NodeIDListFilter nodeIDListFilter = filterObj1 as NodeIDListFilter;
                if (nodeIDListFilter != null)
                {
                    if (!whereIsInQuery)
                    {
                        tmpStringQuery += string.Format("where ");
                    }
                    else
                    {
                        tmpStringQuery += string.Format("and ");
                    }
                    tmpStringQuery += string.Format("node_id in ({0}) ",
                            string.Join(",", nodeIDListFilter.p_NodeIDList.Select(id => "'" + (id ?? string.Empty).Replace("'", "''") + "'")));
                    whereIsInQuery = true;
                }
                else
                {
                    throw (new Exception("Passed filterObj1 object type does not correspond to one of filter object type."));
                }
            }

            if (filterObj2 != null)
            {
                OrderFilter orderFilter = filterObj2 as OrderFilter;
                if (orderFilter != null)
                {
                    string myOrderFilter = string.Empty;
                    // The sort column is chosen from a fixed set of names here and is never taken
                    // from caller text. Ordering by both keys sorts by node_id first and by
                    // node_order within equal ids.
                    switch (orderFilter.p_order_By)
                    {
                        case UltraWave_Suite.Persistency.Model.Filters.OrderBy.node_id:
                            myOrderFilter = "node_id";
                            break;
                        case UltraWave_Suite.Persistency.Model.Filters.OrderBy.node_order:
                            myOrderFilter = "node_order";
                            break;
                        case UltraWave_Suite.Persistency.Model.Filters.OrderBy.node_id_and_node_order:
                            myOrderFilter = "node_id, node_order";
                            break;
                        default:
                            myOrderFilter = "node_id";
                            break;
                    }

                    // ORDER BY is appended after all WHERE conditions because every condition has
                    // already been added at this point.
                    tmpStringQuery += string.Format("order by {0} ",
                            myOrderFilter);
                }
                else
                {
                    throw (new Exception("Passed filterObj2 object type does not correspond to one of filter object type."));
                }
            }

            try
            {
                // execute the query
                mReader = m_dataAccess.ExecuteReader(tmpStringQuery, true);

                // for each row create a corresponding enity class
                while (mReader.Read())
                {
                    tmpEntity = new DatabaseNode
                    {
                        // populate variables with the values from the database
                        NodeID = Convert.ToInt32(mReader["node_id"].ToString()),
                        NodeName = mReader["node_name"].ToString(),
                        NodeName170 = mReader["node_name_170"].ToString(),
                        ParentID = Convert.ToInt32(mReader["node_parentid"].ToString()),
                        NodeOrder = Convert.ToInt32(mReader["node_order"].ToString()),
                        m_guid = new Guid(mReader["uid"].ToString()),
                        m_isActive = Convert.ToBoolean(Convert.ToInt32(mReader["active"]))
                    };

                    // Unlike the other readers, a bad node_type_340 value is ignored here. The row
                    // is still returned, with the property at its default.
                    try
                    {
                        if (mReader["node_type_340"].ToString().Length > 0)
                        {
                            tmpEntity.TreeNodeType340 = (NodeBusinessLogic.TreeNodeTypes340)Convert.ToInt32(mReader["node_type_340"].ToString());
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // add to list 
                    entityList.Add(tmpEntity);

                    // As in Get, an existing cache entry for the same GUID is kept and not
                    // replaced by the freshly read row.
                    if (!cacheList.ContainsKey(tmpEntity.m_guid.ToString()))
                    {
                        cacheList.Add(tmpEntity.m_guid.ToString(), new DatabaseNode(tmpEntity));
                    }
                }

                mReader.Close();

                if (PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    throw (new Exception("Get DatabaseNode with lazyness level >0 is not implemented."));
                }
            }
            catch (Exception e)
            {
                // Errors from the query or from row parsing are logged, then rethrown with the
                // original exception's text embedded in the message.
                Log.Instance.LogMsg("Error during execution of GetFromStorage: " + e, Log.Level.Error);
                throw (new Exception("Error during execution of GetFromStorage: " + e));
            }
            finally
            {
                if (mReader != null)
                    mReader.Close();

                // Decrease Persistence Call Depth
                --PersistenceFacade.GetInstance.CallDepth;
            }

            // return the results;
            return entityList;
        }
        #endregion

        # region Exist-, GetFromCT-, Set-, Delete- and Remove-methods
        /// <summary>
        /// Prüft die Existenz des Datensatzes
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public override bool ExistInStorage(Guid uid)
        {
            // Only the presence of a row is checked; its content is never read.
            IDataReader mReader = null;
            bool res = false;
            PersistenceFacade.GetInstance.CallDepth++;

            // This lookup matches on uid alone, with no node_key or active condition. An inactive
            // row or a row of another node kind with this GUID also counts as existing.
            String tmpStringQuery = string.Format("select node_id from {0} where uid='{1}';",
                                                m_tableName,
                                                uid);

            try
            {
                mReader = m_dataAccess.ExecuteReader(tmpStringQuery, true);
                // Read returns true as soon as one row exists, so duplicate GUIDs still give true.
                res = mReader.Read();
                mReader.Close();

                if (PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    throw (new Exception("Get TreeNode with lazyness level >0 is not implemented."));
                }
            }
            catch (Exception e)
            {
                // Unlike the other readers, this catch does not log. The error reaches the caller
                // only through the new exception.
                throw (new Exception("Error during execution of ExistInStorage: " + e));
            }
            finally
            {
                if (mReader != null)
                    mReader.Close();

                // Decrease Persistence Call Depth
                --PersistenceFacade.GetInstance.CallDepth;
            }

            return res;
        }

        /// <summary>
        /// Hole das Objekt der angegebenen GUID
        /// </summary>
        /// <param name="guid"></param>
        /// <returns>Hole das Object</returns>
        public override object GetFromStorage(Guid guid)
        {
            // Create datareader
            IDataReader mReader = null;
            // After the loop, entity holds the last row read, or null when no row matched.
            DatabaseNode entity = null;
            // Counts the rows returned for the GUID, so the uniqueness check below can run after
            // the reader is closed.
            int cnt = 0;

            // Increase Persistence Call Depth
            PersistenceFacade.GetInstance.CallDepth++;

            // As in ExistInStorage, there is no node_key or active condition here. The row is
            // returned whatever its kind or active flag.
            String tmpStringQuery = String.Format("select * from {0} where uid='{1}';",
                                                  m_tableName,
                                                  guid);

            try
            {
                // execute the query
                mReader = m_dataAccess.ExecuteReader(tmpStringQuery, true);

                // for each row create a corresponding enity class
                while (mReader.Read())
                {
                    entity = new DatabaseNode
                    {
                        // populate variables with the values from the database
                        NodeID = Convert.ToInt32(mReader["node_id"].ToString()),
                        NodeName = mReader["node_name"].ToString(),
                        NodeName170 = mReader["node_name_170"].ToString(),
                        ParentID = Convert.ToInt32(mReader["node_parentid"].ToString()),
                        NodeOrder = Convert.ToInt32(mReader["node_order"].ToString()),
                        m_guid = new Guid(mReader["uid"].ToString()),
                        m_isActive = Convert.ToBoolean(Convert.ToInt32(mReader["active"]))
                    };

                    if (mReader["node_type_340"].ToString().Length > 0)
                    {
                        entity.TreeNodeType340 = (NodeBusinessLogic.TreeNodeTypes340)Convert.ToInt32(mReader["node_type_340"].ToString());
                    }

                    // Every matching row is parsed before the count is checked, so a parse error
                    // in any duplicate row is reported instead of the duplicate error.
                    cnt++;
                }

                mReader.Close();

                if (PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    throw (new Exception("Get DatabaseNode with lazyness level >0 is not implemented."));
                }
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Error during execution of GetFromStorage: " + e, Log.Level.Error);
                throw (new Exception("Error during execution of GetFromStorage: " + e));
            }
            finally
            {
                if (mReader != null)
                    mReader.Close();

                // Decrease Persistence Call Depth
                --PersistenceFacade.GetInstance.CallDepth;
            }

            // Two or more rows with the same GUID are an error, and the message shows the GUID of
            // the last row read. This check runs outside the try, so it is not wrapped a second
            // time.
            if (cnt > 1)
            {
                Log.Instance.LogMsg(String.Format("Record with GUID {0} was not unique!", entity.m_guid), Log.Level.Error);
                throw (new Exception(string.Format("Record with GUID {0} was not unique!", entity.m_guid)));
            }
            // No row means null is returned and the cache is left alone. Otherwise the cache entry
            // is overwritten, unlike the list loads, which only add missing keys.
            if (entity != null)
            {
                cacheList[entity.m_guid.ToString()] = new DatabaseNode(entity);
            }
            return entity;
        }

        /// <summary>
        /// Speichert das Objekt
        /// </summary>
        /// <param name="obj"></param>
        public override void Set(object obj)
        {
            // Each save writes the object as active, even if the caller had set m_isActive to
            // false.
            DatabaseNode databaseNodeEntity = obj as DatabaseNode;
            if (databaseNodeEntity == null)
            {
                throw (new Exception("Passed object is not of DatabaseNode type"));
            }
            string tmpStringQuery = null;

            //generate a GUID
            databaseNodeEntity.m_isActive = true;
            // Insert or update is chosen as follows. An empty GUID always means insert, and a
            // fresh GUID is assigned to the caller's object first. A set GUID means insert only
            // when no row with that uid exists yet.
            bool fInsert = false;
            if (databaseNodeEntity.m_guid == Guid.Empty)
            {
                fInsert = true;
                databaseNodeEntity.m_guid = Guid.NewGuid();
            }
            else
            {
                if (!(ExistInStorage(databaseNodeEntity.m_guid)))
                {
                    fInsert = true;
                }
            }
            if (fInsert)
            {
                // validate required passed variables
                try
                {
                    // A null NodeName170 stays null and formats as an empty string, so it is
                    // stored as '' rather than NULL. NodeName is escaped without a null check; a
                    // null name throws inside the try and surfaces as the wrapped query exception.
                    string tmpNodeName170 = null;
                    if (databaseNodeEntity.NodeName170 != null)
                    {
                        tmpNodeName170 = databaseNodeEntity.NodeName170.Replace("'", "''");
                    }

                    // node_id is left out of the column list so that the sequence default assigns
                    // it. The node_key and node_type_340 values come from GetHashCode on the two
                    // enum properties, and the bool is written as True or False.
                    tmpStringQuery = "insert into {0} ( node_name, node_name_170, node_parentid, node_key, node_order, uid, active, node_type_340) values ('{1}','{2}',{3},{4},'{5}','{6}',{7},{8});";
                    tmpStringQuery = string.Format(tmpStringQuery,
                                                        m_tableName,
                                                        databaseNodeEntity.NodeName.Replace("'", "''"),
                                                        tmpNodeName170,
                                                        databaseNodeEntity.ParentID,
                                                        databaseNodeEntity.TreeNodeType.GetHashCode(),
                                                        Convert.ToInt32(databaseNodeEntity.NodeOrder),
                                                        databaseNodeEntity.m_guid,
                                                        databaseNodeEntity.m_isActive,
                                                        databaseNodeEntity.TreeNodeType340.GetHashCode());

                    // execute the query
                    m_dataAccess.ExecuteNonQuery(tmpStringQuery, true);
                    Log.Instance.LogMsg("DatabaseNodeMapper - node inserted to DB " + m_dataAccess.p_Database.DbType + " info " + databaseNodeEntity.ToString(), Log.Level.Verbose);

                    // Populate entity with the right border id etc.
                    DatabaseNode entity = (DatabaseNode)Get(databaseNodeEntity.m_guid);
                    // The database assigns node_id during the insert, so it is read back through
                    // the inserted row's GUID and copied onto the caller's object.
                    databaseNodeEntity.NodeID = entity.NodeID;

                    // The cache entry is built from the caller's object, which now has its GUID,
                    // NodeID and active flag set. It replaces any earlier entry for that GUID.
                    if (cacheList.ContainsKey(entity.m_guid.ToString()))
                    {
                        cacheList[entity.m_guid.ToString()] = new DatabaseNode(databaseNodeEntity);
                    }
                    else
                    {
                        cacheList.Add(entity.m_guid.ToString(), new DatabaseNode(databaseNodeEntity));
                    }
                }
                catch (Exception e)
                {
                    // Every failure in the insert sequence, including the read-back, becomes an
                    // exception whose message holds the full SQL text.
                    throw (new Exception(string.Format("Exception during query {0}: {1}", tmpStringQuery, e.Message)));
                }
            }
            else
            {
                // validate required passed variables
                try
                {
                    string tmpNodeName170 = null;
                    if (databaseNodeEntity.NodeName170 != null)
                    {
                        tmpNodeName170 = databaseNodeEntity.NodeName170.Replace("'", "''");
                    }

                    // The update rewrites every column except node_id, uid and node_type_340, so
                    // node_type_340 keeps the value written at insert.
                    tmpStringQuery = "update {0} set node_name='{1}', node_name_170='{2}', node_parentid='{3}', node_key='{4}', node_order='{5}', active={6} where uid='{7}';";
                    tmpStringQuery = string.Format(tmpStringQuery,
                                                        m_tableName,
                                                        databaseNodeEntity.NodeName.Replace("'", "''"),
                                                        tmpNodeName170,
                                                        databaseNodeEntity.ParentID,
                                                        databaseNodeEntity.TreeNodeType.GetHashCode(),
                                                        databaseNodeEntity.NodeOrder,
                                                        databaseNodeEntity.m_isActive,
                                                        databaseNodeEntity.m_guid);


                    // execute the query
                    m_dataAccess.ExecuteNonQuery(tmpStringQuery, true);
                    Log.Instance.LogMsg("DatabaseNodeMapper - node updated to DB " + m_dataAccess.p_Database.DbType + " info " + databaseNodeEntity.ToString(), Log.Level.Verbose);

                    // The saved object replaces or creates the cache entry, so a cached Get sees
                    // the new values without querying the table.
                    if (cacheList.ContainsKey(databaseNodeEntity.m_guid.ToString()))
                    {
                        cacheList[databaseNodeEntity.m_guid.ToString()] = new DatabaseNode(databaseNodeEntity);
                    }
                    else
                    {
                        cacheList.Add(databaseNodeEntity.m_guid.ToString(), new DatabaseNode(databaseNodeEntity));
                    }
                }
                catch (Exception e)
                {
                    throw (new Exception(string.Format("Exception during query {0}: {1}", tmpStringQuery, e.Message)));
                }
            }
        }

        /// <summary>
        /// Lösche ein Objekt
        /// </summary>
        /// <param name="obj">Object to delete</param>
        /// <param name="isRealDelete">Flag für echtes Löschen</param>
        public override void Remove(object obj,
                                    bool isRealDelete)
        {
            // validate required passed variables
            DatabaseNode databaseNodeEntity = obj as DatabaseNode;
            // Anything other than a DatabaseNode is rejected before any SQL runs.
            if (databaseNodeEntity == null)
            {
                throw (new Exception("Passed object is not of DatabaseNode type"));
            }

            isRealDelete = true;  // We always delete the database node for real!
            Log.Instance.LogMsg(String.Format("Force hard delete of DatabaseNode where uid = '{0}'", databaseNodeEntity.m_guid), Log.Level.Warning);

            string tmpStringQuery = null;

            if (isRealDelete)
            {
                // echtes Löschen
                try
                {
                    // Deletes every row with this uid, whatever its node_key, and then drops the
                    // matching cache entry. An empty GUID is not rejected here and deletes rows
                    // whose uid equals the empty GUID.
                    tmpStringQuery = String.Format("delete from {0} where uid = '{1}'",
                                                    m_tableName,
                                                    databaseNodeEntity.m_guid);

                    // execute the query
                    m_dataAccess.ExecuteNonQuery(tmpStringQuery, true);

                    // The cache key is the GUID's default string form, the same form used whenever
                    // entries are added.
                    if (cacheList.ContainsKey(databaseNodeEntity.m_guid.ToString()))
                    {
                        cacheList.Remove(databaseNodeEntity.m_guid.ToString());
                    }
                }
                catch (Exception e)
                {
                    throw (new Exception(string.Format("Exception during query {0}: {1}", tmpStringQuery, e.Message)));
                }
            }
            else
            {
                // nur als gelöscht markieren
                databaseNodeEntity.m_isActive = false;

                try
                {
                    tmpStringQuery = String.Format("update {0} set active={1} where uid='{2}'",
                                                    m_tableName,
                                                    databaseNodeEntity.m_isActive,
                                                    databaseNodeEntity.m_guid);

                    // execute the query
                    m_dataAccess.ExecuteNonQuery(tmpStringQuery, true);

                    if (cacheList.ContainsKey(databaseNodeEntity.m_guid.ToString()))
                    {
                        cacheList.Remove(databaseNodeEntity.m_guid.ToString());
                    }
                }
                catch (Exception e)
                {
                    throw (new Exception(string.Format("Exception during query {0}: {1}", tmpStringQuery, e.Message)));
                }
            }
        }

        /// <summary>
        /// Lösche ein Objekt anhand eines Filters
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="objFilter"></param>
        /// <param name="isRealDelete"></param>
        public override void Remove(object obj,
                                            object objFilter,
                                            bool isRealDelete)
        {
            // A filter is only used as a GUID list. Without a filter, the call becomes a
            // single-node remove keyed by the entity's own GUID.
            DatabaseNode databaseNodeEntity = obj as DatabaseNode;
            if (databaseNodeEntity == null)
            {
                throw (new Exception("Passed object is not of DatabaseNode type"));
            }
            GuidListFilter guidListFilter = null;

            if (objFilter != null)
            {
                guidListFilter = objFilter as GuidListFilter;
                if (guidListFilter == null)
                {
                    throw (new Exception("Passed objFilter object type does not correspond to one of filter object type."));
                }
            }
            else
            {
                // Without a filter, the entity must carry a GUID. Otherwise nothing would identify
                // the row, so the call throws instead of deleting.
                if (databaseNodeEntity.m_guid != System.Guid.Empty)
                {
                    Remove(obj, isRealDelete);
                    return;
                }
                else
                {
                    throw (new Exception("Passed object has no Guid"));
                }
            }

            isRealDelete = true;  // We always delete the database node for real!
            Log.Instance.LogMsg(String.Format("Force hard delete of DatabaseNode where uid in ('{0}')", string.Join("','", guidListFilter.p_GuidList)), Log.Level.Warning);

            string tmpStringQuery = null;

            if (isRealDelete)
            {
                // echtes Löschen
                try
                {
                    // Each GUID string is quoted with its single quotes doubled. For example,
                    // {"a1","b2"} gives uid in ('a1','b2'), and a null entry becomes an empty
                    // literal.
                    tmpStringQuery = String.Format("delete from {0} where uid in ('{1}')",
                                                    m_tableName,
                                                    string.Join("','", guidListFilter.p_GuidList.Select(uid => (uid ?? string.Empty).Replace("'", "''"))));

                    // execute the query
                    m_dataAccess.ExecuteNonQuery(tmpStringQuery, true);

                    // Cache keys are compared as plain strings. A list entry written in another
                    // form, such as upper case or with braces, deletes the row but leaves the
                    // cached entry in place.
                    for (int i = 0; i < guidListFilter.p_GuidList.Length; i++)
                    {
                        if (cacheList.ContainsKey(guidListFilter.p_GuidList[i]))
                        {
                            cacheList.Remove(guidListFilter.p_GuidList[i]);
                        }
                    }
                }
                catch (Exception e)
                {
                    throw (new Exception(string.Format("Exception during query {0}: {1}", tmpStringQuery, e.Message)));
                }
            }
            else
            {
                // nur als gelöscht markieren
                try
                {
                    tmpStringQuery = String.Format("update {0} set active={1} where uid in ('{2}')",
                                                    m_tableName,
                                                    false,
                                                    string.Join("','", guidListFilter.p_GuidList.Select(uid => (uid ?? string.Empty).Replace("'", "''"))));

                    // execute the query
                    m_dataAccess.ExecuteNonQuery(tmpStringQuery, true);

                    for (int i = 0; i < guidListFilter.p_GuidList.Length; i++)
                    {
                        if (cacheList.ContainsKey(guidListFilter.p_GuidList[i]))
                        {
                            cacheList.Remove(guidListFilter.p_GuidList[i]);
                        }
                    }
                }
                catch (Exception e)
                {
                    throw (new Exception(string.Format("Exception during query {0}: {1}", tmpStringQuery, e.Message)));
                }
            }
        }
        #endregion

        #region Intern methods
        /// <summary>
        /// Tabelle neu anlegen
        /// </summary>
        public override void RecreateTable()
        {
            //Tabelle löschen
            //Tabelle anlegen
            try
            {
                // A failure while dropping is logged as a warning and ignored, so the create step
                // still runs.
                DropTable();
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg(e.Message, Log.Level.Warning);
            }
            try
            {
                // A failure while creating is logged as an error and passed to the caller, because
                // the table may now be missing.
                CreateTable();
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg(e.Message, Log.Level.Error);
                throw (e);
            }
        }

        /// <summary>
        /// Tabelle neu anlegen
        /// </summary>
        public void CreateTable()
        {
            string tmpStringQuery = null;
            try
            {
                // The sequence must exist before the table because the node_id default calls
                // nextval on it. All statements are sent together as one batch. The MAXVALUE shown
                // is the largest signed 64-bit integer.
                tmpStringQuery = string.Format(@"CREATE SEQUENCE " + m_sequenceName + " " +
                                                "INCREMENT 1  " +
                                                "MINVALUE 1  " +
                                                "MAXVALUE 9223372036854775807  " +
                                                "START 1  " +
                                                "CACHE 1;" +
                                                "ALTER TABLE " + m_sequenceName + " OWNER TO postgres;");

                // node_id defaults to the sequence's next value, which lets the insert in Set omit
                // it.
                tmpStringQuery += string.Format(@"CREATE TABLE {0} " +
                                                "(  node_id integer NOT NULL DEFAULT nextval('{1}'::regclass), ",
                                                 m_tableName,
                                                 m_sequenceName);

                // The column widths limit node_name to 50 characters and node_name_170 to 12. uid
                // has no uniqueness constraint, so duplicate GUIDs are possible at the table
                // level, and GetFromStorage(Guid) reports them as an error.
                tmpStringQuery += string.Format("node_name character varying(50) NOT NULL,  " +
                                                "node_name_170 character varying(12),  " +
                                                "node_parentid integer, " +
                                                "node_key smallint NOT NULL, " +
                                                "node_type_340 smallint DEFAULT NULL, " +
                                                "node_order integer NOT NULL, " +
                                                "uid uuid, " +
                                                "active boolean DEFAULT true,  " +
                                                "CONSTRAINT pk_mast_nodes PRIMARY KEY (node_id))" +
                                                "WITH (OIDS=FALSE);" +
                                                "ALTER TABLE tbl_mast_nodes OWNER TO postgres;");

                // execute the query
                m_dataAccess.ExecuteNonQuery(tmpStringQuery, true);
            }
            catch (Exception e)
            {
                throw (new Exception(string.Format("Exception during query {0}: {1}", tmpStringQuery, e.Message)));
            }
        }

        /// <summary>
        /// Tabelle droppen
        /// </summary>
        public void DropTable()
        {
            string tmpStringQuery = null;

            try
            {
                // The table is dropped first because its node_id default depends on the sequence.
                // IF EXISTS lets both statements succeed when either object is already gone.
                tmpStringQuery = string.Format(@"DROP TABLE IF EXISTS {0};", m_tableName);
                tmpStringQuery += string.Format(@"DROP SEQUENCE IF EXISTS {0};", m_sequenceName);

                // execute the query
                m_dataAccess.ExecuteNonQuery(tmpStringQuery, true);
            }
            catch (Exception e)
            {
                // The wrapped message includes the DROP statements, and RecreateTable logs this
                // only as a warning.
                throw (new Exception(string.Format("Exception during remove of table {0}: {1}", tmpStringQuery, e.Message)));
            }
        }
        #endregion
        #endregion
    }
}
