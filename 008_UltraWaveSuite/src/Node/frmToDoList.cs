using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Infragistics.Win.UltraWinListView;

using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Views.Node;
using UltraWave_Suite.SurveyList;
using UltraWave_Suite.Login;
using UltraWave_Suite.TimeManagement;
using TodoPeriods = UltraWave_Suite.TimeManagement.ToDoListBusinessLogic.TodoPeriods;

using Infragistics.Win;
using Infragistics.Win.Misc;

namespace UltraWave_Suite.Node
{
    public partial class frmToDoList : System.Windows.Forms.Form
    {
        #region Variable Declearation
        /// <summary>
        /// Set only by the list-taking constructor; when true, Load skips filling the period combo,
        /// so the worker is never started.
        /// </summary>
        private bool _ShowOnly;
        /// <summary>
        /// Supplies the localized period captions and the new-list caption, looked up with
        /// BLShared.CurrentUICulture.
        /// </summary>
        System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager(
            "UltraWave_Suite.Node.NodeStrings", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Used only for the GARRALIA340 caption of the survey submenu.
        /// </summary>
        System.Resources.ResourceManager _MainResManager = new System.Resources.ResourceManager(
           "UltraWave_Suite.MainStrings", System.Reflection.Assembly.GetExecutingAssembly());


        private NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
        /// <summary>
        /// Stored by the show-only constructor together with the list it describes.
        /// </summary>
        private TodoPeriods _PeriodToShow = new TodoPeriods();
        /// <summary>
        /// Becomes true once at least one category row has been saved into a survey list; Load
        /// resets it to false.
        /// </summary>
        public bool UpdateSurvey;

        /// <summary>
        /// A single worker is reused for every period change, so a new run must not start while one
        /// is busy.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _bgrndRetrieveToDoList = new System.ComponentModel.BackgroundWorker();
        #endregion

        /// <summary>
        /// Interactive mode: the worker is wired here, and the first retrieval starts from Load
        /// through the period combo.
        /// </summary>
        public frmToDoList()
        {
            InitializeComponent();
            // Lets FormClosing request cancellation with CancelAsync.
            _bgrndRetrieveToDoList.WorkerSupportsCancellation = true;
            _bgrndRetrieveToDoList.DoWork += new System.ComponentModel.DoWorkEventHandler(
                _bgrndRetrieveToDoList_DoWork);
            _bgrndRetrieveToDoList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(
                _bgrndRetrieveToDoList_RunWorkerCompleted);
        }

       

        /// <summary>
        /// Show-only mode: the worker handlers are not wired, so the rows come only from the passed
        /// list.
        /// </summary>
        public frmToDoList(List<ToDoListView> _ToDoList, TodoPeriods period)
        {
            InitializeComponent();
            // Hiding the group box removes the period choice and the busy label, since nothing is
            // retrieved in this mode.
            ultraGroupBox1.Visible = false;
            _ShowOnly = true;
            _PeriodToShow = period;
            // Rows are filled before the form loads; Load leaves them in place because it only
            // rebuilds the menu.
            ShowTodoList(_ToDoList);
        }


        #region Form Event Handle
        /// <summary>
        /// The submenu is built in both modes, so the context menu works for show-only lists too.
        /// </summary>
        private void frmToDoList_Load(object sender, System.EventArgs e)
        {
            this.Icon = UltraWave_Suite.Properties.Resources.GARRALIAIcon;
            // The label is shown only while DoWork is retrieving.
            lblMsg.Visible = false;
            // The GARRALIA170 submenu stays hidden in both modes.
            garraLia170ToolStripMenuItem.Visible = false;
            
            if (!_ShowOnly)
            {
                cmbPeriods.Items.Add((int)TodoPeriods.Current_Day, _ResManager.GetString("String124", BLShared.CurrentUICulture));
                cmbPeriods.Items.Add((int)TodoPeriods.Current_Week, _ResManager.GetString("String37", BLShared.CurrentUICulture));
                cmbPeriods.Items.Add((int)TodoPeriods.Next_Week, _ResManager.GetString("String38", BLShared.CurrentUICulture));
                cmbPeriods.Items.Add((int)TodoPeriods.Current_Month, _ResManager.GetString("String39", BLShared.CurrentUICulture));
                cmbPeriods.Items.Add((int)TodoPeriods.Next_Month, _ResManager.GetString("String40", BLShared.CurrentUICulture));
                cmbPeriods.Items.Add((int)TodoPeriods.Missed_Measurement, _ResManager.GetString("String108", BLShared.CurrentUICulture));
                cmbPeriods.Items.Add((int)TodoPeriods.Never_Measured, _ResManager.GetString("String109", BLShared.CurrentUICulture));

                // With a GARRALIA340 data folder, the same menu and lists are kept but shown under
                // the 340 caption.
                if (BLShared.IsGARRALIA340DataFolder)
                {
                    garraLia270ToolStripMenuItem.Text = _MainResManager.GetString("toolStripMenuItemGARRALIA340", BLShared.CurrentUICulture);
                }

                // This selection change is handled by cmbPeriods_ValueChanged, which starts the
                // first background retrieval.
                cmbPeriods.SelectedIndex = 0;
            }
            // Runs after the combo setup, so the submenu reflects the survey lists stored at load
            // time.
            FillSurveyList();
            // Cleared last, so the caller sees true only for saves made while this form was open.
            UpdateSurvey = false;
        }

        /// <summary>
        /// Only requests cancellation; RunWorkerCompleted still checks for a disposed form because
        /// the worker may finish after closing.
        /// </summary>
        private void frmToDoList_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (_bgrndRetrieveToDoList.IsBusy)
            {
                _bgrndRetrieveToDoList.CancelAsync();
            }
        }

