using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Grease;
using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.Lube;
using UltraWave_Suite.Login;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.Operator;
using UltraWave_Suite.Reports;
using UltraWave_Suite.SystemImage;
using UltraWave_Suite.SystemConfig;
using Xunit;

namespace UltraWaveSuite.Tests
{
    [Collection("Database")]
    public class ReportTests
    {
        internal static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>The window message context of this thread for the forms' background workers, as in the program.</summary>
        internal sealed class WindowsContext : IDisposable
        {
            readonly System.Threading.SynchronizationContext _Old = System.Threading.SynchronizationContext.Current;
            public WindowsContext() { System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext()); }
            public void Dispose() { System.Threading.SynchronizationContext.SetSynchronizationContext(_Old); }
        }

        internal static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A data folder tree as the tree menu builds it: database, asset, measurement point and its LUBEsense
        /// category (grease and grease gun of 1.5 g a half stroke), with lube readings of the given shots, days ago
        /// and statuses, saved as the lube reading dialog saves them. The data folder becomes the current one.
        /// </summary>
        internal static MeasurementNode BuildLubePoint(string name, params (double shots, int daysAgo, LubeAlarmBusinessLogic.LubeAlarmStatus status)[] readings)
        {
            // the data folder's kind, as the start reads it (a GARRALIA 270 folder keeps lube readings in its basic table)
            BLShared.DataFolderDeviceType = new SysConfigBusinessLogic().GetDataFolderDeviceType(DAShared.CurrentSchema);
            var nodes = new NodeBusinessLogic();
            DatabaseNode db = nodes.SaveAndRetrieveDatabase(name, null);
            var asset = nodes.SaveAndRetrieveTreeNode(db.NodeID.Value, "Pump", "", new List<SysImage>(), null, NodeBusinessLogic.TreeNodeTypes340.Asset, Guid.Empty);
            var point = nodes.SaveAndRetrieveTreeNode(asset.NodeID.Value, "DE", "", new List<SysImage>(), null, NodeBusinessLogic.TreeNodeTypes340.PointOfMeasure, Guid.Empty);
            int grease = new GreaseBusinessLogic().AddGrease(name.Substring(0, 4) + "EP2").Value;
            var gun = new GreaseGun(null, name.Substring(0, 4), null, 1.5);
            new GreaseGunBusinessLogic().SaveGreaseGun(gun);
            MeasurementNode category = nodes.SaveAndRetrieveCategory("LUBEsense", point.NodeID.Value, BLShared.IsGARRALIA270XxDataFolder ? "0x0222" : "0x0322", null, null, null, null, null, null, null,
                grease, null, null, null, null, null, null, null, null, null, gun.GreaseGunID, null, false);
            // the data folder opened as the start opens it (its node list in memory)
            BLShared.CurrentDatabaseID = db.NodeID;
            new NodeDataAccess().CreateNodeList(db.NodeID);
            var manager = new MeasurementBusinessLogic(category);
            foreach (var r in readings)
            {
                Assert.True(manager.SaveMeasurement(new BasicMeasurement
                {
                    CategoryID = category.NodeID,
                    Sensor = category.CategoryDetail.CategorySensor,
                    MeasuredDateTime = DateTime.Today.AddDays(-r.daysAgo).AddHours(10),
                    MeasuredPrimeValue = 20,
                    NbGreaseShot = r.shots,
                    LubeAlarmStatus = (int)r.status,
                    GreaseGun = GreaseGunBusinessLogic.FindGreaseGun(gun.GreaseGunID.Value),
                    Grease = GreaseBusinessLogic.FindGrease(grease),
                    Operator = new OperatorBusinessLogic().RetrieveDefaultOperator(),
                }));
            }
            // as the reading dialog does after a save
            MeasurementBusinessLogic.RefreshMeasurementViews(category.NodeID.Value);
            return category;
        }

