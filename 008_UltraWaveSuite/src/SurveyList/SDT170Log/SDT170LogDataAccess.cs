/*
 * Creates and queries the upload log table of the 170 survey lists, which records which list and
 * which list item went to which device serial. CreateDatabaseObjects must have run before any
 * query here. The existence checks stop at the first matching row and report only whether one
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.SurveyList.SDT170Log
{
    /// <summary>
    /// Data access of the upload log of SDT170 survey lists (tbl_mast_sdt170_log): which list and
    /// which of its items went to which device.
    /// </summary>
    public class SDT170LogDataAccess : DataAccess
    {
        public bool CreateDatabaseObjects()
        {
            // Both statements use IF NOT EXISTS, so a second run on an existing database changes
            // nothing; log_id comes from the sequence and upload_date defaults to the insert time.
            return ExecuteSQL(
                "CREATE SEQUENCE IF NOT EXISTS seq_sdt170_log INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_sdt170_log (" +
                " log_id integer NOT NULL DEFAULT nextval('seq_sdt170_log'::regclass)," +
                " device_serial character varying(50) NOT NULL," +
                " survey_id integer NOT NULL," +
                " survey_item_id integer," +
                " upload_date timestamp without time zone DEFAULT now()," +
                " CONSTRAINT pk_sdt170_log PRIMARY KEY (log_id));");
        }

        /// <summary>
        /// Lists the primary key on log_id as the one constraint the log table must have.
        /// </summary>
        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            return new List<TableConstraint>()
            {
                new TableConstraint(DAShared.CurrentSchema, "tbl_mast_sdt170_log", "pk_sdt170_log", TableConstraint.ConstraintType.PrimaryKey, "log_id"),
            };
        }

        public List<string> GetUploadedSerials()
        {
            List<string> serials = new List<string>();
            // DISTINCT and ORDER BY return each serial once, sorted; an empty table gives an empty
            // list.
            using (IDataReader dr = _Database.Reader("SELECT DISTINCT device_serial FROM tbl_mast_sdt170_log ORDER BY device_serial;"))
            {
                while (dr.Read())
                    serials.Add(dr["device_serial"].ToString());
            }
            return serials;
        }

        public bool LogRecordExists(int[] SurveyListIDs)
        {
            // Matches any of the given list ids in one query; LIMIT 1 stops at the first row
            // found.
            return _Database.Scalar("SELECT 1 FROM tbl_mast_sdt170_log WHERE survey_id = ANY(@ids) LIMIT 1;", "ids", SurveyListIDs) != null;
        }

        public bool LogItemRecordExists(int SurveyListItemID)
        {
            // Rows with a null item id, made for whole-list uploads, never match here.
            return _Database.Scalar("SELECT 1 FROM tbl_mast_sdt170_log WHERE survey_item_id = @id LIMIT 1;", "id", SurveyListItemID) != null;
        }
    }
}
