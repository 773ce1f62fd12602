/*
 * Shows a fixed-size message window saying that the database server release is below what the
 * program needs, and how to update it. GetInstance is the only way to open it, because the
 * constructor is private. A static field holds the open window, so a second call brings that
 * window forward instead of opening another.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using UltraWave_Suite.Postgres;

namespace UltraWave_Suite.UASUpdate
{
    /// <summary>
    /// Told when the database server is older than the release the program needs
    /// (NotificationBusinessLogic.MustUpgradeDatabase): says so and how the server is updated.
    /// One window at a time.
    /// </summary>
    public class DatabaseUpdateForm : Form
    {
        private static DatabaseUpdateForm _Instance;

        public static DatabaseUpdateForm p_Instance
        {
            get { return _Instance; }
        }

        /// <summary>Opens the window (or brings the open one forward).</summary>
        public static DatabaseUpdateForm GetInstance(Form Owner)
        {
            if (_Instance == null)
            {
                _Instance = new DatabaseUpdateForm();
                // Clearing the field when the window closes lets the next GetInstance build a new
                // window. Without it, the closed and disposed form would be returned.
                _Instance.FormClosed += delegate { _Instance = null; };
                _Instance.Show(Owner);
            }
            else
            {
                // Restores the window from a minimized or maximized state before raising it.
                _Instance.WindowState = FormWindowState.Normal;
                _Instance.BringToFront();
            }
            return _Instance;
        }

        private DatabaseUpdateForm()
        {
            Text = "Database server update";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(420, 170);
            Icon = Properties.Resources.GARRALIAIcon;

            UltraLabel lblInfo = new UltraLabel
            {
                Text = "The database server is older than release " + NotificationBusinessLogic.MinimumServerVersion / 10000 +
                       ", which this program needs.\n\nBack up your data folders (Database > Backup), then run the setup of the new " +
                       "program version: it backs up the data, replaces the database server and restores the data."
            };
            // The label's fixed bounds leave room for the multi-line text above the button row.
            lblInfo.SetBounds(15, 15, 390, 100);
            UltraButton cmdClose = new UltraButton { Text = "Close" };
            cmdClose.SetBounds(330, 132, 75, 25);
            cmdClose.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { lblInfo, cmdClose });
            // Makes Esc act like the Close button.
            CancelButton = cmdClose;
        }
    }
}
