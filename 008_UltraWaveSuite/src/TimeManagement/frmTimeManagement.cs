/*
 * Small status form that runs the to-do list summary and then the interval compliance calculation
 * in the background, passing their start and end notifications on to delegates supplied by the
 * caller. A one-minute timer calls Check, which starts a run only when it is forced or the
 * scheduled time has passed, and only if neither worker is busy. The first scheduled time is one
 * minute after construction, then every sixty minutes. A run shows this form and a busy cursor on
 * the main form; an automatic to-do run chains the compliance calculation, whose end hides the
 * form and restores the cursor. Pause and Stop block until both workers are idle.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Node;
using UltraWave_Suite.Node.ToDoList;
using static UltraWave_Suite.TimeManagement.IntervalComplianceBusinessLogic;

namespace UltraWave_Suite.TimeManagement
{
    public partial class frmTimeManagement : Form
    {

        private ToDoListSummary m_TodoListSummary;
        private IntervalComplianceBusinessLogic m_IntervalComplianceManager;

        /// <summary>
        /// Minutes added to the current time after each run to schedule the next automatic one.
        /// </summary>
        private int m_CheckEachMinutes = 60;
        private DateTime _NextDateTime = DateTime.Now.AddMinutes(1);

        /// <summary>
        /// Callbacks from the caller; any of them may be null, and each is checked before use.
        /// </summary>
        private ToDoListSummary.DelegateTodoListEvent OnTodoSummaryListStart;
        private ToDoListSummary.DelegateTodoListEvent OnTodoSummaryListEnd;

        private IntervalComplianceBusinessLogic.DelegateComplianceCalculationtEvent OnDelegateComplianceDataStart;
        private IntervalComplianceBusinessLogic.DelegateComplianceCalculationtEvent OnDelegateComplianceDataEnd;

        /// <summary>
        /// Used as the anchor for placing this form and as the form whose cursor shows that a run
        /// is in progress.
        /// </summary>
        private Form m_MainForm;

        /// <summary>
        /// While true, Check returns at once, even for forced checks.
        /// </summary>
        private Boolean m_Pause;

        public frmTimeManagement(Form _MainForm, ToDoListSummary.DelegateTodoListEvent _TodoSummaryListStart,
            ToDoListSummary.DelegateTodoListEvent _TodoSummaryListEnd,
            IntervalComplianceBusinessLogic.DelegateComplianceCalculationtEvent _DataComplianceCheckStart,
            IntervalComplianceBusinessLogic.DelegateComplianceCalculationtEvent _DataComplianceCheckEnd)
            : base()
        {
            InitializeComponent();
            m_MainForm = _MainForm;
            OnTodoSummaryListStart = _TodoSummaryListStart;
            OnTodoSummaryListEnd = _TodoSummaryListEnd;

            OnDelegateComplianceDataStart = _DataComplianceCheckStart;
            OnDelegateComplianceDataEnd = _DataComplianceCheckEnd;

            m_TodoListSummary = new ToDoListSummary();
            m_TodoListSummary.OnDelegateTodListStart += TodoSummaryListStart;
            m_TodoListSummary.OnDelegateTodListEnd += TodoSummaryListEnd;

            m_IntervalComplianceManager = new IntervalComplianceBusinessLogic();
            m_IntervalComplianceManager.OnDelegateComplianceDataStart += DataComplianceCheckStart;
            m_IntervalComplianceManager.OnDelegateComplianceDataEnd += DataComplianceCheckEnd;

            // the automatic check: Check runs it when _NextDateTime is past
            Timer checkTimer = new Timer(components) { Interval = 60000 };
            // A WinForms Timer ticks on the UI thread, so Check can show this form and change the
            // main form's cursor directly.
            checkTimer.Tick += (sender, e) => Check(false);
            checkTimer.Start();
        }

        #region Events
        private void frmComplianceInterval_Load(object sender, EventArgs e)
        {
            // Aligns the bottom-right corners: a main form with Right 1000 and Bottom 700, and a
            // 300 by 100 form, gives Location (700, 600).
            this.Location = new Point(m_MainForm.Right - this.Width, m_MainForm.Bottom - this.Height);
        }

        private void frmComplianceInterval_Shown(object sender, EventArgs e)
        {

        }
        private void frmComplianceInterval_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        #endregion

        #region Background process methods
        private void Start()
        {
            StartTodoListBackgroundCheck(false);
        }

        ///<Summary>Manual call to recalc the todo list </summary>
        public void StartTodoList()
        {
            // Runs with userCall true, so its end does not chain the compliance calculation. It
            // neither shows this form nor moves the schedule.
            StartTodoListBackgroundCheck(true);
        }

        private void StartIntervalCompliance()
        {
            StartIntervalComplianceBackgroundCheck();
        }

        ///<Summary>
        ///Force check and recalc todo list
        ///Hourly operation is restarted using the current time
        ///</Summary>
        public void ForceCheck()
        {
            Check(true);
        }

        /// <summary>
        /// Cancels both workers, then polls every 500 ms until neither reports busy.
        /// </summary>
        public void Stop()
        {
            if (m_TodoListSummary != null)
            {
                m_TodoListSummary.CancelAsync();
            }
            if (m_IntervalComplianceManager != null)
            {
                m_IntervalComplianceManager.CancelAsync();
            }
            while (TodoListBusy() || IntervalComplianceBusy())
            {
                // A worker ends on this thread, so its messages are let through while waiting.
                Application.DoEvents();
                System.Threading.Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Waits for running work to finish without cancelling it, then blocks later checks until
        /// Resume.
        /// </summary>
        public void Pause()
        {
            while (TodoListBusy() || IntervalComplianceBusy())
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(500);
            }
            m_Pause = true;
        }

        public void Resume()
        {
            // The schedule is left as it is, so an overdue check runs on the next timer tick.
            m_Pause = false;
        }

        private void StartTodoListBackgroundCheck(Boolean userCall)
        {
            m_TodoListSummary.Start(userCall);
        }

        private void StartIntervalComplianceBackgroundCheck()
        {
            m_IntervalComplianceManager.Start(ComplianceMode.Calculate);
        }

        private Boolean TodoListBusy()
        {
            return m_TodoListSummary.IsBusy();
        }
        private Boolean IntervalComplianceBusy()
        {
            return m_IntervalComplianceManager.IsBusy();
        }
        #endregion

        #region Delegate methods
        private void TodoSummaryListStart(ToDoListSummary sender)
        {
            if (OnTodoSummaryListStart != null)
            {
                OnTodoSummaryListStart(sender);
            }
        }
        private void TodoSummaryListEnd(ToDoListSummary sender)
        {
            if (OnTodoSummaryListEnd != null)
            {
                OnTodoSummaryListEnd(sender);
            }
            if (!m_TodoListSummary.UserCall)
            {
                // Launch Update of interval compliance if the Todo List Update is automatic (it has been initiated at system launch).
                StartIntervalCompliance();
            }
        }

        private void DataComplianceCheckStart(IntervalComplianceBusinessLogic sender)
        {
            if (OnDelegateComplianceDataStart != null)
            {
                OnDelegateComplianceDataStart(sender);
            }
        }

        private void DataComplianceCheckEnd(IntervalComplianceBusinessLogic sender)
        {
            // After passing the notification on, the hide and the cursor reset are queued with
            // BeginInvoke onto the thread that owns each form, so both work when the notification
            // arrives from another thread.
            if (OnDelegateComplianceDataEnd != null)
            {
                OnDelegateComplianceDataEnd(sender);
            }

            //ocultar barra de espera
            this.BeginInvoke(new MethodInvoker(() => {
                this.Hide();
            }));

            m_MainForm.BeginInvoke(new MethodInvoker(() =>
            {
                m_MainForm.Cursor = Cursors.Default;
            }));
        }
        #endregion

        public void Check(bool force)
        {
            if (m_Pause)
            {
                return;
            }

            // Example: a run at 10:00 sets the next time to 11:00, and ticks from 10:01 to 11:00
            // do nothing unless forced. A check that finds a worker busy leaves the schedule
            // unchanged and tries again on the next tick.
            if ((_NextDateTime < DateTime.Now || force) && !m_TodoListSummary.IsBusy() && !m_IntervalComplianceManager.IsBusy())
            {
                _NextDateTime = DateTime.Now.AddMinutes(m_CheckEachMinutes);

                this.Show();
                m_MainForm.Cursor = Cursors.AppStarting;
                Start();
            }
        }
    }
}
