using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.DomainGraphs;
using UltraWave_Suite.LiveTileView;
using UltraWave_Suite.TimeManagement;

#pragma warning disable CS0169, CS0618, CS1591, CS8618, CS8625

namespace UltraWave_Suite
{
    /// <summary>Main window: menus, trees, grids, panels, and graph host for Ultranalysis Suite 3.</summary>
    public partial class MainForm : Form
    {

        #region Windows Form Designer generated code



        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        #region Fields

        public DelegatePopupNotification m_DelegatePopupNotification;

        public DelegatePopupNew m_DelegatePopup;

        private Process m_LubeUserManualProcess;

        private bool IsQuickView;

        private frmDynamicTrending frmTime;

        private Basic_Trending.frmStaticTrending frmBasic;

        private Infragistics.Win.UltraWinTree.UltraTree _ActiveSurveyList;

        private int? _SourceNodeID;

        private int? _SourceOldNodeParentID;

        private UltraTreeNode m_treeBranchToPaste;

        private bool copyWithData;

        private bool _expandingOrCollapsing;

        private bool _AltPressed;

        private bool _MeasurementDrag;

        private bool _TreeNodeDrag;

        private bool _DragCategories;

        private int? _DragCategoryID;

        private int? _DragNodeID;

        private bool _MeasureAutoExpand;



        private Thread m_StartupCheckUpdatesThread;

        private readonly ManualResetEvent stopThread_StartupCheckUpdates = new ManualResetEvent(false);

        private readonly ManualResetEvent thread_StartupCheckUpdates_Stopped = new ManualResetEvent(false);

        private frmTimeManagement m_frmTimeManagementScheduler;

        private LiveTileViewForm _LiveTileViewForm;

        private bool _DatabaseUpdated;

        private int _ServerIsReadyThreadTimeOut;

        private Stopwatch timePerParse;

        private FileSystemWatcher _StartConfigWatcher;



        private CheckInstall.Base_Classes.License.LicenseLogicReCheck lcheck;



        private UltraWave_Suite.Device.frmDeviceInfo m_frmDeviceInfo;

        private bool isActionCol;

        #endregion



        private System.Windows.Forms.MenuStrip mnuMain;

        private System.Windows.Forms.ToolStripMenuItem mnuSystem;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        private System.Windows.Forms.ToolStripMenuItem mnuExit;

        private System.Windows.Forms.ToolStripMenuItem mnuTreeNodes;

        private System.Windows.Forms.ToolStripMenuItem mnuTNCreateNew;

        private System.Windows.Forms.ToolStripMenuItem mnuTNEdit;

        private System.Windows.Forms.ToolStripMenuItem mnuTNDelete;

        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

        private System.Windows.Forms.ToolStripMenuItem mnuTNCopy;

        private System.Windows.Forms.ToolStripMenuItem mnuTNCut;

        private System.Windows.Forms.ToolStripMenuItem mnuTNPaste;

        private ToolStripMenuItem toolStripMenuItem1;

        private ToolStripMenuItem languageToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator4;

        private ContextMenuStrip cntTreeView;

        private ToolStripMenuItem cntAddNew;

        private ToolStripMenuItem cntEdit;

        private ToolStripMenuItem cntDelete;

        private ToolStripSeparator cntSeparator3;

        private ToolStripMenuItem cntCut;

        private ToolStripMenuItem cntCopy;

        private ToolStripMenuItem cntPaste;

        private ToolStripMenuItem mnuList;

        private ToolStripMenuItem mnuLCreateNew;

        private ToolStripMenuItem mnuLEdit;

        private ToolStripMenuItem mnuLItems;

        private ToolStripMenuItem mnuLICut;

        private ToolStripMenuItem mnuLICopy;

        private ToolStripMenuItem mnuLIPaste;

        private ToolStripMenuItem mnuLIDelete;

        private ToolStripSeparator cntSeparator8;

