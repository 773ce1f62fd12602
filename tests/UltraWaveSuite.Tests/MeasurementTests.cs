using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.MeasurementParameter;
using UltraWave_Suite.Node;
using UltraWave_Suite.Reports;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.SystemImage;
using Xunit;

namespace UltraWaveSuite.Tests
{
    /// <summary>
    /// Measurement points in new data folders opened as the current one, their tree and readings loaded as the start
    /// loads them; after each test the folders are deleted and the previous data folder is loaded again.
    /// </summary>
    public abstract class PointTests : IDisposable
    {
        readonly int? previous = BLShared.CurrentDatabaseID;
        readonly List<int> folders = new List<int>();

        protected MeasurementNode Point(string softId)
        {
            var nodes = new NodeBusinessLogic();
            int db = nodes.SaveAndRetrieveDatabase("MesDb" + Guid.NewGuid().ToString("N").Substring(0, 8), null).NodeID.Value;
            folders.Add(db);
            BLShared.CurrentDatabaseID = db;
            nodes.ReloadDefaultDatabase(true);
            int asset = nodes.SaveAndRetrieveTreeNode(db, "Pump", "", new List<SysImage>(), null, NodeBusinessLogic.TreeNodeTypes340.Asset, Guid.Empty).NodeID.Value;
            return nodes.RetrieveCategory(nodes.SaveAndRetrieveCategory("Bearing", asset, softId).NodeID.Value);
        }

        /// <summary>Readings saved and the point's reading list refreshed, as frmMeasurement does.</summary>
        protected static void Readings(int point, params int[] days)
        {
            var readings = new MeasurementBusinessLogic(point);
            foreach (int day in days)
                Assert.True(readings.SaveMeasurement(new DateTime(2026, 3, day, 10, 0, 0), 20 + day, false, true, null));
            MeasurementBusinessLogic.RefreshMeasurementViews(point);
        }

        public void Dispose()
        {
            folders.ForEach(db => new NodeBusinessLogic().DeleteNode(db));
            BLShared.CurrentDatabaseID = previous;
            new NodeBusinessLogic().ReloadDefaultDatabase(true);
        }
    }

    [Collection("Database")]
    public class MeasurementTests : PointTests
    {
        internal static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        internal static object Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        static void Save(frmMeasurement frm, DateTime date, double rms, double peak)
        {
            frm.Show();
            Get<dynamic>(frm, "dtpMeasureDate").Value = date;
            Get<dynamic>(frm, "txtVal1").Text = "";  // emptied as Backspace empties it (an edited reading's value)
            Get<dynamic>(frm, "txtVal1").Value = rms;
            Get<dynamic>(frm, "txtVal3").Value = peak;
            Call(frm, "cmdSave_Click", null, EventArgs.Empty);
            Assert.Equal(BLShared.UIStatus.Completted, frm.CurrentStatus);
        }

        // The main window's measurement list binds a point's row without readings; the row reads them as it is
        // shown (InitializeRow), so they stand under it as its child rows.
        [Fact]
        public void MainForm_MeasurementList_ShowsThePointsReadingsUnderItsRow()
        {
            MeasurementNode point = Point("0x020A");
            Readings(point.NodeID.Value, 1, 2, 3);
            using (var main = new UltraWave_Suite.MainForm())
            {
                var grid = Get<Infragistics.Win.UltraWinGrid.UltraGrid>(main, "ugMeasurementList");
                grid.SetDataBinding(MeasurementBusinessLogic.RetrieveAllMeasurementViewsWithoutReadings(point.NodeID.Value), null, true);
                Assert.Equal(3, grid.Rows[0].ChildBands.Sum(b => b.Rows.Count));
            }
        }

        // A reading typed in frmMeasurement is stored with its crest factor, edited there, marked and unmarked as
        // the point's reference, and deleted.
        [Fact]
        public void Reading_AddedEditedMarkedAndDeleted()
        {
            MeasurementNode point = Point("0x020A");
            int id = point.NodeID.Value;
            using (var frm = new frmMeasurement(BLShared.UIModes.NewEntry, point)) Save(frm, new DateTime(2026, 3, 1, 10, 0, 0), 20, 32);

            var readings = new MeasurementBusinessLogic(id);
            var saved = (BasicMeasurement)Assert.Single(readings.RetrieveMeasurements(true, true, false, false));
            Assert.Equal((20.0, 32.0, 3.98), (saved.MeasuredPrimeValue.Value, saved.RealPeakValue.Value, saved.CrestFactor.Value));

            using (var frm = new frmMeasurement(BLShared.UIModes.EditEntry, point, saved.MeasurementID.Value)) Save(frm, saved.MeasuredDateTime, 26, 32);
            Assert.Equal(26.0, readings.RetrieveMeasurement(saved.MeasurementID.Value).MeasuredPrimeValue);

            Assert.True(readings.SaveMeasurementReference(saved.MeasurementID.Value, "0x020A"));
            MeasureRef reference = Assert.Single(readings.ReferencedMeasurements());
            Assert.Equal((saved.MeasurementID, 26.0), (reference.MeasureId, reference.ReferenceValue.Value));
            Assert.True(readings.DeleteMeasurementReference(saved.MeasurementID.Value));
            Assert.Empty(readings.ReferencedMeasurements());

            Assert.True(readings.DeleteMeasurementWithoutConfirmation(saved.MeasurementID.Value, id));
            Assert.Empty(readings.RetrieveMeasurements(true, true, false, false));
        }

