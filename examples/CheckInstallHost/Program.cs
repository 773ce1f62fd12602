// Example host of the installer's custom action (001_CheckInstall). Mono's installutil leaves the
// installer Context null and passes no /targ, so this host does the installer host's part and no
// more: it sets the Context with /targ=<folder> and calls Install and Commit. Before that it puts
// the old database server in place as the custom action expects to find it (its service key in
// Mono's registry, its folder with the uninstaller) and fills "Setup files" with the stand-in setup
// programs (this exe under their names, see SetupStandIns).
// Run: MONO_IOMAP=all PGPASSWORD=postgres mono CheckInstallHost.exe [folder]
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using CheckInstall;
using Microsoft.Win32;

namespace CheckInstallHost
{
    public static class Program
    {
        public const string OldServiceKey = @"System\CurrentControlSet\Services\pgsql-8.3";

        public static int Main(string[] args)
        {
            string name = Path.GetFileNameWithoutExtension(typeof(Program).Assembly.Location);
            if (name != "CheckInstallHost")
                return SetupStandIns.Run(name, args);

            string folder = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "CheckInstallHost"));
            Migrate(folder);
            Console.WriteLine("Data moved to the new server; backup: " + Path.Combine(folder, "Setup files", "migration.backup"));
            return 0;
        }

        /// <summary>
        /// Runs the custom action's Install and Commit with /targ=folder; the backup is written to
        /// folder/Setup files/migration.backup.
        /// </summary>
        public static void Migrate(string folder)
        {
            string setupFiles = Path.Combine(folder, "Setup files");
            string fix = Path.Combine(setupFiles, "Postgresql_8.3_fix");
            string oldServer = Path.Combine(folder, "PostgreSQL", "8.3");
            string exe = typeof(Program).Assembly.Location;
            Directory.CreateDirectory(fix);
            Directory.CreateDirectory(Path.Combine(oldServer, "bin"));
            File.Delete(Path.Combine(setupFiles, "migration.backup"));

            foreach (string setupProgram in new[] { "pg_dump.exe", "pg_restore.exe", "postgresql-8.4.9.exe" })
                File.Copy(exe, Path.Combine(setupFiles, setupProgram), true);
            // the uninstaller's data file names the service it removes
            foreach (string dir in new[] { fix, oldServer })
            {
                File.Copy(exe, Path.Combine(dir, "unins000.exe"), true);
                File.WriteAllText(Path.Combine(dir, "unins000.dat"), OldServiceKey);
            }
            File.WriteAllText(Path.Combine(oldServer, "bin", "postgres.exe"), "old server");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(OldServiceKey))
            {
                key.SetValue("ImagePath", "\"" + oldServer + Path.DirectorySeparatorChar + @"bin\postgres.exe"" -D """ + oldServer + Path.DirectorySeparatorChar + @"data""");
            }

            try
            {
                using (Installer1 installer = new Installer1())
                {
                    // the installer host's part, /targ=<folder>\ : Mono's InstallContext keeps the
                    // '/' in a parsed key, so the parameter is set by its name; the folder ends with
                    // this machine's separator (Installer1 also starts its programs in that folder)
                    installer.Context = new InstallContext();
                    installer.Context.Parameters["targ"] = folder + Path.DirectorySeparatorChar;
                    Hashtable state = new Hashtable();
                    installer.Install(state);
                    installer.Commit(state);
                }
            }
            catch
            {
                // a failed run leaves no old service behind for the next installutil run (the
                // uninstaller may have removed it already)
                try { Registry.LocalMachine.DeleteSubKeyTree(OldServiceKey, false); } catch (IOException) { }
                throw;
            }
        }
    }
}
