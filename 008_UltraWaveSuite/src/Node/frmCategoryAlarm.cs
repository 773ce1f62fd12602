/*
 * Shows the alarm state of a set of category nodes in a list filtered by alarm level, and turns
 * the selected rows into an alarm-count report or adds them to survey lists. The caller passes in
 * category IDs, an optional active node, a main-form reference and an automatic flag. ViewData
 * fills the list from those IDs, keeping only the levels whose check boxes are ticked.
 * cmdReport_Click reloads the selected nodes, expands their per-mode alarm counts into report rows
 * and opens a report viewer. The explorer-bar handler sends the selected node IDs (or, for the 170
 * lists, their parent IDs) to the survey-list dialogs and then refreshes the main form; in
 * automatic mode, Load chains view, select-all and report by simulated clicks and then closes the
 * form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;

using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Login;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.SurveyList;
using UltraWave_Suite.Views.TreeView;
using UltraWave_Suite.Views.Alarm;
using UltraWave_Suite.Listings;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Reports;

namespace UltraWave_Suite.Node
{
    /// <summary>
    /// Dialog form holding the alarm list, the level filter check boxes, the view and report
    /// buttons and the survey explorer bar; the controls are all built in InitializeComponent.
    /// </summary>
    public class frmCategoryAlarm : Form
    {

        private System.ComponentModel.IContainer components;
        private UltraListView ulvCategoryAlarms;
        private UltraGroupBox ultraGroupBox1;
        private UltraCheckEditor chkWarning;
        private UltraCheckEditor chkDanger;
        private UltraCheckEditor chkAlert;
        private UltraButton cmdView;
        private UltraExplorerBar ueBottomPaneGroup;
        private UltraButton cmdReport;
        /// <summary>
        /// Category node IDs supplied by the caller; ViewData hands the whole array to
        /// RetrieveCategories each time the list is refreshed.
        /// </summary>
        private string[] _CategoryIDs;
        /// <summary>
        /// Node whose full path is printed on the report used when the list is empty; it is read
        /// only in RunreportOnall.
        /// </summary>
        private int? _ActiveNodeID = null;
        /// <summary>
        /// Main form reference used to refresh survey lists after a change and to set and restore
        /// its cursor in automatic mode; it is null when the parameterless constructor is used.
        /// </summary>
        private MainForm _MainFormRef = null;
        /// <summary>
        /// Node-level strings for message boxes, report row texts and captions, looked up by key
        /// with the current UI culture.
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Node.NodeStrings", System.Reflection.Assembly.GetExecutingAssembly());
        private ResourceManager _MainFormResManager = new ResourceManager("UltraWave_Suite.MainStrings", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Alarm strings; the level names Danger, Warning and Alert are fetched from here for the
        /// report's LevelName column.
        /// </summary>
        private ResourceManager _AlarmManager = new ResourceManager("UltraWave_Suite.Alarm.AlarmStrings", System.Reflection.Assembly.GetExecutingAssembly());
        private NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
        /// <summary>
        /// When true, Load runs the whole view-and-report sequence on its own and closes the form,
        /// so _MainFormRef must then be set.
        /// </summary>
        private bool _Automaticreport = false;


        /// <summary>
        /// Parameterless constructor; it leaves every field at its default, so the automatic mode
        /// is off and no category IDs are set.
        /// </summary>
        public frmCategoryAlarm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Stores the caller's inputs before the controls are built; Load and the click handlers
        /// read these fields later, after the form is shown.
        /// </summary>
        public frmCategoryAlarm(int? _NodeID, string[] CategoryIDs, MainForm MainFormRef, bool automatic)
        {
            this._MainFormRef = MainFormRef;
            this._CategoryIDs = CategoryIDs;
            this._ActiveNodeID = _NodeID;
            this._Automaticreport = automatic;
            this.InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the list from _CategoryIDs, keeping only the nodes whose alarm level is ticked
        /// in the filter. For example, with Warning unticked, a node at level Warning is dropped
        /// while a Danger node stays. Any failure is rethrown wrapped with the form and method
        /// names.
        /// </summary>
        private void ViewData()
        {
            try
            {
                // When all three filters are off, no row could pass, so the user gets a message
                // and the current list is left as it was.
                if (!chkWarning.Checked && !chkAlert.Checked && !chkDanger.Checked)
                {
                    System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String10", BLShared.CurrentUICulture),
                            _ResManager.GetString("String11", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
                // Fetches the category nodes fresh on every call, so each refresh shows their
                // current alarm levels.
                List<MeasurementNode> _TmpCategoryAlarms = _NodeManager.RetrieveCategories(_CategoryIDs);

                // Clears the list before the loop so that repeated views replace rows instead of
                // adding duplicates.
                ulvCategoryAlarms.Items.Clear();
                for (int _Cnt = 0; _Cnt < _TmpCategoryAlarms.Count; _Cnt++)
                {
                    bool _IsFound = false;
                    // Nodes without an alarm level are never listed.
                    if (_TmpCategoryAlarms[_Cnt].AlarmLevel != null)
                    {
                        // The match is on the exact level name text; any name other than Alert,
                        // Warning or Danger falls to default and the node is skipped.
                        switch (_TmpCategoryAlarms[_Cnt].AlarmLevel.LevelName)
                        {
                            case "Alert":
                                if (chkAlert.Checked)
                                {
                                    _IsFound = true;
                                }
                                break;

                            case "Warning":
                                if (chkWarning.Checked)
                                {
                                    _IsFound = true;
                                }
                                break;

                            case "Danger":
                                if (chkDanger.Checked)
                                {
                                    _IsFound = true;
                                }
                                break;

                            default:
                                _IsFound = false;
                                break;
                        }

                        if (_IsFound)
                        {


                            // The single sub-item fills the kCategory column with the node's full
                            // tree path.
                            UltraListViewSubItem _SubItem1 = new UltraListViewSubItem {
                                Value = _NodeManager.RetrieveNodeFullPath(Convert.ToInt32(_TmpCategoryAlarms[_Cnt].NodeID))
                            };
                            UltraListViewSubItem[] _SubItems = new UltraListViewSubItem[] { _SubItem1 };
                            // The item text, Tag and Key all hold the node ID as a string.
                            // cmdReport_Click reads Key and the explorer-bar handler reads Tag, so
                            // both must keep the node ID. Value holds the level name shown in the
                            // main column.
                            UltraListViewItem _Item = new UltraListViewItem(_TmpCategoryAlarms[_Cnt].NodeID.ToString(), _SubItems)
                            {
                                Value = _TmpCategoryAlarms[_Cnt].AlarmLevel.LevelName,
                                
                                Tag = _TmpCategoryAlarms[_Cnt].NodeID.ToString(),
                                Key = _TmpCategoryAlarms[_Cnt].NodeID.ToString()
                            };
                            // The row icon comes from the alarm level's colour icon.
                            _Item.Appearance.Image = _TmpCategoryAlarms[_Cnt].AlarmLevel.LevelColor.ColorIcon.OriginalSystemImage;
                            ulvCategoryAlarms.Items.Add(_Item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Wraps the error in the project's exception type with the form and method names;
                // the message box seen in cmdReport_Click is not used here.
                throw new GARRALIAException(ex.Message, "frmCategoryAlarm", "ViewData()");
            }
        }

        /// <summary>
        /// Keeps the path column filling the width left after the icon column. For example, a form
        /// width of 600 with the main column at 100 gives kCategory a width of 600 - (100 + 32) =
        /// 468.
        /// </summary>
        private void frmCategoryAlarm_Resize(object sender, EventArgs e)
        {
            // The key kCategory must match the sub-item column key set in InitializeComponent, or
            // this lookup finds no column.
            this.ulvCategoryAlarms.SubItemColumns["kCategory"].Width = this.Width -
                (this.ulvCategoryAlarms.MainColumn.Width + 32);
        }

        /// <summary>
        /// View button handler; it is also triggered through PerformClick by RunreportOnall in
        /// automatic mode.
        /// </summary>
        private void cmdView_Click(object sender, EventArgs e)
        {
            try
            {
                this.ViewData();
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmCategoryAlarm", "cmdView_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form even while a
        /// child control has focus. Escape closes the form and Enter refreshes the list just as the
        /// View button does.
        /// </summary>
        private void frmCategoryAlarm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    this.ViewData();
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmCategoryAlarm", "frmCategoryAlarm_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        /// <summary>
        /// Builds the alarm-count report for the selected rows. It reloads those nodes, sorts them,
        /// takes each node's latest measurement and unit, and emits one report row per non-zero
        /// alarm counter. The rows are bound to an A4 or Letter report as the paper-size setting
        /// chooses. Errors are shown in a message box rather than rethrown.
        /// </summary>
        private void cmdReport_Click(object sender, EventArgs e)
        {
            try
            {
                NodeBusinessLogic _NodeManager = new NodeBusinessLogic();

                // This local list shadows the _CategoryIDs field. It first gathers the selected
                // keys and is then refilled in sorted order.
                List<string> _CategoryIDs = new List<string>();
                List<MeasurementNode> _Nodes = new List<MeasurementNode>();
                SensorBusinessLogic _SensorManager = new SensorBusinessLogic();

                // Nothing is reported without a selection; the user is told and the method ends.
                if (ulvCategoryAlarms.SelectedItems.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String12", BLShared.CurrentUICulture), _ResManager.GetString("String13", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The item Key holds the node ID as set in ViewData.
                for (int _Cnt = 0; _Cnt < ulvCategoryAlarms.SelectedItems.Count; _Cnt++)
                {
                    string _NodeID = ulvCategoryAlarms.SelectedItems[_Cnt].Key;
                    _CategoryIDs.Add(_NodeID);
                }

                // Reloads the selected nodes instead of reusing list rows, so the report sees
                // their current alarm level and category details.
                List<MeasurementNode> _CategoryAlarms = _NodeManager.RetrieveCategories(_CategoryIDs.ToArray());

                // Highest LevelID first, then ascending NodeID, then NodeOrder. For example, nodes
                // (level 3, id 9), (level 2, id 4) and (level 3, id 5) come out as id 5, id 9, id
                // 4.
                var _NewCategoryAlarms = _CategoryAlarms.OrderByDescending(c => c.AlarmLevel.LevelID.Value)
                                                            .ThenBy(c => c.NodeID.Value)
                                                            .ThenBy(c => c.NodeOrder);

                // Refills the ID list in sorted order, and _Nodes keeps the same order, so index
                // _Cnt below always points at matching entries.
                _CategoryIDs.Clear();
                foreach (MeasurementNode var in _NewCategoryAlarms)
                {
                    _CategoryIDs.Add(var.NodeID.ToString());
                    _Nodes.Add(var);
                }


                // The returned table is keyed by the node ID string and holds each node's list of
                // AlarmModeCountView entries, which the loop below looks up.
                Hashtable _ModeCounts = _NodeManager.GetAlarmLevelCount(_CategoryIDs);
                List<AlarmModeCountList> _AlarmModeCounts = new List<AlarmModeCountList>();
                // For each node, builds the measurement text and unit once; every report row
                // created for that node repeats them.
                for (int _Cnt = 0; _Cnt < _Nodes.Count; _Cnt++)
                {
                    string _PrimeValue = string.Empty;
                    string _MeasuredDate = string.Empty;

                    // A measurement manager is created per node because its constructor takes the
                    // node ID.
                    MeasurementBusinessLogic _MeasurementManager = new MeasurementBusinessLogic(Convert.ToInt32(_Nodes[_Cnt].NodeID));
                    MeasurementBase _LatestMeasurement = _MeasurementManager.RetrieveLastMeasurement();
                    // With no measurement both the value and the date stay empty, and the node
                    // falls through to the alarm-count branch below.
                    if (_LatestMeasurement != null)
                    {
                        if (_LatestMeasurement.MeasuredPrimeValue.HasValue)
                        {
                            // A missing prime value leaves _PrimeValue empty while the date is
                            // still filled in.
                            double _Value = _LatestMeasurement.MeasuredPrimeValue.Value;

                            // Temperature readings go through ConvertTemperatureValue before
                            // rounding; the unit for this group is likewise taken from
                            // TemperatureMeasureUnit below.
                            if (_LatestMeasurement.Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                            {
                                _Value = MeasurementBusinessLogic.ConvertTemperatureValue(_Value, false);
                            }

                            // The label depends on the RMS flag and the sensor group: Humidity,
                            // Acceleration or RMS for RMS values, and Value otherwise. The number
                            // is rounded to two places in the current culture, so 12.3456 becomes
                            // 12.35.
                            if (_LatestMeasurement.PrimeValueIsRMS)
                            {
                                if (_LatestMeasurement.Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature)
                                {
                                    _PrimeValue = "Humidity " + Math.Round(_Value, 2).ToString(BLShared.CurrentCulture);
                                }
                                else if (_LatestMeasurement.Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic)
                                {
                                    _PrimeValue = "Acceleration " + Math.Round(_Value, 2).ToString(BLShared.CurrentCulture);
                                }
                                else
                                {
                                    _PrimeValue = "RMS " + Math.Round(_Value, 2).ToString(BLShared.CurrentCulture);
                                }
                            }
                            else
                            {
                                _PrimeValue = "Value " + Math.Round(_Value, 2).ToString(BLShared.CurrentCulture);
                            }
                        }
                        else
                        {
                            _PrimeValue = string.Empty;
                        }

                        // The measurement date is formatted with the current culture.
                        _MeasuredDate = _LatestMeasurement.MeasuredDateTime.ToString(BLShared.CurrentCulture);
                    }

                    // The unit comes from the category's sensor group, not from the measurement,
                    // so it is set even when no measurement exists.
                    SensorGroup _Sg = _SensorManager.RetrieveSensorGroup(Convert.ToInt32(_Nodes[_Cnt].CategoryDetail.CategorySensor.SensorGroupID));
                    string _SensorGroupUnit = _Sg.SensorGroupUnit;

                    // Temperature units come from the system-wide temperature unit setting, not
                    // from the group's stored text.
                    if (_Sg.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                    {
                        _SensorGroupUnit = SensorBusinessLogic.TemperatureMeasureUnit();
                    }
                    else if (_Sg.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature
                        ||
                        _Sg.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic)
                    {

                        // Keeps the text before the first hyphen of the stored unit; for example,
                        // ab-cd gives ab.
                        _SensorGroupUnit = _Sg.SensorGroupUnit.Substring(0, _Sg.SensorGroupUnit.IndexOf('-', 0));
                    }

                    // A node marked as data not collected gets exactly one row at Danger level,
                    // and its alarm counts are not read.
                    if (_LatestMeasurement != null && _LatestMeasurement.IsDataNoCollected)
                    {
                        AlarmModeCountList _Item = new AlarmModeCountList();
                        _Item.NodeID = _Nodes[_Cnt].NodeID.Value;
                        _Item.NodePath = _NodeManager.RetrieveNodeFullPath(Convert.ToInt32(_Nodes[_Cnt].NodeID));
                        _Item.NodeAlarmLevel = _Nodes[_Cnt].AlarmLevel.LevelName;
                        _Item.Unit = _SensorGroupUnit;
                        _Item.DateTime = _MeasuredDate;
                        _Item.PrimeValue = _PrimeValue;
                        _Item.AlarmName = "";
                        // These texts are literals, unlike the localised resource texts used for
                        // the count rows.
                        _Item.AlarmMode = "Data Not Collected";
                        _Item.LevelName = _AlarmManager.GetString("Danger", BLShared.CurrentUICulture);
                        _Item.ModeCount = "";
                        _Item.Narrative = "Data Not Collected";
                        _AlarmModeCounts.Add(_Item);
                    }
                    else
                    {
                        // Looks up this node's per-alarm counts by the same ID string used to
                        // build the request.
                        List<AlarmModeCountView> _NodeModeCounts = _ModeCounts[_Nodes[_Cnt].NodeID.ToString()] as List<AlarmModeCountView>;
                        // Each AlarmModeCountView can yield up to seven rows: safe danger,
                        // absolute danger, warning and alert, relative-up danger and warning, and
                        // relative-down danger and warning. A counter at zero yields no row.
                        for (int _Cnt2 = 0; _Cnt2 < _NodeModeCounts.Count; _Cnt2++)
                        {
                            AlarmModeCountView _ModeCount = _NodeModeCounts[_Cnt2];
                            // Safe-mode danger count; its mode and narrative texts come from
                            // String14 and String15.
                            if (_ModeCount._SafeDangerCnt > 0)
                            {
                                AlarmModeCountList _Item = new AlarmModeCountList();
                                _Item.NodeID = _Nodes[_Cnt].NodeID.Value;
                                _Item.NodePath = _NodeManager.RetrieveNodeFullPath(Convert.ToInt32(_Nodes[_Cnt].NodeID));
                                _Item.NodeAlarmLevel = _Nodes[_Cnt].AlarmLevel.LevelName;
                                _Item.Unit = _SensorGroupUnit;
                                _Item.DateTime = _MeasuredDate;
                                _Item.PrimeValue = _PrimeValue;
                                _Item.AlarmName = _ModeCount._Alarm.AlarmName;
                                _Item.AlarmMode = _ResManager.GetString("String14", BLShared.CurrentUICulture);
                                _Item.LevelName = _AlarmManager.GetString("Danger", BLShared.CurrentUICulture);
                                _Item.ModeCount = _ModeCount._SafeDangerCnt.ToString();
                                _Item.Narrative = _ResManager.GetString("String15", BLShared.CurrentUICulture);
                                _AlarmModeCounts.Add(_Item);
                            }
                            // The absolute-mode rows share the mode text String16 and differ only
                            // in level name, count and narrative.
                            if (_ModeCount._AbosluteDangerCnt > 0)
                            {
                                AlarmModeCountList _Item = new AlarmModeCountList();
                                _Item.NodeID = _Nodes[_Cnt].NodeID.Value;
                                _Item.NodePath = _NodeManager.RetrieveNodeFullPath(Convert.ToInt32(_Nodes[_Cnt].NodeID));
                                _Item.NodeAlarmLevel = _Nodes[_Cnt].AlarmLevel.LevelName;
                                _Item.Unit = _SensorGroupUnit;
                                _Item.DateTime = _MeasuredDate;
                                _Item.PrimeValue = _PrimeValue;
                                _Item.AlarmName = _ModeCount._Alarm.AlarmName;
                                _Item.AlarmMode = _ResManager.GetString("String16", BLShared.CurrentUICulture);
                                _Item.LevelName = _AlarmManager.GetString("Danger", BLShared.CurrentUICulture);
                                _Item.ModeCount = _ModeCount._AbosluteDangerCnt.ToString();
                                _Item.Narrative = _ResManager.GetString("String17", BLShared.CurrentUICulture);
                                _AlarmModeCounts.Add(_Item);
                            }
                            if (_ModeCount._AbosluteWarningCnt > 0)
                            {
                                AlarmModeCountList _Item = new AlarmModeCountList();
                                _Item.NodeID = _Nodes[_Cnt].NodeID.Value;
                                _Item.NodePath = _NodeManager.RetrieveNodeFullPath(Convert.ToInt32(_Nodes[_Cnt].NodeID));
                                _Item.NodeAlarmLevel = _Nodes[_Cnt].AlarmLevel.LevelName;
                                _Item.Unit = _SensorGroupUnit;
                                _Item.DateTime = _MeasuredDate;
                                _Item.PrimeValue = _PrimeValue;
                                _Item.AlarmName = _ModeCount._Alarm.AlarmName;
                                _Item.AlarmMode = _ResManager.GetString("String16", BLShared.CurrentUICulture);
                                _Item.LevelName = _AlarmManager.GetString("Warning", BLShared.CurrentUICulture);
                                _Item.ModeCount = _ModeCount._AbosluteWarningCnt.ToString();
                                _Item.Narrative = _ResManager.GetString("String18", BLShared.CurrentUICulture);
                                _AlarmModeCounts.Add(_Item);
                            }
                            if (_ModeCount._AbosluteAlertCnt > 0)
                            {
                                AlarmModeCountList _Item = new AlarmModeCountList();
                                _Item.NodeID = _Nodes[_Cnt].NodeID.Value;
                                _Item.NodePath = _NodeManager.RetrieveNodeFullPath(Convert.ToInt32(_Nodes[_Cnt].NodeID));
                                _Item.NodeAlarmLevel = _Nodes[_Cnt].AlarmLevel.LevelName;
                                _Item.Unit = _SensorGroupUnit;
                                _Item.DateTime = _MeasuredDate;
                                _Item.PrimeValue = _PrimeValue;
                                _Item.AlarmName = _ModeCount._Alarm.AlarmName;
                                _Item.AlarmMode = _ResManager.GetString("String16", BLShared.CurrentUICulture);
                                _Item.LevelName = _AlarmManager.GetString("Alert", BLShared.CurrentUICulture);
                                _Item.ModeCount = _ModeCount._AbosluteAlertCnt.ToString();
                                _Item.Narrative = _ResManager.GetString("String19", BLShared.CurrentUICulture);
                                _AlarmModeCounts.Add(_Item);
                            }
                            // The relative-up rows share the mode text String20; only danger and
                            // warning are counted for this mode.
                            if (_ModeCount._RelateUpDangerCnt > 0)
                            {
                                AlarmModeCountList _Item = new AlarmModeCountList();
                                _Item.NodeID = _Nodes[_Cnt].NodeID.Value;
                                _Item.NodePath = _NodeManager.RetrieveNodeFullPath(Convert.ToInt32(_Nodes[_Cnt].NodeID));
                                _Item.NodeAlarmLevel = _Nodes[_Cnt].AlarmLevel.LevelName;
                                _Item.Unit = _SensorGroupUnit;
                                _Item.DateTime = _MeasuredDate;
                                _Item.PrimeValue = _PrimeValue;
                                _Item.AlarmName = _ModeCount._Alarm.AlarmName;
                                _Item.AlarmMode = _ResManager.GetString("String20", BLShared.CurrentUICulture);
                                _Item.LevelName = _AlarmManager.GetString("Danger", BLShared.CurrentUICulture);
                                _Item.ModeCount = _ModeCount._RelateUpDangerCnt.ToString();
                                _Item.Narrative = _ResManager.GetString("String21", BLShared.CurrentUICulture);
                                _AlarmModeCounts.Add(_Item);
                            }
                            if (_ModeCount._RelateUpWarningCnt > 0)
                            {
                                AlarmModeCountList _Item = new AlarmModeCountList();
                                _Item.NodeID = _Nodes[_Cnt].NodeID.Value;
                                _Item.NodePath = _NodeManager.RetrieveNodeFullPath(Convert.ToInt32(_Nodes[_Cnt].NodeID));
                                _Item.NodeAlarmLevel = _Nodes[_Cnt].AlarmLevel.LevelName;
                                _Item.Unit = _SensorGroupUnit;
                                _Item.DateTime = _MeasuredDate;
                                _Item.PrimeValue = _PrimeValue;
                                _Item.AlarmName = _ModeCount._Alarm.AlarmName;
                                _Item.AlarmMode = _ResManager.GetString("String20", BLShared.CurrentUICulture);
                                _Item.LevelName = _AlarmManager.GetString("Warning", BLShared.CurrentUICulture);
                                _Item.ModeCount = _ModeCount._RelateUpWarningCnt.ToString();
                                _Item.Narrative = _ResManager.GetString("String22", BLShared.CurrentUICulture);
                                _AlarmModeCounts.Add(_Item);
                            }
                            // The relative-down rows share the mode text String23, again with
                            // danger and warning only.
                            if (_ModeCount._RelateDownDangerCnt > 0)
                            {
                                AlarmModeCountList _Item = new AlarmModeCountList();
                                _Item.NodeID = _Nodes[_Cnt].NodeID.Value;
                                _Item.NodePath = _NodeManager.RetrieveNodeFullPath(Convert.ToInt32(_Nodes[_Cnt].NodeID));
                                _Item.NodeAlarmLevel = _Nodes[_Cnt].AlarmLevel.LevelName;
                                _Item.Unit = _SensorGroupUnit;
                                _Item.DateTime = _MeasuredDate;
                                _Item.PrimeValue = _PrimeValue;
                                _Item.AlarmName = _ModeCount._Alarm.AlarmName;
                                _Item.AlarmMode = _ResManager.GetString("String23", BLShared.CurrentUICulture);
                                _Item.LevelName = _AlarmManager.GetString("Danger", BLShared.CurrentUICulture);
                                _Item.ModeCount = _ModeCount._RelateDownDangerCnt.ToString();
                                _Item.Narrative = _ResManager.GetString("String24", BLShared.CurrentUICulture);
                                _AlarmModeCounts.Add(_Item);
                            }
                            if (_ModeCount._RelateDownWarningCnt > 0)
                            {
                                AlarmModeCountList _Item = new AlarmModeCountList();
                                _Item.NodeID = _Nodes[_Cnt].NodeID.Value;
                                _Item.NodePath = _NodeManager.RetrieveNodeFullPath(Convert.ToInt32(_Nodes[_Cnt].NodeID));
                                _Item.NodeAlarmLevel = _Nodes[_Cnt].AlarmLevel.LevelName;
                                _Item.Unit = _SensorGroupUnit;
                                _Item.DateTime = _MeasuredDate;
                                _Item.PrimeValue = _PrimeValue;
                                _Item.AlarmName = _ModeCount._Alarm.AlarmName;
                                _Item.AlarmMode = _ResManager.GetString("String23", BLShared.CurrentUICulture);
                                _Item.LevelName = _AlarmManager.GetString("Warning", BLShared.CurrentUICulture);
                                _Item.ModeCount = _ModeCount._RelateDownWarningCnt.ToString();
                                _Item.Narrative = _ResManager.GetString("String25", BLShared.CurrentUICulture);
                                _AlarmModeCounts.Add(_Item);
                            }
                        }
                    }
                }

                // The report header shows the name of the current database node, or stays empty
                // when it cannot be retrieved.
                string _RootName = string.Empty;
                NodeBusinessLogic _NodeMgr = new NodeBusinessLogic();
                DatabaseNode _Database = _NodeMgr.RetrieveDatabase(Convert.ToInt32(BLShared.CurrentDatabaseID));
                if (_Database != null)
                {
                    _RootName = _Database.NodeName;
                }

                SysConfigBusinessLogic _Mgr = new SysConfigBusinessLogic();
                // The stored default setting is converted to int and cast to the PaperSizes enum.
                // Only A4 and Letter open a report below; any other value shows nothing.
                SysConfigBusinessLogic.PaperSizes _PaperSize = (SysConfigBusinessLogic.PaperSizes)Convert.ToInt32(_Mgr.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.ReportPaperSize));

                // If the report runtime is missing, the user may choose Yes to start its download.
                // No report is shown in that case.
                if (!BLShared.CheckIfCrystalReportForVS2022IsInstalled())
                {
                    string _Caption = _MainFormResManager.GetString("crystalReport_caption", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    if (System.Windows.Forms.MessageBox.Show(_MainFormResManager.GetString("crystalReport_msg", BLShared.CurrentUICulture).Replace("\\n", "\n"), _Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        BLShared.DownloadCrystalReport();
                    }
                }
                else
                {
                    // The A4 and Letter branches set the same data source and parameters and
                    // differ only in the report class.
                    if (_PaperSize == SysConfigBusinessLogic.PaperSizes.A4)
                    {
                        rptAlarmModeCount _Report = new rptAlarmModeCount();
                        _Report.SetDataSource(_AlarmModeCounts);
                        _Report.SetParameterValue("CompanyName", "GARRALIA");
                        _Report.SetParameterValue("dbname", _RootName);
                        _Report.SetParameterValue("UserName", BLShared.CurrentUser.UserName);
                        _Report.SetParameterValue("PrintDate", string.Format(BLShared.PCCulture, "{0:d}", DateTime.Now));
                        _Report.SetParameterValue("reptitle", "Alarm Fired");
                        _Report.SetParameterValue("repdate", "Report Date");
                        _Report.SetParameterValue("path", "Path");
                        _Report.SetParameterValue("alarmlevel", "Alarm Level");
                        _Report.SetParameterValue("date", "Date");
                        _Report.SetParameterValue("levelname", "Level Name");
                        _Report.SetParameterValue("alarmname", "Alarm Name");
                        _Report.SetParameterValue("alarmmode", "Alarm Mode");
                        _Report.SetParameterValue("alarmmodedetail", "Alarm Mode Detail");

                        frmReportViewer _Viewer = new frmReportViewer();
                        _Viewer.ReportViewer.ReportSource = _Report;
                        _Viewer.Show();
                    }
                    else if (_PaperSize == SysConfigBusinessLogic.PaperSizes.Letter)
                    {
                        rptAlarmModeCount_Letter _Report = new rptAlarmModeCount_Letter();
                        _Report.SetDataSource(_AlarmModeCounts);
                        _Report.SetParameterValue("CompanyName", "GARRALIA");
                        _Report.SetParameterValue("dbname", _RootName);
                        _Report.SetParameterValue("UserName", BLShared.CurrentUser.UserName);
                        _Report.SetParameterValue("PrintDate", string.Format(BLShared.PCCulture, "{0:d}", DateTime.Now));
                        _Report.SetParameterValue("reptitle", "Alarm Fired");
                        _Report.SetParameterValue("repdate", "Report Date");
                        _Report.SetParameterValue("path", "Path");
                        _Report.SetParameterValue("alarmlevel", "Alarm Level");
                        _Report.SetParameterValue("date", "Date");
                        _Report.SetParameterValue("levelname", "Level Name");
                        _Report.SetParameterValue("alarmname", "Alarm Name");
                        _Report.SetParameterValue("alarmmode", "Alarm Mode");
                        _Report.SetParameterValue("alarmmodedetail", "Alarm Mode Detail");

                        frmReportViewer _Viewer = new frmReportViewer();
                        _Viewer.ReportViewer.ReportSource = _Report;
                        _Viewer.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in building the report ends here as a message box with the exception
                // text, so the error does not reach the caller.
                System.Windows.Forms.MessageBox.Show(ex.Message, _ResManager.GetString("String26", BLShared.CurrentUICulture),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds the selected rows to a survey list, either an existing list or one created on the
        /// spot, for the 270 or 170 survey type named by the item key. Each path needs write rights
        /// and an open database, and refreshes the main form when the dialog finishes. Errors are
        /// logged and then shown to the user.
        /// </summary>
        private void ueBottomPaneGroup_ItemClick(object sender, ItemEventArgs e)
        {
            try
            {
                // With an empty list there is nothing to add, so no dialog opens.
                if (ulvCategoryAlarms.Items.Count == 0)
                {
                    return;
                }

                List<string> _Keys = new List<string>();
                switch (e.Item.Key)
                {
                    // Sends the selected node IDs themselves to the existing-list picker.
                    case "kAddExisting270":
                        // Stops when the current user lacks write rights.
                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                        {
                            return;
                        }
                        // Without a current database the click does nothing and no message is
                        // shown.
                        if (BLShared.CurrentDatabaseID != null)
                        {
                            // Walks every item and keeps the selected ones; the Tag holds the node
                            // ID.
                            for (int _Cnt = 0; _Cnt < ulvCategoryAlarms.Items.Count; _Cnt++)
                            {
                                if (ulvCategoryAlarms.Items[_Cnt].IsSelected)
                                {
                                    _Keys.Add(ulvCategoryAlarms.Items[_Cnt].Tag.ToString());
                                }
                            }

                            // frmSurveyLists gets the IDs at construction. The main form's 270
                            // list is refreshed only when the dialog reports Completted status.
                            if (_Keys.Count > 0)
                            {
                                using frmSurveyLists _frm = new frmSurveyLists(SurveyListBusinessLogic.SurveyListTypes.Survey_GARRALIA270, _Keys.ToArray());
                                _frm.ShowDialog();

                                if (_frm.CurrentStatus == BLShared.UIStatus.Completted)
                                {
                                    if (_MainFormRef != null)
                                    {
                                        _MainFormRef.FillSurveyListGARRALIA270();
                                    }
                                }

                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String27", BLShared.CurrentUICulture));
                            }
                        }
                        break;

                    // The 170 survey type is fed the parent IDs of the selected categories, not
                    // the category IDs.
                    case "kAddExisting170":
                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                        {
                            return;
                        }
                        if (BLShared.CurrentDatabaseID != null)
                        {
                            for (int _Cnt = 0; _Cnt < ulvCategoryAlarms.Items.Count; _Cnt++)
                            {
                                if (ulvCategoryAlarms.Items[_Cnt].IsSelected)
                                {
                                    // Looks the node up in the shared tree by its ID. Items that
                                    // are not a CategoryView give null and are skipped.
                                    CategoryView _Category = NodeBusinessLogic.TreeNodes[Convert.ToInt32(ulvCategoryAlarms.Items[_Cnt].Tag.ToString())] as CategoryView;

                                    if (_Category != null)
                                    {
                                        // Several selected categories can share one parent, so
                                        // each parent ID is added only once.
                                        if (_Keys.IndexOf(_Category.ParentID.ToString()) < 0)
                                        {
                                            _Keys.Add(_Category.ParentID.ToString());
                                        }
                                    }
                                }
                            }

                            if (_Keys.Count > 0)
                            {
                                using frmSurveyLists _frm = new frmSurveyLists(SurveyListBusinessLogic.SurveyListTypes.Survey_GARRALIA170, _Keys.ToArray());
                                _frm.ShowDialog();

                                if (_frm.CurrentStatus == BLShared.UIStatus.Completted)
                                {
                                    if (_MainFormRef != null)
                                    {
                                        _MainFormRef.FillSurveyListGARRALIA170();
                                    }
                                }

                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String27", BLShared.CurrentUICulture));
                            }
                        }
                        break;

                    // Creates a new list first and attaches the selected node IDs only after the
                    // dialog completes.
                    case "kAddNew270":
                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                        {
                            return;
                        }
                        if (BLShared.CurrentDatabaseID != null)
                        {
                            for (int _Cnt = 0; _Cnt < ulvCategoryAlarms.Items.Count; _Cnt++)
                            {
                                if (ulvCategoryAlarms.Items[_Cnt].IsSelected)
                                {
                                    _Keys.Add(ulvCategoryAlarms.Items[_Cnt].Tag.ToString());
                                }
                            }

                            if (_Keys.Count > 0)
                            {
                                using frmSurveyList _frm = new frmSurveyList(SurveyListBusinessLogic.SurveyListTypes.Survey_GARRALIA270);
                                // The manager saves the items, using the ID of the list the dialog
                                // last saved.
                                SurveyListBusinessLogic _Manager = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_GARRALIA270);
                                _frm.ShowDialog();

                                if (_frm.CurrentStatus == BLShared.UIStatus.Completted)
                                {
                                    // The main form's list and add-to-list menu are refreshed only
                                    // when saving the items succeeds.
                                    if (_Manager.SaveSurveyListItemsForSurvey270(Convert.ToInt32(_frm.LastSavedListID), _Keys.ToArray()))
                                    {
                                        if (_MainFormRef != null)
                                        {
                                            _MainFormRef.FillSurveyListGARRALIA270();
                                            _MainFormRef.LoadAndCreate_AddToListMeanu();
                                        }
                                    }
                                }

                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String27", BLShared.CurrentUICulture));
                            }
                        }
                        break;

                    // Same as kAddNew270 but for the 170 type, using the de-duplicated parent IDs
                    // of the selected categories.
                    case "kAddNew170":
                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                        {
                            return;
                        }
                        if (BLShared.CurrentDatabaseID != null)
                        {
                            for (int _Cnt = 0; _Cnt < ulvCategoryAlarms.Items.Count; _Cnt++)
                            {
                                if (ulvCategoryAlarms.Items[_Cnt].IsSelected)
                                {
                                    // Items that are not found as a CategoryView in the tree are
                                    // left out.
                                    CategoryView _Category = NodeBusinessLogic.TreeNodes[Convert.ToInt32(ulvCategoryAlarms.Items[_Cnt].Tag.ToString())] as CategoryView;

                                    if (_Category != null)
                                    {
                                        if (_Keys.IndexOf(_Category.ParentID.ToString()) < 0)
                                        {
                                            _Keys.Add(_Category.ParentID.ToString());
                                        }
                                    }
                                }
                            }

                            if (_Keys.Count > 0)
                            {
                                using frmSurveyList _frm = new frmSurveyList(SurveyListBusinessLogic.SurveyListTypes.Survey_GARRALIA170);
                                SurveyListBusinessLogic _Manager = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_GARRALIA170);
                                _frm.ShowDialog();

                                if (_frm.CurrentStatus == BLShared.UIStatus.Completted)
                                {
                                    if (_Manager.SaveSurveyListItemsForSurvey170(Convert.ToInt32(_frm.LastSavedListID), _Keys.ToArray()))
                                    {
                                        if (_MainFormRef != null)
                                        {
                                            _MainFormRef.FillSurveyListGARRALIA170();
                                            _MainFormRef.LoadAndCreate_AddToListMeanu();
                                        }
                                    }
                                }

                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String27", BLShared.CurrentUICulture));
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The technical message goes to the log, and the user sees the localised String71
                // and String72 texts.
                string _Msg = "Error occured with frmCategoryAlarm inside ueBottomPaneGroup_ItemClick \n";
                _Msg += ex.Message;
                Log.Instance.LogMsg(_Msg, Log.Level.Error);
                _Msg = _ResManager.GetString("String71", BLShared.CurrentUICulture).Replace("\\n", "\n");
                string _Caption = _ResManager.GetString("String72", BLShared.CurrentUICulture);
                System.Windows.Forms.MessageBox.Show(_Msg, _Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets the icon and the survey group texts. When the data-folder flag on BLShared is set,
        /// it removes the k170Surveys group. In automatic mode it runs the report and closes the
        /// form.
        /// </summary>
        private void frmCategoryAlarm_Load(object sender, EventArgs e)
        {
            this.Icon = UltraWave_Suite.Properties.Resources.GARRALIAIcon;

            // Removing k170Surveys also removes its two items, so their cases in the ItemClick
            // switch cannot be reached.
            if (BLShared.IsGARRALIA340DataFolder)
            {
                this.ueBottomPaneGroup.Groups.Remove(((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup)(this.ueBottomPaneGroup.Groups["k170Surveys"])), true);
                this.ueBottomPaneGroup.Groups["kSurveys"].Text = _MainFormResManager.GetString("DeviceSurveysToolStripMenuItemGARRALIA340", BLShared.CurrentUICulture);
            }
            else
            {
                this.ueBottomPaneGroup.Groups["kSurveys"].Text = _MainFormResManager.GetString("DeviceSurveysToolStripMenuItemGARRALIA270", BLShared.CurrentUICulture);
            }
            // Automatic mode runs the whole flow inside Load, restores the main form cursor that
            // RunreportOnall changed, and closes the form. It needs _MainFormRef to be non-null.
            if (this._Automaticreport)
            {
                RunreportOnall();
                // Pauses for 200 ms before the cursor is reset and the form closes.
                System.Threading.Thread.Sleep(200);
                this._MainFormRef.Cursor = Cursors.Default;
                this.Close();
            }
        }
        /// <summary>
        /// Drives the form as a user would: view, select every row, report. When no row passes the
        /// filters, it shows a report with no alarms for the active node instead. Exceptions are
        /// rethrown to Load.
        /// </summary>
        private void RunreportOnall()
        {
            try
            {
                // Marks the main form busy; Load sets the cursor back to Default once this method
                // returns.
                this._MainFormRef.Cursor = Cursors.AppStarting;
                // The click goes through cmdView_Click and so ViewData, using the check boxes,
                // which InitializeComponent sets to all ticked.
                this.cmdView.PerformClick();


                // Any row that passed the filter leads to the full alarm-count report.
                if (ulvCategoryAlarms.Items.Count > 0)
                {
                    // Clears and then selects every row, so cmdReport_Click gets all listed nodes
                    // and its empty-selection message does not appear.
                    ulvCategoryAlarms.SelectedItems.Clear();
                    foreach (UltraListViewItem _itm in ulvCategoryAlarms.Items)
                    {
                        ulvCategoryAlarms.SelectedItems.Add(_itm);
                    }
                    // Pauses for 200 ms between selecting the rows and clicking Report.
                    System.Threading.Thread.Sleep(200);
                    this.cmdReport.PerformClick();
                }
                else
                {
                    // Fallback report for when no node has a ticked alarm level. It shows the
                    // database name and the active node's path in place of rows.
                    string _RootName = string.Empty;
                    NodeBusinessLogic _NodeMgr = new NodeBusinessLogic();
                    DatabaseNode _Database = _NodeMgr.RetrieveDatabase(Convert.ToInt32(BLShared.CurrentDatabaseID));
                    if (_Database != null)
                    {
                        _RootName = _Database.NodeName;
                    }
                    // Convert.ToInt32 on a null _ActiveNodeID gives 0, so the path is then looked
                    // up for node 0.
                    string _NodePath = _NodeMgr.RetrieveNodeFullPath(Convert.ToInt32(_ActiveNodeID));

                    // This report has no data source; it is filled only from parameters.
                    rptAlarmModeCountNone _Report = new rptAlarmModeCountNone();
                    _Report.SetParameterValue("CompanyName", "GARRALIA");
                    _Report.SetParameterValue("dbname", _RootName);
                    _Report.SetParameterValue("UserName", BLShared.CurrentUser.UserName);
                    _Report.SetParameterValue("PrintDate", string.Format(BLShared.PCCulture, "{0:d}", DateTime.Now));
                    _Report.SetParameterValue("reptitle", "Alarm Fired");
                    _Report.SetParameterValue("repdate", "Report Date");
                    _Report.SetParameterValue("path", "Path");
                    _Report.SetParameterValue("NodePath", _NodePath);
                    frmReportViewer _Viewer = new frmReportViewer();
                    _Viewer.ReportViewer.ReportSource = _Report;
                    _Viewer.Show();
                }

            }
            catch (Exception Ex)
            {


                throw Ex;
            }

        }


        /// <summary>
        /// Standard dispose: frees the designer component container when disposing, then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control. The list view is in details view, with the icon column kAlarmIcon
        /// at width 100 and the path column kCategory at 400; Resize and ViewData depend on the
        /// kCategory key. It adds three level check boxes, all ticked at the start, and the
        /// explorer-bar groups kSurveys and k170Surveys. Their item keys kAddExisting270,
        /// kAddNew270, kAddExisting170 and kAddNew170 must match the ItemClick switch. It also
        /// wires the Load, KeyDown, Resize and click handlers, with KeyPreview on.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager a = new ComponentResourceManager(typeof(frmCategoryAlarm));

            #region Initialization
            this.ulvCategoryAlarms = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cmdReport = new Infragistics.Win.Misc.UltraButton();
            this.cmdView = new Infragistics.Win.Misc.UltraButton();
            this.chkDanger = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkAlert = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkWarning = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ueBottomPaneGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            ((System.ComponentModel.ISupportInitialize)(this.ulvCategoryAlarms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDanger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueBottomPaneGroup)).BeginInit();
            this.SuspendLayout();
            #endregion

            #region ULV
            // 
            // ulvCategoryAlarms
            // 
            a.ApplyResources(this.ulvCategoryAlarms, "ulvCategoryAlarms");

            this.ulvCategoryAlarms.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.ulvCategoryAlarms.ItemSettings.HideSelection = false;
            this.ulvCategoryAlarms.ItemSettings.SubItemsVisibleInToolTipByDefault = true;

            // Main Column
            this.ulvCategoryAlarms.MainColumn.Key = "kAlarmIcon";
            this.ulvCategoryAlarms.MainColumn.Text = a.GetString("ulvCategoryAlarms.MainColumn.Text");
            this.ulvCategoryAlarms.MainColumn.Width = 100;
            this.ulvCategoryAlarms.Name = "ulvCategoryAlarms";

            UltraListViewSubItemColumn _SubColumn1 = new UltraListViewSubItemColumn("kCategory");
            _SubColumn1.Key = "kCategory";
            a.ApplyResources(_SubColumn1, "ultraListViewSubItemColumn1");
            _SubColumn1.Width = 400;

            this.ulvCategoryAlarms.SubItemColumns.AddRange(new UltraListViewSubItemColumn[] { _SubColumn1 });
            this.ulvCategoryAlarms.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ulvCategoryAlarms.ViewSettingsDetails.FullRowSelect = true;
            #endregion

            #region GroupBox
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.cmdReport);
            this.ultraGroupBox1.Controls.Add(this.cmdView);
            this.ultraGroupBox1.Controls.Add(this.chkDanger);
            this.ultraGroupBox1.Controls.Add(this.chkAlert);
            this.ultraGroupBox1.Controls.Add(this.chkWarning);
            a.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // cmdReport
            // 
            a.ApplyResources(this.cmdReport, "cmdReport");
            this.cmdReport.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdReport.Name = "cmdReport";
            this.cmdReport.Click += new System.EventHandler(this.cmdReport_Click);
            // 
            // cmdView
            // 
            a.ApplyResources(this.cmdView, "cmdView");
            this.cmdView.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdView.Name = "cmdView";
            this.cmdView.Click += new System.EventHandler(this.cmdView_Click);
            // 
            // chkDanger
            // 
            this.chkDanger.BackColor = Color.White;
            this.chkDanger.BackColorInternal = Color.White;
            this.chkDanger.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.chkDanger.Checked = true;
            this.chkDanger.CheckState = CheckState.Checked;
            a.ApplyResources(this.chkDanger, "chkDanger");
            this.chkDanger.Name = "chkDanger";
            // 
            // chkAlert
            // 
            this.chkAlert.BackColor = Color.White;
            this.chkAlert.BackColorInternal = Color.White;
            this.chkAlert.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.chkAlert.Checked = true;
            this.chkAlert.CheckState = CheckState.Checked;
            a.ApplyResources(this.chkAlert, "chkAlert");
            this.chkAlert.Name = "chkAlert";
            // 
            // chkWarning
            // 
            this.chkWarning.BackColor = Color.White;
            this.chkWarning.BackColorInternal = Color.White;
            this.chkWarning.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.chkWarning.Checked = true;
            this.chkWarning.CheckState = CheckState.Checked;
            a.ApplyResources(this.chkWarning, "chkWarning");
            this.chkWarning.Name = "chkWarning";
            #endregion

            #region ExplorerBar
            // 
            // ueBottomPaneGroup
            // 
            a.ApplyResources(this.ueBottomPaneGroup, "ueBottomPaneGroup");

            UltraExplorerBarItem _Item1;
            Infragistics.Win.Appearance _ItemImage1;
            #region Add Existing GARRALIA-270
            _Item1 = new UltraExplorerBarItem();

            _Item1.Key = "kAddExisting270";
            _ItemImage1 = new Infragistics.Win.Appearance();
            _ItemImage1.Image = UltraWave_Suite.Properties.Resources.IconInsertPoint;
            _Item1.Settings.AppearancesSmall.Appearance = _ItemImage1;
            a.ApplyResources(_Item1, "ultraExplorerBarItem1");
            _Item1.ForceApplyResources = "";
            #endregion

            #region Add New GARRALIA-270
            UltraExplorerBarItem _Item2 = new UltraExplorerBarItem();

            // 
            // _Item2
            // 
            _Item2.Key = "kAddNew270";
            Infragistics.Win.Appearance _ItemImage2 = new Infragistics.Win.Appearance();
            _ItemImage2.Image = UltraWave_Suite.Properties.Resources.GARRALIA_270Survey_IconNw;
            _Item2.Settings.AppearancesSmall.Appearance = _ItemImage2;
            a.ApplyResources(_Item2, "ultraExplorerBarItem2");
            _Item2.ForceApplyResources = "";
            #endregion

            #region GARRALIA-270 Surveys
            UltraExplorerBarGroup _Group1 = new UltraExplorerBarGroup();

            // 
            // _Group1
            // 
            _Group1.Items.AddRange(new UltraExplorerBarItem[] { _Item1, _Item2 });
            _Group1.Key = "kSurveys";
            a.ApplyResources(_Group1, "ultraExplorerBarGroup1");
            _Group1.ForceApplyResources = "";
            #endregion

            #region Add Existing GARRALIA-170
            UltraExplorerBarItem _Item3 = new UltraExplorerBarItem();
            Infragistics.Win.Appearance _ItemImage3;

            _Item3.Key = "kAddExisting170";
            _ItemImage3 = new Infragistics.Win.Appearance();
            _ItemImage3.Image = UltraWave_Suite.Properties.Resources.IconInsertPoint;
            _Item3.Settings.AppearancesSmall.Appearance = _ItemImage3;
            a.ApplyResources(_Item3, "ultraExplorerBarItem3");
            _Item3.ForceApplyResources = "";
            #endregion

            #region Add New GARRALIA-170
            UltraExplorerBarItem _Item4 = new UltraExplorerBarItem();

            // 
            // _Item4
            // 
            _Item4.Key = "kAddNew170";
            Infragistics.Win.Appearance _ItemImage4 = new Infragistics.Win.Appearance();
            _ItemImage4.Image = UltraWave_Suite.Properties.Resources.GARRALIA_270Survey_IconNw;
            _Item4.Settings.AppearancesSmall.Appearance = _ItemImage4;
            a.ApplyResources(_Item4, "ultraExplorerBarItem4");
            _Item4.ForceApplyResources = "";
            #endregion

            #region GARRALIA-170 Surveys
            UltraExplorerBarGroup _Group2 = new UltraExplorerBarGroup();

            // 
            // _Group2
            // 
            _Group2.Items.AddRange(new UltraExplorerBarItem[] { _Item3, _Item4 });
            _Group2.Key = "k170Surveys";
            a.ApplyResources(_Group2, "ultraExplorerBarGroup2");
            _Group2.ForceApplyResources = "";

            #endregion

            #region Misc Properties
            this.ueBottomPaneGroup.Groups.AddRange(new UltraExplorerBarGroup[] { _Group1, _Group2 });
            this.ueBottomPaneGroup.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.ueBottomPaneGroup.ImageSizeSmall = new Size(24, 24);
            this.ueBottomPaneGroup.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this.ueBottomPaneGroup.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this.ueBottomPaneGroup.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ueBottomPaneGroup.ItemSettings.HotTrackBorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.ueBottomPaneGroup.ItemSettings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.ColorAndBorder;
            this.ueBottomPaneGroup.Name = "ueBottomPaneGroup";
            this.ueBottomPaneGroup.SettingsKey = "MainForm.ueBottomPaneGroup";
            this.ueBottomPaneGroup.ShowDefaultContextMenu = false;
            this.ueBottomPaneGroup.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.ueBottomPaneGroup.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ueBottomPaneGroup.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2003;
            #endregion

            #endregion

            #region Event Assignment
            this.ueBottomPaneGroup.ItemClick += new ItemClickEventHandler(this.ueBottomPaneGroup_ItemClick);
            #endregion

            #region Form Properties
            a.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(ulvCategoryAlarms);
            this.Controls.Add(ultraGroupBox1);
            this.Controls.Add(ueBottomPaneGroup);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCategoryAlarm";
            this.Load += new System.EventHandler(frmCategoryAlarm_Load);
            this.KeyDown += new KeyEventHandler(this.frmCategoryAlarm_KeyDown);
            this.Resize += new EventHandler(this.frmCategoryAlarm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ulvCategoryAlarms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDanger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueBottomPaneGroup)).EndInit();
            this.ResumeLayout(false);
            #endregion
        }
    }
}
