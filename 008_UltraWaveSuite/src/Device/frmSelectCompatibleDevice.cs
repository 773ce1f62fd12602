using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Device
{
    /// <summary>
    /// Told when the connected device does not fit the data folder: names the device found and
    /// the devices the data folder works with, so the user connects the right one or opens a
    /// data folder of the connected device.
    /// </summary>
    public class frmSelectCompatibleDevice : Form
    {
        public frmSelectCompatibleDevice(string Caption)
        {
            Text = Caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(400, 150);

            string compatible = BLShared.IsSDT340DataFolder ? "SDT340" : "SDT270 (mk1 or mk2)";
            UltraLabel lblInfo = new UltraLabel
            {
                Text = "The connected device (" + BLShared.DeviceTypeConnected + ") does not fit the current data folder.\n\n" +
                       "This data folder works with: " + compatible + ".\nConnect that device, or open a data folder made for the connected device."
            };
            lblInfo.SetBounds(15, 15, 370, 85);
            UltraButton cmdOK = new UltraButton { Text = "OK", DialogResult = DialogResult.OK };
            cmdOK.SetBounds(310, 112, 75, 25);
            Controls.AddRange(new Control[] { lblInfo, cmdOK });
            AcceptButton = cmdOK;
            CancelButton = cmdOK;
        }
    }
}
