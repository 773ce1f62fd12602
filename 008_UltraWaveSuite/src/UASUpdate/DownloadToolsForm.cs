/*
 * Runs a single-instance WinForms dialog that downloads one update file from a remote base address
 * into a local Update folder. While the download runs, it shows progress, transfer rate and time
 * remaining, and it can then launch the file with msiexec. GetInstance creates or reuses the form
 * and sets the two mode flags. Load may click the Update button itself, and that handler starts an
 * asynchronous WebClient download whose progress and completion events feed UpdateProgressBar and
 * DownloadCompleted. The fields m_Start, m_Count and m_Size are shared between the progress
 * handler and the rate and time estimators, and closing the window sets the dialog result from
 * m_success.
 */
namespace UltraWave_Suite.UASUpdate {
    #region Using Directives
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.Resources;
    using System.Reflection;
    using Base_Classes;
    #endregion

    /// <summary>
    /// This class provides a window for downloading Update Components.
    /// </summary>
    public class DownloadToolsForm : Form {
        /// <summary>
        /// All user texts are looked up by key in the UpdateStrings resources; progress texts use
        /// CurrentCulture while status and message texts use CurrentUICulture.
        /// </summary>
        ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.UASUpdate.UpdateStrings", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Created anew on each Update click and null before that, which is why the cancel and
        /// close paths test it for null.
        /// </summary>
        private WebClient webClient;
        /// <summary>
        /// local update image folder
        /// </summary>
        private string m_UpdateImageFolder = BLShared.GetUASFolder() + @"\Update";

        /// <summary>
        /// remote update image file
        /// </summary>
        private string m_UpdateImageFile;

        /// <summary>
        /// remote file location
        /// </summary>
        private string m_remoteFileLocation;

        #region TransferRate filds

        /// <summary>
        /// Tick count taken when the download starts, or -1 before any start, in which case
        /// getTransferRate returns an empty string.
        /// </summary>
        private long m_Start;
        private long m_Count;
        private long m_Size;

        #endregion

        #region Cancel details

        /// <summary>
        /// Indicates whether the Cancel button has been clicked or not
        /// </summary>
        private bool m_CancelButtonClicked;

        /// <summary>
        /// Indicates whether the update operation continues or not (application exit)
        /// </summary>
        private bool m_forceExit;

        /// <summary>
        /// Set only by a download that finished with neither cancellation nor error; FormClosing
        /// uses it to skip the confirmation prompt and to choose DialogResult.OK.
        /// </summary>
        private bool m_success;

        #endregion

        /// <summary>
        /// When true, DownloadCompleted runs msiexec on the downloaded file; the direct-download
        /// flag below makes Load click Update itself, switches the title text and suppresses the
        /// completion message box.
        /// </summary>
        private bool m_StartInstallAfterDownload;
        private bool m_StartDownloadDirectly;

        /// <summary>
        /// The one open form, cleared by remover once it closes so the next GetInstance builds a
        /// new one.
        /// </summary>
        private static DownloadToolsForm instance;

        /// <summary>
        /// When a form is already open it is returned as is, so the file and location arguments are
        /// ignored and only the two flags are overwritten.
        /// </summary>
        public static DownloadToolsForm GetInstance(string updateImageFile, string remoteFileLocation, bool startAfterDownload, bool directDownload) {

            if (instance == null) {
                instance = new DownloadToolsForm(updateImageFile, remoteFileLocation);
                instance.FormClosed += new FormClosedEventHandler(remover);
            }

            instance.m_StartInstallAfterDownload = startAfterDownload;
            instance.m_StartDownloadDirectly = directDownload;

            return instance;
        }

