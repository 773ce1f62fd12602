/*
 * Creates a survey list, or renames an existing one and reorders or removes its points, through
 * the business logic of the given list type. The private constructor fixes the mode before
 * building the layout, because only editing shows the item list with its Up, Down and Remove
 * buttons. Reordering works on the loaded items in memory and is written only on OK, while Remove
 * deletes the item in the database at once. Callers read CurrentStatus and the LastSaved
 * properties after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.SurveyList
{
    /// <summary>
    /// Creates a survey list of the current database, or renames one and orders or removes its
    /// points.
    /// </summary>
    public class frmSurveyList : Form
    {
        private readonly SurveyListBusinessLogic _ListManager;
        private readonly BLShared.UIModes _Mode;
        /// <summary>
        /// The loaded list in edit mode, with its items sorted by ListItemOrder. It stays null for
        /// a new list or when the id is not found.
        /// </summary>
        private readonly SurveyList _List;

        private readonly TextBox txtName = new TextBox();
        private readonly ListBox lstItems = new ListBox();
        private readonly Button cmdUp = new Button();
        private readonly Button cmdDown = new Button();
        private readonly Button cmdRemove = new Button();
        private readonly Button cmdOK = new Button();
        private readonly Button cmdCancel = new Button();

        public BLShared.UIStatus CurrentStatus { get; private set; } = BLShared.UIStatus.None;

        /// <summary>Id and name of the list saved by the dialog.</summary>
        public int? LastSavedListID { get; private set; }
        /// <summary>
        /// The trimmed name that was saved. It stays empty unless OK succeeded.
        /// </summary>
        public string LastSavedListName { get; private set; } = string.Empty;

        /// <summary>A new list.</summary>
        public frmSurveyList(SurveyListBusinessLogic.SurveyListTypes Type) : this(Type, BLShared.UIModes.NewEntry, null) { }

        /// <summary>Edits the list with that id.</summary>
        public frmSurveyList(SurveyListBusinessLogic.SurveyListTypes Type, BLShared.UIModes Mode, int ListID) : this(Type, Mode, (int?)ListID) { }

        /// <summary>
        /// Both public constructors end here. A null id forces NewEntry whatever mode was asked
        /// for, so edit mode always has an id to load.
        /// </summary>
        private frmSurveyList(SurveyListBusinessLogic.SurveyListTypes Type, BLShared.UIModes Mode, int? ListID)
        {
            _ListManager = new SurveyListBusinessLogic(Type);
            _Mode = ListID.HasValue ? Mode : BLShared.UIModes.NewEntry;
            BuildLayout();
            if (_Mode == BLShared.UIModes.EditEntry)
            {
                _List = _ListManager.RetrieveSurveyList(ListID.Value);
                if (_List != null)
                {
                    txtName.Text = _List.SurverListName;
                    // The items are fetched separately and sorted, so a list box index equals the
                    // index in SurveyListItems. MoveItem and Remove rely on that match.
                    _List.SurveyListItems = _ListManager.RetrieveSurveyListItems(ListID.Value).OrderBy(i => i.ListItemOrder).ToList();
                    FillItems();
                }
            }
            Text = _Mode == BLShared.UIModes.EditEntry ? "Edit survey list" : "New survey list";
        }

        private void BuildLayout()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            bool edit = _Mode == BLShared.UIModes.EditEntry;
            // Edit mode needs room for the item list. A new list only shows the name box, so its
            // dialog is 100 pixels high.
            ClientSize = new Size(420, edit ? 330 : 100);

            Controls.Add(new Label() { Text = "Name:", Location = new Point(12, 15), AutoSize = true });
            txtName.SetBounds(70, 12, 338, 22);
            txtName.MaxLength = 50;
            Controls.Add(txtName);
            if (edit)
            {
                lstItems.SetBounds(12, 44, 300, 236);
                cmdUp.Text = "Up";
                cmdUp.SetBounds(320, 44, 88, 26);
                cmdDown.Text = "Down";
                cmdDown.SetBounds(320, 76, 88, 26);
                cmdRemove.Text = "Remove";
                cmdRemove.SetBounds(320, 108, 88, 26);
                cmdUp.Click += (s, e) => MoveItem(-1);
                cmdDown.Click += (s, e) => MoveItem(1);
                cmdRemove.Click += cmdRemove_Click;
                Controls.AddRange(new Control[] { lstItems, cmdUp, cmdDown, cmdRemove });
            }
            cmdOK.Text = "OK";
            // OK and Cancel sit 38 pixels above the bottom of whichever height was chosen.
            cmdOK.SetBounds(242, ClientSize.Height - 38, 80, 26);
            cmdCancel.Text = "Cancel";
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.SetBounds(328, ClientSize.Height - 38, 80, 26);
            Controls.AddRange(new Control[] { cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            cmdOK.Click += cmdOK_Click;
            // This handler only sets the status. The button's DialogResult.Cancel is what closes
            // the dialog.
            cmdCancel.Click += (s, e) => CurrentStatus = BLShared.UIStatus.UserCanceled;
        }

        private void FillItems()
        {
            // Rebuilt from scratch after each change, so the display order always equals
            // _List.SurveyListItems.
            lstItems.Items.Clear();
            foreach (SurveyListItem item in _List.SurveyListItems)
                lstItems.Items.Add(item.TreeNodeName);
        }

        private void MoveItem(int step)
        {
            int index = lstItems.SelectedIndex;
            int target = index + step;
            // Nothing moves without a selection, or when the step would leave the list. For
            // example, with 4 items, Down on index 3 gives target 4 and returns.
            if (index < 0 || target < 0 || target >= _List.SurveyListItems.Count)
                return;
            SurveyListItem item = _List.SurveyListItems[index];
            _List.SurveyListItems.RemoveAt(index);
            // RemoveAt followed by Insert swaps neighbours. If index 2 is selected and Up is
            // pressed, that item moves to 1, the former item at 1 moves to 2, and the selection
            // follows to 1.
            _List.SurveyListItems.Insert(target, item);
            FillItems();
            lstItems.SelectedIndex = target;
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            int index = lstItems.SelectedIndex;
            if (index < 0)
                return;
            SurveyListItem item = _List.SurveyListItems[index];
            // The item is deleted in the database immediately, and Cancel does not bring it back.
            // It leaves the in-memory list only when the delete reports success.
            if (_ListManager.DeleteSurveyListItem(new List<int>() { Convert.ToInt32(item.SurveyListItemID) }))
            {
                _List.SurveyListItems.RemoveAt(index);
                FillItems();
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                string name = txtName.Text.Trim();
                // An edit whose list could not be loaded takes the else branch and creates a new
                // list under the typed name.
                if (_Mode == BLShared.UIModes.EditEntry && _List != null)
                {
                    // A false result leaves the dialog open, with no message and the status
                    // unchanged.
                    if (!_ListManager.UpdateSurveyList(Convert.ToInt32(_List.SurverListID), name, Convert.ToInt32(_List.ListOrder)))
                        return;
                    for (int i = 0; i < _List.SurveyListItems.Count; i++)
                        _List.SurveyListItems[i].ListItemOrder = i + 1;
                    if (_List.SurveyListItems.Count > 0)
                        _ListManager.UpdateSurveyListItemOrder(Convert.ToInt32(_List.SurverListID), _List.SurveyListItems);
                    LastSavedListID = _List.SurverListID;
                }
                else
                {
                    SurveyList saved = _ListManager.SaveAndRetriveSurveyList(name);
                    // A null result from the save leaves the dialog open with the status
                    // unchanged.
                    if (saved == null)
                        return;
                    LastSavedListID = saved.SurverListID;
                }
                LastSavedListName = name;
                CurrentStatus = BLShared.UIStatus.Completted;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Any exception keeps the dialog open and shows its message.
                CurrentStatus = BLShared.UIStatus.ErrorOccured;
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
