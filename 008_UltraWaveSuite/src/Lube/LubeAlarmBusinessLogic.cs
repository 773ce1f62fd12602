using System;
using System.Text;
using System.Resources;
using System.Reflection;
using UltraWave_Suite.Base_Classes;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using UltraWave_Suite.Properties;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.SystemImage;

namespace UltraWave_Suite.Lube
{
    // ------------------------------------------------------------------
    /// <summary>
    /// Class which can switch from the old alarm levels (warning,danger) 
    /// to the new lube alarm levels   (lubrication_successf, overLubricatedf, ...)
    /// </summary>
    public static class LubeAlarmBusinessLogic
    {
        #region LubeAlarmStatus
        /// <summary>
        /// All possiblke stati in the measurement table
        /// </summary>
        public enum LubeAlarmStatus
        {
            lubrication_success = 0,        //!< lubrication is occured correctly 
                                            
            lubrication_failure = 1,        //!< lubrication isn't occured correctly

            bearing_failure = 2,            //!< bearing error

            overLubricated = 3,             //!< over lubricaticated

            shortenInterval = 4,            //!< interval shall be shorten

            initial_reading = 5,            //!< initial reading

            lubrication_successf = 6,       //!< lubrication was carried out correctly

            overLubricatedf = 7,            //!< lubrication was carried out incorrectly: over-lubrication

            lubrication_failuref = 8,      //!< lubrication is being carried out ineffectively

            process_aborted = 9,            //!< process aborted

            intermediate_reading = 10,      //!< intermediate reading in alarm level grafic

            unused11 = 11,                  //!< currently unused (may be used for other alarms)

            unused12 = 12,                  //!< currently unused (may be used for other alarms)

            free_mode = 13,                 //!< free mode

            safety_risk = 100,              //!< safety_risk (additional alarm if lubrication_failure isn't given)

            defective_line = 101,           //!< defective_line (additional alarm if lubrication_failure isn't given)

            first_saving_not_used = 998,    //!< marker that first saving isn't used

            none = 999                      //!< no status
        }
        #endregion LubeAlarmStatus

        #region static vars
       
        /// <summary>
        /// These images are loaded once when the type is first used and are shared by every caller
        /// of GetLubeAlarmIcon(LubeAlarmStatus). Callers receive the same instance each time.
        /// </summary>
        private static Image _lubeAlarmIconNormal = BLShared.GetImage(Resources.LubeAlarm_Normal);
        private static Image _lubeAlarmIconWarning = BLShared.GetImage(Resources.LubeAlarm_Warning);
        private static Image _lubeAlarmIconDanger = BLShared.GetImage(Resources.LubeAlarm_Danger);
        /// <summary>
        /// The base name must match the embedded LubeStrings resource in this assembly. Otherwise
        /// every GetString call below fails at run time.
        /// </summary>
        private static ResourceManager _ResManagerLubeStrings = new System.Resources.ResourceManager("UltraWave_Suite.Lube.LubeStrings", Assembly.GetExecutingAssembly());
        #endregion static vars


        #region methods

        /// <summary>
        /// Gets the lube alarm level of the given instances of a lube alarm status <paramref name="lubeAlarmStatus"/>. 
        /// </summary>
        /// <param name="lubeAlarmStatus">Lube alarm value which shall be checked for a lube alarm level.</param>
        /// <param name="safety_risk">Flags which is set if safety risk state is true</param>
        /// <param name="defective_line">Flags which is set if defective line state is true</param>
        /// <returns>Lube Alarm instance of the given value; 'null' if the given lube alarm value is not available</returns>
        public static LubeAlarmLevel GetLubeAlarmLevel(LubeAlarmStatus lubeAlarmStatus, bool safety_risk, bool defective_line)
        {
            // These statuses always get a level object, and its flag is set when either extra
            // alarm is present.
            if( lubeAlarmStatus == LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_success
               || lubeAlarmStatus == LubeAlarmBusinessLogic.LubeAlarmStatus.bearing_failure
               || lubeAlarmStatus == LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_failure
               || lubeAlarmStatus == LubeAlarmBusinessLogic.LubeAlarmStatus.overLubricated
               || lubeAlarmStatus == LubeAlarmBusinessLogic.LubeAlarmStatus.shortenInterval
               || lubeAlarmStatus == LubeAlarmBusinessLogic.LubeAlarmStatus.process_aborted
               || lubeAlarmStatus == LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_successf
               || lubeAlarmStatus == LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_failuref
               || lubeAlarmStatus == LubeAlarmBusinessLogic.LubeAlarmStatus.overLubricatedf )
            {
                return new LubeAlarmLevel(lubeAlarmStatus, safety_risk || defective_line);
            }
            else
            {
                // Any other status, such as initial_reading, intermediate_reading, free_mode or
                // none, gets a level only when one of the extra alarms is raised. Otherwise the
                // caller receives null.
                if( safety_risk || defective_line)
                {
                    return new LubeAlarmLevel(lubeAlarmStatus, safety_risk || defective_line);
                }
            }
            
            // Callers must handle null for the non-listed statuses when neither flag is set.
            return null;
        }

