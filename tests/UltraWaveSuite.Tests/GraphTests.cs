using System;
using System.Linq;
using System.Windows.Forms;
using UltraWave_Suite.Basic_Trending;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using Gigasoft.ProEssentials;
using Infragistics.Win.UltraWinTree;
using UltraWave_Suite.CustomUIControls.LubeBaseLineTrendPanel;
using UltraWave_Suite.CustomUIControls.LubeStatusTrendPanel;
using UltraWave_Suite.CustomUIControls.StaticTrendPanel;
using UltraWave_Suite.LiveTileView;
using UltraWave_Suite.Operator;
using UltraWave_Suite.ReadingsMatrix;
using System.IO;
using Gigasoft.ProEssentials.Enums;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.TimeManagement;
using Xunit;
using static UltraWave_Suite.Lube.LubeAlarmBusinessLogic;
using ZedGraph;

namespace UltraWaveSuite.Tests
{
    [Collection("Database")]
    public class GraphTests : PointTests
    {
        // The main window's Refresh closes the open time-domain graphs with RemoveAllTimeDomainGraphs, which loops until
        // the list is empty; a graph the user closed leaves the list (and stops being the quick view), so the loop ends.
        [Fact]
        public void ClosedTimeDomainGraph_LeavesTheGraphList()
        {
            var graph = new UltraWave_Suite.DomainGraphs.frmDynamicTrending(UltraWave_Suite.DomainGraphs.DynamicMode.TimeDomain, null,
                UltraWave_Suite.DomainGraphs.frmDynamicTrending.DisplayMode.QuickView, UltraWave_Suite.DomainGraphs.frmDynamicTrending.SpecialFFTFunction.None);
            Type graphs = graph.GetType().Assembly.GetType("UltraWave_Suite.DomainGraphs.DomainGraph");
            graphs.GetMethod("AddTimeDomainGraph", new[] { graph.GetType() }).Invoke(null, new object[] { graph });
            graphs.GetField("QuickView").SetValue(null, graph);
            MeasurementTests.Call(graph, "frmDynamicTrending_FormClosed", null, new FormClosedEventArgs(CloseReason.UserClosing));
            Assert.DoesNotContain(graph, (System.Collections.Generic.List<UltraWave_Suite.DomainGraphs.frmDynamicTrending>)graphs.GetProperty("TimeDomainList").GetValue(null));
            Assert.Null(graphs.GetField("QuickView").GetValue(null));
        }

        // The basic trending window of a point (as the main window opens it) draws its readings over their dates; a
        // "not collected" reading (interval compliance) is a missing point that breaks the line (as on the tile trend) and
        // leaves the axes to the readings; it adds no curve for Max RMS, Peak or Crest factor, which no reading holds.
        [Fact]
        public void StaticTrend_ShowsTheReadingsOverTime()
        {
            int point = Point("0x020A").NodeID.Value;
            Readings(point, 1, 15, 8);
            new NodeBusinessLogic().ReloadDefaultDatabase(true);
            Assert.NotNull(MeasurementBusinessLogic.SaveDataNotCollectedMeasurement(NodeBusinessLogic.CategoryViews.Single(v => v.NodeID == point), new DateTime(2026, 3, 10)));
            MeasurementBusinessLogic.RefreshMeasurementViews(point);
            using (var frm = new frmStaticTrending(point))
            {
                frm.Show();
                var pane = frm.Controls.OfType<ZedGraphControl>().Single().GraphPane;
                CurveItem rms = Assert.Single(pane.CurveList);
                Assert.Equal("RMS", rms.Label.Text);
                Assert.Equal(new[] { (1, 21.0), (8, 28.0), (10, PointPair.Missing), (15, 35.0) },
                    Enumerable.Range(0, rms.Points.Count).Select(i => (DateTime.FromOADate(rms.Points[i].X).Day, rms.Points[i].Y)));
                Assert.True(pane.XAxis.Scale.Min > new DateTime(2026, 2, 1).ToOADate() && pane.YAxis.Scale.Max < 50);
            }
        }