        // The reading before the last of an extended ultrasound point (a relative alarm's "previous value") is read
        // on the alarm's field: its peak, 31, not its RMS, 21.
        [Fact]
        public void OneBeforeLast_ExtendedUltrasoundPeak_IsThePeak()
        {
            var readings = new[] { 1, 2 }.Select(day => (MeasurementBase)new ExtendedMeasurement { CategoryID = 7, MeasuredDateTime = new DateTime(2026, 3, day), MeasuredPrimeValue = 20 + day, RealPeakValue = 30 + day }).ToList();
            Assert.Equal(31.0, MeasurementBusinessLogic.OneBeforeLastMeasurementValue(7, SensorBusinessLogic.SensorGroups.Ultrasound_Extended, UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.USPeak, readings));
        }

        // A level whose power leaves decimal's range (a 700 dB peak typed by mistake) is typed, saved and listed
        // with its crest factor, 10^(700/20) / 10^(40/20) = 1e33, instead of an overflow.
        [Fact]
        public void Reading_LevelBeyondDecimalRange_SavedWithItsCrestFactor()
        {
            MeasurementNode point = Point("0x020A");
            using (var frm = new frmMeasurement(BLShared.UIModes.NewEntry, point)) Save(frm, new DateTime(2026, 3, 1, 10, 0, 0), 40, 700);
            var saved = (BasicMeasurement)Assert.Single(new MeasurementBusinessLogic(point.NodeID.Value).RetrieveMeasurements(true, true, false, false));
            Assert.InRange(saved.CrestFactor.Value, 0.999e33, 1.001e33);
        }

        static void MostRecent(int count)
        {
            using (var frm = new frmMesParameter340(0))
            {
                frm.Show();
                Get<dynamic>(frm, "uoptMesOptions").CheckedIndex = 1;
                Get<dynamic>(frm, "txtMostRecent").Value = count;
                Call(frm, "cmdSave_Click", null, EventArgs.Empty);
                Assert.Equal(BLShared.UIStatus.Completted, frm.CurrentStatus);
            }
        }

        // With frmMesParameter340 set to the two most recent readings, the main grid's list of the asset
        // (its rows filled as the grid initialises them) shows those two, newest first; the measurement details report lists all.
        [Fact]
        public void MeasurementList_FollowsTheParameters_DetailsReportListsAll()
        {
            MeasurementNode point = Point("0x0211");  // a sensor the SDT340 form lists
            int id = point.NodeID.Value;
            Readings(id, 1, 3, 2);
            var parameters = new MesParaBusinessLogic();
            MeasurementParameter before = parameters.RetrieveMeasurementParameter();
            MostRecent(2);
            try
            {
                var view = Assert.Single(MeasurementBusinessLogic.RetrieveAllMeasurementViewsWithoutReadings(point.ParentID.Value));
                Assert.Equal(id, view.CategoryID);
                MeasurementBusinessLogic.UpdateMeasurementViewReadings(id);
                Assert.Equal(new[] { "23", "22" }, view.BasicFullMeasureViewList.Select(r => r.MeasuredPrimeValue));
            }
            finally
            {
                parameters.SaveMeasurementParameter(before);
            }
            var report = MeasureDetailsBusinessLogic.GetMeasurementList(new List<string> { id.ToString() }, " order by mes_datetime desc");
            Assert.Equal(new[] { "23", "22", "21" }, report.Select(r => r.PrimeValue));
        }