        /// <summary>
        /// Same folder-backslash-file path that the download writes to and that DownloadCompleted
        /// checks and installs.
        /// </summary>
        public String DownloadedFilePath {
            get { return m_UpdateImageFolder + @"\" + m_UpdateImageFile; }
        }

        /// <summary>
        /// A new delegate for the same static method compares equal, so this removal detaches the
        /// handler attached in GetInstance.
        /// </summary>
        static void remover(object sender, FormClosedEventArgs e) {
            instance.FormClosed -= new FormClosedEventHandler(remover);
            instance = null;
        }

        /// <summary>
        /// Private so callers go through GetInstance and the single-instance field stays accurate.
        /// </summary>
        private DownloadToolsForm(string updateImageFile, string remoteFileLocation) {
            InitializeComponent();
            Icon = UltraWave_Suite.Properties.Resources.GARRALIAIcon;

            m_CancelButtonClicked = false;
            m_forceExit = false;

            //update window is not resizable
            MinimumSize = Size;
            MaximumSize = MinimumSize;

            m_UpdateImageFile = updateImageFile;
            m_remoteFileLocation = remoteFileLocation;
        }

        /// <summary>
        /// Value must lie within min..max or the ProgressBar throws ArgumentOutOfRangeException.
        /// </summary>
        public void SetupProgressBar(int min, int max, int value) {
            progressBar.Maximum = max;
            progressBar.Minimum = min;
            progressBar.Value = value;
        }

        /// <summary>
        /// Updates the progress bar according to the percentage completed so far.
        /// </summary>
        private void UpdateProgressBar(Object sender, DownloadProgressChangedEventArgs e) {
            // Maximum is forced to 100 on every event so ProgressPercentage maps directly onto the
            // bar.
            progressBar.Maximum = 100;
            progressBar.Value = e.ProgressPercentage;

            //Transfer-Rate Data
            m_Count = e.BytesReceived;
            // WebClient reports -1 here when the server sends no length; getTimeRemaining then
            // returns an empty string and GetFileSize shows "0 Bytes".
            m_Size = e.TotalBytesToReceive;

            //Download Status Data
            int lPercentComplete = e.ProgressPercentage;
            // The title uses a different resource text in direct-download mode, formatted with the
            // percentage.
            if (m_StartDownloadDirectly) {
                this.Text = string.Format(_ResManager.GetString("String25", BLShared.CurrentCulture), lPercentComplete.ToString());
            } else {
            this.Text = string.Format(_ResManager.GetString("String21", BLShared.CurrentCulture), lPercentComplete.ToString());
            }
            // Received and total sizes are each formatted by GetFileSize, followed by the
            // percentage.
            lbl_DownloadStatus.Text = string.Format(_ResManager.GetString("String22", BLShared.CurrentCulture), GetFileSize(e.BytesReceived), GetFileSize(e.TotalBytesToReceive), lPercentComplete.ToString());
        
            //Transfer-Rate
            lbl_TransferRate.Text = string.Format(_ResManager.GetString("String23", BLShared.CurrentCulture), getTransferRate());            
            lbl_TimeRemaining.Text = string.Format(_ResManager.GetString("String24", BLShared.CurrentCulture), getTimeRemaining());
        }

        /// <summary>
        /// Success requires both no cancellation and no error. On success it logs, tells the user
        /// (unless in direct mode), checks the file exists and optionally launches the installer.
        /// On failure it shows a message with the error text. Both paths end in Close, which runs
        /// FormClosing.
        /// </summary>
        public void DownloadCompleted(Object sender, AsyncCompletedEventArgs e) {
            if (!e.Cancelled && e.Error == null) {
                m_success = true;
                lbl_UpdateStatus.Text = _ResManager.GetString("String12", BLShared.CurrentUICulture);
                lbl_UpdateStatus.Invalidate();

                Log.Instance.LogMsg(string.Format("file {0} path {1} downloaded.", m_UpdateImageFile, m_remoteFileLocation), Log.Level.Verbose);

                if (!m_StartDownloadDirectly) {
                    MessageBox.Show(_ResManager.GetString("String13", BLShared.CurrentUICulture));
                }

                // start installation execution
                if (File.Exists(m_UpdateImageFolder + @"\" + m_UpdateImageFile)) {
                    // start installation execution
                    if (m_StartInstallAfterDownload) {
                        // The path is wrapped in quotes so spaces in the folder do not split the
                        // msiexec argument; Start returns without waiting for the installer.
                        Process InstallProcess = new Process();
                        InstallProcess.StartInfo.FileName = "msiexec.exe";
                        InstallProcess.StartInfo.Arguments = "/i \"" + m_UpdateImageFolder + @"\" + m_UpdateImageFile + "\"";
                        InstallProcess.Start();                        
                    }
                } else {
                    MessageBox.Show(_ResManager.GetString("String15", BLShared.CurrentUICulture));
                }
            } else {
                // Concatenating e.Error uses its ToString, so the message includes exception type
                // and stack trace as well as the message.
                string msgError = _ResManager.GetString("String20", BLShared.CurrentUICulture);

                if (e.Error != null) {
                    msgError += System.Environment.NewLine + System.Environment.NewLine + e.Error;
                }

                MessageBox.Show(msgError, _ResManager.GetString("String9", BLShared.CurrentUICulture),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // After a failure m_success and m_CancelButtonClicked are both false, so FormClosing
            // asks for confirmation and answering No keeps the form open.
            Close();
        }

        /// <summary>
        /// This method is called when the Cancel button is clicked.
        /// </summary>
        private void btn_Cancel_Click(Object sender, EventArgs e) {
            // Resource texts hold literal backslash-n sequences, replaced here with real line
            // breaks.
            String msg = _ResManager.GetString("z_msgCancelUpdateDL", BLShared.CurrentUICulture).Replace("\\n", "\n");
            String caption = _ResManager.GetString("z_capCancelUpdateDL", BLShared.CurrentUICulture).Replace("\\n", "\n");

            if (MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                // Set before Close so FormClosing skips its own confirmation prompt.
                m_CancelButtonClicked = true;

                if (webClient != null && webClient.IsBusy) {
                    // Handlers are detached before CancelAsync so the cancelled completion does
                    // not run DownloadCompleted and show the failure message or close again.
                    webClient.DownloadFileCompleted -= new System.ComponentModel.AsyncCompletedEventHandler(DownloadCompleted);
                    webClient.DownloadProgressChanged -= new System.Net.DownloadProgressChangedEventHandler(UpdateProgressBar);
                    webClient.CancelAsync();
                }

                // FormClosing sets DialogResult again from m_success, which is Cancel on this
                // path.
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// This method is called when the Update button is clicked
        /// </summary>
        /// <param name="sender">The sender of this event</param>
        /// <param name="e">Additional event parameters</param>
        private void btn_Update_Click(Object sender, EventArgs e) {
            // The button is disabled first so a second click cannot start a parallel download. Any
            // synchronous exception (creating the folder, deleting the old file, building the URI)
            // lands in the catch block and leaves the button disabled.
            try {
                btn_Update.Enabled = false;

                //Transferrate data
                m_Size = 0;
                m_Count = 0;
                // -1 marks "not started" so progress texts stay empty until the download begins.
                m_Start = -1;

                //Downloadstatus data
                lbl_UpdateStatus.Text = _ResManager.GetString("String5", BLShared.CurrentUICulture);
                Log.Instance.LogMsg(lbl_UpdateStatus.Text, Log.Level.Verbose);
                lbl_UpdateStatus.Invalidate();

                // create Update folder
                if (!Directory.Exists(m_UpdateImageFolder)) {
                    Directory.CreateDirectory(m_UpdateImageFolder);
                }

                // delete download file if it already exists
                if (File.Exists(DownloadedFilePath)) {
                    // Removes a file left by an earlier run so the new download starts from
                    // nothing.
                    File.Delete(DownloadedFilePath);
                }

                // With iCounter at 0 the loop body runs once with i == 0, so the status shows
                // String9 and the String10 branch is not reached.
                int iCounter = 0;

                webClient = new System.Net.WebClient();
                // Plain concatenation, so m_remoteFileLocation must end with a separator: a
                // location ending in "dir" plus "file.msi" yields "dirfile.msi".
                Uri uri = new Uri(this.m_remoteFileLocation + m_UpdateImageFile);
                webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(DownloadCompleted);
                webClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(UpdateProgressBar);

                // handle download process
                for (int i = 0; i <= iCounter; i++) {
                    // logging ...
                    Log.Instance.LogMsg("Downloading tool " + m_UpdateImageFile, Log.Level.Verbose);

                    // change status text
                    if (i == 0) {
                        lbl_UpdateStatus.Text = _ResManager.GetString("String9", BLShared.CurrentUICulture);
                    } else {
                        lbl_UpdateStatus.Text = String.Format(_ResManager.GetString("String10", BLShared.CurrentUICulture), i);
                    }

                    lbl_UpdateStatus.Invalidate();

                    // Timestamp taken just before the request so rate and remaining time are
                    // measured from the start of the transfer.
                    m_Start = System.DateTime.Now.Ticks;
                    // Returns immediately; the rest of the work happens in the progress and
                    // completion events.
                    webClient.DownloadFileAsync(uri, m_UpdateImageFolder + @"\" + m_UpdateImageFile);
                }

            } catch (Exception exc) {
                lbl_UpdateStatus.Text = _ResManager.GetString("String19", BLShared.CurrentUICulture);

                Log.Instance.LogMsg("Error during the update process: " + exc.Message, Log.Level.Verbose);

                string msg = _ResManager.GetString("z_msgInternetProblem", BLShared.CurrentUICulture).Replace("\\n", "\n");

				// The exception message is the box text and the internet-problem resource text is
				// its caption.
				MessageBox.Show(exc.Message, msg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Uses binary units: 1,572,864 bytes gives 1.50 MB and 1536 gives "1.5 KB". The "##.##"
        /// format drops a zero fraction, so 2048 shows "2 KB". Zero or negative input keeps "0
        /// Bytes".
        /// </summary>
        private string GetFileSize(double byteCount) {
            string size = "0 Bytes";
            if (byteCount >= 1073741824.0) {
                size = String.Format("{0:##.##}", byteCount / 1073741824.0) + " GB";
            } else if (byteCount >= 1048576.0) {
                size = String.Format("{0:#0.00}", byteCount / 1048576.0) + " MB";
            } else if (byteCount >= 1024.0) {
                size = String.Format("{0:##.##}", byteCount / 1024.0) + " KB";
            } else if (byteCount > 0 && byteCount < 1024.0) {
                size = byteCount.ToString() + " Bytes";
            }

            return size;
        }

        /// <summary>
        /// Ticks are 100 ns, so count × 10,000,000 / ticks is bytes per second. For example,
        /// 5,242,880 bytes after 20,000,000 ticks gives 2,621,440 B/s, shown as "2.5 MBps". The KB
        /// branch starts above 1000 but divides by 1024, so 1010 B/s shows "1.0 KBps".
        /// </summary>
        private String getTransferRate() {
            if (m_Start < 0)
                return "";

            long lTicks = 0;
            long lTransferRate = 0;

            lTicks = DateTime.Now.Ticks - m_Start;

            if (lTicks > 0) {
                lTransferRate = (m_Count * 10000000) / lTicks;
            }

            if (lTransferRate > 0) {
                if (lTransferRate > 1048576 /* MB */)
                    return Convert.ToDouble(lTransferRate / 1048576.0).ToString("0.0") + " MBps";
                else if (lTransferRate > 1000 /* KB */)
                    return Convert.ToDouble(lTransferRate / 1024.0).ToString("0.0") + " KBps";
                else
                    return Convert.ToString(lTransferRate) + " Bps";
            };
            return "";
        }

        /// <summary>
        /// Remaining seconds are remaining bytes divided by the average speed since start. For
        /// example, a size of 10,000,000 with 2,000,000 received after 4 s gives 500,000 B/s and
        /// "16 Seconds". Thresholds are strict, so exactly 60 shows "60 Seconds", and ToString("0")
        /// rounds, so 5400 s shows "2 Hours".
        /// </summary>
        private String getTimeRemaining() {
            if (m_Size < 1)
                return "";

            Int64 iTicksSinceStart = DateTime.Now.Ticks - m_Start;
            if (iTicksSinceStart < 1)
                return "";

            Int64 iAverageDownloadSpeed = (m_Count * 10000000) / iTicksSinceStart;
            if (iAverageDownloadSpeed < 1)
                return "";

            Int64 iTimeRemaining = (m_Size - m_Count) / iAverageDownloadSpeed;
            // Clamps the case where more bytes arrived than the announced size.
            if (iTimeRemaining < 0)
                iTimeRemaining = 0;

            if (iTimeRemaining > 3600 /* Hour */)
                return (iTimeRemaining / 3600.0).ToString("0") + " Hours";
            else if (iTimeRemaining > 60 /* Minutes */)
                return (iTimeRemaining / 60.0).ToString("0") + " Minutes";
            else
                return iTimeRemaining.ToString("0") + " Seconds";
        }

        /// <summary>
        /// Has three cases: an unconfirmed, unsuccessful close asks the user and either cancels the
        /// download or keeps the form open; a successful close only stops a client still busy; a
        /// close after the Cancel button does nothing extra.
        /// </summary>
        private void DownloadToolsForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (!this.m_CancelButtonClicked && !this.m_success) {
                String msg = _ResManager.GetString("z_msgCancelUpdateDL", BLShared.CurrentUICulture).Replace("\\n", "\n");
                String caption = _ResManager.GetString("z_capCancelUpdateDL", BLShared.CurrentUICulture).Replace("\\n", "\n");

                if (MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    if (webClient != null && webClient.IsBusy) {
                        webClient.DownloadFileCompleted -= new System.ComponentModel.AsyncCompletedEventHandler(DownloadCompleted);
                        webClient.DownloadProgressChanged -= new System.Net.DownloadProgressChangedEventHandler(UpdateProgressBar);
                        webClient.CancelAsync();
                    }
                } else {
                    e.Cancel = true;
                }
            } else if (m_success) {
                // Reached after success; the client has normally finished by then, so the busy
                // check usually skips the cancel.
                if (webClient != null && webClient.IsBusy) {
                    webClient.DownloadFileCompleted -= new System.ComponentModel.AsyncCompletedEventHandler(DownloadCompleted);
                    webClient.DownloadProgressChanged -= new System.Net.DownloadProgressChangedEventHandler(UpdateProgressBar);
                    webClient.CancelAsync();
                }
            }

            // Overwrites any DialogResult set earlier, so the caller sees OK only for a completed
            // download.
            if (this.m_success) {
                this.DialogResult = DialogResult.OK;
            } else {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The header is filled with the file name before any download, so it shows even when the
        /// user never clicks Update.
        /// </summary>
        private void DownloadToolsForm_Load(object sender, EventArgs e) {
            // set the dialog header
            lbl_UpdateStatus.Text = String.Format(_ResManager.GetString("lbl_UpdateStatus_init", BLShared.CurrentUICulture), m_UpdateImageFile);
            lbl_UpdateStatus.Invalidate();

            if (m_StartDownloadDirectly) {
                // Runs the same handler as a user click, starting the download without waiting for
                // input.
                btn_Update.PerformClick();
            }
        }

        #region Dispose/InitializeComponent

        /// <summary>
        /// Disposes the designer-created components container before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label lbl_UpdateStatus;
        private System.Windows.Forms.Button btn_Update;
        private System.Windows.Forms.Label lbl_DownloadStatus;
        private System.Windows.Forms.Label lbl_TransferRate;
        private System.Windows.Forms.Label lbl_TimeRemaining;
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadToolsForm));
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.lbl_UpdateStatus = new System.Windows.Forms.Label();
            this.btn_Update = new System.Windows.Forms.Button();
            this.lbl_DownloadStatus = new System.Windows.Forms.Label();
            this.lbl_TransferRate = new System.Windows.Forms.Label();
            this.lbl_TimeRemaining = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // btn_Cancel
            // 
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // lbl_UpdateStatus
            // 
            resources.ApplyResources(this.lbl_UpdateStatus, "lbl_UpdateStatus");
            this.lbl_UpdateStatus.Name = "lbl_UpdateStatus";
            // 
            // btn_Update
            // 
            resources.ApplyResources(this.btn_Update, "btn_Update");
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.UseVisualStyleBackColor = true;
            this.btn_Update.Click += new System.EventHandler(this.btn_Update_Click);
            // 
            // lbl_DownloadStatus
            // 
            resources.ApplyResources(this.lbl_DownloadStatus, "lbl_DownloadStatus");
            this.lbl_DownloadStatus.Name = "lbl_DownloadStatus";
            // 
            // lbl_TransferRate
            // 
            resources.ApplyResources(this.lbl_TransferRate, "lbl_TransferRate");
            this.lbl_TransferRate.Name = "lbl_TransferRate";
            // 
            // lbl_TimeRemaining
            // 
            resources.ApplyResources(this.lbl_TimeRemaining, "lbl_TimeRemaining");
            this.lbl_TimeRemaining.Name = "lbl_TimeRemaining";
            // 
            // DownloadToolsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_TimeRemaining);
            this.Controls.Add(this.lbl_TransferRate);
            this.Controls.Add(this.lbl_DownloadStatus);
            this.Controls.Add(this.btn_Update);
            this.Controls.Add(this.lbl_UpdateStatus);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DownloadToolsForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadToolsForm_FormClosing);
            this.Load += new System.EventHandler(this.DownloadToolsForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
