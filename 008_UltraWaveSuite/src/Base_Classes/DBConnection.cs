/*
 * Holds the settings for one database server and turns them into provider-specific connection
 * strings. It also gives the file name of a local SQLite database, chosen by the connected device
 * type. Callers set the properties first, and each Build method reads the field values at call
 * time, so a change affects only strings built afterwards. The three builders that emit SslMode
 * share one static SSL mode. The test-connection timeout falls back to 5 whenever its stored text
 * is not an integer.
 */
using System;
using System.Data.SqlClient;
using Npgsql;
using MySql.Data.MySqlClient;

namespace UltraWave_Suite.Base_Classes
{
    public class DBConnection
    {
        /// <summary>
        /// Every field starts as an empty string, so an unset value shows up as an empty segment
        /// such as "port=;" in the built strings rather than raising an error.
        /// </summary>
        private string _Provider = string.Empty;
        private string _ServerHost = string.Empty;
        private string _ServerPort = string.Empty;
        private string _UserName = string.Empty;
        private string _Password = string.Empty;
        private string _Database = string.Empty;
        private string _Schema = string.Empty;
        private string _TestConnectionTimeout = string.Empty;

        public DBConnection()
        {

        }

        /// <summary>
        /// The search path comes from the SchemaName argument, not the Schema property; with
        /// SchemaName "plant1" the PostgreSQL string ends in SearchPath="plant1", with the double
        /// quotes kept literally.
        /// </summary>
        public string BuildConnectionString(string SchemaName)
        {
            switch (_Provider)
            {
                case "MySQL":
                    return string.Format("server={0};port={1};database={2};user id={3};pwd={4}", _ServerHost, _ServerPort, _Database, _UserName, _Password);
                case "PostGreSQL":
                    return string.Format("server={0};port={1};database={2};user id={3};pwd={4};ApplicationName=Ultranalysis Suite - Command;Pooling=true;SslMode={5};SearchPath=\"{6}\"", _ServerHost, _ServerPort, _Database, _UserName, _Password, m_SslMode, SchemaName);
                // An unrecognised or empty provider gets the same text as MySQL, with no SSL mode
                // or search path.
                default:
                    return string.Format("server={0};port={1};database={2};user id={3};pwd={4}", _ServerHost, _ServerPort, _Database, _UserName, _Password);
            }
        }

        /// <summary>
        /// Ignores Provider and appends the caller name to ApplicationName. The checked timeout
        /// fills Timeout, Connection Pruning Interval and Connection Idle Lifetime alike, so a
        /// stored "abc" gives 5 for all three.
        /// </summary>
        public string BuildConnectionStringServerIsReady(string caller)
        {
            return string.Format("server={0};port={1};database={2};user id={3};pwd={4};ApplicationName=Ultranalysis Suite - {5};Timeout={6};Pooling=True;Connection Pruning Interval={6};Connection Idle Lifetime={6};SslMode={7}", _ServerHost, _ServerPort, _Database, _UserName, _Password,caller, TestConnectionTimeout, m_SslMode);
        }

        /// <summary>
        /// Like the readiness string but without a timeout; it adds the given keepAlive as the
        /// Keepalive value, so 30 yields "Keepalive=30".
        /// </summary>
        public string BuildConnectionStringServerNotification(int keepAlive)
        {
            return string.Format("server={0};port={1};database={2};user id={3};pwd={4};ApplicationName=Ultranalysis Suite - Notification;Pooling=True;Keepalive={5};SslMode={6}", _ServerHost, _ServerPort, _Database, _UserName, _Password, keepAlive, m_SslMode);
        }

        public string Provider
        {
            get
            {
                return _Provider;
            }
            set
            {
                _Provider = value;
            }
        }

        public string ServerHost
        {
            get
            {
                return _ServerHost;
            }
            set
            {
                _ServerHost = value;
            }
        }

        public string ServerPort
        {
            get
            {
                return _ServerPort;
            }
            set
            {
                _ServerPort = value;
            }
        }

        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }

        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                _Password = value;
            }
        }

        public string Database
        {
            get
            {
                return _Database;
            }
            set
            {
                _Database = value;
            }
        }
        
        public string Schema
        {
            get
            {
                return _Schema;
            }
            set
            {
                _Schema = value;
            }
        }

        /// <summary>
        /// Returns the stored text only when Int32.TryParse accepts it: "10" stays "10", while "",
        /// null or "ten" all give "5".
        /// </summary>
        public string TestConnectionTimeout
        {
            get
            {
                int x = 5;
                if (!Int32.TryParse(_TestConnectionTimeout, out x))//if value can't be parsed use the default
                {
                    return "5";
                }
                else
                {
                    return _TestConnectionTimeout;
                }
            }
            set
            {
                _TestConnectionTimeout = value;
            }
        }

        /// <summary>
        /// Uses the same parse rule as TestConnectionTimeout but returns a number, so the two views
        /// agree numerically.
        /// </summary>
        public int TestConnectionTimeoutAsInt
        {
            get
            {
                int x = 5;
                if (Int32.TryParse(_TestConnectionTimeout, out x))
                {
                    return x;
                }
                else
                {
                    return 5;//default
                }
            }
        }

        /// <summary>
        /// Recomputed on every read from BLShared.DeviceTypeConnected; any device type other than
        /// the three listed gives "unknown".
        /// </summary>
        public string SQLiteDatabase
        {
            get
            {
                if(BLShared.DeviceTypeConnected == BLShared.DeviceType.SDT270_mk1)
                {
                    return "predmain.db";
                }
                else if(BLShared.DeviceTypeConnected == BLShared.DeviceType.SDT270_mk2)
                {
                    return "predmain_sdt270_mk2.db";
                }
                else if(BLShared.DeviceTypeConnected == BLShared.DeviceType.SDT340)
                {
                    return "sdt280.db";
                }
                else
                {
                    return "unknown";
                }
            }
        }

        /// <summary>
        /// Leaves out Password and Schema. It prints the raw stored timeout rather than the checked
        /// one, so an unparsable value shows exactly as typed.
        /// </summary>
        public override string ToString()
        {
            return "DBConnection:" +
                " provider: " + Provider +
                " host: " + ServerHost +
                " port: " + ServerPort +
                " username: " + UserName +
                " db: " + this.Database +
                " sqldb: " + this.SQLiteDatabase +
                ", TestConnectionTimeout: " + _TestConnectionTimeout;
        }

        /// <summary>
        /// Static, so every instance and every builder that emits SslMode share it; assigning it
        /// changes all strings built afterwards.
        /// </summary>
        public static SslMode m_SslMode = SslMode.Require;
    }
}
