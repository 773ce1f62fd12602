/*
 * Queues jobs that copy files to, from and on the instrument or run commands there, then runs them
 * in order on a worker thread and reports to a TransferForm. Callers fill the queue through the
 * Add methods, then Run walks a snapshot of it. Each job is retried up to NbRetry times, and the
 * run stops at the first job that still fails or when the stop event is signalled. Paths on the
 * instrument are resolved through DeviceUtils.GetDevicePath, and progress goes to the optional
 * callbacks and to the form's delegates, which UI marshals to the form's thread.
 * FileExistsOnDevice, SetTimeDate and the key methods skip the queue and act at once on the
 * caller's thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using DeviceUtils = GARRALIA.SharedClasses.Helpers.Utils;

namespace UltraWave_Suite.Device.Synchronisation.Base
{
    /// <summary>Progress of one copy to or from the instrument.</summary>
    public delegate void FileTransferEvent(string src, string dst, int transferredBytes, int totalBytes, string message);

    /// <summary>
    /// The queued jobs of a TransferForm (copies to and from the instrument, commands), run on its
    /// worker thread. The instrument is reached at its address; what it holds lies in its folder
    /// (DeviceUtils.GetDeviceFolder), so a remote path such as /home/predmain.db is that path inside the
    /// folder, and the instrument answers when its folder is there. Commands are written to the
    /// instrument's command log (var/log/commands), which is what it runs.
    /// </summary>
    public class FileTransfer
    {
        /// <summary>
        /// Progress callback of the second constructor; it gets long byte counts, so large sizes
        /// are not cut to int as in FileTransferEvent.
        /// </summary>
        public delegate void RenciFileTransferEvent(string fileName, long transferredBytes, long totalBytes);

        private enum TaskKind { Download, Upload, Copy, Command }

        /// <summary>
        /// One queued job; for Command only Remote is used and holds the command text, and for Copy
        /// both paths are on the instrument.
        /// </summary>
        private class TransferTask
        {
            public TaskKind Kind;
            public string Local;
            public string Remote;
        }

        /// <summary>
        /// Size of each read and write in Copy, so progress is reported about every 32 KB.
        /// </summary>
        private const int BufferSize = 32768;

        /// <summary>
        /// Signalled by the form to stop; it is polled with WaitOne(0), so the checks never block.
        /// </summary>
        private readonly ManualResetEvent _StopThread;
        /// <summary>
        /// Set once by Run when it ends, whatever the result.
        /// </summary>
        private readonly ManualResetEvent _ThreadStopped;
        private readonly FileTransferEvent _OnStart;
        private readonly FileTransferEvent _OnProgress;
        private readonly FileTransferEvent _OnEnd;
        private readonly RenciFileTransferEvent _OnRenciProgress;
        private readonly TransferForm _Form;
        private readonly string _Host;
        private readonly List<TransferTask> _Tasks = new List<TransferTask>();

        /// <summary>
        /// Attempts per job; values below 1 still give one attempt (see Run).
        /// </summary>
        public int NbRetry { get; set; } = 1;

        public FileTransfer(ManualResetEvent stopThread, ManualResetEvent threadStopped, FileTransferEvent onStart, FileTransferEvent onProgress, FileTransferEvent onEnd, TransferForm form, string host)
        {
            _StopThread = stopThread;
            _ThreadStopped = threadStopped;
            _OnStart = onStart;
            _OnProgress = onProgress;
            _OnEnd = onEnd;
            _Form = form;
            _Host = host;
        }

        /// <summary>
        /// Leaves the three FileTransferEvent callbacks null, so copies report only through
        /// onProgress and the form's progress bar.
        /// </summary>
        public FileTransfer(ManualResetEvent stopThread, ManualResetEvent threadStopped, RenciFileTransferEvent onProgress, TransferForm form, string host)
            : this(stopThread, threadStopped, null, null, null, form, host)
        {
            _OnRenciProgress = onProgress;
        }

        #region Queue

        public void AddDownloadFile(string localfile, string remotefile) { Add(TaskKind.Download, localfile, remotefile); }
        /// <summary>
        /// The Scp variants queue exactly the same jobs as their plain counterparts.
        /// </summary>
        public void AddDownloadScpFile(string localfile, string remotefile) { Add(TaskKind.Download, localfile, remotefile); }
        public void AddUploadFile(string localfile, string remotefile) { Add(TaskKind.Upload, localfile, remotefile); }
        public void AddUploadScpFile(string localfile, string remotefile) { Add(TaskKind.Upload, localfile, remotefile); }
        /// <summary>Copies a file on the instrument (source, destination).</summary>
        public void AddCopyTask(string localfile, string remotefile) { Add(TaskKind.Copy, localfile, remotefile); }
        public void AddCopyScpTask(string localfile, string remotefile) { Add(TaskKind.Copy, localfile, remotefile); }
        /// <summary>
        /// A process name is queued as a command line, unchanged.
        /// </summary>
        public void AddProcess(string processName) { Add(TaskKind.Command, null, processName); }
        public void AddProcessScp(string processName) { Add(TaskKind.Command, null, processName); }
        public void AddCommand(string commandString) { Add(TaskKind.Command, null, commandString); }
        public void AddGARRALIA270StopCommand() { Add(TaskKind.Command, null, "killall predmain"); }

        public void AddCommandScp(string commandString, bool runInBackground)
        {
            // With runInBackground, "/home/predmain" becomes "/home/predmain &".
            Add(TaskKind.Command, null, runInBackground ? commandString + " &" : commandString);
        }

        public void AddSystemCommandScp(string commandString, bool runInBackground)
        {
            AddCommandScp(commandString, runInBackground);
        }

        public void ClearFiles()
        {
            // Drops the queued jobs; a Run already going keeps its own snapshot.
            _Tasks.Clear();
        }

        private void Add(TaskKind kind, string local, string remote)
        {
            _Tasks.Add(new TransferTask { Kind = kind, Local = local, Remote = remote });
        }

        #endregion

        #region Direct calls

        public bool FileExistsOnDevice(string fileName)
        {
            // Returns false without a connection, even if the file exists.
            return Connected() && File.Exists(DeviceUtils.GetDevicePath(_Host, fileName));
        }

        public void SetTimeDate(DateTime datetime)
        {
            // The date is set the same way as queued commands, by appending date -s with a quoted
            // 24-hour timestamp to the command log.
            RunCommand("date -s \"" + datetime.ToString("yyyy-MM-dd HH:mm:ss") + "\"");
        }

        public void SetTimeDate340()
        {
            SetTimeDate(DateTime.Now);
        }

        /// <summary>
        /// Installs a 340 upgrade key: the key's first line names it; the key is kept in
        /// etc/keys on the instrument.
        /// </summary>
        public bool Upgrade340Key(string key, out string status, out string message, out string keyName)
        {
            // Blank lines, including leading ones, are dropped, so the first line with text names
            // the key; a null key counts as empty.
            string[] lines = (key ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            keyName = lines.Length > 0 ? lines[0].Trim() : string.Empty;
            // An empty key name is reported before a missing connection, so the message is "Empty
            // key" when both hold.
            if (!Connected() || keyName.Length == 0)
            {
                status = "ERROR";
                message = keyName.Length == 0 ? "Empty key" : "Could not connect to " + _Host;
                return false;
            }
            // Characters not allowed in file names are replaced by "_", so a name "A:B" gives
            // /etc/keys/A_B.key; an existing key of the same name is overwritten with the whole
            // key text.
            string path = DeviceUtils.GetDevicePath(_Host, "/etc/keys/" + string.Join("_", keyName.Split(Path.GetInvalidFileNameChars())) + ".key");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, key);
            status = "OK";
            message = "Key " + keyName + " installed";
            return true;
        }

        /// <summary>Stores a 270 key on the instrument (home/key.sdtkey); code 0 when stored.</summary>
        public void Upload270Key(byte[] key, ref string reply, ref int resultCode)
        {
            // Failure is reported only through reply and resultCode -1; nothing is thrown.
            if (!Connected())
            {
                reply = "Could not connect to " + _Host;
                resultCode = -1;
                return;
            }
            string path = DeviceUtils.GetDevicePath(_Host, "/home/key.sdtkey");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, key);
            reply = "Key stored (" + key.Length + " bytes)";
            resultCode = 0;
        }

        #endregion

        #region Run

        /// <summary>Runs the queue on the worker thread, then reports the result to the form and closes it.</summary>
        public void Run()
        {
            bool result = true;
            try
            {
                // Iterates a copy, so Add or ClearFiles calls made during the run don't change
                // what this run does.
                foreach (TransferTask task in _Tasks.ToArray())
                {
                    // The stop is checked between jobs; a copy already started checks again inside
                    // Copy.
                    if (_StopThread.WaitOne(0))
                    {
                        Info("Transfer stopped");
                        result = false;
                        break;
                    }
                    bool done = false;
                    // With NbRetry = 3 a job gets up to three attempts, and the loop ends at the
                    // first success; a job that fails its last attempt ends the whole run, so
                    // later jobs don't run.
                    for (int attempt = 0; attempt < Math.Max(1, NbRetry) && !done; attempt++)
                    {
                        done = RunTask(task);
                    }
                    if (!done)
                    {
                        result = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from a job is not retried; it ends the run as a failure.
                Info("Transfer error: " + ex.Message);
                result = false;
            }
            finally
            {
                // The result is stored before _ThreadStopped is set, so code waiting on that event
                // reads the final value.
                _Form.p_result = result;
                _ThreadStopped.Set();
                // Without a window handle the thread-finished delegate can't be posted, so the
                // form isn't told.
                if (_Form.IsHandleCreated)
                {
                    _Form.BeginInvoke(_Form.m_DelegateThreadFinished);
                }
            }
        }

        private bool RunTask(TransferTask task)
        {
            // The connection is checked on every attempt, so a retry can succeed once the folder
            // is back.
            if (!Connected())
            {
                Info("Could not connect to " + _Host);
                return false;
            }
            switch (task.Kind)
            {
                case TaskKind.Download:
                    // The first two arguments are the real file paths; the last two are the names
                    // as queued and are used only in messages and callbacks.
                    return Copy(DeviceUtils.GetDevicePath(_Host, task.Remote), task.Local, task.Remote, task.Local);
                case TaskKind.Upload:
                    return Copy(task.Local, DeviceUtils.GetDevicePath(_Host, task.Remote), task.Local, task.Remote);
                case TaskKind.Copy:
                    return Copy(DeviceUtils.GetDevicePath(_Host, task.Local), DeviceUtils.GetDevicePath(_Host, task.Remote), task.Local, task.Remote);
                // A command always counts as done once it is logged.
                default:
                    RunCommand(task.Remote);
                    return true;
            }
        }

        private bool Copy(string from, string to, string src, string dst)
        {
            // A missing source fails the attempt before the destination is created or touched.
            if (!File.Exists(from))
            {
                Info("File not found: " + src);
                return false;
            }
            Info("Transferring " + src);
            // GetFullPath resolves a relative local destination before its folder is created.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(to)));
            using (FileStream input = File.OpenRead(from))
            using (FileStream output = File.Create(to))
            {
                // Sizes above int.MaxValue are reported to the FileTransferEvent callbacks as
                // int.MaxValue.
                int total = (int)Math.Min(int.MaxValue, input.Length);
                _OnStart?.Invoke(src, dst, 0, total, "start");
                // Sets the form's bar to range 0–100 at 0, because progress is sent as a
                // percentage.
                UI(_Form.m_DelegateSetupProgressBar, 0, 100, 0);
                byte[] buffer = new byte[BufferSize];
                long copied = 0;
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // Checked after each read and before its write, so a stop ends the copy within
                    // one buffer; _OnEnd is then not raised.
                    if (_StopThread.WaitOne(0))
                    {
                        Info("Transfer stopped");
                        return false;
                    }
                    output.Write(buffer, 0, read);
                    copied += read;
                    _OnProgress?.Invoke(src, dst, (int)copied, total, "progress");
                    _OnRenciProgress?.Invoke(src, copied, input.Length);
                    // 65536 of 131072 bytes gives 65536*100/131072 = 50; the product is computed
                    // in long.
                    UI(_Form.m_DelegateUpdateProgressBar, input.Length == 0 ? 100 : (int)(copied * 100 / input.Length));
                }
                _OnEnd?.Invoke(src, dst, (int)copied, total, "end");
            }
            return true;
        }

        private void RunCommand(string command)
        {
            // The command log lives in the instrument folder, and its folder is created if
            // missing.
            string log = DeviceUtils.GetDevicePath(_Host, "/var/log/commands");
            Directory.CreateDirectory(Path.GetDirectoryName(log));
            // Each command takes one line: the local time in sortable "s" format, a space, then
            // the command.
            File.AppendAllText(log, DateTime.Now.ToString("s") + " " + command + Environment.NewLine);
            Info("Command: " + command);
        }

        private bool Connected()
        {
            // Being connected means only that a host is given and its device folder exists.
            return !string.IsNullOrEmpty(_Host) && Directory.Exists(DeviceUtils.GetDeviceFolder(_Host));
        }

        private void Info(string text)
        {
            UI(_Form.m_DelegateProcessInfo, text);
        }

        private void UI(Delegate method, params object[] args)
        {
            // A delegate the form hasn't set is skipped.
            if (method == null) return;
            // From the worker thread the call is posted without waiting; with no handle yet, or on
            // the form's own thread, it runs at once.
            if (_Form.IsHandleCreated && _Form.InvokeRequired)
                _Form.BeginInvoke(method, args);
            else
                method.DynamicInvoke(args);
        }

        #endregion
    }
}
