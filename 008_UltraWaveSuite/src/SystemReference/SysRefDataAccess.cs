/*
 * Creates, renames and drops the PostgreSQL schema of a data folder, creates its reference tables,
 * and seeds and reads fixed reference lists. Schema names are always wrapped in double quotes with
 * embedded quotes doubled, so each name is used as one identifier. The seed methods insert a row
 * only when neither its id nor its unique key is present, so running them again adds only new
 * entries and never changes existing rows. The list readers return only active rows, while
 * GetFFTPoint reads a row regardless of its flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.SystemReference
{
    /// <summary>
    /// Data access of the system references: the data folder's schema itself and the reference
    /// tables the other modules refer to (category details of the measurement points, sensor
    /// types and sensors, FFT points, FFT window functions, alarm colours).
    /// </summary>
    public class SysRefDataAccess : DataAccess
    {
        #region DDL

        /// <summary>
        /// The reference tables, created when missing. tbl_mast_categorydetail holds one row per
        /// measurement point (node_id) with the columns the node and lube code read and write.
        /// </summary>
        private static string CreateTables()
        {
            // All statements form one string run by a single ExecuteSQL call. IF NOT EXISTS makes
            // a rerun harmless, but a table that already exists is not given new columns.
            // fftpoints, funwindows and alarmcolors have no sequence: their ids come from the seed
            // methods.
            return
                "CREATE SEQUENCE IF NOT EXISTS seq_catdetails INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_categorydetail (" +
                " det_id integer NOT NULL DEFAULT nextval('seq_catdetails'::regclass)," +
                " node_id integer NOT NULL," +
                " soft_id character varying(10)," +
                " cat_intervel integer," +
                " intervel_type integer," +
                " recordtime integer," +
                " samplerate integer," +
                " sensivity integer," +
                " volume integer," +
                " emissivity double precision," +
                " filter_mk1 integer," +
                " mixer_mk1 integer," +
                " filter_mk2 integer," +
                " mixer_mk2 integer," +
                " grease_id integer," +
                " greasegun_id integer," +
                " max_grease_qty double precision," +
                " max_grease_shot integer," +
                " bearing_lube_id integer," +
                " bearing_ff_id integer," +
                " bearing_rotating_speed double precision," +
                " bearing_rotating_speed_ratio double precision DEFAULT 1," +
                " replenishment integer," +
                " nb_shot_step1 integer," +
                " nb_shot_step2 integer," +
                " nb_shot_other_step integer," +
                " churning_time integer," +
                " open_end boolean DEFAULT false," +
                " lube_save_signal_mode smallint DEFAULT 0," +
                " uid uuid," +
                " active boolean DEFAULT true," +
                " CONSTRAINT pk_categorydetail PRIMARY KEY (det_id)," +
                " CONSTRAINT uq_categorydetail_node UNIQUE (node_id));" +

                "CREATE SEQUENCE IF NOT EXISTS seq_sensortypes INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_sensortypes (" +
                " st_id integer NOT NULL DEFAULT nextval('seq_sensortypes'::regclass)," +
                " st_key integer NOT NULL," +                   // SensorBusinessLogic.SensorGroups
                " st_name character varying(100)," +
                " st_unit character varying(20)," +
                " uid uuid," +
                " active boolean DEFAULT true," +
                " CONSTRAINT pk_sensortypes PRIMARY KEY (st_id)," +
                " CONSTRAINT uq_sensortypekey UNIQUE (st_key));" +

                "CREATE SEQUENCE IF NOT EXISTS seq_sensors INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_sensors (" +
                " sen_id integer NOT NULL DEFAULT nextval('seq_sensors'::regclass)," +
                " st_id integer," +
                " sen_name character varying(100)," +
                " soft_id character varying(10)," +
                " hard_id character varying(10)," +
                " para_one integer," +
                " para_two integer," +
                " para_three integer," +
                " para_four integer," +
                " uid uuid," +
                " active boolean DEFAULT true," +
                " CONSTRAINT pk_sensors PRIMARY KEY (sen_id)," +
                " CONSTRAINT fk_sensortype FOREIGN KEY (st_id) REFERENCES tbl_mast_sensortypes (st_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE);" +

                "CREATE TABLE IF NOT EXISTS tbl_mast_fftpoints (" +
                " pt_id integer NOT NULL," +
                " pt_number integer NOT NULL," +
                " pt_lines integer," +
                " uid uuid," +
                " active boolean DEFAULT true," +
                " CONSTRAINT pk_fftpoints PRIMARY KEY (pt_id)," +
                " CONSTRAINT uq_fftpointnumber UNIQUE (pt_number));" +

                "CREATE TABLE IF NOT EXISTS tbl_mast_funwindows (" +
                " win_id integer NOT NULL," +
                " win_code character varying(30) NOT NULL," +
                " win_name character varying(50)," +
                " uid uuid," +
                " active boolean DEFAULT true," +
                " CONSTRAINT pk_funwindows PRIMARY KEY (win_id)," +
                " CONSTRAINT uq_wincode UNIQUE (win_code));" +

                "CREATE TABLE IF NOT EXISTS tbl_mast_alarmcolors (" +
                " al_id integer NOT NULL," +
                " al_color character varying(20) NOT NULL," +
                " uid uuid," +
                " active boolean DEFAULT true," +
                " CONSTRAINT pk_alarmcolors PRIMARY KEY (al_id)," +
                " CONSTRAINT uq_alarmcolor UNIQUE (al_color));";
        }

        /// <summary>
        /// Lists only primary and foreign keys; the unique constraints created with the tables are
        /// not included.
        /// </summary>
        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            string s = DAShared.CurrentSchema;
            return new List<TableConstraint>()
            {
                new TableConstraint(s, "tbl_mast_categorydetail", "pk_categorydetail", TableConstraint.ConstraintType.PrimaryKey, "det_id"),
                new TableConstraint(s, "tbl_mast_sensortypes", "pk_sensortypes", TableConstraint.ConstraintType.PrimaryKey, "st_id"),
                new TableConstraint(s, "tbl_mast_sensors", "pk_sensors", TableConstraint.ConstraintType.PrimaryKey, "sen_id"),
                new TableConstraint(s, "tbl_mast_sensors", "fk_sensortype", "st_id", "tbl_mast_sensortypes", "st_id"),
                new TableConstraint(s, "tbl_mast_fftpoints", "pk_fftpoints", TableConstraint.ConstraintType.PrimaryKey, "pt_id"),
                new TableConstraint(s, "tbl_mast_funwindows", "pk_funwindows", TableConstraint.ConstraintType.PrimaryKey, "win_id"),
                new TableConstraint(s, "tbl_mast_alarmcolors", "pk_alarmcolors", TableConstraint.ConstraintType.PrimaryKey, "al_id"),
            };
        }

        /// <summary>
        /// Creates the schema of the session's data folder (e.g. 12345_default) with its reference
        /// tables, and makes it the schema of the connection.
        /// </summary>
        public bool CreateDatabaseSchema()
        {
            // Table names in CreateTables are unqualified, so the session schema must become
            // current before CreateDatabaseObjects runs, or the tables would land in the previous
            // schema. The result of CREATE SCHEMA is not checked; the method returns only the
            // table-creation result.
            string schema = DAShared.SessionSchema;
            ExecuteSQL("CREATE SCHEMA IF NOT EXISTS \"" + schema.Replace("\"", "\"\"") + "\";");
            if (DAShared.CurrentSchema != schema)
            {
                DAShared.SetSessionSchema(schema);
            }
            return CreateDatabaseObjects();
        }

        public bool CreateDatabaseObjects()
        {
            return ExecuteSQL(CreateTables());
        }

        /// <summary>
        /// Drops the schema with all its tables; creates it again (empty) when CreateNew.
        /// </summary>
        public bool CleanDatabaseSchema(string SchemaName, bool CreateNew)
        {
            // CASCADE drops every object inside the schema along with it. With CreateNew the
            // schema is recreated empty, without reference tables.
            string name = "\"" + SchemaName.Replace("\"", "\"\"") + "\"";
            string sql = "DROP SCHEMA IF EXISTS " + name + " CASCADE;";
            if (CreateNew)
            {
                sql += "CREATE SCHEMA " + name + ";";
            }
            return ExecuteSQL(sql);
        }

        /// <summary>Renames a schema; false when the old one is missing or the new name is taken.</summary>
        public bool ReNameSchema(string OldName, string NewName)
        {
            // Both names are checked exactly as given, which matches the quoted, case-sensitive
            // identifiers used in the ALTER.
            if (!SchemaExists(OldName) || SchemaExists(NewName))
            {
                return false;
            }
            return ExecuteSQL("ALTER SCHEMA \"" + OldName.Replace("\"", "\"\"") + "\" RENAME TO \"" + NewName.Replace("\"", "\"\"") + "\";");
        }

        /// <summary>
        /// Same result as ReNameSchema.
        /// </summary>
        public bool EditSchema(string OldName, string NewName)
        {
            return ReNameSchema(OldName, NewName);
        }

        private bool SchemaExists(string SchemaName)
        {
            // Treats any non-null scalar as proof the schema exists.
            return _Database.Scalar("SELECT schema_name FROM information_schema.schemata WHERE schema_name = " + _Database.P("name") + ";", "name", SchemaName) != null;
        }

        #endregion

        #region Reference data

        /// <summary>
        /// Ids are 1-based list positions. Example: ["A","B"] seeds 1 A and 2 B. A row is skipped
        /// when its id or its colour already exists, so reordering the list later does not change
        /// the stored rows. Always returns true.
        /// </summary>
        public bool SaveAlarmColors(List<string> Colors)
        {
            for (int i = 0; i < Colors.Count; i++)
            {
                _Database.Run("INSERT INTO tbl_mast_alarmcolors (al_id, al_color) SELECT " + _Database.P("id") + ", " + _Database.P("color") +
                    " WHERE NOT EXISTS (SELECT 1 FROM tbl_mast_alarmcolors WHERE al_id = " + _Database.P("id") + " OR al_color = " + _Database.P("color") + ");",
                    "id", i + 1, "color", Colors[i]);
            }
            return true;
        }

        /// <summary>
        /// Same insert-if-absent rule, keyed by pt_id or pt_number; always returns true.
        /// </summary>
        public bool SaveFFTPoints(List<FFTPoint> FFTPoints)
        {
            foreach (FFTPoint point in FFTPoints)
            {
                _Database.Run("INSERT INTO tbl_mast_fftpoints (pt_id, pt_number, pt_lines) SELECT " + _Database.P("id") + ", " + _Database.P("number") + ", " + _Database.P("lines") +
                    " WHERE NOT EXISTS (SELECT 1 FROM tbl_mast_fftpoints WHERE pt_id = " + _Database.P("id") + " OR pt_number = " + _Database.P("number") + ");",
                    "id", point.PointID, "number", point.PointNumber, "lines", point.PointLines);
            }
            return true;
        }

        /// <summary>
        /// Same rule, keyed by win_id or win_code; always returns true.
        /// </summary>
        public bool SaveWindowTypes(List<WindowType> WindowTypes)
        {
            foreach (WindowType window in WindowTypes)
            {
                _Database.Run("INSERT INTO tbl_mast_funwindows (win_id, win_code, win_name) SELECT " + _Database.P("id") + ", " + _Database.P("code") + ", " + _Database.P("name") +
                    " WHERE NOT EXISTS (SELECT 1 FROM tbl_mast_funwindows WHERE win_id = " + _Database.P("id") + " OR win_code = " + _Database.P("code") + ");",
                    "id", window.WindowTypeID, "code", window.WindowTypeCode, "name", window.WindowTypeName);
            }
            return true;
        }

        /// <summary>
        /// The finally block closes the reader even when a read throws. A NULL win_name becomes an
        /// empty string through DBNull.ToString.
        /// </summary>
        public List<WindowType> GetWindowTypes()
        {
            List<WindowType> list = new List<WindowType>();
            IDataReader dr = null;
            try
            {
                dr = ExecuteReader("SELECT win_id, win_code, win_name FROM tbl_mast_funwindows WHERE active = true ORDER BY win_id;");
                while (dr.Read())
                {
                    list.Add(new WindowType()
                    {
                        WindowTypeID = Convert.ToInt32(dr["win_id"]),
                        WindowTypeCode = dr["win_code"].ToString(),
                        WindowTypeName = dr["win_name"].ToString()
                    });
                }
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
            return list;
        }

        /// <summary>
        /// Ordered by point count rather than id, so callers receive ascending FFT sizes.
        /// </summary>
        public List<FFTPoint> GetFFTPoints()
        {
            List<FFTPoint> list = new List<FFTPoint>();
            IDataReader dr = null;
            try
            {
                dr = ExecuteReader("SELECT pt_id, pt_number, pt_lines FROM tbl_mast_fftpoints WHERE active = true ORDER BY pt_number;");
                while (dr.Read())
                {
                    list.Add(ReadPoint(dr));
                }
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
            return list;
        }

        /// <summary>The FFT point entry of a number of points (e.g. 1024); null when unknown.</summary>
        public FFTPoint GetFFTPoint(int FFTPoints)
        {
            // No active filter here. pt_number is unique, so at most one row matches; for example,
            // 1024 returns that entry, or null when no row has that number.
            using (IDataReader dr = _Database.Reader("SELECT pt_id, pt_number, pt_lines FROM tbl_mast_fftpoints WHERE pt_number = " + _Database.P("number") + ";", "number", FFTPoints))
            {
                return dr.Read() ? ReadPoint(dr) : null;
            }
        }

        /// <summary>
        /// pt_lines may be NULL and maps to null; the other two columns are NOT NULL in the table.
        /// </summary>
        private static FFTPoint ReadPoint(IDataReader dr)
        {
            return new FFTPoint()
            {
                PointID = Convert.ToInt32(dr["pt_id"]),
                PointNumber = Convert.ToInt32(dr["pt_number"]),
                PointLines = dr["pt_lines"] == DBNull.Value ? (int?)null : Convert.ToInt32(dr["pt_lines"])
            };
        }

        #endregion
    }
}
