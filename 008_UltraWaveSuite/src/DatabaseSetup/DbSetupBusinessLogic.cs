/*
 * Sets up and checks the application's PostgreSQL database from connection details entered by the
 * user. The constructor packs those details into a DBConnection and, for an init setup, a data
 * access object. The init methods then check the connection, move the public schema, create the
 * objects, run the version steps and finally store the connection parameters through the XML
 * application config. The static members can also run on their own: the version steps record their
 * result in a shared flag, and the validation methods check the local PostgreSQL service or try a
 * connection, reporting problems by message box or out string.
 */
using System;
using System.Data.Common;
using System.ServiceProcess;

using Npgsql;

using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Base_Classes.XML;
using UltraWave_Suite.Database;
using UltraWave_Suite.Postgres;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.SystemImage;
namespace UltraWave_Suite.DatabaseSetup
{
    public class DbSetupBusinessLogic
    {
        #region Constructor And Other Private Declarations
		/// <summary>
		/// Localized message box texts, looked up by key with the current UI culture from BLShared.
		/// </summary>
		static System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.DatabaseSetup.DbSetupStrings", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Set only for InitDatabase setups; ForceInitializeDatabase and InitializeDatabase call
        /// it, so they need an object built with that type.
        /// </summary>
        private DbSetupDataAccess _DataAccess;
        private DBConnection _Connection;
		/// <summary>
		/// Static, so shared by every instance: holds the result of the last NewVersionUpdates call
		/// and stays false until one runs.
		/// </summary>
		static bool _DatabaseUpdated = false;

        /// <summary>
        /// Chooses in the constructor whether a data access object is created; ApplaySetting only
        /// keeps the connection so its settings can be stored.
        /// </summary>
        public enum SetupTypes
        {
            InitDatabase = 0,
            ApplaySetting = 1,
        }

