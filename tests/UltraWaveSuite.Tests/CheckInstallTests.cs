using System;
using System.Diagnostics;
using System.IO;
using CheckInstall.Base_Classes.License;
using CheckInstall.Base_Classes.XML;
using Xunit;

namespace UltraWaveSuite.Tests
{
    // The migration drops and restores the objects of the database "postgres": no other test runs meanwhile.
    [CollectionDefinition("CheckInstall", DisableParallelization = true)]
    public class CheckInstallCollection
    {
    }

    [Collection("CheckInstall")]
    public class CheckInstallTests
    {
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "CheckInstallTests");

        // The old server's data is backed up with pg_dump and restored on the new server.
        [Fact]
        public void Install_MovesTheOldServersDataToTheNewServer()
        {
            // pg_dump and pg_restore take the password from here (the one that .ci/run sets)
            Environment.SetEnvironmentVariable("PGPASSWORD", Environment.GetEnvironmentVariable("PGPASSWORD") ?? "postgres");
            Psql("DROP SCHEMA IF EXISTS checkinstall_test CASCADE; CREATE SCHEMA checkinstall_test;"
                + " CREATE TABLE checkinstall_test.plant (id int, name text); INSERT INTO checkinstall_test.plant VALUES (1, 'Pump 1'), (2, 'Fan 2');");
            string tableBefore = Psql("SELECT 'checkinstall_test.plant'::regclass::oid");

            CheckInstallHost.Program.Migrate(Folder);

            Assert.True(new FileInfo(Path.Combine(Folder, "Setup files", "migration.backup")).Length > 0);
            Assert.False(Directory.Exists(Path.Combine(Folder, "PostgreSQL", "8.3", "bin")));
            // the table was dropped and created again by the restore, with its rows
            Assert.NotEqual(tableBefore, Psql("SELECT 'checkinstall_test.plant'::regclass::oid"));
            Assert.Equal("1|Pump 1\n2|Fan 2", Psql("SELECT id, name FROM checkinstall_test.plant ORDER BY id"));
            Psql("DROP SCHEMA checkinstall_test CASCADE");
        }

        // A licence file of this machine whose licence code is refused leaves the program in trial mode.
        [Fact]
        public void LicenceCheck_RefusedCode_LeavesTrialMode()
        {
            int hardwareCode;
            new LicenseEncrypt().GenerateHardwareCode(out hardwareCode);
            string file = Path.Combine(Folder, "license_uas2.xml");
            Directory.CreateDirectory(Folder);
            File.WriteAllText(file, "<UltraWaveAnalysisConfiguration><LicenseParameters><Serial>123456</Serial><HardwareCode>" + hardwareCode
                + "</HardwareCode></LicenseParameters><AnalysisLicenseParameters><AnalysisLicense>987654</AnalysisLicense></AnalysisLicenseParameters></UltraWaveAnalysisConfiguration>");

            Assert.False(new LicenseLogic(file).CheckActiveLicence());
            Assert.Equal("123456", LicenseLogic.p_SerialNumber);
            Assert.False(LicenseLogic.p_BearingDatabaseOption);
            Assert.Equal(string.Empty, LicenseLogic.p_LicenseNumber);
            XMLLicenseInfo licenceFile = new XMLLicenseInfo(file);
            licenceFile.OpenDocument();
            Assert.Equal(987654, licenceFile.LoadLicenceNo());
        }

        // The instrument's connection (network mode, address) is stored and read back.
        [Fact]
        public void DeviceConnection_StoredAddress_IsReadBack()
        {
            string file = Path.Combine(Folder, "deviceConnection.xml");
            File.Delete(file);
            Assert.False(new XMLDeviceConnection(file).LoadSDTDeviceIP());

            new XMLDeviceConnection(file).StoreSDTDeviceIP(false, "127.0.0.1");

            XMLDeviceConnection connection = new XMLDeviceConnection(file);
            Assert.True(connection.LoadGARRALIADeviceIP());
            Assert.Equal("127.0.0.1", connection.CustomIP);
            Assert.False(connection.usbMode);
        }

        private static string Psql(string sql)
        {
            using (Process psql = new Process())
            {
                psql.StartInfo.UseShellExecute = false;
                psql.StartInfo.RedirectStandardOutput = true;
                psql.StartInfo.FileName = "psql";
                psql.StartInfo.Arguments = "-h localhost -U postgres -d postgres -v ON_ERROR_STOP=1 -qAt -c \"" + sql + "\"";
                psql.Start();
                string output = psql.StandardOutput.ReadToEnd().Trim();
                psql.WaitForExit();
                Assert.Equal(0, psql.ExitCode);
                return output;
            }
        }
    }
}
