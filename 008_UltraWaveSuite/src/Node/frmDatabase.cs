/*
 * Runs a dialog that creates a data folder (a schema) with a first database node, adds a node to
 * an existing folder, or renames one, depending on the mode passed to the constructor. On load,
 * the schema combo is filled from SysConfigBusinessLogic and the device radio buttons are preset
 * from the folder's schema. Save either creates and initializes a new schema or switches the
 * session to an existing one, then stores the node through NodeBusinessLogic. The caller reads the
 * outcome from CurrentStatus, and after a failed folder creation also from the two public failure
 * fields. Every path that closes the form after work sets _CurrentState first, because FormClosing
 * asks for confirmation only while it is ModifyInProgress.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using Infragistics.Win.UltraWinGrid;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.Base_Classes;
using static UltraWave_Suite.Database.DAShared;
using UltraWave_Suite.DatabaseSetup;
using CheckInstall.Base_Classes.License;
using UltraWave_Suite.SystemImage;
using System.Diagnostics;
using static UltraWave_Suite.Base_Classes.BLShared;


namespace UltraWave_Suite.Node
{
	public partial class frmDatabase : Form
	{
		/// <summary>
		/// Goes from None to ModifyInProgress on name edits, then to Completted or
		/// FailedToCreateDataFolder; exposed through CurrentStatus.
		/// </summary>
		UltraWave_Suite.Base_Classes.BLShared.UIStatus _CurrentState;
		UltraWave_Suite.Base_Classes.BLShared.UIModes _CurrentMode;
		/// <summary>
		/// Set only by the edit constructor and read only by LoadDatabase.
		/// </summary>
		Int32? _DatabaseID;
		NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
		/// <summary>
		/// Template icon fetched once on load; GetDataFolderDbIcon copies it into _CurrentDbIcon.
		/// </summary>
		UltraWave_Suite.SystemImage.SysImage _DbIcon = null;
		/// <summary>
		/// Built on first use and then reused, with only its image data swapped for each device
		/// choice.
		/// </summary>
		UltraWave_Suite.SystemImage.SysImage _CurrentDbIcon = null;
		/// <summary>
		/// Guid of the edited node, handed back to UpdateDatabase.
		/// </summary>
		Guid _uid = Guid.Empty;

		/// <summary>
		/// Data source of ucSchema and the list searched by schema code in Load and TextChanged.
		/// </summary>
		List<UltraWave_Suite.SystemConfig.Schema> _SchemaList = null;
		/// <summary>
		/// Schema code to preselect and the fallback value when the combo is empty on save.
		/// </summary>
		string _FolderName = string.Empty;

		public UltraWave_Suite.Base_Classes.BLShared.UIStatus CurrentStatus
		{
			get { return _CurrentState; }
		}

		ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Node.NodeStrings", System.Reflection.Assembly.GetExecutingAssembly());

		/// <summary>
		/// Filled by cmdSave_Click only when creating a data folder fails: the schema name it tried
		/// and the exception message.
		/// </summary>
		public string m_SchemaFailedToCreate = "";
		public string m_SchemaFailedToCreateError = "";

		public frmDatabase()
		{
			InitializeComponent();
		}

		//Add and Edit Database Constructor
		public frmDatabase(UltraWave_Suite.Base_Classes.BLShared.UIModes CurrentMode, string FolderName)
		{
			_CurrentState = Base_Classes.BLShared.UIStatus.None;
			_CurrentMode = CurrentMode;
			_FolderName = FolderName;
			InitializeComponent();
		}

		public frmDatabase(UltraWave_Suite.Base_Classes.BLShared.UIModes CurrentMode, Int32 DatabaseID, string FolderName)
		{
			_CurrentState = Base_Classes.BLShared.UIStatus.None;
			_CurrentMode = CurrentMode;
			_DatabaseID = DatabaseID;
			_FolderName = FolderName;

			InitializeComponent();
		}

		/// <summary>
		/// Any mode not listed falls to the String30 title.
		/// </summary>
		private string GetFormText()
		{
			string strFormText = string.Empty;

			switch (_CurrentMode)
			{
				case Base_Classes.BLShared.UIModes.NewEntry:
					strFormText = _ResManager.GetString("String28", Base_Classes.BLShared.CurrentUICulture);
					break;
				case Base_Classes.BLShared.UIModes.NewDataFolder:
					strFormText = _ResManager.GetString("String105", Base_Classes.BLShared.CurrentUICulture);
					break;
				case Base_Classes.BLShared.UIModes.EditEntry:
					strFormText = _ResManager.GetString("String29", Base_Classes.BLShared.CurrentUICulture);
					break;
				default:
					strFormText = _ResManager.GetString("String30", Base_Classes.BLShared.CurrentUICulture);
					break;
			}
			return strFormText;
		}

		private void LoadDatabase()
		{
			// The node id goes into the name box's Tag as text; UpdateDatabase parses it back.
			DatabaseNode objDbNode = _NodeManager.RetrieveDatabase(Convert.ToInt32(_DatabaseID));
			_uid = objDbNode.m_guid;
			txtDatabaseName.Text = objDbNode.NodeName;
			this.txtDatabaseName.Tag = objDbNode.NodeID.ToString();
		}

		private void LoadSchemas()
		{
			SysConfigBusinessLogic objSysConfigurationLogic = new SysConfigBusinessLogic();
			_SchemaList = objSysConfigurationLogic.RetrieveSchemaList();

			// The list is assigned before Value below, so the TextChanged handler that Value may
			// raise can already search it.
			this.ucSchema.DataSource = _SchemaList;

			// Device flags and type are data fields the user never picks from, so their columns
			// are hidden.
			this.ucSchema.DisplayLayout.Bands[0].ColHeadersVisible = false;
			this.ucSchema.DisplayLayout.Bands[0].Columns["GARRALIA340Schema"].Hidden = true;
			this.ucSchema.DisplayLayout.Bands[0].Columns["SRLSchema"].Hidden = true;
			this.ucSchema.DisplayLayout.Bands[0].Columns["GARRALIA2XXSchema"].Hidden = true;
			this.ucSchema.DisplayLayout.Bands[0].Columns["DeviceType"].Hidden = true;

			this.ucSchema.DisplayLayout.Bands[0].Columns["SchemaDatabaseVersion"].Hidden = !Debugger.IsAttached;

			this.ucSchema.ValueMember = "SchemaCode";
			this.ucSchema.DisplayMember = "SchemaText";

			// A new data folder starts with an empty selection; other modes show the current
			// folder.
			if (_CurrentMode != UIModes.NewDataFolder)
			{
				this.ucSchema.Value = _FolderName;
			}
		}

		private void ArrangeComponent()
		{
			// Moves the lower controls up so the data folder row sits 2 pixels below the device
			// group's top; e.g. label Top 120 and group Top 20 give 98, so the label moves to 22.
			int intTopAdjustment = this.DataFolderLabel.Top - this.SelectDeviceGrp.Top - 2;
			this.DataFolderLabel.Top -= intTopAdjustment;
			this.ucSchema.Top -= intTopAdjustment;
			this.DatabaseNameLabel.Top -= intTopAdjustment;
			this.txtDatabaseName.Top -= intTopAdjustment;
			this.DatabaseIconLabel.Top -= intTopAdjustment;
			this.picIcon.Top -= intTopAdjustment;
			this.SelectDeviceGrp.Visible = false;
		}

		#region Event Handler (frmDatabase)

		private void frmDatabase_Load(object sender, EventArgs e)
		{
			this.Icon = Properties.Resources.GARRALIAIcon;
			this.Text = this.GetFormText();

			this.lblInitFolder.Visible = false;

			this.picIcon.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Default;


			this._DbIcon = _NodeManager.RetrieveDatabaseIcon();

			if (Debugger.IsAttached)
			{
				this.ucSchema.DisplayLayout.Bands[0].Columns["SchemaDatabaseVersion"].Hidden = false;
			}

			// Schemas load before the device preset below, which searches _SchemaList.
			this.LoadSchemas();

			if (this._DbIcon != null)
			{
				picIcon.Image = this._DbIcon.SystemImage;
			}

			if (_CurrentMode.Equals(UIModes.EditEntry))
			{
				// Filling the name raises ValueChanged and marks ModifyInProgress, so the state is
				// reset to None right after.
				LoadDatabase();

				this.ucSchema.Enabled = false;
			}
			_CurrentState = Base_Classes.BLShared.UIStatus.None;

			if ((_CurrentMode == UIModes.NewDataFolder) || (_CurrentMode == UIModes.NewEntry) || (_CurrentMode == UIModes.EditEntry))
			{
				//==========Start: This code is included to select the proper device type by default for New data folder to avoind the wrong option for the device type==========
				Schema code = null;
				// Picks the device by the exact folder code; an unknown code, including an empty
				// one, defaults to the 340 button.
				if (_SchemaList.Exists(delegate (Schema s) { return s.SchemaCode == _FolderName; }))
				{
					code = _SchemaList.Find(delegate (Schema s) { return s.SchemaCode == _FolderName; });
				}
				if (code != null)
				{
					if (code.GARRALIA340Schema)
					{
						GARRALIA340Btn.Checked = true;
					}
					else
					{
						GARRALIA2XXBtn.Checked = true;
					}
				}
				else
				{
					GARRALIA340Btn.Checked = true;
				}
				//==========End==========
			}
			else
			{
				GARRALIA340Btn.Checked = true;
			}

			if (_CurrentMode == UIModes.NewDataFolder)
			{
				// Save stays off until ucSchema_TextChanged sees a name that is not yet a folder.
				this.cmdSave.Enabled = false;
				ucSchema.Focus();
			}
			else if ((_CurrentMode == UIModes.NewEntry) || (_CurrentMode == UIModes.EditEntry))
			{
				// Here the device is fixed by the existing folder, so the group is hidden and the
				// rest moved up.
				ArrangeComponent();

				this.ucSchema.Enabled = false;

				this.txtDatabaseName.Focus();
			}
		}

		private SysImage GetDataFolderDbIcon()
		{
			if (_CurrentDbIcon == null)
			{
				if (_DbIcon != null)
					_CurrentDbIcon = new SysImage(_DbIcon);
				else
					_CurrentDbIcon = new SysImage();
			}
			// With neither button checked the third default image is used.
			if (this.GARRALIA2XXBtn.Checked)
			{
				_CurrentDbIcon.ImageData = Properties.Resources.defdb;
			}
			else if (this.GARRALIA340Btn.Checked)
			{
				_CurrentDbIcon.ImageData = Properties.Resources.defdb340;
			}
			else
			{
				_CurrentDbIcon.ImageData = Properties.Resources.defdbsrl;
			}
			return _CurrentDbIcon;
		}

		private void Save()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				#region Insert
				if ((_CurrentMode.Equals(UIModes.NewEntry)) || (_CurrentMode.Equals(UIModes.NewDataFolder)))
				{
					bool blRet = false;
					// Text not in the list means a new folder must be created; text matching an
					// entry reuses that folder.
					if (!this.ucSchema.IsItemInList(this.ucSchema.Text.Trim()))
					{
						lblInitFolder.Visible = true;
						lblInitFolder.Refresh();

						// The serial number becomes a prefix, e.g. serial S123 and text pump give
						// S123_pump.
						string NewSchema = LicenseLogic.p_SerialNumber + "_" + this.ucSchema.Text.Trim();


						//Must remember serial number to open other instance that is not the Default
						if (GARRALIA340Btn.Checked)
						{
							BLShared.DataFolderDeviceType = BLShared.DeviceType.GARRALIA340;
						}
						else
						{
							// Any device choice other than 340 is stored as GARRALIA270_mk2.
							BLShared.DataFolderDeviceType = BLShared.DeviceType.GARRALIA270_mk2;
						}

						// The new schema is set before the cache is cleared and database setup
						// runs.
						ConnectionSettings.Schema = NewSchema;

						// Clear cache to ensure fresh evaluation with new schema
						SysConfigBusinessLogic objClearCacheManager = new SysConfigBusinessLogic();
						objClearCacheManager.ClearCache();

						DbSetupBusinessLogic.InitializeAndUpdateDatabase();

						// Reloading lets the new code be selected in the combo.
						_SchemaList = objClearCacheManager.RetrieveSchemaList();
						this.ucSchema.DataSource = _SchemaList;
						this.ucSchema.Value = NewSchema;

						blRet = true;
					}
					else
					{
						SysConfigBusinessLogic objSysConfigurationLogic = new SysConfigBusinessLogic();
						if (!objSysConfigurationLogic.IsSchemaValid(this.ucSchema.Value.ToString()))
						{
							// Resource text holds literal \n pairs that are turned into line
							// breaks; nothing is saved on this path.
							string strErrorMsg = this._ResManager.GetString("String8").Replace("\\n", "\n");
							string strErrorTitle = this._ResManager.GetString("String9");
							MessageBox.Show(strErrorMsg, strErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						else
						{
							objSysConfigurationLogic.SetSessionSchema(this.ucSchema.Value.ToString());

							blRet = true;
						}
					}

					// The node is saved only once a schema is created or accepted.
					if (blRet)
					{
						SaveDatabase();
					}
				}
				#endregion
				else if (_CurrentMode.Equals(UIModes.EditEntry))
				{
					UpdateDatabase();
				}
				return;
			}
			catch (Exception ex)
			{
				// Any failure is rethrown wrapped with the form and method names; finally still
				// restores the cursor.
				throw new GARRALIAException(ex.Message, "frmDatabase", "Save()");
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// "Please wait" goes once the folder is set up, also when the tree's name is refused.
				lblInitFolder.Visible = false;
			}
		}

		private void cmdSave_Click(object sender, EventArgs e)
		{
			try
			{
				// Disabled while working, which also blocks Enter in KeyDown from starting a
				// second save.
				this.cmdSave.Enabled = false;

				m_SchemaFailedToCreate = "";
				m_SchemaFailedToCreateError = "";

				#region Internal reserved database name checking
				// Reserved names are compared after trimming and ignoring case.
				if ((this.txtDatabaseName.Text.Trim().ToLower() == BLShared.RescueDatabaseName.ToLower()) || (this.txtDatabaseName.Text.Trim().ToLower() == BLShared.DemoDatabaseName.ToLower()))
				{
					MessageBox.Show(this.txtDatabaseName.Text.Trim() + _ResManager.GetString("String31", Base_Classes.BLShared.CurrentUICulture), _ResManager.GetString("String32", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);

					return;
				}
				#endregion

				// An empty combo falls back to the folder passed in.
				if (this.ucSchema.Value == null)
				{
					this.ucSchema.Value = this._FolderName;
				}

				Save();
			}
			catch (Exception ex)
			{
				// A failed folder creation closes the dialog with FailedToCreateDataFolder and the
				// schema name built as in Save, so the caller can report it; other modes rethrow.
				if (_CurrentMode.Equals(UIModes.NewDataFolder))
				{
					m_SchemaFailedToCreate = LicenseLogic.p_SerialNumber + "_" + this.ucSchema.Text.Trim();
					_CurrentState = UIStatus.FailedToCreateDataFolder;
					m_SchemaFailedToCreateError = ex.Message;
					this.Close();
				}
				else
				{
					throw new GARRALIAException(ex.Message, "frmDatabase", "Save()");
				}
			}
			finally
			{
				this.cmdSave.Enabled = true;
			}
		}

		private void SaveDatabase()
		{
#pragma warning disable CS0642 // Possible mistaken empty statement
			// On false the form stays open with its state unchanged; the state is set before Close
			// so no unsaved-changes prompt appears.
			if (_NodeManager.SaveDatabase(txtDatabaseName.Text.Trim(), GetDataFolderDbIcon(), Guid.Empty))
			{
				_CurrentState = Base_Classes.BLShared.UIStatus.Completted;
				this.Close();
			}
#pragma warning restore CS0642 // Possible mistaken empty statement
		}

		private void UpdateDatabase()
		{
#pragma warning disable CS0642 // Possible mistaken empty statement
			// The id comes from the Tag written by LoadDatabase.
			if (_NodeManager.UpdateDatabase(_uid, Convert.ToInt32(this.txtDatabaseName.Tag.ToString()), txtDatabaseName.Text.Trim(), GetDataFolderDbIcon()))
			{
				_CurrentState = Base_Classes.BLShared.UIStatus.Completted;
				this.Close();
			}
#pragma warning restore CS0642 // Possible mistaken empty statement
		}

		private void txtDatabaseName_ValueChanged(object sender, EventArgs e)
		{
			// Any name change, even typing back the old text, makes closing ask for confirmation.
			_CurrentState = Base_Classes.BLShared.UIStatus.ModifyInProgress;
		}

		private void frmDatabase_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Escape)
				{
					// Escape still passes through FormClosing and its prompt.
					this.Close();
				}
				else if (e.KeyCode == Keys.Return && this.cmdSave.Enabled)
				{
					// KeyPreview is on, so Enter anywhere in the form saves, as Save does: not while
					// Save is disabled (an existing data folder picked or typed).
					cmdSave_Click(this.cmdSave, new EventArgs());
				}
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmDatabase", "frmDatabase_KeyDown(object sender, KeyEventArgs e)");
			}
		}

		private void frmDatabase_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				if (_CurrentState == Base_Classes.BLShared.UIStatus.ModifyInProgress)
				{
					DialogResult dr = MessageBox.Show(_ResManager.GetString("String6", Base_Classes.BLShared.CurrentUICulture), _ResManager.GetString("String7", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

					// No cancels the close; in any other state the form closes without asking.
					if (dr == DialogResult.No)
					{
						e.Cancel = true;
					}
				}
			}
			catch (Exception ex)
			{
				throw new GARRALIAException(ex.Message, "frmDatabase", "frmDatabase_FormClosing(object sender, FormClosingEventArgs e)");
			}
		}

		private void ucSchema_KeyPress(object sender, KeyPressEventArgs e)
		{
			int intKeyChar = Convert.ToInt32(e.KeyChar);
			// Uppercase A–Z (65–90) is lowered by adding 32, e.g. P (80) becomes p (112).
			if (((intKeyChar >= 65) && (intKeyChar <= 90)))
			{
				intKeyChar = intKeyChar + 32;
				e.KeyChar = Convert.ToChar(intKeyChar);
			}

			// Only lowercase letters, digits and backspace (8) get through; spaces, underscores
			// and all other keys are dropped.
			if (((intKeyChar >= 97) && (intKeyChar <= 122)) || ((intKeyChar >= 48) && (intKeyChar <= 57)) || (intKeyChar == 8))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		private string BuildShemaCode(string text)
		{
			// Text that already has an underscore is taken as a full code; typed text never does,
			// since KeyPress drops underscores.
			if (text.IndexOf("_") >= 0)
			{
				return text;
			}

			// E.g. pump becomes S123_pump for serial S123.
			return LicenseLogic.p_SerialNumber + "_" + text;
		}

		private void ucSchema_TextChanged(object sender, EventArgs e)
		{
			// Uses the selected value rather than the text, so a list pick gives its full code.
			string schema_code = BuildShemaCode(Convert.ToString(this.ucSchema.Value));
			Schema code = _SchemaList.Find(delegate (Schema s) { return s.SchemaCode == schema_code; });
			this.picIcon.Image = this.GetDataFolderDbIcon().SystemImage;
			if (_CurrentMode == UIModes.NewDataFolder)
			{
				// In NewDataFolder mode Save is allowed only when the code does not exist yet.
				this.cmdSave.Enabled = (code == null);
			}
		}

		private void DeviceType_ValueChanged(object sender, EventArgs e)
		{
			// Runs for both buttons, for the one being unchecked as well as the one checked; the
			// pictures follow whichever is checked now.
			if (this.GARRALIA2XXBtn.Checked)
			{
				this.pictureDevice1.Image = global::UltraWave_Suite.Properties.Resources.GARRALIA270;
				this.pictureDevice2.Image = global::UltraWave_Suite.Properties.Resources.LUBExpert;
			}
			else
			{
				this.pictureDevice1.Image = global::UltraWave_Suite.Properties.Resources.GARRALIA340;
				this.pictureDevice2.Image = null;
			}
			this.picIcon.Image = this.GetDataFolderDbIcon().SystemImage;
		}

		#endregion//End of Event Handler Summary Region
	}
}
