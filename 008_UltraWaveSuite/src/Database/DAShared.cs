/*
 * Holds the process-wide data access state as static fields: the connection settings read from the
 * XML configuration, the active IDatabase, a saved copy of it, and the schema in use.
 * ReadConnection loads the settings. CreateDatabase then checks the PostgreSQL service when the
 * host is local, checks that the server is reachable, and asks DatabaseFactory for the database
 * object. GetDatabase, CheckDatabaseConnection, ConnectionSettings and SessionSchema call these
 * lazily when the state is still null. RegisterDatabase swaps in another database and can keep a
 * clone of the first one, which RegisterOriginalDatabase later restores. Failures are logged and
 * rethrown with localized texts from the DatabaseStrings resource.
 */
namespace UltraWave_Suite.Database
{
    #region Using Directives
    using System;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using System.Text;
    using System.Net.NetworkInformation;
    using System.Management;

    using UltraWave_Suite.Base_Classes;
    using UltraWave_Suite.SystemConfig;
    using UltraWave_Suite.Postgres;
    using CheckInstall.Base_Classes.License;
    using UltraWave_Suite.Base_Classes.XML;
    using System.Windows.Forms;

    using Microsoft.Win32;

    #endregion

    /// <summary>
    /// This class contains all shared components for DataAccess .
    /// </summary>
    public static class DAShared
    {

        #region Variables
        /// <summary>
        /// Localized user-facing error texts, looked up by key with BLShared.CurrentUICulture.
        /// </summary>
        private static ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Database.DatabaseStrings", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Active database object shared by every caller of GetDatabase. It stays null until
        /// CreateDatabase or RegisterDatabase sets it.
        /// </summary>
        private static IDatabase _Database = null;
        /// <summary>
        /// Clone of the database that was active at the first RegisterDatabase call with
        /// PreserveOriginal. This class never resets it to null, so that first copy is kept.
        /// </summary>
        private static IDatabase _MirrorDatabase = null;
        /// <summary>
        /// Connection settings set by ReadConnection or CreateDatabase(DBConnection). GetDBHostName
        /// and IsDBLocalhost() dereference it directly, so one of those must have run first.
        /// </summary>
        private static DBConnection _Connection = null;
        /// <summary>
        /// Set by SetSessionSchema and the CurrentSchema setter. Within this class it is only read
        /// back through CurrentSchema.
        /// </summary>
        private static string _CurrentSchema = String.Empty;
        /// <summary>
        /// Cache for GetLocalIPAddress; null means the adapters have not been scanned yet.
        /// </summary>
        private static string _LocalIPAddress = null;

        private static bool _ServiceNotRunning = false;
        public static bool ServiceNotRunning { get { return _ServiceNotRunning; } }

        private static bool _ServerNotAlive = false;
        public static bool ServerNotAlive { get { return _ServerNotAlive; } }

        /// <summary>
        /// Filled through the out parameter of NotificationBusinessLogic.IsServerAlive in
        /// CreateDatabase. A non-empty value is appended to the exception text.
        /// </summary>
        private static string _ServerNotAliveError = string.Empty;
        public static string ServerNotAliveError { get { return _ServerNotAliveError; } }

        /// <summary>
        /// Joined to the license serial number with an underscore to form the default schema name;
        /// for example, serial 1234 gives 1234_default.
        /// </summary>
        private static string _DefaultSchemaSufix = "default";
        #endregion

        #region Objects
        public enum DbTypes { PostGreSQL, SQLite, MySQL, None }
        #endregion

        #region BaseControl methods
        /// <summary>
        /// Read the database parameters from the XML file 
        /// </summary>
        public static void ReadConnection()
        {

            XMLAppConfig oXMLAppConfig = new XMLAppConfig();
            DBConnection conn = new DBConnection();
            //read database parameters from configuration file

            try
            {
                // Fills conn in place from the XML file. _Connection is assigned only on success,
                // so a failure leaves any earlier settings in place.
                oXMLAppConfig.LoadDataBaseParameters(ref conn);
                _Connection = conn;
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error loading database parameters from configuration file: " + ex.Message, Log.Level.Error);
                // The original exception is only logged; callers get a localized message with no
                // inner exception.
                throw new Exception(_ResManager.GetString("String1", BLShared.CurrentUICulture));
            }
            // Without a single, dealer or master license a remote server is not allowed. The host
            // is rewritten to localhost, saved back to the configuration file, logged and shown to
            // the user. A null host is left alone.
            if (conn.ServerHost != null && !IsDBLocalhost(conn.ServerHost) && !LicenseLogic.p_SingleLicense
                && !LicenseLogic.p_DealerLicence && !LicenseLogic.p_MasterLicense)
            {
                //no network license --> overrule to localserver !!!
                //save in file
                conn.ServerHost = "localhost";

                oXMLAppConfig.StoreDataBaseParameters(conn);
                _Connection = conn;
                Log.Instance.LogMsg("No network license active but remote database server found in configuration file, overruling to localhost.", 
                    Log.Level.Error);
                System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String2", BLShared.CurrentUICulture)
                    , _ResManager.GetString("String3", BLShared.CurrentUICulture));
            }
                 
        }

