/*
 * Turns the static TreeStructure into a DatabaseNode when the form loads, shows that hierarchy
 * together with bearings, lubricants and grease guns in one tree, and on Save restores the
 * converted database through NodeBusinessLogic. m_TreeStructure must be set before the form is
 * shown; otherwise nothing is loaded and Save returns without restoring. Hierarchy nodes are keyed
 * by their NodeID, while grouping and list nodes take keys from a counter raised above every
 * NodeID seen, so ShowDatabaseTree has to run before ShowBearing and ShowGreaseInfo. After
 * closing, callers read GetCurrentStatus and GetStatistics.
 */
namespace UltraWave_Suite.BackupRestore
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using Infragistics.Shared;
    using Infragistics.Win.UltraWinTree;
    using UltraWave_Suite.Base_Classes;
    using UltraWave_Suite.Bearing;
    using UltraWave_Suite.GreaseGun;
    using UltraWave_Suite.Node;

    public partial class frmConvertTreestructure : Form
    {
        /// <summary>
        /// Looks up the localized statistics texts; the base name must match the embedded resources
        /// in the executing assembly.
        /// </summary>
        private readonly ResourceManager _ResBackRestoreManager = new ResourceManager("UltraWave_Suite.BackupRestore.BackupRestoreStrings", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Keeps the enum's default value until Save completes without an exception.
        /// </summary>
        private BLShared.UIStatus _CurrentStatus;
        private bool CancelPending;
        private UltraTreeNode _DatabaseRootNode;
        private UltraTreeNode _BearingRootNode;
        private UltraTreeNode _LubeBearingRootNode;
        private UltraTreeNode _FreqBearingRootNode;
        private UltraTreeNode _GreaseRootNode;
        private UltraTreeNode _GreaseGunRootNode;
        /// <summary>
        /// Highest NodeID seen or key handed out; NextKey increments first, so if the largest
        /// NodeID is 42 the first generated key is "43".
        /// </summary>
        private int _Key;
        /// <summary>
        /// Accumulates text across calls: Save appends its completion line, and every read of
        /// GetStatistics appends the counter lines again, so reading it twice repeats them.
        /// </summary>
        private string _OpStat = string.Empty;
        private string _Schema;
        private DatabaseNode _Database;
        private Statistics _Counter = new Statistics();
        /// <summary>
        /// Static input shared by all instances of the form; LoadTreestructure reads it on load.
        /// </summary>
        public static TreeStructure m_TreeStructure;

        /// <summary>
        /// The schema is stored only when given; otherwise _Schema stays null.
        /// </summary>
        public frmConvertTreestructure(string schema = null)
        {
            this.InitializeComponent();
            if (schema != null)
            {
                this._Schema = schema;
            }
        }

        private void frmConvertTreestructure_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void frmConvertTreestructure_Load(object sender, EventArgs e)
        {
            // Flat buttons with a one-pixel fixed item height keep the tab headers practically
            // invisible, so the single page looks like a plain panel.
            tabControl.Appearance = TabAppearance.FlatButtons;
            tabControl.ItemSize = new Size(0, 1);
            tabControl.SizeMode = TabSizeMode.Fixed;

            this.LoadTreestructure();
            tabControl.SelectedIndex = 0;
        }

        private void LoadTreestructure()
        {
            try
            {
                // Without a tree structure _Database stays null, the tree stays empty and Save
                // does nothing.
                if (m_TreeStructure != null)
                {
                    this._Database = LUBExpertTo340BusinessLogic.ConvertTreestructure(m_TreeStructure);
                    ShowDatabaseTree(this._Database);
                    ShowBearing(this._Database);
                    ShowGreaseInfo(this._Database);
                }
            }
            catch (Exception ex)
            {
                // Any exception from conversion or display is rethrown carrying only its message
                // plus the class and method name.
                throw new GARRALIAException(ex.Message, this.GetType().Name, "LoadTreestructure");
            }
        }

        /// <summary>
        /// Keys are unique among generated nodes only while SetMaxNextKey has already seen every
        /// hierarchy NodeID.
        /// </summary>
        private string NextKey()
        {
            this._Key++;
            return this._Key.ToString();
        }

        /// <summary>
        /// Only raises the counter; a NodeID lower than or equal to it leaves it unchanged.
        /// </summary>
        private void SetMaxNextKey(int nodeId)
        {
            if (nodeId > this._Key)
                this._Key = nodeId;
        }

        private void ShowDatabaseTree(DatabaseNode _Database)
        {
            // Clearing first keeps a reload from adding a second copy of the tree.
            utMainTree.Nodes.Clear();
            // add the root node
            UltraTreeNode rootNode = new UltraTreeNode("0", "Tree Structure");

            // add the tree view's child node
            this._DatabaseRootNode = rootNode.Nodes.Add(_Database.NodeID.ToString(), _Database.NodeName);
            // The database node is tagged with a type value rather than a NodeBase, so selecting
            // it never reaches ShowNode.
            this._DatabaseRootNode.Tag = NodeBusinessLogic.TreeNodeTypes.Database;
            this.SetMaxNextKey((int)_Database.NodeID);

            if (_Database.DatabaseIcon != null)
            {
                // The same database icon is shown on both the top node and the database node.
                rootNode.LeftImages.Add(_Database.DatabaseIcon.SystemImage);
                this._DatabaseRootNode.LeftImages.Add(_Database.DatabaseIcon.SystemImage);
            }

            // The hierarchy is filled before the top node is attached to the control.
            this.LoadChildNodes(this._DatabaseRootNode, _Database.ChildNodes);

            //add the tree view controls
            utMainTree.Nodes.Add(rootNode);
        }

        private void ShowBearing(DatabaseNode _Database)
        {
            List<Bearing> _BearingList;

            _BearingList = _Database.BearingList;
            // With no bearings no Bearings group is created and the three bearing root fields keep
            // their previous values.
            if (_BearingList.Count > 0)
            {
                // With _Key at 42 this takes "43", Lubrication "44", Fault Frequency "45", and
                // each bearing the keys after that.
                this._BearingRootNode = this.utMainTree.Nodes.Add(this.NextKey(), "Bearings");
                this._LubeBearingRootNode = new UltraTreeNode(this.NextKey(), "Lubrication");
                this._FreqBearingRootNode = new UltraTreeNode(this.NextKey(), "Fault Frequency");

                for (int i = 0; i < _BearingList.Count; i++)
                {
                    UltraTreeNode utNode = null;

                    // Every bearing type other than btLubrication lands under Fault Frequency.
                    if (_BearingList[i].BearingType == BearingBusinessLogic.BearingType.btLubrication)
                        utNode = this._LubeBearingRootNode.Nodes.Add(this.NextKey(), _BearingList[i].DisplayName);
                    else
                        utNode = this._FreqBearingRootNode.Nodes.Add(this.NextKey(), _BearingList[i].DisplayName);

                    utNode.Tag = _BearingList[i];
                }

                // Sub-groups are attached only when they have children; their keys are consumed
                // either way.
                if (this._LubeBearingRootNode.Nodes.Count > 0)
                    this._BearingRootNode.Nodes.Add(this._LubeBearingRootNode);

                if (this._FreqBearingRootNode.Nodes.Count > 0)
                    this._BearingRootNode.Nodes.Add(this._FreqBearingRootNode);
            }
        }

        private void ShowGreaseInfo(DatabaseNode _Database)
        {
            List<Grease.Grease> _GreaseList;
            List<GreaseGun> _GreaseGunList;

            _GreaseList = _Database.GreaseList;
            _GreaseGunList = _Database.GreaseGunList;

            // Lubricants and grease guns are handled independently; each group appears only when
            // its list is non-empty.
            if (_GreaseList.Count > 0)
            {
                this._GreaseRootNode = this.utMainTree.Nodes.Add(this.NextKey(), "Lubricants");

                for (int i = 0; i < _GreaseList.Count; i++)
                {
                    // The node is created with a key only; its text comes from GreaseType on the
                    // next line.
                    UltraTreeNode utNode = this._GreaseRootNode.Nodes.Add(this.NextKey());
                    utNode.Text = _GreaseList[i].GreaseType;
                    utNode.Tag = _GreaseList[i];
                }
            }

            if (_GreaseGunList.Count > 0)
            {
                this._GreaseGunRootNode = this.utMainTree.Nodes.Add(this.NextKey(), "Grease Guns");

                for (int i = 0; i < _GreaseGunList.Count; i++)
                {
                    UltraTreeNode utNode = this._GreaseGunRootNode.Nodes.Add(this.NextKey());
                    utNode.Text = _GreaseGunList[i].GreaseGunName;
                    utNode.Tag = _GreaseGunList[i];
                }
            }
        }
        /// <summary>
        /// Depth-first recursion: each NodeBase becomes a tree node keyed by its NodeID with the
        /// object itself as Tag, and the recursion is as deep as the hierarchy.
        /// </summary>
        private void LoadChildNodes(UltraTreeNode utNode, List<NodeBase> treeNodes)
        {
            foreach (NodeBase childNode in treeNodes)
            {
                UltraTreeNode node = new UltraTreeNode(childNode.NodeID.ToString(), childNode.NodeName);
                this.SetMaxNextKey((int)childNode.NodeID);
                node.Tag = childNode;

                // Only TreeNode items carry icons, and only the first icon is shown.
                if (childNode is UltraWave_Suite.Node.TreeNode && (childNode as UltraWave_Suite.Node.TreeNode).NodeIcons.Count > 0)
                    node.LeftImages.Add((childNode as UltraWave_Suite.Node.TreeNode).NodeIcons[0].SystemImage);

                utNode.Nodes.Add(node);
                // Children are loaded after the node has been attached to its parent.
                this.LoadChildNodes(node, childNode.ChildNodes);
            }
        }

        private void utMainTree_AfterSelect(object sender, SelectEventArgs e)
        {
            // Extended selection allows several nodes, but only the first new selection is
            // handled.
            UltraTreeNode node = e.NewSelections.Count > 0 ? e.NewSelections.GetItem(0) as UltraTreeNode : null;

            if (node != null)
            {
                // Nodes whose Tag is not a NodeBase, such as the database and grouping nodes, are
                // ignored.
                NodeBase nodeBase = node.Tag as NodeBase;

                if (nodeBase != null)
                {
                    this.ShowNode(nodeBase);
                }
            }
        }

        private void ShowNode(NodeBase node)
        {
        }

        /// <summary>
        /// Operational Statistiscs Statistics
        /// </summary>
        /// <returns>string</returns>
        /// <remarks>Returns Operational Statistiscs (number of records entered)</remarks>
        public string GetStatistics
        {
            // Builds the report from the counters that Save's restore call filled, appending to
            // whatever _OpStat already holds.
            get
            {
                string operatorStat = _ResBackRestoreManager.GetString("z_msgstatmesurs", BLShared.CurrentUICulture);
                // This line starts with a newline without the leading space the other lines use.
                this._OpStat = this._OpStat + "\n" + operatorStat
                    + " - " + this._Counter.NewMeasurements;

                string alarms = _ResBackRestoreManager.GetString("z_msgstatalarms", BLShared.CurrentUICulture);
                string operators = _ResBackRestoreManager.GetString("z_msgstatoperators", BLShared.CurrentUICulture);
                string surveys = _ResBackRestoreManager.GetString("z_msgstatsurveys", BLShared.CurrentUICulture);

                string nodecats = _ResBackRestoreManager.GetString("z_msgstatmesnodes", BLShared.CurrentUICulture);
                string greases = _ResBackRestoreManager.GetString("z_msgstatLubricants", BLShared.CurrentUICulture);
                string bearings = _ResBackRestoreManager.GetString("z_msgstatBearings", BLShared.CurrentUICulture);
                this._OpStat = this._OpStat + "\n " + alarms + " - " + this._Counter.NewAlarms;
                this._OpStat = this._OpStat + "\n " + operators + " - " + this._Counter.NewOperators;
                this._OpStat = this._OpStat + "\n " + surveys + " - " + this._Counter.NewSurveys;
                this._OpStat = this._OpStat + "\n " + nodecats + " - " + this._Counter.NewCategories;
                this._OpStat = this._OpStat + "\n " + greases + " - " + this._Counter.NewGreaseTypes;
                this._OpStat = this._OpStat + "\n " + bearings + " - " + this._Counter.NewBearingTypes;

                return this._OpStat;
            }
        }

        private void Save()
        {
            try
            {
                if (this._Database == null) return;

                NodeBusinessLogic nbl = new NodeBusinessLogic();
                // Passing _Counter lets the restore fill the counts that GetStatistics reports
                // later.
                nbl.RestoreDatabaseBackup(this._Database
                    , false
                    , true
                    , null
                    , this._Counter);

                string dbRestored = _ResBackRestoreManager.GetString("z_msginsertednew", BLShared.CurrentUICulture);
                this._OpStat = this._OpStat + "\n " + dbRestored + " \n";

                // Status is set and the form closed only after the restore returns without an
                // exception.
                this._CurrentStatus = BLShared.UIStatus.Completted;
                this.Close();
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, GetType().Name, "Save");
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.Save();
        }


        /// <summary>
        /// Callers read this after the form closes; it reports Completted only when Save succeeded.
        /// </summary>
        public BLShared.UIStatus GetCurrentStatus
        {
            get
            {
                return this._CurrentStatus;
            }
        }
    }
}
