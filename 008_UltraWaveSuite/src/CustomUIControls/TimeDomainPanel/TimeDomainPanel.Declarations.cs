/*
 * Declares parts of TimeDomainPanel shared by the rest of the partial class: a static mutex, a
 * delegate type for repositioning the cursor from a count of samples read, and the enum naming
 * special FFT functions.
 */
using System.ServiceProcess;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Gigasoft.ProEssentials.Enums;
using UltraWave_Suite.Base_Classes;
using Npgsql;
using UltraWave_Suite.CustomUIControls.StaticTrendPanel;
using NAudio.Wave;
using static UltraWave_Suite.Alarm.AlarmBusinessLogic;

namespace UltraWave_Suite.CustomUIControls.TimeDomainPanel
{
    public partial class TimeDomainPanel : UserControl
    {
        /// <summary>
        /// Static, so one mutex is shared by every panel instance in the process rather than one
        /// per control.
        /// </summary>
        public static System.Threading.Mutex mut = new System.Threading.Mutex();

        #region Private Class
        private delegate void CursorRepositionCallback(double samplesRead);
        #endregion Private Class.

        #region Enumerations

        /// <summary>
        /// Represents functions that get specially defined FFTs.
        /// </summary>
        public enum SpecialFFTFunction
        {
            /// <summary>
            /// None has value 0 and is therefore the enum's default, so an unassigned field selects
            /// no special FFT.
            /// </summary>
            None = 0,
            VibrationVelocity = 1,
        }

        #endregion Enumerations
    }
}
