/*
 * Builds the PostgreSQL schema for readings: one table per sensor group, plus one table of wave
 * files and one of reference values. The _Tables map drives all of it. CreateDatabaseObjects turns
 * each entry into a sequence, a table and an index, then adds the two shared tables.
 * GetAllMandatoryConstraints rebuilds the same primary key names from the same map, so the two
 * methods must keep deriving names the same way. The static lookups give other code the table name
 * and main value column for a group without touching the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.Measurement
{
    /// <summary>
    /// Data access of the readings: one table per sensor group (tbl_tran_measur_*), the wave
    /// files of the dynamic readings (tbl_trans_wavefiles) and the reference readings of the
    /// relative alarms (tbl_mast_mesreference). This part holds the tables and their names.
    /// </summary>
    public partial class MeasurementDataAccess : DataAccess
    {
        /// <summary>Table, sequence and the value columns of each sensor group.</summary>
        private static readonly Dictionary<SensorBusinessLogic.SensorGroups, string[]> _Tables = new Dictionary<SensorBusinessLogic.SensorGroups, string[]>()
        {
            { SensorBusinessLogic.SensorGroups.Ultrasound_Basic, new[] { "tbl_tran_measur_ultrabasic", "seq_ultrasoundbasic", LubeColumns } },
            { SensorBusinessLogic.SensorGroups.Ultrasound_Extended, new[] { "tbl_tran_measur_ultraextended", "seq_ultrasoundextended", LubeColumns + " mes_avg_rpm integer," } },
            { SensorBusinessLogic.SensorGroups.Acoustic_Basic, new[] { "tbl_tran_measur_acousticbasic", "seq_acousticbasic", LubeColumns } },
            { SensorBusinessLogic.SensorGroups.Acoustic_Extended, new[] { "tbl_tran_measur_acousticextended", "seq_acousticextended", LubeColumns + " mes_avg_rpm integer," } },
            { SensorBusinessLogic.SensorGroups.Accelerometer_Basic, new[] { "tbl_tran_measur_accelerobasic", "seq_accelerometerbasic", " mes_rms double precision, mes_realpeak double precision, mes_speed double precision," } },
            { SensorBusinessLogic.SensorGroups.Accelerometer_Extended, new[] { "tbl_tran_measur_acceleroextended", "seq_accelerometerextended", " mes_rms double precision, mes_realpeak double precision, mes_speed double precision, mes_avg_rpm integer," } },
            { SensorBusinessLogic.SensorGroups.RPM, new[] { "tbl_tran_measur_rpmbasic", "seq_rpmbasic", " mes_rms double precision," } },
            { SensorBusinessLogic.SensorGroups.Tempreture, new[] { "tbl_tran_measur_tempbasic", "seq_tempbasic", " mes_rms double precision, mes_emissivity double precision," } },
            { SensorBusinessLogic.SensorGroups.MassFlow, new[] { "tbl_tran_measur_massflowbasic", "seq_massflowbasic", " mes_rms double precision," } },
            { SensorBusinessLogic.SensorGroups.Humidity_Temperature, new[] { "tbl_tran_measur_humiditybasic", "seq_humiditybasic", " mes_dry double precision, mes_relativehumidity double precision," } },
        };

        /// <summary>Values of the ultrasound / acoustic readings, with the lube data of a greasing.</summary>
        private const string LubeColumns =
            " mes_rms double precision, mes_peak double precision, mes_realpeak double precision," +
            " mes_nb_grease_shot double precision, mes_grease_id integer, mes_greasegun_id integer, mes_bearing_id integer,";

        /// <summary>Columns every reading table has (after its value columns).</summary>
        private const string CommonColumns =
            " sen_id integer, op_id integer," +
            " mes_flag smallint NOT NULL DEFAULT 0," +                  // MeasurementBusinessLogic.MeasurementStatusFlag
            " mes_recordtime integer, mes_samplerate integer, mes_sensitivity double precision, mes_volume double precision," +
            " mes_lpfilter integer, mes_resonant integer, mes_mixer integer," +
            " mes_sensor_serial integer, mes_instrument_serial integer," +
            " mes_sensor_lcdate timestamp without time zone, mes_instrument_lcdate timestamp without time zone," +
            " mes_alarm_level smallint, mes_lube_alarm_status smallint," +
            " uid uuid, active boolean DEFAULT true,";

        /// <summary>The reading table of a sensor group (null for None).</summary>
        public static string GetTableName(SensorBusinessLogic.SensorGroups SensorGroup)
        {
            // TryGetValue returns null for any group missing from _Tables, such as None, so
            // callers must handle a null name rather than expect an exception.
            string[] table;
            // Element 0 of each entry is the table name, 1 the sequence, and 2 the group's value
            // column definitions, each ending in a comma.
            return _Tables.TryGetValue(SensorGroup, out table) ? table[0] : null;
        }

        /// <summary>The column of the group's main value (the one trends and intervals use).</summary>
        public static string GetPrimeValueColumnName(SensorBusinessLogic.SensorGroups SensorGroup)
        {
            // Humidity is the only group with no mes_rms column, so it uses mes_dry. Every other
            // group in _Tables defines mes_rms.
            return SensorGroup == SensorBusinessLogic.SensorGroups.Humidity_Temperature ? "mes_dry" : "mes_rms";
        }

        /// <summary>All reading tables.</summary>
        public static IEnumerable<string> TableNames
        {
            // The projection is re-run on each enumeration. The order follows the dictionary's
            // enumeration order, not group order.
            get { return _Tables.Values.Select(t => t[0]); }
        }

        public bool CreateDatabaseObjects()
        {
            string sql = string.Empty;
            foreach (string[] t in _Tables.Values)
            {
                // Strips the fixed prefix to get a short name. For example,
                // "tbl_tran_measur_ultrabasic" becomes "ultrabasic", which gives pk_ultrabasic and
                // ix_ultrabasic_node.
                string name = t[0].Substring("tbl_tran_measur_".Length);
                // The sequence is created before the table because the mes_id default calls
                // nextval on it. IF NOT EXISTS lets the script run again without failing on
                // objects that already exist. However, it leaves an existing table's columns
                // unchanged. The fragments join cleanly because each value string and
                // CommonColumns end in a comma, which the CONSTRAINT clause then follows.
                sql += "CREATE SEQUENCE IF NOT EXISTS " + t[1] + " INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                    "CREATE TABLE IF NOT EXISTS " + t[0] + " (" +
                    " mes_id integer NOT NULL DEFAULT nextval('" + t[1] + "'::regclass)," +
                    " node_id integer NOT NULL," +
                    " mes_datetime timestamp without time zone NOT NULL," +
                    t[2] + CommonColumns +
                    " CONSTRAINT pk_" + name + " PRIMARY KEY (mes_id));" +
                    "CREATE INDEX IF NOT EXISTS ix_" + name + "_node ON " + t[0] + " (node_id, mes_datetime);";
            }
            // The wave file and reference tables are appended once, after the loop, since they are
            // shared by all groups. Both are keyed by node_id and mes_id, not by a table name, and
            // no foreign key ties them to a reading table.
            sql +=
                "CREATE SEQUENCE IF NOT EXISTS seq_wavefiles INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_trans_wavefiles (" +
                " wave_id integer NOT NULL DEFAULT nextval('seq_wavefiles'::regclass)," +
                " mes_id integer NOT NULL," +
                " node_id integer NOT NULL," +
                " wave_name character varying(200)," +
                " sample_rate integer," +
                " noof_samples integer," +
                " bits_persample integer," +
                " compressed boolean DEFAULT false," +
                " wave_data bytea," +
                " uid uuid," +
                " active boolean DEFAULT true," +
                " CONSTRAINT pk_wavefiles PRIMARY KEY (wave_id));" +
                "CREATE INDEX IF NOT EXISTS ix_wavefiles_mes ON tbl_trans_wavefiles (node_id, mes_id);" +

                "CREATE SEQUENCE IF NOT EXISTS seq_mesreference INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_mesreference (" +
                " ref_id integer NOT NULL DEFAULT nextval('seq_mesreference'::regclass)," +
                " node_id integer NOT NULL," +
                " mes_id integer," +
                " ref_value double precision," +
                " uid uuid," +
                " active boolean DEFAULT true," +
                " CONSTRAINT pk_mesreference PRIMARY KEY (ref_id));";
            // The whole script goes through a single ExecuteSQL call, and its boolean result is
            // returned as is.
            return ExecuteSQL(sql);
        }

        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            // The schema is read once, so every constraint in the list names the same schema.
            string s = DAShared.CurrentSchema;
            // Rebuilds each primary key name with the same prefix strip as CreateDatabaseObjects.
            // For example, tbl_tran_measur_rpmbasic gives pk_rpmbasic on mes_id. A change to the
            // naming in one method must be made in the other.
            List<TableConstraint> list = _Tables.Values
                .Select(t => new TableConstraint(s, t[0], "pk_" + t[0].Substring("tbl_tran_measur_".Length), TableConstraint.ConstraintType.PrimaryKey, "mes_id"))
                .ToList();
            // The list ends up holding one entry per _Tables row plus these two. With the ten
            // groups mapped, that is twelve.
            list.Add(new TableConstraint(s, "tbl_trans_wavefiles", "pk_wavefiles", TableConstraint.ConstraintType.PrimaryKey, "wave_id"));
            list.Add(new TableConstraint(s, "tbl_mast_mesreference", "pk_mesreference", TableConstraint.ConstraintType.PrimaryKey, "ref_id"));
            return list;
        }

        /// <summary>
        /// The reading tables are created at their latest form; versions before it change nothing here.
        /// </summary>
        public bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            // Returns true for any version, so callers always see the update as successful.
            return true;
        }
    }
}