        /// <summary>
        /// Create a database object
        /// </summary>
        private static void CreateDBObject()
        {
            // DatabaseFactory chooses the implementation from the current _Connection, so the
            // settings must be loaded first.
            _Database = DatabaseFactory.GetDatabase(_Connection);
        }


        /// <summary>
        /// Reads the connection parameters, checks the server and creates the database object
        /// </summary>
        public static bool CreateDatabase()
        {
            // Always rereads the XML settings, so a connection passed earlier to the other
            // overload is replaced.
            ReadConnection();

            // The service check applies only to a local host; a remote server is covered by the
            // reachability check below.
            if (IsDBLocalhost() && !ServiceManager.IsPostreSQLServiceRunning(_Connection.ServerHost)) 
            {
                throw new DBServiceNotRunningException
                    (_ResManager.GetString("String10", BLShared.CurrentUICulture));
            }
            // When IsServerAlive gives a non-empty reason, it is appended after two blank lines so
            // the user sees the underlying error.
            if (NotificationBusinessLogic.IsServerAlive(out _ServerNotAliveError) != true)
            {
                if (_ServerNotAliveError != null && _ServerNotAliveError != string.Empty)
                {
                    throw new ServerNotAliveException
                    (String.Format((_ResManager.GetString("String10", BLShared.CurrentUICulture)), GetDBHostName()) + Environment.NewLine + Environment.NewLine + "ERROR IS: " + _ServerNotAliveError);
                }
                throw new ServerNotAliveException
                (String.Format((_ResManager.GetString("String10", BLShared.CurrentUICulture)), GetDBHostName()));
            }

            try 
            {
                // Reached only when both checks pass, so this method returns true or throws and
                // never returns false.
                CreateDBObject();
                return true;
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error creating database object: " + ex.Message, Log.Level.Error);
                throw new Exception(_ResManager.GetString("String4", BLShared.CurrentUICulture));
            }
        }

        /// <summary>
        /// Creates the database and stores the connections parameters
        /// </summary>
        /// <param name="Connection"></param>
        /// <returns></returns>
        public static bool CreateDatabase(DBConnection Connection)
        {
            // Unlike the parameterless overload, this skips the XML file, the license rule and the
            // service and reachability checks.
            try
            {
                _Connection = Connection;
                // The database object in use follows the new connection: data access objects made before
                // (the login users', the alarms') keep it, and a new one left them on the old database.
                if (_Database is PostGreSQL pg) { pg.CloseConnection(); pg.SetConnection(Connection); }
                else CreateDBObject();

                return true;
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error creating database object: " + ex.Message, Log.Level.Error);
                throw new Exception(_ResManager.GetString("String4", BLShared.CurrentUICulture));
            }

        }


        /// <summary>
        /// Get the database
        /// </summary>
        /// <returns></returns>
        public static IDatabase GetDatabase()
        {

            // Lazily builds the database on first use. Because CreateDatabase can throw, this
            // getter can throw too.
            if (_Database == null)
            {
                Log.Instance.LogMsg("Invalid attempt to get the Database object, since its not yet created: try to access DB object before creating it",
                    Log.Level.Warning);
                CreateDatabase();
            }
            return _Database;

        }

        /// <summary>
        /// This Function will set database session schema to SchemaName
        /// </summary>
        public static void SetSessionSchema(string SchemaName)
        {

            // The name is stored even when no database exists. An open connection is closed and
            // reopened; a closed or broken one is left as is.
            _CurrentSchema = SchemaName;
            if (_Database != null && _Database.GetConnection().State != ConnectionState.Closed
                && _Database.GetConnection().State != ConnectionState.Broken)
            {
                //restart connection
                _Database.GetConnection().Close();
                _Database.OpenConnection();
            }
        }


        /// <summary>
        /// Get the connection settings
        /// </summary>
        /// <returns></returns>
        public static DBConnection GetDBConnection()
        {
            // May return null if neither ReadConnection nor CreateDatabase has run;
            // ConnectionSettings reads the file in that case instead.
            return _Connection;
               

        }