        private ToolStripMenuItem cntAddtoList;

        private ContextMenuStrip cntListView;

        private ToolStripMenuItem cntListCut;

        private ToolStripMenuItem cntListCopy;

        private ToolStripMenuItem cntListPaste;

        private ToolStripMenuItem cntListDelete;

        private ToolStripMenuItem toolStripMenuItem5;

        private ToolStripMenuItem mnuLDelete;

        private ToolStripSeparator cntSeparator2;

        private ToolStripMenuItem mnuCreateNew;

        private ToolStripMenuItem mnuOpen;

        private ToolStripMenuItem mnuEdit;

        private ToolStripMenuItem mnuDelete;

        private ToolStripSeparator toolStripMenuItem6;

        private ToolStripMenuItem mnuDatabase;

        private ToolStripMenuItem mnuDbNew;



        private ToolStripSeparator toolStripSeparatorAfterImportUASLite;

        private ToolStripMenuItem mnuSysExit;

        private ToolStripMenuItem mnuTreeNode;

        private ToolStripMenuItem mnuTvCreateNode;

        private ToolStripMenuItem mnuTvEdit;

        private ToolStripSeparator mnuTvSeparator1;

        private ToolStripMenuItem mnuTvCut;

        private ToolStripMenuItem mnuTvCopy;

        private ToolStripMenuItem mnuTvPaste;

        private ToolStripMenuItem mnuTvDelete;

        private ToolStripMenuItem mnuListItem;

        private ToolStripMenuItem mnuListCreateList;

        private ToolStripMenuItem mnuListEdit;

        private ToolStripMenuItem mnuListDelete;

        private ToolStripSeparator toolStripMenuItem9;

        private ToolStripMenuItem listItemsToolStripMenuItem;

        private ToolStripMenuItem mnuListItemCut;

        private ToolStripMenuItem mnuListItemCopy;

        private ToolStripMenuItem mnuListItemPaste;

        private ToolStripMenuItem mnuListItemDelete;

        private ToolStripMenuItem mnuUtilities;

        private ToolStripMenuItem mnuHelp;



        private ToolStripMenuItem mnuAbout;

        private ToolStripMenuItem cntNewTreeNode;

        private ToolStripMenuItem cntNewMeasurementNode;

        private ToolStripMenuItem cntNewMeasure;

        private ToolStripSeparator mnuTvSeparator2;

        private ToolStripMenuItem mnuTvAddToList;

        private ToolStripMenuItem mnuTvNewNode;

        private ToolStripMenuItem mnuTvNewMeasurementNode;

        private ToolStripMenuItem mnuTvNewMes;

        private ContextMenuStrip cntMeasure;

        private ToolStripMenuItem cntMeasureEdit;



        private ToolStripMenuItem cntMeasureDelete;

        private ToolStripMenuItem mnuUlSystemImages;

        private ToolStripMenuItem mnuULNodeIcons;

        private ToolStripMenuItem mnuULNavigationImages;

        private ToolStripMenuItem cntSetAlarm;

        private ToolStripSeparator cntSeparator10;

        private ToolStripMenuItem mnuTvSetAlarm;

        private ToolStripSeparator mnuTvSeparator3;

        private ToolStripMenuItem mnuUlAlarmsMain;

        private ToolStripMenuItem mnuUlAlarms;

        private ToolStripMenuItem alarmLevelsToolStripMenuItem;

        private ToolStripMenuItem mnuUlEditAlarms;

        private ToolStripMenuItem databaseToolStripMenuItem;

        private ToolStripMenuItem databaseBackupMenuItem;

        private ToolStripMenuItem databaseRestoreMenuItem;

        private ToolStripSeparator toolStripSeparator10;

        private ToolStripMenuItem mnuReports;

        private ToolStripMenuItem OptionsToolStripMenuItem;

        private ToolStripMenuItem DefaultSettingsMenuItem;

