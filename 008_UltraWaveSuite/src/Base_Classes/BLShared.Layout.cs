using System.IO;

namespace UltraWave_Suite.Base_Classes
{
    public static partial class BLShared
    {
        /// <summary>
        /// The user's saved screen layout; null when none.
        /// </summary>
        public static LayoutConfig LayoutSettings { get; set; }

        /// <summary>
        /// Forgets the saved screen layout and deletes the users' dock layout files.
        /// </summary>
        public static void RemoveLayoutSettings()
        {
            LayoutSettings = null;
            foreach (string file in Directory.GetFiles(GetUASFolder(), "dockconfig_*.xml"))
            {
                File.Delete(file);
            }
        }
    }
}
