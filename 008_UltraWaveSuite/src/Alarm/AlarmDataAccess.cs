/*
 * Builds and maintains the PostgreSQL schema that stores alarms, a header table with child tables
 * that each hang off it by ah_id, plus the point attachments and per-point starting values.
 * CreateDatabaseObjects runs one SQL batch that creates every sequence, table, key and index if it
 * is absent, and GetAllMandatoryConstraints returns the primary and foreign keys of those same
 * tables by name, so the two must be kept in step when a table or constraint is renamed.
 * VersionUpdate leaves the schema as created, and CleanBrokenAlarms deletes rows whose point or
 * parent row no longer exists.
 */
using System;
using System.Collections.Generic;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.Alarm
{
    /// <summary>
    /// Data access of the alarms: the alarm header (name, mode, trigger field, owner node or
    /// template), its levels per mode (absolute thresholds, relative differences to a reference,
    /// safe band) and the attachment of alarms to measurement points. This part holds the tables.
    /// </summary>
    public partial class AlarmDataAccess : DataAccess
    {
        /// <summary>
        /// Returns whatever ExecuteSQL reports for the whole batch, so one result covers all the
        /// objects and there is no per-table outcome.
        /// </summary>
        public bool CreateDatabaseObjects()
        {
            // Every statement uses IF NOT EXISTS, so the batch can run again on an existing
            // database without error. The order is required: each sequence precedes the table
            // whose id default calls nextval on it, tbl_mast_alarmheader precedes the tables whose
            // foreign keys reference it, and tbl_mast_relativealarm precedes
            // tbl_mast_relativelevels. Because every foreign key is ON DELETE CASCADE, deleting a
            // header removes its absolute, relative, safe, attachment and starting-value rows, and
            // a removed relative row takes its levels with it. The UNIQUE (ah_id, node_id) pairs
            // allow one attachment and one starting value per alarm and point, so a second insert
            // of the same pair fails.
            return ExecuteSQL(
                "CREATE SEQUENCE IF NOT EXISTS seq_alarmheader INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_alarmheader (" +
                " ah_id integer NOT NULL DEFAULT nextval('seq_alarmheader'::regclass)," +
                " ah_name character varying(100) NOT NULL," +
                " trigger_on integer NOT NULL DEFAULT 0," +        // AlarmBusinessLogic.FieldsOnTrigger
                " soft_id character varying(10)," +                // the alarm's sensor
                " hard_id character varying(10)," +
                " node_id integer," +                              // owner point (null for a template)
                " template boolean DEFAULT true," +
                " uid uuid," +
                " active boolean DEFAULT true," +
                " CONSTRAINT pk_alarmheader PRIMARY KEY (ah_id));" +

                "CREATE SEQUENCE IF NOT EXISTS seq_absolutealarm INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_absolutealarm (" +
                " aa_id integer NOT NULL DEFAULT nextval('seq_absolutealarm'::regclass)," +
                " ah_id integer NOT NULL," +
                " level_id smallint NOT NULL," +                   // AlarmBusinessLogic.AlarmLevels
                " th_value double precision, valid_on smallint NOT NULL DEFAULT 0," +
                " CONSTRAINT pk_absolutealarm PRIMARY KEY (aa_id)," +
                " CONSTRAINT fk_absolute_header FOREIGN KEY (ah_id) REFERENCES tbl_mast_alarmheader (ah_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE);" +

                "CREATE SEQUENCE IF NOT EXISTS seq_relativealarm INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_relativealarm (" +
                " det_id integer NOT NULL DEFAULT nextval('seq_relativealarm'::regclass)," +
                " ah_id integer NOT NULL," +
                " rel_mode smallint NOT NULL DEFAULT 0," +         // AlarmBusinessLogic.RelativeModes
                " refval_id integer," +                            // tbl_mast_mesreference (ReferenceValue mode)
                " CONSTRAINT pk_relativealarm PRIMARY KEY (det_id)," +
                " CONSTRAINT fk_relative_header FOREIGN KEY (ah_id) REFERENCES tbl_mast_alarmheader (ah_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE);" +

                "CREATE SEQUENCE IF NOT EXISTS seq_relativelevels INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_relativelevels (" +
                " rl_id integer NOT NULL DEFAULT nextval('seq_relativelevels'::regclass)," +
                " det_id integer NOT NULL," +
                " level_type smallint NOT NULL DEFAULT 0," +       // AlarmBusinessLogic.RelativeLevelTypes
                " warning_value double precision," +
                " danger_value double precision," +
                " CONSTRAINT pk_relativelevels PRIMARY KEY (rl_id)," +
                " CONSTRAINT fk_relativelevels_alarm FOREIGN KEY (det_id) REFERENCES tbl_mast_relativealarm (det_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE);" +

                "CREATE SEQUENCE IF NOT EXISTS seq_safealarm INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_safealarm (" +
                " sa_id integer NOT NULL DEFAULT nextval('seq_safealarm'::regclass)," +
                " ah_id integer NOT NULL," +
                " lower_limit double precision," +
                " upper_limit double precision," +
                " include_lower boolean DEFAULT true," +
                " include_upper boolean DEFAULT true," +
                " CONSTRAINT pk_safealarm PRIMARY KEY (sa_id)," +
                " CONSTRAINT fk_safe_header FOREIGN KEY (ah_id) REFERENCES tbl_mast_alarmheader (ah_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE);" +

                "CREATE SEQUENCE IF NOT EXISTS seq_alarminnode INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_alarminnode (" +
                " an_id integer NOT NULL DEFAULT nextval('seq_alarminnode'::regclass)," +
                " ah_id integer NOT NULL," +
                " node_id integer NOT NULL," +
                " CONSTRAINT pk_alarminnode PRIMARY KEY (an_id)," +
                " CONSTRAINT uq_alarminnode UNIQUE (ah_id, node_id)," +
                " CONSTRAINT fk_alarminnode_header FOREIGN KEY (ah_id) REFERENCES tbl_mast_alarmheader (ah_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE);" +
                "CREATE INDEX IF NOT EXISTS ix_alarminnode_node ON tbl_mast_alarminnode (node_id);" +

                "CREATE SEQUENCE IF NOT EXISTS seq_relativevalues INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_relativevalues (" +  // starting values of relative alarms per point
                " rv_id integer NOT NULL DEFAULT nextval('seq_relativevalues'::regclass)," +
                " ah_id integer NOT NULL," +
                " node_id integer NOT NULL," +
                " rel_value double precision," +
                " CONSTRAINT pk_relativevalues PRIMARY KEY (rv_id)," +
                " CONSTRAINT uq_relativevalues UNIQUE (ah_id, node_id)," +
                " CONSTRAINT fk_relativevalues_header FOREIGN KEY (ah_id) REFERENCES tbl_mast_alarmheader (ah_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE);");
        }

        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            // The schema is read once, so all thirteen entries are checked in the same schema.
            string s = DAShared.CurrentSchema;
            // Holds seven primary keys, one per table, built with the type-and-column overload,
            // and six foreign keys, built with the column, referenced table and referenced column
            // overload. The uq_ unique constraints and the ix_alarminnode_node index from
            // CreateDatabaseObjects are not part of this list. Each name must match the CONSTRAINT
            // name in the create batch exactly.
            return new List<TableConstraint>()
            {
                new TableConstraint(s, "tbl_mast_alarmheader", "pk_alarmheader", TableConstraint.ConstraintType.PrimaryKey, "ah_id"),
                new TableConstraint(s, "tbl_mast_absolutealarm", "pk_absolutealarm", TableConstraint.ConstraintType.PrimaryKey, "aa_id"),
                new TableConstraint(s, "tbl_mast_absolutealarm", "fk_absolute_header", "ah_id", "tbl_mast_alarmheader", "ah_id"),
                new TableConstraint(s, "tbl_mast_relativealarm", "pk_relativealarm", TableConstraint.ConstraintType.PrimaryKey, "det_id"),
                new TableConstraint(s, "tbl_mast_relativealarm", "fk_relative_header", "ah_id", "tbl_mast_alarmheader", "ah_id"),
                new TableConstraint(s, "tbl_mast_relativelevels", "pk_relativelevels", TableConstraint.ConstraintType.PrimaryKey, "rl_id"),
                new TableConstraint(s, "tbl_mast_relativelevels", "fk_relativelevels_alarm", "det_id", "tbl_mast_relativealarm", "det_id"),
                new TableConstraint(s, "tbl_mast_safealarm", "pk_safealarm", TableConstraint.ConstraintType.PrimaryKey, "sa_id"),
                new TableConstraint(s, "tbl_mast_safealarm", "fk_safe_header", "ah_id", "tbl_mast_alarmheader", "ah_id"),
                new TableConstraint(s, "tbl_mast_alarminnode", "pk_alarminnode", TableConstraint.ConstraintType.PrimaryKey, "an_id"),
                new TableConstraint(s, "tbl_mast_alarminnode", "fk_alarminnode_header", "ah_id", "tbl_mast_alarmheader", "ah_id"),
                new TableConstraint(s, "tbl_mast_relativevalues", "pk_relativevalues", TableConstraint.ConstraintType.PrimaryKey, "rv_id"),
                new TableConstraint(s, "tbl_mast_relativevalues", "fk_relativevalues_header", "ah_id", "tbl_mast_alarmheader", "ah_id"),
            };
        }

        /// <summary>
        /// The alarm tables are created at their latest form; versions before it change nothing here.
        /// </summary>
        public bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            // The CurrentVersion argument is not read, and true comes back for every version
            // without any SQL being run.
            return true;
        }

        /// <summary>
        /// Removes what alarms left behind: attachments to deleted points, per-point alarms whose
        /// point is gone, and mode rows without their header.
        /// </summary>
        public void CleanBrokenAlarms()
        {
            // The header delete runs before the relativevalues delete, and its cascades already
            // remove the child rows of the headers it drops. For example, a header with template =
            // false and node_id 7, when no node 7 exists in tbl_mast_nodes, is deleted together
            // with its levels, attachments and starting values. Headers with template true or NULL
            // are never removed by this statement, even when their node_id is null. The separate
            // relativevalues delete then catches starting values on missing points that belong to
            // headers still kept, such as templates. The last statement removes levels whose
            // det_id has no tbl_mast_relativealarm row. The result of ExecuteSQL is ignored, so a
            // failing batch is not reported to the caller.
            ExecuteSQL(
                "DELETE FROM tbl_mast_alarminnode WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);" +
                "DELETE FROM tbl_mast_alarmheader WHERE template = false AND (node_id IS NULL OR node_id NOT IN (SELECT node_id FROM tbl_mast_nodes));" +
                "DELETE FROM tbl_mast_relativevalues WHERE node_id NOT IN (SELECT node_id FROM tbl_mast_nodes);" +
                "DELETE FROM tbl_mast_relativelevels WHERE det_id NOT IN (SELECT det_id FROM tbl_mast_relativealarm);");
        }
    }
}
