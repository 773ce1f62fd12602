/*
 * Opens the live readings tile view and the trend and domain-graph windows for nodes of the main
 * tree, switches the tree's menu items on or off to suit the selected node, and creates new child
 * nodes. LoadMatrix turns a tree selection into a list of measurement nodes and replaces the
 * single shared _LiveTileViewForm. LoadGraph either reuses an open graph window found through the
 * DomainGraph or TrendingGraph lists or creates, registers and shows a new one. ShowTreeMenuItem
 * sets each context item (cnt…) and its matching menu item (mnuTv…) together, and in the SDT340
 * data folder ShowTreeMenuItem340 runs afterwards so its choices win. CreateAsset and
 * CreatePointOfMeasure both go through CreateNewNode, which updates _ExpandedList and the tree and
 * then sends a notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UltraWave_Suite.Node;
using UltraWave_Suite.Persistency.DAL;
using Infragistics.Win.UltraWinTree;
using UltraWave_Suite.Views.TreeView;
using UltraWave_Suite.Login;
using UltraWave_Suite.ReadingsMatrix;
using Starksoft.Aspen.Ftps;
using Infragistics.Win;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.PostgreSQL;
using System.Data;
using Infragistics.Win.UltraWinStatusBar;
using System.Net.NetworkInformation;
using System.Resources;
using UltraWave_Suite.Reports;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Management;
using Wav2Flac;

namespace UltraWave_Suite
{
    public partial class MainForm
    {
        /// <summary>
        /// Resolves which measurement nodes to show and opens a fresh tile view for them. A node
        /// with children passes all child keys, a leaf passes itself, and an extended leaf is
        /// swapped for a sibling found by name. If the selection holds no measurement node, an open
        /// tile view is stopped and the field cleared. If a measurement leaf yields an empty list,
        /// the current view is left as it is. Any exception is reported through DisplayException.
        /// </summary>
        public void LoadMatrix(int nodeId, int measurementId)
        {
            try
            {
                NodeBusinessLogic lNodeBL = new NodeBusinessLogic();
                List<MeasurementNode> lMeasurementNodes = new List<MeasurementNode>();
                bool lIsStrabin = false;
                // Tree node keys are node IDs written as decimal strings, so the int is converted
                // back to a string to find the node.
                UltraTreeNode lTreeNode = utMainTree.GetNodeByKey(Convert.ToString(nodeId));
                if (lTreeNode.HasNodes)
                {
                    List<string> lNodeIds = new List<string>();
                    // Collects the keys of the direct children only; grandchildren are not
                    // included.
                    for (int i = 0; i < lTreeNode.Nodes.Count; i++)
                    {
                        lNodeIds.Add(lTreeNode.Nodes[i].Key);
                    }
                    // Only the first child is checked for a MeasurementNode record, and that
                    // result decides for every child. For example, with child keys "12" and "13",
                    // a record for node 12 sends both keys to GetMeasurementNodeList.
                    if (PersistenceFacade.GetInstance.Get(new MeasurementNode() { NodeID = Convert.ToInt32(lNodeIds[0]) } , MeasurementNode.className).Count > 0)
                    {
                        lMeasurementNodes = lNodeBL.GetMeasurementNodeList(lNodeIds.ToArray(), true);
                    }
                    else if (_LiveTileViewForm != null)
                    {
                        // The children are not measurement nodes, so the open tile view is stopped
                        // and the reference dropped rather than left showing an earlier selection.
                        _LiveTileViewForm.StopThreadAndClose();
                        _LiveTileViewForm = null;
                    }
                }
                else
                {
                    //Check current selected node is measurement node or not
                    if (PersistenceFacade.GetInstance.Get(new MeasurementNode() { NodeID = Convert.ToInt32(lTreeNode.Key) } , MeasurementNode.className).Count > 0)
                    {
                        lMeasurementNodes = lNodeBL.GetMeasurementNodeList(new string[] { lTreeNode.Key }, true);
                        //Handle measurement node under extended sensor
                        if (lMeasurementNodes.Count > 0)
                        {
                            // A single key was requested, so the first entry is the selected node
                            // itself.
                            MeasurementNode lMeasurementNode = lMeasurementNodes[0];
                            if (lMeasurementNode.IsExtended)
                            {
                                // The text before the first '(' is the base name. For example,
                                // "Pump A(X)" gives "Pump A", and the sibling searched for must
                                // start with "Pump A(ST".
                                string[] lMeasurementNameParts = lMeasurementNode.NodeName.Split('(');
                                if (lMeasurementNameParts.Length > 0)
                                {
                                    string lMeasurementReferenceName = lMeasurementNameParts[0] + "(ST";
                                    // ParentID is normalised through an int so the key has the
                                    // same decimal form used by the tree.
                                    UltraTreeNode lParentTreeNode = utMainTree.GetNodeByKey(Convert.ToInt32(lMeasurementNode.ParentID).ToString());
                                    string lFoundNodeID = string.Empty;
                                    // The first sibling under the same parent whose display text
                                    // starts with the reference name is taken. If none matches,
                                    // the extended node itself stays in the list and lIsStrabin
                                    // stays false.
                                    for (int j = 0; j < lParentTreeNode.Nodes.Count; j++)
                                    {
                                        if (lParentTreeNode.Nodes[j].Text.StartsWith(lMeasurementReferenceName))
                                        {
                                            lFoundNodeID = lParentTreeNode.Nodes[j].Key;
                                            break;
                                        }
                                    }
                                    if (lFoundNodeID != string.Empty)
                                    {
                                        // The matched sibling replaces the extended node.
                                        // lIsStrabin is passed to the tile view constructor to
                                        // mark that the display was redirected.
                                        lMeasurementNodes = lNodeBL.GetMeasurementNodeList(new string[] { lFoundNodeID }, true);
                                        lIsStrabin = true;
                                    }
                                }
                            }
                        }
                    }
                    else if (_LiveTileViewForm != null)
                    {
                        _LiveTileViewForm.StopThreadAndClose();
                        _LiveTileViewForm = null;
                    }
                }

                // A new tile view is built only when at least one measurement node was resolved.
                if (lMeasurementNodes.Count > 0)
                {
                    // Matrix lines carrying alarm levels are computed from the same node list that
                    // is handed to the view below.
                    List<ReadingsMatrix.Model.MatrixLine> lMatrixLines = ReadingsMatrixBusinessLogic.GetMatrixLinesWithAlarmLevels(lMeasurementNodes);

                    // Only one tile view exists at a time. The old one has its thread stopped and
                    // is closed before the replacement is created.
                    if (_LiveTileViewForm != null)
                    {
                        _LiveTileViewForm.StopThreadAndClose();
                        _LiveTileViewForm = null;
                    }
                    _LiveTileViewForm = new LiveTileView.LiveTileViewForm(lMatrixLines, lMeasurementNodes, utMainTree, this, lIsStrabin);
                    // MdiParent is set before Show so the view opens as a child of this form. It
                    // is maximized after showing, and LoadDynamic then receives the requested
                    // node, the measurement and the number of resolved nodes.
                    _LiveTileViewForm.MdiParent = this;
                    _LiveTileViewForm.Show();
                    _LiveTileViewForm.WindowState = FormWindowState.Maximized;
                    _LiveTileViewForm.LoadDynamic(nodeId, measurementId, lMeasurementNodes.Count);
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "LoadMatrix()");
            }
        }

        /// <summary>
        /// Opens or brings forward a graph for a category (measurement) node. An extended node with
        /// a graph type gets a time or frequency domain window built from its last wave file. A
        /// non-extended node with GraphType None gets the static trending window. Any other
        /// combination only returns focus to the tree, and non-category nodes do nothing at all.
        /// The method exits at once when the tree has no active node, even though nodeID is passed
        /// in.
        /// </summary>
        private void LoadGraph(int nodeID, DomainGraphs.DomainGraphBusinessLogic.DomainGraphs GraphType, DomainGraphs.frmDynamicTrending.SpecialFFTFunction specialFFTFunction)
        {
            try
            {
                if (utMainTree.ActiveNode == null)
                    return;
                IsQuickView = false;
                NodeBusinessLogic lNodeBL = new NodeBusinessLogic();
                // The node's type comes from the stored node record, not from the tree item.
                NodeBase lNodeBase = lNodeBL.RetrieveNode(nodeID);
                if (lNodeBase.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                {
                    MeasurementNode lMeasurementNode = lNodeBase as MeasurementNode;
                    // The business logic object is bound to this node's ID. The wave file, the
                    // sensor group and the measurement checks below all come from it.
                    UltraWave_Suite.Measurement.MeasurementBusinessLogic lMeasureBL = new Measurement.MeasurementBusinessLogic(Convert.ToInt32(lMeasurementNode.NodeID));
                    //Accelerometer extended node
                    if (lMeasurementNode.IsExtended && GraphType != DomainGraphs.DomainGraphBusinessLogic.DomainGraphs.None)
                    {
                        // A null result means no wave file is attached, which leads to the "no
                        // attached wave" message. A file that fails IsValid leads to the
                        // read-error message instead.
                        Measurement.WaveFile lWaveFile = lMeasureBL.RetrieveLastMeasurementWaveFile();
                        if (lWaveFile != null)
                        {
                            if (lWaveFile.IsValid())
                            {
                                if (GraphType == DomainGraphs.DomainGraphBusinessLogic.DomainGraphs.TimeDomain)
                                {
                                    DomainGraphs.frmDynamicTrending lFrmTimeDomain = null;
                                    // Open time-domain windows are looked up by category ID and
                                    // measurement ID. A match is brought to the front instead of
                                    // opening a duplicate.
                                    lFrmTimeDomain = DomainGraphs.DomainGraph.FindTimeDomainGraph(Convert.ToInt32(lWaveFile.CategoryID), Convert.ToInt32(lWaveFile.MeasurementID));
                                    if (lFrmTimeDomain == null)
                                    {
                                        lFrmTimeDomain = new DomainGraphs.frmDynamicTrending(DomainGraphs.DynamicMode.TimeDomain, lWaveFile, DomainGraphs.frmDynamicTrending.DisplayMode.Graph, DomainGraphs.frmDynamicTrending.SpecialFFTFunction.None);
                                        //get the measured date time
                                        Measurement.MeasurementBase lMeasurementBase;

                                        // The measured time is read from a record that depends on
                                        // the sensor group. Accelerometer_Extended uses the
                                        // accelerometer dynamic measurement, and every other group
                                        // uses the ultrasound extended measurement.
                                        if (lMeasureBL.CurrentType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                                        {
                                            lMeasurementBase = lMeasureBL.RetrieveAcceleroDynamicMeasurement(Convert.ToInt32(lWaveFile.MeasurementID));
                                        }
                                        else
                                        {
                                            lMeasurementBase = lMeasureBL.RetrieveUltrasoundExtendedMeasurement(Convert.ToInt32(lWaveFile.MeasurementID));
                                        }
                                        DateTime lMeasurementDateTime = lMeasurementBase.MeasuredDateTime;
                                        // The window Tag is the node full path + "/" + wave file
                                        // name + "_" + the time in the form yyyy-MM-dd@hh:mm:ss
                                        // tt. "hh" is a 12-hour clock, so 14:05:09 is written as
                                        // 02:05:09 followed by the culture's PM designator.
                                        lFrmTimeDomain.Tag = lNodeBL.RetrieveNodeFullPath(Convert.ToInt32(lWaveFile.CategoryID)) + "/" + lWaveFile.WaveFileName + "_"
                                            + lMeasurementDateTime.ToString("yyyy") + "-" + lMeasurementDateTime.ToString("MM") + "-" + lMeasurementDateTime.ToString("dd") + "@" + lMeasurementDateTime.ToString("hh") + ":" + lMeasurementDateTime.ToString("mm") + ":" + lMeasurementDateTime.ToString("ss") + " " + lMeasurementDateTime.ToString("tt");
                                        lFrmTimeDomain.MdiParent = this;
                                        // The window is registered before Show, so a later
                                        // FindTimeDomainGraph for the same IDs finds it.
                                        DomainGraphs.DomainGraph.AddTimeDomainGraph(lFrmTimeDomain);
                                        lFrmTimeDomain.Show();
                                    }
                                    else
                                        lFrmTimeDomain.BringToFront();
                                }
                                else
                                {
                                    DomainGraphs.frmDynamicTrending lFrmFrequencyDomain = null;
                                    // The lookup list depends on the FFT function. None searches
                                    // the plain frequency-domain windows and VibrationVelocity
                                    // searches the velocity windows.
                                    if (specialFFTFunction == DomainGraphs.frmDynamicTrending.SpecialFFTFunction.None)
                                    {
                                        lFrmFrequencyDomain = DomainGraphs.DomainGraph.FindFrequencyDomainGraph(Convert.ToInt32(lWaveFile.CategoryID), Convert.ToInt32(lWaveFile.MeasurementID));
                                    }
                                    else if (specialFFTFunction == DomainGraphs.frmDynamicTrending.SpecialFFTFunction.VibrationVelocity)
                                    {
                                        lFrmFrequencyDomain = DomainGraphs.DomainGraph.FindVibrationVelocityGraph(Convert.ToInt32(lWaveFile.CategoryID), Convert.ToInt32(lWaveFile.MeasurementID));
                                    }

                                    if (lFrmFrequencyDomain == null)
                                    {
                                        // The two constructor calls differ only in the
                                        // SpecialFFTFunction passed, so the window computes either
                                        // a plain spectrum or a vibration velocity spectrum.
                                        if (specialFFTFunction == DomainGraphs.frmDynamicTrending.SpecialFFTFunction.None)
                                        {
                                            lFrmFrequencyDomain = new DomainGraphs.frmDynamicTrending(DomainGraphs.DynamicMode.FrequencyDomain, lWaveFile, DomainGraphs.frmDynamicTrending.DisplayMode.Graph, DomainGraphs.frmDynamicTrending.SpecialFFTFunction.None);
                                        }
                                        else if (specialFFTFunction == DomainGraphs.frmDynamicTrending.SpecialFFTFunction.VibrationVelocity)
                                        {
                                            lFrmFrequencyDomain = new DomainGraphs.frmDynamicTrending(DomainGraphs.DynamicMode.FrequencyDomain, lWaveFile, DomainGraphs.frmDynamicTrending.DisplayMode.Graph, DomainGraphs.frmDynamicTrending.SpecialFFTFunction.VibrationVelocity);
                                        }
                                        Measurement.MeasurementBase lMeasurementBase;
                                        //get the measured date time
                                        if (lMeasureBL.CurrentType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                                        {
                                            lMeasurementBase = lMeasureBL.RetrieveAcceleroDynamicMeasurement(Convert.ToInt32(lWaveFile.MeasurementID));
                                        }
                                        else
                                        {
                                            lMeasurementBase = lMeasureBL.RetrieveUltrasoundExtendedMeasurement(Convert.ToInt32(lWaveFile.MeasurementID));
                                        }
                                        DateTime lMeasurementDateTime = lMeasurementBase.MeasuredDateTime;
                                        // Builds the same path, file name and 12-hour timestamp
                                        // Tag as the time-domain branch.
                                        lFrmFrequencyDomain.Tag = lNodeBL.RetrieveNodeFullPath(Convert.ToInt32(lWaveFile.CategoryID)) + "/" + lWaveFile.WaveFileName + "_"
                                            + lMeasurementDateTime.ToString("yyyy") + "-" + lMeasurementDateTime.ToString("MM") + "-" + lMeasurementDateTime.ToString("dd") + "@" + lMeasurementDateTime.ToString("hh") + ":" + lMeasurementDateTime.ToString("mm") + ":" + lMeasurementDateTime.ToString("ss") + " " + lMeasurementDateTime.ToString("tt");
                                        lFrmFrequencyDomain.MdiParent = this;
                                        // The new frequency window is registered before it is
                                        // shown, so the lookups above can find it on the next
                                        // request.
                                        DomainGraphs.DomainGraph.AddFrequencyDomainGraph(lFrmFrequencyDomain);
                                        lFrmFrequencyDomain.Show();
                                    }
                                    else
                                        lFrmFrequencyDomain.BringToFront();
                                }
                            }
                            else
                            {
                                // Resource texts store line breaks as a literal backslash-n pair,
                                // and Replace turns them into real newlines before display.
                                string strMsg = _ResManager.GetString("z_msgerrreadingwave", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n");
                                string strCaption = _ResManager.GetString("z_caperrreadingwave", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n");

                                MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // treeKeyDown is cleared on each path that shows a message box.
                                treeKeyDown = false;
                            }
                        }
                        else
                        {
                            string strMsg = _ResManager.GetString("z_msgnoattachwave", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n");
                            string strCaption = _ResManager.GetString("z_capnoattachwave", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n");

                            MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            treeKeyDown = false;
                        }
                    }
                    //Accelerometer normal / Ultrasound node
                    else if (!lMeasurementNode.IsExtended && GraphType == DomainGraphs.DomainGraphBusinessLogic.DomainGraphs.None)
                    {
                        // The static trending window opens only when the node has stored
                        // measurements. Otherwise the user is told there are none.
                        if (lMeasureBL.IsMeasurementAvailable())
                        {
                            Basic_Trending.frmStaticTrending lFrmMeaureHistory = null;
                            // Trending windows are found by node ID. A new window is added to
                            // GraphList_StatTrend so the next call reuses it instead of opening
                            // another.
                            lFrmMeaureHistory = Basic_Trending.TrendingGraph.FindGraph_StatTrend(nodeID);
                            if (lFrmMeaureHistory == null)
                            {
                                lFrmMeaureHistory = new Basic_Trending.frmStaticTrending(nodeID);
                                lFrmMeaureHistory.MdiParent = this;
                                // Unlike the domain-graph windows, the trending window is
                                // maximized before it is shown.
                                lFrmMeaureHistory.WindowState = FormWindowState.Maximized;
                                lFrmMeaureHistory.Tag = lNodeBL.RetrieveNodeFullPath(nodeID);
                                Basic_Trending.TrendingGraph.GraphList_StatTrend.Add(lFrmMeaureHistory);
                                lFrmMeaureHistory.Show();
                            }
                            else
                            {
                                lFrmMeaureHistory.BringToFront();
                            }
                        }
                        else
                        {
                            string strMsg = _ResManager.GetString("z_msgnomeasures", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n");
                            string strCaption = _ResManager.GetString("z_capnomeasures", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n");
                            
                            MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            treeKeyDown = false;
                        }
                    }
                    // Focus returns to the tree after every category-node path, including after a
                    // message box is closed.
                    utMainTree.Focus();
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "LoadGraph()");
            }
        }

        /// <summary>
        /// Adjusts only the creation items for the SDT340 hierarchy of Location, Asset and
        /// PointOfMeasure, keeping each context item and its menu item equal. It runs after
        /// ShowTreeMenuItem, so these values override the ones set there. Nodes with no SDT340 type
        /// fall to the default case, which handles Database and Category nodes and leaves every
        /// other node unchanged.
        /// </summary>
        private void ShowTreeMenuItem340(NodeBaseView _SelectedNode)
        {
            switch (_SelectedNode.TreeNodeType340)
            {
                // A location can only receive assets. Measurement points and measurement nodes are
                // not created directly under it.
                case NodeBusinessLogic.TreeNodeTypes340.Location:
                    cntNewAsset.Enabled = true;
                    mnuTvNewAsset.Enabled = true;
                    cntNewMeasurementPoint.Enabled = false;
                    mnuTvNewMeasurementPoint.Enabled = false;
                    cntNewMeasurementNode.Enabled = false;
                    mnuTvNewMeasurementNode.Enabled = false;
                    break;
                case NodeBusinessLogic.TreeNodeTypes340.Asset:
                    // Assets may nest only above the last tree level. For example, with
                    // _LastTreeNodeLevel 4, an asset at level 3 can get a sub-asset and one at
                    // level 4 cannot. Measurement points are allowed at any asset level.
                    if (utMainTree.ActiveNode.Level < _LastTreeNodeLevel)
                    {
                        cntNewAsset.Enabled = true;
                        mnuTvNewAsset.Enabled = cntNewAsset.Enabled;
                    }
                    else
                    {
                        cntNewAsset.Enabled = false;
                        mnuTvNewAsset.Enabled = false;
                    }

                    cntNewMeasurementPoint.Enabled = true;
                    mnuTvNewMeasurementPoint.Enabled = cntNewMeasurementPoint.Enabled;
                    cntNewMeasurementNode.Enabled = false;
                    mnuTvNewMeasurementNode.Enabled = false;
                    break;
                // A point of measure accepts only measurement nodes.
                case NodeBusinessLogic.TreeNodeTypes340.PointOfMeasure:
                    cntNewAsset.Enabled = false;
                    mnuTvNewAsset.Enabled = false;
                    cntNewMeasurementPoint.Enabled = false;
                    mnuTvNewMeasurementPoint.Enabled = false;
                    cntNewMeasurementNode.Enabled = true;
                    mnuTvNewMeasurementNode.Enabled = true;
                    break;
                default:
                    // A database root can receive assets. A category can receive only new
                    // measures.
                    if (_SelectedNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Database)
                    {
                        cntNewAsset.Enabled = true;
                        mnuTvNewAsset.Enabled = true;
                    }
                    else if (_SelectedNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                    {
                        cntNewAsset.Enabled = false;
                        cntNewMeasurementPoint.Enabled = false;
                        cntNewMeasurementNode.Enabled = false;
                        mnuTvNewAsset.Enabled = false;
                        mnuTvNewMeasurementPoint.Enabled = false;
                        mnuTvNewMeasurementNode.Enabled = false;
                        cntNewMeasure.Enabled = true;
                        mnuTvNewMes.Enabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets menu enablement for the active tree node based on its stored type: Database,
        /// TreeNode or Category, with other types left unchanged. The rescue database, recognised
        /// by its display name compared case-insensitively, is kept read-only: add, edit, paste and
        /// add-to-list are disabled and the device menus are hidden. The method returns early with
        /// no active node, and errors are reported through DisplayException.
        /// </summary>
        private void ShowTreeMenuItem()
        {
            try
            {
                if (utMainTree.ActiveNode == null)
                    return;
                NodeBusinessLogic lNodeBL = new NodeBusinessLogic();

                // NodeBusinessLogic.TreeNodes is indexed by the integer node ID parsed from the
                // active tree key.
                NodeBaseView lNodeBase = NodeBusinessLogic.TreeNodes[Convert.ToInt32(utMainTree.ActiveNode.Key)] as NodeBaseView;
               
                switch (lNodeBase.TreeNodeType)
                {
                    case NodeBusinessLogic.TreeNodeTypes.Database:
                        if (lNodeBase.NodeName.ToLower() == Base_Classes.BLShared.RescueDatabaseDisplayName.ToLower())
                        {
                            cntAddNew.Enabled = false;
                            cntNewTreeNode.Enabled = false;
                            cntPaste.Enabled = false;
                            cntAddtoList.Enabled = false;
                            cntAddToDevice.Visible = false;
                            cntAddToSDT170.Visible = false;
                            mnuTvCreateNode.Enabled = false;
                            mnuTvNewNode.Enabled = false;
                            mnuTvAddToList.Enabled = false;
                            mnuToSDT170.Visible = false;
                            mnuToDevice.Visible = false;
                        }
                        else
                        {
                            cntAddNew.Enabled = true;
                            cntNewTreeNode.Enabled = true;
                            cntPaste.Enabled = true;
                            cntAddtoList.Enabled = true;
                            cntAddToSDT170.Visible = false;
                            mnuTvCreateNode.Enabled = true;
                            mnuTvNewNode.Enabled = true;
                            mnuTvAddToList.Enabled = true;
                            mnuToSDT170.Visible = true;
                            cntAddToDevice.Visible = true;
                            mnuToDevice.Visible = true;
                        }
                        // These apply to both database cases. The database root itself can never
                        // be edited, cut, copied, deleted or given alarms, while the interval
                        // compliance indicator stays available.
                        cntNewMeasurementPoint.Enabled = false;
                        cntNewMeasurementNode.Enabled = false;
                        cntNewMeasure.Enabled = false;
                        cntEdit.Enabled = false;
                        cntCut.Enabled = false;
                        cntCopy.Enabled = false;
                        cntCopyAll.Enabled = false;
                        cntDelete.Enabled = false;
                        cntSetAlarm.Enabled = false;
                        cntSetNodeAlarm.Enabled = false;
                        cntIntervalComplianceIndicator.Enabled = true;
                        mnuTvNewMeasurementPoint.Enabled = false;
                        mnuTvNewMeasurementNode.Enabled = false;
                        mnuTvNewMes.Enabled = false;
                        mnuTvEdit.Enabled = false;
                        mnuTvCut.Enabled = false;
                        mnuTvCopy.Enabled = false;
                        mnuTvPaste.Enabled = false;
                        mnuTvDelete.Enabled = false;
                        mnuTvSetAlarm.Enabled = false;
                        mnuTvSetNodeAlarm.Enabled = false;
                        cntBasicTrendingGraph.Enabled = false;
                        cntPasteAbove.Enabled = false;
                        eventToolStripMenuItem.Enabled = false;
                        cntDetachAllAlarms.Enabled = false;
                        cntAssetStatus.Visible = false;
                        break;
                    case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                        TreeNodeView lTreeNode = lNodeBase as TreeNodeView;
                        cntAssetStatus.Visible = true;
                        // The checks run in order and the first match wins. A childless node at or
                        // below _LastMeasureNodeLevel cannot get children. A childless node
                        // exactly at _LastTreeNodeLevel can get only measurement nodes. A
                        // childless node above _LastTreeNodeLevel can get both. Other childless
                        // nodes keep their previous settings.
                        if ((utMainTree.ActiveNode.Level >= _LastMeasureNodeLevel) && (utMainTree.ActiveNode.Nodes.Count == 0))
                        {
                            cntNewTreeNode.Enabled = false;
                            cntNewMeasurementNode.Enabled = false;
                            mnuTvNewNode.Enabled = false;
                            mnuTvNewMeasurementNode.Enabled = false;
                        }
                        else if ((utMainTree.ActiveNode.Level == _LastTreeNodeLevel) && (utMainTree.ActiveNode.Nodes.Count == 0))
                        {
                            cntNewTreeNode.Enabled = false;
                            cntNewMeasurementNode.Enabled = true;
                            mnuTvNewNode.Enabled = false;
                            mnuTvNewMeasurementNode.Enabled = true;
                            cntAssetStatus.Visible = false;
                        }
                        else if (utMainTree.ActiveNode.Nodes.Count == 0)
                        {
                            if (utMainTree.ActiveNode.Level < _LastTreeNodeLevel)
                            {
                                cntNewTreeNode.Enabled = true;
                                cntNewMeasurementNode.Enabled = true;
                                mnuTvNewNode.Enabled = true;
                                mnuTvNewMeasurementNode.Enabled = true;
                                cntAssetStatus.Visible = true;
                            }
                        }
                        else
                        {
                            // A node that already has children offers only the kind of child it
                            // already holds. Tree-node children allow new tree nodes, category
                            // children allow new measurement nodes, and None allows both.
                            switch (lTreeNode.ChildNodeType)
                            {
                                case NodeBusinessLogic.ChildNodeTypes.TreeNode:
                                    cntAssetStatus.Visible = true;
                                    cntNewTreeNode.Enabled = true;
                                    cntNewMeasurementNode.Enabled = false;
                                    mnuTvNewNode.Enabled = true;
                                    mnuTvNewMeasurementNode.Enabled = false;
                                    break;
                                case NodeBusinessLogic.ChildNodeTypes.Category:
                                    cntAssetStatus.Visible = false;
                                    cntNewTreeNode.Enabled = false;
                                    cntNewAsset.Enabled = false;
                                    cntNewMeasurementPoint.Enabled = false;
                                    cntNewMeasurementNode.Enabled = true;
                                    mnuTvNewNode.Enabled = false;
                                    mnuTvNewAsset.Enabled = false;
                                    mnuTvNewMeasurementPoint.Enabled = false;
                                    mnuTvNewMeasurementNode.Enabled = true;
                                    break;
                                case NodeBusinessLogic.ChildNodeTypes.None:
                                    cntNewTreeNode.Enabled = true;
                                    cntNewMeasurementNode.Enabled = true;
                                    mnuTvNewNode.Enabled = true;
                                    mnuTvNewMeasurementNode.Enabled = true;
                                    break;
                            }
                        }
                        // New measures are never created directly on a tree node, only on
                        // categories.
                        cntNewMeasure.Enabled = false;
                        mnuTvNewMes.Enabled = false;
                        // A node belongs to the rescue database when its root's text matches the
                        // rescue display name. In that case, its DM, SDT170 and SDT device branch
                        // nodes cannot be cut, copied or deleted, while other nodes there can be
                        // but still cannot be edited, pasted into or added to lists.
                        if (utMainTree.ActiveNode.RootNode.Text.ToLower() == Base_Classes.BLShared.RescueDatabaseDisplayName.ToLower())
                        {
                            if (lNodeBase.NodeName.ToLower() == Base_Classes.BLShared.DMBranchNodeName.ToLower()
                                || lNodeBase.NodeName.ToLower() == Base_Classes.BLShared.SDT170BranchNodeName.ToLower()
                                || lNodeBase.NodeName.ToLower() == Base_Classes.BLShared.SDTDeviceBranchNodeName.ToLower())
                            {
                                cntDelete.Enabled = false;
                                cntCut.Enabled = false;
                                cntCopy.Enabled = false;
                                cntCopyAll.Enabled = false;
                                mnuTvCut.Enabled = false;
                                mnuTvDelete.Enabled = false;
                                mnuTvCopy.Enabled = false;

                            }
                            else
                            {
                                cntCut.Enabled = true;
                                cntCopy.Enabled = true;
                                cntCopyAll.Enabled = true;
                                cntDelete.Enabled = true;
                                mnuTvCut.Enabled = true;
                                mnuTvDelete.Enabled = true;
                                mnuTvCopy.Enabled = true;
                            }
                            cntAddNew.Enabled = false;
                            cntPaste.Enabled = false;
                            cntEdit.Enabled = false;
                            cntAddtoList.Enabled = false;
                            cntAddToDevice.Visible = false;
                            cntAddToSDT170.Visible = false;
                            mnuTvCreateNode.Enabled = false;
                            mnuTvEdit.Enabled = false;
                            mnuTvPaste.Enabled = false;
                            mnuTvAddToList.Enabled = false;
                            mnuToSDT170.Visible = false;
                            mnuToDevice.Visible = false;
                            cntPasteAbove.Enabled = false;
                            eventToolStripMenuItem.Enabled = false;
                        }
                        else
                        {
                            cntAddNew.Enabled = true;
                            cntEdit.Enabled = true;
                            cntCut.Enabled = true;
                            cntDelete.Enabled = true;
                            cntCopy.Enabled = true;
                            cntCopyAll.Enabled = true;
                            cntPaste.Enabled = true;
                            cntAddtoList.Enabled = true;
                            cntAddToSDT170.Visible = false;
                            mnuTvCreateNode.Enabled = true;
                            mnuTvEdit.Enabled = true;
                            mnuTvCut.Enabled = true;
                            mnuTvDelete.Enabled = true;
                            mnuTvCopy.Enabled = true;
                            mnuTvPaste.Enabled = true;
                            mnuTvAddToList.Enabled = true;
                            mnuToSDT170.Visible = true;
                            cntAddToDevice.Visible = true;
                            mnuToDevice.Visible = true;

                            cntPasteAbove.Enabled = true;
                            eventToolStripMenuItem.Enabled = true;
                        }
                        // Alarm setting, alarm detaching and basic trending are disabled for every
                        // tree node whatever its level or database.
                        cntSetAlarm.Enabled = false;
                        cntSetNodeAlarm.Enabled = false;
                        mnuTvSetAlarm.Enabled = false;
                        mnuTvSetNodeAlarm.Enabled = false;
                        cntBasicTrendingGraph.Enabled = false;
                        cntDetachAllAlarms.Enabled = false;
                        cntIntervalComplianceIndicator.Enabled = true;
                        break;
                    case NodeBusinessLogic.TreeNodeTypes.Category:
                        // The category view supplies the sensor and extension flags used below to
                        // decide the alarm and trending items.
                        CategoryView lCategoryView = lNodeBase as CategoryView;
                        cntAssetStatus.Visible = false;
                        if (utMainTree.ActiveNode.RootNode.Text.ToLower() == Base_Classes.BLShared.RescueDatabaseDisplayName.ToLower())
                        {
                            cntAddNew.Enabled = false;
                            cntNewMeasure.Enabled = false;
                            cntEdit.Enabled = false;
                            cntPaste.Enabled = false;
                            cntAddtoList.Enabled = false;
                            cntAddToDevice.Visible = false;
                            cntAddToSDT170.Visible = false;
                            cntSetAlarm.Enabled = false;
                            cntSetNodeAlarm.Enabled = false;
                            cntIntervalComplianceIndicator.Enabled = false;
                            mnuTvCreateNode.Enabled = false;
                            mnuTvNewMes.Enabled = false;
                            mnuTvEdit.Enabled = false;
                            mnuTvPaste.Enabled = false;
                            mnuTvSetAlarm.Enabled = false;
                            mnuTvSetNodeAlarm.Enabled = false;
                            mnuToSDT170.Visible = false;
                            mnuToDevice.Visible = false;
                            cntPasteAbove.Enabled = false;
                            cntDetachAllAlarms.Enabled = false;
                        }
                        else
                        {
                            cntAddNew.Enabled = true;
                            cntNewMeasure.Enabled = true;
                            cntEdit.Enabled = true;
                            cntPaste.Enabled = true;
                            cntAddtoList.Enabled = true;
                            cntAddToDevice.Visible = true;
                            cntAddToSDT170.Visible = false;
                            //also validate extended one must not display the alarm menu
                            cntSetAlarm.Enabled = Base_Classes.BLShared.IsSDT340DataFolder || !lCategoryView.CategorySensor.IsExtended;
                            cntSetNodeAlarm.Enabled = Base_Classes.BLShared.IsSDT340DataFolder || !lCategoryView.CategorySensor.IsExtended;
                            cntDetachAllAlarms.Enabled = Base_Classes.BLShared.IsSDT340DataFolder || !lCategoryView.CategorySensor.IsExtended;
                            mnuTvSetNodeAlarm.Enabled = cntSetNodeAlarm.Enabled;
                            mnuTvSetAlarm.Enabled = cntSetAlarm.Enabled;
                            mnuTvSetNodeAlarm.Enabled = cntSetNodeAlarm.Enabled;
                            cntIntervalComplianceIndicator.Enabled = true;
                            mnuTvCreateNode.Enabled = true;
                            mnuTvNewMes.Enabled = true;
                            mnuTvEdit.Enabled = true;
                            mnuTvPaste.Enabled = true;
                            mnuToSDT170.Visible = true;
                            mnuToDevice.Visible = true;
                            cntPasteAbove.Enabled = true;
                        }
                        cntNewTreeNode.Enabled = false;
                        cntNewMeasurementNode.Enabled = false;
                        // Cut, copy and delete stay available for categories even inside the
                        // rescue database, while no child tree or measurement nodes can be created
                        // under a category.
                        cntCut.Enabled = true;
                        cntCopy.Enabled = true;
                        cntCopyAll.Enabled = true;
                        cntDelete.Enabled = true;
                        mnuTvNewNode.Enabled = false;
                        mnuTvNewMeasurementNode.Enabled = false;
                        mnuTvCut.Enabled = true;
                        mnuTvCopy.Enabled = true;
                        mnuTvDelete.Enabled = true;
                        eventToolStripMenuItem.Enabled = false;

                        // Basic trending is offered only for non-extended categories, matching
                        // LoadGraph, which opens static trending only for non-extended nodes.
                        cntBasicTrendingGraph.Enabled = !lCategoryView.IsExtended;
                        break;                                        
                }
                // The SDT340 adjustments run last so they override the creation items set above.
                if (Base_Classes.BLShared.IsSDT340DataFolder)
                    ShowTreeMenuItem340(lNodeBase);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "ShowTreeMenuItem()");
            }
        }

        /// <summary>
        /// Creates a child of the active node through a dialog. The user must have write rights,
        /// and the parent key and SDT340 type are passed to the dialog. Only a Completed status
        /// continues: the parent key is recorded in _ExpandedList without duplicates, the new node
        /// is inserted with AddTreeNode, and then a notification carrying its full path is sent.
        /// The using declaration disposes the dialog when the method ends.
        /// </summary>
        private void CreateNewNode(NodeBusinessLogic.TreeNodeTypes340 TreeNodeType340)
        {
            try
            {
                if (utMainTree.ActiveNode == null)
                    return;
                if (!LoginUserManager.AllowToProceed(Base_Classes.BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                    return;
                int lNodeID = Convert.ToInt32(utMainTree.ActiveNode.Key);
                int? lNewNodeID;
                lNewNodeID = null;
                using Node.frmTreeNode frmNew = new Node.frmTreeNode(Base_Classes.BLShared.UIModes.NewEntry, Convert.ToInt32(utMainTree.ActiveNode.Key), TreeNodeType340);
                frmNew.ShowDialog();
                // Closing or cancelling the dialog leaves any other status, and then nothing is
                // added or sent.
                if (frmNew.CurrentStatus == Base_Classes.BLShared.UIStatus.Completted)
                {
                    // A completed dialog is expected to supply the new node's ID, and .Value reads
                    // it directly.
                    lNewNodeID = frmNew.TreeNodeID.Value;

                    // _ExpandedList stores string keys, and the Contains check keeps the parent
                    // key from being added twice.
                    if (!_ExpandedList.Contains(lNodeID.ToString()))
                    {
                        _ExpandedList.Add(lNodeID.ToString());
                    }
                    AddTreeNode(lNodeID, lNewNodeID.Value);
                    NodeBusinessLogic lNodeBL = new NodeBusinessLogic();
                    // The notification is sent only after the tree has been updated, and it names
                    // the new node by its full path.
                    _NotificationManager.SendPGNotification(Notification.NotificationTypes.AddNode, lNodeBL.RetrieveNodeFullPath(Convert.ToInt32(lNewNodeID.Value)));
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "CreateNewNode(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Menu event handler that creates an asset under the active node. CreateNewNode reports
        /// its own errors, so this catch handles only failures outside it.
        /// </summary>
        private void CreateAsset(object sender, EventArgs e)
        {
            try
            {
                CreateNewNode(NodeBusinessLogic.TreeNodeTypes340.Asset);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "CreatePointOfMeasure(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Menu event handler that creates a point of measure under the active node through the
        /// same CreateNewNode path as assets.
        /// </summary>
        private void CreatePointOfMeasure(object sender, EventArgs e)
        {
            try
            {
                CreateNewNode(NodeBusinessLogic.TreeNodeTypes340.PointOfMeasure);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "CreatePointOfMeasure(object sender, EventArgs e)");
            }
        }


    }

}
