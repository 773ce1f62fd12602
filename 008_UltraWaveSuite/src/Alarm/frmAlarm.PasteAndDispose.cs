// ReSharper disable always

#region Includes

using System;
using System.Windows.Forms;
using System.Timers;

using MySql.Data.MySqlClient;
using Npgsql;
using NpgsqlTypes;

using UltraWave_Suite;
using GARRALIA.SharedClasses;

using Infragistics.Win.UltraWinTree;

#endregion

namespace UltraWave_Suite.Alarm
{
    public partial class frmAlarm : Form
    {
        /// <summary>
        /// Handles pasting, hand-off to the alarm list, saving and teardown for the alarm form. A
        /// complete paste redisplays the shared Alarm.AlarmCopy, while a partial paste shows only
        /// the current alarm's values. Copying settings closes this form before the alarm list
        /// opens modally.
        /// </summary>
        private void PasteAlarm(Alarm CurrentAlarm,bool _Complete)
        {
            try
            {
                if (CurrentAlarm != null)
                {
                    if (_Complete)
                    {
                        // Apart from the null check, CurrentAlarm is ignored here; the static copy
                        // is shown instead.
                        DisplayAlarm(Alarm.AlarmCopy);
                        
                    }
                    else
                    {
                        DisplayAlarmValue(CurrentAlarm);
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message is kept; the original exception is dropped in favour of form
                // and method names.
                throw new GARRALIAException(e.Message, "frmAlarm", "PasteAlarm(Alarm CurrentAlarm)");
            }
        }



        private void cmdCopyToAlarmList_Click(object sender, EventArgs e)
        {
            CopySettings();
            var x = new frmAlarmList(true);
            // The list instance is built before this form closes, then shown modally afterwards.
            this.Invoke(new MethodInvoker(Close));
            x.ShowDialog();
        }

        private void cmdAttachAsNodeAlarm_Click(object sender, EventArgs e)
        {
            SaveAlarm();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
