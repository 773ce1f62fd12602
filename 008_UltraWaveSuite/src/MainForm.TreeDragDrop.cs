/*
 * Handles keyboard shortcuts for the survey list and the measurement grid, tracks which main-tree
 * nodes are expanded, carries out drag-and-drop of tree nodes, and runs the menu actions for
 * SDT170 upload and download and the survey report dialogs. A tree drag starts in
 * utMainTree_SelectionDragStart, which sets _TreeNodeDrag and _DragNodeID. While the drag is in
 * progress, utMainTree_DragOver uses those fields to allow or refuse each hovered node.
 * MainTreeNode_DragDrop then makes the change through NodeBusinessLogic and refreshes alarms or
 * reloads the affected nodes. The form fields _CopyType, _SourceListItemIDs, _ExpandedList,
 * _MeasurementDrag, _TreeNodeDrag, _DragNodeID and _AltPressed carry state between these handlers.
 */
#define DEBUG
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Npgsql;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.Listings;
using UltraWave_Suite.Location;
using UltraWave_Suite.Login;
using UltraWave_Suite.Lube;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.SurveyList;
using UltraWave_Suite.Views.TreeView;
using System.Xml.Serialization;

namespace UltraWave_Suite
{
    public partial class MainForm : Form
    {
        #region SurveyList Events

