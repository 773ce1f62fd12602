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

                using (var frm = new UltraWave_Suite.Node.Forms.frmToDoListSummary(summary))
                {
                    frm.Show();
                    Assert.True(AlarmTests.Get<Control>(frm, "btnSchowMissed").Enabled);
                }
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
    }
}
