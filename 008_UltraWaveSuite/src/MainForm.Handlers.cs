/*
 * Runs the main window's start and end and holds its shared state, along with handlers for the
 * tree, measurement grid, status bar, menus, reports and background checks. Load prepares the
 * layout, menus and status bar, opens the default data folder (as the system user when nobody is
 * logged in), then subscribes to database notifications and marshals them to the UI thread. Shown
 * closes the splash, applies the saved layout and starts the consistency, background and update
 * checks. Most handlers check rights through LoginUserManager.AllowToProceed, do their work,
 * reload the tree or measurement list and route exceptions to DisplayException. FormClosing writes
 * the window state into BLShared.LayoutSettings before stopping threads and closing graph windows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTree;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Basic_Trending;
using UltraWave_Suite.DomainGraphs;
using UltraWave_Suite.Login;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Narration;
using UltraWave_Suite.Node;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.TimeManagement;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite
{
    /// <summary>Shows a notice (update available, to-do list…); the type says what a click opens.</summary>
    public delegate void DelegatePopupNew(string Title, string Text, string LinkText, Image Picture, MainForm.PopupTypes Type);

    /// <summary>Shows what another client of the database changed.</summary>
    public delegate void DelegatePopupNotification(PostgreSQL.Notification.NotificationTypes Type, string Schema, string Sender, string Text);

    /// <summary>
    /// The main window's start (constructor, Load, Shown, closing), its shared state and the
    /// handlers the designer pieces wire that no other piece defines.
    /// </summary>
    public partial class MainForm
    {
        private ResourceManager _NodeResManager = new ResourceManager("UltraWave_Suite.Node.NodeStrings", Assembly.GetExecutingAssembly());
        private ComponentResourceManager _ResForm = new ComponentResourceManager(typeof(MainForm));
        /// <summary>
        /// One shared instance obtained through GetInstance; Load attaches this form's handler to
        /// its NotificationReceived event.
        /// </summary>
        private Postgres.NotificationBusinessLogic _NotificationManager = Postgres.NotificationBusinessLogic.GetInstance();

        private NodeBusinessLogic.CopyTypes _CopyType = NodeBusinessLogic.CopyTypes.None;
        private NodeBusinessLogic.PasteTypes _PasteType = NodeBusinessLogic.PasteTypes.Default;
        private List<string> _270ExpandedList = new List<string>();
        private List<string> _170ExpandedList = new List<string>();
        /// <summary>
        /// CategoryID keys of the point rows the user expanded in the measurement grid. Expansions
        /// made while _MeasureAutoExpand is set are not recorded, and collapsing a row removes its
        /// key.
        /// </summary>
        private List<string> _MeasureExpandedList = new List<string>();
        private List<int> _SourceListItemIDs = new List<int>();
        private string _ActiveMeasure = string.Empty;
        private int lastAlertSelected = -1;
        private int lastWarningSelected = -1;
        private int lastDangerSelected = -1;
        /// <summary>
        /// Set by KeyDown in the tree and cleared by KeyUp, so KeyUp only acts on releases whose
        /// press reached the tree.
        /// </summary>
        private bool treeKeyDown = false;
        /// <summary>
        /// Type of the most recent notice. The alert's link opens the window for this type, so a
        /// newer notice replaces what an older one's link would open.
        /// </summary>
        private PopupTypes _PopupType = PopupTypes.none;
        /// <summary>
        /// The latest to-do summary from the background check, handed to frmToDoListSummary when
        /// the to-do notice is clicked; it is null until the first check ends.
        /// </summary>
        private Node.ToDoList.ToDoListSummary _ToDoListSummary;

        /// <summary>
        /// The resource manager, expanded list and popup delegates are created before
        /// InitializeComponent, and the navigator is wired after it, once ultraPictureBox1 exists.
        /// m_DelegatePopupNotification is the delegate Load's notification handler passes to
        /// BeginInvoke, so it must be set before Load runs. The tree and the measurement grid are
        /// double-buffered.
        /// </summary>
        public MainForm()
        {
            _ResManager = new ResourceManager("UltraWave_Suite.MainStrings", Assembly.GetExecutingAssembly());
            _ExpandedList = new List<string>();
            m_DelegatePopup = new DelegatePopupNew(ShowPopupNew);
            m_DelegatePopupNotification = new DelegatePopupNotification(ShowNotification);
            InitializeComponent();
            // the tab tooltip that utmMidiManager_MouseEnterElement fills
            info = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            _Navigator = new Navigation.Navigator(ultraPictureBox1);
            _Navigator.MouseClick += Navigator_MouseClick;
            _Navigator.SelectNode += SelectNode;
            SetDoubleBuffered(utMainTree);
            SetDoubleBuffered(ugMeasurementList);
        }

        #region Start and end

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // An empty layout is created when none was loaded, so the later layout steps and
                // FormClosing always find an object.
                if (BLShared.LayoutSettings == null)
                {
                    BLShared.LayoutSettings = new LayoutConfig();
                }
                SetLayoutVariables();
                ArrangeMenusGeneral();
                AddUILanguageMenu();
                SetMeasurementGridColumnHeaders();
                usStateBar.Panels["kDBHost"].Text = Database.DAShared.GetDBHostName();
                usStateBar.Panels["kSystemDate"].Text = SystemDateTime.Today.ToShortDateString();

                // The default data folder is loaded before notifications are hooked up, so the
                // first notification arrives with the session schema and tree already in place.
                LoadDefaultDatabase();

                // The event is handled through BeginInvoke, which queues ShowNotification on the
                // form's thread without waiting for it; this requires the window handle, which
                // exists during Load.
                _NotificationManager.NotificationReceived += (type, schema, from, text) => BeginInvoke(m_DelegatePopupNotification, type, schema, from, text);
                // A failure to start notifications is logged only as a warning, so the window
                // still opens without them; the outer catch handles every other failure in Load.
                try
                {
                    _NotificationManager.InitializeNotification();
                }
                catch (Exception ex)
                {
                    Log.Instance.LogMsg("Notifications of other clients are off: " + ex.Message, Log.Level.Warning);
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "MainForm_Load(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Runs once, when the window is first displayed. The splash closes first, then the saved
        /// layout is applied, and the consistency, background and update checks start in that
        /// order. Any exception goes to DisplayException.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // The splash stays until the main window shows.
                Program.CloseSplash();
                ApplyLayoutSettings();
                // DbSetupBusinessLogic.DatabaseUpdated is passed through, so the consistency check
                // is told whether the setup step updated the database.
                CheckDatabaseConsistency(DatabaseSetup.DbSetupBusinessLogic.DatabaseUpdated);
                StartBackgroundCheck();
                CheckUASUpdate();
            }
            catch (Exception ex)
            {
                DisplayException(ex, "MainForm_Shown(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Copies the window state into the in-memory BLShared.LayoutSettings, then stops the
        /// update thread, the scheduler, the live tile window and every graph window. Errors here
        /// are only logged, never shown, so closing always continues.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (BLShared.LayoutSettings != null)
                {
                    LayoutConfig layout = BLShared.LayoutSettings;
                    layout.UserID = BLShared.CurrentUser != null ? BLShared.CurrentUser.UserID : null;
                    DatabaseView database = BLShared.CurrentDatabaseID != null ? NodeBusinessLogic.TreeNodes[BLShared.CurrentDatabaseID] as DatabaseView : null;
                    // A database node 12 under parent 3 is stored as "12,3". With no current data
                    // folder, or a node that is not a DatabaseView, the value is empty.
                    layout.DatabaseNode = database != null ? database.NodeID + "," + database.ParentID : string.Empty;
                    // Tree keys are node ids as text, which is why the active node's Key goes
                    // through Convert.ToInt32 here and in many handlers below.
                    layout.SelectedNodeID = utMainTree.ActiveNode != null ? (int?)Convert.ToInt32(utMainTree.ActiveNode.Key) : null;
                    layout.MeasureActive = GetActiveMeasurement();
                    layout.MeasureSelected = GetSelectedMeasurementRows();
                    layout.Selected270survey = GetSelectedSurvey(utSDT270);
                    layout.Selected170survey = GetSelectedSurvey(utSDT170);
                    layout.MeasureFilter = txtDavFilter.Text;
                    layout.FilterVisible = pDavFilter.Visible ? 1 : 0;
                    layout.TopTabSelectedIndex = utabTopPane.SelectedTab != null ? utabTopPane.SelectedTab.Index : 0;
                    layout.BottomTabSelectedIndex = utBottomPane.SelectedTab != null ? utBottomPane.SelectedTab.Index : 0;
                    layout.DockManagerVersion = BLShared.DocManagerVersion;
                }
                StopThread_StartupCheckUpdates();
                // The scheduler is stopped before it is closed, and the field is cleared
                // afterwards, so the null test guards against a second close.
                if (m_frmTimeManagementScheduler != null)
                {
                    m_frmTimeManagementScheduler.Stop();
                    m_frmTimeManagementScheduler.Close();
                    m_frmTimeManagementScheduler = null;
                }
                if (_LiveTileViewForm != null && !_LiveTileViewForm.IsDisposed)
                {
                    _LiveTileViewForm.Close();
                }
                TrendingGraph.RemoveAllGraphs_StatTrend();
                DomainGraph.RemoveAllTimeDomainGraphs();
                DomainGraph.RemoveAllFrequencyDomainGraphs();
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Closing: " + ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Shows the tree of the default data folder, the user logged in as the program's system
        /// user.
        /// </summary>
        private void LoadDefaultDatabase()
        {
            // The system user is only a fallback: a user already set keeps the session, which is
            // also what lets ReloadDataFolder reuse this method.
            if (BLShared.CurrentUser == null)
            {
                BLShared.CurrentUser = LoginUserManager.RetrieveLoginUser(LoginUserManager.System_UserName, LoginUserManager.System_UserPwd);
            }
            // The data folder's current (trial: demo), rescue and workshop databases and their nodes.
            new NodeBusinessLogic().LoadDefaultDatabase(null);
            SetDeviceMenu();
            SetPanelDataFolderInfo();
            // The Contains check keeps the current database's key in _ExpandedList at most once,
            // even across repeated reloads.
            if (BLShared.CurrentDatabaseID != null && !_ExpandedList.Contains(BLShared.CurrentDatabaseID.ToString()))
            {
                _ExpandedList.Add(BLShared.CurrentDatabaseID.ToString());
            }
            // The cast selects the overload that takes a grease-gun list; null passes no list.
            DisplayDefaultDatabaseTree((List<GreaseGun.GreaseGun>)null);
            SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
            // The KPI menu check is taken from the stored system setting each time the data folder
            // loads.
            mnuShowIntervalComplianceKPI.Checked = sysConfig.GetShowIntervalComplianceShowKPI();
        }

        #endregion

        #region Errors, popups, notifications

        /// <summary>
        /// Logs the error (as the program's exceptions do: message, module, function) and shows
        /// its message.
        /// </summary>
        private void DisplayException(Exception ex, string FunctionName)
        {
            // Exceptions of the two types tested here are not logged by this method. Any other
            // exception is logged with module, function name and stack trace before its message is
            // shown.
            if (!(ex is GARRALIAException) && !(ex is SDTException))
            {
                Log.Instance.LogMsg(ex.Message + ": Module Name - MainForm : FunctionName - " + FunctionName + Environment.NewLine + ex.StackTrace, Log.Level.Error);
            }
            // The cursor is reset before the message box, because callers such as SendInOperation
            // set WaitCursor before the failing work.
            Cursor = Cursors.Default;
            MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Builds a desktop alert with the link text as its footer. Only one type is kept, in
        /// _PopupType, so when two notices arrive close together, both links open the later one's
        /// window.
        /// </summary>
        private void ShowPopupNew(string Title, string Text, string LinkText, Image Picture, PopupTypes Type)
        {
            // The link of the notice (NotificationAlert_LinkClicked) opens the window of its type.
            _PopupType = Type;
            UltraDesktopAlertShowWindowInfo info = new UltraDesktopAlertShowWindowInfo();
            info.Caption = Title;
            info.Text = Text;
            info.FooterText = LinkText;
            info.Image = Picture;
            notificationAlert.Show(info);
        }

        /// <summary>
        /// Maps a notice type to the window it opens. The update forms open through GetInstance,
        /// the device and database settings through the same handlers as their menus, and the to-do
        /// summary as a modal dialog fed with _ToDoListSummary. PopupTypes.none and any other value
        /// open nothing.
        /// </summary>
        private void OpenPopup(PopupTypes Type)
        {
            switch (Type)
            {
                case PopupTypes.UASupdate:
                    UASUpdate.UpdateForm.GetInstance(this);
                    break;
                case PopupTypes.DatabaseServerUpdate:
                    UASUpdate.DatabaseUpdateForm.GetInstance(this);
                    break;
                case PopupTypes.Deviceupdate:
                    mnuConnectedDevice_Click(this, EventArgs.Empty);
                    break;
                case PopupTypes.ServerConnectionLost:
                    mnuDatabaseSettings_Click(this, EventArgs.Empty);
                    break;
                case PopupTypes.TodoList:
                    new Node.Forms.frmToDoListSummary(_ToDoListSummary).ShowDialog(this);
                    break;
            }
        }

        private void NotificationAlert_LinkClicked(object sender, DesktopAlertLinkClickedEventArgs e)
        {
            OpenPopup(_PopupType);
        }

        /// <summary>
        /// Another client changed the open data folder: its tree is read again and the change is
        /// shown in the status bar.
        /// </summary>
        private void ShowNotification(PostgreSQL.Notification.NotificationTypes Type, string Schema, string Sender, string Text)
        {
            // Notifications about another schema are dropped, so only changes to the open data
            // folder's schema are shown and reloaded.
            if (Schema != Database.DAShared.SessionSchema)
            {
                return;
            }
            // The tooltip text has the form "Type (Sender): Text" and replaces whatever the panel
            // showed before, including the to-do counts.
            usStateBar.Panels["kDataFolder"].ToolTipText = Type + " (" + Sender + "): " + Text;
            // An OpenDatabase notice only updates the tooltip; every other type reads the whole
            // tree again.
            if (Type != PostgreSQL.Notification.NotificationTypes.OpenDatabase)
            {
                RefreshTree();
            }
        }

        #endregion

        #region Tree helpers

        /// <summary>Reads the tree again from the database and reselects the active node.</summary>
        private void RefreshTree()
        {
            // The active node's id is saved first, because the reload rebuilds every tree node and
            // the old node object is gone.
            int? activeNodeID = utMainTree.ActiveNode != null ? (int?)Convert.ToInt32(utMainTree.ActiveNode.Key) : null;
            // the node cache (current, workshop and rescue databases) is read again, as after an import
            NodeBusinessLogic.IsRescueDBLoaded = false;
            BLShared.WorkShopDatabaseID = null;
            new NodeBusinessLogic().ReloadDefaultDatabase(false);
            DisplayDefaultDatabaseTree((List<GreaseGun.GreaseGun>)null);
            // The node is selected again only if its key still exists after the reload, for
            // example not after another client deleted it; its data is then loaded again.
            if (activeNodeID != null && utMainTree.GetNodeByKey(activeNodeID.ToString()) != null)
            {
                UltraTreeNode node = utMainTree.GetNodeByKey(activeNodeID.ToString());
                utMainTree.ActiveNode = node;
                node.Selected = true;
                LoadDataForSelectedNode(node);
            }
        }

        private void DisplayDefaultDatabaseTree()
        {
            DisplayDefaultDatabaseTree((List<GreaseGun.GreaseGun>)null);
        }

        /// <summary>
        /// These overloads shorten calls to the four-argument DisplayDefaultDatabaseTree: the
        /// parameterless one passes a null grease-gun list, and the others pass false for the
        /// omitted flags and null for the last argument.
        /// </summary>
        private void DisplayDefaultDatabaseTree(int ActiveNodeID)
        {
            DisplayDefaultDatabaseTree(ActiveNodeID, false, false, null);
        }

        private void DisplayDefaultDatabaseTree(int ActiveNodeID, bool RefreshLists)
        {
            DisplayDefaultDatabaseTree(ActiveNodeID, RefreshLists, false, null);
        }

        /// <summary>
        /// Entry points that let other code refill the utSDT270 or utSDT170 survey tree.
        /// </summary>
        public void FillSurveyListGARRALIA270()
        {
            FillSurveyList(utSDT270);
        }

        public void FillSurveyListGARRALIA170()
        {
            FillSurveyList(utSDT170);
        }

        /// <summary>Selects the survey nodes GetSelectedSurvey recorded ("listKey" or "listKey,tag").</summary>
        private void SelectSurvey(UltraTree SurveyList, List<string> Selected)
        {
            // With no saved selection, nothing is selected.
            if (Selected == null)
            {
                return;
            }
            foreach (string item in Selected)
            {
                // An entry "15" selects list node 15 itself. An entry "15,42" selects every child
                // of list 15 whose Tag text is "42". Lists that no longer exist are skipped.
                string[] parts = item.Split(',');
                UltraTreeNode list = SurveyList.GetNodeByKey(parts[0]);
                if (list == null)
                {
                    continue;
                }
                if (parts.Length == 1)
                {
                    list.Selected = true;
                    continue;
                }
                foreach (UltraTreeNode child in list.Nodes)
                {
                    if (child.Tag != null && child.Tag.ToString() == parts[1])
                    {
                        child.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Marks a point whose next reading is overdue (clock) or whose last reading was not
        /// collected (warning).
        /// </summary>
        private void CheckOverdueMeasurement(UltraTreeNode Node, CategoryView Category)
        {
            if (Node == null || Category == null)
            {
                return;
            }
            bool dataNotCollected;
            // OverdueTotalDays returns the overdue time in days and sets dataNotCollected. Both
            // icons can appear, the warning before the clock; zero or less days adds no clock.
            double overdueDays = NodeBusinessLogic.OverdueTotalDays(Category, out dataNotCollected);
            if (dataNotCollected)
            {
                Node.RightImages.Add(Properties.Resources.warning_icon);
            }
            if (overdueDays > 0)
            {
                Node.RightImages.Add(Properties.Resources.IconClock7);
            }
        }

        /// <summary>
        /// Puts an asset of the workshop back in operation under the given node and records the
        /// event on its points.
        /// </summary>
        private bool SendInOperation(int NodeID, int? TargetNodeID, bool SamePath)
        {
            try
            {
                // With no target the method returns false before the cursor changes; the finally
                // block still resets the cursor.
                if (TargetNodeID == null)
                {
                    return false;
                }
                Cursor = Cursors.WaitCursor;
                NodeBusinessLogic nodeBL = new NodeBusinessLogic();
                // The narrative event, the log entry and the tree reload only follow a successful
                // move; false leaves the tree untouched.
                if (!nodeBL.SendToOperation(NodeID, TargetNodeID.Value))
                {
                    return false;
                }
                // The back-to-operation event is added for the points that GetCategoryListFromNode
                // returns for the moved node.
                AddAutoEvent(GetCategoryListFromNode(NodeID), NarrativeBusinessLogic.NarraEnumId.BackToOperation);
                Log.Instance.LogMsg("Asset " + NodeID + " back in operation under " + TargetNodeID + (SamePath ? " (original place)" : string.Empty), Log.Level.Verbose);
                // The tree is read again so the asset shows under its new parent, and the
                // previously active node is selected again if it still exists.
                RefreshTree();
                return true;
            }
            catch (Exception ex)
            {
                DisplayException(ex, "SendInOperation(int NodeID, int? TargetNodeID, bool SamePath)");
                return false;
            }
            finally
            {
                // Runs on every path, including the early false returns and the exception path.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>A redundant asset back in operation: its points get the back-to-operation event.</summary>
        private void SetChildsStatus(int NodeID)
        {
            AddAutoEvent(GetCategoryListFromNode(NodeID), NarrativeBusinessLogic.NarraEnumId.BackToOperation);
        }

        private void utMainTree_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The flag tells KeyUp that this key press started in the tree; _AltPressed keeps
                // the Alt state until the next KeyUp.
                treeKeyDown = true;
                _AltPressed = e.Alt;
                if (utMainTree.ActiveNode == null)
                {
                    return;
                }
                // The edit keys act only when the tree has an active node. Delete and Escape are
                // matched without checking modifiers, so Ctrl+Delete also deletes.
                if (e.Control && e.KeyCode == Keys.X)
                {
                    CutTreeNode(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.C)
                {
                    CopyTreeNode(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    PasteTreeNode(sender, e);
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    DeleteTreeNode(sender, e);
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    CancelCutPaste();
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "utMainTree_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        /// <summary>After keyboard moves in the tree, the data of the node reached is shown.</summary>
        private void utMainTree_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                _AltPressed = false;
                // Releases without a matching press in the tree, such as a key pressed before the
                // focus arrived, are ignored; the flag is cleared on each handled release.
                if (!treeKeyDown || utMainTree.ActiveNode == null)
                {
                    return;
                }
                treeKeyDown = false;
                // Only navigation keys load the reached node's data. Loading on release means
                // holding an arrow key loads only the node it stops at, not every node it passes.
                switch (e.KeyCode)
                {
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Left:
                    case Keys.Right:
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Home:
                    case Keys.End:
                        LoadDataForSelectedNode(utMainTree.ActiveNode);
                        break;
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "utMainTree_KeyUp(object sender, KeyEventArgs e)");
            }
        }

        private void refreshToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                RefreshTree();
            }
            catch (Exception ex)
            {
                DisplayException(ex, "refreshToolStripMenuItem1_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>Offers only the status changes the selected asset can take.</summary>
        private void cntAssetStatus_DropDownOpening(object sender, EventArgs e)
        {
            // With no active node, all three items are off. Back to operation needs an asset that
            // is not in operation, plus either a workshop database or a backup asset. Redundancy
            // needs an asset in operation. Sending to the workshop needs a workshop and an asset
            // not already there.
            NodeBaseView node = utMainTree.ActiveNode != null ? NodeBusinessLogic.TreeNodes[Convert.ToInt32(utMainTree.ActiveNode.Key)] as NodeBaseView : null;
            bool hasWorkshop = BLShared.WorkShopDatabaseID != null;
            cntInOperationStatus.Enabled = node != null && node.AssetOperationType != NodeBusinessLogic.AssetOperationTypes.InOperation && (hasWorkshop || node.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Backup);
            cntRedundancyStatus.Enabled = node != null && node.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.InOperation;
            cntSendToWorkshop.Enabled = node != null && hasWorkshop && node.AssetOperationType != NodeBusinessLogic.AssetOperationTypes.Workshop;
        }

        #endregion

        #region Graph helpers

        private static void RefreshStaticGraphs(int CategoryID)
        {
            // The loop runs over a copy of the graph list, so it is unaffected if the list changes
            // while graphs reload.
            foreach (frmStaticTrending graph in new List<frmStaticTrending>(TrendingGraph.GraphList_StatTrend))
            {
                if (graph.NodeID == CategoryID)
                {
                    graph.LoadGraph();
                }
            }
        }

        /// <summary>
        /// Collects the open time-domain, frequency-domain and vibration-velocity graphs of one
        /// point into a new list, in that order. Callers can close graphs while looping over it
        /// without touching the underlying graph lists.
        /// </summary>
        private static IEnumerable<frmDynamicTrending> DynamicGraphs(int CategoryID)
        {
            List<frmDynamicTrending> graphs = new List<frmDynamicTrending>();
            graphs.AddRange(DomainGraph.FindAllTimeDomainGraphs(CategoryID));
            graphs.AddRange(DomainGraph.FindAllFrequencyDomainGraphs(CategoryID));
            graphs.AddRange(DomainGraph.FindAllVibrationVelocityGraphs(CategoryID));
            return graphs;
        }

        private void RefreshGraphsForNewAddedMeasurement(int CategoryID)
        {
            RefreshStaticGraphs(CategoryID);
        }

        /// <summary>
        /// An edited reading redraws the point's trends, and only the dynamic graphs that show that
        /// reading's MeasurementID.
        /// </summary>
        private void RefreshGraphsForEditMeasurement(int CategoryID, int MeasurementID)
        {
            RefreshStaticGraphs(CategoryID);
            foreach (frmDynamicTrending graph in DynamicGraphs(CategoryID))
            {
                if (graph.CurrentWaveFile.MeasurementID == MeasurementID)
                {
                    graph.RefreshGraph();
                }
            }
        }

        /// <summary>Closes the time/frequency graphs of the deleted readings ("categoryID,measurementID").</summary>
        private void RemoveDynamicGraphsForDeleteMeasurements(List<string> DeletedMeasurements)
        {
            // An entry "7,120" closes every dynamic graph of reading 120 on point 7. Both parts
            // must be numeric, as Convert.ToInt32 throws otherwise.
            foreach (string item in DeletedMeasurements)
            {
                string[] ids = item.Split(',');
                int categoryID = Convert.ToInt32(ids[0]);
                int measurementID = Convert.ToInt32(ids[1]);
                foreach (frmDynamicTrending graph in DynamicGraphs(categoryID))
                {
                    if (graph.CurrentWaveFile.MeasurementID == measurementID)
                    {
                        graph.Close();
                    }
                }
                // the quick view is kept apart from the graph lists
                if (frmTime != null && Convert.ToInt32(frmTime.CurrentWaveFile.CategoryID) == categoryID && Convert.ToInt32(frmTime.CurrentWaveFile.MeasurementID) == measurementID)
                {
                    frmTime.Close();
                }
            }
        }

        private void RefreshStaticGraphsForDeleteMeasurements(int CategoryID)
        {
            RefreshStaticGraphs(CategoryID);
        }

        /// <summary>
        /// A drag between points changes the readings of both points, so the trends of the source
        /// and the target both reload.
        /// </summary>
        private void RefreshStaticGraphs_MeasureDragDrop(int SourceCategoryID, int TargetCategoryID)
        {
            RefreshStaticGraphs(SourceCategoryID);
            RefreshStaticGraphs(TargetCategoryID);
        }

        /// <summary>The readings moved to another point: their time/frequency graphs close, the trends are redrawn.</summary>
        private void RefershGraphToolTip_MeasureDragDrop(List<string> MeasurementIDs, int SourceCategoryID, int TargetCategoryID)
        {
            // Dynamic graphs of the moved readings close, matched as MeasurementID text against
            // the list. The trends of both points then reload through
            // RefershGraphToolTip_CutPaste, which also resets their path Tag.
            foreach (frmDynamicTrending graph in DynamicGraphs(SourceCategoryID))
            {
                if (MeasurementIDs.Contains(graph.CurrentWaveFile.MeasurementID.ToString()))
                {
                    graph.Close();
                }
            }
            RefershGraphToolTip_CutPaste(new List<string> { SourceCategoryID.ToString(), TargetCategoryID.ToString() });
        }

        /// <summary>Nodes moved: the trend graphs of their points show the new path.</summary>
        private void RefershGraphToolTip_CutPaste(List<string> NodeIDs)
        {
            // Each matching graph's Tag takes the node's current full path from RetrieveFullPath
            // before the graph reloads.
            foreach (frmStaticTrending graph in new List<frmStaticTrending>(TrendingGraph.GraphList_StatTrend))
            {
                if (NodeIDs.Contains(graph.NodeID.ToString()))
                {
                    graph.Tag = NodeBusinessLogic.RetrieveFullPath(graph.NodeID, true);
                    graph.LoadGraph();
                }
            }
        }

        /// <summary>Closes every graph of the deleted nodes.</summary>
        private void RemoveGraphsForDeletedNodes(List<string> NodeIDs)
        {
            // Static graphs are matched by NodeID text; dynamic graphs are found per id through
            // DynamicGraphs, so every id must be numeric text.
            foreach (frmStaticTrending graph in new List<frmStaticTrending>(TrendingGraph.GraphList_StatTrend))
            {
                if (NodeIDs.Contains(graph.NodeID.ToString()))
                {
                    graph.Close();
                }
            }
            foreach (string id in NodeIDs)
            {
                foreach (frmDynamicTrending graph in DynamicGraphs(Convert.ToInt32(id)))
                {
                    graph.Close();
                }
            }
        }

        private void removeFromStaticTrentoolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs an active reading row and write rights. The reading's hidden state is
                // changed in the database, then the point's trend graphs redraw.
                if (ugMeasurementList.ActiveRow == null || !LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                {
                    return;
                }
                int categoryID = Convert.ToInt32(ugMeasurementList.ActiveRow.Cells["CategoryID"].Value.ToString());
                int measurementID = Convert.ToInt32(ugMeasurementList.ActiveRow.Cells["MeasurementID"].Value.ToString());
                // Tag 1: the reading is shown and is now excluded; Tag 0: it is included again.
                MeasurementBusinessLogic.HideMeasure(categoryID, measurementID, Convert.ToInt32(cntMeasureHide.Tag) == 1);
                RefreshStaticGraphs(categoryID);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "removeFromStaticTrentoolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        private void toolStripMenuItemWaveBasicAnalysis_Click(object sender, EventArgs e)
        {
            try
            {
                if (utMainTree.ActiveNode == null || !LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true))
                {
                    return;
                }
                // Opens the time-domain graph of the active tree node with no special FFT
                // function; read rights are enough.
                LoadGraph(Convert.ToInt32(utMainTree.ActiveNode.Key), DomainGraphBusinessLogic.DomainGraphs.TimeDomain, frmDynamicTrending.SpecialFFTFunction.None);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "toolStripMenuItemWaveBasicAnalysis_Click(object sender, EventArgs e)");
            }
        }

        #endregion

        #region Grids

        /// <summary>A point's row gets its readings when it is shown (before its child rows are made from them).</summary>
        private void ugMeasurementList_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            Views.Measurement.MeasurementView view = e.Row.ListObject as Views.Measurement.MeasurementView;
            // Only band 0 rows, the point rows, update their readings, and only when a CategoryID
            // is set; reading rows in child bands are skipped.
            if (view != null && view.CategoryID != null && e.Row.Band.Index == 0)
            {
                MeasurementBusinessLogic.UpdateMeasurementViewReadings(view.CategoryID.Value);
            }
        }

        private void ugMeasurementList_AfterRowActivate(object sender, EventArgs e)
        {
            try
            {
                UltraGridRow row = ugMeasurementList.ActiveRow;
                // Only child rows, the readings, open a quick view. Point rows and activations
                // caused by automatic expansion are skipped.
                if (row == null || !row.HasParent() || _MeasureAutoExpand)
                {
                    return;
                }
                LoadQuickView(Convert.ToInt32(row.Cells["CategoryID"].Value), Convert.ToInt32(row.Cells["MeasurementID"].Value));
            }
            catch (Exception ex)
            {
                DisplayException(ex, "ugMeasurementList_AfterRowActivate(object sender, EventArgs e)");
            }
        }

        private void ugMeasurementList_AfterRowExpanded(object sender, RowEventArgs e)
        {
            // Keys are CategoryID text, the same form AfterRowCollapsed removes.
            string key = e.Row.Cells["CategoryID"].Value.ToString();
            if (!_MeasureAutoExpand && !_MeasureExpandedList.Contains(key))
            {
                _MeasureExpandedList.Add(key);
            }
        }

        private void ugMeasurementList_AfterRowCollapsed(object sender, RowEventArgs e)
        {
            _MeasureExpandedList.Remove(e.Row.Cells["CategoryID"].Value.ToString());
        }

        private void ugMeasurementList_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                UltraGridRow row = ugMeasurementList.ActiveRow;
                if (row == null)
                {
                    return;
                }
                // A right click opens the grid menu for the active row. A left click on a point
                // row loads its matrix; a left click on a reading row loads its quick view and
                // matrix.
                if (e.Button == MouseButtons.Right)
                {
                    cntMeasure.Show(ugMeasurementList, e.Location);
                }
                else if (!row.HasParent())
                {
                    LoadMatrix(row.Cells["CategoryID"].Value.ToString());
                }
                else
                {
                    // a click on the row that stays active (no AfterRowActivate) opens its closed quick view again
                    LoadQuickView(Convert.ToInt32(row.Cells["CategoryID"].Value), Convert.ToInt32(row.Cells["MeasurementID"].Value));
                    LoadMatrix(Convert.ToInt32(row.Cells["CategoryID"].Value), Convert.ToInt32(row.Cells["MeasurementID"].Value));
                }
                // loading can move the focus elsewhere, as in ugMeasurementList_KeyUp
                ugMeasurementList.Focus();
            }
            catch (Exception ex)
            {
                DisplayException(ex, "ugMeasurementList_MouseClick(object sender, MouseEventArgs e)");
            }
        }

        private void ugAlarmList_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (ugAlarmList.ActiveRow != null && e.Button == MouseButtons.Right)
                {
                    cntMesAlarms.Show(ugAlarmList, e.Location);
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "ugAlarmList_MouseClick(object sender, MouseEventArgs e)");
            }
        }

        /// <summary>
        /// Closing the filter clears the text, hides the panel and filters with an empty string,
        /// which shows the full list again.
        /// </summary>
        private void cmdCloseFilter_Click(object sender, EventArgs e)
        {
            txtDavFilter.Text = string.Empty;
            pDavFilter.Visible = false;
            FilterMeasurementList(string.Empty);
        }

        #endregion

        #region Status bar

        /// <summary>The system date panels: one day back/forward, or a date picked.</summary>
        private void usStateBar_ButtonClick(object sender, PanelEventArgs e)
        {
            try
            {
                // kPrev and kNext switch to the debug system date and move it by one day; both
                // date panels open the date picker. Any other panel returns before the refresh
                // below.
                switch (e.Panel.Key)
                {
                    case "kPrev":
                        SystemDateTime.UseDebugSystemDateTime = true;
                        SystemDateTime.PreviousDay();
                        break;
                    case "kNext":
                        SystemDateTime.UseDebugSystemDateTime = true;
                        SystemDateTime.NextDay();
                        break;
                    case "kSystemDate":
                    case "kSelectSystemDate":
                        using (frmSystemDateTime frm = new frmSystemDateTime()) frm.ShowDialog(this);
                        break;
                    default:
                        return;
                }
                // After a date change, the date panel, the background check and the active node's
                // data all follow the new date.
                usStateBar.Panels["kSystemDate"].Text = SystemDateTime.Today.ToShortDateString();
                StartBackgroundCheck();
                if (utMainTree.ActiveNode != null)
                {
                    LoadDataForSelectedNode(utMainTree.ActiveNode);
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "usStateBar_ButtonClick(object sender, PanelEventArgs e)");
            }
        }

        /// <summary>The data folder panel opens the data folders, the device panel the connected device.</summary>
        private void usStateBar_PanelClick(object sender, PanelClickEventArgs e)
        {
            // Only left clicks act, and only on the data folder and device panels.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (e.Panel.Key == "kDataFolder")
            {
                mnuCreateNew_Click(sender, e);
            }
            else if (e.Panel.Key == "kDevice")
            {
                mnuConnectedDevice_Click(sender, e);
            }
        }

        #endregion

        #region Background check

        private void TodoSummaryListStart(Node.ToDoList.ToDoListSummary sender)
        {
            Log.Instance.LogMsg("To-do list check started.", Log.Level.Verbose);
        }

        /// <summary>
        /// The to-do counts go to the data folder panel (its Tag holds the missed count); when
        /// there is something to do a notice opens the to-do summary.
        /// </summary>
        private void TodoSummaryListEnd(Node.ToDoList.ToDoListSummary sender)
        {
            // The work is queued on the UI thread with BeginInvoke. With 3 scheduled and 2 missed,
            // Tag becomes 2, the tooltip reads "To do: 3 scheduled, 2 missed" and a notice opens;
            // with 0 and 0 no notice appears. This tooltip can later be overwritten by
            // ShowNotification.
            BeginInvoke(new MethodInvoker(() =>
            {
                _ToDoListSummary = sender;
                usStateBar.Panels["kDataFolder"].Tag = sender.NbMissed;
                usStateBar.Panels["kDataFolder"].ToolTipText = string.Format("To do: {0} scheduled, {1} missed", sender.NbScheduled, sender.NbMissed);
                if (sender.NbScheduled + sender.NbMissed > 0)
                {
                    ShowPopupNew(mnuToDoList.Text, usStateBar.Panels["kDataFolder"].ToolTipText, mnuToDoList.Text, null, PopupTypes.TodoList);
                }
            }));
        }

        /// <summary>
        /// The program's window messages: a survey list that the to-do summary made shows in the list tree.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The custom message refills only the 270 survey tree and the add-to-list menu, and is
            // then still passed to base.WndProc.
            if (m.Msg == NativeMethods.WM_REFRESH_SURVEY_LIST)
            {
                FillSurveyList(utSDT270);
                LoadAndCreate_AddToListMeanu();
            }
            base.WndProc(ref m);
        }

        private void ComplianceCalculationtStart(IntervalComplianceBusinessLogic sender)
        {
            Log.Instance.LogMsg("Interval compliance calculation started.", Log.Level.Verbose);
        }

        /// <summary>New compliance values: the measurement list of the active node is read again.</summary>
        private void ComplianceCalculationtEnd(IntervalComplianceBusinessLogic sender)
        {
            // The reload is queued on the UI thread and runs only when a tree node is active.
            BeginInvoke(new MethodInvoker(() =>
            {
                if (utMainTree.ActiveNode != null)
                {
                    LoadMeasurements();
                }
            }));
        }

        /// <summary>Interval compliance settings of the given points.</summary>
        private void ComplianceInterval(List<string> Categories)
        {
            using frmNodeComplianceSettings frm = new frmNodeComplianceSettings(Categories);
            // The using declaration disposes the dialog when the method ends. Only a completed
            // status restarts the background check and reloads the list.
            frm.ShowDialog();
            if (frm.CurrentStatus == BLShared.UIStatus.Completted)
            {
                StartBackgroundCheck();
                LoadMeasurements();
            }
        }

        private void cntIntervalComplianceIndicator_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs an active node and write rights; a node with no points opens no dialog.
                if (utMainTree.ActiveNode == null || !LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                {
                    return;
                }
                List<string> categories = GetCategoryListFromNode(Convert.ToInt32(utMainTree.ActiveNode.Key));
                if (categories.Count > 0)
                {
                    ComplianceInterval(categories);
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "cntIntervalComplianceIndicator_Click(object sender, EventArgs e)");
            }
        }

        private void mnuShowIntervalComplianceKPI_Click(object sender, EventArgs e)
        {
            try
            {
                // The check mark is flipped first, then stored as "True" or "False" text
                // (bool.ToString). The settings are reloaded, so the list rebuilt next reads the
                // new value.
                mnuShowIntervalComplianceKPI.Checked = !mnuShowIntervalComplianceKPI.Checked;
                SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
                sysConfig.UpdateSystemSetting(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Default_Settings, SysConfigBusinessLogic.DefaultSettings.ShowIntervalComplianceKPI, mnuShowIntervalComplianceKPI.Checked.ToString()));
                sysConfig.ReloadDefaultSettings();
                LoadMeasurements();
            }
            catch (Exception ex)
            {
                DisplayException(ex, "mnuShowIntervalComplianceKPI_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Main-menu entries that reuse the handlers of other menu items.
        /// </summary>
        private void mnuToDoList_Click(object sender, EventArgs e)
        {
            toDoToolStripMenuItem_Click(sender, e);
        }

        private void mnuUlAlarmsMain_Click(object sender, EventArgs e)
        {
            mnuUlAlarms_Click(sender, e);
        }

        #endregion

        #region Data folder menu

        private void mnuDatabaseSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Admin, true))
                {
                    return;
                }
                using DatabaseSetup.frmDbSetup frm = new DatabaseSetup.frmDbSetup(true);
                // The background check is held while Apply moves the session to the chosen data folder
                // (as for the data folder list); its reload of the measurement list would read that folder.
                m_frmTimeManagementScheduler.Stop();
                m_frmTimeManagementScheduler.Pause();
                frm.ShowDialog(this);
                // Resume runs after the dialog closes, whatever its result.
                m_frmTimeManagementScheduler.Resume();
                // New settings are read at the next start.
                if (frm.CurrentStatus == BLShared.UIStatus.Completted)
                {
                    StopApplication(true);
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "mnuDatabaseSettings_Click(object sender, EventArgs e)");
            }
        }

        private void databaseBackupMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Admin, true))
                {
                    return;
                }
                using BackupRestore.frmEntDatabase frm = new BackupRestore.frmEntDatabase();
                frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "databaseBackupMenuItem_Click(object sender, EventArgs e)");
            }
        }

        private void databaseRestoreMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Admin, true))
                {
                    return;
                }
                using BackupRestore.frmEntDatabase frm = new BackupRestore.frmEntDatabase(BackupRestore.BacResBusinessLogic.OperationModes.Restore);
                frm.ShowDialog(this);
                // The data folder reloads only when the restore completed and replaced the current
                // schema; restoring another schema leaves the tree as it is.
                if (frm.GetCurrentStatus == BLShared.UIStatus.Completted && frm.CurrentSchemaRestored)
                {
                    ReloadDataFolder();
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "databaseRestoreMenuItem_Click(object sender, EventArgs e)");
            }
        }

        private void restoreXMLMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                {
                    return;
                }
                using BackupRestore.frmMeasurements frm = new BackupRestore.frmMeasurements(BackupRestore.BacResBusinessLogic.OperationModes.Restore);
                frm.ShowDialog(this);
                // A completed restore of measurements from XML reloads the whole data folder; a
                // cancelled one changes nothing in the window.
                if (frm.GetCurrentStatus == BLShared.UIStatus.Completted)
                {
                    ReloadDataFolder();
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "restoreXMLMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Both export items share ExportXML: false writes the structure only and true adds the
        /// readings; each passes its own name for the error message.
        /// </summary>
        private void exportTreeStructureXMLMenuItem_Click(object sender, EventArgs e)
        {
            ExportXML(false, "exportTreeStructureXMLMenuItem_Click(object sender, EventArgs e)");
        }

        private void exportTreeStructureReadingsXMLMenuItem_Click(object sender, EventArgs e)
        {
            ExportXML(true, "exportTreeStructureReadingsXMLMenuItem_Click(object sender, EventArgs e)");
        }

        /// <summary>The tree of the current data folder (with its readings when asked) to the XML file the user picks.</summary>
        private void ExportXML(bool WithMeasurements, string Caller)
        {
            try
            {
                // Needs an open data folder and read rights. Cancelling the file dialog writes
                // nothing; DefaultExt adds ".xml" when the name has no extension.
                if (BLShared.CurrentDatabaseID == null || !LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true))
                {
                    return;
                }
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.DefaultExt = "xml";
                    dialog.Filter = "XML File|*.xml";
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    new BackupRestore.BacResBusinessLogic().CreateXMLTreeStructureBackup(BLShared.CurrentDatabaseID.Value, dialog.FileName, WithMeasurements);
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, Caller);
            }
        }

        private void ImportUAS4_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                {
                    return;
                }
                using BackupRestore.UAS4.frmImportUAS4 frm = new BackupRestore.UAS4.frmImportUAS4();
                frm.ShowDialog(this);
                // The data folder reloads after the import dialog closes whether or not anything
                // was imported, since no status is checked; the same holds for the UAS Lite
                // import.
                ReloadDataFolder();
            }
            catch (Exception ex)
            {
                DisplayException(ex, "ImportUAS4_Click(object sender, EventArgs e)");
            }
        }

        private void importUASLiteDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                {
                    return;
                }
                using BackupRestore.frmImportUASLite frm = new BackupRestore.frmImportUASLite();
                frm.ShowDialog(this);
                ReloadDataFolder();
            }
            catch (Exception ex)
            {
                DisplayException(ex, "importUASLiteDataToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>Writes the tree of the open data folder (as sent to the 340) to a JSON file.</summary>
        private void mnuExportToISeeJSON_Click(object sender, EventArgs e)
        {
            try
            {
                if (BLShared.CurrentDatabaseID == null || !LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true))
                {
                    return;
                }
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = "JSON File|*.json";
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    // The tree of the session schema and current database is serialized with
                    // DataContractJsonSerializer; File.Create overwrites an existing file of that
                    // name.
                    BackupRestore.TreeStructure tree = NodeBusinessLogic.GetEntireDatabaseForExportToSDT340(Database.DAShared.SessionSchema, BLShared.CurrentDatabaseID.Value);
                    using (FileStream stream = File.Create(dialog.FileName))
                    {
                        new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(BackupRestore.TreeStructure)).WriteObject(stream, tree);
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "mnuExportToISeeJSON_Click(object sender, EventArgs e)");
            }
        }

        private void archiveMeasurementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (BLShared.CurrentDatabaseID == null || !LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Admin, true))
                {
                    return;
                }
                // After the archive dialog closes, the active node's data is reloaded so the lists
                // show the folder's state after archiving.
                using (frmArchiveMeasurement frm = new frmArchiveMeasurement()) frm.ShowDialog(this);
                if (utMainTree.ActiveNode != null)
                {
                    LoadDataForSelectedNode(utMainTree.ActiveNode);
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "archiveMeasurementToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>After an import or restore the tree of the data folder is read again.</summary>
        private void ReloadDataFolder()
        {
            // Clears the form's state and views before LoadDefaultDatabase rebuilds them. The
            // current user stays, because LoadDefaultDatabase only sets one when none is set.
            ClearVariables();
            ClearEnvironment();
            LoadDefaultDatabase();
        }

        #endregion

        #region Reports, lubrication, help

        /// <summary>
        /// Shared gate for the report items: an open data folder, read rights and the report
        /// runtime are required. When the runtime is missing, the user may start its download, and
        /// false is returned either way.
        /// </summary>
        private bool ReportsAvailable()
        {
            if (BLShared.CurrentDatabaseID == null || !LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true))
            {
                return false;
            }
            if (!BLShared.CheckIfCrystalReportForVS2022IsInstalled())
            {
                // The resource strings hold "\n" as two characters; Replace turns them into real
                // line breaks.
                string caption = _ResManager.GetString("crystalReport_caption", BLShared.CurrentUICulture).Replace("\\n", "\n");
                if (MessageBox.Show(_ResManager.GetString("crystalReport_msg", BLShared.CurrentUICulture).Replace("\\n", "\n"), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    BLShared.DownloadCrystalReport();
                }
                return false;
            }
            return true;
        }

        /// <summary>The events of the selected node (the whole tree when none is selected).</summary>
        private void eventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ReportsAvailable())
                {
                    return;
                }
                // With no active node, the report covers the database node itself. In each row a
                // missing id becomes 0 and a missing path an empty string.
                int nodeID = utMainTree.ActiveNode != null ? Convert.ToInt32(utMainTree.ActiveNode.Key) : BLShared.CurrentDatabaseID.Value;
                List<Listings.EventList> rows = new List<Listings.EventList>();
                foreach (Event.Event item in new Event.EventBusinessLogic().RetrieveEvents(nodeID, true))
                {
                    Listings.EventList row = new Listings.EventList();
                    row.EventID = item.EventID ?? 0;
                    row.NodeID = item.NodeID ?? 0;
                    row.NodePath = item.NodeID != null ? NodeBusinessLogic.RetrieveFullPath(item.NodeID.Value, true) : string.Empty;
                    row.EventDateTime = item.EventDateTime;
                    row.EventDescription = item.EventDescription;
                    rows.Add(row);
                }
                CrystalDecisions.CrystalReports.Engine.ReportClass report = new CrystalDecisions.CrystalReports.Engine.ReportClass();
                report.SetDataSource(rows);
                report.SetParameterValue("reptitle", eventsToolStripMenuItem.Text);
                Reports.frmReportViewer.ShowReport(report);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "eventsToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        private void lubeConsumptionComparisonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ReportsAvailable())
                {
                    return;
                }
                // The grease used by each lube point under the selected node (all periods, all
                // lube statuses), compared side by side.
                string rootIDs = (utMainTree.ActiveNode != null ? Convert.ToInt32(utMainTree.ActiveNode.Key) : BLShared.CurrentDatabaseID.Value).ToString();
                Reports.Lube.ConsumptionComparison.LubeConsumptionComparisonBusinessLogic comparisonBL = new Reports.Lube.ConsumptionComparison.LubeConsumptionComparisonBusinessLogic();
                // The lube point ids under the root are joined with commas for the by-period query
                // below.
                List<string> pointIDs = new List<string>();
                foreach (Reports.Lube.ConsumptionComparison.LubeMeasurementView point in comparisonBL.GetLubeMeasurementsForSelectedRoots(rootIDs))
                {
                    pointIDs.Add(point.LubeMeasurementId);
                }
                // the lube statuses and the paper size as the consumption by period report takes them
                CrystalDecisions.CrystalReports.Engine.ReportClass report = new Reports.Lube.ConsumptionComparison.repLubeConsumptionComparison();
                // The stored paper size setting is an integer; when it is Letter, the letter
                // layout replaces the default one.
                if ((SysConfigBusinessLogic.PaperSizes)Convert.ToInt32(new SysConfigBusinessLogic().RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.ReportPaperSize)) == SysConfigBusinessLogic.PaperSizes.Letter)
                {
                    report = new Reports.Lube.ConsumptionComparison.repLubeConsumptionComparison_Letter();
                }
                report.SetDataSource(comparisonBL.GetLubeConsumptionComparisonByPeriod(string.Empty, rootIDs, string.Join(",", pointIDs), Lube.LubeAlarmBusinessLogic.GetLubeAlarmLevelsForReport()));
                report.SetParameterValue("CompanyName", "GARRALIA");
                // DbName is the localized String22 text followed directly by the open database's
                // name.
                report.SetParameterValue("DbName", new ResourceManager("UltraWave_Suite.Reports.ReportStrings", Assembly.GetExecutingAssembly()).GetString("String22", BLShared.CurrentUICulture) + new NodeBusinessLogic().RetrieveDatabase(BLShared.CurrentDatabaseID.Value).NodeName);
                report.SetParameterValue("reptitle", lubeConsumptionComparisonToolStripMenuItem.Text);
                Reports.frmReportViewer.ShowReport(report);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "lubeConsumptionComparisonToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        private void assetConditionReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ReportsAvailable())
                {
                    return;
                }
                // the one asset condition report window; it shows itself, owned by the main window
                Reports.AssetCondition.frmReportAsset.GetInstance(this, utMainTree).Activate();
            }
            catch (Exception ex)
            {
                DisplayException(ex, "assetConditionReportToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// The report short cut: the asset condition report window (its settings dialog is only
        /// kept from there, which reads and stores the report settings).
        /// </summary>
        private void ReportShortCut1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            assetConditionReportToolStripMenuItem_Click(sender, e);
        }

        /// <summary>What the route of the selected survey list needs: lubricants and grease guns.</summary>
        private void cntListLubeThingsYouNeedReport_Click(object sender, EventArgs e)
        {
            try
            {
                if (_ActiveSurveyList == null || _ActiveSurveyList.ActiveNode == null || !ReportsAvailable())
                {
                    return;
                }
                // A child node stands for its parent list, so the report always covers a whole
                // survey list; the list's key is its id.
                UltraTreeNode list = _ActiveSurveyList.ActiveNode.Level == 0 ? _ActiveSurveyList.ActiveNode : _ActiveSurveyList.ActiveNode.Parent;
                int surveyID = Convert.ToInt32(list.Key);
                Reports.Lube.ThingsYouNeed.GreaseNeededBusinessLogic neededBL = new Reports.Lube.ThingsYouNeed.GreaseNeededBusinessLogic();
                CrystalDecisions.CrystalReports.Engine.ReportClass report = new Reports.Lube.ThingsYouNeed.NeededToolsReport();
                if ((SysConfigBusinessLogic.PaperSizes)Convert.ToInt32(new SysConfigBusinessLogic().RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.ReportPaperSize)) == SysConfigBusinessLogic.PaperSizes.Letter)
                {
                    report = new Reports.Lube.ThingsYouNeed.ThingsNeededCrystalRep();
                }
                report.SetDataSource(neededBL.GetOverallLubeGreaseGun(surveyID));
                report.SetParameterValue("CompanyName", "GARRALIA");
                report.SetParameterValue("SurveyName", list.Text);
                // The lubricant quantities go in as one parameter, one DisplayValue per line.
                report.SetParameterValue("Lubricants", string.Join(Environment.NewLine, neededBL.GetOverallLubeQtyPerLubeType(surveyID).Select(l => l.DisplayValue)));
                Reports.frmReportViewer.ShowReport(report);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "cntListLubeThingsYouNeedReport_Click(object sender, EventArgs e)");
            }
        }

        private void cntListEdit_Click(object sender, EventArgs e)
        {
            EditList(sender, e);
        }

        private void mnuLubriciationBearingDatabase_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true))
                {
                    return;
                }
                using (Bearing.frmBearing frm = new Bearing.frmBearing(this, false)) frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "mnuLubriciationBearingDatabase_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Firmware updates need admin rights, then open the device window.
        /// </summary>
        private void updateFirmwareToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Admin, true))
            {
                return;
            }
            // The device window holds the firmware update of the connected instrument.
            mnuConnectedDevice_Click(sender, e);
        }

        private void CreateGARRALIA270KeyUploadForm(object sender, EventArgs e)
        {
            try
            {
                using (Device.frmKeyUpload frm = new Device.frmKeyUpload()) frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "CreateGARRALIA270KeyUploadForm(object sender, EventArgs e)");
            }
        }

        private void mnuAboutUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                UASUpdate.UpdateForm.GetInstance(this);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "mnuAboutUpdate_Click(object sender, EventArgs e)");
            }
        }

        private void mnuGeneralManual_Click(object sender, EventArgs e)
        {
            OpenManual("UltraWave_Suite.pdf");
        }

        private void mnuLUBEManual_Click(object sender, EventArgs e)
        {
            OpenManual("LUBExpert.pdf");
        }

        /// <summary>Opens a manual of the program's Manuals folder with the PC's viewer.</summary>
        private void OpenManual(string FileName)
        {
            try
            {
                // The manual is looked up as StartupPath\Manuals\FileName. When it is missing, the
                // full path is shown so the user sees where it was expected.
                string file = Path.Combine(Application.StartupPath, "Manuals", FileName);
                if (!File.Exists(file))
                {
                    MessageBox.Show(this, file, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The returned process is kept in m_LubeUserManualProcess; Process.Start returns
                // null when it starts no new process.
                m_LubeUserManualProcess = Process.Start(file);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "OpenManual(string FileName)");
            }
        }

        #endregion
    }
}
