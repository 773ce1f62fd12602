/*
 * Builds and maintains the node tree for display and storage. FillNodeList walks a tree of
 * business nodes depth first and flattens it into a Hashtable of view objects keyed by node ID.
 * The other public methods read the root's parent and name, save node order, and move an asset
 * between its operating place and the workshop. A move records the asset's path, changes its
 * parent, and then pushes the new status down to every descendant found by a recursive query.
 * ConvertUASLite copies a template schema into a new one inside one transaction and regroups its
 * nodes under a new Asset node. Most methods write their SQL into the shared _sSQL field, so calls
 * on one instance overwrite each other's text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace UltraWave_Suite.Node
{
    public partial class NodeDataAccess : Database.DataAccess
    {
        /// <summary>
        /// Backing field for the NodeCounterDelegate property; nothing in this class invokes it.
        /// </summary>
        private NodeInsertUpdateCounter _NodeCounterDelegate = null;
        private int _CntNode = 0;

        /// <summary>
        /// Recursive depth-first flatten: each visited node becomes one view in NodeList keyed by
        /// NodeID, and the view stores only its children's IDs, not child objects. Database and
        /// TreeNode nodes recurse into their children; Category nodes are leaves. Any other
        /// TreeNodeType is skipped with no entry added.
        /// </summary>
        public void FillNodeList(NodeBase Node, Hashtable NodeList)
        {
            
            try
            {
                // A null node ends this branch of the walk without adding anything, so a null
                // child is tolerated.
                if (Node == null)
                    return;
                switch (Node.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.Database:
                        {
                            DatabaseNode DbNode = Node as DatabaseNode;
                            // Hashtable.Add throws on a duplicate key, so any existing entry for
                            // this ID is removed first; walking the same subtree twice replaces
                            // views instead of failing.
                            if (NodeList.Contains(DbNode.NodeID))
                            {
                                NodeList.Remove(DbNode.NodeID);
                            }
                            Views.TreeView.DatabaseView DbView = new Views.TreeView.DatabaseView();
                            DbView.NodeID = DbNode.NodeID;
                            DbView.NodeOrder = DbNode.NodeOrder;
                            DbView.ParentID = DbNode.ParentID;
                            DbView.NodeName = DbNode.NodeName;
                            DbView.TreeNodeType = DbNode.TreeNodeType;
                            DbView.TreeNodeType340 = DbNode.TreeNodeType340;
                            DbView.ChildNodeType = DbNode.ChildNodeType;
                            DbView.DatabaseIcon = DbNode.DatabaseIcon;
                            // Database views are always marked InOperation, whatever the source
                            // node holds.
                            DbView.AssetOperationType = NodeBusinessLogic.AssetOperationTypes.InOperation;

                            // Child IDs are copied before recursing, so the parent's list keeps
                            // the child order even though each child's own entry is added later.
                            // For example, children 7 and 9 give ChildNodes [7, 9], then entries 7
                            // and 9 are added in turn.
                            for (int i = 0; i < DbNode.ChildNodes.Count; i++)
                                DbView.ChildNodes.Add(Convert.ToInt32(DbNode.ChildNodes[i].NodeID));

                            // The parent is added before its children are walked, so a child whose
                            // ID equals an ancestor's would remove and replace the ancestor's
                            // view.
                            NodeList.Add(DbView.NodeID, DbView);
                            for (int i = 0; i < DbNode.ChildNodes.Count; i++)
                                FillNodeList(DbNode.ChildNodes[i], NodeList);

                        }
                        break;

                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        {
                            TreeNode TreeNd = Node as TreeNode;
                            if (NodeList.Contains(TreeNd.NodeID))
                            {
                                NodeList.Remove(TreeNd.NodeID);
                            }
                            Views.TreeView.TreeNodeView TreeNodeView = new Views.TreeView.TreeNodeView();
                            TreeNodeView.NodeID = TreeNd.NodeID;
                            TreeNodeView.NodeOrder = TreeNd.NodeOrder;
                            TreeNodeView.ParentID = TreeNd.ParentID;
                            TreeNodeView.NodeName = TreeNd.NodeName;
                            TreeNodeView.NodeName170 = TreeNd.NodeName170;
                            TreeNodeView.TreeNodeType = TreeNd.TreeNodeType;
                            TreeNodeView.TreeNodeType340 = TreeNd.TreeNodeType340;
                            TreeNodeView.ChildNodeType = TreeNd.ChildNodeType;
                            TreeNodeView.NavigationImage = TreeNd.NavigationImage;
                            TreeNodeView.AlarmLevel = TreeNd.AlarmLevel;
                            TreeNodeView.LubeAlarmLevel = TreeNd.LubeAlarmLevel;
                            TreeNodeView.UnInitializedBearing = TreeNd.UnInitializedLubeData;
                            TreeNodeView.AssetOperationType = TreeNd.AssetOperationType;
                            TreeNodeView.AssetOriginalPath = TreeNd.AssetOriginalPath;
                            TreeNodeView.AssetOriginalPathId = TreeNd.AssetOriginalPathId;
                            TreeNodeView.Events = TreeNd.Events;
                            // Icons are copied element by element into the view's own list, while
                            // Events is assigned as a single reference.
                            for (int i = 0; i < TreeNd.NodeIcons.Count; i++)
                                TreeNodeView.NodeIcons.Add(TreeNd.NodeIcons[i]);
                            for (int i = 0; i < TreeNd.ChildNodes.Count; i++)
                                TreeNodeView.ChildNodes.Add(Convert.ToInt32(TreeNd.ChildNodes[i].NodeID));
                            NodeList.Add(TreeNodeView.NodeID, TreeNodeView);
                            for (int i = 0; i < TreeNd.ChildNodes.Count; i++)
                                FillNodeList(TreeNd.ChildNodes[i], NodeList);
                        }
                        break;
                    case NodeBusinessLogic.TreeNodeTypes.Category:
                        {
                            // Category nodes are cast to MeasurementNode; if the cast gives null,
                            // the NullReferenceException is wrapped by the catch below.
                            MeasurementNode MeasurementNd = Node as MeasurementNode;
                            if (NodeList.Contains(MeasurementNd.NodeID))
                            {
                                NodeList.Remove(MeasurementNd.NodeID);
                            }

                            Views.TreeView.CategoryView CategoryView = new Views.TreeView.CategoryView();
                            CategoryView.NodeID = MeasurementNd.NodeID;
                            CategoryView.NodeOrder = MeasurementNd.NodeOrder;
                            CategoryView.ParentID = MeasurementNd.ParentID;
                            CategoryView.NodeName = MeasurementNd.NodeName;
                            CategoryView.TreeNodeType = MeasurementNd.TreeNodeType;
                            CategoryView.TreeNodeType340 = MeasurementNd.TreeNodeType340;
                            CategoryView.ChildNodeType = MeasurementNd.ChildNodeType;
                            CategoryView.AlarmLevel = MeasurementNd.AlarmLevel;
                            CategoryView.LubeAlarmLevel = MeasurementNd.LubeAlarmLevel;
                            CategoryView.AssetOperationType = MeasurementNd.AssetOperationType;
                            CategoryView.CategoryIntervel = MeasurementNd.CategoryDetail.CategoryIntervel;
                            CategoryView.IntervelType = MeasurementNd.CategoryDetail.IntervelType;
                            CategoryView.CategorySensor = MeasurementNd.CategoryDetail.CategorySensor;
                            // Reading IsExtended needs a non-null CategoryDetail.CategorySensor;
                            // otherwise the exception is wrapped like any other.
                            CategoryView.IsExtended = MeasurementNd.CategoryDetail.CategorySensor.IsExtended;
                            CategoryView.AttachedAlarms = MeasurementNd.AttachedAlarms;
                            CategoryView.AssetOperationType = MeasurementNd.AssetOperationType;
                            // Each lookup runs only when its ID has a value, so a category with no
                            // grease, gun or bearing keeps the view's default for that property.
                            if (MeasurementNd.CategoryDetail.GreaseId.HasValue)
                                CategoryView.Grease = Grease.GreaseBusinessLogic.FindGrease(MeasurementNd.CategoryDetail.GreaseId.Value);
                            if (MeasurementNd.CategoryDetail.GreaseGunId.HasValue)
                                CategoryView.GreaseGun = GreaseGun.GreaseGunBusinessLogic.FindGreaseGun(MeasurementNd.CategoryDetail.GreaseGunId.Value);
                            // The bearing ID and the fault-frequency ID go through the same
                            // FindBearing call, told apart only by the BearingType argument.
                            if (MeasurementNd.CategoryDetail.BearingID.HasValue)
                                CategoryView.Bearing = Bearing.BearingBusinessLogic.FindBearing(Bearing.BearingBusinessLogic.BearingType.btLubrication,
                                    MeasurementNd.CategoryDetail.BearingID.Value);
                            if (MeasurementNd.CategoryDetail.BearingFaultFreqID.HasValue)
                                CategoryView.BearingFaultFreq = Bearing.BearingBusinessLogic.FindBearing(Bearing.BearingBusinessLogic.BearingType.btFaultFrequency,
                                    MeasurementNd.CategoryDetail.BearingFaultFreqID.Value);
                            if (MeasurementNd.CategoryDetail.BearingRotatingSpeed.HasValue)
                                CategoryView.BearingRotatingSpeed = MeasurementNd.CategoryDetail.BearingRotatingSpeed;


                            // No recursion here: category nodes are treated as leaves, and any
                            // children they have are not added.
                            NodeList.Add(CategoryView.NodeID, CategoryView);
                        }

                        break;
                }
                
            }
            catch (Exception ex)
            {
                // Every failure is rethrown as a GARRALIAException that keeps only the message.
                // The original stack trace is not carried over.
                throw new GARRALIAException(ex.Message, "NodeDataAccess", "CreateNodeList(int DatabaseID)");
            }
        }

        /// <summary>
        /// Returns the node_parentid of the first Database-keyed node that has a parent, or -1 when
        /// no such row exists.
        /// </summary>
        public int GetRootParentID()
        {
            IDataReader dr = null;
            int? _ParentID = 0;
            try
            {
                // The SQLite query neither filters on active nor orders its rows, so the engine
                // decides which row comes first. The other query takes the active row with the
                // lowest node_id.
                if (_Database.DbType == Database.DAShared.DbTypes.SQLite)
                    _sSQL = string.Format("select distinct node_parentid from tbl_mast_nodes where node_key={0} and node_parentid is not null;",
                        ((int)NodeBusinessLogic.TreeNodeTypes.Database));
                else
                    _sSQL = string.Format("select distinct node_parentid, node_id from tbl_mast_nodes where active=true and node_key={0} and node_parentid is not null order by node_id;",
                        ((int)NodeBusinessLogic.TreeNodeTypes.Database));
                dr = ExecuteReader(_sSQL);
                if (dr.Read())
                {
                    // The value goes through ToString and Convert.ToInt32, so the driver's numeric
                    // type does not matter, but a non-numeric value throws and is wrapped.
                    _ParentID = Convert.ToInt32(dr["node_parentid"].ToString());
                }
                else
                {
                    _ParentID = -1;
                }
                Log.Instance.LogMsg(string.Format("read root node parent id from DB - {0} id - {1}", _Database.DbType, _ParentID), Log.Level.Verbose);

                return Convert.ToInt32(_ParentID);
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "NodeDataAccess", "GetRootParentID()");
            }
            finally
            {
                // The reader is closed in finally, so it is released on the early exit and on an
                // exception alike.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Same row choice as GetRootParentID, but it returns node_name, and an empty string when
        /// no row matches.
        /// </summary>
        public string GetRootName()
        {
            IDataReader dr = null;
            string _Name = string.Empty;
            try
            {
                if (_Database.DbType == Database.DAShared.DbTypes.SQLite)
                    _sSQL = string.Format("select distinct node_name from tbl_mast_nodes where node_key={0} and node_parentid is not null;",
                        ((int)NodeBusinessLogic.TreeNodeTypes.Database));
                else
                    _sSQL = string.Format("select distinct node_name, node_id from tbl_mast_nodes where active=true and node_key={0} and node_parentid is not null order by node_id;",
                        ((int)NodeBusinessLogic.TreeNodeTypes.Database));
                dr = ExecuteReader(_sSQL);
                if (dr.Read())
                    _Name = dr["node_name"].ToString();
                Log.Instance.LogMsg(string.Format("read root node name from DB - {0} name - {1}", _Database.DbType, _Name), Log.Level.Verbose);

                return _Name;
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "NodeDataAccess", "GetRootName()");
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Saves only NodeOrder for each view in the list: each node is loaded by ID through the
        /// persistence facade, changed and saved on its own. Always returns true; any failure is
        /// thrown as a GARRALIAException instead.
        /// </summary>
        public bool UpdateNodeOrder(List<Views.TreeView.NodeBaseView> NodeViewList)
        {
            try
            {
                _sSQL = string.Empty;
                for (int i = 0; i < NodeViewList.Count; i++)
                {
                    if (NodeViewList[i].TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Database)
                    {
                        DatabaseNode DbBase = new DatabaseNode();
                        DbBase.NodeID = NodeViewList[i].NodeID;
                        List<object> _retList = Persistency.DAL.PersistenceFacade.GetInstance.Get(DbBase, DatabaseNode.className);
                        // Only an exact single match is updated; zero or several matches for an ID
                        // are skipped with no error.
                        if (_retList.Count == 1)
                        {
                            DbBase = (DatabaseNode)_retList[0];
                            DbBase.NodeOrder = NodeViewList[i].NodeOrder;
                            // Each Set runs as its own save and no transaction is opened here, so
                            // a failure partway leaves the earlier views saved.
                            Persistency.DAL.PersistenceFacade.GetInstance.Set(DbBase);
                        }
                    }
                    else if (NodeViewList[i].TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                    {
                        TreeNode TreeNd = new TreeNode();
                        TreeNd.NodeID = NodeViewList[i].NodeID;
                        List<object> _retList = Persistency.DAL.PersistenceFacade.GetInstance.Get(TreeNd, TreeNode.className);
                        if (_retList.Count == 1)
                        {
                            TreeNd = (TreeNode)_retList[0];
                            TreeNd.NodeOrder = NodeViewList[i].NodeOrder;
                            Persistency.DAL.PersistenceFacade.GetInstance.Set(TreeNd);
                        }
                    }
                    else if (NodeViewList[i].TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                    {
                        MeasurementNode CatNd = new MeasurementNode();
                        CatNd.NodeID = NodeViewList[i].NodeID;
                        List<object> _retList = Persistency.DAL.PersistenceFacade.GetInstance.Get(CatNd, MeasurementNode.className);
                        if (_retList.Count == 1)
                        {
                            CatNd = (MeasurementNode)_retList[0];
                            CatNd.NodeOrder = NodeViewList[i].NodeOrder;
                            Persistency.DAL.PersistenceFacade.GetInstance.Set(CatNd);
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "NodeDataAccess", "UpdateNodeOrder(List<Views.TreeView.NodeBaseView> NodeViewList)");
            }
        }


        /// <summary>
        /// insert all rows for selected table from the uaslite_default schema into a new schema
        /// </summary>
        /// <param name="_SchemaName">schema name of the new asset</param>
        /// <param name="_TableName">name of the table to copy</param>
        /// <param name="_sequenceName">name of the sequence to update, if null skip update</param>
        /// <param name="_columnName">id of the column to get max rows from, if sequence name provided</param>
        private void CopyUASLiteTable(IDbCommand _cmdHeader, string _SchemaName, string _TableName, string _sequenceName, string _columnName)
        {
            // Copies every row with select *, so the new schema's table must match the template
            // table's column count, order and types.
            string _sSql = string.Format("insert into \"{0}\".{1} (select * from \"uaslite_default\".{1});", _SchemaName, _TableName);
            _cmdHeader.CommandText = _sSql;
            _cmdHeader.ExecuteNonQuery();

            // A null sequence name means the table has no sequence to realign. Otherwise the
            // sequence is moved to the copied maximum so the next generated key follows the copied
            // rows.
            if (_sequenceName != null)
            {
                // Neither the sequence nor the table name in this statement is schema-qualified,
                // so both resolve through the connection's search path.
                _sSql = string.Format("SELECT SETVAL('{0}', (SELECT MAX({1}) FROM {2}));", _sequenceName, _columnName, _TableName);
                _cmdHeader.CommandText = _sSql;
                _cmdHeader.ExecuteNonQuery();
            }
        }

        /// <param name="_SchemaName">schema name of the new asset</param>
        private int CopyUASLiteTableNodes(IDbCommand _cmdHeader, string _SchemaName)
        {
            int maxNodeId = 0;
            var lst = new List<string>();
            _cmdHeader.CommandText = "select node_id, node_name, node_parentid, node_key, node_order, uid from \"uaslite_default\".tbl_mast_nodes;";
            IDataReader _drC = _cmdHeader.ExecuteReader();
            // All rows are read into memory first because the command cannot run inserts while its
            // reader is still open; the reader is closed before the loop below.
            while (_drC.Read())
            {
                var nodeId = Convert.ToInt32(_drC[0].ToString());
                if (nodeId > maxNodeId)
                {
                    maxNodeId = nodeId;
                }
                // Text columns are escaped by doubling single quotes. A null parent or order
                // becomes the SQL literal NULL. For example, the name O'Brien becomes 'O''Brien',
                // and a missing parent gives values(5,'...',NULL,...).
                lst.Add(string.Format("insert into \"{0}\".tbl_mast_nodes (node_id, node_name, node_parentid, node_key, node_order, uid) values({1},'{2}',{3},{4},{5},'{6}');",
                                _SchemaName, _drC[0].ToString(), _drC[1].ToString().Replace("'", "''"), _drC.IsDBNull(2) ? "NULL" : _drC[2].ToString(), _drC[3].ToString(), _drC.IsDBNull(4) ? "NULL" : _drC[4].ToString(), _drC[5].ToString().Replace("'", "''")));
            }
            _drC.Close();
            foreach (var item in lst)
            {
                _cmdHeader.CommandText = item;
                _cmdHeader.ExecuteNonQuery();
            }

            // Like the SETVAL in CopyUASLiteTable, this statement uses unqualified names, so it
            // acts on whatever tbl_mast_nodes and seq_nodeid the search path resolves to.
            _sSQL = "SELECT SETVAL('seq_nodeid', (SELECT MAX(node_id) FROM tbl_mast_nodes));";
            _cmdHeader.CommandText = _sSQL;
            _cmdHeader.ExecuteNonQuery();

            // ConvertUASLite uses this maximum to choose the new Asset node's ID.
            return maxNodeId;
        }

        /// <summary>
        /// Fills the schema _SchemaName from uaslite_default and then reshapes its node tree. Every
        /// tree node is placed under a new Asset node, and that Asset goes under the first Database
        /// node whose name contains uaslite. Everything runs on one command and one transaction,
        /// which commits only when both the Asset and that root folder are found. Otherwise it
        /// rolls back, and every copied row goes with it.
        /// </summary>
        public void ConvertUASLite(string _SchemaName)
        {
            IDataReader _dr = null;
            IDbTransaction transaction = null;
            int? _assetId = null;

            try
            {
                string _sSql;
                IDbCommand cmdHeader = _Database.GetCommand();
                cmdHeader.Connection = _Database.GetConnection();

                // The connection is opened only if it is closed; the finally block closes it
                // whatever the outcome.
                if (cmdHeader.Connection.State == ConnectionState.Closed)
                    cmdHeader.Connection.Open();

                transaction = _Database.GetTransaction();
                cmdHeader.Transaction = transaction;

                // Tables are copied in this fixed order, with the nodes copied after the sensors
                // and before the category details and measurements.
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_mast_usermaster", "seq_usermaster", "user_id");
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_mast_operators", "seq_operators", "op_id");
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_mast_alarmcolors", null, null);
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_mast_alarmicons", null, null);
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_mast_alarmlevels", null, null);
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_mast_event_narratives", "seq_narav_id", "nar_id");
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_mast_fftpoints", null, null);
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_mast_funwindows", null, null);
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_mast_greasegun", "seq_greasegun", "greasegun_id");
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_mast_measurepara", "seq_measurepara", "para_id");
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_mast_sysimages", "seq_sysimages", "img_id");
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_mast_nodeimages", "seq_nodeimages", "ni_id");
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_mast_sysconfig", null, null);
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_mast_sensortypes", "seq_sensortypes", "st_id");
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_mast_sensors", "seq_sensors", "sen_id");
                // The template's highest node_id is kept so that the Asset node inserted later
                // gets the next ID.
                int? _nodeAutoKey = CopyUASLiteTableNodes(cmdHeader, _SchemaName);
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_mast_categorydetail", "seq_catdetails", "det_id");
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_tran_measur_ultraextended", "seq_ultrasoundextended", "mes_id");
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_tran_measur_ultrabasic", "seq_ultrasoundbasic", "mes_id");
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_tran_measur_acceleroextended", "seq_accelerometerextended", "mes_id");
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_tran_measur_accelerobasic", "seq_accelerometerbasic", "mes_id");
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_tran_measur_rpmbasic", "seq_rpmbasic", "mes_id");
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_tran_measur_tempbasic", "seq_tempbasic", "mes_id");
                // The wave file copy gets a 180-second timeout, and the previous timeout is
                // restored afterwards so the later statements keep it.
                int commandTimeOutOriginal = cmdHeader.CommandTimeout;
                cmdHeader.Prepare();
                cmdHeader.CommandTimeout = 180;
                CopyUASLiteTable(cmdHeader, _SchemaName, "tbl_trans_wavefiles", "seq_wavefiles", "wave_id");
                cmdHeader.CommandTimeout = commandTimeOutOriginal;

                //add new column to existing nodes
                _sSql = string.Format("ALTER TABLE \"{0}\".tbl_mast_nodes ADD COLUMN node_type_340 smallint DEFAULT NULL;", _SchemaName);

                cmdHeader.CommandText = _sSql;
                cmdHeader.ExecuteNonQuery();

                //migrate parent id
                _sSql = string.Format("update \"{0}\".tbl_mast_nodes set node_parentid=0, node_type_340={1} where node_key={2};",
                    _SchemaName, NodeBusinessLogic.TreeNodeTypes340.PointOfMeasure.GetHashCode(), NodeBusinessLogic.TreeNodeTypes.TreeNode.GetHashCode());
                cmdHeader.CommandText = _sSql;
                cmdHeader.ExecuteNonQuery();

                //migrate measurement points
                _sSql = string.Format("update \"{0}\".tbl_mast_nodes set node_type_340={1} where node_key={2} and node_id not in (select node_id from \"{0}\".tbl_mast_categorydetail where soft_id = '0x0903' or soft_id = '0x0802');",
                    _SchemaName, NodeBusinessLogic.TreeNodeTypes340.PointOfMeasureDynamic.GetHashCode(), NodeBusinessLogic.TreeNodeTypes.Category.GetHashCode());
                cmdHeader.CommandText = _sSql;
                cmdHeader.ExecuteNonQuery();

                //migrate offline points and bearing points
                _sSql = string.Format("update \"{0}\".tbl_mast_nodes set node_type_340={1} where node_key={2} and node_id in (select node_id from \"{0}\".tbl_mast_categorydetail where soft_id = '0x0903' or soft_id = '0x0802');",
                    _SchemaName, NodeBusinessLogic.TreeNodeTypes340.PointOfMeasureStatic.GetHashCode(), NodeBusinessLogic.TreeNodeTypes.Category.GetHashCode());
                cmdHeader.CommandText = _sSql;
                cmdHeader.ExecuteNonQuery();

                //add Asset parent
                Guid assetUid = Guid.NewGuid();
                // The Asset node is inserted only after the parent-0 update, so it keeps a null
                // parent and is not caught when parent-0 nodes are moved under it. Its ID is the
                // template maximum plus one; for example, a maximum of 120 gives 121.
                _sSql = string.Format("insert into \"{0}\".tbl_mast_nodes (node_id, node_name, node_key, node_order, uid, node_type_340) values ({1},'{2}',{3},{4},'{5}',{6});",
                    _SchemaName, _nodeAutoKey + 1, "Asset", (int)NodeBusinessLogic.TreeNodeTypes.TreeNode, 0, assetUid.ToString(), NodeBusinessLogic.TreeNodeTypes340.Asset.GetHashCode());
                cmdHeader.CommandText = _sSql;
                cmdHeader.ExecuteNonQuery();

                // The node sequence is realigned again, so that it also covers the new Asset ID.
                _sSql = "SELECT SETVAL('seq_nodeid', (SELECT MAX(node_id) FROM tbl_mast_nodes));";
                cmdHeader.CommandText = _sSql;
                cmdHeader.ExecuteNonQuery();
                _assetId = null;
                // The Asset node is read back by its fresh GUID and type, so the lookup does not
                // depend on the ID computed above.
                _sSql = string.Format("select node_id from \"{0}\".tbl_mast_nodes where node_type_340={1} and uid='{2}';",
                    _SchemaName, NodeBusinessLogic.TreeNodeTypes340.Asset.GetHashCode(), assetUid.ToString());
                cmdHeader.CommandText = _sSql;

                _dr = cmdHeader.ExecuteReader();
                if (_dr.Read())
                {
                    _assetId = Convert.ToInt32(_dr[0].ToString());
                }
                _dr.Close();

                if (_assetId != null)
                {
                    int? _rootFolder = null;

                    cmdHeader.CommandText = string.Format("select node_id, node_name from \"{0}\".tbl_mast_nodes where node_key={1};",
                        _SchemaName, NodeBusinessLogic.TreeNodeTypes.Database.GetHashCode());
                    _dr = cmdHeader.ExecuteReader();
                    // Scans Database-keyed nodes and keeps the first whose name contains uaslite,
                    // ignoring case. The loop breaks there, so later matches are never used.
                    while (_dr.Read())
                    {
                        if (_dr.GetString(1).ToLower().Contains("uaslite"))
                        {
                            _rootFolder = _dr.GetInt32(0);
                            break;
                        }
                    }
                    _dr.Close();

                    if (_rootFolder != null)
                    {
                        // The Asset's parent is set to the root folder before the parent-0 update,
                        // so the Asset cannot match that update and become its own parent.
                        _sSql = string.Format("update \"{0}\".tbl_mast_nodes set node_parentid={1} where node_id={2};",
                            _SchemaName, _rootFolder, Convert.ToInt32(_assetId));
                        cmdHeader.CommandText = _sSql;
                        cmdHeader.ExecuteNonQuery();

                        // Every node left at parent 0, which means every former TreeNode, becomes
                        // a direct child of the Asset.
                        _sSql = string.Format("update \"{0}\".tbl_mast_nodes set node_parentid={1} where node_parentid=0;", _SchemaName, Convert.ToInt32(_assetId));
                        cmdHeader.CommandText = _sSql;
                        cmdHeader.ExecuteNonQuery();

                        // Every Database-keyed node, the root folder included, is renamed Location
                        // and typed Location.
                        _sSql = string.Format("update \"{0}\".tbl_mast_nodes set node_name = 'Location', node_type_340={1} where node_key={2};",
                            _SchemaName, NodeBusinessLogic.TreeNodeTypes340.Location.GetHashCode(), NodeBusinessLogic.TreeNodeTypes.Database.GetHashCode());
                        cmdHeader.CommandText = _sSql;
                        cmdHeader.ExecuteNonQuery();

                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Rollback();
                    }
                }
                else
                {
                    transaction.Rollback();
                }
            }
            catch (Exception ex)
            {
                // The catch rolls back if a transaction exists and then rethrows. The connection
                // is still closed by finally.
                if (transaction != null)
                    transaction.Rollback();

                throw ex;
            }
            finally
            {
                _Database.GetConnection().Close();
            }
        }

        /// <summary>
        /// Returns the first entry in CategoryViews that shares _CatView's parent and sensor HardID
        /// but has a different NodeID, or null when none exists. List.Find gives the first match in
        /// list order.
        /// </summary>
        public static Views.TreeView.CategoryView FindLastRelatedMeasurementNode(Views.TreeView.CategoryView _CatView)
        {
            return CategoryViews.Find((Views.TreeView.CategoryView c) =>
            {
                if (c.ParentID == _CatView.ParentID)
                    if (c.NodeID != _CatView.NodeID)
                        return c.CategorySensor.HardID == _CatView.CategorySensor.HardID;
                return false;
            });
        }

        /// <summary>
        /// Looks up the category view by ID in NodeBusinessLogic.CategoryViews, then searches for a
        /// related sibling; an unknown ID gives null.
        /// </summary>
        public static Views.TreeView.CategoryView FindLastRelatedMeasurementNode(int _CatgeoryID)
        {
            Views.TreeView.CategoryView _CatView = NodeBusinessLogic.CategoryViews.Find((Views.TreeView.CategoryView c) => c.NodeID == _CatgeoryID);
            if (_CatView != null)
                return FindLastRelatedMeasurementNode(_CatView);
            return null;
        }

        /// <summary>
        /// Returns the NodeID of the view whose NodeID equals _CatgeoryID, so the result is either
        /// the input ID itself or null when no view has it.
        /// </summary>
        public static int? FindLastRelatedMeasurementNodeID(int _CatgeoryID)
        {
            Views.TreeView.CategoryView _CatView = NodeBusinessLogic.CategoryViews.Find((Views.TreeView.CategoryView c) => c.NodeID == _CatgeoryID);
            if (_CatView != null)
                return _CatView.NodeID;
            return null;
        }

        /// <summary>
        /// Walks upward from _NodeID to the ancestor whose node_key is 0. It returns two strings,
        /// the name path and the ID path, or an empty list when no such ancestor is reached. For
        /// example, node 42 under 7 under 1 gives path_id 1/7/42 and a path such as
        /// Plant/Pump/Motor.
        /// </summary>
        private List<string> GetNodeFullPathInfo(int _NodeID)
        {
            List<string> retVal = new List<string>();
            IDataReader dr = null;
            try
            {
                // Each recursive step adds the parent in front of the path built so far, so the
                // row for the top ancestor holds the full path from the root down.
                _sSQL = string.Format(@"WITH RECURSIVE tree(node_id, node_parentid, node_name, node_key, path, path_id) as(
                                            SELECT p.node_id, p.node_parentid, p.node_name, node_key, '' || p.node_name path, '' || p.node_id path_id FROM tbl_mast_nodes p
                                            WHERE node_id = {0} 
                                            UNION ALL
                                            SELECT c.node_id, c.node_parentid, c.node_name, c.node_key, c.node_name || '/' || t.path path, c.node_id || '/' || t.path_id path_id FROM tbl_mast_nodes c
                                            JOIN  tree t
                                            ON t.node_parentid = c.node_id
                                        )
                                        SELECT path, path_id from tree t WHERE t.node_key = 0;", _NodeID);
                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = _sSQL;
                cmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    retVal.Add(dr["path"].ToString());
                    retVal.Add(dr["path_id"].ToString());
                }
                dr.Close();

                return retVal;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Returns the ID of _NodeID and of all its descendants, as strings, found by following
        /// node_parentid downward. A node that does not exist gives an empty list.
        /// </summary>
        private List<string> GetChildNodesIds(int _NodeID)
        {
            List<string> retVal = new List<string>();
            IDataReader dr = null;
            try
            {
                _sSQL = string.Format(@"WITH RECURSIVE tree as(
                                            SELECT node_id, node_parentid FROM tbl_mast_nodes 
                                            WHERE node_id = {0} 
                                            UNION ALL
                                            SELECT child.node_id, child.node_parentid FROM tbl_mast_nodes child
                                            JOIN  tree t
                                            ON t.node_id = child.node_parentid
                                        )
                                        SELECT node_id from tree;", _NodeID);
                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = _sSQL;
                cmd.Connection = _Database.GetConnection();
                // The connection is opened only if it is not already open, and it is left open.
                // _SetAssetStatus relies on this when it runs its own command straight after.
                if (cmd.Connection.State != ConnectionState.Open)
                    cmd.Connection.Open();
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    retVal.Add(dr[0].ToString());
                }
                dr.Close();

                return retVal;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Reads the ID path saved by SendToWorkshop and returns the second-to-last entry, which is
        /// the asset's former parent. For 1/7/42 this gives 7.
        /// </summary>
        public int? GetAssetStatusOriginalParentID(int _NodeID)
        {
            int? retVal = null;
            IDataReader dr = null;
            try
            {
                string sSql = string.Format("SELECT asset_original_path_id FROM tbl_mast_nodes WHERE node_id={0};", _NodeID);
                dr = ExecuteReader(sSql);
                if (dr.Read())
                {
                    string[] ids = dr[0].ToString().Split('/');
                    // A path with a single entry, or an empty string, has no parent entry and
                    // gives null; a node that does not exist also gives null.
                    if (ids.Length > 1)
                        retVal = int.Parse(ids[ids.Length - 2]);
                }
                dr.Close();

                return retVal;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }
        /// <summary>
        /// Records the asset's current name path and ID path, moves it under the workshop database
        /// node, and marks it and all its descendants Workshop. Always returns true, even when
        /// nothing was changed.
        /// </summary>
        public bool SendToWorkshop(int _NodeID)
        {
            List<string> _info = GetNodeFullPathInfo(_NodeID);
            // Two entries mean the path reached an ancestor with node_key 0. Otherwise the node is
            // left unchanged.
            if (_info.Count == 2)
            {
                string sSql = string.Format("update tbl_mast_nodes set node_parentid={0}, asset_original_path='{1}', asset_original_path_id='{2}', asset_status={3} where node_id={4};",
                    Convert.ToInt32(Base_Classes.BLShared.WorkShopDatabaseID), _info[0].Replace("'", "''"), _info[1].Replace("'", "''"), (int)NodeBusinessLogic.AssetOperationTypes.Workshop, _NodeID);
                ExecuteNonQuery(sSql, false);
                // The subtree status is set after the move; its result is not checked.
                _SetAssetStatus(_NodeID, NodeBusinessLogic.AssetOperationTypes.Workshop);
            }
            return true;
        }

        /// <summary>
        /// Moves the node under _ToNodeID, clears the saved path columns, and sets InOperation on
        /// the whole subtree. The subtree update runs only if the first update reports success.
        /// </summary>
        public bool SendToOperation(int _NodeID, int _ToNodeID)
        {
            string sSql = string.Format("update tbl_mast_nodes set node_parentid={0}, asset_status={1}, asset_original_path='', asset_original_path_id='' where node_id={2};",
                _ToNodeID, (int)NodeBusinessLogic.AssetOperationTypes.InOperation, _NodeID);
            bool retVal = ExecuteNonQuery(sSql, false);
            if (retVal)
                retVal = _SetAssetStatus(_NodeID, NodeBusinessLogic.AssetOperationTypes.InOperation);
            return retVal;
        }
        /// <summary>
        /// Sets status on the node and all its descendants in one update with an IN list. For
        /// example, node 42 with children 43 and 44 gives in (42, 43, 44). Returns false when the
        /// node does not exist.
        /// </summary>
        private bool _SetAssetStatus(int _NodeID, NodeBusinessLogic.AssetOperationTypes status)
        {
            //get node descendant sub child recursivelly
            List<string> lst = GetChildNodesIds(_NodeID);
            string _strIds = string.Join(", ", lst);
            if (_strIds.Length == 0)
                return false;
            _sSQL = string.Format("update tbl_mast_nodes set asset_status={0} where node_id in ({1});", (int)status, _strIds);
            IDbCommand cmd = _Database.GetCommand();
            cmd.CommandText = _sSQL;
            // The command is not opened here; it uses the connection that GetChildNodesIds opened
            // just before.
            cmd.Connection = _Database.GetConnection();
            try
            {
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Public entry to the subtree status update, with the same false return when the node is
        /// missing.
        /// </summary>
        public bool SetAssetStatus(int _NodeID, NodeBusinessLogic.AssetOperationTypes status)
        {
            return _SetAssetStatus(_NodeID, status);
        }

        private void IncreaseCounter(int Counter)
        {
        }

        /// <summary>
        /// Plain get and set over _NodeCounterDelegate, with no checks.
        /// </summary>
        public NodeInsertUpdateCounter NodeCounterDelegate
        {
            get
            {
                return _NodeCounterDelegate;
            }
            set
            {
                _NodeCounterDelegate = value;
            }
        }
    }
}
