/*
 * Stores and queries per-node interval-compliance data in PostgreSQL: settings dates, evaluation
 * rows, schema and version upgrades, and "data not collected" events. Schema setup
 * (CreateDatabaseObjects, VersionUpdate, CheckVersionUpdate) builds the tables that every other
 * method reads or writes. The settings methods keep at most one tbl_mast_compliance_settings row
 * per node by looking up its cs_id before inserting or updating. The reset paths delete flagged
 * measurements, compliance rows and matching events before writing a new reset date. All SQL is
 * built as text, with timestamps formatted as 'yyyy-MM-dd HH:mm:ss', and
 * IntervalComplianceNodeSettings carries the three settings dates back to callers.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Npgsql;

using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.Operator;
using UltraWave_Suite.Event;
using UltraWave_Suite.Narration;
using UltraWave_Suite.Database;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.TimeManagement
{
    /// <summary>
    /// Data-access layer for compliance settings and evaluations; SQL runs through the inherited
    /// DataAccess execution helpers, except the event methods, which open their own Npgsql
    /// connection.
    /// </summary>
    public class IntervalComplianceDataAccess : DataAccess
    {
        /// <summary>
        /// Holds the last generated schema script; only CreateDatabaseObjects assigns it.
        /// </summary>
        private string _sSQL = string.Empty;

        #region Create Database Objects

        /// <summary>
        /// Builds one script that drops and then recreates every compliance object, so running it
        /// erases any existing compliance data and settings.
        /// </summary>
        private string CreateNodeCompliance()
        {
            // Tables are dropped before their sequences because each table's column default calls
            // nextval on a sequence, and PostgreSQL refuses to drop a sequence a column default
            // still depends on.
            string SQLDropAllObject = "DROP TABLE IF EXISTS tbl_mast_compliance_version;" + Environment.NewLine +
                "DROP TABLE IF EXISTS tbl_mast_compliance_settings;" + Environment.NewLine + "DROP SEQUENCE IF EXISTS seq_compliance_settings;" + Environment.NewLine +
                "DROP TABLE IF EXISTS tbl_tran_compliance;" + Environment.NewLine +
                "DROP SEQUENCE IF EXISTS seq_compliance;";

            // Both tables reference tbl_mast_nodes with ON DELETE CASCADE, so that table must
            // already exist, and deleting a node removes its compliance and settings rows. The
            // version table is seeded with exactly one row holding 0.
            string SQLCreateSequenceAndTable = "CREATE SEQUENCE seq_compliance INCREMENT 1 MINVALUE 1 MAXVALUE 9223372036854775807 START 1 CACHE 1;" + Environment.NewLine +
            "ALTER TABLE seq_compliance OWNER TO postgres;" + Environment.NewLine +
            "CREATE TABLE tbl_tran_compliance (\r\n" +
                    "                    eval_id integer NOT NULL DEFAULT nextval('seq_compliance'::regclass), \r\n" +
                    "                    CONSTRAINT pk_compliance PRIMARY KEY (eval_id), \r\n" +
                    "                    mes_id integer DEFAULT NULL, \r\n" +
                    "                    node_id integer NOT NULL, \r\n" +
                    "                    mes_datetime timestamp without time zone NOT NULL, \r\n" +
                    "                    deviation double precision, \r\n" +
                    "                    evaluation double precision, \r\n" +
                    "                    CONSTRAINT fk_nodes FOREIGN KEY (node_id) REFERENCES tbl_mast_nodes (node_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE) WITH (OIDS=FALSE);" + Environment.NewLine +
            "ALTER TABLE tbl_tran_compliance OWNER TO postgres;" + Environment.NewLine +
            "CREATE SEQUENCE seq_compliance_settings INCREMENT 1 MINVALUE 1 MAXVALUE 9223372036854775807 START 1 CACHE 1;" + Environment.NewLine +
            "ALTER TABLE seq_compliance_settings OWNER TO postgres;" + Environment.NewLine +
            "CREATE TABLE tbl_mast_compliance_settings (\r\n" +
                    "                    cs_id integer NOT NULL DEFAULT nextval('seq_compliance_settings'::regclass), CONSTRAINT pk_compliance_settings PRIMARY KEY (cs_id), \r\n" +
                    "                    node_id integer NOT NULL, \r\n" +
                    "                    activate_datetime timestamp without time zone DEFAULT NULL, \r\n" +
                    "                    reset_datetime timestamp without time zone DEFAULT NULL, \r\n" +
                    "                    start_datetime timestamp without time zone DEFAULT NULL,\r\n" +
                    "                    CONSTRAINT fk_nodes FOREIGN KEY (node_id) REFERENCES tbl_mast_nodes (node_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE) WITH (OIDS=FALSE);" + Environment.NewLine +
            "ALTER TABLE tbl_mast_compliance_settings OWNER TO postgres;" + Environment.NewLine +
            "CREATE TABLE tbl_mast_compliance_version (version integer NOT NULL DEFAULT 0);" + Environment.NewLine +
            "INSERT INTO tbl_mast_compliance_version (version) values(0);";


            return SQLDropAllObject + SQLCreateSequenceAndTable;
        }

        /// <summary>
        /// Constraint names and columns here must stay in step with the DDL in
        /// CreateNodeCompliance. Both tables use the name fk_nodes, which PostgreSQL permits
        /// because foreign-key names only need to be unique per table.
        /// </summary>
        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            return new List<TableConstraint>
            {
                new TableConstraint(DAShared.CurrentSchema, "tbl_tran_compliance", "pk_compliance", TableConstraint.ConstraintType.PrimaryKey, "eval_id"),
                new TableConstraint(DAShared.CurrentSchema, "tbl_tran_compliance", "fk_nodes", "node_id", "tbl_mast_nodes", "node_id"),
                new TableConstraint(DAShared.CurrentSchema, "tbl_mast_compliance_settings", "pk_compliance_settings", TableConstraint.ConstraintType.PrimaryKey, "cs_id"),
                new TableConstraint(DAShared.CurrentSchema, "tbl_mast_compliance_settings", "fk_nodes", "node_id", "tbl_mast_nodes", "node_id"),
            };
        }

        /// <summary>
        /// Returns true when the script runs; any failure is rethrown to the caller instead of
        /// being reported as false.
        /// </summary>
        public bool CreateDatabaseObjects()
        {
            try
            {
                _sSQL = CreateNodeCompliance();
                this.ExecuteSQL(_sSQL);

                return true;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }


        /// <summary>
        /// Creates the compliance objects only when the given version is
        /// Add_Lube340_Management_2024March and the settings table is missing. Returns true only
        /// when a script was executed; other versions, or an existing table, return false without
        /// touching the database.
        /// </summary>
        public bool VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)
        {
            try
            {
                bool VersionUpdate = false;
                string strSQL = string.Empty;

                if (CurrentVersion == Base_Classes.BLShared.UASVersions.Add_Lube340_Management_2024March)
                {
                    if (!TableExist("tbl_mast_compliance_settings"))
                    {
                        strSQL = CreateNodeCompliance();
                    }
                }
                // An empty script means nothing needs changing, so AttachAndExecuteSQL is skipped.
                if (strSQL != string.Empty)
                {
                    AttachAndExecuteSQL(strSQL);
                    VersionUpdate = true;
                }
                return VersionUpdate;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "IntervalComplianceDataAccess", "VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)");
            }
        }

        /// <summary>
        /// Reads the schema version stored in the single row of tbl_mast_compliance_version.
        /// Returns 0 when the table is missing, has no row or holds an unparsable value, and also
        /// when any exception occurs, because the catch block swallows errors.
        /// </summary>
        public int GetComplianceVersion()
        {
            IDataReader rs = null;
            int version = 0;
            try
            {
                if (TableExist("tbl_mast_compliance_version"))
                {
                    rs = ExecuteReader("select version from tbl_mast_compliance_version;");

                    // Short-circuit order matters: when Read() finds no row, TryParse is never
                    // reached and version keeps its initial 0.
                    if (rs.Read() && !int.TryParse(rs[0].ToString(), out version))
                    {
                        version = 0;
                    }

                    rs.Close();
                }                
            }
            catch { }
            finally { if (rs != null) rs.Close(); }

            return version;
        }

        /// <summary>
        /// The statement has no WHERE clause, so every row is updated; this relies on the table
        /// holding the single row seeded at creation.
        /// </summary>
        public void SetComplianceVersion(int version)
        {
            ExecuteNonQuery(string.Format("update tbl_mast_compliance_version set version={0};", version), false);
        }


        /// <summary>
        /// Applies the column migration only when the caller passes version 2; any other value
        /// returns false. Version 2 can still return false when AddStartTime finds the columns
        /// already in their final shape.
        /// </summary>
        public bool CheckVersionUpdate(int version)
        {
            try
            {
                bool VersionUpdate = false;
                string strSQL = string.Empty;

                if (version == 2)
                {
                    strSQL = AddStartTime();
                }
                if (strSQL != string.Empty)
                {
                    AttachAndExecuteSQL(strSQL);
                    VersionUpdate = true;
                }
                return VersionUpdate;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "IntervalComplianceDataAccess", "VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)");
            }
        }

        /// <summary>
        /// Builds a migration from the columns that currently exist, so rerunning it is harmless.
        /// For example, a table with last_datetime and use_interval_compliance but no
        /// start_datetime yields three statements, and an already-migrated table yields an empty
        /// string.
        /// </summary>
        private string AddStartTime()
        {
            string strSQL = string.Empty;

            if (!(ColumnExist("tbl_mast_compliance_settings", "start_datetime")))
            {
                strSQL += "ALTER TABLE tbl_mast_compliance_settings ADD COLUMN start_datetime timestamp without time zone DEFAULT NULL;";
            }
            if (ColumnExist("tbl_mast_compliance_settings", "last_datetime"))
            {
                strSQL += "ALTER TABLE tbl_mast_compliance_settings RENAME COLUMN last_datetime TO activate_datetime;";
            }
            if (ColumnExist("tbl_mast_compliance_settings", "use_interval_compliance"))
            {
                strSQL += "ALTER TABLE tbl_mast_compliance_settings DROP COLUMN use_interval_compliance;";
            }
            
            return strSQL;
        }

        /// <summary>
        /// Returns the cs_id of the first settings row for the node, or null when none exists. Only
        /// the first row is read, and the insert/update paths keep the table at one row per node.
        /// </summary>
        private int? GetIntervalComplianceSettingID(int NodeID)
        {
            int? CSID = null;
            IDataReader rs = null;

            try
            {
                string sSQL = string.Format("select cs_id from tbl_mast_compliance_settings where node_id={0};", NodeID.ToString());
                rs = this.ExecuteReader(sSQL);

                // No row leaves CSID null, which tells callers to insert rather than update.
                if (rs.Read())
                {
                    CSID = Convert.ToInt32(rs[0]);
                }
                rs.Close();

                return CSID;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "IntervalComplianceDataAccess", "GetIntervalComplianceSettingID()");
            }
            finally { if (rs != null) rs.Close(); }

        }

        #endregion Create Database Objects

        #region NodeSettings

        #region Set
        /// <summary>
        /// Upserts the node's settings row: it inserts a row with the activation time set to
        /// SystemDateTime.Now, or it updates the existing row with that time and clears the start
        /// and reset dates. The method does nothing when the settings table does not exist.
        /// </summary>
        public void ActivateIntervalCompliance(int NodeID)
        {
            if (this.TableExist("tbl_mast_compliance_settings"))
            {
                try
                {
                    //validate related nodes
                    NodeBusinessLogic.FindLastRelatedMeasurementNodeID(NodeID);
                    // The cs_id lookup decides between insert and update, which keeps a single
                    // settings row per node.
                    int? ICSID = GetIntervalComplianceSettingID(NodeID);
                    if (!ICSID.HasValue)
                    {
                        // The timestamp is written to whole seconds; fractional seconds of Now are
                        // dropped by the format string.
                        this.ExecuteNonQuery(string.Format("insert into tbl_mast_compliance_settings (node_id, activate_datetime, reset_datetime, start_datetime) values({0},'{1}',NULL,NULL);", NodeID, SystemDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), false);
                    }
                    else
                    {
                        this.ExecuteNonQuery(string.Format("update tbl_mast_compliance_settings SET activate_datetime='{1}', start_datetime=NULL, reset_datetime=NULL where cs_id={0};", Convert.ToInt32(ICSID), SystemDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), false);
                    }

                }
                catch (Exception ex)
                {
                    throw new SDTException(ex.Message, "IntervalComplianceDataAccess", "ActivateIntervalCompliance(int NodeID)");
                }
            }

        }

        /// <summary>
        /// Updates only an existing settings row; a node that was never activated or reset is left
        /// with no row, and the call has no effect.
        /// </summary>
        public void SetStartDate(int NodeID, DateTime StartDate)
        {
            if (this.TableExist("tbl_mast_compliance_settings"))
            {
                try
                {
                    //validate related nodes
                    NodeBusinessLogic.FindLastRelatedMeasurementNodeID(NodeID);
                    int? ICSID = GetIntervalComplianceSettingID(NodeID);
                    if (ICSID.HasValue)
                    {
                        this.ExecuteNonQuery(string.Format("update tbl_mast_compliance_settings set start_datetime='{1}' where cs_id={0};", Convert.ToInt32(ICSID), StartDate.ToString("yyyy-MM-dd HH:mm:ss")), false);
                    }

                }
                catch (Exception ex)
                {
                    throw new SDTException(ex.Message, "IntervalComplianceDataAccess", "ActivateIntervalCompliance(int NodeID)");
                }
            }

        }

        /// <summary>
        /// Records a reset at the given time and clears the activation and start dates, inserting a
        /// settings row if the node has none.
        /// </summary>
        public void ResetIntervalCompliance(int NodeID, DateTime value)
        {
            if (this.TableExist("tbl_mast_compliance_settings"))
            {
                try
                {
                    int? ICSID = GetIntervalComplianceSettingID(NodeID);
                    if (!ICSID.HasValue)
                    {
                        this.ExecuteNonQuery(string.Format("insert into tbl_mast_compliance_settings (node_id, activate_datetime, start_datetime, reset_datetime) values({0}, NULL, NULL, '{1}');", NodeID, value.ToString("yyyy-MM-dd HH:mm:ss")), false);
                    }
                    else
                    {
                        // Placeholder order differs from the insert above: {0} is the reset
                        // timestamp and {1} is the cs_id.
                        this.ExecuteNonQuery(string.Format("update tbl_mast_compliance_settings set activate_datetime=NULL, start_datetime=NULL, reset_datetime='{0}' where cs_id={1};", value.ToString("yyyy-MM-dd HH:mm:ss"), Convert.ToInt32(ICSID)), false);
                    }

                }
                catch (Exception ex)
                {
                    throw new SDTException(ex.Message, "IntervalComplianceDataAccess", "SetStartDateIntervalComplianceSetting()");
                }
            }

        }
        #endregion Set


        #region Get
        /// <summary>
        /// Returns the node's settings dates. When the table is missing, the result has CategoryID
        /// 0 and null dates. When the node has no row, or a column is NULL, the matching date stays
        /// null.
        /// </summary>
        public IntervalComplianceNodeSettings GetIntervalComplianceNodeSettings(int NodeID)
        {
            IntervalComplianceNodeSettings ICSettings = new IntervalComplianceNodeSettings();

            if (this.TableExist("tbl_mast_compliance_settings"))
            {
                IDataReader rs = null;
                try
                {
                    ICSettings.CategoryID = NodeID;
                    rs = this.ExecuteReader(string.Format("select activate_datetime, reset_datetime, start_datetime from tbl_mast_compliance_settings where node_id={0};", NodeID), false);
                    if (rs.Read())
                    {
                        DateTime _ActivateDate = DateTime.MinValue;
                        // A NULL column reads as DBNull, whose text is empty, so TryParse fails
                        // and the date stays null. Non-null values are turned into text and parsed
                        // back in the current culture.
                        if (DateTime.TryParse(rs[0].ToString(), System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out _ActivateDate))
                        {
                            ICSettings.ActivateDate = _ActivateDate;
                        }
                        DateTime _ResetDate = DateTime.MinValue;
                        if (DateTime.TryParse(rs[1].ToString(), System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out _ResetDate))
                        {
                            ICSettings.ResetDate = _ResetDate;
                        }

                        DateTime _StartDate = DateTime.MinValue;
                        if (DateTime.TryParse(rs[2].ToString(), System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out _StartDate))
                        {
                            ICSettings.StartDate = _StartDate;
                        }

                    }

                    rs.Close();
                }
                catch (Exception ex)
                {
                    throw new SDTException(ex.Message, "IntervalComplianceDataAccess", "GetStartDateIntervalComplianceSetting()");
                }
                finally { if (rs != null) rs.Close(); }
            }

            return ICSettings;
        }

        #endregion
        #endregion NodeSettings


        #region Computing



        /// <summary>
        /// Deletes the measurements for one node in the given table whose mes_flag marks them as
        /// NotCollected or BackToOperation. GetHashCode on these enum values yields their
        /// underlying integer codes.
        /// </summary>
        private void DeleteSpecialMeasurement(string tableName, int _CatgeoryID)
        {
            this.ExecuteNonQuery(string.Format("DELETE FROM {0} WHERE (mes_flag={1} OR mes_flag={2}) AND node_id={3};", tableName, MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected.GetHashCode(), MeasurementBusinessLogic.MeasurementStatusFlag.BackToOperation.GetHashCode(), _CatgeoryID), false);
        }

        /// <summary>
        /// Clears a category's compliance history: flagged measurements for its sensor group, all
        /// of its compliance rows, and the DataNotCollected/BackToOperation events on its parent
        /// node. It then records a reset at the current time. An unknown category ID does nothing.
        /// </summary>
        public void ResetComplianceData(int _CatgeoryID)
        {
            try
            {
                Views.TreeView.CategoryView ctv = NodeBusinessLogic.CategoryViews.Find(v => v.NodeID == _CatgeoryID);

                if (ctv != null)
                {
                    // Each sensor family deletes from both its basic and extended tables, since
                    // either group type may have written to either. Groups not listed skip
                    // measurement cleanup but still go through the compliance, event and reset
                    // steps below.
                    switch (ctv.CategorySensor.SensorGroupType)
                    {
                        case Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                        case Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                            DeleteSpecialMeasurement("tbl_tran_measur_accelerobasic", _CatgeoryID);
                            DeleteSpecialMeasurement("tbl_tran_measur_acceleroextended", _CatgeoryID);
                            break;
                        case Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                        case Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                            DeleteSpecialMeasurement("tbl_tran_measur_ultrabasic", _CatgeoryID);
                            DeleteSpecialMeasurement("tbl_tran_measur_ultraextended", _CatgeoryID);
                            break;
                        case Sensor.SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                        case Sensor.SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                            DeleteSpecialMeasurement("tbl_tran_measur_acousticbasic", _CatgeoryID);
                            DeleteSpecialMeasurement("tbl_tran_measur_acousticextended", _CatgeoryID);
                            break;
                        case Sensor.SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                            DeleteSpecialMeasurement("tbl_tran_measur_humiditybasic", _CatgeoryID);
                            break;
                        case Sensor.SensorBusinessLogic.SensorGroups.Tempreture:
                            DeleteSpecialMeasurement("tbl_tran_measur_tempbasic", _CatgeoryID);
                            break;
                        case Sensor.SensorBusinessLogic.SensorGroups.RPM:
                            DeleteSpecialMeasurement("tbl_tran_measur_rpmbasic", _CatgeoryID);
                            break;
                        case Sensor.SensorBusinessLogic.SensorGroups.MassFlow:
                            DeleteSpecialMeasurement("tbl_tran_measur_massflowbasic", _CatgeoryID);
                            break;
                        default:
                            break;
                    }

                    this.ExecuteNonQuery(string.Format("DELETE FROM tbl_tran_compliance WHERE node_id={0};", _CatgeoryID), false);
                    // Events are stored against the parent node (ctv.ParentID), not the category
                    // ID used for the other tables.
                    this.ExecuteNonQuery(string.Format("DELETE FROM tbl_mast_events WHERE (nar_id={0} OR nar_id={1}) AND node_id={2};", NarrativeBusinessLogic.NarraEnumId.DataNotCollected.GetHashCode(), NarrativeBusinessLogic.NarraEnumId.BackToOperation.GetHashCode(), Convert.ToInt32(ctv.ParentID)), false);

                    // This runs last, so the new reset date is written only after the deletes
                    // above succeed.
                    ResetIntervalCompliance(_CatgeoryID, SystemDateTime.Now);

                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "IntervalComplianceDataAccess", "ResetComplianceData()");
            }
        }

        /// <summary>
        /// Deletes every measurement and compliance row for the node at or after the given time,
        /// across all ten measurement tables, whatever the node's sensor group. The bound is
        /// inclusive, so a row stamped exactly at dateGreaterOrEqualThan is removed.
        /// </summary>
        public void DeleteMeasurement(int _CatgeoryID, DateTime dateGreaterOrEqualThan)
        {
            string dateStr = dateGreaterOrEqualThan.ToString("yyyy-MM-dd HH:mm:ss");

            this.ExecuteNonQuery(string.Format("DELETE FROM tbl_tran_measur_ultrabasic WHERE mes_datetime>='{0}' AND node_id={1};", dateStr, _CatgeoryID), false);
            this.ExecuteNonQuery(string.Format("DELETE FROM tbl_tran_measur_ultraextended WHERE mes_datetime>='{0}' AND node_id={1};", dateStr, _CatgeoryID), false);
            this.ExecuteNonQuery(string.Format("DELETE FROM tbl_tran_measur_accelerobasic WHERE mes_datetime>='{0}' AND node_id={1};", dateStr, _CatgeoryID), false);
            this.ExecuteNonQuery(string.Format("DELETE FROM tbl_tran_measur_acceleroextended WHERE mes_datetime>='{0}' AND node_id={1};", dateStr, _CatgeoryID), false);
            this.ExecuteNonQuery(string.Format("DELETE FROM tbl_tran_measur_acousticbasic WHERE mes_datetime>='{0}' AND node_id={1};", dateStr, _CatgeoryID), false);
            this.ExecuteNonQuery(string.Format("DELETE FROM tbl_tran_measur_acousticextended WHERE mes_datetime>='{0}' AND node_id={1};", dateStr, _CatgeoryID), false);
            this.ExecuteNonQuery(string.Format("DELETE FROM tbl_tran_measur_humiditybasic WHERE mes_datetime>='{0}' AND node_id={1};", dateStr, _CatgeoryID), false);
            this.ExecuteNonQuery(string.Format("DELETE FROM tbl_tran_measur_massflowbasic WHERE mes_datetime>='{0}' AND node_id={1};", dateStr, _CatgeoryID), false);
            this.ExecuteNonQuery(string.Format("DELETE FROM tbl_tran_measur_rpmbasic WHERE mes_datetime>='{0}' AND node_id={1};", dateStr, _CatgeoryID), false);
            this.ExecuteNonQuery(string.Format("DELETE FROM tbl_tran_measur_tempbasic WHERE mes_datetime>='{0}' AND node_id={1};", dateStr, _CatgeoryID), false);
            
            this.ExecuteNonQuery(string.Format("DELETE FROM tbl_tran_compliance WHERE mes_datetime>='{0}' AND node_id={1};", dateStr, _CatgeoryID), false);

        }

        #endregion Computing

        #region Evaluation
        /// <summary>
        /// Returns the node's evaluations newest first. Rows with a NULL evaluation are skipped, so
        /// list positions do not line up one-to-one with compliance rows.
        /// </summary>
        public List<double> GetEvaluationList(int _CategoryID)
        {
            List<double> evalList = new List<double>();
            IDataReader rs = null;
            try
            {
                string sSQL = string.Format("select evaluation from tbl_tran_compliance where node_id={0} order by mes_datetime desc;", _CategoryID.ToString());
                rs = this.ExecuteReader(sSQL);

                while (rs.Read())
                {
                    if (!rs.IsDBNull(0))
                        evalList.Add(Convert.ToDouble(rs[0]));
                }

                rs.Close();

                return evalList;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "IntervalComplianceDataAccess", "GetEvaluationList(int _CategoryID)");
            }
            finally { if (rs != null) rs.Close(); }
        }

        /// <summary>
        /// Null arguments become the SQL literal null. The doubles are written with
        /// InvariantCulture so the decimal separator is always a point; for example, 1.5 stays
        /// "1.5" instead of "1,5", which would split into two values inside the VALUES list.
        /// </summary>
        public void AddNodeComplianceEvaluation(int? _MesID, int _CategoryID, DateTime day, double? deviation, double? evaluation)
        {
            try
            {
                string sSQL = string.Format("insert into tbl_tran_compliance (mes_id, node_id, mes_datetime, deviation, evaluation) " + Environment.NewLine +
                        "values({0}, {1}, '{2}', {3}, {4});", (!_MesID.HasValue ? "null" : _MesID.ToString()),
                        _CategoryID, day.ToString("yyyy-MM-dd HH:mm:ss"), (!deviation.HasValue ? "null" : deviation.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)), (!evaluation.HasValue ? "null" : evaluation.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)));
                this.ExecuteNonQuery(sSQL, false);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "IntervalComplianceDataAccess", "AddNodeComplianceEvaluation()");
            }
        }

        /// <summary>
        /// Matches on mes_id and node_id, so compliance rows inserted with a null mes_id are never
        /// removed by this method.
        /// </summary>
        public void DeleteNodeComplianceEvaluation(int _MesID, int _CategoryID)
        {
            try
            {
                string sSQL = string.Format("DELETE FROM tbl_tran_compliance WHERE mes_id={0} AND node_id={1};", _MesID, _CategoryID);
                this.ExecuteNonQuery(sSQL, false);

            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "IntervalComplianceDataAccess", "DeleteNodeComplianceEvaluation()");
            }
        }

        #endregion Evaluation

        #region DNCMeasurement

        /// <summary>
        /// Delegates directly to MeasurementBusinessLogic and returns its result unchanged.
        /// </summary>
        public int? SaveDataNotCollectedMeasurement(Views.TreeView.CategoryView _CatView, DateTime MeasureDateTime)
        {
            try
            {
                return MeasurementBusinessLogic.SaveDataNotCollectedMeasurement(_CatView, MeasureDateTime);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion DNCMeasurement

        #region DNCEvent

        /// <summary>
        /// Checks for a DataNotCollected event on the node at the given time, using the caller's
        /// open connection. The date is written to the minute ('yyyy/MM/dd HH:mm'), matching the
        /// format SaveDataNotCollectedEvent stores, so two calls within the same minute count as
        /// the same event.
        /// </summary>
        private bool DataNotCollectedEventExist(NpgsqlConnection _Conn, int? _NodeID, DateTime EventDateTime)
        {
            try
            {
                bool hasEvent = false;
                NpgsqlCommand cmd = _Conn.CreateCommand();
                cmd.CommandText = string.Format("Select event_id from tbl_mast_events where node_id={0} and nar_id={1} and event_date='{2}'", _NodeID, NarrativeBusinessLogic.NarraEnumId.DataNotCollected.GetHashCode(), EventDateTime.ToString("yyyy/MM/dd HH:mm"));

                DbDataReader myReader = cmd.ExecuteReader(CommandBehavior.Default);
                hasEvent = myReader.Read();
                myReader.Close();

                return hasEvent;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Opens a connection for the current schema and inserts a DataNotCollected event on the
        /// category's parent node unless one already exists for that minute. Returns true whether
        /// it inserted a new event or found an existing one.
        /// </summary>
        public bool SaveDataNotCollectedEvent(Views.TreeView.CategoryView _CatView, DateTime EventDateTime)
        {
            try
            {
                OperatorBusinessLogic myOperator = new OperatorBusinessLogic();
                NpgsqlConnection conn = new NpgsqlConnection(DAShared.GetDBConnection().BuildConnectionString(DAShared.CurrentSchema));
                conn.Open();
                if (!DataNotCollectedEventExist(conn, _CatView.ParentID, EventDateTime)) // Not do ,if already exist                
                {
                    NpgsqlCommand cmd = conn.CreateCommand();
                    string message = NarrativeBusinessLogic.GetDefaultMessageText(NarrativeBusinessLogic.NarraEnumId.DataNotCollected);
                    // Single quotes in the narrative text are doubled so the message stays inside
                    // its SQL string literal.
                    cmd.CommandText = string.Format("Insert into tbl_mast_events (node_id, event_date, event_desc, status, nar_id) values ({0},'{1}','{2}',{3},{4});", _CatView.ParentID, EventDateTime.ToString("yyyy/MM/dd HH:mm"),
                    message.Replace("'", "''"),
                    EventBusinessLogic.EventMessageStatus.Automatic.GetHashCode(), NarrativeBusinessLogic.NarraEnumId.DataNotCollected.GetHashCode());
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion DNCEvent
    }
}


namespace UltraWave_Suite.TimeManagement
{
    using System;


    /// <summary>
    /// Holds the settings dates for one node, as returned by GetIntervalComplianceNodeSettings; a
    /// null date means the column was NULL or the node has no settings row.
    /// </summary>
    public class IntervalComplianceNodeSettings
    {
        private int _CategoryID = 0;
        private DateTime? _ActivateDate = null;
        private DateTime? _ResetDate = null;
        private DateTime? _StartDate = null;

        public int CategoryID
        {
            get { return _CategoryID; }
            set { _CategoryID = value; }
        }

        public DateTime? ActivateDate
        {
            get { return _ActivateDate; }
            set { _ActivateDate = value; }
        }

        public DateTime? ResetDate
        {
            get { return _ResetDate; }
            set { _ResetDate = value; }
        }

        public DateTime? StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }
    }
}
