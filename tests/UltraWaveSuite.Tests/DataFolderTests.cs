using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CheckInstall.Base_Classes.License;
using Infragistics.Win.UltraWinListView;
using Npgsql;
using UltraWave_Suite.BackupRestore;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.DatabaseSetup;
using UltraWave_Suite.Node;
using UltraWave_Suite.SystemConfig;
using Xunit;

namespace UltraWaveSuite.Tests
{
    [Collection("Database")]
    public class DataFolderTests
    {
        // New data folder (behind the trial check): in the data folder list a folder is created with a tree (frmDatabase),
        // renamed (frmSchema), selected (its trees are listed) and deleted.
        [Fact]
        public void DataFolder_IsCreatedRenamedSelectedAndDeleted()
        {
            string initial = DAShared.SessionSchema, created = LicenseLogic.p_SerialNumber + "_htnew", renamed = LicenseLogic.p_SerialNumber + "_htrenamed";
            var device = BLShared.DataFolderDeviceType;
            try
            {
                using (var list = new frmNodeList(NodeBusinessLogic.TreeNodeTypes.Database, null))
                {
                    NewDataFolder(list, "htnew", "Plant A");
                    var folders = Find<UltraListView>(list, "uvSchemaList");
                    Assert.True(new SysConfigBusinessLogic().IsSchemaValid(created));
                    Assert.Equal(BLShared.DeviceType.GARRALIA340, new SysConfigBusinessLogic().GetDataFolderDeviceType(created));
                    Assert.True(folders.Items.Exists(created));
                    // Picked from the folder combo, an existing folder is refused as when typed: Save stays disabled, and Enter
                    // (which the form previews) adds no second tree to it either.
                    WhileModal<frmDatabase>(f => { var cb = Find<ComboBox>(f, "ucSchema"); cb.SelectedIndex = cb.FindString("htnew");
                        Assert.False(Find<Control>(f, "cmdSave").Enabled); Find<Control>(f, "txtDatabaseName").Text = "Plant B";
                        typeof(frmDatabase).GetMethod("frmDatabase_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f, new KeyEventArgs(Keys.Return) });
                        Assert.Equal(BLShared.UIStatus.ModifyInProgress, f.CurrentStatus);
                        typeof(frmDatabase).GetField("_CurrentState", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, BLShared.UIStatus.None); }, () => Call(list, "cmdCreateNewDataFolder_Click"));

                    Select(folders, created);
                    WhileModal<frmSchema>(f => { Find<Control>(f, "txtFolderName").Text = "htrenamed"; Call(f, "cmdSave_Click"); }, () => Call(list, "cmdEditSchema_Click"));
                    Assert.False(folders.Items.Exists(created));

                    Select(folders, renamed);
                    Assert.Equal(renamed, DAShared.CurrentSchema);
                    Assert.Equal(new[] { "Plant A" }, Find<UltraListView>(list, "uvNodeList").Items.Select(i => i.Text).ToArray());

                    Call(list, "cmdDeleteSchema_Click");
                    Assert.False(new SysConfigBusinessLogic().IsSchemaNameExists(renamed));
                    Assert.Equal(initial, DAShared.CurrentSchema);
                    Assert.Equal(initial, DAShared.SessionSchema);
                }
            }
            finally
            {
                BLShared.DataFolderDeviceType = device;
                new SysConfigBusinessLogic().ForceDropSchemaCascade(new List<string> { created, renamed });
                DAShared.ConnectionSettings.Schema = initial;
                DAShared.SetSessionSchema(initial);
            }
        }

        // F12, answered Yes: the demo data fill the Demo tree of the data folder with its points and
        // readings; generating again replaces it rather than adding a second one.
        [Fact]
        public void GenerateDemoData_FillsTheDemoTreeOnce()
        {
            var logic = new BacResBusinessLogic();
            try
            {
                new NodeBusinessLogic().LoadDefaultDatabase(null); // the tree caches, as the main window loads them
                var old = new NodeBusinessLogic().RetrieveDatabase(BLShared.DemoDatabaseName);
                if (old != null) new NodeBusinessLogic().DeleteNode(old.NodeID.Value);
                long before = Db.Readings(DAShared.CurrentSchema); // other tests' readings
                Assert.True(logic.RestoreDemodataTreeStructureBackup());
                Assert.True(logic.RestoreDemodataTreeStructureBackup());
                var demo = new NodeBusinessLogic().ReloadAndRetrieveDatabases().Where(d => d.NodeName == BLShared.DemoDatabaseName).ToList();
                Assert.Single(demo);
                Assert.Equal(new[] { "Temperature", "Temperature", "Speed" }.OrderBy(n => n), Db.Strings(DAShared.CurrentSchema,
                    "WITH RECURSIVE t AS (SELECT node_id, node_name, node_key FROM {0}.tbl_mast_nodes WHERE node_id = @p0" +
                    " UNION ALL SELECT n.node_id, n.node_name, n.node_key FROM {0}.tbl_mast_nodes n JOIN t ON n.node_parentid = t.node_id) SELECT node_name FROM t WHERE node_key = 2 ORDER BY 1", demo[0].NodeID.Value));
                Assert.Equal(before + 12, Db.Readings(DAShared.CurrentSchema));
            }
            finally
            {
                var demo = new NodeBusinessLogic().RetrieveDatabase(BLShared.DemoDatabaseName);
                if (demo != null) new NodeBusinessLogic().DeleteNode(demo.NodeID.Value);
            }
        }

        // Copy tree structure in the data folder list (its handler has no control in the form's layout; the paste dialog of
        // the Import button takes the copy): the selected tree is copied with its points' sensors, also when the sensor cache
        // is not the folder's (as after a data folder change).
        [Fact]
        public void CopyTreestructure_CopiesTheSelectedTreeWithItsSensors()
        {
            var nodes = new NodeBusinessLogic();
            nodes.LoadDefaultDatabase(null); // the tree caches, as the main window loads them
            int db = nodes.SaveAndRetrieveDatabase("CopyTree", null).NodeID.Value;
            int pump = nodes.SaveAndRetrieveTreeNode(db, "Pump", "", new List<UltraWave_Suite.SystemImage.SysImage>(), null, NodeBusinessLogic.TreeNodeTypes340.None, Guid.Empty).NodeID.Value;
            nodes.SaveAndRetrieveCategory("Temperature", pump, "0x0903");
            try
            {
                using (var list = new frmNodeList(NodeBusinessLogic.TreeNodeTypes.Database, null))
                {
                    Call(list, "frmNodeList_Load");
                    Select(Find<UltraListView>(list, "uvNodeList"), db.ToString());
                    new UltraWave_Suite.Sensor.SensorBusinessLogic().ClearAllSensors();
                    WhileModal<Form>(f => { }, () => Call(list, "cmdCopyTreestructure_Click"));
                    Assert.Equal("CopyTree", frmConvertTreestructure.m_TreeStructure.DatabaseNode.NodeName);
                    Assert.Equal("0x0903", frmConvertTreestructure.m_TreeStructure.CategoryList.Single().CategoryDetail.CategorySensor.SoftID);
                }
            }
            finally
            {
                frmConvertTreestructure.m_TreeStructure = null;
                nodes.DeleteNode(db);
            }
        }

        // Update in the data folder list (frmDatabase in edit mode) renames a tree of a 2xx data folder with the folder's own
        // device, whose icon it stores (the 340 was forced, and the 340 icon stored).
        [Fact]
        public void UpdateTree_InA2xxDataFolder_KeepsTheFoldersDevice()
        {
            var nodes = new NodeBusinessLogic();
            nodes.LoadDefaultDatabase(null); // the tree caches, as the main window loads them
            int db = nodes.SaveAndRetrieveDatabase("EditTree", null).NodeID.Value;
            try
            {
                nodes.ReloadAndRetrieveDatabases(); // as the list shows its trees
                Assert.True(new SysConfigBusinessLogic().RetrieveSchemaList().Single(s => s.SchemaCode == DAShared.SessionSchema).GARRALIA2XXSchema);
                using (var frm = new frmDatabase(BLShared.UIModes.EditEntry, db, DAShared.SessionSchema))
                {
                    Call(frm, "frmDatabase_Load");
                    Assert.True(Find<RadioButton>(frm, "GARRALIA2XXBtn").Checked);
                    Find<Control>(frm, "txtDatabaseName").Text = "EditTree2";
                    Call(frm, "cmdSave_Click");
                    Assert.Equal(BLShared.UIStatus.Completted, frm.CurrentStatus);
                }
                Assert.Equal("EditTree2", nodes.RetrieveDatabase(db).NodeName);
            }
            finally
            {
                nodes.DeleteNode(db);
            }
        }

        // Database settings (behind the trial check): the form shows the stored settings; Apply's steps (service, test
        // connection, initialise) store them for the next start; a wrong password fails the test connection.
        // A new data folder set up so (New database ticked) in an empty new database gets every version step, the report
        // tables (step 47) too; the stored settings build a connection on its schema.
        [Fact]
        public void DatabaseSettings_TestConnectionAndStoreTheSettings()
        {
            string file = UltraWave_Suite.Base_Classes.XML.XMLAppConfig.m_FileName, saved = System.IO.File.ReadAllText(file);
            string initial = DAShared.SessionSchema, schema = LicenseLogic.p_SerialNumber + "_htsetup", newDb = DatabaseFixture.DatabaseName + "_new";
            DatabaseFixture.Admin("CREATE DATABASE " + newDb);
            var c = DAShared.ConnectionSettings;
            var database = DAShared.GetDatabase();
            try
            {
                using (var form = new frmDbSetup(true))
                {
                    Call(form, "frmDbSetup_Load");
                    string host = Find<Control>(form, "txtServerHost").Text, port = Find<Control>(form, "mTxtServerPort").Text, db = Find<Control>(form, "txtDBName").Text,
                        user = Find<Control>(form, "txtUserName").Text, password = Find<Control>(form, "txtPassword").Text;
                    Assert.Equal(new[] { c.ServerHost, c.ServerPort, c.Database, c.UserName, c.Password }, new[] { host, port, db, user, password });

                    Assert.True(DbSetupBusinessLogic.ValidateService(host));
                    Assert.False(DbSetupBusinessLogic.ValidateServerConnection(host, port, db, user, password + "x", out string error));
                    Assert.NotEqual(string.Empty, error);
                    Assert.True(DbSetupBusinessLogic.ValidateServerConnection(host, port, db, user, password, out error));
                    Assert.True(new DbSetupBusinessLogic(DbSetupBusinessLogic.SetupTypes.InitDatabase, c.Provider, host, port, newDb, schema, user, password).ForceInitializeDatabase());
                }
                Assert.Contains("tbl_mast_reportpictures", Db.Counts(schema).Keys);
                DBConnection read = new DBConnection();
                new UltraWave_Suite.Base_Classes.XML.XMLAppConfig().LoadDataBaseParameters(ref read);
                Assert.Equal(new[] { c.Provider, c.ServerHost, c.ServerPort, newDb, c.UserName, c.Password, schema },
                    new[] { read.Provider, read.ServerHost, read.ServerPort, read.Database, read.UserName, read.Password, read.Schema });
                using (var conn = new NpgsqlConnection(read.BuildConnectionString(schema)))
                using (var cmd = new NpgsqlCommand("SELECT current_schema()", conn))
                {
                    conn.Open();
                    Assert.Equal(schema, cmd.ExecuteScalar());
                }
            }
            finally
            {
                System.IO.File.WriteAllText(file, saved);
                // the program restarts after new settings; here the session's connection is put back
                DAShared.CreateDatabase(c);
                DAShared.RegisterDatabase(database, false);
                DAShared.SetSessionSchema(initial);
                NpgsqlConnection.ClearAllPools();
                DatabaseFixture.Admin("DROP DATABASE IF EXISTS " + newDb + " WITH (FORCE)");
                BLShared.ReadCurrentVersion();
            }
        }

        /// <summary>In the data folder list, Database > New: a data folder for the 340 with one tree (frmDatabase).</summary>
        internal static void NewDataFolder(frmNodeList list, string folder, string tree)
        {
            Call(list, "frmNodeList_Load");
            WhileModal<frmDatabase>(f => { Find<Control>(f, "ucSchema").Text = folder; Find<Control>(f, "txtDatabaseName").Text = tree;
                Find<RadioButton>(f, "GARRALIA340Btn").Checked = true; Call(f, "cmdSave_Click"); }, () => Call(list, "cmdCreateNewDataFolder_Click"));
        }

        internal static void Call(object target, string method)
        {
            try { target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, new object[] { null, EventArgs.Empty }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        internal static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        static void Select(UltraListView list, string key)
        {
            list.SelectedItems.Clear();
            list.SelectedItems.Add(list.Items[key]);
        }

        /// <summary>Runs open (which shows a T as a dialog) and acts in the dialog once it is shown.</summary>
        internal static void WhileModal<T>(Action<T> act, Action open) where T : Form
        {
            Exception failure = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    timer.Stop();
                    try { act(dialog); } catch (Exception x) { failure = x; }
                    if (dialog.Visible) dialog.Close();
                };
                timer.Start();
                open();
            }
            if (failure != null) throw failure;
        }
    }

