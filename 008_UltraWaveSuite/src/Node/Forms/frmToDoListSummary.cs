using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using UltraWave_Suite.Views.Node;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.TimeManagement;
using UltraWave_Suite.Node.ToDoList;
using UltraWave_Suite.SurveyList;
using UltraWave_Suite.Login;

namespace UltraWave_Suite.Node.Forms
{
    public partial class frmToDoListSummary : System.Windows.Forms.Form
    {
        #region "Members declaration"

        /// <summary>
        /// Supplies the counts and the full entry list; this form reads it and never changes it.
        /// </summary>
        private ToDoListSummary _ToDoList;
        private System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.Node.NodeStrings", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Null until an Add button is clicked, and replaced on each such click; the menu handlers
        /// iterate whatever was stored last. For Add All it is the summary's own list instance, not
        /// a filtered copy.
        /// </summary>
        private List<Views.Node.ToDoListView> m_FiltredToDoList;
        private BackgroundWorker _bgrndRetrieveToDoList = new BackgroundWorker();
        /// <summary>
        /// Designer colors, captured before GrayPanelInfo overwrites them, so Load can put them
        /// back.
        /// </summary>
        private Color _PanelColor;
        private Color _LabelColor;

        #endregion" 

        #region "Constructor"
    
        /// <summary>
        /// Keeps the summary, builds the controls and widens the group box to the form width. It
        /// records the original panel and label colors before graying them, so the counts look
        /// inactive until Load has filled them in.
        /// </summary>
        public frmToDoListSummary(ToDoListSummary todoList)
        {
            // store the todolist
            _ToDoList = todoList;
            //
            InitializeComponent();
            //
            groupBox1.Width = this.Width;
            // This has to run before GrayPanelInfo; in the other order Load would "restore" light
            // gray.
            _PanelColor = groupBox1.ForeColor;
            _LabelColor = lblScheduledMeasurements.ForeColor;
            GrayPanelInfo();
        }

        #endregion

        #region "Form events"

        /// <summary>
        /// Builds the survey menu, sets localized texts and colors, and enables the buttons from
        /// the counts. With NbScheduled = 3 and NbMissed = 0, both scheduled buttons are enabled,
        /// both missed buttons are disabled, and Add All keeps its designer state.
        /// </summary>
        private void frmToDoListSummary_Load(object sender, EventArgs e)
        {
            //
            this.Icon = Properties.Resources.GARRALIAIcon;
            //
            FillSurveyList();
            //
            lblTitle.Text = _ResManager.GetString("msgTodoListSummaryHelloYouHave", BLShared.CurrentUICulture);
            btnClose.Text = _ResManager.GetString("String126", BLShared.CurrentUICulture);
            groupBox1.ForeColor = _PanelColor;
            lblMissedMeasurements.ForeColor = _LabelColor;
            lblScheduledMeasurements.ForeColor = _LabelColor;
            // The count fills the placeholder in the localized format string, so that resource
            // must contain a {0}-style slot.
            lblScheduledMeasurements.Text = string.Format(_ResManager.GetString("msgTodoListSummaryNbMeasurementsScheduled", BLShared.CurrentUICulture), _ToDoList.NbScheduled);
            lblMissedMeasurements.Text = string.Format(_ResManager.GetString("msgTodoListSummaryNbMeasurementsMissed", BLShared.CurrentUICulture), _ToDoList.NbMissed);
            //
            // If this User does not have any measurements scheduled or missed, disable the matching buttons.
            btnShowScheduled.Enabled = _ToDoList.NbScheduled > 0;
            btnAddScheduled.Enabled = _ToDoList.NbScheduled > 0;
            btnSchowMissed.Enabled = _ToDoList.NbMissed > 0;
            btnAddMissed.Enabled = _ToDoList.NbMissed > 0;
            //
        }

        /// <summary>
        /// This sub grays the group box containing the labels that say how many
        /// measurements are scheduled or missed.
        /// </summary>
        private void GrayPanelInfo()
        {
            groupBox1.ForeColor = Color.LightGray;
            lblMissedMeasurements.ForeColor = Color.LightGray;
            lblScheduledMeasurements.ForeColor = Color.LightGray;
        }

        #endregion

        #region "Private helpers"

