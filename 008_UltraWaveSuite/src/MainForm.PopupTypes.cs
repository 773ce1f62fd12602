/*
 * Declares an unnamed static mutex shared by the form class, and an enumeration of popup kinds.
 */
using System.Threading;
using System.Windows.Forms;

namespace UltraWave_Suite;

public partial class MainForm : Form
{
    public static Mutex mut = new Mutex();

    public enum PopupTypes
    {
        /// <summary>
        /// First member, so its value is zero and an unset PopupTypes equals none.
        /// </summary>
        none,
        UASupdate,
        Deviceupdate,
        ServerConnectionLost,
        DatabaseServerUpdate,
        TodoList
    }
}