        /// <summary>
        /// Rebuilds the rows from scratch and keeps the first entry of each CategoryID; for IDs 5,
        /// 7, 5 it adds two rows and counts one duplicate in invalidCount.
        /// </summary>
        private void ShowTodoList(List<ToDoListView> _ToDoList)
        {
            int invalidCount = 0;
            ulvCategoryAlarms.Items.Clear();
            for (int i = 0; i < _ToDoList.Count; i++)
            {
                // The item key is the CategoryID string, so Exists detects a repeated category.
                if (!ulvCategoryAlarms.Items.Exists(_ToDoList[i].CategoryID.ToString()))
                {
                    UltraListViewSubItem LastTime = new UltraListViewSubItem();
                    LastTime.Value = _ToDoList[i].LastDate;

                    UltraListViewSubItem NextTime = new UltraListViewSubItem();
                    NextTime.Value = _ToDoList[i].NextDate;
                    // Sub-item order must match the designer columns kLastDate then kNextDate.
                    UltraListViewSubItem[] subItems = new UltraListViewSubItem[] { LastTime, NextTime };

                    UltraListViewItem listItem = new Infragistics.Win.UltraWinListView.UltraListViewItem(_ToDoList[i].CategoryPath, subItems);
                    // The key is later converted back to an int category ID by the save handlers.
                    listItem.Key = _ToDoList[i].CategoryID.ToString();
                    ulvCategoryAlarms.Items.Add(listItem);
                }
                else
                {
                    invalidCount++;
                }
            }
            // Gives the list focus so keyboard selection works at once.
            ulvCategoryAlarms.Select();
        }

