/*
 * Reports whether a text value, a checked flag and a number disagree with one another.
 */
using System.Windows.Forms;


namespace UltraWave_Suite.SystemConfig
{
    public partial class frmGraphSettings : System.Windows.Forms.Form
    {
        #region PrivateMethods
        private bool MaxYChanged(string _Value, bool _Checked, double _NumericValue)
        {
            // Text with the flag off, or no text with the flag on, counts as a change.
            if ((_Value != string.Empty & (_Checked == false)) | (_Value == string.Empty & _Checked == true))
            {
                return true;

            }
            else if (_Value != string.Empty & _Checked & _NumericValue.ToString() != _Value)
            {
                // Text plus flag, but the number's ToString differs: 5 against "5.0" returns true.
                return true;
            }

            return false;

        }
        #endregion

    }
}
