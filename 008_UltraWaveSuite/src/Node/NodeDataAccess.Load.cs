/*
 * Reads the node hierarchy from tbl_mast_nodes and builds an object of the matching class from
 * each row. ReadNodes and ReadNodeRow turn rows into DatabaseNode, MeasurementNode or TreeNode
 * objects. CompleteNode then loads, one node at a time, the parts the caller asks for: icons,
 * navigation picture, events, point settings, alarms and levels. Subtree queries use a recursive
 * SQL walk that follows only active children. FillNode builds whole trees from lists read
 * beforehand, recursing depth first so each tree node's children are finished before
 * RollUpAlarmLevels gives it their highest level; GetEntireDatabaseForBackup flattens such a tree
 * into lists and can add readings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.BackupRestore;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Bearing;
using UltraWave_Suite.Database;
using UltraWave_Suite.Event;
using UltraWave_Suite.Grease;
using UltraWave_Suite.Lube;
using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Operator;
using UltraWave_Suite.SurveyList;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.SystemImage;

namespace UltraWave_Suite.Node
{
    /// <summary>
    /// Reading nodes back from tbl_mast_nodes: single nodes with their parts (icons, navigation
    /// picture, events, point settings, alarms), lists of nodes, and whole trees with their
    /// children in NodeOrder and each child's ParentNode set.
    /// </summary>
    public partial class NodeDataAccess
    {
        /// <summary>
        /// One image logic instance serves every icon and navigation picture lookup in this class.
        /// </summary>
        private ImageBusinessLogic _ImageManager = new ImageBusinessLogic();

        /// <summary>
        /// These are the columns ReadNodeRow reads; any column it reads must be listed here, or the
        /// reader lookup by name fails.
        /// </summary>
        private const string NodeColumns = "node_id, node_name, node_name_170, node_parentid, node_key, node_type_340, node_order, uid, active, " +
                                           "asset_status, asset_original_path, asset_original_path_id";

        /// <summary>
        /// {0} is replaced by the placeholder of the start id, and the caller appends the final
        /// SELECT on tree. The start row is taken whatever its active flag, but only active
        /// children are followed. An inactive node therefore hides everything below it, even nodes
        /// that are themselves active.
        /// </summary>
        private const string SubtreeSql = "WITH RECURSIVE tree(node_id) AS (SELECT node_id FROM tbl_mast_nodes WHERE node_id = {0} " +
                                          "UNION ALL SELECT C.node_id FROM tbl_mast_nodes C JOIN tree T ON C.node_parentid = T.node_id WHERE C.active = true) ";

        private static readonly List<ImageBusinessLogic.ImageTypes> _IconTypes = new List<ImageBusinessLogic.ImageTypes>()
            { ImageBusinessLogic.ImageTypes.DefaultImages, ImageBusinessLogic.ImageTypes.NodeImage, ImageBusinessLogic.ImageTypes.ImageManager };

        /// <summary>
        /// Uses the schema set for the current work when there is one, else the session's schema.
        /// </summary>
        private static string SchemaOfSession
        {
            get { return string.IsNullOrEmpty(DAShared.CurrentSchema) ? DAShared.SessionSchema : DAShared.CurrentSchema; }
        }

        /// <summary>
        /// Drops null and empty strings and parses the rest, e.g. {"5", "", "12"} gives {5, 12}; a
        /// non-numeric id makes Convert.ToInt32 throw.
        /// </summary>
        private static int[] ToIDs(IEnumerable<string> NodeIDs)
        {
            return NodeIDs.Where(id => !string.IsNullOrEmpty(id)).Select(id => Convert.ToInt32(id)).ToArray();
        }

        #region Rows

        /// <summary>The node object of the row's type, with every column of the row.</summary>
        private static NodeBase ReadNodeRow(IDataReader dr)
        {
            // node_key picks the class: Database gives DatabaseNode, Category gives
            // MeasurementNode and any other key gives TreeNode.
            NodeBusinessLogic.TreeNodeTypes type = (NodeBusinessLogic.TreeNodeTypes)Convert.ToInt32(dr["node_key"]);
            NodeBase node;
            if (type == NodeBusinessLogic.TreeNodeTypes.Database)
                node = new DatabaseNode();
            else if (type == NodeBusinessLogic.TreeNodeTypes.Category)
                node = new MeasurementNode();
            else
                node = new TreeNode();

            node.NodeID = Convert.ToInt32(dr["node_id"]);
            node.NodeName = dr["node_name"].ToString();
            node.NodeName170 = dr["node_name_170"].ToString();
            node.ParentID = DbParams.ToInt(dr["node_parentid"]);
            node.TreeNodeType = type;
            // Nullable columns fall back to defaults: no 340 type means None, no uid means
            // Guid.Empty, a null active flag counts as active, and no asset status means
            // InOperation.
            node.TreeNodeType340 = dr["node_type_340"] == DBNull.Value ? NodeBusinessLogic.TreeNodeTypes340.None
                                                                       : (NodeBusinessLogic.TreeNodeTypes340)Convert.ToInt32(dr["node_type_340"]);
            node.NodeOrder = DbParams.ToInt(dr["node_order"]);
            node.m_guid = dr["uid"] == DBNull.Value ? Guid.Empty : new Guid(dr["uid"].ToString());
            node.m_isActive = dr["active"] == DBNull.Value || Convert.ToBoolean(dr["active"]);
            node.AssetOperationType = dr["asset_status"] == DBNull.Value ? NodeBusinessLogic.AssetOperationTypes.InOperation
                                                                         : (NodeBusinessLogic.AssetOperationTypes)Convert.ToInt32(dr["asset_status"]);
            // DBNull.ToString() is empty, so missing paths become empty strings rather than null.
            node.AssetOriginalPath = dr["asset_original_path"].ToString();
            node.AssetOriginalPathId = dr["asset_original_path_id"].ToString();
            return node;
        }

        /// <summary>The rows matching the condition, in NodeOrder.</summary>
        private List<NodeBase> ReadNodes(string Where, params object[] NameValues)
        {
            List<NodeBase> nodes = new List<NodeBase>();
            // Only the values go through parameters; Where is pasted into the SQL as given.
            // node_id breaks ties of node_order so rows keep a stable order. No active filter is
            // added here, so callers that want only active nodes put it in Where.
            using (IDataReader dr = _Database.Reader("SELECT " + NodeColumns + " FROM tbl_mast_nodes WHERE " + Where + " ORDER BY node_order, node_id;", NameValues))
            {
                while (dr.Read())
                {
                    nodes.Add(ReadNodeRow(dr));
                }
            }
            return nodes;
        }

        /// <summary>Adds to a node read from its row the parts the flags ask for.</summary>
        private void CompleteNode(NodeBase Node, bool WithNodeIcons, bool WithNavigationImage, bool WithEvents, bool WithAlarmLevel)
        {
            // Each class gets different parts. Data folders get their child kind and first icon;
            // measurement points get their settings and alarms; tree nodes get their child kind,
            // icons, navigation picture and events. WithNavigationImage and WithEvents only matter
            // for tree nodes.
            int id = Convert.ToInt32(Node.NodeID);
            if (Node is DatabaseNode database)
            {
                database.ChildNodeType = GetChildNodeType(id);
                if (WithNodeIcons)
                    database.DatabaseIcon = _ImageManager.RetrieveNodeImagesAttachWithNode(id).FirstOrDefault();
            }
            else if (Node is MeasurementNode category)
            {
                category.CategoryDetail = GetCategoryDetail(id);
                // Alarms are read with the level flag as given, but levels are only set when a
                // settings row exists, so a point without one gets no level here.
                category.AttachedAlarms = GetAttachedAlarms(id, WithAlarmLevel);
                if (WithAlarmLevel && category.CategoryDetail != null)
                {
                    category.AlarmLevel = base.GetAlarmLevel(category);
                    category.LubeAlarmLevel = GetLubeAlarmLevel(category);
                }
            }
            else if (Node is TreeNode treeNode)
            {
                treeNode.ChildNodeType = GetChildNodeType(id);
                if (WithNodeIcons)
                    treeNode.NodeIcons = _ImageManager.RetrieveNodeImagesAttachWithNode(id);
                if (WithNavigationImage)
                    treeNode.NavigationImage = _ImageManager.RetrieveNavigationImageAttachWithNode(id);
                if (WithEvents)
                    treeNode.Events = new EventBusinessLogic().RetrieveEvents(id);
            }
        }

        #endregion Rows

        #region Single nodes

        public NodeBase GetNode(int NodeID)
        {
            // Loads every optional part.
            return GetNode(NodeID, true, true, true, true);
        }

        /// <summary>The node (of its own type), without children; null when there is no such node.</summary>
        public NodeBase GetNode(int NodeID, bool WithNodeIcons, bool WithNavigationImage, bool WithEvents, bool WithAlarmLevel)
        {
            // ReadNodes adds no active filter, so an inactive node is returned too.
            NodeBase node = ReadNodes("node_id = " + _Database.P("id"), "id", NodeID).FirstOrDefault();
            if (node != null)
                CompleteNode(node, WithNodeIcons, WithNavigationImage, WithEvents, WithAlarmLevel);
            return node;
        }

        public TreeNode GetTreeNode(int TreeNodeID)
        {
            // Returns null both when the node is missing and when it is a data folder or
            // measurement point.
            return GetNode(TreeNodeID) as TreeNode;
        }

        public MeasurementNode GetCategory(int CategoryID)
        {
            return GetCategory(CategoryID, true);
        }

        public MeasurementNode GetCategory(int CategoryID, bool WithAlarmLevel)
        {
            // The icon, picture and event flags do not apply to points, so the point comes with
            // settings, alarms and, when asked, levels; null when the node is of another class.
            return GetNode(CategoryID, false, false, false, WithAlarmLevel) as MeasurementNode;
        }

        /// <summary>The measurement point of this name under the parent, or null.</summary>
        public MeasurementNode GetCategory(string CategoryName, int ParentID)
        {
            // Only active measurement points match, and with duplicate names under one parent the
            // lowest node_id wins. The point is then reloaded by id with its alarm levels.
            object id = _Database.Scalar("SELECT node_id FROM tbl_mast_nodes WHERE node_name = " + _Database.P("name") + " AND node_parentid = " + _Database.P("parent") +
                " AND node_key = " + _Database.P("key") + " AND active = true ORDER BY node_id LIMIT 1;",
                "name", CategoryName, "parent", ParentID, "key", (short)NodeBusinessLogic.TreeNodeTypes.Category);
            return id == null ? null : GetCategory(Convert.ToInt32(id));
        }

        /// <summary>The id of the node of this name under the parent, or null.</summary>
        public int? GetNodeID(string NodeName, int ParentID)
        {
            // Any active node class matches, and duplicates resolve to the lowest node_id.
            return DbParams.ToInt(_Database.Scalar("SELECT node_id FROM tbl_mast_nodes WHERE node_name = " + _Database.P("name") + " AND node_parentid = " + _Database.P("parent") +
                " AND active = true ORDER BY node_id LIMIT 1;", "name", NodeName, "parent", ParentID));
        }

        /// <summary>Whether the node holds tree nodes, measurement points or nothing.</summary>
        public NodeBusinessLogic.ChildNodeTypes GetChildNodeType(int NodeID)
        {
            // Looks at the active child with the smallest node_key, so when a node holds children
            // of several kinds, that key alone decides. A Category key gives Category, any other
            // key gives TreeNode, and no active child gives None.
            object key = _Database.Scalar("SELECT node_key FROM tbl_mast_nodes WHERE node_parentid = " + _Database.P("id") + " AND active = true ORDER BY node_key LIMIT 1;", "id", NodeID);
            if (key == null)
                return NodeBusinessLogic.ChildNodeTypes.None;
            return (NodeBusinessLogic.TreeNodeTypes)Convert.ToInt32(key) == NodeBusinessLogic.TreeNodeTypes.Category
                ? NodeBusinessLogic.ChildNodeTypes.Category : NodeBusinessLogic.ChildNodeTypes.TreeNode;
        }

        /// <summary>
        /// The configured icon of new data folders; else the default "Database" picture; else the
        /// first default picture.
        /// </summary>
        public SysImage GetDatabaseIcon()
        {
            // The configured id is parsed as a number: a non-numeric setting throws, while an id
            // with no image falls through to the defaults.
            string iconID = new SysConfigBusinessLogic().RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.DatabaseIconID);
            SysImage icon = null;
            if (!string.IsNullOrEmpty(iconID))
                icon = _ImageManager.RetrieveImage(Convert.ToInt32(iconID));
            if (icon == null)
            {
                List<SysImage> defaults = new ImageBusinessLogic(ImageBusinessLogic.ImageTypes.DefaultImages).RetrieveImages();
                // Returns null when no default picture exists at all.
                icon = defaults.FirstOrDefault(i => i.ImageName == "Database") ?? defaults.FirstOrDefault();
            }
            return icon;
        }

        #endregion Single nodes

        #region Lists

        public List<DatabaseNode> GetDatabases()
        {
            return GetDatabases(true);
        }

        /// <summary>The data folders (database nodes), in their order.</summary>
        public List<DatabaseNode> GetDatabases(bool WithIcon)
        {
            // Only active data folders are read; rows of another class are dropped by OfType.
            List<DatabaseNode> databases = ReadNodes("node_key = " + _Database.P("key") + " AND active = true", "key", (short)NodeBusinessLogic.TreeNodeTypes.Database)
                .OfType<DatabaseNode>().ToList();
            // Icons are loaded only when asked, while ChildNodeType is always looked up.
            databases.ForEach(d => CompleteNode(d, WithIcon, false, false, false));
            return databases;
        }

        public List<DatabaseNode> GetDatabases(string[] DatabaseIDs)
        {
            // Unlike the overload above, this one includes inactive data folders, returns them in
            // node order rather than the order of the ids, and always loads icons.
            List<DatabaseNode> databases = ReadNodes("node_id = ANY(" + _Database.P("ids") + ") AND node_key = " + _Database.P("key"),
                "ids", ToIDs(DatabaseIDs), "key", (short)NodeBusinessLogic.TreeNodeTypes.Database).OfType<DatabaseNode>().ToList();
            databases.ForEach(d => CompleteNode(d, true, false, false, false));
            return databases;
        }

        /// <summary>The ids of the node and of every active node under it.</summary>
        public List<string> GetNodeIDs(int NodeID)
        {
            List<string> ids = new List<string>();
            // Returns an empty list when the id matches no row; the start id is listed even if
            // that node is inactive.
            using (IDataReader dr = _Database.Reader(string.Format(SubtreeSql, _Database.P("id")) + "SELECT node_id FROM tree;", "id", NodeID))
            {
                while (dr.Read())
                {
                    ids.Add(dr["node_id"].ToString());
                }
            }
            return ids;
        }

        /// <summary>The tree nodes among the ids, with their icons.</summary>
        public List<TreeNode> GetTreeNodes(string[] NodeIDs)
        {
            // Only icons are attached: CompleteNode is not run, so ChildNodeType and the other
            // parts stay unset. Inactive nodes are included.
            List<TreeNode> nodes = ReadNodes("node_id = ANY(" + _Database.P("ids") + ") AND node_key = " + _Database.P("key"),
                "ids", ToIDs(NodeIDs), "key", (short)NodeBusinessLogic.TreeNodeTypes.TreeNode).OfType<TreeNode>().ToList();
            nodes.ForEach(n => n.NodeIcons = _ImageManager.RetrieveNodeImagesAttachWithNode(Convert.ToInt32(n.NodeID)));
            return nodes;
        }

        /// <summary>The nodes of the ids (each of its own type), in the order of the ids.</summary>
        public List<NodeBase> GetNodeList(string[] NodeIDs)
        {
            List<NodeBase> nodes = ReadNodes("node_id = ANY(" + _Database.P("ids") + ")", "ids", ToIDs(NodeIDs));
            nodes.ForEach(n => CompleteNode(n, true, false, false, false));
            // Reorders the rows by the ids as given. Ids with no row are dropped and a repeated id
            // repeats the same object, e.g. {"7", "3", "9"} with no node 9 gives [node 7, node 3].
            return ToIDs(NodeIDs).Select(id => nodes.Find(n => n.NodeID == id)).Where(n => n != null).ToList();
        }

        /// <summary>The measurement points among the ids, with their settings and alarms.</summary>
        public List<MeasurementNode> GetMeasurementNodeList(string[] NodeIDs, bool WithAlarmLevel)
        {
            List<MeasurementNode> nodes = ReadNodes("node_id = ANY(" + _Database.P("ids") + ") AND node_key = " + _Database.P("key"),
                "ids", ToIDs(NodeIDs), "key", (short)NodeBusinessLogic.TreeNodeTypes.Category).OfType<MeasurementNode>().ToList();
            // Unlike GetNodeList, this keeps node order rather than the order of the ids.
            nodes.ForEach(n => CompleteNode(n, false, false, false, WithAlarmLevel));
            return nodes;
        }

        /// <summary>The measurement points directly under the tree node, in their order.</summary>
        private List<MeasurementNode> GetSubCategories(int ParentID)
        {
            return GetCategories(ParentID).OfType<MeasurementNode>().ToList();
        }

        private List<MeasurementNode> GetSubCategories(int ParentID, bool WithAlarmLevel)
        {
            return GetCategories(ParentID, WithAlarmLevel).OfType<MeasurementNode>().ToList();
        }

        public List<MeasurementNode> GetAllCategories(int ParentNodeID)
        {
            return GetAllCategories(ParentNodeID, true);
        }

        /// <summary>Every measurement point under the node (the node itself when it is one).</summary>
        public List<MeasurementNode> GetAllCategories(int ParentNodeID, bool WithAlarmLevel)
        {
            List<MeasurementNode> categories = new List<MeasurementNode>();
            // The start node is read bare only to learn its class; a missing id gives an empty
            // list.
            NodeBase parent = GetNode(ParentNodeID, false, false, false, false);
            if (parent is MeasurementNode)
                categories.Add(GetCategory(ParentNodeID, WithAlarmLevel));
            else if (parent != null)
                FillCategories(parent, categories, WithAlarmLevel);
            return categories;
        }

        /// <summary>The measurement points under the node whose sensor is one of SoftIDs.</summary>
        public List<MeasurementNode> GetAllCategories(int ParentNodeID, List<string> SoftIDs, bool WithAlarms)
        {
            // Points with no settings or no sensor are left out.
            return GetAllCategories(ParentNodeID, WithAlarms).FindAll(c => c.CategoryDetail != null && c.CategoryDetail.CategorySensor != null &&
                                                                            SoftIDs.Contains(c.CategoryDetail.CategorySensor.SoftID));
        }

        /// <summary>
        /// The measurement points under the node for the device exchange, without alarm levels;
        /// each point's ParentNode is its tree node (with its navigation picture when asked).
        /// </summary>
        public List<MeasurementNode> RetrieveAllCategoriesForExportImportDevice(int ParentNodeID, bool RetrieveWithNavigationImages)
        {
            // Alarm levels are not computed for the exchange.
            List<MeasurementNode> categories = GetAllCategories(ParentNodeID, false);
            // Caches each parent so every tree node is read once: ten points under two tree nodes
            // cost two GetNode calls, and points sharing a parent share the same object.
            Dictionary<int, NodeBase> parents = new Dictionary<int, NodeBase>();
            foreach (MeasurementNode category in categories)
            {
                int parentID = Convert.ToInt32(category.ParentID);
                if (!parents.ContainsKey(parentID))
                    parents[parentID] = GetNode(parentID, false, RetrieveWithNavigationImages, false, false);
                category.ParentNode = parents[parentID];
            }
            return categories;
        }

        /// <summary>Fills PathByCategoryID with the full path (data folder\...\point) of every point under the data folder.</summary>
        public void GetAllCategoryDetailsFullPath(int DatabaseID, Dictionary<int, string> PathByCategoryID)
        {
            // Builds each path as the recursion descends: the start node's name, then a backslash
            // and the next name at each level. For example, folder Plant, tree node Pump, point
            // Bearing gives Plant\Pump\Bearing. Only active nodes below the start are followed,
            // and only Category rows are returned.
            string sql = "WITH RECURSIVE tree(node_id, node_key, path) AS (SELECT node_id, node_key, node_name::text FROM tbl_mast_nodes WHERE node_id = " + _Database.P("id") +
                " UNION ALL SELECT C.node_id, C.node_key, T.path || " + _Database.P("sep") + " || C.node_name FROM tbl_mast_nodes C JOIN tree T ON C.node_parentid = T.node_id WHERE C.active = true) " +
                "SELECT node_id, path FROM tree WHERE node_key = " + _Database.P("key") + ";";
            using (IDataReader dr = _Database.Reader(sql, "id", DatabaseID, "sep", "\\", "key", (short)NodeBusinessLogic.TreeNodeTypes.Category))
            {
                while (dr.Read())
                {
                    // Points found here overwrite their existing entries; other entries stay,
                    // since the dictionary is not cleared.
                    PathByCategoryID[Convert.ToInt32(dr["node_id"])] = dr["path"].ToString();
                }
            }
        }

        /// <summary>The events of the node and of every node under it.</summary>
        private List<Event.Event> GetAllNodeEvents(int ParentID)
        {
            List<string> ids = GetNodeIDs(ParentID);
            // Skips the events query when the node does not exist, since GetNodeIDs then returns
            // nothing.
            return ids.Count == 0 ? new List<Event.Event>() : new EventBusinessLogic().RetrieveEvents(ids.ToArray());
        }

        /// <summary>The settings of every measurement point under the node.</summary>
        private List<CategoryDetail> GetAllCategoryDetails(int ParentID)
        {
            // One query reads the settings rows of every point in the active subtree.
            return ReadCategoryDetails(string.Format(SubtreeSql, _Database.P("id")) +
                "SELECT E.* FROM tree T JOIN tbl_mast_categorydetail E ON E.node_id = T.node_id;", "id", ParentID);
        }

        #endregion Lists

        #region Trees

        /// <summary>The node with everything under it.</summary>
        public NodeBase GetEntireNode(int NodeID)
        {
            return GetTreeStructure(NodeID, "GetEntireNode");
        }

        public DatabaseNode GetEntireDatabase(int DatabaseID)
        {
            return GetTreeStructure(DatabaseID, "GetEntireDatabase") as DatabaseNode;
        }

        public DatabaseNode GetEntireDatabase(int DatabaseID, bool WithNodeIcons, bool WithNavigationImage, bool WithEvents, bool WithAlarmLevel)
        {
            return GetTreeStructure(DatabaseID, WithNodeIcons, WithNavigationImage, WithEvents, WithAlarmLevel) as DatabaseNode;
        }

        public TreeStructure GetEntireDatabaseForExportToSDT340(string schema_code, int DatabaseID)
        {
            return GetEntireDatabaseForExportToGARRALIA340(schema_code, DatabaseID);
        }

        /// <summary>
        /// The data folder as a backup holds it: the database node with its operators, routes,
        /// greases, grease guns and bearings, the flat lists of its tree nodes and measurement
        /// points, and their readings when asked.
        /// </summary>
        public TreeStructure GetEntireDatabaseForBackup(int DatabaseID, bool LoadOperators, bool WithMeasurements)
        {
            // Returns null when the id is missing or is not a data folder, since GetEntireDatabase
            // casts with as.
            DatabaseNode database = GetEntireDatabase(DatabaseID);
            if (database == null)
                return null;

            // The schema is chosen once, so all the reference lists below come from the same one.
            // Surveys, greases, grease guns and bearings are always loaded; operators only on
            // request.
            string schema = SchemaOfSession;
            if (LoadOperators)
                database.Operators = OperatorBusinessLogic.RetrieveAttachedOperators(schema, DatabaseID);
            database.SDT270Surveys = SurveyListBusinessLogic.RetrieveEntireSurvey(schema, DatabaseID);
            database.GreaseList = GreaseBusinessLogic.RetrieveGrease(schema);
            database.GreaseGunList = GreaseGunBusinessLogic.RetrieveGreaseGun(schema);
            database.BearingList = BearingBusinessLogic.RetrieveAllUserBearing(schema);

            TreeStructure data = new TreeStructure();
            data.DatabaseNode = database;
            // Walks the tree depth first in tree order. Children are pushed last to first so they
            // pop first to last, which lists each node before its descendants: children A (with B,
            // C) and D are listed A, B, C, D. Nodes of other classes are not listed, but their
            // children are still walked.
            Stack<NodeBase> pending = new Stack<NodeBase>(database.ChildNodes.AsEnumerable().Reverse());
            while (pending.Count > 0)
            {
                NodeBase node = pending.Pop();
                if (node is MeasurementNode category)
                    data.CategoryList.Add(category);
                else if (node is TreeNode treeNode)
                    data.TreeNodeList.Add(treeNode);
                for (int i = node.ChildNodes.Count - 1; i >= 0; i--)
                    pending.Push(node.ChildNodes[i]);
            }

            // Readings are only queried when asked and when there is at least one point; each of
            // the ten reading kinds is fetched for the same id list.
            if (WithMeasurements && data.CategoryList.Count > 0)
            {
                string[] categoryIDs = data.CategoryList.Select(c => c.NodeID.ToString()).ToArray();
                MeasurementDataAccess measurements = new MeasurementDataAccess();
                data.Measurements.UltrasoundBasicMeasurements = measurements.GetUltrasoundBasicMeasurements(categoryIDs, true, true, false, string.Empty);
                data.Measurements.AccelerometerStaticMeasurements = measurements.GetAcceleroStaticMeasurements(categoryIDs, true, true, false, string.Empty);
                data.Measurements.AccelerometerDynamicMeasurements = measurements.GetAcceleroDynamicMeasurements(categoryIDs, true, true, false, true, true, string.Empty);
                data.Measurements.UltrasoundExtendedMeasurements = measurements.GetUltrasoundExtendedMeasurements(categoryIDs, true, true, false, true, true, string.Empty);
                data.Measurements.AcousticBasicMeasurements = measurements.GetAcousticBasicMeasurements(categoryIDs, true, true, false, string.Empty);
                data.Measurements.AcousticExtendedMeasurements = measurements.GetAcousticExtendedMeasurements(categoryIDs, true, true, false, true, true, string.Empty);
                data.Measurements.HumidityMeasurements = measurements.GetHumidityMeasurements(categoryIDs, true, true, false, string.Empty);
                data.Measurements.RPMMeasurements = measurements.GetRPMMeasurements(categoryIDs, true, true, false, string.Empty);
                data.Measurements.TempretureMeasurements = measurements.GetTemperatureMeasurements(categoryIDs, true, true, false, string.Empty);
                data.Measurements.MassFlowMeasurements = measurements.GetMFLMeasurements(categoryIDs, true, true, false, string.Empty);
            }
            return data;
        }

        /// <summary>
        /// Builds the children of ParentNode from the rows read beforehand for the whole tree:
        /// tree nodes (with icons, navigation picture, events) or, under a tree node without tree
        /// nodes, its measurement points (with settings, alarms and the level of their last
        /// reading). Children come in NodeOrder with ParentNode set; a tree node takes the highest
        /// alarm level of its children.
        /// </summary>
        private void FillNode(NodeBase ParentNode, List<NodeBase> NodeList, List<NodeImageRel> NodeImageRelList, List<NodeImageRel> NodeImageNavList,
            List<Event.Event> NodeEventList, List<CategoryDetail> CategoryDetailList, List<AlarmInNode> AlarmHeaderList,
            List<DataRow> USAlarmList, List<DataRow> AcousticStaticAlarmList, List<DataRow> RPMAlarmList, List<DataRow> TempAlarmList,
            List<DataRow> MFLAlarmList, List<DataRow> HumAlarmList, List<DataRow> AcceleroAlarmList,
            Hashtable IsUSAlarm, Hashtable IsAcousticAlarm, Hashtable IsAcousticStaticAlarm, Hashtable IsRPMAlarm, Hashtable IsTempAlarm,
            Hashtable IsHumAlarm, Hashtable IsAcceleroAlarm)
        {
            // Measurement points are leaves: only data folders and tree nodes get children.
            if (ParentNode.TreeNodeType != NodeBusinessLogic.TreeNodeTypes.Database && ParentNode.TreeNodeType != NodeBusinessLogic.TreeNodeTypes.TreeNode)
                return;

            int parentID = Convert.ToInt32(ParentNode.NodeID);
            // Tree node children come from the preloaded lists; when there are any, no measurement
            // points are looked for under this node.
            List<NodeBase> children = GetTreeNodes(parentID, NodeList, NodeImageRelList, NodeImageNavList, NodeEventList);
            if (children.Count > 0)
            {
                ParentNode.ChildNodeType = NodeBusinessLogic.ChildNodeTypes.TreeNode;
                foreach (TreeNode child in children.OfType<TreeNode>())
                {
                    // The navigation relation comes from the preloaded list, but each child that
                    // has one costs its own RetrieveImage call.
                    NodeImageRel navigation = NodeImageNavList.Find(r => r.NodeID == child.NodeID);
                    if (navigation != null)
                        child.NavigationImage = _ImageManager.RetrieveImage(navigation.ImageID);
                    child.ParentNode = ParentNode;
                    // NodeCounter goes up once for each child attached, across the whole
                    // recursion.
                    NodeCounter++;
                    // Each child's subtree is finished before the next sibling, so its alarm
                    // levels are already rolled up when this node rolls up its own below.
                    FillNode(child, NodeList, NodeImageRelList, NodeImageNavList, NodeEventList, CategoryDetailList, AlarmHeaderList,
                        USAlarmList, AcousticStaticAlarmList, RPMAlarmList, TempAlarmList, MFLAlarmList, HumAlarmList, AcceleroAlarmList,
                        IsUSAlarm, IsAcousticAlarm, IsAcousticStaticAlarm, IsRPMAlarm, IsTempAlarm, IsHumAlarm, IsAcceleroAlarm);
                }
            }
            else if (ParentNode is TreeNode)
            {
                // Acoustic and mass flow readings have the single-value layout of the static
                // acoustic and RPM rows.
                children = GetCategories(parentID, NodeList, CategoryDetailList, AlarmHeaderList,
                    USAlarmList, AcousticStaticAlarmList, RPMAlarmList, TempAlarmList, MFLAlarmList, HumAlarmList, AcceleroAlarmList,
                    IsUSAlarm, IsAcousticStaticAlarm, IsRPMAlarm, IsTempAlarm, IsRPMAlarm, IsHumAlarm, IsAcceleroAlarm);
                // ChildNodeType stays as it was when no point is found.
                if (children.Count > 0)
                    ParentNode.ChildNodeType = NodeBusinessLogic.ChildNodeTypes.Category;
                foreach (NodeBase child in children)
                {
                    child.ParentNode = ParentNode;
                    NodeCounter++;
                }
            }
            // Replaces any earlier children, even with an empty list, so a data folder with no
            // tree node children ends up with none.
            ParentNode.ChildNodes = children;

            // Data folders get no rolled-up level, and a tree node with no children keeps the
            // levels it already had.
            if (ParentNode is TreeNode branch && children.Count > 0)
                RollUpAlarmLevels(branch);
        }

        /// <summary>The tree node takes the highest (lube) alarm level of its children.</summary>
        private static void RollUpAlarmLevels(TreeNode Branch)
        {
            // The highest LevelID wins and null levels are ignored: children at levels 1, none and
            // 3 give 3. With equal levels the first child's object is kept, and with no level at
            // all the result is null.
            AlarmLevel level = null;
            LubeAlarmLevel lubeLevel = null;
            bool uninitializedLube = false;
            foreach (NodeBase child in Branch.ChildNodes)
            {
                AlarmLevel childLevel = null;
                LubeAlarmLevel childLube = null;
                if (child is TreeNode treeChild)
                {
                    childLevel = treeChild.AlarmLevel;
                    childLube = treeChild.LubeAlarmLevel;
                    // The uninitialized-lube flag spreads upward from any tree node child that has
                    // it.
                    uninitializedLube |= treeChild.UnInitializedLubeData;
                }
                else if (child is MeasurementNode category)
                {
                    childLevel = category.AlarmLevel;
                    childLube = category.LubeAlarmLevel;
                    // A point counts as uninitialized when it has an alarm level, is static
                    // LubeSense and has no bearing set.
                    uninitializedLube |= childLevel != null && category.IsLubeSenseStatic && category.CategoryDetail.BearingID == null;
                }
                if (childLevel != null && (level == null || childLevel.LevelID > level.LevelID))
                    level = childLevel;
                if (childLube != null && (lubeLevel == null || childLube.LevelID > lubeLevel.LevelID))
                    lubeLevel = childLube;
            }
            // Overwrites the branch's earlier values, with null when no child has a level.
            Branch.AlarmLevel = level;
            Branch.LubeAlarmLevel = lubeLevel;
            Branch.UnInitializedLubeData = uninitializedLube;
        }

        #endregion Trees
    }
}