        private ToolStripMenuItem mnuDevice;

        private ToolStripSeparator toolStripSeparator12;

        private ToolStripMenuItem toDoToolStripMenuItem;

        private ToolStripSeparator cntSeparator11;

        private ToolStripMenuItem cntBasicTrendingGraph;

        private ToolStripSeparator toolStripMenuItem24;

        private ToolStripMenuItem eventToolStripMenuItem;

        private ToolStripMenuItem basicTrendingGraphToolStripMenuItem1;

        public Infragistics.Win.UltraWinDock.UltraDockManager udmDocManager;

        public Infragistics.Win.UltraWinDock.AutoHideControl _MainFormAutoHideControl;

        public Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaTop;

        public Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaBottom;

        public Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaLeft;

        public Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaRight;

        private ToolStripSeparator toolStripMenuItem26;

        private ToolStripMenuItem mnuDatabaseSettings;

        private ToolStripMenuItem measurementDetailsToolStripMenuItem;

        private ContextMenuStrip cntEvents;

        private ToolStripMenuItem editToolStripMenuItem;

        private ToolStripMenuItem deleteToolStripMenuItem1;

        private ToolStripSeparator cntSeparator6;

        private ToolStripMenuItem cntPasteAbove;

        private ToolStripMenuItem cntPasteBelow;

        private ToolStripSeparator cntSeparator7;

        private ToolStripMenuItem toolStripMenuItem28;

        private ToolStripMenuItem topPaneToolStripMenuItem;

        private ToolStripMenuItem bottomPaneToolStripMenuItem;

        private ToolStripSeparator cntSeparator5;

        private ToolStripMenuItem cntExpandAll;

        private ToolStripMenuItem cntCollapseAll;

        private ToolStripMenuItem cntAddToDevice;

        private ToolStripSeparator toolStripMenuItem31;

        private ToolStripMenuItem operatorsToolStripMenuItem;

        private ToolStripSeparator toolStripMenuItem34;

        private ToolStripMenuItem markAsReferenceValueToolStripMenuItem;

        private ToolStripMenuItem unMarkAsReferenceValueToolStripMenuItem;



        private ContextMenuStrip cntMesAlarms;

        private ToolStripMenuItem dettachAlarmToolStripMenuItem;

        private ToolStripSeparator toolStripMenuItem35;

        private ToolStripMenuItem toolStripMenuItem36;

        private ToolStripMenuItem loginUsersToolStripMenuItem;



        private ToolStripMenuItem mnuToDevice;



        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar usStateBar;

        private ToolStripMenuItem graphsToolStripMenuItem;

        private ToolStripMenuItem timeDomainToolStripMenuItem;

        private Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager utmMidiManager;

        private ToolStripMenuItem frequencyDomainToolStripMenuItem;

        private ToolStripMenuItem newListSDT270ToolStripMenuItem;

        private ToolStripSeparator toolStripMenuItem30;

        private ToolStripMenuItem cntAddToSDT170;

        private ToolStripMenuItem newListSDT170ToolStripMenuItem;

        private ToolStripSeparator toolStripMenuItem38;

        private ToolStripMenuItem mnuToSDT170;

        private ToolStripMenuItem newListToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator20;

        private ToolStripMenuItem newListToolStripMenuItem1;

        private ToolStripSeparator toolStripMenuItem37;

        private ToolStripMenuItem nodeListToolStripMenuItem;

        private ToolStripMenuItem alarmsToolStripMenuItem;

        private ToolStripMenuItem surveysToolStripMenuItem;



        private ToolStripMenuItem missedMeasurementsToolStripMenuItem;

        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea6;

        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;

        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea9;

        private Infragistics.Win.UltraWinTabControl.UltraTabControl utabTopPane;

        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpTree;

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpSDT270;

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpSDT170;

        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea10;

        private Panel pBottomPane;

        private Infragistics.Win.UltraWinTabControl.UltraTabControl utBottomPane;

        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;

