/*
 * Loads the children of a tree node from tbl_mast_nodes, splitting them into plain tree nodes and
 * category (measurement) nodes, and fills each one with related data such as icons, navigation
 * images, events, category details, attached alarms and alarm levels. Every loader has two paths:
 * hand-written SQL over ExecuteReader when the database is SQLite, and the PersistenceFacade for
 * other database types, both sorted by node_order. One GetCategories overload works from lists
 * loaded in advance, so the non-SQLite path makes no per-node queries for details, alarms or
 * readings. Other members read and write the default database ID through system configuration,
 * send paste requests to copy or cut handlers, check whether a category may go under a target, and
 * save a whole node tree recursively, rewriting stored GUIDs on import.
 */
using Npgsql;
using System;
using static System.Collections.Specialized.BitVector32;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Base_Classes;
using System.Collections;
using static UltraWave_Suite.Database.DAShared;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.Persistency;
using UltraWave_Suite.Persistency.DAL;
using UltraWave_Suite.Persistency.Model.Filters;
using UltraWave_Suite.Event;
using UltraWave_Suite.SystemImage;
using System.Drawing.Imaging;

namespace UltraWave_Suite.Node
{
    public partial class NodeDataAccess : Database.DataAccess
    {
        /// <summary>
        /// Gets all treenodes under ParentTreeNodeID in the serialized order.
        /// </summary>
        /// <param name="Parent_ID">Parent Tree Node ID</param>
        private List<NodeBase> GetTreeNodes(int Parent_ID, bool WithIcons, bool WithNavigationImages, bool WithEvents)
        {
            // Declared outside the try so the finally block can still close the reader when
            // reading or enrichment throws.
            IDataReader _dr = null;
            List<NodeBase> lstNodes = new List<NodeBase>();
            // One event logic instance serves the event lookups for every node in the loop.
            EventBusinessLogic _ELogic = new EventBusinessLogic();
            // Only the non-SQLite path uses the start time, to log how long the load took.
            DateTime _start = DateTime.Now;
            DateTime _end;

            // The SQLite path reads rows itself and builds TreeNode objects; the other path lets
            // the persistence layer build them.
            if (_Database.DbType == DbTypes.SQLite)
            {
                List<TreeNode> lstTreeNodes = new List<TreeNode>();

                // Rows must match both the parent and the TreeNode type key, so category siblings
                // under the same parent are left out; node_order gives the stored sibling order.
                // Parent_ID is an int, so only digits go into the formatted statement.
                _sSQL = String.Format("select node_id, node_name, node_parentid, node_order from tbl_mast_nodes where node_parentid={0} and node_key={1} order by node_order;",
                              Parent_ID, NodeBusinessLogic.TreeNodeTypes.TreeNode.GetHashCode());

                try
                {
                    _dr = ExecuteReader(_sSQL);

                    while (_dr.Read())
                    {
                        TreeNode _node = new TreeNode();
                        // Values pass through ToString before Convert.ToInt32, so a NULL column
                        // becomes an empty string and throws a FormatException, which the catch
                        // rethrows.
                        _node.NodeID = Convert.ToInt32(_dr["node_id"].ToString());
                        _node.NodeName = _dr["node_name"].ToString();
                        _node.ParentID = Convert.ToInt32(_dr["node_parentid"].ToString());
                        _node.NodeOrder = Convert.ToInt32(_dr["node_order"].ToString());
                        // Only four columns are selected, so every node read here is marked
                        // InOperation whatever its stored state is.
                        _node.AssetOperationType = NodeBusinessLogic.AssetOperationTypes.InOperation;
                        lstTreeNodes.Add(_node);
                    }

                    // The result set is fully read and closed before the loop below starts its
                    // image and event lookups for each node. The finally block closes it again on
                    // the error path.
                    _dr.Close();

                    for (int i = 0; i < lstTreeNodes.Count; i++)
                    {
                        // Each flag adds one lookup per node. With 10 child nodes and all three
                        // flags set, the loop makes 30 extra calls.
                        if (WithIcons == true) lstTreeNodes[i].NodeIcons = _ImageManager.RetrieveNodeImagesAttachWithNode((int)lstTreeNodes[i].NodeID);
                        
                        if (WithNavigationImages == true)
                        {
                            lstTreeNodes[i].NavigationImage = _ImageManager.RetrieveNavigationImageAttachWithNode((int)lstTreeNodes[i].NodeID);

                            // On this path the retrieved navigation image is stamped with its
                            // owner's NodeID. The facade path below assigns the image without
                            // setting that ID.
                            if (lstTreeNodes[i].NavigationImage != null) lstTreeNodes[i].NavigationImage.NodeID = lstTreeNodes[i].NodeID;
                        }

                        if (WithEvents == true) lstTreeNodes[i].Events = _ELogic.RetrieveEvents((int)lstTreeNodes[i].NodeID);

                        // Logs every node at Verbose level, so a large tree writes one log line
                        // per node.
                        Log.Instance.LogMsg("tree node read from DB - " + _Database.DbType.ToString() + " Info - " + lstTreeNodes[i].ToString(), Log.Level.Verbose);

                        lstNodes.Add(lstTreeNodes[i]);
                    }

                    // Returns the nodes in node_order order, or an empty list when the parent has
                    // no tree-node children.
                    return lstNodes;
                }
                catch (Exception ex)
                {
                    // Any failure, including a bad conversion, goes to the caller after the
                    // finally block has closed the reader.
                    throw ex;
                }
                finally
                {
                    if (_dr != null) _dr.Close();
                }
            }
            else
            {
                try
                {
                    // A TreeNode template carrying only ParentID acts as the query criterion, with
                    // no extra filter, ordered by node_order. Each returned object is cast to
                    // TreeNode below, so anything else in the list would throw an
                    // InvalidCastException.
                    List<object> lstTreeAbstract = PersistenceFacade.GetInstance.Get<TreeNode>(new TreeNode() { ParentID = Parent_ID }, null,
                                                                            new OrderFilter(OrderBy.node_order), TreeNode.className);

                    // The loop index is named status but only walks the list. Icons, navigation
                    // image and events are added under the same flags as the SQLite path.
                    for (int status = 0; status < lstTreeAbstract.Count; status++)
                    {
                        if (WithIcons == true)  ((TreeNode)lstTreeAbstract[status]).NodeIcons = _ImageManager.RetrieveNodeImagesAttachWithNode((int)((TreeNode)lstTreeAbstract[status]).NodeID);
                        if (WithNavigationImages == true) ((TreeNode)lstTreeAbstract[status]).NavigationImage = _ImageManager.RetrieveNavigationImageAttachWithNode((int)((TreeNode)lstTreeAbstract[status]).NodeID);
                        if (WithEvents == true) ((TreeNode)lstTreeAbstract[status]).Events = _ELogic.RetrieveEvents((int)((TreeNode)lstTreeAbstract[status]).NodeID);

                        Log.Instance.LogMsg("tree node read from DB - " + _Database.DbType.ToString() + " Info - " + ((TreeNode)lstTreeAbstract[status]).ToString(), Log.Level.Verbose);

                        lstNodes.Add((TreeNode)lstTreeAbstract[status]);
                    }

                    // Timing is measured and logged only on this path, from method entry to the
                    // end of enrichment.
                    _end = DateTime.Now;
                    Log.Instance.LogMsg("GetTreeNodes - duration : " + (_end - _start).TotalMilliseconds.ToString(), Log.Level.Verbose);
                    return lstNodes;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Gets all categories under ParentTreeNodeID.
        /// </summary>
        /// <param name="Parent_ID">Parent Tree Node ID</param>
        private List<NodeBase> GetCategories(int Parent_ID)
        {
            // Same layout as GetTreeNodes: the reader lives outside the try so the finally can
            // close it.
            IDataReader _dr = null;
            List<NodeBase> lstNodes = new List<NodeBase>();
                                            
            if (_Database.DbType == DbTypes.SQLite)
            {
                List<MeasurementNode> lstMeasureNodeNodes = new List<MeasurementNode> ();
                // Selects only rows whose node_key is the Category type, ordered by node_order,
                // under the given parent.
                _sSQL = String.Format("select node_id, node_name, node_parentid, node_order from tbl_mast_nodes where node_parentid={0} and node_key={1} order by node_order;",
                              Parent_ID, NodeBusinessLogic.TreeNodeTypes.Category.GetHashCode());

                try
                {
                    _dr = ExecuteReader(_sSQL);

                    while (_dr.Read())
                    {
                        MeasurementNode _node = new MeasurementNode();
                        _node.NodeID = Convert.ToInt32(_dr["node_id"].ToString());
                        _node.NodeName = _dr["node_name"].ToString();
                        _node.ParentID = Convert.ToInt32(_dr["node_parentid"].ToString());

                        if (_Database.DbType != DbTypes.SQLite)
                        {
                            _node.NodeName170 = _dr["node_name_170"].ToString();
                        }
                        
                        // Every category read on this path is marked InOperation, because no
                        // operation-type column is selected.
                        _node.NodeOrder = Convert.ToInt32(_dr["node_order"].ToString());
                        _node.AssetOperationType = NodeBusinessLogic.AssetOperationTypes.InOperation;
                        lstMeasureNodeNodes.Add(_node);
                    }

                    // Closed before the per-category lookups, each of which goes back to the
                    // database for one node.
                    _dr.Close();
                    
                    // For each category, the detail and attached alarms are assigned before
                    // GetAlarmLevel and GetLubeAlarmLevel receive the node, so the level calls see
                    // them. Keep this order when adding steps. That makes four lookups per
                    // category.
                    for (int status = 0; status < lstMeasureNodeNodes.Count; status++)
                    {
                        lstMeasureNodeNodes[status].CategoryDetail = base.GetCategoryDetail((int)lstMeasureNodeNodes[status].NodeID);
                        lstMeasureNodeNodes[status].AttachedAlarms = base.GetAttachedAlarms((int)lstMeasureNodeNodes[status].NodeID);
                        lstMeasureNodeNodes[status].AlarmLevel = base.GetAlarmLevel(lstMeasureNodeNodes[status]);
                        lstMeasureNodeNodes[status].LubeAlarmLevel = GetLubeAlarmLevel(lstMeasureNodeNodes[status]);

                        lstNodes.Add(lstMeasureNodeNodes[status]);
                    }
                    // Result order follows node_order. It is empty when the parent has no
                    // categories.
                    return lstNodes;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (_dr != null) _dr.Close();
                }
            }
            else
            {
                try
                {
                    // MeasurementNode template with only ParentID set, ordered by node_order. The
                    // results are cast to MeasurementNode and enriched one by one in the same
                    // order as the SQLite path.
                    List<object> lstAbstractMeasuremnetNode =  PersistenceFacade.GetInstance.Get<MeasurementNode>(new MeasurementNode() { ParentID = Parent_ID }, 
                                                                      null, new OrderFilter(OrderBy.node_order), MeasurementNode.className);

                    for (int status = 0; status < lstAbstractMeasuremnetNode.Count; status++)
                    {
                        ((MeasurementNode)lstAbstractMeasuremnetNode[status]).CategoryDetail = base.GetCategoryDetail((int)((MeasurementNode)lstAbstractMeasuremnetNode[status]).NodeID);
                        ((MeasurementNode)lstAbstractMeasuremnetNode[status]).AttachedAlarms = base.GetAttachedAlarms((int)((MeasurementNode)lstAbstractMeasuremnetNode[status]).NodeID);
                        ((MeasurementNode)lstAbstractMeasuremnetNode[status]).AlarmLevel = base.GetAlarmLevel(((MeasurementNode)lstAbstractMeasuremnetNode[status]));
                        ((MeasurementNode)lstAbstractMeasuremnetNode[status]).LubeAlarmLevel = GetLubeAlarmLevel(((MeasurementNode)lstAbstractMeasuremnetNode[status]));

                        // The enriched node is added in the order the facade returned it.
                        lstNodes.Add((MeasurementNode)lstAbstractMeasuremnetNode[status]);
                    }

                    return lstNodes;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Bulk variant: on the non-SQLite path, category detail, attached alarms and alarm levels
        /// come from the lists and column-index tables passed in, so building many parents costs no
        /// query per category. The SQLite path ignores every parameter except Parent_ID and queries
        /// per node just like the single-argument overload.
        /// </summary>
        private List<NodeBase> GetCategories(int Parent_ID, List<NodeBase> AllNodeRecords,
            List<CategoryDetail> AllCategoryDetails,
            List<AlarmInNode> AllAlarmHeaderIdInNode,
            List<DataRow> AllUSReadingsNeededForAlarmLevel,
            List<DataRow> AllAcousticStaticReadingsNeededForAlarmLevel,
            List<DataRow> AllRPMReadingsNeededForAlarmLevel,
            List<DataRow> AllTempReadingsNeededForAlarmLevel,
            List<DataRow> AllMFLReadingsNeededForAlarmLevel,
            List<DataRow> AllHumidityReadingsNeededForAlarmLevel,
            List<DataRow> AllAcceleroReadingsNeededForAlarmLevel,  
            Hashtable USColumnIndexes,
            Hashtable AcousticColumnIndexes,
            Hashtable RPMColumnIndexes,
            Hashtable TemperatureColumnIndexes,
            Hashtable MFLColumnIndexes,
            Hashtable HumidityColumnIndexes,
            Hashtable AcceleroColumnIndexes
            )
        {
            IDataReader _dr = null;
            List<NodeBase> lstNodes = new List<NodeBase>();

            // The preloaded lists are unused here; each category costs its own detail, alarm and
            // level queries.
            if (_Database.DbType == DbTypes.SQLite)
            {
                List<MeasurementNode> lstMeasureNodeNodes = new List<MeasurementNode>();
                _sSQL = String.Format("select node_id, node_name, node_parentid, node_order from tbl_mast_nodes where node_parentid={0} and node_key={1} order by node_order;",
                              Parent_ID, NodeBusinessLogic.TreeNodeTypes.Category.GetHashCode());

                try
                {
                    _dr = ExecuteReader(_sSQL);

                    while (_dr.Read())
                    {
                        MeasurementNode _node = new MeasurementNode();
                        _node.NodeID = Convert.ToInt32(_dr["node_id"].ToString());
                        _node.NodeName = _dr["node_name"].ToString();
                        
                        if (_Database.DbType != DbTypes.SQLite)
                        {
                            _node.NodeName170 = _dr["node_name_170"].ToString();
                        }
                        
                        _node.ParentID = Convert.ToInt32(_dr["node_parentid"].ToString());
                        _node.NodeOrder = Convert.ToInt32(_dr["node_order"].ToString());
                        _node.AssetOperationType = NodeBusinessLogic.AssetOperationTypes.InOperation;
                        lstMeasureNodeNodes.Add(_node);
                    }

                    _dr.Close();

                    for (int status = 0; status < lstMeasureNodeNodes.Count; status++)
                    {
                        lstMeasureNodeNodes[status].CategoryDetail = base.GetCategoryDetail((int)lstMeasureNodeNodes[status].NodeID);
                        lstMeasureNodeNodes[status].AttachedAlarms = base.GetAttachedAlarms((int)lstMeasureNodeNodes[status].NodeID);
                        lstMeasureNodeNodes[status].AlarmLevel = base.GetAlarmLevel(lstMeasureNodeNodes[status]);
                        lstMeasureNodeNodes[status].LubeAlarmLevel = GetLubeAlarmLevel(lstMeasureNodeNodes[status]);

                        lstNodes.Add(lstMeasureNodeNodes[status]);
                    }
                    return lstNodes;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (_dr != null) _dr.Close();
                }
            }
            else
            {
                try
                {
                    // Picks the parent's categories from the preloaded records in memory, sorted
                    // by NodeOrder. For example, records with orders 3, 1, 2 under parent 5 come
                    // back as 1, 2, 3. Records under other parents or of other types are ignored.
                    List<NodeBase> lstAbstractMeasuremnetNode = AllNodeRecords.FindAll(n => n.ParentID == Parent_ID && n.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category).OrderBy(n => n.NodeOrder).ToList();

                    // The loop reassigns this reference to a fresh object each time.
                    MeasurementNode _node = null;

                    foreach (NodeBase node in lstAbstractMeasuremnetNode)
                    {
                        List<DataRow> sensorReadingRowList = null;
                        Hashtable sensorReadingColumnIndexes = null;

                        // A new MeasurementNode is built and the fields are copied, including guid
                        // and active flag, so the shared AllNodeRecords entries are left as they
                        // are.
                        _node = new MeasurementNode();
                        _node.NodeID = node.NodeID;
                        _node.NodeName = node.NodeName;
                        _node.NodeName170 = node.NodeName170;
                        _node.ParentID = node.ParentID;
                        _node.NodeOrder = node.NodeOrder;
                        _node.m_guid = node.m_guid;
                        _node.m_isActive = node.m_isActive;
                        _node.AssetOperationType = node.AssetOperationType;

                        // Looks up the detail in the preloaded list instead of querying.
                        _node.CategoryDetail = base.GetCategoryDetail((int)_node.NodeID, AllCategoryDetails);
                        
                        // A category with no matching detail is dropped from the result entirely.
                        // With five child records of which one has no detail, four nodes are
                        // returned.
                        if (_node.CategoryDetail != null)
                        {
                            // ignore extended sensor categories added in UAS on 170 mode
                            if (_node.IsExtended && !BLShared.IsGARRALIA340DataFolder)
                            {
                                // An extended category outside the GARRALIA340 data folder is
                                // returned with its detail but without attached alarms or alarm
                                // levels. The continue skips that work.
                                lstNodes.Add(_node);
                                continue;
                            }
                            
                            // Attached alarms come from the preloaded alarm-to-node list for this
                            // node ID.
                            _node.AttachedAlarms = base.GetAttachedAlarms(AllAlarmHeaderIdInNode, (int)_node.NodeID);

                            // Chooses the reading rows and the column index table that match the
                            // category's sensor group. The two extended groups share the
                            // ultrasound and accelerometer data, but only in the GARRALIA340 data
                            // folder. Any group not listed, or an extended group without that
                            // flag, leaves both values null.
                            switch (_node.CategoryDetail.CategorySensor.SensorGroupType)
                            {
                                case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                                    sensorReadingRowList = AllUSReadingsNeededForAlarmLevel;
                                    sensorReadingColumnIndexes = USColumnIndexes;
                                    break;
                                case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                                    sensorReadingRowList = AllAcousticStaticReadingsNeededForAlarmLevel;
                                    sensorReadingColumnIndexes = AcousticColumnIndexes;
                                    break;
                                case SensorBusinessLogic.SensorGroups.RPM:
                                    sensorReadingRowList = AllRPMReadingsNeededForAlarmLevel;
                                    sensorReadingColumnIndexes = RPMColumnIndexes;
                                    break;
                                case SensorBusinessLogic.SensorGroups.Tempreture:
                                    sensorReadingRowList = AllTempReadingsNeededForAlarmLevel;
                                    sensorReadingColumnIndexes = TemperatureColumnIndexes;
                                    break;
                                case SensorBusinessLogic.SensorGroups.MassFlow:
                                    sensorReadingRowList = AllMFLReadingsNeededForAlarmLevel;
                                    sensorReadingColumnIndexes = MFLColumnIndexes;
                                    break;
                                case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                                    sensorReadingRowList = AllHumidityReadingsNeededForAlarmLevel;
                                    sensorReadingColumnIndexes = HumidityColumnIndexes;
                                    break;
                                case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                                    sensorReadingRowList = AllAcceleroReadingsNeededForAlarmLevel;
                                    sensorReadingColumnIndexes = AcceleroColumnIndexes;
                                    break;
                                case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                                    if(BLShared.IsGARRALIA340DataFolder)
                                    {
                                        sensorReadingRowList = AllUSReadingsNeededForAlarmLevel;
                                        sensorReadingColumnIndexes = USColumnIndexes;
                                    }
                                    break;
                                case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                                    if (BLShared.IsGARRALIA340DataFolder)
                                    {
                                        sensorReadingRowList = AllAcceleroReadingsNeededForAlarmLevel;
                                        sensorReadingColumnIndexes = AcceleroColumnIndexes;
                                    }
                                    break;
                            }

                            // The alarm level is worked out from the chosen rows and column
                            // indexes, which may be null as described above. The lube level is
                            // always computed after the alarm level.
                            _node.AlarmLevel = base.GetAlarmLevel(_node, sensorReadingRowList, sensorReadingColumnIndexes);
                            _node.LubeAlarmLevel = GetLubeAlarmLevel(_node);

                            lstNodes.Add(_node);
                        }
                    }

                    // Holds only categories with a detail, in NodeOrder order.
                    return lstNodes;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Checks for a column by fetching the table's CREATE statement from sqlite_master and
        /// searching its text. Single quotes in the table name are doubled before it goes into the
        /// query. A table with no entry gives no row, so the result is false.
        /// </summary>
        private bool SqliteColumnExists(string table, string column)
        {
            IDataReader dr = ExecuteReader($"SELECT sql FROM sqlite_master WHERE type = 'table' AND name = '{table?.Replace("'", "''")}'");

            if(dr.Read())
            {
                // This is a plain substring test on the whole statement, so a name found anywhere
                // counts. For example, "order" is found inside "node_order".
                var rt = dr.GetString(0).Contains(column);
                dr.Close();
                return rt;
            }

            dr.Close();
            return false;
    }

        /// <summary>
        /// Gets all categories under ParentTreeNodeID.
        /// </summary>
        /// <param name="Parent_ID">Parent Tree Node ID</param>
        private List<NodeBase> GetCategories(int Parent_ID, bool WithAlarmLevel)
        {
            // This overload adds a flag that decides whether alarm levels are computed. It is also
            // passed to GetAttachedAlarms.
            IDataReader _dr = null;
            List<NodeBase> lstNodes = new List<NodeBase>();

            if (_Database.DbType == DbTypes.SQLite)
            {
                List<MeasurementNode> lstMeasureNodeNodes = new List<MeasurementNode>();
                // Same category selection as the other overloads: matching parent, Category key,
                // node_order order.
                _sSQL = String.Format("select node_id, node_name, node_parentid, node_order from tbl_mast_nodes where node_parentid={0} and node_key={1} order by node_order;",
                              Parent_ID, NodeBusinessLogic.TreeNodeTypes.Category.GetHashCode());

                try
                {
                    _dr = ExecuteReader(_sSQL);

                    while (_dr.Read())
                    {
                        MeasurementNode _node = new MeasurementNode();
                        _node.NodeID = Convert.ToInt32(_dr["node_id"].ToString());
                        _node.NodeName = _dr["node_name"].ToString();

                        if (_Database.DbType != DbTypes.SQLite)
                        {
                            _node.NodeName170 = _dr["node_name_170"].ToString();
                        }
                        
                        _node.ParentID = Convert.ToInt32(_dr["node_parentid"].ToString());
                        _node.NodeOrder = Convert.ToInt32(_dr["node_order"].ToString());
                        _node.AssetOperationType = NodeBusinessLogic.AssetOperationTypes.InOperation;
                        // Rows are collected first and the reader is closed before any per-node
                        // lookups run.
                        lstMeasureNodeNodes.Add(_node);
                    }

                    _dr.Close();

                    for (int status = 0; status < lstMeasureNodeNodes.Count; status++)
                    {
                        // Detail is always loaded. Attached alarms get the WithAlarmLevel flag, so
                        // how they are loaded can depend on it.
                        lstMeasureNodeNodes[status].CategoryDetail = GetCategoryDetail((int)lstMeasureNodeNodes[status].NodeID);
                        lstMeasureNodeNodes[status].AttachedAlarms = GetAttachedAlarms((int)lstMeasureNodeNodes[status].NodeID, WithAlarmLevel);
                        
                        // When the flag is false, AlarmLevel and LubeAlarmLevel keep the values
                        // the node was built with. This saves two lookups per category.
                        if (WithAlarmLevel)
                        {
                            lstMeasureNodeNodes[status].AlarmLevel = GetAlarmLevel(lstMeasureNodeNodes[status]);
                            lstMeasureNodeNodes[status].LubeAlarmLevel = GetLubeAlarmLevel(lstMeasureNodeNodes[status]);
                        }

                        lstNodes.Add(lstMeasureNodeNodes[status]);
                    }
                    return lstNodes;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (_dr != null) _dr.Close();
                }
            }
            else
            {
                try
                {
                    // Same facade query as the single-argument overload. Only the flag-dependent
                    // alarm handling below differs.
                    List<object> lstAbstractMeasuremnetNode = PersistenceFacade.GetInstance.Get<MeasurementNode>(new MeasurementNode() { ParentID = Parent_ID },
                                                                      null, new OrderFilter(OrderBy.node_order), MeasurementNode.className);
                    
                    for (int status = 0; status < lstAbstractMeasuremnetNode.Count; status++)
                    {
                        ((MeasurementNode)lstAbstractMeasuremnetNode[status]).CategoryDetail = base.GetCategoryDetail((int)((MeasurementNode)lstAbstractMeasuremnetNode[status]).NodeID);
                        ((MeasurementNode)lstAbstractMeasuremnetNode[status]).AttachedAlarms = base.GetAttachedAlarms((int)((MeasurementNode)lstAbstractMeasuremnetNode[status]).NodeID, WithAlarmLevel);

                        // Gated the same way as the SQLite path, so both paths return level-less
                        // nodes when the flag is false.
                        if (WithAlarmLevel)
                        {
                            ((MeasurementNode)lstAbstractMeasuremnetNode[status]).AlarmLevel = base.GetAlarmLevel(((MeasurementNode)lstAbstractMeasuremnetNode[status]));
                            ((MeasurementNode)lstAbstractMeasuremnetNode[status]).LubeAlarmLevel = GetLubeAlarmLevel(((MeasurementNode)lstAbstractMeasuremnetNode[status]));
                        }
                        
                        lstNodes.Add((MeasurementNode)lstAbstractMeasuremnetNode[status]);
                    }

                    return lstNodes;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Gets category nodes with the given node ids
        /// </summary>
        /// <param name="CategoryIDs">Category node ids</param>
        public List<MeasurementNode> GetCategories(string[] CategoryIDs)
        {
            // Returns MeasurementNode directly rather than NodeBase, because callers ask for
            // specific categories by ID instead of by parent.
            IDataReader _dr = null;
            List<MeasurementNode> lstNodes = new List<MeasurementNode>();

            if (_Database.DbType == DbTypes.SQLite)
            {
                // Each ID passes through Convert.ToInt32 before joining, so a non-numeric entry
                // throws a FormatException before any SQL runs. Results come back sorted by
                // node_id, not by input order: IDs {"7","3"} return node 3 then node 7. An ID
                // repeated in the array still gives one node, and IDs that are not categories are
                // left out.
                _sSQL = String.Format("select node_id, node_name, node_parentid, node_order from tbl_mast_nodes where node_id in ({0}) and node_key={1} order by node_id,node_order;",
                              String.Join(",", CategoryIDs.Select(id => Convert.ToInt32(id))), NodeBusinessLogic.TreeNodeTypes.Category.GetHashCode());

                try
                {
                    _dr = ExecuteReader(_sSQL);

                    while (_dr.Read())
                    {
                        MeasurementNode _node = new MeasurementNode();
                        _node.NodeID = Convert.ToInt32(_dr["node_id"].ToString());
                        _node.NodeName = _dr["node_name"].ToString();

                        if (_Database.DbType != DbTypes.SQLite)
                        {
                            _node.NodeName170 = _dr["node_name_170"].ToString();
                        }
                        
                        _node.ParentID = Convert.ToInt32(_dr["node_parentid"].ToString());
                        _node.NodeOrder = Convert.ToInt32(_dr["node_order"].ToString());
                        _node.AssetOperationType = NodeBusinessLogic.AssetOperationTypes.InOperation;
                        // Nodes are added straight to the result list and enriched in place after
                        // the reader closes.
                        lstNodes.Add(_node);
                    }

                    _dr.Close();

                    // Four lookups per category in the same order as elsewhere: detail and alarms
                    // first, then the two alarm levels.
                    for (int status = 0; status < lstNodes.Count; status++)
                    {
                        lstNodes[status].CategoryDetail = base.GetCategoryDetail((int)lstNodes[status].NodeID);
                        lstNodes[status].AttachedAlarms = base.GetAttachedAlarms((int)lstNodes[status].NodeID);
                        lstNodes[status].AlarmLevel = base.GetAlarmLevel(lstNodes[status]);
                        lstNodes[status].LubeAlarmLevel = GetLubeAlarmLevel(lstNodes[status]);
                    }
                    return lstNodes;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (_dr != null) _dr.Close();
                }
            }
            else
            {
                try
                {
                    // An empty template plus an ID-list filter selects the categories. Ordering by
                    // node id and then node order matches the SQLite path.
                    List<object> lstAbstractMeasuremnetNode = PersistenceFacade.GetInstance.Get<MeasurementNode>(new MeasurementNode(),
                                                                      new NodeIDListFilter(CategoryIDs), new OrderFilter(OrderBy.node_id_and_node_order),
                                                                      MeasurementNode.className);

                    for (int status = 0; status < lstAbstractMeasuremnetNode.Count; status++)
                    {
                        // The cast object is enriched in place and added as is.
                        MeasurementNode _node = (MeasurementNode)lstAbstractMeasuremnetNode[status];
                        _node.CategoryDetail = base.GetCategoryDetail((int)_node.NodeID);
                        _node.AttachedAlarms = base.GetAttachedAlarms((int)_node.NodeID);
                        _node.AlarmLevel = base.GetAlarmLevel(_node);
                        _node.LubeAlarmLevel = GetLubeAlarmLevel(_node);
                       
                        lstNodes.Add(_node);
                    }

                    return lstNodes;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        #region External Methods

        /// <summary>
        /// Gets default database id which data will be loaded.
        /// </summary>
        public int? GetDefaultDatabaseID()
        {
            // Null means no default is stored.
            int? _DatabaseID = null;
            string _Default = string.Empty;
            SysConfigBusinessLogic _SysLogic = new SysConfigBusinessLogic();
            _Default = _SysLogic.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.DatabaseID);

            // A stored value such as "3" becomes 3. A value that is not numeric throws a
            // FormatException to the caller.
            if (_Default != string.Empty)
            {
                _DatabaseID = Convert.ToInt32(_Default);
            }
            
            return _DatabaseID;
        }

        /// <summary>
        /// Sets default database id which data will be loaded when Ultrawave opens.
        /// </summary>
        public bool SetDefaultDatabaseID(int DatabaseID)
        {
            // Returns false, without reloading, when the system setting update fails.
            bool _Return = false;
            SysConfigBusinessLogic _SysLogic = new SysConfigBusinessLogic();
            // The ID is stored as text under the default-settings type, which is the same key
            // GetDefaultDatabaseID reads back.
            SysConfig _setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Default_Settings,
                                                                          SysConfigBusinessLogic.DefaultSettings.DatabaseID,
                                                                          DatabaseID.ToString());

            if (_SysLogic.UpdateSystemSetting(_setting))
            {
                _Return = true;
                // Defaults are reloaded only after a successful write, so later reads of default
                // settings see the new database ID.
                _SysLogic.ReloadDefaultSettings();
            }

            return _Return;
        }

        /// <summary>
        /// Paste a node or sub tree under selected tree node
        /// </summary>
        public bool PasteNode(int SourceNodeID, int TargetNodeID, NodeBusinessLogic.CopyTypes CopyType, NodeBusinessLogic.PasteTypes PasteType)
        {
            try
            {
                // Picks one of six handlers from paste position and copy type. Any CopyType other
                // than Copy is handled as a cut.
                switch (PasteType)
                {
                    case NodeBusinessLogic.PasteTypes.Default:
                        if (CopyType == NodeBusinessLogic.CopyTypes.Copy)
                            return CopyPasteDefault(SourceNodeID, TargetNodeID);
                        else
                            return CutPasteDefault(SourceNodeID, TargetNodeID);

                    case NodeBusinessLogic.PasteTypes.PasteAbove:
                        if (CopyType == NodeBusinessLogic.CopyTypes.Copy)
                            return CopyPasteAbove(SourceNodeID, TargetNodeID);
                        else
                            return CutPasteAbove(SourceNodeID, TargetNodeID);

                    case NodeBusinessLogic.PasteTypes.PasteBelow:
                        if (CopyType == NodeBusinessLogic.CopyTypes.Copy)
                            return CopyPasteBelow(SourceNodeID, TargetNodeID);
                        else
                            return CutPasteBelow(SourceNodeID, TargetNodeID);

                    // An unrecognised paste type does nothing and reports failure.
                    default:
                        return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Checks whether a source node (normally a measurement node) can be pasted under target node
        /// </summary>
        public bool IsPossibleToCreateCategory(int SourceNodeID, int TargetNodeID)
        {
            // Starts false, so every refused case below only logs an error before returning.
            bool _retVal = false;
            // The target is loaded with all four flags false, because only its node type and child
            // type are checked.
            NodeBase targetNode = GetNode(TargetNodeID, false, false, false, false);

            // if target node is an category (wing node), no tree nodes can be created under it
            // if target node has tree node as childs (no category nodes can be added to that node), then no category nodes (wing)
            // can be created there
            if (targetNode.TreeNodeType != NodeBusinessLogic.TreeNodeTypes.Category)
            {
                // A target whose children are tree nodes cannot also hold categories. Only targets
                // with no tree-node children go on to the name check.
                if (targetNode.ChildNodeType != NodeBusinessLogic.ChildNodeTypes.TreeNode)
                {
                    // The source category is changed only in memory. Its ParentID is pointed at
                    // the target so that NodeNameExsits checks it against the target's existing
                    // categories. Nothing is saved here.
                    MeasurementNode sourceNode = GetCategory(SourceNodeID, false);
                    sourceNode.ParentID = TargetNodeID;

                    // checks whether same type of measurement node is exists or not. Can not have two same type of wings (categories)
                    if (!NodeNameExsits(sourceNode, BLShared.UIModes.NewEntry))
                    {
                        _retVal = true;
                    }
                    else
                    {
                        Log.Instance.LogMsg("same type measurement node is exists under target node. can not copy a measurement node.",
                                            Log.Level.Error);
                    }
                }
                else
                {
                    Log.Instance.LogMsg("target node has tree nodes as childs. can not copy a measurement node.",
                                        Log.Level.Error);
                }
            }
            else
            {
                Log.Instance.LogMsg("target node is a measurement category. A measurement category can not be a parent of another node",
                                        Log.Level.Error);
            }

            return _retVal;
        }
        private void UpdateGuid(int _NodeID, Guid newGuid)
        {
            try
            {
                // The GUID and node ID are formatted straight into the update of the uid column
                // for that node. The quote doubling only acts on text that contains single quotes.
                string sql = "update tbl_mast_nodes set uid='{0}' where node_id={1};";
                sql = String.Format(sql, newGuid.ToString().Replace("'", "''"), _NodeID);
                ExecuteNonQuery(sql, false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Save database node and child tree nodes (recursive call)
        /// </summary>
        public bool SaveEntireNode(NodeBase CurrentNode, bool _UAS4Import)
        {
            // Stays null until the current node has been saved. Every case below saves the parent
            // before its children, which need the new ID as their ParentID.
            int? nodeID = null;
            try
            {
                // Recursion runs from a database node to its tree nodes and down through nested
                // tree nodes. Categories are saved as leaves and are not recursed into.
                switch (CurrentNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.Database:
                        DatabaseNode db = CurrentNode as DatabaseNode;
                        nodeID = SaveDatabaseNode(db);
                        db.NodeID = nodeID;

                        for (int i = 0; i < db.ChildNodes.Count; i++)
                        {
                            // Every child of a database node is treated as a TreeNode. A child of
                            // another type gives null from the cast and fails on the ParentID
                            // assignment.
                            TreeNode tn = db.ChildNodes[i] as TreeNode;
                            tn.ParentID = nodeID;
                            // An order number is fetched for each child just before it is saved,
                            // so siblings are numbered in their ChildNodes order.
                            tn.NodeOrder = GetNextOrderNumber((int)nodeID);
                            SaveEntireNode(tn, _UAS4Import);
                        }

                    break;
                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        //Save Guid received from UAS Data Collector, 170 mode
                        Guid guid = Guid.Empty;
                        TreeNode rootNode = CurrentNode as TreeNode;

                        // The imported GUID is read before saving and written after the node has
                        // its new ID, so the uid column ends up holding the GUID that came with
                        // the import.
                        if (_UAS4Import)
                            guid = rootNode.m_guid;

                        nodeID = SaveTreeNodeNode(rootNode);
                        rootNode.NodeID = nodeID;

                        if (_UAS4Import)
                        {
                            UpdateGuid(Convert.ToInt32(nodeID), guid);
                        }

                        for (int i = 0; i < rootNode.ChildNodes.Count; i++)
                        {
                            if (rootNode.ChildNodes[i].TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                            {
                                TreeNode tn = rootNode.ChildNodes[i] as TreeNode;
                                tn.ParentID = nodeID;
                                // A tree-node child gets the new parent ID and the next order
                                // number, then its own subtree is saved by the recursive call.
                                tn.NodeOrder = GetNextOrderNumber((int)nodeID);
                                SaveEntireNode(tn, _UAS4Import);
                            }
                            else if (rootNode.ChildNodes[i].TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                            {
                                MeasurementNode mn = rootNode.ChildNodes[i] as MeasurementNode;
                                mn.ParentID = nodeID;
                                mn.NodeOrder = GetNextOrderNumber((int)nodeID);

                                //Save Guid received from UAS Data Collector, 170 mode
                                if (_UAS4Import)
                                    guid = mn.m_guid;

                                SaveCategory(mn);

                                if (_UAS4Import)
                                {
                                    // Relies on SaveCategory having set mn.NodeID, because the
                                    // GUID update is keyed by that ID.
                                    UpdateGuid(Convert.ToInt32(mn.NodeID), guid);
                                }
                            }
                        }

                    break;

                    // Other node types, including a category passed directly, are not saved but
                    // still return true.
                    default:

                    break;
                }

                // Returns true whenever nothing throws. Failures reach the caller through the
                // rethrow, and rows already saved at that point are not removed by this method.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