        // The same for an accelerometer point: its "not collected" reading breaks the RMS acceleration line, as the
        // ultrasound one breaks the RMS line.
        [Fact]
        public void StaticTrend_AccelerometerNotCollectedReadingBreaksTheLine()
        {
            MeasurementNode point = Point("0x0C01");
            foreach (int day in new[] { 1, 15 })
                Assert.True(new MeasurementBusinessLogic(point).SaveMeasurement(new AcceleroStaticMeasurement { CategoryID = point.NodeID, Sensor = point.CategoryDetail.CategorySensor,
                    MeasuredDateTime = new DateTime(2026, 3, day, 10, 0, 0), MeasuredPrimeValue = day, MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered,
                    Operator = new OperatorBusinessLogic().RetrieveDefaultOperator() }));
            new NodeBusinessLogic().ReloadDefaultDatabase(true);
            Assert.NotNull(MeasurementBusinessLogic.SaveDataNotCollectedMeasurement(NodeBusinessLogic.CategoryViews.Single(v => v.NodeID == point.NodeID), new DateTime(2026, 3, 10)));
            MeasurementBusinessLogic.RefreshMeasurementViews(point.NodeID.Value);
            using (var frm = new frmStaticTrending(point.NodeID.Value))
            {
                frm.Show();
                CurveItem rms = Assert.Single(frm.Controls.OfType<ZedGraphControl>().Single().GraphPane.CurveList);
                Assert.Equal(new[] { (1, 1.0), (10, PointPair.Missing), (15, 15.0) },
                    Enumerable.Range(0, rms.Points.Count).Select(i => (DateTime.FromOADate(rms.Points[i].X).Day, rms.Points[i].Y)));
            }
        }

        // Play on the time-domain panel of a point whose reading has a wave plays its samples through the output
        // (no sound card here: the stand-in output) and ends with the output's stop event, the panel back at Play.
        [Fact]
        public void TimeDomain_PlaysTheReadingToItsEnd()
        {
            short[] samples = Enumerable.Range(0, 4000).Select(i => (short)(4000 * Math.Sin(i / 4.0))).ToArray();
            MeasurementNode point = WavePoint(samples, new DateTime(2026, 4, 3));

            LiveTileViewForm frm = LiveTiles(point);
            try
            {
                var panel = Find<UltraWave_Suite.CustomUIControls.TimeDomainPanel.TimeDomainPanel>(frm);
                Drawn(panel, "m_CreateChartThread");
                Application.DoEvents();
                MeasurementTests.Call(panel, "tsbtn_Play_Click", null, EventArgs.Empty);
                Assert.True(MeasurementTests.Get<bool>(panel, "isPlayingSong"));
                for (var until = DateTime.Now.AddSeconds(10); MeasurementTests.Get<bool>(panel, "isPlayingSong") && DateTime.Now < until; )
                    Application.DoEvents();  // the stop event arrives on the UI thread
                Assert.False(MeasurementTests.Get<bool>(panel, "isPlayingSong"));
                Assert.Equal(samples.Length, MeasurementTests.Get<double>(panel, "nbSamplesPlayed"));
                Assert.Equal("      Play", MeasurementTests.Get<Pesgo>(panel, "pesgo1").PeAnnotation.Table.Text[0, 0]);
            }
            finally
            {
                frm.StopThreadAndClose();
            }
        }