        // Archiving by date (the work frmArchiveMeasurement's button starts) removes the readings before the date,
        // with their reference, and keeps the later ones; the chosen date is kept for the next time.
        [Fact]
        public void Archive_RemovesReadingsBeforeTheDate()
        {
            int id = Point("0x020A").NodeID.Value;
            var readings = new MeasurementBusinessLogic(id);
            foreach (int day in new[] { 1, 5 })
                Assert.True(readings.SaveMeasurement(new DateTime(2000, 1, day), 20, false, true, null));
            int old = readings.RetrieveMeasurements(false, false, false, false).Single(m => m.MeasuredDateTime.Day == 1).MeasurementID.Value;
            readings.SaveMeasurementReference(old, "0x020A");
            var parameters = new MesParaBusinessLogic();
            MeasurementParameter before = parameters.RetrieveArchiveMeasurementParameter();
            try
            {
                using (var frm = new frmArchiveMeasurement())
                {
                    frm.Show();
                    Get<RadioButton>(frm, "KeepAfterDateBtn").Checked = true;
                    Get<dynamic>(frm, "dtpFromDate").Value = new DateTime(2000, 1, 3);
                    // As the button does: the archive on the worker while the setting is stored, on the one shared
                    // connection ("A command is already in progress" when they do not take turns); a few times over.
                    for (int i = 0; i < 10; i++)
                    {
                        var work = System.Threading.Tasks.Task.Run(() => Call(frm, "backgroundWorker1_DoWork", null, null));
                        parameters.SaveArchiveMeasurementParameter(Get<MesParaBusinessLogic.ArchiveMeasurementLimits>(frm, "_ArchiveMeasurementLimits"), Get<string>(frm, "_ArchiveMeasurementLimit"));
                        work.Wait();
                    }
                }
                Assert.Equal(5, Assert.Single(readings.RetrieveMeasurements(false, false, false, false)).MeasuredDateTime.Day);
                Assert.Empty(readings.ReferencedMeasurements());
                var kept = parameters.RetrieveArchiveMeasurementParameter();
                Assert.Equal((MesParaBusinessLogic.ArchiveMeasurementLimits.KeepAfterDate, new DateTime(2000, 1, 3)), (kept.ArchiveMeasureLimitType, kept.ArchiveFromDate));
            }
            finally
            {
                parameters.SaveArchiveMeasurementParameter(before.ArchiveMeasureLimitType, before.ArchiveMeasureLimit);
            }
        }

        // A new reading saved in the LUBEsense reading dialog (RMS with decimals) gets an operator: the data folder opens
        // again and lists it.
        [Fact]
        public void LubeSenseReading_SavedInItsDialog_TheFolderOpensAndListsIt()
        {
            MeasurementNode point = Point(BLShared.IsGARRALIA270XxDataFolder ? "0x0222" : "0x0322");
            using (var frm = new frmMeasurementLubeSense(BLShared.UIModes.NewEntry, point))
            {
                frm.Show();
                Get<dynamic>(frm, "txtRMS").Value = 28.5;
                Get<dynamic>(frm, "cboStatus").Value = UltraWave_Suite.Lube.LubeAlarmBusinessLogic.LubeAlarmStatus.initial_reading;
                Call(frm, "cmdOK_Click", null, EventArgs.Empty);
                Assert.Equal(BLShared.UIStatus.Completted, frm.CurrentStatus);
            }
            new NodeBusinessLogic().ReloadDefaultDatabase(true);
            var view = Assert.Single(MeasurementBusinessLogic.RetrieveAllMeasurementViewsWithoutReadings(point.ParentID.Value));
            MeasurementBusinessLogic.UpdateMeasurementViewReadings(point.NodeID.Value);
            var reading = Assert.Single(view.LubeStaticFullMeasureViewList);
            Assert.Equal(("28.5", "Default"), (reading.MeasuredPrimeValue, reading.OperatorName));
        }

        // A LUBEsense reading without its values and status is refused with a message (the lube panels would fail on it).
        [Fact]
        public void LubeSenseReading_WithoutValuesAndStatus_IsRefused()
        {
            MeasurementNode point = Point(BLShared.IsGARRALIA270XxDataFolder ? "0x0222" : "0x0322");
            string message = null;
            using (var frm = new frmMeasurementLubeSense(BLShared.UIModes.NewEntry, point))
            using (var timer = new Timer { Interval = 100 })
            {
                frm.Show();
                timer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { message = box.Text; box.Close(); } };
                timer.Start();
                Call(frm, "cmdOK_Click", null, EventArgs.Empty);
                Assert.Equal((BLShared.UIStatus.None, frm.Text), (frm.CurrentStatus, message));
            }
            Assert.Empty(new MeasurementBusinessLogic(point.NodeID.Value).RetrieveMeasurements(true, true, false, false));
        }

