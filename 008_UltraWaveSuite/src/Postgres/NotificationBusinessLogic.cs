using System;
using Npgsql;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.PostgreSQL;

namespace UltraWave_Suite.Postgres
{
    /// <summary>
    /// Announces changes to the other clients of the database through PostgreSQL NOTIFY, and
    /// listens for theirs on its own connection. Also answers whether the server is reachable.
    /// </summary>
    public class NotificationBusinessLogic
    {
        /// <summary>Channel of all program notifications.</summary>
        public const string Channel = "uas_notification";

        /// <summary>Oldest server release (server_version_num) that needs no server update.</summary>
        public const int MinimumServerVersion = 100000;

        public delegate void NotificationReceivedHandler(Notification.NotificationTypes Type, string Schema, string Sender, string Text);

        /// <summary>Raised (on the listener's thread) for each notification of another client.</summary>
        public event NotificationReceivedHandler NotificationReceived;

        private static NotificationBusinessLogic _Instance = null;
        private static readonly object _Lock = new object();
        private NpgsqlConnection _ListenConnection = null;

        public NotificationBusinessLogic()
        {
        }

        public static NotificationBusinessLogic GetInstance()
        {
            lock (_Lock)
            {
                if (_Instance == null)
                {
                    _Instance = new NotificationBusinessLogic();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Starts the program's listener: notifications of other clients arrive from now on.
        /// </summary>
        public void InitializeNotification()
        {
            GetInstance().StartListening();
        }

        /// <summary>
        /// Opens the listening connection (keep-alive) and subscribes to the channel.
        /// </summary>
        public void StartListening()
        {
            lock (_Lock)
            {
                if (_ListenConnection != null)
                {
                    return;
                }
                NpgsqlConnection conn = new NpgsqlConnection(DAShared.ConnectionSettings.BuildConnectionStringServerNotification(30));
                conn.Open();
                conn.Notification += OnNotification;
                using (NpgsqlCommand cmd = new NpgsqlCommand("LISTEN " + Channel + ";", conn))
                {
                    cmd.ExecuteNonQuery();
                }
                _ListenConnection = conn;
                System.Threading.Thread waiter = new System.Threading.Thread(() =>
                {
                    try
                    {
                        while (_ListenConnection == conn)
                        {
                            conn.Wait();
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Instance.LogMsg("Notification listener stopped: " + ex.Message, Log.Level.Warning);
                    }
                });
                waiter.IsBackground = true;
                waiter.Start();
            }
        }

        private void OnNotification(object sender, NpgsqlNotificationEventArgs e)
        {
            // payload: type|schema|sender|text (the text may hold '|')
            string[] parts = e.Payload.Split(new[] { '|' }, 4);
            Notification.NotificationTypes type;
            if (parts.Length < 4 || !Enum.TryParse(parts[0], out type))
            {
                return;
            }
            if (parts[2] == SenderName)
            {
                return;
            }
            Log.Instance.LogMsg(string.Format("Notification {0} from {1} on {2}: {3}", type, parts[2], parts[1], parts[3]), Log.Level.Verbose);
            NotificationReceived?.Invoke(type, parts[1], parts[2], parts[3]);
        }

        private static string SenderName
        {
            get { return Environment.MachineName + "/" + System.Diagnostics.Process.GetCurrentProcess().Id; }
        }

        /// <summary>
        /// Tells the other clients of the database what changed (Text: e.g. the node's full path).
        /// </summary>
        public void SendPGNotification(Notification.NotificationTypes Type, string Text)
        {
            try
            {
                IDatabase db = DAShared.GetDatabase();
                db.Run("SELECT pg_notify(" + db.P("channel") + ", " + db.P("payload") + ");",
                    "channel", Channel, "payload", string.Join("|", Type.ToString(), DAShared.SessionSchema, SenderName, Text ?? string.Empty));
            }
            catch (Exception ex)
            {
                // A lost notification must not stop the user's action.
                Log.Instance.LogMsg("Sending notification " + Type + " failed: " + ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// True when the database server accepts a connection; otherwise Error holds the reason.
        /// </summary>
        public static bool IsServerAlive(out string Error)
        {
            Error = string.Empty;
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(DAShared.ConnectionSettings.BuildConnectionStringServerIsReady("ServerIsAlive")))
                {
                    conn.Open();
                    return true;
                }
            }
            catch (Exception ex)
            {
                Error = ex.InnerException != null ? ex.Message + Environment.NewLine + ex.InnerException.Message : ex.Message;
                Log.Instance.LogMsg("Database server not alive: " + Error, Log.Level.Error);
                return false;
            }
        }

        /// <summary>
        /// True when the database server is older than the release the program needs.
        /// </summary>
        public static bool MustUpgradeDatabase()
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(DAShared.ConnectionSettings.BuildConnectionStringServerIsReady("Version")))
                {
                    conn.Open();
                    using (NpgsqlCommand cmd = new NpgsqlCommand("SHOW server_version_num;", conn))
                    {
                        return Convert.ToInt32(cmd.ExecuteScalar()) < MinimumServerVersion;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Reading the server version failed: " + ex.Message, Log.Level.Warning);
                return false;
            }
        }

        /// <summary>
        /// Notifications keep no tables, so no version step changes anything for them.
        /// </summary>
        public static bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            return true;
        }
    }
}
