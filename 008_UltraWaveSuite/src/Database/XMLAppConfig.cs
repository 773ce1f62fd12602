namespace UltraWave_Suite.Base_Classes.XML
{
    using System;
    using System.IO;
    using System.Security;
    using System.Xml;

    /// <summary>
    /// The program's settings file: the database connection (provider, host, port, user, password,
    /// database, schema, test timeout) and the UI language. It lives beside the other settings
    /// files in the public documents folder (outside Windows in the user's application data).
    /// A missing file is written with the defaults that frmDbSetup shows.
    /// </summary>
    public class XMLAppConfig : CheckInstall.Base_Classes.XML.XML
    {
        /* --- Member --- */
        private const string m_dbElement = "DatabaseParameters";
        private const string m_provider = "Provider";
        private const string m_host = "ServerHost";
        private const string m_port = "ServerPort";
        private const string m_user = "UserName";
        private const string m_password = "Password";
        private const string m_database = "Database";
        private const string m_schema = "Schema";
        private const string m_timeout = "TestConnectionTimeout";
        private const string m_sslMode = "SslMode";
        private const string m_uiElement = "UserInterface";
        private const string m_language = "Language";

        // Defaults of a fresh installation (the values frmDbSetup fills in).
        public const string DefaultProvider = "PostGreSQL";
        public const string DefaultHost = "localhost";
        public const string DefaultPort = "5432";
        public const string DefaultUser = "postgres";
        public const string DefaultPassword = "postgres";
        public const string DefaultDatabase = "postgres";
        public const string DefaultSslMode = "Disable";

        private static string _CompanyLabel = "GARRALIA";

        /// <summary>
        /// The settings file.
        /// </summary>
        public static string m_FileName = Path.DirectorySeparatorChar == '\\'
                ? CheckInstall.Base_Classes.BLShared.GetAllUsersPublicFolder() + "\\Documents\\" + _CompanyLabel + "\\UAS\\appConfig.xml"
                // no public documents folder outside Windows: the user's application data
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), _CompanyLabel, "UAS", "appConfig.xml");

        /* --- Constructors ---*/
        public XMLAppConfig()
            : this(m_FileName)
        {
        }

        public XMLAppConfig(string filename)
            : base(filename)
        {
            m_additionalNote = "Application configuration file";
        }

        /// <summary>
        /// A new file gets its root and the default database parameters.
        /// </summary>
        protected override void CreateNewXML()
        {
            base.CreateNewXML();
            DBConnection conn = new DBConnection();
            conn.Provider = DefaultProvider;
            conn.ServerHost = DefaultHost;
            conn.ServerPort = DefaultPort;
            conn.UserName = DefaultUser;
            conn.Password = DefaultPassword;
            conn.Database = DefaultDatabase;
            conn.Schema = string.Empty;
            WriteDataBaseParameters(conn);
            // the default server runs on this machine: no TLS to it (its certificate is not
            // one the client can check)
            WriteSubElement(m_dbElement, m_sslMode, DefaultSslMode);
            Log.Instance.LogMsg("New application configuration file written: " + p_FileName, Log.Level.Warning);
        }

        /// <summary>
        /// Reads the database parameters into Connection; values missing in the file get the defaults.
        /// </summary>
        public void LoadDataBaseParameters(ref DBConnection Connection)
        {
            OpenDocument();
            if (m_xmlDoc.DocumentElement == null)
            {
                throw new Exception("Configuration file " + p_FileName + " could not be read.");
            }
            if (Connection == null)
            {
                Connection = new DBConnection();
            }
            Connection.Provider = Read(m_dbElement, m_provider, DefaultProvider);
            Connection.ServerHost = Read(m_dbElement, m_host, DefaultHost);
            Connection.ServerPort = Read(m_dbElement, m_port, DefaultPort);
            Connection.UserName = Read(m_dbElement, m_user, DefaultUser);
            Connection.Password = Read(m_dbElement, m_password, DefaultPassword);
            Connection.Database = Read(m_dbElement, m_database, DefaultDatabase);
            Connection.Schema = Read(m_dbElement, m_schema, string.Empty);
            Connection.TestConnectionTimeout = Read(m_dbElement, m_timeout, string.Empty);

            // The SSL mode is optional; when given it applies to every connection string.
            string ssl = Read(m_dbElement, m_sslMode, string.Empty);
            Npgsql.SslMode mode;
            if (ssl != string.Empty && Enum.TryParse(ssl, true, out mode))
            {
                DBConnection.m_SslMode = mode;
            }
            Log.Instance.LogMsg("Database parameters read: " + Connection, Log.Level.Verbose);
        }

        /// <summary>
        /// Writes the database parameters of Connection to the file.
        /// </summary>
        public void StoreDataBaseParameters(DBConnection Connection)
        {
            OpenDocument();
            if (m_xmlDoc.DocumentElement == null)
            {
                throw new Exception("Configuration file " + p_FileName + " could not be read.");
            }
            WriteDataBaseParameters(Connection);
            Log.Instance.LogMsg("Database parameters stored: " + Connection, Log.Level.Verbose);
        }

        /// <summary>
        /// Reads the stored UI language (culture name); false when none is stored.
        /// </summary>
        public bool LoadLanguage(ref string Language)
        {
            try
            {
                OpenDocument();
                string value = Read(m_uiElement, m_language, string.Empty);
                if (value == string.Empty)
                {
                    return false;
                }
                Language = value;
                return true;
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading the language: " + ex.Message, Log.Level.Error);
                return false;
            }
        }

        /// <summary>
        /// Stores the UI language (culture name).
        /// </summary>
        public void StoreLanguage(string Language)
        {
            OpenDocument();
            WriteSubElement(m_uiElement, m_language, SecurityElement.Escape(Language ?? string.Empty));
        }

        private void WriteDataBaseParameters(DBConnection Connection)
        {
            WriteSubElement(m_dbElement, m_provider, Escape(String.IsNullOrEmpty(Connection.Provider) ? DefaultProvider : Connection.Provider));
            WriteSubElement(m_dbElement, m_host, Escape(Connection.ServerHost));
            WriteSubElement(m_dbElement, m_port, Escape(Connection.ServerPort));
            WriteSubElement(m_dbElement, m_user, Escape(Connection.UserName));
            WriteSubElement(m_dbElement, m_password, Escape(Connection.Password));
            WriteSubElement(m_dbElement, m_database, Escape(Connection.Database));
            WriteSubElement(m_dbElement, m_schema, Escape(Connection.Schema));
            WriteSubElement(m_dbElement, m_timeout, Escape(Connection.TestConnectionTimeout));
        }

        private static string Escape(string value)
        {
            return SecurityElement.Escape(value ?? string.Empty);
        }

        /// <summary>
        /// Reads one sub element as text (the file keeps it escaped); a missing one gives the default.
        /// </summary>
        private string Read(string element, string name, string defaultValue)
        {
            string raw = ReadSubElement(element, name);
            if (raw == null)
            {
                return defaultValue;
            }
            XmlElement holder = m_xmlDoc.CreateElement("v");
            holder.InnerXml = raw;
            return holder.InnerText;
        }
    }
}