        // Copy all, then paste: the pasted point's readings come with their operator and list in the main grid.
        [Fact]
        public void CopyAll_PastedReadingsListWithTheirOperator()
        {
            var point = Point("0x0903");
            Readings(point.NodeID.Value, 1, 2);
            int db = BLShared.CurrentDatabaseID.Value;
            DataTransfer.Instance.Clean();
            DataTransfer.Instance.PrepareDataForPaste(point.ParentID.Value, 2, NodeBusinessLogic.TreeNodeTypes.TreeNode, NodeBusinessLogic.CopyTypes.Copy, true);
            DataTransfer.Instance.Paste(db, db, true);
            DataTransfer.Instance.Clean();
            var copy = new NodeBusinessLogic().RetrieveEntireNode(db).ChildNodes[1].ChildNodes[0];
            MeasurementBusinessLogic.RefreshMeasurementViews(copy.NodeID.Value);
            Assert.All(new MeasurementBusinessLogic(copy.NodeID.Value).RetrieveMeasurements(false, true, false, false), m => Assert.NotNull(m.Operator));
        }

        // The spectrum of a recording sampled below twice the shown band (2.5 kHz for ultrasound) is built whole: 2048
        // samples at 4000 Hz give 1024 bins of about 2 Hz, all kept.
        [Fact]
        public void FFT_RecordingAtLowSampleRate_IsBuilt()
        {
            var samples = new short[2048];
            for (int i = 0; i < samples.Length; i++) samples[i] = (short)(1000 * Math.Sin(2 * Math.PI * 500 * i / 4000.0));
            var fft = new FFTMeasurement();
            using (var wave = File.OpenRead(WaveFileTests.WriteWav(samples, 4000))) fft.BuildFFT(wave, false, 0, true);
            Assert.Equal((1024, 1024 * sizeof(double)), (fft.DataDouble.Length, fft.FFTByteData.Length));
        }

        // A humidity and temperature reading typed in frmMeasurement while the unit is °F is stored with its
        // temperature in °C and its relative humidity as typed.
        [Fact]
        public void HumidityReading_TypedInFahrenheit_StoredInCelsius()
        {
            MeasurementNode point = Point("0x0B01");
            var config = new SysConfigBusinessLogic();
            var before = config.RetrieveSettings(SysConfigBusinessLogic.SysConfigTypes.Default_Settings);
            try
            {
                config.UpdateSystemSetting(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Default_Settings, SysConfigBusinessLogic.DefaultSettings.TemperatureUnit, ((int)SensorBusinessLogic.TemparetureUnits.Fahrenheit).ToString()));
                using (var frm = new frmMeasurement(BLShared.UIModes.NewEntry, point))
                {
                    frm.Show();
                    Get<dynamic>(frm, "dtpMeasureDate").Value = new DateTime(2026, 3, 1, 10, 0, 0);
                    Get<dynamic>(frm, "txtVal1").Value = 50.0;
                    Get<dynamic>(frm, "txtVal2").Value = 212.0;
                    Call(frm, "cmdSave_Click", null, EventArgs.Empty);
                    Assert.Equal(BLShared.UIStatus.Completted, frm.CurrentStatus);
                }
            }
            finally
            {
                config.UpdateSystemSettings(before);
                config.ClearCache();
            }
            var saved = (HumidityMeasurement)Assert.Single(new MeasurementBusinessLogic(point.NodeID.Value).RetrieveMeasurements(true, true, false, false));
            Assert.Equal((100.0, 50.0), (Math.Round(saved.MeasuredPrimeValue.Value, 6), saved.MeasuredRelativeHumidityValue.Value));
        }

        // Saving the reading list's parameters (first the two most recent readings, then all readings and columns)
        // keeps the archive setting, and all readings are listed again after the second save.
        [Fact]
        public void MeasurementParameters_SavedTwice_KeepTheArchiveSetting()
        {
            var parameters = new MesParaBusinessLogic();
            MeasurementParameter before = parameters.RetrieveMeasurementParameter();
            MeasurementParameter archive = parameters.RetrieveArchiveMeasurementParameter();
            try
            {
                parameters.SaveArchiveMeasurementParameter(MesParaBusinessLogic.ArchiveMeasurementLimits.KeepLastYear, "3");
                MostRecent(2);
                parameters.SaveMeasurementParameter(new MeasurementParameter());
                Assert.Equal(MesParaBusinessLogic.MeasurementLimits.All, parameters.RetrieveMeasurementParameter().MeasureLimitType);
                MeasurementParameter kept = parameters.RetrieveArchiveMeasurementParameter();
                Assert.Equal((MesParaBusinessLogic.ArchiveMeasurementLimits.KeepLastYear, "3"), (kept.ArchiveMeasureLimitType, kept.ArchiveMeasureLimit));
            }
            finally
            {
                parameters.SaveMeasurementParameter(before);
                parameters.SaveArchiveMeasurementParameter(archive.ArchiveMeasureLimitType, archive.ArchiveMeasureLimit);
            }
        }
    }
}
