/*
 * A dialog that runs a device file transfer on a worker thread while showing its status and
 * progress. Callers queue downloads, uploads, copies, processes and commands through the Add
 * methods, which all forward to one FileTransfer object. The form's Load handler then starts a
 * thread that runs FileTransfer.Run. FileTransfer is built with this form, the device IP and two
 * manual-reset events: StopThread sets the first event to ask the run to stop, then waits on the
 * second. ThreadFinished closes the form and first shows the status text as an error when p_result
 * is false.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Net.NetworkInformation;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;

using UltraWave_Suite;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Device.Synchronisation.Base;

using FSM.DotNetSSH;

namespace UltraWave_Suite.Device.Synchronisation
{
	/// <summary>
	/// Delegate function to send string
	/// </summary>
	public delegate void DelegateStatusBarText(string s);

	/// <summary>
	/// Delegate function to signal that the transfer thread has finished
	/// </summary>
	public delegate void DelegateThreadFinished();

	/// <summary>
	/// Delegate function to update progress bar
	/// </summary>
	public delegate void DelegateUpdateProgressBar(int value);

	/// <summary>
	/// Delegate function to setup progress bar
	/// </summary>
	public delegate void DelegateSetupProgressBar(int min, int max, int value);
	/// <summary>
	/// Matches ProcessInfo, which both sets the status label and logs the text.
	/// </summary>
	public delegate void DelegateProcessInfo(string info);

	/// <summary>
	/// Form that runs a queued file transfer to the device on a worker thread.
	/// </summary>
	public class TransferForm : System.Windows.Forms.Form
	{
		#region Private variables

			/// <summary>
			/// Created anew by each StartThread call; stays null until the form has loaded.
			/// </summary>
			private System.Threading.Thread m_SyncThread;
			private string m_RemoteIP;
			private System.Windows.Forms.Label label1;
			private System.Windows.Forms.Label lbl_Status;
			private System.Windows.Forms.ProgressBar progressBarSync;
			private System.ComponentModel.IContainer components;
			/// <summary>
			/// Read by ThreadFinished: false makes it show the current status text in a message box
			/// before the form closes.
			/// </summary>
			private bool m_result;
			/// <summary>
			/// Only chooses the starting window state: minimized when true, normal otherwise.
			/// </summary>
			private bool m_silentMode;
			/// <summary>
			/// Supplies the localized key-upgrade messages, looked up with
			/// BLShared.CurrentUICulture.
			/// </summary>
			private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Device.DeviceStrings", Assembly.GetExecutingAssembly());
		#endregion

		#region Public Variables

			/// <summary>
			/// The setup, update, finished and process-info delegates are bound in both
			/// constructors to this form's own methods, which touch the label and progress bar or
			/// close the form.
			/// </summary>
			public DelegateStatusBarText m_DelegateStatusBarText;
			public DelegateThreadFinished m_DelegateThreadFinished;
			public DelegateUpdateProgressBar m_DelegateUpdateProgressBar;
			public DelegateSetupProgressBar m_DelegateSetupProgressBar;
			public DelegateProcessInfo m_DelegateProcessInfo;
			/// <summary>
			/// Set by StopThread to request a stop; reset by StartThread before each run; shared
			/// with FileTransfer.
			/// </summary>
			private ManualResetEvent m_EventStopThread;
			/// <summary>
			/// StopThread waits on this event; it is reset by StartThread and shared with
			/// FileTransfer.
			/// </summary>
			private ManualResetEvent m_EventThreadStopped;
			private FileTransfer m_fileTransfer;

			/// <summary>
			/// Proxies the retry count of FileTransfer: reads give 0 and writes are dropped when
			/// there is no FileTransfer.
			/// </summary>
			public int NbRetry
			{
				get
				{
					if (m_fileTransfer != null)
					{
						return m_fileTransfer.NbRetry;
					}
					else
					{
						return 0;
					}
				}

				set
				{
					if (m_fileTransfer != null)
					{
						m_fileTransfer.NbRetry = value;
					}
				}
			}

		#endregion

		#region Construcotr

			/// <summary>
			/// Both events are created unsignalled before FileTransfer is built, because
			/// FileTransfer receives them together with the three callbacks, this form and the IP.
			/// </summary>
			public TransferForm(string ipAddress, bool HideMode, FileTransferEvent remoteHostActionStart, FileTransferEvent remoteHostActionProgress, FileTransferEvent remoteHostActionEnd)
			{
				InitializeComponent();

				this.m_silentMode = HideMode;

				this.m_DelegateSetupProgressBar = new DelegateSetupProgressBar(this.SetupProgressBar);
				this.m_DelegateUpdateProgressBar = new DelegateUpdateProgressBar(this.UpdateProgressBar);
				this.m_DelegateThreadFinished = new DelegateThreadFinished(this.ThreadFinished);
				this.m_DelegateProcessInfo = new DelegateProcessInfo(this.ProcessInfo);


				this.m_EventStopThread = new ManualResetEvent(false);
				this.m_EventThreadStopped = new ManualResetEvent(false);

				this.m_RemoteIP = ipAddress;
				this.m_fileTransfer = new FileTransfer(m_EventStopThread, m_EventThreadStopped, remoteHostActionStart, remoteHostActionProgress, remoteHostActionEnd, this, m_RemoteIP);
				if (m_silentMode) this.WindowState = FormWindowState.Minimized;
				else this.WindowState = FormWindowState.Normal;
			}

			/// <summary>
			/// Same setup as the other constructor, but passes the optional event (null by default)
			/// to a different FileTransfer constructor.
			/// </summary>
			public TransferForm(string ipAddress, bool HideMode, FileTransfer.RenciFileTransferEvent renciFileTransfertEvent = null)
			{
				InitializeComponent();
				this.m_silentMode = HideMode;

				this.m_DelegateSetupProgressBar = new DelegateSetupProgressBar(this.SetupProgressBar);
				this.m_DelegateUpdateProgressBar = new DelegateUpdateProgressBar(this.UpdateProgressBar);
				this.m_DelegateThreadFinished = new DelegateThreadFinished(this.ThreadFinished);
				this.m_DelegateProcessInfo = new DelegateProcessInfo(this.ProcessInfo);


				this.m_EventStopThread = new ManualResetEvent(false);
				this.m_EventThreadStopped = new ManualResetEvent(false);

				this.m_RemoteIP = ipAddress;
				this.m_fileTransfer = new FileTransfer(m_EventStopThread, m_EventThreadStopped, renciFileTransfertEvent, this, m_RemoteIP);
				if (m_silentMode) this.WindowState = FormWindowState.Minimized;
				else this.WindowState = FormWindowState.Normal;
			}
		#endregion

		#region WIN340 communication *.SSH

			/// <summary>
			/// Each Add method forwards straight to FileTransfer; the form keeps no list of its
			/// own.
			/// </summary>
			public void AddDownloadFile(string localfile, string remotefile)
			{
				this.m_fileTransfer.AddDownloadFile(localfile, remotefile);
			}

			public void AddDownloadScpFile(string localfile, string remotefile)
			{
				this.m_fileTransfer.AddDownloadScpFile(localfile, remotefile);
			}

			public void AddUploadFile(string localfile, string remotefile)
			{
				this.m_fileTransfer.AddUploadFile(localfile, remotefile);
			}

			public void AddUploadScpFile(string localfile, string remotefile)
			{
				this.m_fileTransfer.AddUploadScpFile(localfile, remotefile);
			}

			public void AddProcess(string processName)
			{
				this.m_fileTransfer.AddProcess(processName);
			}

            public void AddProcessScp(string processName)
            {
                this.m_fileTransfer.AddProcessScp(processName);
            }

			public void AddGARRALIA270StopCommand()
			{
				this.m_fileTransfer.AddGARRALIA270StopCommand();
			}

			public void AddCopyTask(string localfile, string remotefile)
			{
				this.m_fileTransfer.AddCopyTask(localfile, remotefile);
			}

			public void AddCopyScpTask(string localfile, string remotefile)
			{
				this.m_fileTransfer.AddCopyScpTask(localfile, remotefile);
			}

			public void AddCommand(string commandString)
			{
				this.m_fileTransfer.AddCommand(commandString);
			}

			/// <summary>
			/// Runs on the calling thread, not on the worker thread.
			/// </summary>
			public bool FileExistsOnDevice(string fileName)
			{
				return this.m_fileTransfer.FileExistsOnDevice(fileName);
			}


            public void AddCommandScp(string commandString, bool runInBackground)
            {
                this.m_fileTransfer.AddCommandScp(commandString, runInBackground);
            }

            public void AddSystemCommandScp(string commandString, bool runInBackground)
            {
                this.m_fileTransfer.AddSystemCommandScp(commandString, runInBackground);
            }



			/// <summary>
			/// Both 270 variants receive the given time; the 340 call ignores the argument, and any
			/// other device type does nothing.
			/// </summary>
			public void SetTimeDate(DateTime datetime)
			{
				if (BLShared.DeviceTypeConnected == BLShared.DeviceType.GARRALIA270_mk1
				    || BLShared.DeviceTypeConnected == BLShared.DeviceType.GARRALIA270_mk2)
				{
					m_fileTransfer.SetTimeDate(datetime);
				}
				else if (BLShared.DeviceTypeConnected == BLShared.DeviceType.GARRALIA340)
				{
					m_fileTransfer.SetTimeDate340();
				}

			}

			/// <summary>
			/// All three out values come from FileTransfer unchanged.
			/// </summary>
			public bool Upgrade340Key(string key, out string status, out string message, out string keyName)
			{
				return m_fileTransfer.Upgrade340Key(key, out status, out message, out keyName);
			}

			/// <summary>
			/// Reply and code are filled through ref and logged at Verbose level. Code 0 shows the
			/// device reply followed by the localized success text; any other code logs an error
			/// and shows only the failure text.
			/// </summary>
			public void Upload270Key(byte[] key)
			{
				string reply = string.Empty;
				int resultCode = 0;
				string msg;
				string cap;

				m_fileTransfer.Upload270Key(key, ref reply, ref resultCode);
				Log.Instance.LogMsg("Key upgrade reply: " + reply, Log.Level.Verbose);
				Log.Instance.LogMsg("Key upgrade code: " + resultCode, Log.Level.Verbose);

				if (resultCode == 0)
				{
					// The resource strings hold a literal backslash-n, which is turned into a real
					// newline here.
					msg = _ResManager.GetString("z_msgKeyUpgradeDone", BLShared.CurrentUICulture).Replace ("\\n", "\n");
					cap = _ResManager.GetString("z_capKeyUpgradeDone", BLShared.CurrentUICulture).Replace ("\\n", "\n");
					MessageBox.Show (reply + "\n\n" + msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					Log.Instance.LogMsg("Key upgrade code unknown!", Log.Level.Error);
					msg = _ResManager.GetString("z_msgKeyUpgradeFailed", BLShared.CurrentUICulture).Replace ("\\n", "\n");
					cap = _ResManager.GetString("z_capKeyUpgradeFailed", BLShared.CurrentUICulture).Replace ("\\n", "\n");
					MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			public void ClearFiles()
			{
				m_fileTransfer.ClearFiles();
			}

		#endregion

		#region Thread TransferForm

			/// <summary>
			/// Runs the whole transfer on the worker thread; the thread ends when Run returns.
			/// </summary>
			private void WorkerThreadFunction()
			{
				this.m_fileTransfer.Run();
			}

			/// <summary>
			/// Does nothing unless the thread exists and is alive. After the stop event is set, it
			/// waits in 100 ms slices and calls Application.DoEvents between them, so the form
			/// keeps processing messages while blocked. It returns when the stopped event is
			/// signalled or the thread is no longer alive.
			/// </summary>
			private void StopThread()
			{
				if (m_SyncThread != null && m_SyncThread.IsAlive == true)
				{
					this.m_EventStopThread.Set();

					// Wait for thread to exit or user to abort
					while (m_SyncThread.IsAlive == true)
					{
						WaitHandle[] waitHandles = {this.m_EventThreadStopped};	// reduce pressure on the GUI

						// signalled
						if (WaitHandle.WaitAll(waitHandles, 100, true) == true )
						{
							break;
						}
						else	// Process Forms Messages
						{
							Application.DoEvents();
						}
					}
				}
			}

			/// <summary>
			/// Touches a control directly, so under WinForms rules it must run on the UI thread.
			/// </summary>
			public void ProcessInfo(string s)
			{
				lbl_Status.Text = s;
				Log.Instance.LogMsg(s, Log.Level.Verbose);
			}



			/// <summary>
			/// Minimum is set first, then Maximum, then Value. Value must lie within min..max or
			/// ProgressBar throws, so (0, 100, 0) works but (0, 100, 150) fails.
			/// </summary>
			private void SetupProgressBar(int min, int max, int value)
			{
				this.progressBarSync.Minimum = min;
				this.progressBarSync.Maximum = max;
				this.progressBarSync.Value = value;
			}

			private void UpdateProgressBar(int value)
			{
				this.progressBarSync.Value = value;
			}

			private void StatusBarText(string s)
			{
				this.lbl_Status.Text = s;
			}

			/// <summary>
			/// Closing the form ends the dialog; when m_result is false, the last status text is
			/// shown as the failure message first.
			/// </summary>
			public void ThreadFinished()
			{
				if (m_result == false)
				{
					MessageBox.Show(lbl_Status.Text);
				}

				this.Close();
			}

			/// <summary>
			/// The events are reset so that a stop left signalled from an earlier run cannot end
			/// the new one at once. The thread is a foreground thread, so it keeps the process
			/// alive until Run returns.
			/// </summary>
			private void StartThread()
			{
				// Reset the thread events
				this.m_EventStopThread.Reset();
				this.m_EventThreadStopped.Reset();

				// create thread
				this.m_SyncThread = new Thread(new ThreadStart(this.WorkerThreadFunction));
				this.m_SyncThread.Name = "Synchronisation Thread";
				// start thread
				this.m_SyncThread.Start();
			}

		#endregion

		#region Event

			/// <summary>
			/// Blocks inside StopThread's message-pumping loop until the worker has stopped.
			/// </summary>
			private void btnStopThread_Click(object sender, System.EventArgs e)
			{
				this.StopThread();
			}

			/// <summary>
			/// Ctrl+C only changes the label text and does not stop anything itself; the key is
			/// still passed on to the base handler.
			/// </summary>
			protected override bool ProcessDialogKey(Keys keyData)
			{
				if (keyData == (Keys.Control | Keys.C))
				{
					this.lbl_Status.Text = "Stopping synchronisation thread";
				}

				return base.ProcessDialogKey (keyData);
			}

			/// <summary>
			/// Lets outside code set the success flag that ThreadFinished checks.
			/// </summary>
			public bool p_result
			{
				get
				{
					return m_result;
				}
				set
				{
					m_result = value;
				}
			}

 		#endregion

		/// <summary>
		/// The transfer starts as soon as the form loads, so all Add calls should come before the
		/// form is shown.
		/// </summary>
		private void OnLoad_TransferForm(object sender, System.EventArgs e)
		{
			this.StartThread();
		}
		#region Windows Component
			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				// Only the designer container is disposed; the reset events and the worker thread
				// are not touched here.
				if (disposing && components != null)
				{
					components.Dispose();
				}
				base.Dispose( disposing );
			}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferForm));
			this.label1 = new System.Windows.Forms.Label();
			this.lbl_Status = new System.Windows.Forms.Label();
			this.progressBarSync = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			//
			// label1
			//
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			//
			// lbl_Status
			//
			resources.ApplyResources(this.lbl_Status, "lbl_Status");
			this.lbl_Status.Name = "lbl_Status";
			//
			// progressBarSync
			//
			resources.ApplyResources(this.progressBarSync, "progressBarSync");
			this.progressBarSync.Name = "progressBarSync";
			//
			// TransferForm
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.progressBarSync);
			this.Controls.Add(this.lbl_Status);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TransferForm";
			this.Load += new System.EventHandler(this.OnLoad_TransferForm);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
