using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Grease;
using UltraWave_Suite.Reports;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.SystemImage;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite.Node
{
    public partial class NodeDataAccess : DataAccess
    {
        /// <summary>
        /// This field is shared by all methods of the instance and is overwritten by each one. It
        /// holds only the last statement built.
        /// </summary>
        private string _sSQL = String.Empty;

        /// <summary>
        /// Restore a Database and all its children
        /// </summary>
        /// <param name="schema_code">credential for database/schema</param>
        /// <param name="CurrentNode">The Node to start from.</param>
        /// <param name="Trans">Current transaction to be used</param>
        /// <param name="NodeIDs">A hash table to hold the old node ids and the new node ids</param>
        /// <param name="CategoryIDs">A hash table to hold the category ids and the new category ids</param>
        /// <param name="ImageIDs">A hash table to hold the old image ids and the new image ids</param>
        /// <param name="NavigationPictureIDs">A hash table to hold the old navigation picture ids and the new ids</param>
        /// <param name="AlarmIDs">A hash table to hold the Alarm ids and the new category ids</param>
        /// <param name="OperatorIDs">A hash table to hold the processor ids and the new processor ids</param>
        /// <param name="GreaseIDs">A hash table to hold the grease ids and the new grease ids</param>
        /// <param name="GreaseGunIDs">A hash table to hold the grease gun ids and the new grease gun ids</param>
        /// <param name="BearingIDs">A hash table to hold the bearing ids and the new bearing ids</param>
        /// <param name="Counter">Statistical object</param>
        /// <returns>True if successfull</returns>
        private bool RestoreEntireNode(string schema_code, NodeBase CurrentNode, IDbTransaction Trans, Hashtable NodeIDs, Hashtable CategoryIDs,
            Hashtable ImageIDs, Hashtable NavigationPictureIDs, Hashtable AlarmIDs,
            Hashtable OperatorIDs, Hashtable GreaseIDs, Hashtable GreaseGunIDs, Hashtable BearingIDs,
            Statistics Counter)
        {
            int? iNewID = null;
            try
            {
                // Node types other than Database and TreeNode match no case, and the method
                // returns true without saving anything. Category nodes are saved by their parent's
                // TreeNode case instead.
                switch (CurrentNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.Database:
                        #region Database Node
                        DatabaseNode CurrentDatabase = CurrentNode as DatabaseNode;
                        int iOldDatabaseID = Convert.ToInt32(CurrentDatabase.NodeID);

                        //we need to keep track of the id of the database node because when we go
                        //into the other tables this database's id will change.  at the end we will
                        //need to create a new database node with the orig node info, so we need
                        //to store the old database node's id and an ordered list of the child nodes
                        //which we will keep a track of in a nodeID many time and a new ID many time

                        //this function will save the selected database node and restore it using the new database connection (transaction)
                        iNewID = SaveDatabaseNode(schema_code, CurrentDatabase, Trans);
                        // Default settings are reloaded right after the database node is inserted
                        // and before its greases and children are restored.
                        SysConfigBusinessLogic sysConfigBusinessLogic = new SysConfigBusinessLogic();
                        sysConfigBusinessLogic.ReloadDefaultSettings();
                        // NodeIDs keys and values are stored as strings, so every later lookup in
                        // this map must also use ToString() of the id. Hashtable.Add throws
                        // ArgumentException if the same old id is added twice, so each old node id
                        // may appear only once per restore.
                        NodeIDs.Add(iOldDatabaseID.ToString(), iNewID.ToString());

                        #region Restore Greases
                        //after returning from the grease import, we should have added all the used greases to the ongoing database
                        //leaving in the id mapping for each grease that was added
                        GreaseBusinessLogic gbeGrease = new GreaseBusinessLogic();
                        // Greases, grease guns and bearings are restored before any child node.
                        // Category nodes further down the tree look up their grease, grease gun
                        // and bearing ids in GreaseIDs, GreaseGunIDs and BearingIDs, so these maps
                        // must be filled first.
                        gbeGrease.RestoreGreases(CurrentDatabase.GreaseList, GreaseIDs, Trans, Counter);
                        // The grease cache is refreshed after the restore so that later reads see
                        // the greases just inserted.
                        GreaseBusinessLogic.RefreshGreaseListCache();
                        #endregion Restore Greases

                        #region Restore Grease Guns
                        //after returning from the grease gun import, we should have added all the used grease guns to the ongoing database
                        //leaving in the id mapping for each grease gun that was added
                        GreaseGun.GreaseGunBusinessLogic gbeGreaseGun = new GreaseGun.GreaseGunBusinessLogic();
                        gbeGreaseGun.RestoreGreaseGuns(CurrentDatabase.GreaseGunList, GreaseGunIDs, Trans, Counter);
                        // The grease gun cache is refreshed after the restore so that later reads
                        // see the grease guns just inserted.
                        GreaseGun.GreaseGunBusinessLogic.RefreshGreaseGunListCache();
                        #endregion Restore Grease Guns

                        #region Restore Bearings
                        Bearing.BearingBusinessLogic gbeBearing = new Bearing.BearingBusinessLogic();
                        gbeBearing.RestoreBearings(CurrentDatabase.BearingList, BearingIDs, Trans, Counter);
                        #endregion

                        #region Explore all node below this one
                        // This is depth first: each child's whole subtree is restored before its
                        // next sibling.
                        for (int i = 0; i < CurrentDatabase.ChildNodes.Count; i++)
                        {
                            // Every child of a database node is cast to TreeNode. A child of any
                            // other type gives null here and fails on the next line.
                            TreeNode TreeNode = CurrentDatabase.ChildNodes[i] as TreeNode;
                            // The child is pointed at the new database id before it is saved.
                            // Otherwise it would be stored under the old parent id from the
                            // source.
                            TreeNode.ParentID = iNewID;
                            // The order number is taken against the new parent, so children come
                            // out in the same order as in ChildNodes. For example, three children
                            // get the first three free order numbers under the new parent.
                            TreeNode.NodeOrder = Convert.ToInt32(GetNextOrderNumber(Convert.ToInt32(iNewID)));

                            RestoreEntireNode(
                                schema_code,
                                TreeNode,
                                Trans,
                                NodeIDs,
                                CategoryIDs,
                                ImageIDs,
                                NavigationPictureIDs,
                                AlarmIDs,
                                OperatorIDs,
                                GreaseIDs,
                                GreaseGunIDs,
                                BearingIDs,
                                Counter
                                );
                        }
                        #endregion
                        #endregion
                        break;

                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        #region TreeNode
                        TreeNode CurrentTreeNode = CurrentNode as TreeNode;
                        ImageBusinessLogic imgBusiness = new ImageBusinessLogic();

                        #region Restore Node Images
                        for (int i = 0; i < CurrentTreeNode.NodeIcons.Count; i++)
                        {
                            // If this old image id is already mapped, the icon is reused, so an
                            // image shared by several nodes is inserted only once.
                            if (ImageIDs.Contains(CurrentTreeNode.NodeIcons[i].ImageID.ToString()))
                            {
                                CurrentTreeNode.NodeIcons[i].ImageID = Convert.ToInt32(ImageIDs[CurrentTreeNode.NodeIcons[i].ImageID.ToString()]);
                            }
                            else
                            {
                                #region cutnpaste
                                SysImage img1 =
                                    (imgBusiness.RetrieveImage(Convert.ToInt32(CurrentTreeNode.NodeIcons[i].ImageID)));

                                if (img1 != null)
                                {
                                    // If an image with the same id and type already exists in the
                                    // target, the id maps to itself and nothing is inserted.
                                    if (img1.ImageID == CurrentTreeNode.NodeIcons[i].ImageID &&
                                        img1.ImageType == CurrentTreeNode.NodeIcons[i].ImageType)
                                    {
                                        ImageIDs.Add(CurrentTreeNode.NodeIcons[i].ImageID.ToString(),
                                            CurrentTreeNode.NodeIcons[i].ImageID.ToString());
                                    }
                                    else
                                    {
                                        int? iNewID1 = imgBusiness.SaveImage(CurrentTreeNode.NodeIcons[i], Trans);
                                        // The mapping is added before ImageID is overwritten, so
                                        // the key is the old id and the value is the new one.
                                        // Swapping these two lines would key the map by the new
                                        // id.
                                        ImageIDs.Add(CurrentTreeNode.NodeIcons[i].ImageID.ToString(), iNewID1.ToString());
                                        CurrentTreeNode.NodeIcons[i].ImageID = iNewID1;
                                    }
                                }
                                else
                                {
                                    int? iNewID1 = imgBusiness.SaveImage(CurrentTreeNode.NodeIcons[i], Trans);
                                    ImageIDs.Add(CurrentTreeNode.NodeIcons[i].ImageID.ToString(), iNewID1.ToString());
                                    CurrentTreeNode.NodeIcons[i].ImageID = iNewID1;
                                }

                                #endregion
                            }
                        }
                        #endregion

                        #region Restore Navigation Image
                        // A node without a navigation image skips this block. Navigation pictures
                        // have their own map, separate from ImageIDs.
                        if (CurrentTreeNode.NavigationImage != null)
                        {
                            if (NavigationPictureIDs.Contains(CurrentTreeNode.NavigationImage.ImageID.ToString()))
                            {
                                CurrentTreeNode.NavigationImage.ImageID = Convert.ToInt32(NavigationPictureIDs[CurrentTreeNode.NavigationImage.ImageID.ToString()]);
                            }
                            else
                            {
                                #region cutandpaste
                                SysImage img2 = (imgBusiness.RetrieveImage(Convert.ToInt32(CurrentTreeNode.NavigationImage.ImageID)));
                                if (img2 != null)
                                {
                                    if (img2.ImageID == CurrentTreeNode.NavigationImage.ImageID && img2.ImageType == CurrentTreeNode.NavigationImage.ImageType)
                                    {
                                        // Same id and type found in the target, so the picture
                                        // maps to itself.
                                        NavigationPictureIDs.Add(CurrentTreeNode.NavigationImage.ImageID.ToString(), CurrentTreeNode.NavigationImage.ImageID.ToString());
                                    }
                                    else
                                    {
                                        int? iNewID1 = imgBusiness.SaveImage(CurrentTreeNode.NavigationImage, Trans);
                                        // As with icons, the old id is recorded before ImageID is
                                        // replaced.
                                        NavigationPictureIDs.Add(CurrentTreeNode.NavigationImage.ImageID.ToString(), iNewID1.ToString());
                                        CurrentTreeNode.NavigationImage.ImageID = iNewID1;
                                    }
                                }
                                else
                                {
                                    int? iNewID1 = imgBusiness.SaveImage(CurrentTreeNode.NavigationImage, Trans);
                                    NavigationPictureIDs.Add(CurrentTreeNode.NavigationImage.ImageID.ToString(), iNewID1.ToString());
                                    CurrentTreeNode.NavigationImage.ImageID = iNewID1;
                                }
                                #endregion
                            }
                        }
                        #endregion

                        int iOldNodeID = Convert.ToInt32(CurrentTreeNode.NodeID);
                        // Icons and the navigation image are remapped above, before the node is
                        // saved, so the saved node refers to image ids in the target.
                        iNewID = SaveTreeNodeNode(CurrentTreeNode, Trans);
                        NodeIDs.Add(iOldNodeID.ToString(), iNewID.ToString());

                        // Children are handled only after this node is saved, because they need
                        // iNewID as their parent.
                        for (int i = 0; i < CurrentTreeNode.ChildNodes.Count; i++)
                        {

                            if (CurrentTreeNode.ChildNodes[i].TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                            {
                                TreeNode TreeNode = CurrentTreeNode.ChildNodes[i] as TreeNode;
                                TreeNode.ParentID = iNewID;
                                TreeNode.NodeOrder = Convert.ToInt32(GetNextOrderNumber(Convert.ToInt32(iNewID)));

                                RestoreEntireNode(
                                    schema_code,
                                    TreeNode,
                                    Trans,
                                    NodeIDs,
                                    CategoryIDs,
                                    ImageIDs,
                                    NavigationPictureIDs,
                                    AlarmIDs,
                                    OperatorIDs,
                                    GreaseIDs,
                                    GreaseGunIDs,
                                    BearingIDs,
                                    Counter
                                    );
                            }
                            else if (CurrentTreeNode.ChildNodes[i].TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                            {
                                int? iNewCategoryID = null;
                                // Category children are saved here directly and are not recursed
                                // into.
                                MeasurementNode CategoryNode = CurrentTreeNode.ChildNodes[i] as MeasurementNode;
                                CategoryNode.ParentID = iNewID;

                                #region replace Grease and Grease Gun and Bearing IDs in category details with restored IDs
                                if (CategoryNode.CategoryDetail.GreaseId != null)
                                {
                                    // The Hashtable indexer returns null for a missing key, and
                                    // Convert.ToInt32(null) is 0. A grease id that was not
                                    // restored therefore becomes 0. The lookup uses an int key, so
                                    // it matches only maps keyed by int.
                                    CategoryNode.CategoryDetail.GreaseId = Convert.ToInt32(GreaseIDs[CategoryNode.CategoryDetail.GreaseId.Value]);
                                }
                                if (CategoryNode.CategoryDetail.GreaseGunId != null)
                                {
                                    CategoryNode.CategoryDetail.GreaseGunId = Convert.ToInt32(GreaseGunIDs[CategoryNode.CategoryDetail.GreaseGunId.Value]);
                                }
                                if (CategoryNode.CategoryDetail.BearingID != null)
                                {
                                    // Only user bearing ids are remapped; any other bearing id is
                                    // kept as it is.
                                    if (Bearing.BearingBusinessLogic.IsUserBearingId(CategoryNode.CategoryDetail.BearingID.Value))
                                    {
                                        CategoryNode.CategoryDetail.BearingID = Convert.ToInt32(BearingIDs[CategoryNode.CategoryDetail.BearingID.Value]);
                                    }
                                }
                                if (CategoryNode.CategoryDetail.BearingFaultFreqID != null)
                                {
                                    // The fault frequency id follows the same rule as BearingID:
                                    // only user bearing ids are remapped.
                                    if (Bearing.BearingBusinessLogic.IsUserBearingId(CategoryNode.CategoryDetail.BearingFaultFreqID.Value))
                                    {
                                        CategoryNode.CategoryDetail.BearingFaultFreqID = Convert.ToInt32(BearingIDs[CategoryNode.CategoryDetail.BearingFaultFreqID.Value]);
                                    }
                                }
                                #endregion

                                int iOldCategoryID = Convert.ToInt32(CategoryNode.NodeID);
                                // The order number is taken before the category is saved, so it
                                // counts only the siblings already saved under iNewID.
                                CategoryNode.NodeOrder = Convert.ToInt32(GetNextOrderNumber(Convert.ToInt32(iNewID)));
                                iNewCategoryID = SaveCategoryNode(CategoryNode, Trans);
                                Counter.NewCategories++;
                                // A category id goes into both NodeIDs and CategoryIDs. A
                                // duplicate old id throws on either Add.
                                NodeIDs.Add(iOldCategoryID.ToString(), iNewCategoryID.ToString());
                                CategoryIDs.Add(iOldCategoryID.ToString(), iNewCategoryID.ToString());
                            }
                        }
                        #endregion
                        break;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Every exception is rethrown, so a failure anywhere in the subtree reaches the
                // caller, which holds the transaction.
                throw ex;
            }
        }

        /// <summary>
        /// Takes the parameter and saves the information to the database.  Returns the 
        /// new node id for the database node imported into the system
        /// </summary>
        /// <param name="CurrentDatabase">Database node to be saved.</param>
        /// <param name="Trans">Current transaction to be used</param>
        /// <returns>The new nodeid that the node is saved as.</returns>
        private int? SaveDatabaseNode(string schema_code, DatabaseNode CurrentDatabase, IDbTransaction Trans)
        {
            IDataReader drData = null;

            int? iReturnID = null;

            // A restored database node is always placed under the root parent, whatever parent it
            // had in the source.
            CurrentDatabase.ParentID = GetRootParentID();

            //lets look at how images are stored in the database.
            //tbl_mast_nodes    node_id | node_name | node_key | node_parentid | node_order | tagid
            //tbl_mast_nodeimages   imgrelid | node_id | img_id
            //tbl_syscfg_image  img_id | img_type | img_width | img_height | img_content
            
            _sSQL = "insert into \"{0}\".tbl_mast_nodes (node_name, node_key, node_parentid, node_order, tagid, node_type_340) " +
                "values (@node_name,{1},{2},{3},@tagid,{4});";
            _sSQL = String.Format(_sSQL,
                schema_code,
                CurrentDatabase.TreeNodeType.GetHashCode(),
                CurrentDatabase.ParentID,
                CurrentDatabase.NodeOrder,
                CurrentDatabase.TreeNodeType340.GetHashCode());
            // An extra statement is appended so that the same command returns the new id. It is
            // read from the first column of the first row.
            _sSQL += _Database.LastInsertID("");

            IDbCommand command = _Database.GetCommand();
            command.CommandText = _sSQL;
            command.Connection = _Database.GetConnection();
            command.Transaction = Trans;

            IDbDataParameter nameParameter = command.CreateParameter();
            nameParameter.ParameterName = "@node_name";
            nameParameter.Value = CurrentDatabase.NodeName;
            command.Parameters.Add(nameParameter);

            IDbDataParameter tagParameter = command.CreateParameter();
            tagParameter.ParameterName = "@tagid";
            // The node's guid is stored as text in tagid.
            tagParameter.Value = Convert.ToString(CurrentDatabase.m_guid);
            command.Parameters.Add(tagParameter);

            try
            {
                drData = command.ExecuteReader();

                if (drData.Read())
                {
                    // If no row comes back, iReturnID stays null, the icon link is skipped and
                    // null is returned.
                    iReturnID = Convert.ToInt32(drData[0].ToString());
                }
                // The reader is closed here before another command runs on the same connection.
                // The finally block closes it again on the error path.
                drData.Close();

                #region cutnpaste SaveNodeImage(CurrentDatabase.DatabaseIcon, Convert.ToInt32(iReturnID), Trans);
                if (iReturnID != null)
                {
                    if (CurrentDatabase.DatabaseIcon != null)
                    {
                        // The icon link is written only when both the new id and the icon exist.
                        SaveNodeImage(schema_code, CurrentDatabase.DatabaseIcon, Convert.ToInt32(iReturnID), Trans);
                    }
                }
                #endregion

                Log.Instance.LogMsg("database node saved to DB " + _Database.DbType.ToString() + " new id= " + iReturnID.ToString() + " info " + _Database.ToString(), Log.Level.Verbose);

                return iReturnID;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (drData != null)
                    drData.Close();
            }
        }

        /// <summary>
        /// Saves the Node Image reltion to the database
        /// </summary>
        /// <param name="CurrentImage">The nodes image object.</param>
        /// <param name="CurrentNodeID">The nodes new id.</param>
        /// <param name="Trans">The current transaction to use</param>
        /// <returns>Returns whether or not the function was successful or not.</returns>
        private bool SaveNodeImage(string schema_code, SysImage CurrentImage, int CurrentNodeID, IDbTransaction Trans)
        {
            // Returns false without inserting anything when there is no image or the image has no
            // id yet. The caller does not check the result.
            if (CurrentImage == null) return false;

            if (CurrentImage.ImageID == null) return false;

            // Only the link row is written here. The image row itself must already exist with this
            // ImageID.
            _sSQL = String.Format(@"insert into ""{0}"".tbl_mast_nodeimages (node_id, img_id) values ({1}, {2});",
                schema_code,
                CurrentNodeID,
                CurrentImage.ImageID);

            IDbCommand command = _Database.GetCommand();
            command.CommandText = _sSQL;
            command.Connection = _Database.GetConnection();
            command.Transaction = Trans;

            try
            {
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region configuration system tables
        /// <summary>
        /// These static fields are shared by every instance of this class.
        /// </summary>
        private static Hashtable _TreeNodeList = new Hashtable();

        private static List<CategoryView>
          _CategoryViewList = null;

        private static bool _TreeNodeListChanged = false;
        #endregion
    }
}
