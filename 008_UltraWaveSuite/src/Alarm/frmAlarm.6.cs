using System.ComponentModel;
using System.Windows.Forms;

namespace UltraWave_Suite.Alarm
{
    public partial class frmAlarm : Form
    {
    }
}
