/*
 * Drives the program's exchange with instruments end to end. Each test builds what an instrument
 * would hold: an SQLite database, a folder or XML files under a temporary root that an environment
 * variable names. It then runs the program's export, import, update or polling code, often by
 * calling non-public methods by name, and checks the rows written or the readings stored. The
 * tests share static session state (BLShared, DAShared), the device-connection settings file, the
 * thread culture and environment variables, and each test saves these first and puts them back in
 * its finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CheckInstall.Base_Classes.XML;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Device;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.SurveyList;
using UltraWave_Suite.SystemImage;
using UltraWave_Suite.UASUpdate;
using Xunit;

namespace UltraWaveSuite.Tests
{
    /// <summary>
    /// xUnit runs the tests of one named collection one after another, which these tests need
    /// because they change static settings and the same settings file.
    /// </summary>
    [Collection("Database")]
    public class DeviceTests
    {
        // The tables of the instrument's database that the program writes and reads (their columns as its SQL names them).
        static readonly string[] InstrumentTables =
        {
            "plant(name, client, tagid)", "location(shortname, description, sortorder, parent, plant, tagid)",
            "asset(name, description, serialnumber, parent, assettype, assetmodel, sortorder)", "assetreadable(asset, location, tagid)",
            "pointofmeasure(name, description, assetreadable, assetdatareadertype, assetsensor, sortorder, tagid)",
            "pointofmeasurestatic(name, pointofmeasure, technique, assetsensormodel, sortorder, tagid, lastvaluedouble)",
            "pointofmeasuredynamic(name, pointofmeasure, technique, assetsensormodel, sortorder, tagid)",
            "pointofmeasuredynparam(name, magnitude, unit, pointofmeasuredynamic, sortorder, tagid, lastvaluedouble)",
            "pointofmeasuredyncalcconstantlist(pointofmeasuredynamic, name, typecalcconstant, value)", "assetsensormodel(hardid)",
            "survey(name, tagid, sortorder)", "survey_asset(survey, asset, parent, tagid)",
            "readingpointofmeasurestatic(pointofmeasurestatic, valuedouble, readingdatetime, param1, sensorserialnumber, deviceserialnumber, sensorlastcalibdate, devicelastcalibdate)",
            "readingpointofmeasuredynamic(readingdatetime, sensorserialnumber, deviceserialnumber, sensorlastcalibdate, devicelastcalibdate)",
            "readingpointofmeasuredynparam(readingpointofmeasuredynamic, valuedouble, pointofmeasuredynparam, pointofmeasuredynamic)",
            "readingwaveform(readingpointofmeasuredynamic, timelength, samplingrate, bitspersample)",
        };

        /// <summary>
        /// Finds a non-public instance method by name alone, so an overloaded name throws and a
        /// missing one gives a NullReferenceException. Exceptions thrown inside arrive wrapped in
        /// TargetInvocationException, and a void method yields null.
        /// </summary>
        static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        /// <summary>
        /// Runs any statement, including CREATE and INSERT, and returns the first column of the
        /// first row, or null when the statement returns no rows.
        /// </summary>
        static object Scalar(SQLiteConnection db, string sql, params object[] values)
        {
            // Only the command is disposed; the connection stays open and belongs to the caller.
            using (var cmd = new SQLiteCommand(sql, db))
            {
                // Values bind in order as @p0, @p1 and so on, so the SQL must name them that way.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        // A survey list of a temperature point exported through frmExport lands in the instrument's database (the
        // folder of the stand-in at the address the device-connection setting names); a reading placed there is then
        // downloaded through frmImport and imported as a reading of that point.
        [Fact]
        public void RouteExportedToTheInstrument_AndItsReadingImported()
        {
            // A fresh folder per run keeps a failed earlier run's files out of the way; finally
            // deletes it.
            string root = Path.Combine(Path.GetTempPath(), "uws-device-" + Guid.NewGuid().ToString("N"));
            // Null marks that no settings file existed, so finally deletes the file instead of
            // rewriting it.
            string settings = File.Exists(XMLDeviceConnection.m_FileName) ? File.ReadAllText(XMLDeviceConnection.m_FileName) : null;
            int? database = BLShared.CurrentDatabaseID;
            // NewDataFolder below is given "dev340", and the name it creates is the serial number
            // followed by "_dev340", as DataFolderTests shows for "htnew". This is the schema that
            // finally drops.
            string initial = DAShared.SessionSchema, folder = CheckInstall.Base_Classes.License.LicenseLogic.p_SerialNumber + "_dev340";
            // The instrument files are placed under this root, in a folder named after the host
            // that the connection setting stores.
            Environment.SetEnvironmentVariable("UWS_DEVICE_ROOT", root);
            try
            {
                new XMLDeviceConnection().StoreSDTDeviceIP(true, "127.0.0.1");
                // a data folder made for the 340 (Database > New) and opened: its stored type leads the upload
                using (var list = new frmNodeList(NodeBusinessLogic.TreeNodeTypes.Database, null))
                    DataFolderTests.NewDataFolder(list, "dev340", "Plant 340");
                // Clearing the session's device type after the folder was made leaves the folder's
                // stored type as the only source for the upload. LoadDefaultDatabase then reloads
                // the tree caches.
                BLShared.DataFolderDeviceType = BLShared.DeviceType.unknown;
                new NodeBusinessLogic().LoadDefaultDatabase(null);
                // The records path used here is the same path that the update-tools test downloads
                // from.
                string instrument = Path.Combine(root, "127.0.0.1", "mnt", "media", "card", "records", "sdt280.db");
                Directory.CreateDirectory(Path.GetDirectoryName(instrument));
                using (var db = new SQLiteConnection("Data Source=" + instrument))
                {
                    db.Open();
                    // Each entry reads "table(columns)". Replace turns "plant(name, client,
                    // tagid)" into "plant(id INTEGER PRIMARY KEY, name, client, tagid)". SQLite
                    // accepts columns without types, and id becomes the rowid, which
                    // last_insert_rowid() later returns.
                    foreach (string table in InstrumentTables)
                        Scalar(db, "CREATE TABLE " + table.Replace("(", "(id INTEGER PRIMARY KEY, "));
                }

                var nodes = new NodeBusinessLogic();
                // The random suffix keeps the tree's name apart from trees left by other runs.
                // CurrentDatabaseID is put back in finally.
                BLShared.CurrentDatabaseID = nodes.SaveAndRetrieveDatabase("DeviceDb" + Guid.NewGuid().ToString("N").Substring(0, 8), null).NodeID;
                int fan = nodes.SaveAndRetrieveTreeNode(BLShared.CurrentDatabaseID.Value, "Fan", "", new List<SysImage>(), null, NodeBusinessLogic.TreeNodeTypes340.None, Guid.Empty).NodeID.Value;
                int bearing = nodes.SaveAndRetrieveTreeNode(fan, "Bearing DE", "", new List<SysImage>(), null, NodeBusinessLogic.TreeNodeTypes340.None, Guid.Empty).NodeID.Value;
                // First throws when the sensor list holds no temperature sensor, which fails the
                // test before any export.
                Sensor thermometer = new SensorBusinessLogic().RetrieveAllSensors().First(s => s.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture);
                MeasurementNode point = nodes.SaveAndRetrieveCategory("Temperature", bearing, thermometer.SoftID);
                var surveys = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);
                SurveyList route = surveys.SaveAndRetriveSurveyList("Route A");
                Assert.True(surveys.SaveSurveyListItem(route.SurverListID.Value, point.NodeID.Value, point.NodeName));

                // a 270 detected earlier in the session (its database file lies here too): the upload still goes to the 340's database
                BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT270_mk2;
                // An empty 270 database file, with the connected type set to the 270. The asserts
                // below read only the 340's file, so the export has to ignore both. Dispose closes
                // the stream that File.Create returns, so the file is not held open.
                File.Create(Path.Combine(Directory.CreateDirectory(Path.Combine(root, "127.0.0.1", "home")).FullName, "predmain_sdt270_mk2.db")).Dispose();
                using (var frm = new frmExport())
                {
                    // The reflected export call has to return null (a void method also yields
                    // null).
                    Assert.Null(Call(frm, "ExportToDevice", new DeviceBusinessLogic(DeviceBusinessLogic.Modes.Export, "127.0.0.1"), surveys.RetriveEntireSurveyList()));
                }
                long staticPoint;
                using (var db = new SQLiteConnection("Data Source=" + instrument))
                {
                    db.Open();
                    Assert.Equal("Route A", Scalar(db, "SELECT name FROM survey"));
                    Assert.Equal("Fan", Scalar(db, "SELECT a.name FROM survey_asset s JOIN asset a ON a.id = s.asset"));
                    // The exported static point is found by its tagid, the string form of the
                    // point's guid. SQLite integers come back as long, hence the cast.
                    staticPoint = (long)Scalar(db, "SELECT id FROM pointofmeasurestatic WHERE tagid = @p0", point.m_guid.ToString());
                    // Serial numbers are given here but left out of the second reading below.
                    Scalar(db, "INSERT INTO readingpointofmeasurestatic (pointofmeasurestatic, valuedouble, readingdatetime, param1, sensorserialnumber, deviceserialnumber) VALUES ("
                        + "@p0, 41.5, '2026-03-02 10:15:00', 0.95, 1234, 5678)", staticPoint);
                    // a point made on the instrument, unknown to the data folder: its reading is skipped and reported
                    Scalar(db, "INSERT INTO pointofmeasurestatic (name, tagid) VALUES ('New point', @p0)", Guid.NewGuid().ToString());
                    // last_insert_rowid() is the id of the point just inserted, because id is the
                    // rowid, so this reading belongs to the unknown point.
                    Scalar(db, "INSERT INTO readingpointofmeasurestatic (pointofmeasurestatic, valuedouble, readingdatetime, param1) VALUES (last_insert_rowid(), 20, '2026-03-02 10:20:00', 0.95)");
                }

                // Set to the 340 before the import, so the import works with the 340's database.
                BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT340; // as frmImport's device check finds it
                using (var frm = new frmImport())
                {
                    var importer = new DeviceBusinessLogic(DeviceBusinessLogic.Modes.Import, "127.0.0.1");
                    // The device database has to be obtained through the form before Import runs
                    // against it.
                    Assert.True((bool)Call(frm, "GetDeviceDatabase", importer));
                    Assert.True(importer.Import("", ""));
                    // The unknown point's reading sets the warning flag and is counted in the
                    // statistics.
                    Assert.True(importer.ErrorsWarningsOccured);
                    Assert.Contains("Points not in this data folder: 1", importer.Statistics);
                }
                // Assert.Single fails if the skipped reading had been stored too, or if the known
                // one is missing.
                MeasurementBase reading = Assert.Single(new MeasurementBusinessLogic(point.NodeID.Value).RetrieveMeasurements(false, false, false, false));
                Assert.Equal((41.5, new DateTime(2026, 3, 2, 10, 15, 0)), (reading.MeasuredPrimeValue, reading.MeasuredDateTime));
            }
            finally
            {
                BLShared.CurrentDatabaseID = database;
                BLShared.DeviceTypeConnected = BLShared.DeviceType.unknown;
                // Dropping with cascade removes the data folder made above with all its tables.
                // The schema is reset before the caches reload, so they load from the initial
                // folder.
                new UltraWave_Suite.SystemConfig.SysConfigBusinessLogic().ForceDropSchemaCascade(new List<string> { folder });
                DAShared.ConnectionSettings.Schema = initial;
                DAShared.SetSessionSchema(initial);
                new NodeBusinessLogic().LoadDefaultDatabase(null);
                Environment.SetEnvironmentVariable("UWS_DEVICE_ROOT", null);
                // Puts back the settings text saved at the start, or deletes the file when none
                // existed.
                if (settings != null) File.WriteAllText(XMLDeviceConnection.m_FileName, settings); else File.Delete(XMLDeviceConnection.m_FileName);
                Directory.Delete(root, true);
            }
        }
        // On a PC whose culture writes a decimal comma, the readings the 340's database holds (numbers, as SQLite keeps
        // them) are imported with their values: an ultrasound reading with its sensitivity, a temperature with its
        // emissivity and an RPM reading.
        [Fact]
        public void Instrument340Readings_UnderADecimalCommaCulture_KeepTheirValues()
        {
            // A unique file name per run; finally deletes it.
            string file = Path.Combine(Path.GetTempPath(), "uws-readings-" + Guid.NewGuid().ToString("N") + ".db");
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                using (var db = new SQLiteConnection("Data Source=" + file))
                {
                    db.Open();
                    // The same tables as the upload test, each with an id column added in the same
                    // way.
                    foreach (string table in InstrumentTables)
                        Scalar(db, "CREATE TABLE " + table.Replace("(", "(id INTEGER PRIMARY KEY, "));
                    // Dynamic point 1 and its first reading, which gets id 1 in the fresh table.
                    // The waveform row refers to that reading.
                    Scalar(db, "INSERT INTO pointofmeasuredynamic (id) VALUES (1)");
                    Scalar(db, "INSERT INTO readingpointofmeasuredynamic (readingdatetime, sensorserialnumber, deviceserialnumber) VALUES ('2026-03-02 10:15:00', 1234, 5678)");
                    Scalar(db, "INSERT INTO readingwaveform (readingpointofmeasuredynamic, timelength) VALUES (1, 5)");
                    // Each parameter row is linked to its reading value through
                    // last_insert_rowid(). All values have fractional parts, so the check fails if
                    // a value loses or misreads its decimal part.
                    foreach (var (name, value) in new[] { ("RMS", 12.5), ("Max RMS", 20.5), ("Peak", 30.5), ("Sensivity", 1.5) })
                    {
                        Scalar(db, "INSERT INTO pointofmeasuredynparam (name, pointofmeasuredynamic) VALUES (@p0, 1)", name);
                        Scalar(db, "INSERT INTO readingpointofmeasuredynparam (readingpointofmeasuredynamic, valuedouble, pointofmeasuredynparam, pointofmeasuredynamic) VALUES (1, @p0, last_insert_rowid(), 1)", value);
                    }
                    // Static points 1 and 2. Point 1 holds a temperature with 0.95 in param1, and
                    // point 2 holds the 1480.5 reading.
                    Scalar(db, "INSERT INTO pointofmeasurestatic (id) VALUES (1), (2)");
                    Scalar(db, "INSERT INTO readingpointofmeasurestatic (pointofmeasurestatic, valuedouble, readingdatetime, param1) VALUES (1, 41.5, '2026-03-02 10:16:00', 0.95), (2, 1480.5, '2026-03-02 10:17:00', 0)");
                }
                List<Sensor> sensors = new SensorBusinessLogic().RetrieveAllSensors();
                // Builds one map entry: an instrument point id tied to a node whose sensor is the
                // first one that matches the predicate. First throws when no sensor matches.
                Func<int, Func<Sensor, bool>, UAS4ToUAS3MeasurementNode> point = (id, sensor) => new UAS4ToUAS3MeasurementNode { Id = id,
                    UAS3MeasurementNode = new MeasurementNode { NodeID = id, CategoryDetail = new CategoryDetail { CategorySensor = sensors.First(sensor) } } };
                // Id 1 appears twice, once as the ultrasound point and once as the temperature
                // point, since both the dynamic and the static table hold a point with id 1. Id 2
                // is the RPM point. The expected values below follow this order.
                var map = new List<UAS4ToUAS3MeasurementNode> { point(1, s => s.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended),
                    point(1, s => s.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture), point(2, s => s.IsRPM) };

                // This culture writes a decimal comma, so "41,5" rather than "41.5".
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                List<MeasurementBase> readings;
                // The reading class queries whatever database is registered. The inner finally
                // puts the original back even when GetMeasurement throws, before any assert runs.
                DAShared.RegisterDatabase(new SQLite("Data Source=" + file + ";Version=3;"), true);
                try
                {
                    readings = new ImportGARRALIA340UAS4Readings(map).GetMeasurement(null);
                }
                finally
                {
                    DAShared.RegisterOriginalDatabase();
                }
                // In map order: the ultrasound RMS, the temperature, then the RPM value.
                Assert.Equal(new double?[] { 12.5, 41.5, 1480.5 }, readings.Select(r => r.MeasuredPrimeValue));
                var ultrasound = (ExtendedMeasurement)readings[0];
                // Each expected value is distinct: 20.5 comes from "Max RMS", 30.5 from "Peak",
                // 1.5 from "Sensivity", and 0.95 from param1 of static point 1.
                Assert.Equal(new double?[] { 20.5, 30.5, 1.5, 0.95 }, new[] { ultrasound.MeasuredPeakValue, ultrasound.RealPeakValue, ultrasound.Sensitivity, ((TemperatureMeasurement)readings[1]).Emissivity });
            }
            finally
            {
                // The culture is restored first, so later tests format numbers as before.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                // Clears pooled connections, so that none holds the file open when it is deleted.
                SQLiteConnection.ClearAllPools();
                File.Delete(file);
            }
        }
        // Update tools: the device check answers only when the instrument (its stand-in folder at the stored
        // address) is there, and a file it holds is downloaded through the program's FTP connection.
        [Fact]
        public void UpdateTools_SeeTheInstrumentAndDownloadItsFile()
        {
            string root = Path.Combine(Path.GetTempPath(), "uws-tools-" + Guid.NewGuid().ToString("N"));
            string local = Path.Combine(root, "copy.db");
            string settings = File.Exists(XMLDeviceConnection.m_FileName) ? File.ReadAllText(XMLDeviceConnection.m_FileName) : null;
            Environment.SetEnvironmentVariable("UWS_DEVICE_ROOT", root);
            try
            {
                // Stored and read back at once, so the host used below is the one the settings
                // file gives.
                new XMLDeviceConnection().StoreSDTDeviceIP(false, "127.0.0.1");
                var connection = new XMLDeviceConnection();
                Assert.True(connection.LoadSDTDeviceIP());
                string host = connection.CustomIP;
                // The type is reached by its full name in the program's assembly. GetType returns
                // null for a wrong name, and the next call then fails.
                Type device = typeof(frmExport).Assembly.GetType("UltraWave_Suite.Device.Update.DeviceConnection");
                Func<bool> wait = () => (bool)device.GetMethod("WaitForDevice").Invoke(null, new object[] { 1, host, "root" });
                Directory.CreateDirectory(root);
                // The root exists but has no folder for the host yet, so the wait has to answer
                // false.
                Assert.False(wait());
                string records = Path.Combine(root, host, "mnt", "media", "card", "records");
                Directory.CreateDirectory(records);
                // 70000 bytes with values cycling through 0 to 255, compared byte for byte after
                // the download.
                File.WriteAllBytes(Path.Combine(records, "sdt280.db"), Enumerable.Range(0, 70000).Select(i => (byte)i).ToArray());
                // The host's records folder now exists, so the same wait has to answer true.
                Assert.True(wait());

                var progress = new List<int>();
                // Uses the public constructor that takes the two progress delegates. progress.Add
                // records every value reported, and the setup delegate ignores its arguments.
                object ftp = Activator.CreateInstance(typeof(frmExport).Assembly.GetType("UltraWave_Suite.Device.Update.FtpConnection"), BindingFlags.Public | BindingFlags.Instance, null,
                    new object[] { new UltraWave_Suite.Device.Synchronisation.DelegateUpdateProgressBar(progress.Add), new UltraWave_Suite.Device.Synchronisation.DelegateSetupProgressBar((a, b, c) => { }) }, null);
                // The overload with three string parameters is chosen explicitly, here host, user
                // and password.
                ftp.GetType().GetMethod("SetupFTPParameters", new[] { typeof(string), typeof(string), typeof(string) }).Invoke(ftp, new object[] { host, "root", "root" });
                // Gets the records folder relative to the host, the local target path and the file
                // name.
                ftp.GetType().GetMethod("DownloadFile").Invoke(ftp, new object[] { "mnt/media/card/records", local, "sdt280.db" });
                Assert.True((bool)ftp.GetType().GetProperty("p_Success").GetValue(ftp));
                Assert.Equal(File.ReadAllBytes(Path.Combine(records, "sdt280.db")), File.ReadAllBytes(local));
                // The last progress value reported has to be 100.
                Assert.Equal(100, progress.Last());
            }
            finally
            {
                Environment.SetEnvironmentVariable("UWS_DEVICE_ROOT", null);
                if (settings != null) File.WriteAllText(XMLDeviceConnection.m_FileName, settings); else File.Delete(XMLDeviceConnection.m_FileName);
                if (Directory.Exists(root)) Directory.Delete(root, true);
            }
        }
        // Check for updates lists the program updates that the extranet stand-in offers above the running version.
        [Fact]
        public void CheckForUpdates_ListsTheNewerProgramUpdates()
        {
            string root = Path.Combine(Path.GetTempPath(), "uws-update-" + Guid.NewGuid().ToString("N"));
            int version = Convert.ToInt32(typeof(UpdateForm).Assembly.GetName().Version.ToString().Replace(".", ""));
            Directory.CreateDirectory(Path.Combine(root, "SU"));
            // One file for the running version and one for the next. Only the second may be
            // offered.
            foreach (int v in new[] { version, version + 1 })
                File.WriteAllText(Path.Combine(root, "SU", "SU_" + v + ".exe"), "setup");
            Environment.SetEnvironmentVariable("UWS_UPDATE_ROOT", root);
            try
            {
                // GetInstance returns the form's single instance; after Close, p_Instance has to
                // be null again.
                UpdateForm frm = UpdateForm.GetInstance(null);
                var info = frm.Controls.OfType<UltraLabel>().Single();
                // Pumps the message loop for at most 20 seconds while the label still starts with
                // "Looking", so the form's queued events get handled.
                for (DateTime end = DateTime.Now.AddSeconds(20); info.Text.StartsWith("Looking") && DateTime.Now < end; )
                    System.Windows.Forms.Application.DoEvents();
                Assert.Equal("Choose the update to download and install.", info.Text);
                // The grid's rows are read through IList, and each row's File property through
                // reflection, since the row type is not named here.
                var offered = ((System.Collections.IList)frm.Controls.OfType<UltraGrid>().Single().DataSource).Cast<object>();
                Assert.Equal(new object[] { "SU_" + (version + 1) + ".exe" }, offered.Select(o => o.GetType().GetProperty("File").GetValue(o)));
                frm.Close();
                Assert.Null(UpdateForm.p_Instance);
            }
            finally
            {
                Environment.SetEnvironmentVariable("UWS_UPDATE_ROOT", null);
                Directory.Delete(root, true);
            }
        }

        // SDT270: the route goes out through frmExport into the instrument's database (the program's own tables, ids
        // kept); a reading the instrument takes on that point comes back through frmImport as a reading of the point, and a
        // second download does not store it twice.
        [Fact]
        public void SDT270_RouteExported_AndItsReadingImportedOnce()
        {
            string root = Path.Combine(Path.GetTempPath(), "uws-device270-" + Guid.NewGuid().ToString("N"));
            string settings = File.Exists(XMLDeviceConnection.m_FileName) ? File.ReadAllText(XMLDeviceConnection.m_FileName) : null;
            int? database = BLShared.CurrentDatabaseID;
            Environment.SetEnvironmentVariable("UWS_DEVICE_ROOT", root);
            try
            {
                new XMLDeviceConnection().StoreSDTDeviceIP(true, "127.0.0.1");
                BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT270_mk2;
                // The 270's database lies under the host's home folder, the same file name the 340
                // test creates as a decoy.
                string instrument = Path.Combine(root, "127.0.0.1", "home", "predmain_sdt270_mk2.db");
                Directory.CreateDirectory(Path.GetDirectoryName(instrument));
                using (var db = new SQLiteConnection("Data Source=" + instrument))
                {
                    db.Open();
                    // The program's own table names. Column types are left out, which SQLite
                    // allows.
                    Scalar(db, "CREATE TABLE tbl_mast_nodes (node_id INTEGER PRIMARY KEY, node_name, node_key, node_parentid, node_order, tagid, node_type_340)");
                    Scalar(db, "CREATE TABLE tbl_mast_categorydetail (det_id INTEGER PRIMARY KEY, node_id, cat_intervel, intervel_type, soft_id, emissivity, filter_mk1, mixer_mk1, filter_mk2, mixer_mk2, recordtime, samplerate, sensivity, volume, grease_id, "
                        + "max_grease_qty, max_grease_shot, bearing_lube_id, bearing_rotating_speed, replenishment, nb_shot_step1, nb_shot_step2, nb_shot_other_step, churning_time, greasegun_id, bearing_ff_id, open_end, lube_save_signal_mode)");
                    Scalar(db, "CREATE TABLE tbl_mast_lists (lst_id INTEGER PRIMARY KEY, lst_name, df_id, lst_order)");
                    Scalar(db, "CREATE TABLE tbl_mast_listnodes (ln_id INTEGER PRIMARY KEY, lst_id, node_id, ln_order)");
                    Scalar(db, "CREATE TABLE tbl_tran_measur_tempbasic (mes_id INTEGER PRIMARY KEY, node_id, mes_datetime, mes_rms, mes_emissivity, mes_sensor_serial, mes_instrument_serial)");
                }

                var nodes = new NodeBusinessLogic();
                BLShared.CurrentDatabaseID = nodes.SaveAndRetrieveDatabase("Device270" + Guid.NewGuid().ToString("N").Substring(0, 8), null).NodeID;
                int fan = nodes.SaveAndRetrieveTreeNode(BLShared.CurrentDatabaseID.Value, "Fan", "", new List<SysImage>(), null, NodeBusinessLogic.TreeNodeTypes340.None, Guid.Empty).NodeID.Value;
                Sensor thermometer = new SensorBusinessLogic().RetrieveAllSensors().First(s => s.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture);
                MeasurementNode point = nodes.SaveAndRetrieveCategory("Temperature", fan, thermometer.SoftID);
                var surveys = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);
                SurveyList route = surveys.SaveAndRetriveSurveyList("Route 270");
                Assert.True(surveys.SaveSurveyListItem(route.SurverListID.Value, point.NodeID.Value, point.NodeName));

                using (var frm = new frmExport())
                    Assert.Null(Call(frm, "ExportToDevice", new DeviceBusinessLogic(DeviceBusinessLogic.Modes.Export, "127.0.0.1"), surveys.RetriveEntireSurveyList()));
                using (var db = new SQLiteConnection("Data Source=" + instrument))
                {
                    db.Open();
                    Assert.Equal("Route 270", Scalar(db, "SELECT lst_name FROM tbl_mast_lists"));
                    // The node id in the list equals the point's id in the data folder, which
                    // shows ids are kept. Cast to long because SQLite returns integers as long.
                    Assert.Equal((long)point.NodeID.Value, Scalar(db, "SELECT node_id FROM tbl_mast_listnodes"));
                    Assert.Equal(thermometer.SoftID, Scalar(db, "SELECT soft_id FROM tbl_mast_categorydetail WHERE node_id = @p0", point.NodeID.Value));
                    // The instrument serial 5678 is checked on the stored reading at the end.
                    Scalar(db, "INSERT INTO tbl_tran_measur_tempbasic (node_id, mes_datetime, mes_rms, mes_instrument_serial) VALUES (@p0, '2026-03-02 10:15:00', 41.5, 5678)", point.NodeID.Value);
                }

                // Two full downloads, each with a new form and importer. The second must report
                // the reading as already present.
                for (int download = 1; download <= 2; download++)
                    using (var frm = new frmImport())
                    {
                        var importer = new DeviceBusinessLogic(DeviceBusinessLogic.Modes.Import, "127.0.0.1");
                        Assert.True((bool)Call(frm, "GetDeviceDatabase", importer));
                        Assert.True(importer.Import("", ""));
                        Assert.Contains(download == 1 ? "Readings imported: 1" : "Readings already on this PC: 1", importer.Statistics);
                    }
                // Assert.Single fails if the second download stored the reading again.
                MeasurementBase reading = Assert.Single(new MeasurementBusinessLogic(point.NodeID.Value).RetrieveMeasurements(false, false, false, false));
                Assert.Equal((41.5, new DateTime(2026, 3, 2, 10, 15, 0), (int?)5678), (reading.MeasuredPrimeValue, reading.MeasuredDateTime, reading.InstrumentSerial));
            }
            finally
            {
                BLShared.CurrentDatabaseID = database;
                BLShared.DeviceTypeConnected = BLShared.DeviceType.unknown;
                Environment.SetEnvironmentVariable("UWS_DEVICE_ROOT", null);
                if (settings != null) File.WriteAllText(XMLDeviceConnection.m_FileName, settings); else File.Delete(XMLDeviceConnection.m_FileName);
                Directory.Delete(root, true);
            }
        }

        // SDT170: the route (its points are the nodes that hold the measurement points) goes to the instrument's folder
        // as the upload does; a reading the instrument takes at a route point is downloaded to that point's measurement point.
        [Fact]
        public void SDT170_RouteUploaded_AndItsReadingDownloaded()
        {
            int? database = BLShared.CurrentDatabaseID;
            // The 170's files live in this fixed folder, not under a temporary root, so finally
            // deletes each file the test writes there.
            string folder = UltraWave_Suite.SurveyList.SDT170Log.SDT170Device.Folder;
            try
            {
                // ReadSerial later returns this text, and the stored reading has to carry 1234 as
                // its instrument serial.
                File.WriteAllText(Path.Combine(folder, "serial.txt"), "1234");
                var nodes = new NodeBusinessLogic();
                BLShared.CurrentDatabaseID = nodes.SaveAndRetrieveDatabase("Device170" + Guid.NewGuid().ToString("N").Substring(0, 8), null).NodeID;
                int pump = nodes.SaveAndRetrieveTreeNode(BLShared.CurrentDatabaseID.Value, "Pump", "", new List<SysImage>(), null, NodeBusinessLogic.TreeNodeTypes340.None, Guid.Empty).NodeID.Value;
                Sensor probe = new SensorBusinessLogic().RetrieveAllSensors().First(s => s.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Basic);
                MeasurementNode point = nodes.SaveAndRetrieveCategory("Ultrasound", pump, probe.SoftID);
                var surveys = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);
                SurveyList route = surveys.SaveAndRetriveSurveyList("Route 170");
                // The route item is the pump node itself, not its measurement point.
                Assert.True(surveys.SaveSurveyListItem(route.SurverListID.Value, pump, "Pump"));

                UltraWave_Suite.SurveyList.SDT170Log.SDT170Device.WriteRoutes(surveys.RetriveEntireSurveyList());
                Assert.Contains("<TreeNodeID>" + pump + "</TreeNodeID>", File.ReadAllText(Path.Combine(folder, "routes.xml")));

                var taken = new List<UltraWave_Suite.SurveyList.SDT170Log.SDT170Device.Reading>
                    { new UltraWave_Suite.SurveyList.SDT170Log.SDT170Device.Reading { TreeNodeID = pump, MeasuredDateTime = new DateTime(2026, 3, 3, 9, 0, 0), Value = 32.5 } };
                // The readings are serialised as the same list type that the device class defines,
                // into the file finally removes.
                using (var stream = File.Create(Path.Combine(folder, "readings.xml")))
                    new System.Xml.Serialization.XmlSerializer(taken.GetType()).Serialize(stream, taken);
                int skipped;
                // One reading is saved and none is skipped, because the pump holds the measurement
                // point that receives it.
                Assert.Equal(1, UltraWave_Suite.SurveyList.SDT170Log.SDT170Device.SaveReadings(UltraWave_Suite.SurveyList.SDT170Log.SDT170Device.ReadReadings(),
                    UltraWave_Suite.SurveyList.SDT170Log.SDT170Device.ReadSerial(), out skipped));
                Assert.Equal(0, skipped);
                MeasurementBase reading = Assert.Single(new MeasurementBusinessLogic(point.NodeID.Value).RetrieveMeasurements(false, false, false, false));
                Assert.Equal((32.5, new DateTime(2026, 3, 3, 9, 0, 0), (int?)1234), (reading.MeasuredPrimeValue, reading.MeasuredDateTime, reading.InstrumentSerial));
            }
            finally
            {
                BLShared.CurrentDatabaseID = database;
                // File.Delete does not throw for a file that is missing, so a test that fails
                // early still cleans up.
                foreach (string file in new[] { "serial.txt", "routes.xml", "readings.xml" })
                    File.Delete(Path.Combine(folder, file));
            }
        }

        // The wait for the instrument after an update: when its time has run out (the timer's task is done) and the
        // instrument answers on the next poll, the polling thread ends instead of polling (and opening sessions) forever.
        [Fact]
        public void WaitForDevice_InstrumentAnswersAfterTheTimeout_ThePollingEnds()
        {
            string root = Path.Combine(Path.GetTempPath(), "uws-wait-" + Guid.NewGuid().ToString("N"));
            // The host's folder exists from the start, so the first poll finds the instrument.
            Directory.CreateDirectory(Path.Combine(root, "127.0.0.1"));
            Environment.SetEnvironmentVariable("UWS_DEVICE_ROOT", root);
            try
            {
                // The timeout task has already completed before polling begins, which sets up the
                // case of time run out with the instrument answering.
                var timedOut = new System.Threading.Tasks.TaskCompletionSource<bool>();
                timedOut.SetResult(true);
                var found = new System.Threading.Tasks.TaskCompletionSource<bool>();
                // The private polling method is called directly, with the found and timeout tasks
                // passed in.
                MethodInfo poll = typeof(frmExport).Assembly.GetType("UltraWave_Suite.Device.Update.DeviceConnection").GetMethod("_waitForDevice", BindingFlags.NonPublic | BindingFlags.Static);
                // A background thread does not keep the test process alive if the poll never
                // returns.
                var thread = new System.Threading.Thread(() => poll.Invoke(null, new object[] { found, timedOut, "127.0.0.1", "root" })) { IsBackground = true };
                thread.Start();
                // Join returns false after 5 seconds if the polling thread is still running.
                Assert.True(thread.Join(5000));
                // The poll has to report the instrument as found.
                Assert.True(found.Task.Result);
            }
            finally
            {
                Environment.SetEnvironmentVariable("UWS_DEVICE_ROOT", null);
                Directory.Delete(root, true);
            }
        }
    }
}
