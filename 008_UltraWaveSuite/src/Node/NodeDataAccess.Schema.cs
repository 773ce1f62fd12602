using System;
using System.Collections.Generic;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.Node
{
    /// <summary>
    /// The node table (tbl_mast_nodes) of a data folder and the version steps of the node module
    /// that VersionUpdate joins into one batch.
    /// </summary>
    public partial class NodeDataAccess
    {
        #region DDL

        /// <summary>
        /// Creates the node table with the columns the readers, writers and mappers of the tree
        /// use, its indexes, and the link of the category details to their node.
        /// </summary>
        public bool CreateDatabaseObjects()
        {
            string sql =
                "CREATE SEQUENCE IF NOT EXISTS seq_nodeid INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_nodes (" +
                " node_id integer NOT NULL DEFAULT nextval('seq_nodeid'::regclass)," +
                " node_name character varying(50) NOT NULL," +
                " node_name_170 character varying(12)," +
                " node_parentid integer," +
                " node_key smallint NOT NULL," +
                " node_type_340 smallint DEFAULT NULL," +
                " node_order integer NOT NULL," +
                " tagid text," +
                " uid uuid," +
                " active boolean DEFAULT true," +
                " asset_status smallint DEFAULT 0," +
                " asset_original_path text DEFAULT NULL," +
                " asset_original_path_id text DEFAULT NULL," +
                " node_modbus_id integer DEFAULT NULL," +
                " CONSTRAINT pk_mast_nodes PRIMARY KEY (node_id));" +
                "CREATE INDEX IF NOT EXISTS ix_nodes_name ON tbl_mast_nodes (node_name);" +
                "CREATE INDEX IF NOT EXISTS ix_nodes_parent ON tbl_mast_nodes USING btree (node_parentid);";

            if (!ConstraintExist("tbl_mast_categorydetail", "fk_categorydetail_node"))
            {
                sql += "ALTER TABLE tbl_mast_categorydetail ADD CONSTRAINT fk_categorydetail_node FOREIGN KEY (node_id) REFERENCES tbl_mast_nodes (node_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE;";
            }

            ExecuteSQL(sql);
            ClearCache();
            return true;
        }

        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            string s = DAShared.CurrentSchema;
            return new List<TableConstraint>()
            {
                new TableConstraint(s, "tbl_mast_nodes", "pk_mast_nodes", TableConstraint.ConstraintType.PrimaryKey, "node_id"),
                new TableConstraint(s, "tbl_mast_categorydetail", "fk_categorydetail_node", "node_id", "tbl_mast_nodes", "node_id"),
            };
        }

        /// <summary>
        /// Removes the category rows (nodes and details) that no longer hang under an existing
        /// tree node, e.g. left behind by an interrupted delete.
        /// </summary>
        public void CleanNotLinkedCategory()
        {
            _Database.Run("DELETE FROM tbl_mast_categorydetail D WHERE NOT EXISTS (SELECT 1 FROM tbl_mast_nodes N WHERE N.node_id = D.node_id AND N.node_key = " + _Database.P("cat") + ");" +
                "DELETE FROM tbl_mast_nodes C WHERE C.node_key = " + _Database.P("cat") +
                " AND NOT EXISTS (SELECT 1 FROM tbl_mast_nodes P WHERE P.node_id = C.node_parentid AND P.node_key = " + _Database.P("tree") + ");",
                "cat", (short)NodeBusinessLogic.TreeNodeTypes.Category, "tree", (short)NodeBusinessLogic.TreeNodeTypes.TreeNode);
            ClearCache();
        }

        #endregion DDL

        #region Version steps

        /// <summary>Gives the database nodes without a parent the common root parent 0.</summary>
        private string Include_Root_Parent_2009Apr10()
        {
            return "update tbl_mast_nodes set node_parentid = 0 where node_key = 0 and node_parentid is null;";
        }

        /// <summary>The lube settings of the LUBExpert/LubeChecker points.</summary>
        private string Add_LubeCheckerPro_Management_2016May24()
        {
            return AddColumn("tbl_mast_categorydetail", "sensivity", "integer") +
                   AddColumn("tbl_mast_categorydetail", "volume", "integer") +
                   AddColumn("tbl_mast_categorydetail", "grease_id", "integer") +
                   AddColumn("tbl_mast_categorydetail", "max_grease_qty", "double precision");
        }

        private string Add_Column_stop_at_max_grease_2017Feb14()
        {
            return "ALTER TABLE tbl_mast_categorydetail ADD COLUMN IF NOT EXISTS stop_at_max_grease boolean DEFAULT false;";
        }

        /// <summary>
        /// The grease of a point must exist: deleting a grease still in use is refused, a changed
        /// grease id is carried to the points.
        /// </summary>
        private string Add_fk_grease_constraint_2018Jan15()
        {
            if (ConstraintExist("tbl_mast_categorydetail", "fk_grease"))
                return string.Empty;
            return "UPDATE tbl_mast_categorydetail SET grease_id = NULL WHERE grease_id IS NOT NULL AND grease_id NOT IN (SELECT grease_id FROM tbl_mast_grease);" +
                   "ALTER TABLE tbl_mast_categorydetail ADD CONSTRAINT fk_grease FOREIGN KEY (grease_id) REFERENCES tbl_mast_grease (grease_id) MATCH SIMPLE ON UPDATE CASCADE ON DELETE RESTRICT;";
        }

        private string Remove_Column_stop_at_max_grease_2018Jan15()
        {
            return "ALTER TABLE tbl_mast_categorydetail DROP COLUMN IF EXISTS stop_at_max_grease;";
        }

        private string Add_Column_delay_activated_2018Jan15()
        {
            return "ALTER TABLE tbl_mast_categorydetail ADD COLUMN IF NOT EXISTS delay_activated boolean DEFAULT false;";
        }

        private string Add_Column_grease_qty_before_start_2018Jan15()
        {
            return "ALTER TABLE tbl_mast_categorydetail ADD COLUMN IF NOT EXISTS grease_qty_before_start double precision;";
        }

        private string Add_Column_nb_shot_before_start_2018Jan15()
        {
            return "ALTER TABLE tbl_mast_categorydetail ADD COLUMN IF NOT EXISTS nb_shot_before_start integer;";
        }

        private string Remove_Column_delay_activated_2019May7()
        {
            return "ALTER TABLE tbl_mast_categorydetail DROP COLUMN IF EXISTS delay_activated;";
        }

        private string Remove_Column_nb_shot_before_start_2019May7()
        {
            return "ALTER TABLE tbl_mast_categorydetail DROP COLUMN IF EXISTS nb_shot_before_start;";
        }

        private string Remove_Column_grease_qty_before_start_2019May7()
        {
            return "ALTER TABLE tbl_mast_categorydetail DROP COLUMN IF EXISTS grease_qty_before_start;";
        }

        /// <summary>
        /// The bearing lubrication settings of a point. bearing_id is the column that
        /// Modify_Bearing_2021_December later moves to bearing_lube_id (and drops), also on a new table.
        /// </summary>
        private string Add_LubeBearing_data_2019May7()
        {
            return "ALTER TABLE tbl_mast_categorydetail ADD COLUMN IF NOT EXISTS bearing_id integer;" +
                "ALTER TABLE tbl_mast_categorydetail ADD COLUMN IF NOT EXISTS max_grease_shot integer;" +
                "ALTER TABLE tbl_mast_categorydetail ADD COLUMN IF NOT EXISTS bearing_rotating_speed double precision;" +
                "ALTER TABLE tbl_mast_categorydetail ADD COLUMN IF NOT EXISTS replenishment integer;" +
                "ALTER TABLE tbl_mast_categorydetail ADD COLUMN IF NOT EXISTS nb_shot_step1 integer;" +
                "ALTER TABLE tbl_mast_categorydetail ADD COLUMN IF NOT EXISTS nb_shot_step2 integer;" +
                "ALTER TABLE tbl_mast_categorydetail ADD COLUMN IF NOT EXISTS nb_shot_other_step integer;" +
                "ALTER TABLE tbl_mast_categorydetail ADD COLUMN IF NOT EXISTS churning_time integer;";
        }

        /// <summary>
        /// The points that already have a grease get the neutral lube settings: no shot steps, no
        /// churning time, no replenishment.
        /// </summary>
        private string Set_LubeBearing_DefaultData_2019May7()
        {
            return "update tbl_mast_categorydetail set replenishment = 0 where replenishment is null and grease_id is not null;" +
                   "update tbl_mast_categorydetail set nb_shot_step1 = 0 where nb_shot_step1 is null and grease_id is not null;" +
                   "update tbl_mast_categorydetail set nb_shot_step2 = 0 where nb_shot_step2 is null and grease_id is not null;" +
                   "update tbl_mast_categorydetail set nb_shot_other_step = 0 where nb_shot_other_step is null and grease_id is not null;" +
                   "update tbl_mast_categorydetail set churning_time = 0 where churning_time is null and grease_id is not null;";
        }

        #endregion Version steps
    }
}
