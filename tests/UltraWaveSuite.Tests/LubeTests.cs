using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Bearing;
using UltraWave_Suite.Lube;
using UltraWave_Suite.Sensor;
using Xunit;

namespace UltraWaveSuite.Tests
{
    [Collection("Database")]
    public class LubeTests
    {
        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>Pumps the window messages (the background workers report through them) until done.</summary>
        static void Pump(Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(30); !done() && DateTime.Now < end; System.Threading.Thread.Sleep(10))
                Application.DoEvents();
            Assert.True(done());
        }

        // A user bearing added in the bearing dialog, exported in inch to a text file and imported again
        // from it (columns mapped by the user) reads back with the same reference and sizes.
        [Fact]
        public void Bearing_SavedExportedAndImported_ReadsBackTheSame()
        {
            var manager = new BearingBusinessLogic();
            Bearing saved;
            using (var edit = new frmBearingEdit())
            {
                Field<TextBox>(edit, "txtBearingName").Text = "HT-6205";
                Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(edit, "txtBearingOuterDiameter").Value = 52.0;
                Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(edit, "txtBearingInnerDiameter").Value = 25.0;
                Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(edit, "txtBearingWidth").Value = 15.5;
                saved = edit.GetBearing();
                Assert.Null(BearingBusinessLogic.FindBearing(saved.BearingType, saved.Manufacturer, saved.Reference));
                saved.BearingID = manager.SaveUserBearing(saved);
            }

            string file = Path.Combine(Path.GetTempPath(), "uws-bearings-" + Guid.NewGuid().ToString("N") + ".csv");
            using (var export = new frmBearingExport())
            {
                export.Show();
                Field<CheckBox>(export, "chkUserOnly").Checked = true;
                Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(export, "cmbBearingUnits").SelectedIndex = 1;
                // what Export() writes (it ends in a message box): the header and a line per user bearing
                var lines = new[] { (string)ReportTests.Call(export, "GetHeader") }.Concat(BearingBusinessLogic.RetrieveBearing(true, BearingBusinessLogic.BearingType.btLubrication)
                    .Select(b => (string)ReportTests.Call(export, "GetBearingCSV", b, SensorBusinessLogic.BearingUnits.inch)));
                File.WriteAllLines(file, lines.ToArray());
                export.Close();
            }
            Assert.True(manager.DeleteBearing(saved));
            Assert.Null(BearingBusinessLogic.FindBearing(BearingBusinessLogic.BearingType.btLubrication, "", "HT-6205"));

            using (new ReportTests.WindowsContext())
            using (var import = new frmBearingImport(manager))
            {
                import.Show();
                Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(import, "cmbBearingUnits").SelectedIndex = 1;
                import.ImportFromFile(file, false);
                var list = Field<ListView>(import, "listView");
                Pump(() => list.Items.Count == 2 && list.Columns.Count == 4 && !Field<System.ComponentModel.BackgroundWorker>(import, "_bckParseDataWorker").IsBusy);
                // the user maps the columns: reference, inner, outer diameter, width
                foreach (var map in new[] { "mnuBearingName", "mnuBearingInnerDiameter", "mnuBearingOutterDiameter", "mnuBearingWidth" }.Select((m, i) => (m, i)))
                {
                    ReportTests.Call(import, "ListView_ColumnClick", list, new ColumnClickEventArgs(map.i));
                    ReportTests.Call(import, "toolStripMenuItem_Click", Field<ToolStripMenuItem>(import, map.m), EventArgs.Empty);
                }
                Assert.True((bool)ReportTests.Call(import, "CanImport"));
                // ImportBtn_Click's save of the data row (it ends in a message box)
                var read = new Bearing(BLShared.BearingStatusEnum.bsCustom, BearingBusinessLogic.BearingType.btLubrication);
                ReportTests.Call(import, "FillBearingValue", list.Items[1], read, list.Columns);
                manager.SaveOrUpdateUserBearing(read);
                BearingBusinessLogic.RefreshBearingListCache();
                import.Close();
            }

            Bearing back = BearingBusinessLogic.FindBearing(BearingBusinessLogic.BearingType.btLubrication, "", "ht-6205");
            Assert.Equal(BLShared.BearingStatusEnum.bsCustom, back.Status);
            Assert.Equal(new[] { 52.0, 25.0, 15.5 }, new[] { back.OuterDiameter, back.InnerDiameter, back.Width }.Select(v => Math.Round(v, 9)));
            manager.DeleteBearing(back);
        }

