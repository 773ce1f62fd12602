// Stand-in for the FSM.DotNetSSH classes Device/Update/DeviceConnection.cs uses to see whether the
// instrument answers. The instrument is a device: its stand-in is the folder
// <UWS_DEVICE_ROOT>/<host> (UWS_DEVICE_ROOT unset: <local application data>/UltraWave_Suite/Devices),
// and a session connects when that folder is there.
using System;
using System.IO;
using FSM.DotNetSSH.java.util;

namespace FSM.DotNetSSH.jsch
{
    public class JSch
    {
        public Session getSession(string user, string host)
        {
            return new Session(user, host);
        }
    }

    public class Session
    {
        private readonly string _User;
        private readonly string _Host;
        private string _Password;
        private Hashtable _Config;
        private bool _Connected;

        internal Session(string user, string host)
        {
            _User = user;
            _Host = host;
        }

        public void setConfig(Hashtable config)
        {
            _Config = config;
        }

        public void setPassword(string password)
        {
            _Password = password;
        }

        /// <summary>Connects when the instrument's folder is there, else throws as a refused connection does.</summary>
        public void connect(int timeout)
        {
            string root = Environment.GetEnvironmentVariable("UWS_DEVICE_ROOT");
            if (string.IsNullOrEmpty(root))
            {
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UltraWave_Suite", "Devices");
            }
            if (string.IsNullOrEmpty(_Host) || !Directory.Exists(Path.Combine(root, _Host)))
            {
                throw new IOException("Could not connect to " + _User + "@" + _Host);
            }
            _Connected = true;
        }

        public bool isConnected()
        {
            return _Connected;
        }

        public void disconnect()
        {
            _Connected = false;
        }
    }
}

namespace FSM.DotNetSSH.java.util
{
    /// <summary>The key/value settings a session takes.</summary>
    public class Hashtable
    {
        private readonly System.Collections.Hashtable _Items = new System.Collections.Hashtable();

        public void put(object key, object value)
        {
            _Items[key] = value;
        }
    }
}
