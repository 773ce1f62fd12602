/*
 * Holds the icon and colour name for one alarm level. SetLevel looks both up from the level, and
 * LevelColor turns the stored name into a System.Drawing.Color for drawing.
 */
using UltraWave_Suite.Database;
using UltraWave_Suite.SystemImage;

namespace UltraWave_Suite.Lube
{
    public class LubeAlarmcolor
    {

        #region "Local Variables"
        private int? _ColorID;
        private string _ColorName = string.Empty;
        private SysImage _ColorIcon;
        Alarm.AlarmBusinessLogic _AlarmManager = new Alarm.AlarmBusinessLogic(true);
        #endregion "Local Variables"

        #region "Public Functions"
        public void SetLevel(Alarm.AlarmBusinessLogic.AlarmLevels _LevelID)
        {
            try
            {
                // Any failure in either lookup is swallowed, so the fields keep what they held. If
                // only the colour lookup fails, the icon is new but the name is old.
                _ColorIcon = LubeAlarmBusinessLogic.GetLubeAlarmIcon(_LevelID);
                _ColorName = _AlarmManager.GetAlarmColor(_LevelID.GetHashCode()).Name;
            }
            catch
            {
            }
        }
        #endregion "Public Functions"

        #region "Public Properties"
        public int? ColorID
        {
            get
            {
                return _ColorID;
            }
            set
            {
                _ColorID = value;
            }
        }
        public string ColorName
        {
            get
            {
                return _ColorName;
            }
            set
            {
                _ColorName = value;
            }
        }
        public SysImage ColorIcon
        {
            get
            {
                return _ColorIcon;
            }
            set
            {
                _ColorIcon = value;
            }
        }
        #region "LevelColor"
        public System.Drawing.Color LevelColor
        {
            get
            {
                // For an empty or unrecognised name, for example before SetLevel has succeeded,
                // Color.FromName returns a colour that is not a known colour, with every component
                // zero.
                return System.Drawing.Color.FromName(_ColorName);
            }
        }
        #endregion "LevelColor" 

        #endregion "Public Properties"

    }

}