        // The lube consumption report for a period sums the grease shots (times the gun's half stroke)
        // of the readings in that period, per grease; readings before the period and non-final ones stay out.
        [Fact]
        public void LubeConsumptionPeriod_SumsTheGreaseShotsOfThePeriod()
        {
            int? oldDb = BLShared.CurrentDatabaseID;
            var oldDevice = BLShared.DataFolderDeviceType;
            LoginUser oldUser = BLShared.CurrentUser;
            try
            {
                BuildLubePoint("LubeReport",
                    (4, 2, LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_successf),
                    (6, 5, LubeAlarmBusinessLogic.LubeAlarmStatus.overLubricatedf),
                    (100, 40, LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_successf),
                    (50, 3, LubeAlarmBusinessLogic.LubeAlarmStatus.intermediate_reading));
                int dbId = BLShared.CurrentDatabaseID.Value;
                BLShared.CurrentUser = LoginUserManager.RetrieveLoginUser(LoginUserManager.System_UserName, LoginUserManager.System_UserPwd);
                using (var frm = new FrmLubeConsumptionPeriod())
                {
                    Call(frm, "FrmLubeConsumptionPeriod_Load", frm, EventArgs.Empty);
                    var list = Find<CheckedListBox>(frm, "checkedListBox_tree");
                    list.SetItemChecked(list.Items.Cast<DatabaseNode>().ToList().FindIndex(d => d.NodeID == dbId), true);
                    Find<CheckBox>(frm, "chkDateRange").Checked = true;
                    Find<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(frm, "dtpFromDate").DateTime = DateTime.Today.AddDays(-10);
                    Find<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(frm, "dtpToDate").DateTime = DateTime.Today.AddDays(1);
                    Call(frm, "cmdView_Click", frm, EventArgs.Empty);

                    var row = Assert.Single(frm._LubeConsumptionList);
                    Assert.Equal("LubeEP2", row.LubeType);
                    Assert.Equal(15.0, row.LubeQty, 6);
                    Application.OpenForms.OfType<frmReportViewer>().Single(v => v.ReportViewer.ReportSource is UltraWave_Suite.Reports.Lube.ConsumptionByPeriod.repLubeConsumptionPeriod).Close();

                    // a one-day range (From and To the day of the reading taken at 10:00) holds that reading
                    Find<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(frm, "dtpFromDate").DateTime = DateTime.Today.AddDays(-2);
                    Find<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(frm, "dtpToDate").DateTime = DateTime.Today.AddDays(-2);
                    Call(frm, "cmdView_Click", frm, EventArgs.Empty);
                    Application.OpenForms.OfType<frmReportViewer>().Single(v => v.ReportViewer.ReportSource is UltraWave_Suite.Reports.Lube.ConsumptionByPeriod.repLubeConsumptionPeriod).Close();
                    Assert.Equal(6.0, Assert.Single(frm._LubeConsumptionList).LubeQty, 6);
                }
            }
            finally
            {
                BLShared.CurrentDatabaseID = oldDb;
                BLShared.DataFolderDeviceType = oldDevice;
                BLShared.CurrentUser = oldUser;
            }
        }

