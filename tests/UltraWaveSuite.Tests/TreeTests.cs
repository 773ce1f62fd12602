/*
 * Drives the node tree end to end against the shared database. Each test gets a throwaway branch
 * from BuildTree, works on it through the business-logic class, the tree and category dialogs or
 * MainForm, and reads the result back. BuildTree owns the branch's lifetime: it loads the default
 * database, or makes a temporary one when none is set. It then creates a uniquely named site with
 * fixed children, hands the site id to the test, and deletes the site and any database it made in
 * a finally block. Dialogs are driven through reflection, Call invoking private handlers and Set
 * writing control values by name, while Shape flattens a subtree to a string so a whole structure
 * is checked in one assertion.
 */
using System;
using System.Linq;
using System.Reflection;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Login;
using UltraWave_Suite.Node;
using Xunit;

namespace UltraWaveSuite.Tests
{
    [Collection("Database")]
    public class TreeTests
    {
        /// <summary>
        /// xUnit creates a new TreeTests object for each test, so each test has its own instance of
        /// this field; BuildTree and the test bodies all go through it.
        /// </summary>
        readonly NodeBusinessLogic bl = new NodeBusinessLogic();
        /// <summary>
        /// Shared and never filled: every SaveTreeNode call here passes this same empty list.
        /// </summary>
        static readonly System.Collections.Generic.List<UltraWave_Suite.SystemImage.SysImage> Icons = new System.Collections.Generic.List<UltraWave_Suite.SystemImage.SysImage>();

        /// <summary>
        /// Runs before every test, as xUnit constructs the class per test; BLShared.CurrentUser is
        /// static, so the null check logs in the system user only once and later tests reuse that
        /// login.
        /// </summary>
        public TreeTests()
        {
            // as MainForm's start does before the tree is shown
            if (BLShared.CurrentUser == null)
                BLShared.CurrentUser = LoginUserManager.RetrieveLoginUser(LoginUserManager.System_UserName, LoginUserManager.System_UserPwd);
        }

