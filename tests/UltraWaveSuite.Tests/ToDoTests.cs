using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using UltraWave_Suite.Node;
using UltraWave_Suite.Node.ToDoList;
using UltraWave_Suite.TimeManagement;
using Xunit;

namespace UltraWaveSuite.Tests
{
    [Collection("Database")]
    public class ToDoTests : PointTests
    {
        static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            Assert.True(done());
        }

        // With the system date set ahead in frmSystemDateTime, the background check of frmTimeManagement finds the
        // point whose 7-day interval has passed (missed) and the one due today (scheduled); frmToDoListSummary counts them
        // and frmToDoList names the missed point.
        [Fact]
        public void ToDoList_NamesThePointWhoseIntervalHasPassed()
        {
            DateTime day = new DateTime(2031, 1, 6);
            // three points of the current data folder (the to-do list covers it)
            MeasurementNode first = Point("0x020A");
            Func<string, string, int> sibling = (name, sensor) => new NodeBusinessLogic().SaveAndRetrieveCategory(name, first.ParentID.Value, sensor).NodeID.Value;
            int late = first.NodeID.Value, due = sibling("Due", "0x0208"), recent = sibling("Recent", "0x020B");
            Assert.True(new NodeBusinessLogic().UpdateCategoryIntervels(7, NodeBusinessLogic.CategoryIntervels.Day, new List<string> { late.ToString(), due.ToString(), recent.ToString() }));
            AlarmTests.Reading(late, 20, day);
            AlarmTests.Reading(due, 20, day.AddDays(3));
            AlarmTests.Reading(recent, 20, day.AddDays(9));

            try
            {
                using (var frm = new frmSystemDateTime())
                {
                    AlarmTests.Get<CheckBox>(frm, "UseSystemDateBtn").Checked = false;
                    AlarmTests.Get<DateTimePicker>(frm, "picker").Value = day.AddDays(10);
                    AlarmTests.Run(frm, "ApplyBtn_Click");
                }
                Assert.Equal(day.AddDays(10), SystemDateTime.Today);

                ToDoListSummary summary = null;
                bool complianceDone = false;
                using (var main = new Form())
                using (var scheduler = new frmTimeManagement(main, null, s => summary = s, null, s => complianceDone = true))
                {
                    var handle = main.Handle;
                    scheduler.ForceCheck();
                    WaitFor(() => summary != null && complianceDone);
                }

                var missed = summary.ToDoList.Where(t => t.MissedMeasurement).Select(t => t.CategoryID).ToList();
                var scheduled = summary.ToDoList.Where(t => !t.MissedMeasurement).Select(t => t.CategoryID).ToList();
                Assert.Contains(late, missed);
                Assert.Contains(due, scheduled);
                Assert.DoesNotContain(recent, summary.ToDoList.Select(t => t.CategoryID));
                Assert.Equal((missed.Count, scheduled.Count), (summary.NbMissed, summary.NbScheduled));

                // MainForm gets the summary as its scheduler hands it on; the link of the notice it raises shows the summary
                Form shown = null;
                using (var main = new UltraWave_Suite.MainForm())
                using (var timer = new Timer { Interval = 50 })
                {
                    var handle = main.Handle;
                    ReportTests.Call(main, "TodoSummaryListEnd", summary);
                    Form alert = null;
                    WaitFor(() => (alert = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == AlarmTests.Get<ToolStripMenuItem>(main, "mnuToDoList").Text)) != null);
                    timer.Tick += (s, e) =>
                    {
                        shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f != alert);
                        if (shown == null) return;
                        timer.Stop();
                        shown.Close();
                    };
                    timer.Start();
                    LinkLabel link = alert.Controls.OfType<LinkLabel>().Single();
                    typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                }
                Assert.IsType<UltraWave_Suite.Node.Forms.frmToDoListSummary>(shown);
                Assert.True(AlarmTests.Get<Control>(shown, "btnSchowMissed").Enabled);
                using (var frm = new frmToDoList(summary.ToDoList.FindAll(t => t.MissedMeasurement), UltraWave_Suite.TimeManagement.ToDoListBusinessLogic.TodoPeriods.Missed_Measurement))
                {
                    var items = AlarmTests.Get<UltraListView>(frm, "ulvCategoryAlarms").Items.Cast<UltraListViewItem>().ToList();
                    Assert.Contains(items, i => i.Key == late.ToString() && i.Text.EndsWith("Bearing"));
                }
            }
            finally
            {
                SystemDateTime.UseDebugSystemDateTime = false;
            }
        }

        // Nothing due on the system date (the to-do summary comes back empty): the background check still runs the
        // interval compliance after the to-do list, and its wait window goes away.
        [Fact]
        public void BackgroundCheck_NothingToDo_HidesTheWaitWindow()
        {
            try
            {
                SystemDateTime.UseDebugSystemDateTime = true;
                SystemDateTime.SetSystemDateTime(new DateTime(1990, 1, 1));
                ToDoListSummary summary = null;
                bool complianceDone = false;
                using (var main = new Form())
                using (var scheduler = new frmTimeManagement(main, null, s => summary = s, null, s => complianceDone = true))
                {
                    var handle = main.Handle;
                    scheduler.ForceCheck();
                    Assert.True(scheduler.Visible);
                    WaitFor(() => complianceDone && !scheduler.Visible);
                }
                Assert.Empty(summary.ToDoList);
            }
            finally
            {
                SystemDateTime.UseDebugSystemDateTime = false;
            }
        }

        // With interval compliance on and the system date a whole 7-day interval past the point's next reading date, the
        // background check stores a "not collected" reading, once however often it runs; the data folder opens again and
        // lists it with its operator.
        [Fact]
        public void IntervalCompliance_NotCollectedReading_TheFolderOpensAndListsIt()
        {
            DateTime day = new DateTime(2031, 5, 5);
            MeasurementNode point = Point("0x020A");
            int id = point.NodeID.Value;
            Assert.True(new NodeBusinessLogic().UpdateCategoryIntervels(7, NodeBusinessLogic.CategoryIntervels.Day, new List<string> { id.ToString() }));
            var compliance = new IntervalComplianceBusinessLogic();
            compliance.ActivateIntervalCompliance(new List<string> { id.ToString() });
            WaitFor(() => !compliance.IsBusy());
            try
            {
                SystemDateTime.UseDebugSystemDateTime = true;
                SystemDateTime.SetSystemDateTime(day);
                AlarmTests.Reading(id, 20, day);
                SystemDateTime.SetSystemDateTime(day.AddDays(20));
                for (int run = 0; run < 2; run++)
                {
                    compliance.Start(IntervalComplianceBusinessLogic.ComplianceMode.Calculate);
                    WaitFor(() => !compliance.IsBusy());
                }
            }
            finally
            {
                SystemDateTime.UseDebugSystemDateTime = false;
            }
            new NodeBusinessLogic().ReloadDefaultDatabase(true);
            var view = Assert.Single(UltraWave_Suite.Measurement.MeasurementBusinessLogic.RetrieveAllMeasurementViewsWithoutReadings(point.ParentID.Value));
            UltraWave_Suite.Measurement.MeasurementBusinessLogic.UpdateMeasurementViewReadings(id);
            Assert.Equal(new[] { "Default", "Default" }, view.BasicFullMeasureViewList.Select(r => r.OperatorName));
        }

        // Interval compliance, activated as frmNodeComplianceSettings activates it (scored 100): the first reading only
        // starts the count; a reading 3 days after its 7-day schedule scores (1 - 3/7) * 100.
        [Fact]
        public void IntervalCompliance_ScoresALateReading()
        {
            DateTime day = new DateTime(2031, 3, 3);
            int point = Point("0x020A").NodeID.Value;
            Assert.True(new NodeBusinessLogic().UpdateCategoryIntervels(7, NodeBusinessLogic.CategoryIntervels.Day, new List<string> { point.ToString() }));
            var compliance = new IntervalComplianceBusinessLogic();
            compliance.ActivateIntervalCompliance(new List<string> { point.ToString() });
            WaitFor(() => !compliance.IsBusy());
            Assert.True(IntervalComplianceBusinessLogic.IsIntervalComplianceActive(point));
            try
            {
                SystemDateTime.UseDebugSystemDateTime = true;
                foreach (DateTime reading in new[] { day, day.AddDays(10) })
                {
                    SystemDateTime.SetSystemDateTime(reading);
                    AlarmTests.Reading(point, 20, reading);
                }
            }
            finally
            {
                SystemDateTime.UseDebugSystemDateTime = false;
            }
            // newest first: the late reading, then the 100 that activation records
            List<double> scores = new IntervalComplianceDataAccess().GetEvaluationList(point);
            Assert.Equal(new[] { Math.Round((1 - 3 / 7.0) * 100, 6), 100 }, scores.Select(v => Math.Round(v, 6)));
        }

        // Once its question is answered, frmNodeComplianceSettings has the keyboard again, so Escape, its only way out,
        // reaches it.
        [Fact]
        public void ComplianceSettings_HasTheKeyboardAfterItsQuestion()
        {
            int point = Point("0x020A").NodeID.Value;
            using (var frm = new frmNodeComplianceSettings(new List<string> { point.ToString() }))
            using (var timer = new Timer { Interval = 50 })
            {
                frm.Show();
                timer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) box.Close(); };
                timer.Start();
                AlarmTests.Get<Button>(frm, "btnDeactivateIntervalCompliance").PerformClick();
                Assert.True(frm.ContainsFocus);
            }
        }

        // Stop, called while the background check's to-do worker runs, returns only once that check has ended.
        [Fact]
        public void BackgroundCheck_Stop_WaitsForTheRunningCheck()
        {
            using (var main = new Form())
            using (var scheduler = new frmTimeManagement(main, null, null, null, null))
            {
                var handle = main.Handle;
                scheduler.ForceCheck();
                Assert.True(AlarmTests.Get<ToDoListSummary>(scheduler, "m_TodoListSummary").IsBusy());
                scheduler.Stop();
                Assert.False(AlarmTests.Get<ToDoListSummary>(scheduler, "m_TodoListSummary").IsBusy());
                Assert.False(AlarmTests.Get<IntervalComplianceBusinessLogic>(scheduler, "m_IntervalComplianceManager").IsBusy());
            }
        }

        // A to-do query that fails (its data folder's schema is gone) is shown, and the summary's listener is still told,
        // with nothing counted, so the background check goes on.
        [Fact]
        public void ToDoSummary_FailedQuery_TellsTheListener()
        {
            string schema = UltraWave_Suite.Database.DAShared.CurrentSchema;
            ToDoListSummary told = null;
            bool shown = false;
            var summary = new ToDoListSummary { OnDelegateTodListEnd = s => told = s };
            using (var main = new Form())
            using (var timer = new Timer { Interval = 50 })
            {
                var handle = main.Handle;
                timer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { shown = true; box.Close(); } };
                timer.Start();
                try
                {
                    UltraWave_Suite.Database.DAShared.CurrentSchema = "no_such_folder";
                    summary.Start();
                    WaitFor(() => told != null);
                }
                finally
                {
                    UltraWave_Suite.Database.DAShared.CurrentSchema = schema;
                }
            }
            Assert.True(shown);
            Assert.Equal((0, 0), (told.NbMissed, told.NbScheduled));
        }

        // Interval compliance switched on for a point deleted meanwhile fails in the database: the failure is shown, and the
        // end callback still comes.
        [Fact]
        public void IntervalCompliance_ActivationFails_ShowsTheError()
        {
            int point = Point("0x020A").NodeID.Value;
            Assert.True(new NodeBusinessLogic().DeleteNode(point));
            bool shown = false, ended = false;
            var compliance = new IntervalComplianceBusinessLogic { OnDelegateComplianceDataEnd = s => ended = true };
            using (var main = new Form())
            using (var timer = new Timer { Interval = 50 })
            {
                var handle = main.Handle;
                timer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { shown = true; box.Close(); } };
                timer.Start();
                compliance.ActivateIntervalCompliance(new List<string> { point.ToString() });
                WaitFor(() => ended);
            }
            Assert.True(shown);
        }

        // The compliance tile, shown for a point whose count has not started (a notice) and then for a scored one, shows the
        // score's chart alone.
        [Fact]
        public void ComplianceTile_ScoredPointAfterNotice_ShowsOnlyTheChart()
        {
            MeasurementNode waiting = Point("0x020A");
            int scored = Point("0x020A").NodeID.Value;
            Assert.True(new NodeBusinessLogic().UpdateCategoryIntervels(7, NodeBusinessLogic.CategoryIntervels.Day, new List<string> { scored.ToString() }));
            var compliance = new IntervalComplianceBusinessLogic();
            compliance.ActivateIntervalCompliance(new List<string> { scored.ToString() });
            WaitFor(() => !compliance.IsBusy());
            AlarmTests.Reading(scored, 20, SystemDateTime.Now);
            UltraWave_Suite.LiveTileView.StaticMeasurementSelectedDelegate select = null;
            using (var tile = new UltraWave_Suite.CustomUIControls.CompliancePanel.CompliancePanel(ref select, null))
            {
                select(waiting);
                select(new NodeBusinessLogic().RetrieveCategory(scored));
                Assert.IsType<Gigasoft.ProEssentials.Pepco>(Assert.Single(AlarmTests.Get<Panel>(tile, "panel1").Controls.Cast<Control>()));
            }
        }
    }
}
