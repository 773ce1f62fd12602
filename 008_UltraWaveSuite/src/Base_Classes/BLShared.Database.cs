using UltraWave_Suite.Base_Classes.XML;
using UltraWave_Suite.Database;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.SystemReference;

namespace UltraWave_Suite.Base_Classes
{
    public static partial class BLShared
    {
        /// <summary>
        /// Stores the chosen language in the settings file, read at the next start.
        /// </summary>
        public static void SaveStartConfiguration()
        {
            XMLAppConfig config = new XMLAppConfig();
            config.StoreLanguage(CurrentCulture.Name);
        }

        /// <summary>
        /// Reads the schema version of the current data folder into CurrentVersion. No stored
        /// version means Initial, an unreadable one the latest (as SysConfigDataAccess does).
        /// </summary>
        public static void ReadCurrentVersion()
        {
            SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
            string value = sysConfig.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.DatabaseVersion);
            int version;
            if (string.IsNullOrEmpty(value))
            {
                version = (int)UASVersions.Initial;
            }
            else if (!int.TryParse(value, out version))
            {
                version = LatestVersion;
            }
            CurrentVersion = (UASVersions)version;
        }

        /// <summary>
        /// An old installation kept its data in the schema "public": when public holds the
        /// program's tables and the default data folder does not exist yet, public becomes the
        /// default data folder. True when moved.
        /// </summary>
        public static bool MovePublicSchemaToDefault()
        {
            SysConfigDataAccess dataAccess = new SysConfigDataAccess();
            string defaultSchema = DAShared.DefaultSchemaName;
            if (dataAccess.IsConfigurationObjectExists("public") && !dataAccess.IsSchemaNameExists(defaultSchema))
            {
                return new SysRefBusinessLogic().MovePublicSchema(defaultSchema);
            }
            return false;
        }
    }
}
