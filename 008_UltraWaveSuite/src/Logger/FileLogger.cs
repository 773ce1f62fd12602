using System;
using System.IO;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Logger
{
    /// <summary>
    /// A log of its own (e.g. the UAS4 import's), in the program's log folder: one line per
    /// message with time and level. FileMode.Create starts the file anew when first written.
    /// </summary>
    public class FileLogger
    {
        private readonly string _FileName;
        private FileMode _Mode;
        private readonly object _Lock = new object();

        public FileLogger(string fileName, FileMode mode)
        {
            _FileName = fileName;
            _Mode = mode;
        }

        public string p_FileName
        {
            get { return Path.Combine(BLShared.GetUASLogFolder(), _FileName); }
        }

        public void LogMsg(string logMessage, Log.Level level)
        {
            lock (_Lock)
            {
                using (StreamWriter writer = new StreamWriter(new FileStream(p_FileName, _Mode == FileMode.Create ? FileMode.Create : FileMode.Append, FileAccess.Write)))
                {
                    writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + level + ": " + logMessage);
                }
                // Created once; later messages are appended.
                _Mode = FileMode.Append;
            }
        }
    }
}
