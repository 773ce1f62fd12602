/*
 * Updates an instrument from a package folder on this PC and reports progress through delegates
 * the caller supplies. Initialize stores the host and delegates in static fields that every later
 * call reads, and Reset clears them along with the 270 flags. PrepareDeviceUpdate decides whether
 * an update is due and, for the 270, sets the reboot and shutdown flags from the package's file
 * names. The ForceDeviceUpdate, start, reboot and shutdown methods each queue jobs on a modal
 * TransferForm. Run then shows that form and moves the main progress bar (range 3) to 3 on success
 * or 2 on failure.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CheckInstall.Base_Classes.XML;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Base_Classes.XML;
using UltraWave_Suite.Device.Synchronisation;

namespace UltraWave_Suite.Device.Update
{
    /// <summary>Reads update packages.</summary>
    public static class Helpers
    {
        /// <summary>
        /// The version of an update package: the number on its first line. -1 when the file can't
        /// be read or its first line is no number.
        /// </summary>
        public static int UpdatePackageVersion(string packageFile)
        {
            try
            {
                using (StreamReader reader = new StreamReader(packageFile))
                {
                    int version;
                    // "12" gives 12 and " 7 " gives 7; an empty file gives a null line, read as
                    // "", so -1, as "v7" does.
                    return int.TryParse((reader.ReadLine() ?? string.Empty).Trim(), out version) ? version : -1;
                }
            }
            catch (Exception ex)
            {
                // Read errors are logged, not thrown.
                Log.Instance.LogMsg("Update package version not read from " + packageFile + ": " + ex.Message, Log.Level.Error);
                return -1;
            }
        }
    }

    /// <summary>
    /// Updates the connected instrument from a package on this PC: the 340 gets updatePackage.self,
    /// the 270 the files of the package's GARRALIA270 folder (a kernel needs a reboot, a boot loader
    /// a power cycle). The copies and commands go through a TransferForm.
    /// </summary>
    public static class LocalUpdate
    {
        public delegate void ValueDelegate(int value);
        public delegate void TextDelegate(string text);

        private const string PackageName = "updatePackage.self";
        private const string Remote340Package = "/mnt/media/card/update/" + PackageName;
        private const string Remote270Folder = "/home/update/";

        private static string _Host;
        private static ValueDelegate _SetProgressMax;
        private static ValueDelegate _UpdateProgress;
        private static ValueDelegate _SetSubProgressMax;
        private static TextDelegate _SubStatus;
        private static ValueDelegate _UpdateSubProgress;

        /// <summary>
        /// The default ends in a backslash because the package name is appended to it directly; a
        /// path set by a caller needs one too, except in Package270Files, which uses Path.Combine.
        /// </summary>
        public static string p_UpdatePackageFilePath { get; set; } = DefaultPackagePath;
        public static bool p_GARRALIA270_ShutdownRequired { get; private set; }
        public static bool p_GARRALIA270_RebootRequired { get; private set; }

        private static string DefaultPackagePath
        {
            get { return Application.StartupPath + @"\Resources\" + @"updatePackage\"; }
        }

        /// <summary>The version of the package shipped with the program (0 when there is none).</summary>
        public static int EmbeddedUpdatePackgeVersion
        {
            get
            {
                string package = DefaultPackagePath + PackageName;
                // A package whose version can't be read counts as 0, not -1.
                return File.Exists(package) ? Math.Max(0, Helpers.UpdatePackageVersion(package)) : 0;
            }
        }

        public static void Reset()
        {
            _Host = null;
            _SetProgressMax = _UpdateProgress = _SetSubProgressMax = _UpdateSubProgress = null;
            _SubStatus = null;
            p_UpdatePackageFilePath = DefaultPackagePath;
            p_GARRALIA270_ShutdownRequired = false;
            p_GARRALIA270_RebootRequired = false;
        }

        public static void Initialize(string host, ValueDelegate setProgressMax, ValueDelegate updateProgress, ValueDelegate setSubProgressMax, TextDelegate subStatus, ValueDelegate updateSubProgress)
        {
            _Host = host;
            _SetProgressMax = setProgressMax;
            _UpdateProgress = updateProgress;
            _SetSubProgressMax = setSubProgressMax;
            _SubStatus = subStatus;
            _UpdateSubProgress = updateSubProgress;
        }

        /// <summary>
        /// Checks that an instrument is known and the package is there (340: of the requested
        /// version when one is given, and newer than the instrument's unless forced).
        /// </summary>
        public static bool PrepareDeviceUpdate(BLShared.DeviceType deviceType, XMLDeviceInfo deviceInfo, bool force, int reqUpdatePackageVersion = 0)
        {
            if (deviceInfo == null || string.IsNullOrEmpty(_Host))
            {
                Log.Instance.LogMsg("No device to update.", Log.Level.Error);
                return false;
            }
            // The main bar goes to step 1 of 3 here; Run later moves it to 2 or 3.
            _SetProgressMax?.Invoke(3);
            _UpdateProgress?.Invoke(1);
            if (deviceType == BLShared.DeviceType.GARRALIA340)
            {
                int version = Helpers.UpdatePackageVersion(p_UpdatePackageFilePath + PackageName);
                // With reqUpdatePackageVersion 0, any readable version passes; with 12, only
                // package version 12 does.
                if (version < 0 || (reqUpdatePackageVersion > 0 && version != reqUpdatePackageVersion))
                {
                    Log.Instance.LogMsg("No update package of version " + reqUpdatePackageVersion + " in " + p_UpdatePackageFilePath, Log.Level.Error);
                    return false;
                }
                XMLDevice340Info info340 = deviceInfo as XMLDevice340Info;
                // Package 12 on an instrument reporting 11 returns true; on one reporting 12 it
                // returns false unless forced. Info that is not an XMLDevice340Info allows the
                // update.
                return force || info340 == null || version > info340.p_updatePackageVersion;
            }
            // Every device type other than the 340 takes the 270 path.
            string[] files = Package270Files();
            // The flags are recomputed on each call, so a package without these files clears them.
            p_GARRALIA270_RebootRequired = Array.Exists(files, f => Path.GetFileName(f) == "uImage");
            p_GARRALIA270_ShutdownRequired = Array.Exists(files, f => Path.GetFileName(f) == "u-boot.bin");
            // False when the folder is missing or empty.
            return files.Length > 0;
        }

        public static bool ForceDeviceUpdate_GARRALIA340()
        {
            // The stop runs first; the package copy's start and end on the transfer thread mark the send and the install.
            TransferForm transfer = new TransferForm(_Host, true, (src, dst, sent, total, message) => Sub("Sending update package", 3, 2), null, (src, dst, sent, total, message) => Sub("Installing update package", 3, 3));
            Sub("Stopping the device application", 3, 1);
            // Stop, upload and install are queued in that order, so the install runs on the newly
            // copied package.
            transfer.AddSystemCommandScp("/sbin/garralia280stop", false);
            transfer.AddUploadScpFile(p_UpdatePackageFilePath + PackageName, Remote340Package);
            transfer.AddSystemCommandScp("/sbin/garralia280update " + Remote340Package, false);
            return Run(transfer);
        }

        public static bool ForceDeviceUpdate_GARRALIA270(BLShared.DeviceType deviceType)
        {
            string[] files = Package270Files();
            // Each file's status is set as its copy starts on the transfer thread.
            TransferForm transfer = new TransferForm(_Host, true, (src, dst, sent, total, message) => Sub("Sending " + Path.GetFileName(src), files.Length, Array.IndexOf(files, src) + 1), null, null);
            // The running application is stopped before its files are replaced.
            transfer.AddGARRALIA270StopCommand();
            for (int i = 0; i < files.Length; i++)
            {
                transfer.AddUploadScpFile(files[i], Remote270Folder + Path.GetFileName(files[i]));
            }
            return Run(transfer);
        }

        public static bool Start270App()
        {
            TransferForm transfer = new TransferForm(_Host, true);
            // Run in the background so the command doesn't wait for the application to exit.
            transfer.AddCommandScp("/home/predmain", true);
            return Run(transfer);
        }

        public static void ShutDownGARRALIA270()
        {
            TransferForm transfer = new TransferForm(_Host, true);
            transfer.AddSystemCommandScp("/sbin/poweroff", false);
            // The result is not returned, but the main bar still goes to 2 or 3.
            Run(transfer);
        }

        public static void RebootGARRALIA270()
        {
            TransferForm transfer = new TransferForm(_Host, true);
            transfer.AddSystemCommandScp("/sbin/reboot", false);
            Run(transfer);
        }

        private static string[] Package270Files()
        {
            string folder = Path.Combine(p_UpdatePackageFilePath, "GARRALIA270");
            // Only top-level files are taken; subfolders are ignored.
            return Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
        }

        private static void Sub(string text, int max, int value)
        {
            // The maximum is set before the value so the bar can accept the value.
            _SetSubProgressMax?.Invoke(max);
            _SubStatus?.Invoke(text);
            _UpdateSubProgress?.Invoke(value);
        }

        private static bool Run(TransferForm transfer)
        {
            // The form is disposed when the dialog closes, even if reading the result throws.
            using (transfer)
            {
                // ShowDialog blocks until the form closes.
                transfer.ShowDialog();
                bool result = transfer.p_result;
                transfer.ClearFiles();
                _UpdateProgress?.Invoke(result ? 3 : 2);
                return result;
            }
        }
    }
}
