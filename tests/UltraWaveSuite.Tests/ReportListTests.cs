/*
 * Each test builds its data in a data folder, runs a listing or lube report through the form or
 * business logic its menu uses, and checks the rows the report gets. Report shows a ListingForm,
 * calls its private Report button handler, then reads the tables handed to the newest report
 * viewer through Tables and closes that viewer. State held in BLShared, such as the current data
 * folder, device type and user, and the debug system date, is set back in finally blocks. The
 * Database collection keeps these tests from running in parallel with the others in that
 * collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinEditors;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Grease;
using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.Listings;
using UltraWave_Suite.Login;
using UltraWave_Suite.Lube;
using UltraWave_Suite.Node;
using UltraWave_Suite.Reports;
using UltraWave_Suite.Reports.Lube.ConsumptionComparison;
using UltraWave_Suite.Reports.Lube.ThingsYouNeed;
using UltraWave_Suite.SurveyList;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.SystemImage;
using UltraWave_Suite.TimeManagement;
using Xunit;

namespace UltraWaveSuite.Tests
{
    /// <summary>The listing and lube reports, through the forms and business logic their menus use.</summary>
    [Collection("Database")]
    public class ReportListTests : PointTests
    {
        /// <summary>
        /// The non-public field is looked up on ReportDocument itself rather than on the report's
        /// runtime type, so a report class derived from it still yields the same field.
        /// </summary>
        static List<DataTable> Tables(object report) =>
            (List<DataTable>)typeof(ReportDocument).GetField("Tables", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(report);

        /// <summary>The listing shown and its Report button: the tables the report viewer gets; the viewer is closed again.</summary>
        static List<DataTable> Report(ListingForm frm)
        {
            // Shown first so the form's Load work runs and its list is filled before the button
            // handler reads it.
            frm.Show();
            // The private click handler is invoked by reflection with the form as sender, as a
            // click on the button would.
            typeof(ListingForm).GetMethod("cmdReport_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { frm, EventArgs.Empty });
            // The viewer this click opened is taken as the last frmReportViewer among the open
            // forms.
            frmReportViewer viewer = Application.OpenForms.OfType<frmReportViewer>().Last();
            // ToList gives a new list of the same tables before the viewer is closed.
            List<DataTable> tables = Tables(viewer.ReportViewer.ReportSource).ToList();
            // Closing the viewer keeps its window from staying open into the next test.
            viewer.Close();
            return tables;
        }

        // The comparison menu's business logic: the lube points under the node, each one's grease of the readings whose
        // status the lube reports count (intermediate readings stay out); a node without lube points gives no rows.
        [Fact]
        public void LubeConsumptionComparison_GreaseOfEachLubePoint()
        {
            int? oldDb = BLShared.CurrentDatabaseID;
            var oldDevice = BLShared.DataFolderDeviceType;
            try
            {
                // Three readings; the third has the intermediate status, which the comparison has
                // to leave out of the grease quantity.
                MeasurementNode category = ReportTests.BuildLubePoint("CmprLube",
                    (4, 2, LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_successf),
                    (6, 5, LubeAlarmBusinessLogic.LubeAlarmStatus.overLubricatedf),
                    (50, 3, LubeAlarmBusinessLogic.LubeAlarmStatus.intermediate_reading));
                // The root is read after the lube point is built, so it names the data folder the
                // point was built in.
                string root = BLShared.CurrentDatabaseID.ToString();
                // The business logic class is created by name from the report's assembly, and its
                // methods are called through ReportTests.Call.
                object bl = Activator.CreateInstance(typeof(LubeConsumptionComparison).Assembly.GetType("UltraWave_Suite.Reports.Lube.ConsumptionComparison.LubeConsumptionComparisonBusinessLogic"));
                // The lube points under the root, as their ids; only the one built point is
                // expected.
                var points = ((IEnumerable)ReportTests.Call(bl, "GetLubeMeasurementsForSelectedRoots", root)).Cast<LubeMeasurementView>().Select(p => p.LubeMeasurementId).ToList();
                Assert.Equal(new[] { category.NodeID.ToString() }, points);

                // The ids are passed comma-joined. One point gives one row, and its quantity is
                // rounded to six decimals before comparing.
                var rows = ((IEnumerable)ReportTests.Call(bl, "GetLubeConsumptionComparisonByPeriod", string.Empty, root, string.Join(",", points), LubeAlarmBusinessLogic.GetLubeAlarmLevelsForReport())).Cast<LubeConsumptionComparison>();
                var row = Assert.Single(rows);
                Assert.Equal(("CmprLube/Pump/DE/LUBEsense", "CmprEP2", 15.0), (row.LubeMeasurementPath, row.LubeType, Math.Round(row.LubeQty, 6)));

                // An empty point list stands for a node without lube points and must give no rows.
                Assert.Empty((IEnumerable)ReportTests.Call(bl, "GetLubeConsumptionComparisonByPeriod", string.Empty, root, string.Empty, LubeAlarmBusinessLogic.GetLubeAlarmLevelsForReport()));
            }
            finally
            {
                BLShared.CurrentDatabaseID = oldDb;
                BLShared.DataFolderDeviceType = oldDevice;
            }
        }

        // The things-you-need report of a survey list: each grease gun once, and the grease quantity of each lube point.
        [Fact]
        public void ThingsYouNeed_GreaseGunsAndLubricantOfTheRoute()
        {
            int? oldDb = BLShared.CurrentDatabaseID;
            var oldDevice = BLShared.DataFolderDeviceType;
            try
            {
                // The device type is taken from the current schema's configuration before the new
                // data folder is made current.
                BLShared.DataFolderDeviceType = new SysConfigBusinessLogic().GetDataFolderDeviceType(DAShared.CurrentSchema);
                var nodes = new NodeBusinessLogic();
                DatabaseNode db = nodes.SaveAndRetrieveDatabase("NeedLube", null);
                BLShared.CurrentDatabaseID = db.NodeID;
                var asset = nodes.SaveAndRetrieveTreeNode(db.NodeID.Value, "Pump", "", new List<SysImage>(), null, NodeBusinessLogic.TreeNodeTypes340.Asset, Guid.Empty);
                // One grease and one grease gun, shared by both points, so the gun must be listed
                // once and the grease once.
                int grease = new GreaseBusinessLogic().AddGrease("NeedEP2").Value;
                var gun = new GreaseGun(null, "Need", null, 1.5);
                new GreaseGunBusinessLogic().SaveGreaseGun(gun);
                var categories = new List<string>();
                // Quantities 12 and 8 for the same grease add up to the expected 20.
                foreach (var (name, qty) in new[] { ("DE", 12), ("NDE", 8) })
                {
                    var point = nodes.SaveAndRetrieveTreeNode(asset.NodeID.Value, name, "", new List<SysImage>(), null, NodeBusinessLogic.TreeNodeTypes340.PointOfMeasure, Guid.Empty);
                    // The sensor id depends on the data folder kind; among the positional
                    // arguments are the grease id, the quantity and the gun's id.
                    categories.Add(nodes.SaveAndRetrieveCategory("LUBEsense", point.NodeID.Value, BLShared.IsGARRALIA270XxDataFolder ? "0x0222" : "0x0322", null, null, null, null, null, null, null,
                        grease, null, null, null, qty, null, null, null, null, null, gun.GreaseGunID, null, false).NodeID.ToString());
                }
                // A survey list of the SDT270 kind holding both points is the route the report is
                // built for.
                var lists = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);
                int listId = lists.SaveAndRetriveSurveyList("Need route").SurverListID.Value;
                Assert.True(lists.SaveSurveyListItemsForSurvey270(listId, categories.ToArray()));

                var needed = new GreaseNeededBusinessLogic();
                Assert.Equal(new[] { "Need" }, needed.GetOverallLubeGreaseGun(listId).Select(t => t.Name));
                var lube = Assert.Single(needed.GetOverallLubeQtyPerLubeType(listId));
                Assert.Equal(("NeedEP2", 20.0), (lube.Name, lube.Qty));
            }
            finally
            {
                BLShared.CurrentDatabaseID = oldDb;
                BLShared.DataFolderDeviceType = oldDevice;
            }
        }

        // The alarm list report: an absolute alarm with its three thresholds and the point it is attached to; the
        // viewer gets the alarm, its levels and its points as tables and closes again.
        [Fact]
        public void AlarmListReport_AlarmWithItsLevelsAndPoints()
        {
            int point = Point("0x020A").NodeID.Value;
            // The point id in the alarm name picks out this alarm among any others the report
            // lists.
            string name = "Listed " + point;
            var user = BLShared.CurrentUser;
            // The alarm is created under the system login; the previous user is put back in
            // finally.
            BLShared.CurrentUser = LoginUserManager.RetrieveLoginUser(LoginUserManager.System_UserName, LoginUserManager.System_UserPwd);
            try
            {
                using (var frm = new frmAlarm(AlarmBusinessLogic.AlarmUIModes.NewAlarm))
                {
                    frm.Show();
                    // The sensor is chosen before the name and thresholds are set.
                    AlarmTests.Get<Infragistics.Win.UltraWinGrid.UltraCombo>(frm, "ucSensorList").Value = "0x020A";
                    AlarmTests.Get<Control>(frm, "txtAlarmName").Text = name;
                    AlarmTests.Get<CheckBox>(frm, "chkAbsolute").Checked = true;
                    // Thresholds 10, 20 and 30 are expected back as the ValueRange strings "10",
                    // "20" and "30".
                    foreach (var t in new[] { ("txtThresholdOne", 10), ("txtThresholdTwo", 20), ("txtThresholdThree", 30) })
                        AlarmTests.Get<UltraNumericEditor>(frm, t.Item1).Value = t.Item2;
                    AlarmTests.Run(frm, "cmdSave_Click");
                }
                // Attach mode with the one point id; its Attach button links the alarm to that
                // point.
                using (var frm = new frmAlarm(new[] { point.ToString() }, AlarmBusinessLogic.AlarmUIModes.AttachAlarm))
                {
                    frm.Show();
                    AlarmTests.Run(frm, "cmdAttach_Click");
                }

                using (var frm = new UltraWave_Suite.Listings.frmAlarmList())
                {
                    List<DataTable> tables = Report(frm);
                    // The first table holds the alarm headers; this alarm's HeaderID links its
                    // rows in the other tables.
                    string id = tables[0].Rows.Cast<DataRow>().Single(r => (string)r["AlarmName"] == name)["HeaderID"].ToString();
                    // Levels are filtered by HeaderID because the table holds the levels of every
                    // listed alarm.
                    Assert.Equal(new[] { "10", "20", "30" }, tables.Single(t => t.TableName == "AbsoluteLevels").Rows.Cast<DataRow>()
                        .Where(r => (string)r["HeaderID"] == id).Select(r => (string)r["ValueRange"]));
                    var attached = tables.Single(t => t.TableName == "AttachedNodes").Rows.Cast<DataRow>().Single(r => (string)r["HeaderID"] == id);
                    Assert.Equal(point, (int)attached["NodeID"]);
                }
            }
            finally
            {
                BLShared.CurrentUser = user;
            }
        }

        // The node list report of a node: the node and everything below it, in tree order, with the level of each.
        [Fact]
        public void NodeListReport_TheTreeBelowTheNode()
        {
            MeasurementNode category = Point("0x020A");
            using (var frm = new frmTreeStructure(BLShared.CurrentDatabaseID))
            {
                // The node list report gives a single table.
                DataTable lines = Assert.Single(Report(frm));
                string db = new NodeBusinessLogic().RetrieveDatabase(BLShared.CurrentDatabaseID.Value).NodeName;
                // Levels count down from the data folder at 0, and each path joins the node names
                // with backslashes.
                Assert.Equal(new[] { (0, db), (1, db + "\\Pump"), (2, db + "\\Pump\\Bearing") },
                    lines.Rows.Cast<DataRow>().Select(r => ((int)r["Level"], (string)r["NodePath"])));
            }
        }

        // The missed measurements report counts on the system date of frmSystemDateTime, as the to-do list does: a point
        // read on a later day than today is missed only once the system date is past its 7-day interval.
        [Fact]
        public void MissedMeasurementsReport_OnTheSystemDate()
        {
            int point = Point("0x020A").NodeID.Value;
            DateTime day = new DateTime(2031, 2, 3);
            // A 7-day interval on the point, so a reading on day D makes it missed only after D
            // plus 7 days.
            Assert.True(new NodeBusinessLogic().UpdateCategoryIntervels(7, NodeBusinessLogic.CategoryIntervels.Day, new List<string> { point.ToString() }));
            // The reading is dated 2031-02-03, later than today, so on the real clock the point is
            // not missed.
            AlarmTests.Reading(point, 20, day);
            Func<bool> listed = () =>
            {
                // A new frmMissedMeasure each time, so the report is built again on the current
                // system date.
                using (var frm = new frmMissedMeasure())
                    return Report(frm).Single().Rows.Cast<DataRow>().Any(r => (int?)r["CategoryID"] == point);
            };
            Assert.False(listed());
            try
            {
                using (var frm = new frmSystemDateTime())
                {
                    AlarmTests.Get<CheckBox>(frm, "UseSystemDateBtn").Checked = false;
                    // The system date becomes 2031-02-13, ten days after the reading and so past
                    // its 7-day interval.
                    AlarmTests.Get<DateTimePicker>(frm, "picker").Value = day.AddDays(10);
                    AlarmTests.Run(frm, "ApplyBtn_Click");
                }
                Assert.True(listed());
            }
            finally
            {
                // The debug date is switched off so later tests count on the real clock.
                SystemDateTime.UseDebugSystemDateTime = false;
            }
        }
    }
}