        /// <summary>
        /// Gets the lube alarm icon of the given instances of a lube alarm status <paramref name="lubeAlarmStatus"/>. 
        /// </summary>
        /// <param name="lubeAlarmStatus">Lube alarm value which shall be checked for a lube alarm icon.</param>
        /// <returns>Image instance of the given value; 'null' if the given lube alarm value is not available</returns>
        public static Image GetLubeAlarmIcon(LubeAlarmStatus lubeAlarmStatus)
        {
            // Statuses that map to None, such as initial_reading, intermediate_reading, free_mode
            // and none, give no icon, and null is returned.
            switch (GetLubeAlarmLevels(lubeAlarmStatus))
            {
                case AlarmBusinessLogic.AlarmLevels.Normal:
                    {
                        return _lubeAlarmIconNormal;
                    }
                case AlarmBusinessLogic.AlarmLevels.Warning:
                    {
                        return _lubeAlarmIconWarning;
                    }
                case AlarmBusinessLogic.AlarmLevels.Danger:
                    {
                        return _lubeAlarmIconDanger;
                    }
                default: break;
            }

            return null;
        }

        /// <summary>
        /// Gets the color that belongs to a lube alarm
        /// </summary>
        /// <param name="level">AlarmLevel of the lube alarm</param>
        /// <returns>Color of the Lube Alarm; Black if there is no</returns>
        public static Color GetLubeAlarmColor( AlarmBusinessLogic.AlarmLevels level )
        {
            switch( level )
            {
                case AlarmBusinessLogic.AlarmLevels.Normal:
                        return Color.Green;
                        
                case AlarmBusinessLogic.AlarmLevels.Warning:
                        return Color.Orange;
                        
                case AlarmBusinessLogic.AlarmLevels.Danger:
                        return Color.Red;                        
                // None and any other level are shown in black.
                default:
                        return Color.Black;
            }               
        }
        public static Color GetLubeAlarmColor(LubeAlarmBusinessLogic.LubeAlarmStatus lubeAlarmStatus)
        {
            // This delegates to the level mapping, so every status that maps to None is shown in
            // black.
            return GetLubeAlarmColor(GetLubeAlarmLevels(lubeAlarmStatus));
        }


        /// <summary>
        /// Gets the lube alarm icon of the given instances of a lube alarm status <paramref name="alarmLevel"/>. 
        /// </summary>
        /// <param name="alarmLevel">Lube alarm value which shall be checked for a lube alarm icon.</param>
        /// <returns>SysImage instance of the given value; 'null' if the given lube alarm value is not available</returns>
        public static SysImage GetLubeAlarmIcon(AlarmBusinessLogic.AlarmLevels alarmLevel)
        {
            // Unlike the status overload, this creates a new SysImage on every call instead of
            // reusing the cached images.
            switch (alarmLevel)
            {
                case AlarmBusinessLogic.AlarmLevels.Normal:
                    {
                        return new SysImage(Resources.LubeAlarm_Normal);
                    }
                case AlarmBusinessLogic.AlarmLevels.Warning:
                    {
                        return new SysImage(Resources.LubeAlarm_Warning);
                    }
                case AlarmBusinessLogic.AlarmLevels.Danger:
                    {
                        return new SysImage(Resources.LubeAlarm_Danger);
                    }
                default: break;
            }

            return null;
        }

        /// <summary>
        /// Gets the alarm level of the given instances of a lube alarm status <paramref name="lubeAlarmStatus"/>. 
        /// </summary>
        /// <param name="lubeAlarmStatus">Lube alarm value which shall be checked for a alarm level.</param>
        /// <returns>Alarm level of the given value</returns>
        public static AlarmBusinessLogic.AlarmLevels GetLubeAlarmLevels(LubeAlarmStatus lubeAlarmStatus)
        {
            // The "f" variants share the level of their base status: successf is Normal, and
            // failuref and overLubricatedf are Warning.
            switch (lubeAlarmStatus)
            {
                case LubeAlarmStatus.lubrication_success:
                case LubeAlarmStatus.lubrication_successf:        // lubrication was carried out correctly 
                {
                    return AlarmBusinessLogic.AlarmLevels.Normal;
                }
                case LubeAlarmStatus.lubrication_failure:
                case LubeAlarmStatus.overLubricated:
                case LubeAlarmStatus.shortenInterval:
                case LubeAlarmStatus.overLubricatedf:
                case LubeAlarmStatus.lubrication_failuref:    // lubrication is being carried out ineffectively
                {
                    return AlarmBusinessLogic.AlarmLevels.Warning;
                }
                // The extra alarms safety_risk and defective_line rank as Danger together with
                // process_aborted and bearing_failure.
                case LubeAlarmStatus.process_aborted:
                case LubeAlarmStatus.bearing_failure:
                case LubeAlarmStatus.safety_risk:
                case LubeAlarmStatus.defective_line:
                {
                    return AlarmBusinessLogic.AlarmLevels.Danger;
                }
                // This gives the same result as the default case. It is listed explicitly so that
                // initial_reading visibly has no alarm level.
                case LubeAlarmStatus.initial_reading:
                {
                    return AlarmBusinessLogic.AlarmLevels.None;
                }
                default: break;
            }

            // This is reached for intermediate_reading, free_mode, the unused values,
            // first_saving_not_used, none and any undefined number.
            return AlarmBusinessLogic.AlarmLevels.None;
        }

