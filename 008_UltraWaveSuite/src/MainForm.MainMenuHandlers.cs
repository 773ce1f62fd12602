/*
 * Handles the main form's menu and context-menu commands. Most handlers first check the current
 * user's rights with LoginUserManager.AllowToProceed, then open a modal dialog, and when it
 * finishes they refresh what it changed: the database tree, cached lists, the event list, survey
 * lists or the live tile view. Report commands first need an open database and an installed
 * Crystal Reports runtime, and offer a download when the runtime is missing. The pane commands
 * keep their menu check marks in step with the docked panes, and udmDocManager_PaneHidden clears a
 * mark when its pane is closed. Every handler catches its own exceptions and passes them to
 * DisplayException with a label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Windows.Forms.ComponentModel;
using System.Security.Cryptography;
using System.Resources;
using System.Linq;
using System.Text;
using System.ServiceProcess;
using System.Data.Common;
using System.Runtime.Serialization.Json;
using Microsoft.Win32;

using Npgsql;
using NpgsqlTypes;

using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinListView;


using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.Device;
using UltraWave_Suite.Login;
using UltraWave_Suite.TimeManagement;
using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.FFT;

namespace UltraWave_Suite
{
    public partial class MainForm : Form
    {
        #region Event Handlers

        /// <summary>
        /// Attaches an alarm to the selected tree node. When the dialog completes, it recomputes
        /// the node's measurement views and alarm levels, redraws the tree and sends an AttachAlarm
        /// notification carrying the node's full path.
        /// </summary>
        private void cntSetNodeAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selected node the handler returns before any rights check, because the
                // steps below read ActiveNode.Key.
                if (utMainTree.ActiveNode == null) { return; }

                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true)) 
                { return; }

                // Tree node keys are strings; Convert.ToInt32 throws on a non-numeric key, and
                // that exception reaches the catch block below.
                int tNodeKey = Convert.ToInt32(utMainTree.ActiveNode.Key);
                using Alarm.frmAlarm frm = new Alarm.frmAlarm(Convert.ToInt32(utMainTree.ActiveNode.Key), utMainTree.ActiveNode.Text, Alarm.AlarmBusinessLogic.AlarmUIModes.AttachToNode);
                // ShowDialog blocks until the alarm dialog closes, so CurrentStatus is final when
                // it is read.
                frm.ShowDialog();

                // A cancelled or unfinished dialog leaves the tree and alarm state untouched.
                if (frm.CurrentStatus == BLShared.UIStatus.Completted)
                {
                    // The measurement views and alarm levels are refreshed before the node alarm
                    // and the tree redraw, so the redraw follows the recomputed values.
                    Measurement.MeasurementBusinessLogic.RefreshMeasurementViews(tNodeKey);
                    Measurement.MeasurementBusinessLogic.RefreshAlarmLevel(tNodeKey);
                    Node.NodeBusinessLogic.RefreshAlarm(tNodeKey);
                    DisplayDefaultDatabaseTree(tNodeKey, false, null);

                    // Send Notification
                    Node.NodeBusinessLogic bLNode = new Node.NodeBusinessLogic();
                    // The notification is sent only after the local refreshes and names the node
                    // by the path that RetrieveNodeFullPath builds.
                    Postgres.NotificationBusinessLogic.GetInstance().SendPGNotification(PostgreSQL.Notification.NotificationTypes.AttachAlarm, bLNode.RetrieveNodeFullPath(tNodeKey));
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "cntSetNodeAlarm_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Opens the alarm list with write rights required; the tree is redrawn only when the
        /// dialog reports an attached alarm as changed.
        /// </summary>
        private void mnuUlAlarms_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true)) { return; }

                UltraWave_Suite.Alarm.frmAlarmList frm = new Alarm.frmAlarmList(false);
                frm.ShowDialog();

                // An edited or deleted alarm has re-evaluated the points it is attached to; the tree
                // is redrawn to show their new levels, as after an attach.
                if (frm.AttachAlarmUpdated)
                    DisplayDefaultDatabaseTree(Convert.ToInt32(utMainTree.ActiveNode.Key), false, null);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "mnuUlAlarms_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Shows the About dialog; this is the one handler here with no rights check.
        /// </summary>
        private void mnuAbout_Click(object sender, EventArgs e)
        {
            try
            {
                AboutSystem frm = new AboutSystem();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                DisplayException(ex, "mnuAbout_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Opens the default settings dialog and finds what changed by taking snapshots before and
        /// after it. It reads the connector style and three unit settings, shows the dialog, reads
        /// the units again, and redraws the tree or restyles its connectors only for what differs.
        /// </summary>
        private void DefaultSettingsMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true)) { return; }

                SystemConfig.SysConfigBusinessLogic bLSysConfig = new SystemConfig.SysConfigBusinessLogic();

                // Falls back to the default connector style when no layout settings are loaded, so
                // the comparison further down has a value to start from.
                NodeConnectorStyle iStyle = NodeConnectorStyle.Default;

                if (BLShared.LayoutSettings != null)
                {
                    iStyle = BLShared.LayoutSettings.ConnectorStyle;
                }

                // These unit values are read before the dialog opens; the three reads after it are
                // compared with them to detect a change.
                string sTemperatureUnit = bLSysConfig.RetrieveDefaultSetting(UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.DefaultSettings.TemperatureUnit);
                string sVelocityUnit = bLSysConfig.RetrieveDefaultSetting(UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.DefaultSettings.VelocityUnit);
                string sGreaseUnit = bLSysConfig.RetrieveDefaultSetting(UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.DefaultSettings.GreaseUnit);

                using UltraWave_Suite.SystemConfig.frmDefaultSettings frm = new UltraWave_Suite.SystemConfig.frmDefaultSettings();

                // Only OK asks the live tile view to check for changed defaults; Cancel skips it.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (_LiveTileViewForm != null)
                    {
                        _LiveTileViewForm.CheckDefaultSettingsChanged();
                    }
                }
                // The grease and grease gun caches are rebuilt after every close of the dialog, OK
                // or Cancel.
                UltraWave_Suite.Grease.GreaseBusinessLogic.RefreshGreaseListCache();
                UltraWave_Suite.GreaseGun.GreaseGunBusinessLogic.RefreshGreaseGunListCache();

                string sTemperatureUnit1 = bLSysConfig.RetrieveDefaultSetting(UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.DefaultSettings.TemperatureUnit);
                string sVelocityUnit1 = bLSysConfig.RetrieveDefaultSetting(UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.DefaultSettings.VelocityUnit);
                string sGreaseUnit1 = bLSysConfig.RetrieveDefaultSetting(UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.DefaultSettings.GreaseUnit);

                // Plain string equality decides the redraw. For example, if TemperatureUnit reads
                // differently after the dialog, the first test is true and the tree is rebuilt.
                // The same happens when the dialog returned any grease guns with a fixed grease
                // amount, even if no unit changed.
                if (sTemperatureUnit != sTemperatureUnit1 || sVelocityUnit != sVelocityUnit1 || sGreaseUnit != sGreaseUnit1 || frm.ListGreaseGunFixedAmountOfGrease.Count > 0)
                {
                    // The active node key is captured before the rebuild and used afterwards to
                    // reload that node's data; when it is null, no node data is reloaded.
                    int? ActiveKey = _ActiveNodeKey;
                    DisplayDefaultDatabaseTree(frm.ListGreaseGunFixedAmountOfGrease);
                    if (ActiveKey != null) { LoadDataForSelectedNode(Convert.ToInt32(ActiveKey)); }
                }

                // The connector style is applied only when it differs from the snapshot;
                // SuspendLayout and ResumeLayout bracket the change so the tree is laid out once.
                if (BLShared.LayoutSettings != null && iStyle != BLShared.LayoutSettings.ConnectorStyle)
                {
                    this.utMainTree.SuspendLayout();
                    this.utMainTree.NodeConnectorStyle = BLShared.LayoutSettings.ConnectorStyle;
                    this.utMainTree.Refresh();
                    this.utMainTree.ResumeLayout();
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "toolStripMenuItem16_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Opens the device export dialog; read rights are enough.
        /// </summary>
        private void ExportData_SDT270(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true)) { return; }

                using UltraWave_Suite.Device.frmExport frm = new UltraWave_Suite.Device.frmExport();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                DisplayException(ex, "ExportData_SDT270(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Imports data from a device while the time management scheduler is held. The scheduler is
        /// stopped and paused before the dialog, and the finally block resumes it on every way out
        /// of the try, including the early return when rights are refused.
        /// </summary>
        private void ImportData_SDTDevice(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true)) { return; }

                m_frmTimeManagementScheduler.Stop();
                m_frmTimeManagementScheduler.Pause();
                using UltraWave_Suite.Device.frmImport frm = new UltraWave_Suite.Device.frmImport();
                
                frm.ShowDialog();
                if (frm.CurrentStatus == BLShared.UIStatus.Completted)
                {
                    // After a completed import the rescue database flag is cleared, the default
                    // database is reloaded and the tree is rebuilt and refreshed.
                    Node.NodeBusinessLogic.IsRescueDBLoaded = false;
                    //resetting default database `
                    Node.NodeBusinessLogic bLNodeTree = new Node.NodeBusinessLogic();
                    bLNodeTree.ReloadDefaultDatabase(true);
                    // The cast gives the null literal a type, which selects the overload that
                    // takes a grease gun list, the same one used in DefaultSettingsMenuItem_Click.
                    DisplayDefaultDatabaseTree((List<GreaseGun.GreaseGun>)null);

                    RefreshTree();


                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "ImportData_SDT270(object sender, EventArgs e)");
            }
            finally
            {
                m_frmTimeManagementScheduler.Resume();
            }
        }

        /// <summary>
        /// Opens the to-do list; the survey lists are rebuilt only when the dialog sets
        /// UpdateSurvey.
        /// </summary>
        private void toDoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true)) { return; }

                UltraWave_Suite.Node.frmToDoList frm = new UltraWave_Suite.Node.frmToDoList();
                frm.ShowDialog();

                if (frm.UpdateSurvey)
                {
                    CreateSurveyLists();
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "toDoToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Opens the basic trend graph for the selected node, with no domain graph and no special
        /// FFT function.
        /// </summary>
        private void basicTrendingGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (utMainTree.ActiveNode == null) { return; }

                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true)) { return; }

                LoadGraph(Convert.ToInt32(utMainTree.ActiveNode.Key), DomainGraphs.DomainGraphBusinessLogic.DomainGraphs.None, DomainGraphs.frmDynamicTrending.SpecialFFTFunction.None);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "basicTrendingGraphToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// After a pane is docked somewhere else, its maximum size is reset.
        /// </summary>
        private void udmDocManager_AfterDockChange(object sender, PaneEventArgs e)
        {
            try
            {
                e.Pane.ResetMaximumSize();
            }
            catch (Exception ex)
            {
                DisplayException(ex, "udmDocManager_AfterDockChange(object sender, PaneEventArgs e)");
            }

        }

        /// <summary>
        /// Creates a new event for the selected node and reloads the event list when the event
        /// dialog completes.
        /// </summary>
        private void eventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler does not check for a null ActiveNode. With no selection, Key throws
                // and the exception goes to DisplayException.
                // Disposed after use: an undisposed dialog is laid out again by the finalizer of a
                // message box it owned, after its fonts are gone.
                using (Event.frmEvent frm = new Event.frmEvent(Base_Classes.BLShared.UIModes.NewEntry, Convert.ToInt32(utMainTree.ActiveNode.Key)))
                {
                    frm.ShowDialog();

                    if (frm.CurrentStatus == BLShared.UIStatus.Completted)
                    {
                        LoadEvents();
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "eventToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Applies graph settings in two ways, depending on the dialog's status. Completed with a
        /// selected node re-selects that node and reloads its data. ModifyInProgress tells the live
        /// tile view that the defaults changed. Any other status does nothing.
        /// </summary>
        private void ApplyGraphSetting(UltraWave_Suite.SystemConfig.frmGraphSettings frm)
        {
            if (frm.GetCurrentStatus == BLShared.UIStatus.Completted && utMainTree.ActiveNode != null)
            {
                    // The node is looked up again by its own key, set active and selected, and
                    // then its data is reloaded with the new graph settings.
                    utMainTree.ActiveNode = utMainTree.GetNodeByKey(utMainTree.ActiveNode.Key);
                    utMainTree.ActiveNode.Selected = true;
                    LoadDataForSelectedNode(utMainTree.ActiveNode);
            }
            else if (frm.GetCurrentStatus == BLShared.UIStatus.ModifyInProgress)
            {
                if (_LiveTileViewForm != null)
                {
                    _LiveTileViewForm.DefaultSettingsChanged();
                }
            }
        }

        /// <summary>
        /// Opens the graph settings dialog with write rights required, and shows a wait cursor
        /// until the finally block restores the default.
        /// </summary>
        private void basicTrendingGraphToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true)) { return; }

                this.Cursor = Cursors.WaitCursor;

                SystemConfig.frmGraphSettings frm = new UltraWave_Suite.SystemConfig.frmGraphSettings();

                // The handler is attached before ShowDialog, so the dialog can apply settings
                // through m_ApplySettings while it is still open. An OK close then applies them
                // once more.
                frm.m_ApplySettings += ApplyGraphSetting;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ApplyGraphSetting(frm);
                }

            }
            catch (Exception ex)
            {
                DisplayException(ex, "basicTrendingGraphToolStripMenuItem1_Click(object sender, EventArgs e)");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the measurement details report. It needs an open database, read rights and the
        /// Crystal Reports runtime; without the runtime it only offers the download.
        /// </summary>
        private void measurementDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (BLShared.CurrentDatabaseID == null) { return; }

                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true)) { return; }

                if (!BLShared.CheckIfCrystalReportForVS2022IsInstalled())
                {
                    // The resource texts hold the two characters backslash and n, and Replace
                    // turns each pair into a real line break for the message box.
                    string sCaption = _ResManager.GetString("crystalReport_caption", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    // Only a Yes answer starts the download; No just closes the prompt and no
                    // report opens.
                    if (MessageBox.Show(_ResManager.GetString("crystalReport_msg", BLShared.CurrentUICulture).Replace("\\n", "\n"), sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        BLShared.DownloadCrystalReport();
                    }
                }
                else
                {
                    UltraWave_Suite.Reports.MeasurePara frm = new UltraWave_Suite.Reports.MeasurePara();
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "measurementDetailsToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        private void toolStripMenuItemPasteAbove_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItemPasteBelow_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The check mark is flipped first, so the test below reads the new state: checked shows
        /// the top pane, unchecked closes it.
        /// </summary>
        private void topPaneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                topPaneToolStripMenuItem.Checked = !topPaneToolStripMenuItem.Checked;
                if (topPaneToolStripMenuItem.Checked)
                {
                    this.udmDocManager.ControlPanes["dTopPane"].Show();
                }
                else
                {
                    this.udmDocManager.ControlPanes["dTopPane"].Close();
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "topPaneToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Same toggle as the top pane, for the pane keyed dBotPane.
        /// </summary>
        private void bottomPaneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bottomPaneToolStripMenuItem.Checked = !bottomPaneToolStripMenuItem.Checked;
                if (bottomPaneToolStripMenuItem.Checked)
                {
                    this.udmDocManager.ControlPanes["dBotPane"].Show();
                }
                else
                {
                    this.udmDocManager.ControlPanes["dBotPane"].Close();
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "bottomPaneToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Same toggle as the top pane, for the pane keyed dRightPane.
        /// </summary>
        private void rightPaneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                rightPaneToolStripMenuItem.Checked = !rightPaneToolStripMenuItem.Checked;
                if (rightPaneToolStripMenuItem.Checked)
                {
                    this.udmDocManager.ControlPanes["dRightPane"].Show();
                }
                else
                {
                    this.udmDocManager.ControlPanes["dRightPane"].Close();
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "rightPaneToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Clears the menu check mark of a pane the user closed directly, so a later menu click
        /// shows it again.
        /// </summary>
        private void udmDocManager_PaneHidden(object sender, PaneHiddenEventArgs e)
        {
            try
            {
                // A pane that is hidden but not closed keeps its check mark.
                if (e.Pane.Closed)
                {
                    if (e.Pane.Key.ToString() == "dTopPane")
                    {
                        topPaneToolStripMenuItem.Checked = false;
                    }
                    else if (e.Pane.Key.ToString() == "dBotPane")
                    {
                        bottomPaneToolStripMenuItem.Checked = false;
                    }
                    else if (e.Pane.Key.ToString() == "dRightPane")
                    {
                        rightPaneToolStripMenuItem.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "udmDocManager_PaneHidden(object sender, PaneHiddenEventArgs e)");
            }

        }

        /// <summary>
        /// Shows only the measurement rows whose CategoryName contains every filter keyword and
        /// hides the rest.
        /// </summary>
        private void FilterMeasurementList(String FilterKey)
        {

            try
            {

                // GetFilterKeywords splits the filter text into keywords; with an empty list every
                // row stays visible.
                List<String> Keys = BLShared.GetFilterKeywords(FilterKey);
                for (int i = 0; i < ugMeasurementList.Rows.Count; i++)
                {
                    bool bVisible = true;

                    if (Keys.Count > 0)
                    {
                        for (int j = 0; j < Keys.Count; j++)
                        {
                            // Contains is ordinal and case-sensitive, and the loop stops at the
                            // first missing keyword. For example, with keywords Pump and Motor,
                            // "Pump Motor A" stays visible, while "Pump B" fails on Motor and is
                            // hidden.
                            if (!(ugMeasurementList.Rows[i].Cells["CategoryName"].Value).ToString().Contains(Keys[j]))
                            {
                                bVisible = false;
                                break;
                            }

                        }

                    }

                    if (bVisible)
                    {
                        ugMeasurementList.Rows[i].Hidden = false;
                    }
                    else
                    {
                        ugMeasurementList.Rows[i].Hidden = true;
                    }
                }

            }
            catch (Exception ex)
            {
                DisplayException(ex, "FilterMeasurementList(string FilterKey)");
            }
        }

        /// <summary>
        /// Opens the node list report, checked the same way as the measurement details report.
        /// </summary>
        private void nodeListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (BLShared.CurrentDatabaseID == null) { return; }

                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true)) { return; }
                if (!BLShared.CheckIfCrystalReportForVS2022IsInstalled())
                {
                    string sCaption = _ResManager.GetString("crystalReport_caption", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    if (MessageBox.Show(_ResManager.GetString("crystalReport_msg", BLShared.CurrentUICulture).Replace("\\n", "\n"), sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        BLShared.DownloadCrystalReport();
                    }
                }
                else
                {
                    Listings.frmTreeStructure frm = null;
                    // Without a selected node the report uses the parameterless form; otherwise it
                    // receives the selected node's key.
                    if (utMainTree.ActiveNode == null)
                    {
                        frm = new Listings.frmTreeStructure();
                    }
                    else
                    {
                        frm = new Listings.frmTreeStructure(Convert.ToInt32(utMainTree.ActiveNode.Key));
                    }
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "nodeListToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Opens the alarm report after the same database, rights and Crystal Reports checks.
        /// </summary>
        private void alarmsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (BLShared.CurrentDatabaseID == null) { return; }

                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true)) { return; }
                if (!BLShared.CheckIfCrystalReportForVS2022IsInstalled())
                {
                    string sCaption = _ResManager.GetString("crystalReport_caption", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    if (MessageBox.Show(_ResManager.GetString("crystalReport_msg", BLShared.CurrentUICulture).Replace("\\n", "\n"), sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        BLShared.DownloadCrystalReport();
                    }
                }
                else
                {
                    Listings.frmAlarmList frm = new Listings.frmAlarmList();
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "alarmsToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Opens the missed measurements report after the same database, rights and Crystal Reports
        /// checks.
        /// </summary>
        private void missedMeasurementsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (BLShared.CurrentDatabaseID == null) { return; }

                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true)) { return; }
                if (!BLShared.CheckIfCrystalReportForVS2022IsInstalled())
                {
                    string sCaption = _ResManager.GetString("crystalReport_caption", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    if (MessageBox.Show(_ResManager.GetString("crystalReport_msg", BLShared.CurrentUICulture).Replace("\\n", "\n"), sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        BLShared.DownloadCrystalReport();
                    }
                }
                else
                {
                    Listings.frmMissedMeasure frm = new Listings.frmMissedMeasure();
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex, "missedMeasurementsToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        #endregion
    }
}
