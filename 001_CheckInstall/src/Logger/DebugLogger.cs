namespace CheckInstall.Logger
{
    /// <summary>
    /// Summary description for DebugLogger.
    /// </summary>
    public class DebugLogger : ILog
    {
        /// <summary>
        /// Discards every message and always reports p_Status as true. Terminate and Deactivate
        /// have nothing to release.
        /// </summary>
        public DebugLogger()
        {
        }

        #region ILog Members

        /// <summary>
        /// Terminate the logger (clean up).
        /// </summary>
        public void Terminate()
        {
            // Nothing to do.
        }

        /// <summary>
        /// Log a message.
        /// </summary>
        /// <param name="logMessage">Message to log.</param>
        /// <param name="level">Level of the log message.</param>
        public void LogMsg(string logMessage, Log.Level level)
        {
        }

        /// <summary>
        /// Called when the logger becomes inactive.
        /// </summary>
        public void Deactivate()
        {
        }

        public override string ToString()
        {
            return "DebugLogger";
        }

        /// <summary>
        /// Obtains the status of the logger object.
        /// </summary>
        public bool p_Status
        {
            get
            {
                return true;
            }
        }

        #endregion // ILog Members
    }
}