        /// <summary>
        /// Gets the alarm level of the given instances of a nullable int <paramref name="lubeAlarmStatus"/>. 
        /// </summary>
        /// <param name="lubeAlarmStatus">Nullable Lube alarm value which shall be checked for a alarm level.</param>
        /// <returns>Alarm level of the given value</returns>
        public static AlarmBusinessLogic.AlarmLevels GetLubeAlarmLevels(int? lubeAlarmStatus)
        {
            // A missing status (null) maps to None. A value outside the Int16
            // range throws OverflowException. A number that is not an enum member falls through to
            // the default case and gives None.
            if (!lubeAlarmStatus.HasValue)
            {
                return AlarmBusinessLogic.AlarmLevels.None;
            }
            return GetLubeAlarmLevels ( (LubeAlarmStatus)Convert.ToInt16( lubeAlarmStatus ));
        }

        /// <summary>
        /// Gets a string which contain the enum values of the lupe alarms which can be used for the lube alarm report.
        /// </summary>
        /// <returns>string with lupe alarm enum values</returns>
        public static string GetLubeAlarmLevelsForReport()
        {
            string lubeAlarmLevels = string.Empty;

            // Enum.GetValues returns the members sorted by their numeric value, so the list is
            // built in ascending order. GetHashCode on an enum yields its underlying int value.
            foreach (LubeAlarmStatus lubeAlarmStatus in (LubeAlarmStatus[])Enum.GetValues(typeof(LubeAlarmStatus)))
            {
                // Only values 0 to 8 pass, so the result is "0,1,2,3,4,5,6,7,8". That covers
                // initial_reading but leaves out process_aborted (9), intermediate_reading,
                // free_mode and the values from 100 up. The none check never matters here, because
                // 999 already fails the first test.
                if (lubeAlarmStatus.GetHashCode() <= LubeAlarmStatus.lubrication_failuref.GetHashCode() && lubeAlarmStatus != LubeAlarmStatus.none)
                {
                    if (lubeAlarmLevels.Length > 0)
                    {
                        lubeAlarmLevels += ",";
                    }
                    lubeAlarmLevels += lubeAlarmStatus.GetHashCode().ToString();
                }
            }

            return lubeAlarmLevels;
        }


