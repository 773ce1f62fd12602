/*
 * Downloads one file from an FTP server with the Starksoft FtpsClient and reports progress through
 * two delegates supplied by the caller. SetupFTPParameters sets host, credentials, passive binary
 * mode and an optional HTTP proxy from the system configuration, and must run before DownloadFile.
 * DownloadFile connects, changes directory, reads the remote size and writes into a local file. It
 * then pumps the Windows message loop until the library's completion event or Abort sets a flag.
 * Errors inside DownloadFile are logged and swallowed, so callers check p_Success.
 */
#region USING DIRECTIVES

using System;
using System.IO;

using System.Drawing.Printing;
using System.Windows.Forms;

using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Postgres;
using UltraWave_Suite.Device.Synchronisation;


using Starksoft.Aspen.Ftps;
#endregion

namespace UltraWave_Suite.Device.Update
{
    /// <summary>
    /// This class wraps an FTP connection to the device
    /// </summary>
    class FtpConnection
    {
        /// <summary>
        /// Called with the library's percent complete during the transfer.
        /// </summary>
        public DelegateUpdateProgressBar m_DelegateUpdateProgressBar;
        /// <summary>
        /// Called once with (0, 100, 0) after the remote size is known.
        /// </summary>
        public DelegateSetupProgressBar m_DelegateSetupProgressBar;


        FtpsClient ftp;
        FileStream localFileStream;
        bool chkRestart;

        const int BUFFERSIZE = 32768;
        /// <summary>
        /// Set by Abort. It ends DownloadFile's wait loop, makes the GetFile exception be ignored,
        /// and prevents success.
        /// </summary>
        bool m_Aborted;
        bool m_Success;
        long m_filesize;
        /// <summary>
        /// Set by ftp_TransferComplete; DownloadFile waits until this or m_Aborted is true.
        /// </summary>
        bool m_complete;

        long m_BytesTransferred;

        string m_server;
        string m_username;
        string m_passwd;
        string m_remoteFile;
        string m_localFile;

        /// <summary>
        /// Simple constructor to setup delegate callbacks
        /// </summary>
        /// <param name="upb"></param>
        /// <param name="spb"></param>
        public FtpConnection(DelegateUpdateProgressBar upb, DelegateSetupProgressBar spb)
        {
            // One client per instance, reused by every download; its host and options come from
            // setProperties.
            ftp = new FtpsClient();
            m_DelegateUpdateProgressBar = upb;
            m_DelegateSetupProgressBar = spb;
        }

        /// <summary>
        /// Deprecated should be hardcoded not to use this function..
        /// </summary>
        private void SetupFTPParameters()
        {
            m_username = "<FTP_USERNAME>";
            m_passwd = "<FTP_PASSWORD>";
            m_server = "ftp.example";
            setProperties();
        }

        /// <summary>
        /// Setup the FTP parameters, needed for updator.
        /// </summary>
        /// <param name="server"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public void SetupFTPParameters(string server, string username, string password)
        {
            // The values are applied to the client at once, together with a fresh read of the
            // proxy settings.
            m_server = server;
            m_username = username;
            m_passwd = password;
            setProperties();
        }

