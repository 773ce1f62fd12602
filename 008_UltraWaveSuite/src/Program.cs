using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using CheckInstall.Base_Classes.License;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Base_Classes.XML;
using UltraWave_Suite.Database;
using UltraWave_Suite.DatabaseSetup;
using UltraWave_Suite.Logger;

namespace UltraWave_Suite
{
    /// <summary>
    /// The start: one instance, the splash, the licence (none valid: trial mode), the settings
    /// file, the database (its settings form when it can't be reached), the schema created or
    /// updated, then the main window.
    /// </summary>
    public static class Program
    {
        private static SplashLogger _Splash;

        [STAThread]
        public static void Main()
        {
            bool firstInstance;
            using (Mutex singleInstance = new Mutex(true, "UltraWave_Suite_SingleInstance", out firstInstance))
            {
                // A restart (logout, language) starts the new instance before the old one ends.
                if (!firstInstance)
                {
                    try
                    {
                        firstInstance = singleInstance.WaitOne(TimeSpan.FromSeconds(10));
                    }
                    catch (AbandonedMutexException)
                    {
                        firstInstance = true;
                    }
                }
                if (!firstInstance)
                {
                    MessageBox.Show(Application.ProductName + " is already running.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Without a handler Mono ends the message loops on an exception out of an event handler (its
                // Environment.UserInteractive is false); the error dialog shows and the program goes on, as on Windows.
                Application.ThreadException += (sender, e) =>
                {
                    if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort) Application.Exit();
                };
                SetLanguage();

                _Splash = new SplashLogger();
                Log.Instance.AddLogger(_Splash);
                try
                {
                    Log.Instance.LogMsg("Checking the licence...", Log.Level.SplashStatus);
                    LicenseLogic licence = new LicenseLogic();
                    if (licence.CheckActiveLicence())
                    {
                        Log.Instance.LogMsg("Licence " + LicenseLogic.p_LicenseNumber, Log.Level.SplashLicence);
                    }
                    else
                    {
                        Log.Instance.LogMsg("Trial mode: no valid licence", Log.Level.SplashLicence);
                    }

                    Log.Instance.LogMsg("Reading the settings...", Log.Level.SplashStatus);
                    DAShared.ReadConnection();
                    if (!ConnectDatabase())
                    {
                        CloseSplash();
                        return;
                    }

                    Log.Instance.LogMsg("Preparing the data folder " + DAShared.SessionSchema + "...", Log.Level.SplashStatus);
                    PrepareDataFolder();
                    Log.Instance.LogMsg("Opening...", Log.Level.SplashStatus);
                }
                catch (Exception ex)
                {
                    Log.Instance.LogMsg("Start failed: " + ex, Log.Level.Error);
                    CloseSplash();
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Application.Run(new MainForm());
            }
        }

        /// <summary>The splash goes when the main window shows (or the start ends).</summary>
        public static void CloseSplash()
        {
            if (_Splash != null)
            {
                Log.Instance.RemoveLogger(_Splash);
                _Splash = null;
            }
        }

        /// <summary>The UI language of the settings file; the PC's when none is stored.</summary>
        private static void SetLanguage()
        {
            string language = null;
            if (new XMLAppConfig().LoadLanguage(ref language))
            {
                try
                {
                    BLShared.CurrentCulture = new CultureInfo(language);
                    BLShared.CurrentUICulture = BLShared.CurrentCulture;
                    Thread.CurrentThread.CurrentUICulture = BLShared.CurrentUICulture;
                }
                catch (CultureNotFoundException ex)
                {
                    Log.Instance.LogMsg("Unknown language " + language + ": " + ex.Message, Log.Level.Warning);
                }
            }
        }

        /// <summary>
        /// Connects with the settings file's parameters; when that fails the database settings
        /// form is shown until a connection works. False when the user gives up.
        /// </summary>
        private static bool ConnectDatabase()
        {
            while (true)
            {
                try
                {
                    DAShared.CreateDatabase();
                    if (DAShared.CheckDatabaseConnection())
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Log.Instance.LogMsg("Database connection failed: " + ex.Message, Log.Level.Error);
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // without a connection the form can't list the schemas: it starts from the settings file and the default schema
                using frmDbSetup setup = new frmDbSetup(false);
                setup.ShowDialog();
                if (setup.CurrentStatus != BLShared.UIStatus.Completted)
                {
                    return false;
                }
                DAShared.ReadConnection();
            }
        }

        /// <summary>
        /// Creates the data folder's tables on first use, otherwise brings them to this program's
        /// version.
        /// </summary>
        private static void PrepareDataFolder()
        {
            BLShared.MovePublicSchemaToDefault();
            DAShared.SetSessionSchema(DAShared.SessionSchema);
            DbSetupDataAccess dataAccess = new DbSetupDataAccess();
            if (dataAccess.InitializeDatabaseNeeded())
            {
                DbSetupBusinessLogic.InitializeAndUpdateDatabase();
            }
            else
            {
                BLShared.ReadCurrentVersion();
                DbSetupBusinessLogic.NewVersionUpdates(false);
            }
            BLShared.ReadCurrentVersion();
        }
    }
}
