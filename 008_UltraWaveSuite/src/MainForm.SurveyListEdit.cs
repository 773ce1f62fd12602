/*
 * Handles the main form's menu actions for the main tree and for the two survey-list trees, whose
 * Tag is "SDT270" or "SDT170", and rebuilds those trees. Creating or editing a measurement,
 * category or list opens a modal dialog, and its CurrentStatus decides whether the tree is
 * refreshed and a PostgreSQL notification is sent. Cut, copy and paste share the
 * _SourceListItemIDs list and the _CopyType field: cut or copy fills them from the Tags of the
 * selected item nodes, and a later paste sends each ID to the business logic for a target list.
 * FillSurveyList rebuilds a survey tree from the database and reopens the lists named in
 * _270ExpandedList or _170ExpandedList; LoadMainTree rebuilds the main tree, the rescue tree and
 * the workshop tree. Most handlers first check write rights and an open database, and they report
 * exceptions through DisplayException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite
{
   public partial class MainForm : Form
   {
      #region Event Handler

      /// <summary>
      /// Wraps DeleteNode so that any exception is shown to the user instead of escaping the event
      /// handler.
      /// </summary>
      private void DeleteTreeNode(object sender, EventArgs e)
      {
         try
         {
            DeleteNode();
         }
         catch (Exception ex)
         {
            DisplayException(ex, "DeleteTreeNode(object sender, EventArgs e)");
         }
      }

      /// <summary>
      /// Opens a modal new-entry dialog for the active main-tree node and returns the dialog's
      /// status, writing the created node ID through _NodeID. The SDT340 data-folder flag picks
      /// frmCategory340 over frmCategory; both dialogs are read the same way. _NodeID stays 0 when
      /// the dialog has no MeasurementNodeID.
      /// </summary>
      private UltraWave_Suite.Base_Classes.BLShared.UIStatus CreateMeasurement(ref int _NodeID)
      {
         Base_Classes.BLShared.UIStatus status = Base_Classes.BLShared.UIStatus.None;
         // Reset first so the caller never gets a value it passed in when the dialog yields no ID.
         _NodeID = 0;

         if (UltraWave_Suite.Base_Classes.BLShared.IsSDT340DataFolder)
         {
            using Node.frmCategory340 frm340 = new Node.frmCategory340(
                Base_Classes.BLShared.UIModes.NewEntry,
                Convert.ToInt32(utMainTree.ActiveNode.Key));
            // ShowDialog blocks until the dialog closes; the using declaration disposes frm340
            // only when this if-block ends, so CurrentStatus and MeasurementNodeID can still be
            // read below.
            frm340.ShowDialog();
            status = frm340.CurrentStatus;
            if (frm340.MeasurementNodeID.HasValue)
            {
               _NodeID = frm340.MeasurementNodeID.Value;
            }
         }
         else
         {
            using Node.frmCategory frmCat = new Node.frmCategory(
                Base_Classes.BLShared.UIModes.NewEntry,
                Convert.ToInt32(utMainTree.ActiveNode.Key));
            frmCat.ShowDialog();
            status = frmCat.CurrentStatus;
            if (frmCat.MeasurementNodeID.HasValue)
            {
               _NodeID = frmCat.MeasurementNodeID.Value;
            }
         }
         return status;
      }

      /// <summary>
      /// Creates a measurement under the active main-tree node, whose Key is taken as the parent ID
      /// before the dialog opens. When the dialog completes, the parent key goes into
      /// _ExpandedList, so a later LoadMainTree shows the parent expanded. The new node is then
      /// added under the parent, and an AddNode notification carries the new node's full path.
      /// </summary>
      private void CreateMesCategory(object sender, EventArgs e)
      {
         try
         {
            // Without an active node there is no parent, and the node Key is parsed as an int
            // below.
            if (utMainTree.ActiveNode == null) return;
            // Stops here when the current user lacks Write rights.
            if (!Login.LoginUserManager.AllowToProceed(
                Base_Classes.BLShared.CurrentUser,
                Login.LoginUserManager.UserRights.Write, true)) return;

            int _NodeId = 0;

            int _AssetID = Convert.ToInt32(utMainTree.ActiveNode.Key);
            if (CreateMeasurement(ref _NodeId) ==
                Base_Classes.BLShared.UIStatus.Completted)
            {
               // The Contains check keeps each key in _ExpandedList only once, however many
               // measurements are added under the same parent.
               if (!_ExpandedList.Contains(_AssetID.ToString()))
               {
                  _ExpandedList.Add(_AssetID.ToString());
               }
               // The node is added to the visible tree before the notification, and the full path
               // is looked up again by the new node ID.
               AddMeasurementNode(_AssetID, _NodeId);
               Node.NodeBusinessLogic _node = new Node.NodeBusinessLogic();
               _NotificationManager.SendPGNotification(
                   UltraWave_Suite.PostgreSQL.Notification.NotificationTypes.AddNode, _node.RetrieveNodeFullPath(_NodeId));
            }
         }
         catch (System.Exception ex)
         {
            DisplayException(ex, "CreateMesCategory(object sender, EventArgs e)");
         }
      }

      /// <summary>
      /// Records a new reading for the active measurement node. Its Key serves both as the ID
      /// passed to RetrieveCategory and as the key into NodeBusinessLogic.TreeNodes. The category's
      /// IsLubrication flag picks frmMeasurementLubeSense over frmMeasurement. CurrentStatus is
      /// read through the matching type, because the Form type does not expose it.
      /// </summary>
      private void AddMeasurement(object sender, EventArgs e)
      {
         try
         {
            // Starts as the enum's default value and is replaced by the dialog's status below.
            Base_Classes.BLShared.UIStatus updatedStatus =
               new Base_Classes.BLShared.UIStatus();

            if (utMainTree.ActiveNode == null) return;
            if (!Login.LoginUserManager.AllowToProceed(
                Base_Classes.BLShared.CurrentUser,
                Login.LoginUserManager.UserRights.Write,
                true)) return;

            int _MeasurementID = Convert.ToInt32(utMainTree.ActiveNode.Key);

            Node.NodeBusinessLogic _node = new Node.NodeBusinessLogic();
            Node.MeasurementNode
                _MeasurementNode = _node.RetrieveCategory(_MeasurementID);

            Form frm = new Form();
            // Both branches replace frm, so the ShowDialog below runs on one of the two
            // measurement dialogs.
            if (_MeasurementNode.CategoryDetail.IsLubrication)
            {
               frm = new Measurement.frmMeasurementLubeSense(
                   Base_Classes.BLShared.UIModes.NewEntry,
                   _MeasurementNode);
            }
            else
            {
               frm = new Measurement.frmMeasurement(
                   Base_Classes.BLShared.UIModes.NewEntry,
                   _MeasurementNode);
            }
            frm.ShowDialog();

            // The runtime type of frm decides which CurrentStatus is read, and this happens before
            // Dispose.
            if (frm is Measurement.frmMeasurementLubeSense)
            {
               updatedStatus = (frm as Measurement.frmMeasurementLubeSense).CurrentStatus;
            }
            else
            {
               updatedStatus = (frm as Measurement.frmMeasurement).CurrentStatus;
            }
            frm.Dispose();

            // After a completed entry there are two refresh paths. If alarms are attached to the
            // category view, the alarm state is recomputed and the database tree is redisplayed
            // for this ID. Otherwise only the active node's data, its graphs and its right-hand
            // icons are refreshed.
            if (updatedStatus == Base_Classes.BLShared.UIStatus.Completted)
            {
               // TreeNodes is looked up with the same ID that keys the active tree node.
               Views.TreeView.CategoryView _categoryView =
                   Node.NodeBusinessLogic.TreeNodes[_MeasurementID] as Views.TreeView.CategoryView;

               if (_categoryView.AttachedAlarms.Count > 0)
               {
                  Node.NodeBusinessLogic.RefreshAlarm(_MeasurementID);
                  DisplayDefaultDatabaseTree(
                      _MeasurementID, false, null);
               }
               else
               {
                  this.LoadDataForSelectedNode(utMainTree.ActiveNode);
                  RefreshGraphsForNewAddedMeasurement(_MeasurementID);

                  //Update image attachment
                  utMainTree.ActiveNode.RightImages.Clear();
                  // The right-hand images were just cleared, so this overdue check and the
                  // attachment check below add back only the icons that apply now; repeated
                  // entries do not stack duplicate icons.
                  this.CheckOverdueMeasurement(
                      this.utMainTree.ActiveNode, _categoryView);

                  Reports.ReportBusinessLogic _reportNode =
                      new Reports.ReportBusinessLogic();
                  // The attachment icon is added only when at least one report graph belongs to
                  // this category node.
                  if (_reportNode.GetNbReportGraph(_categoryView.NodeID) > 0)
                  {
                     utMainTree.ActiveNode.RightImages.Add(
                         SystemImage.ImageBusinessLogic.Attachment.SystemImage);
                  }
               }
            }
         }
         catch (System.Exception ex)
         {
            DisplayException(ex, "AddMeasurement(object sender, EventArgs e)");
         }
      }

      /// <summary>
      /// Opens the new-list dialog for the list type that matches the active survey tree's Tag.
      /// When the dialog completes, the saved list ID goes into the matching expanded list, so the
      /// rebuilt tree shows the new list open. The tree and the add-to-list menu are then rebuilt,
      /// and an AddSurvey notification carries the saved list name.
      /// </summary>
      private void CreateList(object sender,
          EventArgs e)
      {
         try
         {
            if (!Login.LoginUserManager.AllowToProceed(
                Base_Classes.BLShared.CurrentUser,
                Login.LoginUserManager.UserRights.Write,
                true)) return;

            // Both a database and an active survey tree are needed, because the tree's Tag chooses
            // the list type.
            if (!BLShared.CurrentDatabaseID.HasValue ||
                _ActiveSurveyList == null) return;

            SurveyList.frmSurveyList frmSurvey = null;

            // The Tags "SDT270" and "SDT170" are the only values this code checks for.
            if (_ActiveSurveyList.Tag.ToString() == "SDT270")
            {
               frmSurvey = new SurveyList.frmSurveyList(
                   SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);
            }
            else if (_ActiveSurveyList.Tag.ToString() == "SDT170")
            {
               frmSurvey = new SurveyList.frmSurveyList(
                   SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);
            }

            frmSurvey.ShowDialog();
            if (frmSurvey.CurrentStatus ==
                Base_Classes.BLShared.UIStatus.Completted)
            {
               if (_ActiveSurveyList.Tag.ToString() == "SDT270")
               {
                  // The Contains check stops a list ID from being added twice to the expanded
                  // list.
                  if (!_270ExpandedList.Contains(frmSurvey.LastSavedListID.ToString()))
                  {
                     _270ExpandedList.Add(frmSurvey.LastSavedListID.ToString());
                  }
               }
               else if (_ActiveSurveyList.Tag.ToString() == "SDT170")
               {
                  if (!_170ExpandedList.Contains(frmSurvey.LastSavedListID.ToString()))
                  {
                     _170ExpandedList.Add(frmSurvey.LastSavedListID.ToString());
                  }
               }
               // The rebuild runs after the ID is recorded, so FillSurveyList expands the new
               // list; the other order would leave it collapsed.
               FillSurveyList(_ActiveSurveyList);
               LoadAndCreate_AddToListMeanu();

               _NotificationManager.SendPGNotification(UltraWave_Suite.PostgreSQL.Notification.NotificationTypes.AddSurvey, frmSurvey.LastSavedListName);
            }
            // Disposed only after LastSavedListID and LastSavedListName have been read.
            frmSurvey.Dispose();
         }
         catch (System.Exception ex)
         {
            DisplayException(ex, "CreateList(object sender, EventArgs e)");
         }
      }

      /// <summary>
      /// Opens the list dialog in edit mode for the list under the active survey node. Level-0
      /// nodes are lists keyed by list ID, and their children are items, as FillSurveyList builds
      /// them. Unlike CreateList, this leaves the expanded lists unchanged; after completion the
      /// tree and menu are rebuilt and an EditSurvey notification is sent.
      /// </summary>
      private void EditList(object sender, EventArgs e)
      {
         try
         {
            if (!Login.LoginUserManager.AllowToProceed(
                Base_Classes.BLShared.CurrentUser,
                Login.LoginUserManager.UserRights.Write, true)) return;

            if (!BLShared.CurrentDatabaseID.HasValue ||
                _ActiveSurveyList == null) return;

            if (_ActiveSurveyList.ActiveNode == null) return;

            // On a list item the item's list is edited.
            UltraTreeNode _list = _ActiveSurveyList.ActiveNode.Level == 0 ? _ActiveSurveyList.ActiveNode : _ActiveSurveyList.ActiveNode.Parent;
            // _list.Key is the list ID, because FillSurveyList keys each list node by
            // SurverListID.
            SurveyList.frmSurveyList frmSurvey = null;
            if (_ActiveSurveyList.Tag.ToString() == "SDT270")
            {
               frmSurvey = new SurveyList.frmSurveyList(
                   SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270,
                   Base_Classes.BLShared.UIModes.EditEntry,
                   Convert.ToInt32(_list.Key));
            }
            else if (_ActiveSurveyList.Tag.ToString() == "SDT170")
            {
               frmSurvey = new SurveyList.frmSurveyList(
                   SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170,
                   Base_Classes.BLShared.UIModes.EditEntry,
                   Convert.ToInt32(_list.Key));
            }

            frmSurvey.ShowDialog();
            if (frmSurvey.CurrentStatus ==
                Base_Classes.BLShared.UIStatus.Completted)
            {
               FillSurveyList(_ActiveSurveyList);
               LoadAndCreate_AddToListMeanu();
               _NotificationManager.SendPGNotification(UltraWave_Suite.PostgreSQL.Notification.NotificationTypes.EditSurvey, frmSurvey.LastSavedListName);
            }
            frmSurvey.Dispose();
         }
         catch (System.Exception ex)
         {
            DisplayException(ex, "EditList(object sender, EventArgs e)");
         }
      }

      /// <summary>
      /// Deletes the selected level-0 nodes as whole lists, passing their Keys as list IDs.
      /// DeleteSurvey calls it when the first selected node is a list. On success the tree and menu
      /// are rebuilt and a DeleteSurvey notification is sent with an empty name.
      /// </summary>
      void DeleteList()
      {
         try
         {
            if (!Login.LoginUserManager.AllowToProceed(
                Base_Classes.BLShared.CurrentUser,
                Login.LoginUserManager.UserRights.Write, true)) return;

            if (!BLShared.CurrentDatabaseID.HasValue ||
                _ActiveSurveyList == null) return;

            if (_ActiveSurveyList.SelectedNodes.Count == 0) return;

            SurveyList.SurveyListBusinessLogic _node = null;
            if (_ActiveSurveyList.Tag.ToString() == "SDT270")
            {
               _node = new SurveyList.SurveyListBusinessLogic(
                  SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);
            }
            else if (_ActiveSurveyList.Tag.ToString() == "SDT170")
            {
               _node = new SurveyList.SurveyListBusinessLogic(
                  SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);
            }

            // List nodes carry their ID in Key, while item nodes carry theirs in Tag, so Keys are
            // collected here.
            List<int> _nodeIDs = new List<int>();
            for (int _index = 0;
                _index < _ActiveSurveyList.SelectedNodes.Count;
                _index++)
            {
               _nodeIDs.Add(Convert.ToInt32(_ActiveSurveyList.SelectedNodes[_index].Key));
            }

            // Nothing is refreshed or sent unless DeleteSurveyLists reports success.
            if (_node.DeleteSurveyLists(_nodeIDs))
            {
               FillSurveyList(_ActiveSurveyList);
               LoadAndCreate_AddToListMeanu();
               _NotificationManager.SendPGNotification(UltraWave_Suite.PostgreSQL.Notification.NotificationTypes.DeleteSurvey, "");
            }
         }
         catch (System.Exception ex)
         {
            DisplayException(ex, "DeleteList()");
         }
      }

      /// <summary>
      /// Deletes the selected item nodes from their lists, reading each ID from the Tag that
      /// FillSurveyList sets to SurveyListItemID. On success it rebuilds the tree and menu and
      /// sends an EditSurvey notification. The name in that notification is the text of
      /// TopNode.RootNode, read after the refill.
      /// </summary>
      void DeleteListItem()
      {
         try
         {
            if (!Login.LoginUserManager.AllowToProceed(
                Base_Classes.BLShared.CurrentUser,
                Login.LoginUserManager.UserRights.Write, true)) return;

            if (!BLShared.CurrentDatabaseID.HasValue ||
                _ActiveSurveyList == null) return;

            if (_ActiveSurveyList.SelectedNodes.Count == 0) return;

            SurveyList.SurveyListBusinessLogic _node = null;
            if (_ActiveSurveyList.Tag.ToString() == "SDT270")
            {
               _node = new SurveyList.SurveyListBusinessLogic(
                  SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);
            }
            else if (_ActiveSurveyList.Tag.ToString() == "SDT170")
            {
               _node = new SurveyList.SurveyListBusinessLogic(
                  SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);
            }

            List<int> _nodeIDs = new List<int>();
            for (int _index = 0;
                _index < _ActiveSurveyList.SelectedNodes.Count;
                _index++)
            {
               _nodeIDs.Add(Convert.ToInt32(_ActiveSurveyList.SelectedNodes[_index].Tag.ToString()));
            }

            if (_node.DeleteSurveyListItem(_nodeIDs))
            {
               FillSurveyList(_ActiveSurveyList);
               LoadAndCreate_AddToListMeanu();
               _NotificationManager.SendPGNotification(UltraWave_Suite.PostgreSQL.Notification.NotificationTypes.EditSurvey, _ActiveSurveyList.TopNode.RootNode.Text);
            }
         }
         catch (System.Exception ex)
         {
            DisplayException(ex, "DeleteListItem()");
         }
      }

      /// <summary>
      /// This menu handler routes through DeleteSurvey, which picks list or item deletion.
      /// </summary>
      private void DeleteList(object sender, EventArgs e)
      {
         try
         {
            DeleteSurvey();
         }
         catch (Exception ex)
         {
            DisplayException(ex, "DeleteList(object sender, EventArgs e)");
         }
      }

      /// <summary>
      /// Chooses between list deletion and item deletion from the level of the first selected node
      /// only. A level-0 node sends the whole selection to DeleteList; any deeper node sends it to
      /// DeleteListItem. The rights check runs inside the method that is called.
      /// </summary>
      void DeleteSurvey()
      {
         try
         {
            if (!BLShared.CurrentDatabaseID.HasValue ||
                _ActiveSurveyList == null) return;

            // SelectedNodes is checked for null before its Count is read.
            if (_ActiveSurveyList.SelectedNodes == null) return;
            if (_ActiveSurveyList.SelectedNodes.Count == 0) return;

            if (_ActiveSurveyList.SelectedNodes[0].Level == 0)
            {
               DeleteList();
            }
            else
            {
               DeleteListItem();
            }
         }
         catch (System.Exception ex)
         {
            DisplayException(ex, "DeleteList()");
         }
      }

      /// <summary>
      /// Records the IDs of the selected item nodes, read from their Tags, as a pending Cut, and
      /// hides those nodes so they look removed. Nothing changes in the database until PasteList
      /// runs; a successful paste refills the tree from the database. The selection is cleared at
      /// the end, so the hidden nodes are no longer selected.
      /// </summary>
      void CutList()
      {
         try
         {
            if (!Login.LoginUserManager.AllowToProceed(
                Base_Classes.BLShared.CurrentUser,
                Login.LoginUserManager.UserRights.Write, true)) return;

            if (!BLShared.CurrentDatabaseID.HasValue ||
                _ActiveSurveyList == null) return;

            if (_ActiveSurveyList.SelectedNodes.Count == 0) return;

            // Clearing first means a new cut replaces any earlier pending cut or copy.
            _SourceListItemIDs.Clear();
            _CopyType = Node.NodeBusinessLogic.CopyTypes.Cut;

            for (int _index = 0;
                _index < _ActiveSurveyList.SelectedNodes.Count;
                _index++)
            {
               _SourceListItemIDs.Add(
                   Convert.ToInt32(_ActiveSurveyList.SelectedNodes[_index].Tag.ToString()));
               // Hiding is visual only; the data and the node stay in place.
               _ActiveSurveyList.SelectedNodes[_index].Visible = false;
            }

            _ActiveSurveyList.SelectedNodes.Clear();
         }
         catch (System.Exception ex)
         {
            DisplayException(ex, "CutList()");
         }
      }

      /// <summary>
      /// Before cutting, shows again any nodes hidden by an earlier cut that was never pasted. It
      /// scans every item node at the second level and matches each Tag against _SourceListItemIDs,
      /// then CutList replaces the pending IDs. For example, if items 5 and 7 are cut and then item
      /// 9 is cut without a paste, 5 and 7 reappear, 9 is hidden, and only 9 is pending.
      /// </summary>
      private void CutListItem(object sender, EventArgs e)
      {
         try
         {
            for (int _index = 0;
                _index < _ActiveSurveyList.Nodes.Count;
                _index++)
            {
               for (int _LevelIndex = 0;
                   _LevelIndex < _ActiveSurveyList.Nodes[_index].Nodes.Count;
                   _LevelIndex++)
               {
                  if (_SourceListItemIDs.Contains(Convert.ToInt32(_ActiveSurveyList.Nodes[_index].Nodes[_LevelIndex].Tag.ToString())))
                  {
                     _ActiveSurveyList.Nodes[_index].Nodes[_LevelIndex].Visible = true;
                  }
               }
            }
            CutList();
         }
         catch (System.Exception ex)
         {
            DisplayException(ex, "CutListItem(object sender, EventArgs e)");
         }
         finally
         {
            // Restores the default cursor whether or not an exception occurred.
            this.Cursor = Cursors.Default;
         }
      }

      /// <summary>
      /// Works like CutList, but the nodes stay visible and _CopyType is Copy. Because PasteList
      /// clears the pending IDs only after a Cut, copied items can be pasted again into other
      /// lists.
      /// </summary>
      void CopyList()
      {
         try
         {
            if (!Login.LoginUserManager.AllowToProceed(
                Base_Classes.BLShared.CurrentUser,
                Login.LoginUserManager.UserRights.Write, true)) return;

            if (!BLShared.CurrentDatabaseID.HasValue ||
                _ActiveSurveyList == null) return;

            if (_ActiveSurveyList.SelectedNodes.Count == 0) return;

            _SourceListItemIDs.Clear();
            _CopyType = Node.NodeBusinessLogic.CopyTypes.Copy;

            for (int _index = 0;
                _index < _ActiveSurveyList.SelectedNodes.Count;
                _index++)
            {
               _SourceListItemIDs.Add(
                   Convert.ToInt32(_ActiveSurveyList.SelectedNodes[_index].Tag.ToString()));
            }

            _ActiveSurveyList.SelectedNodes.Clear();
         }
         catch (System.Exception ex)
         {
            DisplayException(ex, "CopyList()");
         }
      }

      private void CopyListItem(object sender, EventArgs e)
      {
         try
         {
            CopyList();
         }
         catch (System.Exception ex)
         {
            DisplayException(ex, "CopyListItem(object sender, EventArgs e)");
         }
      }

      /// <summary>
      /// Sends each pending item ID to PasteSurveyListItem with the target list ID and the pending
      /// mode. The target is the active node, or its parent when the active node is an item. Only
      /// the value returned by the last call decides whether the tree is refilled. After a Cut is
      /// pasted, the mode resets to None and the IDs are cleared, so the same items cannot be moved
      /// twice.
      /// </summary>
      void PasteList()
      {
         try
         {
            if (!Login.LoginUserManager.AllowToProceed(
                Base_Classes.BLShared.CurrentUser,
                Login.LoginUserManager.UserRights.Write, true)) return;

            if (!BLShared.CurrentDatabaseID.HasValue ||
                _ActiveSurveyList == null) return;

            if (_ActiveSurveyList.ActiveNode == null) return;

            // The business-logic object is chosen by the active tree's Tag, just as in the other
            // list handlers.
            SurveyList.SurveyListBusinessLogic _node = null;
            if (_ActiveSurveyList.Tag.ToString() == "SDT270")
            {
               _node = new SurveyList.SurveyListBusinessLogic(
                  SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);
            }
            else if (_ActiveSurveyList.Tag.ToString() == "SDT170")
            {
               _node = new SurveyList.SurveyListBusinessLogic(
                  SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);
            }

            // On a list item the items go to the item's list.
            UltraTreeNode _list = _ActiveSurveyList.ActiveNode.Level == 0 ? _ActiveSurveyList.ActiveNode : _ActiveSurveyList.ActiveNode.Parent;
            bool _isSuccessful = false;
            // One call is made per pending item, in the order the items were cut or copied.
            for (int _index = 0; _index < _SourceListItemIDs.Count; _index++)
            {
               _isSuccessful =
                   _node.PasteSurveyListItem(
                   _SourceListItemIDs[_index],
                   Convert.ToInt32(_list.Key),
                   _CopyType);
            }

            // With no pending IDs the loop never runs, _isSuccessful stays false, and the tree is
            // left unchanged.
            if (_isSuccessful)
            {
               FillSurveyList(_ActiveSurveyList);
               if (_CopyType == Node.NodeBusinessLogic.CopyTypes.Cut)
               {
                  _CopyType = Node.NodeBusinessLogic.CopyTypes.None;
                  _SourceListItemIDs.Clear();
               }
            }
         }
         catch (System.Exception ex)
         {
            DisplayException(ex, "PasteList()");
         }
      }

      private void PasteListItem(object sender, EventArgs e)
      {
         try
         {
            PasteList();
         }
         catch (System.Exception ex)
         {
            DisplayException(ex, "PasteListItem(object sender, EventArgs e)");
         }
      }

      private void ExpandList(object sender, EventArgs e)
      {
         try
         {
            ExpandCollapse(true);
         }
         catch (Exception ex)
         {
            DisplayException(ex, "ExpandList(object sender, EventArgs e)");
         }
      }

      private void CollapseList(object sender, EventArgs e)
      {
         try
         {
            ExpandCollapse(false);
         }
         catch (Exception ex)
         {
            DisplayException(ex, "CollapseList(object sender, EventArgs e)");
         }
      }

      /// <summary>
      /// Expands or collapses every node of the active survey tree. It does not change
      /// _270ExpandedList or _170ExpandedList, so the next FillSurveyList sets expansion from those
      /// lists alone. Failures are logged and rethrown to the calling handler.
      /// </summary>
      void ExpandCollapse(bool expand)
      {
         try
         {
            if (!BLShared.CurrentDatabaseID.HasValue ||
                _ActiveSurveyList == null) return;

            if (expand)
            {
               _ActiveSurveyList.ExpandAll();
            }
            else
            {
               _ActiveSurveyList.CollapseAll();
            }
         }
         catch (System.Exception ex)
         {
            // Logs the method name and the full exception text before rethrowing, so the failure
            // is logged here and also shown by the calling handler's DisplayException.
            Log.Instance.LogMsg(
                "Error source - ExpandCollapse(bool expand). Error - " +
                ex.ToString(), Log.Level.Error);
            throw ex;
         }
      }

      /// <summary>
      /// Clears and rebuilds the given survey tree from the database. Each list becomes a level-0
      /// node keyed by its list ID, and each of its items becomes a child node whose Tag is the
      /// item ID. Under the "SDT170" Tag, text is upper case, duplicate items are marked red, and
      /// item text comes from the item name when tsbViewMode is checked; otherwise item text is the
      /// main-tree FullPath. Workshop items are set to italic light slate gray after the red
      /// colour, so a duplicate workshop item shows gray.
      /// </summary>
      public void FillSurveyList(UltraTree List)
      {
         try
         {
            // The tree is cleared before the database check, so it stays empty when no database is
            // open.
            List.Nodes.Clear();
            if (!BLShared.CurrentDatabaseID.HasValue) return;

            SurveyList.SurveyListBusinessLogic _node = null;
            if (List.Tag.ToString() == "SDT270")
            {
               _node = new SurveyList.SurveyListBusinessLogic(
                  SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);
            }
            else if (List.Tag.ToString() == "SDT170")
            {
               _node = new SurveyList.SurveyListBusinessLogic(
                  SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);
            }
            List<SurveyList.SurveyList> _lists = _node.RetriveEntireSurveyList();
            List<string> _surveyListItemIDs = null;
            if (List.Tag.ToString() == "SDT170")
            {
               // Duplicate checking runs only for "SDT170". The returned strings are compared
               // below with SurveyListItemID.ToString(), and only inside the "SDT170" branch,
               // where the list has been set.
               _surveyListItemIDs = _node.CheckDupplicateItems(_lists);
            }

            for (int _index = 0; _index < _lists.Count; _index++)
            {
               bool _expanded = false;
               UltraTreeNode _listNode = null;
               if (List.Tag.ToString() == "SDT170")
               {
                  _listNode = new UltraTreeNode(_lists[_index].SurverListID.ToString(),
                                              _lists[_index].SurverListName.ToUpper());
                  if (_170ExpandedList.Contains(_lists[_index].SurverListID.ToString()))
                  {
                     _expanded = true;
                  }
               }
               else
               {
                  _listNode = new UltraTreeNode(_lists[_index].SurverListID.ToString(),
                                              _lists[_index].SurverListName);
                  if (_270ExpandedList.Contains(_lists[_index].SurverListID.ToString()))
                  {
                     _expanded = true;
                  }
               }

               for (int _IndexSub = 0; _IndexSub <
                    _lists[_index].SurveyListItems.Count; _IndexSub++)
               {
                  SurveyList.SurveyListItem _item = _lists[_index].SurveyListItems[_IndexSub];
                  UltraTreeNode _SubListNode = new UltraTreeNode();

                  if (List.Tag.ToString() == "SDT170")
                  {
                     if (tsbViewMode.Checked)
                     {
                        _SubListNode.Text = _item.TreeNodeName.ToUpper();
                     }
                     else
                     {
                        // The path comes from the main tree, so an item whose node is not in the
                        // main tree keeps empty text but is still added.
                        if (utMainTree.GetNodeByKey(_item.TreeNodeID.ToString()) != null)
                        {
                           _SubListNode.Text = utMainTree.GetNodeByKey(_item.TreeNodeID.ToString()).FullPath.ToUpper();
                        }
                     }
                     if (_surveyListItemIDs.Contains(_item.SurveyListItemID.ToString()))
                     {
                        _SubListNode.Override.NodeAppearance.ForeColor = Color.Red;
                     }
                  }
                  else
                  {
                     if (utMainTree.GetNodeByKey(_item.TreeNodeID.ToString()) != null)
                     {
                        _SubListNode.Text = utMainTree.GetNodeByKey(_item.TreeNodeID.ToString()).FullPath;
                     }
                  }

                  // Tag holds the item ID. DeleteListItem, CutList, CopyList and CutListItem read
                  // it back.
                  _SubListNode.Tag = _item.SurveyListItemID.ToString();

                  if (_item.NodeOperationType == UltraWave_Suite.Node.NodeBusinessLogic.AssetOperationTypes.Workshop)
                  {
                     // ...Change the node text format to italic and the foreground color to light slate gray
                     _SubListNode.Override.NodeAppearance.FontData.Italic = DefaultableBoolean.True;
                     _SubListNode.Override.NodeAppearance.ForeColor = Color.LightSlateGray;
                  }

                  _listNode.Nodes.Add(_SubListNode);
               }
               // Expansion is set before the node is added to the tree, and only for lists named
               // in the matching expanded list.
               if (_expanded)
               {
                  _listNode.Expanded = true;
               }
               List.Nodes.Add(_listNode);
            }
         }
         catch (Exception ex)
         {
            DisplayException(ex, "FillSurveyList(UltraTree List)");
         }
      }

      private void mnuExit_Click(object sender, EventArgs e)
      {
         this.Close();
      }

      private void mnuSysLogout_Click(object sender, EventArgs e)
      {
         StopApplication(true);
      }
       #endregion

       #region Maintree load

       /// <summary>
       /// Rebuilds utMainTree from TreeNodes, a Hashtable of views keyed by node ID, starting with
       /// the current database's DatabaseView as the root. Unless the rescue database is to be
       /// reloaded, the existing rescue node is captured first and passed to LoadRescueTree. Child
       /// nodes, the rescue tree and the workshop tree then load in that order, and the durations
       /// of the first two are logged at Verbose level. At the end it records the active node key
       /// and resets TreeNodeListChanged.
       /// </summary>
       void LoadMainTree(
            System.Collections.Hashtable TreeNodes,
            bool LoadRescueDB,
            List<GreaseGun.GreaseGun> FixedGreaseGunList)
        {
            try
            {
                if (!BLShared.CurrentDatabaseID.HasValue) return;

                // Captured before utMainTree.Nodes.Clear, because GetNodeByKey cannot find the
                // node once the tree has been cleared.
                UltraTreeNode _rescueNode = null;
                if (!LoadRescueDB)
                {
                    if (BLShared.RescueDatabaseID.HasValue)
                    {
                        _rescueNode = utMainTree.GetNodeByKey(BLShared.RescueDatabaseID.ToString());
                    }
                }
                utMainTree.Nodes.Clear();
                Node.NodeBusinessLogic.CategoryViews.Clear();

                utMainTree.LeftImagesSize = BLShared.TreeNodeIconSize;
                utMainTree.RightImagesSize = BLShared.TreeNodeIconSize;

                Views.TreeView.DatabaseView DatabaseView =
                    TreeNodes[BLShared.CurrentDatabaseID] as Views.TreeView.DatabaseView;

                UltraTreeNode _node =
                    new UltraTreeNode(DatabaseView.NodeID.ToString(), DatabaseView.NodeName);
                // The Tag marks the root as a Database node, so handlers can tell it apart from
                // other node types.
                _node.Tag = Node.NodeBusinessLogic.TreeNodeTypes.Database;
                if (DatabaseView.DatabaseIcon != null)
                {
                    _node.LeftImages.Add(DatabaseView.DatabaseIcon.SystemImage);
                }
                // The duration is the DateTime.Now difference in seconds; for example, a start at
                // 10:00:00.000 and an end at 10:00:01.250 logs 1.25.
                DateTime _startLoadChildNodes = System.DateTime.Now;
                LoadChildNodes(_node, DatabaseView.ChildNodes, TreeNodes, true, FixedGreaseGunList);
                var durationLoadChildNodes = System.DateTime.Now.Subtract(_startLoadChildNodes).TotalSeconds;
                Log.Instance.LogMsg("LoadChildNodes() - duration : " + durationLoadChildNodes.ToString(), Log.Level.Verbose);

                // ...This assures that the tree remains populated with all previously expanded nodes when the tree is refreshed
                if (_ExpandedList.Contains(_node.Key))
                {
                    _node.Expanded = true;
                }

                // The root is added to the tree only after its children are loaded and its
                // expansion is set.
                utMainTree.Nodes.Add(_node);

                _startLoadChildNodes = System.DateTime.Now;
                LoadRescueTree(TreeNodes, LoadRescueDB, _rescueNode);
                durationLoadChildNodes = System.DateTime.Now.Subtract(_startLoadChildNodes).TotalSeconds;
                Log.Instance.LogMsg("LoadRescueTree() - duration : " + durationLoadChildNodes.ToString(), Log.Level.Verbose);

                LoadWorkshopTree();

                utMainTree.Select();

                // _ActiveNodeKey is updated only when a node is active after the tree is selected;
                // otherwise it keeps its previous value.
                if (utMainTree.ActiveNode != null)
                {
                    _ActiveNodeKey = Convert.ToInt32(utMainTree.ActiveNode.Key);
                }

                // The flag is reset only after the whole rebuild succeeds, because an exception
                // skips this line.
                Node.NodeBusinessLogic.TreeNodeListChanged = false;
            }
            catch (Exception ex)
            {
                DisplayException(ex, "LoadMainTree(Hashtable TreeNodes)");
            }
        }
       #endregion
   }
}