        /// <summary>
        /// Maps Ctrl+X, Ctrl+C, Ctrl+V and Delete to the survey list's cut, copy, paste and delete
        /// actions. Each shortcut runs only when the matching context menu item is enabled, so the
        /// keyboard follows the same availability rules as the menu. Escape cancels a pending cut
        /// or copy.
        /// </summary>
        private void SurveyList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // e.Control is true only while Ctrl is held, so a plain X, C or V falls through to
                // the later branches and does nothing there.
                if (e.Control && e.KeyCode == Keys.X)
                {
                    if (cntListCut.Enabled)
                    {
                        CutList();
                    }
                }
                else if (e.Control && e.KeyCode == Keys.C)
                {
                    if (cntListCopy.Enabled)
                    {
                        CopyList();
                    }
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    if (cntListPaste.Enabled)
                    {
                        PasteList();
                    }
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    if (cntListDelete.Enabled)
                    {
                        DeleteSurvey();
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // The wait cursor covers the nested loop, which visits every child of every
                    // root node in the active survey list.
                    Cursor = Cursors.WaitCursor;

                    for (int NodeCounter = 0; NodeCounter < _ActiveSurveyList.Nodes.Count; NodeCounter++)
                    {
                        for (int ChildNodeCounter = 0; ChildNodeCounter < _ActiveSurveyList.Nodes[NodeCounter].Nodes.Count; ChildNodeCounter++)
                        {
                            // The Tag holds the item ID as text. Any child whose ID is in
                            // _SourceListItemIDs is made visible, and the other children keep
                            // their state. Only the first two levels of the list are scanned.
                            if (_SourceListItemIDs.Contains(Convert.ToInt32(_ActiveSurveyList.Nodes[NodeCounter].Nodes[ChildNodeCounter].Tag.ToString())))
                            {
                                _ActiveSurveyList.Nodes[NodeCounter].Nodes[ChildNodeCounter].Visible = true;
                            }
                        }
                    }

                    // The copy state is reset only after the loop, because the loop's Contains
                    // test needs the source IDs; clearing them first would make nothing visible.
                    _CopyType = NodeBusinessLogic.CopyTypes.None;
                    _SourceListItemIDs.Clear();

                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Restoring the cursor here means a failure partway through the Escape loop does
                // not leave the wait cursor showing.
                Cursor = Cursors.Default;
            DisplayException(ex, "utSDT270_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        #endregion

        #region Main Tree Events

        /// <summary>
        /// Records the key of each expanded node. The Contains guard keeps each key in
        /// _ExpandedList at most once, so a single Remove in AfterCollapse is enough to drop it.
        /// </summary>
        private void utMainTree_AfterExpand(object sender, NodeEventArgs e)
        {
            try
            {
                if(!_ExpandedList.Contains(e.TreeNode.Key))
                {
                    _ExpandedList.Add(e.TreeNode.Key);
                }
            }
            catch (Exception ex)
            {
            DisplayException(ex, "utMainTree_AfterExpand(object sender, NodeEventArgs e)");
            }
        }

        private void utMainTree_AfterCollapse(object sender, NodeEventArgs e)
        {
            try
            {
                // Remove deletes only the first matching entry, and the guard skips keys that were
                // never recorded.
                if (_ExpandedList.Contains(e.TreeNode.Key))
                {
                   _ExpandedList.Remove(e.TreeNode.Key);
                }
            }
            catch (Exception ex)
            {
            DisplayException(ex, "utMainTree_AfterCollapse(object sender, NodeEventArgs e)");
            }
        }

        /// <summary>
        /// Starts a move drag from the active node. Root nodes are refused, and so are workshop
        /// assets whose parent is not the workshop database node.
        /// </summary>
        private void utMainTree_SelectionDragStart(object sender, EventArgs e)
        {
            try
            {
                // These flags are set before the early returns, so even a refused drag leaves
                // _TreeNodeDrag true and _MeasurementDrag false for DragOver.
                _MeasurementDrag = false;
                _TreeNodeDrag = true;

                if (utMainTree.ActiveNode.IsRootLevelNode)
                {
                    return;
                }

                // The node key is parsed as an int and used to look up TreeNodes. A non-numeric
                // key throws, and the catch block reports it.
                NodeBaseView NodeView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(utMainTree.ActiveNode.Key)] as NodeBaseView;

                if (NodeView == null)
                {
                    return;
                }
                else if (NodeView.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Workshop)
                {
                    if (NodeView.ParentID != BLShared.WorkShopDatabaseID)
                    {
                        return;
                    }
                }

                // The ID is stored before DoDragDrop, because that call does not return until the
                // drop ends and DragOver reads _DragNodeID during the drag.
                _DragNodeID = Convert.ToInt32(utMainTree.ActiveNode.Key);
                utMainTree.DoDragDrop(utMainTree.ActiveNode, DragDropEffects.Move);
            }
            catch (Exception ex)
            {
            DisplayException(ex, "utMainTree_SelectionDragStart(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Refuses the drop by default. It then finds the node under the pointer, selects it as
        /// hover feedback, and allows Move only when the check for the current drag kind passes.
        /// </summary>
        private void utMainTree_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                e.Effect = DragDropEffects.None;
                // e.X and e.Y are screen coordinates, so they are converted to client coordinates
                // before the hit test.
                UltraTreeNode Node = utMainTree.GetNodeFromPoint(utMainTree.PointToClient(new Point(e.X, e.Y)));

                if (Node != null)
                {
                    // The hovered node is selected even when the drop turns out to be refused.
                    Node.Selected = true;

                    // A measurement drag is checked first. The tree node check runs only when no
                    // measurement drag is active.
                    if (_MeasurementDrag)
                    {
                        if (IsPossibleToDrop(Convert.ToInt32(Node.Key), Convert.ToInt32(_DragCategoryID)))
                        {
                            e.Effect = DragDropEffects.Move;
                        }
                    }
                    else if (_TreeNodeDrag)
                    {

                        if (IsPossibleToDropNode(Convert.ToInt32(Node.Key), Convert.ToInt32(_DragNodeID)))
                        {
                            e.Effect = DragDropEffects.Move;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
            DisplayException(ex, "utMainTree_DragOver(object sender, DragEventArgs e)");
            }
        }

        // Drops a 'Node' onto another
        private void MainTreeNode_DragDrop(UltraTreeNode TgtNode, UltraTreeNode DragNode)
        {
            // Carries out a tree drop in a fixed order. A workshop asset goes through
            // SendInOperation. A drop on the workshop database node goes through SendToWorkshop.
            // Otherwise the branch depends on whether the target is a root node, and the result is
            // either a reorder within the same parent or a cut-and-paste under a new parent. A
            // failed action shows a warning and reloads the nodes; a successful one refreshes
            // alarms or reloads.
            try
            {
                // The old parent ID is read before any Reposition call, because moving the node
                // changes DragNode.Parent. The alarm step at the end needs the old parent.
                int? DragNodeParentID = null;

                if (DragNode.Parent != null)
                {
                    DragNodeParentID = Convert.ToInt32(DragNode.Parent.Key);
                }


                NodeBaseView NodeView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(DragNode.Key)] as NodeBaseView;
                NodeBusinessLogic Logic = new NodeBusinessLogic();

                if (NodeView != null && NodeView.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Workshop)
                {
                    bool IsReturnToWareHouse = false;

                    int? OriginalParentNodeID = Logic.GetAssetStatusOriginalParentID(Convert.ToInt32(DragNode.Key));

                    if(OriginalParentNodeID.HasValue)
                    {
                        // The drop counts as a return only when the target is the stored original
                        // parent. For example, original parent 42 dropped on 42 gives true,
                        // dropped on 57 gives false, and no stored parent leaves it false.
                        IsReturnToWareHouse = OriginalParentNodeID.Value == Convert.ToInt32(TgtNode.Key);
                    }

                    SendInOperation(Convert.ToInt32(DragNode.Key), Convert.ToInt32(TgtNode.Key), IsReturnToWareHouse);

                    return;
                }

                NodeBaseView TargetNodeView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(TgtNode.Key)] as NodeBaseView;
                

                // The target's name is matched to BLShared.WorkShopDatabaseName with both lowered,
                // so letter case does not matter.
                if (TargetNodeView != null && TargetNodeView.NodeName.ToLower() == BLShared.WorkShopDatabaseName.ToLower())
                {
                    SendToWorkshop(Convert.ToInt32(DragNode.Key));

                    return;
                }

                bool ActionOccurred = false;

                // Level 0 means the target is a root node. A drop on the dragged node's own root
                // parent moves it to the top; a drop on another root cuts and pastes it there.
                if (TgtNode.Level == 0)
                {
                    if (TgtNode.Key == DragNode.Parent.Key)
                    {
                        // Drag to the same parent
                        DragNode.Reposition(TgtNode.Nodes, 0);

                        List<NodeBaseView> SurveyDefaultNodes = new List<NodeBaseView>();

                        for (int NodeCounter = 0; NodeCounter < TgtNode.Nodes.Count; NodeCounter++)
                        {
                            NodeBaseView BaseView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(TgtNode.Nodes[NodeCounter].Key)] as NodeBaseView;
                            // Each child's NodeOrder is taken from its tree Index after
                            // Reposition. For example, children A, B, C with C dragged become C,
                            // A, B with orders 0, 1, 2, and all of them are saved.
                            BaseView.NodeOrder = TgtNode.Nodes[NodeCounter].Index;

                            SurveyDefaultNodes.Add(BaseView);
                        }

                        // In this branch, ActionOccurred depends on whether UpdateNodeOrder
                        // reports success.
                        if (Logic.UpdateNodeOrder(SurveyDefaultNodes))
                        {
                            ActionOccurred = true;
                        }
                    }
                    else
                    {
                        // Drag to another parent
                        if (Logic.PasteNode(Convert.ToInt32(DragNode.Key), Convert.ToInt32(TgtNode.Key), NodeBusinessLogic.CopyTypes.Cut, 
                            NodeBusinessLogic.PasteTypes.PasteAbove, false))
                        {
                            // The tree node is moved only after PasteNode succeeds in storage.
                            // Here the result of the later UpdateNodeOrder is ignored, so
                            // ActionOccurred becomes true anyway.
                            DragNode.Reposition(TgtNode.Nodes, 0);

                            // The IDs returned for the moved node are passed on so their graph
                            // tooltips can be refreshed after the cut-and-paste.
                            List<string> IDs = Logic.RetrieveNodeIDs(Convert.ToInt32(DragNode.Key));

                            RefershGraphToolTip_CutPaste(IDs);

                            List<NodeBaseView> SurveyDefaultNodes = new List<NodeBaseView>();

                            for (int NodeCounter = 0; NodeCounter < TgtNode.Nodes.Count; NodeCounter++)
                            {
                                NodeBaseView BaseView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(TgtNode.Nodes[NodeCounter].Key)] as NodeBaseView;
                                BaseView.NodeOrder = TgtNode.Nodes[NodeCounter].Index;

                                SurveyDefaultNodes.Add(BaseView);
                            }

                            Logic.UpdateNodeOrder(SurveyDefaultNodes);

                            ActionOccurred = true;
                        }
                    }
                }
                else
                {

                    // Drag to the same parent
                    if (TgtNode.Key == DragNode.Parent.Key)
                    {
                        // For a deeper target, a drop onto the dragged node's own parent moves the
                        // node to the first position and renumbers every child.
                        DragNode.Reposition(TgtNode.Nodes, 0);

                        List<NodeBaseView> SurveyDefaultNodes = new List<NodeBaseView>();

                        for (int NodeCounter = 0; NodeCounter < TgtNode.Nodes.Count; NodeCounter++)
                        {
                            NodeBaseView BaseView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(TgtNode.Nodes[NodeCounter].Key)] as NodeBaseView;
                            BaseView.NodeOrder = TgtNode.Nodes[NodeCounter].Index;

                            SurveyDefaultNodes.Add(BaseView);
                        }

                        if (Logic.UpdateNodeOrder(SurveyDefaultNodes))
                        {
                            ActionOccurred = true;
                        }
                    }

                    else if (TgtNode.Parent.Key == DragNode.Parent.Key)
                    {
                        // When target and dragged node are siblings, holding Alt pastes the
                        // dragged node under the target as a child. Without Alt, it is placed
                        // right after the target.
                        if (_AltPressed)
                        {
                            // Paste under an item
                            if (Logic.PasteNode(Convert.ToInt32(DragNode.Key), Convert.ToInt32(TgtNode.Key), NodeBusinessLogic.CopyTypes.Cut, 
                                NodeBusinessLogic.PasteTypes.Default, false))
                            {
                                // Reposition without a position appends the node to the end of the
                                // target's children.
                                DragNode.Reposition(TgtNode.Nodes);
                                List<string> IDs = Logic.RetrieveNodeIDs(Convert.ToInt32(DragNode.Key));
                                RefershGraphToolTip_CutPaste(IDs);

                                ActionOccurred = true;
                            }

                            // _AltPressed is reset whether or not the paste succeeded, so the next
                            // sibling drop reorders unless Alt is pressed again.
                            _AltPressed = false;

                        }
                        else
                        {
                            // After the node is placed after the target, only siblings whose
                            // stored order differs from their new index are sent for saving. For
                            // example, A0, B1, C2, D3 with A dropped on C becomes B, C, A, D, so
                            // B, C and A are saved and D is not.
                            DragNode.Reposition(TgtNode, NodePosition.Next);


                            List<NodeBaseView> SurveyDefaultNodes = new List<NodeBaseView>();

                            for (int NodeCounter = 0; NodeCounter < TgtNode.Parent.Nodes.Count; NodeCounter++)
                            {
                                NodeBaseView BaseView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(TgtNode.Parent.Nodes[NodeCounter].Key)] as NodeBaseView;

                                if (BaseView.NodeOrder != TgtNode.Parent.Nodes[NodeCounter].Index)
                                {
                                    BaseView.NodeOrder = TgtNode.Parent.Nodes[NodeCounter].Index;

                                    SurveyDefaultNodes.Add(BaseView);
                                }
                            }

                            // If no order changed, the list is empty, and the result of
                            // UpdateNodeOrder still decides ActionOccurred.
                            if (Logic.UpdateNodeOrder(SurveyDefaultNodes))
                            {
                                ActionOccurred = true;
                            }
                        }

                    }
                    else
                    {
                        // Paste under an item
                        if (Logic.PasteNode(Convert.ToInt32(DragNode.Key), Convert.ToInt32(TgtNode.Key), NodeBusinessLogic.CopyTypes.Cut, 
                            NodeBusinessLogic.PasteTypes.Default, false))
                        {
                            // For a target under a different parent, the dragged node is cut and
                            // pasted as the target's last child.
                            DragNode.Reposition(TgtNode.Nodes);

                            List<string> IDs = Logic.RetrieveNodeIDs(Convert.ToInt32(DragNode.Key));
                            RefershGraphToolTip_CutPaste(IDs);

                            ActionOccurred = true;
                        }
                    }
                }

                // On failure, the user is warned and the target and dragged nodes are reloaded,
                // along with the dragged node's data. This brings the tree back in line with what
                // is stored after any Reposition already done.
                if (!ActionOccurred)
                {
                    // The resource text holds literal backslash-n pairs, and Replace turns them
                    // into real line breaks.
                    string Msg = _ResManager.GetString("z_msginvaliddragdrop", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    string Cap = _ResManager.GetString("z_capinvalidpaste", BLShared.CurrentUICulture);
                    MessageBox.Show(Msg, Cap, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    LoadChildNodes(Convert.ToInt32(TgtNode.Key));
                    LoadChildNodes(Convert.ToInt32(DragNode.Key));

                    LoadDataForSelectedNode(Convert.ToInt32(DragNode.Key));
                }
                else
                {

                    // Alarms are refreshed only when the moved item carries alarm state: a tree
                    // node with an AlarmLevel or LubeAlarmLevel, or a category with attached
                    // alarms. Both the target and the former parent are passed to RefreshAlarm.
                    bool AlarmActionsOccurred = false;

                    NodeBaseView BaseNodeView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(DragNode.Key)] as
                        NodeBaseView;

                    if (BaseNodeView.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                    {
                        TreeNodeView TreeNView = BaseNodeView as TreeNodeView;

                        if (TreeNView.AlarmLevel != null || TreeNView.LubeAlarmLevel != null)
                        {
                            NodeBusinessLogic.RefreshAlarm(Convert.ToInt32(TgtNode.Key));

                            if (DragNodeParentID.HasValue)
                            {
                                NodeBusinessLogic.RefreshAlarm(DragNodeParentID.Value);
                            }

                            AlarmActionsOccurred = true;
                        }
                    }
                    else if (BaseNodeView.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                    {
                        CategoryView CatView = BaseNodeView as CategoryView;

                        if (CatView.AttachedAlarms.Count > 0)
                        {
                            NodeBusinessLogic.RefreshAlarm(Convert.ToInt32(TgtNode.Key));

                            if (DragNodeParentID.HasValue)
                            {
                                NodeBusinessLogic.RefreshAlarm(DragNodeParentID.Value);
                            }

                            AlarmActionsOccurred = true;
                        }
                    }

                    if (AlarmActionsOccurred)
                    {

                        // After an alarm refresh, the whole default tree is redisplayed with the
                        // target as the node passed in. Otherwise only the target's children and
                        // the dragged node's data are reloaded.
                        DisplayDefaultDatabaseTree(Convert.ToInt32(TgtNode.Key), true, false,null);
                    }
                    else
                    {
                        LoadChildNodes(Convert.ToInt32(TgtNode.Key));
                        LoadDataForSelectedNode(Convert.ToInt32(DragNode.Key));
                    }

                }
            }
            catch (Exception ex)
            {
            DisplayException(ex, "MainTreeNode_DragDrop(UltraTreeNode Node, UltraTreeNode DragNode)");
            }
        }

        #endregion

        #region Measurement List Events

        /// <summary>
        /// Handles keys in the measurement grid, and only when a row is active.
        /// </summary>
        private void ugMeasurementList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (ugMeasurementList.ActiveRow == null)
                {
                    return;
                }

                // Ctrl+A works only while the active row is in the top band. It adds every
                // top-level row to the selection, and the return stops the other shortcuts from
                // running.
                if (ugMeasurementList.ActiveRow.Band == ugMeasurementList.DisplayLayout.Bands[0])
                {
                    if (e.Control && e.KeyCode == Keys.A)
                    {
                        foreach (UltraGridRow Row in ugMeasurementList.Rows)
                        {
                            ugMeasurementList.Selected.Rows.Add(Row);
                        }

                        return;
                    }
                }

                // Delete and Ctrl+E act only on rows with no children that have a MeasurementID
                // cell.
                if (!ugMeasurementList.ActiveRow.HasChild() && ugMeasurementList.ActiveRow.Cells.Exists("MeasurementID"))
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        MeasureDelete();
                    }
                    else if (e.Control && e.KeyCode == Keys.E)
                    {
                        MeasureEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "ugMeasurementList_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        #endregion

        #region Misc Action Events

        /// <summary>
        /// The tooltip shows the full-mode text when the button is checked and the SDT170-mode text
        /// when it is not. The SDT170 survey list is refilled in both cases.
        /// </summary>
        private void tsbViewMode_Click(object sender, EventArgs e)
        {
            if (tsbViewMode.Checked)
            {
                tsbViewMode.ToolTipText = _ResManager.GetString("z_tooltipfullmode", BLShared.CurrentUICulture);
            }
            else
            {
                tsbViewMode.ToolTipText = _ResManager.GetString("z_tooltipsdt170mode", BLShared.CurrentUICulture);
            }

            FillSurveyList(utSDT170);
        }

        /// <summary>
        /// Needs read rights for the current user. The upload dialog is modal, and the uploaded
        /// surveys are reloaded only when its status is Completted; a cancelled or failed upload
        /// changes nothing here.
        /// </summary>
        private void uploadFromPCToSDT170ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true))
                {
                    return;
                }

                using frmSDT170Upload UploadForm = new frmSDT170Upload();
                UploadForm.ShowDialog();

                if (UploadForm.CurrentStatus == BLShared.UIStatus.Completted)
                {
                    LoadUploadedSurveys();
                }
            }
            catch (Exception ex)
            {
            DisplayException(ex, "uploadFromPCToSDT170ToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        private void downloadFromSDT170ToPCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true))
                {
                    return;
                }

                using frmSDT170Download DownloadForm = new frmSDT170Download();
                DownloadForm.ShowDialog();

                if (DownloadForm.CurrentStatus == BLShared.UIStatus.Completted)
                {
                    // After a completed download, the rescue flag is cleared and the default
                    // database is reloaded before the tree is redrawn, so the redraw shows the
                    // downloaded data.
                    NodeBusinessLogic.IsRescueDBLoaded = false;

                    NodeBusinessLogic Logic = new NodeBusinessLogic();
                    Logic.ReloadDefaultDatabase(true);


                    DisplayDefaultDatabaseTree();
                }
            }
            catch (Exception ex)
            {
            DisplayException(ex, "downloadFromPCToSDT170ToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Needs a current database and read rights. If the report runtime check fails, the user is
        /// offered the download and no survey dialog opens; otherwise the SDT270 survey list opens
        /// modally.
        /// </summary>
        private void sDT270SurveysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!BLShared.CurrentDatabaseID.HasValue)
                {
                    return;
                }

                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read,
                    true))
                {
                    return;
                }

