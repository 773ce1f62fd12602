/*
 * Stores survey lists and the tree nodes that belong to them in two tables, tbl_mast_lists and
 * tbl_mast_listnodes. Each method builds its SQL text with String.Format and either passes it to
 * the base class's ExecuteSQL or ExecuteReader, or runs it on a command taken from _Database. Many
 * methods branch on whether _Database.DbType is SQLite. On SQLite, list and item ids are written
 * explicitly, nodes are not filtered by their active flag, and asset status is a constant. The
 * "entire" save and update methods write the list row first and then its items. Both steps run in
 * one transaction, which is either opened here or supplied by the caller. Schema creation drops
 * and recreates both tables, and VersionUpdate adds the parameter columns when they are missing.
 */
using System;
using System.Collections.Generic;


using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Npgsql;

using UltraWave_Suite.Database;
using UltraWave_Suite.Base_Classes;




namespace UltraWave_Suite.SurveyList
{
    /// <summary>
    /// Adds no state of its own except _SQL; the connection, transaction and executor helpers all
    /// come from the base class and its _Database.
    /// </summary>
    public class SurveyList270DataAccess : SurverListDataAccess
    {
        /// <summary>
        /// Holds the text of the most recent statement. Every method overwrites it before
        /// executing, and the batch methods append to it. Its content therefore reflects only the
        /// last call made on this instance, and two calls interleaved on one instance would
        /// overwrite each other's text.
        /// </summary>
        private String _SQL = String.Empty;


