/*
 * Maps a provider name to a concrete IDatabase. The first overload reads a DBConnection, matching
 * the lowercased provider against MySQL and PostgreSQL only. The second matches the exact provider
 * spelling and also covers SQLite.
 */
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Database
{
    internal sealed class DatabaseFactory
    {
        public static IDatabase GetDatabase(DBConnection Connection)
        {
            IDatabase _Database = null;
            string ConnectionString = Connection.BuildConnectionString(DAShared.CurrentSchema);
            switch (Connection.Provider.ToLower())
            {
                case "mysql":
                    _Database = new MySQL(ConnectionString);
                    break;
                case "postgresql":
                    // Storing the DBConnection lets DbBase.OpenConnection rebuild the connection
                    // string with the current schema on each open.
                    _Database = new PostGreSQL(ConnectionString);
                    (_Database as PostGreSQL).SetConnection(Connection);
                    break;
            }

            // Stays null for any other provider, such as "sqlite".
            return _Database;
        }

        public static IDatabase GetDatabase(string Provider, string ConnectionString)
        {
            IDatabase _Database = null;
            // Case-sensitive, so "postgresql" returns null here.
            switch (Provider)
            {
                case "MySQL":

                    _Database = new MySQL(ConnectionString);
                    break;
                case "PostGreSQL":
                    _Database = new PostGreSQL(ConnectionString);
                    break;
                case "SQLite":
                    _Database = new SQLite(ConnectionString);
                    break;


            }

            return _Database;
        }
    }
}
