/*
 * Holds one alarm color entry (a nullable ID, a name and an icon) and derives the drawing color
 * from the name.
 */
using System.Drawing;
using System.Windows.Forms;

namespace UltraWave_Suite.Alarm
{
    public class AlarmColor
    {
        private int? _ColorID = null;
        public int? ColorID
        {
            get { return _ColorID; }
            set { _ColorID = value; }
        }

        private string _ColorName = string.Empty;
        public string ColorName
        {
            get { return _ColorName; }
            set { _ColorName = value; }
        }

        private UltraWave_Suite.SystemImage.SysImage _ColorIcon = null;
        public UltraWave_Suite.SystemImage.SysImage ColorIcon
        {
            get { return _ColorIcon; }
            set { _ColorIcon = value; }
        }

        public Color LevelColor
        {
            // Color.FromName looks the name up among known colors, and a name it does not
            // recognize gives a color whose IsKnownColor is false.
            get { return Color.FromName(_ColorName); }
        }
    }
}
