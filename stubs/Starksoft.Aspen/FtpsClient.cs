// Stand-in for the Starksoft.Aspen FTPS client, with the members Device/Update/FtpConnection.cs
// calls. It talks only to the instrument, and the instrument is a device: its stand-in is the
// folder <UWS_DEVICE_ROOT>/<host> (UWS_DEVICE_ROOT unset: <local application data>/UltraWave_Suite/Devices),
// which holds what the instrument holds. Remote paths are paths inside that folder.
using System;
using System.IO;
using Starksoft.Aspen.Proxy;

namespace Starksoft.Aspen.Ftps
{
    public enum TransferType
    {
        Binary
    }

    public enum TransferMode
    {
        Passive
    }

    public class FtpsException : Exception
    {
        public FtpsException(string message) : base(message)
        {
        }
    }

    public class TransferProgressEventArgs : EventArgs
    {
        public TransferProgressEventArgs(long totalBytesTransferred, int percentComplete)
        {
            TotalBytesTransferred = totalBytesTransferred;
            PercentComplete = percentComplete;
        }

        public long TotalBytesTransferred { get; }

        public int PercentComplete { get; }
    }

    public class TransferCompleteEventArgs : EventArgs
    {
    }

    public class FtpsClient
    {
        private string _Root;
        private string _Directory = string.Empty;
        private volatile bool _Aborted;

        public string Host { get; set; }

        /// <summary>
        /// Stored but never read: only Host picks the folder, while the Starksoft client opens its
        /// connection on this port.
        /// </summary>
        public int Port { get; set; }

        /// <summary>Milliseconds; there is no network wait on the folder.</summary>
        public int TcpTimeout { get; set; }

        /// <summary>
        /// FileTransferType, DataTransferMode and Proxy are stored and ignored here, and bytes are
        /// copied unchanged; the Starksoft client uses these settings to set up its connections.
        /// </summary>
        public TransferType FileTransferType { get; set; }

        public TransferMode DataTransferMode { get; set; }

        public IProxyClient Proxy { get; set; }

        public bool IsConnected
        {
            get { return _Root != null; }
        }

        public event EventHandler<TransferProgressEventArgs> TransferProgress;

        public event EventHandler<TransferCompleteEventArgs> TransferComplete;

        /// <summary>Connects when the instrument's folder is there; the folder asks for no credentials.</summary>
        public void Open(string user, string password)
        {
            string root = Environment.GetEnvironmentVariable("UWS_DEVICE_ROOT");
            if (string.IsNullOrEmpty(root))
            {
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UltraWave_Suite", "Devices");
            }
            root = Path.Combine(root, Host ?? string.Empty);
            if (!Directory.Exists(root))
            {
                throw new FtpsException("Could not connect to " + Host + " (no folder " + root + ")");
            }
            _Root = root;
            _Directory = string.Empty;
            _Aborted = false;
        }

        public void ChangeDirectory(string path)
        {
            string directory = path.Trim('/');
            if (!Directory.Exists(LocalPath(directory, true)))
            {
                throw new FtpsException("No directory " + path);
            }
            _Directory = directory;
        }

        public long GetFileSize(string remoteFile)
        {
            string file = LocalPath(remoteFile, false);
            if (!File.Exists(file))
            {
                throw new FtpsException("No file " + remoteFile);
            }
            return new FileInfo(file).Length;
        }

        /// <summary>Copies the file into the stream; restart goes on from the stream's length.</summary>
        public void GetFile(string remoteFile, Stream outStream, bool restart)
        {
            string file = LocalPath(remoteFile, false);
            if (!File.Exists(file))
            {
                throw new FtpsException("No file " + remoteFile);
            }
            _Aborted = false;
            using (FileStream source = File.OpenRead(file))
            {
                if (restart)
                {
                    source.Position = Math.Min(outStream.Length, source.Length);
                }
                byte[] buffer = new byte[32768];
                long total = source.Position;
                int read;
                while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                {
                    if (_Aborted)
                    {
                        throw new FtpsException("Transfer aborted");
                    }
                    outStream.Write(buffer, 0, read);
                    total += read;
                    TransferProgress?.Invoke(this, new TransferProgressEventArgs(total, source.Length == 0 ? 100 : (int)(total * 100 / source.Length)));
                }
            }
            outStream.Flush();
            TransferComplete?.Invoke(this, new TransferCompleteEventArgs());
        }

        public void Abort()
        {
            _Aborted = true;
        }

        public void Close()
        {
            _Root = null;
        }

        private string LocalPath(string path, bool absolute)
        {
            if (_Root == null)
            {
                throw new FtpsException("Not connected");
            }
            string relative = absolute || path.StartsWith("/") ? path.TrimStart('/') : Path.Combine(_Directory, path);
            return Path.Combine(_Root, relative.Replace('/', Path.DirectorySeparatorChar));
        }
    }
}
