/*
 * Checks node names for clashes, works out the next sort position under a parent, copies
 * lubrication and fault-frequency bearing settings from a sibling category into another, tells
 * whether a category belongs to an extended sensor group, and loads node trees and category lists.
 * Each query method first writes its SQL into the shared _sSQL field and then runs it through
 * ExecuteReader, so the field holds whichever query was built last. Most queries come in two
 * forms: the SQLite form matches rows whatever their active flag, while the form for other
 * database types adds active=true so inactive rows are ignored. Tree loading either fetches
 * children, images, events, category details, alarm headers and alarm readings for a parent in
 * bulk and hands them to FillNode in one call, or passes flags to GetNode and FillNode.
 * FillCategories walks a tree recursively and collects the categories found under its leaf
 * branches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using UltraWave_Suite;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Event;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.SystemImage;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.Node
{
    public partial class NodeDataAccess : DataAccess
    {
        #region Node data access procedures

        /// <summary>
        /// Check if the node name exsits in the collection
        /// </summary>
        /// <param name="CurrentNode"></param>
        /// <param name="CurrentMode"></param>
        /// <returns></returns>
        public bool NodeNameExsits(NodeBase CurrentNode, BLShared.UIModes CurrentMode)
        {
            // The reader stays null until ExecuteReader succeeds, which lets the finally block
            // tell whether there is anything to close.
            IDataReader reader = null;
            Boolean ReturnValue = false;
            // Only NewEntry and EditEntry build a query; any other mode is logged and rejected
            // before the database is queried.
            switch (CurrentMode)
            {
                // For a new node, every existing row with the same name in the same place counts
                // as a clash, since the node has no ID of its own yet to exclude.
                case BLShared.UIModes.NewEntry:             //for new node
                    if (CurrentNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                    {
                        // The cast relies on TreeNodeType matching the object's real class; on a
                        // mismatch "as" gives null and the NodeName access below throws.
                        TreeNode TheTreeNode = CurrentNode as TreeNode;
                        // SQLite matches rows regardless of the active flag, while other database
                        // types add active=true, so on those an inactive sibling with the same
                        // name does not block the name.
                        if (this._Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                        {
                            // Single quotes in the name are doubled so the name stays inside the
                            // SQL string literal, e.g. Fan's Motor becomes 'Fan''s Motor'.
                            // ParentID limits the clash to siblings under the same parent.
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where node_name='{0}' and node_parentid={1};",
                                                            TheTreeNode.NodeName.Replace("'", "''"), TheTreeNode.ParentID);
                        }
                        else
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where active=true and node_name='{0}' and node_parentid={1};",
                                                        TheTreeNode.NodeName.Replace("'", "''"), TheTreeNode.ParentID);
                        }
                    }
                    else if (CurrentNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                    {
                        MeasurementNode TheCategory = CurrentNode as MeasurementNode;
                        // Three cases: SQLite uses the plain name check. On other databases, when
                        // IsLubeSense and BLShared.IsGARRALIA340DataFolder both hold, the name is
                        // ignored. That query returns a row, and so reports a clash, when the
                        // parent already has any active child whose category detail carries one of
                        // the three listed soft_id values, so a second such subcategory is refused
                        // whatever it is called. Children without a category detail row do not
                        // match, since their soft_id is null. Otherwise the usual active name
                        // check applies.
                        if (this._Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where node_name='{0}' and node_parentid={1};",
                                                            TheCategory.NodeName.Replace("'", "''"), TheCategory.ParentID);
                        }
                        else if (TheCategory.IsLubeSense && BLShared.IsGARRALIA340DataFolder)
                        {
                            //70-00 do not allow more than 1 subcat under Dogbone
                            _sSQL = String.Format(@"select n.node_id from tbl_mast_nodes n left join tbl_mast_categorydetail c on c.node_id = n.node_id
                                          where n.active=true and c.soft_id in ('0x0322','0x0422','0x0522') and n.node_parentid={0};",
                                        TheCategory.ParentID);
                        }
                        else
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where active=true and node_name='{0}' and node_parentid={1};",
                                                        TheCategory.NodeName.Replace("'", "''"), TheCategory.ParentID);
                        }
                    }
                    else if (CurrentNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Database)
                    {
                        // Database nodes are not matched by parent. Instead node_key is compared
                        // with the Database member of TreeNodeTypes, whose GetHashCode yields the
                        // enum's integer value. So any other database node with the same name
                        // counts as a clash.
                        if (this._Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where node_name='{0}' and node_key={1};",
                                                                CurrentNode.NodeName.Replace("'", "''"), NodeBusinessLogic.TreeNodeTypes.Database.GetHashCode());
                        }
                        else
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where active=true and node_name='{0}' and node_key={1};",
                                                                CurrentNode.NodeName.Replace("'", "''"), NodeBusinessLogic.TreeNodeTypes.Database.GetHashCode());
                        }

                    }
                    break;
                // When editing, the node's own row is excluded with node_id<>NodeID, so saving a
                // node under its unchanged name does not report a clash with itself.
                case BLShared.UIModes.EditEntry:
                    if (CurrentNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                    {
                        TreeNode TheTreeNode = CurrentNode as TreeNode;
                        if (this._Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                        {
                            // E.g. node 12 named Pump under parent 3: if row 15 is also named Pump
                            // under parent 3, a row comes back and the result is true. If row 12
                            // is the only Pump there, no row comes back and the result is false.
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where node_name='{0}' and node_id<>{1} and node_parentid={2};",
                                                          TheTreeNode.NodeName.Replace("'", "''"), TheTreeNode.NodeID, TheTreeNode.ParentID);
                        }
                        else
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where active=true and node_name='{0}' and node_id<>{1} and node_parentid={2};",
                                                          TheTreeNode.NodeName.Replace("'", "''"), TheTreeNode.NodeID, TheTreeNode.ParentID);
                        }

                    }
                    else if (CurrentNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                    {
                        // Editing a category has no lubrication-subcategory limit; only the name
                        // check under the same parent applies.
                        MeasurementNode TheCategory = CurrentNode as MeasurementNode;
                        if (this._Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where node_name='{0}' and node_id<>{1} and node_parentid={2};",
                                                          TheCategory.NodeName.Replace("'", "''"), TheCategory.NodeID, TheCategory.ParentID);
                        }
                        else
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where active=true and node_name='{0}' and node_id<>{1} and node_parentid={2};",
                                                          TheCategory.NodeName.Replace("'", "''"), TheCategory.NodeID, TheCategory.ParentID);
                        }
                    }
                    else if (CurrentNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Database)
                    {
                        // An edited database node is checked against other database nodes by name
                        // and node_key, again excluding its own ID.
                        if (this._Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where node_name='{0}' and node_id<>{1} and node_key={2};",
                                                              CurrentNode.NodeName.Replace("'", "''"), CurrentNode.NodeID, NodeBusinessLogic.TreeNodeTypes.Database.GetHashCode());
                        }
                        else
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where active=true and node_name='{0}' and node_id<>{1} and node_key={2};",
                                                              CurrentNode.NodeName.Replace("'", "''"), CurrentNode.NodeID, NodeBusinessLogic.TreeNodeTypes.Database.GetHashCode());
                        }
                    }
                    break;
                default:
                    // The error is logged before the exception is thrown, so a call with an
                    // unsupported mode fails instead of returning false.
                    Log.Instance.LogMsg("Invalid mode " + CurrentMode.ToString() + " passed in to NodeNameExsits procedure", Log.Level.Error);
                    throw new Exception("Invalid mode " + CurrentMode.ToString() + " passed in to NodeNameExsits procedure");
            }

            try
            {
                // Only the existence of a row matters; the returned node_id values are never read,
                // so one matching row is enough to report a clash.
                reader = this.ExecuteReader(_sSQL);
                if (reader.Read())
                {
                    ReturnValue = true;
                }
                else
                {
                    ReturnValue = false;
                }

                // The reader is closed before returning, and the finally block closes it again, so
                // it is also released when Read throws.
                reader.Close();
                return ReturnValue;
            }
            catch (Exception exp)
            {
                // Errors from the query reach the caller and no result is returned for them.
                throw exp;

            }
            finally
            {
                if (reader != null) reader.Close();
            }
        }

        /// <summary>
        /// Runs the same checks as NodeNameExsits, but the parent to test against is targetNodeId
        /// instead of the node's own ParentID. A node can thus be checked against the siblings it
        /// would have under another parent. For database nodes targetNodeId is not used, and the
        /// category branch here has no lubrication-subcategory limit.
        /// </summary>
        public bool NodeNameExists(NodeBase CurrentNode, int targetNodeId, BLShared.UIModes CurrentMode)
        {
            IDataReader reader = null;
            Boolean ReturnValue = false;
            switch (CurrentMode)
            {
                case BLShared.UIModes.NewEntry:             //for new node
                    if (CurrentNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                    {
                        TreeNode TheTreeNode = CurrentNode as TreeNode;
                        if (this._Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                        {
                            // E.g. a node now under parent 3, checked with targetNodeId 8, clashes
                            // only with same-named rows under parent 8.
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where node_name='{0}' and node_parentid={1};",
                                                            TheTreeNode.NodeName.Replace("'", "''"), targetNodeId);
                        }
                        else
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where active=true and node_name='{0}' and node_parentid={1};",
                                                        TheTreeNode.NodeName.Replace("'", "''"), targetNodeId);
                        }
                    }
                    else if (CurrentNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                    {
                        // New categories are checked by name under targetNodeId, with the same
                        // SQLite and active=true split as tree nodes.
                        MeasurementNode TheCategory = CurrentNode as MeasurementNode;
                        if (this._Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where node_name='{0}' and node_parentid={1};",
                                                            TheCategory.NodeName.Replace("'", "''"), targetNodeId);
                        }
                        else
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where active=true and node_name='{0}' and node_parentid={1};",
                                                        TheCategory.NodeName.Replace("'", "''"), targetNodeId);
                        }
                    }
                    else if (CurrentNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Database)
                    {
                        // Database nodes are matched through node_key as in NodeNameExsits, so
                        // targetNodeId plays no part here.
                        if (this._Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where node_name='{0}' and node_key={1};",
                                                                CurrentNode.NodeName.Replace("'", "''"), NodeBusinessLogic.TreeNodeTypes.Database.GetHashCode());
                        }
                        else
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where active=true and node_name='{0}' and node_key={1};",
                                                                CurrentNode.NodeName.Replace("'", "''"), NodeBusinessLogic.TreeNodeTypes.Database.GetHashCode());
                        }

                    }
                    break;
                case BLShared.UIModes.EditEntry:
                    if (CurrentNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                    {
                        TreeNode TheTreeNode = CurrentNode as TreeNode;
                        if (this._Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                        {
                            // When the target is the node's current parent, excluding NodeID keeps
                            // the node from clashing with itself. Under a different target its own
                            // row would not match anyway.
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where node_name='{0}' and node_id<>{1} and node_parentid={2};",
                                                          TheTreeNode.NodeName.Replace("'", "''"), TheTreeNode.NodeID, targetNodeId);
                        }
                        else
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where active=true and node_name='{0}' and node_id<>{1} and node_parentid={2};",
                                                          TheTreeNode.NodeName.Replace("'", "''"), TheTreeNode.NodeID, targetNodeId);
                        }

                    }
                    else if (CurrentNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                    {
                        // Edited categories follow the tree node rule: the same name under
                        // targetNodeId, excluding the category's own ID.
                        MeasurementNode TheCategory = CurrentNode as MeasurementNode;
                        if (this._Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where node_name='{0}' and node_id<>{1} and node_parentid={2};",
                                                          TheCategory.NodeName.Replace("'", "''"), TheCategory.NodeID, targetNodeId);
                        }
                        else
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where active=true and node_name='{0}' and node_id<>{1} and node_parentid={2};",
                                                          TheCategory.NodeName.Replace("'", "''"), TheCategory.NodeID, targetNodeId);
                        }
                    }
                    else if (CurrentNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Database)
                    {
                        // An edited database node is compared with other database nodes by name
                        // and node_key, ignoring targetNodeId.
                        if (this._Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where node_name='{0}' and node_id<>{1} and node_key={2};",
                                                              CurrentNode.NodeName.Replace("'", "''"), CurrentNode.NodeID, NodeBusinessLogic.TreeNodeTypes.Database.GetHashCode());
                        }
                        else
                        {
                            _sSQL = String.Format(@"select node_id from tbl_mast_nodes where active=true and node_name='{0}' and node_id<>{1} and node_key={2};",
                                                              CurrentNode.NodeName.Replace("'", "''"), CurrentNode.NodeID, NodeBusinessLogic.TreeNodeTypes.Database.GetHashCode());
                        }
                    }
                    break;
                default:
                    // Unsupported modes are logged at Error level and rejected before any query
                    // runs.
                    Log.Instance.LogMsg("Invalid mode " + CurrentMode.ToString() + " passed in to NodeNameExsits procedure", Log.Level.Error);
                    throw new Exception("Invalid mode " + CurrentMode.ToString() + " passed in to NodeNameExsits procedure");
            }

            try
            {
                // A single returned row is enough to report that the name is taken.
                reader = this.ExecuteReader(_sSQL);
                if (reader.Read())
                {
                    ReturnValue = true;
                }
                else
                {
                    ReturnValue = false;
                }

                reader.Close();
                return ReturnValue;
            }
            catch (Exception exp)
            {
                // Query errors reach the caller and no result is returned for them.
                throw exp;

            }
            finally
            {
                if (reader != null) reader.Close();
            }
        }

        /// <summary>
        /// Retrieve the next order number of a node under a particular node
        /// </summary>
        /// <param name="NodeParentID"></param>
        /// <returns></returns>
        public int GetNextOrderNumber(int NodeParentID)
        {
            // NextOrder stays 0 if the query returns no row.
            IDataReader reader = null;
            Int32 NextOrder = 0;

            // Non-SQLite databases count only active children, so positions held by inactive
            // children do not raise the next number there.
            if (this._Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
            {
                // The next position is one past the highest node_order among the parent's
                // children, or 0 when it has none, because max over no rows is null. E.g. children
                // with orders 0, 1 and 4 give 5; a parent with no children gives 0. Gaps are not
                // filled.
                _sSQL = String.Format(@"select case when max(node_order) is null then 0 else max(node_order)+1 end as next_order from tbl_mast_nodes where node_parentid={0};", NodeParentID);
            }
            else
            {
                _sSQL = String.Format(@"select case when max(node_order) is null then 0 else max(node_order)+1 end as next_order from tbl_mast_nodes where active=true and node_parentid={0};", NodeParentID);
            }
                

            try
            {
                reader = ExecuteReader(_sSQL, true);
                if (reader.Read())
                {
                    // The value is read by its column alias and converted through its string form
                    // into an Int32.
                    NextOrder = Convert.ToInt32(reader["next_order"].ToString());
                }
                reader.Close();
                // The result is logged at Verbose level together with the parent ID it belongs to.
                Log.Instance.LogMsg("retrieve next node order number for parent id = " + NodeParentID.ToString() + " next order no = " + NextOrder.ToString(), Log.Level.Verbose);
                return NextOrder;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                if (reader != null) reader.Close();
            }
        }

        /// <summary>
        /// Fills a category's CategoryDetail with lubrication settings taken from a sibling. The
        /// query looks at the children of NodeParentID whose category detail has the listed soft_id
        /// and copies the values of the first row returned. _Category.CategoryDetail must already
        /// exist, because its properties are set directly.
        /// </summary>
        private void CopyDynamicLubeSettings(int NodeParentID, MeasurementNode _Category)
        {
            IDataReader reader = null;
            switch (this._Database.DbType)
            {
                case UltraWave_Suite.Database.DAShared.DbTypes.SQLite:
                    // SQLite device schemas with SQLiteVersion below 18 keep the bearing in
                    // bearing_id. Newer ones, and other database types, keep it in
                    // bearing_lube_id, which is aliased to bearing_id so the reading code uses one
                    // column name for every schema. When PcInformationFromDeviceDB is null, the
                    // newer column is assumed.
                    if(BLShared.PcInformationFromDeviceDB != null && BLShared.PcInformationFromDeviceDB.SQLiteVersion < 18)
                    {
                        _sSQL = String.Format(@"select cat_intervel, intervel_type, recordtime, grease_id, greasegun_id, bearing_id, max_grease_qty, max_grease_shot, bearing_rotating_speed, replenishment, nb_shot_step1, nb_shot_step2, nb_shot_other_step, churning_time from tbl_mast_categorydetail where node_id in (select node_id from tbl_mast_nodes where node_parentid={0}) and soft_id='0x0322';", NodeParentID);
                    }
                    else
                    {
                        _sSQL = String.Format(@"select cat_intervel, intervel_type, recordtime, grease_id, greasegun_id, bearing_lube_id as bearing_id, max_grease_qty, max_grease_shot, bearing_rotating_speed, replenishment, nb_shot_step1, nb_shot_step2, nb_shot_other_step, churning_time from tbl_mast_categorydetail where node_id in (select node_id from tbl_mast_nodes where node_parentid={0}) and soft_id='0x0322';", NodeParentID);
                    }
                    
                    break;
                default:
                    // Other database types add active=true inside the subquery, so only active
                    // siblings are considered.
                    _sSQL = String.Format(@"select cat_intervel, intervel_type, recordtime, grease_id, greasegun_id, bearing_lube_id as bearing_id, max_grease_qty, max_grease_shot, bearing_rotating_speed, replenishment, nb_shot_step1, nb_shot_step2, nb_shot_other_step, churning_time from tbl_mast_categorydetail where node_id in (select node_id from tbl_mast_nodes where active=true and node_parentid={0}) and soft_id='0x0322';", NodeParentID);
                    break;
            }

            
            try
            {
                reader = ExecuteReader(_sSQL, true);
                // With no matching sibling nothing is read and the category keeps its current
                // values. With several matches the statement has no ORDER BY, so which sibling
                // supplies the values is left to the database.
                if (reader.Read())
                {
                    // A database null comes back as DBNull, whose ToString is an empty string.
                    // Each check therefore leaves the property unchanged when the source column is
                    // null, instead of failing in Convert.
                    if (reader["cat_intervel"].ToString() != String.Empty)
                    { _Category.CategoryDetail.CategoryIntervel = new Nullable<Int32>(Convert.ToInt32(reader["cat_intervel"])); }

                    // intervel_type is stored as an integer and cast to the CategoryIntervels
                    // enum; the cast accepts any integer, including one with no named member.
                    if (reader["intervel_type"].ToString() != String.Empty)
                    { _Category.CategoryDetail.IntervelType = (NodeBusinessLogic.CategoryIntervels)Convert.ToInt32(reader["intervel_type"]); }

                    //72134- we need to copy the recordtime
                    if (reader["recordtime"].ToString() != String.Empty)
                    { _Category.CategoryDetail.Recordtime = new Nullable<Int32>(Convert.ToInt32(reader["recordtime"])); }

                    //64470- we need to copy the greasegun id
                    if (reader["greasegun_id"].ToString() != String.Empty)
                    { _Category.CategoryDetail.GreaseGunId = new Nullable<Int32>(Convert.ToInt32(reader["greasegun_id"].ToString())); }

                    if (reader["grease_id"].ToString() != String.Empty)
                    { _Category.CategoryDetail.GreaseId = new Nullable<Int32>(Convert.ToInt32(reader["grease_id"].ToString())); }
                    if (reader["max_grease_qty"].ToString() != String.Empty)
                    { _Category.CategoryDetail.MaxGreaseQty = new Nullable<Int32>(Convert.ToInt32(reader["max_grease_qty"].ToString())); }
                    if (reader["max_grease_shot"].ToString() != String.Empty)
                    { _Category.CategoryDetail.MaxGreaseShot = new Nullable<Int32>(Convert.ToInt32(reader["max_grease_shot"].ToString())); }
                    if (reader["bearing_id"].ToString() != String.Empty)
                    { _Category.CategoryDetail.BearingID = new Nullable<Int32>(Convert.ToInt32(reader["bearing_id"])); }
                    // bearing_rotating_speed is the one value in this method converted to a
                    // Double; the others become nullable Int32 values.
                    if (reader["bearing_rotating_speed"].ToString() != String.Empty)
                    { _Category.CategoryDetail.BearingRotatingSpeed = new Nullable<Double>(Convert.ToDouble(reader["bearing_rotating_speed"])); }
                    if (reader["replenishment"].ToString() != String.Empty)
                    { _Category.CategoryDetail.Replenishment = new Nullable<Int32>(Convert.ToInt32(reader["replenishment"])); }
                    if (reader["nb_shot_step1"].ToString() != String.Empty)
                    { _Category.CategoryDetail.NbShotStep1 = new Nullable<Int32>(Convert.ToInt32(reader["nb_shot_step1"])); }
                    if (reader["nb_shot_step2"].ToString() != String.Empty)
                    { _Category.CategoryDetail.NbShotStep2 = new Nullable<Int32>(Convert.ToInt32(reader["nb_shot_step2"])); }
                    if (reader["nb_shot_other_step"].ToString() != String.Empty)
                    { _Category.CategoryDetail.NbShotOtherStep = new Nullable<Int32>(Convert.ToInt32(reader["nb_shot_other_step"])); }
                    if (reader["churning_time"].ToString() != String.Empty)
                    { _Category.CategoryDetail.ChurningTime = new Nullable<Int32>(Convert.ToInt32(reader["churning_time"])); }
                    if (reader["greasegun_id"].ToString() != String.Empty)
                    { _Category.CategoryDetail.GreaseGunId = new Nullable<Int32>(Convert.ToInt32(reader["greasegun_id"].ToString())); }
                }
                reader.Close();
                return;
            }
            catch (Exception exp)
            {
                // A failing query or conversion reaches the caller. Properties already set before
                // the failure keep their new values.
                throw exp;
            }
            finally
            {
                if (reader != null) reader.Close();
            }
        }

        /// <summary>
        /// Copies the fault-frequency bearing ID and the rotating speed from a sibling category
        /// into the given category's CategoryDetail.
        /// </summary>
        private void CopyFaultFreqBearingSettings(int NodeParentID, MeasurementNode _Category)
        {
            IDataReader reader = null;
            // Builds the SQL IN list from SensorBusinessLogic.FaultFrequencyBearingSensors by
            // wrapping each soft ID in single quotes and joining them with commas, e.g. entries A
            // and B give 'A','B'.
            String sSoftID = String.Join(",", SensorBusinessLogic.FaultFrequencyBearingSensors.Select(s => "'" + s + "'"));
            switch (this._Database.DbType)
            {
                case UltraWave_Suite.Database.DAShared.DbTypes.SQLite:
                    // On SQLite, bearing_ff_id is queried only when the device database reports
                    // schema version 18 or later. With an older version, or no
                    // PcInformationFromDeviceDB, the method returns without touching the category.
                    if(BLShared.PcInformationFromDeviceDB != null && BLShared.PcInformationFromDeviceDB.SQLiteVersion >= 18)
                    {
                        _sSQL = String.Format(@"select bearing_ff_id, bearing_rotating_speed from tbl_mast_categorydetail where node_id in (select node_id from tbl_mast_nodes where node_parentid={0}) and soft_id in({1}) and bearing_ff_id is not null;", NodeParentID, sSoftID);
                    }
                    else { return; }                    
                    break;
                default:
                    // Other database types add active=true, so only active siblings are looked at.
                    _sSQL = String.Format(@"select bearing_ff_id, bearing_rotating_speed from tbl_mast_categorydetail where node_id in (select node_id from tbl_mast_nodes where active=true and node_parentid={0}) and soft_id in({1}) and bearing_ff_id is not null;", NodeParentID, sSoftID);
                    break;
            }


            try
            {
                reader = ExecuteReader(_sSQL, true);
                // The first sibling row with a non-null bearing_ff_id is used.
                // BearingRotatingSpeed is overwritten here, so if CopyDynamicLubeSettings also set
                // it, the value from whichever of the two runs later remains.
                if (reader.Read())
                {
                    if (reader["bearing_ff_id"].ToString() != String.Empty)
                    { _Category.CategoryDetail.BearingFaultFreqID = new Nullable<Int32>(Convert.ToInt32(reader["bearing_ff_id"])); }                    
                    if (reader["bearing_rotating_speed"].ToString() != String.Empty)
                    { _Category.CategoryDetail.BearingRotatingSpeed = new Nullable<Double>(Convert.ToDouble(reader["bearing_rotating_speed"])); }
                }
                reader.Close();
                return;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                if (reader != null) reader.Close();
            }
        }

        #endregion

        /// <summary>
        /// Returns true when the category's soft_id falls in the Ultrasound_Extended or
        /// Acoustic_Extended sensor group, as decided by
        /// SensorBusinessLogic.RetrieveSensorGroupType. A CategoryID with no category detail row,
        /// or with an empty soft_id, gives false without asking for the group.
        /// </summary>
        public bool IsExtendedCategory(Int32 CategoryID)
        {
            SensorBusinessLogic TheSensorBO = new SensorBusinessLogic();
            IDataReader reader = null;
            Boolean ReturnValue = false;
            String SoftID = String.Empty;

            // This query has no database-type branch and no active filter, so an inactive category
            // is still looked up.
            _sSQL = String.Format(@"select soft_id from tbl_mast_categorydetail where node_id={0};", CategoryID);
            try
            {
                reader = this.ExecuteReader(_sSQL);
                if (reader.Read())
                {
                    SoftID = reader["soft_id"].ToString();
                }
                // The reader is closed before the sensor group lookup, so it is not held open
                // during that call.
                reader.Close();

                if (SoftID != String.Empty)
                {
                    SensorBusinessLogic.SensorGroups TheGroup = TheSensorBO.RetrieveSensorGroupType(SoftID);
                    if(TheGroup == SensorBusinessLogic.SensorGroups.Ultrasound_Extended ||
                        TheGroup == SensorBusinessLogic.SensorGroups.Acoustic_Extended) { ReturnValue = true; }
                    else { ReturnValue = false; }
                }
                return ReturnValue;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                if (reader != null) reader.Close();
            }
        }

        #region Methods for high level node implementation, fetching Nodetree and filling up with data
        /// <summary>
        /// Retrieve the entire tree structure under a database (not including 'This Pc' user record)
        /// </summary>
        /// <returns></returns>
        private NodeBase GetTreeStructure(int ParentID, string caller)
        {
            try
            {
                // If GetNode returns null for ParentID, nothing else is loaded and null is
                // returned.
                NodeBase ReturnValue = this.GetNode(ParentID);
                // NodeCounter is incremented on every call, including calls where the node is not
                // found.
                NodeCounter++;
                if (ReturnValue != null)
                {
                    // The data below is fetched with ParentID as the only key, one call per kind
                    // of data, and FillNode then distributes it. Each phase's elapsed seconds are
                    // logged at Verbose level; caller is used only to label the first timing
                    // message.
                    DateTime p_DateTime = DateTime.Now;

                    List<NodeBase> NodeList = this.GetAllNodeRecords(ParentID);
                    List<NodeImageRel> NodeImageRelList = this.GetAllNodeImages(ParentID);
                    List<NodeImageRel> NodeImageNavList = this.GetAllNavImageRel(ParentID);
                    List<Event.Event> NodeEventList = this.GetAllNodeEvents(ParentID);
                    List<CategoryDetail> CategoryDetailList = this.GetAllCategoryDetails(ParentID);
                    List<AlarmInNode> AlarmHeaderList = this.GetAllAlarmHeaderIDInNode(ParentID);
                    Double total = DateTime.Now.Subtract(p_DateTime).TotalSeconds;
                    Log.Instance.LogMsg("Time spent to " + caller + ".GetTreeStructure_1: " + total.ToString() + " sec", Log.Level.Verbose);

                    p_DateTime = DateTime.Now;
                    // The alarm-level readings come from MeasurementBusinessLogic as one DataRow
                    // list per sensor kind: ultrasound, static acoustic, RPM, temperature, MFL,
                    // humidity and accelerometer.
                    MeasurementBusinessLogic TheMeasurementBO = new MeasurementBusinessLogic();
                    List<DataRow> USAlarmList = TheMeasurementBO.GetAllUSReadingsNeededForAlarmLevel(ParentID);
                    List<DataRow> AcousticStaticAlarmList = TheMeasurementBO.GetAllAcousticStaticReadingsNeededForAlarmLevel(ParentID);
                    List<DataRow> RPMAlarmList = TheMeasurementBO.GetAllRPMReadingsNeededForAlarmLevel(ParentID);
                    List<DataRow> TempAlarmList = TheMeasurementBO.GetAllTempReadingsNeededForAlarmLevel(ParentID);
                    List<DataRow> MFLAlarmList = TheMeasurementBO.GetAllMFLReadingsNeededForAlarmLevel(ParentID);
                    List<DataRow> HumAlarmList = TheMeasurementBO.GetAllHumidityReadingsNeededForAlarmLevel(ParentID);
                    List<DataRow> AcceleroAlarmList = TheMeasurementBO.GetAllAcceleroReadingsNeededForAlarmLevel(ParentID);
                    total = DateTime.Now.Subtract(p_DateTime).TotalSeconds;
                    Log.Instance.LogMsg("Time spent to GetTreeStructure_2: " + total.ToString() + " sec", Log.Level.Verbose);

                    // Each Hashtable below maps a column name to a fixed integer for one reading
                    // kind, and FillNode receives these tables next to the row lists. node_id is 1
                    // in every table, while mes_datetime differs: 10 for ultrasound and
                    // accelerometer, 7 for acoustic, 5 for static acoustic, RPM and temperature, 6
                    // for humidity. Changing a number changes what FillNode gets for that name.
                    int Int_NodeID = 1;
                    int Int_MesRMS = 4;
                    int Int_MesPeak = 5;
                    int Int_MesPeakRaw = 18;
                    int Int_MesDatetime = 10;
                    int Int_USCrest = 21;
                    // Hashtable.Add throws ArgumentException on a duplicate key, so each name can
                    // appear once per table.
                    Hashtable IsUSAlarm = new Hashtable();
                    IsUSAlarm.Add("node_id", Int_NodeID);
                    IsUSAlarm.Add("mes_datetime", Int_MesDatetime);
                    IsUSAlarm.Add("mes_rms", Int_MesRMS);
                    IsUSAlarm.Add("mes_peak", Int_MesPeak);
                    IsUSAlarm.Add("mes_realpeak", Int_MesPeakRaw);
                    IsUSAlarm.Add("USCrestFactor", Int_USCrest);

                    int Int_MesDatetimeAcoustic = 7;
                    int Int_MesRMSAcoustic = 4;
                    int Int_MesPeakAcoustic = 5;
                    Hashtable IsAcousticAlarm = new Hashtable();
                    IsAcousticAlarm.Add("node_id", Int_NodeID);
                    IsAcousticAlarm.Add("mes_rms", Int_MesRMSAcoustic);
                    IsAcousticAlarm.Add("mes_peak", Int_MesPeakAcoustic);
                    IsAcousticAlarm.Add("mes_datetime", Int_MesDatetimeAcoustic);

                    int Int_MesDatetimeAcousticStatic = 5;
                    int Int_MesRMSAcousticStatic = 4;
                    Hashtable IsAcousticStaticAlarm = new Hashtable();
                    IsAcousticStaticAlarm.Add("node_id", Int_NodeID);
                    IsAcousticStaticAlarm.Add("mes_datetime", Int_MesDatetimeAcousticStatic);
                    IsAcousticStaticAlarm.Add("mes_rms", Int_MesRMSAcousticStatic);

                    int Int_MesDatetimeRPM = 5;
                    int Int_MesRMSRPM = 4;
                    Hashtable IsRPMAlarm = new Hashtable();
                    IsRPMAlarm.Add("node_id", Int_NodeID);
                    IsRPMAlarm.Add("mes_datetime", Int_MesDatetimeRPM);
                    IsRPMAlarm.Add("mes_rms", Int_MesRMSRPM);

                    int Int_MesDatetimeTemp = 5;
                    int Int_MesRMSTemp = 4;
                    Hashtable IsTempAlarm = new Hashtable();
                    IsTempAlarm.Add("node_id", Int_NodeID);
                    IsTempAlarm.Add("mes_datetime", Int_MesDatetimeTemp);
                    IsTempAlarm.Add("mes_rms", Int_MesRMSTemp);

                    // The humidity table uses mes_dry and mes_relativehumidity where the other
                    // kinds use mes_rms.
                    int Int_MesDatetimeHum = 6;
                    int Int_MesDbTemp = 4;
                    int Int_MesRHTemp = 5;
                    Hashtable IsHumAlarm = new Hashtable();
                    IsHumAlarm.Add("node_id", Int_NodeID);
                    IsHumAlarm.Add("mes_datetime", Int_MesDatetimeHum);
                    IsHumAlarm.Add("mes_dry", Int_MesDbTemp);
                    IsHumAlarm.Add("mes_relativehumidity", Int_MesRHTemp);

                    int Int_MesRMSAccelero = 4;
                    int Int_MesPeakAccelero = 5;
                    int Int_MesDatetimeAccelero = 10;
                    int Int_MesSpeedAccelero = 18;
                    int Int_AccelCrest = 21;
                    // The accelerometer table maps CrestFactorAcceleration to 21, the same value
                    // USCrestFactor has in the ultrasound table.
                    Hashtable IsAcceleroAlarm = new Hashtable();
                    IsAcceleroAlarm.Add("node_id", Int_NodeID);
                    IsAcceleroAlarm.Add("mes_rms", Int_MesRMSAccelero);
                    IsAcceleroAlarm.Add("mes_realpeak", Int_MesPeakAccelero);
                    IsAcceleroAlarm.Add("mes_datetime", Int_MesDatetimeAccelero);
                    IsAcceleroAlarm.Add("mes_speed", Int_MesSpeedAccelero);
                    IsAcceleroAlarm.Add("CrestFactorAcceleration", Int_AccelCrest);

                    p_DateTime = DateTime.Now;
                    // FillNode takes all bulk lists and mapping tables in one call. The argument
                    // order must match its parameters: several neighbouring parameters share the
                    // type List<DataRow> or Hashtable, so a swap would still compile.
                    this.FillNode(ReturnValue, NodeList, NodeImageRelList, NodeImageNavList, NodeEventList, 
                                        CategoryDetailList, AlarmHeaderList
                                        , USAlarmList, AcousticStaticAlarmList, RPMAlarmList,
                                        TempAlarmList, MFLAlarmList, HumAlarmList, AcceleroAlarmList, IsUSAlarm, 
                                        IsAcousticAlarm, IsAcousticStaticAlarm, IsRPMAlarm, IsTempAlarm, IsHumAlarm, IsAcceleroAlarm);
                    total = DateTime.Now.Subtract(p_DateTime).TotalSeconds;
                    Log.Instance.LogMsg("Time spent to FillNode(): " + total.ToString() + " sec", Log.Level.Verbose);

                }
                return ReturnValue;
            }
            catch (Exception exp)
            {
                // Any failure while loading or filling reaches the caller, and no partial tree is
                // returned.
                throw exp;
            }
        }

        /// <summary>
        /// The four flags are passed to GetNode and again to FillNode, which adds icons, navigation
        /// images, events or alarm levels as they ask. Unlike the overload above, it does not
        /// increment NodeCounter or log timings.
        /// </summary>
        private NodeBase GetTreeStructure(int ParentID, bool WithNodeIcons, bool WithNavigationImage, bool WithEvents, bool WithAlarmLevel)
        {
            try
            {
                NodeBase ReturnValue = this.GetNode(ParentID, WithNodeIcons, WithNavigationImage, WithEvents, WithAlarmLevel);
                //fill up the node with icon, event or alarm level according to the flags
                this.FillNode(ReturnValue, WithNodeIcons, WithNavigationImage, WithEvents, WithAlarmLevel);
                return ReturnValue;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// This procedure typically loads node as sharedobject, so do not copy it as it gets created twice
        /// </summary>
        /// <param name="ParentNode"></param>
        /// <param name="CategoryList"></param>
        private void FillCategories(NodeBase ParentNode, List<MeasurementNode> CategoryList)
        {
            try
            {
                // Database and TreeNode parents are expanded. Any other node type matches no case
                // and adds nothing, which ends the recursion.
                switch (ParentNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.Database:
                        DatabaseNode DbRoot = ParentNode as DatabaseNode;
                        // ChildNodes is replaced with a list fresh from GetTreeNodes, so the
                        // passed tree is changed in place as it is walked.
                        DbRoot.ChildNodes = this.GetTreeNodes(Convert.ToInt32(DbRoot.NodeID));
                        for (int i = 0; i < DbRoot.ChildNodes.Count; i++)
                        {
                            FillCategories(DbRoot.ChildNodes[i], CategoryList);
                        }
                        break;
                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        TreeNode Branch = ParentNode as TreeNode;
                        Branch.ChildNodes = this.GetTreeNodes(Convert.ToInt32(Branch.NodeID));
                        // A branch with child tree nodes is searched further; a branch with none
                        // is treated as a leaf and its subcategories are appended. E.g. database D
                        // with branch A, holding branches B and C, appends B's categories and then
                        // C's, in depth-first order, and nothing directly from A or D.
                        if (Branch.ChildNodes.Count > 0)
                        {
                            for (int i = 0; i < Branch.ChildNodes.Count; i++)
                            {
                                FillCategories(Branch.ChildNodes[i], CategoryList);
                            }
                        }
                        else
                        {
                            CategoryList.AddRange(this.GetSubCategories(Convert.ToInt32(Branch.NodeID)));
                        }
                        break;
                }
            }
            catch (Exception exp)
            {
                // A failure anywhere in the recursion aborts the whole walk. CategoryList keeps
                // the categories appended before the failure.
                throw exp;
            }
        }

        /// <summary>
        /// Follows the same walk as the overload above, with WithAlarmLevel passed down to every
        /// level and to GetSubCategories.
        /// </summary>
        private void FillCategories(NodeBase ParentNode, List<MeasurementNode> CategoryList, bool WithAlarmLevel)
        {
            try
            {
                switch (ParentNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.Database:
                        DatabaseNode DbRoot = ParentNode as DatabaseNode;
                        // With WithAlarmLevel true, the children come from the one-argument
                        // GetTreeNodes, as in the other overload; otherwise the overload with
                        // three false flags is used.
                        if (WithAlarmLevel)
                        {
                            DbRoot.ChildNodes = this.GetTreeNodes(Convert.ToInt32(DbRoot.NodeID));
                        }
                        else
                        {
                            DbRoot.ChildNodes = this.GetTreeNodes(Convert.ToInt32(DbRoot.NodeID), false, false, false);
                        }

                        for (int i = 0; i < DbRoot.ChildNodes.Count; i++)
                        {
                            FillCategories(DbRoot.ChildNodes[i], CategoryList, WithAlarmLevel);
                        }
                        break;
                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        TreeNode Branch = ParentNode as TreeNode;
                        if (WithAlarmLevel)
                        {
                            Branch.ChildNodes = this.GetTreeNodes(Convert.ToInt32(Branch.NodeID));
                        }
                        else
                        {
                            Branch.ChildNodes = this.GetTreeNodes(Convert.ToInt32(Branch.NodeID), false, false, false);
                        }

                        // As above, only branches without child tree nodes contribute categories,
                        // appended in depth-first order.
                        if (Branch.ChildNodes.Count > 0)
                        {
                            for (int i = 0; i < Branch.ChildNodes.Count; i++)
                            {
                                FillCategories(Branch.ChildNodes[i], CategoryList, WithAlarmLevel);
                            }
                        }
                        else
                        {
                            // WithAlarmLevel is forwarded to GetSubCategories too, so leaf
                            // categories are loaded under the same flag as the branches above
                            // them.
                            CategoryList.AddRange(this.GetSubCategories(Convert.ToInt32(Branch.NodeID), WithAlarmLevel));
                        }
                        break;
                }
            }
            catch (Exception exp)
            {
                // Errors reach the caller; categories already appended stay in CategoryList.
                throw exp;
            }
        }

        #endregion
    }
}
