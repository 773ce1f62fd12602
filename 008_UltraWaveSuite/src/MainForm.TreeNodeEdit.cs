/*
 * Implements the edit, cut, copy, paste and delete actions on the main tree `utMainTree`; each
 * action first checks the current user's write right. Cut and copy record the source branch in
 * shared form state (`_CopyType`, `_SourceNodeID`, `_SourceOldNodeParentID`,
 * `m_treeBranchToPaste`, `copyWithData`) and fill the `DataTransfer.Instance` cache through
 * `SetTransferCacheForPaste`. A later `Paste` reads that state. It sends workshop cases to their
 * own handlers, a same-schema paste without data to `PasteNode`, and every other case to
 * `DataTransfer.Instance.Paste`. A cut only hides its branch. `PasteNode` removes the branch on
 * success, and `CancelCutPaste` shows it again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Bearing;
using UltraWave_Suite.Database;
using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.Location;
using UltraWave_Suite.Login;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.PostgreSQL;
using UltraWave_Suite.Postgres;
using UltraWave_Suite.Properties;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite
{
    public partial class MainForm : Form
    {
        #region TreeView Functions

        /// <summary>
        /// Menu handler that starts a new node with no preset `TreeNodeTypes340` type. Any
        /// exception is shown through `DisplayException` so it does not reach the UI event loop.
        /// </summary>
        private void CreateTreeNode(object sender, EventArgs e)
        {
            try
            {
                this.CreateNewNode(NodeBusinessLogic.TreeNodeTypes340.None);
            }
            catch (Exception ex)
            {
                this.DisplayException(ex, "CreateTreeNode(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Opens the category dialog in edit mode and blocks until it closes. `frmCategory340` is
        /// used when `BLShared.IsGARRALIA340DataFolder` is set, otherwise `frmCategory`. The dialog
        /// status is returned, and the grease gun, bearing reference and rotating speed reference
        /// come back through the ref parameters. These outputs are read from the dialog whatever
        /// its status, so a cancelled dialog still hands back its selections. `EditNode` relies on
        /// this in its non-completed branch.
        /// </summary>
        private BLShared.UIStatus EditMeasurement(ref GreaseGun.GreaseGun _GreaseGun,
            ref Bearing.Bearing _Bearing,
            ref double? _RotationSpeedRef, Int32 _NodeID, Int32 _ActiveNodeID)
        {
            BLShared.UIStatus status = BLShared.UIStatus.None;
            _GreaseGun = null;
            _Bearing = null;
            if (BLShared.IsGARRALIA340DataFolder)
            {
                using Node.frmCategory340 frmCategory340 = new UltraWave_Suite.Node.frmCategory340(UltraWave_Suite.Base_Classes.BLShared.UIModes.EditEntry, _NodeID, _ActiveNodeID);
                // `ShowDialog` blocks, and the form stays alive until the end of this `using`
                // block, so its selection properties can still be read after it closes.
                frmCategory340.ShowDialog();
                status = frmCategory340.CurrentStatus;
                _GreaseGun = frmCategory340.SelectedGreaseGun;
                _Bearing = frmCategory340.SelectedBearingReference;
                _RotationSpeedRef = frmCategory340.SelectedRotatingSpeedReference;
            }
            else
            {
                using UltraWave_Suite.Node.frmCategory frmCategory = new UltraWave_Suite.Node.frmCategory(UltraWave_Suite.Base_Classes.BLShared.UIModes.EditEntry, _NodeID, _ActiveNodeID);
                frmCategory.ShowDialog();
                status = frmCategory.CurrentStatus;
                _GreaseGun = frmCategory.SelectedGreaseGun;
                _Bearing = frmCategory.SelectedBearingReference;
                _RotationSpeedRef = frmCategory.SelectedRotatingSpeedReference;
            }
            return status;
        }

        /// <summary>
        /// Edits one node by ID after a write-rights check. The node is loaded with `RetrieveNode`
        /// and handled by its `TreeNodeType`: plain tree nodes use `frmTreeNode`, categories use
        /// `EditMeasurement`, and any other type is ignored. A completed edit refreshes the node in
        /// the tree and sends an `EditNode` notification carrying the node's full path.
        /// </summary>
        private void EditNode(string nodeIDToEdit)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                {
                    return;
                }

                // `EditTreeNode` passes an empty string when no tree node is active, so this
                // returns without touching the database.
                if (nodeIDToEdit == null || nodeIDToEdit == string.Empty)
                {
                    return;
                }
                // A key that is not numeric throws here, and the catch below shows the error.
                Int32 nodeID = Convert.ToInt32(nodeIDToEdit);

                UltraWave_Suite.Node.NodeBusinessLogic nodeBusinessLogic = new UltraWave_Suite.Node.NodeBusinessLogic();
                UltraWave_Suite.Node.NodeBase nodeBase = nodeBusinessLogic.RetrieveNode(nodeID);
                if (nodeBase.TreeNodeType == UltraWave_Suite.Node.NodeBusinessLogic.TreeNodeTypes.TreeNode)
                {
                    using Node.frmTreeNode frmTreeNode = new Node.frmTreeNode(BLShared.UIModes.EditEntry, Convert.ToInt32(nodeBase.ParentID.Value), nodeID);
                    frmTreeNode.ShowDialog();
                    if (frmTreeNode.CurrentStatus == BLShared.UIStatus.Completted)
                    {
                        // The tree node is refreshed and the notification sent only when the
                        // dialog reports `Completted`. A cancelled dialog leaves the tree
                        // unchanged.
                        this.EditTreeNode(nodeID);
                        NodeBusinessLogic nodeManager = new NodeBusinessLogic();
                        this._NotificationManager.SendPGNotification(PostgreSQL.Notification.NotificationTypes.EditNode, nodeManager.RetrieveNodeFullPath(nodeID));
                    }
                }
                else if (nodeBase.TreeNodeType == UltraWave_Suite.Node.NodeBusinessLogic.TreeNodeTypes.Category)
                {
                    // The three uninitialized flags are captured before the dialog and compared
                    // with the same cached view afterwards. This is how a change made while the
                    // dialog was open is detected.
                    CategoryView cateView = NodeBusinessLogic.TreeNodes[nodeID] as CategoryView;
                    bool oldBearingSetting = cateView.UnInitializedBearing;
                    bool oldGreaseGunSetting = cateView.UnInitializedGreaseGun;
                    bool oldIntervalSetting = cateView.UnInitializedInterval;
                    GreaseGun.GreaseGun selectedGreaseGun = null;
                    Bearing.Bearing selectedBearing = null;

                    double? rotatingSpeed = null;
                    if (EditMeasurement(ref selectedGreaseGun, ref selectedBearing, ref rotatingSpeed,
                        Convert.ToInt32(nodeBase.ParentID.Value), nodeID) == BLShared.UIStatus.Completted)
                    {
                        // A change in the bearing or interval flag redraws the whole database
                        // tree. Otherwise, if the grease gun had been uninitialized, the chosen
                        // gun is attached and the tree is redrawn only when its
                        // `AmountOfGreaseHalfStroke` is above zero. For example, a gun with 0.5
                        // causes a redraw, while 0 or a null gun does not.
                        if (oldBearingSetting != cateView.UnInitializedBearing
                            || oldIntervalSetting != cateView.UnInitializedInterval)
                        {
                            this.DisplayDefaultDatabaseTree(Convert.ToInt32(BLShared.CurrentDatabaseID));
                        }
                        else if (oldGreaseGunSetting)
                        {
                            cateView.GreaseGun = selectedGreaseGun;

                            bool iscurgreasegun = false;
                            if (cateView.GreaseGun != null && cateView.GreaseGun.AmountOfGreaseHalfStroke > 0)
                            {
                                iscurgreasegun = true;
                            }
                            if (iscurgreasegun)
                            {
                                this.DisplayDefaultDatabaseTree(Convert.ToInt32(BLShared.CurrentDatabaseID));
                            }
                        }
                        // Runs for every completed edit, whether or not the tree was redrawn
                        // above.
                        this.EditMeasurementNode(nodeID);
                        NodeBusinessLogic nodeManager = new NodeBusinessLogic();
                        this._NotificationManager.SendPGNotification(PostgreSQL.Notification.NotificationTypes.EditNode, nodeManager.RetrieveNodeFullPath(nodeID));

                        if (this._LiveTileViewForm != null)
                        {
                            // The live tile view is told only when it is open. It receives the
                            // chosen bearing's ID, or null when none was chosen, together with the
                            // rotating speed.
                            this._LiveTileViewForm.CheckBearingSettingsChange(selectedBearing == null ? null : selectedBearing.BearingID, rotatingSpeed);
                        }
                    }
                    else
                    {
                        // The dialog was not completed, yet the grease gun it returned is still
                        // put on the cached view. A redraw follows only when the gun had been
                        // uninitialized and the new one has a positive half-stroke amount.
                        cateView.GreaseGun = selectedGreaseGun;

                        bool iscurgreasegun = false;
                        if (cateView.GreaseGun != null && cateView.GreaseGun.AmountOfGreaseHalfStroke > 0)
                        {
                            iscurgreasegun = true;
                        }

                        if (oldGreaseGunSetting && iscurgreasegun)
                        {
                            this.DisplayDefaultDatabaseTree(Convert.ToInt32(BLShared.CurrentDatabaseID));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.DisplayException(ex, "EditNode()");
            }
        }

        /// <summary>
        /// Menu handler that edits the active tree node. The node's alarm level is refreshed from
        /// its measurements before the edit dialog opens. With no active node an empty ID is passed
        /// on, and `EditNode` then does nothing.
        /// </summary>
        public void EditTreeNode(object sender, EventArgs e)
        {
            try
            {
                String nodeIDToEdit = String.Empty;
                if (utMainTree.ActiveNode != null)
                {
                    nodeIDToEdit = utMainTree.ActiveNode.Key;
                    Measurement.MeasurementBusinessLogic.RefreshAlarmLevel(Convert.ToInt32(nodeIDToEdit));
                }
                this.EditNode(nodeIDToEdit);
            }
            catch (Exception ex)
            {
                this.DisplayException(ex, "EditTreeNode(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Starts a cut of the active branch. The branch is recorded as the paste source, the
        /// transfer cache is prepared with data, and the branch is hidden, not removed, until a
        /// paste or `CancelCutPaste`. Nothing happens without an active node, write rights, or a
        /// pass from `ValidateWorkshopCopyCut(true)`.
        /// </summary>
        private void CutNode()
        {
            try
            {
                Boolean needCopyWithdata = true;
                if (utMainTree.ActiveNode == null)
                {
                    return;
                }

                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                {
                    return;
                }

                if (!this.ValidateWorkshopCopyCut(true))
                {
                    return;
                }

                Int32? newNodeToSelectBeforeCut = null;

                // If an earlier cut is still pending, its hidden branch is shown again first. The
                // current active node is remembered and activated again afterwards, so the new cut
                // applies to the node the user chose.
                if (_CopyType == NodeBusinessLogic.CopyTypes.Cut)
                {
                    newNodeToSelectBeforeCut = Convert.ToInt32(utMainTree.ActiveNode.Key);
                    if (this._SourceNodeID != null)
                    {
                        UltraTreeNode nodeToShow = this.utMainTree.GetNodeByKey(this._SourceNodeID.ToString());
                        if (nodeToShow != null)
                        {
                            this.utMainTree.BeginUpdate();
                            this.ShowHideTreeBranch(nodeToShow, true);
                            this.utMainTree.EndUpdate();
                        }
                    }
                }
                if (newNodeToSelectBeforeCut != null)
                {
                    this.utMainTree.ActiveNode = this.utMainTree.GetNodeByKey(newNodeToSelectBeforeCut.ToString());
                }
                //initialize the copy types and variables
                _CopyType = NodeBusinessLogic.CopyTypes.Cut;
                this._SourceNodeID = Convert.ToInt32(utMainTree.ActiveNode.Key);
                this.m_treeBranchToPaste = utMainTree.ActiveNode;
                // A root node has no parent, so cutting a root throws here and is reported by the
                // catch.
                this._SourceOldNodeParentID = Convert.ToInt32(utMainTree.ActiveNode.Parent.Key);
                // A cut always prepares the cache with data (`needCopyWithdata` is fixed to true),
                // so measurements move with the branch.
                this.SetTransferCacheForPaste(NodeBusinessLogic.CopyTypes.Cut, needCopyWithdata, this.m_treeBranchToPaste);
                this.copyWithData = needCopyWithdata;
                //get the parent branch
                UltraTreeNode parentbranch = utMainTree.ActiveNode.Parent;
                //hide the to-be-cutted branch
                this.ShowHideTreeBranch(utMainTree.ActiveNode, false);
                if (parentbranch != null)
                {
                    // The former parent's data is reloaded so the hidden branch no longer shows in
                    // the selected view.
                    this.LoadDataForSelectedNode(parentbranch);
                }
            }
            catch (Exception ex)
            {
                this.DisplayException(ex, "CutNode()");
            }
        }

        /// <summary>
        /// Sets the visibility of the branch header and of its direct children only; deeper
        /// descendants are not changed here. It is used both to hide a cut branch and to show it
        /// again.
        /// </summary>
        private void ShowHideTreeBranch(UltraTreeNode branchheader, bool display)
        {
            try
            {
                this.utMainTree.BeginUpdate();
                foreach (UltraTreeNode child in branchheader.Nodes)
                {
                    child.Visible = display;
                }
                //set its visiablity too
                branchheader.Visible = display;
                this.utMainTree.EndUpdate();
            }
            catch (Exception ex)
            {
                this.DisplayException(ex, "ShowHideTreeBranch(bool ishide)");
            }
        }

        /// <summary>
        /// Menu handler for cut. The `finally` block resets the cursor on every exit, because
        /// `SetTransferCacheForPaste` switches to the wait cursor.
        /// </summary>
        private void CutTreeNode(object sender, EventArgs e)
        {
            try
            {
                this.CutNode();
            }
            catch (Exception ex)
            {
                this.DisplayException(ex, "CutTreeNode(object sender, EventArgs e)");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Menu handler for copy without data. It repeats the active-node and rights checks that
        /// `CopyNode` makes again.
        /// </summary>
        private void CopyTreeNode(object sender, System.EventArgs e)
        {
            try
            {
                if (utMainTree.ActiveNode == null)
                {
                    return;
                }

                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                {
                    return;
                }

                this.CopyNode();
            }
            catch (Exception ex)
            {
                this.DisplayException(ex, "CopyTreeNode(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Fills the transfer cache for a later paste. It walks the branch with `GetBranchList` to
        /// find its depth and the type of its deepest node, then passes both to
        /// `DataTransfer.Instance.PrepareDataForPaste`. Failures restore the cursor and rethrow to
        /// the caller.
        /// </summary>
        private void SetTransferCacheForPaste(NodeBusinessLogic.CopyTypes type, Boolean needCopyWithData, UltraTreeNode treeBranchToPaste)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Int32 nodeID = Convert.ToInt32(treeBranchToPaste.Key);

                List<UltraTreeNode> branchNodes = new List<UltraTreeNode>();
                this.GetBranchList(treeBranchToPaste, branchNodes);
                int maximumLevel = treeBranchToPaste.Level;
                NodeBusinessLogic.TreeNodeTypes sourceBranchType = NodeBusinessLogic.TreeNodeTypes.TreeNode;
                UltraTreeNode maximumNode = treeBranchToPaste;

                // The first node found at the deepest level wins, because the comparison is
                // strict. Nodes at the same depth found later do not replace it.
                for (int i = 0; i < branchNodes.Count; i++)
                {
                    if (branchNodes[i].Level > maximumLevel)
                    {
                        maximumLevel = branchNodes[i].Level;
                        maximumNode = branchNodes[i];
                    }
                }

                // The depth becomes a count of levels counted from the branch root. For a branch
                // rooted at level 1 whose deepest node is at level 3, this gives 3 - 1 + 1 = 3. A
                // single node without children gives 1.
                maximumLevel = maximumLevel - treeBranchToPaste.Level + 1;

                // `maximumNode` starts as the branch root, so this lookup always runs and the node
                // type always comes from the database.
                if (maximumNode != null)
                {
                    NodeBusinessLogic nodeManager = new NodeBusinessLogic();
                    sourceBranchType = nodeManager.RetrieveNode(Convert.ToInt32(maximumNode.Key)).TreeNodeType;
                }

                //set the paste status for browse
                this.copyWithData = needCopyWithData;
                DataTransfer.Instance.PrepareDataForPaste(nodeID, maximumLevel, sourceBranchType, type, needCopyWithData);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                throw ex;
            }
        }

        /// <summary>
        /// Resets the copy type, the with-data flag and the cached branch. `_SourceNodeID`,
        /// `_SourceOldNodeParentID` and `DataTransfer.Instance` are left as they are, which is why
        /// callers also call `DataTransfer.Instance.Clean`.
        /// </summary>
        private void CleanCopyClipboard()
        {
            _CopyType = NodeBusinessLogic.CopyTypes.None;
            copyWithData = false;
            m_treeBranchToPaste = null;
        }

        /// <summary>
        /// Records the active branch as the source of a copy without data. The checks are an active
        /// node, write rights, and a pass from `ValidateWorkshopCopyCut(false)`. Because
        /// `copyWithData` is false, a later `Paste` within the same schema goes through
        /// `PasteNode`.
        /// </summary>
        private void CopyNode()
        {
            try
            {
                if (utMainTree.ActiveNode == null)
                {
                    return;
                }

                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                {
                    return;
                }

                if (!this.ValidateWorkshopCopyCut(false))
                {
                    return;
                }
                // Any earlier cut or copy is dropped, together with the transfer cache, before the
                // new copy is recorded. A pending cut first shows its hidden branch again.
                if (_CopyType == NodeBusinessLogic.CopyTypes.Cut)
                {
                    UltraTreeNode nodeToCopy = utMainTree.ActiveNode;
                    this.CancelCutPaste();
                    this.utMainTree.ActiveNode = nodeToCopy;
                }
                this.CleanCopyClipboard();
                DataTransfer.Instance.Clean();

                //initialize the copy types and variables
                copyWithData = false;
                _CopyType = NodeBusinessLogic.CopyTypes.Copy;
                this._SourceNodeID = Convert.ToInt32(utMainTree.ActiveNode.Key);
                this._SourceOldNodeParentID = Convert.ToInt32(utMainTree.ActiveNode.Parent.Key);
                this.m_treeBranchToPaste = utMainTree.ActiveNode;
                // The transfer cache is filled here as well. This lets `PasteNode` fall back to
                // `m_treeBranchToPaste` when the source node is no longer in the tree.
                this.SetTransferCacheForPaste(NodeBusinessLogic.CopyTypes.Copy, this.copyWithData, this.m_treeBranchToPaste);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.DisplayException(ex, "CopyNode()");
            }
        }

        /// <summary>
        /// Menu handler for copy with data. It clears any pending cut and earlier clipboard state
        /// in the same way as `CopyNode`. It then sets `copyWithData` and fills the transfer cache.
        /// `_CopyType` stays `None` and `_SourceNodeID` keeps its earlier value. Outside the
        /// workshop cases, `Paste` therefore takes the `DataTransfer` branch, which does not read
        /// them.
        /// </summary>
        private void cntCopyAll_Click(object sender, EventArgs e)
        {
            if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
            {
                return;
            }

            try
            {
                if (!this.ValidateWorkshopCopyCut(false))
                {
                    return;
                }
                if (_CopyType == NodeBusinessLogic.CopyTypes.Cut)
                {
                    UltraTreeNode nodeToCopy = utMainTree.ActiveNode;
                    this.CancelCutPaste();
                    this.utMainTree.ActiveNode = nodeToCopy;
                }
                this.CleanCopyClipboard();
                DataTransfer.Instance.Clean();

                //initialize the copy types
                copyWithData = true;
                this.m_treeBranchToPaste = utMainTree.ActiveNode;
                this.SetTransferCacheForPaste(NodeBusinessLogic.CopyTypes.Copy, this.copyWithData, this.m_treeBranchToPaste);

            }
            catch (Exception ex)
            {
                this.DisplayException(ex, "cntCopyAll_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Pastes a cut or a copy without data inside the current schema, using
        /// `NodeBusinessLogic.PasteNode`. The source is found by `_SourceNodeID` in the tree, or
        /// else taken from the cached branch. The paste needs a valid depth and a copy type other
        /// than `None`; with `None` nothing happens and no message is shown. After a successful
        /// paste the tree is redrawn or reloaded at the target, and the target's expanded state is
        /// restored.
        /// </summary>
        private void PasteNode()
        {
            try
            {
                if (utMainTree.ActiveNode == null)
                {
                    return;
                }

                UltraTreeNode sourceNode = utMainTree.GetNodeByKey(this._SourceNodeID.ToString());
                // The paste can go ahead when at least one source is available: the node still in
                // the tree, or the branch cached at cut or copy time.
                if (sourceNode == null && this.m_treeBranchToPaste == null)
                {
                    return;
                }

                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                {
                    return;
                }

                Int32 targetNodeID = Convert.ToInt32(utMainTree.ActiveNode.Key);
                // The expanded state is captured now because the redraw or reload below resets the
                // target node.
                bool expended = utMainTree.ActiveNode.Expanded;
                bool paseFromCache = false;

                bool needToUpdateAlarm = false;

                UltraTreeNode activeNode = utMainTree.ActiveNode;

                // When the source is no longer in the tree, the cached branch is used and
                // `paseFromCache` tells `PasteNode` to work from the transfer cache.
                if (sourceNode == null)
                {
                    sourceNode = this.m_treeBranchToPaste;
                    paseFromCache = true;
                }

                if (this.IsValidDepth(activeNode, sourceNode))
                {
                    if (_CopyType != NodeBusinessLogic.CopyTypes.None)
                    {
                        this._PasteType = NodeBusinessLogic.PasteTypes.Default;
                        NodeBusinessLogic nodeManager = new NodeBusinessLogic();
                        if (nodeManager.PasteNode(Convert.ToInt32(this._SourceNodeID), Convert.ToInt32(utMainTree.ActiveNode.Key),
                            this._CopyType, this._PasteType, paseFromCache))
                        {
                            // A successful cut is finished by resetting `_CopyType` to `None`, so
                            // the same cut cannot be pasted twice.
                            if (_CopyType == NodeBusinessLogic.CopyTypes.Cut)
                            {
                                this._CopyType = NodeBusinessLogic.CopyTypes.None;

                                if (!paseFromCache)
                                {
                                    // Graph tooltips are refreshed for every node ID in the moved
                                    // branch before the hidden source node is removed from the
                                    // tree.
                                    List<string> _listNodes = nodeManager.RetrieveNodeIDs(Convert.ToInt32(_SourceNodeID));
                                    RefershGraphToolTip_CutPaste(_listNodes);

                                    if (this.utMainTree.GetNodeByKey(this._SourceNodeID.ToString()) != null)
                                        this.utMainTree.GetNodeByKey(this._SourceNodeID.ToString()).Remove();

                                    // The old parent's alarm is refreshed only when it carries
                                    // alarm state. For a tree node that means an alarm or lube
                                    // alarm level; for a category it means at least one attached
                                    // alarm. Any refresh switches the ending to a full tree
                                    // redraw.
                                    NodeBaseView oldParentNode = NodeBusinessLogic.TreeNodes[Convert.ToInt32(this._SourceOldNodeParentID)] as NodeBaseView;

                                    if (oldParentNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                                    {
                                        TreeNodeView treeNode = oldParentNode as TreeNodeView;
                                        if (treeNode.AlarmLevel != null || treeNode.LubeAlarmLevel != null)
                                        {
                                            NodeBusinessLogic.RefreshParentAlarm(Convert.ToInt32(this._SourceOldNodeParentID));
                                            needToUpdateAlarm = true;
                                        }
                                    }
                                    else if (oldParentNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                                    {
                                        if ((oldParentNode as CategoryView).AttachedAlarms.Count > 0)
                                        {
                                            NodeBusinessLogic.RefreshParentAlarm(Convert.ToInt32(this._SourceOldNodeParentID));
                                            needToUpdateAlarm = true;
                                        }
                                    }


                                    // The moved node is looked up under the source ID, and the
                                    // same alarm test decides whether the new parent, the target,
                                    // needs an alarm refresh.
                                    NodeBaseView newNode = NodeBusinessLogic.TreeNodes[Convert.ToInt32(this._SourceNodeID)] as NodeBaseView;

                                    if (newNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                                    {
                                        TreeNodeView treeNode = newNode as TreeNodeView;
                                        if (treeNode.AlarmLevel != null || treeNode.LubeAlarmLevel != null)
                                        {
                                            NodeBusinessLogic.RefreshParentAlarm(Convert.ToInt32(targetNodeID));
                                            needToUpdateAlarm = true;
                                        }
                                    }
                                    else if (newNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                                    {
                                        if ((newNode as CategoryView).AttachedAlarms.Count > 0)
                                        {
                                            NodeBusinessLogic.RefreshParentAlarm(Convert.ToInt32(targetNodeID));
                                            needToUpdateAlarm = true;
                                        }
                                    }
                                    MeasurementBusinessLogic.RefreshMeasurementViews(Convert.ToInt32(this._SourceOldNodeParentID));
                                }
                                else
                                {
                                    // For a cut pasted from the cache, the target's node list is
                                    // always reloaded and its alarm refreshed, so this path always
                                    // ends in a full redraw.
                                    nodeManager.FillNodeList(targetNodeID);
                                    NodeBusinessLogic.RefreshParentAlarm(Convert.ToInt32(targetNodeID));
                                    needToUpdateAlarm = true;
                                }
                            }

                            // A full redraw at the target is needed when any alarm was refreshed.
                            // Otherwise only the target's measurement views, children and selected
                            // data are reloaded.
                            if (needToUpdateAlarm)
                            {
                                this.DisplayDefaultDatabaseTree(targetNodeID, true);
                            }
                            else
                            {
                                MeasurementBusinessLogic.RefreshMeasurementViews(Convert.ToInt32(targetNodeID));
                                UltraTreeNode targetNode = utMainTree.GetNodeByKey(targetNodeID.ToString());
                                this.LoadChildNodes(targetNode);
                                this.LoadDataForSelectedNode(targetNode);
                            }

                            if (utMainTree.ActiveNode != null)
                            {
                                utMainTree.ActiveNode.Expanded = expended;
                            }
                        }
                        else
                        {
                            // `PasteNode` refused the paste, so a warning is shown. The message
                            // text depends on `BLShared.IsGARRALIA340DataFolder`.
                            String strText = String.Empty;
                            if (!BLShared.IsGARRALIA340DataFolder)
                            {
                                strText = _ResManager.GetString("z_msginvalidpaste", BLShared.CurrentUICulture).Replace("\\n", "\n");
                            }
                            else
                            {
                                strText = _ResManager.GetString("z_msginvalidpaste340", BLShared.CurrentUICulture).Replace("\\n", "\n");
                            }
                            
                            String strCaption = _ResManager.GetString("z_capinvalidpaste", BLShared.CurrentUICulture);
                            MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    // The branch would exceed the allowed depth at the target, so a warning is
                    // shown and nothing is pasted.
                    String strText = _ResManager.GetString("z_msginvalidpastelevels", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    String strCaption = _ResManager.GetString("z_capinvalidpastelevels", BLShared.CurrentUICulture);
                    MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                this.DisplayException(ex, "PasteNode()");
            }
        }

        /// <summary>
        /// Shows the message that matches `DataTransfer.Instance.ErrorCode`. Code 0 is the level
        /// warning, 1 is the invalid-paste warning chosen by data folder, 2 uses the `String5`
        /// text, and 10 uses a folder-dependent text. Any other code shows nothing. The source
        /// branch is always shown again afterwards. The clipboard is not cleared, so a cut remains
        /// pending.
        /// </summary>
        private void InvalidPaste()
        {
            if (DataTransfer.Instance.ErrorCode == 0)
            {
                String strText = _ResManager.GetString("z_msginvalidpastelevels", BLShared.CurrentUICulture).Replace("\\n", "\n");
                String strCaption = _ResManager.GetString("z_capinvalidpastelevels", BLShared.CurrentUICulture);
                MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (DataTransfer.Instance.ErrorCode == 1)
            {
                String strText = String.Empty;
                if (!BLShared.IsGARRALIA340DataFolder)
                {
                    strText = _ResManager.GetString("z_msginvalidpaste", BLShared.CurrentUICulture).Replace("\\n", "\n");
                }
                else
                {
                    strText = _ResManager.GetString("z_msginvalidpaste340", BLShared.CurrentUICulture).Replace("\\n", "\n");
                }

                String strCaption = _ResManager.GetString("z_capinvalidpaste", BLShared.CurrentUICulture);
                MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (DataTransfer.Instance.ErrorCode == 2)
            {
                String strText = _ResManager.GetString("String5", BLShared.CurrentUICulture).Replace("\\n", "\n");
                String strCaption = _ResManager.GetString("z_capinvalidpaste", BLShared.CurrentUICulture);
                MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (DataTransfer.Instance.ErrorCode == 10)
            {
                String strText = String.Empty;
                if (!BLShared.IsGARRALIA340DataFolder)
                {
                    strText = _ResManager.GetString("z_msginvalidpastefromGARRALIA340", BLShared.CurrentUICulture).Replace("\\n", "\n");
                }
                else
                {
                    strText = _ResManager.GetString("z_msginvalidpastefromGARRALIA2xx", BLShared.CurrentUICulture).Replace("\\n", "\n");
                }

               String strCaption = _ResManager.GetString("z_capinvalidpaste", BLShared.CurrentUICulture);
               MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            this.CancelCutPaste();
        }

        /// <summary>
        /// Makes the cut source branch visible again if it is still in the tree. The copy type and
        /// clipboard fields are left unchanged, so callers reset them when needed.
        /// </summary>
        private void CancelCutPaste()
        {
            UltraTreeNode nodeToShow = this.utMainTree.GetNodeByKey(this._SourceNodeID.ToString());
            if (nodeToShow != null)
            {
                this.utMainTree.BeginUpdate();
                this.ShowHideTreeBranch(nodeToShow, true);
                this.utMainTree.EndUpdate();
            }
        }

        /// <summary>
        /// Entry point for every paste after a write-rights check. A workshop-origin source goes to
        /// `PasteWorkshopAssetToOperation`. A target whose name matches
        /// `BLShared.WorkShopDatabaseName`, ignoring case, goes to `PasteToWorkshop`. Other
        /// workshop targets are skipped. A same-schema paste without data uses `PasteNode`.
        /// Everything else, meaning with data or from another schema, goes through `DataTransfer`.
        /// </summary>
        private void Paste()
        {
            if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
            {
                return;
            }

            try
            {
                Boolean isDifferentSchema = false;
                // The schema differs only when the cache names a schema and that name is not the
                // current connection's schema. An empty `SchemaName` counts as the same schema.
                if (DataTransfer.Instance.SchemaName != String.Empty && DataTransfer.Instance.SchemaName != DAShared.ConnectionSettings.Schema)
                {
                    isDifferentSchema = true;
                }

                // With no active node this throws, and the catch below then clears the clipboard
                // and transfer cache.
                Int32 targetNodeID = Convert.ToInt32(utMainTree.ActiveNode.Key);
                NodeBaseView targetNodeView = NodeBusinessLogic.TreeNodes[targetNodeID] as NodeBaseView;
                if (DataTransfer.Instance.NodeToPaste.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Workshop)
                {
                    this.PasteWorkshopAssetToOperation(isDifferentSchema);
                }
                else if (targetNodeView.NodeName.ToLower() == BLShared.WorkShopDatabaseName.ToLower())
                {
                    this.PasteToWorkshop(isDifferentSchema);
                }
                else if (targetNodeView.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Workshop)
                {
                    return;
                }
                else if (!this.copyWithData && !isDifferentSchema)
                {
                    PasteNode();
                }
                else
                {
                    Int32 rootID = Convert.ToInt32(utMainTree.ActiveNode.RootNode.Key);
                    // `IsValidPaste` checks the target's level and ID against the cached branch.
                    // On failure, `InvalidPaste` reports `ErrorCode` and shows any hidden cut
                    // branch again.
                    if (DataTransfer.Instance.IsValidPaste(utMainTree.ActiveNode.Level, targetNodeID))
                    {
                        this.Cursor = Cursors.WaitCursor;
                        DataTransfer.Instance.Paste(targetNodeID, rootID, this.copyWithData);

                        NodeBusinessLogic nodeManager = new NodeBusinessLogic();
                        // The target's node list and measurement views are reloaded before the
                        // redraw so the pasted nodes appear.
                        nodeManager.FillNodeList(targetNodeID);
                        MeasurementBusinessLogic.RefreshMeasurementViews(Convert.ToInt32(targetNodeID));
                        if (this.copyWithData)
                        {
                            // After a paste with data, the alarm level and alarm are refreshed for
                            // each measurement ID held as a value in `MeasurementIds`.
                            foreach (int curMeaIdTest in DataTransfer.Instance.MeasurementIds.Keys)
                            {
                                MeasurementBusinessLogic.RefreshAlarmLevel(DataTransfer.Instance.MeasurementIds[curMeaIdTest]);
                                NodeBusinessLogic.RefreshAlarm(DataTransfer.Instance.MeasurementIds[curMeaIdTest]);
                            }
                        }

                        this.DisplayDefaultDatabaseTree(targetNodeID, true);

                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        this.InvalidPaste();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure drops both the clipboard state and the transfer cache, so the user
                // has to cut or copy again.
                this.Cursor = Cursors.Default;
                this.CleanCopyClipboard();
                DataTransfer.Instance.Clean();
                this.DisplayException(ex, "Paste()");
            }
        }

        /// <summary>
        /// Menu handler for paste. Errors not caught inside `Paste` are reported here.
        /// </summary>
        private void PasteTreeNode(object sender, EventArgs e)
        {
            try
            {
                this.Paste();
            }
            catch (Exception ex)
            {
                this.DisplayException(ex, "PasteTreeNode(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Deletes the active node after a write-rights check. Its subtree's node IDs are collected
        /// before `DeleteTreeNode`, so their graphs can still be removed afterwards. Only on
        /// success are the tree updated, both survey lists refilled and a `DeleteNode` notification
        /// sent with the node's full path. A root node has no parent key, so it throws on the
        /// parent lookup and is reported by the catch.
        /// </summary>
        private void DeleteNode()
        {
            try
            {
                if (utMainTree.ActiveNode == null)
                {
                    return;
                }

                //Don't allow users without write rights to delete.
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                {
                    return;
                }

                NodeBusinessLogic nodeManager = new NodeBusinessLogic();
                Int32 parentNodeID = Convert.ToInt32(utMainTree.ActiveNode.Parent.Key);
                Int32 selectedNodeID = Convert.ToInt32(utMainTree.ActiveNode.Key);
                List<string> _listNodes = nodeManager.RetrieveNodeIDs(Convert.ToInt32(utMainTree.ActiveNode.Key));
                if (nodeManager.DeleteTreeNode(Convert.ToInt32(utMainTree.ActiveNode.Key)))
                {
                    RemoveGraphsForDeletedNodes(_listNodes);

                    NodeBusinessLogic nodeManagerTemp = new NodeBusinessLogic();
                    string fullpath = nodeManagerTemp.RetrieveNodeFullPath(selectedNodeID);

                    this.DeleteNode(parentNodeID, selectedNodeID);
                    this.FillSurveyListGARRALIA270();
                    this.FillSurveyListGARRALIA170();
                    this._NotificationManager.SendPGNotification(PostgreSQL.Notification.NotificationTypes.DeleteNode, fullpath);
                }
            }
            catch (Exception ex)
            {
                this.DisplayException(ex, "DeleteNode()");
            }
        }
        #endregion
    }
}
