using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CheckInstall.Logger;

namespace CheckInstall
{
    /// <summary>
    /// The one log of the installer and the program. Error, warning and verbose messages go to the
    /// log file; every message goes to the loggers registered with AddLogger (e.g. the splash).
    /// </summary>
    public sealed class Log
    {
        public enum Level { Error, Warning, Verbose, SplashStatus, SplashLicence, SplashMessage }

        private static readonly Log m_instance = new Log();
        private readonly List<ILog> m_loggers = new List<ILog>();
        private readonly object m_lock = new object();
        private readonly string m_fileName = Path.Combine(Path.GetTempPath(), "UltraWave_Suite.log");

        private Log()
        {
        }

        public static Log Instance
        {
            get { return m_instance; }
        }

        public string p_FileName
        {
            get { return m_fileName; }
        }

        public void AddLogger(ILog logger)
        {
            lock (m_lock)
            {
                if (!m_loggers.Contains(logger))
                    m_loggers.Add(logger);
            }
        }

        /// <summary>
        /// The logger gets no more messages and is deactivated (the splash closes).
        /// </summary>
        public void RemoveLogger(ILog logger)
        {
            lock (m_lock)
            {
                if (!m_loggers.Remove(logger))
                    return;
            }
            logger.Deactivate();
        }

        public void LogMsg(string logMessage, Level level)
        {
            ILog[] loggers;
            lock (m_lock)
            {
                if (level == Level.Error || level == Level.Warning || level == Level.Verbose)
                {
                    try
                    {
                        File.AppendAllText(m_fileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + level + ": " + logMessage + Environment.NewLine);
                    }
                    catch (IOException)
                    {
                        // the log file is held by another process: the loggers still get the message
                    }
                }
                loggers = m_loggers.ToArray();
            }
            foreach (ILog logger in loggers)
            {
                if (logger.p_Status)
                    logger.LogMsg(logMessage, level);
            }
        }

        /// <summary>
        /// Shows the log file in a read-only window.
        /// </summary>
        public void ViewLog()
        {
            string[] lines;
            lock (m_lock)
            {
                lines = File.Exists(m_fileName) ? File.ReadAllLines(m_fileName) : new string[0];
            }
            using (Form form = new Form())
            {
                // One line an item: Mono's TextBox takes minutes to lay out a log of a few hundred KB.
                ListBox box = new ListBox();
                box.HorizontalScrollbar = true;
                box.IntegralHeight = false;
                box.Dock = DockStyle.Fill;
                box.Items.AddRange(lines);
                form.Text = "Log: " + m_fileName;
                form.Size = new Size(900, 600);
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Controls.Add(box);
                form.ShowDialog();
            }
        }
    }
}