        // The time-domain panel's frequency (acceleration) button, on its shown toolbar, opens the frequency-domain
        // panel of the live tile view on the reading's wave (a 1000 Hz sine, saved as FLAC and read back from the database);
        // its spectrum (FFTMeasurement.BuildFFT) peaks at 1000 Hz with the sine's RMS (5 g / √2, the amplitudes that the
        // band RMS between the delta cursors sums). Selecting the frequency tab shows the same spectrum. Delta cursors
        // placed with the mouse show the band RMS at once; D2 dragged (or D1 typed) past the end of the data reads the last frequency.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TimeDomain_FrequencyButtonOrTab_ShowsTheSpectrum(bool button)
        {
            MeasurementNode point = WavePoint(Enumerable.Range(0, 8000).Select(i => (short)Math.Round(8000 * Math.Sin(2 * Math.PI * 1000 * i / 8000.0))).ToArray(), new DateTime(2026, 4, 4));

            LiveTileViewForm frm = LiveTiles(point);
            try
            {
                var time = Find<UltraWave_Suite.CustomUIControls.TimeDomainPanel.TimeDomainPanel>(frm);
                Drawn(time, "m_CreateChartThread");
                Assert.NotEqual(0, MeasurementTests.Get<Panel>(time, "panel_buttons").Height);  // the toolbar row with the button
                if (button)
                    MeasurementTests.Call(time, "tsbtn_FreqDomainAccelerationFromTimeDomain_Click", null, EventArgs.Empty);
                else
                    MeasurementTests.Get<TabControl>(frm, "m_tabs").SelectedIndex = 5;
                var frequency = Find<UltraWave_Suite.CustomUIControls.FrequencyDomainPanel.FrequencyDomainPanel>(frm);
                Drawn(frequency, "m_ChartThread");
                Application.DoEvents();
                Assert.NotEqual(0, MeasurementTests.Get<Panel>(frequency, "panel_buttons").Height);
                var spectrum = MeasurementTests.Get<Pesgo>(frequency, "pesgo1").PeData;
                int peak = Enumerable.Range(0, spectrum.Points).OrderByDescending(i => spectrum.Y[0, i]).First();
                Assert.Equal(1000, spectrum.X[0, peak], 0);
                Assert.Equal(8000 / 65535.0 * 4.096 / 0.1 / Math.Sqrt(2), spectrum.Y[0, peak], 2);
                MeasurementTests.Call(frequency, "AddDeltaCursors", new System.Drawing.Point(0, 0));  // placed with the mouse
                Application.DoEvents();
                Assert.NotEqual("", MeasurementTests.Get<Control>(frequency, "ultraLabel_deltaCursor_RMSdeltaF_value").Text);
                var lines = MeasurementTests.Get<Pesgo>(frequency, "pesgo1").PeAnnotation.Line;
                int d2 = MeasurementTests.Get<int>(frequency, "m_deltaOneIndex") + 1;
                lines.XAxis[d2] = 6000;  // D2 dragged past the end of the data: it snaps to the last line, not to 0 Hz
                frequency.GetType().GetField("nDragIndexA", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(frequency, d2);
                frequency.GetType().GetField("vertLineDragging", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(frequency, true);
                MeasurementTests.Call(frequency, "pesgo1_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal(3999, lines.XAxis[d2], 0);
                MeasurementTests.Get<TextBox>(frequency, "textBox_delta1_valueX").Text = "6000";  // D1 typed past the end: the last point too
                MeasurementTests.Call(frequency, "textBox_delta1_value_KeyUp", null, new KeyEventArgs(Keys.Return));
                Assert.Equal(3999, lines.XAxis[d2 - 1], 0);
            }
            finally
            {
                frm.StopThreadAndClose();
            }
        }

        // With two markers placed on the time-domain panel (by clicking the chart), its Add marker button refuses a third
        // one with the toolbar's message ("Markers") instead of asking for a comment and placing an "M3" that no branch keeps;
        // the frequency-domain panel's button likewise.
        [Fact]
        public void TimeDomain_ThirdMarker_IsRefused()
        {
            MeasurementNode point = WavePoint(Enumerable.Range(0, 4000).Select(i => (short)(4000 * Math.Sin(i / 4.0))).ToArray(), new DateTime(2026, 4, 7));
            LiveTileViewForm frm = LiveTiles(point);
            try
            {
                var time = Find<UltraWave_Suite.CustomUIControls.TimeDomainPanel.TimeDomainPanel>(frm);
                Drawn(time, "m_CreateChartThread");
                ThirdMarkerRefused(time);
                MeasurementTests.Get<TabControl>(frm, "m_tabs").SelectedIndex = 5;
                var frequency = Find<UltraWave_Suite.CustomUIControls.FrequencyDomainPanel.FrequencyDomainPanel>(frm);
                Drawn(frequency, "m_ChartThread");
                ThirdMarkerRefused(frequency);
            }
            finally
            {
                frm.StopThreadAndClose();
            }
        }

        static void ThirdMarkerRefused(Control panel)
        {
            Application.DoEvents();
            foreach (string marker in new[] { "M1", "M2" })
            {
                panel.GetType().GetField("m_markerTxt", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(panel, marker);
                MeasurementTests.Call(panel, "AddMarkers", new System.Drawing.Point(0, 0));
            }
            string shown = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { shown = box.Text; box.Close(); } };
                timer.Start();
                MeasurementTests.Call(panel, "btn_AddMarker_Click", null, EventArgs.Empty);
            }
            Assert.Equal(("Markers", 2), (shown, MeasurementTests.Get<int>(panel, "m_markerCounter")));
        }

        // Colours changed on the chart of the trend tile (as its customize dialog changes them, the style left at the
        // LightInset that the load sets) are saved when the dialog closes, and the next trend tile shows them.
        [Fact]
        public void StaticTrend_ChartColoursSavedAndReadBack()
        {
            MeasurementNode point = Point("0x020A");
            Readings(point.NodeID.Value, 1, 2);
            KeepingSettings(() =>
            {
                LiveTileViewForm frm = LiveTiles(point);
                try
                {
                    var trend = Find<StaticTrendPanel>(frm);
                    var chart = MeasurementTests.Get<Pesgo>(trend, "pesgo1");
                    chart.PeColor.Desk = System.Drawing.Color.LightYellow;
                    chart.PeColor.GraphBackground = System.Drawing.Color.FromArgb(0x80, 0xFF, 0xFF);
                    MeasurementTests.Call(trend, "pesgo1_PeCustomizeDlg", null, EventArgs.Empty);
                }
                finally
                {
                    frm.StopThreadAndClose();
                }
                new SysConfigBusinessLogic().ClearCache();
                frm = LiveTiles(point);
                try
                {
                    var chart = MeasurementTests.Get<Pesgo>(Find<StaticTrendPanel>(frm), "pesgo1");
                    Assert.Equal((System.Drawing.Color.LightYellow.ToArgb(), System.Drawing.Color.FromArgb(0x80, 0xFF, 0xFF).ToArgb()),
                        (chart.PeColor.Desk.ToArgb(), chart.PeColor.GraphBackground.ToArgb()));
                }
                finally
                {
                    frm.StopThreadAndClose();
                }
            }, SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph);
        }

        // The quick view of a reading (opened as a click on its row in the main grid opens it) is kept apart from the graph
        // lists; it closes too when the main window deletes the reading.
        [Fact]
        public void QuickView_ClosesWhenItsReadingIsDeleted()
        {
            int point = WavePoint(Enumerable.Range(0, 4000).Select(i => (short)(4000 * Math.Sin(i / 4.0))).ToArray(), new DateTime(2026, 4, 6)).NodeID.Value;
            int reading = new MeasurementBusinessLogic(point).RetrieveMeasurements(false, false, false, false).Single().MeasurementID.Value;
            using (var main = new UltraWave_Suite.MainForm())
            {
                MeasurementTests.Call(main, "LoadQuickView", point, reading);
                Form quickView = MeasurementTests.Get<Form>(main, "frmTime");
                MeasurementTests.Call(main, "RemoveDynamicGraphsForDeleteMeasurements", new System.Collections.Generic.List<string> { point + "," + reading });
                Assert.True(quickView.IsDisposed);
            }
        }

        // The live tiles of an accelerometer reading name each indicator as the alarm dialog does, rounded to two
        // digits, and the crest factor (a ratio) without a unit.
        [Fact]
        public void LiveTiles_NameAndRoundTheIndicators()
        {
            MeasurementNode point = Point("0x0C01");
            Assert.True(new MeasurementBusinessLogic(point).SaveMeasurement(new AcceleroStaticMeasurement { CategoryID = point.NodeID, Sensor = point.CategoryDetail.CategorySensor,
                MeasuredDateTime = new DateTime(2026, 4, 5), MeasuredPrimeValue = 5.58998373069322, RealPeakValue = 12.3456789, Speed = 3.14159265,
                MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered, Operator = new OperatorBusinessLogic().RetrieveDefaultOperator() }));
            MeasurementBusinessLogic.RefreshMeasurementViews(point.NodeID.Value);
            LiveTileViewForm frm = LiveTiles(point);
            try
            {
                var row = MeasurementTests.Get<DataGridView>(Find<UltraWave_Suite.CustomUIControls.MatrixPanel.MatrixPanel>(frm), "grid").Rows[0];
                Assert.Equal(new[] { "RMS acceleration: 5.59 g", "Peak acceleration: 12.35 g", "RMS velocity: 3.14 mm/s", "Crest factor acceleration: 2.21" },
                    Enumerable.Range(2, 4).Select(i => (string)row.Cells[i].Value));
            }
            finally
            {
                frm.StopThreadAndClose();
            }
        }

        /// <summary>A vibration point with one reading of the given 8 kHz wave.</summary>
        MeasurementNode WavePoint(short[] samples, DateTime date)
        {
            MeasurementNode point = Point("0x0E01");
            Assert.True(new MeasurementBusinessLogic(point).SaveMeasurement(new AcceleroDynamicMeasurement { CategoryID = point.NodeID, Sensor = point.CategoryDetail.CategorySensor,
                MeasuredDateTime = date, MeasuredPrimeValue = 1, MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered, Operator = new OperatorBusinessLogic().RetrieveDefaultOperator(),
                AttachedWaveFile = new WaveFile(WaveFileTests.WriteWav(samples, 8000), point.NodeID.Value) }));
            MeasurementBusinessLogic.RefreshMeasurementViews(point.NodeID.Value);
            return point;
        }

        /// <summary>Waits (at most 30 s) for the panel's chart thread to end.</summary>
        static void Drawn(Control panel, string thread)
        {
            for (var until = DateTime.Now.AddSeconds(30); MeasurementTests.Get<System.Threading.Thread>(panel, thread).IsAlive && DateTime.Now < until; )
                Application.DoEvents();
            Assert.False(MeasurementTests.Get<System.Threading.Thread>(panel, thread).IsAlive);
        }

        static T Find<T>(Control c) => c.Controls.OfType<T>().Concat(c.Controls.Cast<Control>().SelectMany(x => new[] { Find<T>(x) }).Where(x => x != null)).FirstOrDefault();

        /// <summary>The live tile view of the points as MainForm.LoadMatrix opens it, the first point shown.</summary>
        static LiveTileViewForm LiveTiles(params MeasurementNode[] points)
        {
            var nodes = points.ToList();
            var frm = new LiveTileViewForm(ReadingsMatrixBusinessLogic.GetMatrixLinesWithAlarmLevels(nodes), nodes, new UltraTree(), null, false);
            frm.Show();
            frm.LoadDynamic(points[0].NodeID, null, nodes.Count);
            return frm;
        }

        // In the live tile view of a LUBEsense point the lube status panel shows the share of each status of the
        // final readings, and the baseline panel the initial reading apart from the final ones.
        [Fact]
        public void LubePoint_StatusAndBaselinePanels()
        {
            MeasurementNode point = Point("0x0222");
            var readings = new MeasurementBusinessLogic(point);
            var statuses = new[] { LubeAlarmStatus.initial_reading, LubeAlarmStatus.lubrication_success, LubeAlarmStatus.overLubricated, LubeAlarmStatus.lubrication_success };
            for (int i = 0; i < statuses.Length; i++)
                Assert.True(readings.SaveMeasurement(new BasicMeasurement { CategoryID = point.NodeID, Sensor = point.CategoryDetail.CategorySensor, MeasuredDateTime = new DateTime(2026, 4, 1 + i),
                    MeasuredPrimeValue = 30 - i, NbGreaseShot = 2, LubeAlarmStatus = (int)statuses[i], Operator = new OperatorBusinessLogic().RetrieveDefaultOperator() }));
            MeasurementBusinessLogic.RefreshMeasurementViews(point.NodeID.Value);

            LiveTileViewForm frm = LiveTiles(point);
            try
            {
                var status = MeasurementTests.Get<Pepco>(Find<LubeStatusTrendPanel>(frm), "Pepco1");
                Assert.Equal(new[] { ("Good", 66.7), ("Over-lubricated", 33.3) }, Enumerable.Range(0, status.PeData.Points)
                    .Where(i => status.PeData.X[0, i] > 0).Select(i => (status.PeString.PointLabels[i], Math.Round(status.PeData.X[0, i], 1))));
                var baseline = MeasurementTests.Get<Pesgo>(Find<LubeBaseLineTrendPanel>(frm), "pesgo1");
                Assert.Equal(30, baseline.PeData.Y[0, 0]);
                Assert.Equal(new[] { 29f, 28f, 27f }, Enumerable.Range(0, 3).Select(i => baseline.PeData.Y[1, i]));
            }
            finally
            {
                frm.StopThreadAndClose();
            }
        }

        // The live tile view lists the latest reading of each point and shows the trend of the selected one; the
        // RPM point to link is picked from the tree (frmSelectRPMMeasurementPoint), the other points hidden.
        [Fact]
        public void LiveTileView_ShowsLatestReadingsAndTrend_PicksTheRPMPoint()
        {
            MeasurementNode point = Point("0x020A");
            Readings(point.NodeID.Value, 1, 3, 2);
            var nodes = new NodeBusinessLogic();
            int rpm = nodes.SaveAndRetrieveCategory("Speed", point.ParentID.Value, "0x0802").NodeID.Value;
            var tiles = new[] { point, nodes.RetrieveCategory(rpm) };
            Assert.Equal(new double?[] { 23, null }, ReadingsMatrixBusinessLogic.GetMatrixLinesWithAlarmLevels(tiles.ToList())
                .Select(line => line.GetValueOfIndicator(UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.USRMS)));

            LiveTileViewForm frm = LiveTiles(tiles);
            try
            {
                var trend = MeasurementTests.Get<Pesgo>(Find<StaticTrendPanel>(frm), "pesgo1");
                Assert.Equal(new[] { 21f, 22f, 23f }, Enumerable.Range(0, trend.PeData.Points).Select(i => trend.PeData.Y[0, i]));
            }
            finally
            {
                frm.StopThreadAndClose();
            }

            var tree = new UltraTree();
            UltraTreeNode asset = tree.Nodes.Add(point.ParentID.ToString(), "Pump");
            asset.Nodes.Add(point.NodeID.ToString(), "Bearing");
            asset.Nodes.Add(rpm.ToString(), "Speed");
            using (var select = new frmSelectRPMMeasurementPoint())
            {
                select.SetTree(tree, point.NodeID, point.ParentID);
                Assert.Equal(rpm, select.SelectedRPMNodeId());
            }
        }

        /// <summary>Runs the test with the settings of these kinds as they were stored before, and stores them back after.</summary>
        static void KeepingSettings(Action test, params SysConfigBusinessLogic.SysConfigTypes[] types)
        {
            var config = new SysConfigBusinessLogic();
            var before = types.SelectMany(t => config.RetrieveSettings(t)).ToList();
            try { test(); }
            finally { config.UpdateSystemSettings(before); config.ClearCache(); }
        }

        /// <summary>Checks the option the user sees as this item (its DataValue), and names the option checked.</summary>
        static void Check(UltraOptionSet options, string item) => options.CheckedItem = options.Items.Cast<ValueListItem>().Single(i => Equals(i.DataValue, item));
        static object Checked(Form form, string options) => MeasurementTests.Get<UltraOptionSet>(form, options).CheckedItem.DataValue;

        // Graph settings saved through frmGraphSettings (the two most recent readings, PNG export to a file of
        // 640 x 480 pixels) are read back from PostgreSQL and shown again when the dialog is reopened; the trend panel
        // then shows the two newest readings and its chart exports a PNG image to that file.
        [Fact]
        public void GraphSettings_SavedThenUsedByTheTrendAndItsExport()
        {
            MeasurementNode point = Point("0x020A");
            Readings(point.NodeID.Value, 1, 3, 2);
            string file = Path.Combine(Path.GetTempPath(), "uws-trend-" + Guid.NewGuid().ToString("N") + ".png");
            KeepingSettings(() =>
            {
                var settings = new frmGraphSettings();
                settings.Show();
                MeasurementTests.Get<RadioButton>(settings, "optMostRecent").Checked = true;
                MeasurementTests.Get<UltraNumericEditor>(settings, "txtMostResNumber").Value = 2;
                Check(MeasurementTests.Get<UltraOptionSet>(settings, "ultraOptionExportType"), "PNG");
                Check(MeasurementTests.Get<UltraOptionSet>(settings, "ultraOptionExportDest"), "File");
                Check(MeasurementTests.Get<UltraOptionSet>(settings, "ultraOptionExportUnit"), "Millimeters");
                MeasurementTests.Get<TextBox>(settings, "ExportImageFilePath").Text = file;
                MeasurementTests.Get<UltraNumericEditor>(settings, "unExportImageWidth").Value = 640;
                MeasurementTests.Get<UltraNumericEditor>(settings, "unExportImageHeight").Value = 480;
                MeasurementTests.Call(settings, "cmdSaveMain_Click", null, EventArgs.Empty);

                var config = new SysConfigBusinessLogic();
                config.ClearCache();
                Assert.Equal("2", config.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_Recent));
                Assert.Equal(file, config.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportFileDef));
                using (var reopened = new frmGraphSettings())
                {
                    reopened.Show();
                    Assert.Equal(("PNG", "File", "Millimeters"), (Checked(reopened, "ultraOptionExportType"), Checked(reopened, "ultraOptionExportDest"), Checked(reopened, "ultraOptionExportUnit")));
                }
                // its twin, the basic trending defaults, shows the same export settings and the stored curve colours
                using (var twin = new frmBasicTrendingDefaults())
                {
                    twin.Show();
                    Assert.Equal(("PNG", "File", "Millimeters"), (Checked(twin, "ultraOptionExportType"), Checked(twin, "ultraOptionExportDest"), Checked(twin, "ultraOptionExportUnit")));
                    Assert.Equal(config.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSLineColor),
                        MeasurementTests.Get<UltraColorPicker>(twin, "ucpColorGrp1").Color.Name);
                }

                LiveTileViewForm frm = LiveTiles(point);
                try
                {
                    var trend = MeasurementTests.Get<Pesgo>(Find<StaticTrendPanel>(frm), "pesgo1");
                    Assert.Equal(new[] { (2, 22f), (3, 23f) }, Enumerable.Range(0, trend.PeData.Points)
                        .Select(i => (DateTime.FromOADate(trend.PeData.X[0, i]).Day, trend.PeData.Y[0, i])).OrderBy(p => p.Day));
                    MeasurementTests.Call(trend, "ExportImage");
                    using (var image = System.Drawing.Image.FromFile(file))
                        Assert.Equal((640, 480, System.Drawing.Imaging.ImageFormat.Png), (image.Width, image.Height, image.RawFormat));
                }
                finally
                {
                    frm.StopThreadAndClose();
                }
            }, SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults);
        }