        private Panel pDavFilter;

        private Infragistics.Win.Misc.UltraButton cmdCloseFilter;

        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ueBottomPaneGroup;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDavFilter;

        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ueAlarmTotal;

        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow6;

        internal Infragistics.Win.UltraWinTree.UltraTree utSDT270;

        internal Infragistics.Win.UltraWinTree.UltraTree utSDT170;

        private ToolStripMenuItem importDataManagerDataToolStripMenuItem;

        private ToolStripMenuItem cntDetachAllAlarms;

        private ToolStripSeparator toolStripSeparator6;

        private ToolStrip tsSDT170;

        private ToolStripButton tsbViewMode;

        private ToolStripMenuItem toolStripMenuItem3;

        private ToolStripMenuItem toolStripMenuItemSDTDevice;

        private ToolStripMenuItem uploadFromPCToSDTDeviceToolStripMenuItem;

        private ToolStripMenuItem uploadFromPCToSDT170ToolStripMenuItem;

        private ToolStripMenuItem downloadFromSDT170ToPCToolStripMenuItem;

        private ToolStripMenuItem downloadFromSDTDeviceToPCToolStripMenuItem;

        private ToolStripMenuItem DeviceSurveysToolStripMenuItem;

        private ToolStripMenuItem sDT170SurveysToolStripMenuItem;

        private ToolStripSeparator toolStripMenuItem12;

        private ToolStripMenuItem sDT170Uploads;

        private ToolStripSeparator toolStripSeparator7;

        private ToolStripMenuItem cntListEdit;

        private ToolStripMenuItem eventsToolStripMenuItem;

        private ToolStripMenuItem updateFirmwareToolStripMenuItem;

        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;

        private ToolStripMenuItem toolStripMenuIntelSensors;

        private ToolStripSeparator toolStripSeparator3;

        private ToolStripMenuItem tsmLanguage;

        private ToolStripSeparator toolStripSeparator11;

        private ToolStripMenuItem mnuGenerateDemoData;

        private ToolStripSeparator toolStripSeparator13;

        private ToolStripMenuItem mnuLicenceSetup;

        private ToolStripSeparator toolStripSeparator17;

        private ContextMenuStrip cntNavigationPanel;

        private ToolStripMenuItem loadAllPointToolStripMenuItem;

        private ToolStripSeparator toolStripMenuItem11;

        private ToolStripMenuItem deleteToolStripMenuItem;

        private ToolStripMenuItem allToolStripMenuItem;

        private ToolStripSeparator toolStripMenuItem13;

        private ToolStripSeparator toolStripMenuItem18;

        private ToolStripMenuItem moveHereToolStripMenuItem;

        private ContextMenuStrip cntNavPoint;

        private ToolStripMenuItem moveToolStripMenuItem;

        private ToolStripSeparator toolStripMenuItem19;

        private ToolStripMenuItem deleteToolStripMenuItem2;

        private ToolStripSeparator toolStripMenuItem20;

        private ToolStripMenuItem selectParentToolStripMenuItem;

        private ToolStripMenuItem toolStripMenuItemExportWavefiles;

        private ToolStripMenuItem toolStripMenuItem21;

        private ToolStripMenuItem toolStripMenuItem22;

        private ToolStripSeparator toolStripSeparator18;

        private ToolStripSeparator toolStripSeparator19;

        private ToolStripMenuItem toolStripMenuItem25;

        private ToolStripMenuItem toolStripMenuItem27;

        private Panel pNavMaster;

        private Panel pGotoParent;

        private Panel pFullPath;

        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;

        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;

        private ToolStripSeparator toolStripMenuItem32;

        private ToolStripMenuItem refreshToolStripMenuItem;

        private ToolStripMenuItem rightPaneToolStripMenuItem;

        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;

        private ToolStripMenuItem cntCopyAll;

        private ToolStripSeparator cntSeparator4;

