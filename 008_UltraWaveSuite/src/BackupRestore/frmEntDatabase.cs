/*
 * Shows a dialog that backs up database schemas to a file or restores them from one. The mode
 * given to the constructor picks which one: None shows the backup group and Restore shows the
 * restore group. In restore mode, picking a file runs PrepareRestore, which reads the schema names
 * in the file into _IncludeSchemas. Backup and Restore start backgroundWorker1. Its DoWork builds
 * a Process, hooks an Exited handler that turns the exit code into _CurrentStatus, and hands the
 * process to BacResBusinessLogic. RunWorkerCompleted then reports the outcome and closes the form,
 * and the caller can read the result through GetCurrentStatus and CurrentSchemaRestored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.SystemConfig;

namespace UltraWave_Suite.BackupRestore
{
	public class frmEntDatabase : Form
	{
		/// <summary>
		/// Every user-visible string comes from this resource set, looked up with
		/// BLShared.CurrentUICulture so the dialog follows the application's UI language.
		/// </summary>
		private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.BackupRestore.BackupRestoreStrings", Assembly.GetExecutingAssembly());

		/// <summary>
		/// Set only in the constructors. None means backup and Restore means restore; nearly every
		/// handler branches on it.
		/// </summary>
		private BacResBusinessLogic.OperationModes _CurrentMode;

		private BacResBusinessLogic _BRManager = new BacResBusinessLogic();

		private string _ValidateProcessData = string.Empty;

		/// <summary>
		/// Result exposed to the caller. The Close button and Escape reset it to None, the process
		/// exit handlers or async paths set Completted or ErrorOccured, and a worker exception
		/// forces ErrorOccured.
		/// </summary>
		private BLShared.UIStatus _CurrentStatus;

		/// <summary>
		/// Filled only in backup mode, in Load; it is the data source of the schema combo.
		/// </summary>
		private List<Schema> _SchemaList;

		/// <summary>
		/// Rebuilt on each restore run in DoWork, where it holds only "uaslite_default"; it is
		/// passed to RestoreSchemas.
		/// </summary>
		private List<string> _ExcludeSchemas = new List<string>();

		/// <summary>
		/// Schema names read from the chosen backup file, without "uaslite_default". Browse clears
		/// it before each new file. DoWork drops these schemas, and ShowMessageBeforeClose lists
		/// them.
		/// </summary>
		private List<string> _IncludeSchemas = new List<string>();

		/// <summary>
		/// True when DAShared.CurrentSchema is one of the schemas being restored. DoWork sets it
		/// before the drop so the caller and the error message can tell that the active schema was
		/// replaced.
		/// </summary>
		private bool _CurrentSchemaRestored;

		/// <summary>
		/// Process started by the async backup or restore; set to null once it has been closed.
		/// </summary>
		private Process _CurrentProcess;

		/// <summary>
		/// Created fresh for each async operation; BackupAsync checks it so no error box appears
		/// after a cancellation.
		/// </summary>
		private CancellationTokenSource tokenSource;

		private IContainer components;

		private UltraButton cmdClose;

		private UltraGroupBox gbBackup;

		private UltraLabel ultraLabel2;

		private UltraTextEditor txtBackupFilePath;

		private UltraButton cmdRestore;

		private UltraButton cmdBackup;

		private SaveFileDialog fdBackupFile;

		private OpenFileDialog fdOpenBackup;

		private UltraToolTipManager uTooTip;

		private UltraGroupBox gbRestore;

		private UltraLabel ultraLabel1;

		private UltraTextEditor txtRestoreFilePath;

		private BackgroundWorker backgroundWorker1;

		private UltraLabel lblMsg;

		private UltraCombo ucBackupSchema;

		private Label lblBackupDataFolder;

		private UltraCheckEditor chkBackupAll;

		private Panel panelBottom;

		public BLShared.UIStatus GetCurrentStatus => _CurrentStatus;

		public bool CurrentSchemaRestored => _CurrentSchemaRestored;

		/// <summary>
		/// With no mode given, _CurrentMode stays None, so the form opens as the backup dialog.
		/// </summary>
		public frmEntDatabase()
		{
			try
			{
				_CurrentMode = BacResBusinessLogic.OperationModes.None;
				_CurrentStatus = BLShared.UIStatus.None;
				InitializeComponent();
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmEntDatabase", "frmEntDatabase()");
			}
		}

		public frmEntDatabase(BacResBusinessLogic.OperationModes CurrentMode)
		{
			try
			{
				_CurrentMode = CurrentMode;
				_CurrentStatus = BLShared.UIStatus.None;
				InitializeComponent();
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmEntDatabase", "frmEntDatabase(BacResBusinessLogic.OperationModes CurrentMode)");
			}
		}

		/// <summary>
		/// Static callback that enables the backup and restore controls only while the server
		/// connection is alive. _this must be a frmEntDatabase; otherwise the as cast yields null
		/// and the first assignment throws NullReferenceException.
		/// </summary>
		public static void OnServerConnectionChanged(object _this, bool serverIsAlive)
		{
			(_this as frmEntDatabase).chkBackupAll.Enabled = serverIsAlive;
			(_this as frmEntDatabase).ucBackupSchema.Enabled = serverIsAlive;
			(_this as frmEntDatabase).cmdBackup.Enabled = serverIsAlive;
			(_this as frmEntDatabase).cmdRestore.Enabled = serverIsAlive;
		}

		/// <summary>
		/// Maps the mode to the window title resource: Backup, Restore, or a combined title for any
		/// other value, including None.
		/// </summary>
		private string GetFormText()
		{
			try
			{
				string result = string.Empty;
				switch (_CurrentMode)
				{
				case BacResBusinessLogic.OperationModes.Backup:
					result = _ResManager.GetString("z_txtbackup", BLShared.CurrentUICulture);
					break;
				case BacResBusinessLogic.OperationModes.Restore:
					result = _ResManager.GetString("z_txtrestore", BLShared.CurrentUICulture);
					break;
				default:
					result = _ResManager.GetString("z_txtbackuprestore", BLShared.CurrentUICulture);
					break;
				}
				return result;
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmEntDatabase", "GetFormText()");
			}
		}

		/// <summary>
		/// Sets up one of two layouts. The form height is the visible group box height plus 100, so
		/// only one group shows.
		/// </summary>
		private void frmEntDatabase_Load(object sender, EventArgs e)
		{
			try
			{
				base.Icon = Properties.Resources.GARRALIAIcon;
				base.Text = GetFormText();
				chkBackupAll.CheckedChanged += chkBackupAll_CheckedChanged;
				if (_CurrentMode == BacResBusinessLogic.OperationModes.None)
				{
					SysConfigBusinessLogic sysConfigBusinessLogic = new SysConfigBusinessLogic();
					_SchemaList = sysConfigBusinessLogic.RetrieveSchemaList();
					ucBackupSchema.BeginUpdate();
					// The schema list is bound with hidden column headers. SchemaCode is the value
					// and SchemaText the displayed text, so Value returns the code that DoWork
					// passes on as the schema name.
					ucBackupSchema.SetDataBinding(_SchemaList, null, true);
					ucBackupSchema.Rows.Band.ColHeadersVisible = false;
					ucBackupSchema.ValueMember = "SchemaCode";
					ucBackupSchema.DisplayMember = "SchemaText";
					ucBackupSchema.EndUpdate();
					// Preselects the schema of the current session, so backing up that schema
					// needs only a file path.
					ucBackupSchema.Value = DAShared.SessionSchema;
					gbBackup.Visible = true;
					gbRestore.Visible = false;
					cmdBackup.Visible = true;
					cmdRestore.Visible = false;
					Height = gbBackup.Height + 100;
					chkBackupAll.Checked = false;
					chkBackupAll.Text = _ResManager.GetString("String19", BLShared.CurrentUICulture);
					gbBackup.BorderStyle = GroupBoxBorderStyle.RoundedFlat;
				}
				else if (_CurrentMode == BacResBusinessLogic.OperationModes.Restore)
				{
					gbRestore.Visible = true;
					gbBackup.Visible = false;
					cmdRestore.Visible = true;
					cmdBackup.Visible = false;
					// Restore stays disabled until Browse has picked a file that PrepareRestore
					// accepts.
					cmdRestore.Enabled = false;
					Height = gbRestore.Height + 100;
					gbRestore.BorderStyle = GroupBoxBorderStyle.RoundedFlat;
				}
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmEntDatabase", "frmEntDatabase_Load(object sender, EventArgs e)");
			}
		}

		private void cmdClose_Click(object sender, EventArgs e)
		{
			try
			{
				_CurrentStatus = BLShared.UIStatus.None;
				Close();
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmEntDatabase", "cmdClose_Click(object sender, EventArgs e)");
			}
		}

		/// <summary>
		/// Blocks every close, including Escape and the Close button, while the worker runs.
		/// RunWorkerCompleted closes the form after the worker finishes, so that close is not
		/// blocked.
		/// </summary>
		private void frmEntDatabase_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (backgroundWorker1.IsBusy)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Asks for a target file in backup mode or a source file in restore mode. A cancelled
		/// dialog leaves FileName empty, so the text box keeps its previous value.
		/// </summary>
		private void Browse()
		{
			try
			{
				if (_CurrentMode == BacResBusinessLogic.OperationModes.None)
				{
					fdBackupFile.DefaultExt = "backup";
					fdBackupFile.Filter = "Backup File|*.backup";
					fdBackupFile.ShowDialog();
					if (fdBackupFile.FileName != string.Empty)
					{
						txtBackupFilePath.Text = fdBackupFile.FileName;
					}
					// Clearing FileName means a later cancel cannot reuse the previous path.
					fdBackupFile.FileName = string.Empty;
				}
				else if (_CurrentMode == BacResBusinessLogic.OperationModes.Restore)
				{
					fdOpenBackup.DefaultExt = "backup";
					fdOpenBackup.Filter = "Backup File|*.backup|All Files|*.*";
					fdOpenBackup.ShowDialog();
					if (fdOpenBackup.FileName != string.Empty)
					{
						// PrepareRestore only appends, so the list is cleared here; otherwise
						// schemas from an earlier file would be restored again.
						_IncludeSchemas.Clear();
						txtRestoreFilePath.Text = fdOpenBackup.FileName;
						// A rejected file clears the path and keeps Restore disabled, so Enter and
						// the Restore button cannot act on it.
						if (!PrepareRestore())
						{
							txtRestoreFilePath.Clear();
							cmdRestore.Enabled = false;
						}
						else
						{
							cmdRestore.Enabled = true;
						}
						fdOpenBackup.FileName = string.Empty;
					}
				}
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmEntDatabase", "Browse()");
			}
		}

		/// <summary>
		/// Only the editor button keyed "kBrowse", the one added in InitializeComponent, opens the
		/// file dialog.
		/// </summary>
		private void txtRestoreFilePath_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			try
			{
				if (e.Button.Key == "kBrowse")
				{
					Browse();
				}
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmEntDatabase", "txtRestoreFilePath_EditorButtonClick(object sender, EventArgs e)");
			}
		}

		private void ultraFormattedLinkLabel1_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
		{
		}

		private void ultraFormattedLinkLabel1_MouseClick(object sender, MouseEventArgs e)
		{
		}

		private void txtBackupFilePath_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			try
			{
				Browse();
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmEntDatabase", "txtBackupFilePath_EditorButtonClick(object sender, EventArgs e)");
			}
		}

		/// <summary>
		/// Starts the backup only when ValidateData accepts the trimmed path; otherwise it does
		/// nothing.
		/// </summary>
		private void Backup()
		{
			try
			{
				if (_BRManager.ValidateData(txtBackupFilePath.Text.Trim()))
				{
					cmdBackup.Enabled = false;
					lblMsg.Visible = true;
					base.Cursor = Cursors.WaitCursor;
					// Repaints at once so the disabled button and the wait label show before the
					// worker starts.
					Update();
					backgroundWorker1.RunWorkerAsync();
				}
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmEntDatabase", "Backup()");
			}
			finally
			{
				base.Cursor = Cursors.Default;
			}
		}

		private void cmdBackup_Click(object sender, EventArgs e)
		{
			try
			{
				Backup();
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmEntDatabase", "cmdBackup_Click(object sender, EventArgs e)");
			}
		}

		/// <summary>
		/// Returns true when the file validates and lists at least one schema besides
		/// "uaslite_default". For example, ["sales", "uaslite_default"] yields _IncludeSchemas =
		/// ["sales"] and true, while ["uaslite_default"] alone shows a warning and returns false.
		/// </summary>
		private bool PrepareRestore()
		{
			try
			{
				base.Cursor = Cursors.AppStarting;
				if (_BRManager.ValidateData(txtRestoreFilePath.Text.Trim()))
				{
					// anyError carries the reader's error text; when it is non-empty it replaces
					// the generic message.
					List<string> shemaListFromBackupFile = _BRManager.GetShemaListFromBackupFile(txtRestoreFilePath.Text.Trim(), out var anyError);
					if (shemaListFromBackupFile.Count == 0)
					{
						_CurrentStatus = BLShared.UIStatus.ErrorOccured;
						string caption = _ResManager.GetString("String6", BLShared.CurrentUICulture);
						string text = _ResManager.GetString("String1", BLShared.CurrentUICulture);
						if (anyError.Length > 0)
						{
							text = anyError;
						}
						MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return false;
					}
					// A file holding only "uaslite_default" is refused, because that schema is
					// always excluded from restores and nothing would be left to restore.
					if (shemaListFromBackupFile.Count == 1 && shemaListFromBackupFile[0] == "uaslite_default")
					{
						_CurrentStatus = BLShared.UIStatus.ErrorOccured;
						string text2 = _ResManager.GetString("z_txtcannotrestore_uaslite", BLShared.CurrentUICulture);
						string caption2 = _ResManager.GetString("String6", BLShared.CurrentUICulture);
						MessageBox.Show(text2, caption2, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return false;
					}
					foreach (string item in shemaListFromBackupFile)
					{
						if (item != "uaslite_default")
						{
							_IncludeSchemas.Add(item);
						}
					}
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmEntDatabase", "PrepareRestore()");
			}
			finally
			{
				base.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Asks for confirmation first. The resource holds a literal "\n" sequence, which is turned
		/// into real line breaks before display.
		/// </summary>
		private void Restore()
		{
			try
			{
				string text = _ResManager.GetString("String3", BLShared.CurrentUICulture).Replace("\\n", "\n");
				string caption = _ResManager.GetString("String4", BLShared.CurrentUICulture);
				if (MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					cmdRestore.Enabled = false;
					lblMsg.Visible = true;
					base.Cursor = Cursors.WaitCursor;
					Update();
					backgroundWorker1.RunWorkerAsync();
				}
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmEntDatabase", "Restore()");
			}
		}

		private void cmdRestore_Click(object sender, EventArgs e)
		{
			try
			{
				Restore();
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmEntDatabase", "cmdRestore_Click(object sender, EventArgs e)");
			}
		}

		/// <summary>
		/// KeyPreview is on, so these keys reach the form before any control. Enter does nothing
		/// while the worker runs, and in restore mode it also needs a non-empty path; Ctrl+F opens
		/// the browse dialog.
		/// </summary>
		private void frmEntDatabase_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Escape)
				{
					_CurrentStatus = BLShared.UIStatus.None;
					Close();
				}
				else if (e.KeyCode == Keys.Return && !backgroundWorker1.IsBusy)
				{
					if (_CurrentMode == BacResBusinessLogic.OperationModes.None)
					{
						Backup();
					}
					else if (_CurrentMode == BacResBusinessLogic.OperationModes.Restore && txtRestoreFilePath.Text.Trim() != string.Empty)
					{
						Restore();
					}
				}
				else if (e.Control && e.KeyCode == Keys.F)
				{
					Browse();
				}
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmEntDatabase", "frmEntDatabase_KeyDown(object sender, KeyEventArgs e)");
			}
		}

		/// <summary>
		/// May run off the UI thread, so the button is re-enabled through BeginInvoke. The Created
		/// check skips everything once the form's handle is gone, where BeginInvoke would fail. An
		/// exit code of 0 means success; any other code means error.
		/// </summary>
		private void RestoreProcess_Exited(object sender, EventArgs e)
		{
			if (Created)
			{
				cmdRestore.BeginInvoke((MethodInvoker)delegate
				{
					cmdRestore.Enabled = true;
				});
				Process process = sender as Process;
				if (process != null)
				{
					if (process.ExitCode == 0)
					{
						_CurrentStatus = BLShared.UIStatus.Completted;
					}
					else
					{
						_CurrentStatus = BLShared.UIStatus.ErrorOccured;
					}
				}
			}
		}

		/// <summary>
		/// Runs on the worker thread. Any exception rethrown here reaches RunWorkerCompleted
		/// through e.Error.
		/// </summary>
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				if (_CurrentMode == BacResBusinessLogic.OperationModes.Restore)
				{
					Process process = new Process();
					process.EnableRaisingEvents = true;
					process.Exited += RestoreProcess_Exited;
					// Order matters: _CurrentSchemaRestored is read before the included schemas
					// are dropped with cascade, and the drop comes before RestoreSchemas, so each
					// schema is rebuilt from the file rather than merged into existing objects.
					_ExcludeSchemas.Clear();
					_CurrentSchemaRestored = _IncludeSchemas.Contains(DAShared.CurrentSchema);
					_ExcludeSchemas.Add("uaslite_default");
					new SysConfigBusinessLogic().ForceDropSchemaCascade(_IncludeSchemas);
					_BRManager.RestoreSchemas(txtRestoreFilePath.Text.Trim(), process, _ExcludeSchemas);
				}
				else if (_CurrentMode == BacResBusinessLogic.OperationModes.None)
				{
					Process proc = new Process();
					proc.EnableRaisingEvents = true;
					proc.Exited += BackupProcess_Exited;
					// A full backup passes an empty schema name. Otherwise the combo value is
					// used, or the session schema when the combo has no value.
					if (chkBackupAll.Checked)
					{
						_BRManager.CreateEntireDatabaseBackup(txtBackupFilePath.Text.Trim(), "", proc, false);
					}
					else
					{
						string schemaName = DAShared.DefaultSchemaName;
						if (ucBackupSchema.Value == null)
						{
							schemaName = DAShared.SessionSchema;
						}
						else
						{
							schemaName = ucBackupSchema.Value.ToString();
						}
						_BRManager.CreateEntireDatabaseBackup(txtBackupFilePath.Text.Trim(), schemaName, proc, false);
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Same exit-code rule as the restore handler, but without the Created check.
		/// </summary>
		private void BackupProcess_Exited(object sender, EventArgs e)
		{
			cmdBackup.BeginInvoke((MethodInvoker)delegate
			{
				cmdBackup.Enabled = true;
			});
			Process process = sender as Process;
			if (process != null)
			{
				if (process.ExitCode == 0)
				{
					_CurrentStatus = BLShared.UIStatus.Completted;
				}
				else
				{
					_CurrentStatus = BLShared.UIStatus.ErrorOccured;
				}
			}
		}

		/// <summary>
		/// Builds the closing message from _CurrentStatus and the mode. A failed restore adds an
		/// extra line when the active schema was among those restored, then lists the schemas. For
		/// example, _IncludeSchemas ["s1", "s2"] adds "\n\ts1\n\ts2". A successful backup shows
		/// nothing.
		/// </summary>
		private void ShowMessageBeforeClose()
		{
			if (_CurrentStatus == BLShared.UIStatus.ErrorOccured)
			{
				if (_CurrentMode == BacResBusinessLogic.OperationModes.Restore)
				{
					string text = _ResManager.GetString("String5", BLShared.CurrentUICulture);
					text = text + "\n\n" + _ResManager.GetString("String10", BLShared.CurrentUICulture).Replace("\\n", "\n");
					text = text + "\n" + _ResManager.GetString("String9", BLShared.CurrentUICulture);
					if (_CurrentSchemaRestored)
					{
						text = text + "\n\n" + " - " + _ResManager.GetString("String16", BLShared.CurrentUICulture);
					}
					text = text + "\n\n" + _ResManager.GetString("String20", BLShared.CurrentUICulture);
					foreach (string includeSchema in _IncludeSchemas)
					{
						text = text + "\n\t" + includeSchema;
					}
					text = text + "\n\n" + _ResManager.GetString("String11", BLShared.CurrentUICulture);
					string caption = _ResManager.GetString("String6", BLShared.CurrentUICulture);
					MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else if (_CurrentMode == BacResBusinessLogic.OperationModes.None)
				{
					string text2 = _ResManager.GetString("String7", BLShared.CurrentUICulture) + "\n" + _ResManager.GetString("String9", BLShared.CurrentUICulture);
					string caption2 = _ResManager.GetString("String8", BLShared.CurrentUICulture);
					MessageBox.Show(text2, caption2, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else if (_CurrentMode == BacResBusinessLogic.OperationModes.Restore)
			{
				string text3 = _ResManager.GetString("String20", BLShared.CurrentUICulture);
				foreach (string includeSchema2 in _IncludeSchemas)
				{
					text3 = text3 + "\n\t" + includeSchema2;
				}
				string caption3 = _ResManager.GetString("String4", BLShared.CurrentUICulture);
				MessageBox.Show(text3, caption3, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Runs on the UI thread. It always closes the dialog, even after an error, which is
		/// logged here and recorded in _CurrentStatus. The message depends on _CurrentStatus,
		/// which the process Exited handlers or a worker error set.
		/// </summary>
		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				base.Cursor = Cursors.Default;
				if (e.Error != null)
				{
					// e.Error holds the exception thrown in DoWork.
					Log.Instance.LogMsg(e.Error.Message.ToString() + "frmEntDatabase - backgroundWorker1_RunWorkerCompleted", Log.Level.Error);
					_CurrentStatus = BLShared.UIStatus.ErrorOccured;
				}
				ShowMessageBeforeClose();
				Close();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// A full backup ignores the schema choice, so the combo and its label are disabled while
		/// the box is checked, and the caption changes to match.
		/// </summary>
		private void chkBackupAll_CheckedChanged(object sender, EventArgs e)
		{
			ucBackupSchema.Enabled = !chkBackupAll.Checked;
			lblBackupDataFolder.Enabled = !chkBackupAll.Checked;
			if (chkBackupAll.Checked)
			{
				chkBackupAll.Text = _ResManager.GetString("String18", BLShared.CurrentUICulture);
			}
			else
			{
				chkBackupAll.Text = _ResManager.GetString("String19", BLShared.CurrentUICulture);
			}
		}

		/// <summary>
		/// Awaits RestoreSchemasAsync instead of using the worker. Unlike DoWork, it neither drops
		/// schemas first nor uses _IncludeSchemas, and it only excludes "uaslite_default". The
		/// process output is streamed into lblMsg.
		/// </summary>
		private async void RestoreAsync()
		{
			try
			{
				string text = _ResManager.GetString("String3", BLShared.CurrentUICulture).Replace("\\n", "\n");
				string caption = _ResManager.GetString("String4", BLShared.CurrentUICulture);
				if (MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return;
				}
				tokenSource = new CancellationTokenSource();
				lblMsg.Visible = true;
				base.Cursor = Cursors.WaitCursor;
				cmdRestore.Enabled = false;
				Update();
				_CurrentProcess = new Process();
				_CurrentProcess.StartInfo.CreateNoWindow = true;
				_CurrentProcess.StartInfo.Verb = "runas";
				_CurrentProcess.StartInfo.RedirectStandardOutput = true;
				_CurrentProcess.StartInfo.RedirectStandardError = true;
				_CurrentProcess.StartInfo.UseShellExecute = false;
				_CurrentProcess.EnableRaisingEvents = true;
				_CurrentProcess.OutputDataReceived += Process_OutputDataReceived;
				_CurrentProcess.ErrorDataReceived += Process_ErrorDataReceived;
				List<string> schemasNotToRestore = new List<string>
				{
					"uaslite_default"
				};
				await _BRManager.RestoreSchemasAsync(txtRestoreFilePath.Text.Trim(), _CurrentProcess, tokenSource.Token, schemasNotToRestore);
				// Process.ExitCode throws if the process has not exited, so this read requires the
				// awaited call to return only after the process ends.
				if (_CurrentProcess.ExitCode == 0)
				{
					_CurrentStatus = BLShared.UIStatus.Completted;
				}
				else
				{
					_CurrentStatus = BLShared.UIStatus.ErrorOccured;
					string text2 = _ResManager.GetString("String5", BLShared.CurrentUICulture) + "\n\n" + _ResManager.GetString("String10", BLShared.CurrentUICulture).Replace("\\n", "\n") + "\n" + _ResManager.GetString("String9", BLShared.CurrentUICulture) + "\n\n" + _ResManager.GetString("String11", BLShared.CurrentUICulture);
					caption = _ResManager.GetString("String6", BLShared.CurrentUICulture);
					MessageBox.Show(text2, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				_CurrentProcess.Close();
				_CurrentProcess = null;
				Close();
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmEntDatabase", "RestoreAsync()");
			}
			finally
			{
				base.Cursor = Cursors.Default;
				cmdRestore.Enabled = true;
			}
		}

		/// <summary>
		/// Async backup: validates the path, streams the process output into lblMsg, awaits the
		/// backup, maps the exit code to _CurrentStatus, and then releases the process and token
		/// before closing.
		/// </summary>
		private async void BackupAsync()
		{
			try
			{
				if (_BRManager.ValidateData(txtBackupFilePath.Text.Trim()))
				{
					tokenSource = new CancellationTokenSource();
					lblMsg.Visible = true;
					base.Cursor = Cursors.WaitCursor;
					cmdBackup.Enabled = false;
					Update();
					_CurrentProcess = new Process();
					_CurrentProcess.EnableRaisingEvents = true;
					_CurrentProcess.OutputDataReceived += Process_OutputDataReceived;
					_CurrentProcess.ErrorDataReceived += Process_ErrorDataReceived;
					_CurrentProcess.StartInfo.CreateNoWindow = true;
					_CurrentProcess.StartInfo.Verb = "runas";
					_CurrentProcess.StartInfo.RedirectStandardOutput = true;
					_CurrentProcess.StartInfo.RedirectStandardError = true;
					_CurrentProcess.StartInfo.UseShellExecute = false;
					if (chkBackupAll.Checked)
					{
						await _BRManager.CreateEntireDatabaseBackupAsync(txtBackupFilePath.Text.Trim(), "", _CurrentProcess, tokenSource.Token, false);
					}
					else
					{
						string schemaName = DAShared.DefaultSchemaName;
						if (ucBackupSchema.Value == null)
						{
							schemaName = DAShared.SessionSchema;
						}
						else
						{
							schemaName = ucBackupSchema.Value.ToString();
						}
						await _BRManager.CreateEntireDatabaseBackupAsync(txtBackupFilePath.Text.Trim(), schemaName, _CurrentProcess, tokenSource.Token, false);
					}
					if (_CurrentProcess.ExitCode == 0)
					{
						_CurrentStatus = BLShared.UIStatus.Completted;
					}
					else
					{
						_CurrentStatus = BLShared.UIStatus.ErrorOccured;
						string caption = _ResManager.GetString("String8", BLShared.CurrentUICulture);
						// A non-zero exit after cancellation is recorded as an error but shows no
						// message box.
						if (!tokenSource.IsCancellationRequested)
						{
							MessageBox.Show(_ResManager.GetString("String7", BLShared.CurrentUICulture) + "\n" + _ResManager.GetString("String9", BLShared.CurrentUICulture), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
					// The handlers are detached before Close, so late output events are not bound
					// to a released process.
					_CurrentProcess.OutputDataReceived -= Process_OutputDataReceived;
					_CurrentProcess.ErrorDataReceived -= Process_ErrorDataReceived;
					_CurrentProcess.Close();
					_CurrentProcess = null;
					tokenSource.Dispose();
					tokenSource = null;
					Close();
				}
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmEntDatabase", "BackupAsync()");
			}
			finally
			{
				base.Cursor = Cursors.Default;
				cmdBackup.Enabled = true;
			}
		}

		/// <summary>
		/// A null Data marks the end of the stream and is ignored. Each non-null line replaces
		/// lblMsg's text through BeginInvoke, because the event arrives off the UI thread.
		/// </summary>
		private void Process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
		{
			if (e.Data != null)
			{
				lblMsg.BeginInvoke((MethodInvoker)delegate
				{
					lblMsg.Text = e.Data;
				});
			}
		}

		/// <summary>
		/// Same rule as the error handler: only the latest output line stays visible.
		/// </summary>
		private void Process_OutputDataReceived(object sender, DataReceivedEventArgs e)
		{
			if (e.Data != null)
			{
				lblMsg.BeginInvoke((MethodInvoker)delegate
				{
					lblMsg.Text = e.Data;
				});
			}
		}

		/// <summary>
		/// Disposes the designer container, which owns the tooltip manager, before the base form
		/// cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires every event handler the form uses, including the button
		/// clicks, the editor buttons, the worker's DoWork and RunWorkerCompleted, and the form's
		/// Load, KeyDown and FormClosing. In the schema combo, SchemaCode is a hidden 1-pixel
		/// column and SchemaText is shown. Both dialogs default to the "xml" extension here, and
		/// Browse changes that to "backup" before each use.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEntDatabase));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			UltraGridBand ultraGridBand1 = new UltraGridBand("Band 0", -1);
			UltraGridColumn ultraGridColumn1 = new UltraGridColumn("SchemaCode");
			UltraGridColumn ultraGridColumn2 = new UltraGridColumn("SchemaText");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			EditorButton editorButton1 = new EditorButton();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			EditorButton editorButton2 = new EditorButton("kBrowse");
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			cmdClose = new UltraButton();
			gbBackup = new UltraGroupBox();
			chkBackupAll = new UltraCheckEditor();
			ucBackupSchema = new UltraCombo();
			lblBackupDataFolder = new Label();
			ultraLabel2 = new UltraLabel();
			txtBackupFilePath = new UltraTextEditor();
			cmdRestore = new UltraButton();
			cmdBackup = new UltraButton();
			fdBackupFile = new SaveFileDialog();
			fdOpenBackup = new OpenFileDialog();
			uTooTip = new UltraToolTipManager(components);
			gbRestore = new UltraGroupBox();
			txtRestoreFilePath = new UltraTextEditor();
			ultraLabel1 = new UltraLabel();
			backgroundWorker1 = new BackgroundWorker();
			lblMsg = new UltraLabel();
			panelBottom = new Panel();
			((ISupportInitialize)gbBackup).BeginInit();
			gbBackup.SuspendLayout();
			((ISupportInitialize)chkBackupAll).BeginInit();
			((ISupportInitialize)ucBackupSchema).BeginInit();
			((ISupportInitialize)txtBackupFilePath).BeginInit();
			((ISupportInitialize)gbRestore).BeginInit();
			gbRestore.SuspendLayout();
			((ISupportInitialize)txtRestoreFilePath).BeginInit();
			panelBottom.SuspendLayout();
			SuspendLayout();
			resources.ApplyResources(cmdClose, "cmdClose");
			cmdClose.Name = "cmdClose";
			cmdClose.Click += cmdClose_Click;
			gbBackup.Controls.Add(chkBackupAll);
			gbBackup.Controls.Add(ucBackupSchema);
			gbBackup.Controls.Add(lblBackupDataFolder);
			gbBackup.Controls.Add(ultraLabel2);
			gbBackup.Controls.Add(txtBackupFilePath);
			resources.ApplyResources(gbBackup, "gbBackup");
			gbBackup.Name = "gbBackup";
			resources.ApplyResources(chkBackupAll, "chkBackupAll");
			chkBackupAll.Name = "chkBackupAll";
			appearance1.BackColor = SystemColors.Window;
			appearance1.BorderColor = SystemColors.InactiveCaption;
			ucBackupSchema.DisplayLayout.Appearance = appearance1;
			ucBackupSchema.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn1.MinWidth = 1;
			ultraGridColumn1.Width = 1;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 264;
			ultraGridBand1.Columns.AddRange(new object[] { ultraGridColumn1, ultraGridColumn2 });
			ucBackupSchema.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			ucBackupSchema.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			ucBackupSchema.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = SystemColors.ActiveBorder;
			appearance2.BackColor2 = SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = SystemColors.Window;
			ucBackupSchema.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = SystemColors.GrayText;
			ucBackupSchema.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			ucBackupSchema.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = SystemColors.ControlLightLight;
			appearance4.BackColor2 = SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance4.ForeColor = SystemColors.GrayText;
			ucBackupSchema.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			ucBackupSchema.DisplayLayout.MaxColScrollRegions = 1;
			ucBackupSchema.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = SystemColors.Window;
			appearance5.ForeColor = SystemColors.ControlText;
			ucBackupSchema.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = SystemColors.Highlight;
			appearance6.ForeColor = SystemColors.HighlightText;
			ucBackupSchema.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			ucBackupSchema.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			ucBackupSchema.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = SystemColors.Window;
			ucBackupSchema.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			ucBackupSchema.DisplayLayout.Override.CellAppearance = appearance8;
			ucBackupSchema.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
			ucBackupSchema.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = SystemColors.Control;
			appearance9.BackColor2 = SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance9.BorderColor = SystemColors.Window;
			ucBackupSchema.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			resources.ApplyResources(appearance10, "appearance10");
			ucBackupSchema.DisplayLayout.Override.HeaderAppearance = appearance10;
			ucBackupSchema.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
			ucBackupSchema.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = SystemColors.Window;
			appearance11.BorderColor = Color.Silver;
			ucBackupSchema.DisplayLayout.Override.RowAppearance = appearance11;
			ucBackupSchema.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance12.BackColor = SystemColors.ControlLight;
			ucBackupSchema.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			ucBackupSchema.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
			ucBackupSchema.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
			ucBackupSchema.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
			ucBackupSchema.DropDownStyle = UltraComboStyle.DropDownList;
			resources.ApplyResources(ucBackupSchema, "ucBackupSchema");
			ucBackupSchema.Name = "ucBackupSchema";
			resources.ApplyResources(lblBackupDataFolder, "lblBackupDataFolder");
			lblBackupDataFolder.Name = "lblBackupDataFolder";
			resources.ApplyResources(ultraLabel2, "ultraLabel2");
			ultraLabel2.Name = "ultraLabel2";
			appearance13.BackColor = Color.White;
			txtBackupFilePath.Appearance = appearance13;
			txtBackupFilePath.BackColor = Color.White;
			appearance14.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
			editorButton1.Appearance = appearance14;
			resources.ApplyResources(editorButton1, "editorButton1");
			txtBackupFilePath.ButtonsRight.Add(editorButton1);
			resources.ApplyResources(txtBackupFilePath, "txtBackupFilePath");
			txtBackupFilePath.Name = "txtBackupFilePath";
			txtBackupFilePath.ReadOnly = true;
			txtBackupFilePath.EditorButtonClick += txtBackupFilePath_EditorButtonClick;
			resources.ApplyResources(cmdRestore, "cmdRestore");
			cmdRestore.Name = "cmdRestore";
			cmdRestore.Click += cmdRestore_Click;
			resources.ApplyResources(cmdBackup, "cmdBackup");
			cmdBackup.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
			cmdBackup.Name = "cmdBackup";
			cmdBackup.Click += cmdBackup_Click;
			fdBackupFile.DefaultExt = "xml";
			fdOpenBackup.DefaultExt = "xml";
			appearance15.FontData.Name = resources.GetString("resource.Name");
			uTooTip.Appearance = appearance15;
			uTooTip.ContainingControl = this;
			appearance16.FontData.Name = resources.GetString("resource.Name1");
			uTooTip.ToolTipTitleAppearance = appearance16;
			gbRestore.Controls.Add(txtRestoreFilePath);
			gbRestore.Controls.Add(ultraLabel1);
			resources.ApplyResources(gbRestore, "gbRestore");
			gbRestore.Name = "gbRestore";
			appearance17.BackColor = Color.White;
			txtRestoreFilePath.Appearance = appearance17;
			txtRestoreFilePath.BackColor = Color.White;
			appearance18.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
			editorButton2.Appearance = appearance18;
			editorButton2.Key = "kBrowse";
			resources.ApplyResources(editorButton2, "editorButton2");
			txtRestoreFilePath.ButtonsRight.Add(editorButton2);
			resources.ApplyResources(txtRestoreFilePath, "txtRestoreFilePath");
			txtRestoreFilePath.Name = "txtRestoreFilePath";
			txtRestoreFilePath.ReadOnly = true;
			txtRestoreFilePath.EditorButtonClick += txtRestoreFilePath_EditorButtonClick;
			resources.ApplyResources(ultraLabel1, "ultraLabel1");
			ultraLabel1.Name = "ultraLabel1";
			backgroundWorker1.DoWork += backgroundWorker1_DoWork;
			backgroundWorker1.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;
			resources.ApplyResources(lblMsg, "lblMsg");
			lblMsg.Name = "lblMsg";
			panelBottom.Controls.Add(lblMsg);
			panelBottom.Controls.Add(cmdClose);
			panelBottom.Controls.Add(cmdRestore);
			panelBottom.Controls.Add(cmdBackup);
			resources.ApplyResources(panelBottom, "panelBottom");
			panelBottom.Name = "panelBottom";
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(panelBottom);
			Controls.Add(gbRestore);
			Controls.Add(gbBackup);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmEntDatabase";
			FormClosing += frmEntDatabase_FormClosing;
			Load += frmEntDatabase_Load;
			KeyDown += frmEntDatabase_KeyDown;
			((ISupportInitialize)gbBackup).EndInit();
			gbBackup.ResumeLayout(false);
			gbBackup.PerformLayout();
			((ISupportInitialize)chkBackupAll).EndInit();
			((ISupportInitialize)ucBackupSchema).EndInit();
			((ISupportInitialize)txtBackupFilePath).EndInit();
			((ISupportInitialize)gbRestore).EndInit();
			gbRestore.ResumeLayout(false);
			gbRestore.PerformLayout();
			((ISupportInitialize)txtRestoreFilePath).EndInit();
			panelBottom.ResumeLayout(false);
			panelBottom.PerformLayout();
			ResumeLayout(false);
		}
	}
}
