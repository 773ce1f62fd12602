/*
 * Partial form code that sets up the main window's menus, status bar, navigation tree and
 * background jobs, and handles switching databases and UI languages. SelectTree is the central
 * path: it pauses the time-management scheduler, shows the database list dialog, clears caches and
 * tree nodes when the schema changes, and rebuilds the tree. It then reapplies the device menus
 * and restarts the background check. The data-folder flags in BLShared drive menu captions,
 * visibility and the status bar colour. Trial mode disables menu items. Update checks report back
 * to the UI thread by posting popups through BeginInvoke.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Gigasoft.ProEssentials;
using System.Resources;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using GARRALIA.SharedClasses.Enums;
using System.Runtime.CompilerServices;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.BackupRestore;
using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.Reports;
using System.Security.Principal;
using System.ServiceProcess;
using UltraWave_Suite.SystemConfig;
using NAudio.Wave;
using System.Net.Security;
using System.Net.WebSockets;


namespace UltraWave_Suite
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private async Task<bool> UASUpdateExist()
		{
			// The database size is sent with the update request, so it is read before the client
			// is built.
			long dbSize = await SysConfigBusinessLogic.DatabaseSize();
			var extranetProxyClient = new Base_Classes.ExtranetProxyClient("", "");
			var request = extranetProxyClient.CreateSoftwareUpdateRequest(GARRALIA.SharedClasses.Enums.Environment.LIVE, dbSize);
			// Reports an update only when the returned request lists at least one update image; an
			// empty list means no update.
			return request.updateImages.Count > 0;
		}

		/// <summary>
		/// Declared async void, so callers cannot await it or see its exceptions; the catch below
		/// is the only place failures surface, and they are only logged at Verbose level.
		/// </summary>
		private async void CheckUASUpdate()
		{
			// Both checks run one after the other, so a database server popup and an update popup
			// can both be shown in the same pass.
			try
			{
				// Check Database Server update
				if (!Debugger.IsAttached && Postgres.NotificationBusinessLogic.MustUpgradeDatabase())
				{
					// The popup is posted with BeginInvoke so it is created on the form's UI
					// thread, whichever thread resumes after the await. The array order must match
					// the DelegatePopupNew signature: caption, message, link text, a null
					// argument, then the popup type.
					BeginInvoke(new DelegatePopupNew(this.ShowPopupNew), new object[]
					{
						"GARRALIA message",
						"A new Database Server update is available",
						"Click here to open update window",
						null,
						MainForm.PopupTypes.DatabaseServerUpdate
					});
				}

				// Check UAS updates
				if (await UASUpdateExist())
				{
					// Same popup layout as the database server message, but tagged UASupdate so a
					// click opens the other update window.
					BeginInvoke(new DelegatePopupNew(this.ShowPopupNew), new object[]
					{
						"GARRALIA message",
						"A new UAS update is available",
						"Click here to open update window",
						null,
						MainForm.PopupTypes.UASupdate
					});
				}
			}
			catch (Exception ex)
			{
				// A failed check is only logged; startup continues with no message to the user.
				Log.Instance.LogMsg("Error during the startup check UAS update process: " + ex.Message, Log.Level.Verbose);
			}
		}


		/// <summary>
		/// Start Background Check.
		/// </summary>
		private void StartBackgroundCheck()
		{
			// The data folder panel's Tag is reset to 0 before each check.
			usStateBar.Panels["kDataFolder"].Tag = 0;

			// The scheduler form is created once, with the to-do summary and compliance start/end
			// callbacks wired into this form. Later calls reuse it and only force an immediate
			// check, so the callbacks are never registered twice.
			if (m_frmTimeManagementScheduler == null)
				m_frmTimeManagementScheduler = new TimeManagement.frmTimeManagement(this, new Node.ToDoList.ToDoListSummary.DelegateTodoListEvent(this.TodoSummaryListStart), new Node.ToDoList.ToDoListSummary.DelegateTodoListEvent(this.TodoSummaryListEnd), new TimeManagement.IntervalComplianceBusinessLogic.DelegateComplianceCalculationtEvent(this.ComplianceCalculationtStart), new TimeManagement.IntervalComplianceBusinessLogic.DelegateComplianceCalculationtEvent(this.ComplianceCalculationtEnd));
			else
				m_frmTimeManagementScheduler.ForceCheck();

		}

		private void SetPanelDataFolderInfo()
		{
			SysConfigBusinessLogic sysConfigBusinessLogic = new SysConfigBusinessLogic();
			Schema sysConfigData = new Schema();
			sysConfigData.SchemaCode = Database.DAShared.SessionSchema;
			// The panel shows the name of the schema in use for the current session.
			usStateBar.Panels["kDataFolder"].Text = sysConfigData.GetShemaName();
			// The colour is chosen by the first matching data-folder flag, in this order; a folder
			// matching none of them falls through to orange.
			if (Base_Classes.BLShared.IsGARRALIA340DataFolder)
			{
				// Dark Blue
				usStateBar.Panels["kDataFolder"].Appearance.ForeColor = Color.FromArgb(19, 58, 87);
			}
			else if (Base_Classes.BLShared.IsOnGuardDataFolder)
			{
				// Green
				usStateBar.Panels["kDataFolder"].Appearance.ForeColor = Color.FromArgb(0, 175, 128);
			}
			else if (Base_Classes.BLShared.IsVigilantdDataFolder)
			{
				// Black
				usStateBar.Panels["kDataFolder"].Appearance.ForeColor = Color.FromArgb(50, 50, 50);
			}
			else
			{
				// Orange
				usStateBar.Panels["kDataFolder"].Appearance.ForeColor = Color.FromArgb(229, 119, 38);
			}
		}

		private void CheckDatabaseConsistency(bool databaseUpdated)
		{
			// The transition dialog appears only when all three hold: this login updated the
			// schema, the current version equals that specific UASVersions value, and some
			// category still has uninitialised lube data. UnInitializedLubeData is evaluated last,
			// so the tree scan is skipped when either earlier test fails.
			if (databaseUpdated &&
				Base_Classes.BLShared.CurrentVersion == Base_Classes.BLShared.UASVersions.Apply_LubeExpert_Changes_2019May7 &&
				UnInitializedLubeData())
			{
				Base_Forms.frmLubeSoftTransition frmLubeSoftTransition = new Base_Forms.frmLubeSoftTransition();
				frmLubeSoftTransition.ShowDialog();
			}
		}

		private bool UnInitializedLubeData()
		{
			// Scans every cached tree node; entries that are not CategoryView are skipped.
			foreach (DictionaryEntry TreeNode in Node.NodeBusinessLogic.TreeNodes)
			{
				Views.TreeView.NodeBaseView nodeBaseView = TreeNode.Value as Views.TreeView.NodeBaseView;
				if (nodeBaseView is Views.TreeView.CategoryView)
				{
					if ((TreeNode.Value as Views.TreeView.CategoryView).UnInitializedBearing ||
						(TreeNode.Value as Views.TreeView.CategoryView).UnInitializedGreaseGun)
					{
						// Returns on the first category with either flag set, without scanning the
						// rest.
						return true;
					}
				}
			}
			// An empty TreeNodes table also gives false, so no transition dialog is shown.
			return false;
		}

		/// <summary>
		/// Sets the measurement grid column headers.
		/// </summary>
		private void SetMeasurementGridColumnHeaders()
		{
			// Each header caption is looked up under the key root plus band key and column key.
			// For example, band "Band0" and column "Date" give
			// "ugMeasurementList_ColHdr_Band0_Date".
			string xKeyRoot = "ugMeasurementList_ColHdr_";

			foreach (UltraGridBand band in ugMeasurementList.DisplayLayout.Bands)
			{
				foreach (UltraGridColumn ugColumn in band.Columns)
				{
					ugColumn.Header.Caption = _ResManager.GetString(xKeyRoot + band.Key + "_" + ugColumn.Key, BLShared.CurrentUICulture);
				}
			}
		}

		public void StopThread_StartupCheckUpdates()
		{
			// Does nothing when the thread was never started or has already finished.
			if (m_StartupCheckUpdatesThread != null && m_StartupCheckUpdatesThread.IsAlive)
			{
				// The stop event is set before Abort so the thread can see the stop request as
				// well as the abort.
				stopThread_StartupCheckUpdates.Set();
				m_StartupCheckUpdatesThread.Abort();
				// Waits in 100 ms slices for the thread to signal its stopped event, and leaves
				// early once it does. Application.DoEvents between waits keeps the UI pumping
				// messages, so the thread can finish work it has posted back to the form without a
				// deadlock.
				while (m_StartupCheckUpdatesThread.IsAlive)
				{
					ManualResetEvent[] handles = { thread_StartupCheckUpdates_Stopped };
					if (WaitHandle.WaitAll(handles, 100, true))
					{
						break;
					}

					Application.DoEvents();
				}
			}
		}

		private void ArrangeMenusGeneral()
		{
			// The archive measurement entry and its separator are visible only while a debugger is
			// attached.
			if (Debugger.IsAttached)
			{
				toolStripSeparator21.Visible = true;
				archiveMeasurementToolStripMenuItem.Visible = true;
			}
			else
			{
				toolStripSeparator21.Visible = false;
				archiveMeasurementToolStripMenuItem.Visible = false;
			}

			exportXMLToolStripMenuItem.Visible = true;
			importXMLToolStripMenuItem.Visible = true;
			toolStripSeparator25.Visible = true;
			// The UAS4 import entry is shown or hidden by a configuration flag here; ArrangeMenus
			// then sets its Enabled state from trial mode.
			importUAS4DataToolStripMenuItem.Visible = BLShared.ImportUAS4Menu;

			// Both manual entries and their separator are always hidden here.
			mnuGeneralManual.Visible = false;
			mnuLUBEManual.Visible = false;
			toolStripManualSeparator.Visible = false;

			ArrangeMenus();
		}

		private void ArrangeMenus()
		{
			try
			{
				mnuUtilitiesStripSeparator5.Visible = false;
				mnuWaveBasicAnalysis.Visible = false;

				bool blTrial = BLShared.IsTrialMode;

				// The upload-key item is added only when no item named "Upload_key" exists, so
				// repeated calls do not add duplicates or attach extra Click handlers.
				if (!toolStripMenuItemSDTDevice.DropDownItems.ContainsKey("Upload_key"))
				{
					ToolStripMenuItem varUploadKey = new ToolStripMenuItem();
					varUploadKey.Text = _ResManager.GetString("z_uploadkeytxt", BLShared.CurrentUICulture);
					varUploadKey.Name = "Upload_key";
					varUploadKey.Click += CreateGARRALIA270KeyUploadForm;
					toolStripMenuItemSDTDevice.DropDownItems.Add(varUploadKey);
				}

				DeviceSurveysToolStripMenuItem.Visible = true;
				toolStripMenuItemSDTDevice.Visible = true;
				updateFirmwareToolStripMenuItem.Visible = true;
				mnuToDevice.Visible = true;
				cntAddToDevice.Visible = true;

				toolStripMenuIntelSensors.Visible = false;

				// some of the enabled will get disabled by the trail mode.

				mnuDbNew.Enabled = !blTrial;
				// Each of these is enabled only outside trial mode. SetDeviceMenu sets
				// importUASLiteDataToolStripMenuItem.Enabled again, also requiring the UAS Lite
				// schema, so whichever of the two runs last decides that item.
				importDataManagerDataToolStripMenuItem.Enabled = !blTrial;
				importUASLiteDataToolStripMenuItem.Enabled = !blTrial;
				importUAS4DataToolStripMenuItem.Enabled = !blTrial;
				exportXMLToolStripMenuItem.Enabled = !blTrial;
				importXMLToolStripMenuItem.Enabled = !blTrial;
				databaseBackupMenuItem.Enabled = !blTrial;
				databaseRestoreMenuItem.Enabled = !blTrial;
				mnuDatabaseSettings.Enabled = !blTrial;
				updateFirmwareToolStripMenuItem.Enabled = !blTrial;
				checkForUpdatesToolStripMenuItem.Enabled = !blTrial;
			}
			catch (Exception ex)
			{
				// Failures are shown to the user instead of stopping startup.
				DisplayException(ex, "rrangeTrialModeMenus(bool IsTrialMode)");
			}
		}

		/// <summary>
		/// Adds the UI language menu.
		/// </summary>
		private void AddUILanguageMenu()
		{
			try
			{
				// One item is built per UILanguages value except EnglishKMUS. Its integer value
				// goes in Tag and also indexes LanguageNames, so that array must hold an entry for
				// every value kept here.
				foreach (int languageType in Enum.GetValues(typeof(BLShared.UILanguages)))
				{
					if (languageType != (int)BLShared.UILanguages.EnglishKMUS)
					{
						ToolStripMenuItem language = new ToolStripMenuItem(((BLShared.UILanguages)languageType).ToString());
						language.Tag = languageType;
						language.Click += UILanguage_Click;
						tsmLanguage.DropDownItems.Add(language);

						// Only the item whose culture name matches the current UI culture is
						// checked.
						if (BLShared.CurrentUICulture.Name == BLShared.LanguageNames[languageType])
						{
							language.Checked = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				DisplayException(ex, "AddUILanguageMenu()");
			}
		}

		private void UILanguage_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem language = sender as ToolStripMenuItem;
			if (language != null)
			{
				// The resource text holds literal backslash-n pairs, which are turned into real
				// line breaks before display.
				string message = _ResManager.GetString("z_msgconfchglan", BLShared.CurrentUICulture).Replace("\\n", "\n");
				string caption = _ResManager.GetString("z_capconfchglan", BLShared.CurrentUICulture);

				if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
				{
					// The language comes back from the Tag set in AddUILanguageMenu. GetHashCode
					// on this enum gives its integer value, which is the same LanguageNames index
					// used when the menu was built.
					BLShared.UILanguages selectedLanguage = (BLShared.UILanguages)Convert.ToInt32(language.Tag);

					BLShared.CurrentCulture = new CultureInfo(BLShared.LanguageNames[selectedLanguage.GetHashCode()]);
					// The chosen culture is saved before the restart so the new process starts in
					// that language.
					BLShared.SaveStartConfiguration();
					StopApplication(restart: true);
				}
			}

		}

		private void StopApplication(bool restart)
		{
			// The form is closed first; the process is then restarted or ended.
			this.Close();

			if (restart)
			{
				Application.Restart();
			}
			else
			{
				Application.Exit();
			}
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Ctrl+L opens the log viewer and F12 starts demo data generation. In both cases the
			// key is still passed to the base handler afterwards.
			if (keyData == (Keys.L | Keys.Control))
			{
				Log.Instance.ViewLog();
			}
			else if (keyData == Keys.F12)
			{
				GenerateDemoData();
			}

			return base.ProcessDialogKey(keyData);
		}

		private void GenerateDemoData()
		{
			try
			{
				string message = _ResManager.GetString("z_msgrestoredemodata", BLShared.CurrentUICulture);
				string caption = _ResManager.GetString("z_caprestoredemodata", BLShared.CurrentUICulture);

				if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
				{
					BacResBusinessLogic backupRestoreBusinessLogic = new BacResBusinessLogic();
					Node.NodeBusinessLogic nodeBusinessLogic = new Node.NodeBusinessLogic();
					// The demo database is looked up before the restore, so the result shows
					// whether it existed beforehand.
					Node.DatabaseNode demoDataBaseNode = nodeBusinessLogic.RetrieveDatabase(BLShared.DemoDatabaseName);

					// If the restore reports failure, nothing below runs and no completion message
					// is shown.
					if (backupRestoreBusinessLogic.RestoreDemodataTreeStructureBackup())
					{
						// Only when the demo database did not exist before is today's date stored
						// as the demo data init date (format dd/MMM/yyyy, using the current
						// culture's month names). Default settings are then reloaded so the new
						// value takes effect.
						if (demoDataBaseNode == null)
						{
							SysConfigBusinessLogic sysConfigBusinessLogic = new SysConfigBusinessLogic();
							string strDemoDataInitDate = TimeManagement.SystemDateTime.Now.ToString("dd/MMM/yyyy");

							SysConfig sysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Default_Settings, SysConfigBusinessLogic.DefaultSettings.DemoDataInitDate, strDemoDataInitDate);
							sysConfigBusinessLogic.UpdateSystemSetting(sysConfig);
							sysConfigBusinessLogic.ReloadDefaultSettings();
						}

						// The form state is cleared and the default tree is redrawn so the
						// restored demo structure appears.
						ClearVariables();
						ClearEnvironment();
						DisplayDefaultDatabaseTree((List<GreaseGun.GreaseGun>)null);

						message = _ResManager.GetString("z_msgdemodatadone", BLShared.CurrentUICulture);
						caption = _ResManager.GetString("z_capdemodatadone", BLShared.CurrentUICulture);

						MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
			catch (Exception ex)
			{
				DisplayException(ex, "GenerateDemoData()");
			}
		}


		private void SetDeviceMenu()
		{
			// Three layouts: the 340 folder, the OnGuard folder, and a default branch for every
			// other folder.
			if (BLShared.IsGARRALIA340DataFolder)
			{
				toolStripMenuItemSDTDevice.Text = _ResManager.GetString("toolStripMenuItemGARRALIA340", BLShared.CurrentUICulture);
				uploadFromPCToSDTDeviceToolStripMenuItem.Text = _ResManager.GetString("uploadFromPCToGARRALIA340ToolStripMenuItem", BLShared.CurrentUICulture);
				downloadFromSDTDeviceToPCToolStripMenuItem.Text = _ResManager.GetString("downloadFromGARRALIA340ToPCToolStripMenuItem", BLShared.CurrentUICulture);
				mnuToDevice.Text = _ResManager.GetString("mnuToDeviceGARRALIA340", BLShared.CurrentUICulture);
				cntAddToDevice.Text = _ResManager.GetString("mnuToDeviceGARRALIA340", BLShared.CurrentUICulture);
				DeviceSurveysToolStripMenuItem.Text = _ResManager.GetString("DeviceSurveysToolStripMenuItemGARRALIA340", BLShared.CurrentUICulture);
				utabTopPane.Tabs["NTree"].ToolTipText = _ResManager.GetString("z_NavigationTreeToolTip340", BLShared.CurrentUICulture);
				utabTopPane.Tabs["NTree"].Text = _ResManager.GetString("z_NavigationTree340", BLShared.CurrentUICulture);
				utabTopPane.Tabs["SDT270"].ToolTipText = _ResManager.GetString("z_WorkOrderToolTip340", BLShared.CurrentUICulture);
				mnuTvNewAsset.Visible = true;
				cntNewAsset.Visible = true;
				mnuTvNewMeasurementPoint.Visible = true;
				cntNewMeasurementPoint.Visible = true;
				mnuTvNewNode.Visible = false;
				cntNewTreeNode.Visible = false;
				mnuGenerateDemoData.Visible = false;
				importDataManagerDataToolStripMenuItem.Visible = false;
				toolStripSeparator13.Visible = false;
				// The 340 layout uses tree levels 5 and 6 for the last tree node and the last
				// measurement node.
				_LastTreeNodeLevel = 5;
				_LastMeasureNodeLevel = 6;
				mnuDbNew.Image = Image.FromStream(new MemoryStream(Properties.Resources.defdb340));
				mnuExportToISeeJSON.Visible = false;
				mnuLubricationBearingDatabase.Visible = false;
				mnuLubricationBearingSeparator.Visible = false;
			}
			else if (BLShared.IsOnGuardDataFolder)
			{
				// The OnGuard branch leaves _LastTreeNodeLevel and _LastMeasureNodeLevel as they
				// were set before.
				toolStripMenuItemSDTDevice.Text = _ResManager.GetString("toolStripMenuItemSRL", BLShared.CurrentUICulture);
				utabTopPane.Tabs["NTree"].ToolTipText = _ResManager.GetString("z_NavigationTreeToolTipSRL", BLShared.CurrentUICulture);
				utabTopPane.Tabs["NTree"].Text = _ResManager.GetString("z_NavigationTreeSRL", BLShared.CurrentUICulture);
				mnuGenerateDemoData.Visible = false;
				mnuDbNew.Image = Image.FromStream(new MemoryStream(Properties.Resources.defdbsrl));
				mnuExportToISeeJSON.Visible = false;
			}
			else
			{
				toolStripMenuItemSDTDevice.Text = _ResManager.GetString("toolStripMenuItemGARRALIA270", BLShared.CurrentUICulture);
				uploadFromPCToSDTDeviceToolStripMenuItem.Text = _ResManager.GetString("uploadFromPCToGARRALIA270ToolStripMenuItem", BLShared.CurrentUICulture);
				downloadFromSDTDeviceToPCToolStripMenuItem.Text = _ResManager.GetString("downloadFromGARRALIA270ToPCToolStripMenuItem", BLShared.CurrentUICulture);
				mnuToDevice.Text = _ResManager.GetString("mnuToDeviceGARRALIA270", BLShared.CurrentUICulture);
				cntAddToDevice.Text = _ResManager.GetString("mnuToDeviceGARRALIA270", BLShared.CurrentUICulture);
				DeviceSurveysToolStripMenuItem.Text = _ResManager.GetString("DeviceSurveysToolStripMenuItemGARRALIA270", BLShared.CurrentUICulture);
				utabTopPane.Tabs["NTree"].Text = _ResManager.GetString("z_NavigationTree2xx", BLShared.CurrentUICulture);
				utabTopPane.Tabs["NTree"].ToolTipText = _ResManager.GetString("z_NavigationTreeToolTip2xx", BLShared.CurrentUICulture);
				utabTopPane.Tabs["SDT270"].ToolTipText = _ResManager.GetString("z_WorkOrderToolTip2xx", BLShared.CurrentUICulture);
				mnuTvNewNode.Visible = true;
				cntNewTreeNode.Visible = true;
				mnuTvNewAsset.Visible = false;
				cntNewAsset.Visible = false;
				mnuTvNewMeasurementPoint.Visible = false;
				cntNewMeasurementPoint.Visible = false;
				mnuGenerateDemoData.Visible = true;
				importDataManagerDataToolStripMenuItem.Visible = true;
				toolStripSeparator13.Visible = true;
				// The default layout uses one more level than the 340 layout: 6 for tree nodes and
				// 7 for measurement nodes.
				_LastTreeNodeLevel = 6;
				_LastMeasureNodeLevel = 7;
				mnuDbNew.Image = Image.FromStream(new MemoryStream(Properties.Resources.defdb));
				mnuExportToISeeJSON.Visible = false;
				mnuLubricationBearingDatabase.Visible = true;
				mnuLubricationBearingSeparator.Visible = true;
			}

			// The work order tab and the device, list and survey menus are hidden only for OnGuard
			// folders. Messages are shown only for 340 folders.
			utabTopPane.Tabs["SDT270"].Visible = !BLShared.IsOnGuardDataFolder;
			mnuDevice.Visible = !BLShared.IsOnGuardDataFolder;
			mnuListItem.Visible = !BLShared.IsOnGuardDataFolder;
			surveysToolStripMenuItem.Visible = !BLShared.IsOnGuardDataFolder;
			mnuMessages.Visible = BLShared.IsGARRALIA340DataFolder;

			SysConfigBusinessLogic sysConfigBL = new SysConfigBusinessLogic();
			// This overrides the Enabled value set in ArrangeMenus: the UAS Lite import also needs
			// an existing UAS Lite schema.
			importUASLiteDataToolStripMenuItem.Enabled = !BLShared.IsTrialMode && sysConfigBL.ExistUASLiteSchema();
		}

		private void mnuCreateNew_Click(Object sender, EventArgs e)
		{
			SelectTree();
			SysConfigBusinessLogic sysConfigBusinessLogic = new SysConfigBusinessLogic();
			// The KPI menu check state is reread from settings after the dialog, because the
			// selected database may have changed.
			mnuShowIntervalComplianceKPI.Checked = sysConfigBusinessLogic.GetShowIntervalComplianceShowKPI();
		}

		/// <summary>
		/// Loads the work shop database nodes.
		/// </summary>
		private void LoadWorkshopTree()
		{
			try
			{
				// Does nothing when no workshop database is known or its cached entry is not a
				// DatabaseView.
				if (BLShared.WorkShopDatabaseID == null)
				{
					return;
				}

				Views.TreeView.DatabaseView databaseView = Node.NodeBusinessLogic.TreeNodes[BLShared.WorkShopDatabaseID] as Views.TreeView.DatabaseView;

				if (databaseView == null)
				{
					return;
				}

				// The node key is the database NodeID as a string, so it can be found later with
				// GetNodeByKey(WorkShopDatabaseID.ToString()). Its Tag marks it as a Rescue-type
				// node.
				UltraTreeNode ultraTreeNode = new UltraTreeNode(databaseView.NodeID.ToString(), _ResManager.GetString("z_WorshopDisplayName", BLShared.CurrentUICulture));
				ultraTreeNode.Tag = Node.NodeBusinessLogic.TreeNodeTypes.Rescue;

				// Uses the database's own icon when it has one, otherwise the built-in workshop
				// image.
				if (databaseView.DatabaseIcon != null)
				{
					ultraTreeNode.LeftImages.Add(databaseView.DatabaseIcon.SystemImage);
				}
				else
				{
					ultraTreeNode.LeftImages.Add(Properties.Resources.workshop_32);
				}

				var start = DateTime.Now;
				LoadChildNodes(ultraTreeNode, databaseView.ChildNodes, Node.NodeBusinessLogic.TreeNodes, true, null);
				var duration = DateTime.Now.Subtract(start).TotalSeconds;

				// Expansion state carries over between reloads: the node is expanded only if its
				// key is in _ExpandedList.
				if (_ExpandedList.Contains(ultraTreeNode.Key))
				{
					ultraTreeNode.Expanded = true;
				}

				// The workshop node is added after the others, so it sits last among the root
				// nodes.
				utMainTree.Nodes.Add(ultraTreeNode);
			}
			catch (Exception ex)
			{
				DisplayException(ex, "LoadWorkshopTree(Hashtable TreeNodes)");
			}
		}

		/// <summary>
		/// Lets the user select the database to display in the tree.
		/// </summary>
		private void SelectTree()
		{
			try
			{
				// Users without write rights leave here before anything changes.
				if (!Login.LoginUserManager.AllowToProceed(BLShared.CurrentUser, Login.LoginUserManager.UserRights.Write, true))
				{
					return;
				}

				// The old schema name is kept so a data-folder switch made in the dialog can be
				// detected by comparing it after the dialog closes.
				string oldSchemaName = Database.DAShared.ConnectionSettings.Schema;


				Cursor = Cursors.WaitCursor;

				// The background check is held while the dialog may switch the session to another
				// data folder; its reload of the measurement list would read that folder.
				m_frmTimeManagementScheduler.Stop();
				m_frmTimeManagementScheduler.Pause();
				using Node.frmNodeList frmNodeList = new Node.frmNodeList(Node.NodeBusinessLogic.TreeNodeTypes.Database, this);
				frmNodeList.ShowDialog();
				// The scheduler resumes as soon as the dialog closes; StartBackgroundCheck at the
				// end of the method forces a fresh check against the database now selected.
				m_frmTimeManagementScheduler.Resume();
				Cursor = Cursors.AppStarting;

				// Browse completion means a database was opened; EditEntry completion means one
				// was renamed or edited.
				if (frmNodeList.CurrentStatus == BLShared.UIStatus.Completted && frmNodeList.CurrentMode == BLShared.UIModes.Browse)
				{
					UltraTreeNode RescueNode = null;

					// After a schema switch, sensors, alarms and cached images from the old schema
					// are discarded. The rescue and workshop nodes are also removed from the tree,
					// and the workshop ID is cleared.
					if (oldSchemaName != Database.DAShared.ConnectionSettings.Schema)
					{
						Sensor.SensorBusinessLogic SensorBL = new Sensor.SensorBusinessLogic();
						SensorBL.ClearAllSensors();

						Alarm.AlarmBusinessLogic.AlarmList.Clear();

						SystemImage.ImageBusinessLogic ImageBL = new SystemImage.ImageBusinessLogic();
						ImageBL.ClearImageCache();

						if (BLShared.RescueDatabaseID != null)
						{
							RescueNode = utMainTree.GetNodeByKey(BLShared.RescueDatabaseID.ToString());
							if (RescueNode != null)
							{
								RescueNode.Remove();
							}
							// RescueNode is reset so the rescue tree is rebuilt from scratch
							// below, not reattached.
							RescueNode = null;
						}

						Node.NodeBusinessLogic.IsRescueDBLoaded = false;

						if (BLShared.WorkShopDatabaseID != null)
						{
							UltraTreeNode tempWorkShopNode = utMainTree.GetNodeByKey(BLShared.WorkShopDatabaseID.ToString());
							if (tempWorkShopNode != null)
							{
								tempWorkShopNode.Remove();
							}
							BLShared.WorkShopDatabaseID = null;
						}
					}

					Node.NodeBusinessLogic nodeBusinessLogic = new Node.NodeBusinessLogic();
					// The selected node becomes the default database for the current schema, and
					// other clients are notified that a database was opened.
					nodeBusinessLogic.SetDefaultDatabase(Convert.ToInt32(frmNodeList.SelectedNodeID), Database.DAShared.ConnectionSettings.Schema);

					_NotificationManager.SendPGNotification(PostgreSQL.Notification.NotificationTypes.OpenDatabase, "");
					SetPanelDataFolderInfo();

					// When the schema is unchanged, the existing rescue node is detached here and
					// kept in RescueNode, so it can be reattached after the tree is rebuilt.
					if (BLShared.RescueDatabaseID != null)
					{
						RescueNode = utMainTree.GetNodeByKey(BLShared.RescueDatabaseID.ToString());
						if (RescueNode != null)
						{
							RescueNode.Remove();
						}
					}

					ClearEnvironment();
					ClearVariables();

					// The newly opened database is added to the expanded list once, so it shows
					// expanded.
					if (!_ExpandedList.Contains(BLShared.CurrentDatabaseID.ToString()))
					{
						_ExpandedList.Add(BLShared.CurrentDatabaseID.ToString());
					}

					DisplayDefaultDatabaseTree(Convert.ToInt32(BLShared.CurrentDatabaseID), false, false, null);

					// After a schema switch the rescue tree is loaded fresh; otherwise a
					// previously present rescue node is reattached. If neither applies, no rescue
					// tree is shown.
					if (oldSchemaName != Database.DAShared.ConnectionSettings.Schema)
					{
						LoadRescueTree(Node.NodeBusinessLogic.TreeNodes, true, null);
					}
					else if (RescueNode != null)
					{
						LoadRescueTree(Node.NodeBusinessLogic.TreeNodes, false, RescueNode);
					}
					// The consistency check runs only if the dialog updated the schema now in use.
					CheckDatabaseConsistency(frmNodeList.UpdatedSchemaList.Contains(Database.DAShared.ConnectionSettings.Schema));
				}
				else if (frmNodeList.CurrentStatus == BLShared.UIStatus.Completted && frmNodeList.CurrentMode == BLShared.UIModes.EditEntry)
				{
					// Only the tree label of the current database is refreshed after an edit;
					// edits to other databases change nothing shown here.
					if (frmNodeList.SelectedNodeID == BLShared.CurrentDatabaseID)
					{
						Views.TreeView.DatabaseView itemDatabase = Node.NodeBusinessLogic.TreeNodes[BLShared.CurrentDatabaseID.Value] as Views.TreeView.DatabaseView;
						UltraTreeNode ultraTreeNode = utMainTree.GetNodeByKey(BLShared.CurrentDatabaseID.ToString());
						if (ultraTreeNode != null)
						{
							ultraTreeNode.Text = itemDatabase.NodeName;
						}
					}
				}
				else if (BLShared.CurrentDatabaseID == null)
				{
					ClearVariables();
					ClearEnvironment();
				}

				// Menus and the background check are refreshed on every path that gets past the
				// rights check, because the data folder may have changed.
				SetDeviceMenu();
				StartBackgroundCheck();

			}
			catch (Exception ex)
			{
				DisplayException(ex, "mnuCreateNew_Click(object sender, EventArgs e)");
			}
			finally
			{
				// The cursor is restored even when an exception was shown.
				Cursor = Cursors.Default;
			}
		}
	}
}
