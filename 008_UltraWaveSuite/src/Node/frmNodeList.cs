/*
 * Lets the user pick a data folder (a database schema) in the left list and a database in the
 * right list, and manages both. Selecting a folder leads to SchemaValueChanged, which switches the
 * session schema through SysConfigBusinessLogic and refills the database list through
 * LoadNodeList. Each folder item keeps the schema code in Key, its database version in Tag and its
 * device type in SubItems.Tag, and GetItemSchema reads these back. _InitialSchema holds the
 * session schema recorded by the last LoadSchemas, and _CurrentSchema holds the folder picked
 * since then. When the two differ at closing, the new schema is kept only if the form ended
 * Completted in Browse mode, as OpenDatabase sets, and the switch succeeds; every other way out
 * restores _InitialSchema.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using UltraWave_Suite.Base_Classes;
using CheckInstall.Base_Classes.License;
using UltraWave_Suite.Database;
using UltraWave_Suite.SystemImage;
using UltraWave_Suite.DatabaseSetup;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.SystemReference;
using UltraWave_Suite.Grease;
using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.Bearing;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Properties;
using Infragistics.Win.UltraWinListView;
using MySql.Data.MySqlClient;
using static UltraWave_Suite.BackupRestore.frmConvertTreestructure;
using UltraWave_Suite.BackupRestore;
using System.Linq;
using UltraWave_Suite.Node.Forms;

namespace UltraWave_Suite.Node
{
    //-------------------------------------------------------
    // PURPOSE: To display list of Databases or Trees
    //-------------------------------------------------------
    public partial class frmNodeList : Form
    {

        /// <summary>
        /// Captions and error messages come from the node string table. The import handler reads
        /// its completion text from the main string table. Both are read with
        /// BLShared.CurrentUICulture.
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Node.NodeStrings", System.Reflection.Assembly.GetExecutingAssembly());
        private ResourceManager _ResMainManager = new ResourceManager("UltraWave_Suite.MainStrings", System.Reflection.Assembly.GetExecutingAssembly());
        //-------------------------------------------------------
        // PURPOSE: Level of tree in operation
        //-------------------------------------------------------
        private NodeBusinessLogic.TreeNodeTypes _CurrentType = NodeBusinessLogic.TreeNodeTypes.Database;
        //-------------------------------------------------------
        // PURPOSE: Current mode of operation
        //-------------------------------------------------------
        private BLShared.UIModes _CurrentMode;
        /// <summary>
        /// Stays None until an action runs. Most actions set it to Completted as soon as they get
        /// past their selection check, not only when their dialog or delete succeeds. FormClosing
        /// reads it together with _CurrentMode to decide whether the schema switch is kept.
        /// </summary>
        private BLShared.UIStatus _CurrentStatus = BLShared.UIStatus.None;


        //-------------------------------------------------------
        // PURPOSE: Item Id Selected
        //-------------------------------------------------------
        private int? _SelectedNodeID = null;

        //*************************************************************************
        // Constructor
        //*************************************************************************
        public frmNodeList()
        {
            // InitializeComponent must run before the size lines. The designer sets the database
            // list's List-view image size to 32x32, and these lines replace it with 24x24 for both
            // lists.
            InitializeComponent();
            uvSchemaList.ViewSettingsList.ImageSize = new Size(24, 24);
            uvNodeList.ViewSettingsList.ImageSize = new Size(24, 24);
        }
        //-------------------------------------------------------
        // PURPOSE: Form Constructor
        //
        // PARAMS: 
        //      [in]    NodeType           Type of List (0-Database, 1-TreeNode)
        //-------------------------------------------------------
        public frmNodeList(NodeBusinessLogic.TreeNodeTypes NodeType, MainForm mainFormRef)
        {
            // Only this constructor sets _MainFormRef, which frmNodeList_Shown uses. NodeType
            // decides the caption, and it decides whether LoadNodeList fills the list at all,
            // which happens only for Database.
            _CurrentType = NodeType;
            _MainFormRef = mainFormRef;
            InitializeComponent();
            uvSchemaList.ViewSettingsList.ImageSize = new Size(24, 24);
            uvNodeList.ViewSettingsList.ImageSize = new Size(24, 24);
        }

        /// <summary>
        /// Static callback whose first argument must be a frmNodeList, because each line casts it
        /// with as and uses the result. The buttons and both lists are enabled or disabled together
        /// according to serverIsAlive. The info and import buttons are not touched.
        /// </summary>
        public static void OnServerConnectionChanged(object _this, bool serverIsAlive)
        {
            (_this as frmNodeList).cmdCreateNewDataFolder.Enabled = serverIsAlive;
            (_this as frmNodeList).cmdDeleteSchema.Enabled = serverIsAlive;
            (_this as frmNodeList).cmdDelete.Enabled = serverIsAlive;
            (_this as frmNodeList).cmdEditSchema.Enabled = serverIsAlive;
            (_this as frmNodeList).cmdNew.Enabled = serverIsAlive;
            (_this as frmNodeList).cmdOpen.Enabled = serverIsAlive;
            (_this as frmNodeList).cmdUpdate.Enabled = serverIsAlive;
            (_this as frmNodeList).uvNodeList.Enabled = serverIsAlive;
            (_this as frmNodeList).uvSchemaList.Enabled = serverIsAlive;
        }

        #region Properties
        //-------------------------------------------------------
        // PURPOSE: Property that will Indicate if Completed or not (OK PRESSED)
        //-------------------------------------------------------
        public BLShared.UIStatus CurrentStatus
        {
            get { return _CurrentStatus; }
        }

        //-------------------------------------------------------
        // PURPOSE: Property that will Indicate current status when
        // executed form
        //-------------------------------------------------------
        public BLShared.UIModes CurrentMode
        {
            get { return _CurrentMode; }
        }

        //-------------------------------------------------------
        // PURPOSE: Property that will Indicate last Selected ID 
        // executed form
        //-------------------------------------------------------
        public int? SelectedNodeID
        {
            // The node ID parsed from the active database item's Key by Delete, Update or Open. It
            // stays null until one of them gets past its selection check.
            get { return _SelectedNodeID; }
        }

        //-------------------------------------------------------
        // PURPOSE: Updated Schema List
        //-------------------------------------------------------
        private MainForm _MainFormRef;
        /// <summary>
        /// Codes of folders that DbSetupBusinessLogic reported as updated when SchemaValueChanged
        /// opened them. No duplicate check is made, so a folder that is opened again can be added
        /// again.
        /// </summary>
        public List<string> UpdatedSchemaList
        {
            get { return _UpdatedSchemaList; }
        }
        #endregion


        //-------------------------------------------------------
        // PURPOSE: Changed form form Text
        //-------------------------------------------------------
        private string GetFormText()
        {
            string fText = string.Empty;
            // Caption for the list type given to the constructor. Database, TreeNode and Category
            // each have their own string, and any other type falls back to String36.
            // SchemaValueChanged appends the folder text to this caption.
            switch (_CurrentType)
            {
                case NodeBusinessLogic.TreeNodeTypes.Database:
                    fText = _ResManager.GetString("String33", BLShared.CurrentUICulture);
                    break;
                case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                    fText = _ResManager.GetString("String34", BLShared.CurrentUICulture);
                    break;
                case NodeBusinessLogic.TreeNodeTypes.Category:
                    fText = _ResManager.GetString("String35", BLShared.CurrentUICulture);
                    break;
                default:
                    fText = _ResManager.GetString("String36", BLShared.CurrentUICulture);
                    break;
            }
            return fText;
        }

        //-------------------------------------------------------
        // PURPOSE: Clear list of items
        //-------------------------------------------------------
        private void ClearNodeList()
        {
            // Used when the session schema can't be set, when a folder is refused for its version,
            // or when the last remaining folder is dropped.
            uvNodeList.Items.Clear();
        }

        //-------------------------------------------------------
        // PURPOSE: Gets the icon for a database
        //-------------------------------------------------------
        private SysImage GetDatabaseIcon()
        {
            // Checked in order: GARRALIA340, OnGuard, Vigilant; anything else gets the default
            // icon.
            if (BLShared.IsGARRALIA340DataFolder)
            {
                return new SysImage(Resources.defdb340);
            }
            else if (BLShared.IsOnGuardDataFolder)
            {
                return new SysImage(Resources.defdbsrl);
            }
            else if (BLShared.IsVigilantdDataFolder)
            {
                return new SysImage(Resources.defdbvigilant);
            }
            else
            {
                return new SysImage(Resources.defdb);
            }
        }
        //-------------------------------------------------------
        // PURPOSE: Gets icon from resource based on the schema's device type
        //-------------------------------------------------------
        private SysImage GetDatabaseFolderIcon(BLShared.DeviceType deviceType)
        {
            // Any device type other than GARRALIA340, OnGuard or Vigilant gets the 270 folder
            // icon.
            if (deviceType == BLShared.DeviceType.GARRALIA340)
            {
                return new SysImage(Resources.folder_340);
            }
            else if (deviceType == BLShared.DeviceType.OnGuard)
            {
                return new SysImage(Resources.folder_onguard);
            }
            else if (deviceType == BLShared.DeviceType.Vigilant)
            {
                return new SysImage(Resources.folder_vigilant);
            }
            else
            {
                return new SysImage(Resources.folder_270);
            }
        }

        //-------------------------------------------------------
        // PURPOSE: Event Threw when list is loaded
        //-------------------------------------------------------
        private void frmNodeList_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.GARRALIAIcon;
            this.Text = this.GetFormText();
            this.ContextMenuStrip = null;
            // With a debugger attached, hovering over a folder shows its stored database version.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                uvSchemaList.ItemSettings.TipStyle = ItemTipStyle.ShowCustom;
                uvSchemaList.ToolTipDisplaying += uvSchemaList_ToolTipDisplaying;
            }
            // If this changes the index, cbDeviceType_SelectedIndexChanged runs while the folder
            // list is still empty, so nothing is hidden and the selection is not moved.
            // LoadSchemas then applies the same show-all filter while it builds the items.
            cbDeviceType.SelectedIndex = 0;
            LoadSchemas();
            _CurrentStatus = BLShared.UIStatus.None;
        }

        private void frmNodeList_Shown(object sender, EventArgs e)
        {
            // Puts the main form into the wait cursor when this form first appears.
            _MainFormRef.Cursor = Cursors.WaitCursor;
        }

        private void frmNodeList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Nothing is undone when the selected folder is still the one recorded as initial.
                // In Completted Browse mode, set only by OpenDatabase, the new schema is committed
                // and the grease, grease gun, bearing and sensor caches and the connection
                // settings are refreshed. Completted in any other mode, or any other status,
                // restores _InitialSchema. Editing folders or databases without opening one
                // therefore leaves the session where it began.
                if (_InitialSchema != _CurrentSchema)
                {
                    if (_CurrentStatus == BLShared.UIStatus.Completted)
                    {
                        if (_CurrentMode == BLShared.UIModes.Browse)
                        {
                            SysConfigBusinessLogic BLogic = new SysConfigBusinessLogic();
                            if (BLogic.SetSessionSchema(_CurrentSchema))
                            {
                                GreaseBusinessLogic.RefreshGreaseListCache();
                                GreaseGunBusinessLogic.RefreshGreaseGunListCache();
                                BearingBusinessLogic.RefreshBearingListCache();
                                SensorBusinessLogic.ResetFaultFrequencyBearingSensors();
                                DbSetupBusinessLogic.ApplySettings(DAShared.ConnectionSettings);
                            }
                            else
                            {
                                // A failed switch goes back to the starting folder and resets the
                                // status, so CurrentStatus reads None after closing.
                                BLogic.SetSessionSchema(_InitialSchema);
                                _CurrentStatus = BLShared.UIStatus.None;
                            }
                        }
                        else
                        {
                            SysConfigBusinessLogic BLogic = new SysConfigBusinessLogic();
                            BLogic.SetSessionSchema(_InitialSchema);
                            _CurrentStatus = BLShared.UIStatus.None;
                        }
                    }
                    else
                    {
                        SysConfigBusinessLogic BLogic = new SysConfigBusinessLogic();
                        BLogic.SetSessionSchema(_InitialSchema);
                    }
                }
            }
            catch (Exception exc)
            {
                // On any failure the session is put back on the starting folder before rethrowing.
                // The original message is only logged, and a fixed message is thrown.
                Log.Instance.LogMsg(exc.Message, Log.Level.Error);
                SysConfigBusinessLogic BLogic = new SysConfigBusinessLogic();
                BLogic.SetSessionSchema(_InitialSchema);
                throw new GARRALIAException("Error occured with database list", "frmNodeList", "frmNodeList_FormClosing(object sender, FormClosingEventArgs e)");
            }
        }

        //-------------------------------------------------------
        // PURPOSE: Method Load Item List
        //-------------------------------------------------------
        private void LoadDatabaseList()
        {
            // Clear nodelist at beginning
            ClearNodeList();
            // Reloads the databases of the current session schema and skips the rescue and
            // workshop databases. Each item's Key is the NodeID as text, which Delete, Update and
            // Open parse back with Convert.ToInt32.
            NodeBusinessLogic BLogic = new NodeBusinessLogic();
            List<DatabaseNode> dList = BLogic.ReloadAndRetrieveDatabases();
            for (int i = 0; i < dList.Count; i++)
            {
                if (dList[i].NodeName != BLShared.RescueDatabaseName && dList[i].NodeName != BLShared.WorkShopDatabaseName)
                {
                    UltraListViewItem eNode = new UltraListViewItem(dList[i].NodeName, null);
                    eNode.Key = dList[i].NodeID.ToString();

                    // A non-null DatabaseIcon only decides whether the item gets an icon. The
                    // picture comes from GetDatabaseIcon, which depends only on the folder-type
                    // flags in BLShared and not on this node.
                    if (dList[i].DatabaseIcon != null)
                    {
                        SysImage employeeSysImage = GetDatabaseIcon();
                        eNode.Appearance.Image = employeeSysImage.SystemImage;
                    }
                    uvNodeList.Items.Add(eNode);
                }
            }
        }
        //-------------------------------------------------------
        // PURPOSE: Get Load List Depending on parameter
        //-------------------------------------------------------
        private void LoadNodeList()
        {
            // Only the Database list type is filled. For any other type the list is left as it is.
            if (_CurrentType == NodeBusinessLogic.TreeNodeTypes.Database)
            {
                LoadDatabaseList();
            }
        }

        private Schema GetItemSchema(UltraListViewItem item)
        {
            // Rebuilds a Schema from what LoadSchemas stored on the item. Key becomes the code,
            // Tag the version (a null Tag converts to 0) and SubItems.Tag the device type; other
            // Schema fields are not set here. A null item gives null, and a missing or
            // non-DeviceType SubItems.Tag makes the cast throw.
            Schema schema = null;
            if (item != null)
            {
                schema = new Schema();
                schema.SchemaCode = item.Key;
                schema.SchemaDatabaseVersion = Convert.ToInt16(item.Tag);
                schema.DeviceType = (BLShared.DeviceType)item.SubItems.Tag;
            }
            return schema;
        }

        private Schema GetSelectedSchema()
        {
            // Only the first selected folder is used, even though the list allows extended
            // selection.
            if (uvSchemaList.SelectedItems.Count > 0)
            {
                return GetItemSchema(uvSchemaList.SelectedItems[0]);
            }
            else
            {
                return null;
            }
        }

        //-------------------------------------------------------
        // PURPOSE: Load DataFolder(Schema) List
        //-------------------------------------------------------
        private void LoadSchemas()
        {
            // Rebuilds the folder list from the database and then sets both schema fields to the
            // current session schema. A caller that must keep the schema recorded before the call
            // saves _InitialSchema first and restores it afterwards.
            SysConfigBusinessLogic BL = new SysConfigBusinessLogic();
            List<Schema> schemaList = BL.RetrieveSchemaList();
            uvSchemaList.Items.Clear();
            // BeginUpdate follows Clear, and EndUpdate follows the loop, so the list is not
            // redrawn for each added item.
            uvSchemaList.BeginUpdate();
            for (int i = 0; i < schemaList.Count; i++)
            {
                UltraListViewItem eNode = new UltraListViewItem(schemaList[i].SchemaText, null);

                eNode.Appearance.Image = GetDatabaseFolderIcon(schemaList[i].DeviceType).SystemImage;
                // Key, Tag and SubItems.Tag are the three values GetItemSchema reads back. The
                // filters, the import button and the tooltip rely on this layout.
                eNode.Key = schemaList[i].SchemaCode;
                eNode.Tag = schemaList[i].SchemaDatabaseVersion;
                eNode.SubItems.Tag = schemaList[i].DeviceType;

                // Contains is case-sensitive and ordinal, and an empty search text matches every
                // folder. The combo index picks the filter: 0 shows all, 1 shows GARRALIA2XX
                // folders only, 2 shows GARRALIA340 folders only.
                if (schemaList[i].SchemaText.Contains(TxtSearch.Text))
                {
                    eNode.Visible = (cbDeviceType.SelectedIndex == 0)
                        ? true
                        : (cbDeviceType.SelectedIndex == 1 && schemaList[i].GARRALIA2XXSchema)
                        || (cbDeviceType.SelectedIndex == 2 && schemaList[i].GARRALIA340Schema);
                }
                else
                {
                    eNode.Visible = false;
                }

                // Under a debugger, folders below the latest version are shown in italics.
                if (System.Diagnostics.Debugger.IsAttached && schemaList[i].SchemaDatabaseVersion < BLShared.LatestVersion)
                {
                    eNode.Appearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
                }
                uvSchemaList.Items.Add(eNode);
            }
            uvSchemaList.EndUpdate();
            // Both fields take the session schema as it is now. This may differ from the schema at
            // form start if a handler switched the session before reloading.
            _InitialSchema = DAShared.SessionSchema;
            _CurrentSchema = _InitialSchema;

            // Reselect Database 
            int schemaIndex = uvSchemaList.Items.IndexOf(_CurrentSchema);
            if (schemaIndex >= 0)
            {
                uvSchemaList.SelectedItems.Clear();
                uvSchemaList.SelectedItems.Add(uvSchemaList.Items[schemaIndex]);
            }
        }

        //*************************************************************************
        // PURPOSE: Display version information on hover 
        //*************************************************************************
        private void uvSchemaList_ToolTipDisplaying(object sender, ToolTipDisplayingEventArgs e)
        {
            // Debug-only tooltip. Tag holds the version stored by LoadSchemas.
            e.ToolTipText = "Database version: " + Convert.ToInt16(e.Item.Tag).ToString();
        }

        //-------------------------------------------------------
        // PURPOSE: Create a New Tree Structure
        //-------------------------------------------------------
        private void NewDatabase()
        {
            // Opens the database dialog in NewEntry mode for the selected folder. On success the
            // folder list is reloaded, and _InitialSchema is saved around LoadSchemas because that
            // call overwrites it with the session schema. Without this, FormClosing would lose the
            // folder to restore. Status and mode are set even when the dialog is cancelled.
            try
            {
                using frmDatabase frm = new frmDatabase(BLShared.UIModes.NewEntry, _CurrentSchema);
                frm.ShowDialog();
                if (frm.CurrentStatus.Equals(BLShared.UIStatus.Completted))
                {
                    // Save schema
                    string intialSchema = _InitialSchema;
                    LoadSchemas();
                    _InitialSchema = intialSchema;
                }
                _CurrentStatus = BLShared.UIStatus.Completted;
                _CurrentMode = BLShared.UIModes.NewEntry;
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmNodeList", "NewDatabase()");
            }
        }
        //-------------------------------------------------------
        // PURPOSE: Capture event Raised  when new is pressed
        //-------------------------------------------------------
        private void cmdNew_Click(object sender, EventArgs e)
        {
            try
            {
                NewDatabase();
            }
            catch (Exception exc)
            {
                // Errors from NewDatabase are logged and shown in a message box instead of being
                // passed on.
                Log.Instance.LogMsg(exc.Message, Log.Level.Error);
                MessageBox.Show(
                    _ResManager.GetString("String65", BLShared.CurrentUICulture),
                    _ResManager.GetString("String66", BLShared.CurrentUICulture),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //-------------------------------------------------------
        // PURPOSE: Execute Operation to Delete the selected item
        //-------------------------------------------------------
        private void DeleteDatabase()
        {
            try
            {
                // The active item, not the selection, picks the database. With no active item
                // nothing happens, and status and mode keep their values.
                if (uvNodeList.ActiveItem == null)
                {
                    return;
                }

                _SelectedNodeID = Convert.ToInt32(uvNodeList.ActiveItem.Key);
                NodeBusinessLogic BLogic = new NodeBusinessLogic();
                // The list is refreshed only when the delete reports success, but status and mode
                // are set either way.
                if (BLogic.DeleteDatabase(Convert.ToInt32(_SelectedNodeID)))
                {
                    LoadNodeList();
                }
                _CurrentStatus = BLShared.UIStatus.Completted;
                _CurrentMode = BLShared.UIModes.DeleteEntry;
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmNodeList", "DeleteDatabase()");
            }
        }
        //-------------------------------------------------------
        // PURPOSE: Capture event Raised  when Delete is pressed
        //-------------------------------------------------------
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The finally block restores the cursor whether DeleteDatabase returns, exits
                // early or throws.
                this.Cursor = Cursors.WaitCursor;
                DeleteDatabase();
            }
            catch (Exception exc)
            {
                Log.Instance.LogMsg(exc.Message, Log.Level.Error);
                MessageBox.Show(
                    _ResManager.GetString("String69", BLShared.CurrentUICulture), 
                    _ResManager.GetString("String70", BLShared.CurrentUICulture),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        //-------------------------------------------------------
        // PURPOSE: Execute Operation to Edit the selected item
        //-------------------------------------------------------
        private void UpdateDatabase()
        {
            try
            {
                if (uvNodeList.ActiveItem == null)
                {
                    return;
                }
                // The edit dialog gets the node ID and the selected folder's code. The list is
                // reloaded only when the dialog reports Completted.
                _SelectedNodeID = Convert.ToInt32(uvNodeList.ActiveItem.Key);
                using frmDatabase frm = new frmDatabase(BLShared.UIModes.EditEntry, Convert.ToInt32(_SelectedNodeID), _CurrentSchema);
                frm.ShowDialog();
                if (frm.CurrentStatus.Equals(BLShared.UIStatus.Completted))
                {
                    LoadNodeList();
                }
                _CurrentStatus = BLShared.UIStatus.Completted;
                _CurrentMode = BLShared.UIModes.EditEntry;
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmNodeList", "UpdateDatabase()");
            }
        }
        //-------------------------------------------------------
        // PURPOSE: Capture event Raised  when Update is pressed
        //-------------------------------------------------------
        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateDatabase();
            }
            catch (Exception exc)
            {
                Log.Instance.LogMsg(exc.Message, Log.Level.Error);
                MessageBox.Show(
                    _ResManager.GetString("String67", BLShared.CurrentUICulture),
                    _ResManager.GetString("String68", BLShared.CurrentUICulture),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //-------------------------------------------------------
        // PURPOSE: Execute Operation to Open the selected item
        //-------------------------------------------------------
        private void OpenDatabase()
        {
            try
            {
                if (uvNodeList.ActiveItem == null)
                {
                    return;
                }

                // This is the only action that sets Browse. Closing right after lets FormClosing
                // keep the folder switch and leaves the chosen ID in SelectedNodeID.
                _SelectedNodeID = Convert.ToInt32(uvNodeList.ActiveItem.Key);
                _CurrentStatus = BLShared.UIStatus.Completted;
                _CurrentMode = BLShared.UIModes.Browse;
                this.Close();
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmNodeList", "cmdUpdate_Click(object sender, EventArgs e)");
            }
        }
        //-------------------------------------------------------
        // PURPOSE: Capture event Raised  when Open is pressed
        //-------------------------------------------------------
        private void cmdOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike New, Update and Delete, failures here are rethrown instead of being shown
                // in a message box.
                OpenDatabase();
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmNodeList", "cmdOpen_Click(object sender, EventArgs e)");
            }
        }
        //-------------------------------------------------------
        // PURPOSE: Capture Event when list item is double clicked
        //-------------------------------------------------------
        private void uvNodeList_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            // Double-click takes the same path as the Open button.
            this.cmdOpen_Click(this.cmdOpen, e);
        }

        private void frmNodeList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The designer sets KeyPreview, so these keys reach the form even when a list has
                // focus. Escape closes without setting Browse, so FormClosing undoes any folder
                // switch. Return and Delete are matched on KeyCode alone, so they also fire with
                // modifier keys held; N and E need Ctrl.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                else if (e.KeyCode == Keys.Return)
                {
                    OpenDatabase();
                }
                else if (e.Control && e.KeyCode == Keys.N)
                {
                    NewDatabase();
                }
                else if (e.Control && e.KeyCode == Keys.E)
                {
                    UpdateDatabase();
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    DeleteDatabase();
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmNodeList", "frmNodeList_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        /// <summary>
        /// _CurrentSchema is the folder code picked in the list. _InitialSchema is the session
        /// schema recorded by the last LoadSchemas, unless a caller restored the earlier value, and
        /// it is what FormClosing and the error paths go back to.
        /// </summary>
        private string _CurrentSchema = string.Empty;
        private string _InitialSchema = string.Empty;
        private List<string> _UpdatedSchemaList = new List<string>();
        /// <summary>
        /// Runs when a folder with a positive version is selected. The caption shows the folder
        /// text even if the folder is then refused. _CurrentSchema takes a new code before any
        /// check, so a refused folder is still the one FormClosing compares against _InitialSchema.
        /// </summary>
        private void SchemaValueChanged(string schemaCode, string schemaText, int schemaDatabaseVersion)
        {
            try
            {
                this.Text = this.GetFormText() + " - " + schemaText;
                SysConfigBusinessLogic BLogic = new SysConfigBusinessLogic();

                if (_CurrentSchema != schemaCode)
                {
                    _CurrentSchema = schemaCode;

                    bool doUpdateDatabase = true;
                    // A folder newer than BLShared.LatestVersion is refused in a normal run, and
                    // under a debugger the user is asked. For example, if LatestVersion were 12,
                    // version 13 would be refused normally and prompted in a debug run, while
                    // version 12 or lower always opens.
                    if (schemaDatabaseVersion > BLShared.LatestVersion)
                    {
                        if (System.Diagnostics.Debugger.IsAttached)
                        {
                            if (MessageBox.Show("Data is coming from a later version of UAS3. Do want to open it ?",
                                _ResManager.GetString("String101", BLShared.CurrentUICulture),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                doUpdateDatabase = false;
                            }
                        }
                        else
                        {
                            doUpdateDatabase = false;
                        }
                    }

                    if (doUpdateDatabase)
                    {
                        // A failed SetSessionSchema empties the database list, so the previous
                        // folder's databases are not left on show.
                        if (BLogic.SetSessionSchema(schemaCode))
                        {
                            LoadNodeList();
                        }
                        else
                        {
                            ClearNodeList();
                        }
                        // DatabaseUpdated is read right after the switch. When it is set, the code
                        // is added to the list exposed as UpdatedSchemaList.
                        if (DbSetupBusinessLogic.DatabaseUpdated)
                        {
                            _UpdatedSchemaList.Add(schemaCode);
                        }
                    }
                    else
                    {
                        ClearNodeList();
                        // The refusal message is shown only outside a debugger, because in a
                        // debugger the user already answered the prompt. The resource text's
                        // literal \n sequences are turned into real line breaks.
                        if (!System.Diagnostics.Debugger.IsAttached)
                        {
                            MessageBox.Show(
                                _ResManager.GetString("String121", BLShared.CurrentUICulture).Replace("\\n", "\n"),
                                _ResManager.GetString("String101", BLShared.CurrentUICulture),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    // Same code as before, for example after the reselection at the end of
                    // LoadSchemas, so only the database list is refreshed.
                    LoadNodeList();
                }

                // Show Import Tree structure button
                cmdImport.Visible = Convert.ToInt32(uvSchemaList.SelectedItems[0].SubItems.Tag) == BLShared.DeviceType.GARRALIA340.GetHashCode();
            }
            catch (Exception exc)
            {
                // Errors put the session back on _InitialSchema before rethrowing with the
                // original message appended.
                Log.Instance.LogMsg(exc.Message, Log.Level.Error);
                SysConfigBusinessLogic BLogic = new SysConfigBusinessLogic();
                BLogic.SetSessionSchema(_InitialSchema);
                throw new GARRALIAException("Error occured with database list" + Environment.NewLine + exc.Message, "frmNodeList", "SchemaValueChanged");
            }
        }

        private void uvSchemaList_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            try
            {
                // A folder whose stored version converts to 0 or less is selected without
                // switching the session or reloading the databases.
                if (e.SelectedItems.Count > 0)
                {
                    string text = e.SelectedItems[0].Text;
                    string key = e.SelectedItems[0].Key;

                    int intSchemaDatabaseVersion = Convert.ToInt32(e.SelectedItems[0].Tag);

                    if (intSchemaDatabaseVersion > 0)
                    {
                        SchemaValueChanged(key, text, intSchemaDatabaseVersion);
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        private void uvSchemaList_ItemSelectionChanging(object sender, ItemSelectionChangingEventArgs e)
        {
            try
            {
                if (e.SelectedItems.Count <= 0)
                {
                    return;
                }

                // The converted value is discarded. This only makes a Tag that can't be converted
                // to an int throw while the selection is changing.
                Convert.ToInt32(e.SelectedItems[0].Tag);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        private void cmdEditSchema_Click(object sender, EventArgs e)
        {
            try
            {
                // Renames the first selected folder. The part of the code before the first
                // underscore goes to the dialog, so a code without an underscore makes Substring
                // throw, and the catch below wraps that in a GARRALIAException.
                Schema schema = GetSelectedSchema();
                if (schema == null)
                {
                    return;
                }
                string initialSchemaCode = schema.SchemaCode;
                string initialFolderText = uvSchemaList.SelectedItems[0].Text;
                using frmSchema frm = new frmSchema(initialSchemaCode.Substring(0, initialSchemaCode.IndexOf('_')), initialFolderText, false);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Only a changed display text leads to a rename, and the test uses the
                    // untrimmed text. The new code is the licence serial number, an underscore and
                    // the trimmed text; serial S1 with text " Plant " gives S1_Plant.
                    if (initialFolderText != frm.FolderText)
                    {
                        string newSchemaCode = LicenseLogic.p_SerialNumber + "_" + frm.FolderText.Trim();
                        SysRefBusinessLogic sysRef = new SysRefBusinessLogic();
                        if (sysRef.RenameSchema(initialSchemaCode, newSchemaCode))
                        {
                            SysConfigBusinessLogic BLogic = new SysConfigBusinessLogic();
                            // The session moves to the renamed code. If the renamed folder was the
                            // recorded initial one, the connection settings are reapplied and
                            // LoadSchemas makes the new code the new _InitialSchema. Otherwise the
                            // old _InitialSchema is saved and put back after LoadSchemas
                            // overwrites it, so closing still returns to it.
                            BLogic.SetSessionSchema(newSchemaCode);
                            string keepLastReopenSchema = string.Empty;
                            if (initialSchemaCode == _InitialSchema)
                            {
                                DbSetupBusinessLogic.ApplySettings(DAShared.ConnectionSettings);
                            }
                            else
                            {
                                keepLastReopenSchema = _InitialSchema;
                            }

                            LoadSchemas();
                            if (keepLastReopenSchema != string.Empty)
                            {
                                _InitialSchema = keepLastReopenSchema;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.Instance.LogMsg(exc.Message, Log.Level.Error);
                throw new GARRALIAException("Error occured with database list", "frmNodeList", "cmdEditSchema_Click(object sender, EventArgs e)");
            }
        }

        private void cmdInfo_Click(object sender, System.EventArgs e)
        {
            // Shows the code and version of the first selected folder. With no folder selected,
            // nothing happens.
            Schema schema = GetSelectedSchema();
            if (schema == null)
            {
                return;
            }

            frmSchemaInfo frm = new frmSchemaInfo(schema.SchemaCode, schema.SchemaDatabaseVersion);
            frm.ShowDialog();
        }

        private void cmdDeleteSchema_Click(object sender, EventArgs e)
        {
            try
            {
                // Drops the first selected folder with DropSchemaCascade. The early return when no
                // folder is selected still runs the finally block that resets the cursor.
                this.Cursor = Cursors.WaitCursor;
                Schema schema = GetSelectedSchema();
                if (schema == null)
                {
                    return;
                }

                SysConfigBusinessLogic BLogic = new SysConfigBusinessLogic();
                if (BLogic.DropSchemaCascade(schema.SchemaCode))
                {
                    _CurrentStatus = BLShared.UIStatus.Completted;
                    // If the dropped folder was the recorded initial one, the session moves to the
                    // next listed item, or to the previous one when the dropped item was last;
                    // with a single item the database list is just cleared. For folders A, B and C
                    // with C dropped, C's index 2 equals Count−1, so B at index 1 becomes the
                    // session schema. The positions are read before LoadSchemas, while the dropped
                    // item is still listed.
                    if (_InitialSchema == schema.SchemaCode)
                    {
                        _CurrentMode = BLShared.UIModes.DeleteEntry;
                        UltraListViewItem crrItem = uvSchemaList.SelectedItems[0];
                        if (crrItem.Index < uvSchemaList.Items.Count - 1)
                        {
                            BLogic.SetSessionSchema(uvSchemaList.Items[crrItem.Index + 1].Key);
                        }
                        else if (crrItem.Index > 0)
                        {
                            BLogic.SetSessionSchema(uvSchemaList.Items[crrItem.Index - 1].Key);
                        }
                        else
                        {
                            ClearNodeList();
                        }
                        DbSetupBusinessLogic.ApplySettings(DAShared.ConnectionSettings);
                        BLShared.CurrentDatabaseID = null;
                    }
                    else
                    {
                        // For any other folder, the session is set back to _InitialSchema before
                        // LoadSchemas records it again.
                        BLogic.SetSessionSchema(_InitialSchema);
                    }
                    // LoadSchemas records the session schema as both _InitialSchema and
                    // _CurrentSchema. After the initial folder is dropped, FormClosing therefore
                    // finds no switch to undo.
                    LoadSchemas();
                }
                BLogic = null;
            }
            catch (Exception exc)
            {
                Log.Instance.LogMsg(exc.Message, Log.Level.Error);
                throw new GARRALIAException("Error occured with database list", "frmNodeList", "cmdDeleteSchema_Click(object sender, EventArgs e)");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        private void cmdCreateNewDataFolder_Click(object sender, System.EventArgs e)
        {
            try
            {
                using frmDatabase frm = new frmDatabase(BLShared.UIModes.NewDataFolder, _CurrentSchema);
                frm.ShowDialog();
                if (frm.CurrentStatus.Equals(BLShared.UIStatus.FailedToCreateDataFolder))
                {
                    SysConfigBusinessLogic BL = new SysConfigBusinessLogic();
                    BL.ForceDropSchemaCascade(frm.m_SchemaFailedToCreate);
                    throw new GARRALIAException(frm.m_SchemaFailedToCreateError, "frmNodeList", "cmdCreateNewDataFolder_Click()");
                }
                else if (frm.CurrentStatus.Equals(BLShared.UIStatus.Completted))
                {
                    // Save schema
                    string intialSchema = _InitialSchema;
                    LoadSchemas();
                    _InitialSchema = intialSchema;
                }
                _CurrentStatus = BLShared.UIStatus.Completted;
                _CurrentMode = BLShared.UIModes.NewEntry;
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmNodeList", "cmdCreateNewDataFolder_Click()");
            }
        }

        private void cbDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // intialSchema starts as the selected code and is blanked if that folder ends up
            // hidden. A changed value then moves the selection to the list's first item. Index 1
            // keeps GARRALIA2XX folders, 2 keeps GARRALIA340 folders and any other index keeps
            // all, and each also requires the search text to occur in the folder text.
            string intialSchema = _CurrentSchema;
            if (cbDeviceType.SelectedIndex == 1)
            {
                for (int i = 0; i < uvSchemaList.Items.Count; i++)
                {
                    Schema schema = GetItemSchema(uvSchemaList.Items[i]);
                    uvSchemaList.Items[i].Visible = schema.GARRALIA2XXSchema && schema.SchemaText.Contains(TxtSearch.Text);
                    if (!uvSchemaList.Items[i].Visible && schema.SchemaCode == intialSchema)
                    {
                        intialSchema = "";
                    }
                }
            }
            else if (cbDeviceType.SelectedIndex == 2)
            {
                for (int i = 0; i < uvSchemaList.Items.Count; i++)
                {
                    Schema schema = GetItemSchema(uvSchemaList.Items[i]);
                    uvSchemaList.Items[i].Visible = schema.GARRALIA340Schema && schema.SchemaText.Contains(TxtSearch.Text);
                    if (!uvSchemaList.Items[i].Visible && schema.SchemaCode == intialSchema)
                    {
                        intialSchema = "";
                    }
                }
            }
            else
            {
                for (int i = 0; i < uvSchemaList.Items.Count; i++)
                {
                    Schema schema = GetItemSchema(uvSchemaList.Items[i]);
                    uvSchemaList.Items[i].Visible = schema.SchemaText.Contains(TxtSearch.Text);

                    if (!uvSchemaList.Items[i].Visible && schema.SchemaCode == intialSchema)
                    {
                        intialSchema = "";
                    }
                }
            }

            if (_CurrentSchema != intialSchema)
            {
                uvSchemaList.PerformAction(UltraListViewAction.FirstItem);
            }
        }

        private void TxtSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Applies the same visibility rule as LoadSchemas to the existing items. Unlike
                // the device-type handler, it does not move the selection when the selected folder
                // becomes hidden. The finally block makes sure EndUpdate runs if a test throws.
                uvSchemaList.BeginUpdate();
                for (int i = 0; i < uvSchemaList.Items.Count; i++)
                {
                    Schema schema = GetItemSchema(uvSchemaList.Items[i]);
                    if (schema.SchemaText.Contains(TxtSearch.Text))
                    {
                        uvSchemaList.Items[i].Visible = (cbDeviceType.SelectedIndex == 0)
                            ? true
                            : (cbDeviceType.SelectedIndex == 1 && schema.GARRALIA2XXSchema)
                            || (cbDeviceType.SelectedIndex == 2 && schema.GARRALIA340Schema);
                    }
                    else
                    {
                        uvSchemaList.Items[i].Visible = false;
                    }
                }
            }
            finally
            {
                uvSchemaList.EndUpdate();
            }
        }

        private void cmdCopyTreestructure_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the whole active database of the selected folder into a TreeStructure
                // and keeps it in the static frmConvertTreestructure.m_TreeStructure. Both a
                // selected folder and an active database are required; otherwise nothing is copied
                // and no message appears.
                this.Cursor = Cursors.WaitCursor;

                Schema schema = GetSelectedSchema();
                if (schema != null && uvNodeList.ActiveItem != null)
                {
                    TreeStructure tree = NodeBusinessLogic.GetEntireDatabaseForExportToSDT340(schema.SchemaCode, Convert.ToInt32(uvNodeList.ActiveItem.Key));
                    MessageBox.Show("Tree structure copied", "Copy", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    frmConvertTreestructure.m_TreeStructure = tree;
                }
            }
            catch (Exception exc)
            {
                throw new GARRALIAException(exc.Message, "frmNodeList", "cmdCopyTreestructure_Click");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void cmdPasteTreestructure_Click(object sender, EventArgs e)
        {
            // Handles the import button. When the tree selection dialog reports Completted, the
            // completion message is shown with the dialog's statistics on a new line, and the
            // current folder's databases are reloaded.
            frmSelectLubexpertTree frm = new frmSelectLubexpertTree();
            frm.ShowDialog();
            if (frm.GetCurrentStatus == BLShared.UIStatus.Completted)
            {
                string msg = _ResMainManager.GetString("z_msgtreerestore", BLShared.CurrentUICulture);
                string cap = _ResMainManager.GetString("z_capcomplete", BLShared.CurrentUICulture);

                MessageBox.Show(
                    msg + "\n" + frm.GetStatistics, cap, MessageBoxButtons.OK, MessageBoxIcon.Information);

                LoadNodeList();
            }
        }
        private void uvNodeList_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // Show Import Tree structure button
            cmdImport.Visible = Convert.ToInt32(uvSchemaList.SelectedItems[0].SubItems.Tag) == BLShared.DeviceType.GARRALIA340.GetHashCode();
        }
    }
}
