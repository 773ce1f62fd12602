/*
 * Builds the display state of a lube alarm from a lube status. The constructor maps the status to
 * a general alarm level and lets a danger message force that level up to Danger. It takes the
 * level name from the status and hands the final level to a LubeAlarmcolor, which picks the icon
 * and colour.
 */
using UltraWave_Suite.Database;
using UltraWave_Suite.Alarm;

namespace UltraWave_Suite.Lube
{
    public class LubeAlarmLevel
    {
        #region "Local Variables"
        private AlarmBusinessLogic.AlarmLevels _LevelID; 

        private LubeAlarmBusinessLogic.LubeAlarmStatus _Status;

        private string _LevelName = string.Empty;
        private LubeAlarmcolor _LevelColor;
        private bool _MessageDanger;

        #endregion "Local Variables"

        #region "Public Functions"
        #region "New"
        /// <summary>
        /// Leaves the level at Normal, the name empty and Status at its default, and LevelColor
        /// stays null because no color object is made here.
        /// </summary>
        public LubeAlarmLevel()
        {
            _LevelID = AlarmBusinessLogic.AlarmLevels.Normal;
        }

        public LubeAlarmLevel(LubeAlarmBusinessLogic.LubeAlarmStatus status, bool message_danger)
        {
            _Status = status;
            _MessageDanger = message_danger;
            _LevelID = LubeAlarmBusinessLogic.GetLubeAlarmLevels((LubeAlarmBusinessLogic.LubeAlarmStatus)(status));
            // The message flag can only raise the level to Danger. A status that already maps to
            // Danger is left as it is, so the flag never lowers a level.
            if (_LevelID != AlarmBusinessLogic.AlarmLevels.Danger)
            {
                if (_MessageDanger)
                {
                    _LevelID = AlarmBusinessLogic.AlarmLevels.Danger;
                }
            }

            // The name comes from the status, not from the final level, so a level raised by the
            // flag keeps the name of the original status.
            LevelName = LubeAlarmBusinessLogic.GetLubeAlarmLevelName((LubeAlarmBusinessLogic.LubeAlarmStatus)(status));

            _LevelColor = new LubeAlarmcolor();
            // This runs after the level is final, so the icon and colour match the raised level.
            _LevelColor.SetLevel(_LevelID);
        }
        #endregion "New"
        #endregion "Public Functions"


        #region "Public Properties"

        #region "LevelID"
        public int? LevelID
        {
            get
            {
                return ((int)_LevelID);
            }
            set
            {
                // Setting this refreshes neither LevelName nor LevelColor. A null value throws
                // InvalidOperationException from value.Value.
                _LevelID = (AlarmBusinessLogic.AlarmLevels)(value.Value);
            }
        }
        #endregion "LevelID"

        #region "Status"
        public LubeAlarmBusinessLogic.LubeAlarmStatus Status
        {
            get
            {
                return _Status;
            }
        }
        #endregion "Status"

        #region "LevelName"
        public string LevelName
        {
            get
            {
                return _LevelName;
            }
            set
            {
                _LevelName = value;
            }
        }
        #endregion "LevelName"

        #region "LevelColor"
        public LubeAlarmcolor LevelColor
        {
            get
            {
                return _LevelColor;
            }
            set
            {
                _LevelColor = value;
            }
        }
        #endregion "LevelColor"

        #endregion "Public Properties"

    }

}
