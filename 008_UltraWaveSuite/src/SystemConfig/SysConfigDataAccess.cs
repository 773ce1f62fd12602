/*
 * Builds and runs PostgreSQL statements for the system configuration tables: the key/value table
 * tbl_mast_sysconfig, addressed by config type and config key, plus the alarm icon, alarm level
 * and per-user sensor tables. VersionUpdate is the upgrade entry point. It maps one version step
 * to a helper that inspects the current database and returns SQL text, then runs that text through
 * AttachAndExecuteSQL, so most helpers only read while building and write nothing themselves. The
 * other public methods create the tables, read and write settings, inspect or drop schemas and
 * report client connections. They do this mostly by formatting SQL text for the inherited
 * ExecuteSQL and ExecuteReader. Many methods keep their statement in the shared _sSQL field, which
 * each call overwrites.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using Gigasoft.ProEssentials.Enums;
using System.Management;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.SystemConfig
{
    /// <summary>
    /// Data Access layer for System Configuration Module.
    /// </summary>
    public class SysConfigDataAccess : DataAccess
    {

        #region SQL Statements

        /// <summary>
        /// sql statement buffer
        /// </summary>
        string _sSQL = string.Empty;

        #endregion

        #region SQL Escaping

        /// <summary>
        /// Escapes a value to be placed inside a quoted SQL literal
        /// </summary>
        static string SqlLiteral(string value)
        {
            // Doubles every single quote so the value can sit between single quotes in a
            // statement: a'b becomes a''b. A null input comes back as null, which string
            // concatenation and string.Format render as nothing. Only quotes are handled, and the
            // caller still adds the surrounding quotes itself.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Escapes a name to be placed inside a quoted SQL identifier
        /// </summary>
        static string SqlIdentifier(string value)
        {
            // Doubles every double quote so a schema name can sit inside a quoted identifier such
            // as "{0}".tbl_mast_sysconfig: x"y becomes x""y. Quoting the name also keeps its
            // letter case, which PostgreSQL would otherwise fold to lower case for an unquoted
            // identifier.
            return value == null ? null : value.Replace("\"", "\"\"");
        }

        #endregion

        #region UAS Version UAS2.5

        /// <summary>
        /// This is to create the System Configuration table
        /// </summary>
        /// <returns></returns>
        string CreateSysConfig()
        {
            // The table is dropped before it is created, so running this script on a populated
            // schema discards every stored setting. config_id has no default, so every insert in
            // this class must supply an id. The unique pair (config_type, config_key) is what lets
            // the rest of the class address a setting without knowing its config_id.
            string Sql = "DROP TABLE IF EXISTS tbl_mast_sysconfig;";
            // The constraint names pk_configuration and uq_configuration are repeated in
            // GetAllMandatoryConstraints, so renaming either one here needs the same change there.
            Sql += "CREATE TABLE tbl_mast_sysconfig (" +
                "config_id integer NOT NULL," +
                "config_type integer NOT NULL," +
                "config_key integer NOT NULL," +
                "config_value character varying(200) NOT NULL, " +
                "uid uuid, " +
                "active boolean DEFAULT true, " +
                "CONSTRAINT pk_configuration PRIMARY KEY (config_id), " +
                "CONSTRAINT uq_configuration UNIQUE (config_type, config_key))WITH (OIDS=FALSE);" +
                "ALTER TABLE tbl_mast_sysconfig OWNER TO postgres;";

            return Sql;
        }

        /// <summary>
        /// This is to Setup Configuration or the Alarm Icons
        /// </summary>
        /// <returns></returns>
        string CreateAlarmIcons()
        {
            // ai_key is unique, and ai_data holds raw image bytes as bytea, which UpdateAlarmIcon
            // and SaveAlarmIcon fill through command parameters rather than SQL text. The leading
            // DROP means a rerun loses any stored icons.
            string Sql = "DROP TABLE IF EXISTS tbl_mast_alarmicons;";
            Sql += "CREATE TABLE tbl_mast_alarmicons (" +
                "ai_id integer NOT NULL, " +
                "ai_key character varying(10) NOT NULL, " +
                "ai_data bytea NOT NULL, " +
                "uid uuid, " +
                "active boolean DEFAULT true, " +
                "CONSTRAINT pk_alarmicons PRIMARY KEY (ai_id),  " +
                "CONSTRAINT uq_iconkey UNIQUE (ai_key))WITH (OIDS=FALSE);" +
                "ALTER TABLE tbl_mast_alarmicons OWNER TO postgres;";

            return Sql;
        }

        /// <summary>
        /// This is to Setup Configuration for the Alarm Levels
        /// </summary>
        /// <returns></returns>
        string CreateAlarmLevels()
        {
            // The foreign key fk_alarmcolor points at tbl_mast_alarmcolors, which none of these
            // scripts creates, so that table must already exist or the CREATE fails. With ON
            // DELETE NO ACTION, a colour still used by a level cannot be deleted. Because al_name
            // is unique, two levels cannot share a name.
            string Sql = "DROP TABLE IF EXISTS tbl_mast_alarmlevels;";
            Sql += "CREATE TABLE tbl_mast_alarmlevels (" +
                "al_id integer NOT NULL, " +
                "al_name character varying(20) NOT NULL, " +
                "al_color integer NOT NULL, " +
                "uid uuid, " +
                "active boolean DEFAULT true, " +
                "CONSTRAINT pk_alarmlevels PRIMARY KEY (al_id), " +
                "CONSTRAINT fk_alarmcolor FOREIGN KEY (al_color) REFERENCES tbl_mast_alarmcolors (al_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE NO ACTION, " +
                "CONSTRAINT uq_levelname UNIQUE (al_name))WITH (OIDS=FALSE);" +
                "ALTER TABLE tbl_mast_alarmlevels OWNER TO postgres;";

            return Sql;
        }

        /// <summary>
        /// USER OWNED SENSORS CREATION
        /// </summary>
        /// <returns></returns>
        string CreateUserOwnedSensors()
        {
            // The table is dropped before the sequence because the table's owned_id default
            // depends on it; PostgreSQL refuses to drop a sequence that a column default still
            // uses unless CASCADE is given.
            string Sql = "DROP TABLE IF EXISTS tbl_mast_userowned_sensors;" +
                "DROP SEQUENCE IF EXISTS seq_userownedsensors;";

            // The sequence supplies owned_id values starting at 1 and rising by 1. CACHE 1 means
            // each session takes one value at a time from it.
            Sql += "CREATE SEQUENCE seq_userownedsensors " +
                " INCREMENT 1" +
                " MINVALUE 1" +
                " MAXVALUE 9223372036854775807" +
                " START 1" +
                " CACHE 1;" +
                "ALTER TABLE seq_userownedsensors OWNER TO postgres;";

            // Rows are removed automatically when their user row in tbl_mast_usermaster is deleted
            // (ON DELETE CASCADE), so that table must exist before this script runs. basic_sensors
            // and ext_sensors are plain text columns limited to 500 characters each.
            Sql += "CREATE TABLE tbl_mast_userowned_sensors(" +
                " owned_id integer NOT NULL DEFAULT nextval('seq_userownedsensors'::regclass)," +
                " user_id integer NOT NULL," +
                " basic_sensors character varying(500) NOT NULL," +
                " ext_sensors character varying(500) NOT NULL," +
                "CONSTRAINT pk_userowned PRIMARY KEY (owned_id), " +
                "CONSTRAINT fk_user FOREIGN KEY (user_id) REFERENCES tbl_mast_usermaster (user_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE)WITH (OIDS=FALSE);" +
                "ALTER TABLE tbl_mast_userowned_sensors OWNER TO postgres;";

            return Sql;
        }

        /// <summary>
        /// Lists the nine primary, unique and foreign keys that the four create scripts above
        /// define, each tagged with DAShared.CurrentSchema, for callers that need the expected set
        /// of constraints. Foreign keys use the constructor that takes a column, a referenced table
        /// and a referenced column instead of a constraint type. This list must be kept in step
        /// with the constraint names and columns in the CREATE TABLE texts.
        /// </summary>
        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            // The unique key of tbl_mast_sysconfig is given as one comma-separated column string,
            // in the same order as in uq_configuration.
            return new List<TableConstraint>()
            {
                new TableConstraint(DAShared.CurrentSchema,"tbl_mast_sysconfig","pk_configuration",TableConstraint.ConstraintType.PrimaryKey,"config_id"),
                new TableConstraint(DAShared.CurrentSchema,"tbl_mast_sysconfig","uq_configuration",TableConstraint.ConstraintType.UniqueKey,"config_type, config_key"),

                new TableConstraint(DAShared.CurrentSchema,"tbl_mast_alarmicons","pk_alarmicons",TableConstraint.ConstraintType.PrimaryKey,"ai_id"),
                new TableConstraint(DAShared.CurrentSchema,"tbl_mast_alarmicons","uq_iconkey",TableConstraint.ConstraintType.UniqueKey,"ai_key"),

                new TableConstraint(DAShared.CurrentSchema,"tbl_mast_alarmlevels","pk_alarmlevels",TableConstraint.ConstraintType.PrimaryKey,"al_id"),
                new TableConstraint(DAShared.CurrentSchema,"tbl_mast_alarmlevels","uq_levelname",TableConstraint.ConstraintType.UniqueKey,"al_name"),
                new TableConstraint(DAShared.CurrentSchema,"tbl_mast_alarmlevels","fk_alarmcolor","al_color","tbl_mast_alarmcolors","al_id"),

                new TableConstraint(DAShared.CurrentSchema,"tbl_mast_userowned_sensors","pk_userowned",TableConstraint.ConstraintType.PrimaryKey,"owned_id"),
                new TableConstraint(DAShared.CurrentSchema,"tbl_mast_userowned_sensors","fk_user","user_id","tbl_mast_usermaster","user_id")
            };
        }

        #endregion

        #region VERSION UPDATES

        /// <summary>
        /// This is to update the current database.
        /// </summary>
        /// <param name="CurrentVersion">Current UAS Version</param>
        /// <returns>status</returns>
        public bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            // Applies one upgrade step. Each case asks a helper for SQL text, and the helpers
            // query the database while building it, so the whole script reflects the state before
            // any part of it runs. A version with no case leaves strSql empty and returns false.
            // The result is true after the script runs, or after the first icon step, and false
            // otherwise. Any exception, including a database error, is rethrown as an SDTException
            // carrying only the message.
            try
            {
                // Only the first icon case sets this flag directly, because that helper writes the
                // icons itself and produces no script.
                bool IsPreferenceChange = false;
                string strSql = string.Empty;

                // Cases that join two helpers concatenate their scripts so that both run in one
                // AttachAndExecuteSQL call. Each helper checks for its rows against the database
                // as it stood before either part ran.
                switch (CurrentVersion)
                {
                    case BLShared.UASVersions.System_Setting_Change_2009Aug12:
                        strSql = System_Setting_Change_2009Aug12();
                        break;
                    //Insert the System Configuration Settings for the Latest DB Version
                    case BLShared.UASVersions.Insert_SystemSetting_LatestVersion_2009Oct06:
                        strSql = Insert_SystemSetting_LatestVersion_2009Oct06();
                        break;
                    //Insert the following System Configuration Settings TemperatureUnit
                    case BLShared.UASVersions.Insert_SystemSetting_TempUnit_2009Oct12:
                        strSql = Insert_SystemSetting_TempUnit_2009Oct12();
                        break;

                    //Fixed Bug-ID 1727:  Update the Images of Alert, Alarm adn Warning
                    case BLShared.UASVersions.UpdateAlarmIcon_2009Nov06:
                        // The icon helper updates the table immediately and always returns true.
                        // strSql stays empty, so nothing further is executed for this case.
                        IsPreferenceChange = UpdateAlarmIcon_2009Nov06();
                        break;

                    //Fixed Bug-ID 1730:  Add New Colums to the User to save the Sensors
                    case BLShared.UASVersions.Add_User_Owned_Sensors_2009Nov09:
                        strSql = Add_User_Owned_Sensors_2009Nov09();
                        break;
                    //Fixed Bug-ID 1734:  Add New Option TimeDomain Points to the Options
                    case BLShared.UASVersions.Insert_SystemSetting_TDPoints_2009Nov30:
                        strSql = Insert_SystemSetting_TDPoints_2009Nov30();
                        break;
                    //Fixed Bug-ID 1817 & 1816:  New Option to Allow Trial Launches on DB
                    case BLShared.UASVersions.Insert_SystemSetting_Allowed_TrialLaunches_2010Jan20:
                        strSql = Insert_SystemSetting_Allowed_TrialLaunches_2010Jav20();
                        break;
                    case BLShared.UASVersions.Insert_SystemSetting_InitDate_DemoData_2010Jan21:
                        strSql = Insert_SystemSetting_InitDate_DemoData_2010Jan21();
                        break;

                    //Insert the following System Configuration Settings for Velocity Unit
                    case BLShared.UASVersions.Insert_SystemSetting_AccelerationUnit_2010Mar22:
                        // This case, named for acceleration, builds the velocity unit row. The
                        // acceleration unit row is built by a different case further down.
                        strSql = Insert_SystemSetting_VelocityUnit_2010Mar22();
                        break;

                    //Fixed Bug-ID 2062, 2066 & 2067:  Add new Columns like crest factor, acceleration peak, acceleration rms, acceleration unit, humidity, dry temperature and temperature unit
                    case BLShared.UASVersions.Add_and_Change_Columns_for_Accelero_Temp_Humidity_US_CategoryDetail_2012January17:
                        // The first helper deletes and reinserts the graph rows from the embedded
                        // resource. The second appends the acceleration unit default only if that
                        // row is missing.
                        strSql = Add_and_Change_Columns_for_Accelero_Temp_Humidity_US_CategoryDetail_2012January17();
                        strSql += Insert_SystemSetting_AccelerationUnit_2012July09();
                        break;

                    //Fixed Bug-ID 2087: Add more settings for the LubeCheckerPro Version now called Grease Management.
                    //Fixed Bug-ID 2086: Add more settings for the LubeSense Module.
                    case BLShared.UASVersions.Add_LubeCheckerPro_Management_2016May24:
                        // Two default rows with the fixed ids 402 and 403 are appended, each only
                        // when its type and key pair is absent.
                        strSql = Insert_SystemSetting_GreaseUnit_2016June02();
                        strSql += Insert_SystemSetting_AmountGreaseHalfStroke_2016June02();
                        break;

                    //Fixed Bug-ID 2128: Moving Temperature, Humidity, Humidity Dry Temeprature and RPM and MFL Graph in a Separate Graph
                    case BLShared.UASVersions.Modify_Graph_Settings_For_LubeSense_2016July07:
                        strSql = Modify_Graph_Settings_For_LubeSense_2016July07();
                        break;

                    //Fixed Bug-ID 2304: Add Expert Mode column to LUBExpert/LUBE990 System Settings table tbl_mast_sysconfig
                    case BLShared.UASVersions.Add_LUBExpert_Mode_SystemSetting_2016December08:
                        // Each single-setting case below follows the same shape: the helper
                        // returns one INSERT when its key is missing, or an empty string that
                        // makes the case return false.
                        strSql = Insert_SystemSetting_LUBExpertMode_2016December08();
                        break;
                    //Fixed Bug-ID 2363: Add frequency system settings
                    case BLShared.UASVersions.Add_Frequency_Units_2017November14:
                        strSql = Insert_SystemSetting_FrequencyUnits_2017November14();
                        break;
                    //Fixed Bug-ID 2379: Updated VFT Windowing Settigns after External Review
                    case BLShared.UASVersions.UpdateWindowingSettings_2017December26:
                        strSql = System_Setting_Change_2017Dec26();
                        break;
                    //Fixed Bug-ID 2304: Apply LubeExpert Changes
                    case BLShared.UASVersions.Apply_LubeExpert_Changes_2019May7:
                        strSql = Insert_SystemSetting_BearingUnit_2019May7();
                        break;
                    //Fixed Bug-ID 2672: Apply SDT340 Changes
                    case BLShared.UASVersions.Apply_UAS3_Changes_2019November27:
                        // The icons are rewritten at once, outside the returned script, and the
                        // helper's return value is ignored. Whether this case reports true depends
                        // only on the device-type script. When all three default rows already
                        // exist, the case returns false even though the icons changed.
                        UpdateAlarmIcon_2019Nov27();
                        strSql = Insert_SystemSetting_DatabaseDeviceType_2019November27();
                        break;
                    //Fixed Bug-ID 2932: There are too many data graph settings configurations. Simplify them into a single table for UASLite.
                    case BLShared.UASVersions.Apply_UAS3_Changes_2020November:
                        // The insert helper runs its delete of config_id 550 and above immediately
                        // while building. Its inserts and the update helper's statements then run
                        // together as one script.
                        strSql = Insert_SystemSetting_GraphSettings_2020November();
                        strSql += Update_SystemSetting_GraphSettings_2020November();
                        break;
                    //Fixed Bug-ID 4358: Bearing Logic and Graph cursors (graph 2.0). Clean up
                    case BLShared.UASVersions.Clean_AfterBearingLogicAndGraphCursors_2022_May:
                        // Adds one QuickStyle default per graph type with ids after the current
                        // maximum. An empty table yields no script.
                        strSql = Insert_SystemSetting_GraphSettings_2022May();
                        break;
                    case BLShared.UASVersions.Add_Lube340_Management_2024March:
                        // A single flag row is added under the next free id. An empty table or an
                        // already present row yields no script, and the case returns false.
                        strSql = Insert_ShowIntervalComplianceKPI_February2024();
                        break;


                }

                // An empty script means every helper found its rows already present, or the
                // version had no case, so the database is not touched.
                if (strSql != string.Empty)
                {
                    AttachAndExecuteSQL(strSql);
                    IsPreferenceChange = true;
                }
                return IsPreferenceChange;
            }
            catch (Exception ex)
            {
                // The original exception type and stack trace are not carried over; only the
                // message and the method label reach the SDTException.
                throw new SDTException(ex.Message, this.GetType().Name, "VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)");
            }
        }

        #region System_Setting_Change_2009Aug12
        /// <summary>
        /// Modify the System Config Settings
        /// </summary>
        /// <returns></returns>
        string System_Setting_Change_2009Aug12()
        {
            // Builds ten UPDATE statements that store '0': one for a main-graph setting and three
            // for each of the three overlays. A type and key pair with no row changes nothing, and
            // no row is inserted for it. With example codes type 2 and key 5, a statement reads:
            // update tbl_mast_sysconfig set config_value='0' where config_type=2 and config_key=5;
            try
            {
                string strSql = string.Empty;
                string strSqlTemplate;

                #region Setting: Log Analysis Bar Graph : Show USCrest Fact
                // GetHashCode on these enum members supplies their numeric code, which for an
                // int-based enum equals the member's value. The template is reassigned before
                // every statement even though its text is the same each time.
                strSqlTemplate = "update tbl_mast_sysconfig set config_value='{0}' where config_type={1} and config_key={2};";
                strSql = strSql + string.Format(strSqlTemplate, 0, SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(),
                    SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowUSCrestFact.GetHashCode());
                #endregion

                #region Setting: Overlay 1 : Show USCrest Fact Axis
                strSqlTemplate = "update tbl_mast_sysconfig set config_value='{0}' where config_type={1} and config_key={2};";
                strSql = strSql + string.Format(strSqlTemplate, 0, SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayOne.GetHashCode(),
                    SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSCrestFacAxis.GetHashCode());
                #endregion

                #region Setting: Overlay 1 : Show Events
                strSqlTemplate = "update tbl_mast_sysconfig set config_value='{0}' where config_type={1} and config_key={2};";
                strSql = strSql + string.Format(strSqlTemplate, 0, SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayOne.GetHashCode(),
                    SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowEvents.GetHashCode());
                #endregion

                #region Setting: Overlay 1 : Show Alarms
                strSqlTemplate = "update tbl_mast_sysconfig set config_value='{0}' where config_type={1} and config_key={2};";
                strSql = strSql + string.Format(strSqlTemplate, 0, SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayOne.GetHashCode(),
                    SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowAlarms.GetHashCode());
                #endregion

                #region Setting: Overlay 2 : Show USCrest Fact Axis
                strSqlTemplate = "update tbl_mast_sysconfig set config_value='{0}' where config_type={1} and config_key={2};";
                strSql = strSql + string.Format(strSqlTemplate, 0, SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayTwo.GetHashCode(),
                    SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSCrestFacAxis.GetHashCode());
                #endregion

                #region Setting: Overlay 2 : Show Events
                strSqlTemplate = "update tbl_mast_sysconfig set config_value='{0}' where config_type={1} and config_key={2};";
                strSql = strSql + string.Format(strSqlTemplate, 0, SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayTwo.GetHashCode(),
                    SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowEvents.GetHashCode());
                #endregion

                #region Setting: Overlay 2 : Show Alarms
                strSqlTemplate = "update tbl_mast_sysconfig set config_value='{0}' where config_type={1} and config_key={2};";
                strSql = strSql + string.Format(strSqlTemplate, 0, SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayTwo.GetHashCode(),
                    SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowAlarms.GetHashCode());
                #endregion


                #region Setting: Overlay 3 : Show USCrest Fact Axis
                strSqlTemplate = "update tbl_mast_sysconfig set config_value='{0}' where config_type={1} and config_key={2};";
                strSql = strSql + string.Format(strSqlTemplate, 0, SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayThree.GetHashCode(),
                    SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSCrestFacAxis.GetHashCode());
                #endregion


                #region Setting: Overlay 3 : Show Events
                strSqlTemplate = "update tbl_mast_sysconfig set config_value='{0}' where config_type={1} and config_key={2};";
                strSql = strSql + string.Format(strSqlTemplate, 0, SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayThree.GetHashCode(),
                    SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowEvents.GetHashCode());
                #endregion

                #region Setting: Overlay 3 : Show Alarms
                strSqlTemplate = "update tbl_mast_sysconfig set config_value='{0}' where config_type={1} and config_key={2};";
                strSql = strSql + string.Format(strSqlTemplate, 0, SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayThree.GetHashCode(),
                    SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowAlarms.GetHashCode());
                #endregion

                return strSql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "System_Setting_Change_2009Aug12()");
            }
        }

        string System_Setting_Change_2017Dec26()
        {
            try
            {
                // Renames two window function codes both in the stored default setting and in
                // tbl_mast_funwindows. Each UPDATE matches only the old code, so running the
                // script again finds nothing to change. The sysconfig updates are also limited to
                // the window function type and key, so other rows holding the same text are left
                // alone.
                string strSql =
                    string.Format("update tbl_mast_sysconfig set config_value='BLACKMAN-HARRIS' where config_type={0} and config_key={1} and config_value='BLACKMAN';",
                        SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                        SysConfigBusinessLogic.DefaultSettings.WindowFuntionType.GetHashCode());
                strSql = strSql + string.Format("update tbl_mast_sysconfig set config_value='FLAT_TOP' where config_type={0} and config_key={1} and config_value='RAISED_SIN';",
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.WindowFuntionType.GetHashCode());
                // Both win_code and win_name are rewritten, so a row that held the old code ends
                // up with the new text in both columns.
                strSql = strSql + "update tbl_mast_funwindows set win_code='BLACKMAN-HARRIS', win_name='BLACKMAN-HARRIS' where win_code='BLACKMAN';";
                strSql = strSql + "update tbl_mast_funwindows set win_code='FLAT_TOP', win_name='FLAT_TOP' where win_code='RAISED_SIN';";
                return strSql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "System_Setting_Change_2009Aug12()");
            }
        }
        #endregion

        #region Insert_SystemSetting_LatestVersion_2009Oct06
        /// <summary>
        /// Fixed Last Series Setting: Check for the latest version of the Database
        /// </summary>
        /// <returns></returns>
        string Insert_SystemSetting_LatestVersion_2009Oct06()
        {
            // This is the pattern shared by the single-setting insert helpers below. Look up the
            // (Default_Settings, key) row; if none exists, return one INSERT with a fixed
            // config_id, otherwise return an empty string. Nothing is written here, because the
            // caller runs the text. For this key, a missing row yields values(115,<type code>,<key
            // code>,'0',True): a C# bool formats as True, which PostgreSQL accepts as a boolean
            // literal.
            IDataReader dr = null;
            try
            {
                // IsLatest is true when the row is absent, which means the insert is still needed.
                bool IsLatest = true;
                string strSql = string.Empty;

                strSql = "select config_id from tbl_mast_sysconfig where config_type={0} and config_key={1};";
                strSql = string.Format(strSql,
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.DatabaseVersion.GetHashCode());
                dr = ExecuteReader(strSql);
                if (dr.Read())
                {
                    IsLatest = false;
                }
                // The reader is closed before building the insert so the connection is free again.
                // The finally block closes it too if an earlier step threw.
                dr.Close();

                if (IsLatest)
                {
                    strSql = "insert into tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({0},{1},{2},'{3}',{4});";
                    // config_id is a fixed literal because the table has no default for config_id.
                    // If another row already holds this id, pk_configuration rejects the insert
                    // when the script runs.
                    strSql = string.Format(strSql, "115",
                        SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                        SysConfigBusinessLogic.DefaultSettings.DatabaseVersion.GetHashCode(),
                        "0", true);
                }
                else
                {
                    strSql = string.Empty;
                }

                return strSql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Insert_SystemSetting_LatestVersion_2009Oct06()");
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }
        #endregion

        #region Insert_SystemSetting_TempUnit_2009Oct12
        /// <summary>
        ///  Insert the following System Configuration Settings TemperatureUnit
        /// </summary>
        /// <returns></returns>
        string Insert_SystemSetting_TempUnit_2009Oct12()
        {
            IDataReader dr = null;
            try
            {
                // Same check as the previous helper, but for the temperature unit key. A missing
                // row becomes config_id 116 with the value '0'.
                bool IsLatest = true;
                string strSql = string.Empty;

                strSql = "select config_id from tbl_mast_sysconfig where config_type={0} and config_key={1};";
                strSql = string.Format(strSql,
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.TemperatureUnit.GetHashCode());
                dr = ExecuteReader(strSql);
                if (dr.Read())
                {
                    IsLatest = false;
                }
                dr.Close();

                if (IsLatest)
                {
                    strSql = "insert into tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({0},{1},{2},'{3}',{4});";
                    strSql = string.Format(strSql, "116",
                        SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                        SysConfigBusinessLogic.DefaultSettings.TemperatureUnit.GetHashCode(),
                        "0", true);
                }
                else
                {
                    strSql = string.Empty;
                }

                return strSql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Insert_SystemSetting_LatestVersion_2009Oct06()");
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }
        #endregion

        #region UpdateAlarmIcon_2009Nov06
        /// <summary>
        /// Fixed Bug-ID 1727: Update the Images of Alert, Alarm and Warning
        /// </summary>
        private bool UpdateAlarmIcon_2009Nov06()
        {
            try
            {
                // Overwrites the image bytes of the rows keyed Green, Blue, Orange and Red, in
                // that order. An exception stops the sequence at the failing key. A key with no
                // row is left as it is, since an UPDATE that matches nothing inserts nothing.
                UpdateAlarmIcon("Green", UltraWave_Suite.Properties.Resources.Alarm_Normal);
                UpdateAlarmIcon("Blue", UltraWave_Suite.Properties.Resources.Alarm_Alert);
                UpdateAlarmIcon("Orange", UltraWave_Suite.Properties.Resources.Alarm_Warning);
                UpdateAlarmIcon("Red", UltraWave_Suite.Properties.Resources.Alarm_Danger);

                return true;
            }
            catch (Exception ex) { throw ex; }
        }

        private bool UpdateAlarmIcon_2019Nov27()
        {
            try
            {
                // Writes the same four keys with the second set of image resources. Whichever icon
                // step runs last decides which images are stored.
                UpdateAlarmIcon("Green", UltraWave_Suite.Properties.Resources.Alarm_Normal2);
                UpdateAlarmIcon("Blue", UltraWave_Suite.Properties.Resources.Alarm_Alert2);
                UpdateAlarmIcon("Orange", UltraWave_Suite.Properties.Resources.Alarm_Warning2);
                UpdateAlarmIcon("Red", UltraWave_Suite.Properties.Resources.Alarm_Danger2);

                return true;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region Add_User_Owned_Sensors_2009Nov09

        string Add_User_Owned_Sensors_2009Nov09()
        {
            IDataReader dr = null;
            try
            {
                // Looks for the sensor table in information_schema under DAShared.SessionSchema.
                // Only when it is absent does the method return the creation script, whose DROP
                // statements then find nothing to remove. When the table exists, the result is an
                // empty string and the upgrade step reports false.
                bool IsSensorTable = true;
                string Sql = "Select table_name from information_schema.tables where table_name='tbl_mast_userowned_sensors' and table_schema='"
                    + DAShared.SessionSchema + "';";
                dr = ExecuteReader(Sql);
                if (dr.Read())
                {
                    IsSensorTable = false;
                }
                dr.Close();
                Sql = string.Empty;

                #region CREATE USER SENSOR CONFIGURATION
                // CreateUserOwnedSensors also creates the sequence, so the returned text is the
                // complete script for the table.
                if (IsSensorTable)
                {
                    Sql = CreateUserOwnedSensors();
                }
                #endregion

                return Sql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Add_User_Owned_Sensors_2009Nov09()");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }

        #endregion

        #region Insert_SystemSetting_TDPoints_2009Nov30
        /// <summary>
        ///  Fixed Bug-ID 1734: Insert the following System Configuration Settings for TimeDomain Points
        /// </summary>
        /// <returns></returns>
        public string Insert_SystemSetting_TDPoints_2009Nov30()
        {
            IDataReader dr = null;
            try
            {
                // Checks the time-domain point count key. A missing row becomes config_id 117 with
                // the value '10000'.
                bool IsLatest = true;
                string strSql = string.Empty;

                strSql = "select config_id from tbl_mast_sysconfig where config_type={0} and config_key={1};";
                strSql = string.Format(strSql,
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.TDNumberOfPoints.GetHashCode());
                dr = ExecuteReader(strSql);
                if (dr.Read()) { IsLatest = false; }
                dr.Close();

                if (IsLatest)
                {
                    strSql = "insert into tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({0},{1},{2},'{3}',{4});";
                    strSql = string.Format(strSql, "117",
                        SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                        SysConfigBusinessLogic.DefaultSettings.TDNumberOfPoints.GetHashCode(),
                        "10000", true);
                }
                else
                {
                    strSql = string.Empty;
                }

                return strSql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Insert_SystemSetting_LatestVersion_2009Oct06()");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }
        #endregion

        #region Insert_SystemSetting_Allowed_TrialLaunches_2010Jan20
        /// <summary>
        ///  Insert the following System Configuration Settings for Trial Launches
        /// </summary>
        /// <returns></returns>
        public string Insert_SystemSetting_Allowed_TrialLaunches_2010Jav20()
        {
            IDataReader dr = null;
            try
            {
                // Checks the trial launch key. A missing row becomes config_id 118 with the value
                // '0'. This helper and its TDPoints and InitDate neighbours are public, while the
                // other insert helpers have default private access.
                bool IsLatest = true;
                string strSql = string.Empty;

                strSql = "select config_id from tbl_mast_sysconfig where config_type={0} and config_key={1};";
                strSql = string.Format(strSql,
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.TrialLaunches.GetHashCode());
                dr = ExecuteReader(strSql);
                if (dr.Read()) { IsLatest = false; }
                dr.Close();

                if (IsLatest)
                {
                    strSql = "insert into tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({0},{1},{2},'{3}',{4});";
                    strSql = string.Format(strSql, "118",
                        SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                        SysConfigBusinessLogic.DefaultSettings.TrialLaunches.GetHashCode(),
                        "0", true);
                }
                else
                {
                    strSql = string.Empty;
                }

                return strSql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Insert_SystemSetting_LatestVersion_2009Oct06()");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }
        #endregion

        #region Insert_SystemSetting_InitDate_DemoData_2010Jan21
        /// <summary>
        ///  Insert the following System Configuration Settings for the Demo Data Initial Date
        /// </summary>
        /// <returns></returns>
        public string Insert_SystemSetting_InitDate_DemoData_2010Jan21()
        {
            IDataReader dr = null;
            try
            {
                // Checks the demo data start date key. A missing row becomes config_id 119 with
                // nothing between the value quotes; config_value is NOT NULL, and an empty string
                // satisfies that constraint.
                bool IsLatest = true;
                string strSql = string.Empty;

                strSql = "select config_id from tbl_mast_sysconfig where config_type={0} and config_key={1};";
                strSql = string.Format(strSql,
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.DemoDataInitDate.GetHashCode());
                dr = ExecuteReader(strSql);
                if (dr.Read()) { IsLatest = false; }
                dr.Close();

                if (IsLatest)
                {
                    strSql = "insert into tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({0},{1},{2},'{3}',{4});";
                    strSql = string.Format(strSql, "119",
                        SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                        SysConfigBusinessLogic.DefaultSettings.DemoDataInitDate.GetHashCode(),
                        "", true);
                }
                else
                {
                    strSql = string.Empty;
                }

                return strSql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Insert_SystemSetting_InitDate_DemoData_2010Jan21()");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }
        #endregion

        #region Insert_SystemSetting_VelocityUnit_2010Mar22
        /// <summary>
        ///  Insert the following System Configuration Settings for Velocity Unit
        /// </summary>
        string Insert_SystemSetting_VelocityUnit_2010Mar22()
        {
            IDataReader dr = null;
            try
            {
                // Checks the velocity unit key. A missing row becomes config_id 120 with the value
                // '0'. The doubled semicolon after the select text is an empty C# statement and
                // does not change the query.
                bool IsLatest = true;
                string strSql = string.Empty;

                strSql = "select config_id from tbl_mast_sysconfig where config_type={0} and config_key={1};"; ;
                strSql = string.Format(strSql,
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.VelocityUnit.GetHashCode());
                dr = ExecuteReader(strSql);
                if (dr.Read()) { IsLatest = false; }
                dr.Close();

                if (IsLatest)
                {
                    strSql = "insert into tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({0},{1},{2},'{3}',{4});";
                    strSql = string.Format(strSql, "120",
                        SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                        SysConfigBusinessLogic.DefaultSettings.VelocityUnit.GetHashCode(),
                        "0", true);
                }
                else
                {
                    strSql = string.Empty;
                }

                return strSql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Insert_SystemSetting_VelocityUnit_2010Mar22()");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }
        /// <summary>
        ///  Insert the following System Configuration Settings for Grease Unit
        /// </summary>
        string Insert_SystemSetting_GreaseUnit_2016June02()
        {
            IDataReader dr = null;
            try
            {
                // Checks the grease unit key. A missing row becomes config_id 402 with the value
                // '0'.
                bool IsLatest = true;
                string strSql = string.Empty;

                strSql = "select config_id from tbl_mast_sysconfig where config_type={0} and config_key={1};"; ;
                strSql = string.Format(strSql,
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.GreaseUnit.GetHashCode());
                dr = ExecuteReader(strSql);
                if (dr.Read()) { IsLatest = false; }
                dr.Close();

                if (IsLatest)
                {
                    strSql = "insert into tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({0},{1},{2},'{3}',{4});";
                    strSql = string.Format(strSql, "402",
                        SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                        SysConfigBusinessLogic.DefaultSettings.GreaseUnit.GetHashCode(),
                        "0", true);
                }
                else
                {
                    strSql = string.Empty;
                }

                return strSql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Insert_SystemSetting_GreaseUnit_2016June02()");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }
        /// <summary>
        ///  Insert the following System Configuration Settings for Amount of Grease used per half stroke
        /// </summary>
        string Insert_SystemSetting_AmountGreaseHalfStroke_2016June02()
        {
            IDataReader dr = null;
            try
            {
                // Checks the grease-per-half-stroke key. A missing row becomes config_id 403 with
                // the value '0'.
                bool IsLatest = true;
                string strSql = string.Empty;

                strSql = "select config_id from tbl_mast_sysconfig where config_type={0} and config_key={1};"; ;
                strSql = string.Format(strSql,
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.AmountGreaseHalfStroke.GetHashCode());
                dr = ExecuteReader(strSql);
                if (dr.Read()) { IsLatest = false; }
                dr.Close();

                if (IsLatest)
                {
                    strSql = "insert into tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({0},{1},{2},'{3}',{4});";
                    strSql = string.Format(strSql, "403",
                        SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                        SysConfigBusinessLogic.DefaultSettings.AmountGreaseHalfStroke.GetHashCode(),
                        "0", true);
                }
                else
                {
                    strSql = string.Empty;
                }

                return strSql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Insert_SystemSetting_AmountGreaseHalfStroke_2016June02()");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }
        /// <summary>
        ///  Insert the following System Configuration Settings for Bearing Unit
        /// </summary>
        string Insert_SystemSetting_BearingUnit_2019May7()
        {
            IDataReader dr = null;
            try
            {
                // Checks the bearing unit key. A missing row becomes config_id 546 with the value
                // '0'.
                bool IsLatest = true;
                string strSql = string.Empty;

                strSql = "select config_id from tbl_mast_sysconfig where config_type={0} and config_key={1};"; ;
                strSql = string.Format(strSql,
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.BearingUnit.GetHashCode());
                dr = ExecuteReader(strSql);
                if (dr.Read()) { IsLatest = false; }
                dr.Close();

                if (IsLatest)
                {
                    strSql = "insert into tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({0},{1},{2},'{3}',{4});";
                    strSql = string.Format(strSql, "546",
                        SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                        SysConfigBusinessLogic.DefaultSettings.BearingUnit.GetHashCode(),
                        "0", true);
                }
                else
                {
                    strSql = string.Empty;
                }

                return strSql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Insert_SystemSetting_BearingUnit_2009May7()");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }
        string Insert_SystemSetting_FrequencyUnits_2017November14()
        {
            IDataReader dr = null;
            try
            {
                // Checks the frequency unit key. A missing row becomes config_id 545 with the
                // value '0'.
                bool IsLatest = true;
                string strSql = string.Empty;

                strSql = "select config_id from tbl_mast_sysconfig where config_type={0} and config_key={1};"; ;
                strSql = string.Format(strSql,
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.FrequencyUnit.GetHashCode());
                dr = ExecuteReader(strSql);
                if (dr.Read()) { IsLatest = false; }
                dr.Close();

                if (IsLatest)
                {
                    strSql = "insert into tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({0},{1},{2},'{3}',{4});";
                    strSql = string.Format(strSql, "545",
                        SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                        SysConfigBusinessLogic.DefaultSettings.FrequencyUnit.GetHashCode(),
                        "0", true);
                }
                else
                {
                    strSql = string.Empty;
                }

                return strSql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Insert_SystemSetting_FrequencyUnits_2017November14()");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }
        #endregion

        #region Insert_SystemSetting_LUBExpertMode_2016December08
        /// <summary>
        ///  Insert LUBE EXPERT MODE
        /// </summary>
        string Insert_SystemSetting_LUBExpertMode_2016December08()
        {
            IDataReader dr = null;
            try
            {
                // Checks the expert mode key. A missing row becomes config_id 544 with the value
                // '0'.
                bool IsLatest = true;
                string strSql = string.Empty;

                strSql = "select config_id from tbl_mast_sysconfig where config_type={0} and config_key={1};"; ;
                strSql = string.Format(strSql,
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.LUBExpertMode.GetHashCode());
                dr = ExecuteReader(strSql);
                if (dr.Read()) { IsLatest = false; }
                dr.Close();

                if (IsLatest)
                {
                    strSql = "insert into tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({0},{1},{2},'{3}',{4});";
                    strSql = string.Format(strSql, "544",
                        SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                        SysConfigBusinessLogic.DefaultSettings.LUBExpertMode.GetHashCode(),
                        "0", true);
                }
                else
                {
                    strSql = string.Empty;
                }

                return strSql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Insert_SystemSetting_LUBExpertMode_2016December08()");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }
        #endregion

        #region Insert_SystemSetting_AccelerationUnit_2012July09
        /// <summary>
        ///  Insert the following System Configuration Settings for Acceleration Unit
        /// </summary>
        string Insert_SystemSetting_AccelerationUnit_2012July09()
        {
            IDataReader dr = null;
            try
            {
                // Checks the acceleration unit key. A missing row becomes config_id 401 with the
                // value '0'.
                bool IsLatest = true;
                string strSql = string.Empty;

                strSql = "select config_id from tbl_mast_sysconfig where config_type={0} and config_key={1};"; ;
                strSql = string.Format(strSql,
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.AccelerationUnit.GetHashCode());
                dr = ExecuteReader(strSql);
                if (dr.Read()) { IsLatest = false; }
                dr.Close();

                if (IsLatest)
                {
                    strSql = "insert into tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({0},{1},{2},'{3}',{4});";
                    strSql = string.Format(strSql, "401",
                        SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                        SysConfigBusinessLogic.DefaultSettings.AccelerationUnit.GetHashCode(),
                        "0", true);
                }
                else
                {
                    strSql = string.Empty;
                }

                return strSql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Insert_SystemSetting_AccelerationUnit_2012July09()");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }

        #endregion

        #region Add_and_Change_Columns_for_Accelero_Temp_Humidity_US_CategoryDetail_2012January17
        /// <summary>
        /// Fixed Bug_ID 2062, 2066 & 2067:  Add new Columns to the trending system settings table, USCategory tables
        /// Add Humidity Columns as well
        /// </summary>
        /// <returns></returns>
        string Add_and_Change_Columns_for_Accelero_Temp_Humidity_US_CategoryDetail_2012January17()
        {
            try
            {
                // Replaces the graph settings as a whole. One DELETE removes config types 2
                // through 5, then one INSERT is added per resource entry whose type is one of the
                // four static-trending graph types. Because the DELETE is the first statement of
                // the same script, the reinserted rows never collide with their old config_id or
                // type and key pair. Resource entries of any other type are ignored.
                string strsql = string.Empty;

                #region Delete existing Controls for the Following Types
                strsql += string.Format("delete from tbl_mast_sysconfig where config_type=2 or config_type=3 or config_type=4 or config_type=5;");
                #endregion

                #region Create new Controls for the Following Types
                List<SysConfig> SysConfigList = new List<SysConfig>();
                //Always deserialize your resource files back into an object to generate your SQL scripts
                System.IO.Stream xml = null;
                // The embedded SystemConfig resource holds XML for a List<SysConfig>. The
                // serializer reads it from a MemoryStream over the resource bytes, so the stored
                // defaults are whatever that resource contains.
                XmlSerializer xmlSer = new XmlSerializer(SysConfigList.GetType());
                xml = new MemoryStream(UltraWave_Suite.Properties.Resources.SystemConfig);
                SysConfigList = (List<SysConfig>)xmlSer.Deserialize(xml);

                //Insert new Controls for the Following Types
                for (int ctr = 0; ctr < SysConfigList.Count; ctr++)
                {
                    if (SysConfigList[ctr].SysConfigTypeID == SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode()
                        || SysConfigList[ctr].SysConfigTypeID == SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayOne.GetHashCode()
                        || SysConfigList[ctr].SysConfigTypeID == SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayTwo.GetHashCode()
                        || SysConfigList[ctr].SysConfigTypeID == SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayThree.GetHashCode())
                    {
                        // These inserts leave out the active column, so its column default of true
                        // applies.
                        strsql += string.Format("insert into tbl_mast_sysconfig (config_id, config_type, config_key, config_value) values ({0},{1},{2},'{3}');", SysConfigList[ctr].SysConfigID, SysConfigList[ctr].SysConfigTypeID, SysConfigList[ctr].SysConfigSettingID, SysConfigList[ctr].ConfigValue);
                    }
                }
                #endregion

                return strsql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "System_Setting_Change_2009Aug12()");
            }
        }

        /// <summary>
        /// Fixed  Bug-ID 2128:  Moving Temperature, Humidity, Humidity Dry Temeprature and RPM and MFL Graph in a Separate Graph
        /// </summary>
        /// <returns></returns>
        string Modify_Graph_Settings_For_LubeSense_2016July07()
        {
            // Produces the same script as the preceding method: delete config types 2 to 5, then
            // reinsert the four graph types from the embedded resource. Running it brings the
            // database in line with the resource as it stands when the step runs.
            try
            {
                string strsql = string.Empty;

                #region Delete existing Controls for the Following Types
                strsql += string.Format("delete from tbl_mast_sysconfig where config_type=2 or config_type=3 or config_type=4 or config_type=5;");
                #endregion

                #region Create new Controls for the Following Types
                List<SysConfig> SysConfigList = new List<SysConfig>();
                //Always deserialize your resource files back into an object to generate your SQL scripts
                System.IO.Stream xml = null;
                XmlSerializer xmlSer = new XmlSerializer(SysConfigList.GetType());
                xml = new MemoryStream(UltraWave_Suite.Properties.Resources.SystemConfig);
                SysConfigList = (List<SysConfig>)xmlSer.Deserialize(xml);

                //Insert new Controls for the Following Types
                for (int ctr = 0; ctr < SysConfigList.Count; ctr++)
                {
                    if (SysConfigList[ctr].SysConfigTypeID == SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode()
                        || SysConfigList[ctr].SysConfigTypeID == SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayOne.GetHashCode()
                        || SysConfigList[ctr].SysConfigTypeID == SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayTwo.GetHashCode()
                        || SysConfigList[ctr].SysConfigTypeID == SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayThree.GetHashCode())
                    {
                        strsql += string.Format("insert into tbl_mast_sysconfig (config_id, config_type, config_key, config_value) values ({0},{1},{2},'{3}');", SysConfigList[ctr].SysConfigID, SysConfigList[ctr].SysConfigTypeID, SysConfigList[ctr].SysConfigSettingID, SysConfigList[ctr].ConfigValue);
                    }
                }
                #endregion

                return strsql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "System_Setting_Change_2009Aug12()");
            }
        }

        string Insert_SystemSetting_DatabaseDeviceType_2019November27()
        {
            IDataReader dr = null;
            try
            {
                // Checks three Default_Settings keys one after another and builds an INSERT only
                // for those that are missing. The device type becomes id 547 with the SDT270_mk2
                // code. The time-domain and FFT preview flags become ids 548 and 549 with the text
                // False, which is what false.ToString() yields. If all three rows exist, the
                // result is empty. Each reader is closed before the next query reuses dr.
                string strSql = string.Empty;
                string strQuery;

                #region DatabaseDeviceType
                strQuery = "select config_id from tbl_mast_sysconfig where config_type={0} and config_key={1};";
                strQuery = string.Format(strQuery,
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.DatabaseDeviceType.GetHashCode());
                dr = ExecuteReader(strQuery);
                // The first block assigns rather than appends; strSql is still empty at this
                // point, so nothing is lost.
                if (!dr.Read())
                {
                    strSql = "insert into tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({0},{1},{2},'{3}',{4});";
                    strSql = string.Format(strSql, "547",
                        SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                        SysConfigBusinessLogic.DefaultSettings.DatabaseDeviceType.GetHashCode(),
                        BLShared.DeviceType.SDT270_mk2.GetHashCode().ToString(), true);
                }
                dr.Close();
                #endregion
                #region TimeDomainPreview
                strQuery = "select config_id from tbl_mast_sysconfig where config_type={0} and config_key={1};"; ;
                strQuery = string.Format(strQuery,
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.TimeDomainPreview.GetHashCode());
                dr = ExecuteReader(strQuery);
                if (!dr.Read())
                {
                    // strQuery is reused for the INSERT text and then appended to strSql. It is
                    // only appended when the row was missing.
                    strQuery = "insert into tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({0},{1},{2},'{3}',{4});";
                    strQuery = string.Format(strQuery, "548",
                        SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                        SysConfigBusinessLogic.DefaultSettings.TimeDomainPreview.GetHashCode(),
                        false.ToString(), true);
                    strSql += strQuery;
                }
                dr.Close();
                #endregion
                #region FFTPReview
                strQuery = "select config_id from tbl_mast_sysconfig where config_type={0} and config_key={1};"; ;
                strQuery = string.Format(strQuery,
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.FFTPreview.GetHashCode());
                dr = ExecuteReader(strQuery);
                if (!dr.Read())
                {
                    strQuery = "insert into tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({0},{1},{2},'{3}',{4});";
                    strQuery = string.Format(strQuery, "549",
                        SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                        SysConfigBusinessLogic.DefaultSettings.FFTPreview.GetHashCode(),
                        false.ToString(), true);
                    strSql += strQuery;
                }
                dr.Close();
                #endregion
                return strSql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Insert_SystemSetting_DatabaseDeviceType_2019November27()");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }
        /// <summary>
        /// Returns one INSERT for the given setting under the supplied config_id, or an empty
        /// string when a row with the same config_type and config_key already exists. In that case
        /// the existing row's id and value stay as they are. Nothing is executed here. For example,
        /// id 560 with the value Arial gives values(560,&lt;type&gt;,&lt;key&gt;,'Arial',True).
        /// </summary>
        string InsertSysConfig(int _configID, SysConfig _Sysconfig)
        {
            string strSql = string.Empty;
            IDataReader dr = null;
            try
            {
                string strQuery = "select config_id from tbl_mast_sysconfig where config_type={0} and config_key={1};";
                strQuery = string.Format(strQuery,
                    _Sysconfig.SysConfigTypeID,
                    _Sysconfig.SysConfigSettingID);
                dr = ExecuteReader(strQuery);
                // No row for the type and key pair means the setting is new, so the insert text is
                // built.
                if (!dr.Read())
                {
                    strSql = "insert into tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({0},{1},{2},'{3}',{4});";
                    strSql = string.Format(strSql, _configID.ToString(),
                        _Sysconfig.SysConfigTypeID,
                        _Sysconfig.SysConfigSettingID,
                        _Sysconfig.ConfigValue, true);
                }
                dr.Close();

                return strSql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "InsertSysConfig(int _configID, SysConfig _Sysconfig)");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }
        /// <summary>
        /// Deletes every row with config_id 550 or above right away, then rebuilds the graph
        /// defaults as inserts with ids counted up from 550. The counter advances even when
        /// InsertSysConfig returns empty, so each setting keeps a fixed slot. The 78 settings
        /// listed map to ids 550 through 627. A setting whose type and key survive under a lower id
        /// is skipped, and its slot stays unused. The delete runs before the existence checks, so
        /// rows it removed are rebuilt.
        /// </summary>
        string Insert_SystemSetting_GraphSettings_2020November()
        {
            try
            {
                int ConfigID = 550;

                // This runs immediately through ExecuteSQL rather than as part of the returned
                // script. The rows are therefore already gone when the existence checks below run.
                ExecuteSQL(string.Format("delete from tbl_mast_sysconfig where config_id>={0};", ConfigID));
                string strSql = string.Empty;

                //============================= COMMON ====================================
                string tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.DeskBackGroundColor, "White"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.DeskForeGroundColor, "Black"));
                if (tmp != string.Empty) { strSql += tmp; }

                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.GraphForeGroundColor, "Black"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.LabelFont, "Arial"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.LabelBold, ""));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.LabelItalic, ""));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.LabelUnderline, ""));
                if (tmp != string.Empty) { strSql += tmp; }

                // -----------------------------

                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSPointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSPointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactPointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakPointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }

                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSPointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakPointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactPointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSPointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }

                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValuePointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValuePointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValuePointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValuePointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValuePointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }

                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSPointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSPointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactPointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakPointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyPointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }

                // --------------------- TimeDomain ---------------------------
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor, "White"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor, "Black"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor, "White"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor, "Black"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Color, "DodgerBlue"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line2Color, "IndianRed"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue, ""));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelFont, "Arial"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelBold, ""));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic, ""));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline, ""));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Style, LineType.ThinSolid.ToString()));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyle, PointType.Dot.ToString()));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }

                // --------------------- FrequencyDomain ---------------------------
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor, "White"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor, "Black"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor, "White"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor, "Black"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Color, "DodgerBlue"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line2Color, "IndianRed"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue, ""));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelFont, "Arial"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelBold, ""));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic, ""));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline, ""));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Style, LineType.ThinSolid.ToString()));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyle, PointType.Dot.ToString()));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }

                // --------------------- InitialTimeDomain ---------------------------
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor, "White"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor, "Black"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor, "White"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor, "Black"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Color, "IndianRed"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line2Color, "DeepSkyBlue"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue, ""));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelFont, "Arial"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelBold, ""));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic, ""));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline, ""));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Style, LineType.ThinSolid.ToString()));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyle, PointType.Dot.ToString()));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line2Style, LineType.ThinSolid.ToString()));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line2PointStyle, PointType.Dot.ToString()));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line2PointStyleSize, "1"));
                if (tmp != string.Empty) { strSql += tmp; }

                // --------------------- ExportGraph ---------------------------
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults, SysConfigBusinessLogic.ExportGraphDefaults.ExportType, Gigasoft.ProEssentials.Enums.ExportTypeDef.Png.ToString()));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults, SysConfigBusinessLogic.ExportGraphDefaults.ExportDestination, Gigasoft.ProEssentials.Enums.ExportDestDef.Clipboard.ToString()));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults, SysConfigBusinessLogic.ExportGraphDefaults.ExportFileDef, ""));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults, SysConfigBusinessLogic.ExportGraphDefaults.ExportSizeDef, Gigasoft.ProEssentials.Enums.ExportSizeDef.NoSizeOrPixel.ToString()));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults, SysConfigBusinessLogic.ExportGraphDefaults.ExportWidth, "1280"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults, SysConfigBusinessLogic.ExportGraphDefaults.ExportHeight, "768"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults, SysConfigBusinessLogic.ExportGraphDefaults.ExportDpi, "300"));
                if (tmp != string.Empty) { strSql += tmp; }
                tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults, SysConfigBusinessLogic.ExportGraphDefaults.ExportLargeFont, "1"));
                if (tmp != string.Empty) { strSql += tmp; }

                // Only the collected INSERT text is returned. VersionUpdate appends the update
                // script and runs both together.
                return strSql;

            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Insert_SystemSetting_GraphSettings_2020November()");
            }
        }
        /// <summary>
        /// Returns the highest config_id in the table, or null when the table has no rows. Callers
        /// add one to get the next id: with a highest id of 627, the next row gets 628.
        /// </summary>
        int? GetLastConfigId()
        {
            int? ConfigID = null;
            IDataReader dr = null;
            try
            {
                // Descending order with limit 1 returns the single largest id without reading the
                // other rows.
                string strSql = "select config_id from tbl_mast_sysconfig order by config_id desc limit 1;";
                dr = ExecuteReader(strSql); if (dr.Read()) { ConfigID = System.Convert.ToInt32(dr["config_id"].ToString()); } dr.Close();
                return ConfigID;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "GetLastConfigId");
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }
        /// <summary>
        /// Appends one QuickStyle default, LightInset, for each of the static trending,
        /// time-domain, frequency-domain and initial baseline types, using ids that follow the
        /// current maximum. An empty table gives an empty result. As in the earlier graph helper,
        /// an insert is skipped when its type and key already exist, while the id counter still
        /// advances.
        /// </summary>
        string Insert_SystemSetting_GraphSettings_2022May()
        {
            try
            {
                string strSql = string.Empty;

                int? LastConfigID = GetLastConfigId();
                if (LastConfigID.HasValue)
                {
                    int ConfigID = Convert.ToInt32(LastConfigID)+1;

                    ExecuteSQL(string.Format("delete from tbl_mast_sysconfig where config_id>={0};", ConfigID));

                    //============================= COMMON ====================================
                    string tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.QuickStyle, QuickStyle.LightInset.ToString()));
                    if (tmp != string.Empty) { strSql += tmp; }

                    // --------------------- TimeDomain ---------------------------
                    tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.QuickStyle, QuickStyle.LightInset.ToString()));
                    if (tmp != string.Empty) { strSql += tmp; }

                    // --------------------- FrequencyDomain ---------------------------
                    tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.QuickStyle, QuickStyle.LightInset.ToString()));
                    if (tmp != string.Empty) { strSql += tmp; }

                    // --------------------- InitialTimeDomain ---------------------------
                    tmp = InsertSysConfig(ConfigID++, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.QuickStyle, QuickStyle.LightInset.ToString()));
                    if (tmp != string.Empty) { strSql += tmp; }

                }
                return strSql;

            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Insert_SystemSetting_GraphSettings_2020November()");
            }
        }
        /// <summary>
        /// Returns one UPDATE for a setting's value, keyed by type and key and ending with a
        /// newline. A missing row makes it a no-op, and no row is inserted. No existence check or
        /// database access happens here.
        /// </summary>
        string UpdateSysConfig(SysConfig _Sysconfig)
        {
            return string.Format("update tbl_mast_sysconfig set config_value='{0}' where config_type={1} and config_key={2};\n",
                               _Sysconfig.ConfigValue, _Sysconfig.SysConfigTypeID.GetHashCode(), _Sysconfig.SysConfigSettingID.GetHashCode());
        }
        /// <summary>
        /// Sets the main graph's styles to ThinSolid lines and Dot points. That is the X axis style
        /// plus a point style and a line style for each of eighteen series, 37 statements in all.
        /// Rows that do not exist are left out silently by the database.
        /// </summary>
        string Update_SystemSetting_GraphSettings_2020November()
        {
            try
            {
                string strSql = string.Empty;

                //** MAIN -----------------------------------
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.XAxisStyle, LineType.ThinSolid.ToString()));

                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSPointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSLineStyle, LineType.ThinSolid.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSPointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSLineStyle, LineType.ThinSolid.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakPointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakLineStyle, LineType.ThinSolid.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactPointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactLineStyle, LineType.ThinSolid.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSPointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSLineStyle, LineType.ThinSolid.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSPointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSLineStyle, LineType.ThinSolid.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakPointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakLineStyle, LineType.ThinSolid.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactPointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactLineStyle, LineType.ThinSolid.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyPointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyLineStyle, LineType.ThinSolid.ToString()));

                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSPointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSLineStyle, LineType.ThinSolid.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakPointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakLineStyle, LineType.ThinSolid.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactPointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactLineStyle, LineType.ThinSolid.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSPointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSLineStyle, LineType.ThinSolid.ToString()));

                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValuePointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValueLineStyle, LineType.ThinSolid.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValuePointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValueLineStyle, LineType.ThinSolid.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValuePointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValueLineStyle, LineType.ThinSolid.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValuePointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValueLineStyle, LineType.ThinSolid.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValuePointStyle, PointType.Dot.ToString()));
                strSql += UpdateSysConfig(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValueLineStyle, LineType.ThinSolid.ToString()));

                return strSql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Update_SystemSetting_GraphSettings_2020November()");
            }
        }

        /// <summary>
        /// Returns an INSERT storing True for the interval compliance KPI flag under the next id
        /// after the current maximum. It returns an empty string when the table is empty or the row
        /// already exists. There is no catch here, so lookup errors surface as their original
        /// exception.
        /// </summary>
        string Insert_ShowIntervalComplianceKPI_February2024()
        {
            string strSql = string.Empty;

            int? LastConfigID = GetLastConfigId();
            if (LastConfigID.HasValue)
            {
                int ConfigID = Convert.ToInt32(LastConfigID) + 1;
                strSql = InsertSysConfig(ConfigID, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Default_Settings, SysConfigBusinessLogic.DefaultSettings.ShowIntervalComplianceKPI, "True"));
            }
            return strSql;
        }

        /// <summary>
        /// Unlike the upgrade helpers, this method runs its own script. It takes the root parent id
        /// from NodeBusinessLogic, builds the insert for the next config_id and returns the result
        /// of AttachAndExecuteSQL. It returns false without touching the database when the table is
        /// empty. When the row already exists, InsertSysConfig yields an empty string, and that
        /// empty text is what gets passed on.
        /// </summary>
        public bool Insert_DatabaseRootID_March2025()
        {
            try
            {
                string strSql = string.Empty;

                int? LastConfigID = GetLastConfigId();
                if (LastConfigID.HasValue)
                {
                    int ConfigID = Convert.ToInt32(LastConfigID) + 1;
                    NodeBusinessLogic NodeBL = new NodeBusinessLogic();
                    // The root id is stored as its string form in config_value.
                    string RootID = NodeBL.RootParentID().ToString();
                    strSql = InsertSysConfig(ConfigID, new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Default_Settings, SysConfigBusinessLogic.DefaultSettings.DatabaseRootID, RootID));
                    return AttachAndExecuteSQL(strSql);
                }
                return false;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Insert_DatabaseRootID_March2025");
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Reset the graph settings to prepare the database for an import
        /// </summary>
        /// <param name="_Schema">database to be reset</param>
        /// <param name="_dbVersion">database version of the UAS editor</param>
        public void Reset_SystemSetting_GraphSettings_2020November(string _Schema, int _dbVersion)
        {
            try
            {
                // Writes _dbVersion into the row with config_type 0 and config_key 8 of the named
                // schema. The table is qualified with the escaped, quoted schema name, so the
                // session schema plays no part. The number goes into the statement without quotes.
                // A missing row means nothing changes.
                string strSql = string.Format("update \"{0}\".tbl_mast_sysconfig set config_value={1} where config_type=0 and config_key=8;", SqlIdentifier(_Schema), _dbVersion);
                ExecuteSQL(strSql);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Reset_SystemSetting_GraphSettings_2020November()");
            }
        }

        #region IsSchemaNameExists
        public bool IsSchemaNameExists(string schemaname)
        {
            IDataReader dr = null;
            try
            {
                // An empty name returns false without a query. Otherwise the escaped name is
                // compared against information_schema.schemata, so only an exact, case-sensitive
                // match counts. The query text is kept in the shared _sSQL field.
                bool IsSchema = false;
                if (schemaname != string.Empty)
                {
                    _sSQL = "Select schema_name from information_schema.schemata where schema_name='"
                        + SqlLiteral(schemaname) + "';";
                    dr = ExecuteReader(_sSQL);
                    if (dr.Read())
                    {
                        IsSchema = true;
                    }
                    dr.Close();
                }
                return IsSchema;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }
        #endregion

        #region SetSessionSchema
        public bool SetSessionSchema(string SchemaName)
        {
            try
            {
                // Delegates to DAShared and always returns true. A failure surfaces as an
                // SDTException, never as false.
                DAShared.SetSessionSchema(SchemaName);
                return true;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "SetSessionSchema(string SchemaName)");
            }
        }
        #endregion

        #region DropSchemaCascade
        public bool DropSchemaCascade(string SchemaName)
        {
            IDataReader dr = null;
            try
            {
                // CASCADE removes every table, sequence and other object in the schema along with
                // it. IF EXISTS turns a missing schema into a no-op instead of an error. The
                // method returns true unless ExecuteSQL throws.
                string Sql = "DROP SCHEMA IF EXISTS \"" + SqlIdentifier(SchemaName) + "\" cascade;";
                ExecuteSQL(Sql);

                return true;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "DropSchemaCascade(string SchemaName)");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }
        #endregion

        #region IsConfigurationExists
        /// <summary>
        /// Checks whether the System Configuration table exists in the given schema
        /// </summary>
        /// <returns>Configuration Table Status</returns>
        public bool IsConfigurationObjectExists(string SchemaName)
        {
            IDataReader dr = null;
            try
            {
                // Returns true when information_schema lists tbl_mast_sysconfig in the given
                // schema. The device-type and version readers query "schema".tbl_mast_sysconfig
                // directly, which fails for a schema without that table, so SchemaList calls this
                // check first.
                bool IsSystemConfigTable = false;

                string Sql = "Select table_name from information_schema.tables where table_name='tbl_mast_sysconfig' and table_schema='"
                    + SqlLiteral(SchemaName) + "';";
                dr = ExecuteReader(Sql);
                if (dr.Read()) { IsSystemConfigTable = true; }

                return IsSystemConfigTable;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "IsConfigurationObjectExists(string SchemaName)");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }

        }
        public bool IsConfigurationObjectExists()
        {
            try
            {
                // Applies the same check to DAShared.SessionSchema.
                return IsConfigurationObjectExists(DAShared.SessionSchema);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "IsConfigurationExists()");
            }
        }
        #endregion

        #region IsSDT340DataFolder

        public bool IsSDT340DataFolder(string SchemaName)
        {
            // True only when the schema's stored device type parses to the SDT340 code. A missing
            // row or an unreadable value counts as SDT270_mk2 and so gives false.
            return GetSchemaDeviceType(SchemaName) == BLShared.DeviceType.SDT340;
        }

        public bool IsSRLDataFolder(string SchemaName)
        {
            // True only when the stored device type is the OnGuard code. The same fallbacks to
            // SDT270_mk2 apply.
            return GetSchemaDeviceType(SchemaName) == BLShared.DeviceType.OnGuard;
        }

        public BLShared.DeviceType GetSchemaDeviceType(string SchemaName)
        {
            // Starts from the SDT270_mk2 code, so a missing row or an empty value falls back to
            // that device type.
            int deviceType = BLShared.DeviceType.SDT270_mk2.GetHashCode();

            IDataReader dr = null;
            try
            {
                string Sql = string.Format("Select config_value from \"{0}\".tbl_mast_sysconfig where config_type={1} and config_key={2};",
                    SqlIdentifier(SchemaName), SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(), SysConfigBusinessLogic.DefaultSettings.DatabaseDeviceType.GetHashCode());

                dr = ExecuteReader(Sql);
                if (dr.Read())
                {
                    if (dr["config_value"].ToString().Length > 0)
                    {
                        // int.TryParse sets the out variable to 0 when parsing fails, so the
                        // default has to be assigned again. Without this line, a value like abc
                        // would be read as code 0.
                        if (!int.TryParse(dr["config_value"].ToString(), out deviceType))
                        {
                            deviceType = BLShared.DeviceType.SDT270_mk2.GetHashCode();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "GetSchemaDeviceType");
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
            // The int is cast to the enum without a range check, so an unlisted number comes back
            // as an unnamed enum value.
            return (BLShared.DeviceType)deviceType;
        }

        public int GetSchemaDatabaseVersion(string SchemaName)
        {
            // Starts from the Initial version code, so a schema with no version row, or an empty
            // value, reports Initial.
            int currentVersion = BLShared.UASVersions.Initial.GetHashCode();

            IDataReader dr = null;
            try
            {
                string Sql = string.Format("Select config_value from \"{0}\".tbl_mast_sysconfig where config_type={1} and config_key={2};",
                    SqlIdentifier(SchemaName), SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(), SysConfigBusinessLogic.DefaultSettings.DatabaseVersion.GetHashCode());

                dr = ExecuteReader(Sql);
                if (dr.Read())
                {
                    if (dr["config_value"].ToString().Length > 0)
                    {
                        // A non-numeric value falls back to the latest version code, unlike the
                        // device-type reader, which falls back to its starting default. TryParse
                        // has already overwritten currentVersion with 0 at this point.
                        if (!int.TryParse(dr["config_value"].ToString(), out currentVersion))
                        {
                            currentVersion = BLShared.LatestVersion.GetHashCode();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "GetSchemaDatabaseVersion");
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
            return currentVersion;
        }

        public List<Schema> SchemaList(List<string> IgnoreList)
        {
            IDataReader dr = null;
            try
            {
                // lSchemaList is the ordered result. LSchemaList, whose name differs only in case,
                // is the unordered working list.
                List<Schema> lSchemaList = new List<Schema>();

                List<Schema> LSchemaList = new List<Schema>();

                string Sql = "SELECT schema_name FROM information_schema.schemata;";

                dr = ExecuteReader(Sql);
                while (dr.Read())
                {
                    string schema_code = dr["schema_name"].ToString();
                    // Names in IgnoreList are skipped, and a SchemaCode already collected is not
                    // added twice.
                    if (!IgnoreList.Contains(schema_code) && !LSchemaList.Exists(s => s.SchemaCode == schema_code))
                    {
                        Schema newSchema = new Schema();
                        newSchema.SchemaCode = schema_code;

                        // extract SN (SHORT NOTATION)
                        if (schema_code.IndexOf("_") >= 0)
                        {
                            // SchemaText keeps everything after the first underscore, so
                            // abc_site_1 becomes site_1. A name without an underscore is used
                            // whole.
                            newSchema.SchemaText = schema_code.Substring(schema_code.IndexOf("_") + 1);
                        }
                        else
                        {
                            newSchema.SchemaText = schema_code;
                        }

                        LSchemaList.Add(newSchema);
                    }
                }
                // The reader is closed before the per-schema lookups below, which open readers of
                // their own.
                dr.Close();

                foreach (Schema schema in LSchemaList)
                {
                    // Device type and version are read only for schemas that contain
                    // tbl_mast_sysconfig. The others keep the values their Schema object had when
                    // it was created.
                    if (IsConfigurationObjectExists(schema.SchemaCode))
                    {
                        schema.DeviceType = GetSchemaDeviceType(schema.SchemaCode);
                        schema.SchemaDatabaseVersion = GetSchemaDatabaseVersion(schema.SchemaCode);
                    }
                }

                // The application's current data folder decides which group comes first, and each
                // group is sorted by SchemaText. A schema with none of the three group flags set
                // does not appear in the result. A schema with more than one flag set appears once
                // in each of its groups.
                if (BLShared.IsSDT340DataFolder)
                {
                    lSchemaList.AddRange(LSchemaList.Where(s => s.GARRALIA340Schema).OrderBy(x => x.SchemaText).ToList());
                    lSchemaList.AddRange(LSchemaList.Where(s => s.GARRALIA2XXSchema).OrderBy(x => x.SchemaText).ToList());
                    lSchemaList.AddRange(LSchemaList.Where(s => s.SRLSchema).OrderBy(x => x.SchemaText).ToList());
                }
                else if (BLShared.IsOnGuardDataFolder)
                {
                    lSchemaList.AddRange(LSchemaList.Where(s => s.SRLSchema).OrderBy(x => x.SchemaText).ToList());
                    lSchemaList.AddRange(LSchemaList.Where(s => s.GARRALIA340Schema).OrderBy(x => x.SchemaText).ToList());
                    lSchemaList.AddRange(LSchemaList.Where(s => s.GARRALIA2XXSchema).OrderBy(x => x.SchemaText).ToList());
                }
                else
                {
                    lSchemaList.AddRange(LSchemaList.Where(s => s.GARRALIA2XXSchema).OrderBy(x => x.SchemaText).ToList());
                    lSchemaList.AddRange(LSchemaList.Where(s => s.GARRALIA340Schema).OrderBy(x => x.SchemaText).ToList());
                    lSchemaList.AddRange(LSchemaList.Where(s => s.SRLSchema).OrderBy(x => x.SchemaText).ToList());
                }

                return lSchemaList;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "SchemaList(List<string> IgnoreList)");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }

        public bool ExistUASLiteSchema()
        {
            IDataReader dr = null;
            bool exists = false;
            try
            {
                // Checks for one fixed schema name. exists is true exactly when the catalogue
                // returned a row.
                string Sql = "SELECT schema_name FROM information_schema.schemata WHERE schema_name = 'uaslite_default';";

                dr = ExecuteReader(Sql);
                exists = dr.Read();
                dr.Close();

                return exists;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "ExistUASLiteSchema()");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }

        #endregion IsSDT340DataFolder

        #region CreateDatabaseObjects
        public bool CreateDatabaseObjects()
        {
            try
            {
                // Runs all four scripts in this order as one ExecuteSQL call. Each script drops
                // its table first, so this resets any existing data. The alarm level script needs
                // tbl_mast_alarmcolors and the sensor script needs tbl_mast_usermaster to exist
                // already, since neither table is created here.
                _sSQL = CreateSysConfig()
                    + CreateAlarmIcons()
                    + CreateAlarmLevels()
                    + CreateUserOwnedSensors();

                ExecuteSQL(_sSQL);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region SaveSystemSettings
        public bool SaveSystemSettings(List<SysConfig> SysConfigList)
        {
            // Builds one INSERT per item with the value escaped, and runs them all in a single
            // ExecuteSQL call. An item whose config_id or type and key pair is already stored is
            // rejected by pk_configuration or uq_configuration. These inserts never update, so
            // existing rows must be removed first, for example with DeleteSystemSettings.
            _sSQL = string.Empty;
            for (int ctr = 0; ctr < SysConfigList.Count; ctr++)
            {
                _sSQL += string.Format("insert into tbl_mast_sysconfig (config_id, config_type, config_key, config_value) values ({0},{1},{2},'{3}');", SysConfigList[ctr].SysConfigID, SysConfigList[ctr].SysConfigTypeID, SysConfigList[ctr].SysConfigSettingID, SqlLiteral(SysConfigList[ctr].ConfigValue));
            }
            try
            {
                ExecuteSQL(_sSQL);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Works like the other overload but keeps only the items whose type equals sysconfigType;
        /// items of other types are ignored.
        /// </summary>
        public bool SaveSystemSettings(List<SysConfig> SysConfigList, SysConfigBusinessLogic.SysConfigTypes sysconfigType)
        {
            _sSQL = string.Empty;
            for (int ctr = 0; ctr < SysConfigList.Count; ctr++)
            {
                if (SysConfigList[ctr].SysConfigTypeID.Value == sysconfigType.GetHashCode())
                {
                    _sSQL += string.Format("insert into tbl_mast_sysconfig (config_id, config_type, config_key, config_value) values ({0},{1},{2},'{3}');",
                        SysConfigList[ctr].SysConfigID, SysConfigList[ctr].SysConfigTypeID, SysConfigList[ctr].SysConfigSettingID, SqlLiteral(SysConfigList[ctr].ConfigValue));
                }
            }
            try
            {
                ExecuteSQL(_sSQL);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool DeleteSystemSettings(SysConfigBusinessLogic.SysConfigTypes sysConfigType)
        {
            _sSQL = string.Empty;
            // Removes every row of one config type, whatever its key.
            _sSQL += string.Format("delete from tbl_mast_sysconfig where config_type={0};", sysConfigType.GetHashCode());
            try
            {
                ExecuteSQL(_sSQL);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool UpdateSystemSettings(List<SysConfig> SysConfigList)
        {
            // Builds one UPDATE per item, keyed by type and key. Only the value changes; config_id
            // stays as stored. Items with no matching row change nothing, and no row is inserted
            // for them.
            _sSQL = string.Empty;
            for (int ctr = 0; ctr < SysConfigList.Count; ctr++)
            {
                _sSQL += string.Format("update tbl_mast_sysconfig set config_value='{0}' where config_type={1} and config_key={2};",
                    SqlLiteral(SysConfigList[ctr].ConfigValue), SysConfigList[ctr].SysConfigTypeID, SysConfigList[ctr].SysConfigSettingID);
            }
            try
            {
                ExecuteSQL(_sSQL);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool UpdateSystemSetting(SysConfig CurrentConfig)
        {
            // Updates a single setting's value. A missing type and key pair changes nothing.
            _sSQL = string.Format("update tbl_mast_sysconfig set config_value='{0}' where config_type={1} and config_key={2};",
                SqlLiteral(CurrentConfig.ConfigValue), CurrentConfig.SysConfigTypeID, CurrentConfig.SysConfigSettingID);
            try
            {
                ExecuteSQL(_sSQL);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool UpdateSystemSetting(SysConfig CurrentConfig, IDbTransaction Trans)
        {
            // Runs inside the caller's transaction. The command is bound to Trans, and the
            // connection is opened only if it is closed and is then left open. Committing, rolling
            // back and closing are up to the caller.
            _sSQL = string.Format("update tbl_mast_sysconfig set config_value='{0}' where config_type={1} and config_key={2};",
                SqlLiteral(CurrentConfig.ConfigValue), CurrentConfig.SysConfigTypeID, CurrentConfig.SysConfigSettingID);

            IDbCommand dbcommand = _Database.GetCommand();
            dbcommand.CommandText = _sSQL;
            dbcommand.Connection = _Database.GetConnection();
            if (dbcommand.Connection.State == ConnectionState.Closed)
            {
                dbcommand.Connection.Open();
            }
            dbcommand.Transaction = Trans;

            try
            {
                dbcommand.ExecuteNonQuery();
                // The verbose log line is written only after the update has succeeded.
                Log.Instance.LogMsg("updated system settings for DB " + _Database.DbType.ToString(), Log.Level.Verbose);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public SysConfig GetSystemSetting(int ConfigTypeID, int ConfigSettingTypeID)
        {
            IDataReader dr = null;
            SysConfig SConfig = null;
            // Returns the matching row as a SysConfig, or null when the type and key pair has no
            // row; uq_configuration allows at most one such row.
            _sSQL = string.Format("select config_id, config_value from tbl_mast_sysconfig where config_type={0} and config_key={1};",
                  ConfigTypeID, ConfigSettingTypeID);
            try
            {
                dr = ExecuteReader(_sSQL);
                if (dr.Read())
                {
                    SConfig = new SysConfig(Convert.ToInt32(dr["config_id"].ToString()), ConfigTypeID, ConfigSettingTypeID, dr["config_value"].ToString());
                }
                dr.Close();

                return SConfig;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        public List<SysConfig> GetSystemSettings(int ConfigTypeID, string _Schema = null)
        {
            IDataReader dr = null;
            List<SysConfig> lisSys = new List<SysConfig>();
            // Without a schema, the table name is unqualified and resolves in the connection's
            // current schema. With a schema, the escaped schema name qualifies it.
            if (_Schema == null)
            {
                _sSQL = string.Format("select config_id, config_key, config_value from tbl_mast_sysconfig where config_type={0};", ConfigTypeID);
            }
            else
            {
                _sSQL = string.Format("select config_id, config_key, config_value from \"{0}\".tbl_mast_sysconfig where config_type={1};", SqlIdentifier(_Schema), ConfigTypeID);
            }
            // The read runs only when MainForm.WaitMutex returns true; otherwise the method
            // returns an empty list without querying. The mutex is released in the finally block,
            // so an exception while reading still frees it.
            if (MainForm.WaitMutex("SystemConfigDataAccess.GetSystemSettings"))
            {
                try
                {
                    dr = ExecuteReader(_sSQL, true);
                    while (dr.Read())
                    {
                        SysConfig SConfig = new SysConfig(Convert.ToInt32(dr["config_id"].ToString()), ConfigTypeID, Convert.ToInt32(dr["config_key"].ToString()), dr["config_value"].ToString());
                        lisSys.Add(SConfig);
                    }

                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                    }
                    MainForm.ReleaseMutex("SystemConfigDataAccess.GetSystemSettings");
                }
            }
            return lisSys;
        }

        public List<SysConfig> GetAllSystemSettings()
        {
            IDataReader dr = null;
            List<SysConfig> lisSys = new List<SysConfig>();
            // Reads every row of every type, with no filter or ordering, so the row order is
            // whatever the database returns.
            _sSQL = "select config_id, config_type, config_key, config_value from tbl_mast_sysconfig;";
            try
            {
                dr = ExecuteReader(_sSQL);
                while (dr.Read())
                {
                    SysConfig SConfig = new SysConfig(Convert.ToInt32(dr["config_id"].ToString()), Convert.ToInt32(dr["config_type"].ToString()), Convert.ToInt32(dr["config_key"].ToString()), dr["config_value"].ToString());
                    lisSys.Add(SConfig);
                }
                dr.Close();

                return lisSys;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }
        #endregion

        #region UpdateAlarmIcon

        private bool UpdateAlarmIcon(string IconKey, byte[] ImageData)
        {

            // Writes the image through command parameters, so the bytes travel as a bytea value
            // instead of SQL text. The command joins _Database.CurrentTransaction, and the
            // connection is closed in the finally block even when the update fails. Only ai_data
            // changes, and a key with no row updates nothing.
            IDbCommand dbcommand = _Database.GetCommand();
            dbcommand.CommandText = "update tbl_mast_alarmicons set ai_data=" + _Database.FormatParameterName("ai_data") + " where ai_key=" + _Database.FormatParameterName("ai_key") + ";";

            dbcommand.Connection = _Database.GetConnection();
            _Database.OpenConnection();
            dbcommand.Transaction = _Database.CurrentTransaction;
            try
            {
                IDataParameter ParamIconKey = _Database.GetParameter();
                ParamIconKey.ParameterName = _Database.FormatParameterName("ai_key");
                ParamIconKey.Value = IconKey;

                IDataParameter ParamData = _Database.GetParameter();
                ParamData.ParameterName = _Database.FormatParameterName("ai_data");
                ParamData.Value = ImageData;

                dbcommand.Parameters.Add(ParamIconKey);
                dbcommand.Parameters.Add(ParamData);

                dbcommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                // The database error is kept as the inner exception under a general message.
                throw new Exception("Error Occured while trying to Save System Image into the Database", ex);
            }
            finally
            {
                _Database.CloseConnection();
            }
        }

        #endregion

        #region VALIDATIONS

        private bool ExistAlarmIcon(int IconID)
        {
            bool IsIcon = false;
            IDataReader dr = null;
            // Reports whether a row with this ai_id exists. There is no catch, so exceptions pass
            // straight to the caller.
            _sSQL = string.Format("select ai_id from tbl_mast_alarmicons where ai_id='{0}';", IconID);
            try
            {
                dr = ExecuteReader(_sSQL);
                IsIcon = dr.Read();
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
            return IsIcon;
        }

        public bool SaveAlarmIcon(int IconID, string IconKey, byte[] ImageData)
        {
            // Inserts the icon only when its id is new. An existing id returns true and leaves the
            // stored key and image unchanged. A new id whose key is already used fails on
            // uq_iconkey. Unlike UpdateAlarmIcon, this command is not bound to
            // _Database.CurrentTransaction.
            if (!ExistAlarmIcon(IconID))
            {
                IDbCommand dbcommand = _Database.GetCommand();
                dbcommand.CommandText = "Insert into tbl_mast_alarmicons (ai_id, ai_key, ai_data) values (" + _Database.FormatParameterName("ai_id") + "," + _Database.FormatParameterName("ai_key") + "," + _Database.FormatParameterName("ai_data") + ")";

                dbcommand.Connection = _Database.GetConnection();
                _Database.OpenConnection();

                try
                {
                    IDataParameter ParamIconID = _Database.GetParameter();
                    ParamIconID.ParameterName = _Database.FormatParameterName("ai_id");
                    ParamIconID.Value = IconID;

                    IDataParameter ParamIconKey = _Database.GetParameter();
                    ParamIconKey.ParameterName = _Database.FormatParameterName("ai_key");
                    ParamIconKey.Value = IconKey;

                    IDataParameter ParamData = _Database.GetParameter();
                    ParamData.ParameterName = _Database.FormatParameterName("ai_data");
                    ParamData.Value = ImageData;

                    dbcommand.Parameters.Add(ParamIconID);
                    dbcommand.Parameters.Add(ParamIconKey);
                    dbcommand.Parameters.Add(ParamData);

                    dbcommand.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    throw new Exception("Error Occured while trying to Save System Image into the Database", ex);
                }
                finally
                {
                    _Database.CloseConnection();
                }
            }
            else { return true; }
        }

        public bool SaveAlarmLevel(string ColorKey, int LevelID, string LevelName)
        {
            IDataReader dr = null;
            int? ColorID = null;
            bool IsValid = false;
            // Resolves the colour key to its al_id in tbl_mast_alarmcolors. An unknown colour
            // returns false and writes nothing.
            _sSQL = string.Format("select al_id from tbl_mast_alarmcolors where al_color='{0}';", SqlLiteral(ColorKey));
            try
            {
                dr = ExecuteReader(_sSQL);
                if (dr.Read())
                {
                    ColorID = Convert.ToInt32(dr["al_id"].ToString());
                }
                dr.Close();

                if (ColorID != null)
                {
                    // If any level already uses this colour, the method returns true without
                    // inserting. Through this method, each colour is linked to at most one level,
                    // and a different LevelID or name for that colour is ignored.
                    _sSQL = string.Format("select al_id from tbl_mast_alarmlevels where al_color='{0}';", ColorID.Value);
                    dr = ExecuteReader(_sSQL);
                    bool IsLevel = dr.Read();
                    dr.Close();

                    if (!IsLevel)
                    {
                        _sSQL = string.Format("insert into tbl_mast_alarmlevels (al_id, al_name, al_color) values({0},'{1}',{2});", LevelID, SqlLiteral(LevelName), ColorID.Value);
                        ExecuteSQL(_sSQL);
                    }
                    IsValid = true;
                }
                return IsValid;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }

        #endregion

        #region MULTI USER VALIDATION

        public bool IsDBAlreadyUsed(string ipAddress)
        {
            IDataReader dr = null;
            try
            {
                // Counts the distinct client addresses among the server's current sessions;
                // count(distinct) ignores null addresses, which local socket connections have.
                // More than one distinct address, for example this machine plus one other, returns
                // true. When no row is read, Count stays null and the comparison with 1 is false.
                string strSql = "select count(distinct client_addr) from pg_stat_activity;";

                int? Count = null;
                dr = ExecuteReader(strSql);
                if (dr.Read())
                {
                    // PostgreSQL names an unaliased count aggregate column count, which is the
                    // name read here.
                    Count = Convert.ToInt32(dr["count"].ToString());
                }

                if (Count > 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "IsDBAlreadyUsed(string ipAddress)");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }

        /// <summary>
        /// used only for GETTING THE CONNECTED MACHINE NAME FOR OLDER VERSION
        /// WHERE IP WAS SAVED INPLACE OF HOSTNAMe
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public bool IsDBAlreadyUsedByIP(string ipAddress)
        {
            IDataReader dr = null;
            try
            {
                if (ipAddress == "localhost") { ipAddress = "127.0.0.1"; }
                string strSql = "select count(distinct client_addr) from pg_stat_activity;";

                int? Count = null;
                dr = ExecuteReader(strSql);
                if (dr.Read())
                {
                    Count = Convert.ToInt32(dr["count"].ToString());
                }

                // Two or more distinct client addresses return true. Zero or one, or no row at
                // all, return false.
                if (Count > 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "IsDBAlreadyUsed(string ipAddress)");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }


        public List<string> GetMachinesNameConnectedToDb()
        {
            List<string> names = new List<string>();

            IDataReader dr = null;
            try
            {
                // Turns each distinct client address into a host name. Empty values, which come
                // from the null addresses of local socket sessions, and IPv6 text containing ::
                // are skipped.
                string strSql = "select distinct client_addr from pg_stat_activity;";

                dr = ExecuteReader(strSql);
                while (dr.Read())
                {
                    string hostName = "";
                    string client_addr = dr["client_addr"].ToString();

                    if (client_addr.Length > 0 && !client_addr.Contains("::"))
                    {
                        // A loopback client is the database host itself, so the server host name
                        // from the current connection settings is used instead of a lookup.
                        if (client_addr == "127.0.0.1")
                        {
                            hostName = DAShared.GetDBConnection().ServerHost;
                        }
                        else
                        {
                            // Reverse DNS lookup of the address. A lookup failure throws and is
                            // wrapped in an SDTException, which ends the whole call rather than
                            // skipping that one address.
                            hostName = Dns.GetHostByAddress(client_addr).HostName;
                        }

                        names.Add(hostName);
                    }
                }
                return names;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "GetMachinesNameConnectedToDb()");
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }

        #endregion
        public void ConvertUASLite(string _SchemaName)
        {
            IDbTransaction Trans = null;
            try
            {
                // Rewrites the named schema's settings in one transaction. It sets the stored
                // database version to the code of the fk-grease-constraint version, then inserts
                // the device type as SDT340 and both preview flags as True. These use ids 547, 548
                // and 549, the same ids as the device-type upgrade helper. If any statement fails,
                // for example because one of those ids or type and key pairs already exists, all
                // four are rolled back together and the exception is rethrown.
                IDbCommand dbcommand = _Database.GetCommand();
                dbcommand.Connection = _Database.GetConnection();
                if (dbcommand.Connection.State == ConnectionState.Closed)
                {
                    dbcommand.Connection.Open();
                }

                // The transaction is obtained after the connection is open, and it is set on the
                // command before any statement runs.
                Trans = _Database.GetTransaction();
                dbcommand.Transaction = Trans;

                // The version code goes in unquoted, and every table name is qualified with the
                // escaped schema name, so the connection's current schema is not used.
                string Sql = "update \"{0}\".tbl_mast_sysconfig set config_value={1} where config_type={2} and config_key={3};";
                Sql = string.Format(Sql, SqlIdentifier(_SchemaName), BLShared.UASVersions.Add_fk_grease_constraint_2018April30.GetHashCode(),
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(), SysConfigBusinessLogic.DefaultSettings.DatabaseVersion.GetHashCode());
                dbcommand.CommandText = Sql;
                dbcommand.ExecuteNonQuery();

                Sql = "insert into \"{0}\".tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({1},{2},{3},'{4}',{5});";
                Sql = string.Format(Sql, SqlIdentifier(_SchemaName),
                    "547",
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.DatabaseDeviceType.GetHashCode(),
                    BLShared.DeviceType.SDT340.GetHashCode().ToString(), true);
                dbcommand.CommandText = Sql;
                dbcommand.ExecuteNonQuery();

                Sql = "insert into \"{0}\".tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({1},{2},{3},'{4}',{5});";
                Sql = string.Format(Sql, SqlIdentifier(_SchemaName),
                    "548",
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.TimeDomainPreview.GetHashCode(),
                    "True", true);
                dbcommand.CommandText = Sql;
                dbcommand.ExecuteNonQuery();

                Sql = "insert into \"{0}\".tbl_mast_sysconfig (config_id,config_type,config_key,config_value,active) values({1},{2},{3},'{4}',{5});";
                Sql = string.Format(Sql, SqlIdentifier(_SchemaName),
                    "549",
                    SysConfigBusinessLogic.SysConfigTypes.Default_Settings.GetHashCode(),
                    SysConfigBusinessLogic.DefaultSettings.FFTPreview.GetHashCode(),
                    "True", true);
                dbcommand.CommandText = Sql;
                dbcommand.ExecuteNonQuery();

                Trans.Commit();
            }
            catch (Exception ex)
            {
                if (Trans != null)
                {
                    Trans.Rollback();
                }
                throw ex;
            }
            finally
            {
                // The connection is closed after the commit or rollback in every case.
                _Database.GetConnection().Close();
            }
        }
    }
}
