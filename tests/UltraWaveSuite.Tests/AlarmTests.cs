/*
 * Integration tests that drive the alarm forms (frmAlarm, frmAlarmList, frmCategoryAlarm) and
 * AlarmBusinessLogic against the database, on points given by the inherited Point helper. Private
 * controls and click handlers are reached by reflection through Get and Run, so the forms' field
 * and handler names are part of what the tests depend on. Readings go in through Reading, which
 * repeats the save and refresh steps of the measurement form, and LevelOf then reads the level the
 * tree shows and checks it against a fresh database read. Tests that open frmAlarm switch the
 * static BLShared.CurrentUser to the system login and put the previous user back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Login;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.Views.TreeView;
using Xunit;
using Modes = UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmUIModes;

namespace UltraWaveSuite.Tests
{
    /// <summary>
    /// The xUnit "Database" collection keeps these tests from running in parallel with other
    /// classes in that collection, which share the database and static state such as
    /// BLShared.CurrentUser and NodeBusinessLogic.TreeNodes.
    /// </summary>
    [Collection("Database")]
    public class AlarmTests : PointTests
    {
        /// <summary>
        /// Reads a private instance field of a form by its name. A renamed field makes GetField
        /// return null, which fails here with a NullReferenceException, and a wrong T fails the
        /// cast.
        /// </summary>
        internal static T Get<T>(object frm, string field) => (T)frm.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        /// <summary>
        /// Calls a private event handler the way a click would, with a null sender and
        /// EventArgs.Empty as its two arguments. An exception inside the handler reaches the test
        /// wrapped in a TargetInvocationException.
        /// </summary>
        internal static void Run(object frm, string method) => frm.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });

        /// <summary>A reading saved as frmMeasurement saves it (the compliance hook included).</summary>
        internal static void Reading(int point, double rms, DateTime when)
        {
            var mbl = new MeasurementBusinessLogic(point);
            var category = new NodeBusinessLogic().RetrieveCategory(point, false);
            // The reading takes the sensor of the point's own category and the default operator,
            // and it is marked as manually entered.
            var m = new BasicMeasurement { CategoryID = point, MeasuredPrimeValue = rms, MeasuredDateTime = when, Sensor = category.CategoryDetail.CategorySensor,
                MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered, Operator = new UltraWave_Suite.Operator.OperatorBusinessLogic().RetrieveDefaultOperator() };
            Assert.True(mbl.SaveMeasurement(m));
            // after the save, as frmMeasurement and the main window refresh the readings, their alarm levels and the tree's
            MeasurementBusinessLogic.RefreshMeasurementViews(point);
            MeasurementBusinessLogic.RefreshAlarmLevel(point);
            NodeBusinessLogic.RefreshAlarm(point);
        }

        /// <summary>The level the tree shows for the point; the one read back for frmCategoryAlarm must agree.</summary>
        static AlarmLevel LevelOf(int point)
        {
            // A null AlarmLevel on the tree node means the point has no level, for example after
            // all its alarms are detached. The ?. on both sides lets two nulls compare equal
            // instead of throwing.
            AlarmLevel tree = ((CategoryView)NodeBusinessLogic.TreeNodes[point]).AlarmLevel;
            Assert.Equal(tree?.LevelID, new NodeBusinessLogic().RetrieveCategories(new[] { point.ToString() }).Single().AlarmLevel?.LevelID);
            return tree;
        }

        // An absolute alarm made in frmAlarm shows in the alarm list, is attached to a point through frmAlarm; each
        // new reading gets the level it passes, with its colour, and frmCategoryAlarm lists the point on alarm; detached, no level.
        [Fact]
        public void AbsoluteAlarm_MadeAttachedAndEvaluated()
        {
            int point = Point("0x020A").NodeID.Value;
            string name = "Bearing " + point;
            var user = BLShared.CurrentUser;
            // The alarm forms run under the system login here. The previous user is put back once
            // the forms are closed.
            BLShared.CurrentUser = LoginUserManager.RetrieveLoginUser(LoginUserManager.System_UserName, LoginUserManager.System_UserPwd);
            using (var frm = new frmAlarm(Modes.NewAlarm))
            {
                frm.Show();
                Get<UltraCombo>(frm, "ucSensorList").Value = "0x020A";
                Get<Control>(frm, "txtAlarmName").Text = name;
                Get<CheckBox>(frm, "chkAbsolute").Checked = true;
                // Sets thresholds one, two and three to 10, 20 and 30, which the steps below
                // expect as the Alert, Warning and Danger limits.
                foreach (var t in new[] { ("txtThresholdOne", 10), ("txtThresholdTwo", 20), ("txtThresholdThree", 30) })
                    Get<UltraNumericEditor>(frm, t.Item1).Value = t.Item2;
                Run(frm, "cmdSave_Click");
                Assert.Equal(BLShared.UIStatus.Completted, frm.CurrentStatus);
            }

            int alarmId;
            using (var frm = new frmAlarmList(false))
            {
                frm.Show();
                var listed = (List<AlarmBase>)Get<UltraGrid>(frm, "ugAlarmList").DataSource;
                AlarmBase alarm = listed.Single(a => a.AlarmName == name);
                // The list shows the name, two spaces, then the mode and thresholds, e.g.
                // "ABS/10/20/30".
                Assert.Equal(name + "  ABS/10/20/30", alarm.AlarmDisplayName);
                alarmId = alarm.AlarmID.Value;
            }

            using (var frm = new frmAlarm(new[] { point.ToString() }, Modes.AttachAlarm))
            {
                frm.Show();
                Run(frm, "cmdAttach_Click");
                Assert.Equal(BLShared.UIStatus.Completted, frm.CurrentStatus);
            }
            BLShared.CurrentUser = user;
            Assert.True(new AlarmBusinessLogic().IsAttached(alarmId));

            DateTime day = new DateTime(2024, 3, 1);
            // Each reading is one day later than the one before, so the newest reading sets the
            // level. Tracing the steps: 5 is below 10 and gives Normal, 15 gives Alert, and 25
            // gives Warning. A reading of exactly 30 still gives Warning, so a threshold must be
            // exceeded, not just reached; 35 gives Danger.
            foreach (var step in new[] { (5.0, "Normal"), (15.0, "Alert"), (25.0, "Warning"), (30.0, "Warning"), (35.0, "Danger") })
            {
                day = day.AddDays(1);
                Reading(point, step.Item1, day);
                AlarmLevel level = LevelOf(point);
                Assert.Equal(step.Item2, level.LevelName);
                // The colour stored on the level must match the one AlarmBusinessLogic gives for
                // that level's ID.
                Assert.Equal(new AlarmBusinessLogic().GetAlarmColor(level.LevelID.Value), level.LevelColor.LevelColor);
            }

            // the reading grid reads the readings back from the database, each with its own level
            var view = MeasurementBusinessLogic.RetrieveAllMeasurementViewsWithoutReadings(point).Single();
            MeasurementBusinessLogic.UpdateMeasurementViewReadings(point);
            // The grid lists newest first, so the expected order is the steps reversed. Exact
            // equality also requires that the point has only these five readings.
            Assert.Equal(new[] { "Danger", "Warning", "Warning", "Alert", "Normal" }, view.BasicFullMeasureViewList.Select(r => r.AlarmLevelName));

            using (var frm = new frmCategoryAlarm(null, new[] { point.ToString() }, null, false))
            {
                frm.Show();
                // With only the Danger filter checked, Single requires exactly one listed item for
                // the point, showing its current level.
                Get<CheckBox>(frm, "chkDanger").Checked = true;
                Run(frm, "cmdView_Click");
                var item = Get<UltraListView>(frm, "ulvCategoryAlarms").Items.Cast<UltraListViewItem>().Single();
                Assert.Equal("Danger", item.Text);
            }

            // detached (tree menu "detach all alarms"), the point has no level any more
            Assert.True(new AlarmBusinessLogic().DetachAllAlarms(point));
            // The tree keeps its level until it is refreshed, so without this call LevelOf would
            // still show Danger.
            NodeBusinessLogic.RefreshAlarm(point);
            Assert.Null(LevelOf(point));
        }

        /// <summary>
        /// Readings start one day after 1 May and step a day each. Comparing the whole tuple makes
        /// a failure report the value along with the wrong level, and a point with no level counts
        /// as "Normal".
        /// </summary>
        static void Expect(int point, params (double Value, string Level)[] steps)
        {
            DateTime day = new DateTime(2024, 5, 1);
            foreach (var step in steps)
            {
                Reading(point, step.Value, day = day.AddDays(1));
                Assert.Equal(step, (step.Value, LevelOf(point)?.LevelName ?? "Normal"));
            }
        }

        // The safe band gives Danger outside it, a limit counting as inside only when included; the relative alarm compares a
        // new reading with the one before it, warning and danger either way, danger first.
        [Fact]
        public void SafeAndRelativeAlarms_EvaluateANewReading()
        {
            var alarms = new AlarmBusinessLogic();
            int safePoint = Point("0x020A").NodeID.Value, relativePoint = Point("0x020A").NodeID.Value;
            var sensor = new UltraWave_Suite.Sensor.SensorBusinessLogic().RetrieveSensor("0x020A");
            // The band runs from 10 to 50, with only the lower limit included. So 10 is inside and
            // 50 is outside.
            Alarm safe = alarms.SaveAndRetrieveAlarm(new Alarm { AlarmName = "Safe " + safePoint, AlarmSensor = sensor,
                SafeModeAlarm = new SafeModeAlarm { LowerLimit = 10, UpperLimit = 50, IncludeLowerLimit = true } });
            var relative = new RelativeModeAlarm { Mode = AlarmBusinessLogic.RelativeModes.PreviousValue };
            // Growing up and growing down both warn at a difference of 5 and give danger at 10.
            // The display name shows the downward limits negated, as "REL/5/10/-5/-10".
            relative.RelativeLevels.Add(new RelativeLevel(AlarmBusinessLogic.RelativeLevelTypes.GrowingUp) { WarningDifference = 5, DangerDifference = 10 });
            relative.RelativeLevels.Add(new RelativeLevel(AlarmBusinessLogic.RelativeLevelTypes.GrowingDown) { WarningDifference = 5, DangerDifference = 10 });
            Alarm rel = alarms.SaveAndRetrieveAlarm(new Alarm { AlarmName = "Relative " + relativePoint, AlarmSensor = sensor, RelativeModeAlarm = relative });
            Assert.Equal("Safe " + safePoint + "  SAFE/10/50", alarms.RetrieveAlarm(safe.AlarmID.Value).AlarmDisplayName);
            Assert.Equal("Relative " + relativePoint + "  REL/5/10/-5/-10", alarms.RetrieveAlarm(rel.AlarmID.Value).AlarmDisplayName);
            Assert.True(alarms.AttachAlarm(safePoint, safe.AlarmID.Value));
            Assert.True(alarms.AttachAlarm(relativePoint, rel.AlarmID.Value));

            // Traced against the band: 10 is the included limit and gives Normal, 9.5 is below it
            // and gives Danger, 49.9 gives Normal, and 50 is the excluded upper limit and gives
            // Danger.
            Expect(safePoint, (10, "Normal"), (9.5, "Danger"), (49.9, "Normal"), (50, "Danger"));
            // Each reading is compared with the one before. 30 has no previous reading and gives
            // Normal, and +5 gives Normal, so an exact difference of 5 does not warn. Then +5.5
            // gives Warning, +10.5 gives Danger, -4 gives Normal, -7 gives Warning and -11 gives
            // Danger.
            Expect(relativePoint, (30, "Normal"), (35, "Normal"), (40.5, "Warning"), (51, "Danger"), (47, "Normal"), (40, "Warning"), (29, "Danger"));

            // the next start builds the tree while the reading cache is still empty: the relative alarm is judged then too
            new NodeBusinessLogic().ReloadDefaultDatabase(true);
            // The last reading, 29 after 40, is a drop of 11, so the rebuilt tree must show Danger
            // again.
            Assert.Equal("Danger", LevelOf(relativePoint).LevelName);
        }

        // Browsing the alarms offered for a point (frmAlarm, attach mode): an alarm without the warning and danger levels shows
        // those rows empty with valid-on back to One, not the thresholds and valid-on of the alarm shown before it.
        [Fact]
        public void AttachAlarm_BrowsingToAnAlarmWithoutSomeLevels_ShowsThemEmpty()
        {
            int point = Point("0x0208").NodeID.Value;
            var alarms = new AlarmBusinessLogic();
            var sensor = new UltraWave_Suite.Sensor.SensorBusinessLogic().RetrieveSensor("0x0208");
            // Builds an absolute alarm with one level per threshold, starting at Alert and taking
            // the following levels in order, each valid on Five.
            Alarm Absolute(string name, params double[] thresholds)
            {
                var abs = new AbsoluteModeAlarm();
                for (int i = 0; i < thresholds.Length; i++)
                    abs.AbsoluteLevels.Add(new AbsoluteLevel { AbsoluteAlarmLevel = alarms.RetrieveAlarmLevel(AlarmBusinessLogic.AlarmLevels.Alert + i),
                        ThresholdValue = thresholds[i], ValidOn = AlarmBusinessLogic.ValidOn.Five });
                return alarms.SaveAndRetrieveAlarm(new Alarm { AlarmName = name + point, AlarmSensor = sensor, AbsoluteModeAlarm = abs });
            }
            Alarm full = Absolute("Full ", 10, 20, 30), alertOnly = Absolute("Alert only ", 15);
            var user = BLShared.CurrentUser;
            BLShared.CurrentUser = LoginUserManager.RetrieveLoginUser(LoginUserManager.System_UserName, LoginUserManager.System_UserPwd);
            using (var frm = new frmAlarm(new[] { point.ToString() }, Modes.AttachAlarm))
            {
                frm.Show();
                var name = Get<Control>(frm, "txtAlarmName");
                // Presses Next until each alarm's name is shown, stopping after 100 presses.
                // Showing full first puts 20, 30 and Five on screen, so stale values would stay in
                // rows Two and Three if the form did not clear them.
                foreach (Alarm shown in new[] { full, alertOnly })
                    for (int i = 0; name.Text != shown.AlarmName && i < 100; i++)
                        Run(frm, "cmdNext_Click");
                // This confirms the loop really reached the one-level alarm rather than stopping
                // at the press limit.
                Assert.Equal(alertOnly.AlarmName, name.Text);
                Assert.Equal(15.0, Convert.ToDouble(Get<UltraNumericEditor>(frm, "txtThresholdOne").Value));
                foreach (string row in new[] { "Two", "Three" })
                {
                    // Rows without a level must read 0 and valid-on One.
                    Assert.Equal(0.0, Convert.ToDouble(Get<UltraNumericEditor>(frm, "txtThreshold" + row).Value));
                    Assert.Equal((int)AlarmBusinessLogic.ValidOn.One, Convert.ToInt32(Get<UltraComboEditor>(frm, "cmbValid" + row).Value));
                }
            }
            BLShared.CurrentUser = user;
        }

        // A humidity-temperature sensor offers both its fields as the trigger in frmAlarm; an alarm on its temperature is saved.
        [Fact]
        public void NewAlarm_HumiditySensor_CanTriggerOnTemperature()
        {
            // A random suffix keeps the name unique across runs, so the Single lookup after saving
            // finds only this alarm.
            string name = "Room temperature " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var user = BLShared.CurrentUser;
            BLShared.CurrentUser = LoginUserManager.RetrieveLoginUser(LoginUserManager.System_UserName, LoginUserManager.System_UserPwd);
            using (var frm = new frmAlarm(Modes.NewAlarm))
            {
                frm.Show();
                Get<UltraCombo>(frm, "ucSensorList").Value = "0x0B01";
                Get<UltraComboEditor>(frm, "cmbTriggerOn").Value = (int)AlarmBusinessLogic.FieldsOnTrigger.Dry;
                Get<Control>(frm, "txtAlarmName").Text = name;
                Get<CheckBox>(frm, "chkAbsolute").Checked = true;
                foreach (var t in new[] { ("txtThresholdOne", 20), ("txtThresholdTwo", 30), ("txtThresholdThree", 40) })
                    Get<UltraNumericEditor>(frm, t.Item1).Value = t.Item2;
                Run(frm, "cmdSave_Click");
                Assert.Equal(BLShared.UIStatus.Completted, frm.CurrentStatus);
            }
            BLShared.CurrentUser = user;
            var alarms = new AlarmBusinessLogic();
            int id = alarms.RetrieveAlarmNameList().Single(a => a.AlarmName == name).AlarmID.Value;
            // The saved alarm must keep the trigger field chosen in the form, not a default for
            // the sensor.
            Assert.Equal(AlarmBusinessLogic.FieldsOnTrigger.Dry, alarms.RetrieveAlarm(id).TriggerField);
        }
    }
}