        /// <summary>
        /// Downloads the file from the remote url.
        /// </summary>
        /// <param name="path">Path to the file on the remote host.</param>
        /// <param name="localfile">Local path to copy the file to.</param>
        /// <param name="remotefile">Remote file to transfer.</param>
        public void DownloadFile(string path, string localfile, string remotefile)
        {
            // m_Aborted is left as is, so once Abort has run, later downloads on this instance end
            // without success.
            m_filesize = 0;
            localFileStream = null;
            m_Success = false;
            m_remoteFile = remotefile;
            m_localFile = localfile;

            Log.Instance.LogMsg("Connecting to " + this.ftp.Host, Log.Level.Verbose);
            // Set on every call, so it replaces any value given earlier through p_Timeout.
            this.ftp.TcpTimeout = 10000;

            try
            {
                ftp.Open(m_username, m_passwd);
                try
                {
                    // The path is wrapped in slashes; for example, firmware becomes /firmware/.
                    ftp.ChangeDirectory("/" + path + "/");
                }
                catch (Exception e)
                {
                    throw new Exception("Error Changing Directory Transfer: An error has occured: " + e.Message);
                }
                Log.Instance.LogMsg("Changed directory.", Log.Level.Verbose);

                try
                {
                    // The remote size is the reference for the final length check.
                    m_filesize = ftp.GetFileSize(m_remoteFile);
                    m_DelegateSetupProgressBar(0, 100, 0);
                }
                catch (Exception e)
                {
                    throw new Exception("Error Initializing Transfer: An error has occured: " + e.Message);
                }

                Log.Instance.LogMsg("Got remote filesize.", Log.Level.Verbose);

                // In resume mode the local file is opened for append and must be shorter than the
                // remote file. Otherwise the local file is created or overwritten.
                if (chkRestart)
                {
                    localFileStream = new FileStream(m_localFile, FileMode.Append, FileAccess.Write);
                    Log.Instance.LogMsg("restart, opened local filestream.", Log.Level.Verbose);

                    if (localFileStream.Length >= m_filesize)
                    {
                        Log.Instance.LogMsg(m_localFile + " is larger than the file on the server. No data was transferred...", Log.Level.Error);
                        throw new Exception("Locale file is larger than the file on the server. No data was transferred.");

                    }
                    else
                    {
                        Log.Instance.LogMsg("Restarting at " + localFileStream.Length + "...", Log.Level.Warning);
                    }
                }
                else
                {
                    localFileStream = new FileStream(m_localFile, FileMode.Create, FileAccess.Write);
                    Log.Instance.LogMsg("Opened local filestream.", Log.Level.Verbose);
                }

                Log.Instance.LogMsg("Downloading file " + m_remoteFile + "...", Log.Level.Verbose);

                // Attached per download and detached again by ftp_TransferComplete or Abort.
                ftp.TransferProgress += new EventHandler<TransferProgressEventArgs>(ftp_TransferProgress);
                ftp.TransferComplete += new EventHandler<TransferCompleteEventArgs>(ftp_TransferComplete);

                m_BytesTransferred = 0;
                m_complete = false;

                try
                {
                    // An exception caused by Abort is ignored; any other one reaches the outer
                    // catch, which logs it.
                    ftp.GetFile(m_remoteFile, localFileStream, false);
                }
                catch (FtpsException fe)
                {
                    if (!m_Aborted)
                        throw fe;
                }

                // Busy-waits on the UI thread. DoEvents lets queued UI messages such as an abort
                // request run while the flags are awaited.
                while (!m_complete && !m_Aborted)
                {
                    Application.DoEvents();
                }

                // Success requires the local length to equal the remote size exactly; otherwise
                // m_Success stays false and nothing is logged.
                if (localFileStream.Length == m_filesize && !m_Aborted)
                {
                    Log.Instance.LogMsg(m_remoteFile + " downloaded successfully.", Log.Level.Verbose);
                    m_Success = true;
                }

            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("ERROR:" + e.Message, Log.Level.Error);
            }
            finally
            {
                // Runs on every path, closing the local file and the connection; a failure to
                // close is only logged.
                if (localFileStream != null)
                {
                    localFileStream.Close();
                }
                try
                {
                    if (ftp != null && ftp.IsConnected)
                    {
                        ftp.Close();
                    }
                }
                catch (Exception cloexc)
                {
                    Log.Instance.LogMsg("Could not succesfully close the FTP connection: " + cloexc.Message, Log.Level.Error);
                }
            }
        }

        /// <summary>
        /// Calculates the percentage downloaded and updates the progress bar.
        /// </summary>
        private void ftp_TransferProgress(object sender, TransferProgressEventArgs e)
        {
            if (m_Aborted)
                return;

            m_BytesTransferred = e.TotalBytesTransferred;
            int percentage = (int)(m_BytesTransferred / m_filesize * 100);

            DownloadProgressChangedArgs p = new DownloadProgressChangedArgs(m_BytesTransferred, Convert.ToInt64(m_filesize));

            // The progress bar is driven by the library's own percentage.
            m_DelegateUpdateProgressBar(e.PercentComplete);

            Application.DoEvents();
        }

