/*
 * Reads one schema's node tree from tbl_mast_nodes and tbl_mast_categorydetail and turns it into
 * objects, both to list databases and to build a full export that tags each node with a
 * TreeNodeTypes340 value. GetEntireDatabaseForExportToGARRALIA340 first loads the database node
 * and its side lists. It then builds the whole tree under the database through GetTreeStructure
 * and FillNode to collect the node IDs, and reloads the tree nodes and categories for those IDs.
 * Each query method writes its SQL into the shared _sSQL field, reads every row, closes the
 * reader, and only then runs follow-up lookups for icons, category details or sensors. The schema
 * name is quoted as an identifier through EscapeSchemaName, while IDs and node keys are formatted
 * straight into the SQL text. GetTreeStructure and FillNode also advance the shared NodeCounter
 * for each node they visit.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using UltraWave_Suite;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Database;


using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Bearing;
using UltraWave_Suite.Operator;
using UltraWave_Suite.SurveyList;
using UltraWave_Suite.BackupRestore;
using UltraWave_Suite.Grease;
using UltraWave_Suite.GreaseGun;

using UltraWave_Suite.SystemImage;

namespace UltraWave_Suite.Node
{
    public partial class NodeDataAccess:DataAccess
    {
        /// <summary>
        /// Returns every database-type row of the schema's node table, ordered by node_id, each
        /// carrying its first attached icon if one exists. A table with no database rows gives an
        /// empty list, not null.
        /// </summary>
        public List<DatabaseNode>GetDatabaseList(string schema_code)
        {
            IDataReader oReader=null;
            List<DatabaseNode> oDatabaseList=new List<DatabaseNode>();
            // The node_key filter on the Database tree node type keeps tree nodes and categories,
            // which live in the same table, out of this list.
            _sSQL = string.Format("select node_id, node_name, node_name_170, node_parentid, node_order from \"{0}\".tbl_mast_nodes where node_key={1} order by node_id;", EscapeSchemaName(schema_code), (int)NodeBusinessLogic.TreeNodeTypes.Database);
            try
            {
                oReader = ExecuteReader(_sSQL);
                while (oReader.Read())
                {
                    DatabaseNode oDatabaseNode = new DatabaseNode();
					oDatabaseNode.NodeID =  Convert.ToInt32(oReader["node_id"].ToString());
					oDatabaseNode.NodeName = oReader["node_name"].ToString();
                    // node_name_170 is read only when the backend is not SQLite; on SQLite
                    // NodeName170 keeps its default value.
                    if (_Database.DbType !=  UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                        oDatabaseNode.NodeName170 = oReader["node_name_170"].ToString();
					oDatabaseNode.ParentID = Convert.ToInt32(oReader["node_parentid"].ToString());
					oDatabaseNode.NodeOrder =  Convert.ToInt32(oReader["node_order"].ToString());
                    oDatabaseList.Add(oDatabaseNode);
                }
                // The reader is closed before the icon loop, so the image lookups do not run while
                // it is still open. The finally block closes it again, which matters only when an
                // exception skipped this line.
                oReader.Close();

                for (int i = 0; i < oDatabaseList.Count; i++)
                {
                    // Icons here are looked up by node ID alone, while GetDatabase passes
                    // schema_code as well. Only the first returned image becomes DatabaseIcon, and
                    // a node with no images keeps the default.
                    List<SysImage> oNodeIconList = _ImageManager.RetrieveNodeImagesAttachWithNode(Convert.ToInt32(oDatabaseList[i].NodeID));
                    if (oNodeIconList.Count>0)
                    {
                        oDatabaseList[i].DatabaseIcon = oNodeIconList[0];
                    }
                }
                return oDatabaseList;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (oReader != null) oReader.Close();
            }
        }

        /// <summary>
        /// Builds the complete export structure for one database node, or returns null when
        /// GetDatabase finds no row for DatabaseID; in that case none of the side lists are loaded.
        /// </summary>
        public TreeStructure GetEntireDatabaseForExportToGARRALIA340(string schema_code, int DatabaseID)
        {
            TreeStructure AllData = null;
            DatabaseNode oDatabase = null;
            //Start load database node
            oDatabase = GetDatabase(schema_code, DatabaseID);

            if (oDatabase != null)
            {

                //load operator list
                oDatabase.Operators = OperatorBusinessLogic.RetrieveAttachedOperators(schema_code, DatabaseID);

                // Surveys are loaded for this database, while greases, grease guns and user
                // bearings are loaded for the whole schema.
                oDatabase.SDT270Surveys = SurveyListBusinessLogic.RetrieveEntireSurvey(schema_code, DatabaseID);

                oDatabase.GreaseList = GreaseBusinessLogic.RetrieveGrease(schema_code);

                oDatabase.GreaseGunList = GreaseGunBusinessLogic.RetrieveGreaseGun(schema_code);

                oDatabase.BearingList = BearingBusinessLogic.RetrieveAllUserBearing(schema_code);

                //end load database node

                AllData = new TreeStructure();
                AllData.DatabaseNode = oDatabase;

                //Start load nodes, category list, category detail list
                List<string> allNodeID = GetNodeIDs(schema_code, DatabaseID);

                // GetNodeIDs walks the full tree under the database. The two IN queries below run
                // only on a non-empty ID set; with no IDs, TreeNodeList and CategoryList stay as
                // TreeStructure creates them.
                if (allNodeID.Count > 0)
                {
                    // Both queries use the same ID set but filter on different node_key values, so
                    // each ID lands in at most one of the two lists.
                    AllData.TreeNodeList = GetTreeNodes(schema_code, allNodeID.ToArray());

                    AllData.CategoryList = GetCategories(schema_code, allNodeID.ToArray());

                    // Classification runs after both lists are loaded and mutates the list items
                    // in place; each tree node costs one GetChildNodeType lookup.
                    foreach (TreeNode oTreeNode in AllData.TreeNodeList)
                    {
                        // A node whose children are categories becomes PointOfMeasure, whatever
                        // its own type. Otherwise None maps to Location and TreeNode maps to
                        // Asset, and any other type leaves TreeNodeType340 untouched.
                        if (GetChildNodeType(Convert.ToInt32(oTreeNode.NodeID)) == NodeBusinessLogic.ChildNodeTypes.Category)
                            oTreeNode.TreeNodeType340 = NodeBusinessLogic.TreeNodeTypes340.PointOfMeasure;
                        else
                        {
                            if (oTreeNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.None)
                                oTreeNode.TreeNodeType340 = NodeBusinessLogic.TreeNodeTypes340.Location;
                            else if (oTreeNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                                oTreeNode.TreeNodeType340 = NodeBusinessLogic.TreeNodeTypes340.Asset;
                        }
                    }

                    // The extended flag wins. A category that is both extended and a temperature
                    // point becomes PointOfMeasureDynamic, a non-extended temperature or RPM point
                    // becomes PointOfMeasureStatic, and every other category is set to None.
                    foreach (MeasurementNode oMeasurementNode in AllData.CategoryList)
                    {
                        if (oMeasurementNode.IsExtended == true)
                            oMeasurementNode.TreeNodeType340 = NodeBusinessLogic.TreeNodeTypes340.PointOfMeasureDynamic;
                        else if ((oMeasurementNode.IsTemperature == true) || (oMeasurementNode.IsRPM == true))
                            oMeasurementNode.TreeNodeType340 = NodeBusinessLogic.TreeNodeTypes340.PointOfMeasureStatic;
                        else
                            oMeasurementNode.TreeNodeType340 = NodeBusinessLogic.TreeNodeTypes340.None;
                    }
                }
            }

            return AllData;
        }



        /// <summary>
        /// get database info only
        /// </summary>
        /// <param name="DatabaseID"></param>
        /// <returns></returns>
        public DatabaseNode GetDatabase(string schema_code, int DatabaseID)
        {
            // The row is selected by node_id alone, with no node_key filter, so any existing node
            // ID yields a DatabaseNode. A missing row returns null and skips the icon lookup.
            IDataReader oReader=null;
            DatabaseNode oDatabaseNode=null;
            _sSQL =string.Format("select node_id, node_name, node_name_170, node_parentid, node_order from \"{0}\".tbl_mast_nodes where node_id={1};", EscapeSchemaName(schema_code), DatabaseID);
            try
            {
                oReader = ExecuteReader(_sSQL);
                if  (oReader.Read())
                {
                    oDatabaseNode = new DatabaseNode();
					oDatabaseNode.NodeID = Convert.ToInt32(oReader["node_id"].ToString());
					oDatabaseNode.NodeName = oReader["node_name"].ToString();
                    if (_Database.DbType !=  UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                        oDatabaseNode.NodeName170 = oReader["node_name_170"].ToString();
					oDatabaseNode.ParentID = Convert.ToInt32(oReader["node_parentid"].ToString());
					oDatabaseNode.NodeOrder = Convert.ToInt32(oReader["node_order"].ToString());
                    
                 }
                oReader.Close();
                if (oDatabaseNode!=null)
                {
                    // This icon lookup is scoped to schema_code, and only the first image found is
                    // kept as DatabaseIcon.
                    List<SysImage> oNodeIconList = _ImageManager.RetrieveScheamNodeImagesAttachWithNode(schema_code, DatabaseID);
                    if (oNodeIconList.Count>0)
                    {
                        oDatabaseNode.DatabaseIcon = oNodeIconList[0];
                    }
                }
                return oDatabaseNode;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (oReader != null) oReader.Close();
            }
        }

        /// <summary>
        /// Builds the full in-memory tree under NodeID with GetTreeStructure and lets the
        /// list-filling overload gather the IDs into NodeIDs. When the root row is missing,
        /// GetTreeStructure returns null and that null is what the overload receives.
        /// </summary>
        List<string> GetNodeIDs(string schema_code, int NodeID)
        {
            List<string> NodeIDs = new List<string>();

            GetNodeIDs(NodeIDs, GetTreeStructure(schema_code, NodeID));

            return NodeIDs;
        }

        /// <summary>
        /// Loads the category rows among the given IDs. The IDs are joined as they are into the IN
        /// list, so {"12","15"} gives "node_id in (12,15)". IDs whose node_key is not Category are
        /// dropped by the filter. Every category returned is marked InOperation.
        /// </summary>
        List<MeasurementNode> GetCategories(string schema_code, string[] CategoryIDs)
        {
            IDataReader oReader = null;

            List<MeasurementNode> oCategoryList = new List<MeasurementNode>();
            _sSQL = string.Format("select node_id, node_name, node_name_170, node_parentid, node_order from \"{0}\".tbl_mast_nodes where node_id in ({1}) and node_key={2} order by node_id,node_order;", EscapeSchemaName(schema_code), string.Join(",", CategoryIDs), (int)NodeBusinessLogic.TreeNodeTypes.Category);

            try
            {
                oReader = ExecuteReader(_sSQL);

                while (oReader.Read())
                {
                    MeasurementNode oMeasurementNode = new MeasurementNode();
					oMeasurementNode.NodeID = Convert.ToInt32(oReader["node_id"].ToString());
					oMeasurementNode.NodeName = oReader["node_name"].ToString();
                    oMeasurementNode.NodeName170 = oReader["node_name_170"].ToString();
					oMeasurementNode.ParentID = Convert.ToInt32(oReader["node_parentid"].ToString());
					oMeasurementNode.NodeOrder = Convert.ToInt32(oReader["node_order"].ToString());
                    oMeasurementNode.AssetOperationType = NodeBusinessLogic.AssetOperationTypes.InOperation;
                    oCategoryList.Add(oMeasurementNode);
                }
                oReader.Close();

                // Runs one detail query per category, after the reader is closed. A category with
                // no detail row gets a null CategoryDetail.
                for (int i = 0; i < oCategoryList.Count; i++)
                {
                    oCategoryList[i].CategoryDetail = GetCategoryDetail(schema_code, Convert.ToInt32(oCategoryList[i].NodeID));
                }

                return oCategoryList;

            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (oReader != null) oReader.Close();
            }
        }

        /// <summary>
        /// Reads the single detail row of one category, choosing which columns to read from two
        /// column probes and from BLShared.CurrentVersion. It then attaches the sensor named by
        /// soft_id. Returns null when the category has no detail row.
        /// </summary>
        CategoryDetail GetCategoryDetail(string schema_code, int CategoryID)
        {
            IDataReader oReader = null;
            CategoryDetail oCategoryDetail = null;

            SensorBusinessLogic oSensorManager = new SensorBusinessLogic();

            string Soft_id=string.Empty;

            bool columnExist;
            bool columnExist2;
            // The two optional columns are probed first so the SELECT names only columns that
            // exist. The four branches below cover both, only open_end, only
            // lube_save_signal_mode, or neither.
            columnExist = ColumnExist(schema_code, "tbl_mast_categorydetail", "open_end");
            columnExist2 = ColumnExist(schema_code, "tbl_mast_categorydetail", "lube_save_signal_mode");

            if (columnExist && columnExist2)
                _sSQL = string.Format("select det_id, cat_intervel, intervel_type, soft_id, emissivity, filter_mk1, mixer_mk1, filter_mk2, mixer_mk2, recordtime, samplerate, sensivity, volume, grease_id, max_grease_qty, max_grease_shot, bearing_lube_id, bearing_rotating_speed, replenishment, nb_shot_step1, nb_shot_step2, nb_shot_other_step, churning_time, greasegun_id, bearing_ff_id, open_end, lube_save_signal_mode from \"{0}\".tbl_mast_categorydetail where node_id={1};", EscapeSchemaName(schema_code), CategoryID);
            else if (columnExist)
                _sSQL = string.Format("select det_id, cat_intervel, intervel_type, soft_id, emissivity, filter_mk1, mixer_mk1, filter_mk2, mixer_mk2, recordtime, samplerate, sensivity, volume, grease_id, max_grease_qty, max_grease_shot, bearing_lube_id, bearing_rotating_speed, replenishment, nb_shot_step1, nb_shot_step2, nb_shot_other_step, churning_time, greasegun_id, bearing_ff_id, open_end from \"{0}\".tbl_mast_categorydetail where node_id={1};", EscapeSchemaName(schema_code), CategoryID);
            else if (columnExist2)
                _sSQL = string.Format("select det_id, cat_intervel, intervel_type, soft_id, emissivity, filter_mk1, mixer_mk1, filter_mk2, mixer_mk2, recordtime, samplerate, sensivity, volume, grease_id, max_grease_qty, max_grease_shot, bearing_lube_id, bearing_rotating_speed, replenishment, nb_shot_step1, nb_shot_step2, nb_shot_other_step, churning_time, greasegun_id, bearing_ff_id, lube_save_signal_mode from \"{0}\".tbl_mast_categorydetail where node_id={1};", EscapeSchemaName(schema_code), CategoryID);
            else
                _sSQL = string.Format("select det_id, cat_intervel, intervel_type, soft_id, emissivity, filter_mk1, mixer_mk1, filter_mk2, mixer_mk2, recordtime, samplerate, sensivity, volume, grease_id, max_grease_qty, max_grease_shot, bearing_lube_id, bearing_rotating_speed, replenishment, nb_shot_step1, nb_shot_step2, nb_shot_other_step, churning_time, greasegun_id, bearing_ff_id from \"{0}\".tbl_mast_categorydetail where node_id={1};", EscapeSchemaName(schema_code), CategoryID);

            try
            {

                oReader = ExecuteReader(_sSQL, true);
                if (oReader.Read())
                {
                    oCategoryDetail = new CategoryDetail();
                    oCategoryDetail.CategoryID = CategoryID;
					oCategoryDetail.DetailID = Convert.ToInt32(oReader["det_id"].ToString());
					// A NULL column reads as DBNull, whose ToString() is an empty string, so each
					// empty check skips NULLs and the property keeps its default. The interval
					// type is read only when an interval is present.
					if (oReader["cat_intervel"].ToString() != string.Empty)
					{
						oCategoryDetail.CategoryIntervel = Convert.ToInt32(oReader["cat_intervel"].ToString());
						oCategoryDetail.IntervelType = (NodeBusinessLogic.CategoryIntervels)(Convert.ToInt32(oReader["intervel_type"].ToString()));
					}
                    Soft_id = oReader["soft_id"].ToString();
                    // A missing soft_id is logged but does not stop the load. The detail is still
                    // returned, and the sensor lookup below runs with the empty ID.
                    if (oReader["soft_id"].ToString() == String.Empty)
                    {
                        Log.Instance.LogMsg("CategoryDetail GetCategoryDetail(int CategoryID) exception: No soft_id for node " + CategoryID.ToString(), Log.Level.Error);
                    }
					if (oReader["emissivity"].ToString() != string.Empty)
					{
						oCategoryDetail.Emissivity = Convert.ToDouble(oReader["emissivity"].ToString());
					}
                    // Version gates compare the enum values as integers. The branch below
                    // UltraWave_1_7_2 reads columns named filter and mixer into the mk1 properties
                    // only. From that version on, both the mk1 and mk2 pairs are read.
                    if ((int) BLShared.CurrentVersion < (int) BLShared.DBVersions.UltraWave_1_7_2)
                    {
                        if (oReader["filter"].ToString() != string.Empty)
                        {
                            oCategoryDetail.Filter_mk1 = Convert.ToInt32(oReader["filter"].ToString());
                        }
                        if (oReader["mixer"].ToString() != string.Empty)
                        {
                            oCategoryDetail.Mixer_mk1 =  Convert.ToInt32(oReader["mixer"].ToString());
                        }
                    }
                    else
                    {
                        if (oReader["filter_mk1"].ToString() != string.Empty)
                        {
                            oCategoryDetail.Filter_mk1 = Convert.ToInt32(oReader["filter_mk1"].ToString());
                        }
                        if (oReader["mixer_mk1"].ToString() != string.Empty)
                        {
                            oCategoryDetail.Mixer_mk1 = Convert.ToInt32(oReader["mixer_mk1"].ToString());
                        }
                        if (oReader["filter_mk2"].ToString() != string.Empty)
                        {
                            oCategoryDetail.Filter_mk2 = Convert.ToInt32(oReader["filter_mk2"].ToString());
                        }
                        if (oReader["mixer_mk2"].ToString() != string.Empty)
                        {
                            oCategoryDetail.Mixer_mk2 = Convert.ToInt32(oReader["mixer_mk2"].ToString());
                        }
                    }
					if (oReader["recordtime"].ToString() != string.Empty)
					{
						oCategoryDetail.Recordtime = Convert.ToInt32(oReader["recordtime"].ToString());
					}
					if (oReader["samplerate"].ToString() != string.Empty)
					{
						oCategoryDetail.Samplerate = Convert.ToInt32(oReader["samplerate"].ToString());
					}
                    // Each gate runs when CurrentVersion is at or above the integer value of its
                    // version, and the gates are checked one by one. More than one block can
                    // therefore fill fields for the same row.
                    if ((int) BLShared.CurrentVersion >= (int) BLShared.DBVersions.UltraWave_1_9_15)
                    {
                        if (oReader["sensivity"].ToString() != string.Empty)
                        {
                            oCategoryDetail.Sensivity =  Convert.ToInt32(oReader["sensivity"].ToString());
                        }
                        if (oReader["volume"].ToString() != string.Empty)
                        {
                            oCategoryDetail.Volume = Convert.ToInt32(oReader["volume"].ToString());
                        }
                        if (oReader["grease_id"].ToString() != string.Empty)
                        {
                            oCategoryDetail.GreaseId = Convert.ToInt32(oReader["grease_id"].ToString());
                        }
                        if (oReader["max_grease_qty"].ToString() != string.Empty)
                        {
                            oCategoryDetail.MaxGreaseQty = Convert.ToInt32(oReader["max_grease_qty"].ToString());
                        }
                    }
                    if ((int)BLShared.CurrentVersion >= (int)BLShared.DBVersions.UltraWave_1_12)
                    {
                        if (oReader["greasegun_id"].ToString() != string.Empty)
                        {
                            oCategoryDetail.GreaseGunId = Convert.ToInt32(oReader["greasegun_id"].ToString());
                        }

                    }
                    if ((int) BLShared.CurrentVersion >= (int) BLShared.DBVersions.UltraWave_1_15)
                    {
                        if (oReader["max_grease_shot"].ToString() != string.Empty)
                        {
                            oCategoryDetail.MaxGreaseShot = Convert.ToInt32(oReader["max_grease_shot"].ToString());
                        }
                        // Below UltraWave_1_18, BearingID comes from bearing_id. From
                        // UltraWave_1_18 on, it comes from bearing_lube_id in the block further
                        // down.
                        if ((int)BLShared.CurrentVersion < (int)BLShared.DBVersions.UltraWave_1_18)
                        {
                            if (oReader["bearing_id"].ToString() != string.Empty)
                            {
                                oCategoryDetail.BearingID =  Convert.ToInt32(oReader["bearing_id"]);
                            }
                        }
                        if (oReader["bearing_rotating_speed"].ToString() != string.Empty)
                        {
                            oCategoryDetail.BearingRotatingSpeed = Convert.ToDouble(oReader["bearing_rotating_speed"]);
                        }
                        if (oReader["replenishment"].ToString() != string.Empty)
                        {
                            oCategoryDetail.Replenishment = Convert.ToInt32(oReader["replenishment"]);
                        }
                        if (oReader["nb_shot_step1"].ToString() != string.Empty)
                        {
                            oCategoryDetail.NbShotStep1 = Convert.ToInt32(oReader["nb_shot_step1"]);
                        }
                        if (oReader["nb_shot_step2"].ToString() != string.Empty)
                        {
                            oCategoryDetail.NbShotStep2 = Convert.ToInt32(oReader["nb_shot_step2"]);
                        }
                        if (oReader["nb_shot_other_step"].ToString() != string.Empty)
                        {
                            oCategoryDetail.NbShotOtherStep =  Convert.ToInt32(oReader["nb_shot_other_step"]);
                        }
                        if (oReader["churning_time"].ToString() != string.Empty)
                        {
                            oCategoryDetail.ChurningTime = Convert.ToInt32(oReader["churning_time"]);
                        }
                    }
                    // From UltraWave_1_18, bearing_rotating_speed is read again only when
                    // bearing_ff_id is present. It overwrites any value the UltraWave_1_15 block
                    // already set from the same column.
                    if ((int) BLShared.CurrentVersion >= (int) BLShared.DBVersions.UltraWave_1_18)
                    {
                        if (oReader["bearing_lube_id"].ToString() != string.Empty)
                        {
                            oCategoryDetail.BearingID = Convert.ToInt32(oReader["bearing_lube_id"]);
                        }
                        if (oReader["bearing_ff_id"].ToString() != string.Empty)
                        {
                            oCategoryDetail.BearingFaultFreqID = Convert.ToInt32(oReader["bearing_ff_id"]);
                            if (oReader["bearing_rotating_speed"].ToString() != string.Empty)
                            {
                                oCategoryDetail.BearingRotatingSpeed = Convert.ToDouble(oReader["bearing_rotating_speed"]);
                            }
                        }
                    }
                    // These two fields are read only when the probes above found their columns,
                    // which matches the SELECT that was chosen. They are converted directly,
                    // without the empty-string check used above.
                    if (columnExist)
                        oCategoryDetail.OpenEnd = Convert.ToBoolean(oReader["open_end"]);
                    if (columnExist2)
                        oCategoryDetail.LubeSaveSignalMode = Convert.ToInt16(oReader["lube_save_signal_mode"]);
                }
                oReader.Close();

                // The sensor lookup runs after the reader is closed and only when a detail row was
                // found, using the soft_id captured from that row.
                if (oCategoryDetail != null)
                {
                    oCategoryDetail.CategorySensor = oSensorManager.RetrieveSensor(schema_code, Soft_id);
                }
                return oCategoryDetail;
            }
            catch (Exception e)
            {
                // The failure is logged with the exception message before being rethrown to the
                // caller.
                Log.Instance.LogMsg("CategoryDetail GetCategoryDetail(int CategoryID) exception: " + e.Message, Log.Level.Error);
                throw e;
            }
            finally
            {
                if (oReader != null) oReader.Close();
            }

        }
        /// <summary>
        /// Loads the TreeNode-type rows among the given IDs, each marked InOperation. The full list
        /// of schema-scoped icons goes into NodeIcons, rather than a single icon as on database
        /// nodes. Icon lookups run one per node after the reader is closed.
        /// </summary>
        List<TreeNode> GetTreeNodes(string schema_code, string[] NodeIDs)
        {
            IDataReader oReader = null;

            List<TreeNode> oTreeNodeList = new List<TreeNode>();
            _sSQL = string.Format("select node_id, node_name, node_name_170, node_parentid, node_order from \"{0}\".tbl_mast_nodes where node_key={1} and node_id in ({2}) order by node_id;",
                EscapeSchemaName(schema_code), (int)NodeBusinessLogic.TreeNodeTypes.TreeNode, string.Join(",", NodeIDs));
            try
            {
                oReader = ExecuteReader(_sSQL);

                while (oReader.Read())
                {
                    TreeNode oTreeNode = new TreeNode();
                    oTreeNode.NodeID = Convert.ToInt32(oReader["node_id"].ToString());
                    oTreeNode.NodeName = oReader["node_name"].ToString();
                    oTreeNode.NodeName170 = oReader["node_name_170"].ToString();
                    oTreeNode.ParentID = Convert.ToInt32(oReader["node_parentid"].ToString());
                    oTreeNode.NodeOrder = Convert.ToInt32(oReader["node_order"].ToString());
                    oTreeNode.AssetOperationType = NodeBusinessLogic.AssetOperationTypes.InOperation;
                    oTreeNodeList.Add(oTreeNode);
                }
                oReader.Close();

                for (int i = 0; i < oTreeNodeList.Count; i++)
                {
                    TreeNode oTreeNode = oTreeNodeList[i];
                    oTreeNode.NodeIcons = _ImageManager.RetrieveScheamNodeImagesAttachWithNode(schema_code, Convert.ToInt32(oTreeNode.NodeID));
                }
                return oTreeNodeList;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (oReader != null) oReader.Close();
            }
        }

        /// <summary>
        /// Works in two steps: it reads the node_key of NodeID, then hands off to the loader for
        /// that type. A missing row leaves oNodeType at None, so both unknown types and missing
        /// nodes return null. Categories go through GetCategories with a single ID, so they come
        /// back with their CategoryDetail loaded.
        /// </summary>
        NodeBase GetNode(string schema_code, int NodeID)
        {
            IDataReader oReader=null;

            NodeBusinessLogic.TreeNodeTypes oNodeType = NodeBusinessLogic.TreeNodeTypes.None;
            try
            {
                _sSQL = string.Format("select node_key from \"{0}\".tbl_mast_nodes where node_id={1};", EscapeSchemaName(schema_code), NodeID);
                oReader = ExecuteReader(_sSQL);
                if  (oReader.Read())
                {
					oNodeType = (NodeBusinessLogic.TreeNodeTypes) Convert.ToInt32(oReader["node_key"].ToString());
                 }
                // The reader is closed before dispatch because every loader runs its own queries
                // and overwrites _sSQL.
                oReader.Close();

                if (oNodeType == NodeBusinessLogic.TreeNodeTypes.Database)
                    return GetDatabase(schema_code, NodeID);
                else if (oNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                    return GetTreeNode(schema_code, NodeID);
                else if (oNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                    return GetCategories(schema_code, new string[] { NodeID.ToString() }).FirstOrDefault();
                else
                    return null;
            }
            catch (Exception e)
            {
                // Any failure, including one thrown inside the dispatched loaders, is rethrown as
                // a GARRALIAException that carries only the original message.
                throw new GARRALIAException(e.Message, "NodeDataAccess", "GetNode(int NodeID, bool WithNodeIcons,bool WithNavigationImage, bool WithEvents, bool WithAlarmLevel)");
            }
            finally
            {
                   if (oReader!=null) oReader.Close();
            }
        }


        /// <summary>
        /// Loads one node row as a TreeNode, marked InOperation. Child type, icons and navigation
        /// image are looked up by NodeID without the schema. A missing row returns null and skips
        /// those lookups.
        /// </summary>
        NodeBase GetTreeNode(string schema_code, int NodeID)
        {
            IDataReader oReader=null;
            TreeNode oTreeNode = null;
            _sSQL = string.Format("select node_id, node_name, node_name_170, node_parentid, node_order from \"{0}\".tbl_mast_nodes where node_id={1};", EscapeSchemaName(schema_code), NodeID);
            try
            {
                oReader = ExecuteReader(_sSQL);
                if  (oReader.Read())
                {
                    oTreeNode = new TreeNode();
					oTreeNode.NodeID = Convert.ToInt32(oReader["node_id"].ToString());
					oTreeNode.NodeName = oReader["node_name"].ToString();
                    oTreeNode.NodeName170 = oReader["node_name_170"].ToString();
					oTreeNode.ParentID = Convert.ToInt32(oReader["node_parentid"].ToString());
					oTreeNode.NodeOrder = Convert.ToInt32(oReader["node_order"].ToString());
                    oTreeNode.AssetOperationType = NodeBusinessLogic.AssetOperationTypes.InOperation;
                 }
                oReader.Close();
                if (oTreeNode!=null)
                {
                    oTreeNode.ChildNodeType = GetChildNodeType(Convert.ToInt32(oTreeNode.NodeID));

                    oTreeNode.NodeIcons = _ImageManager.RetrieveNodeImagesAttachWithNode(NodeID);

                    oTreeNode.NavigationImage = _ImageManager.RetrieveNavigationImageAttachWithNode(NodeID);
                }
                return oTreeNode;
            }
            catch (Exception e)
            {
                throw new GARRALIAException(e.Message, "NodeDataAccess", "GetTreeNode(string schema_code, int NodeID)");
            }
            finally
            {
                if (oReader != null) oReader.Close();
            }
        }

        /// <summary>
        /// Loads the root through GetNode, then loads the node records, image relations, navigation
        /// image relations and category details under ParentID once. FillNode then builds the child
        /// levels from these lists in memory instead of querying per level.
        /// </summary>
        NodeBase GetTreeStructure(string schema_code, int ParentID)
        {
            try
            {
                NodeBase oTreeNode = GetNode(schema_code, ParentID);
                // The counter rises before the null check, so a missing root still adds one.
                NodeCounter++;

                if (oTreeNode != null)
                {
                    List<NodeBase> AllNodeRecords = GetAllNodeRecords(schema_code, ParentID);

                    List<NodeImageRel> AllNodeImages = GetAllNodeImages(schema_code, ParentID);

                    List<NodeImageRel> AllNavImageRel = GetAllNavImageRel(schema_code, ParentID);

                    List<CategoryDetail> AllCategoryDetails = GetAllCategoryDetails(schema_code, ParentID);

                    FillNode(schema_code, oTreeNode, AllNodeRecords, AllNodeImages, AllNavImageRel, AllCategoryDetails);
                }

                return oTreeNode;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Recursively attaches children to Database and TreeNode nodes. Nodes of any other type,
        /// including categories, are left untouched. A tree node takes tree children first and
        /// looks for categories only when it has none. Example: a database with 2 assets of 3
        /// categories each moves NodeCounter by 1 + 2 + 6 = 9 across GetTreeStructure and FillNode.
        /// </summary>
        void FillNode(string schema_code, NodeBase ParentNode, List<NodeBase> AllNodeRecords, List<NodeImageRel> AllNodeImages, List<NodeImageRel> AllNavImageRel, List<CategoryDetail> AllCategoryDetails)
        {
            try
            {
                switch (ParentNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.Database:
                        DatabaseNode oDatabaseNode = ParentNode as DatabaseNode;
                        oDatabaseNode.ChildNodes = GetTreeNodes(schema_code, Convert.ToInt32(oDatabaseNode.NodeID), AllNodeRecords, AllNodeImages, AllNavImageRel);

                        for (int i = 0; i < oDatabaseNode.ChildNodes.Count; i++)
                        {
                            FillNode(schema_code, oDatabaseNode.ChildNodes[i], AllNodeRecords, AllNodeImages, AllNavImageRel, AllCategoryDetails);
                            NodeCounter++;
                        }
                        break;
                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        TreeNode oTreeNode = ParentNode as TreeNode;
                        oTreeNode.ChildNodes = GetTreeNodes(schema_code, Convert.ToInt32(oTreeNode.NodeID), AllNodeRecords,  AllNodeImages, AllNavImageRel);

                        if (oTreeNode.ChildNodes.Count > 0)
                        {
                            oTreeNode.ChildNodeType = NodeBusinessLogic.ChildNodeTypes.TreeNode;

                            for (int i = 0; i < oTreeNode.ChildNodes.Count; i++)
                            {
                                FillNode(schema_code, oTreeNode.ChildNodes[i], AllNodeRecords,  AllNodeImages, AllNavImageRel, AllCategoryDetails);
                                NodeCounter++;
                            }

                        }
                        else
                        {
                            // A node that has tree children never reaches this branch, so any
                            // categories under it are not attached. Each category found counts one
                            // toward NodeCounter, and categories are not recursed into.
                            oTreeNode.ChildNodes = GetCategories(Convert.ToInt32(oTreeNode.NodeID), AllNodeRecords, AllCategoryDetails);
                            if (oTreeNode.ChildNodes.Count > 0)
                            {
                                oTreeNode.ChildNodeType = NodeBusinessLogic.ChildNodeTypes.Category;
                                for (int i = 0; i < oTreeNode.ChildNodes.Count; i++)
                                {
                                    NodeCounter++;
                                }
                            }
                        }



                        break;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Picks from the preloaded records the TreeNode-type children of Parent_ID, sorted by
        /// NodeOrder. It copies each one into a new TreeNode, so the tree holds TreeNode instances
        /// whatever the records' runtime type. Icons are still fetched by one schema-scoped lookup
        /// per child.
        /// </summary>
        List<NodeBase> GetTreeNodes(string schema_code, int Parent_ID, List<NodeBase> AllNodeRecords, List<NodeImageRel> AllNodeImages, List<NodeImageRel> AllNavImageRel)
        {

            List<NodeBase> AllRecordsToUse = new List<NodeBase>();

            try
            {
                // OrderBy is a stable sort, so children with equal NodeOrder keep their order from
                // AllNodeRecords.
                List<NodeBase> NodesByParentID = AllNodeRecords.FindAll(n => n.ParentID == Parent_ID && n.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode).OrderBy(n => n.NodeOrder).ToList();

                TreeNode UsedNodeRecord = null;

                foreach (NodeBase NodeRecord in NodesByParentID)
                {
                    UsedNodeRecord = new TreeNode();
                    UsedNodeRecord.NodeID = NodeRecord.NodeID;
                    UsedNodeRecord.NodeName = NodeRecord.NodeName;
                    UsedNodeRecord.NodeName170 = NodeRecord.NodeName170;
                    UsedNodeRecord.ParentID = NodeRecord.ParentID;
                    UsedNodeRecord.NodeOrder = NodeRecord.NodeOrder;
                    UsedNodeRecord.m_guid = NodeRecord.m_guid;
                    UsedNodeRecord.m_isActive = NodeRecord.m_isActive;
                    UsedNodeRecord.TreeNodeType340 = NodeRecord.TreeNodeType340;
                    UsedNodeRecord.AssetOperationType = NodeRecord.AssetOperationType;
                    UsedNodeRecord.AssetOriginalPath = NodeRecord.AssetOriginalPath;
                    UsedNodeRecord.AssetOriginalPathId = NodeRecord.AssetOriginalPathId;

                


                    UsedNodeRecord.NodeIcons = _ImageManager.RetrieveScheamNodeImagesAttachWithNode(schema_code, Convert.ToInt32(UsedNodeRecord.NodeID));

                    AllRecordsToUse.Add(UsedNodeRecord);
                }

                return AllRecordsToUse;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Prepares the schema name for use inside a double-quoted SQL identifier. Null becomes an
        /// empty string and each double quote is doubled, so a"b becomes a""b and appears in the
        /// SQL as "a""b".
        /// </summary>
        static string EscapeSchemaName(string schema_code)
        {
            return (schema_code ?? string.Empty).Replace("\"", "\"\"");
        }
    }
}