        public DbSetupBusinessLogic(SetupTypes Type, string DbProvider, string ServerHostName, string ServerPort, string DatabaseName, string SchemaName, string DbUserName, string UserPassword)
        {
            try
            {
                _Connection = new DBConnection();
                _Connection.Provider = DbProvider;
                _Connection.ServerHost = ServerHostName;
                _Connection.ServerPort = ServerPort;
                _Connection.Database = DatabaseName;
                _Connection.Schema = SchemaName;
                _Connection.UserName = DbUserName;
                _Connection.Password = UserPassword;

                // Only an init setup gets data access; the connection details are kept either way
                // for ApplySettings.
                if (Type == SetupTypes.InitDatabase)
                {
                    _DataAccess = new DbSetupDataAccess(_Connection);
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error creating database object: " + ex.Message, Log.Level.Error);
                throw ex;
            }
        }
        #endregion

        #region Public Methods
        #region Database Initialize
        /// <summary>
        /// ForceInitDatabase - forces the system to initlalize database
        /// </summary>
        /// <returns></returns>
        public bool ForceInitializeDatabase()
        {
            try
            {
                bool retval = false;

                // When the connection check fails, false is returned without touching the schema.
                if (_DataAccess.CheckDatabaseConnection())
                {
                    if (BLShared.MovePublicSchemaToDefault())
                    {
                        Log.Instance.LogMsg("Moved public schema to default during ForceInitializeDatabase.", Log.Level.Verbose);
                    }

                    // The objects and then every version step (the report tables come in one), as
                    // InitializeDatabase sets a new data folder up.
                    if (InitializeAndUpdateDatabase())
                    {
                        // Settings are stored only after creation and the version steps succeed; a
                        // failure there leaves the result false.
                        retval = ApplySettings();
                    }
                }
                return retval;
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error creating database object: " + ex.Message, Log.Level.Error);
                throw ex;
            }

        }

        /// <summary>
        /// With ReInintAllowed false the database is left as it is and only the settings are
        /// stored, still after a working connection check. With true the public schema is moved
        /// first, and objects are created and updated only if the data access reports that an init
        /// is needed. Either way, a successful path ends in ApplySettings, whose true becomes the
        /// result.
        /// </summary>
        public bool InitializeDatabase(bool ReInintAllowed)
        {
            try
            {
                bool retval = false;
                

                if (_DataAccess.CheckDatabaseConnection())
                {
                    if (ReInintAllowed)
                    {
                        if (BLShared.MovePublicSchemaToDefault())
                        {
                            Log.Instance.LogMsg("Moved public schema to default during InitializeDatabase.", Log.Level.Verbose);
                        }

                        if (_DataAccess.InitializeDatabaseNeeded())
                        {
                            // Settings are stored only if object creation and the version steps
                            // succeed; otherwise the result is false.
                            if (InitializeAndUpdateDatabase())
                            {
                                retval = ApplySettings();
                            }
                        }
                        else
                        {
                            retval = ApplySettings();
                        }
                    }
                    else
                    {
                        retval = ApplySettings();
                    }
                }
                else
                {
                    retval = false;
                }
                return retval;
                
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error initializing database object: " + ex.Message, Log.Level.Error);
                throw ex;
            }


        }

        /// <summary>
        /// Creates the objects through a data access built without the instance connection, marks
        /// the shared current version as Initial, then runs the version steps as a new database; if
        /// creation fails the version steps are skipped and false is returned.
        /// </summary>
        public static bool InitializeAndUpdateDatabase()
        {
            try
            {
                bool bUpgradeDataBase = false;
                DbSetupDataAccess da = new DbSetupDataAccess();
                if (da.CreateDatabaseObjects())
                {
                    BLShared.CurrentVersion = BLShared.UASVersions.Initial;
                    bUpgradeDataBase = DbSetupBusinessLogic.NewVersionUpdates(true);
                }
                return bUpgradeDataBase;
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error initializing database object: " + ex.Message, Log.Level.Error);
                throw ex;
            }
        }

        public static bool NewVersionUpdates(bool initializeNewDatabase)
        {
            try
            {
                // Kept in the static flag so DatabaseUpdated can report it later.
                _DatabaseUpdated = DbSetupDataAccess.VersionUpdate();
                // Only an existing database gets missing alarm icons and the system image
                // repaired; a fresh one coming from InitializeAndUpdateDatabase skips this.
                if (initializeNewDatabase == false)
                {
                    SysConfigBusinessLogic.FixMissingAlarmIcons();
                    ImageBusinessLogic.FixMissingSystemImage();
                }
                return _DatabaseUpdated;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as an SDTException built from its message and this class
                // and method name; the caught exception object itself is not passed along.
                throw new SDTException(ex.Message, "DbSetupBusinessLogic", "NewVersionUpdates()");
            }
        }

        public static bool DatabaseUpdated 
        {
            get 
            {
                return _DatabaseUpdated;
            }
        }

        private bool ApplySettings()
        {
            try
            {
                // Uses the connection kept by the constructor.
                return ApplySettings(_Connection);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("storing database configuration parameters.", Log.Level.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Writes the connection parameters through XMLAppConfig; it returns true on success and
        /// otherwise logs and throws, so callers never get false from it.
        /// </summary>
        public static bool ApplySettings(DBConnection Connection)
        {
            try
            {
                XMLAppConfig n = new XMLAppConfig();
                n.StoreDataBaseParameters(Connection);
                Log.Instance.LogMsg(string.Format("frmDbSetup: Database connection was successful. Need to restart the Application"), Log.Level.Verbose);
                return true;
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("storing database configuration parameters.", Log.Level.Error);
                throw ex;
            }
        }
        #endregion
        #region Test Connections
        // validates the service on given host
        public static bool ValidateService(string HostName)
        {
            string hName = string.Empty;
            // Only a local host is checked; any other host name returns true at once, with no
            // service or connection check.
            if (DAShared.IsDBLocalhost(HostName))
            {
                // A local host name is replaced by this machine's name for the service manager
                // calls.
                hName = System.Windows.Forms.SystemInformation.ComputerName;
            }
            else
            {
                hName = HostName;
                return true;
            }
            try
            {
                if (!ServiceManager.CanListServices(hName))
                {
                    // no service manager here: the server counts when it answers on its port
                    return ServiceManager.IsPostreSQLServiceRunning(HostName);
                }
                // A null controller means no PostgreSQL service was found; an information message
                // is shown and false returned.
                ServiceController pgService = ServiceManager.PostgresService(hName);
                if (pgService != null)
                {
                    if (pgService.Status != ServiceControllerStatus.Running)
                    {
                        Log.Instance.LogMsg(string.Format("frmDbSetup: PostGreSQL Service is currently not running on the given host."), Log.Level.Error);
                        // The first message text has its literal backslash-n pairs turned into
                        // line breaks. Answering Yes tries to start the service and returns
                        // whether that worked; answering No returns false.
                        if (System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String1", BLShared.CurrentUICulture).Replace("\\n", "\n"), _ResManager.GetString("String2", BLShared.CurrentUICulture), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            if (ServiceManager.StartService(pgService))
                            {
                                Log.Instance.LogMsg(string.Format("frmDbSetup: PostGreSQL Service is sucessfully started on the given host."), Log.Level.Error);
                                return true;
                            }
                            else
                            {
                                Log.Instance.LogMsg(string.Format("frmDbSetup: PostGreSQL Service starts, failed on the given host."), Log.Level.Error);
                                System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String13", BLShared.CurrentUICulture), _ResManager.GetString("String14", BLShared.CurrentUICulture), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                                return false;
                            }
                        }
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String3", BLShared.CurrentUICulture), _ResManager.GetString("String4", BLShared.CurrentUICulture), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Any exception during the checks is shown to the user and reported as false
                // instead of being thrown.
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), _ResManager.GetString("String5", BLShared.CurrentUICulture), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return false;
            }
        }

        // Validates the given connection string can be connected or not.
        public static bool ValidateServerConnection(string ServerHostName, string ServerHostPort, string DatabaseName, string DbUserName, string UserPassword, out string error)
        {
            // Provider and schema are not set; only host, port, database, user and password go
            // into the test connection string.
            DBConnection Connection = new DBConnection();
            Connection.ServerHost = ServerHostName;
            Connection.ServerPort = ServerHostPort;
            Connection.Database = DatabaseName;
            Connection.UserName = DbUserName;
            Connection.Password = UserPassword;

            error = string.Empty;
            
            try
            {
                // Opening and closing at once is the whole test; reaching the return means the
                // server accepted the connection.
                DbConnection dbConn = new NpgsqlConnection(Connection.BuildConnectionStringServerIsReady("Connection"));
                dbConn.Open();
                dbConn.Close();
                return true;
            }
            catch (PostgresException pex)
            {
                // Server errors are caught before the general Npgsql ones they derive from. An
                // inner message, when present, is added on a new line, so outer text A and inner
                // text B give A, a line break, then B.
                if (pex.InnerException != null)
                {
                    error = pex.Message + Environment.NewLine + pex.InnerException.Message;
                }
                else
                {
                    error = pex.Message;
                }
                return false;
            }
            catch (NpgsqlException npgex)
            {
                if (npgex.InnerException != null)
                {
                    error = npgex.Message + Environment.NewLine + npgex.InnerException.Message;
                }
                else
                {
                    error = npgex.Message;
                }
                return false;
            }

            catch (Exception ex)
            {
                // Any other failure reports only its own message.
                error = ex.Message;
                return false;
            }
        }
        #endregion
        #endregion
    }
}
