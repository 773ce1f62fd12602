/*
 * Loads one subtree of the node hierarchy from a PostgreSQL schema into memory: the nodes
 * themselves, their image links split by image type, and category detail rows with their sensors.
 * Each loader runs a recursive query that starts at parentNodeId and follows only active children.
 * The schema name goes into a quoted identifier after its double quotes are doubled. All loaders
 * share the class's _Database connection, open it before reading and close their reader in a
 * finally block. GetCategories works only in memory, on lists from GetAllNodeRecords and
 * GetAllCategoryDetails, so those two must run first.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using UltraWave_Suite.Database;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.SystemImage;

namespace UltraWave_Suite.Node
{
    public partial class NodeDataAccess : DataAccess
    {
        #region Private Methods
        /// <summary>
        /// Builds the category children of one parent from lists that are already loaded, without
        /// touching the database. A node is kept only when its ParentID equals Parent_ID and its
        /// type is Category, and the result is sorted by NodeOrder. Each survivor must also have a
        /// CategoryDetail whose CategoryID equals its NodeID, so a category with no detail row is
        /// dropped. Empty inputs yield an empty list.
        /// </summary>
        List<NodeBase> GetCategories(int Parent_ID, List<NodeBase> AllNodeRecords, List<CategoryDetail> AllCategoryDetails)
        {
            List<NodeBase> AllCategoryNodes = new List<NodeBase>();
            try
            {
                // OrderBy is stable, so categories that share a NodeOrder keep the order they had
                // in AllNodeRecords, which is the path order of the node query.
                List<NodeBase> Categories = AllNodeRecords.FindAll(n => (n.ParentID == Parent_ID) 
                    && (n.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)).OrderBy(n=>n.NodeOrder).ToList();
                MeasurementNode CategoryNode = null;
                foreach (NodeBase DRRow in Categories)
                {
                    // A fresh MeasurementNode is created for each row, so every list entry is a
                    // separate object even though the variable is reused. Only the fields assigned
                    // below are copied, so TreeNodeType, TreeNodeType340 and the asset path fields
                    // of the source are not set here.
                    CategoryNode = new MeasurementNode();
                    CategoryNode.NodeID = DRRow.NodeID;
                    CategoryNode.NodeName= DRRow.NodeName;
                    CategoryNode.NodeName170 = DRRow.NodeName170;
                    CategoryNode.ParentID = DRRow.ParentID;
                    CategoryNode.NodeOrder = DRRow.NodeOrder;
                    CategoryNode.m_guid = DRRow.m_guid;
                    CategoryNode.m_isActive = DRRow.m_isActive;
                    CategoryNode.AssetOperationType = DRRow.AssetOperationType;
                    // Find returns the first detail with a matching CategoryID, so if several
                    // detail rows share one node, only the first one in AllCategoryDetails is
                    // attached.
                    CategoryNode.CategoryDetail = AllCategoryDetails.Find(c => c.CategoryID == Convert.ToInt32(CategoryNode.NodeID));
                    if (CategoryNode.CategoryDetail != null)
                    {
                        AllCategoryNodes.Add(CategoryNode);
                    }
                }
                return AllCategoryNodes;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Doubles every double quote so the value can sit inside the quoted "{0}" identifier of
        /// the queries without closing it early. For example, a schema named a"b becomes a""b, and
        /// PostgreSQL reads that back as a"b. A null name is returned as null.
        /// </summary>
        static string EscapeSchemaIdentifier(string schema_code)
        {
            return schema_code == null ? null : schema_code.Replace("\"", "\"\"");
        }

        /// <summary>
        /// Reads every node of the subtree rooted at parentNodeId into NodeBase objects, in
        /// path_order. The root row is taken whatever its active flag, but descendants are reached
        /// only through rows with active = true, so an inactive node hides its whole branch.
        /// parentNodeId defaults to 0 and is written into the SQL as plain integer text.
        /// </summary>
        List<NodeBase> GetAllNodeRecords(string schema_code, int parentNodeId = 0)
        {
            StringBuilder SQL = new StringBuilder();
            IDataReader DRReader = null;

            List<NodeBase> AllNodes = new List<NodeBase>();
            // The query builds path_order by left-padding the root id to 10 digits and each
            // level's node_order to 5, joined with dots. For root 42 with order 1 and a child with
            // order 3, that gives 0000000042.00001 and 0000000042.00001.00003. Sorting on this
            // text puts a parent before its descendants and siblings in node_order, which gives a
            // depth-first listing.
            try
            {
                // Get all node recursive.
                SQL.Append(@"WITH RECURSIVE tree(node_id, node_name, node_name_170, node_parentid, node_key, node_type_340, node_order, asset_status, asset_original_path, asset_original_path_id, uid, active, path_level, path_nodename, path_nodenames, path_nodeids, path_order, root_nodeid) AS(
                        SELECT P.node_id, P.node_name, P.node_name_170, P.node_parentid, P.node_key, P.node_type_340, P.node_order, P.asset_status, P.asset_original_path, P.asset_original_path_id, P.uid, P.active
                            , 1 path_level
                            , '' || P.node_name path_nodename
                            , ARRAY['' || P.node_name] path_nodenames
                            , ARRAY[P.node_id] path_nodeids
                            , lpad('' || P.node_id, 10, '0') || '.' || lpad('' || P.node_order, 5, '0') path_order
                            , P.node_id root_nodeid
                        FROM ""{0}"".tbl_mast_nodes P
                        WHERE(p.node_id = " + parentNodeId.ToString() + @")
                      UNION ALL
                        SELECT C.node_id, C.node_name, C.node_name_170, C.node_parentid, C.node_key, C.node_type_340, C.node_order, C.asset_status, C.asset_original_path, C.asset_original_path_id, C.uid, C.active
                            , T.path_level + 1 path_level
                            , T.path_nodename || '/' || C.node_name path_nodename
                            , array_append(T.path_nodenames, C.node_name::text) path_nodenames
                            , T.path_nodeids || C.node_id path_nodeids
                            , T.path_order || '.' || lpad('' || C.node_order, 5, '0') path_order
                            , T.path_nodeids[1] root_nodeid
                        FROM tree T, ""{0}"".tbl_mast_nodes C
                        WHERE T.node_id = C.node_parentid
                        AND C.active = true
                        AND true
                      )
                    SELECT *
                    FROM tree
                    ORDER BY path_order;");

                // DRReader on all nodes.
                IDbCommand cmd = _Database.GetCommand();
                cmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                // string.Format fills every {0} with the escaped schema name. parentNodeId was
                // already concatenated into the text, so it is not a format argument.
                cmd.CommandText = string.Format(SQL.ToString(), EscapeSchemaIdentifier(schema_code));
                DRReader = cmd.ExecuteReader();
                // One NodeBase is added per result row, so AllNodes keeps the depth-first order of
                // the query.
                while (DRReader.Read())
                {
                    NodeBase NodeData = new NodeBase();
                    // Values pass through ToString before conversion, so a NULL in node_id,
                    // node_parentid or node_order becomes an empty string and Convert.ToInt32
                    // throws a FormatException, which reaches the caller.
                    NodeData.NodeID = Convert.ToInt32(DRReader["node_id"].ToString());
                    NodeData.NodeName = DRReader["node_name"].ToString();
                    NodeData.NodeName170 = DRReader["node_name_170"].ToString();
                    NodeData.ParentID = Convert.ToInt32(DRReader["node_parentid"].ToString());
                    NodeData.NodeOrder = Convert.ToInt32(DRReader["node_order"].ToString());
                    NodeData.m_guid = new Guid(DRReader["uid"].ToString());
                    // active arrives as a boolean: Convert.ToInt32 turns it into 1 or 0, and
                    // Convert.ToBoolean turns that back into true or false.
                    NodeData.m_isActive = Convert.ToBoolean(Convert.ToInt32(DRReader["active"]));
                    NodeData.TreeNodeType = (NodeBusinessLogic.TreeNodeTypes)Convert.ToInt32(DRReader["node_key"].ToString());
                    // node_type_340 may be NULL, which ToString turns into an empty string. That
                    // case maps to TreeNodeTypes340.None instead of failing the integer
                    // conversion.
                    if (DRReader["node_type_340"].ToString().Length > 0)
                    {
                        NodeData.TreeNodeType340 = (NodeBusinessLogic.TreeNodeTypes340)Convert.ToInt32(DRReader["node_type_340"].ToString());
                    }
                    else
                    {
                        NodeData.TreeNodeType340 = NodeBusinessLogic.TreeNodeTypes340.None;
                    }
                    // The integer codes of node_key and asset_status are cast straight to their
                    // enums, so a code with no named member still gives an unnamed enum value
                    // rather than an error.
                    NodeData.AssetOperationType = (NodeBusinessLogic.AssetOperationTypes)Convert.ToInt32(DRReader["asset_status"].ToString());
                    NodeData.AssetOriginalPath = DRReader["asset_original_path"].ToString();
                    NodeData.AssetOriginalPathId = DRReader["asset_original_path_id"].ToString();
                    AllNodes.Add(NodeData);
                }
                // Closed here on success, and again in the finally block, which also covers the
                // path where reading throws.
                DRReader.Close();
                return AllNodes;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (DRReader != null)
                {
                    DRReader.Close();
                }
            }
        }

        /// <summary>
        /// Node Images RelationShip
        /// </summary>
        List<NodeImageRel> GetAllNodeImages(string schema_code, int parentNodeId = 0)
        {
            // Returns the node-to-image links for the same subtree, limited to system images whose
            // img_type is 0 or 2. Rows are ordered by path_order, then node id, then link id, so
            // each node's images appear in link order within the depth-first node order.
            StringBuilder SQL = new StringBuilder();
            IDataReader DRReader = null;

            List<NodeImageRel> AllNodeImages = new List<NodeImageRel>();
            // The CTE repeats the one in GetAllNodeRecords, with the same active filter on
            // descendants, but the final select uses only its node_id and path_order.
            // tbl_mast_sysimages is not schema-qualified, so it is resolved through the
            // connection's search path rather than through schema_code.
            try
            {
                // Get all node recursive.
                SQL.Append(@"WITH RECURSIVE tree(node_id, node_name, node_name_170, node_parentid, node_key, node_order, uid, active, path_level, path_nodename, path_nodenames, path_nodeids, path_order, root_nodeid) AS(
                        SELECT P.node_id, P.node_name, P.node_name_170, P.node_parentid, P.node_key, P.node_order, P.uid, P.active
                            , 1 path_level
                            , '' || P.node_name path_nodename
                            , ARRAY['' || P.node_name] path_nodenames
                            , ARRAY[P.node_id] path_nodeids
                            , lpad('' || P.node_id, 10, '0') || '.' || lpad('' || P.node_order, 5, '0') path_order
                            , P.node_id root_nodeid
                        FROM ""{0}"".tbl_mast_nodes P
                        WHERE(p.node_id = " + parentNodeId.ToString() + @")
                      UNION ALL
                        SELECT C.node_id, C.node_name, C.node_name_170, C.node_parentid, C.node_key, C.node_order, C.uid, C.active
                            , T.path_level + 1 path_level
                            , T.path_nodename || '/' || C.node_name path_nodename
                            , array_append(T.path_nodenames, C.node_name::text) path_nodenames
                            , T.path_nodeids || C.node_id path_nodeids
                            , T.path_order || '.' || lpad('' || C.node_order, 5, '0') path_order
                            , T.path_nodeids[1] root_nodeid
                        FROM tree T, ""{0}"".tbl_mast_nodes C
                        WHERE T.node_id = C.node_parentid
                        AND C.active = true
                        AND true
                      )
                    SELECT T.node_id, I.ni_id, I.img_id
                    FROM tree T JOIN ""{0}"".tbl_mast_nodeimages I on T.node_id = I.node_id,
                         tbl_mast_sysimages S
                    WHERE I.img_id = S.img_id AND
                          (S.img_type = 0 OR S.img_type = 2)
                    ORDER BY path_order, t.node_id, I.ni_id;");

                // DRReader on all node images.
                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = string.Format(SQL.ToString(), EscapeSchemaIdentifier(schema_code));
                cmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                DRReader = cmd.ExecuteReader();
                while (DRReader.Read())
                {
                    // Each row becomes a NodeImageRel built from ni_id, node_id and img_id in that
                    // argument order. A NULL in any of these fails the integer conversion.
                    NodeImageRel NodeImage = new NodeImageRel(Convert.ToInt32(DRReader["ni_id"].ToString()),
                        Convert.ToInt32(DRReader["node_id"].ToString()), Convert.ToInt32(DRReader["img_id"].ToString()));

                    AllNodeImages.Add(NodeImage);
                }
                DRReader.Close();

                //
                // Preload images.
                //
                List<string> ImageIdList = new List<string>();
                // Distinct keeps each image id once even when several nodes share an image. For
                // links to images 5, 5 and 9, the list is "5", "9".
                ImageIdList.AddRange(AllNodeImages.Select(nodeImages => nodeImages.ImageID.ToString()).Distinct());

                // Images types.
                List<ImageBusinessLogic.ImageTypes> imageTypes = new List<ImageBusinessLogic.ImageTypes>();
                imageTypes.Add(ImageBusinessLogic.ImageTypes.NodeImage);
                imageTypes.Add(ImageBusinessLogic.ImageTypes.DefaultImages);

                // BusinessLayer for images.
                ImageDataAccess _ImageDataAccess = new ImageDataAccess();
                // GetImagesList receives the two image types and the distinct id list. This method
                // still returns only the relation rows, whatever ImageDataAccess does with the
                // images it loads.
                _ImageDataAccess.GetImagesList(imageTypes, ImageIdList);
                return AllNodeImages;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (DRReader != null)
                {
                    DRReader.Close();
                }
            }
        }

        /// <summary>
        /// Walks the same subtree and maps rows the same way as GetAllNodeImages, but keeps only
        /// links to images with img_type = 1. Rows are ordered by path_order and then node id, with
        /// no set order among one node's links, and no images are preloaded.
        /// </summary>
        List<NodeImageRel> GetAllNavImageRel(string schema_code, int parentNodeId = 0)
        {
            StringBuilder SQL = new StringBuilder();
            IDataReader DRReader = null;

            List<NodeImageRel> AllNodeImages = new List<NodeImageRel>();
            try
            {
                // Get all node recursive.
                SQL.Append(@"WITH RECURSIVE tree(node_id, node_name, node_name_170, node_parentid, node_key, node_order, uid, active, path_level, path_nodename, path_nodenames, path_nodeids, path_order, root_nodeid) AS(
                        SELECT P.node_id, P.node_name, P.node_name_170, P.node_parentid, P.node_key, P.node_order, P.uid, P.active
                            , 1 path_level
                            , '' || P.node_name path_nodename
                            , ARRAY['' || P.node_name] path_nodenames
                            , ARRAY[P.node_id] path_nodeids
                            , lpad('' || P.node_id, 10, '0') || '.' || lpad('' || P.node_order, 5, '0') path_order
                            , P.node_id root_nodeid
                        FROM ""{0}"".tbl_mast_nodes P
                        WHERE(p.node_id = " + parentNodeId.ToString() + @")
                      UNION ALL
                        SELECT C.node_id, C.node_name, C.node_name_170, C.node_parentid, C.node_key, C.node_order, C.uid, C.active
                            , T.path_level + 1 path_level
                            , T.path_nodename || '/' || C.node_name path_nodename
                            , array_append(T.path_nodenames, C.node_name::text) path_nodenames
                            , T.path_nodeids || C.node_id path_nodeids
                            , T.path_order || '.' || lpad('' || C.node_order, 5, '0') path_order
                            , T.path_nodeids[1] root_nodeid
                        FROM tree T, ""{0}"".tbl_mast_nodes C
                        WHERE T.node_id = C.node_parentid
                        AND C.active = true
                        AND true
                      )
                    SELECT T.node_id, I.ni_id, I.img_id
                    FROM tree T JOIN ""{0}"".tbl_mast_nodeimages I on T.node_id = I.node_id,
                         tbl_mast_sysimages S
                    WHERE I.img_id = S.img_id AND
                          S.img_type = 1
                    ORDER BY path_order, t.node_id;");

                // DRReader on all node images.
                IDbCommand cmd = _Database.GetCommand();
                // The escaped schema name is placed in every {0}. tbl_mast_sysimages is again left
                // unqualified, so it comes from the search path.
                cmd.CommandText = string.Format(SQL.ToString(), EscapeSchemaIdentifier(schema_code));
                cmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                DRReader = cmd.ExecuteReader();
                while (DRReader.Read())
                {
                    NodeImageRel NodeImage = new NodeImageRel(Convert.ToInt32(DRReader["ni_id"].ToString()),
                        Convert.ToInt32(DRReader["node_id"].ToString()), Convert.ToInt32(DRReader["img_id"].ToString()));

                    AllNodeImages.Add(NodeImage);
                }
                DRReader.Close();

                // A subtree with no links of this image type returns an empty list.
                return AllNodeImages;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (DRReader != null)
                {
                    DRReader.Close();
                }
            }
        }

        /// <summary>
        /// Loads the category detail rows for every node in the subtree, converting nullable
        /// columns field by field and attaching the sensor named by each row's soft id. All sensors
        /// for the schema are retrieved through SensorBusinessLogic before the query runs, outside
        /// the try block.
        /// </summary>
        List<CategoryDetail> GetAllCategoryDetails(string schema_code, int parentNodeId = 0)
        {
            StringBuilder SQL = new StringBuilder();
            IDataReader DRReader = null;

            List<CategoryDetail> AllDetails = new List<CategoryDetail>();
            SensorBusinessLogic businessLogic = new SensorBusinessLogic();
            businessLogic.RetrieveAllSensors(schema_code);

            try
            {
                // The optional columns open_end and lube_save_signal_mode are probed first. Each
                // is added to the SELECT only when present, and the same flags later guard reading
                // it, so the query and the reader stay in step on schemas that lack them.
                bool oPENEND_Exist = ColumnExist(schema_code, "tbl_mast_categorydetail", "open_end");
                bool LUBE_SAVE_SIGNAL_MODE_Exist = ColumnExist(schema_code, "tbl_mast_categorydetail", "lube_save_signal_mode");

                // Get all node recursive.
                SQL.Append(@"WITH RECURSIVE tree(node_id, node_parentid, active) AS(
                        SELECT P.node_id, P.node_parentid, P.active
                        FROM ""{0}"".tbl_mast_nodes P
                        WHERE(p.node_id = " + parentNodeId.ToString() + @")
                      UNION ALL
                        SELECT C.node_id, C.node_parentid, C.active
                        FROM tree T, ""{0}"".tbl_mast_nodes C
                        WHERE T.node_id = C.node_parentid
                        AND C.active = true
                        AND true
                      )
                    SELECT E.det_id, E.node_id, E.cat_intervel, E.intervel_type, E.soft_id, E.emissivity, E.filter_mk1, E.mixer_mk1, E.filter_mk2, E.mixer_mk2, E.recordtime, E.samplerate, E.sensivity, E.volume, E.grease_id, E.max_grease_qty, E.max_grease_shot, E.bearing_lube_id, E.bearing_rotating_speed, " +
                      "E.replenishment, E.nb_shot_step1, E.nb_shot_step2, E.nb_shot_other_step, E.churning_time, E.greasegun_id, E.bearing_ff_id");
                if (oPENEND_Exist)
                {
                    SQL.Append(", E.open_end");
                }
                if (LUBE_SAVE_SIGNAL_MODE_Exist)
                {
                    SQL.Append(", E.lube_save_signal_mode");
                }
                // There is no ORDER BY, so detail rows come back in whatever order the database
                // chooses. The CTE here carries only ids and the active flag, with the same active
                // filter on descendants as the node query.
                SQL.Append(" FROM tree T JOIN \"{0}\".tbl_mast_categorydetail E on T.node_id = E.node_id;");

                // DRReader on all category details.
                IDbCommand cmd = _Database.GetCommand();
                cmd.CommandText = string.Format(SQL.ToString(), EscapeSchemaIdentifier(schema_code));
                cmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                DRReader = cmd.ExecuteReader();
                while (DRReader.Read())
                {
                    // A NULL column turns into an empty string through ToString, so each empty
                    // check below leaves the matching property at its default instead of failing
                    // the conversion.
                    CategoryDetail Detail = new CategoryDetail();
                    Detail.CategoryID =Convert.ToInt32(DRReader["node_id"].ToString());
                    Detail.DetailID = Convert.ToInt32(DRReader["det_id"].ToString());
                    // intervel_type is read only when cat_intervel has a value, and it is then
                    // converted without an empty check of its own.
                    if (DRReader["cat_intervel"].ToString() != string.Empty)
                    {
                        Detail.CategoryIntervel = Convert.ToInt32(DRReader["cat_intervel"].ToString());
                        Detail.IntervelType = (NodeBusinessLogic.CategoryIntervels)Convert.ToInt32(DRReader["intervel_type"].ToString());
                    }
                    string softId = DRReader["soft_id"].ToString();
                    // A missing soft_id is logged as an error, but the row is still kept. softId
                    // stays empty and is passed to RetrieveSensor further down.
                    if (DRReader["soft_id"].ToString() == string.Empty)
                    {
                        Log.Instance.LogMsg("List<CategoryDetail> GetAllCategoryDetails(int parentNodeId) exception: No soft_id for node " + Detail.CategoryID, Log.Level.Error);
                    }
                    if (DRReader["emissivity"].ToString() != string.Empty)
                    {
                        Detail.Emissivity =Convert.ToDouble(DRReader["emissivity"].ToString());
                    }
                    if (DRReader["filter_mk1"].ToString() != string.Empty)
                    {
                        Detail.Filter_mk1 =Convert.ToInt32(DRReader["filter_mk1"].ToString());
                    }
                    if (DRReader["mixer_mk1"].ToString() != string.Empty)
                    {
                        Detail.Mixer_mk1 =Convert.ToInt32(DRReader["mixer_mk1"].ToString());
                    }
                    if (DRReader["filter_mk2"].ToString() != string.Empty)
                    {
                        Detail.Filter_mk2 =Convert.ToInt32(DRReader["filter_mk2"].ToString());
                    }
                    if (DRReader["mixer_mk2"].ToString() != string.Empty)
                    {
                        Detail.Mixer_mk2 =Convert.ToInt32(DRReader["mixer_mk2"].ToString());
                    }
                    if (DRReader["recordtime"].ToString() != string.Empty)
                    {
                        Detail.Recordtime =Convert.ToInt32(DRReader["recordtime"].ToString());
                    }
                    if (DRReader["samplerate"].ToString() != string.Empty)
                    {
                        Detail.Samplerate =Convert.ToInt32(DRReader["samplerate"].ToString());
                    }
                    if (DRReader["sensivity"].ToString() != string.Empty)
                    {
                        Detail.Sensivity =Convert.ToInt32(DRReader["sensivity"].ToString());
                    }
                    if (DRReader["volume"].ToString() != string.Empty)
                    {
                        Detail.Volume =Convert.ToInt32(DRReader["volume"].ToString());
                    }
                    if (DRReader["grease_id"].ToString() != string.Empty)
                    {
                        Detail.GreaseId =Convert.ToInt32(DRReader["grease_id"].ToString());
                    }
                    if (DRReader["max_grease_qty"].ToString() != string.Empty)
                    {
                        Detail.MaxGreaseQty =Convert.ToInt32(DRReader["max_grease_qty"].ToString());
                    }
                    if (DRReader["max_grease_shot"].ToString() != string.Empty)
                    {
                        Detail.MaxGreaseShot =Convert.ToInt32(DRReader["max_grease_shot"].ToString());
                    }
                    if (DRReader["bearing_lube_id"].ToString() != string.Empty)
                    {
                        // From here on, some columns go to Convert directly without ToString. Each
                        // one is reached only after its empty check, so the value is not DBNull.
                        Detail.BearingID =Convert.ToInt32(DRReader["bearing_lube_id"]);
                    }
                    if (DRReader["bearing_rotating_speed"].ToString() != string.Empty)
                    {
                        Detail.BearingRotatingSpeed =Convert.ToDouble(DRReader["bearing_rotating_speed"]);
                    }
                    if (DRReader["replenishment"].ToString() != string.Empty)
                    {
                        Detail.Replenishment =Convert.ToInt32(DRReader["replenishment"]);
                    }
                    if (DRReader["nb_shot_step1"].ToString() != string.Empty)
                    {
                        Detail.NbShotStep1 =Convert.ToInt32(DRReader["nb_shot_step1"]);
                    }
                    if (DRReader["nb_shot_step2"].ToString() != string.Empty)
                    {
                        Detail.NbShotStep2 =Convert.ToInt32(DRReader["nb_shot_step2"]);
                    }
                    if (DRReader["nb_shot_other_step"].ToString() != string.Empty)
                    {
                        Detail.NbShotOtherStep =Convert.ToInt32(DRReader["nb_shot_other_step"]);
                    }
                    if (DRReader["churning_time"].ToString() != string.Empty)
                    {
                        Detail.ChurningTime =Convert.ToInt32(DRReader["churning_time"]);
                    }
                    if (DRReader["greasegun_id"].ToString() != string.Empty)
                    {
                        Detail.GreaseGunId =Convert.ToInt32(DRReader["greasegun_id"].ToString());
                    }
                    if (DRReader["bearing_ff_id"].ToString() != string.Empty)
                    {
                        Detail.BearingFaultFreqID =Convert.ToInt32(DRReader["bearing_ff_id"]);
                    }
                    if (oPENEND_Exist)
                    {
                        // open_end and lube_save_signal_mode have no empty check, so a NULL in
                        // either reaches Convert.ToBoolean or Convert.ToInt16 as DBNull and throws
                        // an InvalidCastException.
                        Detail.OpenEnd = Convert.ToBoolean(DRReader["open_end"]);
                    }
                    if (LUBE_SAVE_SIGNAL_MODE_Exist)
                    {
                        Detail.LubeSaveSignalMode = Convert.ToInt16(DRReader["lube_save_signal_mode"]);
                    }
                    // The sensor is looked up by the row's soft id among those loaded by
                    // RetrieveAllSensors at the start of the method.
                    Detail.CategorySensor = businessLogic.RetrieveSensor(softId);
                    AllDetails.Add(Detail);
                }
                DRReader.Close();
                // Every detail row of the subtree is returned. A node with several detail rows
                // appears more than once, and GetCategories then attaches only the first of them.
                return AllDetails;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (DRReader != null)
                {
                    DRReader.Close();
                }
            }
        }
        #endregion Private Methods
    }
}
