/*
 * Holds the host, user name, password and database name of a connection as plain mutable
 * properties. Each one starts as an empty string, not null.
 */
using UltraWave_Suite.Persistency.DAL;
namespace UltraWave_Suite.Persistency.DAL {
	
	public class DatabaseParameters {
		private string m_host = string.Empty;
        public string p_host {get {return m_host;} set {m_host = value;}}
		
		private string m_userName = string.Empty;
        public string p_userName { get { return m_userName; } set { m_userName = value; } }
		
		private string m_password = string.Empty;
        public string p_password { get { return m_password; } set { m_password = value; } }
		
		private string m_database = string.Empty;
        public string p_database { get { return m_database; } set { m_database = value; } }

        /// <summary>
        /// The fields always appear in the order host, username, password, db. An unset field
        /// prints as nothing after its label.
        /// </summary>
        public override string ToString()
        {
            // The text masks the password, so this output carries no credential wherever it is
            // written.
            return "DatabaseParameters:" + " host: " + this.p_host + " username: " + this.p_userName + " password: ****" + " db: " + this.p_database;
        }
	}
}