        // Export settings saved through the basic trending defaults (BMP to the clipboard, in inches) open unchanged
        // in frmGraphSettings.
        [Fact]
        public void BasicTrendingDefaults_SavedThenShownByGraphSettings()
        {
            KeepingSettings(() =>
            {
                var twin = new frmBasicTrendingDefaults();
                twin.Show();
                Check(MeasurementTests.Get<UltraOptionSet>(twin, "ultraOptionExportType"), "BMP");
                Check(MeasurementTests.Get<UltraOptionSet>(twin, "ultraOptionExportDest"), "ClipBoard");
                Check(MeasurementTests.Get<UltraOptionSet>(twin, "ultraOptionExportUnit"), "Inches");
                MeasurementTests.Call(twin, "cmdSaveMain_Click", null, EventArgs.Empty);
                new SysConfigBusinessLogic().ClearCache();
                using (var settings = new frmGraphSettings())
                {
                    settings.Show();
                    Assert.Equal(("BMP", "ClipBoard", "Inches"), (Checked(settings, "ultraOptionExportType"), Checked(settings, "ultraOptionExportDest"), Checked(settings, "ultraOptionExportUnit")));
                }
            }, SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults);
        }

        // The temperature unit saved through frmDefaultSettings is read back from PostgreSQL, and readings are
        // then shown in it (100 °C as 212 °F).
        [Fact]
        public void DefaultSettings_TemperatureUnitSavedAndUsed()
        {
            KeepingSettings(() =>
            {
                var settings = new frmDefaultSettings();
                settings.Show();
                MeasurementTests.Get<UltraComboEditor>(settings, "cmbTempUnits").Value = (int)SensorBusinessLogic.TemparetureUnits.Fahrenheit;
                MeasurementTests.Call(settings, "cmdSave_Click", null, EventArgs.Empty);
                new SysConfigBusinessLogic().ClearCache();
                Assert.Equal(212, MeasurementBusinessLogic.ConvertTemperatureValue(100, false), 6);
            }, SysConfigBusinessLogic.SysConfigTypes.Default_Settings);
        }

