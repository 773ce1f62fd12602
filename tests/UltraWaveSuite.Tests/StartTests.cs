using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.DatabaseSetup;
using UltraWave_Suite.Lube;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.SystemConfig;
using Xunit;

namespace UltraWaveSuite.Tests
{
    [Collection("Database")]
    public class StartTests
    {
        // The start reads the settings, connects, creates the data folder's schema at the program's version.
        [Fact]
        public void Start_CreatesTheDefaultDataFolderAtTheCurrentVersion()
        {
            Assert.True(DAShared.CheckDatabaseConnection());
            Assert.Equal(BLShared.LatestVersion, (int)BLShared.CurrentVersion);
        }

        // A data folder stored at an older version is walked step by step to the latest, as the start does
        // (the bearing steps 43 and 68 meet the new table's bearing_lube_id).
        [Fact]
        public void Start_UpdatesAnOlderDataFolderToTheCurrentVersion()
        {
            SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
            sysConfig.UpdateSystemSetting(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Default_Settings, SysConfigBusinessLogic.DefaultSettings.DatabaseVersion, "42"));
            sysConfig.ClearCache();
            BLShared.ReadCurrentVersion();
            Assert.Equal(42, (int)BLShared.CurrentVersion);

            Assert.True(DbSetupBusinessLogic.NewVersionUpdates(false));
            Assert.Equal(BLShared.LatestVersion, (int)BLShared.CurrentVersion);
        }

        // A data folder that already holds readings (a LUBEsense point's among them), opened as a second start opens it:
        // the reading cache empty, the node list built again; the point's readings are there.
        [Fact]
        public void Start_OpensADataFolderThatHoldsReadings_TheReadingsAreThere()
        {
            int? oldDb = BLShared.CurrentDatabaseID;
            var oldDevice = BLShared.DataFolderDeviceType;
            var nodes = new NodeBusinessLogic();
            try
            {
                // the folder the start opens in trial mode
                var old = nodes.RetrieveDatabase(BLShared.DemoDatabaseName);
                if (old != null) nodes.DeleteNode(old.NodeID.Value);
                MeasurementNode point = ReportTests.BuildLubePoint(BLShared.DemoDatabaseName, (4, 2, LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_successf));
                MeasurementBusinessLogic.ResetMeasurementViews();
                NodeBusinessLogic.IsRescueDBLoaded = false;
                nodes.LoadDefaultDatabase(null);
                Assert.Equal(4, ((BasicMeasurement)new MeasurementBusinessLogic(point).RetrieveLastMeasurement()).NbGreaseShot);
            }
            finally
            {
                var demo = nodes.RetrieveDatabase(BLShared.DemoDatabaseName);
                if (demo != null) nodes.DeleteNode(demo.NodeID.Value);
                BLShared.CurrentDatabaseID = oldDb;
                BLShared.DataFolderDeviceType = oldDevice;
                nodes.ReloadDefaultDatabase(true);
            }
        }

        // The node module's set-up run again on a set-up data folder (its links to nodes and greases there already)
        // finds them and adds nothing twice.
        [Fact]
        public void Start_NodeSetupRunAgain_FindsTheLinksItMade()
        {
            Assert.True(new NodeBusinessLogic().InitializeNode());
        }

        // A second data folder (Database > New) gets its own links of the points to their nodes and greases.
        [Fact]
        public void Start_NewDataFolder_GetsItsOwnLinks()
        {
            string initial = DAShared.SessionSchema, created = CheckInstall.Base_Classes.License.LicenseLogic.p_SerialNumber + "_htlinks";
            var device = BLShared.DataFolderDeviceType;
            try
            {
                using (var list = new frmNodeList(NodeBusinessLogic.TreeNodeTypes.Database, null))
                    DataFolderTests.NewDataFolder(list, "htlinks", "Plant L");
                using (var db = new Npgsql.NpgsqlConnection("Host=localhost;Username=postgres;Password=" + (System.Environment.GetEnvironmentVariable("PGPASSWORD") ?? "postgres") + ";Database=" + DatabaseFixture.DatabaseName + ";SslMode=Disable"))
                using (var cmd = new Npgsql.NpgsqlCommand("SELECT count(*) FROM information_schema.table_constraints WHERE table_schema = @s AND constraint_name IN ('fk_categorydetail_node', 'fk_grease')", db))
                {
                    db.Open();
                    cmd.Parameters.AddWithValue("s", created);
                    Assert.Equal(2L, (long)cmd.ExecuteScalar());
                }
            }
            finally
            {
                BLShared.DataFolderDeviceType = device;
                new SysConfigBusinessLogic().ForceDropSchemaCascade(new System.Collections.Generic.List<string> { created });
                DAShared.ConnectionSettings.Schema = initial;
                DAShared.SetSessionSchema(initial);
            }
        }
    }
}
