/*
 * Custom install actions that upgrade a local PostgreSQL 8.3 service to the bundled 8.4.9 setup.
 * Install first calls UninstallPostgreSQL_8_3_7, which dumps the postgres database with pg_dump
 * and runs the old uninstaller. Only if the old service was registered does Install go on to run
 * the new setup and then pg_restore the dump. Every external tool is run hidden and waited on, and
 * a failing exit code ends the install with InstallException. OnBeforeInstall holds a licence and
 * blacklist check behind a local flag. All paths are built from the "targ" context parameter by
 * plain concatenation, so that value must end with a path separator.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using CheckInstall.Logger;
using CheckInstall.Base_Classes.License;
using CheckInstall.Base_Classes;


namespace CheckInstall
{
    /// <summary>
    /// Summary description for Installer1.
    /// </summary>
    [RunInstaller(true)]
    public class Installer1 : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Folder name used to build the default licence path under the public Documents folder.
        /// </summary>
        private const string _CompanyLabel = "GARRALIA INTERNATIONAL";
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public Installer1()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #region customInstallerActions

        public bool UninstallPostgreSQL_8_3_7()
        {
            bool bFound = false;
            // Registry.GetValue returns null when the service key or its ImagePath value is
            // missing. That is the only test for whether the old version is installed.
            String Imagepath8_3 = (String)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\System\\CurrentControlSet\\Services\\pgsql-8.3", "ImagePath", null);
            if (Imagepath8_3 != null)
            {
                bFound = true;

                //should be in Program Files\PostgreSql\8.3\bin\postgres.exe

                Process pgDump = new Process();
                pgDump.StartInfo.UseShellExecute = false;
                pgDump.StartInfo.CreateNoWindow = true;
                pgDump.StartInfo.WorkingDirectory = Context.Parameters["targ"];
                pgDump.StartInfo.FileName = Context.Parameters["targ"] + @"Setup files\pg_dump.exe";
                // Produces a custom-format (-F c) dump of the postgres database into Setup
                // files\migration.backup. The path is quoted because it contains a space.
                pgDump.StartInfo.Arguments = @"-h localhost -U postgres -F c -i -v -f " + "\"" + Context.Parameters["targ"] + @"Setup files\migration.backup" + "\"" + " postgres";
                pgDump.Start();
                pgDump.WaitForExit();
                int exitPgDump = pgDump.ExitCode;
                // The install is aborted before anything is removed if the dump fails, so data is
                // never uninstalled without a backup.
                if (exitPgDump != 0)
                {
                    throw new InstallException("Installation has been cancelled because the backup of your data failed!");
                }

                // Expects an ImagePath that starts with a quote character and contains "bin\". For
                // "\"C:\Program Files\PostgreSQL\8.3\bin\..." the text "bin\" is at index 33, so
                // Substring(1, 32) yields "C:\Program Files\PostgreSQL\8.3\". Without "bin\",
                // IndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
                String Installpath8_3_7 = Imagepath8_3.Substring(1, Imagepath8_3.IndexOf(@"bin\") - 1);

                // The existing uninstaller and its data file are overwritten with copies from
                // Setup files\Postgresql_8.3_fix before being run. If unins000.exe is absent,
                // nothing is uninstalled, but the method still reports the version as found.
                if (File.Exists(Installpath8_3_7 + "unins000.exe"))
                {
                    File.Copy(Context.Parameters["targ"] + @"Setup files\Postgresql_8.3_fix\unins000.exe", Installpath8_3_7 + "unins000.exe", true);
                    File.Copy(Context.Parameters["targ"] + @"Setup files\Postgresql_8.3_fix\unins000.dat", Installpath8_3_7 + "unins000.dat", true);

                    Process pgRemove = new Process();
                    pgRemove.StartInfo.UseShellExecute = false;
                    pgRemove.StartInfo.CreateNoWindow = true;
                    pgRemove.StartInfo.WorkingDirectory = Context.Parameters["targ"];
                    pgRemove.StartInfo.FileName = Installpath8_3_7 + "unins000.exe";
                    pgRemove.Start();
                    pgRemove.WaitForExit();
                    int exitPgRemove = pgRemove.ExitCode;
                    if (exitPgRemove != 0)
                    {
                        throw new InstallException("Installation has been cancelled because the uninstallation of PostgreSQL 8.3.7 failed!");
                    }
                }
            }
            else
            {
                // postgres not installed at all
            }

            // True whenever the service key existed, so the caller continues with the new install
            // and the restore.
            return bFound;
        }

        public bool InstallPostgreSQL_8_4_9()
        {
            Process pgInstall = new Process();
            pgInstall.StartInfo.UseShellExecute = false;
            pgInstall.StartInfo.CreateNoWindow = true;
            pgInstall.StartInfo.WorkingDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.System);
            pgInstall.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            pgInstall.StartInfo.FileName = Context.Parameters["targ"] + @"Setup files\postgresql-8.4.9.exe";
            pgInstall.Start();
            pgInstall.WaitForExit();
            int exitPgInstall = pgInstall.ExitCode;
            // Exit code 2 is reported as a cancelled setup. Any other positive code counts as
            // failure, and zero or negative codes pass.
            if (exitPgInstall == 2)
            {
                throw new InstallException("PostgreSQL Setup has been cancelled!");
            }
            if (exitPgInstall > 0)
            {
                throw new InstallException("Install of PostgreSQL failed!");
            }

            return true;
        }

        public void RestoreMigrationBackup()
        {
            // Skips the restore when no dump file exists.
            if (!File.Exists(Context.Parameters["targ"] + @"Setup files\migration.backup"))
                return;

            Process pgRestore = new Process();
            pgRestore.StartInfo.UseShellExecute = false;
            pgRestore.StartInfo.CreateNoWindow = true;
            pgRestore.StartInfo.WorkingDirectory = Context.Parameters["targ"];
            pgRestore.StartInfo.FileName = Context.Parameters["targ"] + @"Setup files\pg_restore.exe";
            // -c drops existing objects before recreating them in the postgres database.
            pgRestore.StartInfo.Arguments = @" -h localhost -U postgres -c -d postgres -v " + "\"" + Context.Parameters["targ"] + @"Setup files\migration.backup" + "\"";
            pgRestore.Start();
            pgRestore.WaitForExit();
            int exitPgRestore = pgRestore.ExitCode;
            // Exit codes 0 and 1 both count as success. Any other code aborts the install.
            if (exitPgRestore != 0 && exitPgRestore != 1)
            {
                throw new InstallException("Installation has been cancelled because the restore of the migration backup failed!");
            }

        }


        protected void MyInstaller_Committed(object sender, InstallEventArgs e)
        {
            bool bCheckLicence = false;

            Console.WriteLine("");
            Console.WriteLine("Committed Event occured.");
            Console.WriteLine("");
           

        }


        #endregion customInstallerActions
        protected override void OnBeforeInstall(IDictionary savedState)
        {

            // The base handler runs before the licence check.
            base.OnBeforeInstall(savedState);
            bool bCheckLicence = false;

            if (bCheckLicence)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.DefaultExt = "xml";
                //
                Boolean defaultLicenceCorrect = false;
                // The default licence file is tried only when the installer context has
                // parameters.
                if (Context.Parameters.Count > 0)
                {
                    dlg.FileName = BLShared.GetAllUsersPublicFolder() + "\\Documents\\" + _CompanyLabel + "\\UAS\\license_uas2.xml";
                    if (File.Exists(dlg.FileName))
                    {
                        defaultLicenceCorrect = true;
                    }
                }
                if (!defaultLicenceCorrect)
                {
                    // Anything other than OK on this prompt stops the installation.
                    if (MessageBox.Show(@"Please specify where your UAS license file is located.",
                        "License is needed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk) != DialogResult.OK)
                    {
                        MessageBox.Show(@"License file not found.", "Installation stopped", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        throw new InstallException(@"Your are not allowed to install this setup version.");
                    }


                    // Re-opens the file dialog until the chosen file name ends with
                    // license_uas2.xml or the user cancels. Cancelling leaves the flag false,
                    // which leads to the final else branch.
                    while (!defaultLicenceCorrect && dlg.ShowDialog() == DialogResult.OK)
                    {
                        if (dlg.FileName.EndsWith(@"license_uas2.xml"))
                        {
                            defaultLicenceCorrect = true;
                            break;
                        }
                    }
                }
                if (defaultLicenceCorrect)
                {
                    Assembly thisExe;
                    thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                    System.IO.Stream file;
                    // Reads the embedded blacklist resource as text. If the resource is missing,
                    // the stream is null and the StreamReader constructor throws.
                    file = thisExe.GetManifestResourceStream("CheckInstall.Auth.xml");
                    StreamReader sr = new StreamReader(file);
                    string xmlStreamBlackList = sr.ReadToEnd();
                    sr.Close();
                    file.Close();

                    #region check licence
                    // 
                    // Check the licence
                    //
                    LicenseLogic licenceLogic = new LicenseLogic(dlg.FileName);
                    // A licence reported as inactive stops the installation.
                    if (!licenceLogic.CheckActiveLicence())
                    {
                        MessageBox.Show(@"You must have a valid Utranalysis Suite licence to install this update.", "Installation stopped", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        throw new InstallException("Your are not allowed to install this setup version.");
                    }
                    #endregion
                    String encrStream = xmlStreamBlackList;
                    // The serial number read through LicenseLogic is checked against the embedded
                    // list. A positive result stops the installation.
                    if (BLShared.IsBlackListed(LicenseLogic.p_SerialNumber, encrStream))
                    {
                        MessageBox.Show(@"You are not allowed to install this update.", "Installation stopped", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        throw new InstallException("Your are not allowed to install this setup version.");
                    }
                }
                else
                {
                    MessageBox.Show(@"License file not found.", "Installation stopped", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    throw new InstallException("Your are not allowed to install this setup version.");
                }
            }
        }
        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);
        }
        /// <summary>
        /// The base install runs first. The new version is installed and the dump restored only
        /// when an old installation was found, and the restore must follow the new install.
        /// </summary>
        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);

            if (UninstallPostgreSQL_8_3_7())
            {
                InstallPostgreSQL_8_4_9();
                RestoreMigrationBackup();
            }
        }

        public override void Rollback(IDictionary savedState)
        {
            try
            {
            }
            catch (Exception)
            {
            }
            // Hands the rollback to the base Installer.
            base.Rollback(savedState);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
