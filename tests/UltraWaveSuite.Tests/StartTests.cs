using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.DatabaseSetup;
using UltraWave_Suite.SystemConfig;
using Xunit;

namespace UltraWaveSuite.Tests
{
    [Collection("Database")]
    public class StartTests
    {
        // Job 1: the start reads the settings, connects, creates the data folder's schema at the program's version.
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
    }
}
