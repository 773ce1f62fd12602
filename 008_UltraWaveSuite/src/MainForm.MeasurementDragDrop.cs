/*
 * Handles drops onto the main tree, either of tree nodes or of rows dragged from the measurement
 * grid, and holds the checks that decide whether such a drop is allowed.
 * ugMeasurementList_SelectionDrag sets the _MeasurementDrag, _TreeNodeDrag, _DragCategoryID and
 * _DragCategories fields and starts the drag. utMainTree_DragDrop then reads those flags and
 * routes the drop to MainTreeNode_DragDrop, Category_DragDrop for top-band category rows, or
 * Measurements_DragDrop for child measurement rows. isActionCol, set on mouse enter, blocks a drag
 * from starting on the grid's header text. The remaining helpers track which nodes are expanded in
 * two survey trees and save and restore grid selection as "CategoryID" or
 * "CategoryID,MeasurementID" strings.
 */
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Node;
using UltraWave_Suite.Views.TreeView;
using UltraWave_Suite.GreaseGun;
using System.Text;
using Infragistics.Win.UltraWinGrid;


namespace UltraWave_Suite
{
    public partial class MainForm
    {
        #region Measurements Right Hand Side

        /// <summary>
        /// To process the DragDrop of Node (Category) to Node (Category)
        /// </summary>
        /// <param name="TgtNode"></param>
        /// <param name="IDList"></param>
        /// <param name="CategoryID"></param>
        private void Measurements_DragDrop(UltraTreeNode TgtNode, List<string> IDList, int CategoryID)
        {
            // Every failure in this method, including a bad key conversion or a business-logic
            // error, ends in DisplayException. Nothing is rethrown, so the caller never sees an
            // exception.
            try
            {
                // An empty list returns silently. No message is shown and nothing is refreshed.
                if (IDList.Count == 0) { return; }
                
                // The tree key is parsed as the node ID and looked up in
                // NodeBusinessLogic.TreeNodes. The "as" cast gives null for any non-category
                // target, which leads to the wrong-node message below.
                CategoryView TgtCatView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(TgtNode.Key)] as CategoryView;
                if (TgtCatView != null)
                {
                    
                    // Dropping rows back on their own category is refused with the same-node
                    // message instead of being treated as a no-op move.
                    if (TgtCatView.NodeID != CategoryID)
                    {
                        NodeBusinessLogic treeNodeBL = new NodeBusinessLogic();
                        // The source category is the CategoryID the caller took from the first
                        // selected grid row.
                        CategoryView SrcCatView = NodeBusinessLogic.TreeNodes[CategoryID] as CategoryView;

                        // Measurements may only move between categories whose sensors have the
                        // same SensorGroupType. Otherwise the different-type message is shown and
                        // no data changes.
                        if (TgtCatView.CategorySensor.SensorGroupType == SrcCatView.CategorySensor.SensorGroupType)
                        {
                            // The business object is built for the source category. That lets the
                            // same instance report later, through IsMeasurementAvailable, whether
                            // the source still has measurements after the move.
                            Measurement.MeasurementBusinessLogic measurementBL =
                                new Measurement.MeasurementBusinessLogic(SrcCatView.NodeID.Value, SrcCatView.CategorySensor.SensorGroupType);

                            // The listed measurement IDs are reparented from CategoryID to the
                            // target in one call. Only after that are views, graphs and tooltips
                            // refreshed.
                            measurementBL.UpdateMeasurementParent(Convert.ToInt32(TgtCatView.NodeID), CategoryID, IDList);
                            //To refresh the measurement tab
                            Measurement.MeasurementBusinessLogic.RefreshMeasurementViews(Convert.ToInt32(TgtCatView.NodeID));
                            // Both categories' measurement views are refreshed because one list
                            // lost rows and the other gained them.
                            Measurement.MeasurementBusinessLogic.RefreshMeasurementViews(CategoryID);

                            //To refresh static graph
                            RefreshStaticGraphs_MeasureDragDrop(CategoryID, Convert.ToInt32(TgtCatView.NodeID));
                            //To refresh the graph tooltip
                            RefershGraphToolTip_MeasureDragDrop(IDList, CategoryID, Convert.ToInt32(TgtCatView.NodeID));

                            // needRefresh chooses between two refresh paths. If either category
                            // has alarms attached, the alarms are recalculated and the whole tree
                            // is redisplayed with the target selected. Otherwise only the target's
                            // data is reloaded and both nodes' right-hand icons are rebuilt here.
                            bool needRefresh = false;
                            if (TgtCatView.AttachedAlarms.Count > 0)
                            {
                                NodeBusinessLogic.RefreshAlarm(Convert.ToInt32(TgtCatView.NodeID));
                                needRefresh = true;
                            }
                            if (SrcCatView.AttachedAlarms.Count > 0)
                            {
                                NodeBusinessLogic.RefreshAlarm(CategoryID);
                                needRefresh = true;
                            }
                            if (needRefresh)
                            {
                                // The full redisplay rebuilds the tree, so the manual icon work in
                                // the else branch is not needed on this path.
                                DisplayDefaultDatabaseTree(Convert.ToInt32(TgtCatView.NodeID), true);
                            }
                            else
                            {
                                // After the reload, utMainTree.ActiveNode stands for the target's
                                // tree node. Its icons are cleared and the overdue check is redone
                                // on whichever node is active.
                                LoadDataForSelectedNode(Convert.ToInt32(TgtCatView.NodeID));

                                //Update layout for target node
                                utMainTree.ActiveNode.RightImages.Clear();
                                // CheckOverdueMeasurement receives the target's CategoryView so it
                                // can decide the overdue icon for the active node.
                                CheckOverdueMeasurement(utMainTree.ActiveNode, TgtCatView);
                                //For src node (cat node)
                                UltraTreeNode SrcNode = utMainTree.GetNodeByKey(CategoryID.ToString());
                                // The source node's icons are cleared, then re-added in a fixed
                                // order. That order is the empty-measure icon or the overdue
                                // check, then the attachment icon, then the alarm bell.
                                SrcNode.RightImages.Clear();

                                //No measurements
                                if (!measurementBL.IsMeasurementAvailable())
                                    SrcNode.RightImages.Add(SystemImage.ImageBusinessLogic.EmptyMeasureIcon.SystemImage);
                                else
                                    CheckOverdueMeasurement(SrcNode, SrcCatView);

                                //Attachments (to add for cat node only)
                                UltraWave_Suite.Reports.ReportBusinessLogic reportBl = new UltraWave_Suite.Reports.ReportBusinessLogic();
                                // The attachment icon is added only when the source category still
                                // has at least one report graph.
                                if (reportBl.GetNbReportGraph(SrcCatView.NodeID) > 0)
                                    SrcNode.RightImages.Add(SystemImage.ImageBusinessLogic.Attachment.SystemImage);
                                //Alarms
                                if (TgtCatView.AttachedAlarms.Count > 0)
                                    SrcNode.RightImages.Add(SystemImage.ImageBusinessLogic.AlarmBellIcon.SystemImage);
                            }
                        }
                        else
                        {
                            // Messages and captions come from the resource manager in the current
                            // UI culture. These rejection branches show a notice and make no data
                            // change.
                            string Message = _ResManager.GetString("z_msginvlddragdropdifftype", 
                                BLShared.CurrentUICulture);
                            string Caption = _ResManager.GetString("z_capinvlddragdrop",
                                BLShared.CurrentUICulture);
                            MessageBox.Show(Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        // Same-node rejection. Reached when the drop target is the category the
                        // rows came from.
                        string Message = _ResManager.GetString("z_msginvlddragdropsamenode",
                            BLShared.CurrentUICulture);
                        string Caption = _ResManager.GetString("z_capinvlddragdrop",
                            BLShared.CurrentUICulture);
                        MessageBox.Show(Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // Wrong-node rejection. Reached when the drop target is not a category, for
                    // example a machine or database node.
                    string Message = _ResManager.GetString("z_msginvlddragdropwrongnode",
                        BLShared.CurrentUICulture);
                    string Caption = _ResManager.GetString("z_capinvlddragdrop",
                        BLShared.CurrentUICulture);
                    MessageBox.Show(Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // The string passed is the method signature, so the exception report names where
                // the failure happened.
                DisplayException(ex,
                    "Measurements_DragDrop(UltraTreeNode TgtNode, List<string> IDList, int CategoryID)");
            }
        }

        /// <summary>
        /// To process the DragDrop of Node (Category) to Node (Machine)
        /// </summary>
        /// <param name="TgtNode"></param>
        /// <param name="IDList"></param>
        /// <param name="ParentIDList"></param>
        private void Category_DragDrop(UltraTreeNode TgtNode, List<string> IDList, List<string> ParentIDList)
        {
            // Exceptions from key conversion, lookups or updates are reported through
            // DisplayException. Moves already saved in the loop are not undone.
            try
            {
                // Categories cannot be dropped on a root-level node. The check runs before any
                // update, so nothing is moved in that case.
                if (TgtNode.IsRootLevelNode)
                {
                    string Message = _ResManager.GetString("z_msginvldmeasurenodedrgadrop",
                        BLShared.CurrentUICulture);
                    string Caption = _ResManager.GetString("z_capinvlddragdrop",
                        BLShared.CurrentUICulture);
                    MessageBox.Show(Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    
                    return;
                }

                // A single NodeBusinessLogic instance serves both the per-ID permission check and
                // the parent update.
                NodeBusinessLogic nodes = new NodeBusinessLogic();
                
                // IDs refused by IsPossibleToCreateCategory are collected here, so they can all be
                // reported together in one message after the loop.
                List<string> _NonMatchingIDs = new List<string>();
                bool _NeedRefresh = false;
                // Each ID is checked and moved on its own. A partly valid selection is therefore
                // partly applied: allowed categories move at once, and refused ones stay where
                // they are.
                for (int i = 0; i < IDList.Count; i++)
                {
                    if (nodes.IsPossibleToCreateCategory(Convert.ToInt32(IDList[i]),
                        Convert.ToInt32(TgtNode.Key)))
                    {
                        // The category is loaded, its ParentID is set to the target key, and it is
                        // saved through UpdateCategoryParent.
                        MeasurementNode node = nodes.RetrieveCategory(Convert.ToInt32(IDList[i]), false);
                        node.ParentID = Convert.ToInt32(TgtNode.Key);
                        // NodeOrder is the target's child count plus the index within IDList, and
                        // that index includes refused IDs. For example, with 3 children and IDList
                        // ["12","15","20"] where "15" is refused, "12" gets order 3 and "20" gets
                        // order 5, provided the count stays 3 during the loop.
                        node.NodeOrder = TgtNode.Nodes.Count + i;
                        // _NeedRefresh is overwritten on each successful move, so it ends up
                        // holding the result of the last UpdateCategoryParent call only.
                        _NeedRefresh = nodes.UpdateCategoryParent(node);
                    }
                    else
                    {
                        _NonMatchingIDs.Add(IDList[i]);
                    }
                }

                // All refused IDs are reported in one message. This happens even if some other IDs
                // were moved.
                if (_NonMatchingIDs.Count > 0)
                {
                    string Message = _ResManager.GetString("z_msginvlddrgadropids", 
                        BLShared.CurrentUICulture);
                    // The resource text holds a literal backslash-n, which is turned into a real
                    // line break. The comma-joined refused IDs are then passed as the single
                    // format argument, for example "12,20".
                    Message = Message.Replace("\\n", "\n");
                    string Caption = _ResManager.GetString("z_capinvlddragdrop",
                        BLShared.CurrentUICulture);
                    MessageBox.Show(string.Format(Message, string.Join(",", _NonMatchingIDs.ToArray())),
                        Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                // Graphs, alarms and the tree are refreshed only when _NeedRefresh is true.
                if (_NeedRefresh)
                {
                    //To refresh the graph tooltip
                    RefershGraphToolTip_CutPaste(IDList);
                    // The alarm scan stops at the first category found with attached alarms. It
                    // walks the whole IDList, refused IDs included.
                    bool _NeedRefreshAlarm = false;
                    for (int n = 0; n < IDList.Count; n++)
                    {
                        // An ID that is missing from TreeNodes or is not a CategoryView gives null
                        // and is skipped by the null test.
                        CategoryView catView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(IDList[n])] as CategoryView;
                        if ((catView != null) && (catView.AttachedAlarms.Count > 0))
                        {
                            _NeedRefreshAlarm = true;
                            break;
                        }
                    }

                    if (_NeedRefreshAlarm)
                    {
                        // When alarms are involved, alarms are recalculated for the new parent and
                        // for each former parent in ParentIDList. The tree is then redisplayed and
                        // the method returns, skipping the lighter child reload.
                        NodeBusinessLogic.RefreshAlarm(Convert.ToInt32(TgtNode.Key));
                        for (int j = 0; j < ParentIDList.Count; j++)
                        {
                            NodeBusinessLogic.RefreshAlarm(Convert.ToInt32(ParentIDList[j]));
                        }
                        // DisplayDefaultDatabaseTree gets the target key and true, the same call
                        // Measurements_DragDrop makes on its full-refresh path.
                        DisplayDefaultDatabaseTree(Convert.ToInt32(TgtNode.Key), true);
                        return;
                    }

                    // Without alarms, only the target's children are reloaded, followed by the
                    // target's data.
                    LoadChildNodes(TgtNode);

                    //Reload data
                    LoadDataForSelectedNode(Convert.ToInt32(TgtNode.Key));
                }
            }
            catch (Exception ex)
            {
                // Reported through DisplayException with this name string; nothing is rethrown.
                DisplayException(ex, "Category_DragDrop(UltraTreeNode TgtNode, List<string> IDList)");
            }
        }
       
        #endregion

        #region Methods

        /// <summary>
        /// To process the Drag& Drop for TreeViewNode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utMainTree_DragDrop(object sender, DragEventArgs e)
        {
            // Any failure in reading the drop payload or routing it is reported through
            // DisplayException.
            try
            {
                // DragEventArgs X and Y are screen coordinates, so they are converted to tree
                // client coordinates first. A drop on empty space gives no node and is ignored.
                UltraTreeNode TgtNode = utMainTree.GetNodeFromPoint(utMainTree.PointToClient(new Point(e.X, e.Y)));
                if (TgtNode != null)
                {
                    // The drag flags decide which payload type to read. A tree-node drag carries
                    // an UltraTreeNode, and a grid drag carries a SelectedRowsCollection.
                    if (_TreeNodeDrag)
                    {
                        // The "as" cast gives null when the payload is not an UltraTreeNode, and
                        // the drop is then ignored.
                        UltraTreeNode SrcNode = e.Data.GetData(typeof(UltraTreeNode)) as UltraTreeNode;

                        if (SrcNode != null)
                        {
                            // The Alt state is captured at drop time into _AltPressed, which later
                            // node-drop logic can read. Holding Alt alone sets it, and Alt
                            // together with other modifiers does not.
                            if ((Control.ModifierKeys == Keys.Alt))
                                _AltPressed = true;
                            else
                                _AltPressed = false;
                            // The target and source tree nodes are passed on to
                            // MainTreeNode_DragDrop.
                            MainTreeNode_DragDrop(TgtNode, SrcNode);                       
                        }
                    }
                    else if (_MeasurementDrag)
                    {
                        // This is the collection that ugMeasurementList_SelectionDrag passed to
                        // DoDragDrop.
                        SelectedRowsCollection SelectedRows = e.Data.GetData(typeof(SelectedRowsCollection)) 
                            as SelectedRowsCollection;
                        // An empty selection ends the drop with no message.
                        if (SelectedRows.Count == 0) { return; }

                        List<string> IDList = new List<string>();

                        List<string> ParentIDList = new List<string>();

                        bool drag = false;
                        // The band of the first selected row decides for the whole selection. Band
                        // 0 rows are categories and go to Category_DragDrop; any other band is
                        // treated as measurement rows.
                        if (SelectedRows[0].Band.Index == 0)
                            drag = true;

                        if (drag)
                        {
                            for (int i = 0; i < SelectedRows.Count; i++)
                            {
                                // Each category ID is also a tree key. The parent keys are
                                // gathered without duplicates so Category_DragDrop can refresh
                                // alarms on every former parent.
                                string ID = SelectedRows[i].Cells["CategoryID"].Value.ToString();
                                IDList.Add(ID);

                                // A category ID with no matching tree node, or a node with no
                                // parent, adds nothing to ParentIDList.
                                UltraTreeNode _Node = utMainTree.GetNodeByKey(ID);
                                if (_Node != null)
                                {
                                    if (_Node.Parent != null)
                                    {
                                        // Example: categories "12" and "15" that both sit under
                                        // node "7" give ParentIDList ["7"].
                                        if (ParentIDList.IndexOf(_Node.Parent.Key) < 0)
                                        {
                                            ParentIDList.Add(_Node.Parent.Key);
                                        }
                                    }
                                }
                            }                       
                            // Both lists go to Category_DragDrop, which uses ParentIDList only
                            // when alarms must be refreshed.
                            Category_DragDrop(TgtNode, IDList, ParentIDList);
                        }
                        else
                        {                        
                            // The source category is read from the first selected row only and is
                            // passed for every measurement in the list.
                            int CategoryID = Convert.ToInt32(SelectedRows[0].Cells["CategoryID"].Value.ToString());
                            for (int i = 0; i < SelectedRows.Count; i++)
                            {
                                // Each selected row adds its MeasurementID, in selection order.
                                IDList.Add(SelectedRows[i].Cells["MeasurementID"].Value.ToString());
                            }
                            // The measurement IDs and the first row's category are passed to
                            // Measurements_DragDrop.
                            Measurements_DragDrop(TgtNode, IDList, CategoryID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The reported string is the handler's signature.
                DisplayException(ex, "utMainTree_DragDrop(object sender, DragEventArgs e)");
            }
        }
        
        /// <summary>
        /// Handles the SelectionDrag event of the ugMeasurementList control.
        /// Set the boolean flag for measurement item dragged
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void ugMeasurementList_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A failure while starting the drag, such as a non-numeric CategoryID cell, is
            // reported through DisplayException.
            try
            {
                // The flags are set before any check. Even when no drag starts, because there are
                // no rows or the pointer is on a header, the next tree drop is handled as a
                // measurement drag.
                _MeasurementDrag = true;
                _TreeNodeDrag = false;

                if (ugMeasurementList.Selected.Rows.Count > 0)
                {
                    // isActionCol is true while the pointer is over header text, so a drag begun
                    // there does not start drag-drop.
                    if (isActionCol)
                    {
                        return;
                    }

                    // The first row's category and band are kept in fields so that
                    // IsPossibleToDrop can read _DragCategories during the drag.
                    _DragCategoryID = Convert.ToInt32(ugMeasurementList.Selected.Rows[0].Cells["CategoryID"].Value.ToString());
                    // Band index 0 means category rows are being dragged, and any other band means
                    // measurement rows.
                    _DragCategories = (ugMeasurementList.Selected.Rows[0].Band.Index == 0);
                    // The selected rows collection itself is the payload that utMainTree_DragDrop
                    // reads back, offered as a Move.
                    ugMeasurementList.DoDragDrop(ugMeasurementList.Selected.Rows, DragDropEffects.Move);
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex,
                    "ugMeasurementList_SelectionDrag(object sender, CancelEventArgs e)");
            }
        }

        /// <summary>
        /// Handles the MouseEnterElement event of the ugMeasurementList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UIElementEventArgs"/> instance containing the event data.</param>
        private void ugMeasurementList_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            // Text inside a header element is column header text. The flag keeps its value until
            // the pointer enters another element.
            if (e.Element is Infragistics.Win.TextUIElement && e.Element.Parent is HeaderUIElement)
            {
                isActionCol = true;
                return;
            }
            // Any element other than header text clears the flag, so dragging rows is allowed
            // again.
            isActionCol = false;
        }

        /// <summary>
        /// To verify if it is possible to paste the selected node to this node 
        /// </summary>
        /// <param name="TgtNodeID"></param>
        /// <param name="SrcCategoryID"></param>
        /// <returns></returns>
        private bool IsPossibleToDrop(int TgtNodeID, int SrcCategoryID)
        {
            // Starts false, so an unknown node or any exception gives "not allowed".
            bool _Valid = false;

            try
            {
                // The "as" cast gives null for IDs that are not a NodeBaseView, and the result
                // stays false.
                NodeBaseView TgtNode = NodeBusinessLogic.TreeNodes[TgtNodeID] as NodeBaseView;
                if (TgtNode != null)
                {
                    // In a category drag, the target must be a TreeNode whose children are
                    // categories or which has no children yet.
                    if (_DragCategories)
                    {
                        if ((TgtNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode) &&
                            ((TgtNode.ChildNodeType == NodeBusinessLogic.ChildNodeTypes.Category) ||
                             (TgtNode.ChildNodeType == NodeBusinessLogic.ChildNodeTypes.None)))
                        {
                            _Valid = true;
                        }
                    }
                    else
                    {
                        // In a measurement drag, both target and source must be categories, and
                        // Accept_Measurements_DragDrop must accept the pair.
                        CategoryView _CatView = TgtNode as CategoryView;
                        CategoryView _Category = NodeBusinessLogic.TreeNodes[SrcCategoryID] as CategoryView;

                        if (_CatView != null && _Category != null &&
                            Accept_Measurements_DragDrop(_Category, _CatView))
                        {
                            _Valid = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported through DisplayException and the method still returns false.
                DisplayException(ex,
                    "IsPossibleToDrop(int TgtNodeID, int SrcCategoryID)");
            }

            return _Valid;
        }

        /// <summary>
        /// Accepts a measurement move only when both categories' sensors share a SensorGroupType.
        /// When BLShared.IsGARRALIA340DataFolder is set, both categories are also reloaded through
        /// RetrieveCategory and their CategoryDetail.Samplerate values must be equal. Nothing is
        /// caught here, so exceptions reach the caller's handler.
        /// </summary>
        private bool Accept_Measurements_DragDrop(CategoryView _CatView, CategoryView _Category)
        {
            if (_CatView.CategorySensor.SensorGroupType == _Category.CategorySensor.SensorGroupType)
            {
                if (BLShared.IsGARRALIA340DataFolder)
                {
                    NodeBusinessLogic treeNodeBL = new NodeBusinessLogic();
                    MeasurementNode cat1 = treeNodeBL.RetrieveCategory(Convert.ToInt32(_CatView.NodeID));
                    MeasurementNode cat2 = treeNodeBL.RetrieveCategory(Convert.ToInt32(_Category.NodeID));

                    return (cat1.CategoryDetail.Samplerate == cat2.CategoryDetail.Samplerate);           
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// To verify if it is possible to drop the selected node to this node 
        /// </summary>
        /// <param name="TgtNodeID"></param>
        /// <param name="SrcNodeID"></param>
        /// <returns></returns>
        private bool IsPossibleToDropNode(int TgtNodeID, int SrcNodeID)
        {
            // Starts false. Dropping a node on itself, any exception, and every combination not
            // listed below all leave it false.
            bool _Valid = false;

            try
            {
                // A node cannot be dropped onto itself.
                if (TgtNodeID != SrcNodeID)
                {
                    NodeBaseView TgtNode = NodeBusinessLogic.TreeNodes[TgtNodeID] as NodeBaseView;
                    NodeBaseView SrcNode = NodeBusinessLogic.TreeNodes[SrcNodeID] as NodeBaseView;

                    // The rescue, workshop and DM branch nodes are matched by name, ignoring case,
                    // and can never be dragged.
                    if (SrcNode.NodeName.ToLower() != BLShared.RescueDatabaseName.ToLower() &&
                       SrcNode.NodeName.ToLower() != BLShared.WorkShopDatabaseName.ToLower() &&
                       SrcNode.NodeName.ToLower() != BLShared.DMBranchNodeName.ToLower())
                    {
                        //To capture <Alt> key (continuous node drag drop)
                        if ((Control.ModifierKeys == Keys.Alt))
                            _AltPressed = true;
                        else
                            _AltPressed = false;

                        // The tree nodes are looked up so the ancestor and depth checks below can
                        // use the tree's structure.
                        UltraTreeNode tgtUTNode = utMainTree.GetNodeByKey(TgtNodeID.ToString());
                        UltraTreeNode srcUTNode = utMainTree.GetNodeByKey(SrcNodeID.ToString());

                        //Validate both source & target node is not workshop
                        if (TgtNode.ParentID == SrcNode.ParentID)
                        {
                            if (TgtNode.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Workshop)
                                return false;
                        }

                        // Any target whose AssetOperationType is Workshop is refused.
                        if (TgtNode.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Workshop)
                            return false;

                        // The workshop database, matched by ID, refuses sources that are
                        // themselves of Workshop type.
                        if (TgtNode.NodeID == BLShared.WorkShopDatabaseID)
                        {
                            if (SrcNode.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Workshop)
                                return false;
                        }

                        //Validate When drop the wordkshop node to another database
                        if (TgtNode.NodeName.ToLower() == BLShared.WorkShopDatabaseName.ToLower())
                        {
                            if (SrcNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                                return true;
                            else 
                                return false;
                        }

                        //To trace back parent node
                        if (TgtNode.ParentID == SrcNode.ParentID) { if (!_AltPressed) tgtUTNode = tgtUTNode.Parent; }

                        // The source must not be an ancestor of the target node, which would place
                        // a node inside its own subtree, and IsValidDepth must accept the pair.
                        if (!srcUTNode.IsAncestorOf(tgtUTNode) && IsValidDepth(tgtUTNode, srcUTNode))
                        {
                            // A Database target accepts only TreeNode sources.
                            if (TgtNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Database)
                            {
                                if (SrcNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                                {
                                    _Valid = true;
                                }
                            }
                            else if (TgtNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                            {
                                // For a TreeNode target with the same parent as the source, only
                                // TreeNode sources are allowed.
                                if (TgtNode.ParentID == SrcNode.ParentID)
                                {
                                    if (SrcNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                                    {
                                        _Valid = true;
                                    }
                                }
                                else
                                {
                                    // Otherwise the target's ChildNodeType decides. TreeNode
                                    // children accept TreeNode sources, Category children accept
                                    // Category sources, and None accepts any source type.
                                    if (TgtNode.ChildNodeType == NodeBusinessLogic.ChildNodeTypes.TreeNode)
                                    {
                                        if (SrcNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                                        {
                                            _Valid = true;
                                        }
                                    }
                                    else if (TgtNode.ChildNodeType == NodeBusinessLogic.ChildNodeTypes.Category)
                                    {
                                        if (SrcNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                                        {
                                            _Valid = true;
                                        }
                                    }
                                    else if (TgtNode.ChildNodeType == NodeBusinessLogic.ChildNodeTypes.None)
                                    {
                                        _Valid = true;
                                    }
                                }
                            }
                            else if (TgtNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                            {
                                // A Category target accepts only a sibling Category source.
                                if (TgtNode.ParentID == SrcNode.ParentID)
                                {
                                    if (SrcNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                                    {
                                        _Valid = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported through DisplayException and the method returns false.
                DisplayException(ex,
                    "IsPossibleToDropNode(int TgtNodeID, int SrcNodeID)");
            }
            // Reached only when none of the early returns above was taken.
            return _Valid;
        }

        /// <summary>
        /// This event will be called after the node (GARRALIA270) is collapsed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utGARRALIA270_AfterCollapse(object sender, NodeEventArgs e)
        {
            // Errors while updating the list are reported through DisplayException.
            try
            {
                //To remove the key of collapsed nodes to the collection
                if (_270ExpandedList.Contains(e.TreeNode.Key))
                {
                    // The Contains check makes a collapse of a key that is not in the list a
                    // no-op.
                    _270ExpandedList.Remove(e.TreeNode.Key);
                }
            }
            catch (System.Exception ex)
            {
                DisplayException(ex,
                    "utGARRALIA270_AfterCollapse(object sender, NodeEventArgs e)");
            }
        }

        /// <summary>
        /// This event will be called when a node (GARRALIA270) is expanded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utGARRALIA270_AfterExpand(object sender, NodeEventArgs e)
        {
            // Errors while updating the list are reported through DisplayException.
            try
            {
                //To add the key of expanded node to the collection
                if (!_270ExpandedList.Contains(e.TreeNode.Key))
                {
                    // The Contains guard keeps each key at most once, however often the node is
                    // expanded.
                    _270ExpandedList.Add(e.TreeNode.Key);
                }
            }
            catch (System.Exception ex)
            {
                DisplayException(ex,
                    "utGARRALIA270_AfterExpand(object sender, NodeEventArgs e)");
            }
        }

        /// <summary>
        /// This event will be called after a node (GARRALIA170) is collapsed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utGARRALIA170_AfterCollapse(object sender, NodeEventArgs e)
        {
            // Same bookkeeping as the 270 handlers, applied to _170ExpandedList.
            try
            {
                //To remove the key of collapsed node to the collection
                if (_170ExpandedList.Contains(e.TreeNode.Key))
                {
                    // Removing only a key that is present keeps the list in step with the
                    // currently expanded nodes.
                    _170ExpandedList.Remove(e.TreeNode.Key);
                }
            }
            catch (System.Exception ex)
            {
                DisplayException(ex,
                    "utGARRALIA170_AfterCollapse(object sender, NodeEventArgs e)");
            }
        }

        /// <summary>
        /// This event will be called when a node (GARRALIA170) is expanded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utGARRALIA170_AfterExpand(object sender, NodeEventArgs e)
        {
            // Errors while updating the list are reported through DisplayException.
            try
            {
                //To add the key of expanded node to the collection
                if (!_170ExpandedList.Contains(e.TreeNode.Key))
                {
                    // A key is added only once, so repeated expand events do not create
                    // duplicates.
                    _170ExpandedList.Add(e.TreeNode.Key);
                }
            }
            catch (System.Exception ex)
            {
                DisplayException(ex,
                    "utGARRALIA170_AfterExpand(object sender, NodeEventArgs e)");
            }
        }     

        /// <summary>
        /// To validate layout settings
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        private bool ValidateLayoutSettings(string Key)
        {
            // False unless a current database exists and both parts of the key match it.
            bool Result = false;

            try
            {
                // Key is expected as "nodeID,parentID". For example, "5,1" matches only a current
                // database with NodeID 5 and ParentID 1.
                string[] _Key = Key.Split(new char[] { ',' });

                // Without a current database ID the result stays false.
                if (BLShared.CurrentDatabaseID != null)
                {
                    DatabaseView currDBView = NodeBusinessLogic.TreeNodes[BLShared.CurrentDatabaseID] as DatabaseView;
                    if (currDBView != null)
                    {
                        // The comparison is on strings, so the key parts must be written exactly
                        // as the IDs' ToString output.
                        if (currDBView.NodeID.ToString() == _Key[0])
                        {
                            if (currDBView.ParentID.ToString() == _Key[1])
                            {
                                Result = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A key with no comma causes an index error here, which is only logged, and the
                // method returns false without telling the user.
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }

            return Result;
        }

        /// <summary>
        /// To get the selected measurement (active)
        /// </summary>
        /// <returns></returns>
        private string GetActiveMeasurement()
        {
            // The result is also kept in the _ActiveMeasure field. It is empty when no row is
            // active.
            _ActiveMeasure = string.Empty;

            try
            {
                if (ugMeasurementList.ActiveRow != null)
                {
                    // A top-level row gives just its CategoryID, and a child row adds
                    // ",MeasurementID". For example, measurement 340 under category 12 gives
                    // "12,340".
                    _ActiveMeasure = ugMeasurementList.ActiveRow.Cells["CategoryID"].Value.ToString();
                    if (ugMeasurementList.ActiveRow.HasParent())
                        _ActiveMeasure += "," + ugMeasurementList.ActiveRow.Cells["MeasurementID"].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                // Cell errors are only logged, and whatever was built so far is returned.
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }

            return _ActiveMeasure;
        }

        /// <summary>
        /// To get the selected measurement (rows)
        /// </summary>
        /// <returns></returns>
        private List<string> GetSelectedMeasurementRows()
        {
            // Empty when nothing is selected.
            List<string> _Selected = new List<string>();

            try
            {
                for (int i = 0; i < ugMeasurementList.Selected.Rows.Count; i++)
                {
                    // Uses the same format as GetActiveMeasurement, so SelectMeasurement can read
                    // the strings back.
                    string _Measure = ugMeasurementList.Selected.Rows[i].Cells["CategoryID"].Value.ToString();
                    if (ugMeasurementList.Selected.Rows[i].HasParent())
                        _Measure += "," + ugMeasurementList.Selected.Rows[i].Cells["MeasurementID"].Value.ToString();
                    _Selected.Add(_Measure);
                }
            }
            catch (Exception ex)
            {
                // On an error, the entries built so far are returned.
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
            return _Selected;
        }

        /// <summary>
        /// To select the measurement (based on the selected measurement)
        /// </summary>
        /// <param name="Selected"></param>
        /// <param name="Active"></param>
        private void SelectMeasurement(List<string> Selected, string Active)
        {
            try
            {
                // With an empty Active string nothing is selected, even if Selected has entries.
                if (Active != string.Empty)
                {
                    int? ActiveCID = null;
                    int? ActiveMID = null;
                    char[] separators = new char[] { ',' };
                    string[] ActiveTemp = Active.Split(separators);
                    // Split always returns at least one element, so ActiveCID is always parsed. A
                    // non-numeric part throws and is logged, and nothing further is selected.
                    if (ActiveTemp.Length != 0)
                        ActiveCID = Convert.ToInt32(ActiveTemp[0]);
                    // "12,340" gives ActiveCID 12 and ActiveMID 340, while "12" leaves ActiveMID
                    // null.
                    if (ActiveTemp.Length > 1)
                        ActiveMID = Convert.ToInt32(ActiveTemp[1]);

                    // Each saved entry is parsed the same way and matched against the grid's
                    // top-level rows.
                    for (int i = 0; i < Selected.Count; i++)
                    {
                        int? CategoryID = null;
                        int? MeasurementID = null;

                        string[] selectedTemp = Selected[i].Split(separators);
                        if (selectedTemp.Length != 0)
                            CategoryID = Convert.ToInt32(selectedTemp[0]);
                        if (selectedTemp.Length > 1)
                            MeasurementID = Convert.ToInt32(selectedTemp[1]);

                        // Only top-level rows are scanned for the category, and measurement
                        // matches are then searched in that row's child bands.
                        for (int j = 0; j < ugMeasurementList.Rows.Count; j++)
                        {
                            if (ugMeasurementList.Rows[j].Cells["CategoryID"].Value.ToString() == CategoryID.ToString() &&
                                MeasurementID != null)
                            {
                                for (int k = 0; k < ugMeasurementList.Rows[j].ChildBands.Count; k++)
                                {
                                    for (int l = 0; l < ugMeasurementList.Rows[j].ChildBands[k].Rows.Count; l++)
                                    {
                                        if (ugMeasurementList.Rows[j].ChildBands[k].Rows[l].Cells["MeasurementID"].Value.ToString()
                                            == MeasurementID.ToString())
                                        {
                                            // The parent row is expanded so that the restored
                                            // child selection can be seen.
                                            ugMeasurementList.Rows[j].Expanded = true;
                                            ugMeasurementList.Rows[j].ChildBands[k].Rows[l].Selected = true;

                                            // The child becomes the active row only when both its
                                            // category and measurement IDs equal the Active
                                            // string's.
                                            if (ugMeasurementList.Rows[j].Cells["CategoryID"].Value.ToString() == ActiveCID.ToString()
                                                && ugMeasurementList.Rows[j].ChildBands[k].Rows[l].Cells["MeasurementID"].Value.ToString()
                                                == ActiveMID.ToString())
                                            {
                                                ugMeasurementList.ActiveRow = ugMeasurementList.Rows[j].ChildBands[k].Rows[l];
                                            }
                                        }
                                    }
                                }
                            }
                            else if (ugMeasurementList.Rows[j].Cells["CategoryID"].Value.ToString() == CategoryID.ToString()
                                && MeasurementID == null)
                            {
                                // A category-only entry selects the top-level row itself.
                                ugMeasurementList.Rows[j].Selected = true;

                                // This compares only the category ID, so it also matches when
                                // Active names a measurement inside this category.
                                if (ugMeasurementList.Rows[j].Cells["CategoryID"].Value.ToString() == ActiveCID.ToString())
                                    ugMeasurementList.ActiveRow = ugMeasurementList.Rows[j];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse and grid errors are only logged, and selections made before the error stay
                // in place.
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// To get the list of the selected GARRALIA270/GARRALIA170 Nodes in the specified Ultra Tree
        /// </summary>
        /// <param name="SurveyList"></param>
        /// <returns></returns>
        private List<string> GetSelectedSurvey(UltraTree SurveyList)
        {
            // Empty when nothing is selected.
            List<string> _Selected = new List<string>();

            try
            {
                // Level-0 nodes contribute their key. Level-1 nodes contribute the parent key, a
                // comma, and the node's Tag. Deeper nodes are skipped.
                for (int i = 0; i < SurveyList.SelectedNodes.Count; i++)
                {
                    if (SurveyList.SelectedNodes[i].Level == 0)
                    {
                        _Selected.Add(SurveyList.SelectedNodes[i].Key);
                    }
                    else if (SurveyList.SelectedNodes[i].Level == 1)
                    {
                        _Selected.Add(SurveyList.SelectedNodes[i].Parent.Key + "," +
                            SurveyList.SelectedNodes[i].Tag.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // A null Tag on a level-1 node throws here. The error is logged and the partial
                // list is returned.
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }

            return _Selected;
        }

        #endregion
    }
}
