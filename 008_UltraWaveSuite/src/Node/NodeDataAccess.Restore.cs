/*
 * Restores a backed-up node tree into the current store. RestoreDatabase opens one transaction
 * and, depending on its flags, first deletes the existing root or the nodes absent from the
 * backup. It then walks the tree through the recursive RestoreEntireNode, which saves or updates
 * database, tree and category nodes together with their icons, operators, greases, grease guns,
 * bearings, alarms and events. Each id that changes is recorded in a Hashtable that maps the old
 * id to the new one, so measurements, alarm references and survey lists restored later can relink
 * to the new rows. The transaction commits only when the walk reports success; otherwise it rolls
 * back and the persistence cache is cleared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using UltraWave_Suite.Database;
using UltraWave_Suite.Persistency.DAL;
using System.Collections;
using Npgsql;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Node
{
    public partial class NodeDataAccess : DataAccess
    {
        #region Private Functions

        /// <summary>
        /// Asks the persistence facade for database nodes matching a probe object that carries both
        /// the node id and the guid, and reports whether at least one came back; the result is also
        /// logged at verbose level.
        /// </summary>
        private bool IsDatabaseNodeExists(int Node_ID, Guid node_guid)
        {
            bool bExists = false;

            try
            {
                // The DatabaseNode built inline is only a query template, so a database row with
                // the same id but a different guid does not count as existing.
                if (PersistenceFacade.GetInstance.Get(new DatabaseNode() { m_guid = node_guid, NodeID = Node_ID }, DatabaseNode.className).Count > 0)
                {
                    bExists = true;
                }
                Log.Instance.LogMsg("reading from DB " + this._Database.DbType.ToString() + " node guid = " + node_guid.ToString() + " with parent id = " + Node_ID.ToString() + " exists = " + bExists.ToString(), Log.Level.Verbose);
                return bExists;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Returns the node id of the category under ParentID whose category detail carries the
        /// given soft id, or null when none matches. RestoreEntireNode uses it to decide between
        /// updating an existing category and inserting a new one.
        /// </summary>
        public int? IsCategoryExists(int ParentID, string SoftID)
        {
            int? iCategoryID = null;
            IDataReader dreader = null;
            // Doubling each single quote keeps an apostrophe inside the quoted SQL literal, so a
            // soft id a'b becomes a''b. A null SoftID stays null, and string.Format renders it as
            // an empty string.
            string sSoftID = SoftID == null ? null : SoftID.Replace("'", "''");

            // The SQLite query has no active=true filter, so inactive nodes also match there.
            // Other database types only see active nodes.
            if (this._Database.DbType == DAShared.DbTypes.SQLite)
            {
                this._sSQL = string.Format("select a.node_id as category_id from tbl_mast_nodes a,tbl_mast_categorydetail b where a.node_id=b.node_id and a.node_parentid={0} and b.soft_id='{1}';",
                    ParentID, sSoftID);
            }
            else
            {
                this._sSQL = string.Format("select a.node_id as category_id from tbl_mast_nodes a,tbl_mast_categorydetail b where a.active=true and a.node_id=b.node_id and a.node_parentid={0} and b.soft_id='{1}';",
                ParentID, sSoftID);
            }

            try
            {
                dreader = this.ExecuteReader(this._sSQL, true);
                // Only the first row is read. If several categories under one parent share a soft
                // id, whichever row the database returns first decides the result.
                if (dreader.Read())
                {
                    // The column value goes through its string form before conversion, so any
                    // numeric column type the provider returns is accepted.
                    iCategoryID = Convert.ToInt32(dreader["category_id"].ToString());
                }
                // The reader is closed here on success and again in finally, which covers the path
                // where Read or the conversion throws.
                dreader.Close();

                if (iCategoryID != null)
                {
                    Log.Instance.LogMsg("reading from DB " + this._Database.DbType.ToString() + " measurement node exists under parent id = " + ParentID.ToString() + " for sensor soft id = " + SoftID.ToString(), Log.Level.Verbose);
                }
                else
                {
                    Log.Instance.LogMsg("reading from DB " + this._Database.DbType.ToString() + " measurement node not exists under parent id = " + ParentID.ToString() + " for sensor soft id = " + SoftID.ToString(), Log.Level.Verbose);                
                }

                return iCategoryID;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dreader != null) dreader.Close();
            }
        }

        /// <summary>
        /// Reports whether an active child of ParentID has a category detail whose soft id is one
        /// of the three listed values. Unlike IsCategoryExists there is no SQLite branch, so the
        /// active=true filter applies on every database type.
        /// </summary>
        public bool IsLubeCategoryExists(int ParentID)
        {
            bool bResult = false;
            IDataReader dreader = null;

            this._sSQL = string.Format("select a.node_id as category_id from tbl_mast_nodes a,tbl_mast_categorydetail b where a.active=true and a.node_id=b.node_id and a.node_parentid={0} \n" +
                        "                        and b.soft_id in ('0x0322','0x0422','0x0522');", ParentID);

            try
            {
                dreader = this.ExecuteReader(this._sSQL, true);
                // Read returns true as soon as one row exists, which is all this check needs.
                bResult = dreader.Read();
                dreader.Close();

                return bResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dreader != null) dreader.Close();
            }
        }

        /// <summary>
        /// Restores a whole database tree inside one transaction and returns true when it was
        /// committed. Overwrite deletes the existing tree with the backup's database id first.
        /// SaveAsNew inserts every node as a new row and skips removal of nodes missing from the
        /// backup. A null MeasureList skips measurement restore, and Counter collects statistics
        /// from every step.
        /// </summary>
        public bool RestoreDatabase(DatabaseNode CurDatabase, bool Overwrite, bool SaveAsNew, BackupRestore.MeasureList MeasureList, Base_Classes.Statistics Counter)
        {
            bool bResult = false;
            IDbTransaction Trans = null;

            // Each table maps an id from the backup, as a string, to the id it has after restore,
            // also as a string. The same instances are passed by reference through the whole
            // recursion, so an entry added deep in the tree is visible to every later step.
            Hashtable NodeIDs = new Hashtable();
            Hashtable CategoryIDs = new Hashtable();
            Hashtable ImageIDs = new Hashtable();
            Hashtable NavigationPictureIDs = new Hashtable();
            Hashtable AlarmIDs = new Hashtable();
            Hashtable OperatorIDs = new Hashtable();
            Hashtable GreaseIDs = new Hashtable();
            Hashtable GreaseGunIDs = new Hashtable();
            Hashtable BearingIDs = new Hashtable();
            Hashtable MeasureCategoryIDs = new Hashtable();
            // Collects the references of relative-mode alarms met during the walk; they are
            // relinked only after the measurements exist.
            List<UltraWave_Suite.Alarm.AlarmReference> AlarmRef = new List<UltraWave_Suite.Alarm.AlarmReference>();

            // Two parallel lists: the ids and the names of existing nodes that are no longer
            // present in the backup.
            List<string> DeleteIds = new List<string>(), DeleteNames = new List<string>();

            // Every save below receives Trans, so the restore is committed or rolled back as a
            // single unit.
            this._Database.BeginTransaction();
            Trans = this._Database.CurrentTransaction;
            try
            {
                // Removes the existing tree rooted at the backup's database id before anything is
                // written, within the same transaction.
                if (Overwrite)
                {
                    this.DeleteNode(Convert.ToInt32(CurDatabase.NodeID), Trans);
                }

                // The backup's database icon is compared with the configured default database
                // icon. If the ids differ, or no default is configured, the icon is saved as a new
                // image. For example, backup icon 7 against default 3 is saved, say as 42, and
                // ImageIDs gets "7" -> "42", so tree node icons that used 7 reuse 42 without a
                // second save.
                if (CurDatabase.DatabaseIcon != null)
                {
                    bool bReset = false;
                    SystemConfig.SysConfigBusinessLogic sCfg = new SystemConfig.SysConfigBusinessLogic();
                    string sImageID = sCfg.RetrieveDefaultSetting(SystemConfig.SysConfigBusinessLogic.DefaultSettings.DatabaseIconID);

                    // An empty setting means no default icon is configured, which forces the icon
                    // to be saved.
                    if (sImageID != string.Empty)
                    {
                        if (Convert.ToInt32(CurDatabase.DatabaseIcon.ImageID) != Convert.ToInt32(sImageID))
                        {
                            bReset = true;
                        }
                    }
                    else
                    {
                        bReset = true;
                    }

                    if (bReset == true)
                    {
                        SystemImage.ImageBusinessLogic ilogic = new SystemImage.ImageBusinessLogic();

                        int? iIconID = ilogic.SaveImage(CurDatabase.DatabaseIcon, Trans);
                        // The map key must be taken from the old ImageID before the next line
                        // overwrites it with the new one. Hashtable.Add throws on a duplicate key,
                        // and this is the first entry in a fresh table.
                        ImageIDs.Add(CurDatabase.DatabaseIcon.ImageID.ToString(), iIconID.ToString());
                        CurDatabase.DatabaseIcon.ImageID = iIconID;
                    }
                }

                // In update mode, existing nodes that no longer appear in the backup are collected
                // and deleted. For example, database children 10, 11 and 12 against backup
                // children 10 and 12 delete node 11. The deleted names are joined with commas into
                // Counter.DeletedNodeNames.
                if (!SaveAsNew)
                {
                    this.RemoveDeletedNodes(CurDatabase, DeleteIds, DeleteNames);
                    for (int i = 0; i < DeleteIds.Count; i++)
                    {
                        this.DeleteNode(Convert.ToInt32(DeleteIds[i]), Trans);
                    }
                    Counter.DeletedNodeNames = string.Join(",", DeleteNames.ToArray());
                }

                // The recursive walk returns true on success and throws on failure, so the else
                // branch below is reached only if that contract changes.
                bResult = this.RestoreEntireNode(SaveAsNew, CurDatabase, Trans, NodeIDs, CategoryIDs, ImageIDs, NavigationPictureIDs, AlarmIDs, OperatorIDs, GreaseIDs, GreaseGunIDs, BearingIDs, AlarmRef, Counter);

                if (bResult == true)
                {
                    // Measurements are restored only after the tree, because they are relinked
                    // through NodeIDs. The first four lists use an overload without the grease,
                    // grease gun and bearing maps; the other six need them. After that, alarm
                    // reference links and the node ids in the alarm header table are rewritten.
                    if (MeasureList != null)
                    {
                        // Restore all selected measurements of their respected nodes
                        RestoreMeasurements(SaveAsNew, MeasureList.RPMMeasurements, NodeIDs, MeasureCategoryIDs, AlarmRef, Counter);
                        RestoreMeasurements(SaveAsNew, MeasureList.TempretureMeasurements, NodeIDs, MeasureCategoryIDs, AlarmRef, Counter);
                        RestoreMeasurements(SaveAsNew, MeasureList.HumidityMeasurements, NodeIDs, MeasureCategoryIDs, AlarmRef, Counter);
                        RestoreMeasurements(SaveAsNew, MeasureList.MassFlowMeasurements, NodeIDs, MeasureCategoryIDs, AlarmRef, Counter);
                        RestoreMeasurements(SaveAsNew, MeasureList.UltrasoundBasicMeasurements, NodeIDs, MeasureCategoryIDs, GreaseIDs, GreaseGunIDs, BearingIDs, AlarmRef, Counter);
                        RestoreMeasurements(SaveAsNew, MeasureList.AccelerometerStaticMeasurements, NodeIDs, MeasureCategoryIDs, GreaseIDs, GreaseGunIDs, BearingIDs, AlarmRef, Counter);
                        RestoreMeasurements(SaveAsNew, MeasureList.AcousticBasicMeasurements, NodeIDs, MeasureCategoryIDs, GreaseIDs, GreaseGunIDs, BearingIDs, AlarmRef, Counter);
                        RestoreMeasurements(SaveAsNew, MeasureList.UltrasoundExtendedMeasurements, NodeIDs, MeasureCategoryIDs, GreaseIDs, GreaseGunIDs, BearingIDs, AlarmRef, Counter);
                        RestoreMeasurements(SaveAsNew, MeasureList.AccelerometerDynamicMeasurements, NodeIDs, MeasureCategoryIDs, GreaseIDs, GreaseGunIDs, BearingIDs, AlarmRef, Counter);
                        RestoreMeasurements(SaveAsNew, MeasureList.AcousticExtendedMeasurements, NodeIDs, MeasureCategoryIDs, GreaseIDs, GreaseGunIDs, BearingIDs, AlarmRef, Counter);

                        // restore measurement reference link
                        RestoreMeasureReferenceLink(AlarmIDs, MeasureCategoryIDs, AlarmRef);

                        // Update the node id in tbl_node_alm_header
                        UpdateAttachedNodeAlarmHeaderTable(CategoryIDs);
                    }

                    // Restore survey list
                    for (int i = 0; i < CurDatabase.SDT170Surveys.Count; i++)
                    {
                        // A survey root or item whose old node id was restored is pointed at the
                        // new id; ids missing from NodeIDs stay unchanged. For example, root 5
                        // restored as node 120 has NodeIDs["5"] = "120", so RootID becomes 120.
                        if (NodeIDs.Contains(CurDatabase.SDT170Surveys[i].RootID.ToString()))
                        {
                            CurDatabase.SDT170Surveys[i].RootID = Convert.ToInt32(NodeIDs[CurDatabase.SDT170Surveys[i].RootID.ToString()].ToString());
                        }

                        for (int j = 0; j < CurDatabase.SDT170Surveys[i].SurveyListItems.Count; j++)
                        {
                            if (NodeIDs.Contains(CurDatabase.SDT170Surveys[i].SurveyListItems[j].TreeNodeID.ToString()))
                            {
                                CurDatabase.SDT170Surveys[i].SurveyListItems[j].TreeNodeID = Convert.ToInt32(NodeIDs[CurDatabase.SDT170Surveys[i].SurveyListItems[j].TreeNodeID.ToString()].ToString());
                            }
                        }
                    }

                    // Same relinking for the SDT270 survey lists, using the same node map.
                    for (int i = 0; i < CurDatabase.SDT270Surveys.Count; i++)
                    {
                        if (NodeIDs.Contains(CurDatabase.SDT270Surveys[i].RootID.ToString()))
                        {
                            CurDatabase.SDT270Surveys[i].RootID = Convert.ToInt32(NodeIDs[CurDatabase.SDT270Surveys[i].RootID.ToString()].ToString());
                        }

                        for (int j = 0; j < CurDatabase.SDT270Surveys[i].SurveyListItems.Count; j++)
                        {
                            if (NodeIDs.Contains(CurDatabase.SDT270Surveys[i].SurveyListItems[j].TreeNodeID.ToString()))
                            {
                                CurDatabase.SDT270Surveys[i].SurveyListItems[j].TreeNodeID = Convert.ToInt32(NodeIDs[CurDatabase.SDT270Surveys[i].SurveyListItems[j].TreeNodeID.ToString()].ToString());
                            }
                        }
                    }

                    // Both survey list kinds are written with the shared transaction only after
                    // their node ids have been rewritten above.
                    SurveyList.SurveyListBusinessLogic SC170 = new SurveyList.SurveyListBusinessLogic(SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);
                    SC170.RestoreSurveyLists(CurDatabase.SDT170Surveys, Trans, Counter, true);

                    SurveyList.SurveyListBusinessLogic SC270 = new SurveyList.SurveyListBusinessLogic(SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);
                    SC270.RestoreSurveyLists(CurDatabase.SDT270Surveys, Trans, Counter, true);

                    bResult = true;
                }

                // Commit only on success; the false branch rolls back every write made since
                // BeginTransaction.
                if (bResult == true)
                {
                    this._Database.CommitTransaction();
                }
                else
                {
                    // After a rollback, cached objects may still hold the ids and values of the
                    // discarded saves; clearing the cache keeps them from being served later.
                    this._Database.RollBackTransaction();
                    
                    // clear the cache memory to make sure the memory/cache is didn't become part of the database object while
                    //Saving transaction was failed
                    PersistenceFacade.GetInstance.ClearCache();
                }

                return bResult;
            }
            catch (Exception ex)
            {
                // An exception anywhere in the restore undoes the whole transaction and clears the
                // cache before the exception is passed on to the caller.
                this._Database.RollBackTransaction();
                // clear the cache memory to make sure the memory/cache is didn't become part of the database object while
                //Saving transaction was failed
                PersistenceFacade.GetInstance.ClearCache();
                throw ex;
            }
            finally
            {
                // Runs on success, on failure and on exception. The transaction is disposed and
                // the connection closed, then the static grease, grease gun and bearing indexes
                // are rebuilt from the database, so they match whatever was committed or rolled
                // back.
                if (Trans != null) Trans.Dispose();

                this._Database.CloseConnection();

                //update the static grease index
                Grease.GreaseBusinessLogic.RefreshGreaseListCache();
                //update the static grease gun index
                GreaseGun.GreaseGunBusinessLogic.RefreshGreaseGunListCache();
                //update the static bearing index
                Bearing.BearingBusinessLogic.RefreshBearingListCache();
            }
        }

        /// <summary>
        /// Recursively restores one node and its subtree and records every old-to-new id in the
        /// shared tables. A database node restores the reference lists and then recurses into its
        /// children. A tree node saves its images, itself and its events, then recurses into tree
        /// node children and saves category children inline. Any other node type does nothing. It
        /// returns true or throws.
        /// </summary>
        private bool RestoreEntireNode(bool SaveAsNew, NodeBase CurrentNode, IDbTransaction Trans, 
            Hashtable NodeIDs, Hashtable CategoryIDs, Hashtable ImageIDs, Hashtable NavigationPictureIDs, Hashtable AlarmIDs, 
            Hashtable OperatorIDs, Hashtable GreaseIDs, Hashtable GreaseGunIDs, Hashtable BearingIDs, List<UltraWave_Suite.Alarm.AlarmReference> AlarmRef, Base_Classes.Statistics Counter)
        {
            int? iNewRootID = null;
            try
            {
                switch (CurrentNode.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.Database:
                        DatabaseNode CurDatabase = CurrentNode as DatabaseNode;
                        // The backup id is captured before saving, so the NodeIDs key is the id
                        // the backup used, not the new one.
                        int iOldDatabaseID = Convert.ToInt32(CurDatabase.NodeID);

                        if (SaveAsNew)
                        {
                            // In new mode the database node is inserted, and its id is stored as
                            // the DatabaseID default setting. The settings are reloaded so later
                            // lookups read the new id.
                            iNewRootID = this.SaveDatabaseNode(CurDatabase, Trans);

                            // Update the database id in System Configuration table
                            SystemConfig.SysConfigBusinessLogic SCLogic = new SystemConfig.SysConfigBusinessLogic();
                            SystemConfig.SysConfig sCfg = new SystemConfig.SysConfig(SystemConfig.SysConfigBusinessLogic.SysConfigTypes.Default_Settings, 
                                SystemConfig.SysConfigBusinessLogic.DefaultSettings.DatabaseID, iNewRootID.ToString());
                            SCLogic.UpdateSystemSetting(sCfg, Trans);
                            SCLogic.ReloadDefaultSettings();
                        }
                        else
                        {
                            // An existing database with the same id and guid is updated in place
                            // and keeps its id. Otherwise it is inserted, and SaveAsNew is
                            // switched on for the rest of this call, so every descendant is
                            // inserted rather than looked up. The change does not reach the
                            // caller, because SaveAsNew is a value parameter.
                            if (IsDatabaseNodeExists(Convert.ToInt32(CurDatabase.NodeID), CurDatabase.m_guid))
                            {
                                this.UpdateDatabase(CurDatabase, Trans);
                                iNewRootID = CurDatabase.NodeID;
                            }
                            else
                            {
                                iNewRootID = this.SaveDatabaseNode(CurDatabase, Trans);

                                SystemConfig.SysConfigBusinessLogic SCLogic = new SystemConfig.SysConfigBusinessLogic();
                                SystemConfig.SysConfig sCfg = new SystemConfig.SysConfig(SystemConfig.SysConfigBusinessLogic.SysConfigTypes.Default_Settings, 
                                    SystemConfig.SysConfigBusinessLogic.DefaultSettings.DatabaseID, iNewRootID.ToString());
                                SCLogic.UpdateSystemSetting(sCfg, Trans);
                                SCLogic.ReloadDefaultSettings();

                                SaveAsNew = true;
                            }
                        }

                        NodeIDs.Add(iOldDatabaseID.ToString(), iNewRootID.ToString());

                        // Operators, greases, grease guns and bearings are restored before any
                        // child node, because category details below are relinked through
                        // GreaseIDs, GreaseGunIDs and BearingIDs. The grease and grease gun
                        // indexes are refreshed at once; the bearing index is refreshed in
                        // RestoreDatabase's finally.
                        Operator.OperatorBusinessLogic OBLogic = new Operator.OperatorBusinessLogic();
                        OBLogic.RestoreOperators(Convert.ToInt32(iNewRootID), CurDatabase.Operators, OperatorIDs, Trans, Counter);

                        Grease.GreaseBusinessLogic GBLogic = new Grease.GreaseBusinessLogic();
                        GBLogic.RestoreGreases(CurDatabase.GreaseList, GreaseIDs, Trans, Counter);
                        Grease.GreaseBusinessLogic.RefreshGreaseListCache(); //update the static grease index

                        GreaseGun.GreaseGunBusinessLogic GGLogic = new GreaseGun.GreaseGunBusinessLogic();
                        GGLogic.RestoreGreaseGuns(CurDatabase.GreaseGunList, GreaseGunIDs, Trans, Counter);
                        GreaseGun.GreaseGunBusinessLogic.RefreshGreaseGunListCache(); //update the static grease gun index

                        Bearing.BearingBusinessLogic BERGLogic = new Bearing.BearingBusinessLogic();
                        BERGLogic.RestoreBearings(CurDatabase.BearingList, BearingIDs, Trans, Counter);

                        // Children of a database node are handled as tree nodes.
                        for (int i = 0; i < CurDatabase.ChildNodes.Count; i++)
                        {
                            TreeNode ChildNode = CurDatabase.ChildNodes[i] as TreeNode;

                            // The parent id is set to the restored root before the existence
                            // check, so IsNodeExists looks under the parent as it now exists.
                            ChildNode.ParentID = iNewRootID;

                            if (SaveAsNew)
                            {
                                // New nodes are appended after the last sibling under the new
                                // root; existing nodes keep the order stored in the backup.
                                ChildNode.NodeOrder = GetNextOrderNumber(Convert.ToInt32(iNewRootID));
                            }
                            else
                            {
                                if (!IsNodeExists(Convert.ToInt32(ChildNode.NodeID), Convert.ToInt32(ChildNode.ParentID)))
                                {
                                    ChildNode.NodeOrder = GetNextOrderNumber(Convert.ToInt32(iNewRootID));
                                }
                            }

                            RestoreEntireNode(SaveAsNew, ChildNode, Trans, NodeIDs, CategoryIDs, ImageIDs, NavigationPictureIDs, AlarmIDs, OperatorIDs, GreaseIDs, GreaseGunIDs, BearingIDs, AlarmRef, Counter);
                        }
                        break;
                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        TreeNode CurTreeNOde = CurrentNode as TreeNode;

                        UltraWave_Suite.SystemImage.ImageBusinessLogic ilogic = new UltraWave_Suite.SystemImage.ImageBusinessLogic();
                        // Save all of its icons
                        for (int i = 0; i < CurTreeNOde.NodeIcons.Count; i++)
                        {
                            // An icon already handled earlier in the walk only takes its mapped
                            // id. Otherwise the stored image with that id is checked: if it exists
                            // with the same id and type it is reused and mapped to itself; if not,
                            // the icon is saved and mapped. For example, icon 15 missing from the
                            // store is saved, say as 88, and ImageIDs gets "15" -> "88".
                            if (ImageIDs.Contains(CurTreeNOde.NodeIcons[i].ImageID.ToString()))
                            {
                                CurTreeNOde.NodeIcons[i].ImageID = Convert.ToInt32(ImageIDs[CurTreeNOde.NodeIcons[i].ImageID.ToString()].ToString());
                            }
                            else
                            {
                                SystemImage.SysImage ExistingImage = ilogic.RetrieveImage(Convert.ToInt32(CurTreeNOde.NodeIcons[i].ImageID));

                                if (ExistingImage != null)
                                {
                                    if ((ExistingImage.ImageID == CurTreeNOde.NodeIcons[i].ImageID) && (ExistingImage.ImageType == CurTreeNOde.NodeIcons[i].ImageType))
                                    {
                                        ImageIDs.Add(CurTreeNOde.NodeIcons[i].ImageID.ToString(), CurTreeNOde.NodeIcons[i].ImageID.ToString());
                                    }
                                    else
                                    {
                                        int? iIconID = ilogic.SaveImage(CurTreeNOde.NodeIcons[i], Trans);
                                        // The key again uses the old id, read before the following
                                        // line replaces it with the new one.
                                        ImageIDs.Add(CurTreeNOde.NodeIcons[i].ImageID.ToString(), iIconID.ToString());
                                        CurTreeNOde.NodeIcons[i].ImageID = iIconID;
                                    }
                                }
                                else
                                {
                                    int? iIconID = ilogic.SaveImage(CurTreeNOde.NodeIcons[i], Trans);
                                    ImageIDs.Add(CurTreeNOde.NodeIcons[i].ImageID.ToString(), iIconID.ToString());
                                    CurTreeNOde.NodeIcons[i].ImageID = iIconID;
                                }
                            }
                        }

                        // if exists, save its navigation image
                        if (CurTreeNOde.NavigationImage != null)
                        {
                            // The navigation image follows the same reuse rules as the icons, but
                            // with its own map, so an icon and a navigation picture with the same
                            // old id do not share an entry.
                            if (NavigationPictureIDs.Contains(CurTreeNOde.NavigationImage.ImageID.ToString()))
                            {
                                CurTreeNOde.NavigationImage.ImageID = Convert.ToInt32(NavigationPictureIDs[CurTreeNOde.NavigationImage.ImageID.ToString()].ToString());
                            }
                            else
                            {
                                SystemImage.SysImage ExistingImage = ilogic.RetrieveImage(Convert.ToInt32(CurTreeNOde.NavigationImage.ImageID));

                                if (ExistingImage != null)
                                {
                                    if ((ExistingImage.ImageID == CurTreeNOde.NavigationImage.ImageID) && (ExistingImage.ImageType == CurTreeNOde.NavigationImage.ImageType))
                                    {
                                        NavigationPictureIDs.Add(CurTreeNOde.NavigationImage.ImageID.ToString(), CurTreeNOde.NavigationImage.ImageID.ToString());
                                    }
                                    else
                                    {
                                        int? iNavigationPicID = ilogic.SaveImage(CurTreeNOde.NavigationImage, Trans);
                                        NavigationPictureIDs.Add(CurTreeNOde.NavigationImage.ImageID.ToString(), iNavigationPicID.ToString());
                                        CurTreeNOde.NavigationImage.ImageID = iNavigationPicID;
                                    }
                                }
                                else
                                {
                                    int? iNavigationPicID = ilogic.SaveImage(CurTreeNOde.NavigationImage, Trans);
                                    NavigationPictureIDs.Add(CurTreeNOde.NavigationImage.ImageID.ToString(), iNavigationPicID.ToString());
                                    CurTreeNOde.NavigationImage.ImageID = iNavigationPicID;
                                }
                            }
                        }

                        // Now save current treenode
                        int iOldTreenodeID = Convert.ToInt32(CurTreeNOde.NodeID);

                        // New mode always inserts. Otherwise a node found by its id and parent is
                        // updated and keeps its id, and a missing one is inserted under a new id.
                        if (SaveAsNew)
                        {
                            iNewRootID = this.SaveTreeNodeNode(CurTreeNOde, Trans);
                        }
                        else
                        {
                            if (IsNodeExists(Convert.ToInt32(CurTreeNOde.NodeID), Convert.ToInt32(CurTreeNOde.ParentID)))
                            {
                                this.UpdateTreeNode(CurTreeNOde, Trans);
                                iNewRootID = CurTreeNOde.NodeID;
                            }
                            else
                            {
                                iNewRootID = this.SaveTreeNodeNode(CurTreeNOde, Trans);
                            }
                        }

                        // Now save its events
                        Event.EventBusinessLogic EvLogic = new Event.EventBusinessLogic();
                        // Events are attached to the node's new id; the old-to-new mapping is
                        // recorded only after they are saved.
                        EvLogic.RestoreEvents(Convert.ToInt32(iNewRootID), CurTreeNOde.Events, Trans, Counter, false);
                        NodeIDs.Add(iOldTreenodeID.ToString(), iNewRootID.ToString());

                        // Now any of its child nodes is Treenode or category type
                        for (int i = 0; i < CurTreeNOde.ChildNodes.Count; i++)
                        {
                            // Tree node children recurse. Category children are saved here
                            // directly. Any other child type is skipped.
                            if (CurTreeNOde.ChildNodes[i].TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                            {
                                TreeNode ChildNode = CurTreeNOde.ChildNodes[i] as TreeNode;
                                ChildNode.ParentID = iNewRootID;

                                if (SaveAsNew)
                                {
                                    ChildNode.NodeOrder = GetNextOrderNumber(Convert.ToInt32(iNewRootID));
                                }
                                else
                                {
                                    if (!IsNodeExists(Convert.ToInt32(ChildNode.NodeID), Convert.ToInt32(ChildNode.ParentID)))
                                    {
                                        ChildNode.NodeOrder = GetNextOrderNumber(Convert.ToInt32(iNewRootID));
                                    }
                                }

                                RestoreEntireNode(SaveAsNew, ChildNode, Trans, NodeIDs, CategoryIDs, ImageIDs, NavigationPictureIDs, AlarmIDs, OperatorIDs, GreaseIDs, GreaseGunIDs, BearingIDs, AlarmRef, Counter);
                            }
                            else if (CurTreeNOde.ChildNodes[i].TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                            {
                                int? iNewCategoryID = null;
                                MeasurementNode ChildMeasureNode = CurTreeNOde.ChildNodes[i] as MeasurementNode;
                                ChildMeasureNode.ParentID = iNewRootID;

                                // These three maps are indexed with the integer id, not its string
                                // form. A missing key returns null, which Convert.ToInt32 turns
                                // into 0.
                                if (ChildMeasureNode.CategoryDetail.GreaseId != null)
                                    ChildMeasureNode.CategoryDetail.GreaseId = Convert.ToInt32(GreaseIDs[ChildMeasureNode.CategoryDetail.GreaseId.Value]);
                                if (ChildMeasureNode.CategoryDetail.GreaseGunId != null)
                                    ChildMeasureNode.CategoryDetail.GreaseGunId = Convert.ToInt32(GreaseGunIDs[ChildMeasureNode.CategoryDetail.GreaseGunId.Value]);
                                if (ChildMeasureNode.CategoryDetail.BearingID != null)
                                {
                                    // Only ids that IsUserBearingId accepts are remapped through
                                    // BearingIDs; any other bearing id is kept as it is. The fault
                                    // frequency id follows the same rule below.
                                    if (Bearing.BearingBusinessLogic.IsUserBearingId(ChildMeasureNode.CategoryDetail.BearingID.Value))
                                    {
                                        ChildMeasureNode.CategoryDetail.BearingID = Convert.ToInt32(BearingIDs[ChildMeasureNode.CategoryDetail.BearingID.Value]);
                                    }
                                }
                                if (ChildMeasureNode.CategoryDetail.BearingFaultFreqID != null)
                                {
                                    if (Bearing.BearingBusinessLogic.IsUserBearingId(ChildMeasureNode.CategoryDetail.BearingFaultFreqID.Value))
                                    {
                                        ChildMeasureNode.CategoryDetail.BearingFaultFreqID = Convert.ToInt32(BearingIDs[ChildMeasureNode.CategoryDetail.BearingFaultFreqID.Value]);
                                    }
                                }

                                // Now save its alarms
                                UltraWave_Suite.Alarm.AlarmBusinessLogic ALogic = new Alarm.AlarmBusinessLogic(true);
                                // An alarm not yet mapped is restored once, and its relative-mode
                                // reference, if any, is queued in AlarmRef. An alarm already
                                // restored for an earlier category only takes the mapped new id,
                                // so an alarm shared by several categories is stored only once.
                                for (int j = 0; j < ChildMeasureNode.AttachedAlarms.Count; j++)
                                {
                                    if (!AlarmIDs.Contains(ChildMeasureNode.AttachedAlarms[j].AlarmID.ToString()))
                                    {
                                        if (ChildMeasureNode.AttachedAlarms[j].RelativeModeAlarm != null && ChildMeasureNode.AttachedAlarms[j].RelativeModeAlarm.Reference != null)
                                        {
                                            AlarmRef.Add(ChildMeasureNode.AttachedAlarms[j].RelativeModeAlarm.Reference);
                                        }

                                        int? iOldAlarmID = ChildMeasureNode.AttachedAlarms[j].AlarmID;
                                        int? iNewAlarmID = ALogic.RestoreAlarm(ChildMeasureNode.AttachedAlarms[j], Trans, Counter);
                                        if (iNewAlarmID != null)
                                        {
                                            AlarmIDs.Add(iOldAlarmID.ToString(), iNewAlarmID.ToString());
                                            ChildMeasureNode.AttachedAlarms[j].AlarmID = iNewAlarmID;
                                        }
                                        else
                                        {
                                            Log.Instance.LogMsg("Unable to restore the attached alarm of the measurement node - " + ChildMeasureNode.ToString(), Log.Level.Error);
                                            // Clearing the list drops every attached alarm of this
                                            // category, including ones already remapped. With
                                            // Count now zero, the loop ends.
                                            ChildMeasureNode.AttachedAlarms.Clear();
                                        }
                                    }
                                    else
                                    {
                                        ChildMeasureNode.AttachedAlarms[j].AlarmID = Convert.ToInt32(AlarmIDs[ChildMeasureNode.AttachedAlarms[j].AlarmID.ToString()]);
                                    }
                                }

                                // Captured before the id can be replaced by an existing category's
                                // id below, so both maps are keyed by the backup id.
                                int iOldCategoryNodeID = Convert.ToInt32(ChildMeasureNode.NodeID);

                                if (SaveAsNew)
                                {
                                    ChildMeasureNode.NodeOrder = GetNextOrderNumber(Convert.ToInt32(iNewRootID));
                                }
                                else
                                {
                                    // In update mode a category is matched by the sensor soft id
                                    // under its parent, not by node id. Only a category with no
                                    // match gets a new order at the end of its siblings.
                                    if ((IsCategoryExists(Convert.ToInt32(ChildMeasureNode.ParentID), ChildMeasureNode.CategoryDetail.CategorySensor.SoftID)) == null)
                                    {
                                        // Category not exists, make the nodeorder as max order in its parent
                                        ChildMeasureNode.NodeOrder = GetNextOrderNumber(Convert.ToInt32(iNewRootID));
                                    }
                                }

                                if (SaveAsNew)
                                {
                                    iNewCategoryID = this.SaveCategoryNode(ChildMeasureNode, Trans);
                                    Counter.NewCategories++;
                                }
                                else
                                {
                                    //Check whether category is exists by comparing thier softids
                                    int? iCategoryID = IsCategoryExists(Convert.ToInt32(ChildMeasureNode.ParentID), ChildMeasureNode.CategoryDetail.CategorySensor.SoftID);
                                    // A matching category takes over the existing node id and is
                                    // updated, so restoring the same backup twice does not
                                    // duplicate categories. NewCategories is counted only when a
                                    // row is inserted.
                                    if (iCategoryID != null)
                                    {
                                        ChildMeasureNode.NodeID = iCategoryID;
                                        this.UpdateCategory(ChildMeasureNode, Trans);
                                        iNewCategoryID = ChildMeasureNode.NodeID;
                                    }
                                    else
                                    {
                                        iNewCategoryID = this.SaveCategoryNode(ChildMeasureNode, Trans);
                                        Counter.NewCategories++;
                                    }
                                }
                                // Categories go into NodeIDs for measurements and surveys, and
                                // into CategoryIDs for the alarm header update in RestoreDatabase.
                                NodeIDs.Add(iOldCategoryNodeID.ToString(), iNewCategoryID.ToString());
                                CategoryIDs.Add(iOldCategoryNodeID.ToString(), iNewCategoryID.ToString());
                            }
                        }
                        break;
                }
                // Every handled node type ends here; failures surface only as exceptions.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Walks the backup tree depth-first. For each backup node that has children, it collects
        /// the existing children of that node whose ids are not among the backup's children. A
        /// backup node with no children is not queried, so its existing children are left in place.
        /// </summary>
        private void RemoveDeletedNodes(NodeBase CurrentNode, List<string> DeleteIds, List<string> DeleteNames)
        {
            List<string> NewIds = new List<string>();
            IDataReader dReader = null;
            try
            {
                if (CurrentNode.ChildNodes.Count > 0)
                {
                    NewIds.Clear();

                    for (int i = 0; i < CurrentNode.ChildNodes.Count; i++)
                    {
                        NewIds.Add(CurrentNode.ChildNodes[i].NodeID.ToString());
                    }
                    if (this._Database.DbType == DAShared.DbTypes.SQLite)
                    {
                        // The child ids are joined into the NOT IN list. For example, children 10
                        // and 12 under parent 4 give node_parentid=4 and node_id not in (10,12).
                        // The SQLite variant again omits the active filter.
                        _sSQL = string.Format("select node_id,node_name from tbl_mast_nodes where node_parentid={0} and node_id not in ({1});", CurrentNode.NodeID, string.Join(",", NewIds.ToArray()));
                    }
                    else
                    {
                        _sSQL = string.Format("select node_id,node_name from tbl_mast_nodes where active=true and node_parentid={0} and node_id not in ({1});", CurrentNode.NodeID, string.Join(",", NewIds.ToArray()));
                    }
                    // The reader is fully read and closed before the recursion, so only one reader
                    // is open at a time.
                    dReader = base.ExecuteReader(_sSQL);
                    while (dReader.Read())
                    {
                        DeleteIds.Add(dReader["node_id"].ToString());
                        DeleteNames.Add(dReader["node_name"].ToString());
                    }
                    dReader.Close();

                    for (int i = 0; i < CurrentNode.ChildNodes.Count; i++)
                    {
                        // Recursion follows the backup's children, not the database's, so subtrees
                        // deleted as a whole are removed through their top node alone.
                        this.RemoveDeletedNodes(CurrentNode.ChildNodes[i], DeleteIds, DeleteNames);
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                // Wraps any failure in an SDTException that carries the original message and the
                // class and method where it was raised.
                throw new SDTException(ex.Message, "NodeDataAccess", "RemoveDeletedNodes(NodeBase CurrentNode, IDbTransaction Trans, Base_Classes.Statistics Counter)");
            }
            finally
            {
                if (dReader != null) dReader.Close();
            }
        }

        #endregion
    }
}
