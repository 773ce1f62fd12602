/*
 * Returns the newest collected reading of each active point in a node's subtree, per sensor kind,
 * as DataRows whose column order is set by the column list used. A recursive query gathers the
 * subtree's node ids. Each table adds one UNION ALL branch that keeps active, collected rows of
 * those nodes, and DISTINCT ON then keeps one row per node. The public getters differ only in
 * their column list and tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.Measurement
{
    /// <summary>
    /// The last collected reading of every point under a node, per sensor kind, as rows for the
    /// alarm levels of the tree. The column positions are the ones the node data access reads
    /// (e.g. ultrasound: node_id 1, mes_rms 4, mes_peak 5, mes_datetime 10, mes_realpeak 18,
    /// crest factor 21).
    /// </summary>
    public partial class MeasurementDataAccess
    {
        /// <summary>The points under ParentID (ParentID included).</summary>
        private const string Subtree =
            "WITH RECURSIVE tree(node_id) AS (SELECT node_id FROM tbl_mast_nodes WHERE node_id = {0} " +
            "UNION ALL SELECT C.node_id FROM tbl_mast_nodes C JOIN tree T ON C.node_parentid = T.node_id WHERE C.active = true) ";

        /// <summary>
        /// USCrestFactor turns mes_realpeak and mes_rms into linear values with 10^(x/20), rounds
        /// each to two decimals and divides them. For example, realpeak 20 gives 10.00 and rms 0
        /// gives 1.00, so the result is 10.00. It is NULL when either value is missing or the
        /// rounded rms is 0, so there is no division by zero.
        /// </summary>
        private const string UltrasoundColumns =
            "mes_id, node_id, sen_id, op_id, mes_rms, mes_peak, mes_flag, mes_nb_grease_shot, mes_grease_id, mes_greasegun_id, mes_datetime, " +
            "mes_recordtime, mes_samplerate, mes_sensitivity, mes_volume, mes_lpfilter, mes_resonant, mes_mixer, mes_realpeak, mes_alarm_level, mes_lube_alarm_status, " +
            "CASE WHEN mes_rms IS NULL OR mes_realpeak IS NULL OR round(power(10, mes_rms / 20)::numeric, 2) = 0 THEN NULL " +
            "ELSE round(round(power(10, mes_realpeak / 20)::numeric, 2) / round(power(10, mes_rms / 20)::numeric, 2), 2)::double precision END AS USCrestFactor";

        /// <summary>
        /// This crest factor is the plain ratio realpeak / rms, for example 6 / 2 = 3. It is NULL
        /// when rms is NULL or 0.
        /// </summary>
        private const string AcceleroColumns =
            "mes_id, node_id, sen_id, op_id, mes_rms, mes_realpeak, mes_flag, mes_alarm_level, mes_recordtime, mes_samplerate, mes_datetime, " +
            "mes_sensitivity, mes_volume, mes_lpfilter, mes_resonant, mes_mixer, mes_sensor_serial, mes_instrument_serial, mes_speed, mes_lube_alarm_status, mes_instrument_lcdate, " +
            "CASE WHEN mes_rms IS NULL OR mes_rms = 0 OR mes_realpeak IS NULL THEN NULL ELSE mes_realpeak / mes_rms END AS CrestFactorAcceleration";

        /// <summary>
        /// These tables carry one value, mes_rms, which is the column ColumnOfField gives for any
        /// field it does not map.
        /// </summary>
        private const string SingleValueColumns = "mes_id, node_id, sen_id, op_id, mes_rms, mes_datetime, mes_flag, mes_alarm_level";

        /// <summary>
        /// mes_dry and mes_relativehumidity are the columns ColumnOfField gives for the Dry and
        /// RelativeHumidity fields.
        /// </summary>
        private const string HumidityColumns = "mes_id, node_id, sen_id, op_id, mes_dry, mes_relativehumidity, mes_datetime, mes_flag, mes_alarm_level";

        /// <summary>
        /// The newest reading of each point under ParentID that was collected (not marked as not
        /// collected), from the given tables, with the columns in the given order.
        /// </summary>
        private List<DataRow> LastReadings(int ParentID, string Columns, params string[] Tables)
        {
            // Every branch uses the same column list, so the UNION ALL columns line up across
            // tables. The not-collected flag is bound as a parameter.
            string union = string.Join(" UNION ALL ", Tables.Select(t => "SELECT " + Columns + " FROM " + t +
                " WHERE active = true AND mes_flag <> " + _Database.P("notcollected") + " AND node_id IN (SELECT node_id FROM tree)"));
            // DISTINCT ON keeps the first row of each node_id in ORDER BY order, which is why
            // ORDER BY must start with node_id. The newest mes_datetime wins, and mes_id DESC
            // breaks ties between readings with the same time.
            string sql = string.Format(Subtree, _Database.P("parent")) +
                "SELECT DISTINCT ON (node_id) * FROM (" + union + ") R ORDER BY node_id, mes_datetime DESC, mes_id DESC;";
            DataTable table = new DataTable();
            // The name/value pairs fill the placeholders made by P above.
            using (IDataReader dr = _Database.Reader(sql, "parent", ParentID, "notcollected", (int)MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected))
            {
                table.Load(dr);
            }
            return table.Rows.Cast<DataRow>().ToList();
        }

        public List<DataRow> GetAllUSReadingsNeededForAlarmLevel(int ParentID)
        {
            // Basic and extended tables are merged, so a point's newest reading wins whichever
            // table holds it.
            return LastReadings(ParentID, UltrasoundColumns, "tbl_tran_measur_ultrabasic", "tbl_tran_measur_ultraextended");
        }

        public List<DataRow> GetAllAcousticStaticReadingsNeededForAlarmLevel(int ParentID)
        {
            return LastReadings(ParentID, SingleValueColumns, "tbl_tran_measur_acousticbasic");
        }

        public List<DataRow> GetAllRPMReadingsNeededForAlarmLevel(int ParentID)
        {
            return LastReadings(ParentID, SingleValueColumns, "tbl_tran_measur_rpmbasic");
        }

        public List<DataRow> GetAllTempReadingsNeededForAlarmLevel(int ParentID)
        {
            return LastReadings(ParentID, SingleValueColumns, "tbl_tran_measur_tempbasic");
        }

        public List<DataRow> GetAllMFLReadingsNeededForAlarmLevel(int ParentID)
        {
            return LastReadings(ParentID, SingleValueColumns, "tbl_tran_measur_massflowbasic");
        }

        public List<DataRow> GetAllHumidityReadingsNeededForAlarmLevel(int ParentID)
        {
            return LastReadings(ParentID, HumidityColumns, "tbl_tran_measur_humiditybasic");
        }

        public List<DataRow> GetAllAcceleroReadingsNeededForAlarmLevel(int ParentID)
        {
            // Same merge as ultrasound, over the basic and extended accelerometer tables.
            return LastReadings(ParentID, AcceleroColumns, "tbl_tran_measur_accelerobasic", "tbl_tran_measur_acceleroextended");
        }
    }
}
