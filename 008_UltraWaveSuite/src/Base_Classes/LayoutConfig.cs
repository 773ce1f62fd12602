/*
 * Holds one user's saved screen layout as a mutable set of values. These cover tree expansion and
 * selection, measurement filters, tab indexes, selected surveys, trend and quick-view graphs,
 * dashboard type, widget tile positions, culture and dock manager version. Properties only read or
 * write their backing field, so no value is validated or copied. A fresh instance has empty lists,
 * null IDs and the Standard dashboard type until a caller fills them in.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
using Infragistics.Win.UltraWinTree;
using UltraWave_Suite.Basic_Trending;
using StatTrendBusinessLogic = UltraWave_Suite.CustomUIControls.StaticTrendPanel.StaticTrendBusinessLogic;

namespace UltraWave_Suite.Base_Classes
{
    public class LayoutConfig
    {
        /// <summary>
        /// Null means no user is set; the int? fields let "nothing chosen" be told apart from an ID
        /// of 0.
        /// </summary>
        private int? _UserID = null;
        private string _DatabaseNode = string.Empty;
        /// <summary>
        /// The getters hand out these list objects themselves, so adding to NodeExpanded changes
        /// this layout directly. The setters replace the reference and accept null, after which
        /// readers must cope with a null list.
        /// </summary>
        private List<string> _NodeExpanded = new List<string>();
        private List<string> _Expanded270 = new List<string>();
        private List<string> _Expanded170 = new List<string>();
        private List<string> _MeasureExpanded = new List<string>();
        private List<string> _MeasureSelected = new List<string>();
        private int? _SelectedNodeID = null;
        private int? _BottomGroupSelectedID = null;
        private string _MeasureFilter = string.Empty;
        private int _FilterVisible = 0;
        private string _MeasureActive = string.Empty;
        /// <summary>
        /// Both tab indexes start at 0, the first tab, and are stored without any range check
        /// against a tab count.
        /// </summary>
        private int _TopTabSelectedIndex = 0;
        private int _BottomTabSelectedIndex = 0;
        private List<string> _Selected270survey = new List<string>();
        private List<string> _Selected170survey = new List<string>();
        /// <summary>
        /// The trend graph lists hold StatTrendBusinessLogic objects themselves, unlike the time-
        /// and frequency-domain lists, which hold strings.
        /// </summary>
        private List<StatTrendBusinessLogic> _StatTrendGraphs = new List<StatTrendBusinessLogic>();
        private List<StatTrendBusinessLogic> _StatTrendOverlayGraphs = new List<StatTrendBusinessLogic>();
        /// <summary>
        /// Null until a quick view is assigned.
        /// </summary>
        private StatTrendBusinessLogic _StatQuickView = null;
        private List<string> _TimeDomainGraphs = new List<string>();
        private List<string> _FrqDomainGraphs = new List<string>();
        private string _DynamicQuickView = string.Empty;
        /// <summary>
        /// Nullable, so callers can store null even though the initial value is Standard.
        /// </summary>
        private TreeViewDashboardType? _TreeviewDashboardType = TreeViewDashboardType.Standard;
        /// <summary>
        /// These two fields are exposed under the shorter names LubeWidgetPosition and
        /// WidgetPosition, so a search by property name won't match the field names.
        /// </summary>
        private List<string> _LubeWidgetTilePosition = new List<string>();
        private List<string> _WidgetTilePosition = new List<string>();
        private int? _CultureID = null;
        /// <summary>
        /// Has no initializer, so it starts as null like the other int? fields.
        /// </summary>
        private int? _DockManagerVersion;

        /// <summary>
        /// The explicit values keep Standard at 0 and Lubrication at 1 even if members are
        /// reordered or added.
        /// </summary>
        public enum TreeViewDashboardType
        {
            Standard = 0
           ,Lubrication = 1
        }

        public int? UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        public string DatabaseNode
        {
            get { return _DatabaseNode; }
            set { _DatabaseNode = value; }
        }
        public List<string> NodeExpanded
        {
            get { return _NodeExpanded; }
            set { _NodeExpanded = value; }
        }
        public List<string> Expanded270
        {
            get { return _Expanded270; }
            set { _Expanded270 = value; }
        }
        public List<string> Expanded170
        {
            get { return _Expanded170; }
            set { _Expanded170 = value; }
        }
        public List<string> MeasureExpanded
        {
            get { return _MeasureExpanded; }
            set { _MeasureExpanded = value; }
        }
        public List<string> MeasureSelected
        {
            get { return _MeasureSelected; }
            set { _MeasureSelected = value; }
        }
        public int? SelectedNodeID
        {
            get { return _SelectedNodeID; }
            set { _SelectedNodeID = value; }
        }
        public int? BottomGroupSelectedID
        {
            get { return _BottomGroupSelectedID; }
            set { _BottomGroupSelectedID = value; }
        }
        public string MeasureFilter
        {
            get { return _MeasureFilter; }
            set { _MeasureFilter = value; }
        }
        public int FilterVisible
        {
            get { return _FilterVisible; }
            set { _FilterVisible = value; }
        }
        public string MeasureActive
        {
            get { return _MeasureActive; }
            set { _MeasureActive = value; }
        }
        public int TopTabSelectedIndex
        {
            get { return _TopTabSelectedIndex; }
            set { _TopTabSelectedIndex = value; }
        }
        public int BottomTabSelectedIndex
        {
            get { return _BottomTabSelectedIndex; }
            set { _BottomTabSelectedIndex = value; }
        }
        public List<string> Selected270survey
        {
            get { return _Selected270survey; }
            set { _Selected270survey = value; }
        }
        public List<string> Selected170survey
        {
            get { return _Selected170survey; }
            set { _Selected170survey = value; }
        }
        /// <summary>
        /// Callers hold the same StatTrendBusinessLogic instances stored here, so changes to a
        /// graph object are also seen through this list.
        /// </summary>
        public List<StatTrendBusinessLogic> StatTrendGraphs
        {
            get { return _StatTrendGraphs; }
            set { _StatTrendGraphs = value; }
        }
        /// <summary>
        /// Save reference to the custom trend's that has been marked as as overlaymode.
        /// This is needed when loading the layout files.
        /// </summary>
        public List<StatTrendBusinessLogic> StatTrendOverlayGraphs
        {
            get { return _StatTrendOverlayGraphs; }
            set { _StatTrendOverlayGraphs = value; }
        }
        public StatTrendBusinessLogic StatQuickView
        {
            get { return _StatQuickView; }
            set { _StatQuickView = value; }
        }
        public List<string> TimeDomainGraphs
        {
            get { return _TimeDomainGraphs; }
            set { _TimeDomainGraphs = value; }
        }
        public List<string> FrqDomainGraphs
        {
            get { return _FrqDomainGraphs; }
            set { _FrqDomainGraphs = value; }
        }
        public string DynamicQuickView
        {
            get { return _DynamicQuickView; }
            set { _DynamicQuickView = value; }
        }
        /// <summary>
        /// An auto-property with no initializer, so it starts at NodeConnectorStyle's zero value.
        /// </summary>
        public NodeConnectorStyle ConnectorStyle { get; set; }
        public TreeViewDashboardType? TreeviewDashboardType
        {
            get { return _TreeviewDashboardType; }
            set { _TreeviewDashboardType = value; }
        }
        public List<string> LubeWidgetPosition
        {
            get { return _LubeWidgetTilePosition; }
            set { _LubeWidgetTilePosition = value; }
        }
        public List<string> WidgetPosition
        {
            get { return _WidgetTilePosition; }
            set { _WidgetTilePosition = value; }
        }
        public int? CultureID
        {
            get { return _CultureID; }
            set { _CultureID = value; }
        }
        public int? DockManagerVersion
        {
            get { return _DockManagerVersion; }
            set { _DockManagerVersion = value; }
        }
    }
}