        /// <summary>
        /// Runs once the worker finishes and turns its result into rows.
        /// </summary>
        private void _bgrndRetrieveToDoList_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Returning early avoids touching controls of a form that was closed while the
            // retrieval ran.
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }
            try
            {
                // A failure in RetrieveToDoList arrives here as e.Error and is only shown as a
                // message box; the rows stay cleared.
                if (e.Error != null)
                {
                    MessageBox.Show(e.Error.Message);
                    return;
                }
                 // The rows are built here on the UI thread rather than in DoWork.
                 ShowTodoList(e.Result as List<ToDoListView>);
            }
            finally
            {
                // The finally block re-enables the period choice and hides the busy label even
                // when DoWork failed.
                cmbPeriods.BeginInvoke(new MethodInvoker(delegate
                {
                    cmbPeriods.Enabled = true;
                }));
                lblMsg.BeginInvoke(new MethodInvoker(delegate
                {
                    lblMsg.Visible = false;
                    Cursor = Cursors.Default;
                }));
            }
        }

        /// <summary>
        /// Runs on a worker thread, so control changes are posted to the UI thread with BeginInvoke
        /// instead of being made directly.
        /// </summary>
        private void _bgrndRetrieveToDoList_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Disables the combo and shows the busy label with a wait cursor; the finally block of
            // RunWorkerCompleted undoes both.
            cmbPeriods.BeginInvoke(new MethodInvoker(delegate
            {
                cmbPeriods.Enabled = false;
            }));
            lblMsg.BeginInvoke(new MethodInvoker(delegate
            {
                lblMsg.Visible = true;
                Cursor = Cursors.WaitCursor;
            }));
            e.Result = TimeManagement.ToDoListBusinessLogic.RetrieveToDoList((TodoPeriods)Convert.ToInt32(e.Argument), false, null, null);
        }

        /// <summary>
        /// Starts a retrieval for the newly chosen period.
        /// </summary>
        private void cmbPeriods_ValueChanged(object sender, System.EventArgs e)
        {
            cmbPeriods.CloseUp();
            ulvCategoryAlarms.Items.Clear();
            // Disabling the combo here, before the worker runs, blocks a second change while the
            // worker is busy, since RunWorkerAsync throws if called again before it finishes.
            cmbPeriods.Enabled = false;
            // The stored int data value is passed on as the worker argument.
            _bgrndRetrieveToDoList.RunWorkerAsync(
                Convert.ToInt32(cmbPeriods.Value.ToString()));
        }

        /// <summary>
        /// Keeps the two date columns at their fixed widths and gives the rest of the form width to
        /// the path column.
        /// </summary>
        private void frmToDoList_Resize(object sender, System.EventArgs e)
        {
            // For a form 640 wide with both date columns at 110, the path column becomes 640 -
            // (110 + 110 + 32) = 388.
            ulvCategoryAlarms.MainColumn.Width = this.Width - (ulvCategoryAlarms.SubItemColumns["kLastDate"].Width +
                ulvCategoryAlarms.SubItemColumns["kNextDate"].Width + 32);
        }

        /// <summary>
        /// Rebuilds the GARRALIA270 submenu: a new-list entry, a separator, then one entry per
        /// stored survey list.
        /// </summary>
        private void FillSurveyList() 
        {

            try
            {
                // Clearing first lets this run again after a new list is created without
                // duplicating entries.
                garraLia270ToolStripMenuItem.DropDownItems.Clear();

                System.Windows.Forms.ToolStripMenuItem newMenuItem_New = 
                    new System.Windows.Forms.ToolStripMenuItem(_ResManager.GetString("String41", BLShared.CurrentUICulture));
                newMenuItem_New.Click += new System.EventHandler(this.newSurveyToolStripMenuItem_Click);
                // This entry opens the new-list dialog and then saves the selected rows into the
                // new list.
                this.garraLia270ToolStripMenuItem.DropDownItems.Add(newMenuItem_New);




                System.Windows.Forms.ToolStripMenuItem newMenuItem_New1 =
                   new System.Windows.Forms.ToolStripMenuItem(_ResManager.GetString("String41", BLShared.CurrentUICulture));
                newMenuItem_New1.Click += new System.EventHandler(this.newSurveyToolStripMenuItem1_Click);

                var tsSeparator = new System.Windows.Forms.ToolStripSeparator();

                var newMenuItemSeparator1 = new System.Windows.Forms.ToolStripSeparator();
             
                //Add to garraLia270ToolStripMenuItem
                this.garraLia270ToolStripMenuItem.DropDownItems.Add(tsSeparator);

                List<SurveyList.SurveyList> listGARRALIA270 = null;
                SurveyListBusinessLogic blGARRALIA270 = new SurveyListBusinessLogic(
                   SurveyListBusinessLogic.SurveyListTypes.Survey_GARRALIA270);
                // Any failure here, including a failed retrieval, ends up in the catch and is
                // rethrown as GARRALIAException.
                listGARRALIA270 = blGARRALIA270.RetrieveSurveyLists();

                for (int i = 0; i < listGARRALIA270.Count; i++)
                {
                    System.Windows.Forms.ToolStripMenuItem newMenuItem =
                        new System.Windows.Forms.ToolStripMenuItem(listGARRALIA270[i].SurverListName);
                    // The list ID travels in Tag and is read back by
                    // SelectList_AddToList_GARRALIA270.
                    newMenuItem.Tag = listGARRALIA270[i].SurverListID;
                    newMenuItem.Click += new System.EventHandler(this.SelectList_AddToList_GARRALIA270);
                    this.garraLia270ToolStripMenuItem.DropDownItems.Add(newMenuItem);
                }
            }
            catch (Exception ex)
            {
                // The original exception is not kept; only its message is passed on, with the form
                // and method names.
                throw new GARRALIAException(ex.Message, "frmToDoList", "FillSurveyList()");
            }
        }

        /// <summary>
        /// Saves every selected row into the GARRALIA270 survey list chosen in the submenu.
        /// </summary>
        private void SelectList_AddToList_GARRALIA270(object sender, EventArgs e)
        {
            try
            {
                // Without write rights the handler returns and nothing is saved.
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser,
                    LoginUserManager.UserRights.Write, true))
                {
                    return;
                }

                int? categoryID = null;
                string categoryPath = string.Empty;
                // Tag is set by FillSurveyList to the list ID; ToString then Convert turns it back
                // into an int.
                int listID = Convert.ToInt32(((ToolStripMenuItem)sender).Tag.ToString());

                SurveyListBusinessLogic bl_GARRALIA270 = new SurveyListBusinessLogic(
                    SurveyListBusinessLogic.SurveyListTypes.Survey_GARRALIA270);
                // One save per selected row; with no selection nothing is saved and UpdateSurvey
                // keeps its value.
                for (int i = 0; i < ulvCategoryAlarms.SelectedItems.Count; i++)
                {
                    categoryID = Convert.ToInt32(ulvCategoryAlarms.SelectedItems[i].Key);
                    // The item value is the category path used as the row's main text.
                    categoryPath = ulvCategoryAlarms.SelectedItems[i].Value.ToString();
                    bl_GARRALIA270.SaveSurveyListItem(listID, Convert.ToInt32(categoryID), categoryPath);
                    UpdateSurvey = true;
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmToDoList", "SelectList_AddToList_GARRALIA270(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Same as the GARRALIA270 handler but saves through a GARRALIA170 business object.
        /// </summary>
        private void SelectList_AddToList_GARRALIA170(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser,
                    LoginUserManager.UserRights.Write, true))
                {
                    return;
                }

                int? categoryID = null;
                string categoryPath = string.Empty;
                // Tag is expected to hold a survey list ID, as in the GARRALIA270 handler.
                int listID = Convert.ToInt32(((ToolStripMenuItem)sender).Tag.ToString());

                SurveyListBusinessLogic bl_GARRALIA170 = new SurveyListBusinessLogic(
                    SurveyListBusinessLogic.SurveyListTypes.Survey_GARRALIA170);
                for (int i = 0; i < ulvCategoryAlarms.SelectedItems.Count; i++)
                {
                    categoryID = Convert.ToInt32(ulvCategoryAlarms.SelectedItems[i].Key);
                    categoryPath = ulvCategoryAlarms.SelectedItems[i].Value.ToString();
                    bl_GARRALIA170.SaveSurveyListItem(listID, Convert.ToInt32(categoryID), categoryPath);
                    UpdateSurvey = true;
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmToDoList", "SelectList_AddToList_GARRALIA170(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Opens the survey context menu for the current selection.
        /// </summary>
        private void ulvCategoryAlarms_MouseClick(object sender, MouseEventArgs e)
        {
            // A click with nothing selected shows no menu, so the save handlers normally see at
            // least one selected row.
            if (ulvCategoryAlarms.SelectedItems.Count == 0)
            {
                return;
            }

            if (e.Button == MouseButtons.Right)
            {
                // The menu opens at the click point, relative to the list view.
                cntAddSurvey.Show(ulvCategoryAlarms, e.Location);
            }
        }

        /// <summary>
        /// Creates a GARRALIA270 survey list through a dialog, then adds the selected rows to it.
        /// </summary>
        private void newSurveyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser,
                    LoginUserManager.UserRights.Write, true))
                {
                    return;
                }

                int? categoryID = null;
                string categoryPath = string.Empty;
                // The dialog is modal; the rows are saved only after it closes.
                frmSurveyList f = new frmSurveyList(SurveyListBusinessLogic.SurveyListTypes.Survey_GARRALIA270);
                f.ShowDialog();
                // Only a completed dialog leads to a save; any other status just disposes the
                // dialog.
                if (f.CurrentStatus == BLShared.UIStatus.Completted)
                {
                    // Despite its variable name, this business object is built for the GARRALIA270
                    // list type, matching the dialog.
                    SurveyListBusinessLogic bl_GARRALIA170 = new SurveyListBusinessLogic(
                        SurveyListBusinessLogic.SurveyListTypes.Survey_GARRALIA270);

                    for (int i = 0; i < ulvCategoryAlarms.SelectedItems.Count; i++)
                    {
                        categoryID = Convert.ToInt32(ulvCategoryAlarms.SelectedItems[i].Key);
                        categoryPath = ulvCategoryAlarms.SelectedItems[i].Value.ToString();
                        // LastSavedListID from the dialog is the ID of the list just created.
                        bl_GARRALIA170.SaveSurveyListItem(Convert.ToInt32(f.LastSavedListID), Convert.ToInt32(categoryID), categoryPath);
                        UpdateSurvey = true;
                    }
                    // Rebuilds the submenu so the new list appears as an entry.
                    FillSurveyList();
                }
                // The dialog is disposed here rather than by a using block.
                f.Dispose();
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmToDoList", "newSurveyToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Creates a GARRALIA170 survey list through a dialog, then adds the selected rows to it.
        /// </summary>
        private void newSurveyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser,
                    LoginUserManager.UserRights.Write, true))
                {
                    return;
                }

                int? categoryID = null;
                string categoryPath = string.Empty;
                frmSurveyList f = new frmSurveyList(SurveyListBusinessLogic.SurveyListTypes.Survey_GARRALIA170);
                f.ShowDialog();
                // Same flow as the GARRALIA270 handler, but the dialog and the save both use the
                // GARRALIA170 list type.
                if (f.CurrentStatus == BLShared.UIStatus.Completted)
                {
                    SurveyListBusinessLogic bl_GARRALIA170 = new SurveyListBusinessLogic(
                                            SurveyListBusinessLogic.SurveyListTypes.Survey_GARRALIA170);

                    for (int i = 0; i < ulvCategoryAlarms.SelectedItems.Count; i++)
                    {
                        categoryID = Convert.ToInt32(ulvCategoryAlarms.SelectedItems[i].Key);
                        categoryPath = ulvCategoryAlarms.SelectedItems[i].Value.ToString();
                        bl_GARRALIA170.SaveSurveyListItem(Convert.ToInt32(f.LastSavedListID), Convert.ToInt32(categoryID), categoryPath);
                        UpdateSurvey = true;
                    }
                    // This rebuilds only the GARRALIA270 submenu.
                    FillSurveyList();
                }
                
            
                f.Dispose();
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmToDoList", "newSurveyToolStripMenuItem1_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape reaches this handler even when a child control
        /// has focus.
        /// </summary>
        private void frmToDoList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form, which also cancels a running retrieval through
                // FormClosing.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmToDoList", "frmToDoList_KeyDown(object sender, KeyEventArgs e)");
            }
        }
        #endregion

    }
}
