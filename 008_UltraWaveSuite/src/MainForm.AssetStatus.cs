/*
 * Handles the asset status actions on the main tree: sending a selected asset to the workshop,
 * returning it to operation, or marking it as backup, plus the checks that cut, copy and paste
 * apply to workshop assets. Each context-menu handler first checks write rights and an active tree
 * node, and some also require a workshop database ID. It then calls NodeBusinessLogic to change
 * the status and, on success, logs automatic events per category and refreshes the tree. Node
 * lookups here go through the static NodeBusinessLogic.TreeNodes table, keyed by the integer form
 * of the active tree node's Key.
 */
using Infragistics.Win.UltraWinGrid;
using GARRALIA.SharedClasses;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Event;
using UltraWave_Suite.Login;
using UltraWave_Suite.Node;
using UltraWave_Suite.Node.Forms;
using UltraWave_Suite.Narration;
using UltraWave_Suite.Narration.Forms;
using UltraWave_Suite.TimeManagement;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite
{
    public partial class MainForm : Form
    {
        #region Device Info
        /// <summary>
        /// Returns the active node to operation along one of two paths chosen by its current
        /// AssetOperationType. A Workshop node lets the user choose a destination in
        /// frmAssetStatus, while a Backup node only needs a Yes/No confirmation. Nodes of any other
        /// type, or entries that are not a NodeBaseView, are left alone.
        /// </summary>
        private void cntInOperationStatus_Click(object sender, EventArgs e)
        {
            if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                return;

            if (utMainTree.ActiveNode == null)
                return;

            // A missing workshop database ID blocks both paths, including the Backup one, which
            // does not otherwise use it.
            if (BLShared.WorkShopDatabaseID == null)
                return;

            int nodeID = Convert.ToInt32(utMainTree.ActiveNode.Key);
            NodeBusinessLogic nodeBL = new NodeBusinessLogic();
            NodeBaseView node = NodeBusinessLogic.TreeNodes[nodeID] as NodeBaseView;

            if (node != null)
            {
                if (node.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Workshop)//Workshop
                {
                    // This can be null when no original parent is recorded; the value goes both to
                    // the dialog and to SendInOperation.
                    int? originalParentNodeID = nodeBL.GetAssetStatusOriginalParentID(nodeID);

                    frmAssetStatus assetStatus = new frmAssetStatus(node.AssetOriginalParentPath, originalParentNodeID);//Workshop
                    assetStatus.ShowDialog();

                    // The dialog reports the user's choice through Tag, and a null Tag leaves the
                    // node untouched.
                    if (assetStatus.Tag != null)
                    {
                        // An enum's GetHashCode equals its underlying integer value, so this
                        // compares the Tag with the mode number. Original sends the node back
                        // under its recorded parent with samePath true, while Other starts a cut
                        // so the user picks the destination by pasting.
                        if (Convert.ToInt16(assetStatus.Tag) == frmAssetStatus.SendInOperationMode.Original.GetHashCode())
                        {
                            SendInOperation(Convert.ToInt32(utMainTree.ActiveNode.Key), originalParentNodeID, true);//Workshop
                        }
                        else if (Convert.ToInt16(assetStatus.Tag) == frmAssetStatus.SendInOperationMode.Other.GetHashCode())
                        {
                            CutNode();
                        }
                    }

                }
                else if (node.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Backup)//Backup
                {
                    string sMessageBoxType = _NodeResManager.GetString("String130", BLShared.CurrentUICulture);
                    DialogResult result = MessageBox.Show(_NodeResManager.GetString("String128", BLShared.CurrentUICulture),
                        sMessageBoxType, MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                    if (result == DialogResult.No) return;

                    // Child statuses are updated only after a successful status change, and before
                    // the refresh so the tree shows them.
                    if (nodeBL.SetAssetStatus(nodeID, NodeBusinessLogic.AssetOperationTypes.InOperation))
                    {
                        SetChildsStatus(nodeID);
                        RefreshTree();
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation and moves the node to the workshop. For node views it also
        /// deactivates interval compliance on the affected categories and logs SendToWorkshop
        /// events. It returns true only when NodeBusinessLogic.SendToWorkshop succeeded; a No
        /// answer, a failed call or an exception all return false, which PasteToWorkshop uses to
        /// cancel the pending cut.
        /// </summary>
        private bool SendToWorkshop(int _NodeID)
        {
            bool workshop = false;
            try
            {
                string sMessageBoxTitle = _NodeResManager.GetString("String130", BLShared.CurrentUICulture);

                DialogResult result = MessageBox.Show(_NodeResManager.GetString("String127", BLShared.CurrentUICulture),
                    sMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                if (result == DialogResult.Yes)
                {
                    Cursor = Cursors.WaitCursor;

                    NodeBusinessLogic nodeBL = new NodeBusinessLogic();
                    if (nodeBL.SendToWorkshop(_NodeID))
                    {
                        workshop = true;
                        // The type test also skips null entries, so the workshop move stays done
                        // even if no events are logged.
                        if (NodeBusinessLogic.TreeNodes[_NodeID] is NodeBaseView)
                        {
                            List<string> _categoryIDList = GetCategoryListFromNode(_NodeID);
                            IntervalComplianceBusinessLogic ibl = new IntervalComplianceBusinessLogic();
                            ibl.ForceDesactivateIntervalCompliance(_categoryIDList);
                            AddAutoEvent(_categoryIDList, NarrativeBusinessLogic.NarraEnumId.SendToWorkshop);
                        }

                        RefreshTree();

                    }
                }
            }
            catch (Exception TException)
            {
                // The handler name is passed as the label even when this is reached through a
                // paste.
                DisplayException(TException, "cntSendToWorkshop_Click");
            }
            finally
            {
                // The cursor is restored on every exit path, including exceptions.
                Cursor = Cursors.Default;
            }
            return workshop;
        }

        /// <summary>
        /// Builds the category IDs as strings. A category node yields only itself, and any other
        /// node view yields every category RetrieveCategories returns for it. A missing or
        /// non-NodeBaseView entry yields an empty list, which makes the callers' loops do nothing.
        /// </summary>
        private List<string> GetCategoryListFromNode(int _NodeID)
        {
            List<string> _IDList = new List<string>();
            NodeBaseView _node = NodeBusinessLogic.TreeNodes[_NodeID] as NodeBaseView;
            if (_node != null)
            {
                if (_node is CategoryView)
                {
                    _IDList.Add(_NodeID.ToString());
                }
                else
                {
                    foreach (var _cat in NodeBusinessLogic.RetrieveCategories(_NodeID))
                        _IDList.Add(Convert.ToInt32(_cat.NodeID).ToString()); 
                }
            }
            return _IDList;
        }

        private void cntSendToWorkshop_Click(object sender, EventArgs e)
        {
            if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                return;

            if (utMainTree.ActiveNode == null)
                return;

            if (BLShared.WorkShopDatabaseID == null)
                return;

            SendToWorkshop(Convert.ToInt32(utMainTree.ActiveNode.Key));
        }

        /// <summary>
        /// Saves one automatic event, stamped with SystemDateTime.Now, on the parent of each listed
        /// category. IDs that do not map to a CategoryView are skipped. Example: for {"12","15"}
        /// where both categories share parent 7, two events are saved on node 7.
        /// </summary>
        private void AddAutoEvent(List<string> _IDList, NarrativeBusinessLogic.NarraEnumId narraEnumId)
        {
            foreach (string _id in _IDList)
            {
                CategoryView _node = NodeBusinessLogic.TreeNodes[Convert.ToInt32(_id)] as CategoryView;
                if (_node != null)
                {
                    EventBusinessLogic.SaveAutomaticEvent(_node.ParentID, SystemDateTime.Now, narraEnumId);
                }
            }
        }

        /// <summary>
        /// Marks the active node as Backup. Unlike the other handlers, it checks for an active node
        /// before rights and does not require a workshop database ID.
        /// </summary>
        private void cntRedundancyStatus_Click(object sender, EventArgs e)
        {
            if (utMainTree.ActiveNode == null)
                return;

            if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                return;
            try
            {
                string sMessageBoxType = _NodeResManager.GetString("String130", BLShared.CurrentUICulture);
                DialogResult result = MessageBox.Show(_NodeResManager.GetString("String129", BLShared.CurrentUICulture),
                    sMessageBoxType, MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                if (result == DialogResult.No) return;

                NodeBusinessLogic nodeBL = new NodeBusinessLogic();
                int nodeID = Convert.ToInt32(utMainTree.ActiveNode.Key);
                if (nodeBL.SetAssetStatus(nodeID, NodeBusinessLogic.AssetOperationTypes.Backup))
                {
                    AddAutoEvent(GetCategoryListFromNode(nodeID), NarrativeBusinessLogic.NarraEnumId.Redundancy);
                    RefreshTree();
                }
            }
            catch (Exception TException)
            {
                DisplayException(TException, "cntRedundancyStatus_Click");
            }

        }

        /// <summary>
        /// Limits only nodes whose status is already Workshop: copying them is always refused, and
        /// cutting is allowed only when the direct tree parent is the workshop database node. Nodes
        /// with any other status pass. The method expects an active node whose TreeNodes entry is a
        /// NodeBaseView.
        /// </summary>
        private bool ValidateWorkshopCopyCut(bool cut)
        {
            int nodeID = Convert.ToInt32(utMainTree.ActiveNode.Key);
            if ((NodeBusinessLogic.TreeNodes[nodeID] as NodeBaseView).AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Workshop)
            {
                if (cut)
                {
                    // When WorkShopDatabaseID is null, the int-to-int? comparison counts as not
                    // equal, so the cut is refused.
                    if (Convert.ToInt32(utMainTree.ActiveNode.Parent.Key) != BLShared.WorkShopDatabaseID)
                    {
                        MessageBox.Show("In Workshop, you must cut from asset level.", "Invalid Cut", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("Cannot copy asset from Workshop. Use Cut or Drag and Drop", "Invalid Copy", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A paste target is rejected if it is the workshop database node itself, matched by its
        /// lowercased name against WorkShopDatabaseName, or if it already has Workshop status.
        /// </summary>
        private bool IsValidPasteWorkshopAssetToOperation()
        {
            int nodeID = Convert.ToInt32(utMainTree.ActiveNode.Key);
            NodeBaseView _node = NodeBusinessLogic.TreeNodes[nodeID] as NodeBaseView;
            if (_node.NodeName.ToLower() == BLShared.WorkShopDatabaseName || _node.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Workshop)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Works only within the same data folder. When IsPossibleToDropNode refuses, nothing
        /// happens and the cut stays pending. When the drop is allowed but SendToWorkshop returns
        /// false, the cut-paste is cancelled.
        /// </summary>
        private void PasteToWorkshop(bool pasteIntoDifferentDataFolder)
        {
            if (!pasteIntoDifferentDataFolder)
            {
                if (IsPossibleToDropNode(Convert.ToInt32(utMainTree.ActiveNode.Key), Convert.ToInt32(DataTransfer.Instance.NodeToPaste.NodeID)))
                {
                    if (!SendToWorkshop(Convert.ToInt32(DataTransfer.Instance.NodeToPaste.NodeID)))
                        CancelCutPaste();
                }
            }
        }

        private void PasteWorkshopAssetToOperation(bool pasteIntoDifferentDataFolder)
        {
            if (!pasteIntoDifferentDataFolder)
            {
                if (IsValidPasteWorkshopAssetToOperation())
                {
                    int activeNodeID = Convert.ToInt32(utMainTree.ActiveNode.Key);
                    if (DataTransfer.Instance.IsValidPaste(utMainTree.ActiveNode.Level, activeNodeID))
                    {

                        // samePath is true only when the target is the recorded original parent,
                        // and false when none is recorded. Example: original parent 40 pasted onto
                        // 40 gives true, while pasting onto 41 gives false.
                        bool samePath = false;
                        NodeBusinessLogic nodeBL = new NodeBusinessLogic();
                        int? originalParentID = nodeBL.GetAssetStatusOriginalParentID(Convert.ToInt32(DataTransfer.Instance.NodeToPaste.NodeID));
                        if (originalParentID != null)
                            samePath = (activeNodeID == (int)originalParentID);

                        if (!SendInOperation(Convert.ToInt32(DataTransfer.Instance.NodeToPaste.NodeID), activeNodeID, samePath))
                            CancelCutPaste();
                    }
                    else
                        InvalidPaste();
                }
            }
        }

        /// <summary>
        /// The using declaration disposes the dialog when the handler exits.
        /// </summary>
        private void mnuMessages_Click(object sender, EventArgs e)
        {
            using frmMessageList frm = new frmMessageList();
            frm.ShowDialog();
        }
        private void mnuConnectedDevice_Click(object sender, EventArgs e)
        {
            // The field holds the dialog only while it is shown; the using block disposes it
            // afterwards.
            using (m_frmDeviceInfo = new UltraWave_Suite.Device.frmDeviceInfo())
            {
                m_frmDeviceInfo.ShowDialog(this);
            }
        }
        #endregion

        #region Events Tab
        private void cntEvents_Opening(object sender, CancelEventArgs e)
        {
            if(ugEventList.ActiveRow != null)
            {
                // Edit and delete are enabled only for rows whose EventStatus equals Manual's
                // integer value. With no active row, both items keep whatever state they had
                // before.
                deleteToolStripMenuItem1.Enabled = Convert.ToInt32(ugEventList.ActiveRow.Cells["EventStatus"].Value.ToString()) == EventBusinessLogic.EventMessageStatus.Manual.GetHashCode()
                    ? true : false;
                editToolStripMenuItem.Enabled = Convert.ToInt32(ugEventList.ActiveRow.Cells["EventStatus"].Value.ToString()) == EventBusinessLogic.EventMessageStatus.Manual.GetHashCode()
                    ? true : false;
            }
            
        }
        /// <summary>
        /// Disposes the designer components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion  

        #region "Bands"
        /// <summary>
        /// Constructs seven UltraGridBand objects with the keys shown, each at index 0.
        /// </summary>
        protected void SetBandsLayout()
        {
            UltraGridBand bandBasicCategory1 = new UltraGridBand("BasicCat1", 0);
            UltraGridBand bandExtensibleCategory = new UltraGridBand("ExtCat", 0);
            UltraGridBand bandBasicCategory2 = new UltraGridBand("BasicCat2", 0);
            UltraGridBand bandBasicCategory3 = new UltraGridBand("BasicCat3", 0);

            UltraGridBand bandAlarms = new UltraGridBand("AlDet", 0);
            UltraGridBand bandGalarms = new UltraGridBand("AlDetG", 0);
            UltraGridBand bandBalarms = new UltraGridBand("AlDetR", 0);
        }
        #endregion
    }
}