        // The proxy typed on the proxy tab of frmDefaultSettings is saved with the default settings, read back by
        // ProxySetting (the update connection's proxy) and shown, editable, when the form is opened again.
        [Fact]
        public void DefaultSettings_ProxySavedAndReadBack()
        {
            KeepingSettings(() =>
            {
                var settings = new frmDefaultSettings();
                settings.Show();
                MeasurementTests.Get<UltraCheckEditor>(settings, "ucApplyProxySettings").Checked = true;
                MeasurementTests.Get<UltraTextEditor>(settings, "txtAddress").Text = "proxy.example";
                MeasurementTests.Get<UltraNumericEditor>(settings, "txtPort").Value = 3128;
                MeasurementTests.Get<UltraCheckEditor>(settings, "ucEnableProxyAuth").Checked = false;
                MeasurementTests.Call(settings, "cmdSave_Click", null, EventArgs.Empty);
                ProxySetting proxy = new SysConfigBusinessLogic().ProxySetting;
                Assert.Equal((true, "proxy.example", "3128", false), (proxy.ProxySettingsEnabled, proxy.Address, proxy.Port, proxy.AuthenticationEnabled));
                using (var again = new frmDefaultSettings())
                {
                    again.Show();
                    Assert.True(MeasurementTests.Get<Infragistics.Win.Misc.UltraGroupBox>(again, "ugProxySettings").Enabled);
                    Assert.Equal("proxy.example", MeasurementTests.Get<UltraTextEditor>(again, "txtAddress").Text);
                }
            }, SysConfigBusinessLogic.SysConfigTypes.Default_Settings);
        }

