/*
 * Builds and runs PostgreSQL schema and data upgrade scripts for the node and category-detail
 * tables, and keeps a static cache of tree node views for the UI. Each private helper inspects the
 * current schema, through information_schema queries or ColumnExist, and returns a fragment of SQL
 * that is often empty when nothing is left to do. VersionUpdate picks the helpers for one upgrade
 * step, joins their fragments and hands the batch to AttachAndExecuteSQL in a single call. Every
 * check runs while the string is built, before any statement executes, so each fragment must place
 * its ALTERs ahead of the UPDATEs that use the new columns. The cache side exposes a node-ID-keyed
 * Hashtable, a category list and a changed flag, all static and shared across instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using Infragistics.Win.UltraWinTree;
using UltraWave_Suite.Database;
using UltraWave_Suite.Views.TreeView;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Node
{
    public partial class NodeDataAccess : DataAccess
    {
        #region BEGIN SQL QUERY

        /// <summary>
        /// Returns DDL that adds greasegun_id to tbl_mast_categorydetail with a foreign key to
        /// tbl_mast_greasegun, or an empty string when the column already exists in the session
        /// schema. The constraint lookup happens only when the column is missing, so a table that
        /// already has the column gets no constraint statement, whether or not fk_greasegun exists.
        /// </summary>
        private string Add_Column_greasegun_id_2018Jan15()
        {
            // Declared outside try and reused for both catalogue queries so the finally block can
            // close it if a query or Read throws.
            IDataReader DataRd = null;

            try
            {
                string SQLStr = string.Empty;
                bool found = false;

                // The schema name comes from DAShared.SessionSchema; null becomes empty, and each
                // single quote is doubled so the name sits inside the SQL string literal.
                // Filtering on the schema keeps a same-named table in another schema from counting
                // as a match.
                DataRd = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='" + ("tbl_mast_categorydetail" +
                    "' and table_schema='" + (DAShared.SessionSchema ?? string.Empty).Replace("'", "''") + "' and column_name='greasegun_id';"));

                // Any returned row means the column exists; the value itself is never read.
                if (DataRd.Read())
                    found = true;
                // Closed before the next ExecuteReader so the following catalogue query can run.
                DataRd.Close();

                if (!found)
                {
                    SQLStr += "ALTER TABLE tbl_mast_categorydetail ADD COLUMN greasegun_id integer;";
                    found = false;

                    // Checked even though the column is about to be added, because a constraint
                    // with this name may already exist, and adding a second one with the same name
                    // would make PostgreSQL reject the batch.
                    DataRd = ExecuteReader("SELECT constraint_name FROM information_schema.table_constraints where table_name='" + ("tbl_mast_categorydetail" +
                    "' and constraint_schema='" + (DAShared.SessionSchema ?? string.Empty).Replace("'", "''") + "' and constraint_name='fk_greasegun';"));

                    if (DataRd.Read())
                        found = true;
                    DataRd.Close();

                    // MATCH SIMPLE lets rows with a null greasegun_id skip the check. ON UPDATE
                    // CASCADE rewrites greasegun_id when a referenced key changes, and ON DELETE
                    // RESTRICT blocks deleting a grease gun that is still referenced. ADD
                    // CONSTRAINT follows ADD COLUMN in the string, so the column exists when it
                    // runs.
                    if (!found)
                        SQLStr += "ALTER TABLE tbl_mast_categorydetail ADD CONSTRAINT fk_greasegun FOREIGN KEY (greasegun_id) REFERENCES tbl_mast_greasegun (greasegun_id) MATCH SIMPLE" +
                    "      ON UPDATE CASCADE ON DELETE RESTRICT;";
                }
                found = false;

                return SQLStr;
            }
            catch (Exception exception)
            {
                // Only the message is passed on; the original exception type and stack do not
                // reach SDTException. The same wrapping pattern, with a class name and method
                // label, appears in the helpers below.
                throw new SDTException(exception.Message, "NodeDataAccess", "Add_Column_greasegun_id_2018Jan15()");
            }
            finally
            {
                // Closes the reader when an exception interrupted a query before its explicit
                // Close ran.
                if (DataRd != null)
                {
                    DataRd.Close();
                }
            }
        }

        /// <summary>
        /// Returns the contents of _sSQL followed by an UPDATE that sets greasegun_id to 1 on
        /// category rows with the listed soft_id and a non-null grease_id. In VersionUpdate it is
        /// appended after the helper that may add greasegun_id, so the column exists by the time
        /// this statement executes.
        /// </summary>
        private string Update_CategoryDetails_Set_greasegun_id_2018Jan15()
        {
            IDataReader DataRd = null;

            try
            {
                string SQLStr = string.Empty;

                // Rows whose grease_id is null keep a null greasegun_id, which the MATCH SIMPLE
                // foreign key accepts.
                return _sSQL + "update tbl_mast_categorydetail set greasegun_id = 1 where soft_id = '0x0222' and grease_id is not null;";
            }
            catch (Exception exception)
            {
                throw new SDTException(exception.Message, "NodeDataAccess", "Update_CategoryDetails_Set_greasegun_id_2018Jan15()");
            }
            finally
            {
                if (DataRd != null)
                {
                    DataRd.Close();
                }
            }
        }

        /// <summary>
        /// Returns two UPDATEs that change only the letter case of two node names on rows with
        /// node_key 2. LIKE in PostgreSQL is case-sensitive, and these patterns hold no % or _, so
        /// each matches only the exact old spelling. Once a row is renamed it no longer matches,
        /// and a rerun changes nothing.
        /// </summary>
        private string Rename_LubeSense1_Node_Name()
        {
            return string.Empty +
                "update tbl_mast_nodes set node_name='LUBEsense1(ST-Ht)' where node_key=2 and node_name like 'LubeSense1(ST-Ht)';" +
                "update tbl_mast_nodes set node_name='LUBEsense1(DY-Ht)' where node_key=2 and node_name like 'LubeSense1(DY-Ht)';"
                ;
        }

        /// <summary>
        /// Returns SQL that moves tbl_mast_categorydetail from single filter and mixer columns to
        /// paired _mk1 and _mk2 columns, then fills the _mk2 values by soft_id. A rename is emitted
        /// only when the _mk1 column is absent and the old column is present, so a table that was
        /// already converted, or never had the old column, gets no rename.
        /// </summary>
        private string Update_CategoryDetails_Columns_2014December12()
        {
            IDataReader DataRd = null;
            var retVal = string.Empty;
            try
            {
                var SQLStr = string.Empty;
                bool found = false;

                // First probe: if filter_mk1 already exists, the rename of filter is skipped
                // entirely.
                DataRd = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='" + ("tbl_mast_categorydetail" +
                    "' and table_schema='" + (DAShared.SessionSchema ?? string.Empty).Replace("'", "''") + "' and column_name='filter_mk1';"));

                if (DataRd.Read())
                    found = true;
                DataRd.Close();

                if (!found)
                {
                    // Reached only when filter_mk1 is missing. RENAME COLUMN needs the source
                    // column filter to exist; without this probe the statement would fail and take
                    // the batch with it.
                    DataRd = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='" + ("tbl_mast_categorydetail" +
                    "' and table_schema='" + (DAShared.SessionSchema ?? string.Empty).Replace("'", "''") + "' and column_name='filter';"));

                    if (DataRd.Read())
                        found = true;
                    DataRd.Close();

                    if (found)
                        retVal += "ALTER TABLE tbl_mast_categorydetail RENAME COLUMN filter to filter_mk1;";
                }
                // found is shared by all probes in this method, so it is reset before each new
                // lookup.
                found = false;

                // The same two-step probe is repeated for the mixer pair: check mixer_mk1, and
                // only if it is missing look for mixer.
                DataRd = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='" + ("tbl_mast_categorydetail" +
                    "' and table_schema='" + (DAShared.SessionSchema ?? string.Empty).Replace("'", "''") + "' and column_name='mixer_mk1';"));

                if (DataRd.Read())
                    found = true;
                DataRd.Close();

                if (!found)
                {

                    DataRd = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='" + ("tbl_mast_categorydetail" +
                    "' and table_schema='" + (DAShared.SessionSchema ?? string.Empty).Replace("'", "''") + "' and column_name='mixer';"));

                    if (DataRd.Read())
                        found = true;
                    DataRd.Close();

                    if (found)
                        retVal += "ALTER TABLE tbl_mast_categorydetail RENAME COLUMN mixer to mixer_mk1;";
                }
                found = false;

                // filter_mk2 and mixer_mk2 have no source column, so they are simply added when
                // absent, as integer columns.
                DataRd = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='" + ("tbl_mast_categorydetail" +
                    "' and table_schema='" + (DAShared.SessionSchema ?? string.Empty).Replace("'", "''") + "' and column_name='filter_mk2';"));

                if (DataRd.Read())
                    found = true;
                DataRd.Close();

                if (!found)
                {
                    retVal += "ALTER TABLE tbl_mast_categorydetail ADD COLUMN filter_mk2 integer;";
                }
                found = false;

                DataRd = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='" + ("tbl_mast_categorydetail" +
                    "' and table_schema='" + (DAShared.SessionSchema ?? string.Empty).Replace("'", "''") + "' and column_name='mixer_mk2';"));

                if (DataRd.Read())
                    found = true;
                DataRd.Close();

                if (!found)
                {
                    retVal += "ALTER TABLE tbl_mast_categorydetail ADD COLUMN mixer_mk2 integer;";
                }
                found = false;

                // These UPDATEs run unconditionally and reference filter_mk2, mixer_mk2 and
                // mixer_mk1, which is why they come after the ALTERs in the string. Each run
                // overwrites the values again; rows whose soft_id is in none of the lists keep
                // their current filter_mk2.
                retVal += "update tbl_mast_categorydetail set filter_mk2 = 219 where soft_id in ('0x020A', '0x030A', '0x0208', '0x0308', '0x0211', '0x0311', '0x0411');";
                retVal += "update tbl_mast_categorydetail set filter_mk2 = 218 where soft_id in ('0x0203', '0x0303', '0x0202', '0x0302', '0x0204', '0x0304', '0x0205', '0x0305', '0x0201', '0x0301', '0x020C', '0x030C', '0x020E', '0x030E', '0x020F', '0x030F', '0x0210', '0x0310', '0x020D', '0x030D');";
                retVal += "update tbl_mast_categorydetail set filter_mk2 = 214 where soft_id = '0x0C01' or soft_id = '0x0E01';";
                retVal += "update tbl_mast_categorydetail set filter_mk2 = 215 where soft_id = '0x0C02' or soft_id = '0x0E02';";
                // mixer_mk2 is derived from mixer_mk1: 1 maps to 0 and 2 maps to 2, except on the
                // two excluded soft_ids. For example, a row with mixer_mk1 = 1 and soft_id
                // '0x0201' ends with mixer_mk2 = 0, while a row with mixer_mk1 = 3 is not touched.
                retVal += "update tbl_mast_categorydetail set mixer_mk2 = 0 where mixer_mk1 = 1 and (soft_id <> '0x020B' and soft_id <> '0x030B');";
                retVal += "update tbl_mast_categorydetail set mixer_mk2 = 2 where mixer_mk1 = 2 and (soft_id <> '0x020B' and soft_id <> '0x030B');";

                return retVal;
            }
            catch (Exception exception)
            {
                throw new SDTException(exception.Message, "NodeDataAccess", "Update_CategoryDetails_Columns_2014December12()");
            }
            finally
            {
                if (DataRd != null)
                {
                    DataRd.Close();
                }
            }
        }
        /// <summary>
        /// Returns a fixed script that drops and recreates indexes on node_id for the measurement,
        /// alarm, event and category-detail tables, and on name and parent id for tbl_mast_nodes.
        /// DROP INDEX IF EXISTS does nothing when the index is missing, so the script runs on a
        /// database with or without the indexes.
        /// </summary>
        private string Add_Indexes_2016January11()
        {
            var retVal = string.Empty;

            // USING btree is PostgreSQL's default, so those indexes are the same kind as the ones
            // without the clause. The last index is UNIQUE: if tbl_mast_categorydetail holds two
            // rows with the same node_id, that CREATE fails.
            retVal +=
                @"DROP INDEX IF EXISTS ix_measuraccelerobasic_nodeid;" +
                @"DROP INDEX IF EXISTS ix_measuracceleroextended_nodeid;" +
                @"DROP INDEX IF EXISTS ix_measuracousticbasic_nodeid;" +
                @"DROP INDEX IF EXISTS ix_measuracousticextended_nodeid;" +
                @"DROP INDEX IF EXISTS ix_measurhumiditybasic_nodeid;" +
                @"DROP INDEX IF EXISTS ix_measurmassflowbasic_nodeid;" +
                @"DROP INDEX IF EXISTS ix_measurrpmbasic_nodeid;" +
                @"DROP INDEX IF EXISTS ix_measurtempbasic_nodeid;" +
                @"DROP INDEX IF EXISTS ix_measurultrabasic_nodeid;" +
                @"DROP INDEX IF EXISTS ix_measurultraextended_nodeid;" +
                @"DROP INDEX IF EXISTS ix_alarminnode_node;" +
                @"DROP INDEX IF EXISTS ix_events_node;" +
                @"DROP INDEX IF EXISTS ix_nodes_name;" +
                @"DROP INDEX IF EXISTS ix_nodes_parent;" +
                @"DROP INDEX IF EXISTS ix_categorydetail_node;" +
                @"CREATE INDEX ix_measuraccelerobasic_nodeid
                            ON tbl_tran_measur_accelerobasic(node_id);" +
                @"CREATE INDEX ix_measuracceleroextended_nodeid
                            ON tbl_tran_measur_acceleroextended(node_id);" +
                @"CREATE INDEX ix_measuracousticbasic_nodeid
                            ON tbl_tran_measur_acousticbasic(node_id);" +
                @"CREATE INDEX ix_measuracousticextended_nodeid
                            ON tbl_tran_measur_acousticextended(node_id);" +
                @"CREATE INDEX ix_measurhumiditybasic_nodeid
                            ON tbl_tran_measur_humiditybasic(node_id);" +
                @"CREATE INDEX ix_measurmassflowbasic_nodeid
                            ON tbl_tran_measur_massflowbasic(node_id);" +
                @"CREATE INDEX ix_measurrpmbasic_nodeid
                            ON tbl_tran_measur_rpmbasic(node_id);" +
                @"CREATE INDEX ix_measurtempbasic_nodeid
                            ON tbl_tran_measur_tempbasic(node_id);" +
                @"CREATE INDEX ix_measurultrabasic_nodeid
                            ON tbl_tran_measur_ultrabasic(node_id);" +
                @"CREATE INDEX ix_measurultraextended_nodeid
                            ON tbl_tran_measur_ultraextended(node_id);" +
                @"CREATE INDEX ix_alarminnode_node
                            ON tbl_mast_alarminnode
                            USING btree
                            (node_id);" +
                @"CREATE INDEX ix_events_node
                            ON tbl_mast_events
                            USING btree
                            (node_id);" +
                @"CREATE INDEX ix_nodes_name
                            ON tbl_mast_nodes(node_name);" +
                @"CREATE INDEX ix_nodes_parent
                            ON tbl_mast_nodes
                            USING btree
                            (node_parentid);" +
                @"CREATE UNIQUE INDEX ix_categorydetail_node
                            ON tbl_mast_categorydetail
                            USING btree
                            (node_id);"
                ;

            // Returned without any schema lookup, so the script is the same on every call.
            return retVal;
        }

        /// <summary>
        /// Returns one UPDATE that sets the single mixer column to 2 for two soft_ids. It targets
        /// mixer rather than mixer_mk1, so it succeeds only while that column still has its old
        /// name.
        /// </summary>
        private string Update_ParaDish1_Default_Mixer_2014December12()
        {
            IDataReader DataRd = null;

            try
            {
                var SQLStr = string.Empty;

                // Rows with these soft_ids get mixer = 2 whatever value they held, including null.
                SQLStr += "update tbl_mast_categorydetail set mixer = 2 where soft_id = '0x020B' or soft_id = '0x030B';";

                return SQLStr;
            }
            catch (Exception exception)
            {
                throw new SDTException(exception.Message, "NodeDataAccess", "Update_ParaDish1_Default_Mixer_2014December12()");
            }
            finally
            {
                if (DataRd != null)
                {
                    DataRd.Close();
                }
            }
        }

        /// <summary>
        /// Returns an UPDATE that copies one root's parent id onto every root row (node_key = 0),
        /// or an empty string when no root row exists. The root with the lowest node_id supplies
        /// the value: with roots 3 (parent 12) and 7 (parent 15), the result is "update
        /// tbl_mast_nodes set node_parentid = 12 where node_key = 0;".
        /// </summary>
        private string Update_root_parent_id_2013February15()
        {
            IDataReader DataRd = null;

            try
            {
                #region SQL Version
                string SQLStr = string.Empty;
                int? rootParentId = null;

                DataRd = ExecuteReader("select node_parentid, node_id from tbl_mast_nodes where node_key = 0 order by node_id asc limit 1;");

                if (DataRd.Read())
                {
                    // Going through ToString means a null node_parentid becomes an empty string,
                    // which Convert.ToInt32 rejects with a FormatException; the catch below
                    // rewraps it as an SDTException.
                    rootParentId = Convert.ToInt32(DataRd["node_parentid"].ToString());
                }
                DataRd.Close();

                // No row means no value, and the method returns an empty string, which
                // VersionUpdate treats as nothing to run.
                if (rootParentId.HasValue)
                {
                    SQLStr = string.Format("update tbl_mast_nodes set node_parentid = {0} where node_key = 0;",
                          rootParentId);
                }
                return SQLStr;
                #endregion
            }
            catch (Exception exception)
            {
                throw new SDTException(exception.Message, "NodeDataAccess", "Update_root_parent_id_2013February15()");
            }
            finally
            {
                if (DataRd != null)
                {
                    DataRd.Close();
                }
            }
        }

        /// <summary>
        /// Returns an UPDATE that multiplies the node_parentid of every root row by ten, so 12
        /// becomes 120, but only when at least one root row exists. The value read is used only as
        /// a presence check, yet a null parent still throws through Convert.ToInt32. Each execution
        /// multiplies again: two runs turn 12 into 1200.
        /// </summary>
        private string Update_root_parent_id_2018March02()
        {
            IDataReader DataRd = null;

            try
            {
                #region SQL Version
                string SQLStr = string.Empty;
                int? rootParentId = null;

                DataRd = ExecuteReader("select node_parentid, node_id from tbl_mast_nodes where node_key = 0 order by node_id asc limit 1;");

                if (DataRd.Read())
                {
                    rootParentId = Convert.ToInt32(DataRd["node_parentid"].ToString());
                }
                DataRd.Close();

                if (rootParentId.HasValue)
                {
                    SQLStr = "update tbl_mast_nodes set node_parentid = node_parentid * 10 where node_key = 0;";
                }
                return SQLStr;
                #endregion
            }
            catch (Exception exception)
            {
                throw new SDTException(exception.Message, "NodeDataAccess", "Update_root_parent_id_2018March02()");
            }
            finally
            {
                if (DataRd != null)
                {
                    DataRd.Close();
                }
            }
        }

        /// <summary>
        /// Returns SQL that adds emissivity, filter, mixer, recordtime and samplerate to
        /// tbl_mast_categorydetail, each only when missing, plus an emissivity update. Each column
        /// is probed separately in the session schema, so a partly upgraded table gets only the
        /// columns it lacks.
        /// </summary>
        private string Add_and_Change_Columns_for_Accelero_Temp_Humidity_US_CategoryDetail_2012January17()
        {
            IDataReader DataRd = null;

            try
            {
                #region SQL Version
                var SQLStr = string.Empty;
                bool found = false;
                DataRd = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='" + ("tbl_mast_categorydetail" +
                    "' and table_schema='" + (DAShared.SessionSchema ?? string.Empty).Replace("'", "''") + "' and column_name='emissivity';"));

                if (DataRd.Read())
                    found = true;
                DataRd.Close();

                if (!found)
                {
                    SQLStr += "ALTER TABLE tbl_mast_categorydetail ADD COLUMN emissivity double precision;";
                }
                // The emissivity UPDATE that follows is placed right after the possible ADD
                // COLUMN, so within the batch the column exists before it is written. It is
                // emitted whether or not the column was just added.
                found = false;

                //Update for temperature emissivity
                SQLStr += "update tbl_mast_categorydetail set emissivity = 1 where soft_id = '0x0902' or soft_id = '0x0903';";

                DataRd = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='" + ("tbl_mast_categorydetail" +
                    "' and table_schema='" + (DAShared.SessionSchema ?? string.Empty).Replace("'", "''") + "' and column_name='filter';"));

                if (DataRd.Read())
                    found = true;
                DataRd.Close();

                if (!found)
                {
                    SQLStr += "ALTER TABLE tbl_mast_categorydetail ADD COLUMN filter integer;";
                }
                found = false;

                DataRd = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='" + ("tbl_mast_categorydetail" +
                    "' and table_schema='" + (DAShared.SessionSchema ?? string.Empty).Replace("'", "''") + "' and column_name='mixer';"));

                if (DataRd.Read())
                    found = true;
                DataRd.Close();

                if (!found)
                {
                    SQLStr += "ALTER TABLE tbl_mast_categorydetail ADD COLUMN mixer integer;";
                }
                found = false;

                // recordtime and samplerate follow the same probe-then-add pattern, as integer
                // columns with no default, so existing rows hold null.
                DataRd = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='" + ("tbl_mast_categorydetail" +
                    "' and table_schema='" + (DAShared.SessionSchema ?? string.Empty).Replace("'", "''") + "' and column_name='recordtime';"));

                if (DataRd.Read())
                    found = true;
                DataRd.Close();

                if (!found)
                {
                    SQLStr += "ALTER TABLE tbl_mast_categorydetail ADD COLUMN recordtime integer;";
                }
                found = false;

                DataRd = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='" + ("tbl_mast_categorydetail" +
                    "' and table_schema='" + (DAShared.SessionSchema ?? string.Empty).Replace("'", "''") + "' and column_name='samplerate';"));

                if (DataRd.Read())
                    found = true;
                DataRd.Close();

                if (!found)
                {
                    SQLStr += "ALTER TABLE tbl_mast_categorydetail ADD COLUMN samplerate integer;";
                }

                return SQLStr;
                #endregion
            }
            catch (Exception exception)
            {
                throw new SDTException(exception.Message, "NodeDataAccess", "Add_and_Change_Columns_for_Accelero_Temp_Humidity_US_CategoryDetail_2012January17()");
            }
            finally
            {
                if (DataRd != null)
                {
                    DataRd.Close();
                }
            }
        }

        /// <summary>
        /// Returns a fixed set of data-only UPDATEs. It checks no schema, so emissivity, filter and
        /// mixer must already exist on tbl_mast_categorydetail when the batch runs. The order of
        /// the statements does not matter: no UPDATE writes a value that a later WHERE clause
        /// selects, for example 190 becomes 170, which no later statement matches.
        /// </summary>
        private string UpdateCategoryDetail_2012November16()
        {
            IDataReader DataRd = null;

            try
            {
                #region SQL Version
                return string.Empty +
                    // For temperature infrared emissivity
                    "update tbl_mast_categorydetail set emissivity = 1 where soft_id = '0x0902' or soft_id = '0x0903';"
                    +
                    // For Velocity and acceleration : Update the filter values from 190 & 200 (that were set to none) to default 
                    // filter values of 170 & 180.
                    "update tbl_mast_categorydetail set filter = 170 where filter = 190;"
                    +
                    "update tbl_mast_categorydetail set filter = 180 where filter = 200;"
                    +
                    // For Vibration: Update mixer for 0-20kHz
                    "update tbl_mast_categorydetail set mixer = 2 where (soft_id = '0x0219' or soft_id = '0x0229') and mixer is not null;"
                    ;
                #endregion
            }
            catch (Exception exception)
            {
                throw new SDTException(exception.Message, "NodeDataAccess", "UpdateCategoryDetail_2012November16()");
            }
            finally
            {
                if (DataRd != null)
                {
                    DataRd.Close();
                }
            }
        }
        /// <summary>
        /// Returns one UPDATE that sets mixer_mk2 to 2 and filter_mk2 to 222 for the two soft_ids
        /// that the split-column step left out of its mixer_mk2 derivation; both columns must
        /// already exist.
        /// </summary>
        private string Modify_Paradish1_Mixer_Filter_2016March21()
        {
            IDataReader DataRd = null;

            try
            {
                return string.Empty +
                    "update tbl_mast_categorydetail set mixer_mk2 = 2, filter_mk2 = 222 where soft_id = '0x020B' or soft_id = '0x030B';"
                ;
            }
            catch (Exception exception)
            {
                throw new SDTException(exception.Message, "NodeDataAccess", "Modify_Paradish1_Mixer_Filter_2016March21()");
            }
            finally
            {
                if (DataRd != null)
                    DataRd.Close();
            }
        }

        /// <summary>
        /// Returns an UPDATE that raises recordtime from 0 to 1. Other values, null included, are
        /// left as they are, so a rerun changes nothing.
        /// </summary>
        private string Update_CategoryDetails_Recordtime_2016November04()
        {
            IDataReader DataRd = null;

            try
            {
                return string.Empty +
                    "update tbl_mast_categorydetail set recordtime = 1 where recordtime = 0;"
                ;
            }
            catch (Exception exception)
            {
                throw new SDTException(exception.Message, "NodeDataAccess", "Update_CategoryDetails_Recordtime_2016November04()");
            }
            finally
            {
                if (DataRd != null)
                    DataRd.Close();
            }
        }

        /// <summary>
        /// Returns DDL adding a nullable smallint node_type_340 to tbl_mast_nodes, or an empty
        /// string when the session schema already has that column.
        /// </summary>
        private string UpdateForUAS3_2019Nov27()
        {
            IDataReader DataRd = null;

            try
            {
                var SQLStr = string.Empty;
                bool found = false;

                DataRd = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='" + ("tbl_mast_nodes" +
                    "' and table_schema='" + (DAShared.SessionSchema ?? string.Empty).Replace("'", "''") + "' and column_name='node_type_340';"));

                if (DataRd.Read())
                    found = true;
                DataRd.Close();

                if (!found)
                {
                    SQLStr += "ALTER TABLE tbl_mast_nodes ADD COLUMN node_type_340 smallint DEFAULT NULL;";
                    found = false;
                }

                return SQLStr;
            }
            catch (Exception exception)
            {
                throw new SDTException(exception.Message, "NodeDataAccess", "UpdateForUAS3_2019Nov27()");
            }
            finally
            {
                if (DataRd != null)
                    DataRd.Close();
            }
        }

        /// <summary>
        /// Returns SQL that replaces bearing_id on tbl_mast_categorydetail with bearing_lube_id,
        /// bearing_ff_id and bearing_rotating_speed_ratio. The ColumnExist checks, like the other
        /// probes, see the schema as it is before the batch runs. Order matters: bearing_lube_id
        /// must be added and filled before bearing_id is dropped, or the copied values would be
        /// lost.
        /// </summary>
        private string Modify_Bearing_2021_December()
        {
            var SQLStr = string.Empty;

            try
            {
                /* 1. new column bearing_lube_id */
                if (!ColumnExist("tbl_mast_categorydetail", "bearing_lube_id"))
                {
                    // The UPDATE appended next maps each bearing_id through bearing_hash_table.
                    // With a mapping row original_id 7 and new_id 42, a bearing_id of 7 becomes a
                    // bearing_lube_id of 42; an id with no mapping, say 9, is copied as 9, and a
                    // null bearing_id stays null.
                    SQLStr += "ALTER TABLE tbl_mast_categorydetail ADD COLUMN bearing_lube_id integer;";
                }

                /* Copy data from bearing_id to bearing_lube_id*/
                SQLStr += "UPDATE tbl_mast_categorydetail SET bearing_lube_id = COALESCE((SELECT new_id FROM bearing_hash_table WHERE original_id=bearing_id), bearing_id);";

                /* 2. new column bearing_ff_id */
                if (!ColumnExist("tbl_mast_categorydetail", "bearing_ff_id"))
                {
                    // bearing_ff_id is added with no default, so existing rows hold null in it.
                    SQLStr += "ALTER TABLE tbl_mast_categorydetail ADD COLUMN bearing_ff_id integer;";
                }

                /* 3. new column bearing_rotating_speed_ratio */
                if (!ColumnExist("tbl_mast_categorydetail", "bearing_rotating_speed_ratio"))
                {
                    // Because of DEFAULT 1, PostgreSQL fills existing rows with 1 as the column is
                    // added, so every row starts with a ratio of 1.
                    SQLStr += "ALTER TABLE tbl_mast_categorydetail ADD COLUMN bearing_rotating_speed_ratio double precision DEFAULT 1;";
                }


                /* 4. remove column bearing_id */
                if (ColumnExist("tbl_mast_categorydetail", "bearing_id"))
                {
                    // Dropped last, so the copy into bearing_lube_id above still reads bearing_id.
                    SQLStr += "ALTER TABLE tbl_mast_categorydetail DROP COLUMN bearing_id;";
                }

                return SQLStr;
            }
            catch (Exception e)
            {
                throw new SDTException(e.Message, "NodeDataAccess", "Modify_Bearing_2021_December()");
            }
        }

        /// <summary>
        /// Returns an ALTER that changes bearing_rotating_speed to double precision with no probe.
        /// PostgreSQL converts existing values during the type change, and the statement fails if
        /// the column is absent.
        /// </summary>
        private string Modify_BearingSpeedType_2022_November()
        {
            var SQLStr = string.Empty;

            try
            {
                SQLStr += "ALTER TABLE tbl_mast_categorydetail ALTER COLUMN bearing_rotating_speed TYPE double precision;";

                return SQLStr;
            }
            catch (Exception e)
            {
                throw new SDTException(e.Message, "NodeDataAccess", "Modify_BearingSpeedType_2022_November()");
            }
        }

        /// <summary>
        /// Returns an ALTER that uses PostgreSQL's ADD COLUMN IF NOT EXISTS. Unlike the probing
        /// helpers, it needs no schema lookup and does nothing when node_modbus_id already exists.
        /// </summary>
        private string AddTreeNodeModbusID_2022_November()
        {
            var SQLStr = string.Empty;

            try
            {
                SQLStr += "ALTER TABLE tbl_mast_nodes ADD COLUMN IF NOT EXISTS node_modbus_id integer DEFAULT NULL;";

                return SQLStr;
            }
            catch (Exception e)
            {
                throw new SDTException(e.Message, "NodeDataAccess", "AddTreeNodeConnectionType_2022_November()");
            }
        }

        /// <summary>
        /// Returns SQL adding asset_status (default 0), asset_original_path and
        /// asset_original_path_id to tbl_mast_nodes when ColumnExist reports them missing, then
        /// renames any node called 'RESCUE' to BLShared.RescueDatabaseName. The rename is appended
        /// on every call; after the first run no node keeps the old name unless the configured name
        /// is itself 'RESCUE'.
        /// </summary>
        private string AddWorkshopChanges_2024February()
        {
            var SQLStr = string.Empty;

            if (!ColumnExist("tbl_mast_nodes", "asset_status"))
            {
                SQLStr += "ALTER TABLE tbl_mast_nodes ADD COLUMN asset_status smallint DEFAULT 0;";
            }

            if (!ColumnExist("tbl_mast_nodes", "asset_original_path"))
            {
                SQLStr += "ALTER TABLE tbl_mast_nodes ADD COLUMN asset_original_path text DEFAULT NULL;";
            }

            if (!ColumnExist("tbl_mast_nodes", "asset_original_path_id"))
            {
                SQLStr += "ALTER TABLE tbl_mast_nodes ADD COLUMN asset_original_path_id text DEFAULT NULL;";
            }

            // The configured name is embedded as a SQL literal with single quotes doubled; a null
            // name is treated as empty.
            SQLStr += "update tbl_mast_nodes SET node_name='" + (BLShared.RescueDatabaseName ?? string.Empty).Replace("'", "''") + "' where node_name ='RESCUE';";

            return SQLStr;
        }

        /// <summary>
        /// Returns DDL adding a boolean open_end column, default false, when ColumnExist reports it
        /// missing; otherwise it returns an empty string.
        /// </summary>
        private string AddOpenEndField_2024March()
        {
            var SQLStr = string.Empty;

            if (!ColumnExist("tbl_mast_categorydetail", "open_end"))
            {
                SQLStr += "ALTER TABLE tbl_mast_categorydetail ADD COLUMN open_end boolean DEFAULT false;";
            }

            return SQLStr;
        }

        /// <summary>
        /// Same pattern for a smallint lube_save_signal_mode column that defaults to 0, so existing
        /// rows start at 0.
        /// </summary>
        private string AddLubeSaveSignalModeField_2026April()
        {
            var SQLStr = string.Empty;

            if (!ColumnExist("tbl_mast_categorydetail", "lube_save_signal_mode"))
            {
                SQLStr += "ALTER TABLE tbl_mast_categorydetail ADD COLUMN lube_save_signal_mode smallint DEFAULT 0;";
            }

            return SQLStr;
        }

        /// <summary>
        /// Returns an UPDATE that points every root row (node_key = 0) at parent -1. string.Format
        /// with no placeholders returns the text unchanged. This overwrites whatever the earlier
        /// root-parent steps stored.
        /// </summary>
        private string Change_Root_Parent_2025March()
        {
            try
            {
                return string.Format("update tbl_mast_nodes set node_parentid=-1 where node_key=0;");
            }
            catch (Exception e)
            {
                throw new SDTException(e.Message, "NodeDataAccess", "Include_Root_Parent_2009Apr10()");
            }
        }

        #endregion END SQL QUERY



        /// <summary>
        /// Runs the SQL for one upgrade step and returns true when any SQL was executed, false when
        /// the step adds nothing from this class. Each case appends one or more fragments. A helper
        /// whose checks found nothing returns an empty string, which keeps SQL empty, so
        /// AttachAndExecuteSQL is never called with an empty batch. Exceptions, including
        /// SDTExceptions already raised by helpers, are wrapped again under this method's label.
        /// </summary>
        public bool VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)
        {
            try
            {
                bool retVal = false;
                string SQL = string.Empty;
                switch (CurrentVersion)
                {
                    case Base_Classes.BLShared.UASVersions.Include_Root_Parent_2009Apr10:
                        SQL += Include_Root_Parent_2009Apr10();
                        break;
                    case Base_Classes.BLShared.UASVersions.Add_and_Change_Columns_for_Accelero_Temp_Humidity_US_CategoryDetail_2012January17:
                        SQL += Add_and_Change_Columns_for_Accelero_Temp_Humidity_US_CategoryDetail_2012January17();
                        break;
                    case Base_Classes.BLShared.UASVersions.Update_MeasurementNodes_names_and_Add_speed_for_vib_dyn_2012November16:
                        SQL += UpdateCategoryDetail_2012November16();
                        break;
                    case Base_Classes.BLShared.UASVersions.Update_root_parent_id_2013February15:
                        SQL += Update_root_parent_id_2013February15();
                        break;
                    case Base_Classes.BLShared.UASVersions.Update_ParaDish1_Default_Mixer_2014December12:
                        SQL += Update_ParaDish1_Default_Mixer_2014December12();
                        break;
                    case Base_Classes.BLShared.UASVersions.Update_CategoryDetails_Columns_2014December12:
                        SQL += Update_CategoryDetails_Columns_2014December12();
                        break;
                    case Base_Classes.BLShared.UASVersions.Add_Indexes_2016January11:
                        SQL += Add_Indexes_2016January11();
                        break;
                    case Base_Classes.BLShared.UASVersions.Modify_Paradish1_Mixer_Filter_2016March21:
                        SQL += Modify_Paradish1_Mixer_Filter_2016March21();
                        break;
                    case Base_Classes.BLShared.UASVersions.Add_LubeCheckerPro_Management_2016May24:
                        SQL += Add_LubeCheckerPro_Management_2016May24();
                        break;
                    case Base_Classes.BLShared.UASVersions.Update_CategoryDetails_Recordtime_2016November04:
                        SQL += Update_CategoryDetails_Recordtime_2016November04();
                        break;
                    case Base_Classes.BLShared.UASVersions.Add_Column_stop_at_max_grease_2017February14:
                        SQL += Add_Column_stop_at_max_grease_2017Feb14();
                        break;
                    case Base_Classes.BLShared.UASVersions.Rename_LubeSense1_2017February14:
                        SQL += Rename_LubeSense1_Node_Name();
                        break;
                    // The fragments are joined in this order and executed as one string, so the
                    // helper that adds greasegun_id comes before the UPDATE that fills it. All the
                    // probes inside these helpers run while the string is built, before any of
                    // these ALTERs execute.
                    case Base_Classes.BLShared.UASVersions.Apply_LubeExpert_Changes_2018January15:
                        SQL += Add_fk_grease_constraint_2018Jan15();
                        SQL += Remove_Column_stop_at_max_grease_2018Jan15();
                        SQL += Add_Column_delay_activated_2018Jan15();
                        SQL += Add_Column_grease_qty_before_start_2018Jan15();
                        SQL += Add_Column_nb_shot_before_start_2018Jan15();
                        SQL += Add_Column_greasegun_id_2018Jan15();
                        SQL += Update_CategoryDetails_Set_greasegun_id_2018Jan15();
                        break;
                    case Base_Classes.BLShared.UASVersions.Update_root_parent_id_2018LMarch02:
                        SQL += Update_root_parent_id_2018March02();
                        break;
                    // Five fragments are joined in order into one batch; any that returns an empty
                    // string simply adds nothing.
                    case Base_Classes.BLShared.UASVersions.Apply_LubeExpert_Changes_2019May7:
                        SQL += Remove_Column_delay_activated_2019May7();
                        SQL += Remove_Column_nb_shot_before_start_2019May7();
                        SQL += Remove_Column_grease_qty_before_start_2019May7();
                        SQL += Add_LubeBearing_data_2019May7();
                        SQL += Set_LubeBearing_DefaultData_2019May7();
                        break;
                    case Base_Classes.BLShared.UASVersions.Apply_UAS3_Changes_2019November27:
                        SQL += UpdateForUAS3_2019Nov27();
                        break;
                    // These steps add no SQL from this class, so VersionUpdate returns false for
                    // them.
                    case Base_Classes.BLShared.UASVersions.Add_SpecialFFTFunction_Column_To_FFTComments_2014May06:
                        break;
                    case Base_Classes.BLShared.UASVersions.Add_FlexID2_RS2NL_RS2T_sensors:
                        break;
                    case Base_Classes.BLShared.UASVersions.Modify_Graph_Settings_For_LubeSense_2016July07:
                        break;
                    case Base_Classes.BLShared.UASVersions.Add_LUBExpert_Mode_SystemSetting_2016December08:
                        break;
                    case Base_Classes.BLShared.UASVersions.Add_Frequency_Units_2017November14:
                        break;
                    case Base_Classes.BLShared.UASVersions.UpdateWindowingSettings_2017December26:
                        break;
                    case Base_Classes.BLShared.UASVersions.Add_fk_grease_constraint_2018April30:
                        break;
                    case Base_Classes.BLShared.UASVersions.Apply_UAS3_Changes_2020NovemberForValvivanOnly:
                        break;
                    case Base_Classes.BLShared.UASVersions.Apply_UAS3_Changes_2020November:
                        break;
                    case BLShared.UASVersions.Add_Reporting_Tables_2021July:
                        break;
                    case BLShared.UASVersions.Modify_BearingLogicAndGraphCursors_2021_December:
                        SQL += Modify_Bearing_2021_December();
                        break;
                    case BLShared.UASVersions.Modification_2022May:
                        break;
                    case BLShared.UASVersions.Modification_2022November:
                        SQL += Modify_BearingSpeedType_2022_November();
                        break;
                    case BLShared.UASVersions.Clean_AfterBearingLogicAndGraphCursors_2022_May:
                        break;
                    case BLShared.UASVersions.AddTreeNodeModbusIDField_2022November:
                        break;
                    case BLShared.UASVersions.Add_RS2A_ExtUsAmp_sensors_CleanBadUserBearing_2023May:
                        break;
                    case BLShared.UASVersions.Add_SpectraPLus_Test_Node_2023July:
                        break;
                    case BLShared.UASVersions.Add_Workshop_Changes_2024February:
                        break;
                    // This case appends both the workshop column changes and the open_end column;
                    // the workshop case just above adds nothing.
                    case BLShared.UASVersions.Add_Lube340_Management_2024March:
                        SQL += AddWorkshopChanges_2024February();
                        SQL += AddOpenEndField_2024March();
                        break;
                    case BLShared.UASVersions.Add_NewMessagingSytem_2024June:
                        break;
                    case BLShared.UASVersions.Update_NewMessagingSytem_changeRootParentId2025March:
                        // Called directly while the batch is still being built, so it runs before
                        // the root-parent UPDATE executes; if it throws, the UPDATE never runs.
                        SysConfigBusinessLogic.Insert_DatabaseRootID_March2025();
                        SQL += Change_Root_Parent_2025March();
                        break;
                    case BLShared.UASVersions.Update_Lube340_Management_2026April:
                        SQL += AddLubeSaveSignalModeField_2026April();
                        break;
                    case BLShared.UASVersions.Add_NewSensor_Accelero_404A_2026May:
                        break;
                    // Steps not listed also add nothing and return false.
                    default:
                        break;
                }
                // A matched step whose helpers all found nothing to change still returns false
                // here.
                if (SQL != string.Empty)
                {
                    // The whole joined string goes to AttachAndExecuteSQL in one call.
                    AttachAndExecuteSQL(SQL);
                    retVal = true;
                }
                return retVal;
            }
            catch (Exception exception)
            {
                throw new SDTException(exception.Message, "NodeDataAccess", "VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)");
            }
        }


        #region Update Tree Node List
        /// <summary>
        /// Sets a property indicating whether the tree node list has been
        /// changed by a process such as driver installation
        /// </summary>
        public static bool TreeNodeListChanged
        {
            // ModifyDatabase sets this flag when it renames a cached view. It is static, so the
            // flag is shared by every NodeDataAccess instance.
            get { return _TreeNodeListChanged; }
            set { _TreeNodeListChanged = value; }
        }
        /// <summary>
        /// This property is searched to retrieve TreeNodeView objects based on a node's ID
        /// </summary>
        public static Hashtable TreeNodes
        {
            // Keyed by node ID as an int: ModifyDatabase converts NodeID with Convert.ToInt32
            // before indexing, and a key of another numeric type would not match. The property has
            // no setter, but callers can still change the Hashtable's contents through it.
            get { return _TreeNodeList; }
        }
        /// <summary>
        /// This list holds the basic data of each measurement node.
        /// </summary>
        public static List<CategoryView> CategoryViews
        {
            // Returns the shared list object, so every caller sees the same contents.
            get { return _CategoryViewList; }
        }

        /// <summary>
        /// Modify database name, used when adding or modifying a database name.
        /// </summary>
        private bool ModifyDatabase(DatabaseNode CurrentDatabase)
        {
            try
            {
                DatabaseView CurrentNodeView = null;
                // Hashtable returns null for a missing key, and as yields null when the entry is
                // not a DatabaseView; both cases end in the false branch below.
                CurrentNodeView = _TreeNodeList[Convert.ToInt32(CurrentDatabase.NodeID)] as DatabaseView;

                #region This just changes the database name

                if (CurrentNodeView != null)
                {
                    // Only the cached view's name changes here; nothing is written to the
                    // database, and the shared changed flag is raised.
                    CurrentNodeView.NodeName = CurrentDatabase.NodeName;
                    _TreeNodeListChanged = true;
                    return true;
                }
                else
                {
                    return false;
                }
                #endregion
            }
            catch (Exception exception)
            {
                throw new SDTException(exception.Message, "NodeDataAccess", "ModifyDatabase(Database CurrentDatabase)");
            }
        }

        /// <summary>
        /// Copy common properties from a TreeNode (data object) to a TreeNodeView (view object).
        /// This is required because the UI modifies the TreeNodeView, which serves as a cache
        /// between the UI and data access. The Node ID, its parent Node ID and the order of the Node
        /// must stay the same as they "commit" the changes to the TreeNodeView.
        /// </summary>
        /// <param name="NodeView"></param>
        /// <param name="CurrentTreeNode"></param>
        private bool PrepareTreeNodeView(TreeNodeView NodeView, TreeNode CurrentTreeNode)
        {
            // Returns true whenever every assignment completes; a failing property read or write
            // surfaces as an SDTException, never as false.
            try
            {
                // Copy the common properties
                NodeView.NodeID = CurrentTreeNode.NodeID;
                // The identity fields are set first, followed by the names, the node types, the
                // image, both alarm levels, the icons and the three asset fields.
                NodeView.NodeOrder = CurrentTreeNode.NodeOrder;
                NodeView.ParentID = CurrentTreeNode.ParentID;
                NodeView.NodeName = CurrentTreeNode.NodeName;
                NodeView.NodeName170 = CurrentTreeNode.NodeName170;
                NodeView.TreeNodeType = CurrentTreeNode.TreeNodeType;
                NodeView.TreeNodeType340 = CurrentTreeNode.TreeNodeType340;
                NodeView.NavigationImage = CurrentTreeNode.NavigationImage;
                NodeView.AlarmLevel = CurrentTreeNode.AlarmLevel;
                NodeView.LubeAlarmLevel = CurrentTreeNode.LubeAlarmLevel;
                NodeView.NodeIcons = CurrentTreeNode.NodeIcons;
                NodeView.AssetOperationType = CurrentTreeNode.AssetOperationType;
                NodeView.AssetOriginalPath = CurrentTreeNode.AssetOriginalPath;
                NodeView.AssetOriginalPathId = CurrentTreeNode.AssetOriginalPathId;
                // There is no early exit, so the view receives every field in the list before true
                // is returned.
                return true;
            }
            catch (Exception exception)
            {
                throw new SDTException(exception.Message, "NodeDataAccess", "PrepareTreeNodeView(TreeNodeView NodeView, TreeNode CurrentTreeNode)");
            }
        }
        #endregion Update Tree Node List
    }
}