        // A grease type and a grease gun added through their dialogs are in the data folder's lists (the gun
        // with its half-stroke amount, after the guns there were); the same grease type is not added twice.
        [Fact]
        public void GreaseAndGreaseGun_AddedThroughTheirDialogs()
        {
            using (var frm = new UltraWave_Suite.Node.Forms.frmGrease())
            {
                Field<TextBox>(frm, "txtGreaseType").Text = " HT-EP2 ";
                ReportTests.Call(frm, "btnOk_Click", frm, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal("HT-EP2", frm.GreaseType);
            }
            Assert.Contains(UltraWave_Suite.Grease.GreaseBusinessLogic.GreaseList, g => g.GreaseType == "HT-EP2");
            Assert.Null(new UltraWave_Suite.Grease.GreaseBusinessLogic().AddGrease("HT-EP2"));

            int lastOrder = UltraWave_Suite.GreaseGun.GreaseGunBusinessLogic.GreaseGunList.Max(g => g.GreaseGunOrder.Value);
            using (var frm = new UltraWave_Suite.Node.Forms.frmGreaseGun())
            {
                Field<TextBox>(frm, "txtName").Text = "HTG";
                Field<NumericUpDown>(frm, "nuAmount").Value = 2.5m;
                ReportTests.Call(frm, "btnOk_Click", frm, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            var gun = Assert.Single(UltraWave_Suite.GreaseGun.GreaseGunBusinessLogic.GreaseGunList, g => g.GreaseGunName == "HTG");
            Assert.Equal(2.5, gun.AmountOfGreaseHalfStroke);
            Assert.True(gun.GreaseGunOrder > lastOrder);
            Assert.True(new UltraWave_Suite.GreaseGun.GreaseGunBusinessLogic().IsGreaseGunExist("HTG"));
        }

        // Lube alarms: a status gives its level (the final "f" readings like their base status), a safety
        // risk or defective line raises any status to Danger, a reading without alarm meaning gets no level, and the
        // report takes the final statuses only.
        [Fact]
        public void LubeAlarmLevels_FollowTheStatusAndTheExtraAlarms()
        {
            var danger = (int)UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Danger;
            Assert.Equal((int)UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Normal, LubeAlarm(LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_successf, false).LevelID);
            Assert.Equal((int)UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Warning, LubeAlarm(LubeAlarmBusinessLogic.LubeAlarmStatus.overLubricatedf, false).LevelID);
            Assert.Equal(danger, LubeAlarm(LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_success, true).LevelID);
            Assert.Equal(danger, LubeAlarm(LubeAlarmBusinessLogic.LubeAlarmStatus.initial_reading, true).LevelID);
            Assert.Null(LubeAlarm(LubeAlarmBusinessLogic.LubeAlarmStatus.initial_reading, false));
            Assert.Equal("Over-lubricated (F)", LubeAlarm(LubeAlarmBusinessLogic.LubeAlarmStatus.overLubricatedf, false).LevelName);
            Assert.Equal("0,1,2,3,4,5,6,7,8", LubeAlarmBusinessLogic.GetLubeAlarmLevelsForReport());
            Assert.False(LubeAlarmBusinessLogic.IsLubeAlarmStatusFinalReading(LubeAlarmBusinessLogic.LubeAlarmStatus.initial_reading));
            Assert.True(LubeAlarmBusinessLogic.IsLubeAlarmStatusFinalReading(LubeAlarmBusinessLogic.LubeAlarmStatus.process_aborted));
        }

        static LubeAlarmLevel LubeAlarm(LubeAlarmBusinessLogic.LubeAlarmStatus status, bool safetyRisk)
        {
            return LubeAlarmBusinessLogic.GetLubeAlarmLevel(status, safetyRisk, false);
        }

        // A grease gun edited through its dialog on a machine with a decimal comma keeps its fractional amount.
        [Fact]
        public void GreaseGun_EditedWithADecimalComma_KeepsTheAmount()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                new UltraWave_Suite.GreaseGun.GreaseGunBusinessLogic().SaveGreaseGun(new UltraWave_Suite.GreaseGun.GreaseGun(null, "DCG", null, 2));
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                using (var frm = new UltraWave_Suite.Node.Forms.frmGreaseGun())
                {
                    frm.GreaseGun = UltraWave_Suite.GreaseGun.GreaseGunBusinessLogic.GreaseGunList.Single(g => g.GreaseGunName == "DCG");
                    Field<NumericUpDown>(frm, "nuAmount").Value = 1.5m;
                    ReportTests.Call(frm, "btnOk_Click", frm, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(1.5, UltraWave_Suite.GreaseGun.GreaseGunBusinessLogic.GreaseGunList.Single(g => g.GreaseGunName == "DCG").AmountOfGreaseHalfStroke);
        }

        // A lube point's churning time follows the bearing's mean diameter times its speed: a 52 x 25 mm
        // bearing at 1500 rpm runs at (52 + 25) / 2 x 1500 = 57750 and churns for 18.
        [Fact]
        public void LubeCategory_ChurningTime_FollowsMeanDiameterTimesSpeed()
        {
            var bearing = new Bearing(BLShared.BearingStatusEnum.bsCustom, BearingBusinessLogic.BearingType.btLubrication) { Reference = "CT-6205", OuterDiameter = 52, InnerDiameter = 25, Width = 15 };
            int id = new BearingBusinessLogic().SaveUserBearing(bearing).Value;
            using (var form = new Form())
            {
                var lube = new UltraWave_Suite.Node.Forms.ucLubeCategory();
                form.Controls.Add(lube);
                lube.InitializeComponents();
                Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(lube, "comboBearing").Value = id;
                Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(lube, "txtBearingRotatingSpeed").Value = 1500.0;
                Assert.Equal(18, Convert.ToInt32(Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(lube, "txtChurningTime").Value));
            }
        }
    }
}