        private Infragistics.Win.Misc.UltraDesktopAlert desktopAlert;

        private ToolStripMenuItem lubeToolStripMenuItem;

        private ToolStripMenuItem lubeConsumptionToolStripMenuItem;

        private ToolStripMenuItem lubeConsumptionComparisonToolStripMenuItem;

        private ToolStripMenuItem exportXMLToolStripMenuItem;

        private ToolStripMenuItem importXMLToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator25;

        private ToolStripMenuItem cntListLubeThingsYouNeedReport;

        private ToolStripSeparator toolStripMenuItem33;

        private ToolStripSeparator toolStripSeparator27;

        private ToolStripSeparator toolStripManualSeparator;

        private ToolStripMenuItem mnuGeneralManual;

        private ToolStripMenuItem mnuLUBEManual;

        private ToolStripMenuItem cntNewAsset;

        private ToolStripMenuItem cntNewMeasurementPoint;

        private ToolStripMenuItem mnuTvNewAsset;

        private ToolStripMenuItem mnuTvNewMeasurementPoint;

        private ToolStripMenuItem cntSetNodeAlarm;

        private ToolStripMenuItem mnuTvSetNodeAlarm;

        private ToolStripSeparator toolStripSeparator29;

        private ToolStripMenuItem importUASLiteDataToolStripMenuItem;

        private Infragistics.Win.UltraWinForm.UltraFormDockArea _MainForm_UltraFormManager_Dock_Area_Left;

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;

        private Infragistics.Win.UltraWinForm.UltraFormDockArea _MainForm_UltraFormManager_Dock_Area_Right;

        private Infragistics.Win.UltraWinForm.UltraFormDockArea _MainForm_UltraFormManager_Dock_Area_Top;

        private Infragistics.Win.UltraWinForm.UltraFormDockArea _MainForm_UltraFormManager_Dock_Area_Bottom;

        private ToolStripMenuItem exportTreeStructureXMLMenuItem;

        private ToolStripMenuItem exportTreeStructureMeasurementDataXMLMenuItem;

        private ToolStripMenuItem cntMeasureHide;

        private ToolStripSeparator toolStripSeparatorHideMeasure;

        private ToolStripMenuItem importUAS4DataToolStripMenuItem;

        private ToolStripMenuItem mnuSysLogout;

        private Infragistics.Win.Misc.UltraDesktopAlert notificationAlert;

        private ToolStripMenuItem refreshToolStripMenuItem1;

        private ToolStripSeparator cntSeparator1;

        private BackgroundWorker backgroundWorker1;

        private ToolStripMenuItem assetConditionReportToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator21;

        private ToolStripMenuItem archiveMeasurementToolStripMenuItem;

        private ToolStripMenuItem shortCut1ToolStripMenuItem;
        private ToolStripSeparator mnuUtilitiesStripSeparator5;

        private ToolStripMenuItem mnuWaveBasicAnalysis;

        private ToolStripMenuItem mnuExportToISeeJSON;

        private ToolStripMenuItem mnuLubricationBearingDatabase;

        private ToolStripMenuItem mnuAboutUpdate;
        private ToolStripSeparator mnuLubricationBearingSeparator;
        private ToolStripMenuItem mnuToDoList;
        private ToolStripSeparator cntSeparator9;
        private ToolStripMenuItem cntIntervalComplianceIndicator;
        private ToolStripMenuItem cntAssetStatus;
        private ToolStripMenuItem cntSendToWorkshop;
        private ToolStripMenuItem cntInOperationStatus;
        private ToolStripMenuItem cntRedundancyStatus;

        private ToolStripMenuItem mnuShowIntervalComplianceKPI;
        private ToolStripMenuItem mnuMessages;

        private ToolStripMenuItem mnuConnectedDevice;

        #endregion

    }
}
#pragma warning restore CS0169, CS0618, CS1591, CS8618, CS8625
