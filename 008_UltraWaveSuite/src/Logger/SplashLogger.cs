/*
 * Implements ILog by showing a splash form as soon as it is constructed. LogMsg writes status text
 * or licence text onto the form, chosen by the message level, and ignores every other level.
 * Deactivate hides, closes and releases the form and sets the field to null, so it must be the
 * last call; LogMsg and StartingScreen both use the form.
 */
using System.Windows.Forms;
using CheckInstall.Logger;

namespace UltraWave_Suite.Logger
{
    public class SplashLogger : ILog
    {
        Base_Forms.SplashForm splash;

        public SplashLogger()
        {
            splash = new Base_Forms.SplashForm();
            splash.Show();
        }

        public void Terminate()
        {
        }

        public void LogMsg(string logMessage, Log.Level level)
        {
            if (level == Log.Level.SplashStatus)
            {
                splash.DisplayText(logMessage);
                // Update repaints the form at once, so the new text appears without waiting for
                // the message loop.
                splash.Update();
            }
            if (level == Log.Level.SplashLicence)
            {
                splash.DisplayLicence(logMessage);
                splash.Update();
            }
        }

        public void Deactivate()
        {
            splash.Visible = false;
            splash.Update();
            splash.Close();
            splash = null;
        }

        public override string ToString()
        {
            return "SplashLogger";
        }

        public bool p_Status
        {
            get
            {
                return true;
            }
        }

        public System.Windows.Forms.Screen StartingScreen
        {
            get
            {
                return splash.StartingScreen;
            }
        }
    }
}