        // The compliance panel of a point whose interval compliance was activated shows the share of its readings
        // taken on schedule: a weekly point read again after 20 days is unacceptable, the rest of the pie is the gap.
        [Fact]
        public void CompliancePanel_ShowsTheIntervalCompliance()
        {
            MeasurementNode point = Point("0x020A");
            var nodes = new NodeBusinessLogic();
            point = nodes.RetrieveCategory(nodes.SaveAndRetrieveCategory("Weekly", point.ParentID.Value, "0x0201", 1, NodeBusinessLogic.CategoryIntervels.Week,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, false, 0).NodeID.Value);
            var compliance = new IntervalComplianceBusinessLogic();
            var done = new System.Threading.ManualResetEventSlim();
            compliance.OnDelegateComplianceDataEnd = sender => done.Set();
            compliance.ActivateIntervalCompliance(new System.Collections.Generic.List<string> { point.NodeID.ToString() });
            for (var until = DateTime.Now.AddSeconds(30); !done.IsSet && DateTime.Now < until; )
                Application.DoEvents();  // its end is reported on the UI thread
            Assert.True(done.IsSet);
            var readings = new MeasurementBusinessLogic(point);
            foreach (DateTime day in new[] { DateTime.Now.AddDays(-20), DateTime.Now })
                Assert.True(readings.SaveMeasurement(new BasicMeasurement { CategoryID = point.NodeID, Sensor = point.CategoryDetail.CategorySensor, MeasuredDateTime = day,
                    MeasuredPrimeValue = 20, MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered, Operator = new OperatorBusinessLogic().RetrieveDefaultOperator() }));
            MeasurementBusinessLogic.RefreshMeasurementViews(point.NodeID.Value);

            LiveTileViewForm frm = LiveTiles(point);
            try
            {
                var pie = MeasurementTests.Get<Pepco>(Find<UltraWave_Suite.CustomUIControls.CompliancePanel.CompliancePanel>(frm), "Pepco1");
                // the activation (100), the late reading (1) and the coming one, not yet due (100): their geometric mean
                Assert.Equal(Math.Pow(100 * 1 * 100, 1.0 / 3), pie.PeData.X[0, 0], 3);
                Assert.Equal(100, pie.PeData.X[0, 0] + pie.PeData.X[0, 1], 3);
                Assert.StartsWith("Interval compliance: unacceptable", pie.PeString.SubTitle);
            }
            finally
            {
                frm.StopThreadAndClose();
            }
        }

