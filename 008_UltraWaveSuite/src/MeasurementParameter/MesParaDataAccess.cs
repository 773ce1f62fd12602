/*
 * Reads and writes tbl_mast_measurepara, a PostgreSQL table that stores measurement-display
 * settings as key, option and value triples. The para_key of a row says which setting it holds,
 * para_option holds a numeric choice such as All or Selected, and para_value holds a comma-joined
 * list or plain text. Setup calls CreateDatabaseObjects and then InsertDefaultParameters. Upgrades
 * call VersionUpdate, whose private helpers only build SQL, and that SQL runs only when a helper
 * returns something. The general settings and the archive-limit row are saved and loaded through
 * separate method pairs, and the general save leaves the archive row in place.
 */
using System;
using UltraWave_Suite.Database;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.MeasurementParameter
{
    public class MesParaDataAccess : DataAccess
    {
        #region Private Variables
        /// <summary>
        /// Scratch buffer for the SQL text that each public method builds. Every method assigns it
        /// before running it, so nothing carries over from one call to the next.
        /// </summary>
        string _sSQL = string.Empty;
        #endregion Private Variables

        #region EscapeSqlValue
        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' literal in the built SQL; for
        /// example, a'b becomes a''b. Null comes back as null, and string.Format writes that as the
        /// empty literal ''.
        /// </summary>
        static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion EscapeSqlValue

        #region Database Objects

        #region CreateMeasurePara
        /// <summary>
        /// Returns the drop-then-create SQL without running it, and running that SQL wipes every
        /// stored row. The table is dropped before the sequence because the para_id default refers
        /// to the sequence, and PostgreSQL will not drop a sequence that a column default still
        /// uses. For the same reason, the create part makes the sequence first.
        /// </summary>
        string CreateMeasurePara()
        {
            string sSQLDrops =
                @"DROP TABLE IF EXISTS tbl_mast_measurepara;
                                DROP SEQUENCE IF EXISTS seq_measurepara;";

            // para_value is 500 characters wide, the same width that the upgrade check below
            // compares against.
            string sSQLCreates =
                @"CREATE SEQUENCE seq_measurepara 
                                  INCREMENT 1 
                                  MINVALUE 1 
                                  MAXVALUE 9223372036854775807 
                                  START 1 
                                  CACHE 1;
                                ALTER TABLE seq_measurepara OWNER TO postgres;

                                CREATE TABLE tbl_mast_measurepara (
                                    para_id integer NOT NULL DEFAULT nextval('seq_measurepara'::regclass), 
                                    para_option smallint NOT NULL,
                                    para_value character varying(500) NOT NULL, 
                                    para_key smallint NOT NULL, 

                                    uid uuid, active boolean DEFAULT true, 
	
                                CONSTRAINT pk_measurepara PRIMARY KEY (para_id))WITH (OIDS=FALSE);
                                ALTER TABLE tbl_mast_measurepara OWNER TO postgres;";


            // The drops come first, so running the script again replaces the existing table
            // instead of failing on CREATE.
            return sSQLDrops + sSQLCreates;
        }
        #endregion CreateMeasurePara

        /// <summary>
        /// Lists the one constraint this table must have: the primary key on para_id, matching
        /// pk_measurepara in the create script and placed under DAShared.CurrentSchema.
        /// </summary>
        public System.Collections.Generic.List<TableConstraint> GetAllMandatoryConstraints()
        {
            return new System.Collections.Generic.List<TableConstraint>
        {
            new TableConstraint(DAShared.CurrentSchema, "tbl_mast_measurepara", "pk_measurepara", TableConstraint.ConstraintType.PrimaryKey, "para_id")
        };
        }

        #region Version Updates
        #region Make_MeasurePara_Global_2009May27
        /// <summary>
        /// If the table in the session schema still has a node_id column, returns SQL that drops
        /// the column, deletes every row and reinserts the defaults. Otherwise it returns an empty
        /// string, so VersionUpdate runs nothing. Any failure is rethrown as an SDTException that
        /// names this class and method.
        /// </summary>
        string Make_MeasurePara_Global_2009May27()
        {
            System.Data.IDataReader myreader = null;
            try
            {
                string sSQL = string.Empty;

                // Only the existence of the column matters: Read() returns true when
                // information_schema has a row for it.
                myreader = base.ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='tbl_mast_measurepara' and table_schema='" + DAShared.SessionSchema + "' and column_name='node_id';");

                if (myreader.Read())
                {
                    sSQL = "ALTER TABLE tbl_mast_measurepara DROP COLUMN node_id;delete from tbl_mast_measurepara;";
                    sSQL += InsertDefaultData();  // DB schema changed, so insert defaults
                }
                myreader.Close();

                return sSQL;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "MesParaDataAccess", "Make_MeasurePara_Global_2009May27()");
            }
            finally
            {
                if (myreader != null)
                    myreader.Close();
            }
        }
        #endregion Make_MeasurePara_Global_2009May27

        #region InsertDefaultData
        /// <summary>
        /// Builds, without running, SQL that first deletes every row, the archive limit included.
        /// It then inserts one default row per para_key, each with para_option 1 and a
        /// comma-separated list of column names. InsertDefaultParameters and both data-changing
        /// upgrade paths in VersionUpdate use this, so editing these rows changes what all of them
        /// write.
        /// </summary>
        string InsertDefaultData()
        {
            string sSQL = string.Empty;
            // Clearing first keeps a rerun from leaving two rows with the same para_key.
            sSQL += @"delete from tbl_mast_measurepara;";

            #region Ultrasound
            // Each list is stored as one string in para_value, the same comma-joined form that
            // SaveMeasureParameter writes for a Selected list.
            sSQL += "insert into tbl_mast_measurepara (para_option, para_value, para_key) values (1,'AlarmIcon,AlarmLevelName,MeasuredPrimeValue,MeasuredPeak,MeasuredRealPeak,CrestFactor,MeasurementDate,MeasurementTime,OperatorName',1);";
            #endregion Ultrasound

            #region Vibration
            sSQL += "insert into tbl_mast_measurepara (para_option, para_value, para_key) values (1,'MeasurementDate,MeasurementTime,SampleRate,LengthInSeconds,OperatorName',3);";
            #endregion Vibration

            #region AM4000
            sSQL += "insert into tbl_mast_measurepara (para_option, para_value, para_key) values (1,'AlarmIcon,AlarmLevelName,MeasuredPrimeValue,MeasuredRealPeak,CrestFactor,Speed,MeasurementDate,MeasurementTime,OperatorName',4);";
            #endregion AM4000

            #region Humidity
            sSQL += "insert into tbl_mast_measurepara (para_option, para_value, para_key) values (1,'AlarmIcon,AlarmLevelName,MeasuredPrimeValue,DewPointValue,MeasuredRelativeHumidityValue,MeasurementDate,MeasurementTime,OperatorName',5);";
            #endregion Humidity

            #region Vibration FFT
            sSQL += "insert into tbl_mast_measurepara (para_option, para_value, para_key) values (1,'MeasurementDate,MeasurementTime,SampleRate,LengthInSeconds,OperatorName',6);";
            #endregion Vibration FFT

            #region MFLx
            sSQL += "insert into tbl_mast_measurepara (para_option, para_value, para_key) values (1,'AlarmIcon,AlarmLevelName,MeasuredPrimeValue,MeasurementDate,MeasurementTime,OperatorName',7);";
            #endregion MFLx

            #region Temperature
            sSQL += "insert into tbl_mast_measurepara (para_option, para_value, para_key) values (1,'AlarmIcon,AlarmLevelName,MeasuredPrimeValue,MeasurementDate,MeasurementTime,OperatorName',8);";
            #endregion Temperature

            #region AM500
            sSQL += "insert into tbl_mast_measurepara (para_option, para_value, para_key) values (1,'AlarmIcon,AlarmLevelName,MeasuredPrimeValue,Emissivity,MeasurementDate,MeasurementTime,OperatorName',9);";
            #endregion AM500

            // The result is one string of semicolon-separated statements, which callers hand to a
            // single execute call.
            return sSQL;
        }
        #endregion InsertDefaultData

        #region MesPara_NewColumns_And_Defaults2009June13
        /// <summary>
        /// Widens para_value to 500 characters when that column in the session schema is narrower.
        /// Returns an empty string when the column is already wide enough.
        /// </summary>
        string MesPara_NewColumns_And_Defaults2009June13()
        {
            System.Data.IDataReader myreader = null;
            try
            {
                string sSQL = string.Empty;
                int iCharLength = 0;

                myreader = base.ExecuteReader("Select character_maximum_length from information_schema.columns where table_name='tbl_mast_measurepara' and table_schema='" + DAShared.SessionSchema + "' and column_name='para_value';");
                // If the column row is missing, iCharLength stays 0 and the ALTER is still
                // emitted. A null length becomes an empty string through ToString, and
                // Convert.ToInt32 rejects that with a FormatException, which ends up wrapped in an
                // SDTException.
                if (myreader.Read())
                    iCharLength = Convert.ToInt32(myreader["character_maximum_length"].ToString());
                myreader.Close();

                // For example, a length of 255 yields the ALTER, while 500 or more yields an empty
                // string and VersionUpdate reports that nothing was done.
                if (iCharLength < 500)  // 500 is the new size of this field
                    sSQL = "ALTER TABLE tbl_mast_measurepara ALTER para_value TYPE character varying(500);";

                return sSQL;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "MesParaDataAccess", "MesPara_NewColumns_And_Defaults2009June13()");
            }
            finally
            {
                if (myreader != null)
                    myreader.Close();
            }
        }
        #endregion MesPara_NewColumns_And_Defaults2009June13

        /// <summary>
        /// Runs the change for one upgrade version. Each case only builds SQL, and the SQL goes to
        /// AttachAndExecuteSQL only if it is not empty. Versions with no case here, and steps whose
        /// checks find nothing to do, return false.
        /// </summary>
        public bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            try
            {
                bool blnReturn = false;
                string sSQL = string.Empty;

                switch (CurrentVersion)
                {
                    case BLShared.UASVersions.Make_MeasurePara_Global_2009May27:
                        sSQL = Make_MeasurePara_Global_2009May27();
                        break;
                    case BLShared.UASVersions.MesPara_NewColumns_And_Defaults2009June13:
                        sSQL = MesPara_NewColumns_And_Defaults2009June13();
                        break;
                    case BLShared.UASVersions.Add_and_Change_Columns_for_Accelero_Temp_Humidity_US_CategoryDetail_2012January17:
                        // This version reloads the default rows, which first deletes every
                        // existing row, the archive limit included.
                        sSQL = InsertDefaultData();
                        break;
                   
                    default:
                        break;
                }

                if (sSQL != string.Empty)
                {
                    base.AttachAndExecuteSQL(sSQL);
                    // The return value says whether any SQL ran, not whether any rows changed.
                    blnReturn = true;
                }

                return blnReturn;
            }
            catch (Exception ex)
            {
                // Any failure, including an SDTException from the helpers, is wrapped in a new
                // SDTException that keeps ex.Message.
                throw new SDTException(ex.Message, "MesParaDataAccess", "VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)");
            }
        }
        #endregion Version Updates

        #region CreateDatabaseObjects
        /// <summary>
        /// Drops and recreates the table and sequence, so any stored settings are lost. It inserts
        /// no defaults, so InsertDefaultParameters must run after it.
        /// </summary>
        public bool CreateDatabaseObjects()
        {
            try
            {
                _sSQL = CreateMeasurePara();
                // The whole script runs in one ExecuteSQL call, and any exception reaches the
                // caller unchanged. The method returns true or throws.
                base.ExecuteSQL(_sSQL);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion CreateDatabaseObjects

        #region InsertDefaultParameters
        /// <summary>
        /// Replaces every row with the defaults from InsertDefaultData, so the table must already
        /// exist. A failure is rethrown as an SDTException labelled with the helper's name.
        /// </summary>
        public bool InsertDefaultParameters()
        {
            try
            {
                _sSQL = InsertDefaultData();
                base.ExecuteSQL(_sSQL);
                return true;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "MesParaDataAccess", "InsertDefaultData()");
            }
        }
        #endregion InsertDefaultParameters

        #region SaveMeasureParameter
        /// <summary>
        /// Replaces every row in the table but the archive limit with the given settings. It
        /// always returns true or throws.
        /// </summary>
        public bool SaveMeasureParameter(MeasurementParameter CurrentParameter)
        {
            _sSQL = string.Empty;
            // This delete keeps the ArchiveLimit row, so saving these settings leaves the
            // archive limit in place.
            _sSQL += string.Format("delete from tbl_mast_measurepara where para_key<>{0};", MesParaBusinessLogic.ParameterTypes.ArchiveLimit.GetHashCode());

            // When every option is All, nothing is inserted and the delete runs on its own,
            // leaving only the archive limit row.
            if (CurrentParameter.MeasureLimitType == MesParaBusinessLogic.MeasurementLimits.All && CurrentParameter.StaticUSColumnLimitType == MesParaBusinessLogic.ColumnLimits.All && CurrentParameter.LubeColumnLimitType == MesParaBusinessLogic.ColumnLimits.All && CurrentParameter.DynamicUSColumnLimitType == MesParaBusinessLogic.ColumnLimits.All && CurrentParameter.StaticVibrationColumnLimitType == MesParaBusinessLogic.ColumnLimits.All && CurrentParameter.DynamicVibrationColumnLimitType == MesParaBusinessLogic.ColumnLimits.All && CurrentParameter.StaticHumidityColumnLimitType == MesParaBusinessLogic.ColumnLimits.All && CurrentParameter.RPMColumnLimitType == MesParaBusinessLogic.ColumnLimits.All && CurrentParameter.MFLColumnLimitType == MesParaBusinessLogic.ColumnLimits.All && CurrentParameter.TemperatureColumnLimitType == MesParaBusinessLogic.ColumnLimits.All && CurrentParameter.SensorLimitType == MesParaBusinessLogic.SensorLimits.All)
            {
                // Returning before any insert means a later GetMeasureParameter finds no rows for
                // these keys, and the caller gets MeasurementParameter's constructor defaults.
                base.ExecuteSQL(_sSQL);
                return true;
            }

            // The MeasureLimit row is written whatever its type, with its option code and escaped
            // text. Each category block that follows writes one row: for All, the All code and an
            // empty para_value; otherwise, the Selected code and the list joined with commas, so
            // [A, B] gives 'A,B'. A full save therefore writes eleven rows besides the archive
            // limit.
            _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                CurrentParameter.MeasureLimitType.GetHashCode(), EscapeSqlValue(CurrentParameter.MeasureLimit),
                MesParaBusinessLogic.ParameterTypes.MeasureLimit.GetHashCode());

            // **********
            if (CurrentParameter.StaticUSColumnLimitType == MesParaBusinessLogic.ColumnLimits.All)
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.All.GetHashCode(), "",
                    MesParaBusinessLogic.ParameterTypes.StaticUSColumnLimit.GetHashCode());
            else
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.Selected.GetHashCode(), EscapeSqlValue(string.Join(",", CurrentParameter.StaticUSColumnLimit.ToArray())),
                    MesParaBusinessLogic.ParameterTypes.StaticUSColumnLimit.GetHashCode());

            // *********
            if (CurrentParameter.LubeColumnLimitType == MesParaBusinessLogic.ColumnLimits.All)
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.All.GetHashCode(), "",
                    MesParaBusinessLogic.ParameterTypes.LubeColumnLimit.GetHashCode());
            else
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.Selected.GetHashCode(), EscapeSqlValue(string.Join(",", CurrentParameter.LubeColumnLimit.ToArray())),
                    MesParaBusinessLogic.ParameterTypes.LubeColumnLimit.GetHashCode());

            // **********
            if (CurrentParameter.DynamicUSColumnLimitType == MesParaBusinessLogic.ColumnLimits.All)
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.All.GetHashCode(), "",
                    MesParaBusinessLogic.ParameterTypes.DynamicUSColumnLimit.GetHashCode());
            else
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.Selected.GetHashCode(), EscapeSqlValue(string.Join(",", CurrentParameter.DynamicUSColumnLimit.ToArray())),
                    MesParaBusinessLogic.ParameterTypes.DynamicUSColumnLimit.GetHashCode());

            // *********
            if (CurrentParameter.StaticVibrationColumnLimitType == MesParaBusinessLogic.ColumnLimits.All)
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.All.GetHashCode(), "",
                    MesParaBusinessLogic.ParameterTypes.StaticVibrationColumnLimit.GetHashCode());
            else
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.Selected.GetHashCode(), EscapeSqlValue(string.Join(",", CurrentParameter.StaticVibrationColumnLimit.ToArray())),
                    MesParaBusinessLogic.ParameterTypes.StaticVibrationColumnLimit.GetHashCode());

            // **********
            if (CurrentParameter.DynamicVibrationColumnLimitType == MesParaBusinessLogic.ColumnLimits.All)
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.All.GetHashCode(), "",
                    MesParaBusinessLogic.ParameterTypes.DynamicVibrationColumnLimit.GetHashCode());
            else
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.Selected.GetHashCode(), EscapeSqlValue(string.Join(",", CurrentParameter.DynamicVibrationColumnLimit.ToArray())),
                    MesParaBusinessLogic.ParameterTypes.DynamicVibrationColumnLimit.GetHashCode());

            // *********
            if (CurrentParameter.StaticHumidityColumnLimitType == MesParaBusinessLogic.ColumnLimits.All)
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.All.GetHashCode(), "",
                    MesParaBusinessLogic.ParameterTypes.StaticHumidityColumnLimit.GetHashCode());
            else
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.Selected.GetHashCode(), EscapeSqlValue(string.Join(",", CurrentParameter.StaticHumidityColumnLimit.ToArray())),
                    MesParaBusinessLogic.ParameterTypes.StaticHumidityColumnLimit.GetHashCode());

            // *********
            if (CurrentParameter.RPMColumnLimitType == MesParaBusinessLogic.ColumnLimits.All)
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.All.GetHashCode(), "",
                    MesParaBusinessLogic.ParameterTypes.RPMColumnLimit.GetHashCode());
            else
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.Selected.GetHashCode(), EscapeSqlValue(string.Join(",", CurrentParameter.RPMColumnLimit.ToArray())),
                    MesParaBusinessLogic.ParameterTypes.RPMColumnLimit.GetHashCode());

            // *********
            if (CurrentParameter.MFLColumnLimitType == MesParaBusinessLogic.ColumnLimits.All)
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.All.GetHashCode(), "",
                    MesParaBusinessLogic.ParameterTypes.MFLColumnLimit.GetHashCode());
            else
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.Selected.GetHashCode(), EscapeSqlValue(string.Join(",", CurrentParameter.MFLColumnLimit.ToArray())),
                    MesParaBusinessLogic.ParameterTypes.MFLColumnLimit.GetHashCode());
            
            // *********
            if (CurrentParameter.TemperatureColumnLimitType == MesParaBusinessLogic.ColumnLimits.All)
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.All.GetHashCode(), "",
                    MesParaBusinessLogic.ParameterTypes.TemperatureColumnLimit.GetHashCode());
            else
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.ColumnLimits.Selected.GetHashCode(), EscapeSqlValue(string.Join(",", CurrentParameter.TemperatureColumnLimit.ToArray())),
                    MesParaBusinessLogic.ParameterTypes.TemperatureColumnLimit.GetHashCode());

            // *********
            if (CurrentParameter.SensorLimitType == MesParaBusinessLogic.SensorLimits.All)
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.SensorLimits.All.GetHashCode(), "",
                    MesParaBusinessLogic.ParameterTypes.SensorLimit.GetHashCode());
            else
                _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                    MesParaBusinessLogic.SensorLimits.Selected.GetHashCode(), EscapeSqlValue(string.Join(",", CurrentParameter.SensorLimit.ToArray())),
                    MesParaBusinessLogic.ParameterTypes.SensorLimit.GetHashCode());

            // The delete and all the inserts go to the database as one semicolon-separated string
            // in a single ExecuteSQL call, and any failure is rethrown unchanged. Joined lists are
            // split on commas when read back, so an item that contains a comma comes back as
            // separate items.
            try
            {
                base.ExecuteSQL(_sSQL);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion SaveMeasureParameter

        #region GetMeasureParameter
        /// <summary>
        /// Reads every row and fills a new MeasurementParameter according to para_key. With an
        /// empty table, the caller gets the defaults from MeasurementParameter's constructor.
        /// </summary>
        public MeasurementParameter GetMeasureParameter()
        {
            System.Data.IDataReader myreader = null;
            MeasurementParameter objReturn = new MeasurementParameter();
            _sSQL = "Select para_id, para_option, para_value, para_key " +
                "from tbl_mast_measurepara;";

            try
            {
                MesParaBusinessLogic.ParameterTypes ParaType;
                string strValues = string.Empty;
                char[] cChars = { ',' };
                string[] strValueArray;

                // The reader is closed in finally whether reading succeeds or throws.
                myreader = base.ExecuteReader(_sSQL);
                while (myreader.Read())
                {
                    // Rows whose para_key matches no case below are skipped, which leaves the
                    // archive limit to GetArchiveMeasureParameter. A non-numeric para_key or
                    // para_option makes Convert.ToInt32 throw a FormatException, which is
                    // rethrown.
                    ParaType = (MesParaBusinessLogic.ParameterTypes)Convert.ToInt32(myreader["para_key"].ToString());

                    switch (ParaType)
                    {
                        case MesParaBusinessLogic.ParameterTypes.MeasureLimit:
                            objReturn.MeasureLimitType = (MesParaBusinessLogic.MeasurementLimits)Convert.ToInt32(myreader["para_option"].ToString());
                            // The measure limit is kept as raw text and is not split.
                            objReturn.MeasureLimit = myreader["para_value"].ToString();
                            break;
                        case MesParaBusinessLogic.ParameterTypes.StaticUSColumnLimit:
                            objReturn.StaticUSColumnLimitType = (MesParaBusinessLogic.ColumnLimits)Convert.ToInt32(myreader["para_option"].ToString());
                            strValues = myreader["para_value"].ToString();
                            // An empty value, as written for All, adds nothing, so the list keeps
                            // what the new object started with. Otherwise the text is split on
                            // commas and appended, so 'A,B' adds A and then B. A second row with
                            // the same key appends again and overwrites the type.
                            if (strValues != string.Empty)
                            {
                                strValueArray = strValues.Split(cChars);
                                for (int i = 0; i < strValueArray.Length; i++)
                                    objReturn.StaticUSColumnLimit.Add(strValueArray[i]);
                            }
                            break;
                        case MesParaBusinessLogic.ParameterTypes.LubeColumnLimit:
                            objReturn.LubeColumnLimitType = (MesParaBusinessLogic.ColumnLimits)Convert.ToInt32(myreader["para_option"].ToString());
                            strValues = myreader["para_value"].ToString();
                            if (strValues != string.Empty)
                            {
                                strValueArray = strValues.Split(cChars);
                                for (int i = 0; i < strValueArray.Length; i++)
                                    objReturn.LubeColumnLimit.Add(strValueArray[i]);
                            }
                            break;
                        case MesParaBusinessLogic.ParameterTypes.StaticVibrationColumnLimit:
                            objReturn.StaticVibrationColumnLimitType = (MesParaBusinessLogic.ColumnLimits)Convert.ToInt32(myreader["para_option"].ToString());
                            strValues = myreader["para_value"].ToString();
                            if (strValues != string.Empty)
                            {
                                strValueArray = strValues.Split(cChars);
                                for (int i = 0; i < strValueArray.Length; i++)
                                    objReturn.StaticVibrationColumnLimit.Add(strValueArray[i]);
                            }
                            break;
                        case MesParaBusinessLogic.ParameterTypes.StaticHumidityColumnLimit:
                            objReturn.StaticHumidityColumnLimitType = (MesParaBusinessLogic.ColumnLimits)Convert.ToInt32(myreader["para_option"].ToString());
                            strValues = myreader["para_value"].ToString();
                            if (strValues != string.Empty)
                            {
                                strValueArray = strValues.Split(cChars);
                                for (int i = 0; i < strValueArray.Length; i++)
                                    objReturn.StaticHumidityColumnLimit.Add(strValueArray[i]);
                            }
                            break;
                        case MesParaBusinessLogic.ParameterTypes.RPMColumnLimit:
                            objReturn.RPMColumnLimitType = (MesParaBusinessLogic.ColumnLimits)Convert.ToInt32(myreader["para_option"].ToString());
                            strValues = myreader["para_value"].ToString();
                            if (strValues != string.Empty)
                            {
                                strValueArray = strValues.Split(cChars);
                                for (int i = 0; i < strValueArray.Length; i++)
                                    objReturn.RPMColumnLimit.Add(strValueArray[i]);
                            }
                            break;
                        case MesParaBusinessLogic.ParameterTypes.MFLColumnLimit:
                            objReturn.MFLColumnLimitType = (MesParaBusinessLogic.ColumnLimits)Convert.ToInt32(myreader["para_option"].ToString());
                            strValues = myreader["para_value"].ToString();
                            if (strValues != string.Empty)
                            {
                                strValueArray = strValues.Split(cChars);
                                for (int i = 0; i < strValueArray.Length; i++)
                                    objReturn.MFLColumnLimit.Add(strValueArray[i]);
                            }
                            break;
                        case MesParaBusinessLogic.ParameterTypes.TemperatureColumnLimit:
                            objReturn.TemperatureColumnLimitType = (MesParaBusinessLogic.ColumnLimits)Convert.ToInt32(myreader["para_option"].ToString());
                            strValues = myreader["para_value"].ToString();
                            if (strValues != string.Empty)
                            {
                                strValueArray = strValues.Split(cChars);
                                for (int i = 0; i < strValueArray.Length; i++)
                                    objReturn.TemperatureColumnLimit.Add(strValueArray[i]);
                            }
                            break;
                        case MesParaBusinessLogic.ParameterTypes.DynamicUSColumnLimit:
                            objReturn.DynamicUSColumnLimitType = (MesParaBusinessLogic.ColumnLimits)Convert.ToInt32(myreader["para_option"].ToString());
                            strValues = myreader["para_value"].ToString();
                            if (strValues != string.Empty)
                            {
                                strValueArray = strValues.Split(cChars);
                                for (int i = 0; i < strValueArray.Length; i++)
                                    objReturn.DynamicUSColumnLimit.Add(strValueArray[i]);
                            }
                            break;
                        case MesParaBusinessLogic.ParameterTypes.DynamicVibrationColumnLimit:
                            objReturn.DynamicVibrationColumnLimitType = (MesParaBusinessLogic.ColumnLimits)Convert.ToInt32(myreader["para_option"].ToString());
                            strValues = myreader["para_value"].ToString();
                            if (strValues != string.Empty)
                            {
                                strValueArray = strValues.Split(cChars);
                                for (int i = 0; i < strValueArray.Length; i++)
                                    objReturn.DynamicVibrationColumnLimit.Add(strValueArray[i]);
                            }
                            break;
                        case MesParaBusinessLogic.ParameterTypes.SensorLimit:
                            // The sensor limit uses the SensorLimits enum for its type, unlike the
                            // column lists, but its value is split the same way.
                            objReturn.SensorLimitType = (MesParaBusinessLogic.SensorLimits)Convert.ToInt32(myreader["para_option"].ToString());
                            strValues = myreader["para_value"].ToString();
                            if (strValues != string.Empty)
                            {
                                strValueArray = strValues.Split(cChars);
                                for (int i = 0; i < strValueArray.Length; i++)
                                    objReturn.SensorLimit.Add(strValueArray[i]);
                            }
                            break;
                    }
                }
                myreader.Close();
                return objReturn;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (myreader != null)
                    myreader.Close();
            }
        }
        #endregion GetMeasureParameter

        #region GetArchiveMeasureParameter
        /// <summary>
        /// Reads only the archive-limit row. With no such row, the returned object keeps
        /// MeasurementParameter's defaults; with several, only the first row the query returns is
        /// used.
        /// </summary>
        public MeasurementParameter GetArchiveMeasureParameter()
        {
            System.Data.IDataReader myreader = null;
            MeasurementParameter objReturn = new MeasurementParameter();
            _sSQL = "Select para_option, para_value " +
                "from tbl_mast_measurepara where para_key={0};";
            // The enum's number fills the {0} placeholder, and it is the same number that
            // SaveArchiveMeasureParameter writes.
            _sSQL = string.Format(_sSQL, MesParaBusinessLogic.ParameterTypes.ArchiveLimit.GetHashCode());

            try
            {
                myreader = base.ExecuteReader(_sSQL);
                if (myreader.Read())
                {
                    objReturn.ArchiveMeasureLimitType = (MesParaBusinessLogic.ArchiveMeasurementLimits)Convert.ToInt32(myreader["para_option"].ToString());
                    // para_option becomes an ArchiveMeasurementLimits value, and para_value is
                    // kept as raw text.
                    objReturn.ArchiveMeasureLimit = myreader["para_value"].ToString();
                }
                myreader.Close();
                return objReturn;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (myreader != null)
                    myreader.Close();
            }
        }
        #endregion GetArchiveMeasureParameter

        #region SaveArchiveMeasureParameter
        /// <summary>
        /// Replaces the archive-limit row by sending the delete and the insert as one batch. When
        /// the batch succeeds, one archive row remains and rows under other keys are left alone.
        /// The text is escaped first, and a null limit is stored as an empty string.
        /// </summary>
        public bool SaveArchiveMeasureParameter(MesParaBusinessLogic.ArchiveMeasurementLimits ArchiveMeasureLimitType, string ArchiveMeasureLimit)
        {
            _sSQL = string.Format("delete from tbl_mast_measurepara where para_key={0};", MesParaBusinessLogic.ParameterTypes.ArchiveLimit.GetHashCode());

            _sSQL += string.Format("insert into tbl_mast_measurepara (para_option, para_value, para_key) values ({0},'{1}',{2});",
                ArchiveMeasureLimitType.GetHashCode(), EscapeSqlValue(ArchiveMeasureLimit),
                MesParaBusinessLogic.ParameterTypes.ArchiveLimit.GetHashCode());

            try
            {
                base.ExecuteSQL(_sSQL);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion SaveArchiveMeasureParameter
        #endregion Database Objects
    }
}
