/*
 * Dialog that adds a manual event to a node or edits an existing one. The constructor loads the
 * event, or builds a new one, and disables every input when the caller marks it automatic. On Load
 * the folder list fills; picking a folder loads its messages, and picking a message copies its
 * text into the description. OK checks the text, links the event to the picked message only while
 * the text still matches it, then updates or saves the event. The dialog closes only after a
 * successful save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Narration;
using UltraWave_Suite.TimeManagement;

namespace UltraWave_Suite.Event
{
    /// <summary>
    /// Adds an event to a node, or edits one: its date and time and its text, typed or picked from
    /// the message folders. Automatic events are shown read only.
    /// </summary>
    public class frmEvent : Form
    {
        private readonly BLShared.UIModes _Mode;
        private readonly int _NodeID;
        private readonly int? _EventID;
        private readonly EventBusinessLogic _EventManager = new EventBusinessLogic();
        private readonly NarrativeBusinessLogic _NarrativeManager = new NarrativeBusinessLogic();
        private Event _Event;

        private readonly DateTimePicker dtpEventDate = new DateTimePicker();
        private readonly ComboBox cmbFolder = new ComboBox();
        private readonly ComboBox cmbMessage = new ComboBox();
        private readonly TextBox txtDescription = new TextBox();
        private readonly Button cmdOK = new Button();
        private readonly Button cmdCancel = new Button();

        /// <summary>How the dialog ended: Completted when the event was saved.</summary>
        public BLShared.UIStatus CurrentStatus { get; private set; } = BLShared.UIStatus.None;

        /// <summary>
        /// Adding: the event id is null and the status is Manual, so the private constructor always
        /// builds a fresh, editable event.
        /// </summary>
        public frmEvent(BLShared.UIModes Mode, int NodeID) : this(Mode, NodeID, null, EventBusinessLogic.EventMessageStatus.Manual.GetHashCode()) { }

        /// <summary>
        /// The cast to int? selects the private constructor; without it this call would resolve to
        /// this same constructor.
        /// </summary>
        public frmEvent(BLShared.UIModes Mode, int NodeID, int EventID, int EventStatus) : this(Mode, NodeID, (int?)EventID, EventStatus) { }

        private frmEvent(BLShared.UIModes Mode, int NodeID, int? EventID, int EventStatus)
        {
            _Mode = Mode;
            _NodeID = NodeID;
            _EventID = EventID;
            BuildLayout();

            // Only EditEntry with an id reads the stored event. If that read returns null, the
            // fresh event below is used instead.
            _Event = (Mode == BLShared.UIModes.EditEntry && EventID.HasValue) ? _EventManager.RetrieveEvent(EventID.Value) : null;
            if (_Event == null)
            {
                _Event = new Event() { NodeID = NodeID, EventDateTime = SystemDateTime.Now, Status = EventBusinessLogic.EventMessageStatus.Manual.GetHashCode() };
            }
            // The title follows Mode, even when a fresh event replaced one that could not be
            // found.
            Text = Mode == BLShared.UIModes.EditEntry ? "Edit event" : "New event";
            dtpEventDate.Value = _Event.EventDateTime;
            txtDescription.Text = _Event.EventDescription;

            // The status comes from the caller, not from the loaded event. With Automatic, every
            // input and OK are disabled and only Cancel works.
            bool editable = EventStatus != EventBusinessLogic.EventMessageStatus.Automatic.GetHashCode();
            dtpEventDate.Enabled = editable;
            txtDescription.ReadOnly = !editable;
            cmbFolder.Enabled = cmbMessage.Enabled = editable;
            cmdOK.Enabled = editable;

            // Folders are loaded on Load rather than here. By then _Event is set, which the folder
            // and message preselection read.
            Load += (s, e) => LoadFolders();
        }

        private void BuildLayout()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(440, 300);

            dtpEventDate.Format = DateTimePickerFormat.Custom;
            dtpEventDate.CustomFormat = "yyyy/MM/dd HH:mm";
            dtpEventDate.SetBounds(110, 12, 160, 22);
            dtpEventDate.CalendarFont = new Font(dtpEventDate.Font.FontFamily, 8f);  // Mono's calendar draws no day taller than its cell
            cmbFolder.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFolder.SetBounds(110, 44, 318, 22);
            cmbMessage.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMessage.SetBounds(110, 76, 318, 22);
            txtDescription.Multiline = true;
            txtDescription.MaxLength = 500;
            txtDescription.ScrollBars = ScrollBars.Vertical;
            txtDescription.SetBounds(110, 108, 318, 140);
            cmdOK.Text = "OK";
            cmdOK.SetBounds(262, 262, 80, 26);
            cmdCancel.Text = "Cancel";
            // Cancel closes the dialog through its DialogResult. It is also the CancelButton, so
            // Esc presses it. OK sets no DialogResult, so it closes only through cmdOK_Click.
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.SetBounds(348, 262, 80, 26);

            Controls.Add(new Label() { Text = "Date:", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label() { Text = "Folder:", Location = new Point(12, 47), AutoSize = true });
            Controls.Add(new Label() { Text = "Message:", Location = new Point(12, 79), AutoSize = true });
            Controls.Add(new Label() { Text = "Description:", Location = new Point(12, 111), AutoSize = true });
            Controls.AddRange(new Control[] { dtpEventDate, cmbFolder, cmbMessage, txtDescription, cmdOK, cmdCancel });
            CancelButton = cmdCancel;

            cmbFolder.SelectedIndexChanged += (s, e) => LoadMessages();
            // SelectionChangeCommitted fires only when the user picks a message. Preselecting the
            // event's message in LoadMessages therefore leaves the stored description untouched.
            cmbMessage.SelectionChangeCommitted += (s, e) =>
            {
                if (cmbMessage.SelectedItem is Narrative message)
                    txtDescription.Text = message.Message;
            };
            cmdOK.Click += cmdOK_Click;
            cmdCancel.Click += (s, e) => CurrentStatus = BLShared.UIStatus.UserCanceled;
        }

        /// <summary>The message folders of the data folder; without them the text is typed.</summary>
        private void LoadFolders()
        {
            try
            {
                foreach (Folder folder in _NarrativeManager.GetFolders(true))
                    cmbFolder.Items.Add(folder);
                // Setting SelectedItem raises SelectedIndexChanged, which loads that folder's
                // messages. If no folder has the event's FolderID, nothing is selected and the
                // message list stays empty.
                Folder current = cmbFolder.Items.Cast<Folder>().FirstOrDefault(f => f.Id == _Event.FolderID);
                if (current != null)
                    cmbFolder.SelectedItem = current;
            }
            catch (Exception ex)
            {
                // On failure the combos may stay empty or partly filled, and the description can
                // still be typed.
                Log.Instance.LogMsg("Message folders not available: " + ex.Message, Log.Level.Warning);
            }
        }

        private void LoadMessages()
        {
            cmbMessage.Items.Clear();
            if (!(cmbFolder.SelectedItem is Folder folder))
                return;
            // Messages are fetched once per Folder object and kept in its MessageList, so
            // selecting the folder again does not fetch them again.
            if (folder.MessageList == null)
                folder.MessageList = _NarrativeManager.GetMessages(folder);
            foreach (Narrative message in folder.MessageList)
                cmbMessage.Items.Add(message);
            // With a MessageID, the message with that Id is selected. Otherwise the default
            // message whose number equals NarrativeId is selected. For example, NarrativeId 3
            // selects default message 3, while NarrativeId 0 selects nothing.
            Narrative current = folder.MessageList.FirstOrDefault(m => _Event.MessageID.HasValue ? m.Id == _Event.MessageID : (m.IsDefault == true && m.DefaultMessageNumber == _Event.NarrativeId && _Event.NarrativeId != 0));
            if (current != null)
                cmbMessage.SelectedItem = current;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Whitespace-only text counts as empty. The dialog stays open and nothing is
                // changed.
                if (txtDescription.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Enter the text of the event.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                _Event.NodeID = _NodeID;
                _Event.EventDateTime = dtpEventDate.Value;
                _Event.EventDescription = txtDescription.Text.Trim();

                Narrative message = cmbMessage.SelectedItem as Narrative;
                // The link to the message is written only when its text equals the trimmed
                // description. If the user edited the text after picking, FolderID, NarrativeId
                // and MessageID are left as they were.
                if (message != null && message.Message == _Event.EventDescription)
                {
                    _Event.FolderID = message.FolderId;
                    _Event.NarrativeId = message.DefaultMessageNumber;
                    // A default message is identified by NarrativeId alone, so MessageID is
                    // cleared; any other message keeps its own Id.
                    _Event.MessageID = message.IsDefault == true ? null : message.Id;
                }

                // Update is used only in EditEntry with an id; every other case inserts a new
                // event.
                bool saved = (_Mode == BLShared.UIModes.EditEntry && _EventID.HasValue)
                    ? _EventManager.UpdateEvent(_Event)
                    : _EventManager.SaveEvent(_Event);
                // When the save returns false, the dialog stays open without a message and
                // CurrentStatus is unchanged.
                if (saved)
                {
                    CurrentStatus = BLShared.UIStatus.Completted;
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                // After an error the dialog stays open, so the user can retry or cancel.
                CurrentStatus = BLShared.UIStatus.ErrorOccured;
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
