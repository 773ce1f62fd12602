/*
 * Handles the main form's list and grid interaction. It covers drag-and-drop inside the active
 * survey list tree, expanding and collapsing in the main tree, the event grid context menu, and
 * jumping through categories by alarm level. It also handles data import, detaching alarms, and
 * keyboard navigation and context-menu setup in the measurement grid. A drag runs in three steps:
 * SelectionDragStart hands the active node to DoDragDrop, DragOver marks the node under the
 * cursor, and DragDrop applies the move and saves the new order. Alarm navigation keeps its place
 * per level in the lastAlertSelected, lastWarningSelected and lastDangerSelected fields between
 * clicks. Most handlers catch exceptions and pass them to DisplayException with a text label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;

using UltraWave_Suite.Alarm;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.LiveTileView;
using UltraWave_Suite.Login;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.SurveyList;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite
{
  
  public partial class MainForm : System.Windows.Forms.Form
  {
    #region Survey List
    /// <summary>
    /// Root nodes (level 0) are survey lists and their children are list items. A reorder first
    /// moves the tree node, then compares its index before and after, and only when the index
    /// changed writes the order of every sibling back. A move to another list goes through
    /// PasteSurveyListItem with Cut, and the tree node is moved only when that call returns true.
    /// </summary>
    private void SurveyList_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
    {
      try
      {
        // DragEventArgs carries screen coordinates, so they are converted to client coordinates
        // before hit-testing. A drop over empty space gives null and nothing is changed.
        Infragistics.Win.UltraWinTree.UltraTreeNode destinationNode = _ActiveSurveyList.GetNodeFromPoint(_ActiveSurveyList.PointToClient(new Point(e.X, e.Y)));
        SurveyListBusinessLogic BL = null;
        // The tree's Tag text picks which survey list type the business logic works on; only
        // "SDT270" and "SDT170" are matched.
        if (_ActiveSurveyList.Tag.ToString() == "SDT270")
        {
          BL = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);
        }
        else if (_ActiveSurveyList.Tag.ToString() == "SDT170")
        {
          BL = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);
          
        }
        // Everything below needs a node under the drop point, and the payload must be the tree
        // node started in SelectionDragStart; any other payload reads as null and is ignored.
        if (destinationNode != null)
        {
          // source draggednode
          Infragistics.Win.UltraWinTree.UltraTreeNode sourceNode = e.Data.GetData(typeof(Infragistics.Win.UltraWinTree.UltraTreeNode)) as Infragistics.Win.UltraWinTree.UltraTreeNode;
          if (sourceNode != null)
          {
            if (sourceNode.Level == 0)
            {
              #region Surbroutine on Route List
              // A list dropped onto an item (level above 0) does nothing; lists only reorder among
              // lists.
              if (destinationNode.Level == 0)
              {
                //Drag and drop Route
                int SourceIndex = sourceNode.Index;
                // NodePosition.Next places the dragged list right after the target. Example: lists
                // A, B, C and A dropped on C gives B, C, A; A's index goes from 0 to 2, so the
                // order is saved.
                sourceNode.Reposition(destinationNode, NodePosition.Next);

                int DestinationIndex = sourceNode.Index;
                // Dropping a node just after its own predecessor leaves its index unchanged, so
                // nothing is written.
                if (SourceIndex != DestinationIndex)
                {
                  List<SurveyList.SurveyList> SurbroutineList = new List<SurveyList.SurveyList>();
                  // Every root node is sent with its current tree index as ListOrder. A list's ID
                  // is read from the node Key, while item IDs below are read from the node Tag.
                  for (int i = 0; i < _ActiveSurveyList.Nodes.Count; i++)
                  {
                    SurveyList.SurveyList Route = new SurveyList.SurveyList();
                    Route.SurverListID = Convert.ToInt32(_ActiveSurveyList.Nodes[i].Key);
                    Route.ListOrder = _ActiveSurveyList.Nodes[i].Index;
                    SurbroutineList.Add(Route);
                  }
                  if (SurbroutineList.Count > 0) BL.UpdateSurveyListOrder(SurbroutineList);
                }
              }
              #endregion
            }
            else
            {
              #region Surbroutine on Route Item
              if (destinationNode.Level == 0)
              {
                // An item dropped on its own parent list moves to the top of that list (position
                // 0), and the list is expanded so the moved item stays visible.
                if (sourceNode.Parent.Key == destinationNode.Key)
                {
                  //intra route, Drag and drop RouteItem
                  int SourceIndex = sourceNode.Index;
                  sourceNode.Reposition(destinationNode.Nodes, 0);
                  destinationNode.Expanded = true;
                  int DestinationIndex = sourceNode.Index;
                  if (SourceIndex != DestinationIndex)
                  {
                    List<SurveyListItem> SurbroutineItemList = new List<SurveyListItem>();
                    // All items of that list are renumbered from their tree indices, not just the
                    // moved one. The parent key tells the business logic which list they belong
                    // to.
                    for (int i = 0; i < destinationNode.Nodes.Count; i++)
                    {
                      SurveyListItem RouteItem = new SurveyListItem();
                      RouteItem.SurveyListItemID = Convert.ToInt32(destinationNode.Nodes[i].Tag.ToString());
                      RouteItem.ListItemOrder = destinationNode.Nodes[i].Index;
                      SurbroutineItemList.Add(RouteItem);
                    }
                    if (SurbroutineItemList.Count > 0) BL.UpdateSurveyListItemOrder(Convert.ToInt32(sourceNode.Parent.Key), SurbroutineItemList);
                  }
                }
                else
                {
                  //inter route
                  if (BL.PasteSurveyListItem(Convert.ToInt32(sourceNode.Tag.ToString()), Convert.ToInt32(destinationNode.Key), Node.NodeBusinessLogic.CopyTypes.Cut))
                  {
                    // The tree is changed only after the stored cut-and-paste succeeded; the item
                    // is appended at the end of the destination list.
                    sourceNode.Reposition(destinationNode.Nodes);
                    destinationNode.Expanded = true;
                  }
                }
              }
              else if (sourceNode.Parent.Key == destinationNode.Parent.Key)
              {
                //Drag and drop RouteItem
                int SourceIndex = sourceNode.Index;
                // An item dropped on a sibling item in the same list goes right after it. Example:
                // items X, Y, Z with Z dropped on X gives X, Z, Y; Z's index goes from 2 to 1.
                sourceNode.Reposition(destinationNode, NodePosition.Next);
                int DestinationIndex = sourceNode.Index;
                if (SourceIndex != DestinationIndex)
                {
                  List<SurveyListItem> SurbroutineItemList = new List<SurveyListItem>();
                  // The whole sibling set of the target is renumbered, which is also the source's
                  // list because both parents share a key.
                  for (int i = 0; i < destinationNode.Parent.Nodes.Count; i++)
                  {
                    SurveyListItem RouteItem = new SurveyListItem();
                    RouteItem.SurveyListItemID = Convert.ToInt32(destinationNode.Parent.Nodes[i].Tag.ToString());
                    RouteItem.ListItemOrder = destinationNode.Parent.Nodes[i].Index;
                    SurbroutineItemList.Add(RouteItem);
                  }
                  if (SurbroutineItemList.Count > 0) BL.UpdateSurveyListItemOrder(Convert.ToInt32(sourceNode.Parent.Key), SurbroutineItemList);
                }
              }
              else
              {
                // An item dropped on an item of another list is cut into that item's list. In the
                // tree it lands just before the target, and no order is written for either list
                // here.
                if (BL.PasteSurveyListItem(Convert.ToInt32(sourceNode.Tag.ToString()), Convert.ToInt32(destinationNode.Parent.Key), Node.NodeBusinessLogic.CopyTypes.Cut))
                  sourceNode.Reposition(destinationNode, NodePosition.Previous);
              }
              #endregion
            }

            // The tree is rebuilt from stored data after any drop that carried a node, so it
            // reflects what was actually saved.
            FillSurveyList(_ActiveSurveyList);
          }
        }
      }
      catch (Exception ex)
      {
        DisplayException(ex, "SurveyList_DragDrop(object sender, DragEventArgs e)");
      }
    }

    private void SurveyList_SelectionDragStart(object sender, System.EventArgs e)
    {
      try
      {
        // The active node becomes the drag payload that DragDrop reads back; only a move is
        // offered.
        _ActiveSurveyList.DoDragDrop(_ActiveSurveyList.ActiveNode, DragDropEffects.Move);
      }
      catch (Exception ex)
      {
        DisplayException(ex, "SurveyList_SelectionDragStart(object sender, EventArgs e)");
      }
    }

    private void SurveyList_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
    {
      try
      {
        // Selecting the hovered node highlights the drop target while dragging, and Refresh
        // repaints it at once. Outside any node the drop is refused with None.
        Infragistics.Win.UltraWinTree.UltraTreeNode destinationNode = _ActiveSurveyList.GetNodeFromPoint(_ActiveSurveyList.PointToClient(new Point(e.X, e.Y)));
        if (destinationNode == null)
        {
          e.Effect = DragDropEffects.None;
        }
        else
        {
          e.Effect = DragDropEffects.Move;
          destinationNode.Selected = true;
          _ActiveSurveyList.Refresh();
        }
      }
      catch (Exception ex)
      {
        DisplayException(ex, "SurveyList_DragOver(object sender, DragEventArgs e)");
      }
    }

    #endregion

    #region Main

    private void mnuExpandAll_Click(object sender, System.EventArgs e)
    {
      try
      {
        // With no active node nothing happens; otherwise the active node and all of its
        // descendants are expanded.
        if (utMainTree.ActiveNode == null) return;
        utMainTree.ActiveNode.ExpandAll();
      }
      catch (Exception ex)
      {
        DisplayException(ex, "mnuExpandAll_Click(object sender, EventArgs e)");
      }
    }

    private void mnuCollapseAll_Click(object sender, System.EventArgs e)
    {
      try
      {
        // Collapses the active node and every descendant; with no active node nothing happens.
        if (utMainTree.ActiveNode == null) return;
        utMainTree.ActiveNode.CollapseAll();
      }
      catch (Exception ex)
      {
        DisplayException(ex, "mnuCollapseAll_Click(object sender, EventArgs e)");
      }
    }

    #endregion

    #region Event

    #region Grid Events

    #region ugEventList

    private void ugEventList_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      try
      {
        // The menu opens only on a right click while a row is active, at the click point in grid
        // coordinates.
        if (ugEventList.ActiveRow == null) return;

        if (e.Button == System.Windows.Forms.MouseButtons.Right)
        {
          cntEvents.Show(ugEventList, e.Location);
        }
      }
      catch (Exception ex)
      {
        DisplayException(ex, "ugEventList_MouseClick(object sender, MouseEventArgs e)");
      }
    }
    private void editToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        // Editing acts on the event grid selection through EditEvent.
        EditEvent();
      }
      catch (Exception ex)
      {
        DisplayException(ex, "editToolStripMenuItem_Click(object sender, EventArgs e)");
      }
    }
    private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      try
      {
        // Deleting goes through DeleteEvent.
        DeleteEvent();
      }
      catch (Exception ex)
      {
        DisplayException(ex, "deleteToolStripMenuItem1_Click(object sender, EventArgs e)");
      }
    }
    
    #endregion

    #endregion

    #endregion

    #region Measure

    /// <summary>
    /// Returns the index, in the active node's category list, of the next category whose alarm
    /// level matches, stepping by direction (1 or -1) and wrapping at both ends. An unknown level
    /// returns 0. When the count shown for that level is zero, lastSelected comes back unchanged.
    /// The loop stops only on a match, so it needs at least one category at that level in the list.
    /// </summary>
    private int GetPointOnAlarmToSelect(int lastSelected, AlarmBusinessLogic.AlarmLevels alarmLevel, int direction)
    {
      int lastSelectedTemp = lastSelected;
      string alarmItemKey = "";
      switch (alarmLevel)
      {
        case AlarmBusinessLogic.AlarmLevels.Alert: alarmItemKey = "kAlert"; break;
        case AlarmBusinessLogic.AlarmLevels.Warning: alarmItemKey = "kWarning"; break;
        case AlarmBusinessLogic.AlarmLevels.Danger: alarmItemKey = "kDanger"; break;
        default: return 0;
      }

      // The count text shown on the explorer bar item for this level decides whether a search
      // happens at all.
      if (Convert.ToInt32(ueAlarmTotal.Groups["kTotal"].Items[alarmItemKey].Text) > 0)
      {
        // Uses the active tree node's key, so the caller must ensure an active node exists.
        var categoryViewList = Node.NodeBusinessLogic.RetrieveCategories(Convert.ToInt32(utMainTree.ActiveNode.Key));
        
        // A stored index at or beyond the end of the list, or -1, restarts the search from 0.
        if ((categoryViewList.Count <= lastSelectedTemp) || (lastSelectedTemp == -1))
          lastSelectedTemp = 0;
        bool findAlarm = false;
        // The step happens before the first check, so the last chosen category is passed over.
        // Example: 5 categories, lastSelected 3, direction 1 and a match only at index 1: the
        // index goes 4, 0, 1 and 1 is returned. From 0 with direction -1 it wraps to 4.
        lastSelectedTemp += direction;
        if (lastSelectedTemp < 0)
          lastSelectedTemp = categoryViewList.Count - 1;
        if (lastSelectedTemp == categoryViewList.Count)
          lastSelectedTemp = 0;
        while (!findAlarm)
        {
          // A category matches when its level name equals the enum name as text; categories
          // without an alarm level are skipped.
          if (categoryViewList[lastSelectedTemp].AlarmLevel != null && categoryViewList[lastSelectedTemp].AlarmLevel.LevelName == alarmLevel.ToString())
            findAlarm = true;
          if (!findAlarm)
          {
            lastSelectedTemp += direction;
            if (lastSelectedTemp < 0)
              lastSelectedTemp = categoryViewList.Count - 1;
            if (lastSelectedTemp == categoryViewList.Count)
              lastSelectedTemp = 0;
          }
        }
      }
      return lastSelectedTemp;
    }

    /// <summary>
    /// Each click on the Alert, Warning or Danger count jumps to the next category at that level,
    /// and holding Shift walks backward. The returned index is stored per level, so the next click
    /// continues from there. The tree is then collapsed and the category's node is selected with
    /// all its ancestors expanded, so it is the only open branch.
    /// </summary>
    private void ueAlarmTotal_ItemClick(object sender, ItemEventArgs e)
    {
      try
      {
        if (utMainTree.ActiveNode == null) return;
        // A level whose count is zero or below does nothing.
        if (Convert.ToInt32(ueAlarmTotal.Groups["kTotal"].Items[e.Item.Key].Text) <= 0) return;
        int selectPointer;
        int direction;
        int step;
        switch (e.Item.Key)
        {
          case "kAlert":
            direction = -1;
            step = 1;
            // Only Shift alone walks backward; with Shift and another modifier, ModifierKeys is
            // not equal to Keys.Shift, so it steps forward.
            if (ModifierKeys == Keys.Shift)
              selectPointer = GetPointOnAlarmToSelect(lastAlertSelected, AlarmBusinessLogic.AlarmLevels.Alert, direction);
            else
              selectPointer = GetPointOnAlarmToSelect(lastAlertSelected, AlarmBusinessLogic.AlarmLevels.Alert, step);
            lastAlertSelected = selectPointer;
            // The category list is fetched again and indexed with the returned pointer, so it must
            // come back in the same order as the list that was searched.
            CategoryView categoryAlert = Node.NodeBusinessLogic.RetrieveCategories(Convert.ToInt32(utMainTree.ActiveNode.Key))[selectPointer];
            //Node selectionne
            utMainTree.CollapseAll();
            string keyParentAlert = categoryAlert.NodeID.ToString();
            utMainTree.GetNodeByKey(keyParentAlert).Selected = true;
            // Walks up by key from the selected node, expanding each parent until the root is
            // reached.
            while (utMainTree.GetNodeByKey(keyParentAlert).Parent != null)
            {
              utMainTree.GetNodeByKey(keyParentAlert).Parent.Expanded = true;
              keyParentAlert = utMainTree.GetNodeByKey(keyParentAlert).Parent.Key;
            }
            break;
          // Same steps as the Alert case, using the warning position field and level.
          case "kWarning":
            direction = -1;
            step = 1;
            if (ModifierKeys == Keys.Shift)
              selectPointer = GetPointOnAlarmToSelect(lastWarningSelected, AlarmBusinessLogic.AlarmLevels.Warning, direction);
            else
              selectPointer = GetPointOnAlarmToSelect(lastWarningSelected, AlarmBusinessLogic.AlarmLevels.Warning, step);
            lastWarningSelected = selectPointer;
            CategoryView categoryWarning = Node.NodeBusinessLogic.RetrieveCategories(Convert.ToInt32(utMainTree.ActiveNode.Key))[selectPointer];
            //Node selectionne
            utMainTree.CollapseAll();
            string keyParentWarning = categoryWarning.NodeID.ToString();
            utMainTree.GetNodeByKey(keyParentWarning).Selected = true;
            while (utMainTree.GetNodeByKey(keyParentWarning).Parent != null)
            {
              utMainTree.GetNodeByKey(keyParentWarning).Parent.Expanded = true;
              keyParentWarning = utMainTree.GetNodeByKey(keyParentWarning).Parent.Key;
            }
            break;
          // Same steps again for the danger level and its own position field.
          case "kDanger":
            direction = -1;
            step = 1;
            if (ModifierKeys == Keys.Shift)
              selectPointer = GetPointOnAlarmToSelect(lastDangerSelected, AlarmBusinessLogic.AlarmLevels.Danger, direction);
            else
              selectPointer = GetPointOnAlarmToSelect(lastDangerSelected, AlarmBusinessLogic.AlarmLevels.Danger, step);
            lastDangerSelected = selectPointer;
            CategoryView categoryDanger = Node.NodeBusinessLogic.RetrieveCategories(Convert.ToInt32(utMainTree.ActiveNode.Key))[selectPointer];
            //Node selectionne
            utMainTree.CollapseAll();
            string keyParentDanger = categoryDanger.NodeID.ToString();
            utMainTree.GetNodeByKey(keyParentDanger).Selected = true;
            while (utMainTree.GetNodeByKey(keyParentDanger).Parent != null)
            {
              utMainTree.GetNodeByKey(keyParentDanger).Parent.Expanded = true;
              keyParentDanger = utMainTree.GetNodeByKey(keyParentDanger).Parent.Key;
            }
            break;
          default: break;
        }
      }
      catch (Exception ex)
      {
        DisplayException(ex, "ueBottomPaneGroup_ItemClick(object sender, ItemEventArgs e)");
      }
    }
    
    #endregion
    
    #region Tool
    private void importDataManagerDataToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Importing writes readings into the data folder, so write rights are required. After a change,
      // the default database is reloaded and the tree is redrawn, which would otherwise lose the
      // selection, so the previous node is remembered and reloaded.
      try
      {
        //SDT340
        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
          return;

        using frmImportDMData frm = new frmImportDMData();
        // ShowDialog blocks until the import form closes, after which IsChanged tells whether
        // anything was imported.
        frm.ShowDialog();
        if (frm.IsChanged)
        {
          int? currentSelection = _ActiveNodeKey;
          NodeBusinessLogic.IsRescueDBLoaded = false;
          NodeBusinessLogic BL = new NodeBusinessLogic();
          BL.ReloadDefaultDatabase(true);
          // The tree is redrawn without a node to reselect; the remembered node is loaded
          // separately afterward, and only if one was active.
          DisplayDefaultDatabaseTree(null);
          if (currentSelection.HasValue)
            LoadDataForSelectedNode(currentSelection.Value);
        }
      }
      catch (Exception ex)
      {
        DisplayException(ex, "importDataToolStripMenuItem_Click(object sender, EventArgs e)");
      }
    }
    #endregion

    /// <summary>
    /// Needs an active node and write rights. On success the measurement views, alarm levels and
    /// node alarms for that node are refreshed, and the tree is redrawn with the same node.
    /// </summary>
    private void tsmDetachAllAlarms_Click(object sender, EventArgs e)
    {
      try
      {
        //SDT340
        if (utMainTree.ActiveNode == null)
          return;

        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
          return;

        // The key is kept so that the refreshes and the redraw all use the node that was active
        // when the click happened.
        int ActualSelectedID = Convert.ToInt32(utMainTree.ActiveNode.Key);
        AlarmBusinessLogic AlarmBusinessLogic = new AlarmBusinessLogic(true);
        bool success = AlarmBusinessLogic.DetachAllAlarms(Convert.ToInt32(utMainTree.ActiveNode.Key));
        if (success)
        {
          MeasurementBusinessLogic.RefreshMeasurementViews(ActualSelectedID);
          MeasurementBusinessLogic.RefreshAlarmLevel(ActualSelectedID);
          NodeBusinessLogic.RefreshAlarm(ActualSelectedID);
          DisplayDefaultDatabaseTree(ActualSelectedID, false, null);
        }
      }
      catch (Exception ex)
      {
        DisplayException(ex, "tsmDetachAllAlarms_Click(object sender, EventArgs e)");
      }
    }

    private void ugMeasurementList_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      // Color.Empty means no active-row override, so the active row keeps its normal colors.
      // Columns can be resized freely and are fitted to the grid width.
      e.Layout.Override.ActiveRowAppearance.BackColor = Color.Empty;
      e.Layout.Override.ActiveRowAppearance.ForeColor = Color.Empty;
      e.Layout.Override.AllowColSizing = AllowColSizing.Free;
      e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
    }

    /// <summary>
    /// Acts on key release of navigation keys (Back, arrows, PageUp, PageDown, Home, End) with
    /// exactly one row selected. Band-0 rows without children have InitializeRow fired again. Rows
    /// without a parent load the matrix for their category. A row in the ExtMeasureViewList or
    /// AcceleroDynamicMeasureViewList band loads its measurement. Focus is put back on the grid
    /// afterwards, so further keys keep moving through it.
    /// </summary>
    private void ugMeasurementList_KeyUp(object sender, KeyEventArgs e)
    {
      try
      {
        if (ugMeasurementList.ActiveRow == null) return;


        if (ugMeasurementList.Selected.Rows.Count == 1)
        {
          if (ugMeasurementList.Selected.Rows[0].Band.Index == 0)
          {
            #region CategoryView Band
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown || e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
            {
              if (!ugMeasurementList.Selected.Rows[0].HasChild())
              {
                // RefreshRow.FireInitializeRow with true also refires the event for the row's
                // descendants.
                ugMeasurementList.Selected.Rows[0].Refresh(RefreshRow.FireInitializeRow, true); 
              }
            }
            #endregion
          }
          // Band-0 rows also have no parent, so a category row gets both the refresh above and the
          // matrix load here.
          if (!ugMeasurementList.Selected.Rows[0].HasParent())
          {
            #region FC Band

            if ( e.KeyCode != Keys.Enter && (e.KeyCode == Keys.Back || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown || e.KeyCode == Keys.Home || e.KeyCode == Keys.End))
            {
              // The matrix for a category is loaded by its CategoryID text.
              LoadMatrix(ugMeasurementList.Selected.Rows[0].Cells["CategoryID"].Value.ToString());
              ugMeasurementList.Focus();
            }
            #endregion
          }
          else if (ugMeasurementList.Selected.Rows[0].Band.Key.Equals("ExtMeasureViewList") || ugMeasurementList.Selected.Rows[0].Band.Key.Equals("AcceleroDynamicMeasureViewList"))
          {
            #region Measure Band
            if (e.KeyCode != Keys.Enter && (e.KeyCode == Keys.Back || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown || e.KeyCode == Keys.Home || e.KeyCode == Keys.End))
            {
              int categoryID = Convert.ToInt32(ugMeasurementList.Selected.Rows[0].Cells["CategoryID"].Value.ToString());
              int measurementID = Convert.ToInt32(ugMeasurementList.Selected.Rows[0].Cells["MeasurementID"].Value.ToString());
              // The measurement goes to the live tile view only when that view shows this category
              // as its dynamic node; otherwise it opens in the matrix.
              if (_LiveTileViewForm != null && _LiveTileViewForm.DynamicMeasurementNode != null && _LiveTileViewForm.DynamicMeasurementNode.NodeID == categoryID)
              {
                _LiveTileViewForm.LoadDynamic(categoryID, measurementID, 1);
              }
              else
              {
                LoadMatrix(categoryID, measurementID);
              }
              ugMeasurementList.Focus();
            }
            #endregion

          }

        }
      }
      catch (Exception ex)
      {
        DisplayException(ex, "ugMeasurementList_KeyUp(object sender, KeyEventArgs e)");
      }
    }
    #region Context Menu
    /// <summary>
    /// Returns true as soon as a selected row has both the IsDataNotCollected and BackToOperation
    /// cells and either of them is true. Rows lacking either cell are skipped, and an empty
    /// selection gives false.
    /// </summary>
    private bool OneSelectedMeasureIsNotMeasure()
    {
      for (int i = 0; i < ugMeasurementList.Selected.Rows.Count; i++)
      {
        if (ugMeasurementList.Selected.Rows[i].Cells.Exists("IsDataNotCollected") && ugMeasurementList.Selected.Rows[i].Cells.Exists("BackToOperation"))
        {
          if (Convert.ToBoolean(ugMeasurementList.Selected.Rows[i].Cells["IsDataNotCollected"].Value.ToString()) ||
            Convert.ToBoolean(ugMeasurementList.Selected.Rows[i].Cells["BackToOperation"].Value.ToString()))
          {
            return true;
          }
        }
      }
      return false;
    }
    
    private void cntMeasure_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Rows of that kind get no context menu at all, nor does a category row (it has no reading).
      if (OneSelectedMeasureIsNotMeasure() || !ugMeasurementList.ActiveRow.HasParent())
      {
        e.Cancel = true;
        return;
      }
      // The baseline visibility is set on every opening because later branches only hide items.
      // Without it, items hidden on an earlier opening would stay hidden.
      this.cntMeasureEdit.Visible = true;
      this.toolStripMenuItem34.Visible = true;
      this.markAsReferenceValueToolStripMenuItem.Visible = true;
      this.unMarkAsReferenceValueToolStripMenuItem.Visible = true;
      this.graphsToolStripMenuItem.Visible = false;

      this.toolStripMenuItem34.Visible = true;
      // The delete item is never shown from this menu.
      this.cntMeasureDelete.Visible = false;

      if (ugMeasurementList.Selected.Rows.Count > 1)
      {
        #region cntMeasure ForMultipleSelection
        // The flag stays true only if every selected row belongs to one of the listed measure
        // bands.
        bool hideparameter = true;
        for (int i = 0; i < ugMeasurementList.Selected.Rows.Count; i++)
        {
          if (
              !ugMeasurementList.Selected.Rows[i].Band.Key.Equals("ExtMeasureViewList")
           && !ugMeasurementList.Selected.Rows[i].Band.Key.Equals("AcceleroDynamicMeasureViewList")
           && !ugMeasurementList.Selected.Rows[i].Band.Key.Equals("BasicFullMeasureViewList")
           && !ugMeasurementList.Selected.Rows[i].Band.Key.Equals("BasicFullHumidityViewList")
           && !ugMeasurementList.Selected.Rows[i].Band.Key.Equals("BasicFullAcceleroViewList")
           //SDT300
           && !ugMeasurementList.Selected.Rows[i].Band.Key.Equals("BasicMeasureNonUltraSonicViewList")
            
           //SDT340
           && !ugMeasurementList.Selected.Rows[i].Band.Key.Equals("LubeStaticFullMeasureViewList")
           && !ugMeasurementList.Selected.Rows[i].Band.Key.Equals("LubeExtendMeasureViewList")
            )
          {
            hideparameter = false;
            break;
          }
        }
        // With multiple rows, edit is always hidden. Outside an SDT340 data folder the reference,
        // graph and hide items and their separators are hidden too.
        if (hideparameter)
        {
          this.cntMeasureEdit.Visible = false;
          if (!BLShared.IsSDT340DataFolder)
          {
            this.markAsReferenceValueToolStripMenuItem.Visible = false;
            this.unMarkAsReferenceValueToolStripMenuItem.Visible = false;
            this.graphsToolStripMenuItem.Visible = false;
            this.toolStripMenuItem34.Visible = false;
            toolStripSeparatorHideMeasure.Visible = false;
            cntMeasureHide.Visible = false;
          }
        }
        else
        {
          // A selection that mixes in other bands gets a localized warning, and the menu is closed
          // before any item is set up.
          string strCaption = _ResManager.GetString("z_msgonlymeasure", BLShared.CurrentUICulture);
          string strCaption2 = _ResManager.GetString("z_capwarning", BLShared.CurrentUICulture);
          MessageBox.Show(strCaption, strCaption2, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          cntMeasure.Close();
          return;
        }
        #endregion
      }
      else
      {
        #region cntMeasure ForSingleSelection
        // A single row in an ExtMeasureViewList or AcceleroDynamicMeasureViewList band keeps the
        // reference items only in an SDT340 data folder.
        if (ugMeasurementList.ActiveRow.Band.Key.Equals("ExtMeasureViewList") || ugMeasurementList.ActiveRow.Band.Key.Equals("AcceleroDynamicMeasureViewList"))
        {
          this.graphsToolStripMenuItem.Visible = false;
          this.toolStripMenuItem34.Visible = true;
          if (!BLShared.IsSDT340DataFolder)
          {
            this.markAsReferenceValueToolStripMenuItem.Visible = false;
            this.unMarkAsReferenceValueToolStripMenuItem.Visible = false;
            this.toolStripMenuItem34.Visible = false;
            toolStripSeparatorHideMeasure.Visible = false;
            cntMeasureHide.Visible = false;
          }
        }
        else
        {
          // Rows of other measure bands show the hide item and its separator.
          this.graphsToolStripMenuItem.Visible = false;
          toolStripSeparatorHideMeasure.Visible = true;
          cntMeasureHide.Visible = true;
        }

        // Both IDs are parsed from the active row's cells, so the row must have CategoryID and
        // MeasurementID columns.
        int categoryID = Convert.ToInt32(ugMeasurementList.ActiveRow.Cells["CategoryID"].Value.ToString());
        int measurementID = Convert.ToInt32(ugMeasurementList.ActiveRow.Cells["MeasurementID"].Value.ToString());
        // Available reports the value just set, while Visible reads false as long as the menu is
        // not yet on screen.
        if (cntMeasureHide.Available)
        {
          // The caption and Tag depend on whether the measure is already excluded from the static
          // trend graph: Tag 0 means the item now includes it, and 1 means it excludes it.
          if (MeasurementBusinessLogic.MeasureHided(categoryID, measurementID))
          {
            cntMeasureHide.Text = _ResManager.GetString("z_Include_Include_In_StaticTrendGraph", BLShared.CurrentUICulture);
            cntMeasureHide.Tag = 0;
          }
          else
          {
            cntMeasureHide.Text = _ResManager.GetString("z_Exclude_Include_In_StaticTrendGraph", BLShared.CurrentUICulture);
            cntMeasureHide.Tag = 1;
          }
        }
        #endregion
      }
    }
    #endregion

  }

}