        private void ftp_TransferComplete(object sender, TransferCompleteEventArgs e)
        {
            m_complete = true;

            // Detaching here means the next DownloadFile call attaches one fresh pair of handlers.
            ftp.TransferProgress -= new EventHandler<TransferProgressEventArgs>(ftp_TransferProgress);
            ftp.TransferComplete -= new EventHandler<TransferCompleteEventArgs>(ftp_TransferComplete);
        }

        private void setProperties()
        {
            // create connection
            ftp.Host = m_server;
            // Always port 21, binary transfers and passive mode.
            ftp.Port = Convert.ToInt32("21");
            ftp.FileTransferType = TransferType.Binary;
            ftp.DataTransferMode = TransferMode.Passive;

            SysConfigBusinessLogic Sys = new SysConfigBusinessLogic();
            if (Sys.ProxySetting != null && Sys.ProxySetting.ProxySettingsEnabled == true)
            {
                // A port setting that does not parse as an integer falls back to 8080. Credentials
                // are passed only when authentication is enabled.
                int ProxyPerPort = 8080;
                try
                {
                    ProxyPerPort = Convert.ToInt32(Sys.ProxySetting.Port);
                }
                catch
                {
                    ProxyPerPort = 8080;
                    //Nothing to do Default:8080 will be used
                }

                Starksoft.Aspen.Proxy.ProxyClientFactory PCF = new Starksoft.Aspen.Proxy.ProxyClientFactory();
                Starksoft.Aspen.Proxy.IProxyClient client;
                if (Sys.ProxySetting.AuthenticationEnabled)
                {
                    client = PCF.CreateProxyClient(Starksoft.Aspen.Proxy.ProxyType.Http, Sys.ProxySetting.Address, ProxyPerPort, Sys.ProxySetting.UserName, Sys.ProxySetting.Password);
                }
                else
                {
                    client = PCF.CreateProxyClient(Starksoft.Aspen.Proxy.ProxyType.Http, Sys.ProxySetting.Address, ProxyPerPort);
                }
                // The proxy is set only when enabled, so a disabled setting leaves any proxy from
                // an earlier call in place.
                ftp.Proxy = client;
            }

        }


        /// <summary>
        /// Aborts the FTP download.
        /// </summary>
        public void Abort()
        {

            // The flag is set before aborting the client, so the exception the abort raises in
            // GetFile is recognised and ignored.
            m_Aborted = true;
            ftp.Abort();

            ftp.TransferProgress -= new EventHandler<TransferProgressEventArgs>(ftp_TransferProgress);
            ftp.TransferComplete -= new EventHandler<TransferCompleteEventArgs>(ftp_TransferComplete);
        }

        /// <summary>
        /// Simple wrapper classes that return whether the transfer was cancelled or whether 
        /// the connection is connected
        /// </summary>
        public bool p_Abort
        {
            get { return m_Aborted; }
        }

        public bool p_Connected
        {
            get { return ftp.IsConnected; }
        }

        public bool p_Complete
        {
            get { return m_complete; }
        }

        public bool p_Success
        {
            get { return m_Success; }
        }

        /// <summary>
        /// Getter/Setter classes the timeout of the connect at 10-seconds as a default. Can be 
        /// overridden.
        /// </summary>
        public int p_Timeout
        {
            // Reads the client's value directly; DownloadFile resets it to 10000 on each call.
            get { return ftp.TcpTimeout; }
            set { ftp.TcpTimeout = value; }
        }

        public override string ToString()
        {
            return "Host " + ftp.Host;
        }
    }

    #region EventArguments

    /// <summary>
    /// This little class is a wrapper for the DownloadProgressChanged event handler.
    /// This object is passed along with the event to indicate download progress.
    /// </summary>
    public class DownloadProgressChangedArgs : System.EventArgs
    {
        /// <summary>
        /// Holds the bytes downloaded so far and the total size, exposed as BytesDownloaded and
        /// TotleBytes.
        /// </summary>
        private long _BytesDownload;
        private long _TotalBytes;

        public DownloadProgressChangedArgs(long BytesDownload, long TotleBytes)
        {
            this._BytesDownload = BytesDownload;
            this._TotalBytes = TotleBytes;
        }

        public long BytesDownloaded
        {
            get { return _BytesDownload; }
        }

        public long TotleBytes
        {
            get { return _TotalBytes; }
        }
    }
    #endregion
}
