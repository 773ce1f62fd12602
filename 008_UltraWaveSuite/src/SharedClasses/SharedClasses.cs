// The program maker's shared library, with the members the program uses: the device families,
// the extranet codes, and where the instrument is reached.
using System;
using System.IO;
using CheckInstall.Base_Classes.XML;

namespace GARRALIA.SharedClasses.Enums
{
    /// <summary>The instrument families.</summary>
    public enum DeviceFamilyType
    {
        Unknown = 0,
        GARRALIA270 = 1,
        GARRALIA340 = 2,
        unknown = Unknown,
        SDT270 = GARRALIA270,
        SDT340 = GARRALIA340
    }

    /// <summary>The extranet the update requests go to.</summary>
    public enum Environment
    {
        LIVE,
        TEST
    }

    /// <summary>The software a request is made for (SU: this program).</summary>
    public enum SoftwareCode
    {
        SU
    }

    /// <summary>The software that wrote a device database's PC information.</summary>
    public enum SoftwareId
    {
        Unknown = 0,
        SU = 1
    }
}

namespace GARRALIA.SharedClasses.Helpers
{
    using GARRALIA.SharedClasses.Enums;

    public static class Utils
    {
        /// <summary>
        /// The instrument's address: the one stored in the device-connection setting, else this
        /// machine. Every family answers on the same address here.
        /// </summary>
        public static string GetDeviceIPAdresse(DeviceFamilyType family)
        {
            try
            {
                XMLDeviceConnection connection = new XMLDeviceConnection();
                if (connection.LoadSDTDeviceIP() && !string.IsNullOrEmpty(connection.CustomIP))
                {
                    return connection.CustomIP;
                }
            }
            catch (Exception ex)
            {
                CheckInstall.Log.Instance.LogMsg("Device address not read: " + ex.Message, CheckInstall.Log.Level.Error);
            }
            return "127.0.0.1";
        }

        /// <summary>
        /// The folder that holds what the instrument at this address holds:
        /// $UWS_DEVICE_ROOT/&lt;host&gt; (unset: &lt;local application data&gt;/UltraWave_Suite/Devices/&lt;host&gt;).
        /// </summary>
        public static string GetDeviceFolder(string host)
        {
            string root = System.Environment.GetEnvironmentVariable("UWS_DEVICE_ROOT");
            if (string.IsNullOrEmpty(root))
            {
                root = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "UltraWave_Suite", "Devices");
            }
            return Path.Combine(root, host ?? string.Empty);
        }

        /// <summary>A path on the instrument (e.g. /home/predmain.db) inside its folder.</summary>
        public static string GetDevicePath(string host, string remotePath)
        {
            string relative = (remotePath ?? string.Empty).Replace('\\', '/').TrimStart('/');
            return Path.Combine(GetDeviceFolder(host), relative.Replace('/', Path.DirectorySeparatorChar));
        }
    }
}

namespace GARRALIA.SharedClasses
{
    /// <summary>The device data a device update request carries.</summary>
    public class SDTDeviceInfo
    {
        public string EquipmentNumber;
        public string FirmwareVersion;
        public int UpdatePackageVersion;
    }
}