        /// <summary>
        /// Rebuilds the add-to-survey menu from scratch: a "new survey" item, a separator, then one
        /// item per survey list of the Survey_GARRALIA270 type, in retrieval order. Clearing first
        /// stops repeat calls from duplicating items.
        /// </summary>
        private void FillSurveyList()
        {
            try
            {
                cntAddSurvey.Items.Clear();
                // New survey item
                ToolStripMenuItem tlsNewSurvey = new ToolStripMenuItem(_ResManager.GetString("String41", BLShared.CurrentUICulture));
                tlsNewSurvey.Click += new EventHandler(newSurveyToolStripMenuItem_Click);
                cntAddSurvey.Items.Add(tlsNewSurvey);
                // item separator
                cntAddSurvey.Items.Add(new ToolStripSeparator());
                //
                List<SurveyList.SurveyList> lstSurveyLists = null;
                SurveyListBusinessLogic shSurveyList = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_GARRALIA270);
                lstSurveyLists = shSurveyList.RetrieveSurveyLists();
                // 
                // fill in the list of survey
                //
                for (int i = 0; i < lstSurveyLists.Count; i++)
                {
                    ToolStripMenuItem tlsItem = new ToolStripMenuItem(lstSurveyLists[i].SurverListName);
                    // The list ID travels in Tag; SelectList_AddToList_Click parses it back with
                    // Convert.ToInt32.
                    tlsItem.Tag = lstSurveyLists[i].SurverListID;
                    tlsItem.Click += new EventHandler(SelectList_AddToList_Click);
                    cntAddSurvey.Items.Add(tlsItem);
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmToDoList", "FillSurveyList()");
            }
        }
        /// <summary>
        /// This sub will show the list of scheduled measurements
        /// </summary>
        private void btnShowScheduled_Click(object sender, EventArgs e)
        {
            // Repeats the enabled check, then passes only the entries whose MissedMeasurement is
            // false, opened under the Current_Day period.
            if (_ToDoList.NbScheduled > 0)
            {
                // Find the scheduled...
                frmToDoList frm = new frmToDoList(_ToDoList.ToDoList.FindAll(delegate(ToDoListView t) { return t.MissedMeasurement == false; }),
                                                    TimeManagement.ToDoListBusinessLogic.TodoPeriods.Current_Day);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// This sub shows the survey list menu to add the scheduled measurements to a survey list
        /// </summary>
        private void btnAddScheduled_Click(object sender, EventArgs e)
        {

            if (_ToDoList.NbScheduled > 0)
            {
                m_FiltredToDoList = _ToDoList.ToDoList.FindAll(delegate(ToDoListView t) { return t.MissedMeasurement == false; });
                // Offset (0, 0) places the menu at the button's top-left corner; nothing is saved
                // until a menu item is clicked.
                cntAddSurvey.Show(btnAddScheduled, 0, 0);
            }

        }

        /// <summary>
        /// This sub will show the list of missed measurements
        /// </summary>
        private void btnShowMissed_Click(object sender, EventArgs e)
        {

            if (_ToDoList.NbMissed > 0)
            {
                // Find the Missed...
                frmToDoList frm = new frmToDoList(_ToDoList.ToDoList.FindAll(delegate(ToDoListView t) { return t.MissedMeasurement == true; }),
                                                    TimeManagement.ToDoListBusinessLogic.TodoPeriods.Missed_Measurement);
                frm.ShowDialog();
            }

        }

        /// <summary>
        /// This sub shows the survey list menu to add the missed measurements to a survey list
        /// </summary>
        private void btnAddMissed_Click(object sender, EventArgs e)
        {
            if (_ToDoList.NbMissed > 0)
            {
                m_FiltredToDoList = _ToDoList.ToDoList.FindAll(delegate(ToDoListView t) { return t.MissedMeasurement == true; });
                cntAddSurvey.Show(btnAddMissed, 0, 0);
            }
        }
        /// <summary>
        /// Add all documents (scheduled and missed) to a survey list
        /// </summary>
        private void btnAddAll_Click(object sender, EventArgs e)
        {
            // The non-short-circuit | on two bools evaluates both sides and is true when either
            // count is positive.
            if ((_ToDoList.NbScheduled > 0) | (_ToDoList.NbMissed > 0))
            {
                m_FiltredToDoList = _ToDoList.ToDoList;
                cntAddSurvey.Show(btnAddAll, 0, 0);
            }
        }

        /// <summary>
        /// Saves each entry chosen by the last Add button into the survey list whose ID is stored
        /// in the clicked item's Tag. It returns without saving when the user lacks write rights.
        /// Each entry is saved by its own call, so entries saved before a failure stay saved.
        /// </summary>
        private void SelectList_AddToList_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                {
                    return;
                }

                // Round-trips the Tag through its string form; a Tag that is not numeric throws
                // here and is rewrapped below.
                var list_id = Convert.ToInt32(((ToolStripMenuItem)sender).Tag.ToString());

                var businessLogic = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_GARRALIA270);
                foreach (Views.Node.ToDoListView toDoListView in m_FiltredToDoList)
                {
                    // Save the survey list item in the database
                    businessLogic.SaveSurveyListItem(list_id, 
                                                     Convert.ToInt32(toDoListView.CategoryID),
                                                     toDoListView.CategoryPath
                                                    );
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message,
                                       "frmToDoList",
                                       "SelectList_AddToList_GARRALIA270(object sender, EventArgs e)"
                                      );
            }
        }

        /// <summary>
        /// Checks write rights, then opens frmSurveyList modally to create a list. Only when that
        /// dialog ends with status Completted are the stored entries saved under LastSavedListID.
        /// The menu is then rebuilt and the main window is told to refresh its survey list.
        /// </summary>
        private void newSurveyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                {
                    return;
                }

                var frm = new frmSurveyList(SurveyListBusinessLogic.SurveyListTypes.Survey_GARRALIA270);
                frm.ShowDialog();
                //
                // add the document(s) in the new list
                //
                if (frm.CurrentStatus == BLShared.UIStatus.Completted)
                {
                    var businessLogic = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_GARRALIA270);
                    foreach (Views.Node.ToDoListView toDoListView in m_FiltredToDoList)
                    {
                        // Save the survey list item in the database
                        businessLogic.SaveSurveyListItem(Convert.ToInt32(frm.LastSavedListID), 
                                                         Convert.ToInt32(toDoListView.CategoryID),
                                                         toDoListView.CategoryPath
                                                        );
                    }
                    // Rebuilds the menu so the newly created list appears as a target the next
                    // time the menu opens.
                    FillSurveyList();

                    // notify the main view to refresh the Survey list
                    NativeMethods.PostMessageToMainWindow(NativeMethods.WM_REFRESH_SURVEY_LIST, (IntPtr)0, (IntPtr)0);
                }
                // Runs whether or not the dialog completed, because ShowDialog does not dispose
                // the form it shows.
                frm.Dispose();
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message,
                                       "frmToDoList",
                                       "newSurveyToolStripMenuItem_Click(object sender, EventArgs e)"
                                      );
            }
        }

        /// <summary>
        /// The designer also sets btnClose's DialogResult to OK, which alone ends a modal session;
        /// Close covers the case where the form is shown modelessly.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