        /// <summary>
        /// Gets the hostname.
        /// </summary>
        /// <returns></returns>
        public static string GetDBHostName()
        {
            // Returns an empty string when no host is configured, and the literal localhost for
            // both localhost and 127.0.0.1.
            string HostName = "";
            if (_Connection.ServerHost != null)
            {
                if (IsDBLocalhost() == false)
                    HostName = _Connection.ServerHost;
                else
                    HostName = "localhost";
            }
            return HostName;
        }

        public static string GetLocalIPAddress()
        {
            if (_LocalIPAddress == null)
            {
                // Scans Ethernet adapters that are up, keeps those whose network-class registry
                // entry has a PnpInstanceID starting with PCI, and takes an IPv4 unicast address
                // from each.
                NetworkInterface[] Nics = NetworkInterface.GetAllNetworkInterfaces();
                var PhysicalNic = Nics.Where(i => i.NetworkInterfaceType == NetworkInterfaceType.Ethernet 
                    && i.OperationalStatus == OperationalStatus.Up);

                foreach (var PNic in PhysicalNic)
                {
                    string Key = "SYSTEM\\CurrentControlSet\\Control\\Network\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\" + PNic.Id + "\\Connection";
                    RegistryKey RegKey = Registry.LocalMachine.OpenSubKey(Key, false);
                    if (RegKey != null)
                    {
                        string PnpInstanceID = RegKey.GetValue("PnpInstanceID", "").ToString();
                        int MediaSubType = Convert.ToInt32(RegKey.GetValue("MediaSubType", 0));
                        if (PnpInstanceID.Length > 3 && PnpInstanceID.Substring(0, 3) == "PCI")
                        {
                            IPInterfaceProperties InterfaceProperties = PNic.GetIPProperties();
                            foreach (UnicastIPAddressInformation uip in InterfaceProperties.UnicastAddresses)
                            {
                                if (uip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                {
                                    _LocalIPAddress = uip.Address.ToString();
                                    // The break ends only this adapter's address loop. A later
                                    // matching adapter overwrites the value, so the last one found
                                    // is kept.
                                    break;
                                }
                            }

                        }
                    }
                }

                // Falls back to localhost when no adapter qualifies. The result is cached either
                // way, so later network changes are not seen.
                if (_LocalIPAddress == null)
                    _LocalIPAddress = "localhost";

                Log.Instance.LogMsg("Local IP Address: " + _LocalIPAddress, Log.Level.Verbose);
            }
            return _LocalIPAddress;
        }

        /// <summary>
        /// True if the Connection to the server is Localhost otherwise false 
        /// </summary>
        /// <returns></returns>
        public static bool IsDBLocalhost(string host)
        {
            return host.ToLower() == "localhost" || host == "127.0.0.1";
        }

        public static bool IsDBLocalhost()
        {
            // A missing host counts as local, which also keeps null away from the overload above.
            if (_Connection.ServerHost == null || IsDBLocalhost(_Connection.ServerHost))
                return true;

            return false;
        }

        /// <summary>
        /// Checks the connection to the database.
        /// </summary>
        /// <returns></returns>
        public static bool CheckDatabaseConnection()
        {
            // Lazily creates the database, as GetDatabase does.
            if (_Database == null)
            {
                Log.Instance.LogMsg("Invalid attempt to open the database connection, since Database object not yet created: try to open DB connection before creating the DB object",
                    Log.Level.Warning);
                CreateDatabase();
            }

            try
            {
                // Opens only as a test: the finally always closes again, so a successful check
                // leaves no connection open.
                _Database.OpenConnection();
                return true;
            }
            catch (DBServiceNotRunningException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // This message is passed through unchanged. Any other failure is wrapped in the
                // localized text followed by the original message.
                if (ex.Message.Contains("DB is currently used by another user."))
                {
                    throw ex;
                }
                throw new Exception(_ResManager.GetString("String5", BLShared.CurrentUICulture) + Environment.NewLine + ex.Message);
            }
            finally
            {
                _Database.CloseConnection();
            }
        }

        /// <summary>
        /// Checks if database is ready or not 
        /// </summary>
        public static void CheckDatabaseIsReady()
        {
            try
            {
                // The connection must open, the session schema is applied, and the configuration
                // object must exist. A missing schema is an error only when it is the default one.
                if (CheckDatabaseConnection())
                {
                    SysConfigDataAccess ac = new SysConfigDataAccess();
                    // SessionSchema falls back to the serial_default name when the settings name
                    // no schema.
                    string NewDBSchama = SessionSchema;
                    ac.SetSessionSchema(NewDBSchama);
                    if (ac.IsSchemaNameExists(NewDBSchama) == false)
                    {
                        //In case of Non existing schema.
                        if (IsDefaultSchema(NewDBSchama))
                        {
                            // Carries the missing schema name along with the localized message.
                            throw new DBDefaultSchemaException
                                (_ResManager.GetString("String9", BLShared.CurrentUICulture)
                                    , NewDBSchama);
                        }
                    }
                    if (!ac.IsConfigurationObjectExists())
                    {
                        throw new Exception(_ResManager.GetString("String6", BLShared.CurrentUICulture));
                    }
                }
            }
            catch (DBDefaultSchemaException ex)
            {
                // Passed through unwrapped. Every other failure, including the String6 thrown
                // above, becomes String6 with the cause as inner exception.
                throw ex;
            }
            catch (Exception ex)
            {
                throw new Exception(_ResManager.GetString("String6", BLShared.CurrentUICulture), ex);
            }
        }
        /// <summary>
        /// Returns the database connection settings
        /// </summary>
        public static DBConnection ConnectionSettings
        {
            get
            {
                // Reads the XML settings on first access instead of returning null.
                if (_Connection == null)
                {
                    Log.Instance.LogMsg("Invalid attempt to read database connection settings, since Database connection setting object not yet created: try to read connection settings before creating the object",
                        Log.Level.Warning);
                    ReadConnection();
                }
                return _Connection;
            }
        }

        /// <summary>
        /// Gets default schema name
        /// </summary>
        public static string DefaultSchemaName
        {
            get
            {
                // Same serial_default form that SessionSchema uses as its fallback.
                return LicenseLogic.p_SerialNumber + "_" + _DefaultSchemaSufix;
            }
        }

        /// <summary>
        /// Gets default schema sufix
        /// </summary>
        public static string DefaultSchemaSufix
        {
            get
            {
                return _DefaultSchemaSufix;
            }
        }

        /// <summary>
        /// Check if the schema is the default schema
        /// </summary>
        /// <param name="_SchemaName"></param>
        /// <returns></returns>
        private static bool IsDefaultSchema(string _SchemaName)
        {
            // Exact, case-sensitive comparison against the serial-based name.
            return _SchemaName == DefaultSchemaName;
        }
        /// <summary>
        /// Get the session schema. If no schema is defined, then the default schema will be return.
        /// </summary>
        public static string SessionSchema
        {
            get
            {
                if (_Connection == null)
                {
                    Log.Instance.LogMsg("Invalid attempt to read database connection settings, since Database connection setting object not yet created: try to read connection settings before creating the object",
                        Log.Level.Warning);
                    ReadConnection();
                }

                string DefaultSchema = LicenseLogic.p_SerialNumber + "_" + _DefaultSchemaSufix;
                // Null and empty both select the default schema.
                if (_Connection.Schema == null || _Connection.Schema == string.Empty)
                {
                    return DefaultSchema;
                }
                else
                {
                    return _Connection.Schema;
                }
            }
        }

        public static string CurrentSchema
        {
            get
            {
                return _CurrentSchema;
            }
            set
            {
                _CurrentSchema = value;
            }
        }


        /// <summary>
        /// Overwrite the active database with another database
        /// </summary>
        /// <param name="Database"></param>
        public static void RegisterDatabase(IDatabase Database, bool PreserveOriginal)
        {
            // Only the first preserving call takes the clone; later ones keep it, so the restored
            // database is the first one. Cloning requires _Database to be non-null.
            if (PreserveOriginal)
            {
                if (_MirrorDatabase == null)
                    _MirrorDatabase = (IDatabase)_Database.Clone();
            }
            _Database = Database;

        }

        /// <summary>
        /// Resets the active database with the original registered database
        /// </summary>
        public static bool RegisterOriginalDatabase()
        {
            // With no saved copy, CreateDatabase rebuilds everything from the XML file. Otherwise
            // a fresh clone is used, so the mirror stays unchanged for later restores.
            if (_MirrorDatabase == null)
            {
                Log.Instance.LogMsg("Invalid attempt to register original database , since Database object not yet created: try to access DB before creating the DB object", Log.Level.Warning);
                CreateDatabase();
            }
            else
            {
                _Database = (IDatabase)_MirrorDatabase.Clone();
            }
            try
            {
                // Same open-then-close test as CheckDatabaseConnection, but every failure is
                // wrapped with the cause as inner exception.
                _Database.OpenConnection();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(_ResManager.GetString("String5", BLShared.CurrentUICulture), ex);
            }
            finally
            {
                _Database.CloseConnection();
            }

        }


        public static void ResetDBVersion(int _dbVersion)
        {
            try
            {
                // Declare
                SysConfigBusinessLogic oSys = new SysConfigBusinessLogic();
                // Applies the same version reset to each schema from RetrieveSchemaList. The first
                // failure stops the loop and is rethrown.
                foreach (Schema item in oSys.RetrieveSchemaList())
                {
                    oSys.Reset_SystemSetting_GraphSettings_2020November(item.SchemaCode, _dbVersion);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

    }
}
