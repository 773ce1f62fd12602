/*
 * Adds a set of node ids to one existing survey list chosen from a list box. The constructor fills
 * the box with the lists of the given type and selects the first, so OK works at once whenever a
 * list exists. OK or a double-click calls the save method that matches the list type. Only a
 * successful save records the chosen name and closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.SurveyList
{
    /// <summary>
    /// Adds the given points (SDT270) or nodes (SDT170) to an existing survey list chosen from the
    /// lists of the current database.
    /// </summary>
    public class frmSurveyLists : Form
    {
        private readonly SurveyListBusinessLogic.SurveyListTypes _Type;
        private readonly SurveyListBusinessLogic _ListManager;
        private readonly string[] _NodeIDs;

        private readonly ListBox lstLists = new ListBox();
        private readonly Button cmdOK = new Button();
        private readonly Button cmdCancel = new Button();

        public BLShared.UIStatus CurrentStatus { get; private set; } = BLShared.UIStatus.None;

        /// <summary>The name of the list the nodes were added to.</summary>
        public string SelectedSurvey { get; private set; } = string.Empty;

        public frmSurveyLists(SurveyListBusinessLogic.SurveyListTypes Type, string[] NodeIDs)
        {
            _Type = Type;
            // A null id array becomes an empty one, so both save calls always receive an array.
            _NodeIDs = NodeIDs ?? new string[0];
            _ListManager = new SurveyListBusinessLogic(Type);

            Text = "Add to survey list";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 300);
            lstLists.SetBounds(12, 12, 296, 238);
            cmdOK.Text = "OK";
            cmdOK.SetBounds(142, 262, 80, 26);
            cmdCancel.Text = "Cancel";
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.SetBounds(228, 262, 80, 26);
            Controls.AddRange(new Control[] { lstLists, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            cmdOK.Click += cmdOK_Click;
            // Double-clicking a list acts like OK.
            lstLists.DoubleClick += cmdOK_Click;
            cmdCancel.Click += (s, e) => CurrentStatus = BLShared.UIStatus.UserCanceled;

            foreach (SurveyList list in _ListManager.RetrieveSurveyLists())
                lstLists.Items.Add(list);
            if (lstLists.Items.Count > 0)
                lstLists.SelectedIndex = 0;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // With no selected list, for example when the data folder has none, OK does nothing.
            if (!(lstLists.SelectedItem is SurveyList list))
                return;
            try
            {
                // The 170 type saves through its own method. Every other type uses the 270 save.
                bool saved = _Type == SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170
                    ? _ListManager.SaveSurveyListItemsForSurvey170(Convert.ToInt32(list.SurverListID), _NodeIDs)
                    : _ListManager.SaveSurveyListItemsForSurvey270(Convert.ToInt32(list.SurverListID), _NodeIDs);
                // A false result keeps the dialog open with the status unchanged, so the user can
                // pick another list or cancel.
                if (saved)
                {
                    SelectedSurvey = list.SurverListName;
                    CurrentStatus = BLShared.UIStatus.Completted;
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                CurrentStatus = BLShared.UIStatus.ErrorOccured;
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
