using System.Threading;

namespace UltraWave_Suite
{
    /// <summary>
    /// The lock that serialises the database reads of the business classes (the tree loading
    /// thread and the forms share one connection).
    /// </summary>
    public partial class MainForm
    {
        private static readonly object _DatabaseLock = new object();

        /// <summary>
        /// Waits up to 30 seconds for the lock; false when it could not be taken. The same thread
        /// may take it again (nested calls).
        /// </summary>
        public static bool WaitMutex(string caller)
        {
            return Monitor.TryEnter(_DatabaseLock, 30000);
        }

        /// <summary>
        /// Gives the lock back; callers release in finally even when the wait failed, so a thread
        /// that does not hold it releases nothing.
        /// </summary>
        public static void ReleaseMutex(string caller)
        {
            if (Monitor.IsEntered(_DatabaseLock))
                Monitor.Exit(_DatabaseLock);
        }
    }
}
