// Stand-ins for the Windows setup programs that the custom action starts (the host copies this exe
// under their names): pg_dump.exe and pg_restore.exe hand on to this machine's PostgreSQL tools;
// unins000.exe removes the old server (its service key and its bin folder); postgresql-8.4.9.exe
// stands in for the new server's setup: the new server is this machine's PostgreSQL, and the setup
// succeeds once it accepts connections.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;

namespace CheckInstallHost
{
    internal static class SetupStandIns
    {
        public static int Run(string name, string[] args)
        {
            switch (name)
            {
                case "pg_dump":
                case "pg_restore":
                    // this machine's tools no longer know the old -i (ignore version); Windows paths
                    // get this machine's separator
                    return Start(name, string.Join(" ", args.Where(a => a != "-i").Select(a => "\"" + a.Replace('\\', '/') + "\"")));
                case "unins000":
                    return Uninstall();
                default:
                    for (int i = 0; i < 30; i++)
                    {
                        if (Start("pg_isready", "-q -h localhost") == 0)
                            return 0;
                        Thread.Sleep(1000);
                    }
                    return 1;
            }
        }

        private static int Uninstall()
        {
            string dir = Path.GetDirectoryName(typeof(SetupStandIns).Assembly.Location);
            string dat = Path.Combine(dir, "unins000.dat");
            if (!File.Exists(dat))
                return 1;
            Registry.LocalMachine.DeleteSubKeyTree(File.ReadAllText(dat).Trim(), false);
            if (Directory.Exists(Path.Combine(dir, "bin")))
                Directory.Delete(Path.Combine(dir, "bin"), true);
            return 0;
        }

        private static int Start(string fileName, string arguments)
        {
            using (Process process = new Process())
            {
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.FileName = fileName;
                process.StartInfo.Arguments = arguments;
                process.Start();
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
