using System;
using CheckInstall.Base_Classes.XML;

namespace UltraWave_Suite.Base_Classes.XML
{
    /// <summary>
    /// The info file of a 340 instrument (device.xml in the UAS folder once downloaded): the
    /// fields of every device plus the versions of its update package, library, server, database
    /// and bluetooth module.
    /// </summary>
    public class XMLDevice340Info : XMLDeviceInfo
    {
        public XMLDevice340Info()
            : base(BLShared.GetUASFolder() + "\\device.xml")
        {
        }

        public XMLDevice340Info(string filename)
            : base(filename)
        {
        }

        public string p_updatePackageFullVersionStr { get; set; }
        public int p_updatePackageVersion { get; set; }
        public string p_libsdtVersion { get; set; }
        public string p_garralia280serverVersion { get; set; }
        public string p_db_garralia280Version { get; set; }
        public string p_db_sdt280SubVersion { get; set; }
        public string p_bluetooth_version { get; set; }

        /// <summary>Reads the common fields, then the 340 ones; a missing tag leaves null (0 for the package version).</summary>
        public new void LoadDeviceInfo()
        {
            base.LoadDeviceInfo();
            try
            {
                p_updatePackageFullVersionStr = ReadElement("UpdatePackageVersion");
                int version;
                // "12.3" counts as package version 12.
                string major = (p_updatePackageFullVersionStr ?? string.Empty).Split('.')[0];
                p_updatePackageVersion = int.TryParse(major, out version) ? version : 0;
                p_libsdtVersion = ReadElement("LibraryVersion");
                p_garralia280serverVersion = ReadElement("ServerVersion");
                p_db_garralia280Version = ReadElement("DatabaseVersion");
                p_db_sdt280SubVersion = ReadElement("DatabaseSubVersion");
                p_bluetooth_version = ReadElement("BluetoothVersion");
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading 340 device information: " + ex.Message, Log.Level.Error);
            }
        }
    }
}
