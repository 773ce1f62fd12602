using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CheckInstall.Base_Classes.License;
using UltraWave_Suite.BackupRestore;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Device;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.SystemImage;
using UltraWave_Suite.SystemReference;
using Xunit;
using static UltraWaveSuite.Tests.DataFolderTests;

namespace UltraWaveSuite.Tests
{
    [Collection("Database")]
    public class ImportTests
    {
        // Convert tree structure (behind the trial check): a LUBExpert tree copied from the data folder list (cmdCopyTreestructure)
        // is pasted through frmConvertTreestructure: its points get the 340's sensor settings, a point of a sensor the 340
        // has not is left out, and the tree lands as a new database node of the data folder.
        [Fact]
        public void ConvertTreestructure_PastesTheLubexpertTreeWithThe340Sensors()
        {
            var nodes = new NodeBusinessLogic();
            var sensors = new SensorBusinessLogic().RetrieveAllSensors();
            int db = nodes.SaveAndRetrieveDatabase("LubeTree", null).NodeID.Value;
            int pump = nodes.SaveAndRetrieveTreeNode(db, "Pump", "", new List<SysImage>(), null, NodeBusinessLogic.TreeNodeTypes340.None, Guid.Empty).NodeID.Value;
            int de = nodes.SaveAndRetrieveTreeNode(pump, "DE", "", new List<SysImage>(), null, NodeBusinessLogic.TreeNodeTypes340.None, Guid.Empty).NodeID.Value;
            nodes.SaveAndRetrieveCategory("Lube", de, sensors.First(s => s.HardIDEnum == Sensor.EnumHardId.LUBEsense1).SoftID);
            nodes.SaveAndRetrieveCategory("Probe", de, sensors.First(s => s.HardIDEnum == Sensor.EnumHardId.ContactProbe).SoftID);
            string sql = "SELECT n.node_name || '/' || coalesce(n.node_type_340, -1) || '/' || coalesce(d.soft_id, '') FROM {0}.tbl_mast_nodes n "
                + "LEFT JOIN {0}.tbl_mast_categorydetail d ON d.node_id = n.node_id WHERE n.node_id > @p0 AND n.node_id < @p1 ORDER BY n.node_id";
            var before = Db.Strings(DAShared.SessionSchema, sql, db, int.MaxValue);
            int? pasted = null;
            try
            {
                frmConvertTreestructure.m_TreeStructure = NodeBusinessLogic.GetEntireDatabaseForExportToSDT340(DAShared.SessionSchema, db);
                using (var form = new frmConvertTreestructure())
                {
                    Call(form, "frmConvertTreestructure_Load");
                    Call(form, "btnSave_Click");
                    Assert.Equal(BLShared.UIStatus.Completted, form.GetCurrentStatus);
                }
                pasted = Convert.ToInt32(Db.Strings(DAShared.SessionSchema, "SELECT max(node_id) FROM {0}.tbl_mast_nodes WHERE node_key = 0 AND node_name = 'LubeTree'")[0]);
                Assert.NotEqual(db, pasted);
                Assert.Equal(new[] { "LubeTree/2/", "Pump/3/", "DE/4/", "LUBEsense1/RS2T(Ht-32k)/0/"
                    + SensorsParameters340BusinessLogic.GetSensorDefaultId("0x" + ((int)Sensor.EnumHardId.LUBEsense1).ToString("X")) },
                    Db.Strings(DAShared.SessionSchema, sql, pasted - 1, int.MaxValue));
                Assert.Equal(before, Db.Strings(DAShared.SessionSchema, sql, db, pasted));
            }
            finally
            {
                nodes.DeleteNode(db);
                if (pasted.HasValue) nodes.DeleteNode(pasted.Value);
            }
        }

