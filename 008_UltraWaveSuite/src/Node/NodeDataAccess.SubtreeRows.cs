/*
 * Loads the active part of the node tree under one starting node and builds tree nodes from it,
 * either in bulk or one query per parent. The GetAll* methods each run the same PostgreSQL
 * recursive query over tbl_mast_nodes and join it to a different table, returning flat lists of
 * node records, icon relations, navigation image relations or alarm links for the whole subtree.
 * The five-argument GetTreeNodes overload then builds the TreeNode children of one parent from
 * those preloaded lists. The one-argument overload queries per parent and per node instead.
 * FillNode walks the result recursively, attaching child nodes or categories and rolling the
 * highest alarm and lube alarm levels up to each parent. All queries share the class's _Database
 * connection, and the SQLite branches also share the _sSQL field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using UltraWave_Suite.Event;
using UltraWave_Suite.Database;
using UltraWave_Suite.SystemImage;
using UltraWave_Suite.Alarm;
using System.Data.Common;
using UltraWave_Suite.Lube;
using UltraWave_Suite.Persistency.Model.Filters;
using UltraWave_Suite.Persistency.DAL;

namespace UltraWave_Suite.Node
{
    public partial class NodeDataAccess : DataAccess
    {
        #region Methods

        /// <summary>
        /// Returns every icon relation of the subtree rooted at parentNodeId as (ni_id, node_id,
        /// img_id) triples, covering only images whose tbl_mast_sysimages.img_type is 0 or 2. The
        /// list is in tree order, so it can be handed to the five-argument GetTreeNodes as
        /// AllNodeImages.
        /// </summary>
        private List<NodeImageRel> GetAllNodeImages(int parentNodeId)
        {
            StringBuilder sqlCommand = new StringBuilder();

            // Declared outside the try so the finally block can close it whether or not the query
            // succeeded.
            IDataReader reader = null;
            List<NodeImageRel> nodeImagesRelation = new List<NodeImageRel>();
            try
            {
                // The anchor row is the starting node itself, taken even if it is inactive. Each
                // recursive step adds only active children, so an inactive node hides its whole
                // subtree. path_order is the root id padded to 10 digits followed by each
                // node_order padded to 5. For root 42 with order 3 and a child with order 1, that
                // gives "0000000042.00003" and then "0000000042.00003.00001", and a grandchild
                // with order 2 sorts after its parent and before the sibling
                // "0000000042.00003.00002". Sorting on this string therefore gives depth-first
                // order, with siblings in node_order, as long as the values fit those widths.
                sqlCommand.Append(@"WITH RECURSIVE tree(node_id, node_name, node_name_170, node_parentid, node_key, node_order, uid, active, path_level, path_nodename, path_nodenames, path_nodeids, path_order, root_nodeid) AS(
                        SELECT P.node_id, P.node_name, P.node_name_170, P.node_parentid, P.node_key, P.node_order, P.uid, P.active
                            , 1 path_level
                            , '' || P.node_name path_nodename
                            , ARRAY['' || P.node_name] path_nodenames
                            , ARRAY[P.node_id] path_nodeids
                            , lpad('' || P.node_id, 10, '0') || '.' || lpad('' || P.node_order, 5, '0') path_order
                            , P.node_id root_nodeid
                        FROM tbl_mast_nodes P
                        WHERE(p.node_id = " + parentNodeId.ToString() + @")
                      UNION ALL
                        SELECT C.node_id, C.node_name, C.node_name_170, C.node_parentid, C.node_key, C.node_order, C.uid, C.active
                            , T.path_level + 1 path_level
                            , T.path_nodename || '/' || C.node_name path_nodename
                            , array_append(T.path_nodenames, C.node_name::text) path_nodenames
                            , T.path_nodeids || C.node_id path_nodeids
                            , T.path_order || '.' || lpad('' || C.node_order, 5, '0') path_order
                            , T.path_nodeids[1] root_nodeid
                        FROM tree T, tbl_mast_nodes C
                        WHERE T.node_id = C.node_parentid
                        AND C.active = true
                        AND true
                      )
                    SELECT T.node_id, I.ni_id, I.img_id
                    FROM tree T JOIN tbl_mast_nodeimages I on T.node_id = I.node_id,
                         tbl_mast_sysimages S
                    WHERE I.img_id = S.img_id AND
                          (S.img_type = 0 OR S.img_type = 2)
                    ORDER BY path_order, t.node_id, I.ni_id;");

                // The command is bound to the shared connection and that connection is opened
                // before execution. Every GetAll* method in this file opens the same connection
                // this way.
                IDbCommand command = _Database.GetCommand();
                command.CommandText = sqlCommand.ToString();
                command.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                reader = command.ExecuteReader();
                // Each value goes through ToString before Convert.ToInt32. A NULL column becomes
                // an empty string and makes the conversion throw, which aborts the whole read.
                while (reader.Read())
                {
                    NodeImageRel item = new NodeImageRel(Convert.ToInt32(reader["ni_id"].ToString()),Convert.ToInt32(reader["node_id"].ToString()),Convert.ToInt32(reader["img_id"].ToString()));
                    nodeImagesRelation.Add(item);
                }
                // The reader is closed before the image lookup below runs, so the connection is no
                // longer busy with an open result set.
                reader.Close();

                // The distinct image ids are collected as strings. If several nodes share one
                // image, that id appears only once.
                List<string> uniqueImageIds = new List<string>();
                uniqueImageIds.AddRange(nodeImagesRelation.Select(nodeImages => nodeImages.ImageID.ToString()).Distinct());

                // Only the NodeImage and DefaultImages categories are requested here, matching the
                // img_type filter of the query.
                List<ImageBusinessLogic.ImageTypes> imageTypes = new List<ImageBusinessLogic.ImageTypes>();
                imageTypes.Add(ImageBusinessLogic.ImageTypes.NodeImage);
                imageTypes.Add(ImageBusinessLogic.ImageTypes.DefaultImages);
                ImageDataAccess imageDataAccess = new ImageDataAccess();
                // Both the image types and the distinct ids are handed to ImageDataAccess before
                // the relations are returned.
                imageDataAccess.GetImagesList(imageTypes, uniqueImageIds);

                return nodeImagesRelation;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // A second Close in the finally block releases the reader even when reading or
                // converting a row throws. On the normal path the reader has already been closed
                // inside the try.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Returns the navigation image relations of the subtree rooted at parentNodeId, meaning
        /// rows whose image has img_type 1. The result feeds the AllNavImageRel argument of the
        /// five-argument GetTreeNodes, which keeps only the first relation per node.
        /// </summary>
        private List<NodeImageRel> GetAllNavImageRel(int parentNodeId)
        {
            StringBuilder sqlCommand = new StringBuilder();

            IDataReader reader = null;
            List<NodeImageRel> nodeImageRelations = new List<NodeImageRel>();
            try
            {
                // This is the same recursive subtree query as in GetAllNodeImages, with only
                // img_type 1 kept. Ordering is by path_order and node_id only, so the order of
                // several relations on one node is not set by the query.
                sqlCommand.Append(@"WITH RECURSIVE tree(node_id, node_name, node_name_170, node_parentid, node_key, node_order, uid, active, path_level, path_nodename, path_nodenames, path_nodeids, path_order, root_nodeid) AS(
                        SELECT P.node_id, P.node_name, P.node_name_170, P.node_parentid, P.node_key, P.node_order, P.uid, P.active
                            , 1 path_level
                            , '' || P.node_name path_nodename
                            , ARRAY['' || P.node_name] path_nodenames
                            , ARRAY[P.node_id] path_nodeids
                            , lpad('' || P.node_id, 10, '0') || '.' || lpad('' || P.node_order, 5, '0') path_order
                            , P.node_id root_nodeid
                        FROM tbl_mast_nodes P
                        WHERE(p.node_id = " + parentNodeId.ToString() + @")
                      UNION ALL
                        SELECT C.node_id, C.node_name, C.node_name_170, C.node_parentid, C.node_key, C.node_order, C.uid, C.active
                            , T.path_level + 1 path_level
                            , T.path_nodename || '/' || C.node_name path_nodename
                            , array_append(T.path_nodenames, C.node_name::text) path_nodenames
                            , T.path_nodeids || C.node_id path_nodeids
                            , T.path_order || '.' || lpad('' || C.node_order, 5, '0') path_order
                            , T.path_nodeids[1] root_nodeid
                        FROM tree T, tbl_mast_nodes C
                        WHERE T.node_id = C.node_parentid
                        AND C.active = true
                        AND true
                      )
                    SELECT T.node_id, I.ni_id, I.img_id
                    FROM tree T JOIN tbl_mast_nodeimages I on T.node_id = I.node_id,
                         tbl_mast_sysimages S
                    WHERE I.img_id = S.img_id AND
                          S.img_type = 1
                    ORDER BY path_order, t.node_id;");
                IDbCommand command = _Database.GetCommand();
                command.CommandText = sqlCommand.ToString();
                command.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // The constructor takes ni_id, then node_id, then img_id, which is the same
                    // argument order used in GetAllNodeImages.
                    NodeImageRel item = new NodeImageRel(Convert.ToInt32(reader["ni_id"].ToString()),Convert.ToInt32(reader["node_id"].ToString()),Convert.ToInt32(reader["img_id"].ToString()));
                    nodeImageRelations.Add(item);
                }
                reader.Close();
                // An empty list comes back when no node in the subtree has a navigation image, or
                // when parentNodeId matches no row.
                return nodeImageRelations;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Returns one NodeBase for each node in the subtree, the starting node included, in
        /// depth-first path_order. These are the records that the five-argument GetTreeNodes
        /// filters by parent.
        /// </summary>
        private List<NodeBase> GetAllNodeRecords(int parentNodeId)
        {
            StringBuilder sqlCommand = new StringBuilder();

            IDataReader reader = null;
            List<NodeBase> allNodeRecords = new List<NodeBase>();
            try
            {
                // This version of the recursive query also carries node_type_340, asset_status and
                // the two asset_original_path columns through both branches. SELECT * returns the
                // path columns as well, but only the node columns are read below.
                sqlCommand.Append(@"WITH RECURSIVE tree(node_id, node_name, node_name_170, node_parentid, node_key, node_type_340, node_order, asset_status, asset_original_path, asset_original_path_id, uid, active, path_level, path_nodename, path_nodenames, path_nodeids, path_order, root_nodeid) AS(
                        SELECT P.node_id, P.node_name, P.node_name_170, P.node_parentid, P.node_key, P.node_type_340, P.node_order, P.asset_status, P.asset_original_path, P.asset_original_path_id, P.uid, P.active
                            , 1 path_level
                            , '' || P.node_name path_nodename
                            , ARRAY['' || P.node_name] path_nodenames
                            , ARRAY[P.node_id] path_nodeids
                            , lpad('' || P.node_id, 10, '0') || '.' || lpad('' || P.node_order, 5, '0') path_order
                            , P.node_id root_nodeid
                        FROM tbl_mast_nodes P
                        WHERE(p.node_id = " + parentNodeId.ToString() + @")
                      UNION ALL
                        SELECT C.node_id, C.node_name, C.node_name_170, C.node_parentid, C.node_key, C.node_type_340, C.node_order, C.asset_status, C.asset_original_path, C.asset_original_path_id, C.uid, C.active
                            , T.path_level + 1 path_level
                            , T.path_nodename || '/' || C.node_name path_nodename
                            , array_append(T.path_nodenames, C.node_name::text) path_nodenames
                            , T.path_nodeids || C.node_id path_nodeids
                            , T.path_order || '.' || lpad('' || C.node_order, 5, '0') path_order
                            , T.path_nodeids[1] root_nodeid
                        FROM tree T, tbl_mast_nodes C
                        WHERE T.node_id = C.node_parentid
                        AND C.active = true
                        AND true
                      )
                    SELECT *
                    FROM tree
                    ORDER BY path_order;");

                IDbCommand command = _Database.GetCommand();
                command.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                command.CommandText = sqlCommand.ToString();
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    NodeBase item = new NodeBase();
                    // node_id, node_parentid, node_order, node_key and asset_status are parsed
                    // from their string form. A NULL in any of them throws during the conversion,
                    // unlike node_type_340, which is checked for NULL first.
                    item.NodeID = Convert.ToInt32(reader["node_id"].ToString());
                    item.NodeName = reader["node_name"].ToString();
                    item.NodeName170 = reader["node_name_170"].ToString();
                    item.ParentID = Convert.ToInt32(reader["node_parentid"].ToString());
                    item.NodeOrder = Convert.ToInt32(reader["node_order"].ToString());
                    // uid must hold text in a form that the Guid constructor accepts, or the read
                    // fails.
                    item.m_guid = new Guid(reader["uid"].ToString());
                    // The active value is turned into 0 or 1 and then back into a bool.
                    item.m_isActive = Convert.ToBoolean(Convert.ToInt32(reader["active"]));
                    // node_key is cast straight to TreeNodeTypes, so the five-argument
                    // GetTreeNodes can later match children on their TreeNodeType.
                    item.TreeNodeType = (NodeBusinessLogic.TreeNodeTypes)Convert.ToInt32(reader["node_key"].ToString());
                    // NOTE: node_type340 may be NULL in the database
                    if (reader["node_type_340"].ToString().Length > 0)
                        item.TreeNodeType340 = (NodeBusinessLogic.TreeNodeTypes340)Convert.ToInt32(reader["node_type_340"].ToString());
                    else
                        item.TreeNodeType340 = NodeBusinessLogic.TreeNodeTypes340.None;
                    // asset_status is cast to AssetOperationTypes with no range check, so any
                    // integer in the column is accepted.
                    item.AssetOperationType = (NodeBusinessLogic.AssetOperationTypes)(Convert.ToInt32(reader["asset_status"].ToString()));
                    item.AssetOriginalPath = reader["asset_original_path"].ToString();
                    item.AssetOriginalPathId = reader["asset_original_path_id"].ToString();

                    // The records keep the query's path_order. Callers that need siblings in
                    // node_order re-sort them.
                    allNodeRecords.Add(item);
                }
                reader.Close();

                return allNodeRecords;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Returns the tbl_mast_alarminnode rows, as AlarmInNode objects, for the nodes in the
        /// subtree whose node_key is 2. Nodes with any other key add no rows.
        /// </summary>
        private List<AlarmInNode> GetAllAlarmHeaderIDInNode(int parentNodeId)
        {
            StringBuilder sqlCommand = new StringBuilder();

            IDataReader reader = null;
            List<AlarmInNode> allAlarmInfo = new List<AlarmInNode>();
            try
            {
                // This uses the same recursive subtree as the other GetAll* methods. The final
                // SELECT has no ORDER BY, so the row order is whatever the database returns.
                sqlCommand.Append(@"WITH RECURSIVE tree(node_id, node_name, node_name_170, node_parentid, node_key, node_order, uid, active, path_level, path_nodename, path_nodenames, path_nodeids, path_order, root_nodeid) AS(
                        SELECT P.node_id, P.node_name, P.node_name_170, P.node_parentid, P.node_key, P.node_order, P.uid, P.active
                            , 1 path_level
                            , '' || P.node_name path_nodename
                            , ARRAY['' || P.node_name] path_nodenames
                            , ARRAY[P.node_id] path_nodeids
                            , lpad('' || P.node_id, 10, '0') || '.' || lpad('' || P.node_order, 5, '0') path_order
                            , P.node_id root_nodeid
                        FROM tbl_mast_nodes P
                        WHERE(p.node_id = " + parentNodeId.ToString() + @")
                      UNION ALL
                        SELECT C.node_id, C.node_name, C.node_name_170, C.node_parentid, C.node_key, C.node_order, C.uid, C.active
                            , T.path_level + 1 path_level
                            , T.path_nodename || '/' || C.node_name path_nodename
                            , array_append(T.path_nodenames, C.node_name::text) path_nodenames
                            , T.path_nodeids || C.node_id path_nodeids
                            , T.path_order || '.' || lpad('' || C.node_order, 5, '0') path_order
                            , T.path_nodeids[1] root_nodeid
                        FROM tree T, tbl_mast_nodes C
                        WHERE T.node_id = C.node_parentid
                        AND C.active = true
                        AND true
                      )
                    SELECT E.an_id, E.ah_id, E.node_id
                    FROM tree T JOIN tbl_mast_alarminnode E on T.node_id = E.node_id
                    where T.node_key = 2;");

                        IDbCommand command = _Database.GetCommand();
                        command.CommandText = sqlCommand.ToString();
                        command.Connection = _Database.GetConnection();
                        _Database.OpenConnection();
                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            // Columns are read by position, and the positions must match the
                            // SELECT list: 0 is an_id, 1 is ah_id and 2 is node_id. Reordering the
                            // SELECT changes which value goes into which constructor argument.
                            AlarmInNode item = new AlarmInNode(Convert.ToInt32(reader[0].ToString()), Convert.ToInt32(reader[1].ToString()), Convert.ToInt32(reader[2].ToString()));
                            allAlarmInfo.Add(item);
        }
                        reader.Close();

                        return allAlarmInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Recursively fills ParentNode with its children and sets its alarm summary, working
        /// bottom-up. Children are completed before their levels are read, so a level set deep in
        /// the tree can reach the top. Database nodes only get their children filled. Tree nodes
        /// get child tree nodes if there are any, otherwise measurement categories, and then take
        /// the highest AlarmLevel and LubeAlarmLevel found below them. The four With* flags are
        /// passed on unchanged at every level.
        /// </summary>
        private void FillNode(NodeBase ParentNode,
            bool WithIcons,
            bool WithNavigationImages,
            bool WithEvents,
            bool WithAlarmLevel)
        {
            try
            {
                // The case is chosen by TreeNodeType, and the node is then cast to the matching
                // subclass. That cast only works if the object was created as that subclass.
                switch (ParentNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.Database:
                        DatabaseNode dbNode = ParentNode as DatabaseNode;
                        // Children of a database node are loaded and each one is filled
                        // recursively. No alarm roll-up is done at this level.
                        dbNode.ChildNodes = GetTreeNodes(Convert.ToInt32(dbNode.NodeID), WithIcons, WithNavigationImages, WithEvents);
                        for (int i = 0; i < dbNode.ChildNodes.Count; i++)
                        {
                            FillNode(dbNode.ChildNodes[i], WithIcons, WithNavigationImages, WithEvents, WithAlarmLevel);
                        }
                        break;

                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        TreeNode treeNode = ParentNode as TreeNode;

                        // Child tree nodes are tried first. Categories are loaded only when a tree
                        // node has no child tree nodes, so a node never gets both kinds.
                        treeNode.ChildNodes = GetTreeNodes(Convert.ToInt32(treeNode.NodeID), WithIcons, WithNavigationImages, WithEvents);
                        if (treeNode.ChildNodes.Count > 0)
                        {
                            treeNode.ChildNodeType = NodeBusinessLogic.ChildNodeTypes.TreeNode;
                            for (int i = 0; i < treeNode.ChildNodes.Count; i++)
                            {
                                // The child is filled first so that its own AlarmLevel,
                                // LubeAlarmLevel and UnInitializedLubeData already reflect its
                                // descendants before they are compared below.
                                FillNode(treeNode.ChildNodes[i], WithIcons, WithNavigationImages, WithEvents, WithAlarmLevel);

                                // May look unnecessary but it is not, second node alram level computation
                                TreeNode childNode = treeNode.ChildNodes[i] as TreeNode;
                                // The parent keeps whichever level has the higher LevelID,
                                // starting from any level it already holds, and on a tie the
                                // earlier one stays. For example, a parent with no level and
                                // children at 2, 5 and 3 ends at 5, and a null child level changes
                                // nothing.
                                if (childNode.AlarmLevel != null)
                                {
                                    if (treeNode.AlarmLevel == null)
                                    {
                                        treeNode.AlarmLevel = childNode.AlarmLevel;
                                    }
                                    else
                                    {
                                        if (childNode.AlarmLevel.LevelID > treeNode.AlarmLevel.LevelID)
                                        {
                                            treeNode.AlarmLevel = childNode.AlarmLevel;
                                        }
                                    }
                                }
                                //Lube Node
                                if (childNode.LubeAlarmLevel != null)
                                {
                                    // The lube alarm level is rolled up by the same
                                    // highest-LevelID rule, kept separate from the normal alarm
                                    // level.
                                    if (treeNode.LubeAlarmLevel == null)
                                    {
                                        treeNode.LubeAlarmLevel = childNode.LubeAlarmLevel;
                                    }
                                    else
                                    {
                                        if (childNode.LubeAlarmLevel.LevelID > treeNode.LubeAlarmLevel.LevelID)
                                        {
                                            treeNode.LubeAlarmLevel = childNode.LubeAlarmLevel;
                                        }
                                    }
                                }
                                // This is assigned on every pass through the loop, so after the
                                // loop the parent holds the value of its last child in node order.
                                treeNode.UnInitializedLubeData = childNode.UnInitializedLubeData;
                            }
                        }
                        else
                        {
                            // With no child tree nodes, the node's measurement categories become
                            // its children. Whether the categories get alarm levels depends on the
                            // WithAlarmLevel flag.
                            treeNode.ChildNodes = GetCategories(Convert.ToInt32(treeNode.NodeID), WithAlarmLevel);
                            if (treeNode.ChildNodes.Count > 0)
                            {
                                // These locals start empty for each node, so the parent's values
                                // are replaced, not merged. They are written back only if at least
                                // one category exists, and an empty category list leaves the
                                // parent's existing levels untouched.
                                AlarmLevel highestNodeAlarmLevel = null;
                                LubeAlarmLevel highestNodeLubeAlarmLevel = null;
                                bool isUninitializedLube = false;
                                treeNode.ChildNodeType = NodeBusinessLogic.ChildNodeTypes.Category;

                                for (int i = 0; i < treeNode.ChildNodes.Count; i++)
                                {
                                    // Each category child is treated as a MeasurementNode.
                                    MeasurementNode childNode = treeNode.ChildNodes[i] as MeasurementNode;
                                    if (childNode.AlarmLevel != null)
                                    {
                                        if (highestNodeAlarmLevel == null)
                                        {
                                            highestNodeAlarmLevel = childNode.AlarmLevel;
                                        }
                                        else
                                        {
                                            if (childNode.AlarmLevel.LevelID > highestNodeAlarmLevel.LevelID)
                                            {
                                                highestNodeAlarmLevel = childNode.AlarmLevel;
                                            }
                                        }

                                        // The flag becomes true the first time a child has a
                                        // non-null AlarmLevel, is static lube sensing and has a
                                        // null BearingID, and it then stays true. Children without
                                        // an AlarmLevel are never checked here.
                                        if(isUninitializedLube == false)
                                        {
                                            if(childNode.IsLubeSenseStatic == true)
                                            {
                                                if(childNode.CategoryDetail.BearingID == null)
                                                    isUninitializedLube = true;
                                            }
                                        }
                                    }

                                    // The lube level is compared for every child, whether or not
                                    // that child has a normal alarm level.
                                    if (childNode.LubeAlarmLevel != null)
                                    {
                                        if (highestNodeLubeAlarmLevel == null)
                                        {
                                            highestNodeLubeAlarmLevel = childNode.LubeAlarmLevel;
                                        }
                                        else
                                        {
                                            if (childNode.LubeAlarmLevel.LevelID > highestNodeLubeAlarmLevel.LevelID)
                                            {
                                                highestNodeLubeAlarmLevel = childNode.LubeAlarmLevel;
                                            }
                                        }
                                    }
                                }

                                // If no category has an alarm level, the parent's AlarmLevel is
                                // set to null here.
                                treeNode.AlarmLevel = highestNodeAlarmLevel;
                                treeNode.LubeAlarmLevel = highestNodeLubeAlarmLevel;
                                treeNode.UnInitializedLubeData = isUninitializedLube;
                            }
                        }
                        break;

                    // Other node types get no children and no alarm summary.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the child tree nodes of Parent_ID by querying each parent separately. After the
        /// child list is read, it makes three more lookups per child, for icons, navigation image
        /// and events. The SQLite and other database types take separate query paths, and both
        /// return children in node_order.
        /// </summary>
        private List<NodeBase> GetTreeNodes(int Parent_ID)
        {
            IDataReader reader = null;
            List<NodeBase> childNodes = new List<NodeBase>();
            EventBusinessLogic eventBL = new EventBusinessLogic();
            // Start time for the verbose duration log written before returning.
            DateTime queryStartTime = DateTime.Now;

            // SQLite is read with hand-written SQL. Every other database type goes through the
            // PersistenceFacade.
            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                List<TreeNode> treeNodes = new List<TreeNode>();
                // The node_key filter uses the integer value of TreeNodeTypes.TreeNode, so only
                // tree-node children are returned and category rows are skipped.
                _sSQL = string.Format(@"select node_id, node_name, node_parentid, node_order from tbl_mast_nodes where node_parentid={0} and node_key={1} order by node_order;",
                                                                                                                                    Parent_ID,
                                                                                                                                    NodeBusinessLogic.TreeNodeTypes.TreeNode.GetHashCode());
                try
                {
                    reader = ExecuteReader(_sSQL);
                    while (reader.Read())
                    {
                        TreeNode item = new TreeNode();
                        item.NodeID = Convert.ToInt32(reader["node_id"].ToString());
                        item.NodeName = reader["node_name"].ToString();
                        item.ParentID = Convert.ToInt32(reader["node_parentid"].ToString());
                        item.NodeOrder = Convert.ToInt32(reader["node_order"].ToString());
                        // This query does not read asset_status, so every SQLite tree node is
                        // marked InOperation.
                        item.AssetOperationType = NodeBusinessLogic.AssetOperationTypes.InOperation;
                        treeNodes.Add(item);
                    }
                    reader.Close();

                    // The loop runs only after the reader has been closed, because each image and
                    // event lookup issues its own query.
                    for (int i = 0; i < treeNodes.Count; i++)
                    {
                        treeNodes[i].NodeIcons = _ImageManager.RetrieveNodeImagesAttachWithNode(Convert.ToInt32(treeNodes[i].NodeID));
                        treeNodes[i].NavigationImage = _ImageManager.RetrieveNavigationImageAttachWithNode(Convert.ToInt32(treeNodes[i].NodeID));
                        treeNodes[i].Events = eventBL.RetrieveEvents(Convert.ToInt32(treeNodes[i].NodeID));
                        // Each node read is logged at verbose level together with the database
                        // type.
                        Log.Instance.LogMsg("tree node read from DB - " + _Database.DbType.ToString() + "\n\rInfo - " + treeNodes[i].ToString(), Log.Level.Verbose);
                        childNodes.Add(treeNodes[i]);
                    }
                    DateTime queryEndTime = DateTime.Now;
                    Log.Instance.LogMsg("GetTreeNodes - duration : " + (queryEndTime - queryStartTime).Milliseconds.ToString(), Log.Level.Verbose);
                    return childNodes;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
            else
            {
                try
                {
                    // A TreeNode carrying only ParentID is passed as the example object, the order
                    // filter sorts on node_order, and TreeNode.className names the class being
                    // read. Each returned object is then cast to TreeNode.
                    List<object> treeNodeList = PersistenceFacade.GetInstance.Get(new TreeNode { ParentID = Parent_ID }, null,
                        new OrderFilter(OrderBy.node_order), TreeNode.className);

                    // The same three per-node lookups as in the SQLite branch are made, so the
                    // cost grows with the number of children.
                    for (int i = 0; i < treeNodeList.Count; i++)
                    {
                        ((TreeNode)treeNodeList[i]).NodeIcons = _ImageManager.RetrieveNodeImagesAttachWithNode(Convert.ToInt32(((TreeNode)treeNodeList[i]).NodeID));
                        ((TreeNode)treeNodeList[i]).NavigationImage = _ImageManager.RetrieveNavigationImageAttachWithNode(Convert.ToInt32(((TreeNode)treeNodeList[i]).NodeID));
                        ((TreeNode)treeNodeList[i]).Events = eventBL.RetrieveEvents(Convert.ToInt32(((TreeNode)treeNodeList[i]).NodeID));
                        Log.Instance.LogMsg("tree node read from DB - " + _Database.DbType.ToString() + "\n\rInfo - " + ((TreeNode)treeNodeList[i]).ToString(), Log.Level.Verbose);
                        childNodes.Add(((TreeNode)treeNodeList[i]));
                    }
                    DateTime queryEndTime = DateTime.Now;
                    Log.Instance.LogMsg("GetTreeNodes - duration : " + (queryEndTime - queryStartTime).Milliseconds.ToString(), Log.Level.Verbose);

                    return childNodes;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Builds the child tree nodes of Parent_ID from preloaded lists instead of per-node
        /// queries, except on SQLite. The lists would come from GetAllNodeRecords,
        /// GetAllNodeImages, GetAllNavImageRel and an events list covering the same subtree. Any
        /// child missing from AllNodeRecords is absent from the result, so the lists must have been
        /// loaded for a subtree that contains Parent_ID.
        /// </summary>
        private List<NodeBase> GetTreeNodes(int Parent_ID, List<NodeBase> AllNodeRecords, List<NodeImageRel> AllNodeImages, List<NodeImageRel> AllNavImageRel, List<Event.Event> AllNodeEvents)
        {
            IDataReader reader = null;
            List<NodeBase> childNodes = new List<NodeBase>();

            EventBusinessLogic eventBL = new EventBusinessLogic();
            // On SQLite the preloaded lists are ignored. The method queries directly, just like
            // the one-argument overload, except that it writes no log entries.
            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                List<TreeNode> treeNodes = new List<TreeNode>();
                _sSQL = string.Format(@"select node_id, node_name, node_parentid, node_order from tbl_mast_nodes where node_parentid={0} and node_key={1} order by node_order;",
                                                                                                    Parent_ID,
                                                                                                    NodeBusinessLogic.TreeNodeTypes.TreeNode.GetHashCode());
                try
                {
                    reader = ExecuteReader(_sSQL);
                    while (reader.Read())
                    {
                        TreeNode item = new TreeNode();
                        item.NodeID = Convert.ToInt32(reader["node_id"].ToString());
                        item.NodeName = reader["node_name"].ToString();
                        item.ParentID = Convert.ToInt32(reader["node_parentid"].ToString());
                        item.NodeOrder = Convert.ToInt32(reader["node_order"].ToString());
                        item.AssetOperationType = NodeBusinessLogic.AssetOperationTypes.InOperation;
                        treeNodes.Add(item);
                    }
                    reader.Close();

                    for (int i = 0; i < treeNodes.Count; i++)
                    {
                        treeNodes[i].NodeIcons = _ImageManager.RetrieveNodeImagesAttachWithNode(Convert.ToInt32(treeNodes[i].NodeID));
                        treeNodes[i].NavigationImage = _ImageManager.RetrieveNavigationImageAttachWithNode(Convert.ToInt32(treeNodes[i].NodeID));
                        treeNodes[i].Events = eventBL.RetrieveEvents(Convert.ToInt32(treeNodes[i].NodeID));
                        childNodes.Add(treeNodes[i]);
                    }
                    return childNodes;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
            else
            {
                try
                {
                    // Children are the records whose ParentID matches and whose TreeNodeType is
                    // TreeNode, re-sorted by NodeOrder because AllNodeRecords is in path order. If
                    // the records came from GetAllNodeRecords, inactive children and their
                    // subtrees are already excluded.
                    List<NodeBase> TreeNodeBaseList = AllNodeRecords.FindAll(n => n.ParentID == Parent_ID && n.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode).OrderBy(n => n.NodeOrder).ToList<NodeBase>();

                    TreeNode obj = null;
                    foreach (NodeBase item in TreeNodeBaseList)
                    {
                        // A fresh TreeNode is built from each NodeBase record, copying the
                        // identifying, naming, ordering, type-340 and asset fields.
                        obj = new TreeNode();
                        obj.NodeID = item.NodeID;
                        obj.NodeName = item.NodeName;
                        obj.NodeName170 = item.NodeName170;
                        obj.ParentID = item.ParentID;
                        obj.NodeOrder = item.NodeOrder;
                        obj.m_guid = item.m_guid;
                        obj.m_isActive = item.m_isActive;

                        obj.TreeNodeType340 = item.TreeNodeType340;

                        obj.AssetOperationType = item.AssetOperationType;
                        obj.AssetOriginalPath = item.AssetOriginalPath;
                        obj.AssetOriginalPathId = item.AssetOriginalPathId;

                        // Icons are looked up by NodeID in the preloaded icon relations instead of
                        // by a new query.
                        obj.NodeIcons = _ImageManager.GetNodeImageAttachWithNode(Convert.ToInt32(obj.NodeID), AllNodeImages);
                        // A node can have several navigation image relations. Only the first one
                        // in the list's order is kept, and the value is null when there is none.
                        obj.NavigationImage = _ImageManager.GetNodeImageAttachWithNode(Convert.ToInt32(obj.NodeID), AllNavImageRel).FirstOrDefault();

                        // Events are matched from the preloaded AllNodeEvents list using the node
                        // id.
                        obj.Events = eventBL.RetrieveEvents(Convert.ToInt32(obj.NodeID), AllNodeEvents);

                        childNodes.Add(obj);
                    }

                    return childNodes;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        #endregion
    }
}