        /// <summary>
        /// Checks that the given lube alarm satus is a lube alarm status who could display in an lube alarm graph.
        /// </summary>
        /// <param name="lubeAlarmStatus">Lube alarm status</param>
        /// <returns>True if the value is a lube alarm value who is usefull for an level graph.</returns>
        public static bool IsLubeAlarmLevelsForGraph(LubeAlarmStatus lubeAlarmStatus)
        {
            // Only the base statuses and the extra alarms are drawn. The "f" variants, the initial
            // and intermediate readings, and free_mode never appear in the level graph.
            if ( lubeAlarmStatus == LubeAlarmStatus.lubrication_success
               || lubeAlarmStatus == LubeAlarmStatus.bearing_failure
               || lubeAlarmStatus == LubeAlarmStatus.lubrication_failure
               || lubeAlarmStatus == LubeAlarmStatus.overLubricated
               || lubeAlarmStatus == LubeAlarmStatus.shortenInterval
               || lubeAlarmStatus == LubeAlarmStatus.process_aborted
               || lubeAlarmStatus == LubeAlarmStatus.safety_risk
               || lubeAlarmStatus == LubeAlarmStatus.defective_line)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Check if the given status is a final status
        /// </summary>
        /// <param name="status">lupe alarm status</param>
        /// <returns>True if the given status is a value of a status for a final reading; otherwise false</returns>
        public static bool IsLubeAlarmStatusFinalReading(LubeAlarmStatus status)
        {
            // The final readings are 0 to 4 and 6 to 9; intermediate_reading and everything above
            // it are excluded. safety_risk and defective_line (100, 101) are therefore never
            // final. The none check never matters, because 999 already fails the first test.
            return status.GetHashCode() < LubeAlarmStatus.intermediate_reading.GetHashCode() &&
                     status != LubeAlarmStatus.none &&
                     status != LubeAlarmStatus.initial_reading;
        }
        
        /// <summary>
        /// Gets the translated lube alarm name of the given instances of a lube alarm status <paramref name="lubeAlarmStatus"/>. 
        /// </summary>
        /// <param name="lubeAlarmStatus">Lube alarm value which shall be checked for a lube alarm name </param>
        /// <returns>string of lube alarm name of the given value</returns>
        public static string GetLubeAlarmLevelName(LubeAlarmStatus lubeAlarmStatus)
        {
            // An empty string is returned for statuses that have no translated name.
            string lubeAlarmLevelName = string.Empty;
            switch (lubeAlarmStatus)
            {
                case LubeAlarmStatus.lubrication_success:
                {
                        // String.Format with no arguments returns the resource text unchanged,
                        // unless that text contains braces, which would make it throw a
                        // FormatException. A missing resource key gives null, and String.Format
                        // then throws an ArgumentNullException.
                        lubeAlarmLevelName = String.Format(_ResManagerLubeStrings.GetString("LubeAlarmLevelGood", BLShared.CurrentUICulture));
                        break;
                }
                case LubeAlarmStatus.shortenInterval:
                {
                        lubeAlarmLevelName = String.Format(_ResManagerLubeStrings.GetString("LubeAlarmLevelShortenInterval", BLShared.CurrentUICulture));
                        break;
                }
                case LubeAlarmStatus.lubrication_failure:
                {
                        lubeAlarmLevelName = String.Format(_ResManagerLubeStrings.GetString("LubeAlarmLevelSuspect", BLShared.CurrentUICulture));
                        break;
                }
                case LubeAlarmStatus.bearing_failure:
                {
                        lubeAlarmLevelName = String.Format(_ResManagerLubeStrings.GetString("LubeAlarmLevelBad", BLShared.CurrentUICulture));
                        break;
                }
                case LubeAlarmStatus.overLubricated:
                {
                        lubeAlarmLevelName = String.Format(_ResManagerLubeStrings.GetString("LubeAlarmLevelOverLubricated", BLShared.CurrentUICulture));
                        break;
                }
                case LubeAlarmStatus.initial_reading:
                {
                        lubeAlarmLevelName = String.Format(_ResManagerLubeStrings.GetString("LubeAlarmLevelInitialReading", BLShared.CurrentUICulture));
                        break;
                }
                case LubeAlarmStatus.free_mode:
                {
                        lubeAlarmLevelName = String.Format(_ResManagerLubeStrings.GetString("LubeAlarmLevelFreeMode", BLShared.CurrentUICulture));
                        break;
                }
                case LubeAlarmStatus.lubrication_failuref:
                {
                        lubeAlarmLevelName = String.Format(_ResManagerLubeStrings.GetString("LubeAlarmLevelSuspectF", BLShared.CurrentUICulture));
                        break;
                }
                case LubeAlarmStatus.lubrication_successf:
                {
                        lubeAlarmLevelName = String.Format(_ResManagerLubeStrings.GetString("LubeAlarmLevelGoodF", BLShared.CurrentUICulture));
                        break;
                }
                case LubeAlarmStatus.overLubricatedf:
                {
                        lubeAlarmLevelName = String.Format(_ResManagerLubeStrings.GetString("LubeAlarmLevelOverLubricatedF", BLShared.CurrentUICulture));
                        break;
                }
                case LubeAlarmStatus.safety_risk:
                {
                        lubeAlarmLevelName = String.Format(_ResManagerLubeStrings.GetString("LubeAlarmSafetyRisk", BLShared.CurrentUICulture));
                        break;
                }
                case LubeAlarmStatus.process_aborted:
                {
                        lubeAlarmLevelName = String.Format(_ResManagerLubeStrings.GetString("LubeAlarmProcessAborted", BLShared.CurrentUICulture));
                        break;
                }
                case LubeAlarmStatus.defective_line:
                {
                        lubeAlarmLevelName = String.Format(_ResManagerLubeStrings.GetString("LubeAlarmDefectiveLine", BLShared.CurrentUICulture));
                        break;
                }
                case LubeAlarmStatus.intermediate_reading:
                {
                        lubeAlarmLevelName = String.Format(_ResManagerLubeStrings.GetString("LubeAlarmLevelIntermediateReading", BLShared.CurrentUICulture));
                        break;
                }
                // These statuses have no display name, so the empty string stays as the result.
                case LubeAlarmStatus.first_saving_not_used:
                case LubeAlarmStatus.none:
                case LubeAlarmStatus.unused11:
                case LubeAlarmStatus.unused12:
                default: 
                    break;
            }

            return lubeAlarmLevelName;
        }

        #endregion methods
    }
}
