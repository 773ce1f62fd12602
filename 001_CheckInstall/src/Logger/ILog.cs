/*
 * Contract for the logger: logging a message at a Log.Level, termination, deactivation, and a
 * read-only status flag.
 */
namespace CheckInstall.Logger
{
    public interface ILog
    {
        void LogMsg(string logMessage, Log.Level level);
        void Terminate();
        void Deactivate();
        bool p_Status
        {
            get;
        }
    }
}