        static void LubeReadings(MeasurementNode point, params LubeAlarmStatus?[] statuses)
        {
            var readings = new MeasurementBusinessLogic(point);
            for (int i = 0; i < statuses.Length; i++)
                Assert.True(readings.SaveMeasurement(new BasicMeasurement { CategoryID = point.NodeID, Sensor = point.CategoryDetail.CategorySensor, MeasuredDateTime = new DateTime(2026, 4, 1 + i),
                    MeasuredPrimeValue = 30 - i, NbGreaseShot = 2, LubeAlarmStatus = (int?)statuses[i], Operator = new OperatorBusinessLogic().RetrieveDefaultOperator() }));
            MeasurementBusinessLogic.RefreshMeasurementViews(point.NodeID.Value);
        }

        // After a LUBEsense point the user selects a plain point (the lube tabs go blank) and clicks one of its
        // matrix values: the lube tabs stay blank instead of showing the earlier lube point again.
        [Fact]
        public void LubeTabs_StayBlankForAPlainPointWhenItsMatrixValueIsClicked()
        {
            MeasurementNode lube = Point("0x0222");
            LubeReadings(lube, LubeAlarmStatus.initial_reading, LubeAlarmStatus.lubrication_success);
            MeasurementNode plain = Point("0x020A");
            Readings(plain.NodeID.Value, 1, 2);

            LiveTileViewForm frm = LiveTiles(lube, plain);
            try
            {
                frm.LoadDynamic(plain.NodeID, null, 2);
                var matrix = MeasurementTests.Get<UltraWave_Suite.CustomUIControls.MatrixPanel.MatrixPanel>(frm, "m_matrixPanel");
                MeasurementTests.Call(matrix, "grid_CellClick", null, new DataGridViewCellEventArgs(2, 1));
                var tabs = MeasurementTests.Get<TabControl>(frm, "m_tabs");
                tabs.SelectedTab = MeasurementTests.Get<TabPage>(frm, "m_tabLubeBaseLine");
                Assert.False(MeasurementTests.Get<Pesgo>(Find<LubeBaseLineTrendPanel>(frm), "pesgo1").Visible);
                tabs.SelectedTab = MeasurementTests.Get<TabPage>(frm, "m_tabLubeStatus");
                Assert.False(MeasurementTests.Get<Pepco>(Find<LubeStatusTrendPanel>(frm), "Pepco1").Visible);
            }
            finally
            {
                frm.StopThreadAndClose();
            }
        }

        // A reading of a LUBEsense point without a lube status (neither initial nor final) is left out of the
        // baseline, and the others are still drawn.
        [Fact]
        public void LubeBaseline_ReadingWithoutStatus_LeftOut()
        {
            MeasurementNode point = Point("0x0222");
            LubeReadings(point, LubeAlarmStatus.initial_reading, null, LubeAlarmStatus.lubrication_success);

            LiveTileViewForm frm = LiveTiles(point);
            try
            {
                var baseline = MeasurementTests.Get<Pesgo>(Find<LubeBaseLineTrendPanel>(frm), "pesgo1");
                Assert.Equal(30, baseline.PeData.Y[0, 0]);
                Assert.Equal(28, baseline.PeData.Y[1, 0]);
            }
            finally
            {
                frm.StopThreadAndClose();
            }
        }
    }
}
