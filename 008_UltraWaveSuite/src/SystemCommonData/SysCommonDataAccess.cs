using System;
using System.Data;
using System.Linq;

using Npgsql;
using UltraWave_Suite.Database;
using static UltraWave_Suite.Database.DAShared;
using System.Data.Odbc;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.SystemCommonData {
    /// <summary>
    /// SysCommonDataAccess class implements low-level data acccess opertions.
    /// 
    /// This is the class where the internal schema, table, function, trigger (obejct relational meta-data) implementation details go.
    /// It may be necessary for the database object names to be unique in the case of an RDBMS that stores all schemas within a single database like PostGreSQL.
    /// 
    /// As needed, the overall businesslogic of the Pkg can convert a Physical interface to IQ and HMI Interface to Physical Interface
    /// </summary>
    public class SysCommonDataAccess {

        #region Fields

        private string m_seq_mast_license;
        private string m_tbl_mast_license;
        /// <summary>
        /// All object names and every connection in this class use this schema, so changing it
        /// redirects both.
        /// </summary>
        private string m_CommonSchemaName = "public";

        #endregion

        #region Construction

        /// <summary>
        /// Names are built once here from m_CommonSchemaName. That field gets its value before this
        /// body runs, which the paths rely on.
        /// </summary>
        public SysCommonDataAccess() {
            //Initialize the concrete names to use with embedded SQL queries
            m_seq_mast_license = ObjectPath("sdt_uas3_seq_license");
            m_tbl_mast_license = ObjectPath("sdt_uas3_tbl_mast_licence");
        }

        #endregion

        #region Private

        #region Common SQL Schema Operations

        /// <summary>
        /// Execute postgres SQL command
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private bool ExecuteSQL(string sql) {

            // Opens a new connection per statement. The finally block closes it whether the
            // command succeeds or throws.
            var connection = new NpgsqlConnection(ConnectionSettings.BuildConnectionString(m_CommonSchemaName));
            var command = new NpgsqlCommand();
            command.CommandText = sql;
            command.Connection = connection;

            connection.Open();
            try {
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception exc) {
                    throw exc;
            }
            finally {
                connection.Close();
            }
        }

        /// <summary>
        /// Execute database reader command
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private NpgsqlDataReader ExecuteReader(string sql) {
            // Ownership of the connection passes to the reader: CloseConnection shuts it when the
            // caller closes the reader. The connection is closed here only if the reader cannot be
            // created.
            var connection = new NpgsqlConnection(ConnectionSettings.BuildConnectionString(m_CommonSchemaName));
            var command = new NpgsqlCommand();
            command.CommandText = sql;
            command.Connection = connection;

            connection.Open();
            try {
               return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception exc) {
                connection.Close();
                throw exc;
            }
        }


        /// <summary>
        /// Create the common schema if not exist
        /// </summary>
        /// <returns></returns>
        private bool CreateSysUASSchema() {
            // The schema name is quoted, so mixed case or reserved words survive. IF NOT EXISTS
            // makes repeated runs harmless, while the GRANT is simply applied again.
            string sql = "CREATE SCHEMA IF NOT EXISTS \"" + m_CommonSchemaName + "\" AUTHORIZATION postgres;"
                + "GRANT ALL ON SCHEMA \"" +  m_CommonSchemaName + "\" TO postgres;";
            try {
                return ExecuteSQL(sql);
            }
            catch (Exception exc) {
                throw exc;
            }
        }


        /// <summary>
        /// Returns the fully qualified object name with the appropriate prefix for the given object.
        /// </summary>
        /// <param name="object_name"></param>
        /// <returns></returns>
        private string ObjectPath(string object_name) {
            // Example: "sdt_uas3_seq_license" becomes "\"public\".sdt_uas3_seq_license". Only the
            // schema part is quoted.
            return string.Format("\"{0}\".{1}", m_CommonSchemaName, object_name);
        }

        #endregion

        #region Common (Public) Operations

        /// <summary>
        /// Order matters: the sequence must exist before the table whose lic_id default calls
        /// nextval on it. Every step uses IF NOT EXISTS or is an ownership change, so the batch can
        /// run again on an existing database.
        /// </summary>
        private bool CreateUASLicenceTable()
        {
            //table
            string sql = string.Format("CREATE SEQUENCE IF NOT EXISTS {0} INCREMENT 1  MINVALUE 1  MAXVALUE 9223372036854775807  START 1  CACHE 1;", m_seq_mast_license) + Environment.NewLine +
                string.Format("ALTER TABLE {0} OWNER TO postgres;", m_seq_mast_license) + Environment.NewLine +
                string.Format("CREATE TABLE IF NOT EXISTS {0} (lic_id integer NOT NULL DEFAULT nextval('{1}'::regclass), lic_serial_number bigint NOT NULL, lic_hardware_code bigint NOT NULL, lic_license_number bigint NOT NULL, lic_option bigint DEFAULT NULL, lic_master boolean DEFAULT false, active boolean DEFAULT true, CONSTRAINT pk_license PRIMARY KEY (lic_id), CONSTRAINT uq_license UNIQUE (lic_serial_number))WITH (OIDS=FALSE);", m_tbl_mast_license, m_seq_mast_license) + Environment.NewLine +
                  string.Format("ALTER TABLE {0} OWNER TO postgres;", m_tbl_mast_license);

            try {
                return ExecuteSQL(sql);
            }
            catch (Exception exc) {
                throw exc;
            }
        }
        /// <summary>
        /// Create the license table of the public common data
        /// </summary>
        /// <returns></returns>
        public bool CreatePublicCommonData() {
            try {
                return CreateUASLicenceTable();
            }
            catch (Exception exc) {
                throw new SDTException(exc.Message, "SysCommonDataAccess", "CreatePublicCommonData()");
            }
        }
        #endregion

        #region LicenceOptions
        /// <summary>
        /// Get the id of the master license entry
        /// </summary>
        /// <returns>null: Doesn't exist ; otherwise the id of the master license</returns>
        private long? ExistMasterSerial() {
            // Null means no row has lic_master=true. If several do, the first row returned wins.
            long? exist = null;
            NpgsqlDataReader dr = null;
            try {
                string sql = string.Format("select lic_id from {0} where lic_master=true;", m_tbl_mast_license);
                dr = ExecuteReader(sql);

                if (dr.Read()) {
                    // lic_id is an integer column, so Int32 conversion matches its range before
                    // widening to long.
                    exist = Convert.ToInt32(dr[0].ToString());
                }
                // Closing here and again in finally is harmless, because a second Close on a
                // reader is allowed.
                dr.Close();
                return exist;

            }
            catch (Exception exc) {
                throw exc;
            }
            finally {
                if (dr != null) 
                    dr.Close();
            }
        }

        /// <summary>
        /// Insert or Update license and option in License Table 
        /// </summary>
        /// <param name="serial_number"></param>
        /// <param name="hardware_code"></param>
        /// <param name="license_number"></param>
        /// <param name="option">More license</param>
        /// <returns></returns>
        public bool SetMasterLicenseOption(long serial_number, long hardware_code, long license_number,long option) {
            try {
                long? lic_id = ExistMasterSerial();
                // The update keys on lic_id, so the serial number can change while the row stays
                // the master.
                if (lic_id.HasValue ) {
                    return UpdateMasterLicenseOption(Convert.ToInt32(lic_id), serial_number,  hardware_code,  license_number,  option);
                }
                else {
                    // Values are formatted straight into the SQL. They are all longs, and the
                    // boolean prints as "True", which PostgreSQL accepts. A serial number already
                    // used by another row breaks the uq_license constraint and throws.
                    string sql = string.Format("insert into {0} (lic_serial_number, lic_hardware_code, lic_license_number, lic_master, lic_option) " +
                        " values({1},{2},{3},{4},{5});", m_tbl_mast_license, serial_number, hardware_code, license_number, true, option);
                return ExecuteSQL(sql);
                }

            }
            catch (Exception exc) {
                throw (new SDTException(exc.Message, "SysCommonDataAccess", "SetLicenseOption"));
            }
        }
        /// <summary>
        /// Get License option from License.
        /// </summary>
        /// <returns>>Option value (Only one active serial is allowed)</returns>
        public long? GetMasterLicenseOption() {
            // Stays null when there is no master row. A NULL lic_option turns into an empty string
            // and makes Convert throw.
            long? serial = null;

            NpgsqlDataReader dr = null;
            try {
                string sql = string.Format("select lic_option from {0} where lic_master=true;", m_tbl_mast_license);
                dr = ExecuteReader(sql);

                if (dr.Read()) {
                    serial = Convert.ToInt64(dr[0].ToString());
                }
                dr.Close();
                return serial;

            }
            catch (Exception exc) {
                //Beware of nested exceptions
                throw (new SDTException(exc.Message, "SysCommonDataAccess", "GetLicenseOption"));
            }
            finally {
                if (dr != null)
                    dr.Close();
            }

        }

        /// <summary>
        /// Update command options in License Table (Only one active serial is allowed)
        /// </summary>
        /// <param name="serial_number"></param>
        /// <param name="hardware_code"></param>
        /// <param name="license_number"></param>
        /// <param name="option">More license</param>
        /// <returns></returns>
        private bool UpdateMasterLicenseOption(long lic_id, long serial_number, long hardware_code, long license_number, long option) {
            try {
                // The lic_master flag is left untouched, so the row remains the master.
                string sql = string.Format("update {0} set lic_serial_number={1}, lic_hardware_code={2}, lic_license_number={3}, lic_option={4} " +
                    "where lic_id={5};", m_tbl_mast_license, serial_number, hardware_code, license_number, option, lic_id);
                return ExecuteSQL(sql);
            }
            catch (Exception exc) {
                throw exc;
            }
        }

        /// <summary>
        /// Remove options in License Table for certain
        /// </summary>
        /// <param name="serial_number"></param>
        /// <param name="hardware_code"></param>
        /// <param name="license_number"></param>
        /// <returns></returns>
        public bool RemoveMasterLicenseOption(long serial_number, long hardware_code, long license_number) {
            try {
                string sql = string.Format("delete from {0} where lic_serial_number={1} and lic_hardware_code={2} and lic_license_number={3};"
                        , m_tbl_mast_license, serial_number, hardware_code, license_number);
                return ExecuteSQL(sql);
            }
            catch (Exception exc) {
                throw exc;
            }
        }

        /// <summary>
        /// Remove all options in License Table 
        /// </summary>
        /// <returns></returns>
        public bool RemoveMasterLicenseOption() {
            try {
                string sql = string.Format("delete from {0} where lic_master=true;", m_tbl_mast_license);
                return ExecuteSQL(sql);
            }
            catch (Exception exc) {
                throw exc;
            }
        }


        #endregion

        #endregion
    }
}
