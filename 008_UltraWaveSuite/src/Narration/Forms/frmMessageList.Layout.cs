namespace UltraWave_Suite.Narration.Forms
{
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinToolTip;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;
    using UltraWave_Suite.Base_Classes;
    using UltraWave_Suite.Database;
    using UltraWave_Suite.Properties;

    /// <summary>
    /// Represents a form that provides functionality for managing folders and their associated messages within a
    /// narrative-based messaging system.
    /// </summary>
    /// <remarks>frmMessageList enables users to view, create, edit, and delete folders and messages, copy and
    /// paste folders, and edit folder or message properties. The form uses context menus and toolbar buttons for common
    /// operations and supports keyboard shortcuts for rapid navigation and editing. All persistent changes are managed
    /// by the underlying NarrativeBusinessLogic component. This form is typically used for configuration or content
    /// management in narrative-driven applications. All operations are performed within the scope of the current user
    /// session and are subject to standard NarrativeBusinessLogic data access and validation rules.</remarks>
    public partial class frmMessageList : Form
    {
        /// <summary>
        /// Strings are looked up with BLShared.CurrentUICulture rather than the thread's culture.
        /// </summary>
        private readonly ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Narration.NarrativeStrings", System.Reflection.Assembly.GetExecutingAssembly());
        private List<Folder> folderList;
        private NarrativeBusinessLogic narManager = new NarrativeBusinessLogic();
        /// <summary>
        /// One fixed file in the data folder, which each copy overwrites.
        /// </summary>
        private string xmlFilePath = Path.Combine(BLShared.GetUASDataFolder(), "copy_folders.xml");

        /// <summary>
        /// Initializes a new instance of the frmMessageList class and sets up the form's default behavior and display
        /// properties.
        /// </summary>
        /// <remarks>This constructor ensures that the form is centered on the screen when displayed and
        /// configures the image sizes for the folder and message list views. Call this constructor to create a message
        /// list form with the appropriate initial layout and behavior for displaying folders and messages.</remarks>
        public frmMessageList()
        {
            InitializeComponent();

            this.StartPosition = FormStartPosition.CenterScreen;
            // Runs after InitializeComponent, so the empty size here replaces the 32 by 32 list
            // image size that the designer sets for the message list.
            uvFolderList.ViewSettingsList.ImageSize = new Size(32, 32);
            uvMessageList.ViewSettingsList.ImageSize = Size.Empty;
        }

        /// <summary>
        /// Initializes the form and loads the folder list when the message form starts.
        /// </summary>
        /// <remarks>This method applies a disabled checkbox creation filter to the folder list view and
        /// calls LoadFolders to populate the list. It should be called when the form is loaded, typically from the
        /// Load event handler.</remarks>
        /// <param name="sender">The source of the event, typically the frmMessage form instance.</param>
        /// <param name="e">An EventArgs instance containing the event data for the form load operation.</param>
        private void frmMessage_Load(object sender, EventArgs e)
        {
            uvFolderList.CreationFilter = new DisabledCheckBoxCreationFilter();

            LoadFolders();

            // Applies the same rule as the check-state handler: copying is possible only with at
            // least one checked folder.
            cmdCopyFolders.Enabled = uvFolderList.CheckedItems.Count > 0;
        }

        /// <summary>
        /// Initializes the underlying messaging system if it has not already been created.
        /// </summary>
        /// <exception cref="Exception">Thrown if an error occurs while attempting to initialize the messaging system.</exception>
        private void InitializeMessagingSystem()
        {
            try
            {
                NarrativeBusinessLogic.CreateCurrentSchemaMessage();
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Determines whether a folder with the specified name exists in the current folder list.
        /// </summary>
        /// <param name="folderName">The name of the folder to check for existence. The comparison is typically case-insensitive.</param>
        /// <returns>true if a folder with the specified name exists; otherwise, false.</returns>
        private bool ExistFolderName(string folderName)
        {
            // Exists looks up the item key, which is the folder name, not the Id passed to
            // Items.Add.
            return this.uvFolderList.Items.Exists(folderName);
        }

        /// <summary>
        /// Handles the event when the user clicks the button to add a new folder to the list.
        /// </summary>
        /// <remarks>This method prompts the user to enter a name for the new folder and verifies that no
        /// existing folder has the same name before adding it to the list. If a folder with the same name already
        /// exists, a message is displayed and the operation is canceled. Exceptions that occur during folder creation
        /// are wrapped and rethrown as SDTException with relevant context information.</remarks>
        /// <param name="sender">The source of the event, typically the button that was clicked.</param>
        /// <param name="e">An EventArgs instance containing the event data.</param>
        private void cmdAddNewFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // A null maximum is treated as 0, so numbering starts at 1; with a highest order
                // of 4 the new folder gets 5. The maximum comes from folderList as filled by the
                // last LoadFolders call.
                int? lastOrder = folderList.Max(f => f.Order);
                if (lastOrder == null) lastOrder = 0;

                lastOrder = lastOrder + 1;
                frmFolder frmFolder = new frmFolder();
                if (frmFolder.ShowDialog(this) == DialogResult.OK)
                {
                    string folderName = frmFolder.GetFolderName();
                    // An empty name from the dialog adds nothing.
                    if (folderName != string.Empty)
                    {
                        // A duplicate name shows an error instead of adding a folder.
                        if (!ExistFolderName(folderName))
                        {
                            Folder newFolder = narManager.AddFolder(folderName, (int)lastOrder);
                            if (newFolder != null)
                            {
                                folderList.Add(newFolder);
                                UltraListViewItem item = uvFolderList.Items.Add($"{newFolder.Id}", newFolder.Name);
                                item.Tag = newFolder;
                                // The item is created keyed by Id and then rekeyed by name.
                                // ExistFolderName and the import code look folders up by this name
                                // key, which only works while names stay unique.
                                item.Key = newFolder.Name;
                                item.Appearance.Image = Resources.folder_340_32px;
                                // The folder selection handler is what loads a folder's messages
                                // and sets the button states for it.
                                uvFolderList.SelectedItems.Clear();
                                uvFolderList.SelectedItems.Add(item);
                            }
                        }
                        else
                        {
                            MessageBox.Show(_ResManager.GetString("String4", BLShared.CurrentUICulture),
                                           _ResManager.GetString("String3", BLShared.CurrentUICulture),
                                           MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
            catch (Exception ex)
            { throw new SDTException(ex.Message, "frmMessage", "AddNewFolder"); }
        }

        /// <summary>
        /// Gets the currently selected folder from the list view control.
        /// </summary>
        /// <returns>The selected Folder object if an item is selected; otherwise, null.</returns>
        private Folder SelectedFolder()
        {
            // The folder list allows single selection only, so index 0 is the selected folder.
            if (uvFolderList.SelectedItems.Count > 0)
                return uvFolderList.SelectedItems[0].Tag as Folder;
            return null;
        }

        /// <summary>
        /// Handles the click event for the delete folder button, initiating the deletion of the selected folder if
        /// possible.
        /// </summary>
        /// <remarks>This method prompts the user for confirmation before deleting a folder, and prevents
        /// deletion of default folders. If the user confirms and the folder is not default, the folder and its
        /// messages are removed from the list and database.</remarks>
        /// <param name="sender">The source of the event, typically the button that was clicked.</param>
        /// <param name="e">An EventArgs instance containing the event data.</param>
        private void cmdDeleteFolder_Click(object sender, EventArgs e)
        {
            if (uvFolderList.SelectedItems.Count > 0)
            {
                Folder ls = uvFolderList.SelectedItems[0].Tag as Folder;
                // IsDefault must hold a value, since reading Value on an empty nullable throws.
                // Default folders are refused here as well, so the menu item and the Delete key,
                // which both come through this handler, cannot remove them.
                if (ls.IsDefault.Value)
                    return;
                string strCaption = _ResManager.GetString("z_capconfrmdeleteFolder", BLShared.CurrentUICulture);
                string strMessage = _ResManager.GetString("z_msgconfrmdeleteFolder", BLShared.CurrentUICulture);
                // Button2 makes No the default, so pressing Enter on the prompt keeps the folder.
                DialogResult result = MessageBox.Show(strMessage, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    // The lists change only when the data store reports success.
                    if (narManager.DeleteFolder(ls))
                    {
                        // The message list showed the deleted folder's messages, so it is emptied
                        // with it.
                        this.uvMessageList.Items.Clear();
                        this.uvFolderList.Items.Remove(uvFolderList.SelectedItems[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the click event for the 'Add New Folder' menu item by invoking the corresponding button action.
        /// </summary>
        /// <remarks>This method simulates a click on the 'cmdAddNewFolder' button, allowing the user to
        /// add a new folder through the menu as well as the button interface.</remarks>
        /// <param name="sender">The source of the event, typically the 'addFolderToolStripMenuItem' menu item.</param>
        /// <param name="e">An EventArgs instance containing the event data.</param>
        private void addFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.cmdAddNewFolder.PerformClick();
        }

        /// <summary>
        /// Handles the click event for the delete folder toolbar button by invoking the corresponding button action.
        /// </summary>
        /// <remarks>This event ensures that clicking the delete folder toolbar button triggers the same
        /// behavior as clicking the associated button control.</remarks>
        /// <param name="sender">The source of the event, typically the toolbar button that was clicked.</param>
        /// <param name="e">An EventArgs instance containing the event data.</param>
        private void deleteFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.cmdDeleteFolder.PerformClick();
        }

        /// <summary>
        /// Handles the click event for the 'Edit Folder Name' menu item, allowing the user to rename the selected
        /// folder.
        /// </summary>
        /// <remarks>If a folder is selected in the list, this method opens a dialog for renaming the
        /// folder and updates both the folder object and the list item upon successful renaming. No action is taken if
        /// no folder is selected.</remarks>
        /// <param name="sender">The source of the event, typically the menu item that was clicked.</param>
        /// <param name="e">An EventArgs instance containing the event data.</param>
        private void editFolderNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.uvFolderList.SelectedItems.Count == 0) return;
            try
            {
                UltraListViewItem item = this.uvFolderList.SelectedItems[0];
                frmFolder frmFolder = new frmFolder((item.Tag as Folder).Name);
                if (frmFolder.ShowDialog(this) == DialogResult.OK)
                {
                    string folderName = frmFolder.GetFolderName();
                    // An empty name leaves the folder unchanged.
                    if (folderName != string.Empty)
                    {
                        // The data store is updated first, then the cached Folder and the shown
                        // text.
                        narManager.UpdateFolderName(this.uvFolderList.SelectedItems[0].Tag as Folder, folderName);
                        (item.Tag as Folder).Name = folderName;
                        item.Value = folderName;
                        item.Key = folderName;
                    }
                }
            }
            catch (Exception ex)
            { throw new SDTException(ex.Message, "frmMessage", "AddNewMessage"); }
        }

        /// <summary>
        /// Handles the click event for the 'Add New Message' button, prompting the user to enter a new message and
        /// adding it to the selected folder.
        /// </summary>
        /// <remarks>This method determines the next available message order, displays a dialog for the
        /// user to enter a message, and adds the new message to the currently selected folder. If a folder is not
        /// selected, the method does nothing. The new message is also added to the message list view and the underlying
        /// folder collection.</remarks>
        /// <param name="sender">The source of the event, typically the button that was clicked.</param>
        /// <param name="e">An EventArgs instance containing the event data.</param>
        private void cmdAddNewMessage_Click(object sender, EventArgs e)
        {
            if (this.uvFolderList.SelectedItems.Count == 0) return;
            try
            {
                // MessageList is filled by the folder selection handler, so the folder must have
                // been selected through it before this runs. A null maximum gives order 1; a
                // highest order of 3 gives 4.
                int? lastOrder = (this.uvFolderList.SelectedItems[0].Tag as Folder).MessageList.Max(m => m.Order);
                if (lastOrder == null) lastOrder = 0;
                lastOrder = lastOrder + 1;
                frmMessage frmMessage = new frmMessage();
                if (frmMessage.ShowDialog(this) == DialogResult.OK)
                {
                    string msg = frmMessage.GetMessgetext();
                    if (msg != string.Empty)
                    {
                        int? id = narManager.AddMessage((this.uvFolderList.SelectedItems[0].Tag as Folder).Id, msg, (int)lastOrder);
                        if (id != null)
                        {
                            // Mirrors the saved row locally so the list can show it without
                            // reloading the folder. For an int-based enum, GetHashCode returns the
                            // member's numeric value.
                            Narrative nar = new Narrative((this.uvFolderList.SelectedItems[0].Tag as Folder).Id,
                                                          id,
                                                          msg,
                                                          NarrativeBusinessLogic.NarraEnumId.UserEvent.GetHashCode(),
                                                          (int)lastOrder,
                                                          false);
                            UltraListViewItem item = this.uvMessageList.Items.Add($"{nar.Id}", nar.Message);
                            item.Tag = nar;
                            (this.uvFolderList.SelectedItems[0].Tag as Folder).MessageList.Add(nar);
                            uvMessageList.SelectedItems.Clear();
                            uvMessageList.SelectedItems.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            { throw new SDTException(ex.Message, "frmMessage", "AddNewMessage"); }
        }

        /// <summary>
        /// Handles the click event for the delete message button, prompting the user for confirmation before removing
        /// the selected message.
        /// </summary>
        /// <remarks>The method displays a confirmation dialog if a message is selected. If the user
        /// confirms, the message is removed from both the user interface and the underlying data model. This operation
        /// is irreversible and should be performed with caution.</remarks>
        /// <param name="sender">The source of the event, typically the delete button that was clicked.</param>
        /// <param name="e">An EventArgs instance containing the event data.</param>
        private void cmdDeleteMessage_Click(object sender, EventArgs e)
        {
            if (this.uvMessageList.SelectedItems.Count > 0)
            {
                string strCaption = _ResManager.GetString("z_capconfrmdeleteMessage", BLShared.CurrentUICulture);
                string strMessage = _ResManager.GetString("z_msgconfrmdeleteMessage", BLShared.CurrentUICulture);
                // No is the default button, as for folder deletion.
                DialogResult result = MessageBox.Show(strMessage, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    // Deletes from the data store, then from the folder's cached list so that
                    // reselecting the folder does not bring the message back, then from the view.
                    // Messages are listed only for the selected folder, so a folder is selected
                    // here.
                    narManager.DeleteMessage(this.uvMessageList.SelectedItems[0].Tag as Narrative);
                    (this.uvFolderList.SelectedItems[0].Tag as Folder).MessageList.Remove(this.uvMessageList.SelectedItems[0].Tag as Narrative);
                    this.uvMessageList.Items.Remove(this.uvMessageList.SelectedItems[0]);
                }
            }
        }

        /// <summary>
        /// Handles the click event for the edit message button, allowing the user to modify the selected message's
        /// text.
        /// </summary>
        /// <remarks>The method does nothing if no message is selected. If changes are made and not empty,
        /// the item in the message list is updated to reflect the new message text.</remarks>
        /// <param name="sender">The source of the event, typically the edit message button that was clicked.</param>
        /// <param name="e">An EventArgs instance containing the event data.</param>
        private void cmdEditMessage_Click(object sender, EventArgs e)
        {
            if (this.uvMessageList.SelectedItems.Count == 0) return;
            try
            {
                UltraListViewItem item = this.uvMessageList.SelectedItems[0];
                frmMessage frmMessage = new frmMessage((item.Tag as Narrative).Message);
                if (frmMessage.ShowDialog(this) == DialogResult.OK)
                {
                    string msg = frmMessage.GetMessgetext();
                    if (msg != string.Empty)
                    {
                        // Same order as rename: data store first, then the cached Narrative, then
                        // the displayed text.
                        narManager.UpdateMessage(this.uvMessageList.SelectedItems[0].Tag as Narrative, msg);
                        (item.Tag as Narrative).Message = msg;
                        item.Value = msg;
                    }
                }
            }
            catch (Exception ex)
            { throw new SDTException(ex.Message, "frmMessage", "AddNewMessage"); }
        }

        /// <summary>
        /// Handles the Add Message menu item click event and triggers the Add Message button.
        /// </summary>
        /// <remarks>This method simulates a click on the cmdAddNewMessage button, allowing programmatic
        /// or menu-driven invocation of the add message action.</remarks>
        /// <param name="sender">The source of the event, typically the Add Message menu item.</param>
        /// <param name="e">An EventArgs instance containing the event data.</param>
        private void addMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.cmdAddNewMessage.PerformClick();
        }

        /// <summary>
        /// Handles the click event for the menu item that triggers deletion of a message.
        /// </summary>
        /// <remarks>This method performs the same action as clicking the associated delete button,
        /// allowing menu-driven invocation of the delete functionality.</remarks>
        /// <param name="sender">The source of the event, typically the menu item that was clicked.</param>
        /// <param name="e">An EventArgs instance containing the event data.</param>
        private void deleteMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.cmdDeleteMessage.PerformClick();
        }

        /// <summary>
        /// Handles the Edit Message menu item click event and triggers the Edit Message button.
        /// </summary>
        /// <remarks>This method simulates a click on the cmdEditMessage button, allowing menu-driven
        /// invocation of the edit message functionality.</remarks>
        /// <param name="sender">The source of the event, typically the Edit Message menu item.</param>
        /// <param name="e">An EventArgs instance containing the event data.</param>
        private void editMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.cmdEditMessage.PerformClick();
        }

        #region Folder & Message Process
        /// <summary>
        /// Populates the message list control with messages from the specified folder.
        /// </summary>
        /// <remarks>This method clears any existing items in the message list before adding new messages
        /// from the specified folder. If the folder contains messages, the first message in the list is selected.
        /// Thread affinity: This method must be called on the thread that owns the message list control.</remarks>
        /// <param name="folder">The folder containing messages to display in the message list. Cannot be null.</param>
        private void FillMessageList(Folder folder)
        {
            // Cleared first so switching folders does not mix the messages of two folders.
            this.uvMessageList.Items.Clear();

            foreach (Narrative m in folder.MessageList)
            {
                UltraListViewItem item = this.uvMessageList.Items.Add($"{m.Id}", m.Message);
                item.Tag = m;
            }

            // Selecting the first message lets the message selection handler set the edit and
            // delete buttons for it.
            if (folder.MessageList.Count > 0)
                uvMessageList.SelectedItems.Add(uvMessageList.Items[0]);
        }

        /// <summary>
        /// Loads all folders from the database and displays them in the user interface list view.
        /// </summary>
        /// <remarks>This method clears any existing folder items before loading new ones. Each folder is
        /// added as an item in the list view, with its name and icon displayed. The first folder, if any, is selected
        /// by default after loading. This method must be called to refresh the folder list whenever folder data
        /// changes.</remarks>
        private void LoadFolders()
        {
            uvFolderList.Items.Clear();
            folderList = narManager.GetFolders(true);

            // BeginUpdate and EndUpdate hold off repainting while the items are added in bulk.
            this.uvFolderList.BeginUpdate();
            foreach (Folder f in folderList)
            {
                UltraListViewItem item = uvFolderList.Items.Add($"{f.Id}", f.Name);
                item.Tag = f;
                item.Key = f.Name;
                item.Appearance.Image = Resources.folder_340_32px;
                bool isDefault = f.IsDefault.Value;
            }

            this.uvFolderList.EndUpdate();

            // Selecting the first folder loads its messages through the folder selection handler.
            if (uvFolderList.Items.Count > 0)
                uvFolderList.SelectedItems.Add(uvFolderList.Items[0]);
        }

        /// <summary>
        /// Handles the ItemSelectionChanged event of the folder list control and updates related UI elements based on
        /// the selected folder.
        /// </summary>
        /// <remarks>When a folder item is selected, this method loads the folder's messages if they are
        /// not already loaded, populates the message list, and enables or disables folder and message action buttons
        /// according to whether the folder is marked as default. This method is typically attached to the list view's
        /// selection changed event.</remarks>
        /// <param name="sender">The source of the event, typically the list view control whose selection has changed.</param>
        /// <param name="e">An ItemSelectionChangedEventArgs containing information about the selected items.</param>
        private void uvFolderList_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // When the selection is cleared, the buttons keep their last state.
            if (e.SelectedItems.Count > 0)
            {
                Folder ls = e.SelectedItems[0].Tag as Folder;
                // Messages are loaded once per Folder object and reused afterwards; the edit
                // handlers keep this cache in step instead of reloading it.
                if (ls.MessageList == null)
                { ls.MessageList = narManager.GetMessages(ls); }

                FillMessageList(ls);

                this.cmdDeleteFolder.Enabled = !ls.IsDefault.Value;
                this.btnEditFolderName.Enabled = !ls.IsDefault.Value;

                // A default folder disables every message action. These lines run after
                // FillMessageList, so they override whatever states were set when its first
                // message was selected.
                this.cmdAddNewMessage.Enabled = !ls.IsDefault.Value;
                this.cmdDeleteMessage.Enabled = !ls.IsDefault.Value;
                this.cmdEditMessage.Enabled = !ls.IsDefault.Value;
            }
        }

        /// <summary>
        /// Closes the message list form when the Escape key is pressed.
        /// </summary>
        /// <remarks>This event handler enables users to quickly close the form by pressing the Escape
        /// key, providing a standard keyboard shortcut for dismissing the dialog.</remarks>
        /// <param name="sender">The source of the key event, typically the form instance.</param>
        /// <param name="e">A KeyEventArgs object containing information about the key that was pressed.</param>
        private void frmMessageList_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview set, so Escape closes it even when a list has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Handles the ItemSelectionChanged event for the message list control, enabling or disabling the delete and
        /// edit buttons based on whether the selected message is marked as default.
        /// </summary>
        /// <remarks>The buttons are disabled if the selected message is marked as default, indicating that
        /// modifications are not allowed for default messages. This method should be attached to the list view's
        /// selection changed event.</remarks>
        /// <param name="sender">The source of the event, typically the list view control whose selection has changed.</param>
        /// <param name="e">An ItemSelectionChangedEventArgs containing information about the selected items.</param>
        private void uvMessageList_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            if (e.SelectedItems.Count > 0)
            {
                Narrative ls = e.SelectedItems[0].Tag as Narrative;

                // Narrative.IsDefault must hold a value, as for folders.
                this.cmdDeleteMessage.Enabled = !ls.IsDefault.Value;
                this.cmdEditMessage.Enabled = !ls.IsDefault.Value;
            }
        }

        /// <summary>
        /// Handles the double-click event for an item in the message list and triggers the edit message operation.
        /// </summary>
        /// <remarks>This method simulates a click on the edit message button, allowing users to initiate
        /// message editing by double-clicking an item in the list. The selected item is not modified by this
        /// event.</remarks>
        /// <param name="sender">The source of the event, typically the message list control.</param>
        /// <param name="e">An ItemDoubleClickEventArgs which contains information about the double-clicked item.</param>
        private void uvMessageList_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            this.cmdEditMessage.PerformClick();
        }

        #endregion Folder & Message Process

        #region Opening Context Menu
        /// <summary>
        /// Handles the Opening event of the context menu strip, enabling or disabling folder-related menu items based
        /// on whether the selected folder is a default folder.
        /// </summary>
        /// <remarks>If the selected folder is marked as default, the delete and rename options in the
        /// context menu are disabled. Otherwise, including when no folder is selected, these options are enabled. This
        /// method ensures that default folders cannot be deleted or renamed from the context menu.</remarks>
        /// <param name="sender">The source of the event, typically the context menu strip that is about to be shown.</param>
        /// <param name="e">An instance of CancelEventArgs that contains the event data.</param>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // With no folder selected, both items stay enabled; their handlers return without
            // action when nothing is selected.
            if (uvFolderList.SelectedItems.Count > 0)
            {
                Folder ls = uvFolderList.SelectedItems[0].Tag as Folder;
                if (ls.IsDefault.Value)
                {
                    deleteFolderToolStripMenuItem.Enabled = false;
                    editFolderNameToolStripMenuItem.Enabled = false;
                    return;
                }
            }

            deleteFolderToolStripMenuItem.Enabled = true;
            editFolderNameToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Handles the Opening event of the message context menu strip.
        /// </summary>
        /// <remarks>No action is taken; the menu items keep their current state.</remarks>
        /// <param name="sender">The source of the event, typically the context menu strip that is about to be shown.</param>
        /// <param name="e">The event data associated with the Opening event, which can be used to cancel the operation.</param>
        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Copies the details of all checked, non-default folders to the system clipboard in XML format.
        /// </summary>
        /// <remarks>Only folders that are checked and not marked as default are included in the
        /// clipboard data. The method serializes the folder information to XML and writes it to both the clipboard and
        /// a file. This operation overwrites any previously saved copy file.</remarks>
        private void cmdCopyFolders_Click(object sender, EventArgs e)
        {
            StreamWriter writer = null;

            try
            {
                // This local hides the folderList field, so inside this method the name means the
                // export container and the field holding the loaded folders is not touched.
                FolderExportData folderList = new FolderExportData();
                System.Xml.Serialization.XmlSerializer x;
                System.IO.FileStream fileStream;
                // Only checked items that hold a Folder and are not marked default are exported.
                foreach (UltraListViewItem li in uvFolderList.CheckedItems)
                {
                    if (li.Tag is Folder)
                    {
                        if (!(li.Tag as Folder).IsDefault.Value)
                        {
                            folderList.AddFolder(li.Tag as Folder);
                        }
                    }
                }

                x = new System.Xml.Serialization.XmlSerializer(folderList.GetType());

                MemoryStream ms = new MemoryStream();
                writer = new StreamWriter(ms);  // create memory stream. 

                x.Serialize(writer, folderList);  // serialize the list 

                // Rewind so CopyTo writes the document from its first byte.
                ms.Seek(0, SeekOrigin.Begin);  // reset memory stream 
                // FileMode.Create truncates an existing copy_folders.xml, so the file holds only
                // the latest copy.
                fileStream = new FileStream(xmlFilePath, FileMode.Create);
                ms.CopyTo(fileStream); // save xml content to file 

                // CopyTo left the position at the end of ms; rewinding again lets the reader
                // return the whole XML instead of an empty string.
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader streamReader = new StreamReader(ms);

                // Stored as plain text so the paste handler can read it back with
                // Clipboard.GetText and find the FolderExportData marker it checks for.
                System.Windows.Forms.Clipboard.SetData(DataFormats.StringFormat, streamReader.ReadToEnd());  // save xml content to clipboard
                fileStream.Close();
            }
            catch (Exception ex)
            { throw new SDTException(ex.Message, "frmMessage", "cmdSelectedFolders_Click"); }
            finally
            {
                // Closing the writer also closes the memory stream underneath it.
                if (writer != null) writer.Close();
            }
        }

        /// <summary>
        /// Determines whether the import of folders should proceed based on the schema and potential folder
        /// name conflicts, prompting the user for confirmation as needed.
        /// </summary>
        /// <remarks>If the schema of the imported data equals the current schema, the user is prompted for
        /// confirmation first. Otherwise, if any folder names already exist, the user is prompted to confirm
        /// overwriting those folders. Import is blocked if the user declines a prompt.</remarks>
        /// <param name="list">The folder export data to be imported, including the schema version and collection of folders to examine for
        /// conflicts.</param>
        /// <returns>true if the import should proceed; otherwise, false if the user cancels at one of the prompts.</returns>
        private bool ConfirmImportFolders(FolderExportData list)
        {
            // Same schema gives one confirmation, and agreeing to it skips the name conflict
            // prompt. Another schema prompts only when at least one name already exists. Example:
            // another schema, three incoming folders of which one exists, gives holdNumFound 1 and
            // one prompt; with none existing it returns true without asking.
            bool isSameSchema = false;

            if (list.Schema == DAShared.ConnectionSettings.Schema)
            {
                // The resource text stores line breaks as a backslash followed by n; Replace turns
                // them into real newlines for the dialog.
                string strIChange = _ResManager.GetString("String7", BLShared.CurrentUICulture).Replace("\\n", "\n");
                string strStatus = _ResManager.GetString("String6", BLShared.CurrentUICulture);
                DialogResult result = MessageBox.Show(strIChange, strStatus, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                    isSameSchema = true;
                else
                    return false;
            }
            int holdNumFound = 0;
            foreach (Folder f in list.FolderList)
            {
                // Matches by item key, which is the folder name for every item that LoadFolders or
                // the add handler created.
                if (uvFolderList.Items.Exists(f.Name))
                    holdNumFound++;
            }
            if (holdNumFound > 0 && !isSameSchema)
            {
                string strIChange = _ResManager.GetString("String5", BLShared.CurrentUICulture).Replace("\\n", "\n");
                string strStatus = _ResManager.GetString("String6", BLShared.CurrentUICulture);
                DialogResult result = MessageBox.Show(strIChange, strStatus, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                    return true;
                else return false;
            }
            return true;
        }

        /// <summary>
        /// Pastes folder and message data from the clipboard into the current data store, merging or updating folders
        /// as needed.
        /// </summary>
        /// <remarks>If clipboard data is invalid or user confirmation fails, the operation is canceled.
        /// Existing folders are updated or overwritten depending on name matches, and new folders are appended with
        /// unique order numbers. Any errors encountered during the operation are presented to the user in a dialog.
        /// This method is typically triggered by a user action such as clicking a menu item or
        /// button.</remarks>
        /// <param name="sender">The source of the event, typically the control that triggered the operation.</param>
        /// <param name="e">Event data associated with the operation.</param>
        private void cmdPasteFolders_Click(object sender, EventArgs e)
        {
            StreamWriter strWriter = null;
            try
            {
                // Clipboard.GetText returns an empty string, not null, when the clipboard holds no
                // text, so the empty check covers that case.
                string clipboardText = System.Windows.Forms.Clipboard.GetText();
                if (clipboardText != string.Empty)
                    if (clipboardText.Contains("FolderExportData"))
                    {
                        FolderExportData folderClipboard = new FolderExportData();

                        System.Xml.Serialization.XmlSerializer xSerializer = new System.Xml.Serialization.XmlSerializer(folderClipboard.GetType());

                        MemoryStream memStream = new MemoryStream();
                        strWriter = new StreamWriter(memStream);
                        strWriter.Write(clipboardText);
                        // Flush pushes the StreamWriter's buffered text into memStream. Without
                        // it, the stream could still be empty or partial when it is rewound and
                        // deserialized.
                        strWriter.Flush();

                        memStream.Seek(0, SeekOrigin.Begin);
                        // XmlSerializer reports malformed input as an InvalidOperationException
                        // whose InnerException carries the XML detail, which is why the catch
                        // below prefers the inner message.
                        folderClipboard = (FolderExportData)xSerializer.Deserialize(memStream);
                        if (ConfirmImportFolders(folderClipboard))
                        {
                            // New folders get consecutive orders from this start, while folders
                            // matched by name keep their own. Example: a start of 7 and two new
                            // names gives orders 7 and 8.
                            int lastOrder = narManager.GetNextFolderOrderNumber();

                            foreach (Folder f in folderClipboard.FolderList)
                            {
                                // The match is against the list as it stood before the paste; a
                                // matching folder has its messages handed to OverwriteFolder
                                // instead of being added a second time.
                                if (uvFolderList.Items.Exists(f.Name))
                                {
                                    narManager.OverwriteFolder(f.Name, f.MessageList);
                                }
                                else
                                {
                                    f.Order = lastOrder++;
                                    narManager.AddFolder(f);
                                }
                            }
                            // Reloading rebuilds every item from the data store and replaces the
                            // folderList field, so merged and new folders show as stored.
                            LoadFolders();
                        }
                    }
            }
            catch (Exception ex)
            {
                // Paste errors are shown to the user here rather than rethrown, unlike the copy
                // handler.
                string strStatus = _ResManager.GetString("String3", BLShared.CurrentUICulture);
                MessageBox.Show((ex.InnerException != null ? ex.InnerException.Message : ex.Message), strStatus, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (strWriter != null)
                {
                    strWriter.Close();
                }
            }
        }

        /// <summary>
        /// Handles the KeyDown event for the folder list control, executing the corresponding action when the Delete,
        /// Add, or Return key is pressed.
        /// </summary>
        /// <remarks>This method maps keyboard shortcuts to UI actions: pressing Delete triggers the
        /// delete folder button, Add triggers the add new folder button, and Return triggers the edit folder name menu
        /// item. This provides keyboard accessibility for common folder management operations.</remarks>
        /// <param name="sender">The source of the event, typically the folder list control.</param>
        /// <param name="e">Event data containing information about the pressed key.</param>
        private void uvFolderList_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Add is the numeric keypad plus key, and Return opens the rename dialog.
            if (e.KeyCode == Keys.Delete)
            {
                this.cmdDeleteFolder.PerformClick();
                return;
            }

            if (e.KeyCode == Keys.Add)
            {
                this.cmdAddNewFolder.PerformClick();
                return;
            }

            if (e.KeyCode == Keys.Return)
            {
                this.editFolderNameToolStripMenuItem.PerformClick();
                return;
            }
        }

        /// <summary>
        /// Handles the event that occurs before the check state of an item in the folder list control is changed.
        /// </summary>
        /// <remarks>No action is taken; the check state change is always allowed.</remarks>
        /// <param name="sender">The source of the event, typically the folder list control.</param>
        /// <param name="e">An ItemCheckStateChangingEventArgs that contains information about the item and the new check state.</param>
        private void uvFolderList_ItemCheckStateChanging(object sender, ItemCheckStateChangingEventArgs e)
        {
        }

        /// <summary>
        /// Handles changes to the checked state of items in the folder list and updates the enabled state of the copy
        /// folders button accordingly.
        /// </summary>
        /// <remarks>The copy folders button is enabled only when at least one item in the folder list is
        /// checked. This method should be attached to the ItemCheckStateChanged event of the folder list
        /// control.</remarks>
        /// <param name="sender">The source of the event, typically the folder list control.</param>
        /// <param name="e">Event data containing information about the item whose check state changed.</param>
        private void uvFolderList_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            // The checked items, not the selection, decide what is copied, so the copy button
            // follows the check boxes.
            this.cmdCopyFolders.Enabled = uvFolderList.CheckedItems.Count > 0;
        }
        #endregion Opening Context Menu
    }
}
