/*
 * Builds the About dialog entirely in code. It reads the licence holder through LicenseLogic,
 * builds one text line per label and stacks the labels 30 pixels apart. A single OK button closes
 * the dialog on both Enter and Escape.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CheckInstall.Base_Classes.License;
using Infragistics.Win.Misc;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite
{
    /// <summary>
    /// Help / About: program version, data folder version, licence holder and licence number
    /// (or the trial note).
    /// </summary>
    public class AboutSystem : Form
    {
        public AboutSystem()
        {
            Text = "About UltraWave Suite";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(380, 210);
            Icon = Properties.Resources.GARRALIAIcon;

            LicenseLogic licence = new LicenseLogic(false);
            string holder = licence.LoadUserLicenceString();
            // The data folder line shows the schema number and its enum name, e.g. "80
            // (Add_NewSensor_Accelero_404A_2026May)". Reading IsTrialMode runs a licence check,
            // and the last label stays empty when no holder is stored.
            string[] lines =
            {
                "UltraWave Suite",
                "Version " + Assembly.GetExecutingAssembly().GetName().Version,
                "Data folder version " + (int)BLShared.CurrentVersion + " (" + BLShared.CurrentVersion + ")",
                BLShared.IsTrialMode ? "Trial mode" : "Licence " + LicenseLogic.p_LicenseNumber,
                holder.Length > 0 ? "Licensed to " + holder : string.Empty,
            };
            for (int i = 0; i < lines.Length; i++)
            {
                UltraLabel label = new UltraLabel { Text = lines[i] };
                if (i == 0)
                    label.Font = new Font(Font.FontFamily, 14f, FontStyle.Bold);
                // Label i sits at y = 15 + i*30, so the fifth label (i = 4) spans 135 to 161,
                // above the OK button at 172.
                label.SetBounds(20, 15 + i * 30, 340, 26);
                Controls.Add(label);
            }
            UltraButton cmdOK = new UltraButton { Text = "OK", DialogResult = DialogResult.OK };
            cmdOK.SetBounds(285, 172, 75, 25);
            Controls.Add(cmdOK);
            AcceptButton = cmdOK;
            CancelButton = cmdOK;
        }
    }
}
