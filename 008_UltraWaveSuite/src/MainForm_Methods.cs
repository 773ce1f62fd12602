/*
 * Restores and resets the main window's state and opens the views that show measurement data.
 * SetLayoutVariables copies saved expansion lists and the active measure from
 * BLShared.LayoutSettings into form fields. ApplyLayoutSettings later reapplies the dock layout,
 * tree selection, tabs and filter from the same settings. ClearEnvironment and ClearVariables undo
 * that state. The DisplayDefaultDatabaseTree overloads form a chain: the list-only entry clears
 * the controls, reloads caches and calls down to the four-argument version, which refills the main
 * tree and reselects the active node. The remaining methods build the bottom-pane alarm counts,
 * graph windows, the quick view and the live tile view. Every method catches its own exceptions,
 * either logging them or passing them to DisplayException.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.IO;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabs;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.DomainGraphs;
using UltraWave_Suite.Node;
using UltraWave_Suite.Persistency;
using UltraWave_Suite.Views.Alarm;
using UltraWave_Suite.Persistency.DAL;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Basic_Trending;
using UltraWave_Suite.LiveTileView;
using UltraWave_Suite.ReadingsMatrix;
using UltraWave_Suite.ReadingsMatrix.Model;
using UltraWave_Suite.GreaseGun;


namespace UltraWave_Suite
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Private Functions

        /// <summary>
        /// Apply all the user interface settings
        /// </summary>
        private void ApplyLayoutSettings()
        {
            // Failures here are only logged at error level, so any steps before the failing one
            // stay applied and the steps after it are skipped.
            try
            {
                if (BLShared.LayoutSettings != null)
                {
                    LayoutConfig Layout = BLShared.LayoutSettings;

                    // The saved dock XML is loaded only when the stored dock manager version
                    // equals the current one. The per-user file wins over the shared default file,
                    // and if neither exists the current pane layout is kept.
                    if (Layout.DockManagerVersion == BLShared.DocManagerVersion)
                    {
                        if (File.Exists(BLShared.UserDockConfigFileName))
                        {
                            udmDocManager.LoadFromXML(BLShared.UserDockConfigFileName);
                        }
                        else if (File.Exists(BLShared.DockConfigFileName))
                        {
                            udmDocManager.LoadFromXML(BLShared.DockConfigFileName);
                        }
                    }

                    // The three pane menu items are checked to match the Closed state of the panes
                    // after the XML load above, so the menu reflects whichever layout was actually
                    // applied.
                    if (udmDocManager.ControlPanes["dBotPane"].Closed)
                    {
                        bottomPaneToolStripMenuItem.Checked = false;
                    }
                    else
                    {
                        bottomPaneToolStripMenuItem.Checked = true;
                    }

                    if (udmDocManager.ControlPanes["dTopPane"].Closed)
                    {
                        topPaneToolStripMenuItem.Checked = false;
                    }
                    else
                    {
                        topPaneToolStripMenuItem.Checked = true;
                    }

                    if (udmDocManager.ControlPanes["dRightPane"].Closed)
                    {
                        rightPaneToolStripMenuItem.Checked = false;
                    }
                    else
                    {
                        rightPaneToolStripMenuItem.Checked = true;
                    }

                    // Everything about tree selection, filters, surveys and tabs is restored only
                    // when ValidateLayoutSettings accepts the stored DatabaseNode; otherwise only
                    // the dock layout and menu checks above take effect.
                    if (ValidateLayoutSettings(Layout.DatabaseNode))
                    {
                        if (Layout.SelectedNodeID != null)
                        {
                            // Tree nodes are keyed by their node ID as text, so the saved ID is
                            // converted to a string for the lookup; a saved node that is no longer
                            // in the tree is simply skipped.
                            UltraTreeNode n = utMainTree.GetNodeByKey(Layout.SelectedNodeID.ToString());

                            if (n != null)
                            {
                                n.Selected = true;
                                utMainTree.ActiveNode = n;

                                // MeasureActive is a comma-separated string; the second field is
                                // parsed as an integer and passed on with the node. For example
                                // "5,42" yields mk = 42. An empty value loads the node without a
                                // measurement key.
                                if (Layout.MeasureActive == string.Empty)
                                {
                                    LoadDataForSelectedNode(utMainTree.ActiveNode);
                                }
                                else
                                {
                                    char[] mka = { ',' };
                                    int mk = Convert.ToInt32(Layout.MeasureActive.Split(mka)[1]);
                                    LoadDataForSelectedNode(utMainTree.ActiveNode, mk);
                                }
                            }
                        }

                        if (Layout.BottomGroupSelectedID != null)
                        {
                            // BottomGroupSelectedID is used as a numeric index into the explorer
                            // bar groups, not as a group key.
                            ueBottomPaneGroup.SelectedGroup = ueBottomPaneGroup.Groups[Convert.ToInt32(Layout.BottomGroupSelectedID)];
                        }

                        if (Layout.MeasureFilter != string.Empty)
                        {
                            txtDavFilter.Text = Layout.MeasureFilter;
                        }

                        // The filter panel visibility is restored separately from its text, so a
                        // saved filter can be present while the panel stays hidden.
                        pDavFilter.Visible = Convert.ToBoolean(Layout.FilterVisible);

                        // Both the selected and the active measure strings are handed to
                        // SelectMeasurement, which receives them in their stored form.
                        SelectMeasurement(Layout.MeasureSelected, Layout.MeasureActive);

                        SelectSurvey(utSDT270, Layout.Selected270survey);
                        SelectSurvey(utSDT170, Layout.Selected170survey);

                        // The top tab is reset to none first, then the saved index is used only if
                        // it lies in 0..Tabs.Count-1. For example, an index of 5 with three tabs
                        // falls back to the tab keyed "SDT270".
                        utabTopPane.SelectedTab = null;
                        if (Layout.TopTabSelectedIndex >= 0 && Layout.TopTabSelectedIndex < utabTopPane.Tabs.Count)
                        {
                            utabTopPane.SelectedTab = utabTopPane.Tabs[Layout.TopTabSelectedIndex];
                        }
                        else
                        {
                            utabTopPane.SelectedTab = utabTopPane.Tabs["SDT270"];
                        }

                        // The bottom tab and tree connector style are taken directly from the
                        // stored values.
                        utBottomPane.SelectedTab = utBottomPane.Tabs[Layout.BottomTabSelectedIndex];
                        utMainTree.NodeConnectorStyle = Layout.ConnectorStyle;

                        // Focus is given to the main tree last, after the tab and grid selections,
                        // so keyboard input lands on the tree once restoration ends.
                        utMainTree.Select();
                        utMainTree.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Applies default expanded nodes, sdt's, and picks moints selections
        /// </summary>
        private void SetLayoutVariables()
        {
            // When no layout settings exist, nothing is assigned and the fields keep whatever
            // values they already had.
            try
            {
                if (BLShared.LayoutSettings != null)
                {
                    LayoutConfig Layout = BLShared.LayoutSettings;

                    _ExpandedList = Layout.NodeExpanded;
                    _170ExpandedList = Layout.Expanded170;
                    _270ExpandedList = Layout.Expanded270;
                    _MeasureExpandedList = Layout.MeasureExpanded;
                    _ActiveMeasure = Layout.MeasureActive;
                }

            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Clear all variables
        /// </summary>
        private void ClearVariables()
        {
            try
            {
                // The lists are emptied in place rather than replaced, so any other code holding
                // these same list objects sees them empty as well.
                _ExpandedList.Clear();
                _170ExpandedList.Clear();
                _270ExpandedList.Clear();
                _MeasureExpandedList.Clear();
                _ActiveMeasure = string.Empty;

                // Null marks that no tree node and no survey list are currently active.
                _ActiveNodeKey = null;
                _ActiveSurveyList = null;
            }
            catch (Exception ex)
            {
                DisplayException(ex, "ClearVariables()");
            }
        }

        /// <summary>
        /// Clear all controls
        /// </summary>
        private void ClearEnvironment()
        {
            try
            {
                // All three trees are emptied before any dependent view is closed, so nothing is
                // left that points at the old database.
                utMainTree.Nodes.Clear();
                utSDT270.Nodes.Clear();
                utSDT170.Nodes.Clear();

                // The SDT270 top tab is made visible again in case an earlier load had hidden it.
                utabTopPane.Tabs["SDT270"].Visible = true;

                // The null-conditional calls close each form only if one exists; the fields are
                // then nulled so LoadQuickView and other callers treat the views as absent.
                frmBasic?.Close();
                frmBasic = null;

                frmTime?.Close();
                frmTime = null;

                TrendingGraph.RemoveAllGraphs_StatTrend();
                DomainGraph.RemoveAllTimeDomainGraphs();
                DomainGraph.RemoveAllFrequencyDomainGraphs();

                // Each grid loses its data bindings and is hidden until new data is loaded.
                ugMeasurementList.DataBindings.Clear();
                ugMeasurementList.Visible = false;

                ugAlarmList.DataBindings.Clear();
                ugAlarmList.Visible = false;

                ugEventList.DataBindings.Clear();
                ugEventList.Visible = false;

                // The add-to-list menu is rebuilt and the bottom indicators are redrawn
                // unfiltered. FilleBottomPaneIndicators still writes the total header from the
                // grid's visible row count but returns before adding badges if the tree has no
                // active node.
                LoadAndCreate_AddToListMeanu();
                FilleBottomPaneIndicators(false);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "ClearEnvironment()");
            }
        }

        /// <summary>
        /// Add nodes to a tree
        /// </summary>
        private void DisplayDefaultDatabaseTree(List<GreaseGun.GreaseGun> FixedGreaseGunList)
        {
            try
            {
                // The controls are always cleared first; if no database is current, they remain
                // empty.
                ClearEnvironment();

                if (BLShared.CurrentDatabaseID != null)
                {
                    // The cache reload is timed with wall-clock DateTime values and its duration
                    // in seconds is logged at verbose level.
                    var StartTime = DateTime.Now;
                    PersistenceFacade.GetInstance.ReloadPerformanceCaches();
                    var EndTime = DateTime.Now;
                    Log.Instance.LogMsg("ReloadPerformanceCaches() - duration : " + (EndTime - StartTime).TotalSeconds.ToString(), Log.Level.Verbose);



                    // The database ID is added to the expanded list only when it is missing, so
                    // repeated loads do not insert duplicates.
                    if (!_ExpandedList.Contains((BLShared.CurrentDatabaseID).ToString()))
                    {
                        _ExpandedList.Add((BLShared.CurrentDatabaseID).ToString());
                    }

                    // The current database ID doubles as the node to activate, and LoadRescueDB is
                    // passed as true for this path; the survey lists are filled afterwards.
                    DisplayDefaultDatabaseTree(Convert.ToInt32(BLShared.CurrentDatabaseID), true, FixedGreaseGunList);
                    CreateSurveyLists();
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "DisplayDefaultDatabaseTree()");
            }
        }

        /// <summary>
        /// Add nodes to a tree
        /// </summary>
        /// <param name="ActiveNodeID"></param>
        /// <param name="LoadRescueDB"></param>
        /// <param name="FixedGreaseGunList"></param>
        private void DisplayDefaultDatabaseTree(int ActiveNodeID, bool LoadRescueDB, List<GreaseGun.GreaseGun> FixedGreaseGunList)
        {
            try
            {                
                // RefreshLists is fixed to false here, so measurement views and survey lists are
                // not refreshed on this path.
                DisplayDefaultDatabaseTree(ActiveNodeID, false, LoadRescueDB, FixedGreaseGunList);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "DisplayDefaultDatabaseTree(int ActiveNodeID)");
            }
        }

        /// <summary>
        /// Refresh the tree
        /// </summary>
        /// <param name="ActiveNodeID"></param>
        /// <param name="RefreshLists"></param>
        /// <param name="LoadRescueDB"></param>
        /// <param name="FixedGreaseGunList"></param>
        private void DisplayDefaultDatabaseTree(int ActiveNodeID, bool RefreshLists, bool LoadRescueDB, List<GreaseGun.GreaseGun> FixedGreaseGunList)
        {
            try
            {
                // The tree is rebuilt only when NodeBusinessLogic.TreeNodes has entries; an empty
                // node set just clears the environment.
                if (NodeBusinessLogic.TreeNodes.Count > 0)
                {
                    // Both flags are reset before every reload, so a true value left from an
                    // earlier load does not carry over into this one.
                    BLShared.UnInitializedBearing = false;
                    BLShared.UnInitializedGreaseGun = false;

                    // BeginUpdate and EndUpdate bracket the whole LoadMainTree call so the tree
                    // redraws once after all nodes are added rather than per node.
                    utMainTree.BeginUpdate();

                    LoadMainTree(NodeBusinessLogic.TreeNodes, LoadRescueDB, FixedGreaseGunList);

                    utMainTree.EndUpdate();

                    // With RefreshLists set, the measurement views for the active node and both
                    // survey trees are refreshed after the main tree is rebuilt.
                    if (RefreshLists)
                    {
                        MeasurementBusinessLogic.RefreshMeasurementViews(ActiveNodeID);

                        FillSurveyList(utSDT270);
                        FillSurveyList(utSDT170);
                    }

                    // The node keyed by ActiveNodeID becomes active and selected. Its ID is stored
                    // in _ActiveNodeKey and _SourceOldNodeParentID is cleared before the node's
                    // data is loaded.
                    utMainTree.ActiveNode = utMainTree.GetNodeByKey(ActiveNodeID.ToString());
                    utMainTree.ActiveNode.Selected = true;

                    _ActiveNodeKey = ActiveNodeID;                    
                    _SourceOldNodeParentID = null;                    

                    LoadDataForSelectedNode(utMainTree.ActiveNode);                    
                }
                else
                {
                    ClearEnvironment();
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "DisplayDefaultDatabaseTree(int ActiveNodeID, bool RefershLists)");
            }
        }

        /// <summary>
        /// Create the survey lists
        /// </summary>
        private void CreateSurveyLists()
        {
            try
            {
                // Both SDT survey trees are filled first and the add-to-list menu is rebuilt
                // afterwards.
                FillSurveyList(utSDT270);
                FillSurveyList(utSDT170);

                LoadAndCreate_AddToListMeanu();
            }
            catch (Exception ex)
            {
                DisplayException(ex, "CreateSurveyLists()");
            }
        }

        /// <summary>
        /// Setup the bottom pane indicators
        /// </summary>
        /// <param name="Filtered"></param>
        public void FilleBottomPaneIndicators(bool Filtered)
        {
            try
            {
                // The header shows a localized label plus the measurement grid's visible row
                // count; for example "Total" with 12 visible rows gives "Total 12". If the
                // resource is missing, the header text is left unchanged, but the old badges are
                // still cleared.
                string s = _ResForm.GetString("ultraExplorerBarGroup7.Text", BLShared.CurrentUICulture);

                ueAlarmTotal.Groups["kTotal"].Items.Clear();

                if (s != null)
                {
                    ueAlarmTotal.Groups["kTotal"].Text = s + " " + ugMeasurementList.Rows.VisibleRowCount.ToString();
                }

                // Without an active node, only the header is updated and no alarm badges are
                // added.
                if (utMainTree.ActiveNode == null)
                {
                    return;
                }

                SelectedAlarmCountView SACV = null;
                NodeBusinessLogic NBL = new NodeBusinessLogic();

                // In filtered mode, counts come from the CategoryID cells of visible rows only. If
                // no row is visible, SACV stays null and no badges are added. Unfiltered mode
                // counts for the active node's key parsed as an integer.
                if (Filtered)
                {
                    List<string> CategoryIDList = new List<string>();

                    for (int i = 0; i < ugMeasurementList.Rows.Count; i++)
                    {
                        if (!ugMeasurementList.Rows[i].Hidden)
                        {
                            CategoryIDList.Add(ugMeasurementList.Rows[i].Cells["CategoryID"].Value.ToString());
                        }
                    }

                    if (CategoryIDList.Count > 0)
                    {
                        SACV = NodeBusinessLogic.RetrieveAlarmLevelCount(CategoryIDList);
                    }
                }
                else
                {
                    SACV = NodeBusinessLogic.GetAlarmLevelCount(Convert.ToInt32(utMainTree.ActiveNode.Key));
                }

                if (SACV == null)
                {
                    return;
                }

                // Three badges are added in a fixed order: alert, warning, then danger. Each badge
                // carries its icon, its count and a localized tooltip. The tooltip resources store
                // line breaks as the literal text "\n" and "\r", which are replaced with real
                // control characters.
                UltraExplorerBarItem UEBI = new UltraExplorerBarItem("kAlert");
                UEBI.Settings.AppearancesSmall.Appearance.Image = SACV.AlertIcon;
                UEBI.Text = SACV.AlertCount.ToString();
                UEBI.ToolTipText = _ResManager.GetString("z_alerttooltip", BLShared.CurrentUICulture).Replace("\\n", "\n").Replace("\\r", "\r");
                ueAlarmTotal.Groups["kTotal"].Items.Add(UEBI);

                UEBI = new UltraExplorerBarItem("kWarning");
                UEBI.Settings.AppearancesSmall.Appearance.Image = SACV.WarningIcon;
                UEBI.Text = SACV.WarningCount.ToString();
                UEBI.ToolTipText = _ResManager.GetString("z_warningtooltip", BLShared.CurrentUICulture).Replace("\\n", "\n").Replace("\\r", "\r");
                ueAlarmTotal.Groups["kTotal"].Items.Add(UEBI);

                UEBI = new UltraExplorerBarItem("kDanger");
                UEBI.Settings.AppearancesSmall.Appearance.Image = SACV.DangerIcon;
                UEBI.Text = SACV.DangerCount.ToString();
                UEBI.ToolTipText = _ResManager.GetString("z_dangertooltip", BLShared.CurrentUICulture).Replace("\\n", "\n").Replace("\\r", "\r");
                ueAlarmTotal.Groups["kTotal"].Items.Add(UEBI);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "FilleBottomPaneIndicators(bool Filtered)");
            }
        }

        /// <summary>
        /// Load a graph
        /// </summary>
        /// <param name="CategoryID"></param>
        /// <param name="MeasurementID"></param>
        /// <param name="GraphType"></param>
        private void LoadGraph(int CategoryID, int MeasurementID, DomainGraphBusinessLogic.DomainGraphs GraphType, frmDynamicTrending.SpecialFFTFunction specialFFTFunction)
        {
            try
            {
                // IsQuickView is cleared because this path opens a standalone graph window rather
                // than the quick view.
                IsQuickView = false;
                NodeBusinessLogic NBL = new NodeBusinessLogic();
                MeasurementBusinessLogic MBL = new MeasurementBusinessLogic(CategoryID);
                // A missing wave file shows an information message, and a file that fails IsValid
                // shows an error message; neither opens a window.
                WaveFile WF = MBL.RetrieveMeasurementWaveFile(MeasurementID);

                if (WF != null)
                {
                    if (WF.IsValid())
                    {
                        if (GraphType == DomainGraphBusinessLogic.DomainGraphs.TimeDomain)
                        {
                            frmDynamicTrending Trending = null;
                            // An open time-domain window for the same category and measurement is
                            // brought to the front instead of opening a second one.
                            Trending = DomainGraph.FindTimeDomainGraph(Convert.ToInt32(WF.CategoryID), Convert.ToInt32(WF.MeasurementID));
                            if (Trending == null)
                            {
                                Trending = new frmDynamicTrending(DynamicMode.TimeDomain, WF, frmDynamicTrending.DisplayMode.Graph, frmDynamicTrending.SpecialFFTFunction.None);
                                // The measurement record is chosen by sensor group: extended
                                // accelerometer sensors use the dynamic accelerometer lookup, and
                                // every other group uses the ultrasound extended lookup. Only its
                                // timestamp is used here.
                                MeasurementBase M = (MBL.CurrentType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended) ? MBL.RetrieveAcceleroDynamicMeasurement(MeasurementID) : MBL.RetrieveUltrasoundExtendedMeasurement(MeasurementID);
                                DateTime dt = M.MeasuredDateTime;
                                // The tag is the node's full path, "/", the wave file name, "_",
                                // and the time formatted as yyyy-MM-dd@hh:mm:ss followed by the
                                // AM/PM designator, using 12-hour hours.
                                Trending.Tag = NBL.RetrieveNodeFullPath(Convert.ToInt32(WF.CategoryID)) + "/" + WF.WaveFileName + "_" + dt.ToString("yyyy") + "-" + dt.ToString("MM") + "-" + dt.ToString("dd") + "@" + dt.ToString("hh") + ":" + dt.ToString("mm") + ":" + dt.ToString("ss") + " " + dt.ToString("tt");
                                Trending.MdiParent = this;
                                DomainGraph.AddTimeDomainGraph(Trending);
                                Trending.Show();
                            }
                            else
                            {
                                Trending.BringToFront();
                            }
                        }
                        else
                        {
                            frmDynamicTrending Trending = null;
                            // The existing window is looked up in the list that matches
                            // specialFFTFunction. Any value other than None or VibrationVelocity
                            // leaves Trending null, so a new window is always created.
                            if (specialFFTFunction == frmDynamicTrending.SpecialFFTFunction.None)
                                Trending = DomainGraph.FindFrequencyDomainGraph(Convert.ToInt32(WF.CategoryID), Convert.ToInt32(WF.MeasurementID));
                            else
                            if (specialFFTFunction == frmDynamicTrending.SpecialFFTFunction.VibrationVelocity)
                                Trending = DomainGraph.FindVibrationVelocityGraph(Convert.ToInt32(WF.CategoryID), Convert.ToInt32(WF.MeasurementID));
                            // A found window that is not a full FFT graph is closed and replaced
                            // by a new one instead of being reused.
                            if (Trending != null && !Trending.IsFullFTTGraph)
                            {
                                Trending.Close();
                                Trending = null;
                            }
                            if (Trending == null)
                            {
                                Trending = new frmDynamicTrending(DynamicMode.FrequencyDomain, WF, frmDynamicTrending.DisplayMode.Graph, specialFFTFunction);
                                MeasurementBase M = (MBL.CurrentType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended) ? MBL.RetrieveAcceleroDynamicMeasurement(MeasurementID) : MBL.RetrieveUltrasoundExtendedMeasurement(MeasurementID);
                                DateTime dt = M.MeasuredDateTime;
                                Trending.Tag = NBL.RetrieveNodeFullPath(Convert.ToInt32(WF.CategoryID)) + "/" + WF.WaveFileName + "_" + dt.ToString("yyyy") + "-" + dt.ToString("MM") + "-" + dt.ToString("dd") + "@" + dt.ToString("hh") + ":" + dt.ToString("mm") + ":" + dt.ToString("ss") + " " + dt.ToString("tt");
                                Trending.MdiParent = this;
                                // The new window is registered in the same list that the lookup
                                // above searched, so the next call for this measurement finds it.
                                // Other function values are shown but not registered.
                                if (specialFFTFunction == frmDynamicTrending.SpecialFFTFunction.None)
                                    DomainGraph.AddFrequencyDomainGraph(Trending);
                                else
                                if (specialFFTFunction == frmDynamicTrending.SpecialFFTFunction.VibrationVelocity)
                                    DomainGraph.AddVibrationVelocityGraph(Trending);
                                Trending.Show();
                            }
                            else
                            {
                                Trending.BringToFront();
                            }
                        }

                        // Focus returns to the main tree after the graph window is shown or
                        // raised.
                        utMainTree.Focus();
                    }
                    else
                    {
                        // Both message and caption come from resources, with literal "\n"
                        // sequences turned into line breaks before display.
                        string msg = _ResManager.GetString("z_msgerrreadingwave", BLShared.CurrentUICulture).Replace("\\n", "\n");
                        string cap = _ResManager.GetString("z_caperrreadingwave", BLShared.CurrentUICulture).Replace("\\n", "\n");
                        MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    string msg = _ResManager.GetString("z_msgnoattachwave", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    string cap = _ResManager.GetString("z_capnoattachwave", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "LoadGraph(int CategoryID, int MeasurementID,DomainGraphs.DomainGraphBusinessLogic.DomainGraphs GraphType)");
            }
        }

        /// <summary>
        /// Load the quick view
        /// </summary>
        /// <param name="CategoryID"></param>
        /// <param name="MeasurementID"></param>
        private void LoadQuickView(int CategoryID, int MeasurementID)
        {
            try
            {
                // If the quick view already shows this exact category and measurement, the method
                // returns and the window is left untouched. A quick view for another measurement,
                // or one with no wave file, is closed first.
                if (frmTime != null)
                {
                    if (frmTime.CurrentWaveFile != null)
                    {
                        if (Convert.ToInt32(frmTime.CurrentWaveFile.CategoryID) == CategoryID && Convert.ToInt32(frmTime.CurrentWaveFile.MeasurementID) == MeasurementID)
                        {
                            return;
                        }
                        else
                        {
                            frmTime.Close();
                            frmTime = null;
                        }
                    }
                    else
                    {
                        frmTime.Close();
                        frmTime = null;
                    }
                }

                // The basic trending form is closed too, so it and the quick view are not open
                // together.
                if (frmBasic != null)
                {
                    frmBasic.Close();
                    frmBasic = null;
                }

                // IsQuickView is set before loading, even if no window ends up being created. A
                // missing or invalid wave file creates nothing and shows no message, unlike
                // LoadGraph.
                IsQuickView = true;
                NodeBusinessLogic NBL = new NodeBusinessLogic();
                MeasurementBusinessLogic MBL = new MeasurementBusinessLogic(CategoryID);
                WaveFile WF = MBL.RetrieveMeasurementWaveFile(MeasurementID);

                if (WF != null)
                {
                    if (WF.IsValid())
                    {
                        frmTime = new frmDynamicTrending(DynamicMode.TimeDomain, WF, frmDynamicTrending.DisplayMode.QuickView, frmDynamicTrending.SpecialFFTFunction.None);
                        string s = _ResManager.GetString("z_txtquickview", BLShared.CurrentUICulture);
                        frmTime.Text = s;
                        MeasurementBase M = (MBL.CurrentType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended) ? MBL.RetrieveAcceleroDynamicMeasurement(MeasurementID) : MBL.RetrieveUltrasoundExtendedMeasurement(MeasurementID);
                        DateTime dt = M.MeasuredDateTime;
                        frmTime.Tag = NBL.RetrieveNodeFullPath(CategoryID) + "/" + WF.WaveFileName + "_" + dt.ToString("yyyy") + "-" + dt.ToString("MM") + "-" + dt.ToString("dd") + "@" + dt.ToString("hh") + ":" + dt.ToString("mm") + ":" + dt.ToString("ss") + " " + dt.ToString("tt");
                        frmTime.MdiParent = this;
                        // The new form is registered as the DomainGraph quick view so that the
                        // graph registry can reach it.
                        DomainGraph.QuickView = frmTime;
                        // The handler clears frmTime only if the field still points at the closing
                        // form, so closing an older quick view after a newer one opened does not
                        // null the newer reference.
                        frmTime.FormClosed += (s, e) => { if (frmTime == s) frmTime = null; };
                        frmTime.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "LoadQuickView(int CategoryID, int MeasurementID)");
            }
        }

        /// <summary>
        /// Load the live tile view
        /// </summary>
        /// <param name="nodeId"></param>
        public void LoadMatrix(string nodeId)
        {
            try
            {
                // A wait cursor is shown while nodes and matrix lines are gathered; the finally
                // block restores the default cursor even when an exception is caught.
                Cursor = Cursors.WaitCursor;

                bool blnFirstLevelFrom300 = false;
                NodeBusinessLogic NBL = new NodeBusinessLogic();
                List<MeasurementNode> MNL = new List<MeasurementNode>();
                UltraTreeNode SelectedNode = utMainTree.GetNodeByKey(nodeId);

                // For a node with children, only the first child is checked for being a
                // measurement node. If it is one, the measurement list is built from all the child
                // keys; otherwise any open live tile view is stopped and closed.
                if (SelectedNode.HasNodes)
                {
                    List<string> ChildNodeList = new List<string>();

                    for (int i = 0; i < SelectedNode.Nodes.Count; i++)
                    {
                        ChildNodeList.Add(SelectedNode.Nodes[i].Key);
                    }

                    var Temp = PersistenceFacade.GetInstance.Get(new MeasurementNode { NodeID = Convert.ToInt32(ChildNodeList[0]) }, MeasurementNode.className);

                    if (Temp.Count > 0)
                    {
                        MNL = NBL.GetMeasurementNodeList(ChildNodeList.ToArray(), true);
                    }
                    else if (_LiveTileViewForm != null)
                    {
                        _LiveTileViewForm.StopThreadAndClose();
                        _LiveTileViewForm = null;
                    }
                }
                else
                {
                    // For a leaf node, the node itself must be a measurement node; if it is not,
                    // any open live tile view is closed.
                    if (PersistenceFacade.GetInstance.Get(new MeasurementNode { NodeID = Convert.ToInt32(SelectedNode.Key) }, MeasurementNode.className).Count > 0)
                    {
                        MNL = NBL.GetMeasurementNodeList(new string[] { SelectedNode.Key }, true);

                        if (MNL.Count > 0)
                        {
                            MeasurementNode MN = MNL[0];

                            // For an extended measurement, SDT340 data folders reload by the
                            // node's own ID. Otherwise the first sibling under the same parent
                            // whose text starts with the name before the first "(" plus "(ST" is
                            // used instead. For example, "Motor A (X)" gives the prefix "Motor A
                            // (ST". Finding such a sibling also sets the first-level flag passed
                            // to the view.
                            if (MN.IsExtended)
                            {
                                if (BLShared.IsSDT340DataFolder)
                                {
                                    MNL = NBL.GetMeasurementNodeList(new string[] { Convert.ToInt32(MN.NodeID).ToString() }, true);
                                }
                                else
                                {
                                    string[] nameParts = MN.NodeName.Split('(');

                                    if (nameParts.Length > 0)
                                    {
                                        string siblingPrefix = nameParts[0] + "(ST";

                                        UltraTreeNode SN = utMainTree.GetNodeByKey(Convert.ToInt32(MN.ParentID).ToString());
                                        string siblingKey = string.Empty;

                                        for (int i = 0; i < SN.Nodes.Count; i++)
                                        {
                                            if (SN.Nodes[i].Text.StartsWith(siblingPrefix))
                                            {
                                                siblingKey = SN.Nodes[i].Key;
                                                break;
                                            }
                                        }

                                        if (siblingKey != string.Empty)
                                        {
                                            MNL = NBL.GetMeasurementNodeList(new string[] { siblingKey }, true);
                                            blnFirstLevelFrom300 = true;
                                        }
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

                // When measurement nodes were found, matrix lines with alarm levels are built, any
                // previous live tile view is stopped and closed, and a new one is opened. If the
                // list ends up empty, an already open view is left as it is.
                if (MNL.Count > 0)
                {
                    List<MatrixLine> ML = ReadingsMatrixBusinessLogic.GetMatrixLinesWithAlarmLevels(MNL);

                    if (_LiveTileViewForm != null)
                    {
                        _LiveTileViewForm.StopThreadAndClose();
                        _LiveTileViewForm = null;
                    }

                    // The new view gets the matrix lines, the node list, the main tree, this form
                    // and the first-level flag. It is shown as an MDI child, maximized, and then
                    // loaded with the number of measurement nodes.
                    _LiveTileViewForm = new LiveTileViewForm(ML, MNL, utMainTree, this, blnFirstLevelFrom300);
                    _LiveTileViewForm.MdiParent = this;
                    _LiveTileViewForm.Show();
                    _LiveTileViewForm.WindowState = FormWindowState.Maximized;
                    _LiveTileViewForm.LoadDynamic(MNL.Count);
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "LoadMatrix()");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion Private Functions
    }
}
