/*
 * Implements ILog with empty methods, so every message sent to it is dropped. p_Status always
 * reports true, and ToString returns the logger's name.
 */
namespace UltraWave_Suite.Logger
{
    public class DebugLogger : ILog
    {
        public DebugLogger()
        {
        }

        public void Terminate()
        {
        }

        public void LogMsg(string logMessage, Log.Level level)
        {
        }

        public void Deactivate()
        {
        }

        public override string ToString()
        {
            return "DebugLogger";
        }

        public bool p_Status
        {
            get
            {
                return true;
            }
        }
    }
}
