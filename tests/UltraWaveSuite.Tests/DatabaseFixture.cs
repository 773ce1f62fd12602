/*
 * Runs the program's own start-up against a throwaway PostgreSQL database, shared by every test
 * class in the "Database" collection. The constructor drops and recreates the database, writes a
 * settings file that points at it, and then makes the same calls in the same order as program
 * start. Dispose releases pooled connections and drops the database. Admin runs its statements
 * through a separate connection to the server's maintenance database.
 */
using System;
using System.IO;
using Npgsql;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.DatabaseSetup;
using Xunit;

namespace UltraWaveSuite.Tests
{
    /// <summary>
    /// A fresh PostgreSQL database (uws_test_&lt;process id&gt;, dropped at the end, so that runs side by side keep apart) with the program's settings file pointing at it, set up by
    /// the program's own start steps (Program.Main: settings read, connection, data folder prepared).
    /// </summary>
    public class DatabaseFixture : IDisposable
    {
        /// <summary>
        /// Static, so the constructor, Dispose and any test all use the same name for the whole
        /// process.
        /// </summary>
        public static readonly string DatabaseName = "uws_test_" + System.Diagnostics.Process.GetCurrentProcess().Id;

        public DatabaseFixture()
        {
            string password = Environment.GetEnvironmentVariable("PGPASSWORD") ?? "postgres";
            // Dropping first clears a database left behind by an earlier run that had the same
            // process id.
            Admin("DROP DATABASE IF EXISTS " + DatabaseName + " WITH (FORCE)", "CREATE DATABASE " + DatabaseName);

            string folder = Path.Combine(Path.GetTempPath(), DatabaseName);
            Directory.CreateDirectory(folder);
            string settings = Path.Combine(folder, "appConfig.xml");
            File.WriteAllText(settings, "<UltraWaveAnalysisConfiguration><DatabaseParameters><Provider>PostGreSQL</Provider>"
                + "<ServerHost>localhost</ServerHost><ServerPort>5432</ServerPort><UserName>postgres</UserName><Password>" + password
                + "</Password><Database>" + DatabaseName + "</Database><Schema></Schema><SslMode>Disable</SslMode></DatabaseParameters></UltraWaveAnalysisConfiguration>");
            // This must be set before DAShared.ReadConnection, so that the connection is read from
            // this file.
            UltraWave_Suite.Base_Classes.XML.XMLAppConfig.m_FileName = settings;

            // as Program.Main does
            DAShared.ReadConnection();
            Assert.True(DAShared.CreateDatabase());
            BLShared.MovePublicSchemaToDefault();
            DAShared.SetSessionSchema(DAShared.SessionSchema);
            // Tables are built or updated only when the setup check reports that they are needed.
            if (new DbSetupDataAccess().InitializeDatabaseNeeded())
            {
                DbSetupBusinessLogic.InitializeAndUpdateDatabase();
            }
            BLShared.ReadCurrentVersion();
        }

        public void Dispose()
        {
            // Empties the connection pools first, so no idle connection of this process is still
            // open on the database being dropped.
            NpgsqlConnection.ClearAllPools();
            Admin("DROP DATABASE IF EXISTS " + DatabaseName + " WITH (FORCE)");
        }

        /// <summary>
        /// This connects to the "postgres" database because a database can't be dropped over a
        /// connection to itself. Each statement runs as its own command because PostgreSQL refuses
        /// DROP DATABASE inside the implicit transaction of a multi-statement string.
        /// </summary>
        internal static void Admin(params string[] statements)
        {
            using (var admin = new NpgsqlConnection("Host=localhost;Username=postgres;Password=" + (Environment.GetEnvironmentVariable("PGPASSWORD") ?? "postgres") + ";Database=postgres;SslMode=Disable"))
            {
                admin.Open();
                foreach (string sql in statements)
                {
                    using (var cmd = new NpgsqlCommand(sql, admin)) cmd.ExecuteNonQuery();
                }
            }
        }
    }

    /// <summary>
    /// Test classes marked [Collection("Database")] share one DatabaseFixture instance and don't
    /// run in parallel with each other.
    /// </summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
