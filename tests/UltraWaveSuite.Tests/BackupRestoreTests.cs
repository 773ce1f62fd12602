/*
 * Drives the program's backup, restore and import paths end to end against the test database. Each
 * test makes or loads a data folder (a schema named after the licence serial) and runs a form or
 * business-logic call that moves its data through a file in the temp folder. It then compares
 * table counts, reading totals and node names read back through Db. Every test records the session
 * schema first. In finally it drops the schemas it made, points ConnectionSettings and the session
 * back at that schema and deletes the file. Forms are driven through the reflection helpers Call
 * and Find, imported from DataFolderTests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CheckInstall.Base_Classes.License;
using UltraWave_Suite.BackupRestore;
using UltraWave_Suite.BackupRestore.UAS4;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Node;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.SystemReference;
using Xunit;
using static UltraWaveSuite.Tests.DataFolderTests;

namespace UltraWaveSuite.Tests
{
    /// <summary>
    /// Shares the Database collection with the other database tests, so xUnit runs these one at a
    /// time with them rather than in parallel against the same schemas.
    /// </summary>
    [Collection("Database")]
    public class BackupRestoreTests
    {
        /// <summary>
        /// Sorted names of the nodes whose node_key is 2. Db.Strings fills {0} with the quoted
        /// schema name; in the UAS4 test these are Speed, Temperature, Temperature.
        /// </summary>
        const string PointsSql = "SELECT node_name FROM {0}.tbl_mast_nodes WHERE node_key = 2 ORDER BY 1";

        // Behind the trial check: a data folder with a tree and readings is backed up through frmEntDatabase (pg_dump of its
        // schema; the dialog waits for the tool and the program goes on), renamed, and the backup restored as
        // frmEntDatabase does: the restored folder holds what the renamed one holds.
        [Fact]
        public void DataFolder_BackedUpAndRestoredUnderAnotherName_HoldsTheSameTreeAndReadings()
        {
            // frmDatabase stores a typed folder name with the serial in front, so htbackup becomes
            // <serial>_htbackup; renamed is where the source schema is moved after the backup.
            string initial = DAShared.SessionSchema, source = LicenseLogic.p_SerialNumber + "_htbackup", renamed = LicenseLogic.p_SerialNumber + "_htrenamed";
            string file = Path.Combine(Path.GetTempPath(), "htbackup.backup");
            // The device type is a static setting; it is kept so finally can put it back whatever
            // the forms set.
            var device = BLShared.DataFolderDeviceType;
            var logic = new BacResBusinessLogic();
            try
            {
                using (var form = new frmDatabase(BLShared.UIModes.NewDataFolder, initial))
                {
                    // The form is never shown, so its Load handler is called by hand to fill the
                    // controls before they are set.
                    Call(form, "frmDatabase_Load");
                    Find<Control>(form, "ucSchema").Text = "htbackup";
                    Find<Control>(form, "txtDatabaseName").Text = "Plant B";
                    Call(form, "cmdSave_Click");
                }
                new NodeBusinessLogic().LoadDefaultDatabase(null); // the tree caches, as the main window loads them
                Assert.True(logic.RestoreDemodataTreeStructureBackup());
                // Row count of every table before the backup, the baseline that both the renamed
                // and the restored schema must match.
                var before = Db.Counts(source);

                using (var form = new frmEntDatabase()) // Database › Backup: the data folder shown is the session's
                {
                    // The wait below ends when the form is no longer visible, so it has to be
                    // shown first.
                    form.Show();
                    Find<Control>(form, "txtBackupFilePath").Text = file;
                    Call(form, "cmdBackup_Click");
                    // Pumps the message loop for up to 60 seconds until the form hides; if time
                    // runs out first, the status check after it fails.
                    for (DateTime end = DateTime.Now.AddSeconds(60); form.Visible && DateTime.Now < end; Thread.Sleep(20))
                        Application.DoEvents();
                    Assert.Equal(BLShared.UIStatus.Completted, form.GetCurrentStatus);
                }
                // The renamed schema stays as the reference copy while the backup still holds the
                // data under the source name.
                Assert.True(new SysRefBusinessLogic().RenameSchema(source, renamed));
                // The file must list exactly one schema, the source, so the restore brings it back
                // under that name.
                Assert.Equal(new List<string> { source }, logic.GetShemaListFromBackupFile(file, out string error));
                // Clears the source name before the restore, so the restored objects do not meet
                // existing ones.
                new SysConfigBusinessLogic().ForceDropSchemaCascade(new List<string> { source });
                // The lambda gets an unstarted Process that RestoreSchemas starts; Run then waits
                // for it and fails unless the exit code is 0.
                Run(p => logic.RestoreSchemas(file, p, new List<string> { "uaslite_default" }));

                // Equal counts table by table in both schemas: the restore round trip and the
                // rename both kept every row.
                Assert.Equal(before, Db.Counts(source));
                Assert.Equal(before, Db.Counts(renamed));
                // The 12 readings are those the demo tree brings, as the demo data test also
                // counts.
                Assert.Equal(12, Db.Readings(source));
                Assert.Equal(Db.Strings(renamed, PointsSql), Db.Strings(source, PointsSql));
            }
            finally
            {
                BLShared.DataFolderDeviceType = device;
                new SysConfigBusinessLogic().ForceDropSchemaCascade(new List<string> { source, renamed });
                // Both the stored settings and the session are put back, so later tests start on
                // the schema this one started on.
                DAShared.ConnectionSettings.Schema = initial;
                DAShared.SetSessionSchema(initial);
                File.Delete(file);
            }
        }

        // Import UAS4 (behind the trial check): a UAS4 export (the shipped demo data) imports through frmImportUAS4 as a new
        // data folder with its tree, points and readings; the session stays on the folder it was on.
        [Fact]
        public void ImportUAS4_MakesADataFolderWithTheTreePointsAndReadings()
        {
            // The form adds the serial prefix to the typed name htuasfour, giving this schema.
            string initial = DAShared.SessionSchema, schema = LicenseLogic.p_SerialNumber + "_htuasfour";
            string file = Path.Combine(Path.GetTempPath(), "ht-uas4.xml");
            // Copies the demo data embedded in the program assembly to a temp file, since the form
            // reads from a file path.
            using (Stream resource = typeof(BacResBusinessLogic).Assembly.GetManifestResourceStream("UltraWave_Suite.Properties.Data.DemoData.xml"))
            using (FileStream output = File.Create(file))
                resource.CopyTo(output);
            try
            {
                new NodeBusinessLogic().LoadDefaultDatabase(null); // the tree caches, as the main window loads them
                using (var form = new frmImportUAS4())
                {
                    form.Show();
                    Find<Control>(form, "txtResFilePath").Text = file;
                    Find<Control>(form, "SchemaTxt").Text = "htuasfour";
                    // Calling the handler directly would skip the button's state, so the test
                    // checks that these inputs enable it.
                    Assert.True(Find<Control>(form, "cmdImport").Enabled);
                    Call(form, "cmdImport_Click");
                    Control done = Find<Control>(form, "CurrentPlantLabel");
                    DateTime end = DateTime.Now.AddSeconds(120);
                    // Waits up to 120 seconds for two things: the label to read Data Imported and
                    // CurrentSchema to equal the initial schema again.
                    while ((done.Text != "Data Imported" || DAShared.CurrentSchema != initial) && DateTime.Now < end)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.Equal("Data Imported", done.Text);
                    form.Close();
                }
                Assert.Equal(initial, DAShared.SessionSchema);
                Assert.True(new SysConfigBusinessLogic().IsSchemaValid(schema));
                // The query's ORDER BY puts Speed before the two Temperatures.
                Assert.Equal(new[] { "Speed", "Temperature", "Temperature" }, Db.Strings(schema, PointsSql));
                Assert.Equal(12, Db.Readings(schema));
            }
            finally
            {
                new SysConfigBusinessLogic().ForceDropSchemaCascade(schema);
                DAShared.ConnectionSettings.Schema = initial;
                DAShared.SetSessionSchema(initial);
                File.Delete(file);
            }
        }

        // Export tree structure measurement data XML, Import XML (behind the trial check): the current data folder's tree with
        // its readings is written to an XML file and the file restored as a new database node with the same tree and readings.
        [Fact]
        public void TreeStructureXML_ExportedWithReadingsAndImported_MakesASecondTreeWithTheReadings()
        {
            string initial = DAShared.SessionSchema, schema = LicenseLogic.p_SerialNumber + "_htxml";
            string file = Path.Combine(Path.GetTempPath(), "ht-tree.xml");
            // Walks down from the root node named Demo (parent -1) through all its descendants.
            // After the import there are two such roots, so every name comes out twice.
            const string TreeSql = "WITH RECURSIVE t AS (SELECT node_id, node_name FROM {0}.tbl_mast_nodes WHERE node_name = 'Demo' AND node_parentid = -1"
                + " UNION ALL SELECT n.node_id, n.node_name FROM {0}.tbl_mast_nodes n JOIN t ON n.node_parentid = t.node_id) SELECT node_name FROM t";
            var device = BLShared.DataFolderDeviceType;
            var logic = new BacResBusinessLogic();
            try
            {
                using (var form = new frmDatabase(BLShared.UIModes.NewDataFolder, initial))
                {
                    Call(form, "frmDatabase_Load");
                    Find<Control>(form, "ucSchema").Text = "htxml";
                    Find<Control>(form, "txtDatabaseName").Text = "Plant X";
                    Call(form, "cmdSave_Click");
                }
                new NodeBusinessLogic().LoadDefaultDatabase(null);
                Assert.True(logic.RestoreDemodataTreeStructureBackup());
                var names = Db.Strings(schema, TreeSql);
                Assert.Contains("Speed", names);

                // Writes the current database node's tree to the file; restoring it into the same
                // schema adds a second copy beside the first.
                Assert.True(logic.CreateXMLTreeStructureBackup(BLShared.CurrentDatabaseID.Value, file, true));
                Assert.True(logic.RestoreMeasurementsBackup(file));

                // Both sides are sorted because the recursive query gives no fixed order; the
                // expected list is each name of the first tree twice.
                Assert.Equal(names.Concat(names).OrderBy(n => n), Db.Strings(schema, TreeSql).OrderBy(n => n));
                // 24 = the 12 demo readings plus 12 in the imported copy.
                Assert.Equal(24, Db.Readings(schema));
            }
            finally
            {
                BLShared.DataFolderDeviceType = device;
                new SysConfigBusinessLogic().ForceDropSchemaCascade(schema);
                DAShared.ConnectionSettings.Schema = initial;
                DAShared.SetSessionSchema(initial);
                File.Delete(file);
            }
        }

        /// <summary>
        /// Hands a new Process to the start action, waits for it to exit and fails the test unless
        /// its exit code is 0.
        /// </summary>
        static void Run(Action<Process> start)
        {
            using (var process = new Process())
            {
                start(process);
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }
    }
}