                if(!BLShared.CheckIfCrystalReportForVS2022IsInstalled())
                {
                    string MsgCap = _ResManager.GetString("crystalReport_caption",
                                                   BLShared.CurrentUICulture).Replace("\\n", "\n");
                    string MsgText = _ResManager.GetString("crystalReport_msg",
                                                   BLShared.CurrentUICulture).Replace("\\n", "\n");

                    if (MessageBox.Show(MsgText, MsgCap, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        BLShared.DownloadCrystalReport();
                    }
                }
                else
                {
                    frmSurveys FrmSurveys = new frmSurveys(SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);
                    FrmSurveys.ShowDialog();
                }
            }
            catch (Exception ex)
            {
            DisplayException(ex, "sDT270SurveysToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Works like the SDT270 handler, but opens the survey list for the SDT170 type.
        /// </summary>
        private void sDT170SurveysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!BLShared.CurrentDatabaseID.HasValue)
                {
                    return;
                }

                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true))
                {
                    return;
                }

                if(!BLShared.CheckIfCrystalReportForVS2022IsInstalled())
                {
                    string MsgCap = _ResManager.GetString("crystalReport_caption",
                                                   BLShared.CurrentUICulture).Replace("\\n", "\n");
                    string MsgText = _ResManager.GetString("crystalReport_msg",
                                                   BLShared.CurrentUICulture).Replace("\\n", "\n");

                    if (MessageBox.Show(MsgText, MsgCap, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        BLShared.DownloadCrystalReport();
                    }
                }
                else
                {


                    frmSurveys FrmSurveys = new frmSurveys(SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);
                    FrmSurveys.ShowDialog();
                }
            }
            catch (Exception ex)
            {
            DisplayException(ex, "sDT170SurveysToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Returns true when saving may go ahead. With no matching measurement for this RMS value,
        /// time and serial number, it returns true without asking. When a match exists, the user is
        /// asked, and Yes gives true while No gives false.
        /// </summary>
        private bool DuplicateMeasurement(MeasurementBusinessLogic Manager, double RMSValue, DateTime MeasureDateTime, int? DeviceSerialNumber)
        {
            if (Manager.IsMeasurementExists(RMSValue, MeasureDateTime, DeviceSerialNumber))
            {
                string Msg = _ResManager.GetString("z_msgduplicatemeasure", BLShared.CurrentUICulture).Replace("\\n", "\n");
                string Cap = _ResManager.GetString("z_capduplicatemeasure", BLShared.CurrentUICulture);

                // The message is filled with the RMS value and the time in day/month/year, 24-hour
                // format with seconds.
                if (MessageBox.Show(string.Format(Msg, RMSValue, MeasureDateTime.ToString("dd/MM/yyyy HH:mm:ss")), Cap, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        #endregion
    }
}
