namespace UltraWave_Suite.Node.ToDoList
{
    /// <summary>
    /// The background check's view of the to-do summary: who started it, a start notice, and the
    /// worker's state.
    /// </summary>
    public partial class ToDoListSummary
    {
        public delegate void DelegateTodoListEvent(ToDoListSummary sender);

        /// <summary>Called when a run starts.</summary>
        public DelegateTodoListEvent OnDelegateTodListStart { get; set; }

        /// <summary>True when the running (or last) run was asked for by the user, not by the hourly check.</summary>
        public bool UserCall { get; private set; }

        public void Start(bool userCall)
        {
            UserCall = userCall;
            OnDelegateTodListStart?.Invoke(this);
            Start();
        }

        public bool IsBusy()
        {
            return _bgrndRetrieveToDoList.IsBusy;
        }

        public void CancelAsync()
        {
            if (_bgrndRetrieveToDoList.IsBusy)
                _bgrndRetrieveToDoList.CancelAsync();
        }
    }
}
