using System.Collections.Generic;
using System.ComponentModel;
using UltraWave_Suite.Views.Node;

namespace UltraWave_Suite.Node.ToDoList
{
    public partial class ToDoListSummary
    {
        /// <summary>
        /// One worker is created and reused, so Start must not be called again until the completion
        /// handler has run; RunWorkerAsync throws InvalidOperationException while the worker is
        /// busy.
        /// </summary>
        private BackgroundWorker _bgrndRetrieveToDoList = new BackgroundWorker();
        private List<ToDoListView> m_ToDoList = null;
        private int m_NbMissed = 0;
        private int m_NbScheduled = 0;

        public delegate void DelegateTodListEnd(ToDoListSummary sender);
        private DelegateTodListEnd m_OnDelegateTodListEnd = null;

        public ToDoListSummary()
        {
            _bgrndRetrieveToDoList.WorkerSupportsCancellation = true;
            _bgrndRetrieveToDoList.DoWork += new DoWorkEventHandler(_bgrndRetrieveToDoList_DoWork);
            _bgrndRetrieveToDoList.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgrndRetrieveToDoList_RunWorkerCompleted);
        }


        public void Start()
        {
            if (m_ToDoList != null) m_ToDoList.Clear();
            m_NbMissed = 0;
            m_NbScheduled = 0;

            _bgrndRetrieveToDoList.RunWorkerAsync();

        }

        /// <summary>
        /// If DoWork threw, its error is shown and e.Result, which would rethrow it, is not read.
        /// </summary>
        private void _bgrndRetrieveToDoList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                    System.Windows.Forms.MessageBox.Show(e.Error.Message);
                else
                    m_ToDoList = e.Result as List<ToDoListView>;

                // An empty result or a failed query leaves the counts at zero; the callback fires
                // either way.
                if (e.Error == null && m_ToDoList.Count > 0)
                {
                    // Every item not flagged as missed counts as scheduled: with 5 items of which
                    // 2 are missed, NbMissed is 2 and NbScheduled is 3.
                    m_NbMissed = m_ToDoList.FindAll(t => t.MissedMeasurement == true).Count;
                    m_NbScheduled = m_ToDoList.Count - m_NbMissed;
                }

                // The delegate is read once into a local, so the null check and the call use the
                // same value.
                var handle = m_OnDelegateTodListEnd;
                handle?.Invoke(this);
            }
            finally
            {

            }
        }

        private void _bgrndRetrieveToDoList_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread, and the list reaches the completion handler through
            // e.Result.
            e.Result = TimeManagement.ToDoListBusinessLogic.RetrieveToDoList(TimeManagement.ToDoListBusinessLogic.TodoPeriods.Current_Day, true, null, null);
        }

        public int NbScheduled { get { return m_NbScheduled; } }
        public int NbMissed { get { return m_NbMissed; } }
        public List<ToDoListView> ToDoList { get { return m_ToDoList; } }
        public DelegateTodListEnd OnDelegateTodListEnd { get { return m_OnDelegateTodListEnd; } set { m_OnDelegateTodListEnd = value; } }
    }
}
