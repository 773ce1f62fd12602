/*
 * Acts as the business layer between the node tree screens and NodeDataAccess. It builds database,
 * tree node and category (measurement node) objects, checks them in ValidateNodeData, which shows
 * message boxes, and then hands them to the data access layer to save, update, paste or delete.
 * Public save and update methods set the shared _CurrentMode field before validating, because the
 * duplicate-name check reads it. Many static members read the TreeNodes hashtable and
 * CategoryViews list cached in NodeDataAccess, walking parent and child IDs to build paths,
 * category lists and alarm roll-ups. Alarm evaluation compares measurement values against safe,
 * absolute and relative settings and pushes the worst level up through the ancestors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using UltraWave_Suite.BackupRestore;
using UltraWave_Suite.Database;
using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Narration;
using UltraWave_Suite.Persistency.DAL;
using UltraWave_Suite.Persistency.Model.Filters;
using UltraWave_Suite.SurveyList;
using UltraWave_Suite.SurveyList.SDT170Log;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.SystemImage;
using UltraWave_Suite.TimeManagement;
using UltraWave_Suite.Views.Alarm;
using UltraWave_Suite.Views.Node;
using UltraWave_Suite.Views.TreeView;
using static UltraWave_Suite.SystemConfig.SysConfigBusinessLogic;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Node
{
	public partial class NodeBusinessLogic
	{
        /// <summary>
        /// Looks up message and caption texts by key in the node string table, always with
        /// BLShared.CurrentUICulture, so the dialogs follow the UI language.
        /// </summary>
        private System.Resources.ResourceManager _ResManager =
            new System.Resources.ResourceManager("UltraWave_Suite.Node.NodeStrings", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// A separate table used only to translate alarm level names for the absolute alarm rows;
        /// the level's own LevelName is the lookup key.
        /// </summary>
        private System.Resources.ResourceManager _ResManagerAlarmStrings =
            new System.Resources.ResourceManager("UltraWave_Suite.Alarm.AlarmStrings", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Each business object has its own data access object. The static methods further down
        /// cannot reach this field, so they create a temporary NodeDataAccess instead.
        /// </summary>
        private NodeDataAccess _DataAccess = new NodeDataAccess();

        /// <summary>
        /// ValidateNodeData passes this mode to NodeNameExsits when it checks for duplicates.
        /// Public save paths set it to NewEntry, update paths to EditEntry and DeleteNode to
        /// DeleteEntry before they validate. A caller that validates without setting it gets
        /// whatever mode the previous operation left behind.
        /// </summary>
        private Base_Classes.BLShared.UIModes _CurrentMode;

        /// <summary>
        /// Set to true when ValidateNodeData has deleted survey list items after the user agreed.
        /// Callers read it through SurveyRefershNeeded to learn that survey lists changed
        /// underneath them.
        /// </summary>
        private bool _SurveyRefersh = false;

        /// <summary>
        /// This flag is static, so every instance shares it. LoadDefaultDatabase reads it to decide
        /// whether RescueDatabaseID must be looked up again.
        /// </summary>
        public static bool IsRescueDBLoaded;

		/// <summary>
		/// Starts in NewEntry mode, so a validation that runs before any explicit mode is set is
		/// treated as a new entry.
		/// </summary>
		public NodeBusinessLogic()
		{
            _CurrentMode = Base_Classes.BLShared.UIModes.NewEntry;
		}

        /// <summary>
        /// Creates the database objects that the node tables need. It returns true on success and
        /// rethrows any failure to the caller, so the result is never false.
        /// </summary>
        public bool InitializeNode()
        {
            try
            {
                _DataAccess.CreateDatabaseObjects();

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool SurveyRefershNeeded
        {
            get
            {
                return _SurveyRefersh;
            }
        }

        /// <summary>
        /// Upgrade step. For every database it collects all node IDs beneath it, loads the tree
        /// nodes among them, cleans their names through ValidateTreeNodeName and writes back the
        /// changed nodes inside the current database transaction. Any failure is reported as an
        /// SDTException that names this step.
        /// </summary>
        private static void Validate_TreeNode_Names_2009Sept16()
        {
            try
            {
                NodeDataAccess _DataAccess = new NodeDataAccess();

                // The false argument to GetDatabases is the same flag the RetrieveDatabases(bool
                // RetrieveWithIcon) overload forwards, so the databases are listed without their
                // icons.
                List<DatabaseNode> databases = _DataAccess.GetDatabases(false);

                for (int i = 0; i < databases.Count; i++)
                {
                    // GetNodeIDs gives the IDs beneath the database node. GetTreeNodes then turns
                    // those IDs into TreeNode objects for the name check.
                    List<string> ids = _DataAccess.GetNodeIDs(Convert.ToInt32(databases[i].NodeID));

                    List<TreeNode> TreeNodes = _DataAccess.GetTreeNodes(ids.ToArray());

                    for (int j = 0; j < TreeNodes.Count; j++)
                    {
                        // ValidateTreeNodeName rewrites both names in place and returns true only
                        // when it removed or upper-cased a character. Unchanged nodes therefore
                        // cause no write.
                        if (ValidateTreeNodeName(TreeNodes[j]))
                        {
                            // The update joins the transaction currently open on the shared
                            // database connection, so the upgrade commits or rolls back together
                            // with the rest of that transaction.
                            _DataAccess.UpdateTreeNode(TreeNodes[j], UltraWave_Suite.Database.DAShared.GetDatabase().CurrentTransaction, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "Validate_TreeNode_Names_2009Sept16()");
            }     
        }

        /// <summary>
        /// Static pass-through. It wraps data access errors in SDTException so callers see this
        /// class and method as the source.
        /// </summary>
        public static List<TableConstraint> GetAllMandatoryConstraints()
        {
            try
            {
                NodeDataAccess _DataAccess = new NodeDataAccess();

                return _DataAccess.GetAllMandatoryConstraints();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "public static GetAllMandatoryConstraints()");
            }
        }

        /// <summary>
        /// Runs one schema upgrade step. The tree-node name check is handled in this layer because
        /// it needs ValidateTreeNodeName, and it always reports true. Every other version value
        /// goes to NodeDataAccess.VersionUpdate, and that result is returned.
        /// </summary>
        public static bool VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)
        {
            try
            {
                if (CurrentVersion == Base_Classes.BLShared.UASVersions.Validate_TreeNode_Names_2009Sept16)
                {
                    Validate_TreeNode_Names_2009Sept16();

                    return true;
                }
                else
                {
                    NodeDataAccess _DataAccess = new NodeDataAccess();

                    return _DataAccess.VersionUpdate(CurrentVersion);
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "public static bool VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)");
            }
        }

        /// <summary>
        /// There are two duplicate-name overloads. This one asks about the node in the given mode;
        /// the next one also passes an explicit target node ID to the data access check.
        /// </summary>
        public bool IsNodeNameExsits(NodeBase node, Base_Classes.BLShared.UIModes mode)
        {
            return _DataAccess.NodeNameExsits(node, mode);
        }

		public bool IsNodeNameExists(NodeBase node, int targetNodeId, Base_Classes.BLShared.UIModes mode)
        {
            return _DataAccess.NodeNameExists(node, targetNodeId, mode);
        }

        /// <summary>
        /// Returns true and shows a warning when the data access reports a lube category under
        /// ParentID. Callers treat true as a reason to stop. The same two resource keys are used by
        /// the duplicate-sensor warning in ValidateNodeData.
        /// </summary>
        public bool IsLubeCategoryExists(int ParentID)
        {
            if (_DataAccess.IsLubeCategoryExists(ParentID))
            {
                MessageBox.Show(_ResManager.GetString("String49", Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String50", Base_Classes.BLShared.CurrentUICulture),
                                                       MessageBoxButtons.OK,
                                                       MessageBoxIcon.Warning);
                return true;
            }

            return false;
        }

        /// <summary>
        /// This is the central check before saves and updates, run in order. A null or empty name
        /// fails. A non-category whose name already exists for _CurrentMode fails. A tree node has
        /// its names cleaned in place. A category in an SDT340 or SDT270Xx data folder fails when
        /// another category with the same sensor SoftID is under that parent. A tree node that
        /// passes these checks is then tested against survey lists, which may ask the user and
        /// delete items. The result is false on any failure or refusal.
        /// </summary>
        private bool ValidateNodeData(NodeBase CurrentNode)
        {
            bool Validate = true;

            // Both null and empty names are rejected. The message starts with the enum name of the
            // node type, for example "TreeNode", followed by the resource text.
            if (CurrentNode.NodeName == null || CurrentNode.NodeName == string.Empty)
            {
                MessageBox.Show(CurrentNode.TreeNodeType.ToString() + _ResManager.GetString("String45", Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String46", Base_Classes.BLShared.CurrentUICulture),
                                                       MessageBoxButtons.OK,
                                                       MessageBoxIcon.Warning);
                Validate = false;
            }
            else if ((CurrentNode.TreeNodeType != TreeNodeTypes.Category) && (_DataAccess.NodeNameExsits(CurrentNode, _CurrentMode)))
            {
                MessageBox.Show(CurrentNode.TreeNodeType.ToString() + _ResManager.GetString("String47", Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String48", Base_Classes.BLShared.CurrentUICulture),
                                                       MessageBoxButtons.OK,
                                                       MessageBoxIcon.Warning);
                Validate = false;
            }
            else if (CurrentNode.TreeNodeType == TreeNodeTypes.TreeNode)
            {
                // The boolean result is not used here. The call matters because it rewrites
                // NodeName and NodeName170 before the node is stored. For example, a name
                // containing a tab character is saved without the tab.
                ValidateTreeNodeName(CurrentNode as TreeNode);
            }
            else if (CurrentNode.TreeNodeType == TreeNodeTypes.Category)
            {
                // Only these two data-folder kinds limit a parent to one category per sensor. In
                // other data folders, repeated sensors under a parent pass.
                if (Base_Classes.BLShared.IsSDT340DataFolder || Base_Classes.BLShared.IsSDT270XxDataFolder)
                {
                    // The as-cast gives null for anything that is not a MeasurementNode, and in
                    // that case the sensor check is skipped.
                    var _CheckCategory = CurrentNode as MeasurementNode;

                    if (_CheckCategory != null)
                    {         
                         // IsCategoryExists returns the ID of a category with this SoftID under
                         // the parent, or null. Comparing that ID with the node's own NodeID lets
                         // an edit of the same category pass. A new category has a null NodeID, so
                         // any match makes it fail.
                         var _CatID = _DataAccess.IsCategoryExists(_CheckCategory.ParentID.Value, _CheckCategory.CategoryDetail.CategorySensor.SoftID);   

                        if (_CatID != null && _CatID != _CheckCategory.NodeID)
                        {
                            // This reuses the warning texts that IsLubeCategoryExists shows.
                            MessageBox.Show(_ResManager.GetString("String49", Base_Classes.BLShared.CurrentUICulture),
                                         _ResManager.GetString("String50", Base_Classes.BLShared.CurrentUICulture),
                                                                MessageBoxButtons.OK,
                                                                MessageBoxIcon.Warning);
                            Validate = false;
                        }
                    }
                }
            }

            // Runs only after every earlier check passed, so no survey list item is deleted for a
            // node that is going to be rejected.
            if ((CurrentNode.TreeNodeType == TreeNodeTypes.TreeNode) && Validate)
            {
                List<string> _IDs = new List<string>();

                // The lookup uses the node's ParentID, so it is survey list items on the parent
                // node that trigger the prompt.
                _IDs.Add(CurrentNode.ParentID.ToString());

                // Only survey lists of type Survey_SDT170 are checked.
                var SurveyListBusinessLogic = new UltraWave_Suite.SurveyList.SurveyListBusinessLogic(UltraWave_Suite.SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);

                // The data access query takes string IDs, so the parent ID was converted with
                // ToString into a one-element list.
                List<SurveyListItem> items = SurveyListBusinessLogic.RetrieveSurveyListsItemsByNodeIDs(_IDs);

                if (items.Count > 0)
                {
                    // The stored text holds literal backslash-n pairs. They are replaced with real
                    // line breaks before the box is shown.
                    if (MessageBox.Show(_ResManager.GetString("String51", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n"),
                                        _ResManager.GetString("String52", Base_Classes.BLShared.CurrentUICulture),
                                                               MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // Answering No stops the save and leaves the survey list items untouched.
                        Validate = false;
                    }
                    else
                    {
                        // All item IDs are gathered first and deleted in a single call rather than
                        // one by one.
                        List<int> SurveyListItemIDs = new List<int>();

                        for (int i = 0; i < items.Count; i++)
                        {
                            SurveyListItemIDs.Add(items[i].SurveyListItemID.Value);
                        }

                        // The save continues only if DeleteSurveyListItem reports success. A false
                        // result rejects the node just as a failed name check would.
                        Validate = SurveyListBusinessLogic.DeleteSurveyListItem(SurveyListItemIDs);

                        if (Validate)
                        {
                            _SurveyRefersh = true;
                        }
                    }
                }
            }

            return Validate;
        }

        #region TreeView & CategoryView

        /// <summary>
        /// The TreeNodes and CategoryViews properties expose static caches held in NodeDataAccess,
        /// which every instance and every static method here share. TreeNodes is keyed by node ID
        /// boxed as an int. Its indexer returns null for a missing key, and the lookups below rely
        /// on that.
        /// </summary>
        public static Hashtable TreeNodes
        {
            get
            {
                return NodeDataAccess.TreeNodes;
            }
        }
        /// <summary>
        /// Getting or setting this property reads or writes the same static flag on NodeDataAccess.
        /// </summary>
        public static bool TreeNodeListChanged
        {
            get
            {
                return NodeDataAccess.TreeNodeListChanged;
            }
            set
            {
                NodeDataAccess.TreeNodeListChanged = value;
            }
        }

        /// <summary>
        /// The static category lookups below search this list with Find and Count, so they return
        /// the first match in list order.
        /// </summary>
        public static List<CategoryView> CategoryViews
        {
            get
            {
                return NodeDataAccess.CategoryViews;
            }
        }

        /// <summary>
        /// Runs CleanNotLinkedCategory on a temporary NodeDataAccess, so it can be called without
        /// an instance.
        /// </summary>
        public static void CleanNotLinkedCategory()
        {
            NodeDataAccess _DataAccess = new NodeDataAccess();

            _DataAccess.CleanNotLinkedCategory();
        }

        /// <summary>
        /// Clears the cache of this instance's data access object only.
        /// </summary>
        public void ClearCache()
        {
            _DataAccess.ClearCache();
        }

        #endregion

        #region Create Database

        /// <summary>
        /// Decides which database IDs are current and reloads the node cache. initialSchema is the
        /// schema the caller had before the change. Comparing it with
        /// DAShared.ConnectionSettings.Schema decides whether the rescue and workshop IDs are kept.
        /// Afterwards the method refreshes DataFolderDeviceType for the current schema and rebuilds
        /// the node list for CurrentDatabaseID, logging the time taken.
        /// </summary>
        public void LoadDefaultDatabase(string initialSchema)
        {
            try
            {
                if (Base_Classes.BLShared.IsTrialMode)
                {
                    //In case of trial mode, we need both demo and rescue for UAS catalogue, so we are setting up this here
                    var _Database = _DataAccess.GetDatabase(Base_Classes.BLShared.DemoDatabaseName);

                    // When no demo database is found, CurrentDatabaseID keeps its previous value
                    // and does not become null.
                    if (_Database != null)
                    {
                        Base_Classes.BLShared.CurrentDatabaseID = _Database.NodeID;
                    }

                    // The rescue ID is looked up again whenever IsRescueDBLoaded is false. It is
                    // cleared first, so it stays null when no rescue database exists.
                    if (!IsRescueDBLoaded)
                    {
                        Base_Classes.BLShared.RescueDatabaseID = null;

                        var _RescueDatabase = _DataAccess.GetDatabase(Base_Classes.BLShared.RescueDatabaseName);

                        if (_RescueDatabase != null)
                        {
                            Base_Classes.BLShared.RescueDatabaseID = _RescueDatabase.NodeID;
                        }
                    }
                    else if ((initialSchema != null) && (initialSchema != DAShared.ConnectionSettings.Schema))
                    {
                        // Reached when the rescue database is marked as loaded but the schema has
                        // changed, for example initialSchema "a" against a current schema "b". The
                        // flag is cleared and the rescue ID is looked up in the new schema. With
                        // the same schema, or a null initialSchema, the loaded rescue ID is kept.
                        IsRescueDBLoaded = false;

                        Base_Classes.BLShared.RescueDatabaseID = null;

                        var _RescueDatabase = _DataAccess.GetDatabase(Base_Classes.BLShared.RescueDatabaseName);

                        if (_RescueDatabase != null)
                        {
                            Base_Classes.BLShared.RescueDatabaseID = _RescueDatabase.NodeID;
                        }
                    }
                }
                else
                {
                    // Outside trial mode the current database comes from the stored default, which
                    // may be null. The rescue handling that follows matches the trial branch step
                    // for step.
                    Base_Classes.BLShared.CurrentDatabaseID = _DataAccess.GetDefaultDatabaseID();

                    if (!IsRescueDBLoaded)
                    {
                        Base_Classes.BLShared.RescueDatabaseID = null;

                        var _RescueDatabase = _DataAccess.GetDatabase(Base_Classes.BLShared.RescueDatabaseName);

                        if (_RescueDatabase != null)
                        {
                            Base_Classes.BLShared.RescueDatabaseID = _RescueDatabase.NodeID;
                        }
                    }
                    else if ((initialSchema != null) && (initialSchema != DAShared.ConnectionSettings.Schema))
                    {
                        // This is the same schema-change reset as in the trial branch.
                        IsRescueDBLoaded = false;

                        Base_Classes.BLShared.RescueDatabaseID = null;

                        var _RescueDatabase = _DataAccess.GetDatabase(Base_Classes.BLShared.RescueDatabaseName);

                        if (_RescueDatabase != null)
                        {
                            Base_Classes.BLShared.RescueDatabaseID = _RescueDatabase.NodeID;
                        }
                    }
                }

                // The workshop ID is cleared when no previous schema was given or when it differs,
                // so it does not survive a schema switch. ReloadDefaultDatabase passes the current
                // schema, so it keeps the ID.
                if ((initialSchema == null) || (initialSchema != DAShared.ConnectionSettings.Schema))
                {
                    Base_Classes.BLShared.WorkShopDatabaseID = null;
                }

                SysConfigBusinessLogic _SysConfBL = new SysConfigBusinessLogic();

                // The data folder device type is refreshed for DAShared.CurrentSchema before the
                // node list is built.
                Base_Classes.BLShared.DataFolderDeviceType = _SysConfBL.GetDataFolderDeviceType(DAShared.CurrentSchema);

                // Measures wall-clock time around CreateNodeList. The elapsed seconds are written
                // to the log at Verbose level.
                DateTime _StartSW = System.DateTime.Now;

                // CreateNodeList receives CurrentDatabaseID exactly as resolved above, which is
                // null when no default or demo database was found.
                _DataAccess.CreateNodeList(Base_Classes.BLShared.CurrentDatabaseID);

                double _TotalSecs = System.DateTime.Now.Subtract(_StartSW).TotalSeconds;

                Log.Instance.LogMsg("Time spent to CreateNodeList(BLShared.CurrentDatabaseID): " + _TotalSecs.ToString() + " sec", Log.Level.Verbose);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "LoadDefaultDatabase()");
            }
        }

        /// <summary>
        /// Loads the whole subtree under NodeID and passes it, together with the shared TreeNodes
        /// table, to the data access FillNodeList.
        /// </summary>
        public void FillNodeList(int NodeID)
        {
            NodeBase nodeBase = _DataAccess.GetEntireNode(NodeID);

            _DataAccess.FillNodeList(nodeBase, NodeBusinessLogic.TreeNodes);
        }

        #region Save Database

        /// <summary>
        /// Builds a new database node at order 0 with an empty NodeName170, validates it in
        /// NewEntry mode and saves it. It returns false, after a warning has been shown, when
        /// validation rejects the node, for example for an empty or duplicate name.
        /// </summary>
        public bool SaveDatabase(string DatabaseName, SysImage DatabaseIcon, Guid _guid)
        {
            _CurrentMode = Base_Classes.BLShared.UIModes.NewEntry;

            DatabaseNode CurrentDatabase = new DatabaseNode();

            CurrentDatabase.NodeName = DatabaseName;

            CurrentDatabase.NodeOrder = 0;

            CurrentDatabase.NodeName170 = string.Empty;

            CurrentDatabase.DatabaseIcon = DatabaseIcon;

            // Validation runs before any store call, so a rejected name never reaches the
            // database.
            if (ValidateNodeData(CurrentDatabase))
            {
                return _DataAccess.SaveDatabase(CurrentDatabase);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// This routine used to save a database. Including the database icon, alarm levels, lube status, asset, point of measure 
        /// </summary>
        /// <param name="CurrentDatabase"></param>
        /// <param name="_UAS4Import"></param>
        /// <returns></returns>
        public bool SaveEntireDatabase(DatabaseNode CurrentDatabase, bool _UAS4Import)
        {
            // Passes the whole tree straight to SaveEntireNode without ValidateNodeData, so names
            // are neither checked nor cleaned on this path.
            return _DataAccess.SaveEntireNode(CurrentDatabase, _UAS4Import);
        }

        /// <summary>
        /// This routine used to save a database. Including the database icon, alarm levels, lube status, asset, point of measure 
        /// Resets NodeCounter
        /// </summary>
        /// <param name="CurrentDatabase"></param>
        /// <param name="SaveWithIcons"></param>
        /// <param name="PreserveID"></param>
        /// <param name="CatCount"></param>
        /// <returns></returns>
        public bool SaveEntireDatabase(DatabaseNode CurrentDatabase, bool SaveWithIcons, bool PreserveID, ref int CatCount)
        {
            // The counter is reset before the save, so the count the data access keeps for this
            // call starts at zero. CatCount comes back by reference from that save.
            _DataAccess.NodeCounter = 0;

            return _DataAccess.SaveEntireNode(CurrentDatabase, SaveWithIcons, PreserveID, ref CatCount);
        }

        /// <summary>
        /// Saves a new database and retrieves it
        /// </summary>
        /// <param name="DatabaseName"></param>
        /// <param name="DatabaseIcon"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        public DatabaseNode SaveAndRetrieveDatabase(string DatabaseName, SysImage DatabaseIcon, string uid = "")
        {
            // Builds the database like SaveDatabase but leaves NodeOrder unset and returns the
            // stored database. A null result means validation rejected it.
            _CurrentMode = Base_Classes.BLShared.UIModes.NewEntry;

            DatabaseNode CurrentDatabase = new DatabaseNode();

            CurrentDatabase.NodeName = DatabaseName;

            CurrentDatabase.NodeName170 = string.Empty;

            CurrentDatabase.DatabaseIcon = DatabaseIcon;

            Guid guid = Guid.Empty;

            // TryParse already sets guid to Guid.Empty on failure; the explicit reset only makes
            // that fallback visible. For example, uid "" or "abc" gives Guid.Empty, while a
            // well-formed GUID string is kept.
            if (!Guid.TryParse(uid, out guid))
                guid = Guid.Empty;

            CurrentDatabase.m_guid = guid;

            if (ValidateNodeData(CurrentDatabase))
            {
                return _DataAccess.SaveAndGetDatabase(CurrentDatabase);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Rebuilds the current database cache without changing schema. Passing the current schema
        /// as initialSchema keeps the rescue and workshop IDs. Measurement views are reset first
        /// only when IncludeMeasurements is true.
        /// </summary>
        public bool ReloadDefaultDatabase(bool IncludeMeasurements)
        {
            try
            {
                if (IncludeMeasurements)
                {
                    MeasurementBusinessLogic.ResetMeasurementViews();
                }

                // The schema is read immediately before the reload, so LoadDefaultDatabase sees
                // the same value on both sides of its comparison.
                var _PreviousSchema = DAShared.ConnectionSettings.Schema;

                LoadDefaultDatabase(_PreviousSchema);

                return true;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "ReloadDefaultDatabase(bool IncludeMeasurements)");
            }
        }

        /// <summary>
        /// Stores DatabaseID as the default and reloads only if the data access accepted it.
        /// Measurement views are reset before the reload so they are rebuilt for the new database.
        /// When the store rejects the ID, the result is false and nothing is reloaded.
        /// </summary>
        public bool SetDefaultDatabase(int DatabaseID, string initialSchema)
        {
            try
            {
                bool Result = false;

                if (_DataAccess.SetDefaultDatabaseID(DatabaseID))
                {
                    MeasurementBusinessLogic.ResetMeasurementViews();

                    LoadDefaultDatabase(initialSchema);

                    Result = true;
                }

                return Result;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "SetDefaultDatabase(int DatabaseID)");
            }
        }

        /// <summary>
        /// Edits an existing database found by uid in PersistenceFacade. It returns false when that
        /// lookup finds nothing, when validation fails, or when the data access update fails.
        /// </summary>
        public bool UpdateDatabase(Guid uid, int DatabaseID, string DatabaseName, SysImage DatabaseIcon)
        {
            bool result = false;

            _CurrentMode = Base_Classes.BLShared.UIModes.EditEntry;

            // The database is fetched by guid, not by the DatabaseID argument. The name, an
            // emptied NodeName170 and the icon are written onto the fetched object.
            DatabaseNode CurrentDatabase = (DatabaseNode)PersistenceFacade.GetInstance.Get(uid, DatabaseNode.className);

            if (CurrentDatabase != null)
            {
                CurrentDatabase.NodeName = DatabaseName;

                CurrentDatabase.NodeName170 = string.Empty;

                CurrentDatabase.DatabaseIcon = DatabaseIcon;

                if (ValidateNodeData(CurrentDatabase))
                {
                    if (_DataAccess.UpdateDatabase(CurrentDatabase))
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        #endregion

        public int RootParentID()
        {
            return _DataAccess.GetRootParentID();
        }

        public string RootName()
        {
            return _DataAccess.GetRootName();
        }

        /// <summary>
        /// Sets DeleteEntry mode and deletes the node in the store. On success the matching
        /// CategoryView, if there is one, is removed from the shared cache. When NodeID is not a
        /// category, Find returns null and Remove(null) just returns false, so deleting tree nodes
        /// and databases does not throw here.
        /// </summary>
        public bool DeleteNode(int NodeID)
        {
            bool result = false;

            _CurrentMode = Base_Classes.BLShared.UIModes.DeleteEntry;

            if (_DataAccess.DeleteNode(NodeID))
            {
                NodeBusinessLogic.CategoryViews.Remove(NodeBusinessLogic.CategoryViews.Find(delegate (CategoryView c) { return (c.NodeID == NodeID); }));

                result = true;
            }

            return result;
        }

        /// <summary>
        /// Asks for confirmation, with No as the default button, and then deletes. If the deleted
        /// database was the current one, the default-database setting is blanked, settings are
        /// reloaded and CurrentDatabaseID is cleared before LoadDefaultDatabase runs, so the reload
        /// starts without the deleted ID. It returns true whenever the deletion itself succeeded.
        /// </summary>
        public bool DeleteDatabase(int DatabaseID)
        {
            bool Result = false;

            if (MessageBox.Show(_ResManager.GetString("String53", Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String54", Base_Classes.BLShared.CurrentUICulture), 
                                                       MessageBoxButtons.YesNo, 
                                                       MessageBoxIcon.Question, 
                                                       MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (DeleteNode(DatabaseID))
                {
                    // CurrentDatabaseID is nullable. The null check keeps Convert.ToInt32 from
                    // turning an unset ID into 0 and matching a database with ID 0.
                    if (Base_Classes.BLShared.CurrentDatabaseID != null && DatabaseID == Convert.ToInt32(Base_Classes.BLShared.CurrentDatabaseID))
                    {
                        SysConfigBusinessLogic _SysConfBL = new SysConfigBusinessLogic();

                        // An empty string is written as the value of DefaultSettings.DatabaseID.
                        SysConfig _CurrentSysConf = new SysConfig(SysConfigTypes.Default_Settings,
                                                                  DefaultSettings.DatabaseID,
                                                                  string.Empty);

                        _SysConfBL.UpdateSystemSetting(_CurrentSysConf);

                        // The settings are reloaded right after the update, so later reads of the
                        // default settings see the blanked value.
                        _SysConfBL.ReloadDefaultSettings();

                        Base_Classes.BLShared.CurrentDatabaseID = null;

                        var _PreviousSchema = DAShared.ConnectionSettings.Schema;

                        LoadDefaultDatabase(_PreviousSchema);
                    }

                    Result = true;
                }
            }

            return Result;
        }

        #endregion

        #region Save TreeNode
       
        /// <summary>
        /// A thin wrapper that returns only the new node's ID, or null when validation or saving
        /// failed.
        /// </summary>
        public int? SaveTreeNode(int TreeNodeParentID, string TreeNodeName, string SDT170Name, List<SysImage> TreeNodeIcons, SysImage NavigationImage, TreeNodeTypes340 TreeNodeType340, Guid guid)
        {
            int? result = null;

            _CurrentMode = Base_Classes.BLShared.UIModes.NewEntry;

            TreeNode CurrentTreeNode = null;

            CurrentTreeNode = SaveAndRetrieveTreeNode(TreeNodeParentID, TreeNodeName, SDT170Name, TreeNodeIcons, NavigationImage, TreeNodeType340, guid);

            if (CurrentTreeNode != null)
            {
                result = CurrentTreeNode.NodeID;
            }

            return result;
        }

        /// <summary>
        /// Builds a new TreeNode under TreeNodeParentID, using the order number GetNextOrderNumber
        /// returns for that parent, and then validates and saves it through the overload below.
        /// </summary>
        public TreeNode SaveAndRetrieveTreeNode(int TreeNodeParentID, string TreeNodeName, string SDT170Name, List<SysImage> TreeNodeIcons, SysImage NavigationImage, TreeNodeTypes340 TreeNodeType340, Guid guid)
        {
            _CurrentMode = Base_Classes.BLShared.UIModes.NewEntry;

            TreeNode CurrentTreeNode = new TreeNode();

            CurrentTreeNode.ParentID = TreeNodeParentID;

            CurrentTreeNode.NodeName = TreeNodeName;

            CurrentTreeNode.NodeName170 = SDT170Name;

            CurrentTreeNode.NodeOrder = _DataAccess.GetNextOrderNumber(TreeNodeParentID);

            CurrentTreeNode.NavigationImage = NavigationImage;

            CurrentTreeNode.NodeIcons = TreeNodeIcons;

            CurrentTreeNode.TreeNodeType340 = TreeNodeType340;

            // The caller's guid is stored on the node as given, and Guid.Empty is accepted.
            CurrentTreeNode.m_guid = guid;

            return SaveAndRetrieveTreeNode(CurrentTreeNode);
        }

        /// <summary>
        /// Validates and then saves. Validation may also clean the names and remove survey list
        /// items. Returns the stored node, or null when validation failed. It uses whatever
        /// _CurrentMode was set before the call.
        /// </summary>
        public TreeNode SaveAndRetrieveTreeNode(TreeNode TreeNode)
        {
            if (ValidateNodeData(TreeNode))
            {
                return _DataAccess.SaveAndGetTreeNode(TreeNode);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Creates the rescue database on first demand. When RescueDatabaseID is null, a database
        /// named RescueDatabaseName is validated and saved at order 0, and its ID is stored
        /// globally. The returned ID stays null if validation or saving failed.
        /// </summary>
        public int? RetrieveRescueNodeID()
        {
            var _RescueDBID = Base_Classes.BLShared.RescueDatabaseID;

            if (_RescueDBID == null)
            {
                _CurrentMode = Base_Classes.BLShared.UIModes.NewEntry;

                var _Node = new DatabaseNode();

                _Node.NodeOrder = 0;

                _Node.NodeName = Base_Classes.BLShared.RescueDatabaseName;

                // The new rescue database goes through the same duplicate-name check as any other
                // new database.
                if (ValidateNodeData(_Node))
                {
                    var _RescueDatabse = _DataAccess.SaveAndGetDatabase(_Node);

                    if (_RescueDatabse != null)
                    {
                        Base_Classes.BLShared.RescueDatabaseID = _RescueDatabse.NodeID;
                    }
                }                
            }

            return Base_Classes.BLShared.RescueDatabaseID;
        }

        /// <summary>
        /// Find or create by name. If a node with this name already exists under the parent, its ID
        /// is returned at once without validation. Otherwise a new tree node is validated and saved
        /// inside Trans, and the result is null when validation fails.
        /// </summary>
        public int? SaveTreeNodeAndRetrieveID(int TreeNodeParentID, string TreeNodeName, string SDT170Name, IDbTransaction Trans)
        {
            int? result = null;

            result = _DataAccess.GetNodeID(TreeNodeName, TreeNodeParentID);

            if (result == null)
            {
                _CurrentMode = Base_Classes.BLShared.UIModes.NewEntry;

                TreeNode _TreeNode = new TreeNode();

                _TreeNode.ParentID = TreeNodeParentID;

                _TreeNode.NodeName = TreeNodeName;

                _TreeNode.NodeName170 = SDT170Name;

                // The order number is taken outside Trans, before the save that joins the
                // transaction.
                _TreeNode.NodeOrder = _DataAccess.GetNextOrderNumber(TreeNodeParentID);

                if (ValidateNodeData(_TreeNode))
                {
                    result = _DataAccess.SaveTreeNodeNode(_TreeNode, Trans);
                }
            }

            return result;
        }

        /// <summary>
        /// Saves a prepared tree node inside Trans after validation. No mode is set here, so the
        /// caller's last _CurrentMode applies.
        /// </summary>
        public int? SaveTreeNodeAndRetrieveID(TreeNode _TreeNode, IDbTransaction Trans)
        {
            int? result = null;

            if (ValidateNodeData(_TreeNode))
            {
                result = _DataAccess.SaveTreeNodeNode(_TreeNode, Trans);
            }

            return result;
        }

        #endregion

        #region Update TreeNode

        /// <summary>
        /// A general update in EditEntry mode. Tree nodes and categories each go to their own data
        /// access update. Any other node type, such as a database, passes validation but returns
        /// false.
        /// </summary>
        public bool UpdateNode(NodeBase node)
        {
            bool Result = false;

            _CurrentMode = Base_Classes.BLShared.UIModes.EditEntry;

            if (ValidateNodeData(node))
            {
                if (node.TreeNodeType == TreeNodeTypes.TreeNode)
                {
                    Result = _DataAccess.UpdateTreeNode(node as TreeNode);
                }
                else if (node.TreeNodeType == TreeNodeTypes.Category)
                {
                    Result = _DataAccess.UpdateCategory(node as MeasurementNode);
                }
            }

            return Result;
        }

        /// <summary>
        /// Rebuilds a TreeNode entirely from the arguments, including ID and guid, and updates it
        /// after validation in EditEntry mode. No field is read from the stored node.
        /// </summary>
        public bool UpdateTreeNode(Guid uid, int TreeNodeID, int TreeNodeParentID, string TreeNodeName, string SDT170Name, List<SysImage> TreeNodeIcons, SysImage NavigationImage, int TreeNodeOrder, TreeNodeTypes340 _TreeNodeType340)
        {
            bool Result = false;

            _CurrentMode = Base_Classes.BLShared.UIModes.EditEntry;

            TreeNode CurrentTreeNode = new TreeNode();

            CurrentTreeNode.m_guid = uid;

            CurrentTreeNode.NodeID = TreeNodeID;

            CurrentTreeNode.ParentID = TreeNodeParentID;

            CurrentTreeNode.NodeName = TreeNodeName;

            CurrentTreeNode.NodeName170 = SDT170Name;

            CurrentTreeNode.NodeOrder = TreeNodeOrder;

            CurrentTreeNode.NavigationImage = NavigationImage;

            CurrentTreeNode.NodeIcons = TreeNodeIcons;

            CurrentTreeNode.TreeNodeType340 = _TreeNodeType340;


            if (ValidateNodeData(CurrentTreeNode))
            {
                Result = _DataAccess.UpdateTreeNode(CurrentTreeNode);
            }

            return Result;
        }

        #endregion

        #region Save Category

        /// <summary>
        /// Turns the saved-or-null result of SaveAndRetrieveCategory into a boolean.
        /// </summary>
        private bool SaveCategory(MeasurementNode CurrentCategory)
        {
            if (SaveAndRetrieveCategory(CurrentCategory) != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Validates and saves a category. It returns null when validation failed, in which case
        /// nothing was saved.
        /// </summary>
        public MeasurementNode SaveAndRetrieveCategory(MeasurementNode CurrentCategory)
        {
            MeasurementNode SavedCategory = null;

            if (ValidateNodeData(CurrentCategory))
            {
                SavedCategory = _DataAccess.SaveAndGetCategory(CurrentCategory);
            }

            return SavedCategory;
        }

        /// <summary>
        /// The short form used by updates. It passes null for every optional setting and false for
        /// open_end, and forwards CategoryOrder, so no new order number is requested.
        /// </summary>
        private MeasurementNode CreateCategory(Guid uid,
                                        int? CategoryID,
                                        string CategoryName,
                                        int ParentID,
                                        string SoftID,
                                        int? CategoryOrder)
        {
            return CreateCategory(uid, CategoryID, CategoryName, ParentID, SoftID, null, null, null, CategoryOrder,
                null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, false);
        }

        /// <summary>
        /// Builds a category node and its CategoryDetail without saving them. A null argument
        /// leaves the matching detail property at its default, and SetDefaultValuesIfNeeded runs
        /// after the supplied values have been copied. A null CategoryID means a new node. A null
        /// CategoryOrder takes the parent's next order number. The sensor is resolved from SoftID.
        /// </summary>
        public MeasurementNode CreateCategory(Guid uid,
                                        int? CategoryID,
                                        string CategoryName,
                                        int ParentID,
                                        string SoftID,
                                        int? samplerate,
                                        int? filter_mk1,
                                        int? filter_mk2,
                                        int? CategoryOrder,
                                        double? emissivity,
                                        int? recordTime,
                                        int? sensivity,
                                        int? volume,
                                        int? greaseId,
                                        int? bearingId,
                                        double? bearingRotatingSpeed,
                                        int? replenishment,
                                        int? maxGreaseQty,
                                        int? maxGreaseShot,
                                        int? nbShotStep1,
                                        int? nbShotStep2,
                                        int? nbShotOtherStep,
                                        int? churningTime,
                                        int? greaseGunId,
                                        int? bearingFaultFreqId,
                                        bool open_end)
        {
            MeasurementNode CurrentCategory = new MeasurementNode();

            // NodeID and CategoryID stay unset for a new category. That is also what makes the
            // duplicate-sensor check in ValidateNodeData treat the category as new.
            if (CategoryID != null)
            {
                CurrentCategory.NodeID = CategoryID;
            }

            CurrentCategory.m_guid = uid;

            CurrentCategory.NodeName = CategoryName;

            CurrentCategory.NodeName170 = string.Empty;

            CurrentCategory.ParentID = ParentID;

            if (CategoryOrder != null)
            {
                CurrentCategory.NodeOrder = CategoryOrder;
            }
            else
            {
                // Asking for the next order number is a data access call, so creating a category
                // without an order touches the store even though nothing is saved yet.
                CurrentCategory.NodeOrder = _DataAccess.GetNextOrderNumber(ParentID);
            }

            var _SensorBl = new Sensor.SensorBusinessLogic();

            CategoryDetail _CategoryDetail = new CategoryDetail();

            if (CategoryID != null)
            {
                _CategoryDetail.CategoryID = CategoryID;
            }

            // The sensor object comes from SoftID, and its kind later decides the TreeNodeType340
            // value.
            _CategoryDetail.CategorySensor = _SensorBl.RetrieveSensor(SoftID);

            // Each optional value is copied only when supplied. Convert.ToInt32 on the nullable
            // only unwraps it, so samplerate 100 is stored as 100.
            if (samplerate != null)
                _CategoryDetail.Samplerate = Convert.ToInt32(samplerate);

            if (filter_mk1 != null)
                _CategoryDetail.Filter_mk1 = Convert.ToInt32(filter_mk1);

            if (filter_mk2 != null)
                _CategoryDetail.Filter_mk2 = Convert.ToInt32(filter_mk2);

            if (emissivity != null)
                _CategoryDetail.Emissivity = Convert.ToDouble(emissivity);

            if (recordTime != null)
                _CategoryDetail.Recordtime = Convert.ToInt32(recordTime);

            if (sensivity != null)
                _CategoryDetail.Sensivity = Convert.ToInt32(sensivity);

            if (volume != null)
                _CategoryDetail.Volume = Convert.ToInt32(volume);

            if (greaseId != null)
                _CategoryDetail.GreaseId = Convert.ToInt32(greaseId);

            if (bearingId != null)
                _CategoryDetail.BearingID = Convert.ToInt32(bearingId);

            if (bearingRotatingSpeed != null)
                _CategoryDetail.BearingRotatingSpeed = Convert.ToDouble(bearingRotatingSpeed);

            if (replenishment != null)
                _CategoryDetail.Replenishment = Convert.ToInt32(replenishment);

            if (maxGreaseQty != null)
                _CategoryDetail.MaxGreaseQty = Convert.ToInt32(maxGreaseQty);

            if (maxGreaseShot != null)
                _CategoryDetail.MaxGreaseShot = Convert.ToInt32(maxGreaseShot);

            if (nbShotStep1 != null)
                _CategoryDetail.NbShotStep1 = Convert.ToInt32(nbShotStep1);

            if (nbShotStep2 != null)
                _CategoryDetail.NbShotStep2 = Convert.ToInt32(nbShotStep2);

            if (nbShotOtherStep != null)
                _CategoryDetail.NbShotOtherStep = Convert.ToInt32(nbShotOtherStep);

            if (churningTime != null)
                _CategoryDetail.ChurningTime = Convert.ToInt32(churningTime);

            if (greaseGunId != null)
                _CategoryDetail.GreaseGunId = Convert.ToInt32(greaseGunId);

            if (bearingFaultFreqId != null)
                _CategoryDetail.BearingFaultFreqID = Convert.ToInt32(bearingFaultFreqId);

            // The detail is attached to the node before defaults are applied, so
            // SetDefaultValuesIfNeeded works on the object the node holds.
            CurrentCategory.CategoryDetail = _CategoryDetail;

            CurrentCategory.CategoryDetail.SetDefaultValuesIfNeeded();

            // OpenEnd and the point-of-measure kind are set only when BLShared.IsSDT340DataFolder
            // is true. Temperature and RPM sensors become PointOfMeasureStatic; every other sensor
            // becomes PointOfMeasureDynamic. In other data folders open_end is not used.
            if (Base_Classes.BLShared.IsSDT340DataFolder)
            {
                _CategoryDetail.OpenEnd = open_end;

                if (CurrentCategory.CategoryDetail.CategorySensor.IsTemperature || CurrentCategory.CategoryDetail.CategorySensor.IsRPM)
                    CurrentCategory.TreeNodeType340 = TreeNodeTypes340.PointOfMeasureStatic;
                else
                    CurrentCategory.TreeNodeType340 = TreeNodeTypes340.PointOfMeasureDynamic;
            }            

            return CurrentCategory;
        }

        /// <summary>
        /// A variant that also sets the measurement interval and the lube save signal mode.
        /// Intervel is stored only when it is above zero, so 0 keeps the detail's default interval.
        /// IntervelCategory and lube_save_signal_mode are always written.
        /// </summary>
        private MeasurementNode CreateCategory(Guid uid,
                                        int? CategoryID,
                                        string CategoryName,
                                        int ParentID,
                                        string SoftID,
                                        int Intervel,
                                        CategoryIntervels IntervelCategory,
                                        int? samplerate,
                                        int? filter_mk1,
                                        int? filter_mk2,
                                        int? CategoryOrder,
                                        double? emissivity,
                                        int? recordTime,
                                        int? sensivity,
                                        int? volume,
                                        int? greaseId,
                                        int? bearingId,
                                        double? bearingRotatingSpeed,
                                        int? replenishment,
                                        int? maxGreaseQty,
                                        int? maxGreaseShot,
                                        int? nbShotStep1,
                                        int? nbShotStep2,
                                        int? nbShotOtherStep,
                                        int? churningTime,
                                        int? greaseGunId,
                                        int? bearingFaultFreqId,
                                        bool open_end,
                                        int lube_save_signal_mode)
        {
            MeasurementNode CurrentCategory = new MeasurementNode();

            if (CategoryID != null)
            {
                CurrentCategory.NodeID = CategoryID;
            }

            CurrentCategory.m_guid = uid;

            CurrentCategory.NodeName = CategoryName;

            CurrentCategory.NodeName170 = string.Empty;

            CurrentCategory.ParentID = ParentID;

            if (CategoryOrder != null)
            {
                CurrentCategory.NodeOrder = CategoryOrder;
            }
            else
            {
                CurrentCategory.NodeOrder = _DataAccess.GetNextOrderNumber(ParentID);
            }

            var _SensorBl = new Sensor.SensorBusinessLogic();

            CategoryDetail _CategoryDetail = new CategoryDetail();

            if (CategoryID != null)
            {
                _CategoryDetail.CategoryID = CategoryID;
            }

            _CategoryDetail.CategorySensor = _SensorBl.RetrieveSensor(SoftID);

            // For example, Intervel 2 with IntervelCategory Week stores 2 and Week, while Intervel
            // 0 with Week stores only Week.
            if (Intervel > 0)
                _CategoryDetail.CategoryIntervel = Convert.ToInt32(Intervel);

            _CategoryDetail.IntervelType = IntervelCategory;

            if (samplerate != null)
                _CategoryDetail.Samplerate = Convert.ToInt32(samplerate);

            if (filter_mk1 != null)
                _CategoryDetail.Filter_mk1 = Convert.ToInt32(filter_mk1);

            if (filter_mk2 != null)
                _CategoryDetail.Filter_mk2 = Convert.ToInt32(filter_mk2);

            if (emissivity != null)
                _CategoryDetail.Emissivity = Convert.ToDouble(emissivity);

            if (recordTime != null)
                _CategoryDetail.Recordtime = Convert.ToInt32(recordTime);

            if (sensivity != null)
                _CategoryDetail.Sensivity = Convert.ToInt32(sensivity);

            if (volume != null)
                _CategoryDetail.Volume = Convert.ToInt32(volume);

            if (greaseId != null)
                _CategoryDetail.GreaseId = Convert.ToInt32(greaseId);

            if (bearingId != null)
                _CategoryDetail.BearingID = Convert.ToInt32(bearingId);

            if (bearingRotatingSpeed != null)
                _CategoryDetail.BearingRotatingSpeed = Convert.ToDouble(bearingRotatingSpeed);

            if (replenishment != null)
                _CategoryDetail.Replenishment = Convert.ToInt32(replenishment);

            if (maxGreaseQty != null)
                _CategoryDetail.MaxGreaseQty = Convert.ToInt32(maxGreaseQty);

            if (maxGreaseShot != null)
                _CategoryDetail.MaxGreaseShot = Convert.ToInt32(maxGreaseShot);

            if (nbShotStep1 != null)
                _CategoryDetail.NbShotStep1 = Convert.ToInt32(nbShotStep1);

            if (nbShotStep2 != null)
                _CategoryDetail.NbShotStep2 = Convert.ToInt32(nbShotStep2);

            if (nbShotOtherStep != null)
                _CategoryDetail.NbShotOtherStep = Convert.ToInt32(nbShotOtherStep);

            if (churningTime != null)
                _CategoryDetail.ChurningTime = Convert.ToInt32(churningTime);

            if (greaseGunId != null)
                _CategoryDetail.GreaseGunId = Convert.ToInt32(greaseGunId);

            if (bearingFaultFreqId != null)
                _CategoryDetail.BearingFaultFreqID = Convert.ToInt32(bearingFaultFreqId);

            // The lube save signal mode is copied even when it is 0, which is the value the short
            // SaveAndRetrieveCategory overload passes.
            _CategoryDetail.LubeSaveSignalMode = lube_save_signal_mode;

            // In this variant defaults are applied before the detail is attached, and OpenEnd is
            // assigned afterwards.
            _CategoryDetail.SetDefaultValuesIfNeeded();

            CurrentCategory.CategoryDetail = _CategoryDetail;

            if (Base_Classes.BLShared.IsSDT340DataFolder)
            {
                CurrentCategory.CategoryDetail.OpenEnd = open_end;

                if (CurrentCategory.CategoryDetail.CategorySensor.IsTemperature || CurrentCategory.CategoryDetail.CategorySensor.IsRPM)
                    CurrentCategory.TreeNodeType340 = TreeNodeTypes340.PointOfMeasureStatic;
                else
                    CurrentCategory.TreeNodeType340 = TreeNodeTypes340.PointOfMeasureDynamic;
            }


            return CurrentCategory;
        }

        /// <summary>
        /// Find or create by category name under Parent_ID inside Trans. An existing category
        /// returns its ID unchanged, and the supplied settings are not applied to it. A new
        /// category takes the parent's next order number and is saved directly through
        /// SaveCategoryNode, without ValidateNodeData.
        /// </summary>
        public int? SaveCategoryAndRetrieveID(string CategoryName, int Parent_ID, string SoftID,
                                            int? samplerate,
                                            int? filter_mk1,
                                            int? filter_mk2,
                                            double? emissivity,
                                            int? recordTime,
                                            int? sensivity,
                                            int? volume,
                                            int? greaseId,
                                            int? bearingId,
                                            double? bearingRotatingSpeed,
                                            int? replenishment,
                                            int? maxGreaseQty,
                                            int? maxGreaseShot,
                                            int? nbShotStep1,
                                            int? nbShotStep2,
                                            int? nbShotOtherStep,
                                            int? churningTime,
                                            int? greaseGunId,
                                            int? bearingFaultFreqId,
                                            bool open_end,
                                            IDbTransaction Trans)
        {
            int? result = null;

            result = _DataAccess.GetNodeID(CategoryName, Parent_ID);

            if (result == null)
            {
                _CurrentMode = Base_Classes.BLShared.UIModes.NewEntry;

                // The interval overload is not used here, so a category created by this method
                // carries no interval or lube save signal mode.
                result = _DataAccess.SaveCategoryNode(CreateCategory(Guid.Empty, null, CategoryName, Parent_ID, SoftID, samplerate, filter_mk1, filter_mk2,
                    null, emissivity, recordTime, sensivity, volume, greaseId, bearingId, bearingRotatingSpeed, replenishment, maxGreaseQty, maxGreaseShot, nbShotStep1,
                    nbShotStep2, nbShotOtherStep, churningTime, greaseGunId, bearingFaultFreqId, open_end), Trans);

            }

            return result;
        }

        /// <summary>
        /// Validated save of a prepared category within Trans. The result is null when validation
        /// fails.
        /// </summary>
        public int? SaveCategoryAndRetrieveID(MeasurementNode measurNode, IDbTransaction Trans)
        {
            int? result = null;

            if (ValidateNodeData(measurNode))
            {
                result = _DataAccess.SaveCategoryNode(measurNode, Trans);
            }

            return result;
        }

        /// <summary>
        /// Works like SaveCategoryAndRetrieveID but returns the node. An existing category of that
        /// name is returned as found. Otherwise a new category with every optional setting unset is
        /// saved, without ValidateNodeData.
        /// </summary>
        public MeasurementNode SaveCategoryAndRetrieve(string CategoryName, int ParentID, string SoftID, IDbTransaction Trans)
        {
            MeasurementNode _measurNode = null;

            _measurNode = _DataAccess.GetCategory(CategoryName, ParentID);

            if (_measurNode == null)
            {
                _CurrentMode = Base_Classes.BLShared.UIModes.NewEntry;

                _measurNode = _DataAccess.SaveAndGetCategoryNode(CreateCategory(Guid.Empty, null, CategoryName, ParentID, SoftID,
                    null, null, null, null, null, null, null, null, null, null,
                    null, null, null, null, null, null, null, null, null, null, false), Trans);
            }

            return _measurNode;
        }

        public int GetNextOrderNumber(int ParentID)
        {
            return _DataAccess.GetNextOrderNumber(ParentID);
        }

        /// <summary>
        /// Creates and validates a category from only its name, parent and sensor, with every
        /// optional setting null and open_end false.
        /// </summary>
        public bool SaveCategory(string CategoryName, int ParentID, string SoftID)
        {
            _CurrentMode = Base_Classes.BLShared.UIModes.NewEntry;

            return SaveCategory(CreateCategory(Guid.Empty, null, CategoryName, ParentID, SoftID,
                null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, false));

        }

        /// <summary>
        /// Uses the interval overload with 0 and CategoryIntervels.None, so no interval count is
        /// stored, the interval type is None and the lube save signal mode is 0.
        /// </summary>
        public MeasurementNode SaveAndRetrieveCategory(string CategoryName, int ParentID, string SoftID)
        {
            _CurrentMode = Base_Classes.BLShared.UIModes.NewEntry;

            return SaveAndRetrieveCategory(CreateCategory(Guid.Empty, null, CategoryName, ParentID, SoftID, 0, CategoryIntervels.None,
                null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, false, 0));
        }

        /// <summary>
        /// Creates, validates and saves a category with the given settings. Its order is the
        /// parent's next number.
        /// </summary>
        public MeasurementNode SaveAndRetrieveCategory(string CategoryName, int ParentID, string SoftID,
                                                            int? samplerate,
                                                            int? filter_mk1,
                                                            int? filter_mk2,
                                                            double? emissivity,
                                                            int? recordTime,
                                                            int? sensivity,
                                                            int? volume,
                                                            int? greaseId,
                                                            int? bearingId,
                                                            double? bearingRotatingSpeed,
                                                            int? replenishment,
                                                            int? maxGreaseQty,
                                                            int? maxGreaseShot,
                                                            int? nbShotStep1,
                                                            int? nbShotStep2,
                                                            int? nbShotOtherStep,
                                                            int? churningTime,
                                                            int? greaseGunId,
                                                            int? bearingFaultFreqId,
                                                            bool open_end)
        {
            _CurrentMode = Base_Classes.BLShared.UIModes.NewEntry;

            return SaveAndRetrieveCategory(CreateCategory(Guid.Empty, null, CategoryName, ParentID, SoftID, samplerate, filter_mk1, filter_mk2,
                null, emissivity, recordTime, sensivity, volume, greaseId, bearingId, bearingRotatingSpeed, replenishment, maxGreaseQty, maxGreaseShot, nbShotStep1,
                        nbShotStep2, nbShotOtherStep, churningTime, greaseGunId, bearingFaultFreqId, open_end));
        }

        /// <summary>
        /// The same as the overload above, plus the interval, interval type and lube save signal
        /// mode.
        /// </summary>
        public MeasurementNode SaveAndRetrieveCategory(string CategoryName, int ParentID, string SoftID, int Intervel,
                                                        CategoryIntervels IntervelCategory,
                                                        int? samplerate,
                                                            int? filter_mk1,
                                                            int? filter_mk2,
                                                            double? emissivity,
                                                            int? recordTime,
                                                            int? sensivity,
                                                            int? volume,
                                                            int? greaseId,
                                                            int? bearingId,
                                                            double? bearingRotatingSpeed,
                                                            int? replenishment,
                                                            int? maxGreaseQty,
                                                            int? maxGreaseShot,
                                                            int? nbShotStep1,
                                                            int? nbShotStep2,
                                                            int? nbShotOtherStep,
                                                            int? churningTime,
                                                            int? greaseGunId,
                                                            int? bearingFaultFreqId,
                                                            bool open_end, int lube_save_signal_mode)
        {
            _CurrentMode = Base_Classes.BLShared.UIModes.NewEntry;

            return SaveAndRetrieveCategory(CreateCategory(Guid.Empty, null, CategoryName, ParentID, SoftID, Intervel, IntervelCategory,
                samplerate, filter_mk1, filter_mk2, null, emissivity, recordTime, sensivity, volume, greaseId, bearingId, bearingRotatingSpeed, replenishment, 
                maxGreaseQty, maxGreaseShot, nbShotStep1, nbShotStep2, nbShotOtherStep, churningTime, greaseGunId, bearingFaultFreqId, open_end,lube_save_signal_mode));

        }
        #endregion

        #region Update Category

        /// <summary>
        /// Validated category update. It returns false when validation rejects the category and
        /// wraps any error in SDTException.
        /// </summary>
        private bool UpdateCategory(MeasurementNode CurrentCategory)
        {
            try
            {
                bool Result = false;

                if (ValidateNodeData(CurrentCategory))
                {
                    Result = _DataAccess.UpdateCategory(CurrentCategory);
                }

                return Result;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "UpdateCategory(Category CurrentCategory)");
            }
        }

        /// <summary>
        /// Uses the same validation, then calls the data access update with no transaction and
        /// false as its third argument.
        /// </summary>
        public bool UpdateCategoryParent(MeasurementNode CurrentCategory)
        {
            try
            {
                bool Result = false;

                if (ValidateNodeData(CurrentCategory))
                {
                    Result = _DataAccess.UpdateCategory(CurrentCategory, (IDbTransaction)null, false);
                }

                return Result;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "UpdateCategoryParent(Category CurrentCategory)");
            }
        }

        /// <summary>
        /// Rebuilds the category from the arguments in EditEntry mode. This short form passes null
        /// for every optional setting and false for open_end.
        /// </summary>
        public bool UpdateCategory(Guid uid, int CategoryID, string CategoryName, int ParentID, string SoftID, int CategoryOrder)
        {
            _CurrentMode = Base_Classes.BLShared.UIModes.EditEntry;

            return UpdateCategory(CreateCategory(uid, CategoryID, CategoryName, ParentID, SoftID, CategoryOrder));
        }

        /// <summary>
        /// A full update without an interval. CategoryOrder is forwarded, so no new order number is
        /// requested.
        /// </summary>
        public bool UpdateCategory(Guid uid, int CategoryID, string CategoryName, int ParentID, string SoftID, int CategoryOrder,
                                                        int? samplerate,
                                                        int? filter_mk1,
                                                        int? filter_mk2,
                                                        double? emissivity,
                                                        int? recordTime,
                                                        int? sensivity,
                                                        int? volume,
                                                        int? greaseId,
                                                        int? bearingId,
                                                        double? bearingRotatingSpeed,
                                                        int? replenishment,
                                                        int? maxGreaseQty,
                                                        int? maxGreaseShot,
                                                        int? nbShotStep1,
                                                        int? nbShotStep2,
                                                        int? nbShotOtherStep,
                                                        int? churningTime,
                                                        int? greaseGunId,
                                                        int? bearingFaultFreqId,
                                                        bool open_end)
        {
            _CurrentMode = Base_Classes.BLShared.UIModes.EditEntry;

            return UpdateCategory(CreateCategory(uid, CategoryID, CategoryName, ParentID, SoftID, samplerate, filter_mk1, filter_mk2,
                    CategoryOrder, emissivity, recordTime, sensivity, volume, greaseId, bearingId, bearingRotatingSpeed, replenishment, maxGreaseQty, maxGreaseShot, nbShotStep1,
                        nbShotStep2, nbShotOtherStep, churningTime, greaseGunId, bearingFaultFreqId, open_end));
        }

        /// <summary>
        /// A full update that also carries the interval, interval type and lube save signal mode.
        /// </summary>
        public bool UpdateCategory(Guid uid, int CategoryID, string CategoryName, int ParentID, string SoftID, int Intervel, CategoryIntervels IntervelCategory, int CategoryOrder,
                                                int? samplerate,
                                                int? filter_mk1,
                                                int? filter_mk2,
                                                double? emissivity,
                                                int? recordTime,
                                                int? sensivity,
                                                int? volume,
                                                int? greaseId,
                                                int? bearingId,
                                                double? bearingRotatingSpeed,
                                                int? replenishment,
                                                int? maxGreaseQty,
                                                int? maxGreaseShot,
                                                int? nbShotStep1,
                                                int? nbShotStep2,
                                                int? nbShotOtherStep,
                                                int? churningTime,
                                                int? greaseGunId,
                                                int? bearingFaultFreqId,
                                                bool open_end, int lube_save_signal_mode)
        {
            _CurrentMode = Base_Classes.BLShared.UIModes.EditEntry;

            return UpdateCategory(CreateCategory(uid, CategoryID, CategoryName, ParentID, SoftID, Intervel, IntervelCategory, samplerate, filter_mk1, filter_mk2,
                    CategoryOrder, emissivity, recordTime, sensivity, volume, greaseId, bearingId, bearingRotatingSpeed, replenishment, maxGreaseQty, maxGreaseShot, nbShotStep1,
                        nbShotStep2, nbShotOtherStep, churningTime, greaseGunId, bearingFaultFreqId, open_end,lube_save_signal_mode));
        }

        /// <summary>
        /// Pass-through that gives the data access both the category and its parent ID, together
        /// with the bearing values.
        /// </summary>
        public bool PropagateCategoryBearingFaultFreq(int? _CategoryID, int? _ParentCategoryID, int? bearingFaultFreqId, double? bearingRotatingSpeed)
        {
            return _DataAccess.PropagateCategoryBearingFaultFreq(_CategoryID, _ParentCategoryID, bearingFaultFreqId, bearingRotatingSpeed);
        }

        public bool CopyLUBEsenseSettings(int? _CategoryID, int? _ParentCategoryID)
        {
            return _DataAccess.CopyLUBEsenseSettings(_CategoryID, _ParentCategoryID);
        }
        #endregion

        #region Delete Category

        /// <summary>
        /// Deletes a tree node after one confirmation. If the node belongs to any survey list and
        /// those lists already have log records, a second confirmation is required. Answering No at
        /// either prompt returns false with nothing deleted; otherwise the result of DeleteNode is
        /// returned.
        /// </summary>
        public bool DeleteTreeNode(int TreeNodeID)
        {
            bool Result = false;

            if (MessageBox.Show(_ResManager.GetString("String55", Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String56", Base_Classes.BLShared.CurrentUICulture),
                                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var _SurveyListBusinessLogic = new UltraWave_Suite.SurveyList.SurveyListBusinessLogic(UltraWave_Suite.SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);

                // This log business object is used only to ask whether the affected survey lists
                // already have log records.
                var _SDT150LogBusinessLogic = new UltraWave_Suite.SurveyList.SDT170Log.SDT170LogBusinessLogic();

                // The survey list lookup takes string IDs, so the single ID is wrapped in a
                // one-element array.
                string[] _IDs = new string[1] { TreeNodeID.ToString() };

                List<UltraWave_Suite.SurveyList.SurveyList> _SurveyLists = _SurveyListBusinessLogic.RetrieveSurveyListsByItems(_IDs);

                // A node in no survey list, or in lists without log records, is deleted after only
                // the first confirmation.
                if (_SurveyLists.Count > 0)
                {
                    if (_SDT150LogBusinessLogic.IsLogRecordExists(_SurveyLists))
                    {
                        if (MessageBox.Show(_ResManager.GetString("String57", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n"),
                                                            _ResManager.GetString("String58", Base_Classes.BLShared.CurrentUICulture),
                                                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            Result = DeleteNode(TreeNodeID);
                        }
                    }
                    else
                    {
                        Result = DeleteNode(TreeNodeID);
                    }
                }
                else
                {
                    Result = DeleteNode(TreeNodeID);
                }
            }

            return Result;
        }

        #endregion

        #region Read Node

        public DatabaseNode RetrieveDatabase(int DatabaseID)
        {
            return _DataAccess.GetDatabase(DatabaseID);
        }

        public DatabaseNode RetrieveDatabase(string DatabaseName)
        {
            return _DataAccess.GetDatabase(DatabaseName);
        }

        /// <summary>
        /// retrieve entire database structure, resets NodeCounter
        /// </summary>
        /// <param name="DatabaseID"></param>
        /// <returns></returns>
        public DatabaseNode RetrieveEntireDatabase(int DatabaseID)
        {
            // The counter is reset first, so the count reflects only this retrieval.
            _DataAccess.NodeCounter = 0;

            return _DataAccess.GetEntireDatabase(DatabaseID);
        }

        /// <summary>
        /// Each flag selects whether icons, navigation images, events or alarm levels are loaded
        /// with the tree.
        /// </summary>
        public DatabaseNode RetrieveEntireDatabase(int DatabaseID, bool RetrieveWithNodeIcons, bool RetrieveWithNavigationImage, bool RetrieveWithEvents, bool RetrieveWithAlarmLevel)
        {
            return _DataAccess.GetEntireDatabase(DatabaseID, RetrieveWithNodeIcons, RetrieveWithNavigationImage, RetrieveWithEvents, RetrieveWithAlarmLevel);
        }

        public TreeStructure RetrieveEntireDatabaseForBackup(int DatabaseID, bool LoadOperators, bool WithMeasurements)
        {
            return _DataAccess.GetEntireDatabaseForBackup(DatabaseID, LoadOperators, WithMeasurements);
        }

        /// <summary>
        /// Quotes a schema name as an SQL identifier for SET search_path by wrapping it in double
        /// quotes and doubling every embedded quote. For example, my"schema becomes "my""schema". A
        /// null name becomes an empty quoted name, "".
        /// </summary>
        private static string QuoteSchemaName(string SchemaName)
        {
            return "\"" + (SchemaName ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Reload default database catalog
        /// </summary>
        /// <param name="CurrentDatabase"></param>
        /// <param name="Overwrite"></param>
        /// <param name="SaveAsNew"></param>
        /// <param name="MeasureList"></param>
        /// <param name="Counter"></param>
        /// <returns></returns>
        public bool RestoreDatabaseBackup(DatabaseNode CurrentDatabase, bool Overwrite, bool SaveAsNew, MeasureList MeasureList, Base_Classes.Statistics Counter)
        {            
            // The schema is captured before the restore runs. It is later passed as initialSchema,
            // so LoadDefaultDatabase can tell whether the schema changed.
            var _ShcemaName = DAShared.ConnectionSettings.Schema;

            if (_DataAccess.RestoreDatabase(CurrentDatabase, Overwrite, SaveAsNew, MeasureList, Counter))
            {
                // After a successful restore, the session search_path is set back to
                // DAShared.SessionSchema, then measurement views are reset and the default
                // database is reloaded. On failure none of this runs and false is returned.
                _DataAccess.ExecuteNonQuery(string.Format("SET search_path TO {0};", QuoteSchemaName(DAShared.SessionSchema)), false);

                MeasurementBusinessLogic.ResetMeasurementViews();

                LoadDefaultDatabase(_ShcemaName);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Flattens the incoming tree into a pre-order list of clones, then merges the whole
        /// database inside Trans. The ID maps, a fresh empty Hashtable and the database name go to
        /// the data access merge. Appending "" turns a null NodeName into an empty string.
        /// </summary>
        public bool MergeEntireDatabase(DatabaseNode CurrentDatabase, Hashtable NodeIDs, Hashtable OperatorIDs, Hashtable GreaseIDs, Hashtable GreaseGunIDs, Hashtable BearingIDs, IDbTransaction Trans, Base_Classes.Statistics Counter, List<string> CategoryList)
        {
            var SelectCount = new List<NodeBase>();

            SequentialListOfStructure(CurrentDatabase, SelectCount);

            return _DataAccess.MergeEntireNode(CurrentDatabase, NodeIDs, OperatorIDs, GreaseIDs, GreaseGunIDs, BearingIDs, Trans, Counter, CategoryList, new Hashtable(), CurrentDatabase.NodeName + "", SelectCount);

        }

        /// <summary>
        /// Depth-first, pre-order walk that adds a clone of every descendant but not ParentNode
        /// itself. For example, a database with children A (which has child A1) and B gives [A, A1,
        /// B].
        /// </summary>
        private void SequentialListOfStructure(NodeBase ParentNode, List<NodeBase> SequentialList)
        {
            for (int i = 0; i < ParentNode.ChildNodes.Count; i++)
            {
                // The clone is added before recursing, which is what puts a parent ahead of its
                // own children in the list.
                SequentialList.Add(ParentNode.ChildNodes[i].Clone() as NodeBase);

                SequentialListOfStructure(ParentNode.ChildNodes[i], SequentialList);
            }
        }

        /// <summary>
        /// Lists the databases of the named schema rather than of the current one.
        /// </summary>
        public List<DatabaseNode> RetrieveDatabases(string schema)
        {
            return _DataAccess.GetSchemaDatabases(schema);
        }

        public List<DatabaseNode> ReloadAndRetrieveDatabases()
        {
            //To ensure we are clearing the database also on start of database import
            PersistenceFacade.GetInstance.ClearCache();

            return RetrieveDatabases();
        }

        public List<DatabaseNode> RetrieveDatabases()
        {
            return _DataAccess.GetDatabases();
        }

        public List<DatabaseNode> RetrieveDatabases(bool RetrieveWithIcon)
        {
            return _DataAccess.GetDatabases(RetrieveWithIcon);
        }

        public List<DatabaseNode> RetrieveDatabases(string[] DatabaseIDs)
        {
            return _DataAccess.GetDatabases(DatabaseIDs);
        }


        public TreeNode RetrieveTreeNode(int TreeNodeID)
        {
            return _DataAccess.GetTreeNode(TreeNodeID);
        }

        public MeasurementNode RetrieveCategory(int CategoryID)
        {
            return _DataAccess.GetCategory(CategoryID);
        }

        public MeasurementNode RetrieveCategory(int CategoryID, bool WithAlarmLevel)
        {
            return _DataAccess.GetCategory(CategoryID, WithAlarmLevel);
        }

        public List<MeasurementNode> RetrieveAllCategories(int ParentNodeID)
        {
            return _DataAccess.GetAllCategories(ParentNodeID);
        }
        public List<MeasurementNode> RetrieveAllCategoriesForExportImportDevice(int ParentNodeID, bool RetrieveWithNavigationImages)
        {
            return _DataAccess.RetrieveAllCategoriesForExportImportDevice(ParentNodeID, RetrieveWithNavigationImages);
        }

        public List<MeasurementNode> RetrieveAllCategories(int ParentNodeID, bool RetrieveWithAlarmLevel)
        {
            return _DataAccess.GetAllCategories(ParentNodeID, RetrieveWithAlarmLevel);
        }

        public List<MeasurementNode> RetrieveAllCategories(int ParentNodeID, List<string> SoftIDs, bool WithAlarms)
        {
            return _DataAccess.GetAllCategories(ParentNodeID, SoftIDs, WithAlarms);
        }

        public static List<CategoryView> RetrieveCategories()
        {
            return NodeDataAccess.CategoryViews;
        }

        /// <summary>
        /// Collects the category views beneath ParentID. RetrieveIDs returns the parent and all its
        /// descendants in pre-order, and only IDs whose cache entry is a CategoryView are kept.
        /// </summary>
        public static List<CategoryView> RetrieveCategories(int ParentID)
        {
            List<string> CategoryIDs = RetrieveIDs(ParentID);

            List<CategoryView> CatViews = new List<CategoryView>();

            for (int i = 0; i < CategoryIDs.Count; i++)
            {
                // The as-cast filters out tree node and database views, as well as IDs missing
                // from the cache.
                var _CatView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(CategoryIDs[i])] as CategoryView;

                if (_CatView != null)
                {
                    CatViews.Add(_CatView);
                }
            }

            return CatViews;
        }

        /// <summary>
        /// Returns cached category views for the given CategoryIDs. The result is filtered only by
        /// CategoryIDs, and IDs that are absent from the cache or are not categories are skipped.
        /// </summary>
        public static List<CategoryView> RetrieveCategories(int ParentID, List<string> CategoryIDs)
        {
            RetrieveIDs(ParentID);

            List<CategoryView> CatViews = new List<CategoryView>();

            for (int i = 0; i < CategoryIDs.Count; i++)
            {
                var _CatView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(CategoryIDs[i])] as CategoryView;

                if (_CatView != null)
                {
                    CatViews.Add(_CatView);
                }
            }

            return CatViews;
        }

        /// <summary>
        /// The same filter without any parent walk. IDs are parsed with Convert.ToInt32, so a
        /// non-numeric ID throws FormatException.
        /// </summary>
        public static List<CategoryView> RetrieveCategories(List<string> CategoryIDs)
        {
            List<CategoryView> CatViews = new List<CategoryView>();

            for (int i = 0; i < CategoryIDs.Count; i++)
            {
                var _CatView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(CategoryIDs[i])] as CategoryView;

                if (_CatView != null)
                {
                    CatViews.Add(_CatView);
                }
            }

            return CatViews;
        }

        /// <summary>
        /// Retrieve categories filtering by a given collection of SoftIDs
        /// </summary>
        /// <param name="SoftIDs"></param>
        /// <returns></returns>
        public static List<CategoryView> RetrieveCategoriesBySoftIDs(List<string> SoftIDs)
        {
            // Scans the whole cache. Each match is inserted at the front, so the result is the
            // reverse of the hashtable's enumeration order, which itself has no guaranteed order.
            List<CategoryView> CatViews = new List<CategoryView>();

            foreach (var _TreeNodeOject in NodeBusinessLogic.TreeNodes.Keys)
            {
                var _CatView = NodeBusinessLogic.TreeNodes[_TreeNodeOject] as CategoryView;

                if (_CatView != null)
                {
                    if (SoftIDs.Contains(_CatView.CategorySensor.SoftID))
                    {
                        CatViews.Insert(0, _CatView);
                    }
                }
            }

            return CatViews;
        }

        /// <summary>
        /// Retrieve categories filtering by a given ParentID and a collection of SoftIDs
        /// </summary>
        /// <param name="ParentID"></param>
        /// <param name="SoftIDs"></param>
        /// <returns></returns>
        public static List<CategoryView> RetrieveCategoriesBySoftIDs(int ParentID, List<string> SoftIDs)
        {
            // Returns the descendant categories of ParentID whose sensor SoftID is in SoftIDs, in
            // pre-order.
            List<string> CategoryIDs = RetrieveIDs(ParentID);

            List<CategoryView> CatViews = new List<CategoryView>();

            for (int i = 0; i < CategoryIDs.Count; i++)
            {
                var _CatView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(CategoryIDs[i])] as CategoryView;

                if (_CatView != null)
                {
                    if (SoftIDs.Contains(_CatView.CategorySensor.SoftID))
                    {
                        CatViews.Add(_CatView);
                    }
                }
            }

            return CatViews;
        }


        /// <summary>
        /// Get Category RPM measurement around measurement date
        /// </summary>        
        /// <returns></returns>
        public static List<MeasurementBase> GetCategoryRPMMeasurementAroundDate(int? _CategoryID, DateTime measurement_date)
        {
            // A null _CategoryID converts to the key 0. If that key is missing, or the entry is
            // not a category, an empty list is returned.
            var _CatView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(_CategoryID)] as CategoryView;
            if (_CatView != null)
            {
                // Takes the first cached category under the same parent whose sensor group is RPM,
                // and returns that category's measurements around measurement_date, not those of
                // the requested category.
                CategoryView _RpmCatView = CategoryViews.Find(delegate (CategoryView c)
                {
                    return ((c.ParentID == _CatView.ParentID) && (c.CategorySensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.RPM));
                });

                if (_RpmCatView != null)
                {
                    var _measurBl = new MeasurementBusinessLogic(Convert.ToInt32(_RpmCatView.NodeID), Sensor.SensorBusinessLogic.SensorGroups.RPM);

                    return _measurBl.RetrieveRPMMeasurementsAroundDate(Convert.ToInt32(_RpmCatView.NodeID), measurement_date);
                }
            }

            return new List<MeasurementBase>();
        }

        /// <summary>
        /// Returns the bearing of the first cached category under _ParentCategoryID whose sensor is
        /// a fault-frequency bearing sensor or passes Sensor.IsLUBEsenseSoftId. Its rotating speed
        /// comes back through the out parameter. Both are null when nothing matches.
        /// </summary>
        public static Bearing.Bearing GetCategoryBearingFFId(int? _ParentCategoryID, out double? _BearingRotatingSpeed)
        {
            _BearingRotatingSpeed = null;

            CategoryView _CatView = CategoryViews.Find(delegate (CategoryView c)
            {
                return ((c.ParentID == _ParentCategoryID) && (Sensor.SensorBusinessLogic.FaultFrequencyBearingSensors.Contains(c.CategorySensor.SoftID) || Sensor.Sensor.IsLUBEsenseSoftId(c.CategorySensor.SoftID)));
            });

            if (_CatView != null)
            {
                _BearingRotatingSpeed = _CatView.BearingRotatingSpeed;

                return _CatView.BearingFaultFreq;
            }

            return null;
        }

        /// <summary>
        /// True only when exactly one dynamic lube-sense category exists under the parent. With
        /// none, or with two or more, the result is false.
        /// </summary>
        public static bool IsLubeSenseDynamciConfig(int? _ParentCategoryID)
        {
            int _Count = CategoryViews.Count(delegate (CategoryView c)
            {
                return ((c.ParentID == _ParentCategoryID) && (c.CategorySensor.IsLubeSenseDynamic));
            });

            return (_Count == 1);
        }

        /// <summary>
        /// Only a fault-frequency bearing sensor gets a partner; any other sensor gives null. The
        /// partner is the first cached category under the same parent that is also such a sensor.
        /// The lubrication rule applies only when BLShared.IsSDT340DataFolder is set. No node ID is
        /// excluded, so the category holding _Sensor itself can be the match.
        /// </summary>
        public static CategoryView GetFrequecenyDualConfig(int? _ParentCategoryID, Sensor.Sensor _Sensor)
        {
            if (Sensor.SensorBusinessLogic.FaultFrequencyBearingSensors.Contains(_Sensor.SoftID))
            {
                if (Base_Classes.BLShared.IsSDT340DataFolder)
                    return CategoryViews.Find(delegate (CategoryView c)
                    {
                        // A lubrication category under the same parent also counts as a partner.
                        return ((c.ParentID == _ParentCategoryID) && (Sensor.SensorBusinessLogic.FaultFrequencyBearingSensors.Contains(c.CategorySensor.SoftID) || c.IsLubrication));
                    });


                return CategoryViews.Find(delegate (CategoryView c)
                {
                    return ((c.ParentID == _ParentCategoryID) && Sensor.SensorBusinessLogic.FaultFrequencyBearingSensors.Contains(c.CategorySensor.SoftID));
                });
            }

            return null;
        }

        /// <summary>
        /// Pairs lube-sense categories. A dynamic sensor looks for a static sibling, and any other
        /// sensor looks for a dynamic sibling. The first match in CategoryViews is returned, or
        /// null.
        /// </summary>
        public static CategoryView GetLubeSenseDualConfig(int? _ParentCategoryID, UltraWave_Suite.Sensor.Sensor _Sensor)
        {
            if (_Sensor.IsLubeSenseDynamic)
                return CategoryViews.Find(
                    delegate (CategoryView c)
                    {
                        return ((c.ParentID == _ParentCategoryID) && (c.CategorySensor.IsLubeSenseStatic));
                    }
                );
            else
                return CategoryViews.Find(
                    delegate (CategoryView c)
                    {
                        return ((c.ParentID == _ParentCategoryID) && (c.CategorySensor.IsLubeSenseDynamic));
                    }
                );
        }

        /// <summary>
        /// Builds a slash-separated path by walking up through parents in the cached tree until it
        /// reaches a database node, whose name is included. Category names are included only when
        /// IncludeCategoryName is true. For example, database Plant, tree node Pump and category
        /// Temp give Plant/Pump/Temp, or Plant/Pump without category names. A NodeID missing from
        /// the cache gives an empty string.
        /// </summary>
        public static string RetrieveFullPath(int NodeID, bool IncludeCategoryName)
        {
            var _FullPath = string.Empty;

            var _NodeView = NodeBusinessLogic.TreeNodes[NodeID] as NodeBaseView;

            while (_NodeView != null)
            {
                if (_NodeView.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                {
                    if (IncludeCategoryName)
                    {
                        if (_FullPath == string.Empty)
                            _FullPath = _NodeView.NodeName;
                        else
                            _FullPath = _NodeView.NodeName + "/" + _FullPath;
                    }
                }
                else
                {
                    if (_FullPath == string.Empty)
                        _FullPath = _NodeView.NodeName;
                    else
                        _FullPath = _NodeView.NodeName + "/" + _FullPath;
                }

                // Categories and tree nodes step to their parent, and a database ends the walk. A
                // parent missing from the cache makes the view null, which also ends it.
                if (_NodeView.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                {
                    _NodeView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(_NodeView.ParentID)] as NodeBaseView;
                }
                else if (_NodeView.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                {
                    _NodeView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(_NodeView.ParentID)] as NodeBaseView;
                }
                else if (_NodeView.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Database)
                {
                    break;
                }
            }

            return _FullPath;
        }

        /// <summary>
        /// Retrieve Node Parent Full Path Skipping level(s).
        /// </summary>
        /// <param name="NodeID">The original node id</param>
        /// <param name="maxLevel">The maximam depth level</param>
        /// <returns></returns>
        public static string RetrieveParentFullPath(int NodeID, int? maxLevel)
        {
            // Splits the full path without category names and drops leading segments until at most
            // maxLevel remain. A shortened path is marked with a leading "../". For example,
            // Plant/Area/Pump/Motor with maxLevel 2 gives ../Pump/Motor, while maxLevel null or 4
            // returns it unchanged.
            var _FullPathList = RetrieveFullPath(NodeID, false).Split('/').ToList();

            int _OriginalLength = _FullPathList.Count;

            while (maxLevel != null && _FullPathList.Count > maxLevel) _FullPathList.RemoveAt(0);

            // The count is compared with the original length, so the "../" marker appears only
            // when at least one segment was actually dropped.
            if (_FullPathList.Count < _OriginalLength)
            {
                return "../" + string.Join("/", _FullPathList.ToArray());
            }

            return string.Join("/", _FullPathList.ToArray());
        }

        public List<MeasurementNode> RetrieveCategories(string[] CategoryIDs)
        {
            return _DataAccess.GetCategories(CategoryIDs);
        }

        public List<string> RetrieveNodeIDs(int ParentNodeID)
        {
            return _DataAccess.GetNodeIDs(ParentNodeID);
        }

        /// <summary>
        /// Returns a pre-order list of the parent ID and all descendant IDs as strings, read from
        /// the cache. An ID missing from the cache gives an empty list.
        /// </summary>
        public static List<string> RetrieveIDs(int ParentNodeID)
        {
            List<string> NodeIDs = new List<string>();
            FillNodeIDs(NodeIDs, ParentNodeID);
            return NodeIDs;
        }

        /// <summary>
        /// Recursive helper that adds the node and then each child subtree in ChildNodes order.
        /// Here ChildNodes holds child IDs, and each one is looked up again in the cache.
        /// </summary>
        private static void FillNodeIDs(List<string> NodeIDs, int ParentID)
        {
            NodeBaseView treeBaseView = NodeBusinessLogic.TreeNodes[ParentID] as NodeBaseView;

            if (treeBaseView != null)
            {
                NodeIDs.Add(treeBaseView.NodeID.ToString());

                for (int i = 0; i < treeBaseView.ChildNodes.Count; i++)
                {
                    FillNodeIDs(NodeIDs, treeBaseView.ChildNodes[i]);
                }
            }
        }

        public NodeBase RetrieveTreeBranchParentNode(int CurrentNodeID, int ParentNodeID)
        {
            return _DataAccess.GetTreeBranchParent(CurrentNodeID, ParentNodeID);
        }

        /// <summary>
        /// Both alarm roll-ups pass cached category views to AlarmLevelCount, one set gathered
        /// under a parent and the other from explicit IDs.
        /// </summary>
        public static SelectedAlarmCountView GetAlarmLevelCount(int ParentID)
        {
            return AlarmLevelCount(RetrieveCategories(ParentID));
        }

        public static SelectedAlarmCountView RetrieveAlarmLevelCount(List<string> CategoryIDs)
        {
            return AlarmLevelCount(RetrieveCategories(CategoryIDs));
        }
        
        /// <summary>
        /// Count Alert, warning and danger levels for each alarm level using filtering
        /// </summary>
        /// <param name="_CategoryList">category to mesure alarm</param>
        /// <returns></returns>
        private static SelectedAlarmCountView AlarmLevelCount(List<CategoryView> _CategoryList)
        {
            // Returns null for an empty list. Otherwise the icons for Alert, Warning and Danger
            // are taken from the stored alarm levels by matching LevelName to the enum names. Each
            // category's current AlarmLevel then adds one to the count of the same name.
            // Categories with no level, or with another level such as Normal, are not counted.
            var _AlarmBL = new UltraWave_Suite.Alarm.AlarmBusinessLogic(true);

            SelectedAlarmCountView _SelectedCount = null;

            if (_CategoryList.Count > 0)
            {
                _SelectedCount = new SelectedAlarmCountView();

                //Resolve the Alert, warning and danger icons
                var _Levels = _AlarmBL.RetrieveAlarmLevels();

                for (int i = 0; i < _Levels.Count; i++)
                {
                    // Levels are matched by name, so a stored level whose name differs from the
                    // enum member's text leaves its icon unset.
                    if (_Levels[i].LevelName.Equals(UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Alert.ToString()))
                    {
                        _SelectedCount.AlertIcon = _Levels[i].LevelColor.ColorIcon.SystemImage;
                    }
                    else if (_Levels[i].LevelName.Equals(UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Warning.ToString()))
                    {
                        _SelectedCount.WarningIcon = _Levels[i].LevelColor.ColorIcon.SystemImage;
                    }
                    else if (_Levels[i].LevelName.Equals(UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Danger.ToString()))
                    {
                        _SelectedCount.DangerIcon = _Levels[i].LevelColor.ColorIcon.SystemImage;
                    }
                }

                for (int i = 0; i < _CategoryList.Count; i++)
                {
                    if (_CategoryList[i].AlarmLevel != null)
                    {
                        if (_CategoryList[i].AlarmLevel.LevelName.Equals(UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Alert.ToString()))
                        {
                            _SelectedCount.AlertCount++;
                        }
                        else if (_CategoryList[i].AlarmLevel.LevelName.Equals(UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Warning.ToString()))
                        {
                            _SelectedCount.WarningCount++;
                        }
                        else if (_CategoryList[i].AlarmLevel.LevelName.Equals(UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Danger.ToString()))
                        {
                            _SelectedCount.DangerCount++;
                        }
                    }
                }
            }

            return _SelectedCount;
        }

        public NodeBase RetrieveNode(int NodeID)
        {
            return _DataAccess.GetNode(NodeID);
        }

        /// <summary>
        /// Retrieve node list with given list of Node IDs
        /// </summary>
        /// <param name="NodeIDs">node id array to find</param>
        /// <returns></returns>
        public List<NodeBase> RetrieveNodeList(string[] NodeIDs)
        {
            return _DataAccess.GetNodeList(NodeIDs);
        }

        /// <summary>
        /// Retrieve measurement node list with given list of Node IDs
        /// </summary>
        /// <param name="NodeIDs">node id array to find</param>
        /// <returns></returns>
        public List<MeasurementNode> GetMeasurementNodeList(string[] NodeIDs, bool WithAlarmLevel)
        {
            return _DataAccess.GetMeasurementNodeList(NodeIDs, WithAlarmLevel);
        }

        public NodeBase RetrieveEntireNode(int NodeID)
        {
            return _DataAccess.GetEntireNode(NodeID);
        }

        public SysImage RetrieveDatabaseIcon()
        {
            return _DataAccess.GetDatabaseIcon();
        }

        public List<Alarm.Alarm> RetrieveAttachedAlarms(int CategoryID)
        {
            return _DataAccess.GetAttachedAlarms(CategoryID);
        }

        public List<Alarm.Alarm> RetrieveAttachedAlarms(string[] CategoryIDs)
        {
            return _DataAccess.GetAttachedAlarms(CategoryIDs);
        }

        public List<AlarmHeaderView> RetrieveAlarmViews(int NodeID)
        {
            return GetAlarmViews(NodeID);
        }

        /// <summary>
        /// Builds one header row per alarm attached to NodeID. Non-template alarms get the fixed
        /// name "Node Alarm" and the bell image; template alarms show their own name and no image.
        /// Each configured mode (absolute, safe, relative) is turned into its own list of rows. A
        /// mode that is null leaves that list unset.
        /// </summary>
        private List<AlarmHeaderView> GetAlarmViews(int NodeID)
        {
            List<AlarmHeaderView> AlarmViews = new List<AlarmHeaderView>();

            List<Alarm.Alarm> _Alarms = _DataAccess.GetAttachedAlarms(NodeID);

            for (int i = 0; i < _Alarms.Count; i++)
            {
                AlarmHeaderView _AlarmHeaderView = new AlarmHeaderView();

                _AlarmHeaderView.AlarmID = _Alarms[i].AlarmID;

                _AlarmHeaderView.CategoryID = NodeID;

                if (_Alarms[i].Template == false)
                {
                    _AlarmHeaderView.AlarmName = "Node Alarm";
                    _AlarmHeaderView.AlarmImage = new SysImage(Properties.Resources.bell_alarm).SystemImage;
                }
                else
                {
                    _AlarmHeaderView.AlarmName = _Alarms[i].AlarmName;
                    _AlarmHeaderView.AlarmImage = null;
                }

                _AlarmHeaderView.TriggerField = _Alarms[i].TriggerField;

                // Readable trigger labels exist only for humidity and accelerometer sensors. For
                // those groups any other trigger field leaves TriggerOn unset, while every other
                // group shows the enum name.
                if (_Alarms[i].AlarmSensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.Humidity_Temperature)
                {
                    if (_Alarms[i].TriggerField == Alarm.AlarmBusinessLogic.FieldsOnTrigger.RelativeHumidity)
                    {
                        _AlarmHeaderView.TriggerOn = "Relative Humidity";
                    }
                    else if (_Alarms[i].TriggerField == Alarm.AlarmBusinessLogic.FieldsOnTrigger.Dry)
                    {
                        _AlarmHeaderView.TriggerOn = "Dry Temperature";
                    }
                }
                else if (_Alarms[i].AlarmSensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic
                    || _Alarms[i].AlarmSensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                {
                    if (_Alarms[i].TriggerField == Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration)
                    {
                        _AlarmHeaderView.TriggerOn = "Acceleration RMS";
                    }
                    else if (_Alarms[i].TriggerField == Alarm.AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration)
                    {
                        _AlarmHeaderView.TriggerOn = "Acceleration Peak";
                    }
                    else if (_Alarms[i].TriggerField == Alarm.AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration)
                    {
                        _AlarmHeaderView.TriggerOn = "Acceleration Crest Factor";
                    }
                    else if (_Alarms[i].TriggerField == Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                    {
                        _AlarmHeaderView.TriggerOn = "Velocity RMS";
                    }
                }
                else
                {
                    _AlarmHeaderView.TriggerOn = _Alarms[i].TriggerField.ToString();
                }


                if (_Alarms[i].AbsoluteModeAlarm != null)
                {
                    _AlarmHeaderView.AbsoluteLevels = GetAlarmAbsoluteViews(_Alarms[i].AbsoluteModeAlarm.AbsoluteLevels, _Alarms[i].AlarmSensor.SensorGroupType, _Alarms[i].TriggerField);
                }

                if (_Alarms[i].SafeModeAlarm != null)
                {
                    _AlarmHeaderView.SafeAlarm = GetAlarmSafeView(_Alarms[i].SafeModeAlarm, _Alarms[i].AlarmSensor.SensorGroupType, _Alarms[i].TriggerField);
                }

                if (_Alarms[i].RelativeModeAlarm != null)
                {
                    // Relative alarms for temperature, RPM and mass flow are passed as static
                    // measures, so their thresholds are shown with a percent sign.
                    if ((_Alarms[i].AlarmSensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.Tempreture) || (_Alarms[i].AlarmSensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.RPM) || (_Alarms[i].AlarmSensor.SensorGroupType == Sensor.SensorBusinessLogic.SensorGroups.MassFlow))
                    {
                        _AlarmHeaderView.RelativeAlarm = GetAlarmRelativeView(_Alarms[i].RelativeModeAlarm, true, NodeID, _Alarms[i].AlarmSensor.SensorGroupType, _Alarms[i].TriggerField);
                    }
                    else
                    {
                        _AlarmHeaderView.RelativeAlarm = GetAlarmRelativeView(_Alarms[i].RelativeModeAlarm, false, NodeID, _Alarms[i].AlarmSensor.SensorGroupType, _Alarms[i].TriggerField);
                    }
                }

                AlarmViews.Add(_AlarmHeaderView);
            }

            return AlarmViews;
        }

        /// <summary>
        /// Maps every category ID to its full path across all databases, ordered by node ID. The
        /// rescue and workshop databases are skipped by name, and the data access call fills the
        /// dictionary for each remaining database.
        /// </summary>
        public Dictionary<int, string> GetMeasurementNodeFullPath()
        {
            Dictionary<int, string> PathByCategoryID = new Dictionary<int, string>();

            List<object> _Databases = PersistenceFacade.GetInstance.Get(new DatabaseNode(), new OrderFilter(OrderBy.node_id), DatabaseNode.className);
            for (int this_db = 0; this_db < _Databases.Count; this_db++)
            {
                var CurrentDatabase = (DatabaseNode)_Databases[this_db];

                if (CurrentDatabase.NodeName != Base_Classes.BLShared.RescueDatabaseName &&
                    CurrentDatabase.NodeName != Base_Classes.BLShared.WorkShopDatabaseName)
                    _DataAccess.GetAllCategoryDetailsFullPath(Convert.ToInt32(CurrentDatabase.NodeID.ToString()), PathByCategoryID);
            }
            return PathByCategoryID;

        }

        /// <summary>
        /// Turns each absolute level into a display row: icon, localized level name, level ID,
        /// threshold and ValidOn text. Temperature thresholds, the Dry field of humidity sensors
        /// and the RMS, peak and speed fields of Accelerometer_Basic go through the
        /// MeasurementBusinessLogic converters with false. Other values, including those of
        /// Accelerometer_Extended, are shown as stored. A null threshold leaves Value and ThValue
        /// unset.
        /// </summary>
        private List<AlarmAbsoluteView> GetAlarmAbsoluteViews(List<Alarm.AbsoluteLevel> AbsoluteLevels, Sensor.SensorBusinessLogic.SensorGroups SensorGrp, Alarm.AlarmBusinessLogic.FieldsOnTrigger TriggerField)
        {
            List<AlarmAbsoluteView> AbsoluteViews = new List<AlarmAbsoluteView>();

            for (int i = 0; i < AbsoluteLevels.Count; i++)
            {
                AlarmAbsoluteView _AAView = new AlarmAbsoluteView();

                _AAView.AbosuluteID = AbsoluteLevels[i].AbsoluteLevelID;

                _AAView.LevelIcon = AbsoluteLevels[i].AbsoluteAlarmLevel.LevelColor.ColorIcon.SystemImage;

                _AAView.LevelName = string.Format(_ResManagerAlarmStrings.GetString(AbsoluteLevels[i].AbsoluteAlarmLevel.LevelName,
                                                                                     Base_Classes.BLShared.CurrentUICulture), new object[] { });

                _AAView.LevelID = AbsoluteLevels[i].AbsoluteAlarmLevel.LevelID;

                if (AbsoluteLevels[i].ThresholdValue != null)
                {
                    double? _ThresholdValue = null;

                    if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Tempreture)
                    {
                        _ThresholdValue = MeasurementBusinessLogic.ConvertTemperatureValue(AbsoluteLevels[i].ThresholdValue.Value, false);
                    }
                    else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Humidity_Temperature
                        && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.Dry)
                    {
                        _ThresholdValue = MeasurementBusinessLogic.ConvertTemperatureValue(AbsoluteLevels[i].ThresholdValue.Value, false);
                    }
                    else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic
                        && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration)
                    {
                        _ThresholdValue = MeasurementBusinessLogic.ConvertAccelerationValue(AbsoluteLevels[i].ThresholdValue.Value, false);
                    }
                    else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic
                        && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration)
                    {
                        _ThresholdValue = MeasurementBusinessLogic.ConvertAccelerationValue(AbsoluteLevels[i].ThresholdValue.Value, false);
                    }
                    else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic
                        && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                    {
                        _ThresholdValue = MeasurementBusinessLogic.ConvertVelocityValue(AbsoluteLevels[i].ThresholdValue.Value, false);
                    }
                    else
                        _ThresholdValue = AbsoluteLevels[i].ThresholdValue;

                    _AAView.Value = Convert.ToDouble(_ThresholdValue);

                    // ThValue is rounded to two decimals and formatted with
                    // BLShared.CurrentCulture. For example, 12.347 becomes 12.35, or 12,35 under a
                    // culture that uses a decimal comma.
                    _AAView.ThValue = Math.Round(_ThresholdValue.Value, 2).ToString(Base_Classes.BLShared.CurrentCulture);
                }

                _AAView.ValidOn = AbsoluteLevels[i].ValidOn.ToString();

                AbsoluteViews.Add(_AAView);
            }

            return AbsoluteViews;
        }

        /// <summary>
        /// Builds a one-row list for the SafeModeAlarm band, converting both limits the same way as
        /// the absolute thresholds. SafeRange shows both limits rounded to two decimals; for
        /// example, 10.456 and 50 give "10.46 - 50". The inclusion flags are copied for display.
        /// </summary>
        private List<AlarmSafeView> GetAlarmSafeView(Alarm.SafeModeAlarm SafeModeAlarm, Sensor.SensorBusinessLogic.SensorGroups SensorGrp, Alarm.AlarmBusinessLogic.FieldsOnTrigger TriggerField)
        {
            var AlarmSafeViews = new List<AlarmSafeView>();

            var _SafeView = new AlarmSafeView();

            _SafeView.SafeID = SafeModeAlarm.SafeModeID;

            if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Tempreture)
            {
                _SafeView.Lower = MeasurementBusinessLogic.ConvertTemperatureValue(SafeModeAlarm.LowerLimit.Value, false);

                _SafeView.Upper = MeasurementBusinessLogic.ConvertTemperatureValue(SafeModeAlarm.UpperLimit.Value, false);
            }
            else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Humidity_Temperature
                && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.Dry)
            {
                _SafeView.Lower = MeasurementBusinessLogic.ConvertTemperatureValue(SafeModeAlarm.LowerLimit.Value, false);

                _SafeView.Upper = MeasurementBusinessLogic.ConvertTemperatureValue(SafeModeAlarm.UpperLimit.Value, false);
            }
            else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic
                && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration)
            {
                _SafeView.Lower = MeasurementBusinessLogic.ConvertAccelerationValue(SafeModeAlarm.LowerLimit.Value, false);

                _SafeView.Upper = MeasurementBusinessLogic.ConvertAccelerationValue(SafeModeAlarm.UpperLimit.Value, false);
            }
            else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic
                && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration)
            {
                _SafeView.Lower = MeasurementBusinessLogic.ConvertAccelerationValue(SafeModeAlarm.LowerLimit.Value, false);

                _SafeView.Upper = MeasurementBusinessLogic.ConvertAccelerationValue(SafeModeAlarm.UpperLimit.Value, false);
            }
            else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic
                && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
            {
                _SafeView.Lower = MeasurementBusinessLogic.ConvertVelocityValue(SafeModeAlarm.LowerLimit.Value, false);

                _SafeView.Upper = MeasurementBusinessLogic.ConvertVelocityValue(SafeModeAlarm.UpperLimit.Value, false);
            }
            else
            {
                _SafeView.Lower = SafeModeAlarm.LowerLimit;

                _SafeView.Upper = SafeModeAlarm.UpperLimit;
            }
            // Both limits are formatted with BLShared.CurrentCulture and joined by " - ".
            _SafeView.SafeRange = Math.Round(_SafeView.Lower.Value,2).ToString(Base_Classes.BLShared.CurrentCulture) + " - " + Math.Round(_SafeView.Upper.Value,2).ToString(Base_Classes.BLShared.CurrentCulture);

            _SafeView.InluedLowerBound = SafeModeAlarm.IncludeLowerLimit;

            _SafeView.InluedUpperBound = SafeModeAlarm.IncludeUpperLimit;

            AlarmSafeViews.Add(_SafeView);

            return AlarmSafeViews;
        }

        /// <summary>
        /// Builds one relative-mode row. The comparison text depends on the mode: a stored
        /// reference value, the measurement before last, or the starting value fetched through
        /// MaximumMeasurementValue with 0. Each raise or growing-down level then supplies the
        /// warning and danger differences. These are converted for temperature, for the Dry field
        /// and for Accelerometer_Basic peak acceleration, and shown as stored otherwise.
        /// IsStaticMeasure appends " %" to the text forms.
        /// </summary>
        private List<AlarmRelativeHeaderView> GetAlarmRelativeView(Alarm.RelativeModeAlarm RelativeModeAlarm, bool IsStaticMeasure, int NodeID, UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups SensorGrp, Alarm.AlarmBusinessLogic.FieldsOnTrigger TriggerField)
        {
            var RelativeViews = new List<AlarmRelativeHeaderView>();

            var _RelativeView = new AlarmRelativeHeaderView();

            _RelativeView.RelativeHeaderID = RelativeModeAlarm.RelativeModeID;

            _RelativeView.Mode = RelativeModeAlarm.Mode;

            if (RelativeModeAlarm.Mode == Alarm.AlarmBusinessLogic.RelativeModes.ReferenceValue)
            {
                // In ReferenceValue mode with no stored reference, CompareWith stays unset.
                if (RelativeModeAlarm.Reference.ReferenceValue != null)
                {
                    if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Tempreture)
                    {
                        _RelativeView.RefVal = MeasurementBusinessLogic.ConvertTemperatureValue(RelativeModeAlarm.Reference.ReferenceValue.Value, false);
                    }
                    else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Humidity_Temperature && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.Dry)
                    {
                        _RelativeView.RefVal = MeasurementBusinessLogic.ConvertTemperatureValue(RelativeModeAlarm.Reference.ReferenceValue.Value, false);
                    }
                    else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration)
                    {
                        _RelativeView.RefVal = MeasurementBusinessLogic.ConvertAccelerationValue(RelativeModeAlarm.Reference.ReferenceValue.Value, false);
                    }
                    else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration)
                    {
                        _RelativeView.RefVal = MeasurementBusinessLogic.ConvertAccelerationValue(RelativeModeAlarm.Reference.ReferenceValue.Value, false);
                    }
                    else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                    {
                        _RelativeView.RefVal = MeasurementBusinessLogic.ConvertVelocityValue(RelativeModeAlarm.Reference.ReferenceValue.Value, false);
                    }
                    else
                        _RelativeView.RefVal = RelativeModeAlarm.Reference.ReferenceValue;

                    // The text is a prefix resource, then the value rounded to two decimals, then
                    // a suffix resource. Without a value, only the prefix and suffix are joined.
                    if (_RelativeView.RefVal != null)
                        _RelativeView.CompareWith = _ResManager.GetString("String59", Base_Classes.BLShared.CurrentUICulture) + Math.Round(_RelativeView.RefVal.Value, 2).ToString() + _ResManager.GetString("String63", Base_Classes.BLShared.CurrentUICulture);
                    else
                        _RelativeView.CompareWith = _ResManager.GetString("String59", Base_Classes.BLShared.CurrentUICulture) + _ResManager.GetString("String63", Base_Classes.BLShared.CurrentUICulture);
                }
            }
            else if (RelativeModeAlarm.Mode == Alarm.AlarmBusinessLogic.RelativeModes.OneBeforeLast)
            {
                _RelativeView.CompareWith = _ResManager.GetString("String60", Base_Classes.BLShared.CurrentUICulture);
            }
            else if (RelativeModeAlarm.Mode == Alarm.AlarmBusinessLogic.RelativeModes.StartingValue)
            {
                // When no value exists yet, RefVal stays null and the text is built without a
                // number.
                double? _MaxVal = MeasurementBusinessLogic.MaximumMeasurementValue(NodeID, SensorGrp, TriggerField, 0);

                if (_MaxVal != null)
                {

                    if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Tempreture)
                    {
                        _RelativeView.RefVal = MeasurementBusinessLogic.ConvertTemperatureValue(_MaxVal.Value, false);
                    }
                    else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Humidity_Temperature && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.Dry)
                    {
                        _RelativeView.RefVal = MeasurementBusinessLogic.ConvertTemperatureValue(_MaxVal.Value, false);
                    }
                    else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration)
                    {
                        _RelativeView.RefVal = MeasurementBusinessLogic.ConvertAccelerationValue(_MaxVal.Value, false);
                    }
                    else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration)
                    {
                        _RelativeView.RefVal = MeasurementBusinessLogic.ConvertAccelerationValue(_MaxVal.Value, false);
                    }
                    else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                    {
                        _RelativeView.RefVal = MeasurementBusinessLogic.ConvertVelocityValue(_MaxVal.Value, false);
                    }
                    else
                        _RelativeView.RefVal = _MaxVal;
                }

                if (_RelativeView.RefVal != null)
                    _RelativeView.CompareWith = _ResManager.GetString("String64", Base_Classes.BLShared.CurrentUICulture) + Math.Round(_RelativeView.RefVal.Value, 2).ToString() + _ResManager.GetString("String63", Base_Classes.BLShared.CurrentUICulture);
                else
                    _RelativeView.CompareWith = _ResManager.GetString("String64", Base_Classes.BLShared.CurrentUICulture) + _ResManager.GetString("String63", Base_Classes.BLShared.CurrentUICulture);
            }

            // If several levels share a type, the last one processed wins, because each writes the
            // same fields of the row.
            for (int i = 0; i < RelativeModeAlarm.RelativeLevels.Count; i++)
            {
                if (RelativeModeAlarm.RelativeLevels[i].LevelType == Alarm.AlarmBusinessLogic.RelativeLevelTypes.RaiseAlarmLevel)
                {
                    if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Tempreture)
                    {
                        double Percentage = MeasurementBusinessLogic.ConvertTemperaturePercentage(RelativeModeAlarm.RelativeLevels[i].WarningDifference.Value, false);

                        // Converted differences are rounded to two decimals; unconverted ones are
                        // shown exactly as stored.
                        _RelativeView.GrowUpWarningValue = Math.Round(Percentage, 2);

                        Percentage = MeasurementBusinessLogic.ConvertTemperaturePercentage(RelativeModeAlarm.RelativeLevels[i].DangerDifference.Value, false);

                        _RelativeView.GrowUpDangerValue = Math.Round(Percentage, 2);
                    }
                    else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Humidity_Temperature && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.Dry)
                    {
                        double Percentage = MeasurementBusinessLogic.ConvertTemperaturePercentage(RelativeModeAlarm.RelativeLevels[i].WarningDifference.Value, false);

                        _RelativeView.GrowUpWarningValue = Math.Round(Percentage, 2);

                        Percentage = MeasurementBusinessLogic.ConvertTemperaturePercentage(RelativeModeAlarm.RelativeLevels[i].DangerDifference.Value, false);

                        _RelativeView.GrowUpDangerValue = Math.Round(Percentage, 2);
                    }
                    else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration)
                    {
                        double Percentage = MeasurementBusinessLogic.ConvertAccelerationPercentage(RelativeModeAlarm.RelativeLevels[i].WarningDifference.Value, false);

                        _RelativeView.GrowUpWarningValue = Math.Round(Percentage, 2);

                        Percentage = MeasurementBusinessLogic.ConvertAccelerationPercentage(RelativeModeAlarm.RelativeLevels[i].DangerDifference.Value, false);

                        _RelativeView.GrowUpDangerValue = Math.Round(Percentage, 2);
                    }
                    else
                    {
                        _RelativeView.GrowUpWarningValue = RelativeModeAlarm.RelativeLevels[i].WarningDifference.Value;

                        _RelativeView.GrowUpDangerValue = RelativeModeAlarm.RelativeLevels[i].DangerDifference.Value;
                    }

                    // The text forms are formatted with BLShared.CurrentCulture after any
                    // rounding, so they show the rounded value.
                    _RelativeView.GrowUpWarningValueStr = Convert.ToString(_RelativeView.GrowUpWarningValue, Base_Classes.BLShared.CurrentCulture);

                    _RelativeView.GrowUpDangerValueStr = Convert.ToString(_RelativeView.GrowUpDangerValue, Base_Classes.BLShared.CurrentCulture);

                    if (IsStaticMeasure)
                    {
                        _RelativeView.GrowUpWarningValueStr = _RelativeView.GrowUpWarningValueStr + " %";

                        _RelativeView.GrowUpDangerValueStr = _RelativeView.GrowUpDangerValueStr + " %";
                    }
                }
                else if (RelativeModeAlarm.RelativeLevels[i].LevelType == Alarm.AlarmBusinessLogic.RelativeLevelTypes.GrowingDown)
                {
                    if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Tempreture)
                    {
                        double Percentage = MeasurementBusinessLogic.ConvertTemperaturePercentage(RelativeModeAlarm.RelativeLevels[i].WarningDifference.Value, false);

                        _RelativeView.GrowDownWarningValue = Math.Round(Percentage, 2);

                        Percentage = MeasurementBusinessLogic.ConvertTemperaturePercentage(RelativeModeAlarm.RelativeLevels[i].DangerDifference.Value, false);

                        _RelativeView.GrowDownDangerValue = Math.Round(Percentage, 2);
                    }
                    else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Humidity_Temperature && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.Dry)
                    {
                        double Percentage = MeasurementBusinessLogic.ConvertTemperaturePercentage(RelativeModeAlarm.RelativeLevels[i].WarningDifference.Value, false);

                        _RelativeView.GrowDownWarningValue = Math.Round(Percentage, 2);

                        Percentage = MeasurementBusinessLogic.ConvertTemperaturePercentage(RelativeModeAlarm.RelativeLevels[i].DangerDifference.Value, false);

                        _RelativeView.GrowDownDangerValue = Math.Round(Percentage, 2);
                    }
                    else if (SensorGrp == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic && TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration)
                    {
                        double Percentage = MeasurementBusinessLogic.ConvertAccelerationPercentage(RelativeModeAlarm.RelativeLevels[i].WarningDifference.Value, false);

                        _RelativeView.GrowDownWarningValue = Math.Round(Percentage, 2);

                        Percentage = MeasurementBusinessLogic.ConvertAccelerationPercentage(RelativeModeAlarm.RelativeLevels[i].DangerDifference.Value, false);

                        _RelativeView.GrowDownDangerValue = Math.Round(Percentage, 2);
                    }
                    else
                    {
                        _RelativeView.GrowDownWarningValue = RelativeModeAlarm.RelativeLevels[i].WarningDifference.Value;

                        _RelativeView.GrowDownDangerValue = RelativeModeAlarm.RelativeLevels[i].DangerDifference.Value;
                    }

                    _RelativeView.GrowDownWarningValueStr = Convert.ToString(_RelativeView.GrowDownWarningValue, Base_Classes.BLShared.CurrentCulture);

                    _RelativeView.GrowDownDangerValueStr = Convert.ToString(_RelativeView.GrowDownDangerValue, Base_Classes.BLShared.CurrentCulture);

                    if (IsStaticMeasure)
                    {
                        _RelativeView.GrowDownWarningValueStr = _RelativeView.GrowDownWarningValueStr + " %";

                        _RelativeView.GrowDownDangerValueStr = _RelativeView.GrowDownDangerValueStr + " %";
                    }
                }
            }

            RelativeViews.Add(_RelativeView);

            return RelativeViews;
        }

        public bool IsExtendedCategory(int CategoryID)
        {
            return _DataAccess.IsExtendedCategory(CategoryID);
        }

        public bool IsDatabaseExists(string DatabaseName)
        {
            return _DataAccess.GetDatabaseExists(DatabaseName);
        }

        public bool IsPossibleToCreateCategory(int SourceNodeID, int TargetNodeID)
        {
            return _DataAccess.IsPossibleToCreateCategory(SourceNodeID, TargetNodeID);
        }

        /// <summary>
        /// Pastes SourceNodeID onto TargetNodeID. Unless the source comes from another structure,
        /// DataTransfer first records the current schema name. IsValidPaste gates everything else.
        /// When a tree node is pasted onto a tree node, survey list items on the target must be
        /// removed first, with the user's consent; declining, or a failed delete, returns false.
        /// Otherwise the result of the data access paste decides.
        /// </summary>
        public bool PasteNode(int SourceNodeID, int TargetNodeID, CopyTypes CopyType, PasteTypes PasteType, bool fromDiffStructure)
        {
            bool Result = false;

            var _SourceNode = RetrieveNode(SourceNodeID);

            var _TargetNode = RetrieveNode(TargetNodeID);

            if(!fromDiffStructure)
                DataTransfer.Instance.SetSchemaName();

            if (DataTransfer.Instance.IsValidPaste(_SourceNode, _TargetNode))
            {
                if ((_TargetNode.TreeNodeType == TreeNodeTypes.TreeNode) && (_SourceNode.TreeNodeType == TreeNodeTypes.TreeNode))
                {
                    var _IDs = new List<string>();

                    // This looks up the target's own ID, whereas ValidateNodeData looks up the
                    // parent ID.
                    _IDs.Add(TargetNodeID.ToString());

                    var SurveyListBusinessLogic = new UltraWave_Suite.SurveyList.SurveyListBusinessLogic(UltraWave_Suite.SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);

                    List<SurveyListItem> items = SurveyListBusinessLogic.RetrieveSurveyListsItemsByNodeIDs(_IDs);

                    if (items.Count > 0)
                    {
                        if (MessageBox.Show(_ResManager.GetString("String51", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n"),
                                            _ResManager.GetString("String52", Base_Classes.BLShared.CurrentUICulture),
                                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return false;
                        }
                        else
                        {
                            var SurveyListItemIDs = new List<int>();

                            for (int i = 0; i < items.Count; i++)
                            {
                                SurveyListItemIDs.Add(items[i].SurveyListItemID.Value);
                            }

                            if (!SurveyListBusinessLogic.DeleteSurveyListItem(SurveyListItemIDs))
                            {
                                return false;
                            }
                        }
                    }
                }

                // Survey list items are removed before this call, so they are gone even if the
                // data access paste then fails.
                if (_DataAccess.PasteNode(SourceNodeID, TargetNodeID, CopyType, PasteType))
                {

                    Result = true;
                }
            }

            return Result;

        }

        /// <summary>
        /// Wraps errors in SDTException, naming the data access class and method as the source.
        /// </summary>
        public bool UpdateNodeOrder(List<NodeBaseView> NodeViewList)
        {
            try
            {
                return _DataAccess.UpdateNodeOrder(NodeViewList);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeDataAccess", "UpdateNodeOrder(List<Views.TreeView.NodeBaseView> NodeViewList)");
            }
        }

        /// <summary>
        /// Returns true when the data access confirms the categories share a sensor. Otherwise an
        /// information box is shown and false is returned.
        /// </summary>
        public bool CategoriesAttachWithSameSensor(string[] CategoryIDs)
        {
            if (_DataAccess.CheckCategoriesAttachWithSameSensor(CategoryIDs))
            {
                return true;
            }
            else
            {
                MessageBox.Show(_ResManager.GetString("String61", Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String62", Base_Classes.BLShared.CurrentUICulture),
                                                       MessageBoxButtons.OK,
                                                       MessageBoxIcon.Information);
                return false;
            }
        }

        /// <summary>
        /// Writes the interval to the store, then updates the matching cached category views so the
        /// tree shows the new interval without a reload. IDs that are not in the cache are skipped.
        /// </summary>
        public bool UpdateCategoryIntervels(int Intervel, CategoryIntervels IntervelType, List<string> CategoryIDs)
        {
            bool Result = false;

            if (_DataAccess.SetCategoryIntervels(Intervel, IntervelType, CategoryIDs.ToArray()))
            {
                var SelectedCategoryNodes = RetrieveCategories(CategoryIDs);

                for (int i = 0; i < SelectedCategoryNodes.Count; i++)
                {
                    SelectedCategoryNodes[i].IntervelType = IntervelType;

                    SelectedCategoryNodes[i].CategoryIntervel = Convert.ToInt32(Intervel);
                }

                Result = true;
            }

            return Result;
        }

        /// <summary>
        /// Only the store is updated here; the cached views are left as they are, unlike in
        /// UpdateCategoryIntervels.
        /// </summary>
        public bool UpdateCategoryAcquisitionTime(int record_time, List<string> CategoryIDs)
        {
            bool Result = false;

            if (_DataAccess.SetCategoryAcquisitionTime(record_time, CategoryIDs.ToArray()))
            {
                Result = true;
            }

            return Result;
        }

        /// <summary>
        /// Prefers the path shown by the loaded tree control, looked up with the node ID as its
        /// key. If the node is not in the tree, the data access builds the path instead.
        /// </summary>
        public string RetrieveNodeFullPath(int NodeID)
        {
            string FullPath = string.Empty;
            UltraTreeNode SelectedNode = Base_Classes.BLShared.GetRefutMaintTree().GetNodeByKey(NodeID.ToString());
            if (SelectedNode != null)
            {
                FullPath = SelectedNode.FullPath;
            }
            else
            {
                FullPath = _DataAccess.GetNodeFullPath(NodeID);
            }
           
            return FullPath;
        }

        public string RetrieveNodeFullPath(int NodeID, bool IncludeCategoryName)
        {
            return _DataAccess.GetNodeFullPath(NodeID, IncludeCategoryName);
        }

        /// <summary>
        /// Front ends that accept null. A null view or detail gives 0 days and leaves
        /// _DataNotCollected false.
        /// </summary>
        public static double OverdueTotalDays(CategoryView _CtView, out bool _DataNotCollected)
        {
            _DataNotCollected = false;

            if (_CtView != null)
            {
                return OverdueTotalDays(_CtView.NodeID, _CtView.CategorySensor.SensorGroupType, _CtView.IntervelType, _CtView.CategoryIntervel, out _DataNotCollected);
            }
            else
                return 0;
        }

        public static double OverdueTotalDays(CategoryDetail _Category, out bool _DataNotCollected)
        {
            _DataNotCollected = false;

            if (_Category != null)
            {
                return OverdueTotalDays(_Category.CategoryID, _Category.CategorySensor.SensorGroupType, _Category.IntervelType, _Category.CategoryIntervel, out _DataNotCollected);
            }
            else
                return 0;
        }

        /// <summary>
        /// Counts the days past the next due date, where the due date comes from the last
        /// measurement and the interval and is subtracted from SystemDateTime.Now. A positive
        /// result means overdue, a negative one means not yet due: due 3 days ago gives 3.0, due in
        /// 2 days gives -2.0. It returns 0 for a null node ID, no measurement, a MinValue due date
        /// or interval type None.
        /// </summary>
        public static double OverdueTotalDays(int? _NodeID, Sensor.SensorBusinessLogic.SensorGroups _SensorGroupType, CategoryIntervels _IntervelType, int? _CategoryIntervel, out bool _DataNotCollected)
		{
			try
			{
                _DataNotCollected = false;

				double _TotalDays = 0;

                if (_NodeID != null)
                {
                    MeasurementBusinessLogic _measurBl = new MeasurementBusinessLogic(Convert.ToInt32(_NodeID), _SensorGroupType);

                    MeasurementBase _LastMeasurement = _measurBl.RetrieveLastMeasurement();

                    if (_LastMeasurement != null)
                    {
                        // When the last measurement is flagged NotCollected, the flag is raised
                        // and the last collected measurement is used instead. If there is none,
                        // the result stays 0 while the flag remains true.
                        _DataNotCollected = (_LastMeasurement.MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected);

                        if (_DataNotCollected)
                        {
                            _LastMeasurement = _measurBl.RetrieveLastCollectedMeasurement();
                        }

                        if (_LastMeasurement != null)
                        {
                            DateTime _NextMeasurementDate = ToDoListBusinessLogic.GetNextMeasurementDate(_LastMeasurement.MeasuredDateTime, _IntervelType, _CategoryIntervel);

                            // The range check relies on CategoryIntervels ordering Hour through
                            // Month as 0 to 3, with None = 4 outside that range, so reordering
                            // that enum changes this test.
                            if ((_NextMeasurementDate != DateTime.MinValue) && _IntervelType >= CategoryIntervels.Hour && _IntervelType <= CategoryIntervels.Month)
                            {
                                _TotalDays = System.Convert.ToDouble(SystemDateTime.Now.Subtract(_NextMeasurementDate).TotalDays);
                            }
                        }
                    }
                }

				return _TotalDays;
			}
			catch (Exception ex)
			{
				throw new SDTException(ex.Message, "NodeDataAccess", "OverdueTotalDays(int CategoryID)");
			}
        }

        /// <summary>
        /// Returns the next due date from the last measurement, whether collected or not, or
        /// DateTime.MinValue when there is no measurement. Unlike OverdueTotalDays, it does not
        /// step back to the last collected one.
        /// </summary>
        public static DateTime GetNextMeasurementDate(CategoryView _CtView)
        {
            var _measurBl = new MeasurementBusinessLogic(Convert.ToInt32(_CtView.NodeID), _CtView.CategorySensor.SensorGroupType);

            var _LastMeasurement = _measurBl.RetrieveLastMeasurement();

            if (_LastMeasurement != null)
            {
                return ToDoListBusinessLogic.GetNextMeasurementDate(_LastMeasurement.MeasuredDateTime, _CtView.IntervelType, _CtView.CategoryIntervel);
            }
            else
                return DateTime.MinValue;
        }

        /// <summary>
        /// Returns DateTime.MinValue when the category has no measurement at all.
        /// </summary>
        public static DateTime GetLastMeasurementDate(CategoryView _CtView)
        {
            var _LastMeasurement = GetLastMeasurement(_CtView);

			if (_LastMeasurement != null)
			{
				return _LastMeasurement.MeasuredDateTime;
			}
			else
				return DateTime.MinValue;
        }

        public static Measurement.MeasurementBase GetLastMeasurement(CategoryView _CtView)
        {
            var _measurBl = new MeasurementBusinessLogic(Convert.ToInt32(_CtView.NodeID), _CtView.CategorySensor.SensorGroupType);

            return _measurBl.RetrieveLastMeasurement();
        }

        /// <summary>
        /// The measurement business object is scoped to this category and its sensor group, and the
        /// lookup is made relative to lastCollectedDateTime.
        /// </summary>
        public static DateTime GetPreviousCollectedMeasurementDateTime(CategoryView _CtView, DateTime lastCollectedDateTime)
        {
            var _measurBl = new MeasurementBusinessLogic(Convert.ToInt32(_CtView.NodeID), _CtView.CategorySensor.SensorGroupType);

            return _measurBl.RetrievePreviousCollectedMeasurementDateTime(lastCollectedDateTime);
        }

        public List<Views.Node.DatabaseView> RetrieveDatabaseViews()
        {
            return _DataAccess.GetDatabaseViews();
        }

        /// <summary>
        /// Test-data helper. The name is Factory followed by the string RandomString returns for 3
        /// and true, and the icon comes from RetrieveDatabaseIcon. It saves through
        /// SaveAndRetrieveDatabase, so a duplicate name still yields null.
        /// </summary>
        public DatabaseNode RandomDatabase()
        {
            string DatabaseName = string.Format("Factory{0}", Base_Classes.BLShared.RandomString(3, true));
            SysImage DatabaseIcon = RetrieveDatabaseIcon();
            return SaveAndRetrieveDatabase(DatabaseName, DatabaseIcon);
        }

        /// <summary>
        /// Test-data helper that creates a tree node with a generated name, no icons, no navigation
        /// image and TreeNodeTypes340.None.
        /// </summary>
        public TreeNode RandomTreeNode(int TreeNodeParentID, int NodeLevel)
        {
            List<SysImage> TreeNodeIcons = new List<SysImage>();
            string TreeNodeName = Base_Classes.BLShared.GenerateNodeName(NodeLevel,30);
            string SDT170Name = string.Empty;
            return SaveAndRetrieveTreeNode(TreeNodeParentID, TreeNodeName, SDT170Name, TreeNodeIcons, null, TreeNodeTypes340.None, Guid.Empty);
        }

        /// <summary>
        /// The category name is the sensor name plus a tag picked from the sensor's
        /// extended/dynamic or static kind. A sensor that matches none of the checks gets no tag.
        /// </summary>
        public MeasurementNode RandomCategory(int ParentID, UltraWave_Suite.Sensor.Sensor CurrentSensor)
        {
            string CategoryName = string.Empty;

            if (CurrentSensor.IsExtended)
            {
                if (CurrentSensor.IsDynamicHeterodyned)
                {
                    CategoryName = "(DY-Ht)";
                }
                else if (CurrentSensor.IsDynamicRaw)
                {
                    CategoryName = "(DY-Rw)";
                }
            }
            else
            {
                if (CurrentSensor.IsStaticHeterodyned)
                {
                    CategoryName = "(ST-Ht)";
                }
                else if (CurrentSensor.IsStaticRaw)
                {
                    CategoryName = "(ST-Rw)";
                }
            }

            CategoryName = CurrentSensor.SensorName + CategoryName;

            // Saving goes through validation, so in SDT340 and SDT270Xx data folders a second
            // category for the same sensor under a parent is rejected.
            return SaveAndRetrieveCategory(CategoryName, ParentID, CurrentSensor.SoftID,
                null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, false);
        }

        /// <summary>
        /// Recomputes alarm state after a change. For a category it recalculates the alarm and lube
        /// levels and then rolls up from the parent. Any other ID is treated as a tree node and
        /// rolled up from that node itself.
        /// </summary>
        public static void RefreshAlarm(int NodeID)
        {
            try
            {
                CategoryView _CtView = NodeDataAccess.TreeNodes[NodeID] as CategoryView;

                if (_CtView == null)
                {
                    RefreshParentAlarm(NodeID);
                }
                else
                {
                    Alarm.AlarmLevel _AlarmLevel = GetAlarmLevel(_CtView);

                    _CtView.AlarmLevel = _AlarmLevel;

                    _CtView.LubeAlarmLevel = GetLubeAlarmLevel(_CtView);

                    RefreshParentAlarm(Convert.ToInt32(_CtView.ParentID));
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "RefreshAlarm(int CategoryID)");
            }
        }

        /// <summary>
        /// Builds, for each category ID, a list holding one AlarmModeCountView per attached alarm,
        /// counted against that category's last full measurement. With no measurement the view is
        /// added without counting. Hashtable.Add throws on a duplicate ID, which surfaces as
        /// SDTException.
        /// </summary>
        public Hashtable GetAlarmLevelCount(List<string> CategoryIDs)
        {
            try
            {
                Hashtable Counts = new Hashtable();

                for (int i = 0; i < CategoryIDs.Count; i++)
                {
                    List<AlarmModeCountView> AlarmModeViews = new List<AlarmModeCountView>();

                    List<Alarm.Alarm> Alarms = RetrieveAttachedAlarms(Convert.ToInt32(CategoryIDs[i]));

                    for (int j = 0; j < Alarms.Count; j++)
                    {
                        AlarmModeCountView _ModeCounter = new AlarmModeCountView();

                        _ModeCounter._Alarm = Alarms[j];

                        // A new measurement business object is created for every alarm, so the
                        // last full measurement is fetched once per alarm, not once per category.
                        MeasurementBusinessLogic _measurBl = new MeasurementBusinessLogic(Convert.ToInt32(CategoryIDs[i]));

                        MeasurementBase FullMeasurement = _measurBl.RetrieveLastFullMeasurement();

                        if (FullMeasurement != null)
                            GetAlarmModeCount(FullMeasurement, Alarms[j], _ModeCounter);

                        AlarmModeViews.Add(_ModeCounter);
                    }

                    Counts.Add(CategoryIDs[i].ToString(), AlarmModeViews);
                }

                return Counts;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "GetAlarmLevelCount(int CategoryID)");
            }
        }

        /// <summary>
        /// Rolls alarm state up the tree. Each tree node gets the highest LevelID among its
        /// children's alarm levels and, separately, among their lube alarm levels, and then the
        /// walk moves to its parent. It stops at the first ancestor that is not a TreeNodeView,
        /// such as a database. Children without a level are ignored; if none has one, the node's
        /// level becomes null. For example, children at levels 1 and 3 give the parent level 3.
        /// </summary>
        public static void RefreshParentAlarm(int TreeNodeID)
        {
            TreeNodeView _TnView = NodeDataAccess.TreeNodes[TreeNodeID] as TreeNodeView;

            if (_TnView != null)
            {
                while (_TnView != null)
                {
                    Alarm.AlarmLevel _AlarmLevel = null;

                    Lube.LubeAlarmLevel _LubeAlarm = null;

                    for (int i = 0; i < _TnView.ChildNodes.Count; i++)
                    {
                        Alarm.AlarmLevel _ChildAlarmLevel = null;

                        Lube.LubeAlarmLevel _ChildLubeAlarm = null;

                        // Each child is looked up by ID in the cache and read as a category or a
                        // tree node view. Any other child type leaves both levels null.
                        NodeBaseView _TmNodeBaseView = NodeDataAccess.TreeNodes[_TnView.ChildNodes[i]] as NodeBaseView;

                        if (_TmNodeBaseView.TreeNodeType == TreeNodeTypes.Category)
                        {
                            CategoryView _CtView = NodeDataAccess.TreeNodes[_TnView.ChildNodes[i]] as CategoryView;

                            _ChildAlarmLevel = _CtView.AlarmLevel;

                            _ChildLubeAlarm = _CtView.LubeAlarmLevel;
                        }
                        else if (_TmNodeBaseView.TreeNodeType == TreeNodeTypes.TreeNode)
                        {
                            TreeNodeView _TmView = NodeDataAccess.TreeNodes[_TnView.ChildNodes[i]] as TreeNodeView;

                            _ChildAlarmLevel = _TmView.AlarmLevel;

                            _ChildLubeAlarm = _TmView.LubeAlarmLevel;
                        }

                        if (_ChildAlarmLevel != null)
                        {
                            if (_AlarmLevel == null)
                                _AlarmLevel = _ChildAlarmLevel;
                            else
                            {
                                if (_ChildAlarmLevel.LevelID > _AlarmLevel.LevelID)
                                {
                                    _AlarmLevel = _ChildAlarmLevel;
                                }
                            }
                        }

                        if (_ChildLubeAlarm != null)
                        {
                            if (_LubeAlarm == null)
                                _LubeAlarm = _ChildLubeAlarm;
                            else
                            {
                                if (_ChildLubeAlarm.LevelID > _LubeAlarm.LevelID)
                                {
                                    _LubeAlarm = _ChildLubeAlarm;
                                }
                            }
                        }
                    }

                    // The node's own levels are replaced outright by the children's maximum, not
                    // merged with its previous value.
                    _TnView.AlarmLevel = _AlarmLevel;

                    _TnView.LubeAlarmLevel = _LubeAlarm;

                    // The parent is looked up by its raw ParentID. When that is not a cached
                    // TreeNodeView, the loop ends.
                    _TnView = NodeDataAccess.TreeNodes[_TnView.ParentID] as TreeNodeView;
                }
            }
        }

        /// <summary>
        /// Only lubrication categories get a lube level; others return null. Whether the category's
        /// last event is a safety risk or a defective fitting line is passed along with the last
        /// lube status, or with status none when no measurement exists. GetHashCode on these enums
        /// yields their numeric values, which serve as the narrative IDs.
        /// </summary>
        private static UltraWave_Suite.Lube.LubeAlarmLevel GetLubeAlarmLevel(CategoryView CurrentCategory)
        {
            //Narration can override the lube status that should be used in alarm
            UltraWave_Suite.Lube.LubeAlarmLevel _LubeAlarm = null;

            if (CurrentCategory.IsLubrication)
            {
                MeasurementBusinessLogic _MeasurBL = new MeasurementBusinessLogic(Convert.ToInt32(CurrentCategory.NodeID), CurrentCategory.CategorySensor.SensorGroupType);

                Event.EventBusinessLogic _EventBl = new Event.EventBusinessLogic();

                var SafetyRisk = _EventBl.IsLastEvent(Convert.ToInt32(CurrentCategory.NodeID), Narration.NarrativeBusinessLogic.NarraEnumId.SafetyRisk.GetHashCode());

                var DefectiveFittingLine = _EventBl.IsLastEvent(Convert.ToInt32(CurrentCategory.NodeID), Narration.NarrativeBusinessLogic.NarraEnumId.DefectiveFittingLline.GetHashCode());

                if (_MeasurBL.IsMeasurementAvailable())
                {
                    _LubeAlarm = Lube.LubeAlarmBusinessLogic.GetLubeAlarmLevel(_MeasurBL.RetrieveLastLubeStatus(), SafetyRisk, DefectiveFittingLine);
                }
                else
                {
                    _LubeAlarm = Lube.LubeAlarmBusinessLogic.GetLubeAlarmLevel(Lube.LubeAlarmBusinessLogic.LubeAlarmStatus.none, SafetyRisk, DefectiveFittingLine);
                }
            }

            return _LubeAlarm;
        }

        /// <summary>
        /// Works out a category's current alarm level from its attached alarms. The result is null
        /// when no measurement exists or no alarm is attached. Each alarm is checked in safe,
        /// absolute, relative order, and the first Danger hit stops all checking. Other hits
        /// collect level IDs, and the highest one wins, with Normal when nothing was hit. That ID
        /// is then turned into an AlarmLevel by the alarm business object.
        /// </summary>
        private static Alarm.AlarmLevel GetAlarmLevel(CategoryView CurrentCategory)
        {
            try
            {
                Alarm.AlarmBusinessLogic _AlarmBL = new Alarm.AlarmBusinessLogic(true);

                Alarm.AlarmLevel _AlarmLevel = null;

                Alarm.AlarmBusinessLogic.FieldsOnTrigger _CheckingField;

                double? _CheckingValue = null;

                bool _RaiseDanger = false;

                List<int> AlarmLevelIDs = new List<int>();

                int? _ValidOnDB = null;

                if (MeasurementBusinessLogic.MeasurementAvailable(Convert.ToInt32(CurrentCategory.NodeID)) == false)
                    return _AlarmLevel;

                List<Alarm.Alarm> _Alarms = CurrentCategory.AttachedAlarms;

                for (int i = 0; i < _Alarms.Count; i++)
                {
                    _CheckingField = _Alarms[i].TriggerField;

                    if (_Alarms[i].SafeModeAlarm != null)
                    {
                        // The safe-mode and relative checks call MaximumMeasurementValue with 1,
                        // the absolute checks with the level's ValidOn count, and the
                        // starting-value reference with 0. A null value skips the safe check.
                        _CheckingValue = MeasurementBusinessLogic.MaximumMeasurementValue(CurrentCategory.NodeID.Value, CurrentCategory.CategorySensor.SensorGroupType, _CheckingField, 1);

                        if (_CheckingValue != null)
                        {
                            // The include flags decide whether a value equal to a limit counts as
                            // inside. For limits 10 and 50 that are included, 10 and 50 pass while
                            // 9.9 or 50.1 is Danger. When the limits are not included, 10 or 50
                            // itself is Danger.
                            if (_Alarms[i].SafeModeAlarm.IncludeLowerLimit)
                            {
                                if (_Alarms[i].SafeModeAlarm.LowerLimit > _CheckingValue)
                                {
                                    _RaiseDanger = true;

                                    break;
                                }
                            }
                            else
                            {
                                if (_Alarms[i].SafeModeAlarm.LowerLimit >= _CheckingValue)
                                {
                                    _RaiseDanger = true;

                                    break;
                                }
                            }

                            if (_Alarms[i].SafeModeAlarm.IncludeUpperLimit)
                            {
                                if (_Alarms[i].SafeModeAlarm.UpperLimit < _CheckingValue)
                                {
                                    _RaiseDanger = true;

                                    break;
                                }
                            }
                            else
                            {
                                if (_Alarms[i].SafeModeAlarm.UpperLimit <= _CheckingValue)
                                {
                                    _RaiseDanger = true;

                                    break;
                                }
                            }
                        }
                    }

                    if (_RaiseDanger)
                    {
                        break;
                    }

                    if (_Alarms[i].AbsoluteModeAlarm != null)
                    {
                        for (int j = 0; j < _Alarms[i].AbsoluteModeAlarm.AbsoluteLevels.Count; j++)
                        {
                            // ValidOn One, Five and Ten map to 1, 5 and 10; any other value passes
                            // null.
                            switch (_Alarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].ValidOn)
                            {
                                case Alarm.AlarmBusinessLogic.ValidOn.One:
                                    _ValidOnDB = 1;

                                    break;
                                case Alarm.AlarmBusinessLogic.ValidOn.Five:
                                    _ValidOnDB = 5;

                                    break;
                                case Alarm.AlarmBusinessLogic.ValidOn.Ten:
                                    _ValidOnDB = 10;

                                    break;
                                default:
                                    _ValidOnDB = null;

                                    break;
                            }

                            _CheckingValue = MeasurementBusinessLogic.MaximumMeasurementValue(CurrentCategory.NodeID.Value, CurrentCategory.CategorySensor.SensorGroupType, _CheckingField, _ValidOnDB);

                            // A null checking value or threshold makes this lifted comparison
                            // false, so the level is not hit.
                            if (_CheckingValue > _Alarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].ThresholdValue)
                            {
                                int? _levelId = _Alarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].AbsoluteAlarmLevel.LevelID;

                                // Levels are compared by the enum's numeric value, which
                                // GetHashCode returns for an enum, so stored LevelIDs must follow
                                // the AlarmLevels numbering.
                                if (_levelId == Alarm.AlarmBusinessLogic.AlarmLevels.Danger.GetHashCode())
                                {
                                    _RaiseDanger = true;

                                    // This break leaves only the levels loop. The _RaiseDanger
                                    // test after the block then ends the alarm loop.
                                    break;
                                }
                                else
                                {
                                    AlarmLevelIDs.Add(Convert.ToInt32(_Alarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].AbsoluteAlarmLevel.LevelID));
                                }
                            }
                        }
                    }

                    if (_RaiseDanger)
                    {
                        break;
                    }

                    if (_Alarms[i].RelativeModeAlarm != null)
                    {
                        double? _ReferenceValue = null;
                        double? _DangerDiff = null;
                        double? _WarningDiff = null;

                        // The reference depends on the mode: the stored reference value, the value
                        // before last, or the starting value. With no reference, the relative
                        // alarm is skipped.
                        _CheckingValue = MeasurementBusinessLogic.MaximumMeasurementValue(CurrentCategory.NodeID.Value, CurrentCategory.CategorySensor.SensorGroupType, _CheckingField, 1);

                        if (_Alarms[i].RelativeModeAlarm.Mode == Alarm.AlarmBusinessLogic.RelativeModes.ReferenceValue)
                        {
                            _ReferenceValue = _Alarms[i].RelativeModeAlarm.Reference.ReferenceValue;
                        }
                        else if (_Alarms[i].RelativeModeAlarm.Mode == Alarm.AlarmBusinessLogic.RelativeModes.OneBeforeLast)
                        {
                            _ReferenceValue = MeasurementBusinessLogic.OneBeforeLastMeasurementValue(CurrentCategory.NodeID.Value, CurrentCategory.CategorySensor.SensorGroupType, _Alarms[i].TriggerField);
                        }
                        else if (_Alarms[i].RelativeModeAlarm.Mode == Alarm.AlarmBusinessLogic.RelativeModes.StartingValue)
                        {
                            _ReferenceValue = MeasurementBusinessLogic.MaximumMeasurementValue(CurrentCategory.NodeID.Value, CurrentCategory.CategorySensor.SensorGroupType, _CheckingField, 0);
                        }

                        if (_ReferenceValue != null)
                        {
                            for (int j = 0; j < _Alarms[i].RelativeModeAlarm.RelativeLevels.Count; j++)
                            {
                                // For mass flow, RPM and temperature the differences are
                                // percentages of the reference; for other groups they are
                                // absolute. For example, reference 100 with danger 20 and warning
                                // 10 gives 20 and 10. A raise level then trips Danger above 120
                                // and Warning above 110, and a growing-down level trips Danger
                                // below 80 and Warning below 90.
                                if (_Alarms[i].AlarmSensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.MassFlow ||
                                    _Alarms[i].AlarmSensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.RPM ||
                                    _Alarms[i].AlarmSensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Tempreture)

                                {
                                    _DangerDiff = (_ReferenceValue * _Alarms[i].RelativeModeAlarm.RelativeLevels[j].DangerDifference) / 100;

                                    _WarningDiff = (_ReferenceValue * _Alarms[i].RelativeModeAlarm.RelativeLevels[j].WarningDifference) / 100;
                                }
                                else
                                {
                                    _DangerDiff = _Alarms[i].RelativeModeAlarm.RelativeLevels[j].DangerDifference;

                                    _WarningDiff = _Alarms[i].RelativeModeAlarm.RelativeLevels[j].WarningDifference;
                                }

                                if (_Alarms[i].RelativeModeAlarm.RelativeLevels[j].LevelType == Alarm.AlarmBusinessLogic.RelativeLevelTypes.RaiseAlarmLevel) // Grand up
                                {
                                    // Math.Abs makes the sign of a stored difference irrelevant;
                                    // the direction comes only from the level type.
                                    if ((Math.Abs(_DangerDiff.Value) + _ReferenceValue) < _CheckingValue)
                                    {
                                        _RaiseDanger = true;

                                        break;
                                    }
                                    else if ((Math.Abs(_WarningDiff.Value) + _ReferenceValue) < _CheckingValue)
                                    {
                                        AlarmLevelIDs.Add(Alarm.AlarmBusinessLogic.AlarmLevels.Warning.GetHashCode());
                                    }
                                }
                                else if (_Alarms[i].RelativeModeAlarm.RelativeLevels[j].LevelType == Alarm.AlarmBusinessLogic.RelativeLevelTypes.GrowingDown) // Grand Down
                                {
                                    if ((_ReferenceValue - Math.Abs(_DangerDiff.Value)) > _CheckingValue)
                                    {
                                        _RaiseDanger = true;
                                        break;
                                    }
                                    else if ((_ReferenceValue - Math.Abs(_WarningDiff.Value)) > _CheckingValue)
                                    {
                                        AlarmLevelIDs.Add(Alarm.AlarmBusinessLogic.AlarmLevels.Warning.GetHashCode());
                                    }
                                }
                            }
                        }
                    }

                    if (_RaiseDanger)
                    {
                        break;
                    }
                }

                // Final choice: Danger if it was raised; Normal when nothing was hit; otherwise
                // the largest collected ID, which treats a higher ID as more severe.
                if (_Alarms.Count > 0)
                {
                    int _AlarmLevelID = 0;

                    if (_RaiseDanger)
                    {
                        _AlarmLevelID = Alarm.AlarmBusinessLogic.AlarmLevels.Danger.GetHashCode();
                    }
                    else
                    {
                        if (AlarmLevelIDs.Count == 0)
                        {
                            _AlarmLevelID = Alarm.AlarmBusinessLogic.AlarmLevels.Normal.GetHashCode();
                        }
                        else
                        {
                            for (int i = 0; i < AlarmLevelIDs.Count; i++)
                            {
                                if (AlarmLevelIDs[i] > _AlarmLevelID)
                                {
                                    _AlarmLevelID = AlarmLevelIDs[i];
                                }
                            }
                        }
                    }

                    _AlarmLevel = _AlarmBL.RetrieveAlarmLevel(_AlarmLevelID);
                }

                return _AlarmLevel;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "GetAlarmLevel(Views.TreeView.CategoryView CurrentCategory)");
            }
        }
        /// <summary>
        /// Finds which attached alarm currently fires by trying the trigger fields in a fixed
        /// order: Value, Temperature, RPM, MFL, Dry, USRMS, RMSAcceleration, RMSSpeed,
        /// RelativeHumidity, USMaxRMS, USPeak, PeakAcceleration, USCrestFactor and
        /// CrestFactorAcceleration. The first result with any mode set is returned. If none fires,
        /// the empty result for CrestFactorAcceleration comes back rather than null.
        /// </summary>
        public static Alarm.Alarm GetMostPriorAlarm(CategoryView CurrentCategory)
        {
            var _mostPrior_Alarm = GetMostPriorAlarm(CurrentCategory, Alarm.AlarmBusinessLogic.FieldsOnTrigger.Value);

            if (_mostPrior_Alarm.SafeModeAlarm == null && _mostPrior_Alarm.RelativeModeAlarm == null && _mostPrior_Alarm.AbsoluteModeAlarm == null)
            {
                _mostPrior_Alarm = GetMostPriorAlarm(CurrentCategory, Alarm.AlarmBusinessLogic.FieldsOnTrigger.Temperature);

                if (_mostPrior_Alarm.SafeModeAlarm == null && _mostPrior_Alarm.RelativeModeAlarm == null && _mostPrior_Alarm.AbsoluteModeAlarm == null)
                {
                    _mostPrior_Alarm = GetMostPriorAlarm(CurrentCategory, Alarm.AlarmBusinessLogic.FieldsOnTrigger.RPM);

                    if (_mostPrior_Alarm.SafeModeAlarm == null && _mostPrior_Alarm.RelativeModeAlarm == null && _mostPrior_Alarm.AbsoluteModeAlarm == null)
                    {
                        _mostPrior_Alarm = GetMostPriorAlarm(CurrentCategory, Alarm.AlarmBusinessLogic.FieldsOnTrigger.MFL);

                        if (_mostPrior_Alarm.SafeModeAlarm == null && _mostPrior_Alarm.RelativeModeAlarm == null && _mostPrior_Alarm.AbsoluteModeAlarm == null)
                        {
                            _mostPrior_Alarm = GetMostPriorAlarm(CurrentCategory, Alarm.AlarmBusinessLogic.FieldsOnTrigger.Dry);

                            if (_mostPrior_Alarm.SafeModeAlarm == null && _mostPrior_Alarm.RelativeModeAlarm == null && _mostPrior_Alarm.AbsoluteModeAlarm == null)
                            {
                                _mostPrior_Alarm = GetMostPriorAlarm(CurrentCategory, Alarm.AlarmBusinessLogic.FieldsOnTrigger.USRMS);

                                if (_mostPrior_Alarm.SafeModeAlarm == null && _mostPrior_Alarm.RelativeModeAlarm == null && _mostPrior_Alarm.AbsoluteModeAlarm == null)
                                {
                                    _mostPrior_Alarm = GetMostPriorAlarm(CurrentCategory, Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration);

                                    if (_mostPrior_Alarm.SafeModeAlarm == null && _mostPrior_Alarm.RelativeModeAlarm == null && _mostPrior_Alarm.AbsoluteModeAlarm == null)
                                    {
                                        _mostPrior_Alarm = GetMostPriorAlarm(CurrentCategory, Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed);

                                        if (_mostPrior_Alarm.SafeModeAlarm == null && _mostPrior_Alarm.RelativeModeAlarm == null && _mostPrior_Alarm.AbsoluteModeAlarm == null)
                                        {
                                            _mostPrior_Alarm = GetMostPriorAlarm(CurrentCategory, Alarm.AlarmBusinessLogic.FieldsOnTrigger.RelativeHumidity);

                                            if (_mostPrior_Alarm.SafeModeAlarm == null && _mostPrior_Alarm.RelativeModeAlarm == null && _mostPrior_Alarm.AbsoluteModeAlarm == null)
                                            {
                                                _mostPrior_Alarm = GetMostPriorAlarm(CurrentCategory, Alarm.AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS);

                                                if (_mostPrior_Alarm.SafeModeAlarm == null && _mostPrior_Alarm.RelativeModeAlarm == null && _mostPrior_Alarm.AbsoluteModeAlarm == null)
                                                {
                                                    _mostPrior_Alarm = GetMostPriorAlarm(CurrentCategory, Alarm.AlarmBusinessLogic.FieldsOnTrigger.USPeak);

                                                    if (_mostPrior_Alarm.SafeModeAlarm == null && _mostPrior_Alarm.RelativeModeAlarm == null && _mostPrior_Alarm.AbsoluteModeAlarm == null)
                                                    {
                                                        _mostPrior_Alarm = GetMostPriorAlarm(CurrentCategory, Alarm.AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration);

                                                        if (_mostPrior_Alarm.SafeModeAlarm == null && _mostPrior_Alarm.RelativeModeAlarm == null && _mostPrior_Alarm.AbsoluteModeAlarm == null)
                                                        {
                                                            _mostPrior_Alarm = GetMostPriorAlarm(CurrentCategory, Alarm.AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor);

                                                            if (_mostPrior_Alarm.SafeModeAlarm == null && _mostPrior_Alarm.RelativeModeAlarm == null && _mostPrior_Alarm.AbsoluteModeAlarm == null)
                                                            {
                                                                _mostPrior_Alarm = GetMostPriorAlarm(CurrentCategory, Alarm.AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return _mostPrior_Alarm;
        }

        /// <summary>
        /// For one trigger field, returns a new Alarm carrying that field. If an attached alarm on
        /// that field is breached, the result also holds the breached mode and the alarm's sensor.
        /// Unlike GetAlarmLevel, the first breach of any severity returns at once, including a
        /// relative warning. With no measurement, or no breach, every mode stays null.
        /// </summary>
        public static Alarm.Alarm GetMostPriorAlarm(CategoryView CurrentCategory, Alarm.AlarmBusinessLogic.FieldsOnTrigger _CheckingField)
        {
            try
            {
                Alarm.AlarmBusinessLogic _AlarmBL = new Alarm.AlarmBusinessLogic(true);

                double? _CheckingValue = null;

                List<int> AlarmLevelIDs = new List<int>();

                int? _ValidOnDB = null;

                Alarm.Alarm _relevant_Alarm = new Alarm.Alarm();
                _relevant_Alarm.TriggerField = _CheckingField;

                if (MeasurementBusinessLogic.MeasurementAvailable(Convert.ToInt32(CurrentCategory.NodeID)) == false)
                    return _relevant_Alarm;

                List<Alarm.Alarm> _Alarms = CurrentCategory.AttachedAlarms;

                for (int i = 0; i < _Alarms.Count; i++)
                {
                    // Alarms on other trigger fields are skipped, so each field is judged only by
                    // its own alarms.
                    if (_Alarms[i].TriggerField == _CheckingField)
                    {
                        if (_Alarms[i].SafeModeAlarm != null)
                        {
                            _CheckingValue = MeasurementBusinessLogic.MaximumMeasurementValue(CurrentCategory.NodeID.Value, CurrentCategory.CategorySensor.SensorGroupType, _CheckingField, 1);

                            if (_CheckingValue != null)
                            {
                                if (_Alarms[i].SafeModeAlarm.IncludeLowerLimit)
                                {
                                    if (_Alarms[i].SafeModeAlarm.LowerLimit > _CheckingValue)
                                    {
                                        _relevant_Alarm.SafeModeAlarm = _Alarms[i].SafeModeAlarm;
                                        _relevant_Alarm.AlarmSensor = _Alarms[i].AlarmSensor;
                                        return _relevant_Alarm;
                                    }
                                }
                                else
                                {
                                    if (_Alarms[i].SafeModeAlarm.LowerLimit >= _CheckingValue)
                                    {
                                        _relevant_Alarm.SafeModeAlarm = _Alarms[i].SafeModeAlarm;
                                        _relevant_Alarm.AlarmSensor = _Alarms[i].AlarmSensor;
                                        return _relevant_Alarm;
                                    }
                                }

                                if (_Alarms[i].SafeModeAlarm.IncludeUpperLimit)
                                {
                                    if (_Alarms[i].SafeModeAlarm.UpperLimit < _CheckingValue)
                                    {
                                        _relevant_Alarm.SafeModeAlarm = _Alarms[i].SafeModeAlarm;
                                        _relevant_Alarm.AlarmSensor = _Alarms[i].AlarmSensor;
                                        return _relevant_Alarm;
                                    }
                                }
                                else
                                {
                                    if (_Alarms[i].SafeModeAlarm.UpperLimit <= _CheckingValue)
                                    {
                                        _relevant_Alarm.SafeModeAlarm = _Alarms[i].SafeModeAlarm;
                                        _relevant_Alarm.AlarmSensor = _Alarms[i].AlarmSensor;
                                        return _relevant_Alarm;
                                    }
                                }
                            }
                        }

                        if (_Alarms[i].AbsoluteModeAlarm != null)
                        {
                            for (int j = 0; j < _Alarms[i].AbsoluteModeAlarm.AbsoluteLevels.Count; j++)
                            {
                                switch (_Alarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].ValidOn)
                                {
                                    case Alarm.AlarmBusinessLogic.ValidOn.One:
                                        _ValidOnDB = 1;

                                        break;
                                    case Alarm.AlarmBusinessLogic.ValidOn.Five:
                                        _ValidOnDB = 5;

                                        break;
                                    case Alarm.AlarmBusinessLogic.ValidOn.Ten:
                                        _ValidOnDB = 10;

                                        break;
                                    default:
                                        _ValidOnDB = null;

                                        break;
                                }

                                _CheckingValue = MeasurementBusinessLogic.MaximumMeasurementValue(CurrentCategory.NodeID.Value, CurrentCategory.CategorySensor.SensorGroupType, _CheckingField, _ValidOnDB);

                                // Any absolute level exceeded returns the whole AbsoluteModeAlarm;
                                // which level was hit is not recorded in the result.
                                if (_CheckingValue > _Alarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].ThresholdValue)
                                {
                                    _relevant_Alarm.AbsoluteModeAlarm = _Alarms[i].AbsoluteModeAlarm;
                                    _relevant_Alarm.AlarmSensor = _Alarms[i].AlarmSensor;
                                    return _relevant_Alarm;
                                }
                            }
                        }

                        if (_Alarms[i].RelativeModeAlarm != null)
                        {
                            double? _ReferenceValue = null;
                            double? _DangerDiff = null;
                            double? _WarningDiff = null;

                            _CheckingValue = MeasurementBusinessLogic.MaximumMeasurementValue(CurrentCategory.NodeID.Value, CurrentCategory.CategorySensor.SensorGroupType, _CheckingField, 1);

                            if (_Alarms[i].RelativeModeAlarm.Mode == Alarm.AlarmBusinessLogic.RelativeModes.ReferenceValue)
                            {
                                _ReferenceValue = _Alarms[i].RelativeModeAlarm.Reference.ReferenceValue;
                            }
                            else if (_Alarms[i].RelativeModeAlarm.Mode == Alarm.AlarmBusinessLogic.RelativeModes.OneBeforeLast)
                            {
                                _ReferenceValue = MeasurementBusinessLogic.OneBeforeLastMeasurementValue(CurrentCategory.NodeID.Value, CurrentCategory.CategorySensor.SensorGroupType, _Alarms[i].TriggerField);
                            }
                            else if (_Alarms[i].RelativeModeAlarm.Mode == Alarm.AlarmBusinessLogic.RelativeModes.StartingValue)
                            {
                                _ReferenceValue = MeasurementBusinessLogic.MaximumMeasurementValue(CurrentCategory.NodeID.Value, CurrentCategory.CategorySensor.SensorGroupType, _CheckingField, 0);
                            }

                            if (_ReferenceValue != null)
                            {
                                for (int j = 0; j < _Alarms[i].RelativeModeAlarm.RelativeLevels.Count; j++)
                                {
                                    if (_Alarms[i].AlarmSensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.MassFlow ||
                                        _Alarms[i].AlarmSensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.RPM ||
                                        _Alarms[i].AlarmSensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Tempreture)

                                    {
                                        _DangerDiff = (_ReferenceValue * _Alarms[i].RelativeModeAlarm.RelativeLevels[j].DangerDifference) / 100;

                                        _WarningDiff = (_ReferenceValue * _Alarms[i].RelativeModeAlarm.RelativeLevels[j].WarningDifference) / 100;
                                    }
                                    else
                                    {
                                        _DangerDiff = _Alarms[i].RelativeModeAlarm.RelativeLevels[j].DangerDifference;

                                        _WarningDiff = _Alarms[i].RelativeModeAlarm.RelativeLevels[j].WarningDifference;
                                    }

                                    if (_Alarms[i].RelativeModeAlarm.RelativeLevels[j].LevelType == Alarm.AlarmBusinessLogic.RelativeLevelTypes.RaiseAlarmLevel) // Grand up
                                    {
                                        if ((Math.Abs(_DangerDiff.Value) + _ReferenceValue) < _CheckingValue)
                                        {
                                            _relevant_Alarm.RelativeModeAlarm = _Alarms[i].RelativeModeAlarm;
                                            _relevant_Alarm.AlarmSensor = _Alarms[i].AlarmSensor;
                                            return _relevant_Alarm;
                                        }
                                        else if ((Math.Abs(_WarningDiff.Value) + _ReferenceValue) < _CheckingValue)
                                        {
                                            _relevant_Alarm.RelativeModeAlarm = _Alarms[i].RelativeModeAlarm;
                                            _relevant_Alarm.AlarmSensor = _Alarms[i].AlarmSensor;
                                            return _relevant_Alarm;
                                        }
                                    }
                                    else if (_Alarms[i].RelativeModeAlarm.RelativeLevels[j].LevelType == Alarm.AlarmBusinessLogic.RelativeLevelTypes.GrowingDown) // Grand Down
                                    {
                                        if ((_ReferenceValue - Math.Abs(_DangerDiff.Value)) > _CheckingValue)
                                        {
                                            _relevant_Alarm.RelativeModeAlarm = _Alarms[i].RelativeModeAlarm;
                                            _relevant_Alarm.AlarmSensor = _Alarms[i].AlarmSensor;
                                            return _relevant_Alarm;
                                        }
                                        else if ((_ReferenceValue - Math.Abs(_WarningDiff.Value)) > _CheckingValue)
                                        {
                                            _relevant_Alarm.RelativeModeAlarm = _Alarms[i].RelativeModeAlarm;
                                            _relevant_Alarm.AlarmSensor = _Alarms[i].AlarmSensor;
                                            return _relevant_Alarm;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return _relevant_Alarm;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "GetAlarmLevel(Views.TreeView.CategoryView CurrentCategory)");
            }
        }

        /// <summary>
        /// Maps a loaded node to the cached view type for its TreeNodeType. Category views also
        /// take sensor, interval and alarm settings from the detail, and resolve the grease, grease
        /// gun and lubrication bearing objects only when their IDs are set. Any other node type
        /// gives null.
        /// </summary>
        public static NodeBaseView GetNodeView(NodeBase Node)
        {
            try
            {
                NodeBaseView _NodeView = null;

                switch (Node.TreeNodeType)
                {
                    case TreeNodeTypes.Database:

                        var _DatabaseNode = Node as DatabaseNode;

                        _NodeView = new Views.TreeView.DatabaseView()
                        {
                            NodeID = _DatabaseNode.NodeID,
                            NodeOrder = _DatabaseNode.NodeOrder,
                            ParentID = _DatabaseNode.ParentID,
                            NodeName = _DatabaseNode.NodeName,
                            TreeNodeType = _DatabaseNode.TreeNodeType,
                            TreeNodeType340 = _DatabaseNode.TreeNodeType340,
                            ChildNodeType = _DatabaseNode.ChildNodeType,
                            DatabaseIcon = _DatabaseNode.DatabaseIcon
                        };

                        break;
                    case TreeNodeTypes.TreeNode:

                        var _TreeNode = Node as TreeNode;

                        _NodeView = new TreeNodeView()
                        {
                            NodeID = _TreeNode.NodeID,
                            NodeOrder = _TreeNode.NodeOrder,
                            ParentID = _TreeNode.ParentID,
                            NodeName = _TreeNode.NodeName,
                            NodeName170 = _TreeNode.NodeName170,
                            TreeNodeType = _TreeNode.TreeNodeType,
                            TreeNodeType340 = _TreeNode.TreeNodeType340,
                            ChildNodeType = _TreeNode.ChildNodeType,
                            NavigationImage = _TreeNode.NavigationImage,
                            AlarmLevel = _TreeNode.AlarmLevel  , 
                            LubeAlarmLevel =            _TreeNode.LubeAlarmLevel,
                            UnInitializedBearing =      _TreeNode.UnInitializedLubeData,
                            AssetOperationType =        _TreeNode.AssetOperationType,
                            AssetOriginalPath =         _TreeNode.AssetOriginalPath,
                            AssetOriginalPathId =       _TreeNode.AssetOriginalPathId,
                            Events =                    _TreeNode.Events
                        };

                        break;
                    case TreeNodeTypes.Category:

                        var _MeasureNode = Node as MeasurementNode;

                       var CategoryView = new CategoryView();

                        CategoryView.NodeID = _MeasureNode.NodeID;
                        CategoryView.NodeOrder = _MeasureNode.NodeOrder;
                        CategoryView.ParentID = _MeasureNode.ParentID;
                        CategoryView.NodeName = _MeasureNode.NodeName;
                        CategoryView.TreeNodeType = _MeasureNode.TreeNodeType;
                        CategoryView.TreeNodeType340 = _MeasureNode.TreeNodeType340;
                        CategoryView.ChildNodeType = _MeasureNode.ChildNodeType;                        
                        CategoryView.AlarmLevel = _MeasureNode.AlarmLevel;
                        CategoryView.LubeAlarmLevel = _MeasureNode.LubeAlarmLevel;
                        CategoryView.CategoryIntervel = _MeasureNode.CategoryDetail.CategoryIntervel;
                        CategoryView.IntervelType = _MeasureNode.CategoryDetail.IntervelType;
                        CategoryView.CategorySensor = _MeasureNode.CategoryDetail.CategorySensor;                      
                        // IsExtended is copied from the sensor, so a view built from a detail
                        // without CategorySensor cannot be created here.
                        CategoryView.IsExtended = _MeasureNode.CategoryDetail.CategorySensor.IsExtended; 
                        CategoryView.AttachedAlarms = _MeasureNode.AttachedAlarms;
                        CategoryView.AssetOperationType = _MeasureNode.AssetOperationType;                       


                        if (_MeasureNode.CategoryDetail.GreaseId != null)
                            CategoryView.Grease = Grease.GreaseBusinessLogic.FindGrease(Convert.ToInt32(_MeasureNode.CategoryDetail.GreaseId.Value));

                        if (_MeasureNode.CategoryDetail.GreaseGunId != null)
                            CategoryView.GreaseGun = GreaseGun.GreaseGunBusinessLogic.FindGreaseGun(Convert.ToInt32(_MeasureNode.CategoryDetail.GreaseGunId.Value));

                        if (_MeasureNode.CategoryDetail.BearingID != null)
                            CategoryView.Bearing = Bearing.BearingBusinessLogic.FindBearing(Bearing.BearingBusinessLogic.BearingType.btLubrication, 
                                Convert.ToInt32(_MeasureNode.CategoryDetail.BearingID.Value));

                        _NodeView = CategoryView;

                        break;
                }

                return _NodeView;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "Views.TreeView.NodeBaseView  GetCategoryView(NodeBase Node)");
            }
        }

        /// <summary>
        /// Cleans a tree node's two names in place and reports whether anything changed. NodeName
        /// keeps only the printable ASCII codes 32 to 126. NodeName170 is upper-cased and keeps
        /// only A-Z, 0-9 and space. Each change is logged as a warning with the old and new names.
        /// For example, NodeName "Pump\t1" becomes "Pump1", and NodeName170 "ab-1" becomes "AB1". A
        /// null node gives false.
        /// </summary>
        public static bool ValidateTreeNodeName(TreeNode Node)
        {
            try
            {
                if (Node != null)
                {
                    bool HasInvalidChars = false;
                    bool HasInvalidChars32_126 = false;
                    bool HasInvalidChars170 = false;

                    // node name Should be in the range of 32 to 126 (Nodename)
                    string ValidNodeName32_126 = string.Empty;

                    char[] NodeName = Node.NodeName.ToCharArray();

                    for (int i = 0; i < NodeName.Length; i++)
                    {
                        // Every character code is read as an int, so any character can be checked.
                        int asciiCode = Convert.ToInt32(NodeName[i]);

                        if (asciiCode >= 32 && asciiCode <= 126)
                        {
                            ValidNodeName32_126 += NodeName[i].ToString();
                        }
                        else
                        {
                            // A rejected character is left out of the new name, not replaced by
                            // anything.
                            HasInvalidChars32_126 = true;
                        }
                    }

                    if (HasInvalidChars32_126)
                    {
                        HasInvalidChars = true;
                        Log.Instance.LogMsg("Invalid character removed from nodename, node id=" + Node.NodeID + " and node name =" + Node.NodeName + " and new node name=" + ValidNodeName32_126, Log.Level.Warning);
                    }

                    // node name170 may only hold uppercase letters, digits and spaces (Nodename170)

                    string ValidNodeName170 = string.Empty;

                    char[] NodeName170 = Node.NodeName170.ToCharArray();

                    for (int i = 0; i < NodeName170.Length; i++)
                    {
                        int asciiCode = Convert.ToInt32(NodeName170[i]);

                        // convert lowercase to uppercase

                        if (asciiCode >= (int)'a' && asciiCode <= (int)'z') 
                        {
                            // Lower-case letters are mapped to upper case by offset: 'c' is 99,
                            // and 99 - 97 + 65 = 67, which is 'C'. The conversion alone counts as
                            // a change, so a name in lower case is logged and rewritten.
                            asciiCode = (int)'A' + ((int)NodeName170[i] - (int)'a');

                            NodeName170[i] = Convert.ToChar(asciiCode);

                            HasInvalidChars170 = true;
                        }
                        
                        // Characters outside these ranges, such as a hyphen or an accented letter
                        // like é (code 233), are dropped.
                        if(asciiCode >= (int)'A' && asciiCode <= (int)'Z' ||
                            asciiCode >= (int)'0' && asciiCode <= (int)'9' ||
                            asciiCode == (int)' ')
                        {
                            ValidNodeName170 += NodeName170[i].ToString(); 
                        }
                        else
                        {
                            HasInvalidChars170 = true;
                        }
                    }

                    if (HasInvalidChars170)
                    {
                        HasInvalidChars = true;
                        Log.Instance.LogMsg("Invalid character removed from nodename170, node id=" + Node.NodeID + " and node name170 =" + Node.NodeName170 + " and new name170=" + ValidNodeName170, Log.Level.Warning);
                    }

                    // Both names are assigned back every time, even when nothing changed.
                    Node.NodeName = ValidNodeName32_126;
                    Node.NodeName170 = ValidNodeName170;

                    return HasInvalidChars;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "ValidateTreeNodeName(TreeNode Node)");
            }
        }

        /// <summary>
        /// Counts, for one category, how many alarm conditions are breached at each severity,
        /// without stopping at the first Danger as GetAlarmLevel does. It returns an empty table
        /// for a null category, for one without a current AlarmLevel, or for one without
        /// measurements. Otherwise the keys are the numeric values of Danger, Warning and Alert.
        /// </summary>
        private static Hashtable AlarmLevelCount(CategoryView CurrentCategory)
        {
            try
            {
                Alarm.AlarmBusinessLogic _AlarmBL = new Alarm.AlarmBusinessLogic(true);

                Alarm.AlarmBusinessLogic.FieldsOnTrigger _CheckingField;

                double? _CheckingValue = null;

                int? _ValidOnDB = null;

                Hashtable _AlarmlevelCounter = new Hashtable();

                int _DangerCount = 0;
                int _WarningCount = 0;
                int _AlertCount = 0;

                if (CurrentCategory == null)
                    return _AlarmlevelCounter;

                if (CurrentCategory.AlarmLevel == null)
                    return _AlarmlevelCounter;

                if (MeasurementBusinessLogic.MeasurementAvailable(Convert.ToInt32(CurrentCategory.NodeID)) == false)
                    return _AlarmlevelCounter;

                List<Alarm.Alarm> _Alarms = CurrentCategory.AttachedAlarms;

                for (int i = 0; i < _Alarms.Count; i++)
                {
                    _CheckingField = _Alarms[i].TriggerField;

                    if (_Alarms[i].SafeModeAlarm != null)
                    {
                        _CheckingValue = MeasurementBusinessLogic.MaximumMeasurementValue(CurrentCategory.NodeID.Value, CurrentCategory.CategorySensor.SensorGroupType, _CheckingField, 1);

                        if (_CheckingValue != null)
                        {
                            if (_Alarms[i].SafeModeAlarm.IncludeLowerLimit)
                            {
                                // Each breached bound adds one to the Danger count.
                                if (_Alarms[i].SafeModeAlarm.LowerLimit > _CheckingValue)
                                {
                                    _DangerCount++;
                                }
                            }
                            else
                            {
                                if (_Alarms[i].SafeModeAlarm.LowerLimit >= _CheckingValue)
                                {
                                    _DangerCount++;
                                }
                            }

                            if (_Alarms[i].SafeModeAlarm.IncludeUpperLimit)
                            {
                                if (_Alarms[i].SafeModeAlarm.UpperLimit < _CheckingValue)
                                {
                                    _DangerCount++;
                                }
                            }
                            else
                            {
                                if (_Alarms[i].SafeModeAlarm.UpperLimit <= _CheckingValue)
                                {
                                    _DangerCount++;
                                }
                            }
                        }
                    }

                    if (_Alarms[i].AbsoluteModeAlarm != null)
                    {
                        for (int j = 0; j < _Alarms[i].AbsoluteModeAlarm.AbsoluteLevels.Count; j++)
                        {
                            switch (_Alarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].ValidOn)
                            {
                                case Alarm.AlarmBusinessLogic.ValidOn.One:
                                    _ValidOnDB = 1;

                                    break;
                                case Alarm.AlarmBusinessLogic.ValidOn.Five:
                                    _ValidOnDB = 5;

                                    break;
                                case Alarm.AlarmBusinessLogic.ValidOn.Ten:
                                    _ValidOnDB = 10;

                                    break;
                                default:
                                    _ValidOnDB = null;

                                    break;
                            }

                            _CheckingValue = MeasurementBusinessLogic.MaximumMeasurementValue(CurrentCategory.NodeID.Value, CurrentCategory.CategorySensor.SensorGroupType, _CheckingField, _ValidOnDB);

                            if (_CheckingValue > _Alarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].ThresholdValue)
                            {
                                // Absolute levels other than Danger, Warning and Alert are not
                                // counted.
                                if (_Alarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].AbsoluteAlarmLevel.LevelID == UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Danger.GetHashCode())
                                {
                                    _DangerCount++;
                                }
                                else if (_Alarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].AbsoluteAlarmLevel.LevelID == UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Warning.GetHashCode())
                                {
                                    _WarningCount++;
                                }
                                else if (_Alarms[i].AbsoluteModeAlarm.AbsoluteLevels[j].AbsoluteAlarmLevel.LevelID == UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Alert.GetHashCode())
                                {
                                    _AlertCount++;
                                }
                            }
                        }
                    }

                    if (_Alarms[i].RelativeModeAlarm != null)
                    {
                        double? _ReferenceValue = null;
                        double? _DangerDiff = null;
                        double? _WarningDiff = null;

                        _CheckingValue = MeasurementBusinessLogic.MaximumMeasurementValue(CurrentCategory.NodeID.Value, CurrentCategory.CategorySensor.SensorGroupType, _CheckingField, 1);

                        if (_Alarms[i].RelativeModeAlarm.Mode == Alarm.AlarmBusinessLogic.RelativeModes.ReferenceValue)
                        {
                            _ReferenceValue = _Alarms[i].RelativeModeAlarm.Reference.ReferenceValue;
                        }
                        else if (_Alarms[i].RelativeModeAlarm.Mode == Alarm.AlarmBusinessLogic.RelativeModes.OneBeforeLast)
                        {
                            _ReferenceValue = MeasurementBusinessLogic.OneBeforeLastMeasurementValue(CurrentCategory.NodeID.Value, CurrentCategory.CategorySensor.SensorGroupType, _Alarms[i].TriggerField);
                        }
                        else if (_Alarms[i].RelativeModeAlarm.Mode == Alarm.AlarmBusinessLogic.RelativeModes.StartingValue)
                        {
                            _ReferenceValue = MeasurementBusinessLogic.MaximumMeasurementValue(CurrentCategory.NodeID.Value, CurrentCategory.CategorySensor.SensorGroupType, _CheckingField, 0);
                        }

                        if (_ReferenceValue != null)
                        {
                            for (int j = 0; j < _Alarms[i].RelativeModeAlarm.RelativeLevels.Count; j++)
                            {
                                if (_Alarms[i].AlarmSensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.MassFlow ||
                                    _Alarms[i].AlarmSensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.RPM ||
                                    _Alarms[i].AlarmSensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Tempreture)

                                {
                                    _DangerDiff = (_ReferenceValue * _Alarms[i].RelativeModeAlarm.RelativeLevels[j].DangerDifference) / 100;

                                    _WarningDiff = (_ReferenceValue * _Alarms[i].RelativeModeAlarm.RelativeLevels[j].WarningDifference) / 100;
                                }
                                else
                                {
                                    _DangerDiff = _Alarms[i].RelativeModeAlarm.RelativeLevels[j].DangerDifference;

                                    _WarningDiff = _Alarms[i].RelativeModeAlarm.RelativeLevels[j].WarningDifference;
                                }

                                if (_Alarms[i].RelativeModeAlarm.RelativeLevels[j].LevelType == Alarm.AlarmBusinessLogic.RelativeLevelTypes.RaiseAlarmLevel) // Grand up
                                {
                                    if ((Math.Abs(_DangerDiff.Value) + _ReferenceValue) < _CheckingValue)
                                    {
                                        _DangerCount++;
                                    }
                                    else if ((Math.Abs(_WarningDiff.Value) + _ReferenceValue) < _CheckingValue)
                                    {
                                        _WarningCount++;
                                    }
                                }
                                else if (_Alarms[i].RelativeModeAlarm.RelativeLevels[j].LevelType == Alarm.AlarmBusinessLogic.RelativeLevelTypes.GrowingDown) // Grand Down
                                {
                                    if ((_ReferenceValue - Math.Abs(_DangerDiff.Value)) > _CheckingValue)
                                    {
                                        _DangerCount++;
                                    }
                                    else if ((_ReferenceValue - Math.Abs(_WarningDiff.Value)) > _CheckingValue)
                                    {
                                        _WarningCount++;
                                    }
                                }
                            }
                        }
                    }
                }

                // All three keys are present even when their counts are zero, so a caller can read
                // any of them without a missing-key check.
                _AlarmlevelCounter.Add(UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Danger.GetHashCode(), _DangerCount);
                _AlarmlevelCounter.Add(UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Warning.GetHashCode(), _WarningCount);
                _AlarmlevelCounter.Add(UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Alert.GetHashCode(), _AlertCount);
               
                return _AlarmlevelCounter;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "GetAlarmLevel(Views.TreeView.CategoryView CurrentCategory)");
            }
        }

        /// <summary>
        /// Counts breaches of one alarm against a given measurement instead of the stored maximum
        /// values. The sensor group decides which measured values are read, the trigger field picks
        /// one of them as the checking value, and the results are added to the counters in
        /// CountView.
        /// </summary>
        private void GetAlarmModeCount(MeasurementBase CurrentMeasurement, Alarm.Alarm CurrentAlarm, AlarmModeCountView CountView)
        {
            NodeBusinessLogic BL = new NodeBusinessLogic();

            double? AmpPrime = null;
            double? pAmp = null;
            double? peakAmp = null;
            double? ratioPeak = null;
            double? speed = null;
            double? _CheckingValue = null;

            // Each group reads what its measurement subclass provides. RPM, temperature and mass
            // flow give the prime value only. Ultrasound and acoustic give prime, peak, real peak
            // and crest factor. Accelerometers give prime, real peak, crest factor and speed.
            switch (CurrentMeasurement.Sensor.SensorGroupType)
            {
                case Sensor.SensorBusinessLogic.SensorGroups.RPM:
                case Sensor.SensorBusinessLogic.SensorGroups.Tempreture:
                case Sensor.SensorBusinessLogic.SensorGroups.MassFlow:
                   AmpPrime = CurrentMeasurement.MeasuredPrimeValue;
                    break;
                case Sensor.SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                    Measurement.HumidityMeasurement _humMeasurment = CurrentMeasurement as Measurement.HumidityMeasurement;
                    double? _temperature = _humMeasurment.MeasuredPrimeValue;
                    double? _humidity = _humMeasurment.MeasuredRelativeHumidityValue;
                    break;
                case Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                case Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                case Sensor.SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                case Sensor.SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                    Measurement.BasicMeasurement _BasicMeasurment = CurrentMeasurement as Measurement.BasicMeasurement;
                    AmpPrime = _BasicMeasurment.MeasuredPrimeValue;
                    pAmp = _BasicMeasurment.MeasuredPeakValue;
                    peakAmp = _BasicMeasurment.RealPeakValue;
                    ratioPeak = _BasicMeasurment.CrestFactor;
                    break;
                case Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                case Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                    Measurement.AcceleroStaticMeasurement _accelMeasurment = CurrentMeasurement as Measurement.AcceleroStaticMeasurement;
                    AmpPrime = _accelMeasurment.MeasuredPrimeValue;
                    peakAmp = _accelMeasurment.RealPeakValue;
                    ratioPeak = _accelMeasurment.CrestFactor;
                    speed = _accelMeasurment.Speed;
                    break;
            }

            // A trigger field not listed here, or a value the group does not provide, leaves
            // _CheckingValue null. Every lifted comparison below is then false, so nothing is
            // counted.
            switch (CurrentAlarm.TriggerField)
            {
                case Alarm.AlarmBusinessLogic.FieldsOnTrigger.USRMS:
                case Alarm.AlarmBusinessLogic.FieldsOnTrigger.Value:
                case Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration:
                case Alarm.AlarmBusinessLogic.FieldsOnTrigger.Temperature:
                case Alarm.AlarmBusinessLogic.FieldsOnTrigger.RPM:
                case Alarm.AlarmBusinessLogic.FieldsOnTrigger.MFL:
                    _CheckingValue = AmpPrime;
                    break;
                case Alarm.AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS:
                    _CheckingValue = pAmp;
                    break;
                case Alarm.AlarmBusinessLogic.FieldsOnTrigger.USPeak:
                case Alarm.AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration:
                    _CheckingValue = peakAmp;
                    break;
                case Alarm.AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor:
                case Alarm.AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration:
                    _CheckingValue = ratioPeak;
                    break;
                case Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed:
                    _CheckingValue = speed;
                    break;
            }

            if (CurrentAlarm.SafeModeAlarm != null)
            {
                if (CurrentAlarm.SafeModeAlarm.IncludeLowerLimit)
                {
                    if (CurrentAlarm.SafeModeAlarm.LowerLimit > _CheckingValue)
                    {
                        CountView._SafeDangerCnt++;
                    }
                }
                else
                {
                    if (CurrentAlarm.SafeModeAlarm.LowerLimit >= _CheckingValue)
                    {
                        CountView._SafeDangerCnt++;
                    }
                }

                if (CurrentAlarm.SafeModeAlarm.IncludeUpperLimit)
                {
                    if (CurrentAlarm.SafeModeAlarm.UpperLimit < _CheckingValue)
                    {
                        CountView._SafeDangerCnt++;
                    }
                }
                else
                {
                    if (CurrentAlarm.SafeModeAlarm.UpperLimit <= _CheckingValue)
                    {
                        CountView._SafeDangerCnt++;
                    }
                }
            }

            if (CurrentAlarm.AbsoluteModeAlarm != null)
            {
                for (int j = 0; j < CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels.Count; j++)
                {
                    if (_CheckingValue > CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels[j].ThresholdValue)
                    {
                        // The absolute counts keep only the highest severity seen. A Danger clears
                        // Warning and Alert. A Warning clears Alert and counts only when there is
                        // no Danger. An Alert counts only when there is neither Danger nor
                        // Warning. For example, with value 12 and levels in the order Alert 5,
                        // Warning 10, Danger 20, Alert becomes 1, then Warning becomes 1 and Alert
                        // is reset, and Danger is not reached.
                        if (CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels[j].AbsoluteAlarmLevel.LevelID == UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Danger.GetHashCode())
                        {
                            CountView._AbosluteWarningCnt = 0;
                            CountView._AbosluteAlertCnt = 0;
                            CountView._AbosluteDangerCnt++;
                        }
                        else if (CountView._AbosluteDangerCnt == 0)
                        {
                            if (Convert.ToInt32(CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels[j].AbsoluteAlarmLevel.LevelID)
                              == UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Warning.GetHashCode())
                            {
                                CountView._AbosluteAlertCnt = 0;
                                CountView._AbosluteWarningCnt++;
                            }
                            else if (Convert.ToInt32(CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels[j].AbsoluteAlarmLevel.LevelID)
                              == UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Alert.GetHashCode() && CountView._AbosluteWarningCnt == 0)
                            {
                                CountView._AbosluteAlertCnt++;
                            }

                        }
                    }
                }
            }

            if (CurrentAlarm.RelativeModeAlarm != null)
            {
                double? _ReferenceValue = null;
                double? _DangerDiff = null;
                double? _WarningDiff = null;

                if (CurrentAlarm.RelativeModeAlarm.Mode == Alarm.AlarmBusinessLogic.RelativeModes.ReferenceValue)
                {
                    _ReferenceValue = CurrentAlarm.RelativeModeAlarm.Reference.ReferenceValue;
                }
                else if (CurrentAlarm.RelativeModeAlarm.Mode == Alarm.AlarmBusinessLogic.RelativeModes.OneBeforeLast)
                {
                    // The OneBeforeLast and StartingValue references come from the measurement's
                    // own category. The OneBeforeLast reference is taken relative to this
                    // measurement's date.
                    MeasurementBusinessLogic _MeasurBL = new MeasurementBusinessLogic(Convert.ToInt32(CurrentMeasurement.CategoryID));

                    _ReferenceValue = _MeasurBL.RetrieveOneBeforeLastMeasurementValue(CurrentMeasurement.MeasuredDateTime, CurrentAlarm.TriggerField);
                }
                else if (CurrentAlarm.RelativeModeAlarm.Mode == Alarm.AlarmBusinessLogic.RelativeModes.StartingValue)
                {
                    MeasurementBusinessLogic _MeasurBL = new MeasurementBusinessLogic(Convert.ToInt32(CurrentMeasurement.CategoryID));

                    _ReferenceValue = _MeasurBL.RetrieveMaximumMeasurementValue(CurrentAlarm.TriggerField, 0);


                }

                if (_ReferenceValue != null)
                {
                    for (int j = 0; j < CurrentAlarm.RelativeModeAlarm.RelativeLevels.Count; j++)
                    {
                        if (CurrentAlarm.AlarmSensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.MassFlow ||
                                CurrentAlarm.AlarmSensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.RPM ||
                                CurrentAlarm.AlarmSensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Tempreture)

                        {
                            _DangerDiff = (_ReferenceValue * CurrentAlarm.RelativeModeAlarm.RelativeLevels[j].DangerDifference) / 100;

                            _WarningDiff = (_ReferenceValue * CurrentAlarm.RelativeModeAlarm.RelativeLevels[j].WarningDifference) / 100;
                        }
                        else
                        {
                            _DangerDiff = CurrentAlarm.RelativeModeAlarm.RelativeLevels[j].DangerDifference;

                            _WarningDiff = CurrentAlarm.RelativeModeAlarm.RelativeLevels[j].WarningDifference;
                        }

                        if (CurrentAlarm.RelativeModeAlarm.RelativeLevels[j].LevelType == Alarm.AlarmBusinessLogic.RelativeLevelTypes.RaiseAlarmLevel) // Grand up
                        {
                            if ((Math.Abs(_DangerDiff.Value) + _ReferenceValue) < _CheckingValue)
                            {
                                CountView._RelateUpDangerCnt++;
                            }
                            else if ((Math.Abs(_WarningDiff.Value) + _ReferenceValue) < _CheckingValue)
                            {
                                CountView._RelateUpWarningCnt++;
                            }
                        }
                        else if (CurrentAlarm.RelativeModeAlarm.RelativeLevels[j].LevelType == Alarm.AlarmBusinessLogic.RelativeLevelTypes.GrowingDown) // Grand Down
                        {
                            if ((_ReferenceValue - Math.Abs(_DangerDiff.Value)) > _CheckingValue)
                            {
                                CountView._RelateDownDangerCnt++;
                            }
                            else if ((_ReferenceValue - Math.Abs(_WarningDiff.Value)) > _CheckingValue)
                            {
                                CountView._RelateDownWarningCnt++;
                            }
                        }
                    }
                }
            }
        }

        public void ConvertUASLite(string _SchemaName)
        {
            _DataAccess.ConvertUASLite(_SchemaName);
        }

        public string GetPasteNodeName(int ParentID, string NodeName)
        {
            return _DataAccess.GetPasteNodeName(ParentID, NodeName);
        }
        
        /// <summary>
        /// Gets or sets the delegate held by this instance's data access object.
        /// </summary>
        public NodeInsertUpdateCounter NodeCounterDelegate
        {
            get { return _DataAccess.NodeCounterDelegate; }

            set { _DataAccess.NodeCounterDelegate = value; }
        }


        /// <summary>
        /// Returns the first cached category under the same parent, other than this one, whose
        /// sensor has the same settings according to SameSensorSettings, or null when there is
        /// none.
        /// </summary>
        public static CategoryView FindLastRelatedMeasurementNode(CategoryView _CatView)
        {
            return CategoryViews.Find((c) => { return ((c.ParentID == _CatView.ParentID) && (c.NodeID != _CatView.NodeID) && (c.CategorySensor.SameSensorSettings(_CatView.CategorySensor))); });
        }

        /// <summary>
        /// Resolves the ID through CategoryViews first; an unknown ID gives null.
        /// </summary>
        public static CategoryView FindLastRelatedMeasurementNode(int _CatgeoryID)
        {
            var _CatView = CategoryViews.Find((c) => { return (c.NodeID == _CatgeoryID); });

            if (_CatView != null)
                return FindLastRelatedMeasurementNode(_CatView);
            else
                return null;
        }

        /// <summary>
        /// Returns the given ID when a cached category has it, and null otherwise; no related
        /// category is searched for.
        /// </summary>
        public static int? FindLastRelatedMeasurementNodeID(int _CatgeoryID)
        {
            var _CatView = CategoryViews.Find((c) => { return (c.NodeID == _CatgeoryID); });

            if (_CatView != null)
                return _CatView.NodeID;
            else
                return null;
        }

        public int? GetAssetStatusOriginalParentID(int  _NodeID)
        {
            return _DataAccess.GetAssetStatusOriginalParentID(_NodeID) ;
        }

        public bool SendToWorkshop(int _NodeID)
        {
            return _DataAccess.SendToWorkshop(_NodeID);            
        }

        /// <summary>
        /// An asset currently in the workshop is moved under _ToNodeID. Any other asset only has
        /// its status set to InOperation, and _ToNodeID is not used.
        /// </summary>
        public bool SendToOperation(int _NodeID, int _ToNodeID)
        {
            var _TreeNode = NodeBusinessLogic.TreeNodes[_NodeID];

            if ((_TreeNode as NodeBaseView).AssetOperationType == AssetOperationTypes.Workshop)
            {
                return _DataAccess.SendToOperation(_NodeID, _ToNodeID);
            }
            else
                return _DataAccess.SetAssetStatus(_NodeID, AssetOperationTypes.InOperation);

            
        }

        public bool SetAssetStatus(int _NodeID, NodeBusinessLogic.AssetOperationTypes status)
        {
            return _DataAccess.SetAssetStatus(_NodeID, status);
        }
        
        public static List<DatabaseNode> GetDatabaseList(string schema_code)
        {
            NodeDataAccess _da = new NodeDataAccess();
            return _da.GetDatabaseList(schema_code);
        }

        public static TreeStructure GetEntireDatabaseForExportToSDT340(string schema_code, int DatabaseID)
        {
            NodeDataAccess _da = new NodeDataAccess();
            return _da.GetEntireDatabaseForExportToSDT340(schema_code, DatabaseID);
        }

        /// <summary>
        /// Restores into schema_code by switching search_path and restoring as a new database,
        /// without overwrite and without a measure list. The finally block switches back to the
        /// schema that was current on entry, so the connection returns to it whether the restore
        /// succeeds, returns false or throws.
        /// </summary>
        public static bool RestoreEntireDatabaseFromLUBExpert(string schema_code, DatabaseNode CurrentDatabase, Base_Classes.Statistics Counter)
        {
            NodeDataAccess _da = new NodeDataAccess();

            var _ShcemaName = DAShared.ConnectionSettings.Schema;

            try
            {
                // Schema names go through QuoteSchemaName before being placed in the statement.
                _da.ExecuteNonQuery(string.Format("SET search_path TO {0};", QuoteSchemaName(schema_code)), false);
                if (_da.RestoreDatabase(CurrentDatabase, false, true, null, Counter))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _da.ExecuteNonQuery(string.Format("SET search_path TO {0};", QuoteSchemaName(_ShcemaName)), false);
            }         
            
            
        }

        #endregion
    
	}
}
