/*
 * Builds a fixed tool window at a given screen position that lists the device status and the
 * versions and board data of an XMLDeviceInfo as caption and value pairs, with one button to close
 * it.
 */
using System.Drawing;
using System.Windows.Forms;
using CheckInstall.Base_Classes.XML;
using Infragistics.Win.Misc;

namespace UltraWave_Suite.Device
{
    /// <summary>
    /// Small window beside the device picture of the device info form: the connection status and
    /// the versions read from the connected device's information file.
    /// </summary>
    public class frmDeviceMoreInfo : Form
    {
        public frmDeviceMoreInfo(int X, int Y, XMLDeviceInfo DeviceInfo, string DeviceStatus)
        {
            Text = "Device information";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(X, Y);
            ShowInTaskbar = false;

            // A null DeviceInfo leaves every value null, and each is then shown as empty text.
            string[,] lines =
            {
                { "Status", DeviceStatus },
                { "Firmware", DeviceInfo?.p_firmwareVersion },
                { "Kernel", DeviceInfo?.p_kernelVersion },
                { "FPGA", DeviceInfo?.p_fpgaVersion },
                { "U-Boot", DeviceInfo?.p_ubootVersion },
                { "PCB id", DeviceInfo?.p_PCBId },
                { "PCB number", DeviceInfo?.p_PCBNr },
                { "PCB issue", DeviceInfo?.p_PCBIssue },
                { "Equipment number", DeviceInfo?.p_eqNr },
            };
            int rows = lines.GetLength(0);
            for (int i = 0; i < rows; i++)
            {
                UltraLabel caption = new UltraLabel { Text = lines[i, 0] };
                // Rows are 22 px apart: row i sits at y = 10 + 22·i, so the ninth row is at 186.
                caption.SetBounds(10, 10 + i * 22, 120, 20);
                UltraLabel value = new UltraLabel { Text = lines[i, 1] ?? string.Empty };
                value.SetBounds(135, 10 + i * 22, 200, 20);
                Controls.Add(caption);
                Controls.Add(value);
            }
            UltraButton cmdClose = new UltraButton { Text = "Close", DialogResult = DialogResult.OK };
            // With 9 rows the button sits at y = 213 and the client area is 248 px high.
            cmdClose.SetBounds(260, 15 + rows * 22, 75, 25);
            Controls.Add(cmdClose);
            // One button is both Accept and Cancel, so Enter and Escape both close a modal window
            // with OK.
            AcceptButton = cmdClose;
            CancelButton = cmdClose;
            ClientSize = new Size(345, 50 + rows * 22);
        }
    }
}