        // Import UAS Lite (behind the trial check): the UAS Lite data folder (schema uaslite_default on the same server, its
        // root folder named UASLite) is dumped, restored under the chosen name and converted by frmImportUASLite.
        [Fact]
        public void ImportUASLite_MakesADataFolderWithTheTreeAndReadings()
        {
            string initial = DAShared.SessionSchema, seed = LicenseLogic.p_SerialNumber + "_htuaslite", schema = LicenseLogic.p_SerialNumber + "_uaslite";
            var config = new SysConfigBusinessLogic();
            try
            {
                using (var form = new frmDatabase(BLShared.UIModes.NewDataFolder, initial))
                {
                    Call(form, "frmDatabase_Load");
                    Find<Control>(form, "ucSchema").Text = "htuaslite";
                    Find<Control>(form, "txtDatabaseName").Text = "UASLite";
                    Call(form, "cmdSave_Click");
                }
                var nodes = new NodeBusinessLogic();
                int root = Convert.ToInt32(Db.Strings(seed, "SELECT node_id FROM {0}.tbl_mast_nodes WHERE node_key = 0")[0]);
                int motor = nodes.SaveAndRetrieveTreeNode(root, "Motor", "", new List<SysImage>(), null, NodeBusinessLogic.TreeNodeTypes340.None, Guid.Empty).NodeID.Value;
                int point = nodes.SaveAndRetrieveCategory("Temperature", motor, "0x0903").NodeID.Value;
                var readings = new MeasurementBusinessLogic(point);
                Assert.True(readings.SaveMeasurement(new DateTime(2026, 3, 1, 10, 0, 0), 41, false, true, null));
                Assert.True(readings.SaveMeasurement(new DateTime(2026, 3, 2, 10, 0, 0), 43, false, true, null));
                DAShared.ConnectionSettings.Schema = initial;
                DAShared.SetSessionSchema(initial);
                Assert.True(new SysRefBusinessLogic().RenameSchema(seed, "uaslite_default"));
                // what UAS Lite's tables have not: the 340 node types, the message folders, the device type and preview settings
                Db.Strings("uaslite_default", "ALTER TABLE {0}.tbl_mast_nodes DROP COLUMN node_type_340; DROP TABLE {0}.tbl_mast_message_folders CASCADE; "
                    + "DELETE FROM {0}.tbl_mast_sysconfig WHERE config_type = 0 AND config_key IN (@p0, @p1, @p2)",
                    (int)SysConfigBusinessLogic.DefaultSettings.DatabaseDeviceType, (int)SysConfigBusinessLogic.DefaultSettings.TimeDomainPreview, (int)SysConfigBusinessLogic.DefaultSettings.FFTPreview);

                using (new ReportTests.WindowsContext())
                using (var form = new frmImportUASLite())
                {
                    form.Show();
                    var last = (BackgroundWorker)typeof(frmImportUASLite).GetField("backgroundWorker3", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                    // the end message box of the last step is left out; the test waits for that step instead
                    last.RunWorkerCompleted -= (RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(RunWorkerCompletedEventHandler), form, "backgroundWorker3_RunWorkerCompleted");
                    bool done = false;
                    last.RunWorkerCompleted += (s, e) => done = true;
                    Call(form, "cmdImport_Click");
                    DateTime end = DateTime.Now.AddSeconds(60);
                    while (!done && DateTime.Now < end)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.Equal(BLShared.UIStatus.Completted, form.CurrentStatus);
                }
                Assert.Equal(initial, DAShared.SessionSchema);
                // the root folder becomes the location, an asset takes the former top nodes; the readings come along
                Assert.Equal(new[] { "Location/", "Motor/Asset", "Temperature/Motor", "Asset/Location" },
                    Db.Strings(schema, "SELECT n.node_name || '/' || coalesce(p.node_name, '') FROM {0}.tbl_mast_nodes n LEFT JOIN {0}.tbl_mast_nodes p ON p.node_id = n.node_parentid ORDER BY n.node_id"));
                Assert.Equal(2, Db.Readings(schema));
                Assert.Equal(BLShared.DeviceType.SDT340, config.GetDataFolderDeviceType(schema));
                // the temperature point (0x0903) becomes a static point of measure
                Assert.Equal(new[] { ((int)NodeBusinessLogic.TreeNodeTypes340.PointOfMeasureStatic).ToString() }, Db.Strings(schema, "SELECT node_type_340 FROM {0}.tbl_mast_nodes WHERE node_key = 2"));
            }
            finally
            {
                config.ForceDropSchemaCascade(new List<string> { seed, schema, "uaslite_default" });
                DAShared.ConnectionSettings.Schema = initial;
                DAShared.SetSessionSchema(initial);
            }
        }
    
        // Import DataManager (behind the trial check; a menu of the 2xx data folders): a DataManager database (the SDT270's SQLite
        // database: the program's tables, each point's tagid its measurement node's guid) holding readings of a point of the
        // open data folder and of a point the folder has not; frmImportDMData's import (the file copied to the import copy,
        // then read) saves the known point's readings.
        [Fact]
        public void ImportDataManager_SavesTheReadingsOfTheFoldersPoints()
        {
            int? current = BLShared.CurrentDatabaseID;
            var kind = BLShared.DataFolderDeviceType;
            string file = Path.Combine(Path.GetTempPath(), "ht-datamanager.db");
            var nodes = new NodeBusinessLogic();
            File.Delete(file);
            try
            {
                BLShared.DataFolderDeviceType = BLShared.DeviceType.SDT270_mk2;
                BLShared.CurrentDatabaseID = nodes.SaveAndRetrieveDatabase("DMImport", null).NodeID;
                nodes.ReloadDefaultDatabase(true);
                int fan = nodes.SaveAndRetrieveTreeNode(BLShared.CurrentDatabaseID.Value, "Fan", "", new List<SysImage>(), null, NodeBusinessLogic.TreeNodeTypes340.None, Guid.Empty).NodeID.Value;
                MeasurementNode point = nodes.SaveAndRetrieveCategory("Temperature", fan, "0x0903");
                using (var db = new SQLiteConnection("Data Source=" + file))
                {
                    db.Open();
                    using (var cmd = new SQLiteCommand("CREATE TABLE tbl_mast_nodes (node_id INTEGER PRIMARY KEY, node_name, node_key, node_parentid, node_order, tagid); "
                        + "CREATE TABLE tbl_tran_measur_tempbasic (mes_id INTEGER PRIMARY KEY, node_id, mes_datetime, mes_rms, mes_emissivity, mes_sensor_serial, mes_instrument_serial); "
                        + "INSERT INTO tbl_mast_nodes (node_id, node_name, node_key, tagid) VALUES (7, 'Temperature', 2, @tag), (8, 'Other', 2, @other); "
                        + "INSERT INTO tbl_tran_measur_tempbasic (node_id, mes_datetime, mes_rms, mes_instrument_serial) VALUES "
                        + "(7, '2026-03-02 10:15:00', 38.5, 5678), (7, '2026-03-09 10:15:00', 39.5, 5678), (8, '2026-03-02 10:20:00', 20, 5678)", db))
                    {
                        cmd.Parameters.AddWithValue("@tag", point.m_guid.ToString());
                        cmd.Parameters.AddWithValue("@other", Guid.NewGuid().ToString());
                        cmd.ExecuteNonQuery();
                    }
                }

                // as frmImportDMData.cmdImport_Click does
                var importer = new DeviceBusinessLogic(DeviceBusinessLogic.Modes.Import, file);
                File.Copy(file, importer.SQLiteFileName, true);
                Assert.True(importer.Import(string.Empty, string.Empty));
                UltraWave_Suite.TimeManagement.IntervalComplianceBusinessLogic.OnRestoreMeasurements(importer.ImportList);

                Assert.Contains("Points not in this data folder: 1", importer.Statistics);
                Assert.Equal(new (double?, DateTime)[] { (38.5, new DateTime(2026, 3, 2, 10, 15, 0)), (39.5, new DateTime(2026, 3, 9, 10, 15, 0)) },
                    new MeasurementBusinessLogic(point.NodeID.Value).RetrieveMeasurements(false, false, false, false)
                        .Select(m => (m.MeasuredPrimeValue, m.MeasuredDateTime)).OrderBy(m => m.MeasuredDateTime));
            }
            finally
            {
                nodes.DeleteNode(BLShared.CurrentDatabaseID.Value);
                BLShared.CurrentDatabaseID = current;
                BLShared.DataFolderDeviceType = kind;
                nodes.ReloadDefaultDatabase(true);
                SQLiteConnection.ClearAllPools();
                File.Delete(file);
            }
        }

        // Import UAS4 / import UAS Lite: a letter typed into the new data folder's name that lies above U+7FFF (a Hangul
        // syllable) is refused like any other letter that is not a-z, without an error from the key handler.
        [Fact]
        public void ImportSchemaName_AHangulLetterTyped_IsRefusedWithoutAnError()
        {
            using (var uas4 = new UltraWave_Suite.BackupRestore.UAS4.frmImportUAS4())
            using (var lite = new frmImportUASLite())
            {
                foreach (var (form, handler) in new (Form, string)[] { (uas4, "SchemaTxt_KeyPress"), (lite, "ucSchema_KeyPress") })
                {
                    var key = new KeyPressEventArgs('\uD55C');
                    form.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, key });
                    Assert.True(key.Handled);
                }
            }
        }
    }
}
