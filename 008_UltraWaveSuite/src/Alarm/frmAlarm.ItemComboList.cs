/*
 * Holds an integer value and its display text as an immutable pair. Both are set once through the
 * constructor and read back only through the two get-only properties of this struct, which is
 * nested privately in the alarm form.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace UltraWave_Suite.Alarm
{
    public partial class frmAlarm : Form
    {

        private struct ItemComboList
        {
            private int value;
            private string displayName;

            public ItemComboList(int _value, string _displayName)
            {
                this.value = _value;
                this.displayName = _displayName;
            } 
            public int Value
            {
                get { return value; }
            }
            public string DisplayName
            {
                get { return displayName; }
            }
        }
    }
}