        /// <summary>
        /// Invokes a private instance handler by name with the form itself as sender and
        /// EventArgs.Empty. A misspelled name makes GetMethod return null and fails with a
        /// NullReferenceException, and an exception thrown inside the handler arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        static void Call(object form, string method)
        {
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// Searches all nested controls (searchAllChildren true) and takes the first match, so a
        /// name that is not on the form throws IndexOutOfRangeException on the empty array.
        /// </summary>
        static void Set(object form, string control, object value)
        {
            var c = ((System.Windows.Forms.Control)form).Controls.Find(control, true)[0];
            // Names starting with txtNode or txtCategoryName are written through Text, any other
            // control through a property called Value. So txtInterval gets 7 through Value, and
            // the value must match that property's type or SetValue throws.
            c.GetType().GetProperty(control.StartsWith("txtNode") || control.StartsWith("txtCategoryName") ? "Text" : "Value").SetValue(c, value);
        }

        // the tree dialog as MainForm.CreateNewNode / edit run it: load, type the name, save
        static int SaveNode(frmTreeNode frm, string name)
        {
            // The caller hands the dialog over; the using disposes it whether the save succeeds or
            // an assertion fails.
            using (frm)
            {
                Call(frm, "frmTreeNode_Load");
                Set(frm, "txtNodeName", name);
                Call(frm, "cmdSave_Click");
                // Completted is checked before TreeNodeID is read, so a failed save reports as a
                // status mismatch rather than as an empty nullable throwing on .Value.
                Assert.Equal(BLShared.UIStatus.Completted, frm.CurrentStatus);
                return frm.TreeNodeID.Value;
            }
        }

        /// <summary>
        /// New-entry mode takes the parent and the node type; edit mode uses the constructor with
        /// the node id instead, as the rename in NodeAssetAndPoint_ReadBackWithOrderAndParents
        /// does.
        /// </summary>
        static int New(int parent, NodeBusinessLogic.TreeNodeTypes340 type, string name)
        {
            return SaveNode(new frmTreeNode(BLShared.UIModes.NewEntry, parent, type), name);
        }

        // the tree of the start (trial: the demo database; without one, a database of its own) and in it a branch
        // Site -> Plant -> Pump (asset) -> DE, NDE (points, each with an ultrasound category), Plant2
        void BuildTree(Action<int> run)
        {
            // Holds the id of a database made here, so the finally block deletes only that one and
            // never an existing default database.
            int? own = null;
            // A CurrentDatabaseID still null after this load is taken to mean there is no default
            // database to build in.
            bl.LoadDefaultDatabase(null);
            if (BLShared.CurrentDatabaseID == null)
            {
                // The new database is made current and loaded again before the site is added under
                // it.
                own = BLShared.CurrentDatabaseID = bl.SaveAndRetrieveDatabase("TreeTests", null).NodeID;
                bl.LoadDefaultDatabase(null);
            }
            // The site name ends in the first 6 hex digits of a new Guid (format N has no
            // hyphens), e.g. TreeTests3fa85f. Repeated runs therefore never make same-named sites,
            // and the site is created before the try, so a failure here leaves nothing to delete.
            int site = bl.SaveTreeNode(BLShared.CurrentDatabaseID.Value, "TreeTests" + Guid.NewGuid().ToString("N").Substring(0, 6), "", Icons, null, NodeBusinessLogic.TreeNodeTypes340.None, Guid.Empty).Value;
            try
            {
                // Save order matters: tests take ChildNodes[0] as Plant, [1] as Plant2 and Pump's
                // first child as DE.
                int plant = bl.SaveTreeNode(site, "Plant", "", Icons, null, NodeBusinessLogic.TreeNodeTypes340.Location, Guid.Empty).Value;
                int pump = bl.SaveTreeNode(plant, "Pump", "", Icons, null, NodeBusinessLogic.TreeNodeTypes340.Asset, Guid.Empty).Value;
                // Each point gets one category named US with sensor 0x0201, so Shape prints a
                // point as DE(US).
                foreach (string point in new[] { "DE", "NDE" })
                    bl.SaveAndRetrieveCategory("US", bl.SaveTreeNode(pump, point, "", Icons, null, NodeBusinessLogic.TreeNodeTypes340.PointOfMeasure, Guid.Empty).Value, "0x0201");
                bl.SaveTreeNode(site, "Plant2", "", Icons, null, NodeBusinessLogic.TreeNodeTypes340.Location, Guid.Empty);
                bl.FillNodeList(site);
                run(site);
            }
            finally
            {
                // Deleting the site removes its whole subtree, as
                // CopyCutPasteDelete_KeepTheSubtree shows for a deleted node, so whatever a test
                // added under the site goes too.
                bl.DeleteNode(site);
                if (own != null)
                {
                    // The temporary database goes and the current id is set back to null, the
                    // state before BuildTree made it.
                    bl.DeleteNode(own.Value);
                    BLShared.CurrentDatabaseID = null;
                }
            }
        }

        /// <summary>
        /// Renders a subtree as Name(child,child) in ChildNodes order and leaves without
        /// parentheses; BuildTree's Pump prints Pump(DE(US),NDE(US)). Because order is kept,
        /// comparing Shape strings also checks the order of children.
        /// </summary>
        static string Shape(NodeBase n)
        {
            return n.NodeName + (n.ChildNodes.Count == 0 ? "" : "(" + string.Join(",", n.ChildNodes.Select(Shape)) + ")");
        }

        // Database -> node -> asset -> measurement point with its category, made and edited through the tree dialog,
        // reads back with order and parents.
        [Fact]
        public void NodeAssetAndPoint_ReadBackWithOrderAndParents()
        {
            BuildTree(site =>
            {
                // These nodes come after Plant and Plant2, which BuildTree already put under the
                // site.
                int plant = New(site, NodeBusinessLogic.TreeNodeTypes340.None, "Hall");
                int asset = New(plant, NodeBusinessLogic.TreeNodeTypes340.Asset, "Fan");
                int point1 = New(asset, NodeBusinessLogic.TreeNodeTypes340.PointOfMeasure, "Bearing DE");
                int point2 = New(asset, NodeBusinessLogic.TreeNodeTypes340.PointOfMeasure, "Bearing NDE");
                // Edit mode gets the parent and the node id; the save must return that same id, so
                // a rename updates the node instead of adding one.
                Assert.Equal(point2, SaveNode(new frmTreeNode(BLShared.UIModes.EditEntry, asset, point2), "Bearing NDE2"));
                var category = bl.SaveAndRetrieveCategory("Ultrasound", point1, "0x0201");

                // Hall is picked by id, as the site also holds BuildTree's Plant and Plant2.
                var p = bl.RetrieveEntireNode(site).ChildNodes.Single(n => n.NodeID == plant);
                Assert.Equal(new object[] { site, "Hall" }, new object[] { p.ParentID, p.NodeName });
                var a = p.ChildNodes.Single();
                Assert.Equal(new object[] { asset, plant, NodeBusinessLogic.TreeNodeTypes340.Asset }, new object[] { a.NodeID, a.ParentID, a.TreeNodeType340 });
                Assert.Equal(new[] { "Bearing DE", "Bearing NDE2" }, a.ChildNodes.Select(c => c.NodeName));
                // Bearing DE was saved first, so its NodeOrder must be the lower one, not only its
                // place in the list.
                Assert.True(a.ChildNodes[0].NodeOrder < a.ChildNodes[1].NodeOrder);
                Assert.All(a.ChildNodes, c => Assert.Equal(asset, c.ParentID));
                // The cast holds only if the point's single child comes back as a MeasurementNode;
                // its sensor id is compared to the one given.
                var cat = (MeasurementNode)a.ChildNodes[0].ChildNodes.Single();
                Assert.Equal(new object[] { category.NodeID, point1, "0x0201" }, new object[] { cat.NodeID, cat.ParentID, cat.CategoryDetail.CategorySensor.SoftID });
            });
        }

        // A measurement category made and edited through its dialog (sensor, dynamic mode, interval) reads back;
        // the interval menu sets the interval of several categories at once.
        [Fact]
        public void Category_NewAndEditThroughTheForm_AndIntervalMenu()
        {
            BuildTree(site =>
            {
                // ChildNodes[0] is Plant and its first child Pump, so points holds DE and NDE in
                // save order.
                int plant = bl.RetrieveEntireNode(site).ChildNodes[0].NodeID.Value;
                var points = bl.RetrieveEntireNode(bl.RetrieveEntireNode(plant).ChildNodes[0].NodeID.Value).ChildNodes;
                int de = points[0].NodeID.Value, id;
                using (var frm = new frmCategory(BLShared.UIModes.NewEntry, de))
                {
                    Call(frm, "frmCategory_Load");
                    // ucSensorList, ucMode and the interval controls are written through their
                    // Value property, per Set.
                    Set(frm, "ucSensorList", "0x0208");
                    Set(frm, "ucMode", (int)frmCategory.MeasurementMode.Dynamic);
                    Set(frm, "txtInterval", 7);
                    Set(frm, "cmbIntervelType", (int)NodeBusinessLogic.CategoryIntervels.Day);
                    Call(frm, "cmdSave_Click");
                    Assert.Equal(BLShared.UIStatus.Completted, frm.CurrentStatus);
                    id = frm.MeasurementNodeID.Value;
                }
                using (var frm = new frmCategory(BLShared.UIModes.EditEntry, de, id))
                {
                    Call(frm, "frmCategory_Load");
                    Set(frm, "txtInterval", 2);
                    Set(frm, "cmbIntervelType", (int)NodeBusinessLogic.CategoryIntervels.Week);
                    Call(frm, "cmdSave_Click");
                    Assert.Equal(BLShared.UIStatus.Completted, frm.CurrentStatus);
                }
                var cat = bl.RetrieveCategory(id);
                // The expected name and SoftID differ from the 0x0208 typed in, and the interval
                // is the 2 weeks of the edit, replacing the 7 days of the first save.
                Assert.Equal(new object[] { "Contact probe(DY-Ht)", de, "0x0308", 2, NodeBusinessLogic.CategoryIntervels.Week },
                    new object[] { cat.NodeName, cat.ParentID, cat.CategoryDetail.CategorySensor.SoftID, cat.CategoryDetail.CategoryIntervel, cat.CategoryDetail.IntervelType });

                // a LUBEsense category opened for edit shows its stored replenishment
                int lube = bl.SaveAndRetrieveCategory("LUBEsense1", de, "0x0222", null, null, null, null, 6, null, null, null, null, null, 1,
                    null, null, null, null, null, null, null, null, false).NodeID.Value;
                // The category is made directly with positional arguments; after Load the edit
                // dialog must show a SelectedReplenishment of 1.
                using (var frm = new frmCategory(BLShared.UIModes.EditEntry, de, lube))
                {
                    Call(frm, "frmCategory_Load");
                    Assert.Equal(1, ((UltraWave_Suite.Node.Forms.ucLubeCategory)frm.Controls.Find("ucLubeCategory", true)[0]).SelectedReplenishment);
                }

                // the interval menu (frmCategoryIntervel) on both points' categories
                int us = bl.RetrieveEntireNode(points[1].NodeID.Value).ChildNodes[0].NodeID.Value;
                // One call sets 1 Month on both categories, given as id strings; us is the US
                // category under NDE.
                Assert.True(bl.UpdateCategoryIntervels(1, NodeBusinessLogic.CategoryIntervels.Month, new System.Collections.Generic.List<string> { id.ToString(), us.ToString() }));
                Assert.All(new[] { id, us }, c => Assert.Equal(new object[] { 1, NodeBusinessLogic.CategoryIntervels.Month },
                    new object[] { bl.RetrieveCategory(c).CategoryDetail.CategoryIntervel, bl.RetrieveCategory(c).CategoryDetail.IntervelType }));
            });
        }

        // Copy/paste of a subtree keeps its children; a name taken gets a new one; a node can't go under a point
        // that holds categories; cut and drag move the node; copy all (DataTransfer) copies it too; delete takes the subtree.
        [Fact]
        public void CopyCutPasteDelete_KeepTheSubtree()
        {
            BuildTree(site =>
            {
                // ids[0] is Plant and ids[1] Plant2, following BuildTree's save order.
                var ids = bl.RetrieveEntireNode(site).ChildNodes.Select(n => n.NodeID.Value).ToArray();
                int plant = ids[0], plant2 = ids[1];
                int pump = bl.RetrieveEntireNode(plant).ChildNodes[0].NodeID.Value;
                int de = bl.RetrieveEntireNode(pump).ChildNodes[0].NodeID.Value;

                // The second copy of Pump into Plant2 finds the name taken and is named Pump (1),
                // as the Shape check shows; the source under Plant stays unchanged.
                Assert.True(bl.PasteNode(pump, plant2, NodeBusinessLogic.CopyTypes.Copy, NodeBusinessLogic.PasteTypes.Default, false));
                Assert.True(bl.PasteNode(pump, plant2, NodeBusinessLogic.CopyTypes.Copy, NodeBusinessLogic.PasteTypes.Default, false));
                Assert.Equal("Plant2(Pump(DE(US),NDE(US)),Pump (1)(DE(US),NDE(US)))", Shape(bl.RetrieveEntireNode(plant2)));
                Assert.Equal("Plant(Pump(DE(US),NDE(US)))", Shape(bl.RetrieveEntireNode(plant)));

                // DE already holds the US category, so pasting Plant2 under it returns false and
                // DE stays DE(US).
                Assert.False(bl.PasteNode(plant2, de, NodeBusinessLogic.CopyTypes.Copy, NodeBusinessLogic.PasteTypes.Default, false));
                Assert.Equal("DE(US)", Shape(bl.RetrieveEntireNode(de)));

                var copies = bl.RetrieveEntireNode(plant2).ChildNodes;
                // copies[1] is Pump (1); a cut moves it under Plant and leaves Plant2 with the
                // first copy only.
                Assert.True(bl.PasteNode(copies[1].NodeID.Value, plant, NodeBusinessLogic.CopyTypes.Cut, NodeBusinessLogic.PasteTypes.Default, false));
                Assert.Equal(plant, bl.RetrieveNode(copies[1].NodeID.Value).ParentID);
                Assert.Equal("Plant2(Pump(DE(US),NDE(US)))", Shape(bl.RetrieveEntireNode(plant2)));

                // copy all, as MainForm.cntCopyAll_Click / Paste run it
                DataTransfer.Instance.Clean();
                // DataTransfer.Instance is one shared object, so Clean runs before preparing and
                // again after pasting, keeping this clipboard state out of other tests.
                DataTransfer.Instance.PrepareDataForPaste(pump, 3, NodeBusinessLogic.TreeNodeTypes.Category, NodeBusinessLogic.CopyTypes.Copy, true);
                Assert.True(DataTransfer.Instance.IsValidPaste(2, plant2));
                DataTransfer.Instance.Paste(plant2, BLShared.CurrentDatabaseID.Value, true);
                DataTransfer.Instance.Clean();
                // The pasted pump is again named Pump (1), since the first copy still holds the
                // name Pump.
                Assert.Equal("Plant2(Pump(DE(US),NDE(US)),Pump (1)(DE(US),NDE(US)))", Shape(bl.RetrieveEntireNode(plant2)));

                var doomed = bl.RetrieveEntireNode(plant2).ChildNodes[0];
                var below = bl.RetrieveNodeIDs(doomed.NodeID.Value);
                // Five ids come back: the pump, DE, NDE and their two US categories, so the list
                // includes the node itself.
                Assert.Equal(5, below.Count);
                Assert.True(bl.DeleteNode(doomed.NodeID.Value));
                // RetrieveNodeIDs returns strings, hence int.Parse; a null for each id shows the
                // delete reached the categories too.
                Assert.All(below, id => Assert.Null(bl.RetrieveNode(int.Parse(id))));
            });
        }

        // An asset sent to the workshop goes, with its children, under the workshop database of the main tree,
        // marked, its way back kept; sent in operation it goes back; redundancy (backup) marks the whole asset.
        // The BL calls are the ones MainForm's menus run after their Yes/No question, then the tree is refreshed.
        [Fact]
        public void AssetStatus_WorkshopAndBackInOperation_Redundancy()
        {
            BuildTree(site =>
            {
                int plant = bl.RetrieveEntireNode(site).ChildNodes[0].NodeID.Value;
                int pump = bl.RetrieveEntireNode(plant).ChildNodes[0].NodeID.Value;
                using (var main = new UltraWave_Suite.MainForm())
                {
                    // utMainTree is found by name, as the form does not expose it.
                    var tree = (Infragistics.Win.UltraWinTree.UltraTree)main.Controls.Find("utMainTree", true)[0];
                    // Refreshes the tree through the private RefreshTree, then returns the key of
                    // Pump's parent, or null if Pump is not in the tree; keys are node ids as
                    // strings.
                    Func<string> parentShown = () => { main.GetType().GetMethod("RefreshTree", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null); return tree.GetNodeByKey(pump.ToString())?.Parent?.Key; };
                    Assert.Equal(plant.ToString(), parentShown());

                    Assert.True(bl.SendToWorkshop(pump));
                    // WorkShopDatabaseID is static on BLShared; after the refresh Pump hangs under
                    // that node.
                    Assert.Equal(BLShared.WorkShopDatabaseID.ToString(), parentShown());
                    // The original parent stays on record while the asset is away and reads null
                    // once it is back in operation.
                    Assert.Equal(plant, bl.GetAssetStatusOriginalParentID(pump));
                    Assert.All(bl.RetrieveNodeIDs(pump), id => Assert.Equal(NodeBusinessLogic.AssetOperationTypes.Workshop, bl.RetrieveNode(int.Parse(id)).AssetOperationType));

                    // SendToOperation is told the parent to return to explicitly.
                    Assert.True(bl.SendToOperation(pump, plant));
                    Assert.Equal(plant.ToString(), parentShown());
                    Assert.Null(bl.GetAssetStatusOriginalParentID(pump));
                    Assert.Equal("Pump(DE(US),NDE(US))", Shape(bl.RetrieveEntireNode(pump)));
                }

                // Runs after MainForm is disposed; every id from RetrieveNodeIDs, the pump's own
                // included, must carry the Backup mark.
                Assert.True(bl.SetAssetStatus(pump, NodeBusinessLogic.AssetOperationTypes.Backup));
                Assert.All(bl.RetrieveNodeIDs(pump), id => Assert.Equal(NodeBusinessLogic.AssetOperationTypes.Backup, bl.RetrieveNode(int.Parse(id)).AssetOperationType));
            });
        }

        // After a download of readings (MainForm's SDT170 download) the node cache is cleared and the default database
        // reloaded in the same data folder: the workshop database, whose id stays known, is read again for the tree.
        [Fact]
        public void ReloadAfterDownload_KeepsTheWorkshopNode()
        {
            BuildTree(site =>
            {
                // IsRescueDBLoaded is static and cleared first, so the reload runs with it false.
                NodeBusinessLogic.IsRescueDBLoaded = false;
                bl.ReloadDefaultDatabase(true);
                // TreeNodes is a static cache keyed by node id; the workshop's entry must come
                // back as a DatabaseView after the cache is rebuilt.
                Assert.IsType<UltraWave_Suite.Views.TreeView.DatabaseView>(NodeBusinessLogic.TreeNodes[BLShared.WorkShopDatabaseID]);
            });
        }

        // In a data folder made for the GARRALIA 340 (frmDatabase), the tree's category menu
        // opens frmCategory340; a category made there (sensor, sample rate, interval) and edited reads back.
        [Fact]
        public void Category340_NewAndEditInA340DataFolder()
        {
            // initial is the session schema to restore; folder is the schema the new data folder
            // must get: the license serial number, an underscore and the typed bits340.
            string initial = UltraWave_Suite.Database.DAShared.SessionSchema, folder = CheckInstall.Base_Classes.License.LicenseLogic.p_SerialNumber + "_bits340";
            // Creating the data folder changes these statics, so their values are kept for the
            // finally block.
            var device = BLShared.DataFolderDeviceType;
            int? database = BLShared.CurrentDatabaseID;
            try
            {
                using (var frm = new frmDatabase(BLShared.UIModes.NewDataFolder, initial))
                {
                    // Show creates the controls and handle before they are filled; these controls
                    // are set directly, not through Set.
                    frm.Show();
                    ((System.Windows.Forms.Control)frm.Controls.Find("ucSchema", true)[0]).Text = "bits340";
                    ((System.Windows.Forms.Control)frm.Controls.Find("txtDatabaseName", true)[0]).Text = "Plant 340";
                    ((System.Windows.Forms.RadioButton)frm.Controls.Find("GARRALIA340Btn", true)[0]).Checked = true;
                    Call(frm, "cmdSave_Click");
                }
                Assert.True(BLShared.IsGARRALIA340DataFolder);
                Assert.Equal(folder, UltraWave_Suite.Database.DAShared.CurrentSchema);
                // The database created by the dialog is found by name and made current, so the
                // nodes below go into it.
                BLShared.CurrentDatabaseID = bl.RetrieveDatabase("Plant 340").NodeID;
                // A Fan asset with one Bearing point below it, saved directly, gives the category
                // a parent.
                int point = bl.SaveTreeNode(bl.SaveTreeNode(BLShared.CurrentDatabaseID.Value, "Fan", "", Icons, null, NodeBusinessLogic.TreeNodeTypes340.Asset, Guid.Empty).Value,
                    "Bearing", "", Icons, null, NodeBusinessLogic.TreeNodeTypes340.PointOfMeasure, Guid.Empty).Value, id;
                using (var frm = new frmCategory340(BLShared.UIModes.NewEntry, point))
                {
                    // frmCategory340's load handler carries the same name as frmCategory's.
                    Call(frm, "frmCategory_Load");
                    Set(frm, "ucSensorList", "0x27");
                    Set(frm, "txtInterval", 3);
                    Set(frm, "cmbIntervelType", (int)NodeBusinessLogic.CategoryIntervels.Day);
                    Call(frm, "cmdSave_Click");
                    Assert.Equal(BLShared.UIStatus.Completted, frm.CurrentStatus);
                    id = frm.MeasurementNodeID.Value;
                }
                using (var frm = new frmCategory340(BLShared.UIModes.EditEntry, point, id))
                {
                    Call(frm, "frmCategory_Load");
                    // the "Time RMS" picker shows the stored 5 s as 00:00:05 (it was blank: custom format without a pattern)
                    var picker = (System.Windows.Forms.DateTimePicker)frm.Controls.Find("dateTimePicker", true)[0];
                    Assert.Equal("00:00:05", picker.Value.ToString(picker.CustomFormat));
                    Set(frm, "txtInterval", 2);
                    Set(frm, "cmbIntervelType", (int)NodeBusinessLogic.CategoryIntervels.Week);
                    Call(frm, "cmdSave_Click");
                    Assert.Equal(BLShared.UIStatus.Completted, frm.CurrentStatus);
                }
                var cat = bl.RetrieveCategory(id);
                // Sensor 0x27 typed in must read back as SoftID 0x0320 at sample rate 32000 and
                // name FlexID2(Ht-32k), with the interval changed from 3 days to 2 weeks.
                Assert.Equal(new object[] { "FlexID2(Ht-32k)", point, "0x0320", 32000, 2, NodeBusinessLogic.CategoryIntervels.Week },
                    new object[] { cat.NodeName, cat.ParentID, cat.CategoryDetail.CategorySensor.SoftID, cat.CategoryDetail.Samplerate, cat.CategoryDetail.CategoryIntervel, cat.CategoryDetail.IntervelType });
            }
            finally
            {
                BLShared.DataFolderDeviceType = device;
                BLShared.CurrentDatabaseID = database;
                // The folder's schema is dropped with cascade, and the connection and session
                // schemas are set back, so later tests in the collection run in the data folder
                // they started in.
                new UltraWave_Suite.SystemConfig.SysConfigBusinessLogic().ForceDropSchemaCascade(new System.Collections.Generic.List<string> { folder });
                UltraWave_Suite.Database.DAShared.ConnectionSettings.Schema = initial;
                UltraWave_Suite.Database.DAShared.SetSessionSchema(initial);
            }
        }

        // Expand all / collapse all open and close the whole branch of the active node, and refresh keeps what is
        // open; refresh reads the tree again (a node saved meanwhile shows) with the same active node; the list menu's
        // expand / collapse do the same on the survey list of the active tab.
        [Fact]
        public void ExpandCollapseAll_AndRefresh()
        {
            BuildTree(site =>
            {
                var surveys = new UltraWave_Suite.SurveyList.SurveyListBusinessLogic(UltraWave_Suite.SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);
                // The name carries the site id, so each run gets its own survey list, removed in
                // the finally below.
                int list = surveys.SaveAndRetriveSurveyList("Round" + site).SurverListID.Value;
                try
                {
                    using (var main = new UltraWave_Suite.MainForm())
                    {
                        var tree = (Infragistics.Win.UltraWinTree.UltraTree)main.Controls.Find("utMainTree", true)[0];
                        Func<Infragistics.Win.UltraWinTree.UltraTreeNode, bool, bool> all = null;
                        // True when every node with children in the branch has Expanded equal to
                        // open; leaves are skipped. Declared null first so the lambda can call
                        // itself.
                        all = (n, open) => n.Nodes.Count == 0 || (n.Expanded == open && n.Nodes.All(c => all(c, open)));
                        // A first refresh fills the tree, so the site can be found by key.
                        Call(main, "refreshToolStripMenuItem1_Click");
                        tree.ActiveNode = tree.GetNodeByKey(site.ToString());
                        Call(main, "mnuExpandAll_Click");
                        // The refresh comes between expand-all and the check, so the check also
                        // covers what refresh keeps open.
                        Call(main, "refreshToolStripMenuItem1_Click");
                        Assert.True(all(tree.GetNodeByKey(site.ToString()), true));
                        Call(main, "mnuCollapseAll_Click");
                        Assert.True(all(tree.ActiveNode, false));

                        int hall = bl.SaveTreeNode(site, "Hall", "", Icons, null, NodeBusinessLogic.TreeNodeTypes340.Location, Guid.Empty).Value;
                        Call(main, "refreshToolStripMenuItem1_Click");
                        Assert.Equal(site.ToString(), tree.GetNodeByKey(hall.ToString()).Parent.Key);
                        Assert.Equal(site.ToString(), tree.ActiveNode.Key);

                        // Keeps only the point-of-measure nodes under the site, DE and NDE, as the
                        // survey list's items.
                        var points = bl.RetrieveNodeIDs(site).Where(id => bl.RetrieveNode(int.Parse(id)).TreeNodeType340 == NodeBusinessLogic.TreeNodeTypes340.PointOfMeasure).ToArray();
                        Assert.True(surveys.SaveSurveyListItemsForSurvey270(list, points));
                        // The private survey tree of the 270 tab, read by reflection and then made
                        // the active list.
                        var rounds = main.GetType().GetField("utSDT270", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
                        main.FillSurveyListGARRALIA270();
                        // as the SDT270 tab sets it (utabTopPane_ActiveTabChanged)
                        main.GetType().GetField("_ActiveSurveyList", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, rounds);
                        Call(main, "ExpandList");
                        var round = ((Infragistics.Win.UltraWinTree.UltraTree)rounds).GetNodeByKey(list.ToString());
                        // One item per point, so the round has children to expand and collapse.
                        Assert.Equal(2, round.Nodes.Count);
                        Assert.True(all(round, true));
                        Call(main, "CollapseList");
                        Assert.True(all(round, false));
                    }
                }
                finally
                {
                    // Runs inside BuildTree's action, before the site itself is deleted.
                    new UltraWave_Suite.SurveyList.SurveyList270DataAccess().DeleteSurveyList(list);
                }
            });
        }

        // A name pasted into the tree dialog with a character above code 32767 (Korean here) is saved without it.
        [Fact]
        public void NodeName_WithAHighCharacter_IsSavedWithoutIt()
        {
            BuildTree(site =>
            {
                int node = New(site, NodeBusinessLogic.TreeNodeTypes340.None, "Pu\uD55Cmp room");
                Assert.Equal("Pump room", bl.RetrieveNode(node).NodeName);
            });
        }

        // Cut and pasted below a node, a node comes right after it, each node keeping an order of its own.
        [Fact]
        public void CutPasteBelow_PutsTheNodeRightAfterTheTarget()
        {
            BuildTree(site =>
            {
                // Children at the start: Plant and Plant2 from BuildTree, then A, B and C in save
                // order.
                int a = New(site, NodeBusinessLogic.TreeNodeTypes340.None, "A");
                New(site, NodeBusinessLogic.TreeNodeTypes340.None, "B");
                int c = New(site, NodeBusinessLogic.TreeNodeTypes340.None, "C");
                // C, cut and pasted below A, lands between A and B, pushing B to the end.
                Assert.True(bl.PasteNode(c, a, NodeBusinessLogic.CopyTypes.Cut, NodeBusinessLogic.PasteTypes.PasteBelow, false));
                var children = bl.RetrieveEntireNode(site).ChildNodes;
                Assert.Equal(new[] { "Plant", "Plant2", "A", "C", "B" }, children.Select(n => n.NodeName));
                // The distinct count equal to the count means no two siblings share a NodeOrder.
                Assert.Equal(children.Count, children.Select(n => n.NodeOrder).Distinct().Count());
            });
        }

        // Paste and drag check the depth of the branch below the target: a node without children may go below a node above the
        // last tree level, but not below a node at it, where the tree menu adds no node either (it was let through at any depth).
        [Fact]
        public void PasteLeaf_BelowANodeAtTheLastLevel_IsRefused()
        {
            BuildTree(site =>
            {
                using (var main = new UltraWave_Suite.MainForm())
                {
                    // Run before _LastTreeNodeLevel is read on the next line.
                    main.GetType().GetMethod("SetDeviceMenu", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null);
                    int last = (int)main.GetType().GetField("_LastTreeNodeLevel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
                    var chain = new System.Collections.Generic.List<int> { site };
                    // chain[0] is the site at level 1; each pass adds L2, L3 and so on until chain
                    // holds last nodes. For last = 5, chain ends with L5 at tree level 5.
                    while (chain.Count < last) // the site is at level 1, under the database
                        chain.Add(bl.SaveTreeNode(chain.Last(), "L" + (chain.Count + 1), "", Icons, null, NodeBusinessLogic.TreeNodeTypes340.None, Guid.Empty).Value);
                    main.GetType().GetMethod("RefreshTree", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null);
                    var tree = (Infragistics.Win.UltraWinTree.UltraTree)main.Controls.Find("utMainTree", true)[0];
                    // Plant2 has no children, so it is the leaf being placed.
                    var leaf = tree.GetNodeByKey(bl.RetrieveEntireNode(site).ChildNodes.Single(n => n.NodeName == "Plant2").NodeID.ToString());
                    // IsValidDepth is private and chosen by its two UltraTreeNode parameters: the
                    // target first, then the node to place.
                    var depthCheck = main.GetType().GetMethod("IsValidDepth", BindingFlags.Instance | BindingFlags.NonPublic, null,
                        new[] { typeof(Infragistics.Win.UltraWinTree.UltraTreeNode), typeof(Infragistics.Win.UltraWinTree.UltraTreeNode) }, null);
                    Func<int, bool> below = target => (bool)depthCheck.Invoke(main, new object[] { tree.GetNodeByKey(target.ToString()), leaf });
                    Assert.Equal(new[] { last - 1, last }, new[] { tree.GetNodeByKey(chain[last - 2].ToString()).Level, tree.GetNodeByKey(chain[last - 1].ToString()).Level });
                    // The leaf is accepted below the node one level above the last and refused
                    // below the node at the last level.
                    Assert.Equal(new[] { true, false }, new[] { below(chain[last - 2]), below(chain[last - 1]) });
                }
            });
        }

        // Copied and pasted above a node, the copy comes right before it, each node keeping an order of its own.
        [Fact]
        public void CopyPasteAbove_PutsTheCopyRightBeforeTheTarget()
        {
            BuildTree(site =>
            {
                New(site, NodeBusinessLogic.TreeNodeTypes340.None, "A");
                int b = New(site, NodeBusinessLogic.TreeNodeTypes340.None, "B");
                int c = New(site, NodeBusinessLogic.TreeNodeTypes340.None, "C");
                // The copy of C meets the taken name and becomes C (1); pasted above B, it lands
                // between A and B while the original C keeps its place.
                Assert.True(bl.PasteNode(c, b, NodeBusinessLogic.CopyTypes.Copy, NodeBusinessLogic.PasteTypes.PasteAbove, false));
                var children = bl.RetrieveEntireNode(site).ChildNodes;
                Assert.Equal(new[] { "Plant", "Plant2", "A", "C (1)", "B", "C" }, children.Select(n => n.NodeName));
                // The distinct count equal to the count means the inserted copy shares no
                // NodeOrder with a sibling.
                Assert.Equal(children.Count, children.Select(n => n.NodeOrder).Distinct().Count());
            });
        }
    }
}
