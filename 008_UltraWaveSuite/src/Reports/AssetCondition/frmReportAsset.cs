/*
 * Lets the user choose parts of an asset tree, write condition notes and attach a picture for each
 * asset, and then build a Crystal Reports asset condition report from the checked nodes. SetTree
 * copies the main tree and hides workshop and category nodes. BuildParams then walks the copy and
 * turns the remaining nodes into a preorder list of AssetConditonParam objects in _Params. Tree
 * select and check events read from that list and write to it, and edits are saved per node
 * through ReportBusinessLogic. Clicking View runs two background workers one after the other: the
 * first fills the node, measurement and summary datasets from the selected params and binds them
 * to a new report, and the second sets the report's captions and header parameters before the
 * viewer opens and this form minimizes. Only one form is kept at a time through GetInstance, and
 * closing the form clears it.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinTree;

using UltraWave_Suite.Views;
using UltraWave_Suite.Views.Alarm;
using UltraWave_Suite.Views.TreeView;

using UltraWave_Suite.Node;
using UltraWave_Suite.Grease;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Lube;
using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.SystemImage;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Navigation;

using CrystalDecisions.CrystalReports.Engine;


namespace UltraWave_Suite.Reports.AssetCondition
{
    /// <summary>
    /// Holds both the editing UI and the logic that builds the report. While a form is open, the
    /// static instance field makes every GetInstance call return that same window.
    /// </summary>
    public class frmReportAsset : Form
    {
        /// <summary>
        /// Param of the node that was selected last, or null when the selected tree node has no
        /// entry in _Params. The six text handlers, the picture buttons, the context menu and both
        /// save paths all work on this object.
        /// </summary>
        private AssetConditonParam _CurrentParam;
        /// <summary>
        /// Created by BackgroundPrepareData_DoWork, filled with parameters by InitReport and handed
        /// to the viewer. cmdView_Click disposes it before each new build, and it stays null when
        /// the selected params produce no node row.
        /// </summary>
        private ReportClass _Report;
        /// <summary>
        /// SQL fragment passed to MeasureDetailsBusinessLogic.GetMeasurementList for every
        /// category. It is rebuilt at the start of each data preparation run, from the date range
        /// when chkDateRange is checked, and holds only the ordering clause otherwise.
        /// </summary>
        private string _Filter;
        /// <summary>
        /// Logo paths loaded by ReadReportSettings and edited in cmdSettings_Click. InitReport
        /// passes a path on to the report only when File.Exists confirms the file is there, so a
        /// stale path falls back to an empty picture path.
        /// </summary>
        private string _CompanyLogoPath;
        private string _AssetOwnerLogoPath;

        #region Instance

        /// <summary>
        /// The single open form. GetInstance sets it, and remover clears it to null when that form
        /// closes.
        /// </summary>
        private static frmReportAsset instance;

        /// <summary>
        /// Creates and shows the form on the first call, because the two-argument constructor calls
        /// Show. Later calls return the same form and only restore it when it is minimized.
        /// FormClosed is hooked to remover, so the next call after a close builds a fresh form with
        /// a fresh copy of the tree.
        /// </summary>
        public static frmReportAsset GetInstance(Form mainForm, UltraTree mainTree)
        {
            if (frmReportAsset.instance == null)
            {
                frmReportAsset.instance = new frmReportAsset(mainForm, mainTree);
                frmReportAsset.instance.ShowInTaskbar = true;
                frmReportAsset.instance.FormClosed += new FormClosedEventHandler(remover);
            }
            else if (frmReportAsset.instance.WindowState == FormWindowState.Minimized)
            {
                frmReportAsset.instance.WindowState = FormWindowState.Normal;
            }
            return frmReportAsset.instance;
        }

        /// <summary>
        /// Close raises FormClosed, which runs remover. The static field is therefore cleared as
        /// part of closing and is not cleared here.
        /// </summary>
        public static void ReleaseInstance()
        {
            if (frmReportAsset.instance != null)
            {
                frmReportAsset.instance.Close();
            }
        }

        #endregion

        #region Resource Manager

        /// <summary>
        /// The four managers read localized strings from different resource sets in this assembly,
        /// each with BLShared.CurrentUICulture. The same key can therefore give different texts
        /// depending on which manager is asked: GetIntervalStr and GetImageName both use keys
        /// String77 to String80, but through different managers.
        /// </summary>
        private System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.Reports.ReportStrings", System.Reflection.Assembly.GetExecutingAssembly());
        private System.Resources.ResourceManager _LubeResManager = new System.Resources.ResourceManager("UltraWave_Suite.Reports.Lube.ConsumptionComparison.ConsumptioncomparisonStrings", System.Reflection.Assembly.GetExecutingAssembly());
        private System.Resources.ResourceManager _ResManagerAlarmStrings = new System.Resources.ResourceManager("UltraWave_Suite.Alarm.AlarmStrings", System.Reflection.Assembly.GetExecutingAssembly());
        private System.Resources.ResourceManager _ResNodeManager = new System.Resources.ResourceManager("UltraWave_Suite.Node.NodeStrings", System.Reflection.Assembly.GetExecutingAssembly());
        #endregion

        #region Private Parameters

        /// <summary>
        /// Flat list of params built once by SetTree, in preorder, so every ancestor comes before
        /// its descendants. It decides the row order of the report, and every lookup by NodeID is a
        /// linear Find over it.
        /// </summary>
        private List<AssetConditonParam> _Params = new List<AssetConditonParam>();
        private Node.NodeBusinessLogic _NodeManager = new Node.NodeBusinessLogic();
        /// <summary>
        /// The alarm manager only turns alarm level IDs into display names for the node, summary
        /// and measurement rows.
        /// </summary>
        private UltraWave_Suite.Alarm.AlarmBusinessLogic _AlarmManager = new UltraWave_Suite.Alarm.AlarmBusinessLogic(true);
        private ReportBusinessLogic _ReportManager = new ReportBusinessLogic();

        /// <summary>
        /// The DoWork and RunWorkerCompleted handlers are attached in frmReportAsset_Load.
        /// backgroundPrepareData always runs first, and its completion handler starts
        /// backgroundShowReport only when the data step neither failed nor was cancelled.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundPrepareData = new System.ComponentModel.BackgroundWorker();
        private System.ComponentModel.BackgroundWorker backgroundShowReport = new System.ComponentModel.BackgroundWorker();
        #endregion

        #region General Settings

        /// <summary>
        /// Report header values shared by every node. ReadReportSettings loads them from setting
        /// node 0, cmdSettings_Click edits and saves them, and InitReport writes them into the main
        /// report and its first subreport.
        /// </summary>
        private string _Company = string.Empty;
        private string _AssetOwner = string.Empty;
        private string _Inspector = string.Empty;
        private string _Certification = string.Empty;
        private string _ReportLocation = string.Empty;
        #endregion

        #region Constructor

        /// <summary>
        /// This constructor loads no tree and does not show the form. _Params stays empty, so a
        /// View click on this form always ends in the cancelled, no-data message.
        /// </summary>
        public frmReportAsset()
        {
            InitializeComponent();
            Width = 1200;
            Height = 800;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// SetTree runs before Show. _Params and the active node therefore exist before Load fires.
        /// Show(mainForm) makes the main form the owner of this window.
        /// </summary>
        public frmReportAsset(Form mainForm, UltraTree mainTree)
        {
            InitializeComponent();
            Width = 1200;
            Height = 800; 
            TopLevel = true;
            StartPosition = FormStartPosition.CenterParent;
            SetTree(mainTree);
            Show(mainForm);
        }

        #endregion

        /// <summary>
        /// Unhooks itself and clears the static instance, so GetInstance never hands out a form
        /// that has been closed and disposed.
        /// </summary>
        private static void remover(object sender, FormClosedEventArgs e)
        {
            instance.FormClosed -= new FormClosedEventHandler(remover);
            instance = null;
        }
        
        /// <summary>
        /// Attaches the worker handlers here, so each handler is attached once per form. The date
        /// pickers start enabled only when the range box is already checked, which matches what
        /// chkDateRange_CheckedChanged does later.
        /// </summary>
        private void frmReportAsset_Load(object sender, EventArgs e)
        {
            dtpFromDate.Enabled = chkDateRange.Checked;
            dtpToDate.Enabled = chkDateRange.Checked;
            backgroundPrepareData.DoWork += new DoWorkEventHandler(BackgroundPrepareData_DoWork);
            backgroundPrepareData.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundPrepareData_RunWorkerCompleted);
            
            backgroundShowReport.DoWork += new DoWorkEventHandler(BackgroundShowReport_DoWork);
            backgroundShowReport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundShowReport_RunWorkerCompleted);
            
            toolTip.ToolTipIcon = ToolTipIcon.Info;
            // The String67 resource is filled with the arguments 4 and "cm". The same text is set
            // as the tooltip of both the picture box and the select picture button.
            string text = string.Format(_ResManager.GetString("String67", BLShared.CurrentUICulture), 4, "cm");
            toolTip.SetToolTip(pictureBox, text);
            toolTip.AutoPopDelay = 6000;
            toolTip.UseFading = true;
            toolTip.SetToolTip(SelectPictureBtn, text);
            text = _ResManager.GetString("String87", BLShared.CurrentUICulture);
            toolTip.SetToolTip(DoNotPrintEmptyAssetBtn, text);
            // The String66 placeholder appears in dark gray in all six note editors whenever they
            // are empty, through SetNullText.
            text = _ResManager.GetString("String66", BLShared.CurrentUICulture);
            SetNullText(CriticalityTxt, text);
            SetNullText(DescriptionTxt, text);
            SetNullText(ConditionTxt, text);
            SetNullText(SituationTxt, text);
            SetNullText(RecommendationTxt, text);
            SetNullText(CommentsTxt, text);
            // Dates are formatted with the PC culture, while labels and messages use the UI
            // culture.
            dtpFromDate.FormatProvider = BLShared.PCCulture;
            dtpToDate.FormatProvider = BLShared.PCCulture;
            // Makes sure the To date is not before the From date and sets its minimum before the
            // user can edit either one.
            SetMinimumDate();
        }

        private void SetNullText(Infragistics.Win.UltraWinEditors.UltraTextEditor control, string text)
        {
            control.NullText = text;
            control.NullTextAppearance.ForeColor = System.Drawing.Color.DarkGray;
        }

        /// <summary>
        /// Fills the local tree from the main tree and builds _Params from it. Any failure is
        /// wrapped in an SDTException that carries this form's type name and "SetTree".
        /// </summary>
        public void SetTree(UltraTree mainTree)
        {
            try
            {
                // The main tree is copied by binary serialization into a separate buffer. Check
                // boxes, hidden nodes and selection changes here therefore never touch the main
                // form's tree.
                MemoryStream memoryStream = new System.IO.MemoryStream();
                mainTree.SaveAsBinary(memoryStream);
                byte[] buffer = memoryStream.ToArray();
                memoryStream.Close();

                utMainTree.LoadFromBinary(new System.IO.MemoryStream(buffer));
                // Check boxes on every node are what drive AssetConditonParam.Selected through
                // utMainTree_AfterCheck and CheckNodeParam.
                utMainTree.Override.NodeStyle = NodeStyle.CheckBox;
                utMainTree.ExpandAll();

                // Loads the global header settings and the saved state of the empty-asset check
                // box before any node param is built.
                ReadReportSettings();

                // Update Navigation Vector before Reading TreeView
                NaviBusinessLogic.RetreiveNaviPoint();

                // Only the top-level nodes are enumerated here. BuildParams recurses into the
                // children itself.
                using (NodeEnumerator en = utMainTree.Nodes.GetEnumerator())
                {
                    while (en.MoveNext())
                    {
                        UltraTreeNode treeNode = en.Current;
                        BuildParams(treeNode);
                    }
                }

                // Activates the first child of the first root, or the root itself when it has no
                // children. Setting Selected raises AfterSelect, which loads that node's texts,
                // picture and alarm colours into the editors.
                if (utMainTree.Nodes.Count > 0)
                {
                    if (utMainTree.Nodes[0].Nodes.Count > 0)
                    {
                        utMainTree.ActiveNode = utMainTree.Nodes[0].Nodes[0];
                    }
                    else
                    {
                        utMainTree.ActiveNode = utMainTree.Nodes[0];
                    }
                    utMainTree.ActiveNode.Selected = true;
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "SetTree");
            }
        }

        /// <summary>
        /// Only the six note editors follow the value passed in. The status panels get the neutral
        /// control colour and lose their borders only when disabling, because UpdateAlarmStatus
        /// restyles them after enabling.
        /// </summary>
        private void EnableSettings(bool value)
        {
            RecommendationTxt.Enabled = value;
            DescriptionTxt.Enabled = value;
            ConditionTxt.Enabled = value;
            CriticalityTxt.Enabled = value;
            SituationTxt.Enabled = value;
            CommentsTxt.Enabled = value;
            if (!value)
            {
                AlarmStatusPanel.Appearance.BackColor = SystemColors.Control;
                LubStatusPanel.Appearance.BackColor = SystemColors.Control;
                AlarmStatusPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
                LubStatusPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            }
        }

        /// <summary>
        /// Colours the two status panels from the current param. A panel gets a raised border only
        /// when the matching alarm status object is present. With no current param, both panels
        /// return to the neutral control colour with no border.
        /// </summary>
        private void UpdateAlarmStatus()
        {
            if (_CurrentParam != null)
            {
                AlarmStatusPanel.Appearance.BackColor = _CurrentParam.GetAlarmColor();
                LubStatusPanel.Appearance.BackColor = _CurrentParam.GetLubeAlarmColor();

                if (_CurrentParam.AlarmStatus != null)
                {
                    AlarmStatusPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
                }
                else
                {
                    AlarmStatusPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
                }
                if (_CurrentParam.LubeAlarmStatus != null)
                {
                    LubStatusPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
                }
                else
                {
                    LubStatusPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
                }
            }
            else
            {
                AlarmStatusPanel.Appearance.BackColor = SystemColors.Control;
                LubStatusPanel.Appearance.BackColor = SystemColors.Control;
                AlarmStatusPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
                LubStatusPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            }
        }

        private void UpateReportGraphLink(bool enabled)
        {
        }

        /// <summary>
        /// Builds the entry for a category node below a measurement point and hides that node in
        /// the tree. Category nodes therefore cannot be selected for editing, and their data
        /// reaches the report only through the parent measurement point.
        /// </summary>
        private MeasConditionParam CreateMeasParam(UltraTreeNode treeNode, Int32 _ParentNodeID)
        {
            treeNode.Visible = false;
            int _NodeID = Convert.ToInt32(treeNode.Key);
            MeasConditionParam _Param = new MeasConditionParam();
            _Param.NodeID = _NodeID;
            _Param.ParentID = _ParentNodeID;
            _Param.NodeName = treeNode.Text;
            _Param.NodePath = treeNode.FullPath;
            // The cast assumes every child of a measurement point is a CategoryView in
            // NodeBusinessLogic.TreeNodes. Alarm levels are copied only when they are set, so
            // otherwise the param keeps its own defaults.
            CategoryView catNode = Node.NodeBusinessLogic.TreeNodes[_NodeID] as CategoryView;
            if (catNode.AlarmLevel != null)
            {
                _Param.AlarmStatus = catNode.AlarmLevel;
            }
            if (catNode.LubeAlarmLevel != null)
            {
                _Param.LubeAlarmStatus = catNode.LubeAlarmLevel;
            }
            _Param.IsLubrication = catNode.IsLubrication;
            // The dynamic and static flags are filled only when BLShared.IsSDT270XxDataFolder is
            // true. They combine the raw and heterodyned variants of each sensor kind.
            if (BLShared.IsSDT270XxDataFolder)
            {
                _Param.ConfigDy = catNode.CategorySensor.IsDynamicHeterodyned || catNode.CategorySensor.IsDynamicRaw;
                _Param.ConfigSt = catNode.CategorySensor.IsStaticHeterodyned || catNode.CategorySensor.IsStaticRaw;
            }
            return _Param;
        }

        /// <summary>
        /// Global settings are stored under node ID 0, the same ID that cmdSettings_Click and the
        /// FormClosing handler save to. Keys that this switch does not list are ignored.
        /// </summary>
        private void ReadReportSettings()
        {
            IDictionary<ReportBusinessLogic.ReportSettingType, string> _Settings = _ReportManager.GetSetting(0);
            foreach (KeyValuePair<ReportBusinessLogic.ReportSettingType, string> _Setting in _Settings)
            {
                switch (_Setting.Key)
                {
                    case ReportBusinessLogic.ReportSettingType.CompanyName:
                        _Company = _Setting.Value;
                        break;
                    case ReportBusinessLogic.ReportSettingType.Inspector:
                        _Inspector = _Setting.Value;
                        break;
                    case ReportBusinessLogic.ReportSettingType.CompanyLogoPath:
                        _CompanyLogoPath = _Setting.Value;
                        break;
                    case ReportBusinessLogic.ReportSettingType.Certification:
                        _Certification = _Setting.Value;
                        break;
                    case ReportBusinessLogic.ReportSettingType.AssetOwnerName:
                        _AssetOwner = _Setting.Value;
                        break;
                    case ReportBusinessLogic.ReportSettingType.AssetOwnerLogoPath:
                        _AssetOwnerLogoPath = _Setting.Value;
                        break;
                    case ReportBusinessLogic.ReportSettingType.ReportLocation:
                        _ReportLocation = _Setting.Value;
                        break;

                    // A missing or unparsable value leaves the box unchecked. Boolean.TryParse
                    // ignores case, so "true" and "True" both check it.
                    case ReportBusinessLogic.ReportSettingType.RemoveEmptyAsset:
                        Boolean _Value = false;
                        if (!Boolean.TryParse(_Setting.Value, out _Value))
                        {
                            _Value = false;
                        }
                        DoNotPrintEmptyAssetBtn.Checked = _Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Copies the six saved note texts for one node into its param. Keys that are not listed,
        /// such as the global ones, are skipped, and texts with no saved value keep their default.
        /// </summary>
        private void ReadNodeReportSettings(AssetConditonParam param)
        {
            IDictionary<ReportBusinessLogic.ReportSettingType, string> _Settings = _ReportManager.GetSetting(Convert.ToInt32(param.NodeID));
            foreach (KeyValuePair<ReportBusinessLogic.ReportSettingType, string> _Setting in _Settings)
            {
                switch (_Setting.Key)
                {
                    case ReportBusinessLogic.ReportSettingType.Description:
                        param.Description = _Setting.Value;
                        break;
                    case ReportBusinessLogic.ReportSettingType.Criticality:
                        param.Criticality = _Setting.Value;
                        break;
                    case ReportBusinessLogic.ReportSettingType.Situation:
                        param.Situation = _Setting.Value;
                        break;
                    case ReportBusinessLogic.ReportSettingType.Recommendation:
                        param.Recommendation = _Setting.Value;
                        break;
                    case ReportBusinessLogic.ReportSettingType.Comments:
                        param.Comments = _Setting.Value;
                        break;
                    case ReportBusinessLogic.ReportSettingType.Condition:
                        param.Condition = _Setting.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Recursive preorder walk that creates one AssetConditonParam for each database or tree
        /// node. A node whose children are categories becomes a measurement point, and those
        /// categories become MeasConditionParams under it instead of being walked further.
        /// </summary>
        private void BuildParams(UltraTreeNode treeNode)
        {
            int _Nodeid = Convert.ToInt32(treeNode.Key);
            int? _ParentNodeID = null;
            if (treeNode.Parent != null)
            {
                _ParentNodeID = Convert.ToInt32(treeNode.Parent.Key);
            }

            AssetConditonParam _Param = new AssetConditonParam();
            _Param.NodeID = _Nodeid;
            _Param.ParentID = _ParentNodeID;
            _Param.NodeName = treeNode.Text;
            _Param.NodePath = treeNode.FullPath;
            // The initial selection comes from the check state that was copied with the tree.
            _Param.Selected = treeNode.CheckedState == CheckState.Checked;

            NodeBaseView _Node = Node.NodeBusinessLogic.TreeNodes[_Nodeid] as NodeBaseView;

            // Saved notes are read for every node before any visibility or type filtering.
            ReadNodeReportSettings(_Param);

            // A node is hidden when it is named like the workshop database (case-insensitive) or
            // has the Workshop operation type. It can still get a param below, but without a
            // picture, because pictures are loaded only for visible nodes.
            if((_Node.NodeName.ToLower() == BLShared.WorkShopDatabaseName.ToLower()) || (_Node.AssetOperationType == Node.NodeBusinessLogic.AssetOperationTypes.Workshop))
            {
                treeNode.Visible = false;
            }

            // Category nodes reached here are only hidden. The type check below leaves them out of
            // _Params.
            if (_Node.TreeNodeType == Node.NodeBusinessLogic.TreeNodeTypes.Category)
            {
                treeNode.Visible = false;
            }

            // Nodes of any other type, categories included, produce no param, and their subtrees
            // are not walked.
            if (_Node.TreeNodeType == Node.NodeBusinessLogic.TreeNodeTypes.Database || _Node.TreeNodeType == Node.NodeBusinessLogic.TreeNodeTypes.TreeNode)
            {
                _Param.IsRoot = _Node.TreeNodeType == Node.NodeBusinessLogic.TreeNodeTypes.Database;
                // Example: a tree node whose children are categories becomes MeasurentPoint. A
                // Database node with child tree nodes becomes Database, and a plain tree node with
                // child tree nodes becomes Asset.
                if (_Node.ChildNodeType == Node.NodeBusinessLogic.ChildNodeTypes.Category)
                {
                    _Param.NodeType = AssetConditonParam.AssetType.MeasurentPoint;
                }
                else
                {
                    if (_Param.IsRoot)
                    {
                        _Param.NodeType = AssetConditonParam.AssetType.Database;
                    }
                    else
                    {
                        _Param.NodeType = AssetConditonParam.AssetType.Asset;
                    }
                }

                // Only TreeNode entries carry alarm levels here. Database roots keep no
                // AlarmStatus or LubeAlarmStatus.
                if (_Node.TreeNodeType == Node.NodeBusinessLogic.TreeNodeTypes.TreeNode)
                {
                    if ((_Node as TreeNodeView).AlarmLevel != null)
                    {
                        _Param.AlarmStatus = (_Node as TreeNodeView).AlarmLevel;
                    }
                    if ((_Node as TreeNodeView).LubeAlarmLevel != null)
                    {
                        _Param.LubeAlarmStatus = (_Node as TreeNodeView).LubeAlarmLevel;
                    }
                }

                // A picture saved for the report wins. Otherwise the navigation image attached to
                // the node is used, when there is one.
                if (treeNode.Visible)
                {
                    _Param.NodeImage = _ReportManager.GetNodeReportPicture(_Nodeid);
                    if (_Param.NodeImage == null)
                    {
                        ImageBusinessLogic _ImageManager = new ImageBusinessLogic();
                        SysImage modelImage = _ImageManager.RetrieveNavigationImageAttachWithNode(System.Convert.ToInt32(_Nodeid));
                        if (modelImage != null)
                        {
                            // The navigation image is shrunk to at most 400 by 400, the navigation
                            // point is drawn on it using the original image and its name, and the
                            // result is stored as bytes in a new SysImage.
                            Image image = ImageBusinessLogic.ShrinkImage(modelImage.OriginalSystemImage, 400, 400);
                            Image modelImageAttachNavigationPoint = NaviBusinessLogic.BuildNodeImageWithNaviPoint(_Nodeid, image, modelImage.OriginalSystemImage, modelImage.ImageName);
                            System.Drawing.ImageConverter _Converter = new System.Drawing.ImageConverter();
                            _Param.NodeImage = new SysImage((byte[])_Converter.ConvertTo(modelImageAttachNavigationPoint, typeof(byte[])));
                        }
                    }
                }
                // The localized caption ("database", "asset" or "measurement point" kind) chosen
                // by GetNodeNameLabel for this node type.
                _Param.NodeNameLabel = GetNodeNameLabel(_Param.NodeType);

                // The param is added before its children are processed. This keeps _Params, and so
                // the report rows, in parent-before-child order.
                _Params.Add(_Param);

                switch (_Param.NodeType)
                {
                    // The children of a measurement point are collected into MeasSettingsChilds.
                    // Their own children are never visited.
                    case AssetConditonParam.AssetType.MeasurentPoint:
                        using (NodeEnumerator en = treeNode.Nodes.GetEnumerator())
                        {
                            while (en.MoveNext())
                            {
                                UltraTreeNode childNode = en.Current;                                
                                _Param.MeasSettingsChilds.Add(CreateMeasParam(childNode, _Nodeid));
                            }
                        }
                        break;
                    default:
                        {
                            using (NodeEnumerator en = treeNode.Nodes.GetEnumerator())
                            {
                                while (en.MoveNext())
                                {
                                    UltraTreeNode childNode = en.Current;
                                    BuildParams(childNode);
                                }
                            }
                        }
                        break;
                }
            }
        }        

        /// <summary>
        /// Maps the node type to its localized label. Any other type, including null, falls back to
        /// String53.
        /// </summary>
        private string GetNodeNameLabel(AssetConditonParam.AssetType? _NodeType)
        {
            if (_NodeType == AssetConditonParam.AssetType.Database)
            {
                return _ResManager.GetString("String84", BLShared.CurrentUICulture);
            }
            if (_NodeType == AssetConditonParam.AssetType.Asset)
            {
                return _ResManager.GetString("String85", BLShared.CurrentUICulture);
            }
            if (_NodeType == AssetConditonParam.AssetType.MeasurentPoint)
            {
                return _ResManager.GetString("String86", BLShared.CurrentUICulture);
            }
            return _ResManager.GetString("String53", BLShared.CurrentUICulture);
        }

        /// <summary>
        /// Adds one row to the summary dataset, which feeds the first subreport. Only database and
        /// asset params are passed here by BackgroundPrepareData_DoWork.
        /// </summary>
        private void AddSummaryDataRow(AssetSummary ds, AssetConditonParam param)
        {
            DataRow _Row = ds.SummaryTable.NewRow();
            _Row["NodeID"] = param.NodeID;
            string _MissingLevelName = null;
            // When BuildAlarmStatus returns null, the row gets status 0 and an empty alarm text
            // instead of a DB null.
            int? _AlarmStatus =  param.BuildAlarmStatus(out _MissingLevelName);

            if (_AlarmStatus != null)
            {
                _Row["AlarmStatus"] = _AlarmStatus;
                _Row["AlarmStr"] = _AlarmManager.GetAlarmLevelName(_AlarmStatus);
            }
            else
            {
                _Row["AlarmStatus"] = 0;
                _Row["AlarmStr"] = string.Empty;
            }
            
            _Row["NodeName"] = param.NodeName;
            _Row["NodeNameLabel"] = param.NodeNameLabel;
            // The root's path is left out of the summary row. Every other node shows its full tree
            // path.
            if (!param.IsRoot)
            {
                _Row["NodePath"] = param.NodePath;
            }
            _Row["Condition"] = param.Condition;

            ds.SummaryTable.Rows.Add(_Row);
        }

        /// <summary>
        /// True only when all six note texts are null or empty. For example, a param with only
        /// Comments filled in counts as not empty.
        /// </summary>
        private bool IsEmptyData(AssetConditonParam param)
        {
            if (string.IsNullOrEmpty(param.Description) &&
                string.IsNullOrEmpty(param.Condition) &&
                string.IsNullOrEmpty(param.Criticality) &&
                string.IsNullOrEmpty(param.Situation) &&
                string.IsNullOrEmpty(param.Comments) &&
                string.IsNullOrEmpty(param.Recommendation))
            {
                return true;
            }

            return false;
        }

        
        /// <summary>
        /// Adds one row for a selected param to NodeTable, which the main report and its second
        /// subreport read.
        /// </summary>
        private void AddNodeDataRow(AssetConditionDataSet ds, AssetConditonParam param)
        {
            DataRow _Row = ds.NodeTable.NewRow();            
            // UserID is always written as 1.
            _Row["UserID"] = 1;
            _Row["NodeID"] = param.NodeID;
            _Row["NodeName"] = param.NodeName;
            _Row["NodeNameLabel"] = param.NodeNameLabel;
            _Row["NodePath"] = param.NodePath;
            // NodeType is stored as the enum's hash code. GetNodeTypeStr compares against that
            // same number.
            _Row["NodeType"] = param.NodeType.GetHashCode();
            // Without an alarm level, only the localized "not assigned" text is written and the
            // status column is left unset. The same applies to the lube alarm below.
            if (param.AlarmStatus != null)
            {
                _Row["AlarmStatus"] = param.AlarmStatus.LevelID;
                _Row["AlarmStr"] = _AlarmManager.GetAlarmLevelName(param.AlarmStatus.LevelID);
            }
            else
            {
                _Row["AlarmStr"] = _ResManagerAlarmStrings.GetString("z_msgalarmnotassigned", BLShared.CurrentUICulture);
            }
            if (param.LubeAlarmStatus != null)
            {
                _Row["LubeAlarmStatus"] = param.LubeAlarmStatus.LevelID;
                _Row["LubeAlarmStr"] = UltraWave_Suite.Lube.LubeAlarmBusinessLogic.GetLubeAlarmLevelName(param.LubeAlarmStatus.Status);
            }
            else
            {
                _Row["LubeAlarmStr"] = _ResManagerAlarmStrings.GetString("z_msgalarmnotassigned", BLShared.CurrentUICulture);
            }

            if (param.NodeImage != null)
            {
                _Row["NodeImage"] = param.NodeImage.ImageData;
            }
            _Row["NodeID"] = param.NodeID;
            _Row["Description"] = param.Description;
            _Row["Condition"] = param.Condition;
            _Row["Criticality"] = param.Criticality;
            _Row["Situation"] = param.Situation;
            _Row["Comments"] = param.Comments;
            _Row["Recommendation"] = param.Recommendation;

            // Hide is true only when the empty-asset box is checked, the param is not a
            // measurement point and IsEmptyData holds. For example, an asset with no notes is
            // hidden, while a measurement point with no notes still prints.
            if (this.DoNotPrintEmptyAssetBtn.Checked)
            {
                if (param.NodeType != AssetConditonParam.AssetType.MeasurentPoint)
                {
                    _Row["Hide"] = IsEmptyData(param);
                }
                else
                {
                    _Row["Hide"] = false;
                }
            }
            else
            {
                _Row["Hide"] = false;
            }

            ds.NodeTable.Rows.Add(_Row);
        }

        /// <summary>
        /// Builds "count unit" from the category interval. For example, a Week interval of 2 gives
        /// "2 " followed by the String79 text from the node resources. An unlisted interval type
        /// gives an empty string.
        /// </summary>
        private string GetIntervalStr(MeasurementNode measNode)
        {
            switch (measNode.CategoryDetail.IntervelType)
            {
                case Node.NodeBusinessLogic.CategoryIntervels.Month:
                    return string.Format("{0} {1}", System.Convert.ToInt32(measNode.CategoryDetail.CategoryIntervel), _ResNodeManager.GetString("String80", BLShared.CurrentUICulture));
                
                case Node.NodeBusinessLogic.CategoryIntervels.Week:
                    return string.Format("{0} {1}", System.Convert.ToInt32(measNode.CategoryDetail.CategoryIntervel), _ResNodeManager.GetString("String79", BLShared.CurrentUICulture));
                
                case Node.NodeBusinessLogic.CategoryIntervels.Day:
                    return string.Format("{0} {1}", System.Convert.ToInt32(measNode.CategoryDetail.CategoryIntervel), _ResNodeManager.GetString("String78", BLShared.CurrentUICulture));
                
                case Node.NodeBusinessLogic.CategoryIntervels.Hour:
                    return string.Format("{0} {1}", System.Convert.ToInt32(measNode.CategoryDetail.CategoryIntervel), _ResNodeManager.GetString("String77", BLShared.CurrentUICulture));
            }
            return string.Empty;
        }

        /// <summary>
        /// Record time converted to whole seconds with " sec." appended.
        /// </summary>
        private string GetAcquisitionTimeStr(MeasurementNode measNode)
        {
            return System.Convert.ToInt32(measNode.CategoryDetail.Recordtime).ToString() + " sec.";
        }

        /// <summary>
        /// The stored sample rate is divided by 1000 only when BLShared.IsSDT340DataFolder is true.
        /// Integer division drops the remainder, so 44100 becomes "44 ksps". In every other case
        /// the stored value is printed as it is, followed by " ksps".
        /// </summary>
        private string GetSamplerateStr(MeasurementNode measNode)
        {
            int value = System.Convert.ToInt32(measNode.CategoryDetail.Samplerate);
            if (BLShared.IsSDT340DataFolder)
            {
                value = value / 1000;
            }
            return value.ToString() + " ksps";
        }

        /// <summary>
        /// Builds the alarm threshold text for one category from its alarm definitions. Each
        /// definition falls into one of four slots (US, PEAK, MAXRMS or CREST), using the trigger
        /// field, and is labelled with a localized name and the alarm's report string.
        /// </summary>
        private string GetAlarmSettings(MeasurementNode measNode, List<MeasureDetails> _MeasList)
        {
            string _Result = string.Empty;
            List<AlarmHeaderView> _Alarms = _NodeManager.RetrieveAlarmViews(Convert.ToInt32(measNode.NodeID));
            String _US = null;
            String _PEAK = null;
            String _MAXRMS = null;
            String _CREST = null;

            UltraWave_Suite.Measurement.MeasurementBusinessLogic _MeasurementManager = new UltraWave_Suite.Measurement.MeasurementBusinessLogic(measNode);
            foreach (AlarmHeaderView _Alarm in _Alarms)
            {
                double? _Hihi = null;
                double? _Hi = null;
                // The latest measured values for the alarm's trigger field are fetched into two
                // nullable doubles and passed to GetReportString.
                _MeasurementManager.RetrieveLastMeasurementValue(_Alarm.TriggerField, out _Hihi, out _Hi);
                // Each slot holds one line, so a later alarm in the same slot replaces an earlier
                // one. Temperature and RPM alarms also go into the US slot.
                if (_Alarm.TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.USRMS ||
                    _Alarm.TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration)
                {
                    if (_Alarm.TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.USRMS)
                    {
                        _US = _ResManagerAlarmStrings.GetString("String10", BLShared.CurrentUICulture) + ": " + _Alarm.GetReportString(_Hihi, _Hi);
                    }
                    else
                    {
                        _US = _ResManagerAlarmStrings.GetString("String3", BLShared.CurrentUICulture) + ": " + _Alarm.GetReportString(_Hihi, _Hi);
                    }
                }
                else if (_Alarm.TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.USPeak ||
                    _Alarm.TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration)
                {
                    if (_Alarm.TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.USPeak)
                    {
                        _PEAK = _ResManagerAlarmStrings.GetString("String12", BLShared.CurrentUICulture) + " : " + _Alarm.GetReportString(_Hihi, _Hi);
                    }
                    else
                    {
                        _PEAK = _ResManagerAlarmStrings.GetString("String4", BLShared.CurrentUICulture) + " : " + _Alarm.GetReportString(_Hihi, _Hi);
                    }
                }
                else if (_Alarm.TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS ||
                    _Alarm.TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                {
                    if (_Alarm.TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS)
                    {
                        _MAXRMS = _ResManagerAlarmStrings.GetString("String11", BLShared.CurrentUICulture) + " : " + _Alarm.GetReportString(_Hihi, _Hi);
                    }
                    else
                    {
                        _MAXRMS = _ResManagerAlarmStrings.GetString("String6", BLShared.CurrentUICulture) + " : " + _Alarm.GetReportString(_Hihi, _Hi);
                    }
                }
                else if (_Alarm.TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor ||
                    _Alarm.TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration)
                {
                    if (_Alarm.TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor)
                    {
                        _CREST = _ResManagerAlarmStrings.GetString("String13", BLShared.CurrentUICulture) + " : " + _Alarm.GetReportString(_Hihi, _Hi);
                    }
                    else
                    {
                        _CREST = _ResManagerAlarmStrings.GetString("String5", BLShared.CurrentUICulture) + " : " + _Alarm.GetReportString(_Hihi, _Hi);
                    }
                }
                else if (_Alarm.TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.Temperature)
                {
                    _US = _ResManagerAlarmStrings.GetString("String7", BLShared.CurrentUICulture) + " : " + _Alarm.GetReportString(_Hihi, _Hi);
                }
                else if (_Alarm.TriggerField == UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.RPM)
                {
                    _US = _ResManagerAlarmStrings.GetString("String8", BLShared.CurrentUICulture) + " : " + _Alarm.GetReportString(_Hihi, _Hi);
                }

            }
            // The filled slots are joined in the order US, PEAK, MAXRMS, CREST with "<br>" only
            // between entries. For example, only US and CREST filled gives
            // "US-text<br>CREST-text".
            String _SEP = "<br>";
            if (_US != null)
            {
                _Result = _US;
                if ((_PEAK != null) || (_MAXRMS != null) || (_CREST != null))
                {
                    _Result += _SEP;
                }
            }
            if (_PEAK != null)
            {
                _Result += _PEAK;
                if ((_MAXRMS != null) || (_CREST != null))
                {
                    _Result += _SEP;
                }
            }
            if (_MAXRMS != null)
            {
                _Result += _MAXRMS;
                if (_CREST != null)
                {
                    _Result += _SEP;
                }
            }
            if (_CREST != null)
            {
                _Result += _CREST;
            }

            // Returns null instead of an empty string when no alarm matched any slot.
            if (_Result.Length > 0)
            {
                return _Result;
            }
            return null;
        }

        /// <summary>
        /// Adds one settings row per category of a measurement point, followed by that category's
        /// graph and reading rows. The categories are fetched in one call from the child NodeIDs,
        /// and each must have a matching entry in MeasSettingsChilds for the path lookup.
        /// </summary>
        private void AddMeasDataRow(AssetConditionDataSet ds, AssetConditonParam param)
        {
            List<string> _MeasNodes = param.MeasSettingsChilds.Select(p => Convert.ToString(p.NodeID)).ToList();
            List<MeasurementNode> _Categories = _NodeManager.RetrieveCategories(_MeasNodes.ToArray());
            for (int i = 0; i < _Categories.Count; i++)
            {
                MeasurementNode _Category = _Categories[i];
                // For the 270 data folder, a dynamic category is skipped when a sibling category
                // with the same HardID is static. For example, a dynamic raw category and a static
                // raw category sharing one HardID under one parent leave only the static row,
                // which is then renamed with the "(ST & DY Dw)" suffix.
                if (BLShared.IsSDT270XxDataFolder)
                {
                    if (_Category.CategoryDetail.CategorySensor.IsDynamicRaw || _Category.CategoryDetail.CategorySensor.IsDynamicHeterodyned)
                    {
                        bool _Check = _Categories.Exists(
                            c => c.ParentID == _Category.ParentID && c.NodeID != _Category.NodeID &&
                            c.CategoryDetail.CategorySensor.HardID == _Category.CategoryDetail.CategorySensor.HardID &&
                            (c.CategoryDetail.CategorySensor.IsStaticRaw || c.CategoryDetail.CategorySensor.IsStaticHeterodyned));
                        if (_Check)
                        {
                            continue;
                        }
                    }
                }
                MeasConditionParam _CategoryParam = param.MeasSettingsChilds.Find(pp => pp.NodeID == _Category.NodeID);

                // Readings are fetched with the current _Filter, so a date range limits both the
                // reading rows and the group passed to AddReadingsGraph.
                List<MeasureDetails> _ListMemasure = MeasureDetailsBusinessLogic.GetMeasurementList(System.Convert.ToInt32(_Category.NodeID), _Filter);
                
                DataRow _Row = ds.MeasSettingTable.NewRow();
                // RPM and temperature sensors get only the interval text and are flagged through
                // the StaticSensor column.
                bool _IsVariable = _Category.CategoryDetail.CategorySensor.IsRPM || _Category.CategoryDetail.CategorySensor.IsTemperature;               

                _Row["NodeID"] = _Category.NodeID;
                _Row["ParentID"] = _Category.ParentID;
                _Row["NodeName"] = _Category.NodeName;
                _Row["NodePath"] = _CategoryParam.NodePath;
                if (_IsVariable)
                {
                    _Row["SettingsTxt"] = string.Format("{0}: {1}", _ResManager.GetString("String72", BLShared.CurrentUICulture),
                        GetIntervalStr(_Category));
                }
                else
                {
                    // A static category is named after its sensor plus a suffix that marks it as
                    // covering both static and dynamic data, heterodyned or raw.
                    if (_Categories[i].CategoryDetail.CategorySensor.IsStaticHeterodyned)
                    {
                        _Row["NodeName"] = _Categories[i].CategoryDetail.CategorySensor.SensorName + "(ST & DY Ht)";
                    }
                    else if (_Categories[i].CategoryDetail.CategorySensor.IsStaticRaw)
                    {
                        _Row["NodeName"] = _Categories[i].CategoryDetail.CategorySensor.SensorName + "(ST & DY Dw)";
                    }  

                    // LubeSense categories get four settings: interval, acquisition time, sample
                    // rate and the lubrication bearing name. All other categories get the first
                    // three.
                    if (_Categories[i].IsLubeSense)
                    {
                        _Row["SettingsTxt"] = string.Format("{0}: {1}; {2}:  {3}; {4}:  {5}; {6}:  {7}",
                            _ResManager.GetString("String72", BLShared.CurrentUICulture),
                            GetIntervalStr(_Categories[i]),
                            _ResManager.GetString("String73", BLShared.CurrentUICulture),
                            GetAcquisitionTimeStr(_Categories[i]),
                            _ResManager.GetString("String71", BLShared.CurrentUICulture),
                            GetSamplerateStr(_Categories[i]),
                            _ResManager.GetString("String59", BLShared.CurrentUICulture),
                            UltraWave_Suite.Bearing.BearingBusinessLogic.GetBearingName(UltraWave_Suite.Bearing.BearingBusinessLogic.BearingType.btLubrication, Convert.ToInt32(_Categories[i].CategoryDetail.BearingID)));
                    }
                    else
                    {
                        _Row["SettingsTxt"] = string.Format("{0}: {1}; {2} {3}; {4} {5}",
                            _ResManager.GetString("String72", BLShared.CurrentUICulture),
                            GetIntervalStr(_Categories[i]),
                            _ResManager.GetString("String73", BLShared.CurrentUICulture),
                            GetAcquisitionTimeStr(_Categories[i]),
                            _ResManager.GetString("String71", BLShared.CurrentUICulture),
                            GetSamplerateStr(_Categories[i]));
                    }
                }
                // Alarm text, sensor flags, lubricant and grease gun names are written for every
                // category row, whatever its sensor kind.
                _Row["AlarmSettingsTxt"] = GetAlarmSettings(_Categories[i], _ListMemasure);
                _Row["StaticSensor"] = _IsVariable;
                _Row["LubeSense"] = _Categories[i].IsLubeSense;
                _Row["ExtendedSensor"] = _Categories[i].IsExtended;
                _Row["Lubricant"] = GreaseBusinessLogic.GetGreaseName(Convert.ToInt32(_Categories[i].CategoryDetail.GreaseId));
                _Row["GreaseGun"] = GreaseGunBusinessLogic.GetGreaseGunName(Convert.ToInt32(_Categories[i].CategoryDetail.GreaseGunId));

                // The alarm cells are left unset unless the category has both a level and a level
                // ID. Lube alarm cells are filled only for LubeSense categories.
                if (_Categories[i].AlarmLevel != null)
                {
                    if (_Categories[i].AlarmLevel.LevelID != null)
                    {
                        _Row["AlarmStatus"] = _Categories[i].AlarmLevel.LevelID;
                        _Row["AlarmStr"] = _AlarmManager.GetAlarmLevelName(_Categories[i].AlarmLevel.LevelID);
                    }
                }

                if (_Categories[i].IsLubeSense)
                {
                    if (_Categories[i].LubeAlarmLevel != null)
                    {
                        if (_Categories[i].LubeAlarmLevel.LevelID != null)
                        {
                            _Row["LubeAlarmStatus"] = _Categories[i].LubeAlarmLevel.LevelID;
                            _Row["LubeAlarmStr"] = UltraWave_Suite.Lube.LubeAlarmBusinessLogic.GetLubeAlarmLevelName(_Categories[i].LubeAlarmLevel.Status);
                        }
                    }
                }
                ds.MeasSettingTable.Rows.Add(_Row);

                // Graphs and readings are added only when there is at least one measurement. Every
                // image row of the category takes the Group of the first measurement, the newest
                // under the default descending order.
                if (_ListMemasure.Count > 0)
                {
                    AddReadingsGraph(ds, _CategoryParam, _ListMemasure[0].Group);
                    AddReadings(ds, _ListMemasure, _CategoryParam);
                }
                
            }
        }

        /// <summary>
        /// Returns the localized caption for a report image. Only spectrum and TWF images append
        /// the date and short time, formatted with the PC culture.
        /// </summary>
        private String GetImageName(ReportBusinessLogic.ReportImageTypes img_type, DateTime img_date)
        {
            string _DateTime = string.Empty;
            switch (img_type)
            {
                case ReportBusinessLogic.ReportImageTypes.US_Spectrum:
                case ReportBusinessLogic.ReportImageTypes.Velocity_Spectrum:
                case ReportBusinessLogic.ReportImageTypes.Acc_Spectrum:
                case ReportBusinessLogic.ReportImageTypes.TWF:
                    _DateTime = String.Format(BLShared.PCCulture, "{0:d}", img_date) + " " +
                        String.Format(BLShared.PCCulture, "{0:t}", img_date);
                    break;
            }
            if (img_type == ReportBusinessLogic.ReportImageTypes.TWF)
            {
                return _ResManager.GetString("String74", BLShared.CurrentUICulture) + " " + _DateTime;
            }
            if (img_type == ReportBusinessLogic.ReportImageTypes.US_Spectrum)
            {
                return _ResManager.GetString("String75", BLShared.CurrentUICulture) + " " + _DateTime;
            }
            if (img_type == ReportBusinessLogic.ReportImageTypes.Acc_Spectrum)
            {
                return _ResManager.GetString("String76", BLShared.CurrentUICulture) + " " + _DateTime;
            }
            if (img_type == ReportBusinessLogic.ReportImageTypes.Velocity_Spectrum)
            {
                return _ResManager.GetString("String77", BLShared.CurrentUICulture) + " " + _DateTime;
            }
            if (img_type == ReportBusinessLogic.ReportImageTypes.StaticTrend)
            {
                return _ResManager.GetString("String78", BLShared.CurrentUICulture);
            }
            if (img_type == ReportBusinessLogic.ReportImageTypes.ProcessStatistic)
            {
                return _ResManager.GetString("String79", BLShared.CurrentUICulture);
            }
            if (img_type == ReportBusinessLogic.ReportImageTypes.BaseLine)
            {
                return _ResManager.GetString("String80", BLShared.CurrentUICulture);
            }
            // Image types not listed here get a null name.
            return null;
        }
        /// <summary>
        /// Adds an image row to MeasurementTable, next to the reading rows and told apart from them
        /// by img_type. The image is wrapped in a Bitmap and turned into a byte array by
        /// ImageConverter so the dataset column can hold it.
        /// </summary>
        private void AddImageRow(AssetConditionDataSet ds, MeasConditionParam measParam, ReportImage repImage, string group)
        {
            DataRow _Row = ds.MeasurementTable.NewRow();
            _Row["img_type"] = repImage.img_type.GetHashCode();
            _Row["NodeID"] = measParam.NodeID;
            _Row["img_name"] = GetImageName(repImage.img_type, repImage.img_date);
            _Row["Group"] = group;
            if (repImage.img_data != null)
            {
                System.Drawing.Bitmap _Bitmap = new System.Drawing.Bitmap(repImage.img_data);
                System.Drawing.ImageConverter _Converter = new System.Drawing.ImageConverter();
                byte[] ImageData = (byte[])_Converter.ConvertTo(_Bitmap, typeof(byte[]));
                _Row["img_data"] = ImageData;
            }

            ds.MeasurementTable.Rows.Add(_Row);
        }

        
        /// <summary>
        /// Fixes the order of the image rows: the first static trend, then all spectrum and TWF
        /// images newest first, then baseline and process statistic images newest first.
        /// </summary>
        private void AddReadingsGraph(AssetConditionDataSet ds, MeasConditionParam measParam, string group)
        {
            List<ReportImage> _Graphs = _ReportManager.GetReportGraph(measParam.NodeID);
            // Find keeps only the first StaticTrend graph, so any further trends for the same node
            // are not added.
            ReportImage _Trend = _Graphs.Find(i => i.img_type == ReportBusinessLogic.ReportImageTypes.StaticTrend);
            if (_Trend != null)
            {
                AddImageRow(ds, measParam, _Trend, group);
            }
            List<ReportImage> _Spectrums = _Graphs.FindAll(i =>
                    i.img_type == ReportBusinessLogic.ReportImageTypes.TWF ||
                    i.img_type == ReportBusinessLogic.ReportImageTypes.US_Spectrum ||
                    i.img_type == ReportBusinessLogic.ReportImageTypes.Acc_Spectrum ||
                    i.img_type == ReportBusinessLogic.ReportImageTypes.Velocity_Spectrum);
            foreach (ReportImage _Spectrum in _Spectrums.OrderByDescending(i => i.img_date).ToList())
            {
                AddImageRow(ds, measParam, _Spectrum, group);
            }

            List<ReportImage> _Others = _Graphs.FindAll(i =>
                    i.img_type == ReportBusinessLogic.ReportImageTypes.BaseLine ||
                    i.img_type == ReportBusinessLogic.ReportImageTypes.ProcessStatistic);
            foreach (ReportImage _Other in _Others.OrderByDescending(i => i.img_date).ToList())
            {
                AddImageRow(ds, measParam, _Other, group);
            }
        }

        /// <summary>
        /// Adds one MeasurementTable row per measurement, in the order of the list, which is
        /// descending by date under the default filter.
        /// </summary>
        private void AddReadings(AssetConditionDataSet ds, List<MeasureDetails> _MeasLits, MeasConditionParam measParam)
        {
            foreach (MeasureDetails _MeasDetail in _MeasLits)
            {
                DataRow _Row = ds.MeasurementTable.NewRow();                
                _Row["NodeID"] = measParam.NodeID;
                // The date and time fields are joined with a space into one text cell.
                _Row["MesDate"] = _MeasDetail.MeasureDate + " " + _MeasDetail.MeasureTime;
                _Row["PrimeValue"] = _MeasDetail.PrimeValue;
                _Row["SecondValue"] = _MeasDetail.SecondValue;
                _Row["ThirdValue"] = _MeasDetail.ThirdValue;
                _Row["FourthValue"] = _MeasDetail.FourthValue;

                // Alarm and lube alarm status are written only when their level ID strings are not
                // empty. Otherwise the columns stay unset.
                if (_MeasDetail.GetAlarmLevelId().Length > 0)
                {
                    _Row["AlarmStatus"] = _MeasDetail.GetAlarmLevelId();
                }

                // The grease quantity is parsed with the current culture. Text that does not parse
                // stores 0, and a value of 0 shows as empty text. For example, "12,5" in a
                // comma-decimal culture stores 12.5 and keeps the original text for display.
                double _GreaseQtyValue = 0;
                if (Double.TryParse(_MeasDetail.GreaseQtyValue,
                        System.Globalization.NumberStyles.Any, BLShared.CurrentCulture, out _GreaseQtyValue))
                {
                    _Row["GreaseQtyValue"] = _GreaseQtyValue;
                }
                else
                {
                    _Row["GreaseQtyValue"] = 0;
                }

                if (_GreaseQtyValue == 0)
                {
                    _Row["GreaseQty"] = "";
                }
                else
                {
                    _Row["GreaseQty"] = _MeasDetail.GreaseQtyValue;
                }
            

                if (_MeasDetail.GetLubeAlarmLevelId().Length > 0)
                {
                    _Row["LubeAlarmStatus"] = _MeasDetail.GetLubeAlarmLevelId();
                    _Row["LubeStatusText"] = _MeasDetail.LubeAlarmStatus;
                }

                _Row["SensorSerial"] = _MeasDetail.SensorSerial;
                _Row["DeviceSerial"] = _MeasDetail.SDTDeviceSerial;
                _Row["Operator"] = _MeasDetail.Operator;
                
                _Row["Group"] = _MeasDetail.Group;

                // img_type None marks this row as a reading and not an image. GetMeasGraph relies
                // on that difference to tell the two apart.
                _Row["img_type"] = ReportBusinessLogic.ReportImageTypes.None;

                ds.MeasurementTable.Rows.Add(_Row);
            }
        }

        /// <summary>
        /// Each note editor copies its text into the current param and marks it modified. Nothing
        /// is saved until the selection changes or the form closes.
        /// </summary>
        private void DescriptionTxt_ValueChanged(object sender, EventArgs e)
        {
            if (_CurrentParam == null) return;
            _CurrentParam.Description = DescriptionTxt.Text;
            _CurrentParam.Modified = true;
        }

        private void ConditionTxt_ValueChanged(object sender, EventArgs e)
        {
            if (_CurrentParam == null) return;
            _CurrentParam.Condition = ConditionTxt.Text;
            _CurrentParam.Modified = true;
        }

        private void SituationTxt_ValueChanged(object sender, EventArgs e)
        {
            if (_CurrentParam == null) return;
            _CurrentParam.Situation = SituationTxt.Text;
            _CurrentParam.Modified = true;
        }

        private void CommentsTxt_ValueChanged(object sender, EventArgs e)
        {
            if (_CurrentParam == null) return;
            _CurrentParam.Comments = CommentsTxt.Text;
            _CurrentParam.Modified = true;
        }

        private void RecommendationTxt_ValueChanged(object sender, EventArgs e)
        {
            if (_CurrentParam == null) return;
            _CurrentParam.Recommendation = RecommendationTxt.Text;
            _CurrentParam.Modified = true;
        }

        private void CriticalityTxt_ValueChanged(object sender, EventArgs e)
        {
            if (_CurrentParam == null) return;
            _CurrentParam.Criticality = CriticalityTxt.Text;
            _CurrentParam.Modified = true;
        }


        /// <summary>
        /// Saves the notes of the outgoing node before the selection moves, but only when they were
        /// edited. Null fields are skipped, so an editor that was never filled does not overwrite
        /// what is stored.
        /// </summary>
        private void utMainTree_BeforeSelect(object sender, BeforeSelectEventArgs e)
        {
            if (_CurrentParam != null)
            {
                if (_CurrentParam.Modified)
                {
                    if (_CurrentParam.Description != null)
                    {
                        _ReportManager.SaveSetting(Convert.ToInt32(_CurrentParam.NodeID), ReportBusinessLogic.ReportSettingType.Description, _CurrentParam.Description);
                    }
                    if (_CurrentParam.Condition != null)
                    {
                        _ReportManager.SaveSetting(Convert.ToInt32(_CurrentParam.NodeID), ReportBusinessLogic.ReportSettingType.Condition, _CurrentParam.Condition);
                    }
                    if (_CurrentParam.Situation != null)
                    {
                        _ReportManager.SaveSetting(Convert.ToInt32(_CurrentParam.NodeID), ReportBusinessLogic.ReportSettingType.Situation, _CurrentParam.Situation);
                    }
                    if (_CurrentParam.Comments != null)
                    {
                        _ReportManager.SaveSetting(Convert.ToInt32(_CurrentParam.NodeID), ReportBusinessLogic.ReportSettingType.Comments, _CurrentParam.Comments);
                    }
                    if (_CurrentParam.Recommendation != null)
                    {
                        _ReportManager.SaveSetting(Convert.ToInt32(_CurrentParam.NodeID), ReportBusinessLogic.ReportSettingType.Recommendation, _CurrentParam.Recommendation);
                    }
                    if (_CurrentParam.Criticality != null)
                    {
                        _ReportManager.SaveSetting(Convert.ToInt32(_CurrentParam.NodeID), ReportBusinessLogic.ReportSettingType.Criticality, _CurrentParam.Criticality);
                    }

                    _CurrentParam.Modified = false;
                }
            }
        }

        /// <summary>
        /// Loads the newly selected node's param into the editors, picture box and status panels.
        /// When no param exists, for example for a node that produced none, the editors are cleared
        /// and disabled.
        /// </summary>
        private void utMainTree_AfterSelect(object sender, SelectEventArgs e)
        {
            // Only the first node of the new selection is used.
            UltraTreeNode treeNode = (UltraTreeNode)e.NewSelections[0];
            int _NodeID = Convert.ToInt32(treeNode.Key);
            _CurrentParam = _Params.Find(p => Convert.ToInt32(p.NodeID) == _NodeID);
            PathLabel.Text = treeNode.FullPath; 

            if (_CurrentParam != null)
            {
                EnableSettings(true);
                // The param is marked unmodified and its selection is synced with the node's
                // current check box before the editors are refilled.
                _CurrentParam.Modified = false;
                _CurrentParam.Selected = treeNode.CheckedState == CheckState.Checked;
                try
                {
                    this.DescriptionTxt.ValueChanged -= new EventHandler(this.DescriptionTxt_ValueChanged);
                    this.ConditionTxt.ValueChanged -= new EventHandler(this.ConditionTxt_ValueChanged);
                    this.CriticalityTxt.ValueChanged -= new EventHandler(this.CriticalityTxt_ValueChanged);
                    this.SituationTxt.ValueChanged -= new EventHandler(this.SituationTxt_ValueChanged);
                    this.CommentsTxt.ValueChanged -= new EventHandler(this.CommentsTxt_ValueChanged);
                    this.RecommendationTxt.ValueChanged -= new EventHandler(this.RecommendationTxt_ValueChanged);
                    this.DescriptionTxt.Text = _CurrentParam.Description;
                    this.ConditionTxt.Text = _CurrentParam.Condition;
                    this.CriticalityTxt.Text = _CurrentParam.Criticality;
                    this.SituationTxt.Text = _CurrentParam.Situation;
                    this.CommentsTxt.Text = _CurrentParam.Comments;
                    this.RecommendationTxt.Text = _CurrentParam.Recommendation;
                }
                finally
                {
                    this.DescriptionTxt.ValueChanged += new EventHandler(this.DescriptionTxt_ValueChanged);
                    this.ConditionTxt.ValueChanged += new EventHandler(this.ConditionTxt_ValueChanged);
                    this.CriticalityTxt.ValueChanged += new EventHandler(this.CriticalityTxt_ValueChanged);
                    this.SituationTxt.ValueChanged += new EventHandler(this.SituationTxt_ValueChanged);
                    this.CommentsTxt.ValueChanged += new EventHandler(this.CommentsTxt_ValueChanged);
                    this.RecommendationTxt.ValueChanged += new EventHandler(this.RecommendationTxt_ValueChanged);
                }
                // A node without a picture shows an empty box with a single border, which gives a
                // visible target for paste or select.
                if (_CurrentParam.NodeImage != null)
                {
                    pictureBox.Image = _CurrentParam.NodeImage.OriginalSystemImage;
                    pictureBox.BorderStyle = BorderStyle.None;
                }
                else
                {
                    pictureBox.Image = null;
                    pictureBox.BorderStyle = BorderStyle.FixedSingle;
                }
               
                UpdateAlarmStatus();
                NodeBaseView _Node = Node.NodeBusinessLogic.TreeNodes[Convert.ToInt32(_CurrentParam.NodeID)] as NodeBaseView;
                // The criticality, description and condition panel is hidden for measurement
                // points, whose children are categories.
                AssetSettingPanel.Visible = _Node.ChildNodeType != Node.NodeBusinessLogic.ChildNodeTypes.Category;

                if (_Node != null && _Node.TreeNodeType == Node.NodeBusinessLogic.TreeNodeTypes.Category)
                {
                    CategoryView _Cat = Node.NodeBusinessLogic.TreeNodes[Convert.ToInt32(_CurrentParam.NodeID)] as CategoryView;
                    UpateReportGraphLink(_Cat.IsExtended);
                }
                else
                {
                    UpateReportGraphLink(false);
                }
            }
            else
            {
                // With no param there is nothing to edit: texts are reset, the picture is cleared
                // and the editors are disabled.
                DescriptionTxt.ResetText();
                ConditionTxt.ResetText();
                CriticalityTxt.ResetText();
                SituationTxt.ResetText();
                CommentsTxt.ResetText();
                RecommendationTxt.ResetText();

                pictureBox.Image = null;
                pictureBox.BorderStyle = BorderStyle.FixedSingle;
                EnableSettings(false);
                UpateReportGraphLink(false);
            }
        }

        /// <summary>
        /// Copies a node's check state to all of its descendants and to their params, depth first.
        /// Setting a child's CheckedState would raise AfterCheck again, which is why
        /// utMainTree_AfterCheck detaches itself before calling this.
        /// </summary>
        private void CheckNodeParam(UltraTreeNode utNode)
        {
            int _NodeID = Convert.ToInt32(utNode.Key);
            AssetConditonParam _Param = _Params.Find(p => Convert.ToInt32(p.NodeID) == _NodeID);
            if (_Param != null)
            {
                _Param.Selected = utNode.CheckedState == CheckState.Checked;
            }
            using (NodeEnumerator en = utNode.Nodes.GetEnumerator())
            {
                while (en.MoveNext())
                {
                    UltraTreeNode childNode = en.Current;
                    childNode.CheckedState = utNode.CheckedState;
                    CheckNodeParam(childNode);
                }
            }
        }

        /// <summary>
        /// Rebuilds each ancestor's check state from its children, up to the root. A parent stays
        /// checked while any child is checked. For example, unchecking one of two checked siblings
        /// leaves the parent checked, and unchecking the last one unchecks the parent and then
        /// re-evaluates the grandparent.
        /// </summary>
        private void CheckParentNodeParam(UltraTreeNode utNode)
        {
            if (utNode.Parent != null)
            {
                int _CheckCount = 0;
                // ParentNodesCollection is the collection that holds utNode, so this counts
                // checked nodes among utNode and its siblings.
                using (NodeEnumerator en = utNode.ParentNodesCollection.GetEnumerator())
                {
                    while (en.MoveNext())
                    {
                        if (en.Current.CheckedState == CheckState.Checked)
                        {
                            _CheckCount++;
                        }
                    }
                }
                if (_CheckCount == 0)
                {
                    utNode.Parent.CheckedState = CheckState.Unchecked;
                }
                else
                {
                    utNode.Parent.CheckedState = CheckState.Checked;
                }
                
                int _NodeID = Convert.ToInt32(utNode.Parent.Key);
                AssetConditonParam _Param = _Params.Find(p => Convert.ToInt32(p.NodeID) == _NodeID);
                if (_Param != null)
                {
                    _Param.Selected = utNode.Parent.CheckedState == CheckState.Checked;
                }
                CheckParentNodeParam(utNode.Parent);
            }            
        }

        /// <summary>
        /// Runs the downward and upward propagation with this handler detached, so the check
        /// changes made inside do not re-enter it. The finally block attaches it again.
        /// </summary>
        private void utMainTree_AfterCheck(object sender, NodeEventArgs e)
        {
            try
            {
                 this.utMainTree.AfterCheck -= new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.utMainTree_AfterCheck);

                CheckNodeParam(e.TreeNode);
                CheckParentNodeParam(e.TreeNode);
            }
            finally
            {
                 this.utMainTree.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.utMainTree_AfterCheck);
            }
        }

        /// <summary>
        /// Lets the user pick an image file for the current node. A file that passes
        /// ValidateImageFile becomes the node picture, is marked as not internal and is stored as
        /// the node's report picture. An invalid file gets a warning message box.
        /// </summary>
        private void SelectPictureBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog _ImageDlg = new OpenFileDialog();
            _ImageDlg.Multiselect = false;
            _ImageDlg.Filter = @"All File Formats (*.*)|*.*|Bitmap Files (*.bmp)|*.bmp|Png Files (*.png)|*.png|Jpg Files (*.jpg)|*.jpg|Tif Files (*.tif)|*.tif|Gif Files (*.gif)|*.gif";
            _ImageDlg.FilterIndex = 1;
            if (_ImageDlg.ShowDialog() == DialogResult.OK)
            {
                if (ImageBusinessLogic.ValidateImageFile(_ImageDlg.FileName))
                {
                    _CurrentParam.NodeImage = new SysImage(_ImageDlg.FileName);
                    if (_CurrentParam.NodeImage != null)
                    {
                        _CurrentParam.InternalNodeImage = false;
                        pictureBox.Image = _CurrentParam.NodeImage.OriginalSystemImage;
                        pictureBox.BorderStyle = BorderStyle.None;
                        _ReportManager.SaveNodeReportPicture(_CurrentParam.NodeID, _CurrentParam.NodeImage.OriginalSystemImage);
                    }
                }
                else
                {
                    MessageBox.Show(_ResNodeManager.GetString("String116", BLShared.CurrentUICulture), _ResNodeManager.GetString("String72", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }            
        }

        /// <summary>
        /// Drops the stored report picture and falls back to the navigation image attached to the
        /// node. Unlike BuildParams, the image is shown as retrieved, without shrinking or the
        /// navigation point overlay.
        /// </summary>
        private void SelectNodePictureBtn_Click(object sender, EventArgs e)
        {
            _ReportManager.DeleteNodeReportPicture(_CurrentParam.NodeID);
            
            ImageBusinessLogic _ImageManager = new ImageBusinessLogic();
            _CurrentParam.NodeImage = _ImageManager.RetrieveNavigationImageAttachWithNode(System.Convert.ToInt32(_CurrentParam.NodeID));
            if (_CurrentParam.NodeImage != null)
            {
                pictureBox.Image = _CurrentParam.NodeImage.OriginalSystemImage;
                pictureBox.BorderStyle = BorderStyle.None;
                _ReportManager.DeleteNodeReportPicture(_CurrentParam.NodeID);
            }
            else
            {
                pictureBox.Image = null;
                pictureBox.BorderStyle = BorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// Opens the header settings dialog seeded with the current values. After it closes, all
        /// seven values are read back and saved under node 0, whatever button closed the dialog.
        /// </summary>
        private void cmdSettings_Click(object sender, EventArgs e)
        {
            using (frmReportAssetSetting _Form = new frmReportAssetSetting())
            {
                _Form.Init(_Company, _CompanyLogoPath, _AssetOwner, _AssetOwnerLogoPath, _Inspector, _Certification, _ReportLocation);
                _Form.ShowDialog(this);
                _Company = _Form.Company;
                _Inspector = _Form.Inspector;
                _Certification = _Form.Certification;
                _CompanyLogoPath = _Form.CompanyLogoPath;

                _AssetOwner = _Form.AssetOwner;
                _AssetOwnerLogoPath = _Form.AssetOwnerLogoPath;
                _ReportLocation = _Form.ReportLocation;

                // A null value is saved as an empty string, so every global key is written on each
                // save.
                if (_Company != null)
                {
                    _ReportManager.SaveSetting(0, ReportBusinessLogic.ReportSettingType.CompanyName, _Company);
                }
                else
                {
                    _ReportManager.SaveSetting(0, ReportBusinessLogic.ReportSettingType.CompanyName, string.Empty);
                }
                if (_CompanyLogoPath != null)
                {
                    _ReportManager.SaveSetting(0, ReportBusinessLogic.ReportSettingType.CompanyLogoPath, _CompanyLogoPath);
                }
                else
                {
                    _ReportManager.SaveSetting(0, ReportBusinessLogic.ReportSettingType.CompanyLogoPath, string.Empty);
                }

                if (_Inspector != null)
                {
                    _ReportManager.SaveSetting(0, ReportBusinessLogic.ReportSettingType.Inspector, _Inspector);
                }
                else
                {
                    _ReportManager.SaveSetting(0, ReportBusinessLogic.ReportSettingType.Inspector, string.Empty);
                }
                if (_Certification != null)
                {
                    _ReportManager.SaveSetting(0, ReportBusinessLogic.ReportSettingType.Certification, _Certification);
                }
                else
                {
                    _ReportManager.SaveSetting(0, ReportBusinessLogic.ReportSettingType.Certification, string.Empty);
                }

                if (_AssetOwner != null)
                {
                    _ReportManager.SaveSetting(0, ReportBusinessLogic.ReportSettingType.AssetOwnerName, _AssetOwner);
                }
                else
                {
                    _ReportManager.SaveSetting(0, ReportBusinessLogic.ReportSettingType.AssetOwnerName, string.Empty);
                }
                if (_AssetOwnerLogoPath != null)
                {
                    _ReportManager.SaveSetting(0, ReportBusinessLogic.ReportSettingType.AssetOwnerLogoPath, _AssetOwnerLogoPath);
                }
                else
                {
                    _ReportManager.SaveSetting(0, ReportBusinessLogic.ReportSettingType.AssetOwnerLogoPath, string.Empty);
                }
                if (_ReportLocation != null)
                {
                    _ReportManager.SaveSetting(0, ReportBusinessLogic.ReportSettingType.ReportLocation, _ReportLocation);
                }
                else
                {
                    _ReportManager.SaveSetting(0, ReportBusinessLogic.ReportSettingType.ReportLocation, string.Empty);
                }
            
            }
        }

        /// <summary>
        /// Sets the localized captions, units, header texts and logo paths on the main report, then
        /// repeats the header subset on the first subreport, addressed by its name. Every parameter
        /// name must exist in the report definition.
        /// </summary>
        private void InitReport()
        {

            _Report.SetParameterValue("ReportTitle", _ResManager.GetString("String63", BLShared.CurrentUICulture));

            _Report.SetParameterValue("InspectedBy", _ResManager.GetString("String81", BLShared.CurrentUICulture));
            _Report.SetParameterValue("AssetOwner", _ResManager.GetString("String82", BLShared.CurrentUICulture));
            _Report.SetParameterValue("PoweredBy", _ResManager.GetString("String83", BLShared.CurrentUICulture));

            _Report.SetParameterValue("conditionCap", _ResManager.GetString("String65", BLShared.CurrentUICulture));
            _Report.SetParameterValue("criticalityCap", _ResManager.GetString("String42", BLShared.CurrentUICulture));
            _Report.SetParameterValue("DescriptionCap", _ResManager.GetString("String69", BLShared.CurrentUICulture));
            _Report.SetParameterValue("statusCap", _ResManager.GetString("String43", BLShared.CurrentUICulture));
            _Report.SetParameterValue("alarmstatusCap", _ResManager.GetString("String44", BLShared.CurrentUICulture));
            _Report.SetParameterValue("lubricationstatusCap", _ResManager.GetString("String45", BLShared.CurrentUICulture));
            _Report.SetParameterValue("situationCap", _ResManager.GetString("String40", BLShared.CurrentUICulture));
            _Report.SetParameterValue("commentsCap", _ResManager.GetString("String46", BLShared.CurrentUICulture));
            _Report.SetParameterValue("recommendationCap", _ResManager.GetString("String47", BLShared.CurrentUICulture));
            _Report.SetParameterValue("meassettingsCap", _ResManager.GetString("String48", BLShared.CurrentUICulture));
            _Report.SetParameterValue("meassettings", _ResManager.GetString("String53", BLShared.CurrentUICulture));
            _Report.SetParameterValue("LubeAlarmLevel", _ResManager.GetString("String54", BLShared.CurrentUICulture));
            _Report.SetParameterValue("LubeAlarmLevelName", _ResManager.GetString("String55", BLShared.CurrentUICulture));
            _Report.SetParameterValue("alarmstatus", _ResManager.GetString("String56", BLShared.CurrentUICulture));
            _Report.SetParameterValue("lubealarmstatus", _ResManager.GetString("String57", BLShared.CurrentUICulture));
            _Report.SetParameterValue("GreaseQty", _ResManager.GetString("String58", BLShared.CurrentUICulture));
            _Report.SetParameterValue("lubricant", _ResManager.GetString("String60", BLShared.CurrentUICulture));
            _Report.SetParameterValue("greasegun", _ResManager.GetString("String61", BLShared.CurrentUICulture));
            _Report.SetParameterValue("alarmlevel", _ResManager.GetString("String5", BLShared.CurrentUICulture));
            _Report.SetParameterValue("date", _ResManager.GetString("String6", BLShared.CurrentUICulture));
            _Report.SetParameterValue("rms", _ResManager.GetString("String9", BLShared.CurrentUICulture));
            _Report.SetParameterValue("peak", _ResManager.GetString("String11", BLShared.CurrentUICulture));
            _Report.SetParameterValue("MaxRms", _ResManager.GetString("String23", BLShared.CurrentUICulture));
            _Report.SetParameterValue("USCrestFactor", _ResManager.GetString("String24", BLShared.CurrentUICulture));
            _Report.SetParameterValue("Temperature", _ResManager.GetString("String10", BLShared.CurrentUICulture));
            _Report.SetParameterValue("Rotation", _ResManager.GetString ("String29", BLShared.CurrentUICulture));
            _Report.SetParameterValue("humidity", _ResManager.GetString("String18", BLShared.CurrentUICulture));
            _Report.SetParameterValue("TemperatureDry", _ResManager.GetString("String19", BLShared.CurrentUICulture));
            _Report.SetParameterValue("rmsAcc", _ResManager.GetString("String25", BLShared.CurrentUICulture));
            _Report.SetParameterValue("peakAcc", _ResManager.GetString("String26", BLShared.CurrentUICulture));
            _Report.SetParameterValue("crestAcc", _ResManager.GetString("String27", BLShared.CurrentUICulture));
            _Report.SetParameterValue("rmsVelo", _ResManager.GetString("String28", BLShared.CurrentUICulture));
            _Report.SetParameterValue("senserial", _ResManager.GetString("String13", BLShared.CurrentUICulture));
            _Report.SetParameterValue("deviceserial", _ResManager.GetString("String14", BLShared.CurrentUICulture));
            _Report.SetParameterValue("operator", _ResManager.GetString("String64", BLShared.CurrentUICulture));
            _Report.SetParameterValue("rmsunit", SensorBusinessLogic.USMeasureUnit());
            _Report.SetParameterValue("rmsAccUnit", SensorBusinessLogic.AccelerationMeasureUnit());
            _Report.SetParameterValue("rmsVeloUnit", SensorBusinessLogic.VelocityMeasureUnit());
            _Report.SetParameterValue("greaseQtyUnit", SensorBusinessLogic.GreaseMeasureUnit());
            _Report.SetParameterValue("rpmUnit", "CPM");
            _Report.SetParameterValue("TemperatureUnit", SensorBusinessLogic.TemperatureMeasureUnit());
            _Report.SetParameterValue("LubeGraph_Title", _LubeResManager.GetString("String10", BLShared.CurrentUICulture));
            _Report.SetParameterValue("LubeGraph_YAxis", _LubeResManager.GetString("String7", BLShared.CurrentUICulture));
            _Report.SetParameterValue("alarmThreshold", _ResManagerAlarmStrings.GetString("String14", BLShared.CurrentUICulture));

            _Report.SetParameterValue("locationCap", _ResManager.GetString("String41", BLShared.CurrentUICulture));
            _Report.SetParameterValue("inspectorCap", _ResManager.GetString("String49", BLShared.CurrentUICulture));
            _Report.SetParameterValue("certificationCap", _ResManager.GetString("String50", BLShared.CurrentUICulture));
            _Report.SetParameterValue("placeCap", _ResManager.GetString("String41", BLShared.CurrentUICulture));
            _Report.SetParameterValue("dateCap", _ResManager.GetString("String4", BLShared.CurrentUICulture));
            _Report.SetParameterValue("signatureCap", _ResManager.GetString("String52", BLShared.CurrentUICulture));

            // Both picture paths are first set to empty and then replaced only when the configured
            // file exists, so a missing logo leaves an empty path.
            _Report.SetParameterValue("CompanyPicturePath", string.Empty);
            _Report.SetParameterValue("AssetOwnerPicturePath", string.Empty);
            _Report.SetParameterValue("CompanyName", Convert.ToString(_Company));
            _Report.SetParameterValue("AssetOwnerName", Convert.ToString(_AssetOwner));
            _Report.SetParameterValue("Location", Convert.ToString(_ReportLocation));
            if (_CompanyLogoPath != null)
            {
                if (System.IO.File.Exists(_CompanyLogoPath))
                {
                    _Report.SetParameterValue("CompanyPicturePath", _CompanyLogoPath);
                }
            }
            if (_AssetOwnerLogoPath != null)
            {
                if (System.IO.File.Exists(_AssetOwnerLogoPath))
                {
                    _Report.SetParameterValue("AssetOwnerPicturePath", _AssetOwnerLogoPath);
                }
            }
            
            _Report.SetParameterValue("Inspector", _Inspector);
            _Report.SetParameterValue("InspectorCertification", _Certification);
            // The license number from LicenseLogic goes into the UAS3Serial parameter on both the
            // main report and the summary subreport.
            _Report.SetParameterValue("UAS3Serial", CheckInstall.Base_Classes.License.LicenseLogic.p_LicenseNumber);

            // The calls from here on target Subreports[0], which BackgroundPrepareData_DoWork
            // binds to the summary dataset.
            _Report.SetParameterValue("SummaryReportTitle", _ResManager.GetString("String68", BLShared.CurrentUICulture), _Report.Subreports[0].Name);

            _Report.SetParameterValue("InspectedBy", _ResManager.GetString("String81", BLShared.CurrentUICulture), _Report.Subreports[0].Name);
            _Report.SetParameterValue("AssetOwner", _ResManager.GetString("String82", BLShared.CurrentUICulture), _Report.Subreports[0].Name);
            _Report.SetParameterValue("PoweredBy", _ResManager.GetString("String83", BLShared.CurrentUICulture), _Report.Subreports[0].Name);

            _Report.SetParameterValue("conditionCap", _ResManager.GetString("String65", BLShared.CurrentUICulture), _Report.Subreports[0].Name);
            _Report.SetParameterValue("inspectorCap", _ResManager.GetString("String49", BLShared.CurrentUICulture), _Report.Subreports[0].Name);
            _Report.SetParameterValue("certificationCap", _ResManager.GetString("String50", BLShared.CurrentUICulture), _Report.Subreports[0].Name);
            _Report.SetParameterValue("placeCap", _ResManager.GetString("String41", BLShared.CurrentUICulture), _Report.Subreports[0].Name);
            _Report.SetParameterValue("dateCap", _ResManager.GetString("String4", BLShared.CurrentUICulture), _Report.Subreports[0].Name);
            _Report.SetParameterValue("signatureCap", _ResManager.GetString("String52", BLShared.CurrentUICulture), _Report.Subreports[0].Name);

            _Report.SetParameterValue("CompanyPicturePath", string.Empty, _Report.Subreports[0].Name);
            _Report.SetParameterValue("AssetOwnerPicturePath", string.Empty, _Report.Subreports[0].Name);
            _Report.SetParameterValue("CompanyName", Convert.ToString(_Company), _Report.Subreports[0].Name);
            _Report.SetParameterValue("AssetOwnerName", Convert.ToString(_AssetOwner), _Report.Subreports[0].Name);
            _Report.SetParameterValue("Location", Convert.ToString(_ReportLocation), _Report.Subreports[0].Name);
            if (_CompanyLogoPath != null)
            {
                if (System.IO.File.Exists(_CompanyLogoPath))
                {
                    _Report.SetParameterValue("CompanyPicturePath", _CompanyLogoPath, _Report.Subreports[0].Name);
                }
            }
            if (_AssetOwnerLogoPath != null)
            {
                if (System.IO.File.Exists(_AssetOwnerLogoPath))
                {
                    _Report.SetParameterValue("AssetOwnerPicturePath", _AssetOwnerLogoPath, _Report.Subreports[0].Name);
                }
            }
            _Report.SetParameterValue("Inspector", _Inspector, _Report.Subreports[0].Name);
            _Report.SetParameterValue("InspectorCertification", _Certification, _Report.Subreports[0].Name);
            _Report.SetParameterValue("UAS3Serial", CheckInstall.Base_Classes.License.LicenseLogic.p_LicenseNumber, _Report.Subreports[0].Name);
        }

        /// <summary>
        /// Worker step that builds the datasets and the report object. Returning with e.Cancel set
        /// makes RunWorkerCompleted see Cancelled, which is how the no-data case reaches the
        /// message box.
        /// </summary>
        private void BackgroundPrepareData_DoWork(object sender, DoWorkEventArgs e)
        {
            _Filter = null;

            if (chkDateRange.Checked)
            {
                // With a range, the filter takes From at its day and To plus one day, both
                // formatted as invariant dd/MMM/yyyy. The upper bound is exclusive, so every
                // reading on the To day is included. Results are always ordered newest first.
                _Filter = string.Format("and mes_datetime >='{0}' and mes_datetime < '{1}'", Convert.ToDateTime(dtpFromDate.Value.ToString()).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture),
                    Convert.ToDateTime(dtpToDate.Value.ToString()).Date.AddDays(1).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
                _Filter += " order by mes_datetime desc";
            }
            else
            {
                _Filter = " order by mes_datetime desc";
            }

            // BeginInvoke queues the button and cursor change on the UI thread, because this
            // method runs on the worker thread.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                cmdView.Enabled = false;
                this.Cursor = Cursors.AppStarting;
            }));
            
            AssetConditionDataSet ds = new AssetConditionDataSet();
            AssetSummary summaryDs = new AssetSummary();
            // Params are visited in _Params order, so report rows follow the tree's preorder.
            // Database and asset params also get a summary row, and measurement points also get
            // their category, image and reading rows.
            foreach (AssetConditonParam _Param in _Params)
            {
                if (_Param.Selected)
                {
                    if ((_Param.NodeType == AssetConditonParam.AssetType.Database) || (_Param.NodeType == AssetConditonParam.AssetType.Asset))
                    {
                        AddSummaryDataRow(summaryDs, _Param);
                    }
                    AddNodeDataRow(ds, _Param);
                    if (_Param.NodeType == AssetConditonParam.AssetType.MeasurentPoint)
                    {
                        AddMeasDataRow(ds, _Param);
                    }
                }
            }
            
            // No selected param means no node row, and the run is cancelled without creating a
            // report.
            if (ds.NodeTable.Rows.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            // The main report and Subreports[1] read the full dataset, while Subreports[0] reads
            // only the summary dataset.
            _Report = new AssetConditionParamRep();
            _Report.SetDataSource(ds);
            _Report.Subreports[1].SetDataSource(ds);
            _Report.Subreports[0].SetDataSource(summaryDs);
        }

        /// <summary>
        /// Runs on the UI thread after data preparation. An error or a cancellation shows a message
        /// and re-enables View. Otherwise it starts the second worker.
        /// </summary>
        private void BackgroundPrepareData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    cmdView.Enabled = true;
                    this.Cursor = Cursors.Default;
                }));
                MessageBox.Show(e.Error.Message,
                    _ResManager.GetString("String63", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (e.Cancelled)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    cmdView.Enabled = true;
                    this.Cursor = Cursors.Default;
                }));
                MessageBox.Show(_ResManager.GetString("String62", BLShared.CurrentUICulture),
                    _ResManager.GetString("String63", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            backgroundShowReport.RunWorkerAsync();
        }

        /// <summary>
        /// Fills the report parameters off the UI thread, using the report object built by the
        /// first worker.
        /// </summary>
        private void BackgroundShowReport_DoWork(object sender, DoWorkEventArgs e)
        {
            InitReport();
        }

        private void BackgroundShowReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // _Report is null when no report was built.
            // The cursor and button are restored either way.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message,
                    _ResManager.GetString("String63", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (_Report != null)
            {
                // The viewer is hooked to OnExport and OnReportClosing before the report is
                // assigned and shown.
                frmReportViewer _ReportViewer = new frmReportViewer();
                _ReportViewer.OnExport += new frmReportViewer.OnExportDelegate(OnExport);
                _ReportViewer.OnReportClosing += new frmReportViewer.OnClosingDelegate(OnReportClosing);
                _ReportViewer.ReportViewer.ReportSource = _Report;
                _ReportViewer.Show();
                // The form minimizes while the viewer is open. OnReportClosing restores it when
                // the viewer closes.
                WindowState = FormWindowState.Minimized;
            }
            this.Cursor = Cursors.Default;
            cmdView.Enabled = true;
        }

        private void OnReportClosing()
        {
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Opens the exported file through explorer. The path is wrapped in quotes so paths with
        /// spaces stay one argument.
        /// </summary>
        private void OnExport(string fileName)
        {
            using (Process _Process = new Process())
            {
                _Process.StartInfo.FileName = "explorer";
                _Process.StartInfo.Arguments = "\"" + fileName + "\"";
                _Process.Start();
            }
        }

        /// <summary>
        /// Disposes any earlier report before starting a new build. The View button stays disabled
        /// from the start of preparation until the show step completes or fails.
        /// </summary>
        private void cmdView_Click(object sender, EventArgs e)
        {
            if (_Report != null)
            {
                _Report.Dispose();
                _Report = null;
            }
            backgroundPrepareData.RunWorkerAsync();
            return;
        }

        /// <summary>
        /// Saves the empty-asset choice under node 0 and, like BeforeSelect, writes the current
        /// node's edited, non-null notes, so the last edits are kept when the form closes without
        /// changing selection.
        /// </summary>
        private void frmReportAsset_FormClosing(object sender, FormClosingEventArgs e)
        {
            _ReportManager.SaveSetting(0, ReportBusinessLogic.ReportSettingType.RemoveEmptyAsset, DoNotPrintEmptyAssetBtn.Checked ? Boolean.TrueString : Boolean.FalseString);
            if (_CurrentParam != null)
            {
                if (_CurrentParam.Modified)
                {
                    if (_CurrentParam.Description != null)
                    {
                        _ReportManager.SaveSetting(Convert.ToInt32(_CurrentParam.NodeID), ReportBusinessLogic.ReportSettingType.Description, _CurrentParam.Description);
                    }
                    if (_CurrentParam.Condition != null)
                    {
                        _ReportManager.SaveSetting(Convert.ToInt32(_CurrentParam.NodeID), ReportBusinessLogic.ReportSettingType.Condition, _CurrentParam.Condition);
                    }
                    if (_CurrentParam.Situation != null)
                    {
                        _ReportManager.SaveSetting(Convert.ToInt32(_CurrentParam.NodeID), ReportBusinessLogic.ReportSettingType.Situation, _CurrentParam.Situation);
                    }
                    if (_CurrentParam.Comments != null)
                    {
                        _ReportManager.SaveSetting(Convert.ToInt32(_CurrentParam.NodeID), ReportBusinessLogic.ReportSettingType.Comments, _CurrentParam.Comments);
                    }
                    if (_CurrentParam.Recommendation != null)
                    {
                        _ReportManager.SaveSetting(Convert.ToInt32(_CurrentParam.NodeID), ReportBusinessLogic.ReportSettingType.Recommendation, _CurrentParam.Recommendation);
                    }
                    if (_CurrentParam.Criticality != null)
                    {
                        _ReportManager.SaveSetting(Convert.ToInt32(_CurrentParam.NodeID), ReportBusinessLogic.ReportSettingType.Criticality, _CurrentParam.Criticality);
                    }
                    _CurrentParam.Modified = false;
                }
            }
        }

        /// <summary>
        /// The date pickers can be used only while the date range box is checked, and the filter is
        /// built from them only in that state.
        /// </summary>
        private void chkDateRange_CheckedChanged(object sender, EventArgs e)
        {
            dtpFromDate.Enabled = chkDateRange.Checked;
            dtpToDate.Enabled = chkDateRange.Checked;
        }

        private void dtpFromDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                SetMinimumDate();
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Raises To up to From when it falls behind, and only then sets To's minimum to From.
        /// Doing it in this order means the current To value is never below the new minimum.
        /// Failures are logged, not thrown.
        /// </summary>
        private void SetMinimumDate()
        {
            try
            {
                if(dtpToDate.DateTime < dtpFromDate.DateTime)
                {
                    dtpToDate.DateTime = dtpFromDate.DateTime;
                }
                dtpToDate.MinDate = dtpFromDate.DateTime;
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }
                
        /// <summary>
        /// Picture context menu. Paste takes an image from the clipboard, stores it as the node
        /// picture and saves it. Copy puts the shown image on the clipboard. Any other item, which
        /// here is the clear entry, removes the picture and deletes the stored one.
        /// </summary>
        private void contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == pasteStripMenuItem)
            {
                if(Clipboard.ContainsImage())
                {
                    Image _Image = Clipboard.GetImage();
                    System.Drawing.ImageConverter _Converter = new System.Drawing.ImageConverter();
                    // The clipboard image is turned into bytes by ImageConverter before SysImage
                    // is built from them.
                    byte[] ImageData = (byte[])_Converter.ConvertTo(_Image, typeof(byte[]));
                    _CurrentParam.NodeImage = new SysImage(ImageData);
                    pictureBox.Image = _CurrentParam.NodeImage.OriginalSystemImage;
                    pictureBox.BorderStyle = BorderStyle.None;
                    _ReportManager.SaveNodeReportPicture(_CurrentParam.NodeID, _CurrentParam.NodeImage.OriginalSystemImage);
                }
            }
            else if (e.ClickedItem == copytoolStripMenuItem)
            {
                if ((pictureBox.Image != null))
                {
                    Clipboard.SetImage(pictureBox.Image);
                }
            }
            else
            {
                pictureBox.Image = null;
                pictureBox.BorderStyle = BorderStyle.FixedSingle;
                _CurrentParam.NodeImage = null;
                _ReportManager.DeleteNodeReportPicture(_CurrentParam.NodeID);
            }
        }

        #region Test

        /// <summary>
        /// Returns, for each column, the longest text length among the header name and all non-null
        /// cells. For example, a column "ID" with cells 7 and 1234 gives 4.
        /// </summary>
        private int[] GetMaxLength(DataTable dt)
        {
            int[] _Lengths = new int[dt.Columns.Count];

            for (int colIndex = 0; colIndex < dt.Columns.Count; colIndex++)
            {
                _Lengths[colIndex] = dt.Columns[colIndex].ColumnName.Length;

                foreach (DataRow _Row in dt.Rows)
                {
                    if (!_Row.IsNull(colIndex))
                    {
                        int _Length = _Row[colIndex].ToString().Length;
                        if (_Length > _Lengths[colIndex])
                            _Lengths[colIndex] = _Length;
                    }
                }
            }
            return _Lengths;
        }

        /// <summary>
        /// Text listing of the measurement rows of one node: one indented line per MeasurementTable
        /// row with that NodeID, image rows included.
        /// </summary>
        private StringBuilder GetMeasDetail(AssetConditionDataSet ds, int _NodeID)
        {
            StringBuilder _strValue = new StringBuilder();
            StringWriter _Writer = new StringWriter(_strValue);
            _Writer.WriteLine("          Readings:");
            foreach (DataRow _MeasSettingRow in ds.MeasurementTable.Rows)
            {
                if (Convert.ToInt32(_MeasSettingRow["NodeID"]) == _NodeID)
                {
                    _Writer.WriteLine(string.Format("          -- {0} {1} {2} {3} {4}", _MeasSettingRow["NodeID"], _MeasSettingRow["MesDate"], _MeasSettingRow["PrimeValue"], _MeasSettingRow["img_type"], _MeasSettingRow["Group"]));
                }
            }
            _Writer.Close();
            return _strValue;
        }

        /// <summary>
        /// Like GetMeasDetail but only for rows with a nonzero img_type, which is how image rows
        /// are told apart from reading rows.
        /// </summary>
        private StringBuilder GetMeasGraph(AssetConditionDataSet ds, int _NodeID)
        {
            StringBuilder _strValue = new StringBuilder();
            StringWriter _Writer = new StringWriter(_strValue);
            _Writer.WriteLine("          Images:");
            foreach (DataRow _MeasSettingRow in ds.MeasurementTable.Rows)
            {
                if ((Convert.ToInt32(_MeasSettingRow["NodeID"]) == _NodeID) && (Convert.ToInt16(_MeasSettingRow["img_type"]) != 0))
                {
                    _Writer.WriteLine(string.Format("          -- {0} {1} {2} {3}", _MeasSettingRow["NodeID"], _MeasSettingRow["MesDate"], _MeasSettingRow["img_type"], _MeasSettingRow["img_name"]));
                }
            }
            _Writer.Close();
            return _strValue;
        }

        /// <summary>
        /// For each settings row whose ParentID matches the node, writes the path, settings text,
        /// alarm and lube alarm values, then the node's readings and images.
        /// </summary>
        private StringBuilder GetMeasSettings(AssetConditionDataSet ds, int _NodeID)
        {
            StringBuilder _strValue = new StringBuilder();
            StringWriter _Writer = new StringWriter(_strValue);
            foreach (DataRow _MeasSettingRow in ds.MeasSettingTable.Rows)
            {
                if (Convert.ToInt32(_MeasSettingRow["ParentID"]) == _NodeID)
                {
                    _Writer.WriteLine(string.Format("   -- {0} {1} {2}", _MeasSettingRow["ParentID"], _MeasSettingRow["NodeID"], _MeasSettingRow["NodePath"]));
                    _Writer.WriteLine(string.Format("            {0}", _MeasSettingRow["SettingsTxt"]));
                    _Writer.WriteLine(string.Format("            {0}.{1} {2}.{3}", _MeasSettingRow["AlarmStatus"], _MeasSettingRow["AlarmStr"],
                        _MeasSettingRow["LubeAlarmStatus"], _MeasSettingRow["LubeAlarmStr"]));
                    _Writer.WriteLine(GetMeasDetail(ds, Convert.ToInt32(_MeasSettingRow["NodeID"])));
                    _Writer.WriteLine(GetMeasGraph(ds, Convert.ToInt32(_MeasSettingRow["NodeID"])));
                }
            }
            _Writer.Close();
            return _strValue;
        }

        /// <summary>
        /// Turns the stored NodeType number back into a name by comparing it with each enum value's
        /// hash code, the same form AddNodeDataRow writes. Any other number gives "-".
        /// </summary>
        private string GetNodeTypeStr(int node_type)
        {
            if (node_type == AssetConditonParam.AssetType.Database.GetHashCode())
            {
                return "Database";
            }
            if (node_type == AssetConditonParam.AssetType.Asset.GetHashCode())
            {
                return "Asset";
            }
            if (node_type == AssetConditonParam.AssetType.MeasurentPoint.GetHashCode())
            {
                return "MeasurentPoint";
            }
            if (node_type == AssetConditonParam.AssetType.MeasurementSettings.GetHashCode())
            {
                return "MeasurementSettings";
            }
            return "-";
        }

        /// <summary>
        /// Only while a debugger is attached, writes the node table and each node's measurement
        /// details to a file in the log folder. The file is overwritten each time.
        /// </summary>
        private void LogDataSet(AssetConditionDataSet ds)
        {
            if (Debugger.IsAttached)
            {
                using (StreamWriter _Writer = new StreamWriter(Path.Combine(BLShared.GetUASLogFolder(), "AssetConditionDataSet.txt"), false))
                {
                    foreach (DataRow row in ds.NodeTable.Rows)
                    {

                        _Writer.WriteLine(string.Format("{0} {1} {2} {3}", row["NodeID"].ToString(),
                            GetNodeTypeStr(Convert.ToInt32(row["NodeType"].ToString())), row["NodeType"].ToString(), row["NodePath"]));
                        _Writer.WriteLine();
                        _Writer.WriteLine(GetMeasSettings(ds, Convert.ToInt32(row["NodeID"])));
                    _Writer.WriteLine();
                }

                }
            }
        }

        /// <summary>
        /// Only while a debugger is attached, overwrites a file in the log folder with one line per
        /// summary row: node ID, path and alarm status.
        /// </summary>
        private void LogSummaryDataSet(AssetSummary ds)
        {
            if (Debugger.IsAttached)
            {
                using (StreamWriter _Writer = new StreamWriter(Path.Combine(BLShared.GetUASLogFolder(), "AssetSummaryDataSet.txt"), false))
                {
                    foreach (DataRow row in ds.SummaryTable.Rows)
                    {
                        _Writer.WriteLine(string.Format("{0} {1} Alarm: {2}",
                            row["NodeID"].ToString(), row["NodePath"], row["AlarmStatus"]));
                        _Writer.WriteLine();
                    }     
                }
            }
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container (tooltip, image list, context menu) before the base
        /// form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control hierarchy and wires the handlers the rest of the class relies on:
        /// tree check, before-select and after-select, the six text ValueChanged events, the
        /// buttons, the picture context menu, Load and FormClosing. It also sets the editor length
        /// limits: 100 for criticality, 128 for condition, 200 for situation and 512 for
        /// description, recommendation and comments.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportAsset));
            Infragistics.Win.UltraWinTree.Override treeOverride = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance lubStatusAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance alarmStatusAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance emptyAssetAppearance = new Infragistics.Win.Appearance();
            this.utMainTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.AssetSettingPanel = new System.Windows.Forms.Panel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.CriticalityTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.DescriptionTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ConditionTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.PanelSetting = new System.Windows.Forms.Panel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.SituationTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.RecommendationTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.CommentsTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.PanelSetting2 = new System.Windows.Forms.Panel();
            this.SelectPictureBtn = new System.Windows.Forms.Button();
            this.SelectNodePictureBtn = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copytoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cleartoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.LubStatusPanel = new Infragistics.Win.Misc.UltraPanel();
            this.AlarmStatusPanel = new Infragistics.Win.Misc.UltraPanel();
            this.LubricationStatusLabel = new Infragistics.Win.Misc.UltraLabel();
            this.AlarmStatusLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.PathLabel = new Infragistics.Win.Misc.UltraLabel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.DoNotPrintEmptyAssetBtn = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dtpToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.chkDateRange = new System.Windows.Forms.CheckBox();
            this.cmdSettings = new System.Windows.Forms.Button();
            this.cmdView = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.utMainTree)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.AssetSettingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CriticalityTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DescriptionTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConditionTxt)).BeginInit();
            this.PanelSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SituationTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecommendationTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommentsTxt)).BeginInit();
            this.PanelSetting2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
            this.ultraGroupBox.SuspendLayout();
            this.LubStatusPanel.SuspendLayout();
            this.AlarmStatusPanel.SuspendLayout();
            this.ultraPanelTop.ClientArea.SuspendLayout();
            this.ultraPanelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DoNotPrintEmptyAssetBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).BeginInit();
            this.SuspendLayout();

            this.utMainTree.AllowDrop = true;
            this.utMainTree.ColumnSettings.TipStyleCell = Infragistics.Win.UltraWinTree.TipStyleCell.Hide;
            resources.ApplyResources(this.utMainTree, "utMainTree");
            this.utMainTree.DrawsFocusRect = Infragistics.Win.DefaultableBoolean.False;
            this.utMainTree.HideSelection = false;
            this.utMainTree.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.utMainTree.Name = "utMainTree";
            this.utMainTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.utMainTree.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Dotted;
            treeOverride.SelectionType = Infragistics.Win.UltraWinTree.SelectType.SingleAutoDrag;
            this.utMainTree.Override = treeOverride;
            this.utMainTree.UpdateMode = Infragistics.Win.UltraWinTree.UpdateMode.OnActiveNodeChange;
            this.utMainTree.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utMainTree.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.utMainTree_AfterCheck);
            this.utMainTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.utMainTree_AfterSelect);
            this.utMainTree.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this.utMainTree_BeforeSelect);

            this.ultraPanel2.ClientArea.Controls.Add(this.flowLayoutPanel);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraPanelTop);
            resources.ApplyResources(this.ultraPanel2, "ultraPanel2");
            this.ultraPanel2.Name = "ultraPanel2";

            this.flowLayoutPanel.Controls.Add(this.AssetSettingPanel);
            this.flowLayoutPanel.Controls.Add(this.PanelSetting);
            this.flowLayoutPanel.Controls.Add(this.PanelSetting2);
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.Name = "flowLayoutPanel";

            this.AssetSettingPanel.Controls.Add(this.ultraLabel7);
            this.AssetSettingPanel.Controls.Add(this.CriticalityTxt);
            this.AssetSettingPanel.Controls.Add(this.ultraLabel2);
            this.AssetSettingPanel.Controls.Add(this.ultraLabel3);
            this.AssetSettingPanel.Controls.Add(this.DescriptionTxt);
            this.AssetSettingPanel.Controls.Add(this.ConditionTxt);
            resources.ApplyResources(this.AssetSettingPanel, "AssetSettingPanel");
            this.AssetSettingPanel.Name = "AssetSettingPanel";

            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";

            resources.ApplyResources(this.CriticalityTxt, "CriticalityTxt");
            this.CriticalityTxt.MaxLength = 100;
            this.CriticalityTxt.Name = "CriticalityTxt";
            this.CriticalityTxt.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.CriticalityTxt.ValueChanged += new System.EventHandler(this.CriticalityTxt_ValueChanged);

            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";

            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";

            resources.ApplyResources(this.DescriptionTxt, "DescriptionTxt");
            this.DescriptionTxt.MaxLength = 512;
            this.DescriptionTxt.Name = "DescriptionTxt";
            this.DescriptionTxt.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.DescriptionTxt.ValueChanged += new System.EventHandler(this.DescriptionTxt_ValueChanged);

            resources.ApplyResources(this.ConditionTxt, "ConditionTxt");
            this.ConditionTxt.MaxLength = 128;
            this.ConditionTxt.Name = "ConditionTxt";
            this.ConditionTxt.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.ConditionTxt.ValueChanged += new System.EventHandler(this.ConditionTxt_ValueChanged);

            this.PanelSetting.Controls.Add(this.ultraLabel4);
            this.PanelSetting.Controls.Add(this.ultraLabel5);
            this.PanelSetting.Controls.Add(this.ultraLabel6);
            this.PanelSetting.Controls.Add(this.SituationTxt);
            this.PanelSetting.Controls.Add(this.RecommendationTxt);
            this.PanelSetting.Controls.Add(this.CommentsTxt);
            resources.ApplyResources(this.PanelSetting, "PanelSetting");
            this.PanelSetting.Name = "PanelSetting";

            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";

            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";

            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";

            resources.ApplyResources(this.SituationTxt, "SituationTxt");
            this.SituationTxt.MaxLength = 200;
            this.SituationTxt.Name = "SituationTxt";
            this.SituationTxt.ValueChanged += new System.EventHandler(this.SituationTxt_ValueChanged);

            resources.ApplyResources(this.RecommendationTxt, "RecommendationTxt");
            this.RecommendationTxt.MaxLength = 512;
            this.RecommendationTxt.Name = "RecommendationTxt";
            this.RecommendationTxt.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.RecommendationTxt.ValueChanged += new System.EventHandler(this.RecommendationTxt_ValueChanged);

            resources.ApplyResources(this.CommentsTxt, "CommentsTxt");
            this.CommentsTxt.MaxLength = 512;
            this.CommentsTxt.Name = "CommentsTxt";
            this.CommentsTxt.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.CommentsTxt.ValueChanged += new System.EventHandler(this.CommentsTxt_ValueChanged);

            this.PanelSetting2.Controls.Add(this.SelectPictureBtn);
            this.PanelSetting2.Controls.Add(this.SelectNodePictureBtn);
            this.PanelSetting2.Controls.Add(this.pictureBox);
            this.PanelSetting2.Controls.Add(this.ultraGroupBox);
            resources.ApplyResources(this.PanelSetting2, "PanelSetting2");
            this.PanelSetting2.Name = "PanelSetting2";

            resources.ApplyResources(this.SelectPictureBtn, "SelectPictureBtn");
            this.SelectPictureBtn.Name = "SelectPictureBtn";
            this.SelectPictureBtn.UseVisualStyleBackColor = true;
            this.SelectPictureBtn.Click += new System.EventHandler(this.SelectPictureBtn_Click);

            resources.ApplyResources(this.SelectNodePictureBtn, "SelectNodePictureBtn");
            this.SelectNodePictureBtn.Name = "SelectNodePictureBtn";
            this.SelectNodePictureBtn.UseVisualStyleBackColor = true;
            this.SelectNodePictureBtn.Click += new System.EventHandler(this.SelectNodePictureBtn_Click);

            this.pictureBox.ContextMenuStrip = this.contextMenuStrip;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;

            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.copytoolStripMenuItem,
                this.pasteStripMenuItem,
                this.toolStripSeparator1,
                this.cleartoolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);

            this.copytoolStripMenuItem.Name = "copytoolStripMenuItem";
            resources.ApplyResources(this.copytoolStripMenuItem, "copytoolStripMenuItem");

            this.pasteStripMenuItem.Name = "pasteStripMenuItem";
            resources.ApplyResources(this.pasteStripMenuItem, "pasteStripMenuItem");

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");

            this.cleartoolStripMenuItem.Name = "cleartoolStripMenuItem";
            resources.ApplyResources(this.cleartoolStripMenuItem, "cleartoolStripMenuItem");

            this.ultraGroupBox.Controls.Add(this.LubStatusPanel);
            this.ultraGroupBox.Controls.Add(this.AlarmStatusPanel);
            this.ultraGroupBox.Controls.Add(this.LubricationStatusLabel);
            this.ultraGroupBox.Controls.Add(this.AlarmStatusLabel);
            resources.ApplyResources(this.ultraGroupBox, "ultraGroupBox");
            this.ultraGroupBox.Name = "ultraGroupBox";

            lubStatusAppearance.BackColor = System.Drawing.Color.FromArgb(0, 0, 200);
            this.LubStatusPanel.Appearance = lubStatusAppearance;
            this.LubStatusPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            resources.ApplyResources(this.LubStatusPanel, "LubStatusPanel");
            this.LubStatusPanel.Name = "LubStatusPanel";

            alarmStatusAppearance.BackColor = System.Drawing.Color.FromArgb(200, 128, 0);
            this.AlarmStatusPanel.Appearance = alarmStatusAppearance;
            this.AlarmStatusPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            resources.ApplyResources(this.AlarmStatusPanel, "AlarmStatusPanel");
            this.AlarmStatusPanel.Name = "AlarmStatusPanel";

            resources.ApplyResources(this.LubricationStatusLabel, "LubricationStatusLabel");
            this.LubricationStatusLabel.Name = "LubricationStatusLabel";

            resources.ApplyResources(this.AlarmStatusLabel, "AlarmStatusLabel");
            this.AlarmStatusLabel.Name = "AlarmStatusLabel";

            this.ultraPanelTop.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanelTop.ClientArea.Controls.Add(this.PathLabel);
            resources.ApplyResources(this.ultraPanelTop, "ultraPanelTop");
            this.ultraPanelTop.Name = "ultraPanelTop";

            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";

            resources.ApplyResources(this.PathLabel, "PathLabel");
            this.PathLabel.Name = "PathLabel";

            this.panelBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom.Controls.Add(this.DoNotPrintEmptyAssetBtn);
            this.panelBottom.Controls.Add(this.dtpToDate);
            this.panelBottom.Controls.Add(this.dtpFromDate);
            this.panelBottom.Controls.Add(this.chkDateRange);
            this.panelBottom.Controls.Add(this.cmdSettings);
            this.panelBottom.Controls.Add(this.cmdView);
            this.panelBottom.Controls.Add(this.label2);
            this.panelBottom.Controls.Add(this.label1);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";

            emptyAssetAppearance.FontData.Name = resources.GetString("resource.Name");
            emptyAssetAppearance.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            this.DoNotPrintEmptyAssetBtn.Appearance = emptyAssetAppearance;
            this.DoNotPrintEmptyAssetBtn.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            resources.ApplyResources(this.DoNotPrintEmptyAssetBtn, "DoNotPrintEmptyAssetBtn");
            this.DoNotPrintEmptyAssetBtn.Name = "DoNotPrintEmptyAssetBtn";

            this.dtpToDate.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.dtpToDate.DateTime = new System.DateTime(2022, 4, 7, 0, 0, 0, 0);
            this.dtpToDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.dtpToDate, "dtpToDate");
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Nullable = false;
            this.dtpToDate.Value = new System.DateTime(2022, 4, 7, 0, 0, 0, 0);

            this.dtpFromDate.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.dtpFromDate.DateTime = new System.DateTime(2022, 4, 7, 0, 0, 0, 0);
            this.dtpFromDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.dtpFromDate, "dtpFromDate");
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Nullable = false;
            this.dtpFromDate.Value = new System.DateTime(2022, 4, 7, 0, 0, 0, 0);
            this.dtpFromDate.ValueChanged += new System.EventHandler(this.dtpFromDate_ValueChanged);

            resources.ApplyResources(this.chkDateRange, "chkDateRange");
            this.chkDateRange.Name = "chkDateRange";
            this.chkDateRange.UseVisualStyleBackColor = true;
            this.chkDateRange.CheckedChanged += new System.EventHandler(this.chkDateRange_CheckedChanged);

            resources.ApplyResources(this.cmdSettings, "cmdSettings");
            this.cmdSettings.Name = "cmdSettings";
            this.cmdSettings.UseVisualStyleBackColor = true;
            this.cmdSettings.Click += new System.EventHandler(this.cmdSettings_Click);

            resources.ApplyResources(this.cmdView, "cmdView");
            this.cmdView.Name = "cmdView";
            this.cmdView.UseVisualStyleBackColor = true;
            this.cmdView.Click += new System.EventHandler(this.cmdView_Click);

            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";

            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";

            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList, "imageList");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.utMainTree);
            this.KeyPreview = true;
            this.Name = "frmReportAsset";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReportAsset_FormClosing);
            this.Load += new System.EventHandler(this.frmReportAsset_Load);
            ((System.ComponentModel.ISupportInitialize)(this.utMainTree)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.flowLayoutPanel.ResumeLayout(false);
            this.AssetSettingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CriticalityTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DescriptionTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConditionTxt)).EndInit();
            this.PanelSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SituationTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecommendationTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommentsTxt)).EndInit();
            this.PanelSetting2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
            this.ultraGroupBox.ResumeLayout(false);
            this.LubStatusPanel.ResumeLayout(false);
            this.AlarmStatusPanel.ResumeLayout(false);
            this.ultraPanelTop.ClientArea.ResumeLayout(false);
            this.ultraPanelTop.ClientArea.PerformLayout();
            this.ultraPanelTop.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DoNotPrintEmptyAssetBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The local copy of the main tree, filled by SetTree, with check boxes on every node and
        /// workshop and category nodes hidden.
        /// </summary>
        internal Infragistics.Win.UltraWinTree.UltraTree utMainTree;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.Panel AssetSettingPanel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor CriticalityTxt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor DescriptionTxt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ConditionTxt;
        private System.Windows.Forms.Panel PanelSetting;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor SituationTxt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor RecommendationTxt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor CommentsTxt;
        private System.Windows.Forms.Panel PanelSetting2;
        private System.Windows.Forms.PictureBox pictureBox;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox;
        private Infragistics.Win.Misc.UltraPanel LubStatusPanel;
        private Infragistics.Win.Misc.UltraPanel AlarmStatusPanel;
        private Infragistics.Win.Misc.UltraLabel LubricationStatusLabel;
        private Infragistics.Win.Misc.UltraLabel AlarmStatusLabel;
        private Infragistics.Win.Misc.UltraPanel ultraPanelTop;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel PathLabel;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkDateRange;
        private System.Windows.Forms.Button cmdView;
        private System.Windows.Forms.Button cmdSettings;
        private System.Windows.Forms.Button SelectNodePictureBtn;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button SelectPictureBtn;
        private System.Windows.Forms.ToolTip toolTip;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpFromDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpToDate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copytoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cleartoolStripMenuItem;
        /// <summary>
        /// Its state is loaded from setting node 0 by ReadReportSettings and saved back on close.
        /// AddNodeDataRow reads it to decide whether empty assets are hidden.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor DoNotPrintEmptyAssetBtn;

        #endregion

    }
}
