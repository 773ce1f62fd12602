/*
 * Connects the main window's menu commands, event grid and tab tooltips to their dialogs, and
 * keeps the node tree utMainTree in step with node changes made through the business logic. Node
 * keys are node IDs written as decimal strings, so every lookup goes through
 * GetNodeByKey(id.ToString()). Add, edit and delete handlers read the cached view for a node from
 * NodeBusinessLogic.TreeNodes and redraw the matching tree node. They then either reload all panes
 * through LoadDataForSelectedNode or refresh only the measurements. The choice depends on whether
 * the changed node matches _ActiveNodeKey, which LoadDataForSelectedNode sets before any pane is
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using ZedGraph;

using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.Measurement;

namespace UltraWave_Suite
{
    /// <summary>
    /// Main window of the application
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Global
        /// <summary>
        /// NodeID for the selected node
        /// </summary>
        private Nullable<int> _ActiveNodeKey = null;
        /// <summary>
        /// Receives LoadPoints with a tree node each time a node's data is loaded or an asset node
        /// is edited.
        /// </summary>
        private UltraWave_Suite.Navigation.Navigator _Navigator;
        /// <summary>
        /// EditEvent and DeleteEvent read the NodeID, EventID and EventStatus cells of the active
        /// row by converting each value with ToString and then Convert.ToInt32, so these columns
        /// must hold integers.
        /// </summary>
        private UltraGrid ugEventList;
        /// <summary>
        /// Keys are node IDs as strings, and root nodes carry the database ID. DeleteNode compares
        /// that ID with CurrentDatabaseID and RescueDatabaseID to decide how to redraw.
        /// </summary>
        internal Infragistics.Win.UltraWinTree.UltraTree utMainTree;


        /// <summary>
        /// Layout is suspended while the navigator loads its points, so the panel is laid out once
        /// after all points are added.
        /// </summary>
        private System.Windows.Forms.Panel pNavigation;
        /// <summary>
        /// Used with the shared info object to show the tooltip of whichever MDI tab the pointer is
        /// over.
        /// </summary>
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;

        /// <summary>
        /// Resource Manager for the language strings
        /// </summary>
        private System.Resources.ResourceManager _ResManager;

        /// <summary>
        /// List of expanded node keys
        /// </summary>
        private System.Collections.Generic.List<System.String> _ExpandedList;

        /// <summary>
        /// Displays the last level for tree node that can be added (by maximum tree node depth)
        /// </summary>
        private int _LastTreeNodeLevel;

        /// <summary>
        /// Diaplays the last level for measure node that can be added (by maximum measure node depth)
        /// </summary>
        private int _LastMeasureNodeLevel;

        /// <summary>
        /// Tooltip infos
        /// </summary>
        private Infragistics.Win.UltraWinToolTip.UltraToolTipInfo info;

        #endregion

        /// <summary>
        /// Being async void, this handler must catch its own exceptions, because nothing awaits it.
        /// Any failure in the update check or the forms is reported and logged below.
        /// </summary>
        private async void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // An available application update takes precedence. A database upgrade is checked
                // only when no application update is found.
                var checkUpdate = await UASUpdateExist();

                if (checkUpdate)
                {
                    // Resource strings hold literal backslash-n sequences, and Replace turns them
                    // into real line breaks for the message box.
                    string message = _ResManager.GetString("z_msgcheckforupdateconfirmation", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture).Replace(@"\n", "\n");
                    string caption = _ResManager.GetString("z_capcheckforupdateconfirmation", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);

                    // If an update form is already open, it is selected, restored from minimized
                    // and shown, and the confirmation question is skipped.
                    if (UltraWave_Suite.UASUpdate.UpdateForm.p_Instance != null)
                    {
                        UltraWave_Suite.UASUpdate.UpdateForm.p_Instance.Select();
                        UltraWave_Suite.UASUpdate.UpdateForm.p_Instance.WindowState = FormWindowState.Normal;
                        UltraWave_Suite.UASUpdate.UpdateForm.p_Instance.Show();
                    }
                    else
                    {
                        // The update form is requested only when the user answers Yes, and the
                        // return value of GetInstance is not used here.
                        if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            UltraWave_Suite.UASUpdate.UpdateForm.GetInstance(this);

                    }
                }
                else    //Let's check db again to see if it can be updated
                {
                    // Reached only when UASUpdateExist returned false. A required database upgrade
                    // opens its own form instead of the "no update" message.
                    if(UltraWave_Suite.Postgres.NotificationBusinessLogic.MustUpgradeDatabase())
                    {
                        UltraWave_Suite.UASUpdate.DatabaseUpdateForm.GetInstance(this);
                    }
                    else
                    {
                        string message = _ResManager.GetString("z_msgnoupdateavailable", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture).Replace(@"\n", "\n");
                        string caption = _ResManager.GetString("z_capcheckforupdateconfirmation", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }                   
                }
                    
            }
            catch (Exception ex)
            {
                // The localized prefix is shown together with the exception text, and the same
                // text is written to the error log.
                MessageBox.Show(_ResManager.GetString("z_msgerruasupdate", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture) + " " + ex.Message);
                Log.Instance.LogMsg("Error in UAS update form: " + ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Opens the intelligent sensor list when a database is open, the user has read rights and
        /// the development licence flag is set. If the dialog asks for a refresh, the tree is
        /// rebuilt and the previously active node is reloaded.
        /// </summary>
        private void toolStripMenuIntelSensors_Click(object sender, EventArgs e)
        {
            try
            {
                if (UltraWave_Suite.Base_Classes.BLShared.CurrentDatabaseID == null) return;
                if (!UltraWave_Suite.Login.LoginUserManager.AllowToProceed(UltraWave_Suite.Base_Classes.BLShared.CurrentUser,
                                                                           UltraWave_Suite.Login.LoginUserManager.UserRights.Read, true)) return;

                //if the development license, show the intelligent sensor window

                if (CheckInstall.Base_Classes.License.LicenseLogic.p_DevelopmentLicence)
                {
                    using UltraWave_Suite.Sensor.frmIntelligentSensorList frmIS = new UltraWave_Suite.Sensor.frmIntelligentSensorList();
                    frmIS.ShowDialog();

                    // The active node ID is captured before the tree is rebuilt, because the
                    // rebuild replaces the nodes and the ID is the only way to find the node
                    // again.
                    Nullable<int> iActiveNodeID = null;


                    if (utMainTree.ActiveNode != null)
                        iActiveNodeID = Convert.ToInt32(utMainTree.ActiveNode.Key);


                    // IsRefreshNeeded is read after ShowDialog returns, so it reflects whatever
                    // the dialog changed.
                    if (frmIS.IsRefreshNeeded)
                    {
                        DisplayDefaultDatabaseTree(null);
                        // The node may no longer exist after the rebuild. In that case no data is
                        // loaded and the tree stays as the rebuild left it.
                        if (iActiveNodeID != null)
                            if (utMainTree.GetNodeByKey(iActiveNodeID.ToString()) != null)
                                LoadDataForSelectedNode(Convert.ToInt32(iActiveNodeID));

                    }
                }
                else
                {
                    //display information msg regarding the required development license for using intelligent sensor
                    string message = _ResManager.GetString("z_msgreqdeveloplicense", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
                    string caption = _ResManager.GetString("z_capreqdeveloplicense", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }
            }
            catch (Exception ex)
            {
                // Failures are shown through DisplayException with this method's signature as
                // context.
                DisplayException(ex, "toolStripMenuIntelSensors_Click(object sender, EventArgs e)");

            }
        }

        private void mnuGenerateDemoData_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Any exception from the demo data generation is caught and shown, so it never
                // leaves the handler.
                GenerateDemoData();
            }
            catch (Exception ex)
            {
                DisplayException(ex, "mnuGenerateDemoData_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Lets the user change the licence. On OK the active licence is checked again, and the
        /// menus are rearranged in every case that doesn't throw.
        /// </summary>
        private void mnuLicenceSetup_Click(object sender, EventArgs e)
        {
            try
            {
                Base_Forms.LicenceForm lf = new UltraWave_Suite.Base_Forms.LicenceForm();

                //We hide the language selection so that we don't have to reload the UI
                lf.ShowLanguageList = false;

                if (lf.ShowDialog() == DialogResult.OK)
                {
                    CheckInstall.Base_Classes.License.LicenseLogic lbl = new CheckInstall.Base_Classes.License.LicenseLogic();
                    lbl.CheckActiveLicence();

                }
                // Runs after both OK and Cancel, so the menu state is rebuilt whatever the dialog
                // result.
                ArrangeMenus();
            }
            catch (Exception ex)
            {
                DisplayException(ex, "mnuLicenceSetup_Click(object sender, EventArgs e)");
            }
        }

        #region Tree

        /// <summary>
        /// Load the data for the selected node
        /// </summary>
        /// <param name="NodeID">Integer value of nodeid</param>
        private void LoadDataForSelectedNode(int NodeID)
        {
            // The integer overload resolves the node by key and does nothing when no tree node has
            // that ID.
            Infragistics.Win.UltraWinTree.UltraTreeNode SelectedNode = utMainTree.GetNodeByKey(NodeID.ToString());
            if (SelectedNode != null)
                LoadDataForSelectedNode(SelectedNode);
        }

        /// <summary>
        /// Load the data for the selected node
        /// </summary>
        /// <param name="ActiveNode">Object of UltraTreeNode</param>
        private void LoadDataForSelectedNode(Infragistics.Win.UltraWinTree.UltraTreeNode ActiveNode)
        {
            // _ActiveNodeKey and ActiveNode are set before any pane is loaded. AddMeasurementNode
            // and EditTreeNode rely on _ActiveNodeKey to choose between a full reload and a
            // measurement-only refresh.
            try
            {
                // Node keys must be integer strings. A non-numeric key throws here, and the error
                // is rethrown as GARRALIAException.
                _ActiveNodeKey = System.Convert.ToInt32(ActiveNode.Key);
                utMainTree.ActiveNode = ActiveNode;

                // Measurements, alarms, events, bottom indicators and the matrix are loaded in
                // this order, followed by the tree menu items and the navigator points.
                LoadMeasurements();
                LoadAlarms();
                LoadEvents();
                FilleBottomPaneIndicators(false);
                LoadMatrix(ActiveNode.Key);
                ShowTreeMenuItem();
                // SuspendLayout and ResumeLayout bracket LoadPoints so the navigation panel is
                // laid out once, after all points exist.
                pNavigation.SuspendLayout();
                _Navigator.LoadPoints(ActiveNode);

                pNavigation.ResumeLayout();

                // Marking the node selected and focusing the tree keeps the highlight and keyboard
                // input on the loaded node.
                ActiveNode.Selected = true;

                utMainTree.Focus();
            }
            catch (Exception e)
            {
                // Only the message of the original exception is carried into GARRALIAException,
                // together with the file and method names.
                throw new GARRALIAException(e.Message, "MainForm.cs", "LoadDataForSelectedNode(UltraTreeNode ActiveNode)");
            }
        }

        /// <summary>
        /// Load the data for the selected node
        /// </summary>
        /// <param name="ActiveNode">Object of UltraTreeNode</param>
        /// <param name="measurementId">Integer value of mesurementid</param>
        private void LoadDataForSelectedNode(Infragistics.Win.UltraWinTree.UltraTreeNode ActiveNode, int measurementId)
        {
            // Same sequence as the single-argument overload. The only difference is that
            // LoadMatrix receives the numeric node ID and the measurement ID instead of the key
            // string.
            try
            {
                _ActiveNodeKey = System.Convert.ToInt32(ActiveNode.Key);
                utMainTree.ActiveNode = ActiveNode;

                LoadMeasurements();
                LoadAlarms();
                LoadEvents();
                FilleBottomPaneIndicators(false);
                LoadMatrix(System.Convert.ToInt32(ActiveNode.Key), measurementId);
                ShowTreeMenuItem();
                pNavigation.SuspendLayout();
                _Navigator.LoadPoints(ActiveNode);
                pNavigation.ResumeLayout();

                ActiveNode.Selected = true;

                utMainTree.Focus();
            }
            catch (Exception e)
            {
                // Wraps any failure with this overload's signature, so the report shows which
                // overload failed.
                throw new GARRALIAException(e.Message, "MainForm.cs", "LoadDataForSelectedNode(UltraTreeNode ActiveNode, int measurementId)");
            }

        }

        /// <summary>
        /// Check that the depth of the source branch placed under the target node doesn't exceed the maximum depth
        /// </summary>
        /// <param name="TargetNode">Target Node of MoveTreeData or MeasureNodeData Object</param>
        /// <param name="SourceNode">Source Node of MoveTreeData or MeasureNodeData Object</param>
        /// <returns>Bool - True : Valid</returns>
        private bool IsValidDepth(Infragistics.Win.UltraWinTree.UltraTreeNode TargetNode, Infragistics.Win.UltraWinTree.UltraTreeNode SourceNode)
        {
            // Returns true only when both nodes are given, the deepest node of the source branch
            // can be retrieved, and the resulting depth stays within the limit for that node's
            // type. Retrieved nodes of any other type leave the result true.
            bool status = true;
            try
            {
                if (TargetNode != null && SourceNode != null)
                {
                    // Get the branch list to check the maximum depth
                    System.Collections.Generic.List<Infragistics.Win.UltraWinTree.UltraTreeNode> NodeList = new System.Collections.Generic.List<Infragistics.Win.UltraWinTree.UltraTreeNode>();
                    // NodeList receives every descendant of SourceNode but not SourceNode itself.
                    GetBranchList(SourceNode, NodeList);
                    // maxLevel starts at the source's own level and deepestNode at SourceNode.
                    // When the source has no children, both stay unchanged and the branch counts
                    // one level.
                    int maxLevel = SourceNode.Level;
                    Infragistics.Win.UltraWinTree.UltraTreeNode deepestNode = SourceNode;
                    for (int i = 0; i < NodeList.Count; i++)
                    {
                        if (NodeList[i].Level > maxLevel)
                        {
                            maxLevel = NodeList[i].Level;
                            deepestNode = NodeList[i];
                        }
                    }

                    // Make sure the depth doesn't exceed the supported maximum tree node depth after the copied node is pasted to target node location
                    if (deepestNode != null)
                    {
                        // The node type of the deepest node, fetched from the business logic by
                        // its key, decides whether the asset limit or the measure limit applies.
                        UltraWave_Suite.Node.NodeBusinessLogic node = new UltraWave_Suite.Node.NodeBusinessLogic();
                        UltraWave_Suite.Node.NodeBase treeNode = node.RetrieveNode(Convert.ToInt32(deepestNode.Key));
                        // If the deepest node cannot be retrieved, the move is rejected at once.
                        if (treeNode != null)
                        {
                            if (treeNode.TreeNodeType == UltraWave_Suite.Node.NodeBusinessLogic.TreeNodeTypes.TreeNode)
                            {
                                // Depth check for asset branches: the target level plus the
                                // branch's own depth in levels, its root included (deepest level
                                // minus source level plus one), must not exceed _LastTreeNodeLevel.
                                // Example: target at level 2, source at level 3 and deepest node at
                                // level 5 gives 2 + (5 - 3 + 1) = 5, which passes only if
                                // _LastTreeNodeLevel is 5 or more.
                                if ((TargetNode.Level + (maxLevel - SourceNode.Level + 1)) > this._LastTreeNodeLevel)
                                    status = false;
                            }
                            else if (treeNode.TreeNodeType == UltraWave_Suite.Node.NodeBusinessLogic.TreeNodeTypes.Category)
                            {
                                // Measure branches use the same arithmetic against
                                // _LastMeasureNodeLevel. For example, target at level 4 and a
                                // childless source at level 6 give 4 + (6 - 6 + 1) = 5.
                                if ((TargetNode.Level + (maxLevel - SourceNode.Level + 1)) > this._LastMeasureNodeLevel)
                                    status = false;
                            }
                        }
                        else
                        {
                            return false;
                        }

                        treeNode = null;
                    }
                    else
                    {
                        status = false;
                    }
                }
                else
                {
                    status = false;
                }
            }
            catch (Exception e)
            {
                // Any exception, including a non-numeric key, is logged and counted as an invalid
                // depth, so callers never receive an exception from this check.
                Log.Instance.LogMsg(e.Message, Log.Level.Error);
                status = false;
            }
            return status;
        }


        /// <summary>
        /// Get the branch list to check the maxiumu depth
        /// </summary>
        /// <param name="TreeNode">Object of UltraTreeNode</param>
        /// <param name="Nodes">List object of UltraTreeNode</param>
        private void GetBranchList(Infragistics.Win.UltraWinTree.UltraTreeNode TreeNode, System.Collections.Generic.List<Infragistics.Win.UltraWinTree.UltraTreeNode> Nodes)
        {
            // Collects descendants in pre-order: each child is added before its own subtree. For
            // example, A with children B (which has child D) and C yields B, D, C. An exception is
            // logged and leaves the list partly filled.
            try
            {
                for (int i = 0; i < TreeNode.Nodes.Count; i++)
                {
                    Nodes.Add(TreeNode.Nodes[i]);
                    GetBranchList(TreeNode.Nodes[i], Nodes);
                }
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg(e.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Check that the depth of the source branch placed under the target node doesn't exceed the maximum depth
        /// </summary>
        /// <param name="TargetNodeId">Target NodeID of MoveTreeData or MeasureNodeData Object</param>
        /// <param name="SourceNode">Source Node of MoveTreeData or MeasureNodeData Object</param>
        /// <returns>Bool - True : Valid</returns>
        private bool IsValidDepth(int TargetNodeId, Infragistics.Win.UltraWinTree.UltraTreeNode SourceNode)
        {
            // If TargetNodeId isn't a key in the tree, TargetNode is null and the check returns
            // false.
            Infragistics.Win.UltraWinTree.UltraTreeNode TargetNode = utMainTree.GetNodeByKey(TargetNodeId.ToString());
            return IsValidDepth(TargetNode, SourceNode);
        }

        #endregion
        #region UI Events

        /// <summary>
        /// MouseClick Event of Navigator Object
        /// </summary>
        /// <param name="Key">Node key</param>
        private void Navigator_MouseClick(System.String Key)
        {
            // Clicks on keys that are missing from the tree, or on disabled nodes, are ignored.
            Infragistics.Win.UltraWinTree.UltraTreeNode activeNode = utMainTree.GetNodeByKey(Key);
            if (activeNode != null)
                if (activeNode.Enabled)
                {
                    utMainTree.ActiveNode = activeNode;
                    utMainTree.ActiveNode.Selected = true;
                    // Makes the clicked node active and loads all of its panes through the common
                    // loader.
                    LoadDataForSelectedNode(utMainTree.ActiveNode);
                }
        }

        /// <summary>
        /// Method to highlight node
        /// </summary>
        /// <param name="Key"></param>
        private void HighlightNode(System.String Key)
        {
            // Activates, selects and scrolls to the node, but unlike SelectNode it loads no data
            // for it.
            Infragistics.Win.UltraWinTree.UltraTreeNode red = utMainTree.GetNodeByKey(Key);
            if (red != null)
            {
                utMainTree.ActiveNode = red;
                utMainTree.ActiveNode.Selected = true;
                utMainTree.ActiveNode.BringIntoView();
            }
        }

        /// <summary>
        /// Select node
        /// </summary>
        /// <param name="Key">Key of node to select</param>
        private void SelectNode(System.String Key)
        {
            // Like HighlightNode, but the panes are then loaded for the node. An unknown key does
            // nothing.
            Infragistics.Win.UltraWinTree.UltraTreeNode yellow = utMainTree.GetNodeByKey(Key);
            if (yellow != null)
            {
                utMainTree.ActiveNode = yellow;
                utMainTree.ActiveNode.Selected = true;
                utMainTree.ActiveNode.BringIntoView();
                LoadDataForSelectedNode(utMainTree.ActiveNode);
            }
        }

        #endregion

        #region Alert

        /// <summary>
        /// Display alert balloon
        /// </summary>
        private void ShowPopUp(System.String title, System.String message)
        {
            System.Resources.ResourceManager resManager = new ResourceManager("UltraWave_Suite.CustomUIControls.Notifier", Assembly.GetExecutingAssembly());

            // Each call builds a new notifier from the skin and close bitmaps, places the title
            // and content areas at fixed pixel rectangles, and shows the title and message.
            CustomUIControls.TaskbarNotifier taskbarNotifier1 = new UltraWave_Suite.CustomUIControls.TaskbarNotifier();

            taskbarNotifier1.SetBackgroundBitmap(new Bitmap(CustomUIControls.Notifier.skinboard02), Color.FromArgb(255, 0, 255));
            taskbarNotifier1.SetCloseBitmap(new Bitmap(CustomUIControls.Notifier.close02), Color.FromArgb(255, 0, 255), new Point(270, 0));
            taskbarNotifier1.TitleRectangle = new Rectangle(107, 16, 155, 25);
            taskbarNotifier1.ContentRectangle = new Rectangle(90, 27, 204, 100);
            // Of the three click handlers, only ContentClick has a body, and title clicks are
            // switched off through TitleClickable.
            taskbarNotifier1.TitleClick += new EventHandler(TitleClick);
            taskbarNotifier1.ContentClick += new EventHandler(ContentClick);
            taskbarNotifier1.CloseClick += new EventHandler(CloseClick);
            taskbarNotifier1.CloseClickable = true;
            taskbarNotifier1.TitleClickable = false;
            taskbarNotifier1.ContentClickable = true;
            taskbarNotifier1.EnableSelectionRectangle = true;
            taskbarNotifier1.KeepVisibleOnMousOver = true;
            taskbarNotifier1.ReShowOnMouseOver = true;
            taskbarNotifier1.Show(title, message, 500, 5000, 500);
        }

        private void CloseClick(object obj, EventArgs ea)
        {

        }

        private void TitleClick(object obj, EventArgs ea)
        {

        }

        /// <summary>
        /// Clicking the balloon content asks the same update question as the menu command. It does
        /// not check for an already open update form first.
        /// </summary>
        private void ContentClick(object obj, EventArgs ea)
        {
            string message = _ResManager.GetString("z_msgcheckforupdateconfirmation", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture).Replace(@"\n", "\n");
            string caption = _ResManager.GetString("z_capcheckforupdateconfirmation", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                UltraWave_Suite.UASUpdate.UpdateForm.GetInstance(this);
        }

        #endregion

        #region Waveform

        /// <summary>
        /// The database and rights checks run outside the try, so only failures of the export
        /// dialog itself are caught.
        /// </summary>
        private void toolStripMenuItemExportWavefiles_Click(object sender, EventArgs e)
        {
            if (UltraWave_Suite.Base_Classes.BLShared.CurrentDatabaseID == null) return;
            if (!UltraWave_Suite.Login.LoginUserManager.AllowToProceed(UltraWave_Suite.Base_Classes.BLShared.CurrentUser,
                                                                       UltraWave_Suite.Login.LoginUserManager.UserRights.Read, true)) return;

            try
            {
                using UltraWave_Suite.Measurement.frmExportWavefiles frmEW = new UltraWave_Suite.Measurement.frmExportWavefiles();
                frmEW.ShowDialog();
            }
            catch (Exception expWaveExport)
            {
                // The full exception text, including the stack trace, is logged, while the user
                // sees only the localized message.
                Log.Instance.LogMsg("Error occurde in Export wavefiles, Mainform.cs. " + expWaveExport.ToString(), Log.Level.Error);

                string messageEW = _ResManager.GetString("z_msgwaveexport", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture).Replace(@"\n", "\n");
                string captionEW = _ResManager.GetString("z_capwaveexport", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);

                MessageBox.Show(messageEW, captionEW, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Redraw

        /// <summary>
        /// Method updates treeview for the nodes that has been added
        /// </summary>
        /// <param name="ParentID">
        /// ParentID of the added node
        /// </param>
        /// <param name="NodeID">
        /// Newly added TreeNodeID
        /// </param>
        private void AddTreeNode(int ParentID, int NodeID)
        {
            // Inserts the new asset node under its parent. The icons come from the cached
            // TreeNodeView: its node icons first, then the lube alarm and alarm colour icons when
            // present. Cache entries of another view type are ignored, and no pane is reloaded.
            try
            {
                Infragistics.Win.UltraWinTree.UltraTreeNode ParentNode = utMainTree.GetNodeByKey(ParentID.ToString());
                if (ParentNode != null)
                {
                    UltraWave_Suite.Views.TreeView.TreeNodeView treeview = UltraWave_Suite.Node.NodeBusinessLogic.TreeNodes[NodeID] as UltraWave_Suite.Views.TreeView.TreeNodeView;
                    if (treeview != null)
                    {
                        Infragistics.Win.UltraWinTree.UltraTreeNode node = new Infragistics.Win.UltraWinTree.UltraTreeNode(treeview.NodeID.ToString(), treeview.NodeName);
                        for (int i = 0; i < treeview.NodeIcons.Count; i++)
                        {
                            node.LeftImages.Add(treeview.NodeIcons[i].SystemImage);
                        }
                        if (treeview.LubeAlarmLevel != null)
                            node.LeftImages.Add(treeview.LubeAlarmLevel.LevelColor.ColorIcon.SystemImage);
                        if (treeview.AlarmLevel != null)
                            node.LeftImages.Add(treeview.AlarmLevel.LevelColor.ColorIcon.SystemImage);
                        // The parent is expanded only if its key was recorded in _ExpandedList,
                        // which keeps the user's expansion state.
                        if (this._ExpandedList.Contains(ParentNode.Key))
                            ParentNode.Expanded = true;
                        ParentNode.Nodes.Add(node);
                    }
                }
            }
            catch (Exception exp)
            {
                DisplayException(exp, "AddTreeNode(int ParentID, int NodeID)");
            }
        }

        /// <summary>
        /// Method updates treeview for the nodes that has been added
        /// </summary>
        /// <param name="ParentID">
        /// ParentID of the added node
        /// </param>
        /// <param name="NodeID">
        /// Newly added TreeNodeID
        /// </param>
        private void AddMeasurementNode(int ParentID, int NodeID)
        {
            // Inserts a measurement node under its parent, marks it red when UnInitializedInterval
            // is set, refreshes the parent's measurement views, and then reloads either all panes
            // or only the measurements.
            try
            {
                Infragistics.Win.UltraWinTree.UltraTreeNode ParentNode = utMainTree.GetNodeByKey(ParentID.ToString());
                if (ParentNode != null)
                {
                    UltraWave_Suite.Views.TreeView.CategoryView measurementview = UltraWave_Suite.Node.NodeBusinessLogic.TreeNodes[NodeID] as UltraWave_Suite.Views.TreeView.CategoryView;
                    if (measurementview != null)
                    {
                        Infragistics.Win.UltraWinTree.UltraTreeNode node = new Infragistics.Win.UltraWinTree.UltraTreeNode(measurementview.NodeID.ToString(), measurementview.NodeName);
                        if (measurementview.LubeAlarmLevel != null)
                            node.LeftImages.Add(measurementview.LubeAlarmLevel.LevelColor.ColorIcon.SystemImage);
                        if (measurementview.AlarmLevel != null)
                            node.LeftImages.Add(measurementview.AlarmLevel.LevelColor.ColorIcon.SystemImage);
                        if (measurementview.UnInitializedInterval)
                            node.Override.NodeAppearance.ForeColor = System.Drawing.Color.Red;

                        // Each new measurement node starts with the empty-measure icon on its
                        // right side.
                        node.RightImages.Add(UltraWave_Suite.SystemImage.ImageBusinessLogic.EmptyMeasureIcon.SystemImage);
                        if (this._ExpandedList.Contains(ParentNode.Key))
                            ParentNode.Expanded = true;
                        ParentNode.Nodes.Add(node);
                        UltraWave_Suite.Measurement.MeasurementBusinessLogic.RefreshMeasurementViews(ParentID);
                        // _ActiveNodeKey is a nullable int, so when it is null this comparison is
                        // true and the parent is fully loaded and made active. When the parent is
                        // already active, only the measurements are reloaded.
                        if (_ActiveNodeKey != ParentID)
                        {
                            LoadDataForSelectedNode(ParentNode);
                        }
                        else
                        {
                            LoadMeasurements();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                DisplayException(exp, "AddMeasurementNode(int ParentID, int NodeID)");
            }
        }

        /// <summary>
        /// Method updates treeview for the nodes that has been updated
        /// </summary>
        /// <param name="NodeID">TreeNodeID of the updated Node</param>
        private void EditTreeNode(int NodeID)
        {
            // Updates an asset node in place: the text comes from the cached view, and the left
            // icons are rebuilt in the same order AddTreeNode uses. The previous text is kept so
            // that a rename can be detected.
            try
            {
                Infragistics.Win.UltraWinTree.UltraTreeNode Node = utMainTree.GetNodeByKey(NodeID.ToString());
                if (Node != null)
                {
                    UltraWave_Suite.Views.TreeView.TreeNodeView treeview = UltraWave_Suite.Node.NodeBusinessLogic.TreeNodes[NodeID] as UltraWave_Suite.Views.TreeView.TreeNodeView;
                    if (treeview != null)
                    {
                        Node.Update();
                        System.String ExNodeName = Node.Text;
                        Node.Text = treeview.NodeName;
                        Node.LeftImages.Clear();
                        for (int i = 0; i < treeview.NodeIcons.Count; i++)
                        {
                            Node.LeftImages.Add(treeview.NodeIcons[i].SystemImage);
                        }
                        if (treeview.LubeAlarmLevel != null)
                            Node.LeftImages.Add(treeview.LubeAlarmLevel.LevelColor.ColorIcon.SystemImage);
                        if (treeview.AlarmLevel != null)
                            Node.LeftImages.Add(treeview.AlarmLevel.LevelColor.ColorIcon.SystemImage);
                        // The navigator is reloaded with the edited node whether or not it is the
                        // active one.
                        _Navigator.LoadPoints(Node);
                        if (this._ExpandedList.Contains(Node.Key))
                            Node.Expanded = true;
                        // Only a rename refills the utSDT270 and utSDT170 survey lists and
                        // refreshes the stored full paths of measurement views under this node.
                        if (Node.Text != ExNodeName)
                        {
                            FillSurveyList(utSDT270);
                            FillSurveyList(utSDT170);
                            UltraWave_Suite.Measurement.MeasurementBusinessLogic.RefreshMeasurementViewFullPath(NodeID);
                        }
                        // A node that isn't active becomes active through a full load. The active
                        // node reloads only its measurements, and only when it was renamed.
                        if (_ActiveNodeKey != NodeID)
                        {
                            LoadDataForSelectedNode(Node);
                        }
                        else if (Node.Text != ExNodeName)
                        {
                            LoadMeasurements();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                DisplayException(exp, "EditTreeNode(int NodeID)");
            }
        }

        /// <summary>
        /// Method updates treeview for the nodes that has been updated
        /// </summary>
        /// <param name="NodeID">TreeNodeID of the updated Node</param>
        private void EditMeasurementNode(int NodeID)
        {
            // Only the text of a measurement node is updated, and its icons are left as they were.
            // A rename triggers the same survey list and full-path refresh as for asset nodes.
            try
            {
                Infragistics.Win.UltraWinTree.UltraTreeNode Node = utMainTree.GetNodeByKey(NodeID.ToString());
                if (Node != null)
                {
                    UltraWave_Suite.Views.TreeView.CategoryView measurementview = UltraWave_Suite.Node.NodeBusinessLogic.TreeNodes[NodeID] as UltraWave_Suite.Views.TreeView.CategoryView;
                    if (measurementview != null)
                    {
                        System.String ExNodeName = Node.Text;
                        Node.Text = measurementview.NodeName;
                        if (Node.Text != ExNodeName)
                        {
                            FillSurveyList(utSDT270);
                            FillSurveyList(utSDT170);
                            UltraWave_Suite.Measurement.MeasurementBusinessLogic.RefreshMeasurementViewFullPath(NodeID);
                        }
                        // When the node isn't active it becomes active, but only the measurements
                        // are reloaded. Alarms, events, the matrix and the navigator keep their
                        // earlier content.
                        if (_ActiveNodeKey != NodeID)
                        {
                            _ActiveNodeKey = System.Convert.ToInt32(Node.Key);
                            utMainTree.ActiveNode = Node;
                            LoadMeasurements();
                            utMainTree.ActiveNode.Selected = true;
                            utMainTree.Focus();

                        }
                    }
                }
            }
            catch (Exception exp)
            {
                DisplayException(exp, "EditMeasurementNode(int NodeID)");
            }
        }

        /// <summary>
        /// Method updates treeview for the nodes that has been deleted
        /// </summary>
        /// <param name="ParentID">ParentID of the deleted Node</param>
        /// <param name="NodeID">TreeNodeID of the deleted Node</param>
        private void DeleteNode(int ParentID, int NodeID)
        {
            // Removes the node from the tree, then redraws according to which root it belonged to:
            // the current database or the rescue database. Deletions under other roots only remove
            // the node.
            try
            {
                Infragistics.Win.UltraWinTree.UltraTreeNode node = utMainTree.GetNodeByKey(NodeID.ToString());
                if (node != null)
                {
                    // The root key is read before Remove, while the node is still attached to its
                    // tree.
                    int RootKey = Convert.ToInt32(node.RootNode.Key);

                    node.Remove();
                    // RootKey is compared with the nullable CurrentDatabaseID, and the comparison
                    // is true only when that ID has a value equal to it.
                    if (RootKey == UltraWave_Suite.Base_Classes.BLShared.CurrentDatabaseID)
                    {

                        UltraWave_Suite.Views.TreeView.NodeBaseView nodeView = UltraWave_Suite.Node.NodeBusinessLogic.TreeNodes[ParentID] as UltraWave_Suite.Views.TreeView.NodeBaseView;

                        if (nodeView != null)
                        {
                            bool refreshAlarm = false;

                            // The parent's type decides which view class to inspect. Any other
                            // type leaves refreshAlarm false.
                            if (nodeView.TreeNodeType == UltraWave_Suite.Node.NodeBusinessLogic.TreeNodeTypes.TreeNode)
                            {
                                if ((nodeView as UltraWave_Suite.Views.TreeView.TreeNodeView).AlarmLevel != null)
                                {
                                    refreshAlarm = true;
                                }
                            }
                            else if (nodeView.TreeNodeType == UltraWave_Suite.Node.NodeBusinessLogic.TreeNodeTypes.Category)
                            {
                                if ((nodeView as UltraWave_Suite.Views.TreeView.CategoryView).AlarmLevel != null)
                                {
                                    refreshAlarm = true;
                                }
                            }

                            // If the parent shows an alarm level, the parent alarm is refreshed
                            // and the database tree is redrawn at the parent. Otherwise only the
                            // parent's panes are reloaded.
                            if (refreshAlarm)
                            {
                                UltraWave_Suite.Node.NodeBusinessLogic.RefreshParentAlarm(ParentID);
                                DisplayDefaultDatabaseTree(ParentID, true, false, null);
                            }
                            else
                            {
                                LoadDataForSelectedNode(utMainTree.GetNodeByKey(ParentID.ToString()));
                            }
                        }
                    }
                    else if (RootKey == UltraWave_Suite.Base_Classes.BLShared.RescueDatabaseID)
                    {
                        // The whole rescue root is removed and rebuilt from the TreeNodes cache,
                        // then the parent is selected if it still exists, otherwise the current
                        // database root.
                        Infragistics.Win.UltraWinTree.UltraTreeNode rnode = utMainTree.GetNodeByKey(RootKey.ToString());
                        rnode.Remove();
                        LoadRescueTree(UltraWave_Suite.Node.NodeBusinessLogic.TreeNodes, false, rnode);
                        if (utMainTree.GetNodeByKey(ParentID.ToString()) != null)
                        {
                            LoadDataForSelectedNode(ParentID);
                        }
                        else
                        {
                            // This fallback takes CurrentDatabaseID.Value, which requires a
                            // current database to be set.
                            LoadDataForSelectedNode(UltraWave_Suite.Base_Classes.BLShared.CurrentDatabaseID.Value);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                DisplayException(exp, "DeleteNode(int ParentID)");
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// Edit Event
        /// </summary>
        private void EditEvent()
        {
            try
            {
                // Needs an active row and write rights. The event form opens in edit mode with the
                // row's node, event and status, and events reload only when the form ends with
                // status Completted.
                if (ugEventList.ActiveRow == null) return;
                if (!UltraWave_Suite.Login.LoginUserManager.AllowToProceed(UltraWave_Suite.Base_Classes.BLShared.CurrentUser,
                                                                      UltraWave_Suite.Login.LoginUserManager.UserRights.Write, true)) return;

                using (UltraWave_Suite.Event.frmEvent frmEvent = new UltraWave_Suite.Event.frmEvent(UltraWave_Suite.Base_Classes.BLShared.UIModes.EditEntry, Convert.ToInt32(ugEventList.ActiveRow.Cells["NodeID"].Value.ToString()),
                                                          Convert.ToInt32(ugEventList.ActiveRow.Cells["EventID"].Value.ToString()),
                                                          Convert.ToInt32(ugEventList.ActiveRow.Cells["EventStatus"].Value.ToString())))
                {
                    frmEvent.ShowDialog();

                    if (frmEvent.CurrentStatus == UltraWave_Suite.Base_Classes.BLShared.UIStatus.Completted) LoadEvents();
                }
            }
            catch (Exception exp)
            {
                // Exceptions are rethrown to the caller. ugEventList_KeyDown shows them through
                // DisplayException.
                throw exp;
            }
        }

        /// <summary>
        /// Delete Event
        /// </summary>
        private void DeleteEvent()
        {
            try
            {
                if (ugEventList.ActiveRow == null) return;
                if (!UltraWave_Suite.Login.LoginUserManager.AllowToProceed(UltraWave_Suite.Base_Classes.BLShared.CurrentUser,
                                                                     UltraWave_Suite.Login.LoginUserManager.UserRights.Write, true)) return;

                UltraWave_Suite.Event.EventBusinessLogic evlogic = new UltraWave_Suite.Event.EventBusinessLogic();
                // Automatic events are never deleted. GetHashCode on an int-based enum yields its
                // numeric value, which is compared with the row's stored status.
                if (Convert.ToInt32(ugEventList.ActiveRow.Cells["EventStatus"].Value.ToString()) == UltraWave_Suite.Event.EventBusinessLogic.EventMessageStatus.Automatic.GetHashCode()) return;
                // This method asks for no confirmation, and events are reloaded only when
                // DeleteEvent reports success.
                if (evlogic.DeleteEvent(Convert.ToInt32(ugEventList.ActiveRow.Cells["EventID"].Value.ToString()))) LoadEvents();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// KeyDown Event of UltraGrid.
        /// Delete and Edit hotkeys are valid
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyEventArgs</param>
        private void ugEventList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (ugEventList.ActiveRow == null) return;
                // Delete removes the active event and Ctrl+E edits it. Other keys are ignored.
                if (e.KeyCode == Keys.Delete)
                {
                    DeleteEvent();
                }
                else if (e.Control && e.KeyCode == Keys.E)
                {
                    EditEvent();
                }
            }
            catch (Exception exp)
            {
                DisplayException(exp, "ugEventList_KeyDown(object sender, KeyEventArgs e)");
            }
        }
        #endregion Event

        #region CPUWarning

        /// <summary>
        /// Shows the tooltip of the tab item the mouse hovers over
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">UIElementEventArgs</param>
        private void utmMidiManager_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            // Each time the pointer enters a tab item, the shared info object takes that tab's
            // tooltip text and is attached to the form and shown. The auto-pop delay is 15000
            // milliseconds.
            if (e.Element is TabItemUIElement)
            {
                TabItemUIElement elm = (TabItemUIElement)e.Element;
                ultraToolTipManager.AutoPopDelay = 15000;
                info.ToolTipText = elm.TabItem.ToolTipText;
                ultraToolTipManager.SetUltraToolTip(this, info);
                ultraToolTipManager.ShowToolTip(this);
            }
        }

        private void utmMidiManager_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            if (e.Element is TabItemUIElement)
            {
                // Leaving a tab detaches the tooltip from the form and hides it.
                ultraToolTipManager.SetUltraToolTip(this, null);
                ultraToolTipManager.HideToolTip();
            }
        }

        #endregion

        #region Lubrication

        /// <summary>
        /// After the database and read-rights checks, the report opens only when the Crystal
        /// Reports runtime is found. Otherwise the user is offered a download, and the report is
        /// not opened in that call.
        /// </summary>
        private void lubeConsumptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (UltraWave_Suite.Base_Classes.BLShared.CurrentDatabaseID == null) return;
                if (!UltraWave_Suite.Login.LoginUserManager.AllowToProceed(UltraWave_Suite.Base_Classes.BLShared.CurrentUser,
                                                                                UltraWave_Suite.Login.LoginUserManager.UserRights.Read, true)) return;


                if (!UltraWave_Suite.Base_Classes.BLShared.CheckIfCrystalReportForVS2022IsInstalled())
                {
                    string caption = _ResManager.GetString("crystalReport_caption", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture).Replace(@"\n", "\n");
                    if (MessageBox.Show(_ResManager.GetString("crystalReport_msg", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture).Replace(@"\n", "\n"), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        UltraWave_Suite.Base_Classes.BLShared.DownloadCrystalReport();
                    }
                }
                else
                {

                    using UltraWave_Suite.Reports.FrmLubeConsumptionPeriod frmLCP = new UltraWave_Suite.Reports.FrmLubeConsumptionPeriod();
                    // The period dialog is modal and is disposed when the using declaration goes
                    // out of scope.
                    frmLCP.ShowDialog();
                }
            }
            catch (Exception exp)
            {
                DisplayException(exp, "lubeConsumptionToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        #endregion
    }
}
