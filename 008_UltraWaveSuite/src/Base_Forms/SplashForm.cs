using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace UltraWave_Suite.Base_Forms
{
    /// <summary>
    /// The start window: the program's name, the current start step and the licence holder.
    /// SplashLogger writes the status and licence lines into it while the program starts.
    /// </summary>
    public class SplashForm : Form
    {
        private readonly UltraLabel lblTitle = new UltraLabel();
        private readonly UltraLabel lblStatus = new UltraLabel();
        private readonly UltraLabel lblLicence = new UltraLabel();

        public SplashForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.White;
            ClientSize = new Size(420, 200);
            Icon = Properties.Resources.GARRALIAIcon;

            lblTitle.Text = "UltraWave Suite";
            lblTitle.Font = new Font(Font.FontFamily, 18f, FontStyle.Bold);
            lblTitle.SetBounds(20, 30, 380, 40);
            lblStatus.SetBounds(20, 120, 380, 20);
            lblLicence.SetBounds(20, 150, 380, 20);
            Controls.AddRange(new Control[] { lblTitle, lblStatus, lblLicence });
        }

        /// <summary>Shows the current start step.</summary>
        public void DisplayText(string Text)
        {
            lblStatus.Text = Text;
            lblStatus.Refresh();
        }

        /// <summary>Shows whom the program is licensed to (or the trial note).</summary>
        public void DisplayLicence(string Text)
        {
            lblLicence.Text = Text;
            lblLicence.Refresh();
        }

        /// <summary>The screen the splash is shown on; the main window opens there.</summary>
        public Screen StartingScreen
        {
            get { return Screen.FromControl(this); }
        }
    }
}
