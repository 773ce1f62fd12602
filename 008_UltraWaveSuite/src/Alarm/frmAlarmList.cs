/*
 * Shows the alarms in a grid and lets the user create, edit and delete them through buttons,
 * keyboard shortcuts and a row double-click. After each successful change the grid is reloaded
 * from AlarmBusinessLogic and a PostgreSQL notification of the matching type is sent. Edits and
 * deletes also OR the static AlarmBusinessLogic.AttachAlarmUpdated flag into this form's own
 * property, so the caller can read it after the form closes. When the form is built with
 * createNewFromClipboard set, the Shown handler opens the new-alarm dialog in clipboard mode. The
 * event handlers wrap any exception in SDTException, adding the form and method name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using static UltraWave_Suite.Base_Classes.BLShared;
using static UltraWave_Suite.PostgreSQL.Notification;
using UltraWave_Suite.Postgres;
using UltraWave_Suite.Properties;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Alarm
{
    public partial class frmAlarmList : Form
    {
        #region "Constructors & Declarations"
        /// <summary>
        /// One manager instance serves both loading and deleting. Creating and editing go through
        /// frmAlarm instead.
        /// </summary>
        private AlarmBusinessLogic _AlarmManager = new AlarmBusinessLogic(true);
        /// <summary>
        /// Set once by the constructor and read only in frmAlarmList_Shown.
        /// </summary>
        bool _CreateNewFromClipboard;

        /// <summary>
        /// With the default of false, the form only lists alarms. With true, it also opens the
        /// clipboard new-alarm dialog once it is shown.
        /// </summary>
        public frmAlarmList(bool createNewFromClipboard = false)
        {
            InitializeComponent();
            _CreateNewFromClipboard = createNewFromClipboard;
        }


        /// <summary>
        /// _this must be a frmAlarmList. The as-cast gives null for any other object, and the first
        /// member access then throws NullReferenceException.
        /// </summary>
        public static void OnServerConnectionChanged(object _this, bool serverIsAlive)
        {
            (_this as frmAlarmList).cmdDelete.Enabled = serverIsAlive;
            (_this as frmAlarmList).cmdNew.Enabled = serverIsAlive;
            (_this as frmAlarmList).cmdUpdate.Enabled = serverIsAlive;
        }
        /// <summary>
        /// True once an edit or a delete in this list has changed the levels of points the alarm
        /// is attached to (AlarmBusinessLogic.AttachAlarmUpdated tells of the last one only).
        /// </summary>
        public bool AttachAlarmUpdated { get; private set; }
        #endregion

        #region "Local Functions"
        /// <summary>
        /// Binding a new list replaces every row. The designer's band columns (AlarmID, AlarmName
        /// and AlarmSensor hidden) are matched by property name.
        /// </summary>
        private void LoadAlarmNameList()
        {
            try
            {
                List<AlarmBase> ListAlarmNames = _AlarmManager.RetrieveAlarmNameList();
                ugAlarmList.DataSource = ListAlarmNames;
            }
            catch (Exception ex)
            {
                // Only the message is passed on, together with the form and method names.
                throw new SDTException(ex.Message, "frmAlarmList", "LoadAlarmNameList()");
            }
        }

        #endregion

        #region "Event Handlers"
        private void frmAlarmList_Load(object sender, EventArgs e)
        {
            try
            {
                Icon = Resources.SDTIcon;
                LoadAlarmNameList();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarmList", "frmAlarmList_Load(object sender, EventArgs e)");
            }
        }

        private void DeleteAlarm()
        {
            try
            {
                if (ugAlarmList.ActiveRow == null)
                    return;

                // No child band is defined and the grid uses the OutlookGroupBy view. A row with
                // children is therefore a group-by header that holds no AlarmID, so it is ignored.
                if (ugAlarmList.ActiveRow.HasChild())
                    return;

                // The hidden AlarmID column still carries the value. A null cell value throws
                // here, and the wrapper below rewraps the exception.
                int selectedAlarmID = Convert.ToInt32(ugAlarmList.ActiveRow.Cells["AlarmID"].Value.ToString());
                // The grid is refreshed and a notification sent only when the manager reports
                // success. On false, nothing changes.
                if (_AlarmManager.DeleteAlarm(selectedAlarmID))
                {
                    // The |= keeps the property true once any operation sets it. For example, an
                    // edit that returns true followed by a delete that returns false still leaves
                    // it true.
                    AttachAlarmUpdated |= AlarmBusinessLogic.AttachAlarmUpdated;
                    LoadAlarmNameList();
                    //PostgreSQL Notification Service
                    NotificationBusinessLogic o_nbl = NotificationBusinessLogic.GetInstance();
                    // Delete notifications carry an empty payload, so receivers are not told which
                    // alarm was removed.
                    o_nbl.SendPGNotification(NotificationTypes.DeleteAlarm, "");
                }

            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarmList", "DeleteAlarm()");
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteAlarm();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarmList", "cmdDelete_Click(object sender, EventArgs e)");
            }
        }

        private void CreateNewAlarm()
        {
            try
            {
                using frmAlarm f = new frmAlarm(AlarmBusinessLogic.AlarmUIModes.NewAlarm);
                // The dialog is modal, so CurrentStatus is read only after it closes. The using
                // declaration disposes it at the end of the try block.
                f.ShowDialog();

                // Any other status, such as a cancelled dialog, leaves the grid as it is and sends
                // no notification.
                if (f.CurrentStatus == UIStatus.Completted)
                {
                    LoadAlarmNameList();
                    //PostgreSQL Notification Service
                    NotificationBusinessLogic o_nbl = NotificationBusinessLogic.GetInstance();
                    // AddAlarm, notification string is not needed for adding any alarm
                    o_nbl.SendPGNotification(NotificationTypes.AddAlarm, "");
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarmList", "CreateNewAlarm()");
            }
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            try
            {
                CreateNewAlarm();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarmList", "cmdNew_Click(object sender, EventArgs e)");
            }
        }

        private void UpdateAlarm()
        {
            try
            {
                if (ugAlarmList.ActiveRow == null)
                    return;

                // The same guards as in DeleteAlarm stop group-by header rows from opening an edit
                // dialog.
                if (ugAlarmList.ActiveRow.HasChild())
                    return;

                int selectedAlarmID = Convert.ToInt32(ugAlarmList.ActiveRow.Cells["AlarmID"].Value.ToString());
                using frmAlarm f = new frmAlarm(AlarmBusinessLogic.AlarmUIModes.EditAlarm, selectedAlarmID);
                f.ShowDialog();

                if (f.CurrentStatus == UIStatus.Completted)
                {
                    // The static flag is read right after the dialog has closed, so it reflects
                    // this edit.
                    AttachAlarmUpdated |= AlarmBusinessLogic.AttachAlarmUpdated;
                    LoadAlarmNameList();
                    //PostgreSQL Notification Service
                    NotificationBusinessLogic o_nbl = NotificationBusinessLogic.GetInstance();
                    // EditAlarm, notification string is the changed alarm and provided as argument
                    o_nbl.SendPGNotification(NotificationTypes.EditAlarm, selectedAlarmID.ToString());
                }

            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarmList", "UpdateAlarm()");
            }
        }

        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateAlarm();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarmList", "cmdUpdate_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form even while the grid has
        /// focus. Escape is checked first. The Delete branch does not check modifiers, so
        /// Ctrl+Delete also deletes.
        /// </summary>
        private void frmAlarmList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                    Close();
                else if ((e.Control) && (e.KeyCode == Keys.N))
                    CreateNewAlarm();
                else if ((e.Control) && (e.KeyCode == Keys.U))
                    UpdateAlarm();
                else if (e.KeyCode == Keys.Delete)
                    DeleteAlarm();

            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarmList", "frmAlarmList_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        private void ugAlarmList_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                // A double-click takes the same path as the Update button. The row being
                // double-clicked is expected to be the active row that UpdateAlarm reads.
                UpdateAlarm();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmAlarmList", "ugAlarmList_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)");
            }
        }

        private void frmAlarmList_Shown(object sender, EventArgs e)
        {
            // Runs in Shown rather than Load, so the list is already loaded and visible before the
            // dialog opens. On completion the grid is reloaded and other clients notified.
            if (_CreateNewFromClipboard)
            {
                // Exceptions are wrapped only inside this branch. When the flag is false, the
                // handler does nothing.
                try
                {
                    using frmAlarm f = new frmAlarm(AlarmBusinessLogic.AlarmUIModes.NewAlarmFromClipboard);
                    f.ShowDialog();

                    // This follows the same completion path as CreateNewAlarm, but it does not
                    // touch AttachAlarmUpdated.
                    if (f.CurrentStatus == UIStatus.Completted)
                    {
                        LoadAlarmNameList();
                        //PostgreSQL Notification Service
                        NotificationBusinessLogic o_nbl = NotificationBusinessLogic.GetInstance();
                        // AddAlarm, notification string is not needed for adding any alarm
                        o_nbl.SendPGNotification(NotificationTypes.AddAlarm, "");
                    }
                }
                catch (Exception ex)
                {
                    throw new SDTException(ex.Message, "frmAlarmList", "frmAlarmList_Shown()");
                }
            }

        }
        #endregion
    }
}
