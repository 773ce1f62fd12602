/*
 * Persists the nodes of a data folder into tbl_mast_nodes and the tables beside them. Every
 * statement is built as SQL text with named parameters through _Database.P and _Database.Command.
 * Small helpers attach commands to an optional transaction. InTransaction either joins the live
 * transaction of _Database or opens, commits or rolls back one of its own, and clears the
 * persistence cache on any failure. Saves insert the node row and then link pictures or alarms in
 * the same transaction, deletes clear a whole subtree from every table naming node ids before the
 * nodes, and merging walks an imported tree recursively while filling Hashtables that map old ids
 * to new ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Persistency.DAL;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.SystemImage;

namespace UltraWave_Suite.Node
{
    /// <summary>
    /// Writing nodes to tbl_mast_nodes (every column, values as parameters), deleting subtrees,
    /// and the parts stored beside a node: its pictures (tbl_mast_nodeimages) and the alarms
    /// attached to a measurement point (tbl_mast_alarminnode).
    /// </summary>
    public partial class NodeDataAccess
    {
        #region Commands

        /// <summary>
        /// Builds the parameterised command through _Database and enlists it in Trans when one is
        /// given; with a null Trans the Transaction property is left as _Database.Command set it.
        /// </summary>
        private IDbCommand CommandIn(IDbTransaction Trans, string Sql, object[] NameValues)
        {
            IDbCommand cmd = _Database.Command(Sql, NameValues);
            if (Trans != null)
                cmd.Transaction = Trans;
            return cmd;
        }

        /// <summary>
        /// NameValues alternates parameter names and values, e.g. "node", 5, "img", 12; returns the
        /// affected row count and disposes the command afterwards.
        /// </summary>
        private int RunIn(IDbTransaction Trans, string Sql, params object[] NameValues)
        {
            using (IDbCommand cmd = CommandIn(Trans, Sql, NameValues))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        private object ScalarIn(IDbTransaction Trans, string Sql, params object[] NameValues)
        {
            using (IDbCommand cmd = CommandIn(Trans, Sql, NameValues))
            {
                object value = cmd.ExecuteScalar();
                // DBNull becomes null so callers can test with null checks; a query that returns
                // no rows already gives null from ExecuteScalar.
                return value == DBNull.Value ? null : value;
            }
        }

        /// <summary>Runs Work in the live transaction, or in one of its own that it commits.</summary>
        private T InTransaction<T>(Func<IDbTransaction, T> Work)
        {
            // own is true only when no transaction was live and BeginTransaction succeeded; a live
            // transaction short-circuits the call, and if BeginTransaction returns false, Work
            // still runs but nothing is committed here.
            bool own = _Database.CurrentTransaction == null && _Database.BeginTransaction();
            try
            {
                // CurrentTransaction is read after the begin, so Work receives the transaction
                // just opened or the caller's.
                T result = Work(_Database.CurrentTransaction);
                if (own)
                    _Database.CommitTransaction();
                return result;
            }
            catch
            {
                // Only an owned transaction is rolled back and a caller's is left to the caller,
                // but the persistence cache is cleared in both cases before the exception is
                // rethrown unchanged.
                if (own)
                    _Database.RollBackTransaction();
                PersistenceFacade.GetInstance.ClearCache();
                throw;
            }
        }

        /// <summary>
        /// Both InsertNodeRow and UpdateNodeRow bind these names, so the statements must keep using
        /// them. tagid and uid both come from m_guid, one as text and one as a Guid. A null
        /// NodeOrder asks GetNextOrderNumber for the parent's next slot, with a null ParentID
        /// converting to 0.
        /// </summary>
        private object[] NodeValues(NodeBase Node)
        {
            return new object[]
            {
                "name", Node.NodeName, "name170", Node.NodeName170, "parent", Node.ParentID, "key", (short)Node.TreeNodeType,
                "type340", (short)Node.TreeNodeType340, "order", Node.NodeOrder ?? GetNextOrderNumber(Convert.ToInt32(Node.ParentID)),
                "tag", Node.m_guid.ToString(), "uid", Node.m_guid, "active", Node.m_isActive, "status", (short)Node.AssetOperationType,
                "path", Node.AssetOriginalPath, "pathid", Node.AssetOriginalPathId
            };
        }

        /// <summary>Inserts the node's row (a new uid when it has none); returns its new id.</summary>
        private int InsertNodeRow(NodeBase Node, IDbTransaction Trans)
        {
            // The Guid is written onto Node itself before the values are built, so the caller's
            // object keeps the uid stored in the row.
            if (Node.m_guid == Guid.Empty)
                Node.m_guid = Guid.NewGuid();
            // The VALUES list uses the same names in the same column order as the insert;
            // RETURNING node_id makes ScalarIn yield the id the sequence default gave the row.
            return Convert.ToInt32(ScalarIn(Trans,
                "INSERT INTO tbl_mast_nodes (node_name, node_name_170, node_parentid, node_key, node_type_340, node_order, tagid, uid, active, asset_status, asset_original_path, asset_original_path_id) " +
                "VALUES (" + string.Join(", ", new[] { "name", "name170", "parent", "key", "type340", "order", "tag", "uid", "active", "status", "path", "pathid" }.Select(n => _Database.P(n))) +
                ") RETURNING node_id;", NodeValues(Node)));
        }

        /// <summary>
        /// Rewrites every column except tagid and uid, which keep their inserted values; the tag
        /// and uid pairs are bound but not used. A node without NodeOrder gets the parent's next
        /// order number and so moves last. True when a row with that NodeID changed.
        /// </summary>
        private bool UpdateNodeRow(NodeBase Node, IDbTransaction Trans)
        {
            return RunIn(Trans, "UPDATE tbl_mast_nodes SET node_name = " + _Database.P("name") + ", node_name_170 = " + _Database.P("name170") +
                ", node_parentid = " + _Database.P("parent") + ", node_key = " + _Database.P("key") + ", node_type_340 = " + _Database.P("type340") +
                ", node_order = " + _Database.P("order") + ", active = " + _Database.P("active") + ", asset_status = " + _Database.P("status") +
                ", asset_original_path = " + _Database.P("path") + ", asset_original_path_id = " + _Database.P("pathid") +
                " WHERE node_id = " + _Database.P("id") + ";", NodeValues(Node).Concat(new object[] { "id", Node.NodeID }).ToArray()) > 0;
        }

        #endregion Commands

        #region Save and update

        /// <summary>Saves a new measurement point with its settings; sets its NodeID.</summary>
        public bool SaveCategory(MeasurementNode CurrentCategory)
        {
            // NodeID is set only when the save gave an id, so a failed save leaves the previous
            // value on the object.
            int? id = SaveCategoryNode(CurrentCategory);
            if (id != null)
                CurrentCategory.NodeID = id;
            return id != null;
        }

        public TreeNode SaveAndGetTreeNode(TreeNode CurrentTreeNode)
        {
            int? id = SaveTreeNodeNode(CurrentTreeNode);
            // The node is read back through GetTreeNode, so the result carries what the database
            // holds; null means the save returned no id.
            return id == null ? null : GetTreeNode(id.Value);
        }

        public MeasurementNode SaveAndGetCategory(MeasurementNode CurrentCategory)
        {
            int? id = SaveCategoryNode(CurrentCategory);
            return id == null ? null : GetCategory(id.Value);
        }

        /// <summary>Saves a data folder node with its icon inside the caller's transaction.</summary>
        private int? SaveDatabaseNode(DatabaseNode CurrentDatabase, IDbTransaction Trans)
        {
            // The insert works on a clone, so the caller's ParentID and NodeOrder stay null when
            // they were null; only the uid is carried back to the original.
            DatabaseNode row = CurrentDatabase.Clone() as DatabaseNode;
            // A data folder without a parent goes under the root parent returned by
            // GetRootParentID.
            if (row.ParentID == null)
                row.ParentID = GetRootParentID();
            if (row.NodeOrder == null)
                row.NodeOrder = GetNextOrderNumber(Convert.ToInt32(row.ParentID));
            // The uid is copied onto the clone explicitly, and after InsertNodeRow fills an empty
            // one it is copied back to the caller's node.
            row.m_guid = CurrentDatabase.m_guid;
            int id = InsertNodeRow(row, Trans);
            CurrentDatabase.m_guid = row.m_guid;
            // Only a present icon is linked; SaveNodeImage stores it in the image table first when
            // it has no ImageID.
            if (CurrentDatabase.DatabaseIcon != null)
                SaveNodeImage(CurrentDatabase.DatabaseIcon, id, Trans);
            ClearCache();
            return id;
        }

        /// <summary>Writes the data folder node and its icon inside the caller's transaction.</summary>
        public bool UpdateDatabase(DatabaseNode CurrentDatabase, IDbTransaction Trans)
        {
            // Unlike the save, the update sets the root parent on the caller's object itself.
            if (CurrentDatabase.ParentID == null)
                CurrentDatabase.ParentID = GetRootParentID();
            bool updated = UpdateNodeRow(CurrentDatabase, Trans);
            // Replaces the node's links of every icon type with this icon; a null icon leaves the
            // node with no icon links.
            UpdateNodeImage(ImageBusinessLogic.ImageTypes.NodeImage, CurrentDatabase.DatabaseIcon, Convert.ToInt32(CurrentDatabase.NodeID), Trans);
            ModifyDatabase(CurrentDatabase);
            ClearCache();
            return updated;
        }

        public bool UpdateTreeNode(TreeNode CurrentTreeNode)
        {
            // Wraps the overload taking a transaction, joining a caller's live transaction when
            // there is one.
            return InTransaction(trans => UpdateTreeNode(CurrentTreeNode, trans));
        }

        public bool UpdateCategory(MeasurementNode CurrentCategory)
        {
            return InTransaction(trans => UpdateCategory(CurrentCategory, trans));
        }

        /// <summary>
        /// The fault-frequency bearing and speed of the point go to the other bearing and dynamic
        /// LUBEsense points under the same parent.
        /// </summary>
        public bool PropagateCategoryBearingFaultFreq(int? _CategoryID, int? _ParentCategoryID, int? bearingFaultFreqId, double? bearingRotatingSpeed)
        {
            // The soft ids are the fault-frequency bearing sensors plus two further ids, sent as
            // one array parameter and matched with = ANY.
            string[] softIDs = SensorBusinessLogic.FaultFrequencyBearingSensors.Concat(new[] { "0x0322", "0x0422" }).ToArray();
            // Targets the category details of active siblings under the parent, excluding the
            // point itself. A null category or parent id becomes 0, so a null parent targets the
            // active nodes whose parent is 0. RunIn gets no transaction here.
            RunIn(null, "UPDATE tbl_mast_categorydetail SET bearing_ff_id = " + _Database.P("ff") + ", bearing_rotating_speed = " + _Database.P("speed") +
                " WHERE node_id <> " + _Database.P("cat") + " AND soft_id = ANY(" + _Database.P("softs") + ")" +
                " AND node_id IN (SELECT node_id FROM tbl_mast_nodes WHERE node_parentid = " + _Database.P("parent") + " AND active = true);",
                "ff", bearingFaultFreqId, "speed", bearingRotatingSpeed, "cat", _CategoryID ?? 0, "softs", softIDs, "parent", _ParentCategoryID ?? 0);
            // Returns true whatever the number of rows changed.
            return true;
        }

        /// <summary>
        /// The lube settings of a LUBEsense point go to its static and dynamic LUBEsense siblings.
        /// </summary>
        public bool CopyLUBEsenseSettings(int? _CategoryID, int? _ParentCategoryID)
        {
            // Each name is joined as "col = S.col", so every entry must be a column of
            // tbl_mast_categorydetail.
            string[] columns = { "cat_intervel", "intervel_type", "recordtime", "grease_id", "greasegun_id", "bearing_lube_id", "max_grease_qty", "max_grease_shot",
                                 "bearing_rotating_speed", "replenishment", "nb_shot_step1", "nb_shot_step2", "nb_shot_other_step", "churning_time" };
            // S is the source point's detail row and D each sibling's: active, same parent,
            // soft_id among the three listed. D.node_id <> S.node_id keeps the source from being
            // rewritten; if the source has no detail row, the join finds nothing and no row
            // changes.
            RunIn(null, "UPDATE tbl_mast_categorydetail D SET " + string.Join(", ", columns.Select(c => c + " = S." + c)) +
                " FROM tbl_mast_categorydetail S WHERE S.node_id = " + _Database.P("cat") + " AND D.node_id <> S.node_id AND D.soft_id = ANY(" + _Database.P("softs") + ")" +
                " AND D.node_id IN (SELECT node_id FROM tbl_mast_nodes WHERE node_parentid = " + _Database.P("parent") + " AND active = true);",
                "cat", _CategoryID ?? 0, "softs", new[] { "0x0222", "0x0322", "0x0422" }, "parent", _ParentCategoryID ?? 0);
            return true;
        }

        #endregion Save and update

        #region Delete

        public bool DeleteNode(int NodeID)
        {
            // Runs the transaction overload in the caller's live transaction or in one of its own
            // that is committed or rolled back.
            return InTransaction(trans => DeleteNode(NodeID, trans));
        }

        /// <summary>
        /// Deletes the node and everything under it: their rows in every table of the data folder
        /// that holds a node_id (point settings, pictures, alarms, readings, events…), then the
        /// nodes themselves.
        /// </summary>
        public bool DeleteNode(int NodeID, IDbTransaction Trans)
        {
            // GetNodeIDs supplies the subtree's ids as strings; an empty list means nothing is
            // found and nothing is deleted.
            List<string> ids = GetNodeIDs(NodeID);
            if (ids.Count == 0)
                return false;
            int[] nodeIDs = ToIDs(ids);

            // Every column that names a node: the node_id columns and the foreign keys on
            // tbl_mast_nodes (e.g. the tree_id of the route items).
            List<KeyValuePair<string, string>> columns = new List<KeyValuePair<string, string>>();
            // The first half of the UNION finds every base table in the current schema with a
            // node_id column, the second every table with a foreign key to tbl_mast_nodes, taking
            // only the key's first column. UNION drops pairs found by both.
            using (IDbCommand cmd = CommandIn(Trans, "SELECT C.table_name::text, C.column_name::text FROM information_schema.columns C JOIN information_schema.tables T" +
                " ON T.table_schema = C.table_schema AND T.table_name = C.table_name WHERE C.table_schema = current_schema() AND C.column_name = 'node_id'" +
                " AND T.table_type = 'BASE TABLE' AND C.table_name <> 'tbl_mast_nodes'" +
                " UNION SELECT R.relname::text, A.attname::text FROM pg_constraint K JOIN pg_class R ON R.oid = K.conrelid" +
                " JOIN pg_attribute A ON A.attrelid = K.conrelid AND A.attnum = K.conkey[1]" +
                " WHERE K.contype = 'f' AND K.confrelid = 'tbl_mast_nodes'::regclass AND R.relname <> 'tbl_mast_nodes'" +
                " ORDER BY 1, 2;", new object[0]))
            using (IDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                    columns.Add(new KeyValuePair<string, string>(dr.GetString(0), dr.GetString(1)));
            }
            // OrderBy on a bool puts false first and is stable, so tables keep their alphabetical
            // order and tbl_mast_alarmheader comes last. Table and column names are quoted with
            // inner quotes doubled.
            foreach (KeyValuePair<string, string> column in columns.OrderBy(c => c.Key == "tbl_mast_alarmheader"))
            {
                // Template alarms are shared by many points and stay.
                RunIn(Trans, "DELETE FROM \"" + column.Key.Replace("\"", "\"\"") + "\" WHERE \"" + column.Value.Replace("\"", "\"\"") + "\" = ANY(" + _Database.P("ids") + ")" +
                    (column.Key == "tbl_mast_alarmheader" ? " AND template = false;" : ";"), "ids", nodeIDs);
            }
            // The nodes themselves are removed only after every row naming them.
            RunIn(Trans, "DELETE FROM tbl_mast_nodes WHERE node_id = ANY(" + _Database.P("ids") + ");", "ids", nodeIDs);

            // The in-memory tree and the category view list drop the same ids only after all
            // deletes succeeded; a throw above leaves them as they were.
            RemoveNode(ids);
            _CategoryViewList?.RemoveAll(c => nodeIDs.Contains(Convert.ToInt32(c.NodeID)));
            ClearCache();
            return true;
        }

        #endregion Delete

        #region Merge

        /// <summary>
        /// Merges a tree read from elsewhere into this data folder: a node whose name already
        /// exists under its (mapped) parent is reused, any other node is added at the end of its
        /// parent. NodeIDs and CategoryIDs map the old ids to the ids here; CategoryList receives
        /// the ids of the points added.
        /// </summary>
        public bool MergeEntireNode(NodeBase CurrentNode, Hashtable NodeIDs, Hashtable OperatorIDs, Hashtable GreaseIDs, Hashtable GreaseGunIDs,
            Hashtable BearingIDs, IDbTransaction Trans, Statistics Counter, List<string> CategoryList, Hashtable CategoryIDs, string NodePath,
            List<NodeBase> SelectCount)
        {
            // oldID is the key under which the new id is stored in NodeIDs, where the children
            // look up their parent.
            string oldID = CurrentNode.NodeID.ToString();
            int? newID = null;

            if (CurrentNode is DatabaseNode database)
            {
                // A data folder is matched by name among active database nodes anywhere, lowest id
                // first, not under a particular parent.
                newID = DbParams.ToInt(ScalarIn(Trans, "SELECT node_id FROM tbl_mast_nodes WHERE node_name = " + _Database.P("name") + " AND node_key = " + _Database.P("key") +
                    " AND active = true ORDER BY node_id LIMIT 1;", "name", database.NodeName, "key", (short)NodeBusinessLogic.TreeNodeTypes.Database));
                if (newID == null)
                {
                    // Parent, order and uid are cleared on the clone, so SaveDatabaseNode puts it
                    // under the root at the next order number and InsertNodeRow gives it a fresh
                    // uid.
                    DatabaseNode copy = database.Clone() as DatabaseNode;
                    copy.ParentID = null;
                    copy.NodeOrder = null;
                    copy.m_guid = Guid.Empty;
                    newID = SaveDatabaseNode(copy, Trans);
                }
                // These restores run whether the folder was found or added. The maps passed here
                // are the ones MapID reads for points below, which are merged after this node.
                new Operator.OperatorBusinessLogic().RestoreOperators(newID.Value, database.Operators, OperatorIDs, Trans, Counter);
                new Grease.GreaseBusinessLogic().RestoreGreases(database.GreaseList, GreaseIDs, Trans, Counter);
                new GreaseGun.GreaseGunBusinessLogic().RestoreGreaseGuns(database.GreaseGunList, GreaseGunIDs, Trans, Counter);
                new Bearing.BearingBusinessLogic().RestoreBearings(database.BearingList, BearingIDs, Trans, Counter);
            }
            else
            {
                // The parent's new id is looked up under its old id; the recursion records a node
                // before visiting its children. An unmapped parent keeps its old id, e.g. old
                // parent 12 mapped to "40" gives 40.
                int parentID = Convert.ToInt32(NodeIDs[CurrentNode.ParentID.ToString()] ?? CurrentNode.ParentID);
                // A node with the same name under that parent is reused, so the imported children
                // merge into it instead of duplicating it.
                newID = GetNodeID(CurrentNode.NodeName, parentID);
                if (newID == null)
                {
                    NodeBase copy = CurrentNode.Clone() as NodeBase;
                    copy.ParentID = parentID;
                    copy.NodeOrder = GetNextOrderNumber(parentID);
                    copy.m_guid = Guid.Empty;
                    if (copy is MeasurementNode category)
                    {
                        CategoryDetail detail = category.CategoryDetail;
                        if (detail != null)
                        {
                            // The detail's grease, grease-gun and bearing ids are turned into the
                            // ids in this data folder; the fault-frequency bearing uses the
                            // bearing map too.
                            detail.GreaseId = MapID(GreaseIDs, detail.GreaseId);
                            detail.GreaseGunId = MapID(GreaseGunIDs, detail.GreaseGunId);
                            detail.BearingID = MapID(BearingIDs, detail.BearingID);
                            detail.BearingFaultFreqID = MapID(BearingIDs, detail.BearingFaultFreqID);
                        }
                        newID = SaveCategoryNode(category, Trans);
                        if (Counter != null)
                            Counter.NewCategories++;
                        // Only points actually added go into CategoryList; a reused point is
                        // recorded just in CategoryIDs.
                        CategoryList.Add(newID.ToString());
                    }
                    else
                    {
                        newID = SaveTreeNodeNode(copy as TreeNode, Trans);
                    }
                }
                if (CurrentNode is MeasurementNode)
                    CategoryIDs[oldID] = newID.ToString();
            }

            // Stored before the children are visited, since each child reads its parent's new id
            // from NodeIDs.
            NodeIDs[oldID] = newID.ToString();
            NodeCounter++;
            // With a selection the progress value is capped at SelectCount.Count + 1; e.g. three
            // selected nodes and NodeCounter 7 report 4.
            _NodeCounterDelegate?.Invoke(SelectCount == null ? NodeCounter : Math.Min(NodeCounter, SelectCount.Count + 1));
            Log.Instance.LogMsg("merged node " + NodePath + " as " + newID, Log.Level.Verbose);

            // Depth-first: each child carries the path extended with a backslash and its own name.
            foreach (NodeBase child in CurrentNode.ChildNodes)
            {
                MergeEntireNode(child, NodeIDs, OperatorIDs, GreaseIDs, GreaseGunIDs, BearingIDs, Trans, Counter, CategoryList, CategoryIDs,
                    NodePath + "\\" + child.NodeName, SelectCount);
            }
            return true;
        }

        private static int? MapID(Hashtable IDs, int? ID)
        {
            // Ids are stored as string keys; a null id, a null map or an id missing from the map
            // is returned unchanged. With map {"5":"9"}, 5 becomes 9 and 6 stays 6.
            return ID != null && IDs != null && IDs.ContainsKey(ID.ToString()) ? Convert.ToInt32(IDs[ID.ToString()]) : ID;
        }

        #endregion Merge

        #region Node pictures

        private static List<ImageBusinessLogic.ImageTypes> PictureTypes(ImageBusinessLogic.ImageTypes ImageType)
        {
            // A navigation picture is its own group; any other type selects the whole _IconTypes
            // group, so replacing one icon clears every icon kind.
            return ImageType == ImageBusinessLogic.ImageTypes.NavigationImage
                ? new List<ImageBusinessLogic.ImageTypes>() { ImageBusinessLogic.ImageTypes.NavigationImage } : _IconTypes;
        }

        /// <summary>Links the picture to the node (storing the picture first when it is new).</summary>
        private bool SaveNodeImage(SysImage CurrentImage, int CurrentNodeID, IDbTransaction Trans)
        {
            if (CurrentImage == null)
                return false;
            if (CurrentImage.ImageID == null)
                CurrentImage.ImageID = _ImageManager.SaveImage(CurrentImage, Trans);
            // An image that still has no id after SaveImage is not linked, and false is returned.
            if (CurrentImage.ImageID == null)
                return false;
            RunIn(Trans, "INSERT INTO tbl_mast_nodeimages (node_id, img_id, uid) VALUES (" + _Database.P("node") + ", " + _Database.P("img") + ", " + _Database.P("uid") + ");",
                "node", CurrentNodeID, "img", CurrentImage.ImageID, "uid", Guid.NewGuid());
            return true;
        }

        private bool SaveNodeImages(List<SysImage> Images, int CurrentNodeID, IDbTransaction Trans)
        {
            bool saved = true;
            foreach (SysImage image in Images ?? new List<SysImage>())
            {
                // &= lets the loop continue after a failure so every picture is tried; the result
                // is true only if all were linked, and true for a null or empty list.
                saved &= SaveNodeImage(image, CurrentNodeID, Trans);
            }
            return saved;
        }

        /// <summary>The node's pictures of this kind (icons or navigation picture) become Images.</summary>
        private bool UpdateNodeImages(ImageBusinessLogic.ImageTypes ImageType, List<SysImage> Images, int CurrentNodeID, IDbTransaction Trans)
        {
            // Only the links are deleted, joined to tbl_mast_sysimages to select by image type;
            // the image rows stay.
            RunIn(Trans, "DELETE FROM tbl_mast_nodeimages I USING tbl_mast_sysimages S WHERE S.img_id = I.img_id AND I.node_id = " + _Database.P("node") +
                " AND S.img_type = ANY(" + _Database.P("types") + ");", "node", CurrentNodeID, "types", PictureTypes(ImageType).Select(t => (int)t).ToArray());
            return SaveNodeImages(Images, CurrentNodeID, Trans);
        }

        private bool UpdateNodeImage(ImageBusinessLogic.ImageTypes ImageType, SysImage Image, int CurrentNodeID, IDbTransaction Trans)
        {
            // A null image becomes an empty list, which removes the links of that group and adds
            // none.
            return UpdateNodeImages(ImageType, Image == null ? new List<SysImage>() : new List<SysImage>() { Image }, CurrentNodeID, Trans);
        }

        #endregion Node pictures

        #region Attached alarms

        /// <summary>Attaches the alarms to the point (storing an alarm first when it is new).</summary>
        private bool SaveAttachedAlarms(int CategoryID, List<Alarm.Alarm> Alarms, IDbTransaction Trans)
        {
            foreach (Alarm.Alarm alarm in Alarms ?? new List<Alarm.Alarm>())
            {
                // A new alarm is stored first through AlarmDataAccess; one still without an id is
                // skipped and not attached.
                if (alarm.AlarmID == null)
                    alarm.AlarmID = new AlarmDataAccess().SaveAndGetAlarmID(alarm, Trans);
                if (alarm.AlarmID == null)
                    continue;
                // ON CONFLICT makes attaching an alarm already linked to the point a no-op, so
                // repeated saves add no duplicate links.
                RunIn(Trans, "INSERT INTO tbl_mast_alarminnode (ah_id, node_id) VALUES (" + _Database.P("id") + ", " + _Database.P("node") + ") ON CONFLICT (ah_id, node_id) DO NOTHING;",
                    "id", alarm.AlarmID, "node", CategoryID);
            }
            // Returns true even when some alarms were skipped.
            return true;
        }

        /// <summary>
        /// The point's attachments become Alarms. An empty list leaves them as they are (a point
        /// loaded without its alarms keeps them; detaching goes through the alarm module).
        /// </summary>
        private bool UpdateAttachedAlarms(int CategoryID, List<Alarm.Alarm> Alarms, IDbTransaction Trans)
        {
            if (Alarms == null || Alarms.Count == 0)
                return true;
            // Attaching first gives new alarms their ids, which the delete below must keep.
            SaveAttachedAlarms(CategoryID, Alarms, Trans);
            // Detaches every alarm of the point not in the list; alarms that could not be saved
            // have no id and so are not in the kept set.
            RunIn(Trans, "DELETE FROM tbl_mast_alarminnode WHERE node_id = " + _Database.P("node") + " AND NOT (ah_id = ANY(" + _Database.P("ids") + "));",
                "node", CategoryID, "ids", Alarms.Where(a => a.AlarmID != null).Select(a => a.AlarmID.Value).ToArray());
            return true;
        }

        #endregion Attached alarms
    }
}