    /// <summary>Reads a data folder's tables for the checks.</summary>
    internal static class Db
    {
        static NpgsqlConnection Open()
        {
            var conn = new NpgsqlConnection(DAShared.ConnectionSettings.BuildConnectionString(DAShared.CurrentSchema));
            conn.Open();
            return conn;
        }

        public static List<string> Strings(string schema, string sql, params object[] values)
        {
            var result = new List<string>();
            using (var conn = Open())
            using (var cmd = new NpgsqlCommand(string.Format(sql, "\"" + schema + "\""), conn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("p" + i, values[i]);
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read()) result.Add(Convert.ToString(reader[0]));
            }
            return result;
        }

        /// <summary>Row count of each table of the schema.</summary>
        public static Dictionary<string, long> Counts(string schema)
        {
            var counts = new Dictionary<string, long>();
            foreach (string table in Strings(schema, "SELECT table_name FROM information_schema.tables WHERE table_type = 'BASE TABLE' AND table_schema = @p0", schema))
                counts[table] = long.Parse(Strings(schema, "SELECT count(*) FROM {0}.\"" + table + "\"")[0]);
            return counts;
        }

        public static long Readings(string schema) => Counts(schema).Where(t => UltraWave_Suite.Measurement.MeasurementDataAccess.TableNames.Contains(t.Key)).Sum(t => t.Value);
    }
}