        // The asset condition report holds the checked asset's measurement point, its category with the
        // lubricant, grease gun and lube alarm state of the last reading, and the readings newest first.
        [Fact]
        public void AssetConditionReport_HoldsThePointsLastReadingsAndAlarmStates()
        {
            int? oldDb = BLShared.CurrentDatabaseID;
            var oldDevice = BLShared.DataFolderDeviceType;
            try
            {
                var nodes = new NodeBusinessLogic();
                MeasurementNode category = BuildLubePoint("AssetRep",
                    (3, 9, LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_successf),
                    (8, 1, LubeAlarmBusinessLogic.LubeAlarmStatus.overLubricatedf));
                int dbId = BLShared.CurrentDatabaseID.Value;
                nodes.FillNodeList(dbId);
                // the main tree as the main window loads it: database, asset, point, category
                var tree = new Infragistics.Win.UltraWinTree.UltraTree();
                Infragistics.Win.UltraWinTree.UltraTreeNode parent = null;
                foreach (int id in new[] { dbId, nodes.RetrieveTreeNode(category.ParentID.Value).ParentID.Value, category.ParentID.Value, category.NodeID.Value })
                {
                    var node = new Infragistics.Win.UltraWinTree.UltraTreeNode(id.ToString(), nodes.RetrieveNode(id).NodeName);
                    node.Tag = parent == null ? NodeBusinessLogic.TreeNodeTypes.Database : NodeBusinessLogic.TreeNodeTypes.TreeNode;
                    (parent == null ? tree.Nodes : parent.Nodes).Add(node);
                    parent = node;
                }
                using (var owner = new Form())
                using (var frm = new UltraWave_Suite.Reports.AssetCondition.frmReportAsset(owner, tree))
                {
                    // the asset opens selected; its description typed in, then the database selected (which stores it)
                    var reportTree = Find<Infragistics.Win.UltraWinTree.UltraTree>(frm, "utMainTree");
                    Find<Infragistics.Win.UltraWinEditors.UltraTextEditor>(frm, "DescriptionTxt").Text = "Noisy";
                    reportTree.GetNodeByKey(dbId.ToString()).Selected = true;
                    reportTree.GetNodeByKey(dbId.ToString()).CheckedState = CheckState.Checked;
                    // what View runs in its two background workers: the report's data, then its parameters
                    Call(frm, "BackgroundPrepareData_DoWork", frm, new System.ComponentModel.DoWorkEventArgs(null));
                    Call(frm, "BackgroundShowReport_DoWork", frm, new System.ComponentModel.DoWorkEventArgs(null));
                    var report = typeof(UltraWave_Suite.Reports.AssetCondition.frmReportAsset).GetField("_Report", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
                    var tables = (List<System.Data.DataTable>)typeof(CrystalDecisions.CrystalReports.Engine.ReportDocument)
                        .GetField("Tables", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(report);

                    Assert.Equal(new[] { "AssetRep", "Pump", "DE" }, tables[0].Rows.Cast<System.Data.DataRow>().Select(r => (string)r["NodeName"]));
                    Assert.Equal("Noisy", tables[0].Rows[1]["Description"]);
                    Assert.Equal("Noisy", new ReportBusinessLogic().GetSetting((int)tables[0].Rows[1]["NodeID"])[ReportBusinessLogic.ReportSettingType.Description]);
                    var setting = Assert.Single(tables[1].Rows.Cast<System.Data.DataRow>());
                    Assert.Equal(new object[] { category.NodeID, "AsseEP2", "Asse", (int)UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Warning },
                        new[] { setting["NodeID"], setting["Lubricant"], setting["GreaseGun"], setting["LubeAlarmStatus"] });
                    Assert.Equal(LubeAlarmBusinessLogic.GetLubeAlarmLevelName(LubeAlarmBusinessLogic.LubeAlarmStatus.overLubricatedf), setting["LubeAlarmStr"]);
                    var readings = tables[2].Rows.Cast<System.Data.DataRow>().Where(r => (int)r["img_type"] == 0).ToList();
                    Assert.Equal(new[] { 12.0, 4.5 }, readings.Select(r => (double)r["GreaseQtyValue"]));
                }
            }
            finally
            {
                BLShared.CurrentDatabaseID = oldDb;
                BLShared.DataFolderDeviceType = oldDevice;
            }
        }

        // The asset graphs window of a node shows a captioned tile for each graph added to its report.
        [Fact]
        public void AssetGraphs_ShowATileForEachReportGraph()
        {
            var nodes = new NodeBusinessLogic();
            DatabaseNode db = nodes.SaveAndRetrieveDatabase("GraphRep", null);
            var asset = nodes.SaveAndRetrieveTreeNode(db.NodeID.Value, "Fan", "", new List<SysImage>(), null, NodeBusinessLogic.TreeNodeTypes340.Asset, Guid.Empty);
            var reports = new ReportBusinessLogic();
            reports.SaveImage(asset.NodeID, 1, DateTime.Today.AddDays(-1), ReportBusinessLogic.ReportImageTypes.StaticTrend, new System.Drawing.Bitmap(40, 30));
            reports.SaveImage(asset.NodeID, 2, DateTime.Today, ReportBusinessLogic.ReportImageTypes.TWF, new System.Drawing.Bitmap(40, 30));
            using (var owner = new Form())
            using (var frm = new UltraWave_Suite.Reports.AssetCondition.frmReportAssetGraphs())
            {
                string[] captions = null;
                frm.Shown += (s, e) =>
                {
                    captions = Find<Infragistics.Win.Misc.UltraTilePanel>(frm, "ultraTilePanel").Controls.Cast<Infragistics.Win.Misc.UltraTile>().Select(t => t.Caption).ToArray();
                    frm.Close();
                };
                frm.ShowGraph(owner, asset.NodeID.Value);
                Assert.Equal(new[] { "Static Trend", "Time Domain" }, captions);
            }
        }

        // A narrative removed (kept inactive) is found by a filter for inactive narratives, also after the
        // mapper has read the whole table.
        [Fact]
        public void NarrativeMapper_InactiveFilterAfterFullRead_FindsTheRemovedNarrative()
        {
            object mapper = Activator.CreateInstance(
                typeof(UltraWave_Suite.Persistency.Model.Narrative).Assembly.GetType("UltraWave_Suite.Persistency.DAL.PostGreSQL.NarrativeMapper"), true);
            Func<string, object[], object> call = (method, args) => mapper.GetType().GetMethod(method, args.Select(a => a.GetType()).ToArray()).Invoke(mapper, args);
            var narrative = new UltraWave_Suite.Persistency.Model.Narrative { m_message = "Belt worn" };
            call("Set", new object[] { narrative });
            call("Remove", new object[] { narrative, false });
            call("Get", new object[0]);
            var found = (List<object>)call("Get", new object[] { new UltraWave_Suite.Persistency.Model.Narrative { m_guid = narrative.m_guid, m_isActive = false } });
            Assert.Equal("Belt worn", ((UltraWave_Suite.Persistency.Model.Narrative)Assert.Single(found)).m_message);
        }
    }
}