        /// <summary>
        /// Returns a single script that removes and then rebuilds the lists table together with its
        /// id sequence. The table is dropped before the sequence because the lst_id default depends
        /// on seq_lists. CASCADE on the table drop also removes dependent objects, such as the
        /// fk_lists key on an existing tbl_mast_listnodes.
        /// </summary>
        private string CreateList()
        {
            string SQLWithoutView = "DROP TABLE IF EXISTS tbl_mast_lists CASCADE;\r\n                DROP SEQUENCE IF EXISTS seq_lists;";

            // lst_id is filled from seq_lists when an insert omits it. The df_id key deletes with
            // cascade, so removing a row from tbl_mast_nodes removes its lists, and through
            // fk_lists their list items as well.
            string SQLWithView = @"CREATE SEQUENCE seq_lists  INCREMENT 1  MINVALUE 1  MAXVALUE 9223372036854775807  START 1  CACHE 1;
                ALTER TABLE seq_lists OWNER TO postgres;
                CREATE TABLE tbl_mast_lists ( lst_id integer NOT NULL DEFAULT nextval('seq_lists'::regclass), lst_name character varying(50) NOT NULL, df_id integer NOT NULL,lst_order integer NOT NULL, uid uuid, active boolean DEFAULT true, para_one integer, para_two integer, 
                CONSTRAINT pk_lists PRIMARY KEY (lst_id),  
                CONSTRAINT fk_listdatabaseid FOREIGN KEY (df_id)  REFERENCES tbl_mast_nodes (node_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE)WITH (OIDS=FALSE);
                ALTER TABLE tbl_mast_lists OWNER TO postgres;";
            // The drop part ends with a semicolon, so plain concatenation yields one valid
            // multi-statement batch.
            return SQLWithoutView + SQLWithView;

        }

        /// <summary>
        /// Same drop-then-create pattern for the items table. Each item row links one list (lst_id)
        /// to one node (node_id) at a position ln_order. Deleting either the list or the node
        /// removes the item through the cascading keys.
        /// </summary>
        private string CreateListNode()
        {
            string SQLWithoutView = "DROP TABLE IF EXISTS tbl_mast_listnodes;\r\n                DROP SEQUENCE IF EXISTS seq_listnodes;"; 

            string SQLWithView = @"CREATE SEQUENCE seq_listnodes  INCREMENT 1  MINVALUE 1  MAXVALUE 9223372036854775807  START 1  CACHE 1;
                ALTER TABLE seq_listnodes OWNER TO postgres;
                CREATE TABLE tbl_mast_listnodes ( ln_id integer NOT NULL DEFAULT nextval('seq_listnodes'::regclass),  lst_id integer NOT NULL,  node_id integer NOT NULL,ln_order integer NOT NULL, uid uuid, active boolean DEFAULT true,  
                CONSTRAINT pk_listnodes PRIMARY KEY (ln_id),  
                CONSTRAINT fk_lists FOREIGN KEY (lst_id) REFERENCES tbl_mast_lists (lst_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE,  
                CONSTRAINT fk_nodes FOREIGN KEY (node_id) REFERENCES tbl_mast_nodes (node_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE)WITH (OIDS=FALSE);
                ALTER TABLE tbl_mast_listnodes OWNER TO postgres;";
            return SQLWithoutView + SQLWithView;

        }

        /// <summary>
        /// Keeps only entries that are non-null and parse as a long after trimming, and joins the
        /// trimmed text with commas for use inside an IN list. For example, {" 12", "x", null, "7"}
        /// gives "12,7". When nothing parses, for example on an empty input, the result is an empty
        /// string.
        /// </summary>
        private static string JoinIDs(IEnumerable<string> IDs)
        {
            List<string> SafeIDs = new List<string>();
            foreach (string ID in IDs)
            {
                long Value;
                if (ID != null && long.TryParse(ID.Trim(), out Value))
                {
                    SafeIDs.Add(ID.Trim());
                }
            }
            return String.Join(",", SafeIDs.ToArray());
        }
        
        /// <summary>
        /// Lists the five keys that CreateList and CreateListNode define: a primary key and one
        /// foreign key for tbl_mast_lists, and a primary key and two foreign keys for
        /// tbl_mast_listnodes. Each entry is qualified by DAShared.CurrentSchema. The
        /// five-argument-plus-type form describes a primary key. The six-argument form gives the
        /// local column, the referenced table and the referenced column.
        /// </summary>
        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            return new List<TableConstraint>
                                                    {

                                                            new TableConstraint(DAShared.CurrentSchema, "tbl_mast_lists", "pk_lists", TableConstraint.ConstraintType.PrimaryKey, "lst_id"),
                                                            new TableConstraint(DAShared.CurrentSchema, "tbl_mast_lists", "fk_listdatabaseid", "df_id", "tbl_mast_nodes", "node_id"),

                                                            new TableConstraint(DAShared.CurrentSchema, "tbl_mast_listnodes", "pk_listnodes", TableConstraint.ConstraintType.PrimaryKey, "ln_id"),
                                                            new TableConstraint(DAShared.CurrentSchema, "tbl_mast_listnodes", "fk_lists", "lst_id", "tbl_mast_lists", "lst_id"),
                                                            new TableConstraint(DAShared.CurrentSchema, "tbl_mast_listnodes", "fk_nodes", "node_id", "tbl_mast_nodes", "node_id")
                    };
        }
     
        /// <summary>
        /// Runs the lists script before the items script in one call. fk_lists in
        /// tbl_mast_listnodes references tbl_mast_lists, so the lists table must exist first.
        /// Dropping tbl_mast_lists with CASCADE also releases the old items table's key before that
        /// table is dropped. The method returns true on success; any failure is rethrown.
        /// </summary>
        public override bool CreateDatabaseObjects()
        {
            try
            {
                _SQL = CreateList() + CreateListNode();
                base.ExecuteSQL(_SQL);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Builds, but does not run, the upgrade SQL for para_one and para_two. Each column is
        /// looked up in information_schema.columns for DAShared.SessionSchema, and an ALTER TABLE
        /// is appended only when the lookup returns no row. If both columns already exist the
        /// result is an empty string, which VersionUpdate reads as nothing to do.
        /// </summary>
        private string Add_270Survey_Parameter_Columns_2009Nov04()
        {
            IDataReader IDR = null;
            try
            {
                string SQL = string.Empty;
                bool Exists = false;

                IDR = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='tbl_mast_lists' and table_schema='" + DAShared.SessionSchema + "' and column_name='para_one';");
                if (IDR.Read())
                {
                    Exists = true;
                }
                // Closes the first reader before IDR is reassigned to the second lookup; the
                // finally block only reaches whichever reader was assigned last.
                IDR.Close();
                if (!Exists)
                {
                    SQL += "ALTER TABLE tbl_mast_lists ADD COLUMN para_one integer;";
                }


                Exists = false;
                IDR = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='tbl_mast_lists' and table_schema='" + DAShared.SessionSchema + "' and column_name='para_two';");
                if (IDR.Read())
                {
                    Exists = true;
                }
                IDR.Close();
                if (!Exists)
                {
                    SQL += "ALTER TABLE tbl_mast_lists ADD COLUMN para_two integer;";
                }



                return SQL;
            }
            catch (Exception ex)
            {
                // Any failure during the lookups is rethrown as the project's exception type,
                // carrying the original message, this class name and the method name.
                throw new GARRALIAException(ex.Message, "SurveyList270DataAccess", "Add_270Survey_Parameter_Columns_2009Nov04()");
            }
            finally
            {
                if (IDR != null)
                {
                    IDR.Close();
                }
                
            }


        }

        /// <summary>
        /// Handles exactly one version step, the parameter-column upgrade. For any other
        /// CurrentVersion the SQL stays empty and the method returns false without touching the
        /// database. It also returns false when the columns already exist, so it is harmless to run
        /// more than once.
        /// </summary>
        public override bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {

            try
            {
                bool UpdateDone = false;
                string SQL = String.Empty;

                if (CurrentVersion == BLShared.UASVersions.Add_270Survey_Parameter_Columns_2009Nov04)
                {
                    SQL = Add_270Survey_Parameter_Columns_2009Nov04();
                }

                if (SQL != String.Empty)
                {
                    // A non-empty script is run through AttachAndExecuteSQL rather than
                    // ExecuteSQL, and the method then reports true.
                    base.AttachAndExecuteSQL(SQL);
                    UpdateDone = true;
                }

                return UpdateDone;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts only the name, root and order. lst_id comes from the sequence and is not
        /// returned to the caller. Single quotes in the name are doubled so the name stays one SQL
        /// literal: "Pump's round" becomes 'Pump''s round'. A database failure returns false
        /// instead of throwing.
        /// </summary>
        public override bool SaveSurveyList(SurveyList CurrentList)

        {
            _SQL = "Insert into tbl_mast_lists (lst_name, df_id, lst_order) values ('{0}',{1},{2});";
            _SQL = String.Format(_SQL, CurrentList.SurverListName.Replace("'", "''"), CurrentList.RootID, CurrentList.ListOrder);
            try
            {
                base.ExecuteSQL(_SQL);

                return true;
            }

            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites name, root and order of the row whose lst_id is SurverListID. No affected-row
        /// count is checked, so an id that matches nothing still returns true. A failure returns
        /// false.
        /// </summary>
        public override bool UpdateSurveyList(SurveyList CurrentList)
        {
            _SQL = "Update tbl_mast_lists set lst_name='{0}',df_id={1}, lst_order={2} where lst_id={3};";
            _SQL = String.Format(_SQL, CurrentList.SurverListName.Replace("'", "''"), CurrentList.RootID, CurrentList.ListOrder, CurrentList.SurverListID);

            try
            {
                ExecuteSQL(_SQL);


                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Removing the list row also removes its items through the cascading fk_lists key. Unlike
        /// the update and insert above, failures here are rethrown rather than returned as false.
        /// </summary>
        public override bool DeleteSurveyList(int CurrentListID)
        {
            _SQL = "Delete from tbl_mast_lists where lst_id={0};";
            _SQL = String.Format(_SQL, CurrentListID);

            try
            {
                ExecuteSQL(_SQL);


                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// ln_id comes from seq_listnodes. The list id is taken from the item itself, and failures
        /// are rethrown.
        /// </summary>
        public override bool SaveSurveyListItem(SurveyListItem CurrentListItem)
        {
            _SQL = "Insert into tbl_mast_listnodes (lst_id,node_id,ln_order) values({0},{1},{2});";
            _SQL = String.Format(_SQL, CurrentListItem.SureveyListID, CurrentListItem.TreeNodeID, CurrentListItem.ListItemOrder);

            try
            {
                ExecuteSQL(_SQL);


                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends one batch with one insert per item, in list order. For an empty list the batch is
        /// an empty string, and that empty text is still passed to ExecuteSQL.
        /// </summary>
        public override bool SaveSurveyListItems(List<SurveyListItem> CurrentListItems)
        {
            _SQL = String.Empty;
            for (int i = 0; i < CurrentListItems.Count; i++)
            {
                _SQL += String.Format("Insert into tbl_mast_listnodes (lst_id,node_id,ln_order) values({0},{1},{2});",
                                    CurrentListItems[i].SureveyListID, CurrentListItems[i].TreeNodeID, CurrentListItems[i].ListItemOrder);
            }
            try
            {
                ExecuteSQL(_SQL);


                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// lst_id is rewritten along with node and order, so this can move an item to another list
        /// as well as reorder it. The row is matched by SurveyListItemID, and a failure returns
        /// false.
        /// </summary>
        public override bool UpdateSurveyListItem(SurveyListItem CurrentListItem)
        {
            _SQL = "Update tbl_mast_listnodes set lst_id={0},node_id={1},ln_order={2} where ln_id={3};";
            _SQL = String.Format(_SQL, CurrentListItem.SureveyListID, CurrentListItem.TreeNodeID, CurrentListItem.ListItemOrder,
                CurrentListItem.SurveyListItemID);

            try
            {
                ExecuteSQL(_SQL);


                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes a single item row by ln_id and returns false on failure. The node and the list
        /// are left in place.
        /// </summary>
        public override bool DeleteSurveyListItem(int CurrentListItemID)
        {
            _SQL = "Delete from tbl_mast_listnodes where ln_id={0};";
            _SQL = String.Format(_SQL, CurrentListItemID);

            try
            {
                ExecuteSQL(_SQL);


                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }



        /// <summary>
        /// Loads every list under a root in two phases. The first query reads the list rows ordered
        /// by lst_order, and its reader is closed before the second phase starts. The second phase
        /// runs one item query per list, joining tbl_mast_nodes for the name and asset status.
        /// Lists come back in lst_order and items in ln_order.
        /// </summary>
        public override List<SurveyList> RetrieveEntireSurvey(int CurrentRootID, bool usingNodeName170)
        {

            List<SurveyList> Lists = new List<SurveyList>();

            IDataReader IDR = null;

            // Get the lists
            _SQL = "Select lst_id, lst_name, df_id,lst_order from tbl_mast_lists where df_id={0} order by lst_order;";
            _SQL = String.Format(_SQL, CurrentRootID);
            try
            {
                IDR = ExecuteReader(_SQL);
                // Each column goes through ToString and then Convert.ToInt32. A NULL value becomes
                // an empty string, and that would throw a FormatException; the columns read here
                // are declared NOT NULL.
                while (IDR.Read())
                {
                    SurveyList CurrentList = new SurveyList();

                    CurrentList.SurverListID = Convert.ToInt32(IDR["lst_id"].ToString());
                    CurrentList.SurverListName = IDR["lst_name"].ToString();
					CurrentList.RootID = Convert.ToInt32(IDR["df_id"].ToString());
                    CurrentList.ListOrder = Convert.ToInt32(IDR["lst_order"].ToString());
                   

                    Lists.Add(CurrentList);

                }

            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }

            try
            {
                for (int i = 0; i < Lists.Count; i++) // for each list
                {
                    // On SQLite no active filter is applied, and asset_status is not read from the
                    // node. It is replaced by a literal, so every item reports InOperation.
                    if (_Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                    {
                        _SQL = @"Select ln_id, lst_id, a.node_id,b.node_name,
                            {0} as asset_status, ln_order from tbl_mast_listnodes a, tbl_mast_nodes b where a.node_id=b.node_id and lst_id={1} order by ln_order;";
                        // The enum is cast to int before formatting, so the SQL receives its
                        // numeric value as a column literal rather than the enum's name.
                        _SQL = String.Format(_SQL, (int)UltraWave_Suite.Node.NodeBusinessLogic.AssetOperationTypes.InOperation, Lists[i].SurverListID);
                    }
                    else
                    {
                        // On other databases, items whose node has active=false are left out, and
                        // the status comes from tbl_mast_nodes.asset_status.
                        _SQL = "Select ln_id, lst_id, a.node_id,b.node_name, b.asset_status, ln_order from tbl_mast_listnodes a, tbl_mast_nodes b where b.active=true and a.node_id=b.node_id and lst_id={0} order by ln_order;";
                        _SQL = String.Format(_SQL, Lists[i].SurverListID);
                    }
                    // get the items
                    IDR = ExecuteReader(_SQL);
                    while (IDR.Read())
                    {
                        SurveyListItem CurrentListItem = new SurveyListItem();
                        CurrentListItem.SurveyListItemID = Convert.ToInt32(IDR["ln_id"].ToString());
                        CurrentListItem.SureveyListID =  Convert.ToInt32(IDR["lst_id"].ToString());
                        CurrentListItem.TreeNodeID = Convert.ToInt32(IDR["node_id"].ToString());
                        CurrentListItem.TreeNodeName = IDR["node_name"].ToString();
                        CurrentListItem.ListItemOrder =  Convert.ToInt32(IDR["ln_order"].ToString());


                        // The integer is cast straight to the enum. A cast does not validate, so a
                        // status value with no matching member is kept as a raw number.
                        CurrentListItem.NodeOperationType = (UltraWave_Suite.Node.NodeBusinessLogic.AssetOperationTypes)(Convert.ToInt32(IDR["asset_status"].ToString()));
                        
                        Lists[i].SurveyListItems.Add(CurrentListItem);
                    }
                    
                    // Closes each per-list reader before IDR is reassigned on the next pass; the
                    // finally block only sees the last one.
                    IDR.Close();

                }
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }

            return Lists;
        }


        /// <summary>
        /// Appends the statement returned by _Database.LastInsertID to the insert, so the same
        /// batch returns the new id in the first column of its first row. The stored row is then
        /// read back through RetrieveSurveyList. If no id row comes back, the result is null. The
        /// returned list has no items loaded.
        /// </summary>
        public override SurveyList SaveAndRetriveSurveyList(SurveyList CurrentList)
        {

            SurveyList ReturnedList = null;
            IDataReader IDR = null;
            int? ID = null;

            _SQL = "Insert into tbl_mast_lists (lst_name, df_id,lst_order) values ('{0}',{1},{2});";
            _SQL = String.Format(_SQL, CurrentList.SurverListName.Replace("'", "''"), CurrentList.RootID, CurrentList.ListOrder);
            _SQL += _Database.LastInsertID("");
            try
            {
                IDR = ExecuteReader(_SQL);

                if (IDR.Read())
                {
                    ID = Convert.ToInt32(IDR[0].ToString());
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }

            if (ID.HasValue)
            {
                ReturnedList = RetrieveSurveyList(Convert.ToInt32(ID));
            }

            return ReturnedList;
        }



        /// <summary>
        /// Loads only the list row, not its items. Returns null when no row has that lst_id.
        /// </summary>
        public override SurveyList RetrieveSurveyList(int CurrentListID)
        {
            SurveyList CurrentList = null;

            IDataReader IDR = null;

            _SQL = "Select lst_id, lst_name, df_id,lst_order from tbl_mast_lists where lst_id={0} order by lst_order;";
            _SQL = String.Format(_SQL,CurrentListID);
            try
            {
                IDR = ExecuteReader(_SQL);

                if (IDR.Read())
                {

                     CurrentList = new SurveyList();

                    CurrentList.SurverListID =  Convert.ToInt32(IDR["lst_id"].ToString());
                    CurrentList.SurverListName = IDR["lst_name"].ToString();
					CurrentList.RootID =  Convert.ToInt32(IDR["df_id"].ToString());
                    CurrentList.ListOrder =  Convert.ToInt32(IDR["lst_order"].ToString());

                }


            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }

            return CurrentList;
        }

        /// <summary>
        /// Matches the exact name within one root. If several rows match, the first by lst_order is
        /// returned; if none match, the result is null. The name is quote-doubled the same way as
        /// on insert.
        /// </summary>
        public override SurveyList RetrieveSurveyList(String SurveyListName, int CurrentRootID)
        {
            SurveyList CurrentList = null;

            IDataReader IDR = null;



            _SQL = "Select lst_id, lst_name, df_id,lst_order from tbl_mast_lists where df_id={0} and lst_name='{1}' order by lst_order;";
            _SQL = String.Format(_SQL, CurrentRootID, SurveyListName.Replace("'", "''"));
            try
            {
                IDR = ExecuteReader(_SQL);

                if (IDR.Read()) // one
                {
                    CurrentList = new SurveyList();

                    CurrentList.SurverListID =  Convert.ToInt32(IDR["lst_id"].ToString());
                    CurrentList.SurverListName = IDR["lst_name"].ToString();
                    CurrentList.RootID =  Convert.ToInt32(IDR["df_id"].ToString());
                    CurrentList.ListOrder =  Convert.ToInt32(IDR["lst_order"].ToString());


                }


            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }

            return CurrentList;
        }



        /// <summary>
        /// The inner join with tbl_mast_nodes means an item whose node row is missing yields null.
        /// No active filter is applied, and NodeOperationType is left unset.
        /// </summary>
        public override SurveyListItem RetrieveSurveyListItem(int CurrentListItemID)
        {
            SurveyListItem CurrentListItem = null;

            IDataReader IDR = null;

            _SQL = "Select ln_id, lst_id, a.node_id,b.node_name,ln_order from tbl_mast_listnodes a, tbl_mast_nodes b where a.node_id=b.node_id and ln_id={0};";
            _SQL = String.Format(_SQL, CurrentListItemID);

            try
            {
                IDR = ExecuteReader(_SQL);

                if (IDR.Read())
                {
                     CurrentListItem = new SurveyListItem();
                    CurrentListItem.SurveyListItemID =  Convert.ToInt32(IDR["ln_id"].ToString());
                    CurrentListItem.SureveyListID =  Convert.ToInt32(IDR["lst_id"].ToString());
                    CurrentListItem.TreeNodeID =  Convert.ToInt32(IDR["node_id"].ToString());
                    CurrentListItem.TreeNodeName = IDR["node_name"].ToString();
                    CurrentListItem.ListItemOrder =  Convert.ToInt32(IDR["ln_order"].ToString());
                }


            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }
            return CurrentListItem;
        }

        /// <summary>
        /// Returns the items of one list in ln_order, with node names. The SQLite/other split
        /// matches RetrieveEntireSurvey for filtering, but asset status is not read, so
        /// NodeOperationType stays at its default. The result is an empty list when the list has no
        /// items.
        /// </summary>
        public override List<SurveyListItem> RetrieveSurveyListItems(int CurrentListID, bool usingNodeName170)
        {
            IDataReader IDR = null;
            List<SurveyListItem> CurrentListItems = new List<SurveyListItem>();

            if (_Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                _SQL = "Select ln_id, lst_id, a.node_id,b.node_name,ln_order from tbl_mast_listnodes a, tbl_mast_nodes b where a.node_id=b.node_id and lst_id={0} order by ln_order;";
            else
                _SQL = "Select ln_id, lst_id, a.node_id,b.node_name,ln_order from tbl_mast_listnodes a, tbl_mast_nodes b where b.active=true and a.node_id=b.node_id and lst_id={0} order by ln_order;";


            _SQL = String.Format(_SQL, CurrentListID);


            try
            {
                IDR = ExecuteReader(_SQL);

                while (IDR.Read())
                {
                     var CurrentListItem = new SurveyListItem();

                    CurrentListItem.SurveyListItemID = Convert.ToInt32(IDR["ln_id"].ToString());
                    CurrentListItem.SureveyListID = Convert.ToInt32(IDR["lst_id"].ToString());
                    CurrentListItem.TreeNodeID = Convert.ToInt32(IDR["node_id"].ToString());
                    CurrentListItem.ListItemOrder = Convert.ToInt32(IDR["ln_order"].ToString());

                        CurrentListItem.TreeNodeName = IDR["node_name"].ToString();

                    CurrentListItems.Add(CurrentListItem);
                }

                return CurrentListItems;
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }
        }

        /// <summary>
        /// Returns every item of every list, ordered first by lst_id and then by ln_order. No join
        /// is made, so node names are not filled. On non-SQLite databases the filter is on
        /// tbl_mast_listnodes.active, the item's own flag, not the node's.
        /// </summary>
        public override List<SurveyListItem> RetrieveSurveyListItems()
        {
            IDataReader IDR = null;
            List<SurveyListItem> CurrentListItems = new List<SurveyListItem>();

            if (_Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                _SQL = "Select ln_id, lst_id, node_id, ln_order from tbl_mast_listnodes order by lst_id, ln_order;";

            else
                _SQL = "Select ln_id, lst_id, node_id, ln_order from tbl_mast_listnodes where active=true order by lst_id, ln_order;";

            try
            {
                IDR = ExecuteReader(_SQL);

                while (IDR.Read())
                {
                     var CurrentListItem = new SurveyListItem();

                    CurrentListItem.SurveyListItemID =  Convert.ToInt32(IDR["ln_id"].ToString());
                    CurrentListItem.SureveyListID =  Convert.ToInt32(IDR["lst_id"].ToString());
                    CurrentListItem.TreeNodeID =  Convert.ToInt32(IDR["node_id"].ToString());
                    CurrentListItem.ListItemOrder =  Convert.ToInt32(IDR["ln_order"].ToString());

                    CurrentListItems.Add(CurrentListItem);
                }

                return CurrentListItems;
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }
        }


        /// <summary>
        /// Same list query as the first phase of RetrieveEntireSurvey, but it stops there;
        /// SurveyListItems is not filled.
        /// </summary>
        public override List<SurveyList> RetrieveSurveyLists(int CurrentRootID)
        {

            List<SurveyList> Lists = new List<SurveyList>();

            IDataReader IDR = null;

            // Get the lists
            _SQL = "Select lst_id, lst_name, df_id,lst_order from tbl_mast_lists where df_id={0} order by lst_order;";
            _SQL = String.Format(_SQL, CurrentRootID);
            try
            {
                IDR = ExecuteReader(_SQL);
                while (IDR.Read())
                {
                    SurveyList CurrentList = new SurveyList();

                    CurrentList.SurverListID =  Convert.ToInt32(IDR["lst_id"].ToString());
                    CurrentList.SurverListName = IDR["lst_name"].ToString();
                    CurrentList.RootID =  Convert.ToInt32(IDR["df_id"].ToString());
                    CurrentList.ListOrder =  Convert.ToInt32(IDR["lst_order"].ToString());

                    Lists.Add(CurrentList);

                }

                return Lists;
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }

        }

        /// <summary>
        /// The ids pass through JoinIDs first, so entries that are not numeric are dropped. Ids
        /// with no matching row are simply absent from the result. The result is ordered by
        /// lst_order, not by the order of the input array.
        /// </summary>
        public override List<SurveyList> RetrieveSurveyLists(String[] ListIDs)
        {

            List<SurveyList> Lists = new List<SurveyList>();

            IDataReader IDR = null;

            // Get the lists
            _SQL = "Select lst_id, lst_name, df_id,lst_order from tbl_mast_lists where lst_id in ({0}) order by lst_order;";
            _SQL = String.Format(_SQL, JoinIDs(ListIDs));
            try
            {
                IDR = ExecuteReader(_SQL);
                while (IDR.Read())
                {
                    SurveyList CurrentList = new SurveyList();

                    CurrentList.SurverListID =  Convert.ToInt32(IDR["lst_id"].ToString());
                    CurrentList.SurverListName = IDR["lst_name"].ToString();
                    CurrentList.RootID =  Convert.ToInt32(IDR["df_id"].ToString());
                    CurrentList.ListOrder =  Convert.ToInt32(IDR["lst_order"].ToString());

                    Lists.Add(CurrentList);

                }

                return Lists;
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }

        }      
        
        /// <summary>
        /// The passed values are compared with tbl_mast_listnodes.node_id, so this returns every
        /// list that contains any of those nodes. Each list appears once even when it holds several
        /// of them, because the match goes through an IN subquery.
        /// </summary>
        public override List<SurveyList> RetrieveSurveyListsByListItems(String[] ListItemIDs)
        {

            List<SurveyList> Lists = new List<SurveyList>();

            IDataReader IDR = null;

            // Get the lists
            _SQL = "Select lst_id, lst_name, df_id,lst_order from tbl_mast_lists where lst_id in (select lst_id from tbl_mast_listnodes where node_id in ({0})) order by lst_order;";
            _SQL = String.Format(_SQL, JoinIDs(ListItemIDs));
            try
            {
                IDR = ExecuteReader(_SQL);
                while (IDR.Read())
                {
                    SurveyList CurrentList = new SurveyList();

                    CurrentList.SurverListID =  Convert.ToInt32(IDR["lst_id"].ToString());
                    CurrentList.SurverListName = IDR["lst_name"].ToString();
                    CurrentList.RootID =  Convert.ToInt32(IDR["df_id"].ToString());
                    CurrentList.ListOrder =  Convert.ToInt32(IDR["lst_order"].ToString());

                    Lists.Add(CurrentList);

                }

                return Lists;
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }

        }

        /// <summary>
        /// In Add mode, any list under the same root with the same name counts as a clash. In every
        /// other mode, the list's own lst_id is excluded, so saving a list under its current name
        /// is not reported. The lookup result is written to the verbose log before it is returned.
        /// </summary>
        public override Boolean SurverListNameExsits(SurveyList CurrentList, BLShared.UIModes CurrentMode)
        {
            IDataReader IDR = null;
            Boolean Exists = false;

            if (CurrentMode == BLShared.UIModes.Add)
            {
                _SQL = "Select lst_id from tbl_mast_lists where df_id={0} and lst_name='{1}';";
                _SQL = String.Format(_SQL, CurrentList.RootID, CurrentList.SurverListName.Replace("'", "''"));
            }
            else
            {
                _SQL = "Select lst_id from tbl_mast_lists where df_id={0} and lst_name='{1}' and lst_id<>{2};";
                _SQL = String.Format(_SQL, CurrentList.RootID, CurrentList.SurverListName.Replace("'", "''"), CurrentList.SurverListID);
            }

            try
            {
                IDR = ExecuteReader(_SQL, true);

                if (IDR.Read())
                {
                    Exists = true;
                }

                // Closes the reader inside the try as soon as the single read is done; the finally
                // block closes it again, which covers the path where Read throws.
                IDR.Close();

            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }

            Log.Instance.LogMsg("270 survey reading from DB " + _Database.DbType.ToString() + " info " + CurrentList.ToString() + " exists = " + Exists.ToString(), Log.Level.Verbose);

            return Exists;
        }

        /// <summary>
        /// Checks the (lst_id, node_id) pair. No unique constraint in CreateListNode covers that
        /// pair, so duplicate membership is only detected by a query like this one.
        /// </summary>
        public override Boolean SurveyListItemExsits(SurveyListItem CurrentListItem)
        {
            IDataReader IDR = null;
            Boolean Exists = false;

            _SQL = "Select ln_id from tbl_mast_listnodes where lst_id={0} and node_id={1};";
            _SQL = String.Format(_SQL, CurrentListItem.SureveyListID, CurrentListItem.TreeNodeID);

            try
            {
                IDR = ExecuteReader(_SQL);

                if (IDR.Read())
                {
                    Exists = true;
                }

            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }

            return Exists;


        }

        /// <summary>
        /// Returns true if at least one of the given nodes is already in the list. The node ids
        /// pass through JoinIDs, which drops non-numeric entries.
        /// </summary>
        public override Boolean SurveyListItemsExsits(int CurrentListID, String[] ListItemIDs)
        {
            IDataReader IDR = null;
            Boolean Exists = false;

            _SQL = "Select ln_id from tbl_mast_listnodes where lst_id={0} and node_id in ({1});";
            _SQL = String.Format(_SQL, CurrentListID, JoinIDs(ListItemIDs));

            try
            {
                IDR = ExecuteReader(_SQL);

                if (IDR.Read())
                {
                    Exists = true;
                }

            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }

            return Exists;


        }

        /// <summary>
        /// Builds one insert batch and runs it on the caller's transaction, so the rows commit or
        /// roll back together with the caller's other statements. An empty item list returns false
        /// without running anything. CurrentListID overrides each item's own list id, so every item
        /// is saved under this list.
        /// </summary>
        public override Boolean SaveSurveyListItems(int CurrentListID, List<SurveyListItem> CurrentListItems, IDbTransaction Trans)
        {
            if (CurrentListItems.Count == 0) { return false; }

            _SQL = String.Empty;
            for (int i = 0; i < CurrentListItems.Count; i++)
            {
                SurveyListItem SLI = CurrentListItems[i];


                // On SQLite, only items whose NodeOperationType is InOperation or Backup are
                // written, and each keeps its own SurveyListItemID as ln_id. Items with any other
                // status are skipped. If every item is skipped, the command text is empty.
                if (_Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
                {
                    // Only include assets in operation or backed up assets
                    if (SLI.NodeOperationType == UltraWave_Suite.Node.NodeBusinessLogic.AssetOperationTypes.InOperation
                        || SLI.NodeOperationType == UltraWave_Suite.Node.NodeBusinessLogic.AssetOperationTypes.Backup
                        )

                        _SQL += String.Format("Insert into tbl_mast_listnodes (ln_id, lst_id,node_id,ln_order) values({0},{1},{2},{3});",
                                SLI.SurveyListItemID, CurrentListID, SLI.TreeNodeID, SLI.ListItemOrder);

                }
                else
                {
                    // On other databases every item is written, with no status filter, and ln_id
                    // comes from the sequence.
                    _SQL += String.Format("Insert into tbl_mast_listnodes (lst_id,node_id,ln_order) values({0},{1},{2});",
                                                        CurrentListID, CurrentListItems[i].TreeNodeID, CurrentListItems[i].ListItemOrder);
                }

            }
            // The command is bound to the same connection and transaction the caller is using.
            // Nothing here opens, commits or closes them; that stays with the caller.
            IDbCommand Cmd = _Database.GetCommand();
            Cmd.CommandText = _SQL;
            Cmd.Connection = _Database.GetConnection();
            Cmd.Transaction = Trans;
            try
            {
                Cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
          

        }

        /// <summary>
        /// Replaces the list's whole membership: one delete of all its rows, followed by one insert
        /// per item, in a single batch on the caller's transaction. New ln_id values come from the
        /// sequence, so item ids change on every update. An empty list only deletes. No SQLite
        /// status filter is applied here.
        /// </summary>
        public override Boolean UpdateSurveyListItems(int CurrentListID, List<SurveyListItem> CurrentListItems, IDbTransaction Trans)
        {
            _SQL = String.Format("delete from tbl_mast_listnodes where lst_id={0};", CurrentListID);
            for (int i = 0; i < CurrentListItems.Count; i++)
            {
                _SQL += String.Format("insert into tbl_mast_listnodes (lst_id,node_id,ln_order) values({0},{1},{2});",
                                                    CurrentListID, CurrentListItems[i].TreeNodeID, CurrentListItems[i].ListItemOrder);
            }
            IDbCommand Cmd = _Database.GetCommand();
            Cmd.CommandText = _SQL;
            Cmd.Connection = _Database.GetConnection();
            Cmd.Transaction = Trans;

            try
            {
                Cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
         


        }

        /// <summary>
        /// Writes the list row and its items in a transaction opened here. It reads the new id back
        /// through the LastInsertID batch and then saves the items under that id. On SQLite the
        /// list's own SurverListID is inserted as lst_id; elsewhere the sequence assigns it. The
        /// items are inserted by SaveSurveyListItems, and then the transaction commits.
        /// </summary>
        public override bool SaveEntireSurveyList(SurveyList CurrentList)
        {


            IDataReader IDR = null;
            IDbTransaction Trans = null;
            int? CurrentListID = null;

            

            if (_Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
            {
                _SQL = "Insert into tbl_mast_lists (lst_id, lst_name, df_id,lst_order) values ({0},'{1}',{2},{3});";
                _SQL = String.Format(_SQL, CurrentList.SurverListID, CurrentList.SurverListName.Replace("'", "''"), CurrentList.RootID, CurrentList.ListOrder);
            }
            else
            {
                _SQL = "Insert into tbl_mast_lists (lst_name, df_id,lst_order) values ('{0}',{1},{2});";
                _SQL = String.Format(_SQL, CurrentList.SurverListName.Replace("'", "''"), CurrentList.RootID, CurrentList.ListOrder);
            }

            _SQL += _Database.LastInsertID("");
            IDbCommand Cmd = _Database.GetCommand();
            Cmd.CommandText = _SQL;
            Cmd.Connection = _Database.GetConnection();
            _Database.OpenConnection();
            Trans = _Database.GetTransaction();
            Cmd.Transaction = Trans;
            try
            {
                IDR = Cmd.ExecuteReader();
                if (IDR.Read())
                {
                    CurrentListID = Convert.ToInt32(IDR[0].ToString());
                }
                // Closes the reader before SaveSurveyListItems runs its own command on the same
                // connection, as providers generally allow only one open reader per connection.
                IDR.Close();
                if (CurrentListID.HasValue)
                {
                    // If the item list is empty, SaveSurveyListItems returns false without error,
                    // and the list row is still committed.
                    SaveSurveyListItems(Convert.ToInt32(CurrentListID), CurrentList.SurveyListItems, Trans);
                    Trans.Commit();
                }
                else
                {
                    // When no id row comes back, the insert is rolled back, yet the method still
                    // falls through to return true.
                    Trans.Rollback();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Rolls back both the list row and any items, then rethrows. The finally block
                // then disposes the transaction and closes the connection this method opened.
                Trans.Rollback();
                throw ex;
            }
            finally
            {
                if (IDR != null)
                {
                    IDR.Close();
                }
				if (Trans != null)
                {
                    Trans.Dispose();
                }
                _Database.CloseConnection();

            }

        }

        /// <summary>
        /// The list row is updated first, and then its items are replaced through
        /// UpdateSurveyListItems. Both steps run in one transaction, so a failure while writing
        /// items also undoes the name and order change. A successful update is written to the
        /// verbose log.
        /// </summary>
        public override Boolean UpdateEntireSurveyList(SurveyList CurrentList)
        {
            IDbTransaction Trans = null;


            _SQL = "Update tbl_mast_lists set lst_name='{0}',df_id={1},lst_order={2} where lst_id={3};";
            _SQL = String.Format(_SQL, CurrentList.SurverListName.Replace("'", "''"), CurrentList.RootID, CurrentList.ListOrder,
                CurrentList.SurverListID);

            IDbCommand Cmd = _Database.GetCommand();
            Cmd.CommandText = _SQL;
            Cmd.Connection = _Database.GetConnection();
            // The transaction begun here is committed after the items are updated, rolled back on
            // failure, and the connection is closed afterwards.
            _Database.OpenConnection();
            Trans = _Database.GetTransaction();
            Cmd.Transaction = Trans;
            try
            {
                Cmd.ExecuteNonQuery();


                // Then the items
                UpdateSurveyListItems(Convert.ToInt32(CurrentList.SurverListID), CurrentList.SurveyListItems, Trans);

                Trans.Commit();

                Log.Instance.LogMsg("survey updated to DB " + _Database.DbType.ToString() + " info " + CurrentList.ToString(), Log.Level.Verbose);

                return true;
            }
            catch (Exception ex)
            {
                Trans.Rollback();
                throw ex;
            }
            finally
            {
                if (Trans != null)
                {
                    Trans.Dispose();
                }
                _Database.CloseConnection();
            }
          
        }

        /// <summary>
        /// Same steps as the overload above, but on a transaction and connection owned by the
        /// caller. Nothing here commits, rolls back or closes; a failure is simply rethrown. If no
        /// id comes back, the items are not saved, and the log shows an empty id, because a null
        /// int? prints as "". The method still returns true in that case.
        /// </summary>
        public override Boolean SaveEntireSurveyList(SurveyList CurrentList, IDbTransaction Trans)
        {


            IDataReader IDR = null;
            int? CurrentListID = null;

            if (_Database.DbType == UltraWave_Suite.Database.DAShared.DbTypes.SQLite)
            {
                _SQL = "Insert into tbl_mast_lists (lst_id, lst_name, df_id,lst_order) values ({0},'{1}',{2},{3});";
                _SQL = String.Format(_SQL, CurrentList.SurverListID, CurrentList.SurverListName.Replace("'", "''"), CurrentList.RootID, CurrentList.ListOrder);
            }
            else
            {
                _SQL = "Insert into tbl_mast_lists (lst_name, df_id,lst_order) values ('{0}',{1},{2});";
                _SQL = String.Format(_SQL, CurrentList.SurverListName.Replace("'", "''"), CurrentList.RootID, CurrentList.ListOrder);
            }

            _SQL += _Database.LastInsertID("");
            IDbCommand Cmd = _Database.GetCommand();
            Cmd.CommandText = _SQL;
            Cmd.Connection = _Database.GetConnection();
            Cmd.Transaction = Trans;
            try
            {
                IDR = Cmd.ExecuteReader();
                if (IDR.Read())
                {
                    CurrentListID = Convert.ToInt32(IDR[0].ToString());

                }
                IDR.Close();

                if (CurrentListID.HasValue)
                {
                    SaveSurveyListItems(Convert.ToInt32(CurrentListID), CurrentList.SurveyListItems, Trans);
                }


                Log.Instance.LogMsg("survey saved to DB " + _Database.DbType.ToString() + " new id= " + CurrentListID.ToString() + " info " + CurrentList.ToString(), Log.Level.Verbose);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (IDR != null)
                {
                    IDR.Close();
                }
              



            }

        }

        /// <summary>
        /// Updates the list row, then replaces its items, both on the caller's transaction. Nothing
        /// is committed here, so the caller must commit for either change to persist.
        /// </summary>
        public override Boolean UpdateEntireSurveyList(SurveyList CurrentList, IDbTransaction Trans)
        {



            _SQL = "Update tbl_mast_lists set lst_name='{0}',df_id={1},lst_order={2} where lst_id={3};";
            _SQL = String.Format(_SQL, CurrentList.SurverListName.Replace("'", "''"), CurrentList.RootID, CurrentList.ListOrder,
                CurrentList.SurverListID);

            IDbCommand Cmd = _Database.GetCommand();
            Cmd.CommandText = _SQL;
            Cmd.Connection = _Database.GetConnection();
            Cmd.Transaction = Trans;
            try
            {
                Cmd.ExecuteNonQuery();


                // Then the items
                UpdateSurveyListItems(Convert.ToInt32(CurrentList.SurverListID), CurrentList.SurveyListItems, Trans);

               

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

         
        }

        /// <summary>
        /// Returns one past the largest lst_order under the root, or 0 when the root has no lists.
        /// For existing orders 0, 1 and 4 the result is 5, not 3, because gaps are not reused. The
        /// finally block also closes the shared _Database connection.
        /// </summary>
        public override int? GetNextSurveyListOrder(int CurrentRootID)
        {
            IDataReader IDR = null;
            int? NextOrder = null;

            _SQL = String.Format("select case when max(lst_order) is null then 0 else max(lst_order)+1 end as max_order from tbl_mast_lists where df_id={0};", CurrentRootID);

            try
            {
                IDR = ExecuteReader(_SQL);

                if (IDR.Read())
                {
                    NextOrder = Convert.ToInt32(IDR["max_order"].ToString());
                }

                IDR.Close();


                return NextOrder;
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (IDR != null) { IDR.Close(); }
                _Database.CloseConnection();
            }

            
        }

        /// <summary>
        /// Same rule per list on ln_order: existing orders 2 and 7 give 8, and an empty list gives
        /// 0. The shared connection is closed in finally.
        /// </summary>
        public override int? GetNextSurveyListItemOrder(int CurrentListID)
        {
            IDataReader IDR = null;
            int? NextOrder = null;

            _SQL = String.Format("select case when max(ln_order) is null then 0 else max(ln_order)+1 end as max_order from tbl_mast_listnodes where lst_id={0};", CurrentListID);

            try
            {
                IDR = ExecuteReader(_SQL);
                if (IDR.Read())
                {
                    NextOrder = Convert.ToInt32(IDR["max_order"].ToString());
                }

                IDR.Close();


                return NextOrder;
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (IDR != null) { IDR.Close(); }
                _Database.CloseConnection();
            }

            
        }

        /// <summary>
        /// Sends one update per list, matched by lst_id, in a single batch with no explicit
        /// transaction opened here. An empty input list yields an empty batch.
        /// </summary>
        public override bool UpdateSurveyListOrder(List<SurveyList> CurrentLists)
        {
            try
            {
                _SQL = String.Empty;
                for (int i = 0; i < CurrentLists.Count; i++)
                {
                    _SQL += String.Format("update tbl_mast_lists set lst_order={0} where lst_id={1};", CurrentLists[i].ListOrder, CurrentLists[i].SurverListID);

                }
                ExecuteSQL(_SQL);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as the list version, for item rows matched by ln_id. Only ln_order is written; list
        /// and node membership are untouched.
        /// </summary>
        public override bool UpdateSurveyListItemOrder(List<SurveyListItem> CurrentListItems)
        {
            try
            {
                _SQL = String.Empty;
                for (int i = 0; i < CurrentListItems.Count; i++)
                {
                    _SQL += String.Format("update tbl_mast_listnodes set ln_order={0} where ln_id={1};", CurrentListItems[i].ListItemOrder, CurrentListItems[i].SurveyListItemID);

                }
                ExecuteSQL(_SQL);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public override bool UpdateSurveyListItemOrder(SurveyListItem surveyListItem)
        {
            try
            {
                _SQL = string.Empty;

                // With a known ln_id, exactly that row is updated. Without one, the row is matched
                // by list and node, and every row holding that pair is updated, because the pair
                // is not unique.
                if (surveyListItem.SurveyListItemID.HasValue)
                {
                    _SQL += String.Format("update tbl_mast_listnodes set ln_order={0} where ln_id={1};",
                                          surveyListItem.ListItemOrder, surveyListItem.SurveyListItemID);                    
                }
                else
                {
                    _SQL += String.Format("update tbl_mast_listnodes set ln_order={0} where lst_id={1} and node_id={2};",
                                          surveyListItem.ListItemOrder, surveyListItem.SureveyListID, surveyListItem.TreeNodeID);
                }

                ExecuteSQL(_SQL);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Finds every item, in any list, whose node is among NodeIDs, with node names filled. The
        /// query has no ORDER BY, so the row order is whatever the database returns. Non-numeric
        /// ids are dropped by JoinIDs.
        /// </summary>
        public override List<SurveyListItem> RetrieveSurveyListItemsByNodeIDs(List<string> NodeIDs)
        {
            IDataReader IDR = null;
            List<SurveyListItem> CurrentListItems = new List<SurveyListItem>();

            _SQL = "Select ln_id, lst_id, a.node_id,b.node_name,ln_order from tbl_mast_listnodes a, tbl_mast_nodes b where a.node_id=b.node_id and a.node_id in ({0});";
            _SQL = String.Format(_SQL, JoinIDs(NodeIDs.ToArray()));


            try
            {
                IDR = ExecuteReader(_SQL);

                while (IDR.Read())
                {
                     var CurrentListItem = new SurveyListItem();

                    CurrentListItem.SurveyListItemID =  Convert.ToInt32(IDR["ln_id"].ToString());
                    CurrentListItem.SureveyListID =  Convert.ToInt32(IDR["lst_id"].ToString());
                    CurrentListItem.TreeNodeID =  Convert.ToInt32(IDR["node_id"].ToString());
                    CurrentListItem.TreeNodeName = IDR["node_name"].ToString();
                    CurrentListItem.ListItemOrder =  Convert.ToInt32(IDR["ln_order"].ToString());

                    CurrentListItems.Add(CurrentListItem);
                }

                return CurrentListItems;
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }
        }

        /// <summary>
        /// Joins nodes, category details and list items. It finds the item in surveyListID whose
        /// node has parent nodeParentID and whose category row has soft_id equal to staticSoftID; a
        /// null soft id is compared as an empty string. Only the first matching row is returned,
        /// with no node name, or null when none matches.
        /// </summary>
        public override SurveyListItem RetreiveCorrespondingStaticSurveyItem(int surveyListID, int nodeParentID, string staticSoftID)
        {
            IDataReader IDR = null;
            SurveyListItem CurrentListItem = null;

            _SQL = @"select C.ln_id, C.lst_id, C.node_id, C.ln_order from tbl_mast_nodes A,	tbl_mast_categorydetail B, tbl_mast_listnodes C where A.node_id = B.node_id and	A.node_id = C.node_id and C.lst_id = {0} and A.node_parentid = {1} and B.soft_id = '{2}';";
            _SQL = String.Format(_SQL, surveyListID, nodeParentID, (staticSoftID ?? String.Empty).Replace("'", "''"));

            try
            {
                IDR = ExecuteReader(_SQL);

                if (IDR.Read())
                {
                    CurrentListItem = new SurveyListItem();

                    CurrentListItem.SurveyListItemID = Convert.ToInt32(IDR["ln_id"].ToString());
                    CurrentListItem.SureveyListID = Convert.ToInt32(IDR["lst_id"].ToString());
                    CurrentListItem.TreeNodeID = Convert.ToInt32(IDR["node_id"].ToString());
                    CurrentListItem.ListItemOrder = Convert.ToInt32(IDR["ln_order"].ToString());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }

            return CurrentListItem;
        }

        /// <summary>
        /// Variant of RetrieveEntireSurvey that reads from a named schema instead of the
        /// connection's default. It has no SQLite branch: nodes are always filtered on active=true,
        /// and asset_status is always read from the node.
        /// </summary>
        public List<SurveyList> RetrieveEntireSurvey(string schema_code, int CurrentRootID)
        {

            List<SurveyList> Lists = new List<SurveyList>();

            IDataReader IDR = null;

            // Doubles any double quote so the schema stays one quoted identifier: a"b is written
            // as "a""b". A null schema code becomes an empty identifier.
            string SafeSchemaCode = (schema_code ?? String.Empty).Replace("\"", "\"\"");

            // Get the lists
            _SQL = @"Select lst_id, lst_name, df_id,lst_order from ""{0}"".tbl_mast_lists where df_id={1} order by lst_order;";
            _SQL = String.Format(_SQL, SafeSchemaCode, CurrentRootID);
            try
            {
                IDR = ExecuteReader(_SQL);
                while (IDR.Read())
                {
                    SurveyList CurrentList = new SurveyList();

                    CurrentList.SurverListID = Convert.ToInt32(IDR["lst_id"].ToString());
                    CurrentList.SurverListName = IDR["lst_name"].ToString();
                    CurrentList.RootID = Convert.ToInt32(IDR["df_id"].ToString());
                    CurrentList.ListOrder = Convert.ToInt32(IDR["lst_order"].ToString());


                    Lists.Add(CurrentList);

                }

            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }

            try
            {
                // Runs one item query per round, so the cost grows with the number of rounds under
                // the root. The item query qualifies both tbl_mast_listnodes and tbl_mast_nodes
                // with the schema.
                for (int i = 0; i < Lists.Count; i++) // for each list
                {

                    _SQL = @"Select ln_id, lst_id, a.node_id,b.node_name, b.asset_status, ln_order from ""{0}"".tbl_mast_listnodes a, ""{0}"".tbl_mast_nodes b where b.active=true and a.node_id=b.node_id and lst_id={1} order by ln_order;";
                    _SQL = String.Format(_SQL, SafeSchemaCode, Lists[i].SurverListID);


                    // get the items
                    IDR = ExecuteReader(_SQL);
                    while (IDR.Read())
                    {
                        SurveyListItem CurrentListItem = new SurveyListItem();
                        CurrentListItem.SurveyListItemID = Convert.ToInt32(IDR["ln_id"].ToString());
                        CurrentListItem.SureveyListID = Convert.ToInt32(IDR["lst_id"].ToString());
                        CurrentListItem.TreeNodeID = Convert.ToInt32(IDR["node_id"].ToString());
                        CurrentListItem.TreeNodeName = IDR["node_name"].ToString();
                        CurrentListItem.ListItemOrder = Convert.ToInt32(IDR["ln_order"].ToString());


                        // As in the other overload, the stored integer is cast to the enum without
                        // validation.
                        CurrentListItem.NodeOperationType = (UltraWave_Suite.Node.NodeBusinessLogic.AssetOperationTypes)(Convert.ToInt32(IDR["asset_status"].ToString()));

                        Lists[i].SurveyListItems.Add(CurrentListItem);

                    }
                    // Closes each per-list reader before the next iteration reuses IDR; the
                    // finally block only closes the last one.
                    IDR.Close();

                }
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (IDR != null) { IDR.Close(); }
            }

            return Lists;
        }
    }
}
