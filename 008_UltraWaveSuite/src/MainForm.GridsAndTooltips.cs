/*
 * Keeps MainForm's lower panes in step with the node selected in utMainTree. It binds the
 * measurement, alarm and event grids to that node, sets which measurement columns show in each
 * grid band from the stored measurement parameters, and builds the tooltips shown over tree nodes.
 * It also runs the survey list tabs, their context menus and the Ctrl+F measurement filter, and
 * opens the graph and category alarm dialogs for the rows in the grid. Several fields link these
 * handlers: the active tree node's Key, which must parse as an int, drives every data load;
 * _ActiveSurveyList is set on a tab change and read by the survey list handlers; _ActiveNodeKey
 * tells a repeat click from a new selection; and IsQuickView is a one-shot flag read when an MDI
 * tab is shown.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Resources;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolTip;

using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Node;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Basic_Trending;
using UltraWave_Suite.DomainGraphs;
using UltraWave_Suite.MeasurementParameter;
using UltraWave_Suite.Event;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Login;
using UltraWave_Suite.Views;
using UltraWave_Suite.Views.Measurement;
using UltraWave_Suite.Views.Alarm;
using UltraWave_Suite.Views.TreeView;

using CrystalDecisions.Shared;

using CrystalDecisions.CrystalReports.Engine;


using UltraWave_Suite.Persistency.DAL;


namespace UltraWave_Suite
{
	/// <summary>
    /// The <see cref="System.Windows.Forms.Form"/> that holds all the UI components of the application.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the frequency-domain graph for the measurement row active in ugMeasurementList.
        /// The active-row check comes before the read-rights check, so with no active row the
        /// rights check is not run at all.
        /// </summary>
        private void frequencyDomainToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (ugMeasurementList.ActiveRow == null)
                    return;

                //Check for user rights
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true))
                    return;

                // The CategoryID and MeasurementID cells are turned into text and then into ints.
                // An empty or non-numeric cell throws, and the catch block reports the error.
                LoadGraph(Convert.ToInt32(ugMeasurementList.ActiveRow.Cells["CategoryID"].Value.ToString()),
                    Convert.ToInt32(ugMeasurementList.ActiveRow.Cells["MeasurementID"].Value.ToString()),
                    DomainGraphs.DomainGraphBusinessLogic.DomainGraphs.FreqDomain,
                    frmDynamicTrending.SpecialFFTFunction.None);
                // frmBasic is focused only when it exists. The time-domain handler below has no
                // such step.
                if (frmBasic != null)
                    this.frmBasic.Focus();
            }
            catch (System.Exception ex)
            {
                DisplayException(ex, "frequencyDomainToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Same as the frequency domain handler; a conversion or LoadGraph error is reported
        /// through DisplayException.
        /// </summary>
        private void timeDomainToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
            if (ugMeasurementList.ActiveRow == null)
                return;

            //Check for user rights
            if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true))
                return;

            LoadGraph(Convert.ToInt32(ugMeasurementList.ActiveRow.Cells["CategoryID"].Value.ToString()),
                    Convert.ToInt32(ugMeasurementList.ActiveRow.Cells["MeasurementID"].Value.ToString()),
                DomainGraphs.DomainGraphBusinessLogic.DomainGraphs.TimeDomain,
                frmDynamicTrending.SpecialFFTFunction.None);
            }
            catch (System.Exception ex)
            {
                DisplayException(ex, "timeDomainToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Runs when an MDI tab is about to show. When the child form has a Tag, its text becomes
        /// the tab's tooltip.
        /// </summary>
        private void utmMidiManager_TabDisplaying(object sender, MdiTabEventArgs e)
        {
            try
            {
                if (e.Tab.Form.Tag != null)
                    e.Tab.ToolTip = e.Tab.Form.Tag.ToString();

                //If user clicked on quick graph view button move the new TabGroup to .
                //right of its' TabGroup
                if (IsQuickView)
                {
                    // Moves the new tab so it sits right after the first displayed tab of its own
                    // tab group. The Count guard skips the move when the manager has no tab
                    // groups.
                    if (utmMidiManager.TabGroups.Count > 0)
                        e.Tab.Reposition(utmMidiManager.TabGroups[e.Tab.TabGroup.Index].FirstDisplayedTab, MdiTabPosition.Next);
                    // The flag is cleared even when no move took place, so only the first tab
                    // shown after IsQuickView is set can be repositioned.
                    IsQuickView = false;
                }
            }
            catch (System.Exception ex)
            {
                DisplayException(ex, "utmMidiManager_TabDisplaying(object sender, Infragistics.Win.UltraWinTabbedMdi.MdiTabEventArgs e)");
            }
        }

        /// <summary>
        /// True only for these two band keys. The comparison is exact and case-sensitive.
        /// </summary>
        private bool IsBandStatic(string band_key)
        {
            return (band_key == "TemperatureFullViewList" || band_key == "RPMFullViewList"); 
        }

        /// <summary>
        /// Picks the columns that stay visible in Selected mode even when they are not in the
        /// user's list. Outside an SDT340 data folder it returns false for every column. Example:
        /// for "RPMFullViewList", only "MeasuredPrimeValue" is forced. For
        /// "BasicFullAcceleroViewList", "Speed" is forced but "MeasuredPeak" is not. Any other band
        /// forces "MeasuredPeak" but not "Speed".
        /// </summary>
        private bool AlwaysShowColumn(string band_key, string column_key)
        {
            if (BLShared.IsSDT340DataFolder)
            {
                if (band_key == "BasicFullAcceleroViewList" || band_key == "AcceleroDynamicMeasureViewList")
                    return (column_key.Equals("MeasuredPrimeValue") || column_key.Equals("MeasuredRealPeak") || column_key.Equals("CrestFactor") || column_key.Equals("Speed"));
                else if (band_key == "TemperatureFullViewList" || band_key == "RPMFullViewList")
                    return (column_key.Equals("MeasuredPrimeValue"));
                else
                    return (column_key.Equals("MeasuredPrimeValue") || column_key.Equals("MeasuredPeak") || column_key.Equals("CrestFactor") || column_key.Equals("MeasuredRealPeak"));
            }
            else
                return false;
        }

        /// <summary>
        /// Used only in All mode. band_key is not consulted, so these four ID and flag columns are
        /// hidden in every band.
        /// </summary>
        private bool AlwaysHideColumn(string band_key, string column_key)
        {
            return (column_key.Equals("MeasurementID") || column_key.Equals("CategoryID") || column_key.Equals("IsDataNotCollected") || column_key.Equals("BackToOperation"));
        }

        /// <summary>
        /// Applies one column-limit setting to a single band. In Selected mode, a column shows when
        /// its key is in ColmunLimit or AlwaysShowColumn forces it. In All mode, every column shows
        /// except those AlwaysHideColumn names. Any other limit type leaves every column's Hidden
        /// state as it was. ColmunLimit is read only in Selected mode.
        /// </summary>
        private void ShowHideMeasurementColumns(Infragistics.Win.UltraWinGrid.UltraGridBand band, MesParaBusinessLogic.ColumnLimits _ColumnLimitType, List<string> ColmunLimit)
        {
            if (_ColumnLimitType == MesParaBusinessLogic.ColumnLimits.Selected)
            {
                for (int i = 0; i < band.Columns.Count; i++)
                {
                    // List.IndexOf matches keys exactly. Example: with ColmunLimit ["Speed"]
                    // outside an SDT340 folder, "Speed" shows and every other column,
                    // "MeasuredPrimeValue" included, is hidden.
                    if (ColmunLimit.IndexOf(band.Columns[i].Key) >= 0 || AlwaysShowColumn(band.Key, band.Columns[i].Key))
                        band.Columns[i].Hidden = false;
                    else
                        band.Columns[i].Hidden = true;
                }
            }
            else if (_ColumnLimitType == MesParaBusinessLogic.ColumnLimits.All)
            {
                for (int i = 0; i < band.Columns.Count; i++)
                {
                    if (AlwaysHideColumn(band.Key, band.Columns[i].Key))
                        band.Columns[i].Hidden = true;
                    else
                        band.Columns[i].Hidden = false;
                }
            }
        }

        /// <summary>
        /// Reads the stored measurement parameters once, then gives each child band of
        /// ugMeasurementList the limit setting that matches its band key. A band whose key matches
        /// none of the three if-chains keeps its current column visibility. An exception here is
        /// reported through DisplayException, and bands already handled keep their new state.
        /// </summary>
        private void ShowHideMeasurementColumns()
        {
            try
            {
                MesParaBusinessLogic _MesParaBusinessLogic = new MesParaBusinessLogic();
                MeasurementParameter.MeasurementParameter _MeasurementParameter = _MesParaBusinessLogic.RetrieveMeasurementParameter();

                // Starts at index 1, so band 0, the top-level band, is never changed here.
                // LoadMeasurements sets that band's CategoryName column itself.
                for (int b = 1; b < ugMeasurementList.DisplayLayout.Bands.Count; b++)
                {
                    if (ugMeasurementList.DisplayLayout.Bands[b].Key == "BasicFullMeasureViewList")
                        ShowHideMeasurementColumns(ugMeasurementList.DisplayLayout.Bands[b], _MeasurementParameter.StaticUSColumnLimitType, _MeasurementParameter.StaticUSColumnLimit);
                    else if (ugMeasurementList.DisplayLayout.Bands[b].Key == "BasicFullAcceleroViewList")
                        ShowHideMeasurementColumns(ugMeasurementList.DisplayLayout.Bands[b], _MeasurementParameter.StaticVibrationColumnLimitType, _MeasurementParameter.StaticVibrationColumnLimit);
                    else if (ugMeasurementList.DisplayLayout.Bands[b].Key == "BasicFullHumidityViewList")
                        ShowHideMeasurementColumns(ugMeasurementList.DisplayLayout.Bands[b], _MeasurementParameter.StaticHumidityColumnLimitType, _MeasurementParameter.StaticHumidityColumnLimit);
                    else if (ugMeasurementList.DisplayLayout.Bands[b].Key == "RPMFullViewList")
                        ShowHideMeasurementColumns(ugMeasurementList.DisplayLayout.Bands[b], _MeasurementParameter.RPMColumnLimitType, _MeasurementParameter.RPMColumnLimit);
                    else if (ugMeasurementList.DisplayLayout.Bands[b].Key == "MFLFullViewList")
                        ShowHideMeasurementColumns(ugMeasurementList.DisplayLayout.Bands[b], _MeasurementParameter.MFLColumnLimitType, _MeasurementParameter.MFLColumnLimit);
                    else if (ugMeasurementList.DisplayLayout.Bands[b].Key == "TemperatureFullViewList")
                        ShowHideMeasurementColumns(ugMeasurementList.DisplayLayout.Bands[b], _MeasurementParameter.TemperatureColumnLimitType, _MeasurementParameter.TemperatureColumnLimit);

                    // This is a separate if-chain from the one above. Band keys are distinct, so
                    // each band still matches at most one setting.
                    if (ugMeasurementList.DisplayLayout.Bands[b].Key == "ExtMeasureViewList")
                        ShowHideMeasurementColumns(ugMeasurementList.DisplayLayout.Bands[b], _MeasurementParameter.DynamicUSColumnLimitType, _MeasurementParameter.DynamicUSColumnLimit);
                    else if (ugMeasurementList.DisplayLayout.Bands[b].Key == "AcceleroDynamicMeasureViewList")
                        ShowHideMeasurementColumns(ugMeasurementList.DisplayLayout.Bands[b], _MeasurementParameter.DynamicVibrationColumnLimitType, _MeasurementParameter.DynamicVibrationColumnLimit);

                    // Both lube band keys share the one lube limit setting.
                    if (ugMeasurementList.DisplayLayout.Bands[b].Key == "LubeStaticFullMeasureViewList"
                        || ugMeasurementList.DisplayLayout.Bands[b].Key == "LubeExtendMeasureViewList")
                        ShowHideMeasurementColumns(ugMeasurementList.DisplayLayout.Bands[b], _MeasurementParameter.LubeColumnLimitType, _MeasurementParameter.LubeColumnLimit);
                }
            }
            catch (System.Exception ex)
            {
                DisplayException(ex, "ShowHideMeasurementColumns()");
            }
        }

        /// <summary>
        /// Rebinds ugMeasurementList to the measurements of the active tree node. The order
        /// matters: the data is bound first, and only then are column visibility, expansion and row
        /// hiding applied, because those steps act on the bands and rows the new binding produces.
        /// </summary>
        private void LoadMeasurements()
        {
            try
            {
                if (this.utMainTree.ActiveNode == null)
                    return;

                ugMeasurementList.Visible = true;

                // Clearing the filter text raises txtDavFilter_TextChanged. That handler filters
                // the current rows with an empty string before the panel is hidden and the grid is
                // rebound.
                if (pDavFilter.Visible)
                {
                    txtDavFilter.Text = string.Empty;
                    pDavFilter.Visible = false;
                }

                // Painting and row synchronization are paused during the rebind. The finally block
                // resumes both in reverse order, even when retrieval or binding throws, so the
                // grid is not left suspended.
                ugMeasurementList.BeginUpdate();
                ugMeasurementList.SuspendRowSynchronization();
                try
                {
                    List<MeasurementView> _MeasuremeView = MeasurementBusinessLogic.RetrieveAllMeasurementViewsWithoutReadings(Convert.ToInt32(this.utMainTree.ActiveNode.Key));
                    ugMeasurementList.SetDataBinding(_MeasuremeView, null, true);
                }
                finally
                {
                    ugMeasurementList.ResumeRowSynchronization();
                    ugMeasurementList.EndUpdate();
                }

                //Make sure that reading value which is xml data will not be shown
                ugMeasurementList.DisplayLayout.Bands[0].Columns["CategoryName"].Hidden = false;
                ShowHideMeasurementColumns();

                // All rows are expanded only when the active tree node has no child nodes.
                // _MeasureAutoExpand is true only while ExpandAll(false) runs.
                if (this.utMainTree.ActiveNode.Nodes.Count == 0)
                {
                    _MeasureAutoExpand = true;
                    ugMeasurementList.Rows.ExpandAll(false);
                    _MeasureAutoExpand = false;
                }

                //Hide empty rows that has invisible node group
                for (int rowInex = 0; rowInex < ugMeasurementList.Rows.Count; rowInex++)
                {
                    // Each top-level row's CategoryID is looked up as a key in utMainTree. The row
                    // is hidden only when that tree node exists and is not visible. Rows with an
                    // empty CategoryID, or with no matching node, keep their state.
                    string _CategoryID = ugMeasurementList.Rows[rowInex].Cells["CategoryID"].Value.ToString();
                    if (_CategoryID != string.Empty)
                    {
                        UltraTreeNode _Node = this.utMainTree.GetNodeByKey(_CategoryID);
                        if (_Node != null)
                        {
                            if (!_Node.Visible)
                                ugMeasurementList.Rows[rowInex].Hidden = true;
                        }
                    }

                    // Rows whose CategoryID is in _MeasureExpandedList are expanded again after
                    // the rebind. Expanded is set only on rows that are still collapsed.
                    if (_MeasureExpandedList.Contains(ugMeasurementList.Rows[rowInex].Cells["CategoryID"].Value.ToString()))
                    {
                        if (!ugMeasurementList.Rows[rowInex].Expanded)
                            ugMeasurementList.Rows[rowInex].Expanded = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                DisplayException(ex, "LoadMeasurements()");
            }
        }

        /// <summary>
        /// Binds ugAlarmList to the alarm views of the active node, using the node's Key parsed as
        /// an int. Retrieval or parse errors are reported and leave the grid's previous binding in
        /// place.
        /// </summary>
        private void LoadAlarms()
        {
            try
            {
                if (this.utMainTree.ActiveNode == null)
                    return;

                ugAlarmList.Visible = true;

                NodeBusinessLogic _NodeLogic = new NodeBusinessLogic();

                List<AlarmHeaderView> _AlarmViews = _NodeLogic.RetrieveAlarmViews(Convert.ToInt32(this.utMainTree.ActiveNode.Key));

                this.ugAlarmList.SetDataBinding(_AlarmViews, null, true);
            }
            catch (System.Exception ex)
            {
                DisplayException(ex, "LoadAlarms()");
            }
        }
        
        /// <summary>
        /// Uses the same pattern as LoadAlarms, but fills ugEventList with the event views of the
        /// active node.
        /// </summary>
        private void LoadEvents()
        {
            try
            {
                if (this.utMainTree.ActiveNode == null)
                    return;

                ugEventList.Visible = true;

                EventBusinessLogic _EventLogic = new EventBusinessLogic();
                List<EventView> _EventViews = _EventLogic.RetrieveEventViews(Convert.ToInt32(this.utMainTree.ActiveNode.Key));

                this.ugEventList.SetDataBinding(_EventViews, null, true);
            }
            catch (System.Exception ex)
            {
                DisplayException(ex, "LoadEvents()");
            }
        }

        /// <summary>
        /// Returns an empty string when no MeasurementNode with this NodeID is stored through
        /// PersistenceFacade, or when RetrieveCategory returns null. Otherwise it returns the
        /// node's own ToolTip text. The existence check runs first, so RetrieveCategory is called
        /// only for an id that has a stored node.
        /// </summary>
        private string MeasurementNodeToolTip(int _CategoryID)
        {
            NodeBusinessLogic _NodeLogic = new NodeBusinessLogic();

            if (UltraWave_Suite.Persistency.DAL.PersistenceFacade.GetInstance.Get(new UltraWave_Suite.Node.MeasurementNode { NodeID = _CategoryID }, UltraWave_Suite.Node.MeasurementNode.className).Count == 0)
                return string.Empty;
            
            MeasurementNode _MeasurementNode = _NodeLogic.RetrieveCategory(_CategoryID);
            if (_MeasurementNode == null)
                return string.Empty;
            else
                return _MeasurementNode.ToolTip();
        }

        /// <summary>
        /// Builds the tooltip for an ordinary tree node from the UltraWave_Suite.Node.NodeStrings
        /// resources, in the current UI culture. For any operation type other than Workshop or
        /// Backup it returns null, which the caller treats as no tooltip.
        /// </summary>
        private string TreeNodeToolTip(NodeBaseView _Node)
        {
            string _Tooltip = null;
            System.Resources.ResourceManager _Resource = new System.Resources.ResourceManager("UltraWave_Suite.Node.NodeStrings", System.Reflection.Assembly.GetExecutingAssembly());

            if (_Node.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Workshop)
            {
                // Workshop text ends in "\n". The original-path line is added only when
                // AssetOriginalPath is non-empty, and its OriginalPathTxt format is filled with
                // AssetOriginalParentPath.
                _Tooltip = string.Format("{0}\n", _Resource.GetString("InWorkshopTxt", BLShared.CurrentUICulture));
                
                if (!string.IsNullOrEmpty(_Node.AssetOriginalPath))
                    _Tooltip += string.Format(_Resource.GetString("OriginalPathTxt", BLShared.CurrentUICulture), _Node.AssetOriginalParentPath) + Environment.NewLine;
            }
            else if (_Node.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Backup)
            {
                _Tooltip = string.Format("{0}\n", _Resource.GetString("RedundancyTxt", BLShared.CurrentUICulture));
            }

            return _Tooltip;
        }

        /// <summary>
        /// Runs for each UI element the mouse enters in utMainTree. The node is found from the
        /// element's top-left corner and looked up in NodeBusinessLogic.TreeNodes by its int key.
        /// Plain tree nodes and category nodes get different tooltip builders. Any other node type
        /// leaves _Tooltip null, and the tooltip is then hidden.
        /// </summary>
        private void utMainTree_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            Point _pmPoint = new Point(e.Element.Rect.X, e.Element.Rect.Y);
            UltraTreeNode _Node = utMainTree.GetNodeFromPoint(_pmPoint);
            if (_Node != null)
            {
                NodeBaseView _NodeView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(_Node.Key)] as NodeBaseView;
                string _Tooltip = null;

                if (_NodeView.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
                    _Tooltip = TreeNodeToolTip(_NodeView);
                else if (_NodeView.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                    _Tooltip = MeasurementNodeToolTip(Convert.ToInt32(_Node.Key));

                
                if (_Tooltip != null)
                {
                    // A non-null tooltip, even an empty string from MeasurementNodeToolTip, is
                    // shown at once with the warning image and an empty title.
                    UltraToolTipInfo _ToolTipInfo = new UltraToolTipInfo(_Tooltip, ToolTipImage.Warning, "", DefaultableBoolean.True);
                    ultraToolTipManager.SetUltraToolTip(utMainTree, _ToolTipInfo);
                    ultraToolTipManager.ShowToolTip(utMainTree);
                }
                else
                {
                    // The tooltip is hidden before it is unset, so no stale text stays on screen.
                    // The same two steps run when the mouse is over no node.
                    ultraToolTipManager.HideToolTip();
                    ultraToolTipManager.SetUltraToolTip(utMainTree, null);
                }
            }
            else
            {
                ultraToolTipManager.HideToolTip();
                ultraToolTipManager.SetUltraToolTip(utMainTree, null);
            }
        }

        private void utMainTree_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
        }

        /// <summary>
        /// Handles clicks on utMainTree, but not on empty space or on disabled nodes. A right click
        /// selects and activates the clicked node, refreshes the menu items and opens cntTreeView
        /// at the click point. Any other button compares the active node's key with _ActiveNodeKey
        /// to tell a repeat click from a new selection.
        /// </summary>
        private void utMainTree_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Infragistics.Win.UltraWinTree.UltraTreeNode current_node = utMainTree.GetNodeFromPoint(e.Location);
                if (current_node == null)
                    return;

                //Do not allow to select items on tabs
                if (!current_node.Enabled)
                    return;

                if (e.Button.Equals(MouseButtons.Right))
                {
                    current_node.Selected = true;
                    utMainTree.ActiveNode = current_node;

                    //Show menu items
                    ShowTreeMenuItem();

                    cntTreeView.Show(this.utMainTree, e.Location, ToolStripDropDownDirection.BelowRight);
                }
                else
                {
                    // On a repeat click, the matrix is reloaded only while no quick view is open
                    // in either graph. Focus then returns to the tree.
                    if (_ActiveNodeKey == Convert.ToInt32(this.utMainTree.ActiveNode.Key))
                    {
                        //If it is not equal to null that means any of the spectrum is opend on Basic Trending.
                        //Act as MouseClick will affect and focus is going to be changed on Quick View button of Basic Trending Graph
                        //Because MouseClick is going to reset main tree's active node.
                        if (TrendingGraph.QuickView == null && DomainGraph.QuickView == null)
                            LoadMatrix(current_node.Key);
                        utMainTree.Focus();
                    }
                    else
                    {
                        // _ActiveNodeKey is set before the inner try. So even when the load fails,
                        // the node counts as active, and the next click on it takes the
                        // repeat-click branch.
                        _ActiveNodeKey = Convert.ToInt32(this.utMainTree.ActiveNode.Key);
                        try
                        {
                            // The three last-selected markers are reset to -1 before data for the
                            // new node is loaded.
                            this.lastAlertSelected = -1;
                            this.lastWarningSelected = -1;
                            this.lastDangerSelected = -1;
                            LoadDataForSelectedNode(utMainTree.ActiveNode);
                        }
                        catch (Exception exLoad)
                        {
                            DisplayException(exLoad, "utMainTree_AfterActivate(object sender, NodeEventArgs e)");
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DisplayException(ex, "utMainTree_MouseClick(object sender, MouseEventArgs e)");
            }
        }

        /// <summary>
        /// Switching the top tab chooses which list the survey handlers act on. Both survey tabs
        /// set _ActiveSurveyList, focus their tree, make sure a node is selected, rearrange the
        /// list menus and show mnuListItem in place of mnuTreeNode. "NTree" only swaps the menus
        /// and leaves _ActiveSurveyList as it was. An unknown key logs a warning, clears the list
        /// and focuses utMainTree without touching the menus.
        /// </summary>
        private void utabTopPane_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            try
            {
                switch (e.Tab.Key)
                {
                    case "SDT270":
                        _ActiveSurveyList = this.utSDT270;

                        this.utSDT270.Select();
                        // When nothing is selected but a node is active, that node is selected.
                        // ArrangeSurveyListMenus then sees a selection count of one.
                        if (this._ActiveSurveyList.SelectedNodes.Count == 0 && this._ActiveSurveyList.ActiveNode != null)
                            this._ActiveSurveyList.ActiveNode.Selected = true;

                        ArrangeSurveyListMenus();

                        //Menus
                        this.mnuTreeNode.Visible = false;
                        this.mnuListItem.Visible = true;
                        break;
                    case "SDT170":
                        _ActiveSurveyList = this.utSDT170;

                        this.utSDT170.Select();
                        if (this._ActiveSurveyList.SelectedNodes.Count == 0 && this._ActiveSurveyList.ActiveNode != null)
                            this._ActiveSurveyList.ActiveNode.Selected = true;

                        ArrangeSurveyListMenus();

                        //Menus
                        this.mnuTreeNode.Visible = false;
                        this.mnuListItem.Visible = true;
                        break;
                    case "NTree":
                        //Menus
                        this.mnuTreeNode.Visible = true;
                        this.mnuListItem.Visible = false;
                        break;
                    default:
                        Log.Instance.LogMsg("Unknown survey list tab is activated.", Log.Level.Warning);
                        _ActiveSurveyList = null;
                        this.utMainTree.Select();
                        break;
                }
            }
            catch (Exception exActive)
            {
                DisplayException(exActive, "utabTopPane_ActiveTabChanged(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)");
            }
        }

        /// <summary>
        /// On a right click over a node of the active survey list, a single selection is replaced
        /// by the clicked node. A selection of two or more nodes is kept as it is. Example: with
        /// only A selected, right-clicking B clears A and makes B active and selected. With three
        /// nodes selected, the selection is unchanged even if an unselected node is clicked. A
        /// right click on empty space opens no menu.
        /// </summary>
        private void SurveyList_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button.Equals(MouseButtons.Right) && this._ActiveSurveyList != null)
                    if (this._ActiveSurveyList.GetNodeFromPoint(e.Location) != null)
                    {
                        if (this._ActiveSurveyList.SelectedNodes.Count == 1)
                            this._ActiveSurveyList.SelectedNodes.Clear();

                        if (this._ActiveSurveyList.SelectedNodes.Count == 0)
                        {
                            this._ActiveSurveyList.ActiveNode = this._ActiveSurveyList.GetNodeFromPoint(e.Location);
                            this._ActiveSurveyList.ActiveNode.Selected = true;
                        }

                        cntListView.Show(this._ActiveSurveyList, e.Location, ToolStripDropDownDirection.BelowRight);
                    }
            }
            catch (System.Exception ex)
            {
                DisplayException(ex, "SurveyList_MouseClick(object sender, MouseEventArgs e)");
            }
        }

        /// <summary>
        /// Enables the context and main menu items for the active survey list node by its tree
        /// level. At level 0, cut and copy are off, and paste is on only while _SourceListItemIDs
        /// holds items. At level 1, cut and copy are on, paste is off, and edit and the report
        /// depend on the selection. Nodes at level 2 or deeper leave every item as it was.
        /// </summary>
        private void ArrangeSurveyListMenus()
        {
            try
            {
                if (this._ActiveSurveyList == null)
                    return;

                if (this._ActiveSurveyList.ActiveNode == null)
                    return;

                if (this._ActiveSurveyList.ActiveNode.Level == 0)
                {
                    this.cntListCut.Enabled = false;
                    this.cntListCopy.Enabled = false;
                    this.cntListDelete.Enabled = true;

                    this.mnuListItemCut.Enabled = false;
                    this.mnuListItemCopy.Enabled = false;
                    this.mnuListItemDelete.Enabled = false;
                    this.mnuListEdit.Enabled = true;
                    this.mnuListDelete.Enabled = true;

                    this.cntListEdit.Enabled = false;
                    this.cntListLubeThingsYouNeedReport.Enabled = true;

                    if (this._SourceListItemIDs.Count > 0)
                    {
                        this.cntListPaste.Enabled = true;
                        this.mnuListItemPaste.Enabled = true;
                    }
                    else
                    {
                        this.cntListPaste.Enabled = false;
                        this.mnuListItemPaste.Enabled = false;
                    }
                }
                else if (this._ActiveSurveyList.ActiveNode.Level == 1)
                {
                    this.cntListCut.Enabled = true;
                    this.cntListCopy.Enabled = true;
                    this.cntListPaste.Enabled = false;

                    this.mnuListItemCut.Enabled = true;
                    this.mnuListItemCopy.Enabled = true;
                    this.mnuListItemDelete.Enabled = true;
                    this.mnuListEdit.Enabled = false;

                    this.cntListLubeThingsYouNeedReport.Enabled = true;

                    this.mnuListItemPaste.Enabled = false;

                    // Example at level 1: with exactly one node selected, edit is enabled and the
                    // report is disabled. With two or more selected, edit is disabled and the
                    // report stays enabled from the line above.
                    if (this._ActiveSurveyList.SelectedNodes.Count == 1)
                    {
                        this.cntListEdit.Enabled = true;
                        this.cntListLubeThingsYouNeedReport.Enabled = false;
                    }
                    else
                        this.cntListEdit.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                DisplayException(ex, "ArrangeSurveyListMenus()");
            }
        }

        /// <summary>
        /// Recomputes the survey list menu state after every selection change.
        /// </summary>
        private void SurveyList_AfterSelect(object sender, SelectEventArgs e)
        {
            try
            {
                ArrangeSurveyListMenus();
            }
            catch (System.Exception ex)
            {
                DisplayException(ex, "SurveyList_AfterActivate(object sender, NodeEventArgs e)");
            }
        }

        /// <summary>
        /// Reapplies the measurement filter with the trimmed text, then refreshes the bottom pane
        /// indicators. It does nothing while no tree node is active.
        /// </summary>
        private void txtDavFilter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.utMainTree.ActiveNode == null)
                    return;
                FilterMeasurementList(this.txtDavFilter.Text.Trim());

                //Update Bottom Pane Indicators
                FilleBottomPaneIndicators(true);
            }
            catch (System.Exception ex)
            {
                DisplayException(ex, "txtDavFilter_TextChanged(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Ctrl+F opens the filter panel and focuses its text box, but only while the measurements
        /// tab of the bottom pane is selected and a tree node is active.
        /// </summary>
        private void utBottomPane_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (this.utMainTree.ActiveNode == null)
                    return;

                if (e.KeyCode == Keys.F && e.Control && utBottomPane.SelectedTab.Key.Equals("tpMeasurements"))
                {
                    pDavFilter.Visible = true;
                    txtDavFilter.Focus();
                }
            }
            catch (System.Exception ex)
            {
                DisplayException(ex, "utBottomPane_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        #region Functions
        /// <summary>
        /// Needs write rights. It collects the CategoryID of every top-level measurement row that
        /// is not hidden, so rows hidden by LoadMeasurements are left out and duplicate IDs are
        /// kept. _NodeKey stays null when no tree node is active. The dialog opens modally only
        /// when at least one ID was collected, and the using declaration disposes it when the if
        /// block ends.
        /// </summary>
        private void PointOnAlarm(bool _Automatic)
        {
            //Check for user rights
            if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                return;

            int? _NodeKey = null;
            if (utMainTree.ActiveNode != null)
                _NodeKey = Convert.ToInt32(utMainTree.ActiveNode.Key);

            List<string> lstCategoryIDs = new List<string>();
            
            for (int i = 0; i < this.ugMeasurementList.Rows.Count; i++)
            {
                if (!this.ugMeasurementList.Rows[i].Hidden)
                    lstCategoryIDs.Add(ugMeasurementList.Rows[i].Cells["CategoryID"].Value.ToString());
            }

            if(lstCategoryIDs.Count > 0 )
            {
                using frmCategoryAlarm _CategoryAlarm = new frmCategoryAlarm(_NodeKey, lstCategoryIDs.ToArray(), this, _Automatic);
                _CategoryAlarm.ShowDialog();
            }
        }    
        #endregion Functions
    }
}
